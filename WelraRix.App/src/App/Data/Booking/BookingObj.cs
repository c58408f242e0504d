/*
 * Carries one tour booking along with its items, payments and pickup/dropoff points. Status and
 * sale type are stored as raw ints (BookStatusE, SaleTypeE) and exposed as TourBooking enums
 * through EnumEx._CastToEnumErr. Setting either the int or the enum property therefore changes the
 * same stored value. BookingSummary, along with each item's LineTotal and Caption, is computed on
 * every read rather than stored.
 */
using WelraRix.Base.Extensions;
using WelraRix.Server.Database;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelraRix.App.Data.Booking
{
    public class BookingObj
    {
        public BookingObj()
        {
            // Only Items gets a list here; Payments and PickupDropoffs stay null until a caller
            // assigns them.
            Items = new List<Item>();
        }

        public List<Item> Items { get; set; }
        public List<Payment> Payments { get; set; }
        public List<PickupDropoff> PickupDropoffs { get; set; }

        public int Pk_TourBooking { get; set; }
        public string AccountCode { get; set; }
        public string DepartureCode { get; set; }
        public string ProductName { get; set; }
        public DateTime ProductDateTime { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string PickupLocation { get; set; }
        public string Voucher { get; set; }
        public bool Attention { get; set; }
        public string MarketingRegion { get; set; }
        public string ExtraInfo { get; set; }        
        public string PublicNote { get; set; }
        public string PrivateNote { get; set; }
        public decimal BalanceInc { get; set; }
        public int BookStatusE { get; set; }
        public int SaleTypeE { get; set; }

        public string Error { get; set; }

        public TourBooking.eStatus Status { get { return EnumEx._CastToEnumErr<TourBooking.eStatus>(BookStatusE); } set { BookStatusE = (int)value; } }
        /// <summary>
        /// Both the Cancelled and the NoService status count as cancelled.
        /// </summary>
        public bool IsCancelled { get { return Status == TourBooking.eStatus.Cancelled || Status == TourBooking.eStatus.NoService; } }
        public TourBooking.eSaleType SaleType { get { return EnumEx._CastToEnumErr<TourBooking.eSaleType>(SaleTypeE); } set { SaleTypeE = (int)value; } }
        public string BookingSummary
        {
            get
            {
                List<string> bklist = new List<string>();
                // Items with zero or negative units are left out. Items sharing a Name collapse
                // into one entry showing the largest Units in the group, not the sum. For example,
                // two "Adult" items with 2 and 3 units give "3x Adult".
                var grps = Items.Where(p => p.Units > 0).GroupBy(p => p.Name);
                foreach (var grp in grps)
                {
                    var maxqty = grp.Max(p => p.Units);
                    bklist.Add(String.Format("{0}x {1}", maxqty, grp.Key));
                }

                // The entries are joined in group order, separated by ", ".
                return StringEx.Join(bklist, ", ", false);
            }
        }

        public class Item
        {
            public string Key { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public string Code { get; set; }
            public int Units { get; set; }
            public decimal? UnitsDiscountIncTax { get; set; }
            public decimal UnitsCostIncTax { get; set; }
            /// <summary>
            /// Numeric value 
            /// </summary>
            public int ListOrder { get; set; }
            /// <summary>
            /// If 0, the item is an Add-On, otherwise it is a Pax Type.
            /// </summary>
            public int PlacesPerUnit { get; set; }
            /// <summary>
            /// Follows the PlacesPerUnit rule above: any positive value labels the item "People",
            /// and zero or less labels it "Addon".
            /// </summary>
            public string Caption { get { return this.PlacesPerUnit > 0 ? "People" : "Addon"; } }
            public decimal? LineTotal
            {
                get
                {
                    // The discount is per unit and counts as zero when null. For example, 3 units
                    // at 50 with a discount of 5 give 3 × 45 = 135. A total of exactly zero is
                    // returned as null.
                    var t = Units * (UnitsCostIncTax - (UnitsDiscountIncTax ?? 0));
                    return t != 0 ? t : (decimal?)null;
                }
            }
        }

        public class Payment
        {
            public int ID { get; set; }
            public string PaymentType { get; set; }
            public decimal Amount { get; set; }
            public string Details { get; set; }
            public int CRUD { get; set; }
        }

        public class PickupDropoff
        {
            public int ID { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public int TimeOffset { get; set; }
            public bool IsPickup { get; set; }
            public bool IsDropoff { get; set; }
        }
    }
}
