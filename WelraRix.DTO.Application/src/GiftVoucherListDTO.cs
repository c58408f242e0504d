/*
 * Holds a list of sold gift vouchers along with two filters, a month and a voucher reference
 * lookup. The constructor starts Items empty.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class GiftVoucherListDTO : AppBaseDTO
    {
        public class Item
        {
            public int PosTransactionID { get; set; }
            public int PosTransItemID { get; set; }
            public string ItemName { get; set; }
            public string CustomerName { get; set; } 
            public int CustomerID { get; set; } 
            public string Voucher { get; set; }
            public string Purchaser { get; set; }
            public int RedeemedBySale { get; set; }
            public decimal Value { get; set; }
            public DateTime SaleDateTime { get; set; }
            /// <summary>
            /// Nullable unlike SaleDateTime, so a voucher can carry no expiry at all.
            /// </summary>
            public DateTime? ExpiryDate { get; set; }
            public int Fk_RetailItem { get; set; } 
            public decimal PriceEx { get; set; } 
            public string VoucherMessage { get; set; }
        }

        public GiftVoucherListDTO()
        {
            Items = new List<Item>();
        }

        /// <summary>
        /// Null means no month was given.
        /// </summary>
        public DateTime? FilterMonth { get; set; }
        public string VoucherRef_Lookup { get; set; }
        public List<Item> Items { get; set; }
    }
}
