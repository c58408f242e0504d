/*
 * Holds booking search criteria (an agent account code, an operator, product codes and a start and
 * end time) together with the Booking rows found. With no constructor, Bookings is null until
 * assigned, and unset DateTime criteria stay at DateTime.MinValue.
 */
using WelraRix.DTO.Public;
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    public class BookingSearchDTO : BaseDTO
    {
        public string AccountCodeAgent { get; set; }
        public int OperatorID { get; set; }
        public string ProdCodes { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public List<Booking> Bookings { get; set; }
        /// <summary>
        /// Each row carries product, customer and money fields; AmountInc and BalanceInc are
        /// separate decimals, so no balance is derived here from the amount.
        /// </summary>
        public class Booking
        {
            public int Pk_TourBooking { get; set; }
            public string ProdCode { get; set; }
            public string ProductName { get; set; }
            public DateTime ProductDateTime { get; set; }
            public int ProductTypeE { get; set; }
            public string AccountCode { get; set; }
            public string Voucher { get; set; }
            public int SaleTypeE { get; set; }
            public int BookStatusE { get; set; }
            public string BookingName { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string Pickup { get; set; }
            public string Dropoff { get; set; }
            public string OperatorNote { get; set; }
            public int Places { get; set; }
            public int Attention { get; set; }
            public string BookingSummary { get; set; }
            public decimal AmountInc { get; set; }
            public decimal BalanceInc { get; set; }
        }
    }
}
