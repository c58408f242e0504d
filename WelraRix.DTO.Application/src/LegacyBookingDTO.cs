/*
 * Carries one legacy tour booking as a single object. It holds a tour header, one booking record,
 * and lists of detail lines, services and notes, plus an edit flag and two free-text notes. The
 * constructor creates every nested object and list, so a new instance can be filled or enumerated
 * without null checks. Child records carry a TourBookID and the booking carries a TourHeaderID,
 * named like the parent keys, so rows can be matched on those values. Nothing in the class checks
 * that the values agree.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    /// <summary>
    /// System here is found through the enclosing WelraRix namespaces, so the base type does not
    /// come from the framework's System namespace.
    /// </summary>
    public class LegacyBookingDTO : System.AppBaseDTO
    {
        /// <summary>
        /// The header, the booking and the three lists are set only here. Assigning null to any of
        /// them through its setter removes the guarantee that they exist.
        /// </summary>
        public LegacyBookingDTO()
        {
            TourHeader = new TourHeaderCls();
            TourBooking = new TourBookingCls();
            TourBookDetails = new List<TourBookDetail>();
            TourBookServices = new List<TourBookService>();
            TourBookNotes = new List<TourBookNote>();
        }
        
        public TourHeaderCls TourHeader { get; set; }
        public TourBookingCls TourBooking { get; set; }
        public List<TourBookDetail> TourBookDetails { get; set; }
        public List<TourBookService> TourBookServices { get; set; }
        public List<TourBookNote> TourBookNotes { get; set; }

        /// <summary>
        /// DetailEdited defaults to false, and the class never sets it itself, so it changes only
        /// when a caller assigns it.
        /// </summary>
        public bool DetailEdited { get; set; }
        /// <summary>
        /// CustomNote and PrivateNote are not initialised by the constructor, so they start as
        /// null, unlike the nested objects and lists.
        /// </summary>
        public string CustomNote { get; set; }
        public string PrivateNote { get; set; }

        /// <summary>
        /// The integer fields ending in E are plain ints, so any value is accepted and no range or
        /// meaning is enforced here.
        /// </summary>
        public class TourHeaderCls
        {
            public int TourHeaderID { get; set; }
            public int TourNum { get; set; }
            public string gkTourNumSvrCode { get; set; }
            public int TourStatusE { get; set; }
            public string Voucher { get; set; }
            public string PaxName { get; set; }
            public string PaxTitle { get; set; }
            public int PAX { get; set; }
            /// <summary>
            /// Start and end are not checked against each other, and an unset value reads as
            /// DateTime.MinValue.
            /// </summary>
            public DateTime StartDateTime { get; set; }
            public DateTime EndDateTime { get; set; }
            public string OptionString { get; set; }
            public string CountryOrigin { get; set; }
            public string CustomerType { get; set; }
            public string AccountCodeAgent { get; set; }
            public string WholeSalerCode { get; set; }
            public int AccountTypeE { get; set; }
            public string ExtraInfo { get; set; }
            public int OwnershipE { get; set; }
            public bool PricingIncGST { get; set; }
            public string CurrencyCode { get; set; }
            public string PaymentDetails { get; set; }
            public string TourSvrCode { get; set; }
            public int TourSvrPostID { get; set; }
        }

        /// <summary>
        /// The cost, amount and balance fields come in separate Ex and Inc pairs. Each is stored on
        /// its own, and none is computed from another here.
        /// </summary>
        public class TourBookingCls
        {
            public int TourBookID { get; set; }
            public int TourHeaderID { get; set; }
            public int BookNum { get; set; }
            public int BookStatusE { get; set; }
            public int BookAccStatusE { get; set; }
            public int SaleTypeE { get; set; }
            public string ProdSvrCode { get; set; }
            public string ProdCode { get; set; }
            public string gkProdCode { get; set; }
            public string AccountCodeOperator { get; set; }
            public DateTime StartDateTime { get; set; }
            public DateTime EndDateTime { get; set; }
            public DateTime ValidUntilDate { get; set; }
            /// <summary>
            /// Multiple and Pax are independent ints with no check tying one to the other or to the
            /// header's PAX.
            /// </summary>
            public int Multiple { get; set; }
            public int Pax { get; set; }
            public DateTime BookingDate { get; set; }
            public bool AttentionRequired { get; set; }
            public decimal CostEx { get; set; }
            public decimal AmountEx { get; set; }
            public decimal AmountInc { get; set; }
            public decimal BalanceEx { get; set; }
            public decimal BalanceInc { get; set; }
            public int ProdSvrPostID { get; set; }
            public int TourSvrPostID { get; set; }
            public string gkCustomerCode { get; set; }
            public string BookName { get; set; }
            public string UserCodeInitial { get; set; }
            public string UserCodeLastEdit { get; set; }
            public string BookingSummary { get; set; }
            public decimal CostInc { get; set; }
            public DateTime SaleDate { get; set; }
            public string PrimaryPickup { get; set; }
            public DateTime rimaryPickupDateTime { get; set; }
            public int TicketStatusE { get; set; }
            public int CommunicationStatusE { get; set; }
            public int Pk_CancellationReason { get; set; }
        }

        /// <summary>
        /// Unit values, Units, Multiple and the line amounts are stored separately. No property
        /// computes a line amount from unit price and units, so they agree only if the code filling
        /// them keeps them so.
        /// </summary>
        public class TourBookDetail
        {
            public int BookDetailID { get; set; }
            public int TourBookID { get; set; }
            public int DetailTypeE { get; set; }
            public string OptionCode { get; set; }
            public string OptionName { get; set; }
            public string gkOptionCode { get; set; }
            public string ProdComp { get; set; }
            public string PriceCode { get; set; }
            public string gkPriceCode { get; set; }
            public decimal UnitCostEx { get; set; }
            public decimal UnitPriceEx { get; set; }
            public decimal UnitPriceInc { get; set; }
            public int Units { get; set; }
            public int Multiple { get; set; }
            public int PriceFraction { get; set; }
            public int PlacesPerUnit { get; set; }
            public int Places { get; set; }
            public int ListOrder { get; set; }
            public decimal CostEx { get; set; }
            public decimal AmountEx { get; set; }
            public decimal AmountInc { get; set; }
            public int ProdSvrPostID { get; set; }
            public int TourSvrPostID { get; set; }
            public string UserCode { get; set; }
            public string CostAccount { get; set; }
            public decimal UnitCostInc { get; set; }
            public decimal CostInc { get; set; }
        }

        /// <summary>
        /// Places and MaxPlaces are independent ints, with no check that one stays within the
        /// other. Selected and Tentative default to false.
        /// </summary>
        public class TourBookService
        {
            public int BookServiceID { get; set; }
            public int TourBookID { get; set; }
            public string ProdComp { get; set; }
            public string ServiceSvrCode { get; set; }
            public string ServiceCode { get; set; }
            public DateTime ServiceDateTime { get; set; }
            public string gkServiceCode { get; set; }
            public string gkServiceAvailCode { get; set; }
            public string ServiceAvailCode { get; set; }
            public string gkSectorCodeStart { get; set; }
            public string gkSectorCodeEnd { get; set; }
            public string PickupLocation { get; set; }
            public DateTime PickupDateTime { get; set; }
            public string DropoffLocation { get; set; }
            public DateTime DropoffDateTime { get; set; }
            public int Places { get; set; }
            public string OptionSummary { get; set; }
            public int PriceFraction { get; set; }
            public int TourSvrPostID { get; set; }
            public int ServiceSvrPostID { get; set; }
            public int ServiceAvailID { get; set; }
            public string UserCode { get; set; }
            public bool Tentative { get; set; }
            public decimal CostEx { get; set; }
            public int ResAvailID { get; set; }
            public bool Selected { get; set; }
            public int MaxPlaces { get; set; }
            public int ServiceTypeE { get; set; }
        }

        /// <summary>
        /// NoteTypeE is an unchecked int, and BookNote is null until set.
        /// </summary>
        public class TourBookNote
        {
            public int BookNoteID { get; set; }
            public int TourBookID { get; set; }
            public string ProdComp { get; set; }
            public int NoteTypeE { get; set; }
            public string BookNote { get; set; }

        }


    }
}
