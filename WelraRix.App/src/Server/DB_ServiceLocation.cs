/*
 * Declares nineteen string constants, each valued with its own identifier, with no other members.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_ServiceLocation
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string ServiceID = "ServiceID";
        public const string Location = "Location";
        public const string TimeOffset = "TimeOffset";
        public const string LocationNote = "LocationNote";
        public const string DefaultForSector = "DefaultForSector";
        public const string IsPickup = "IsPickup";
        public const string IsDropOff = "IsDropOff";
        public const string Grouping1 = "Grouping1";
        /// <summary>
        /// SectorID sits alongside the Sector names in DB_ServiceSector and DB_ServiceSectorPrice,
        /// but each class keeps its own copy.
        /// </summary>
        public const string SectorID = "SectorID";
        public const string CostInc = "CostInc";
        public const string LatLong = "LatLong";
        public const string TimeRestrictions = "TimeRestrictions";
        public const string AddressNote = "AddressNote";
        public const string OnlinePolicyE = "OnlinePolicyE";
        /// <summary>
        /// AllowWeb, AllowAgent and AllowPartner are spelled the same way in DB_ServiceAvail and
        /// DB_ServiceDay.
        /// </summary>
        public const string AllowWeb = "AllowWeb";
        public const string AllowAgent = "AllowAgent";
        public const string AllowPartner = "AllowPartner";
        public const string Active = "Active";
    }
}
