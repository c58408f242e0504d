/*
 * Pairs search inputs, a date range and a NameLike string, with the Booking rows found, in a list
 * the constructor creates empty. Nothing here applies the filter or checks the range.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    public class SearchBookingsDTO : System.AppBaseDTO
    {
        public SearchBookingsDTO()
        {
            Bookings = new List<Booking>();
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
