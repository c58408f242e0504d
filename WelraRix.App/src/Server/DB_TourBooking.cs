/*
 * Declares thirty-three string constants, each valued with its own identifier. After PrimaryKey
 * they are mostly alphabetical, and the last four are appended out of order, which has no effect
 * on their values. Names repeat across classes: Pax and BookStatusE also appear in
 * DB_TourBookHistory, and LastModified in DB_ServiceAvail.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_TourBooking
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string AmountInc = "AmountInc";
        public const string AttentionRequired = "AttentionRequired";
        public const string BalanceInc = "BalanceInc";
        public const string BookingDate = "BookingDate";
        public const string BookingSummary = "BookingSummary";
        public const string BookName = "BookName";
        public const string BookSourceE = "BookSourceE";
        public const string BookStatusE = "BookStatusE";
        public const string CostEx = "CostEx";
        public const string DoGlSplit = "DoGlSplit";
        public const string EndDateTime = "EndDateTime";
        /// <summary>
        /// Lower-case fk_ for fk_CancelReason and fk_Product, whereas DB_TourBookHistory spells
        /// both with a capital F. Fk_Person and the Fk_BusinessUnit names below also use the
        /// capital.
        /// </summary>
        public const string fk_CancelReason = "fk_CancelReason";
        public const string Fk_Person = "Fk_Person";
        public const string fk_Product = "fk_Product";
        public const string fk_ServiceLocation_Primary = "fk_ServiceLocation_Primary";
        public const string LastModified = "LastModified";
        public const string LocationCode = "LocationCode";
        public const string NxID = "NxID";
        public const string Pax = "Pax";
        public const string PrimaryPickup = "PrimaryPickup";
        public const string PrimaryPickupDateTime = "PrimaryPickupDateTime";
        public const string ProdCode = "ProdCode";
        public const string ProdPriceCode = "ProdPriceCode";
        public const string PromoCode = "PromoCode";
        public const string SaleDate = "SaleDate";
        public const string SaleTypeE = "SaleTypeE";
        public const string StartDateTime = "StartDateTime";
        public const string UserCodeInitial = "UserCodeInitial";
        /// <summary>
        /// Two separate constants share the Fk_BusinessUnit stem, one ending in _Operator and one
        /// in _Seller. Neither is the plain Fk_BusinessUnit used by the retail item classes.
        /// </summary>
        public const string Fk_BusinessUnit_Operator = "Fk_BusinessUnit_Operator";
        public const string Fk_BusinessUnit_Seller = "Fk_BusinessUnit_Seller";
        public const string Fk_Package = "Fk_Package";
        public const string TourCode = "TourCode";
    }
}
