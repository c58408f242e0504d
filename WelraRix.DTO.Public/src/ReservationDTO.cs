/*
 * Holds one reservation as a plain data carrier: booking, customer and product fields, pickup and
 * dropoff details, cut-off settings, and nested lists of items, payments and pickup/dropoff
 * points. The constructor creates the nested lists and the notification object so callers can add
 * to them at once. IsChargeToAccount is the only behaviour, and it depends on RedirectionPassword
 * being set first. The nested classes and the ResStatus enum give the shapes used inside the
 * reservation.
 */
namespace WelraRix.DTO.Public
{
    using System;
    using System.Collections.Generic;

    public class ReservationDTO : BaseDTO
    {
        /// <summary>
        /// Creates ReservationItems, Payments, PickupDropoffs and BookingNotification so callers
        /// can add to or set them without null checks; Countries and ExtraInfo are not created here
        /// and stay null until assigned.
        /// </summary>
        public ReservationDTO()
        {
            this.ReservationItems = new List<ReservationItem>();
            this.Payments = new List<Payment>();
            this.PickupDropoffs = new List<PickupDropoff>();
            this.BookingNotification = new BookingNotificationDetail();
            // Setting this to false matches the bool default, so a new reservation keeps cut-off
            // time checks on unless a caller opts out.
            this.IgnoreCutOffTimeCheck = false;
        }

        public string RedirectionServerCode { get; set; }
        public string RedirectionPassword { get; set; }
        public string RedirectionAccount { get; set; }
        public string IbisSystemCode_Agent { get; set; }
        public string DepartureKey { get; set; }
        public int DepartureAvail { get; set; }
        public int DepartureMax { get; set; }
        public string ItineraryGUID { get; set; }
        public int BookingID { get; set; }
        public string VoucherRef { get; set; }
        public string AccountCode { get; set; }
        public string GkCustomerCode { get; set; }
        public int CustomerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BookingName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string CustomerNxGuid { get; set; }
        public bool InEditMode { get; set; }
        public List<ReservationItem> ReservationItems { get; set; }
        public List<Payment> Payments { get; set; }
        public List<PickupDropoff> PickupDropoffs { get; set; }
        /// <summary>
        /// Unlike the three lists above, these two start as null, so readers must check for null
        /// before enumerating.
        /// </summary>
        public List<String> Countries { get; set; }
        public List<String> ExtraInfo { get; set; }
        public BookingNotificationDetail BookingNotification { get; set; }

        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public string ProductDescription { get; set; }
        public string ProductItineraryNote { get; set; }
        public string Disclaimer { get; set; }
        public bool IsDiscountable { get; set; }
        public string SectorNameStart { get; set; }
        public string SectorNameEnd { get; set; }
        public bool SchedulerBooking { get; set; }

        public string ContactCode { get; set; }
        public bool IsCancelled { get; set; }
        public int ReservationStatus { get; set; }
        public string PickupLocation { get; set; }
        public string PickupLatLong { get; set; }
        public string Note { get; set; }
        public string PrivateNote { get; set; }
        /// <summary>
        /// These DateTime values are not nullable, so any one left unset reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime ProductDateTime { get; set; }
        public DateTime DepartureDateTime { get; set; }
        public DateTime PickupDateTime { get; set; }
        public int SaleType { get; set; }
        public bool ServiceConfirmed { get; set; }
        public bool SendTextConfirmation { get; set; }

        public string DropoffLocation { get; set; }
        public DateTime DropoffDateTime { get; set; }

        public int NumberOfNights { get; set; }
        public string LocationCode { get; set; }
        public string Accommodation { get; set; }
        public string RoomNumber { get; set; }
        public string WhereFrom { get; set; }
        public string MarketingAnswer { get; set; }

        public bool CreditCardInfoStored { get; set; }
        public string Warnings { get; set; }
        public string DiscountCode { get; set; }
        public string StatusReason { get; set; }

