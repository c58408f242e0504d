/*
 * Defines the invoice type numbers, each with display text, and a note prefix constant.
 */
using System.ComponentModel;

namespace WelraRix.Server.Database
{
    /// <summary>
    /// Invoice class
    /// </summary>
    public class Invoice
    {
        public Invoice()
        {
        }
        /// <summary>
        /// A fixed prefix string, including the colon, shared by any code that marks notes.
        /// </summary>
        public const string Note_Credit = ("CREDIT:");
        /// <summary>
        /// TYPE SPINNER-Complex Enums(Invoice.eInvoiceType) - Invoice type enum.
        /// </summary>
        public enum eInvoiceType
        {
            [Description("Tax invoice")]
            DebtorInvoice = 0,
            /// <summary>
            /// This has the same Description as CreditorInvoiceNote, so the text alone cannot
            /// distinguish the two. Value 2 is not used.
            /// </summary>
            [Description("Credit note")]
            DebtorInvoiceNote = 1,
            [Description("Buyer created tax invoice")]
            CreditorInvoice = 3,
            [Description("Credit note")]
            CreditorInvoiceNote = 4,
            [Description("Remittance")]
            Remittance = 5,
            [Description("Proforma invoice")]
            Proforma = 6
        }
    }
}
