/*
 * Declares plain data shapes nested in the partial GeneralBO class: an address, a booking search
 * row, a booking history entry and a booking status enumeration with fixed numbers. The classes
 * hold only auto-properties, so callers fill and read every value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Drawing;
using WelraRix.DTO.Application;

namespace WelraRix.Server.Database.BusinessObjects
{
    public partial class GeneralBO
    {
        public GeneralBO() { }

        public class Address
        {
            public string NxID { get; set; }
            public string Street1 { get; set; }
            public string Street2 { get; set; }
            public string Region { get; set; }
            public string Post_code { get; set; }
            public string Country { get; set; }
        }

        public class BookingSearch
        {
            public int Fk_Booking { get; set; }
            public int Fk_Product { get; set; }
            public string Booking_NxID { get; set; }
            public string Person_NxID { get; set; }
            public string BookingName { get; set; }
            public System.DateTime StartDateTime { get; set; }
            /// <summary>
            /// This is an int, not an eBookStatus; casting it gives a named status only when it
            /// matches an explicit value, such as 10 for Active.
            /// </summary>
            public int BookStatusE { get; set; }
            public string Product { get; set; }
            public string CheckinCode { get; set; }
        }

        public class BookingHistory
        {
            public int Fk_TourBookHistory { get; set; }
            public DateTime DateTime { get; set; }
            public string HistoryTxt { get; set; }
        }

        /// <summary>
        /// The values are fixed and have gaps, so casting any other int, such as 12, gives an
        /// unnamed value rather than an error.
        /// </summary>
        public enum eBookStatus
        {
            Default=0,
            Unconfirmed=5,
            Active=10,
            CheckedIn=15,
            Completed=16,
            Cancelled=20,
            Transferred=30,
            NoService=40
        }
    }
}
