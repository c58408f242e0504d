/*
 * Carries a check-in search by date, number and location code, and holds the matching bookings
 * with their customer, tour and check-in codes.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Public {
    public class CheckinSearchDTO : BaseDTO {
        public CheckinSearchDTO () {
            // Bookings starts empty so results can be added without a null check.
            Bookings = new List<Booking>();
        }

        public DateTime SearchDate { get; set; }
        public int SearchNumber { get; set; }
        public string SearchLocationCode { get; set; }

        public List<Booking> Bookings { get; set; }

        public class Booking {
            public int CustomerID { get; set; }
            public string TourCode { get; set; }
            public string BookingName { get; set; }
            public int BookingID { get; set; }
            public string CheckinCode { get; set; }
            public string ProductName { get; set; }
            public string ProductCode { get; set; }
        }

    }

}
