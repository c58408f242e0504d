/*
 * Defines the request models that ImportAPI sends as JSON, one nested class per import record
 * type, each inheriting the two Base members. The DataAnnotations attributes mark required fields,
 * minimum lengths and ranges. They take effect only where a validator is run over an object, and
 * the models themselves contain no logic.
 */
using WelraRix.DTO.Director;
using WelraRix.DTO.Public;
using WelraRix.DTO.System;
using System;
using System.Data.Linq.Mapping;

namespace WelraRix.Server.Database.BusinessObjects
{
    /// <summary>
    /// Acts only as an enclosing scope, so the models are referred to as ImportBO.ContactAccount
    /// and so on; its own instances carry no data.
    /// </summary>
    public class ImportBO
    {
        public ImportBO()
        {
        }

        public class ContactAccount : Base
        {
            public string AccountCode { get; set; }

            /// <summary>
            /// MinLength(5) rejects a CompanyName of four characters or fewer, but a null value
            /// passes because the attribute only checks values that are present.
            /// </summary>
            [System.ComponentModel.DataAnnotations.MinLength(5)]
            public string CompanyName { get; set; }
            public string AddrLine1 { get; set; }
            public string AddrLine2 { get; set; }
            public string City { get; set; }
            public string PostCode { get; set; }
            public string RegionOrState { get; set; }
            public string Country { get; set; }
            public string Phone1 { get; set; }
            public string Phone2 { get; set; }
            public string Mobile { get; set; }
            public string Email { get; set; }
            public string Website { get; set; }
            /// <summary>
            /// Commission values are held as strings rather than numbers, so this class enforces no
            /// numeric format on them.
            /// </summary>
            public string BookingCommission { get; set; }
            public string RetailCommission { get; set; }
            public string AccountEmail { get; set; }
            public string TaxCode { get; set; }
            /// <summary>
            /// Required rejects null and, with default settings, empty or whitespace-only strings.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required()]
            public string SaleType { get; set; }
            public string Grouping { get; set; }
            public string SubGroup { get; set; }
            public string AccountManager { get; set; }
            public string Note { get; set; }
        }

        public class RetailSupplier : Base
        {
            [System.ComponentModel.DataAnnotations.MinLength(5)]
            public string CompanyName { get; set; }
            public string AddrLine1 { get; set; }
            public string AddrLine2 { get; set; }
            public string City { get; set; }
            public string PostCode { get; set; }
            public string RegionOrState { get; set; }
            public string Country { get; set; }
            public string Phone1 { get; set; }
            public string Phone2 { get; set; }
            public string Mobile { get; set; }
            public string Email { get; set; }
            public string Website { get; set; }
        }

        public class RetailItem : Base
        {
            [System.ComponentModel.DataAnnotations.MinLength(5)]
            public string ItemName { get; set; }
            /// <summary>
            /// PluCode is a plain int, so an omitted value arrives as 0 rather than as missing.
            /// </summary>
            public int PluCode { get; set; }
            public string BarCode { get; set; }
            public decimal PriceInc { get; set; }
            public decimal CostEx { get; set; }
            public string ContactName { get; set; }
            public string ItemGroup { get; set; }
            public string SubGroup { get; set; }
            public string SupplierCode { get; set; }
            /// <summary>
            /// ItemType is required, while ItemName may still be null because MinLength alone does
            /// not reject null.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required()]
            public string ItemType { get; set; }
            public bool AllowDiscount { get; set; }
            public string SaleGlCode { get; set; }
            public bool SellOnline { get; set; }
            public string OnlineName { get; set; }
            public string OnlineDescription { get; set; }
        }

        /// <summary>
        /// Customer adds nothing to Base, so a serialized instance carries only UpdateExisting and
        /// Result.
        /// </summary>
        public class Customer : Base
        {
            public Customer() { }
        }

        public class Booking : Base
        {
            public string BookName { get; set; }
            public string ProdCode { get; set; }
            /// <summary>
            /// ProdDateTime is not nullable, so if it is never set it holds DateTime.MinValue.
            /// </summary>
            public DateTime ProdDateTime { get; set; }
            public string AccountCodeOrName { get; set; }
            public string UniqueReference { get; set; }
            public string AgentVoucher { get; set; }

            public string CustomerFirstName { get; set; }

            public string CustomerLastName { get; set; }

            public string CustomerPhone { get; set; }

            public string CustomerEmail { get; set; }

            public string Options { get; set; }
            public decimal BookingValue { get; set; }
            public decimal AmountPaid { get; set; }
            public string OperatorNote { get; set; }
            public string PrivateNote { get; set; }
            public string MarketingRegion { get; set; }
            public string Pickup { get; set; }
            public string Dropoff { get; set; }
            public string ItineraryReference { get; set; }

            public string PromotionCode { get; set; }
        }

        /// <summary>
        /// Like Customer, Membership carries only the Base members.
        /// </summary>
        public class Membership : Base
        {
            public Membership() { }
        }

        public class GiftVoucher : Base
        {
            /// <summary>
            /// Both attributes apply, so a null VoucherReference fails Required even though
            /// MinLength would let it pass, and a five-character one fails MinLength(6).
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required]
            [System.ComponentModel.DataAnnotations.MinLength(6)]
            public string VoucherReference { get; set; }
            public string RetailItemName { get; set; }
            public int RetailPlu { get; set; }
            public string PurchaserFirstName { get; set; }
            [System.ComponentModel.DataAnnotations.Required]
            public string PurchaserLastName { get; set; }
            public string PurchaserEmail { get; set; }
            public string PurchaserPhone { get; set; }
            public string Note { get; set; }
            /// <summary>
            /// ExpiryDate may be left null, unlike the non-nullable ProdDateTime on Booking.
            /// </summary>
            public DateTime? ExpiryDate { get; set; }
            /// <summary>
            /// The Range bounds are ints although ValueInc is decimal; a value of 0 or below fails
            /// it.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Range(1, int.MaxValue)]
            public decimal ValueInc { get; set; }
        }

        /// <summary>
        /// Every other model here inherits these members, so each serialized request includes
        /// UpdateExisting and Result next to the type's own fields.
        /// </summary>
        public class Base
        {
            public bool UpdateExisting { get; set; }
            public string Result { get; set; }
        }
    }
}
