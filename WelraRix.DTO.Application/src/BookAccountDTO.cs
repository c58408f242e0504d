/*
 * Carries a tour booking's account data along with a list of postings, each holding an account
 * code, invoice number, detail type, transaction group, amount and tax amount. The constructor
 * creates an empty Postings list and DriverCommission starts as a new empty Posting, so both are
 * non-null on a fresh object, though any caller can still assign null to them later.
 */
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application
{
    public class BookAccountDTO : BaseDTO
    {
        public class Posting
        {
            public int pk_TourBookAccount { get; set; }
            public string AccountCode { get; set; }
            public string Description { get; set; }
            public string UserCode { get; set; }
            public int InvoiceNumber { get; set; }
            public int DetailTypeE { get; set; }
            public int TransactionGroup { get; set; }
            public decimal Amount { get; set; }
            public decimal AmountTax { get; set; }
        }

        public BookAccountDTO()
        {
            Postings = new List<Posting>();
        }

        public int Pk_TourBooking { get; set; }
        public string TourBooking_AccountCode { get; set; }
        public string AccountCode { get; set; }
        public string CommissionRate { get; set; }
        public string Voucher { get; set; }
        public string BookingHeader { get; set; }
        public decimal BookingValue { get; set; }
        public int SaleTypeE { get; set; }
        public int DebtorRecordCount { get; set; }
        public bool SetAccount { get; set; }
        public List<Posting> Postings { get; set; }
        public bool GetDriverCommission { get; set; }
        /// <summary>
        /// The commissionable amount and rate travel with GetDriverCommission; the rate is a
        /// string, as CommissionRate is, so any numeric parsing is left to the code that reads it.
        /// </summary>
        public decimal DriverCommissionableAmount { get; set; }
        public string DriverCommissionRate { get; set; }
        public Posting DriverCommission { get; set; } = new Posting();
    }
}
