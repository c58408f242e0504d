/*
 * Holds items whose PLU codes are to be checked and the items found to share a PLU; the
 * constructor starts both lists empty.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class PLUCheckDTO : AppBaseDTO
    {
        public class ItemCheck
        {
            public int RetailItemID { get; set; }
            public int PLUCode { get; set; }
            public string ItemDesc { get; set; }
            public string SupplierName { get; set; }
            public bool Active { get; set; }
            public bool YourChange { get; set; }
            /// <summary>
            /// Computed from YourChange with no setter, so true gives "Your change" and false gives
            /// "In Database".
            /// </summary>
            public string YourChangeDesc { get { return (YourChange ? "Your change" : "In Database"); } }
        }

        public PLUCheckDTO()
        {
            ItemsToCheck = new List<ItemCheck>();
            DuplicatePLUs = new List<ItemCheck>();
        }

        public List<ItemCheck> ItemsToCheck { get; set; }
        public List<ItemCheck> DuplicatePLUs { get; set; }
    }
}
