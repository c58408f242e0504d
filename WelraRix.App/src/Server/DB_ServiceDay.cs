/*
 * Declares fifteen string constants, each valued with its own identifier. Most of them repeat
 * names found in DB_ServiceAvail.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_ServiceDay
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string ServiceTime = "ServiceTime";
        public const string ServiceID = "ServiceID";
        public const string MaxPlaces = "MaxPlaces";
        /// <summary>
        /// ConfirmPlaces and AutoCreateAvail appear in no other class shown, unlike the MaxPlaces
        /// name beside them.
        /// </summary>
        public const string ConfirmPlaces = "ConfirmPlaces";
        public const string AutoCreateAvail = "AutoCreateAvail";
        public const string OnlinePolicyE = "OnlinePolicyE";
        public const string ExclusiveProdCodes = "ExclusiveProdCodes";
        public const string Duration = "Duration";
        public const string SubServices = "SubServices";
        public const string ResGroup = "ResGroup";
        /// <summary>
        /// Holds the same text as the DayTypeID constant in DB_ServiceCalendar.
        /// </summary>
        public const string DayTypeID = "DayTypeID";
        public const string AllowWeb = "AllowWeb";
        public const string AllowAgent = "AllowAgent";
        public const string AllowPartner = "AllowPartner";
    }
}
