/*
 * Carries account invoices, each made of header fields, a list of detail lines and several ID list
 * strings. InvoicingDTO and AccountInvoice both create their lists in their constructors, so a new
 * invoice can take details straight away. Each detail line holds the amount including tax, section
 * and book numbers, type and source codes, a date, a description and a reference ID.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class InvoicingDTO : AppBaseDTO
    {
        public class AccountInvoice
        {
            public class AccountInvoiceDetail
            {
                public decimal AmountInc { get; set; }
                public int SectionNum { get; set; }
                public int BookNum { get; set; }
                public string Voucher { get; set; }
                public int AccDetailTypeE { get; set; }
                public int AccDetailSourceE { get; set; }
                public DateTime DetailDate { get; set; }
                public string InvDetailDesc { get; set; }
                public int ReferenceID { get; set; }
            }

            public AccountInvoice()
            {
                AccountInvoiceDetails = new List<AccountInvoiceDetail>();
            }

            public List<AccountInvoiceDetail> AccountInvoiceDetails { get; set; }
            public string AccountCode { get; set; }
            public int InvoiceStatusE { get; set; }
            public DateTime InvoiceDate { get; set; }
            public DateTime DueDate { get; set; }
            public int PeriodID { get; set; }
            public string InvoiceTitle { get; set; }
            public string InvoiceNote { get; set; }
            /// <summary>
            /// Held as single strings although named for several IDs, so any splitting is done by
            /// the code that reads them.
            /// </summary>
            public string BookAccountIDs { get; set; }
            public string PosPayIDs { get; set; }
            public string PosCommIDs { get; set; }
            public string CustAccIDs { get; set; }
            public string BookPersonIDs { get; set; }
            public string TourBookIDs { get; set; }
            public int InvoiceID { get; set; }
            public string gkContactCode { get; set; }
            public string AccountName { get; set; }
            public string ContactName { get; set; }
        }

        public InvoicingDTO()
        {
            AccountInvoices = new List<AccountInvoice>();
        }

        public List<AccountInvoice> AccountInvoices { get; set; }
    }
}
