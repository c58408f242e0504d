/*
 * Data-transfer shapes for two invoicing flows. In the per-account flow, accounts and their
 * tickets are listed. Each TicketInfo works out its balance from its own ledger lines less
 * commission, and the selected tickets go into an InvoiceInfo, which comes back as an
 * InvoiceResult. In the batch flow, an InvoiceBatch holds one InvoiceRequest per account, listing
 * tour booking and POS transaction keys. The resulting line items and Invoice records carry totals
 * and PDF content, and DoEmail asks for an invoice to be sent. Only TicketInfo and InvoiceItem
 * compute anything; every other member is a plain property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
#region Invoicing

namespace WelraRix.Server.Database.BusinessObjects {
    public class InvoicingBO {

        #region AutoCreditInvoicing
        public class AccountInfo {
            public int Pk_Account { get; set; }
            public string AccountName { get; set; }
            public string AccountCode { get; set; }
            /// <summary>
            /// Chooses between the two eInvoiceStyle layouts. An unset value is 0, which is
            /// InvoiceTicketing.
            /// </summary>
            public eInvoiceStyle InvoiceStyleE { get; set; }
            public AccountGroup AccountGroup { get; set; }
        }
        
        public class AccountGroup {
            public string AccountGroupName { get; set; }
        }
        /// <summary>
        /// Returns the account list together with the group list, so a caller can offer groups
        /// without scanning every account.
        /// </summary>
        public class AccountsInfo {
            public List<AccountInfo> AccountInfoList { get; set; }
            public List<AccountGroup> AccountGroupsList { get; set; }
        }
                public class TicketInfo {
            public int Pk_Ticket { get; set; }
            public string TicketName { get; set; }
            public string ProductName { get; set; }
            public DateTime ProductDateTime { get; set; }
            public decimal AmountInc { get; set; }
            /// <summary>
            /// Subtracted from the non-tax ledger total in BalanceAmountInc.
            /// </summary>
            public decimal CommissionAmountInc
            {
                get; set;
            } 
            public decimal AdjustmentAmountInc { get; set; }
            public decimal PaymentAmountInc
            {
                get
                {
                    return BalanceAmountInc + AdjustmentAmountInc;
                }
            }
            /// <summary>
            /// Sums only the lines whose IsTaxLine is false, then subtracts commission. With no
            /// lines it returns minus the commission. If LedgerLines is set to null, reading this
            /// property throws ArgumentNullException from Where.
            /// </summary>
            public decimal BalanceAmountInc {
                get
                {
                    return LedgerLines.Where(p => !p.IsTaxLine).Sum(p => p.AmountInc) - CommissionAmountInc;
                }
            }
            public bool Selected { get; set; }
            public DateTime LastLedgerDateTime { get; set; }
            /// <summary>
            /// Starts as an empty list so that BalanceAmountInc and PaymentAmountInc can be read
            /// before any lines are added.
            /// </summary>
            public List<LedgerInfo> LedgerLines { get; set; } = new List<LedgerInfo>();

        }

        public class LedgerInfo {
            public bool IsTaxLine { get; set; }
            public int Pk_Ledger { get; set; }
            public decimal AmountInc { get; set; }
        }
        public class InvoiceInfo {
            public int Fk_Account { get; set; }
            /// <summary>
            /// The tickets to invoice for the account in Fk_Account. PaymentAmountInc and
            /// BalanceAmountInc come from each ticket's ledger lines.
            /// </summary>
            public List<TicketInfo> Tickets { get; set; }
            public string Note { get; set; }
            public DateTime DueDate { get; set; }
            public DateTime InvoiceDate { get; set; }
            public eInvoiceStyle InvoiceStyle { get; set; }
        }

        public class InvoiceResult {
            public int Pk_Invoice { get; set; }
            public string Result { get; set; }
        }

        #endregion
        #region BatchInvoicing
        public class LedgerItem {
            public bool IsTaxLine { get; set; }
            public int Fk_Ledger { get; set; }
            public decimal Amount { get; set; }
            public string BookName { get; set; }
            public string BookingSummary { get; set; }
            public DateTime ProdDateTime { get; set; }
        }
        public class DebtorItem {
            public int Fk_Ledger { get; set; }
            public int Fk_Account { get; set; }
            public int Fk_Tourbooking { get; set; }
            public string AccountName { get; set; }
            public string AccountCode { get; set; }
            public string InvoiceGroup { get; set; }
            public int LineTypeE { get; set; }
            public decimal Amount { get; set; }
            public string BookName { get; set; }
            public string VoucherRef { get; set; }
            public string BookingSummary { get; set; }
            public DateTime ProdDateTime { get; set; }
            public string ProdName { get; set; }
        }

        public class InvoiceItem {
            public string LedgerItemGroup
            {
                get
                {
                    // Groups lines by source. A positive booking key gives "B#42" for 42. A zero
                    // or negative key falls back to the POS key, for example "POS#9", or "POS#0"
                    // when neither key is set.
                    if (Fk_Tourbooking > 0) { return $"B#{Fk_Tourbooking}"; }
                    return $"POS#{Fk_PosTransaction}";
                }
            }
            public int Fk_Ledger { get; set; }
            public int Fk_Account { get; set; }
            public int Fk_Tourbooking { get; set; }
            public int Fk_PosTransaction { get; set; }
            public string AccountName { get; set; }
            public string AccountCode { get; set; }
            public string InvoiceGroup { get; set; }
            public int LineTypeE { get; set; }
            public decimal Amount { get; set; }
            public string ItemName { get; set; }//BookName
            public string VoucherRef { get; set; }
            public string Summary { get; set; }//Booking Summary
            public DateTime DateTime { get; set; } //Product Date Time
            public string ProdName { get; set; }
        }
        /// <summary>
        /// Due date, invoice date, note, business unit and credit flag apply to every request in
        /// the batch. InvoiceRequests starts empty, so requests can be added directly.
        /// </summary>
        public class InvoiceBatch {
            public DateTime DueDate { get; set; }
            public DateTime InvoiceDate { get; set; }
            public string InvoiceNote { get; set; }
            public int Fk_BusinessUnit { get; set; }
            public bool AsCreditInvoice { get; set; }
            public List<InvoiceRequest> InvoiceRequests { get; set; } = new List<InvoiceRequest>();
        }
        /// <summary>
        /// Unlike InvoiceBatch.InvoiceRequests, both key lists here start null and must be assigned
        /// before they are read.
        /// </summary>
        public class InvoiceRequest {
            public int Fk_Account { get; set; }
            public List<int> Fk_TourBookIDs { get; set; } 
            public List<int> Fk_PosTransactions { get; set; } 
        }
        public class Invoice {
            public int Fk_Invoice { get; set; }
            public int Fk_Account { get; set; }
            public int BatchID { get; set; }
            public DateTime InvoiceDate { get; set; }
            public DateTime DueDate { get; set; }
            public string AccountCode { get; set; }
            public string AccountName { get; set; }
            public string EmailAddress { get; set; }
            public decimal Amount { get; set; }
            /// <summary>
            /// The PDF document encoded as Base64 text.
            /// </summary>
            public string PDF_Base64 { get; set; }
            public int Lines { get; set; }
        }
        public class DoEmail {
            public int BatchID { get; set; }
            public int Fk_Invoice { get; set; }
            public bool ReSend { get; set; }
            /// <summary>
            /// When set, an address to use in place of the stored one. ReSend marks a repeat send.
            /// </summary>
            public string EmailAddressOverride { get; set; }
        }
        public class ProformaInvoice {
            public int Fk_Itinerary { get; set; }
            public string AccountCode { get; set; }
            public string AccountName { get; set; }
            public string EmailAddress { get; set; }
            public string PDF_Base64 { get; set; }
            public string FromEmailAddress { get; set; }
            public string ToEmailAddress { get; set; }
            public string Subjet { get; set; }
            public string Message { get; set; }
        }
        #endregion
        /// <summary>
        /// Underlying values are 0 for InvoiceTicketing and 1 for Remittance. The
        /// System.ComponentModel Description attributes give the display texts "Invoice" and
        /// "Remittance".
        /// </summary>
        public enum eInvoiceStyle : int {
            [Description("Invoice")]
            InvoiceTicketing,
            [Description("Remittance")]
            Remittance,
        }
    }
}
#endregion
