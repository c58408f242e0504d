/*
 * Carries a tour reservation: the departure chosen for a new booking, the booking ID and voucher
 * for amending one, customer and booking details, price lines, payments, pickup and dropoff points
 * and notification details, plus cutoffs, flags and GUIDs. The constructor starts three lists
 * empty and creates a BookingNotificationDetail; Countries and ExtraInfo are not created. Its one
 * method, IsChargeToAccount, reads RedirectionPassword, so that field must be set before it is
 * called.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Public
{
    public class ReservationDTO : BaseDTO
    {
        //public constructor
        public ReservationDTO()
        {
            ReservationItems = new List<ReservationItem>();
            Payments = new List<Payment>();
            PickupDropoffs = new List<PickupDropoff>();
            BookingNotification = new BookingNotificationDetail();

            // A bool already defaults to false, so this line only makes the starting value
            // visible.
            IgnoreCutOffTimeCheck = false;
        }

        /// <summary>
        /// ReservationStatus is a plain int, so nothing ties it to these three values; IsCancelled
        /// is a separate flag.
        /// </summary>
        public enum ResStatus
        {
            Active = 0,
            CancelledNoFee = 1,
            CancelledWithFee = 2
        }

        public string RedirectionServerCode { get; set; }
        public string RedirectionPassword { get; set; }
        public string RedirectionAccount { get; set; }
        public string IbisSystemCode_Agent { get; set; }

        // Data required for a new reservation:
        public string DepartureKey { get; set; }
        public int DepartureAvail { get; set; }
        public int DepartureMax { get; set; }
        public string ItineraryGUID { get; set; }

        // Data required for amend/ get a reservation:
        public int BookingID { get; set; }
        public string VoucherRef { get; set; }

        // Customer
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

        //Lists
        public List<ReservationItem> ReservationItems { get; set; }
        public List<Payment> Payments { get; set; }
        public List<PickupDropoff> PickupDropoffs { get; set; }
        /// <summary>
        /// Countries and ExtraInfo are not created by the constructor, so they are null until
        /// assigned.
        /// </summary>
        public List<string> Countries { get; set; }
        public List<string> ExtraInfo { get; set; }
        public BookingNotificationDetail BookingNotification { get; set; }

        // Product availability (optional info for fast loading a reservation)
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public string ProductDescription { get; set; }
        public string ProductItineraryNote { get; set; }
        public string Disclaimer { get; set; }
        public bool IsDiscountable { get; set; }
        public string SectorNameStart { get; set; }
        public string SectorNameEnd { get; set; }

        // Availability/ booking data (service)
        public bool SchedulerBooking { get; set; }
        public string ContactCode { get; set; }

        // Booking details
        public bool IsCancelled { get; set; }
        public int ReservationStatus { get; set; }
        public string PickupLocation { get; set; }
        public string PickupLatLong { get; set; }
        public string Note { get; set; }
        public string PrivateNote { get; set; }
        public DateTime ProductDateTime { get; set; }
        public DateTime DepartureDateTime { get; set; }
        public DateTime PickupDateTime { get; set; }
        public int SaleType { get; set; }
        public bool ServiceConfirmed { get; set; }
        public bool SendTextConfirmation { get; set; }

        // Accommodation
        public string DropoffLocation { get; set; }
        public DateTime DropoffDateTime { get; set; }
        public int NumberOfNights { get; set; }
        public string LocationCode { get; set; }
        public string Accommodation { get; set; }
        public string RoomNumber { get; set; }

        // Other
        public string WhereFrom { get; set; }
        public string MarketingAnswer { get; set; }
        public bool CreditCardInfoStored { get; set; }
        public string Warnings { get; set; }
        public string DiscountCode { get; set; }
        public string StatusReason { get; set; }
        /// <summary>
        /// GUID, ShoppingBasketGUID, TransactionGUID and BookingNxGUID are plain strings, so their
        /// format is not checked here; ShoppingBasketID is a separate int.
        /// </summary>
        public string GUID { get; set; }
        public string ShoppingBasketGUID { get; set; }
        public string TransactionGUID { get; set; }
        public int ShoppingBasketID { get; set; }

        public string BookingNxGUID { get; set; }

        /// <summary>
        /// No default is set, so LoadDateTime is DateTime.MinValue unless assigned.
        /// </summary>
        public DateTime LoadDateTime { get; set; }

        public bool IgnoreCutOffTimeCheck { get; set; }

       
        // Part of redirection logic:
        public bool IsChargeToAccount()
        {
            // Returns true unless RedirectionPassword, lowercased, starts with "fit"; for example
            // "FIT-01" gives false and "agent1" gives true. A null RedirectionPassword throws
            // NullReferenceException here.
            return !RedirectionPassword.ToLower().StartsWith("fit");
        }

        public int AgentPayMethod { get; set; }

        public string AgentEmailAddress { get; set; }

        /// <summary>
        /// Agent cutoffs for add, decrease and edit, as in AvailabilityDTO; they are plain ints
        /// with no check here against the booking times.
        /// </summary>
        public int AddCutoff { get; set; }
        public int DecreaseCutoff { get; set; }
        public int EditCutoff { get; set; }
        public bool AllowInternalAccount { get; set; }
        public bool UseBookStatusE { get; set; }
        public int BookStatusE { get; set; }

        /// <summary>
        /// AmountInc and BalanceInc are stored separately; nothing here derives the balance from
        /// AmountInc and Payments.
        /// </summary>
        public decimal AmountInc { get; set; }
        public decimal BalanceInc { get; set; }

        /// <summary>
        /// PickupTimeOffset is an int like PickupDropoff.TimeOffset; no unit is fixed here.
        /// </summary>
        public int PickupTimeOffset { get; set; }
        public bool TreatAccountAsInternal { get; set; }
        public bool AllowPriceOverride { get; set; }

        public string PromoCode { get; set; }

        public bool IsTicket { get; set; }

        /// <summary>
        /// ResponseXML holds raw XML as a string; nothing here parses it.
        /// </summary>
        public string ResponseXML { get; set; }


        /// <summary>
        /// Created by the ReservationDTO constructor, so SendNotification and the other fields can
        /// be set at once.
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

        // Cost options
        public class ReservationItem
        {
            /// <summary>
            /// Each price line keeps cost and commission both ex and inc tax as separate decimals,
            /// so no tax rate is applied here; Units, Places, PlacesPerUnit and Multiple are stored
            /// side by side with no check between them.
            /// </summary>
            public int ID { get; set; }
            public string Key { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int Units { get; set; }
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
        /// Payment has its own CRUD int, named differently from CustomerDTO's CRUDaction; its
        /// values are not fixed here.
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
        /// IsPickup and IsDropoff are two independent flags, so one point can be both a pickup and
        /// a dropoff, or neither.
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
    }


}
