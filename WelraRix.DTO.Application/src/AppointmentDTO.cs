/*
 * Describes one appointment: its start and end time, several int keys, a voucher, a name, a
 * private note, and a list of item lines that each hold an item key, a name, a unit price and a
 * unit count.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application
{
    public class AppointmentDTO : BaseDTO
    {
        /// <summary>
        /// Items starts as an empty list. The int keys default to 0 and the DateTimes to
        /// DateTime.MinValue until set.
        /// </summary>
        public AppointmentDTO()
        {
            Items = new List<Item>();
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
