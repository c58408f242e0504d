/*
 * Describes one bookable departure: its place counts, product identity, product, pickup and
 * departure times, and booking flags and messages. ProdDate gives the calendar date of the product
 * start.
 */
using System;

namespace WelraRix.App.Data.Booking
{
    public class DepartureObj
    {
        public string DepartureCode { get; set; }
        /// <summary>
        /// The available, total and taken counts are set separately; nothing in this class keeps
        /// them consistent with one another.
        /// </summary>
        public int AvailPlaces { get; set; }
        public int TotalPlaces { get; set; }
        public int TakenPlaces { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public DateTime ProductDateTime { get; set; }
        public DateTime PickupDateTime { get; set; }
        public DateTime DepartureDateTime { get; set; }
        public bool Bookable { get; set; }
        public string Note { get; set; }
        public string BookMsg { get; set; }
        public bool Confirmed { get; set; }
        public DateTime? LocalDateTime { get; set; }

        public DateTime ProdDate { get { return this.ProductDateTime.Date; } }
        public bool IsCharter { get; set; }
    }
}
