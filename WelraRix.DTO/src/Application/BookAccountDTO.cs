/*
 * Holds the data for posting a tour booking to accounts: booking fields, a list of Posting lines
 * and a separate driver commission Posting, along with the shared error, warning and log state
 * from BaseDTO. The BaseDTO constructor runs first, then this one creates an empty Postings list,
 * so lines can be added without a null check.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application
{
    public class BookAccountDTO : BaseDTO
    {
        public BookAccountDTO()
        {
            Postings = new List<Posting>();
        }
        public int Pk_TourBooking { get; set; }
        public string TourBooking_AccountCode { get; set; }
        public String AccountCode { get; set; }
        public string CommissionRate { get; set; }
        public string Voucher { get; set; }
        public string BookingHeader { get; set; }
        public decimal BookingValue { get; set; }

        public int SaleTypeE { get; set; }
        public int DebtorRecordCount { get; set; }

        public bool SetAccount { get; set; }
        public List<Posting> Postings { get; set; }

        /// <summary>
        /// Created by its initializer, so its fields can be set without first assigning a Posting.
        /// </summary>
        public Posting DriverCommission { get; set; } = new Posting();

        public bool GetDriverCommission { get; set; }
        public decimal DriverCommissionableAmount { get; set; }
        public string DriverCommissionRate { get; set; }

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
    }
}
