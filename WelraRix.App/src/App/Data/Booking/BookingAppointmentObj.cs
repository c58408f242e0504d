/*
 * Holds one appointment booked against a reservation, product, resource and account, together with
 * its time span, name, private note and the priced items it includes.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.App.Data.Booking
{
    class BookingAppointmentObj : BaseObj
    {
        /// <summary>
        /// Starts Items as an empty list rather than null, so callers can add items straight away.
        /// </summary>
        public BookingAppointmentObj()
        {
            this.Items = new List<Item>();
        }

        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public int fk_Reservation { get; set; }
        public int fk_Product { get; set; }
        public int fk_Resource { get; set; }
        public int fk_Account { get; set; }
        public int Voucher { get; set; }
        public string Name { get; set; }
        public string PrivateNote { get; set; }

        public List<Item> Items { get; set; }

        public class Item
        {
            public int fk_Item { get; set; }
            public string ItemName { get; set; }
            public decimal UnitPriceEx { get; set; }
            public int Units { get; set; }

        }
    }
}
