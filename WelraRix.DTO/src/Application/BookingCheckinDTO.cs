/*
 * Carries check-in data for tour bookings: service and booking keys, an auto-post flag, a list of
 * Booking rows and one CheckinClass with the guest details being checked in. It has no constructor
 * of its own, so Bookings and CheckinData stay null until assigned.
 */
using WelraRix.DTO.Public;
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    public class BookingCheckinDTO : BaseDTO
    {
        public int Pk_ServiceAvail { get; set; }
        public int Pk_TourBooking { get; set; }
        public bool AutoPostDebtors { get; set; }
        public List<Booking> Bookings { get; set; }
        public CheckinClass CheckinData { get; set; } 

        public class Booking
        {
            public int Pk_TourBooking { get; set; }
            public string ProductName { get; set; }
            public DateTime ProductDateTime { get; set; }
            public string AccountCode { get; set; }
            public string Voucher { get; set; }
            public int SaleTypeE { get; set; }
            public int ProductTypeE { get; set; }
            public int BookStatusE { get; set; }
            public string BookingName { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string Pickup { get; set; }
            public string OperatorNote { get; set; }
            /// <summary>
            /// BalanceInc is a decimal, so money values keep exact cents instead of floating-point
            /// rounding.
            /// </summary>
            public decimal BalanceInc { get; set; }
            public int Places { get; set; }
            public string BookingSummary { get; set; }

            public string CountryOrigin { get; set; }
            public int lst_MarketingQuestion1 { get; set;}
            public int lst_MarketingQuestion2 { get; set;}
        }

        public class CheckinClass
        {
            public int Pk_TourBooking { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string Voucher { get; set; }
            /// <summary>
            /// Nullable, unlike Booking.BookStatusE, so an unset status can be told apart from a
            /// status of 0.
            /// </summary>
            public int? BookStatusE { get; set; }
            public string CountryOrigin { get; set; }

            /// <summary>
            /// ExtraInfo and CustomerType are free strings; nothing here limits their values.
            /// </summary>
            public string ExtraInfo { get; set; }
            public string CustomerType { get; set; }
        }
    }
}
