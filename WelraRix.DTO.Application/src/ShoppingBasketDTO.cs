/*
 * Holds a basket ID, a customer code and items, each with a reference, summary, date and
 * tax-inclusive value. The constructor creates the item list empty, and no basket total is
 * computed here.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    public class ShoppingBasketDTO : Public.BaseDTO
    {
        public ShoppingBasketDTO()
        {
            Items = new List<Item>();
        }

        public int ShoppingBasketID { get; set; }
        public string CustomerCode { get; set; }

        public List<Item> Items { get; set; }


        public class Item
        {
            public int ID { get; set; }
            public string Reference { get; set; }
            public string Summary { get; set; }
            public DateTime DateTime { get; set; }
            public decimal ValueIncTax { get; set; }
        }
    }
}
