/*
 * A flat summary row for one tour booking. Status, sale type and product type are held as ints and
 * exposed as enums via EnumEx._CastToEnumErr. Derived properties give the departure's calendar
 * date, a display line and an end time.
 */
using WelraRix.Base.Extensions;
using WelraRix.Server.Database;
using System;

namespace WelraRix.App.Data.Booking
{
    public class BookingSummaryObj
    {
        public int Pk_TourBooking { get; set; }
        public string ProdCode { get; set; }
        public string ProductName { get; set; }
        public int ProductTypeE { get; set; }
        public DateTime ProductDateTime { get; set; }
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
        public decimal BalanceInc { get; set; }
        public int Places { get; set; }
        public string BookingSummary { get; set; }
        public int Attention { get; set; }
        public string CountryOrigin { get; set; }
        public int lst_MarketingQuestion1 { get; set; }
        public int lst_MarketingQuestion2 { get; set; }

        /// <summary>
        /// Drops the time of day, so bookings on the same day compare equal on ProdDate.
        /// </summary>
        public DateTime ProdDate { get { return this.ProductDateTime.Date; } }
        public TourBooking.eStatus Status { get { return EnumEx._CastToEnumErr<TourBooking.eStatus>(BookStatusE); } set { BookStatusE = (int)value; } }
        public bool IsCancelled { get { return Status == TourBooking.eStatus.Cancelled || Status == TourBooking.eStatus.NoService; } }
        public TourBooking.eSaleType SaleType { get { return EnumEx._CastToEnumErr<TourBooking.eSaleType>(SaleTypeE); } set { SaleTypeE = (int)value; } }
        public Product.eType ProductType { get { return EnumEx._CastToEnumErr<Product.eType>(this.ProductTypeE); } set { ProductTypeE = (int)value; } }
        public string DepartureName
        {
            get
            {
                var date = this.ProductDateTime.ToString("ddd d-MMM-yyyy");
                var time = this.ProductDateTime.ToString("HH:mm");
                // The time text is removed from the product name so it is not shown twice. A
                // product "Harbour Cruise 09:30" at 09:30 yields the name "Harbour Cruise", placed
                // after the date and time with two and six spaces between them. A null name
                // becomes empty.
                var name = (this.ProductName ?? "").Replace(time, "").Trim();
                return "{0}  {1}      {2}".FormatEx(date, time, name);
            }
        }
        /// <summary>
        /// The end time is always one hour after the product start, whatever the product type.
        /// </summary>
        public DateTime EndDateTime { get { return this.ProductDateTime.AddHours(1); } }
    }
}