        public string GUID { get; set; }
        public string ShoppingBasketGUID { get; set; }
        public string TransactionGUID { get; set; }
        public int ShoppingBasketID { get; set; }
        public string BookingNxGUID { get; set; }
        public DateTime LoadDateTime { get; set; }
        public bool IgnoreCutOffTimeCheck { get; set; }
        public int AgentPayMethod { get; set; }
        public string AgentEmailAddress { get; set; }

        /// <summary>
        /// Returns true unless the lower-cased RedirectionPassword starts with "fit": "FIT01" gives
        /// false, "abc" gives true. RedirectionPassword must be set first, because calling ToLower
        /// on null throws NullReferenceException.
        /// </summary>
        public bool IsChargeToAccount()
        {
            return !this.RedirectionPassword.ToLower().StartsWith("fit");
        }
        public int AddCutoff { get; set; }
        public int DecreaseCutoff { get; set; }
        public int EditCutoff { get; set; }
        public bool AllowInternalAccount { get; set; }
        public bool UseBookStatusE { get; set; }
        public int BookStatusE { get; set; }
        /// <summary>
        /// Both amounts are plain settable values; nothing in this class computes one from the
        /// other or from the payments.
        /// </summary>
        public decimal AmountInc { get; set; }
        public decimal BalanceInc { get; set; }
        public int PickupTimeOffset { get; set; }
        public bool TreatAccountAsInternal { get; set; }
        public bool AllowPriceOverride { get; set; }
        public string PromoCode { get; set; }
        public bool IsTicket { get; set; }
        public string ResponseXML { get; set; }

        /// <summary>
        /// One priced line of the reservation, with unit count, places and cost and commission
        /// given both with and without tax.
        /// </summary>
        public class ReservationItem
        {
            public int ID { get; set; }
            public string Key { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int Units { get; set; }

            /// <summary>
            /// The with-tax and without-tax figures are stored separately and not derived from each
            /// other here, so whoever sets one must keep the other consistent.
            /// </summary>
            public decimal UnitsCostExTax { get; set; }
            public decimal UnitsCostIncTax { get; set; }
            public decimal CommissionIncTax { get; set; }
            public decimal CommissionExTax { get; set; }
            public int Places { get; set; }
            public int PlacesPerUnit { get; set; }
            public int ListOrder { get; set; }
            public bool IsCancelFee { get; set; }
            public string Details { get; set; }
            public int Multiple { get; set; }
            public int DetailTypeE { get; set; }
        }

        /// <summary>
        /// One payment on the reservation, held as a type string, an amount and free-text details
        /// alongside the CRUD integer.
        /// </summary>
        public class Payment
        {
            public int ID { get; set; }
            public string PaymentType { get; set; }
            public decimal Amount { get; set; }
            public string Details { get; set; }
            public int CRUD { get; set; }
        }

        /// <summary>
        /// IsPickup and IsDropoff are independent flags, so one point can serve as a pickup, a
        /// dropoff, both or neither.
        /// </summary>
        public class PickupDropoff
        {
            public int ID { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Note { get; set; }
            public int TimeOffset { get; set; }
            public bool IsPickup { get; set; }
            public bool IsDropoff { get; set; }
        }

        /// <summary>
        /// Data for a booking notification; the reservation constructor always creates one, so
        /// BookingNotification starts out non-null.
        /// </summary>
        public class BookingNotificationDetail
        {
            public bool SendNotification { get; set; }
            public string OperatorEmail { get; set; }
            public string Subject { get; set; }
            public int Pk_TourBookID { get; set; }
            public DateTime ProductDateTime { get; set; }
            public string ProductName { get; set; }
            public string BookingName { get; set; }
            public string Pickup { get; set; }
            public int Pax { get; set; }
            public string OptionSummary { get; set; }
            public string AgentCode { get; set; }
            public string Note { get; set; }
            public string Voucher { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
        }

        /// <summary>
        /// Each member has an explicit value (0, 1, 2), so stored integers keep their meaning even
        /// if the members are reordered.
        /// </summary>
        public enum ResStatus
        {
            Active = 0,
            CancelledNoFee = 1,
            CancelledWithFee = 2
        }
    }
}
