/*
 * Holds plain data classes for manifest work: three filter shapes that select bookings or
 * services, an email payload, and a flat booking row. None of them has behavior. The List
 * properties start as empty lists, so a new filter can be filled with Add without a null check.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class ManifestBO
    {
        public ManifestBO()
        {
        }

        public class BookingListFilter
        {
            public string ViewName { get; set; }
            public List<int> Fk_ServiceAvails { get; set; } = new List<int>();
            public int Fk_TourBooking { get; set; }
        }

        public class BoardingPassFilter
        {
            public string ViewName { get; set; }
            public int Fk_ServiceAvail { get; set; }
            public List<int> Fk_TourBookings { get; set; } = new List<int>();
        }

        public class ServiceBookingsFilter
        {
            public string ViewName { get; set; }
            public DateTime StartDateTime { get; set; }
            public DateTime EndDateTime { get; set; }
            /// <summary>
            /// ServiceCodesOrIDs is one string, while Fk_ServiceAvails is a list of ints; nothing
            /// here splits the string or says how the two combine.
            /// </summary>
            public string ServiceCodesOrIDs { get; set; }
            public List<int> Fk_ServiceAvails { get; set; } = new List<int>();
        }

        public class Email
        {
            public int Fk_SysReport { get; set; }
            public string Subject { get; set; }
            public string BodyHtml { get; set; }
        }

        /// <summary>
        /// This is a different type from ImportBO.Booking: the two are nested in different outer
        /// classes and share no members through inheritance.
        /// </summary>
        public class Booking
        {
            public int Fk_TourBooking { get; set; }
            public string AccountName { get; set; }
            public string ProdName { get; set; }
            public string ProdCode { get; set; }
            public DateTime ProductDateTime { get; set; }
            public DateTime BookingDate { get; set; }
            public string BookName { get; set; }
            public string Voucher { get; set; }
            public int BookStatusE { get; set; }
            public int SaleTypeE { get; set; }
            public string PrimaryPickup { get; set; }
            public string BookingSummary { get; set; }
            public decimal BalanceInc { get; set; }
            public decimal AmountInc { get; set; }
            public int Pax { get; set; }
            public string UserLastEdit { get; set; }
            public string OperatorCode { get; set; }
            public string OperatorName { get; set; }
            public string CustomerPhone { get; set; }
            public string CustomerEmail { get; set; }
        }
    }
}
