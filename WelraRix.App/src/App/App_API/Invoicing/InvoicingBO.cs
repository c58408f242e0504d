/*
 * Defines the data shapes exchanged with the invoicing endpoints, nested inside InvoicingBO:
 * accounts and their groups, tickets with their ledger lines, the invoice request and its result.
 * TicketInfo derives its balance and payment amounts from its ledger lines instead of storing
 * them.
 */
namespace WelraRix.App.App_API.Invoicing
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public class InvoicingBO
    {
        public class AccountInfo
        {
            public int Pk_Account { get; set; }
            public string AccountName { get; set; }
            public string AccountCode { get; set; }
            public eInvoiceStyle InvoiceStyleE { get; set; }
            public AccountGroup AccountGroup { get; set; }
        }

        public class AccountGroup
        {
            public string AccountGroupName { get; set; }
        }

        public class AccountsInfo
        {
            public List<AccountInfo> AccountInfoList { get; set; }
            public List<AccountGroup> AccountGroupsList { get; set; }
        }

        public class TicketInfo
        {
            public bool Selected { get; set; }
            public int Pk_Ticket { get; set; }
            public string TicketName { get; set; }
            public string ProductName { get; set; }
            public DateTime ProductDateTime { get; set; }
            public decimal AmountInc { get; set; }
            public decimal CommissionAmountInc { get; set; }
            public decimal AdjustmentAmountInc { get; set; }
            /// <summary>
            /// Adds the adjustment onto the derived balance; with a balance of 90 and an adjustment
            /// of 5 the payment is 95.
            /// </summary>
            public decimal PaymentAmountInc => BalanceAmountInc + AdjustmentAmountInc;
            /// <summary>
            /// Sums only non-tax ledger lines and subtracts commission: a 100 line and a 15 tax
            /// line with commission 10 give 100 - 10 = 90. This and PaymentAmountInc are recomputed
            /// on each read.
            /// </summary>
            public decimal BalanceAmountInc => LedgerLines.Where(p => !p.IsTaxLine).Sum(p => p.AmountInc) - CommissionAmountInc;
            public DateTime LastLedgerDateTime { get; set; }
            /// <summary>
            /// Starts as an empty list, so a new ticket's balance is minus its commission until
            /// lines are added.
            /// </summary>
            public List<LedgerInfo> LedgerLines { get; set; } = new List<LedgerInfo>();
        }

        public class LedgerInfo
        {
            public bool IsTaxLine { get; set; }
            public int Pk_Ledger { get; set; }
            public decimal AmountInc { get; set; }
        }


        public class InvoiceInfo
        {
            public int Fk_Account { get; set; }
            public List<TicketInfo> Tickets { get; set; }
            public string Note { get; set; }
            public DateTime DueDate { get; set; }
            public DateTime InvoiceDate { get; set; }
            public eInvoiceStyle InvoiceStyle { get; set; }
        }

        public class InvoiceResult
        {
            public int Pk_Invoice { get; set; }
            public string Result { get; set; }
        }

        public enum eInvoiceStyle
        {
            /// <summary>
            /// Each member carries a Description attribute that differs from its name, e.g.
            /// InvoiceTicketing is described as Invoice.
            /// </summary>
            [Description("Invoice")] InvoiceTicketing = 0,
            [Description("Remittance")] Remittance = 1,
        }
    }
}
