using System;
using System.Collections.Generic;

namespace WelraRix.App.Data.Search
{
    /// <summary>
    /// A booking search: the dates and name it looks for, and the bookings found (mapped to and
    /// from SearchBookingsDTO).
    /// </summary>
    public class SearchBookingObj : BaseObj
    {
        public SearchBookingObj()
        {
            this.Bookings = new List<Booking>();
        }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string NameLike { get; set; }
        public List<Booking> Bookings { get; set; }

        public class Booking
        {
            public int ID { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public DateTime ProductDateTime { get; set; }
            public string ProductName { get; set; }
            public decimal BalanceInc { get; set; }
        }
    }
}
