/*
 * Nested classes that only carry data for retail: sellable items, groups listing PluCodes, voucher
 * details, and events and admissions that each hold a list of items. Event and Admission reuse
 * Item for their lists, so one item shape describes both stock sold on its own and items sold
 * under an event or admission. No member computes or checks anything, so consistency between these
 * objects depends entirely on the code that fills them.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class RetailBO
    {
        public class Item
        {
            public int Fk_RetailItem { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int PluCode { get; set; }        
            public int ItemTypeE { get; set; }
            public string ItemType { get; set; }
            public decimal UnitPrice { get; set; }
            public int StockAvailable { get; set; }
            public int ListOrder { get; set; }
            public bool StoreCreditCard { get; set; }
            public bool SellOnline { get; set; }
            public string ImageRef { get; set; }
        }

        public class Group
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            /// <summary>
            /// Has no initializer, so it is null until assigned, unlike the Items lists of Event
            /// and Admission, which start empty.
            /// </summary>
            public List<int> PluCodes { get; set; }
        }

        public class VoucherInfo
        {
            public int Fk_PosTransaction_Purchase { get; set; }
            public int Fk_PosTransItem_Purchase { get; set; }
            public string Description { get; set; }
            public decimal Value { get; set; }
            public decimal FaceValue { get; set; }
            public decimal Redemptions { get; set; }
            public DateTime PurchaseDate { get; set; }
            /// <summary>
            /// Balance, Value, FaceValue and Redemptions are independent settable values. Nothing
            /// here derives Balance from the others or sets IsExpired from ExpiryDate, so the code
            /// that fills this object must keep them consistent.
            /// </summary>
            public decimal Balance { get; set; }
            public int RedeemPLU { get; set; }
            public string VoucherRef { get; set; }
            public string RedemptionSummary { get; set; }
            public DateTime ExpiryDate { get; set; }
            public bool IsExpired { get; set; }
            public string CompanyName { get; set; }
            public int RedeemCount { get; set; }
        }

        public class Event
        {
            public int Fk_Event { get; set; }
            public string NxID { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public DateTime StartDateTime { get; set; }
            public string LatLong { get; set; }
            public int SpaceAvail { get; set; }
            /// <summary>
            /// Held as a string, unlike StartDateTime, so this type does no date parsing or
            /// comparison on it.
            /// </summary>
            public string CloseDateTime { get; set; }
            public List<RetailBO.Item> Items { get; set; } = new List<RetailBO.Item>();
        }

        public class Admission
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public List<RetailBO.Item> Items { get; set; } = new List<RetailBO.Item>();
        }
    }
}
