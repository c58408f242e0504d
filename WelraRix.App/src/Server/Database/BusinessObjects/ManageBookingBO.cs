/*
 * Carries booking finance data for posting and invoicing. BookingCommission is one summary row per
 * booking, holding its amounts, posting descriptions and flags. FinancialDetail is one line of the
 * breakdown beneath it. The integer codes AccountTypeE, StatusE and SaleTypeE are stored as read,
 * and their text forms are produced on every read by casting through the matching enum's
 * description, so changing a code changes its text with no further step.
 */
using System;
using WelraRix.Base.Extensions;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class ManageBookingBO
    {

        public class BookingCommission
        {
            public bool BookingChanged { get; set; }
            public bool DefaultPostingsRetrieved { get; set; }

            public string HeaderPostingDescription { get; set; }
            public string DebtorPostingDescription { get; set; }
            public string CommissionPostingDescription { get; set; }

            public bool WillNotPost { get; set; } //10APR: included in query result if items are already posted.

            //<summary>If this is 0, calculations fo the BookingInvoice are not possible.</summary>
            public int Fk_Account { get; set; }
            public int Fk_TourBooking { get; set; }
            public DateTime StartDateTime { get; set; }
            /// <summary>
            /// The date part of StartDateTime, so bookings starting on the same day share one value
            /// whatever their time.
            /// </summary>
            public DateTime StartDate
            {
                get
                {
                    return StartDateTime.Date;
                }
            }
            public string BookName { get; set; } // Instead of ProductName (as entered in NX Lite).
            public string ProductCode { get; set; }
            public string AccountName { get; set; }
            public string AccountCode { get; set; }
            public int AccountTypeE { get; set; }
            /// <summary>
            /// Maps AccountTypeE through Account.eType with _CastToEnumDescription; nothing is
            /// cached, so the text follows the current code.
            /// </summary>
            public string AccountType
            {
                get
                {
                    return (AccountTypeE)._CastToEnumDescription<Account.eType>();
                }
            }
            public string Voucher { get; set; }
            public string BookingSummary { get; set; }
            public string CommissionRate { get; set; }
            public int StatusE { get; set; }
            /// <summary>
            /// Same derivation as AccountType, using TourBooking.eStatus on StatusE.
            /// </summary>
            public string BookingStatus
            {
                get
                {
                    return (StatusE)._CastToEnumDescription<TourBooking.eStatus>();
                }
            }
            public int SaleTypeE { get; set; }
            /// <summary>
            /// Same derivation, using TourBooking.eSaleType on SaleTypeE.
            /// </summary>
            public string SaleType
            {
                get
                {
                    return (SaleTypeE)._CastToEnumDescription<TourBooking.eSaleType>();
                }
            }

            /// <summary>
            /// The amounts are non-nullable decimals, so an absent value reads as zero rather than
            /// null.
            /// </summary>
            public decimal SaleAmount { get; set; }
            public decimal CommissionAmount { get; set; }

            public decimal UnsettledAmount { get; set; }
            public decimal DebtorsAmount { get; set; }
            public decimal CashAmount { get; set; }

            public bool PostingsNotInvoiced { get; set; }
        }

        /// <summary>
        /// One row of a booking's financial detail: a line of its products and options
        /// (Fk_TourBookDetail above zero) or one of its account postings (AccDetailTypeE, a
        /// TourBookAccount.eType code). The post-to-invoice grid shows these fields by name.
        /// </summary>
        public class FinancialDetail
        {
            public int Fk_TourBooking { get; set; }
            public int Fk_TourBookDetail { get; set; }
            public int AccDetailTypeE { get; set; }
            public string Grouping { get; set; }
            public string Description { get; set; }
            public string ProductComponent { get; set; }
            public string OptionCode { get; set; }
            public string OptionName { get; set; }
            /// <summary>
            /// Units is decimal, so fractional quantities are allowed.
            /// </summary>
            public decimal Units { get; set; }
            public decimal UnitRate { get; set; }
            public decimal FullValue { get; set; }
            public decimal PromoValue { get; set; }
            public decimal CommValue { get; set; }
            public decimal CommissionPercentage { get; set; }
            public decimal CustomerValue { get; set; }
            public decimal InvoiceAmount { get; set; }
            public decimal Settlement { get; set; }
            public decimal Debtor { get; set; }
            public decimal Creditor { get; set; }
            public string Details { get; set; }
        }
    }
}
