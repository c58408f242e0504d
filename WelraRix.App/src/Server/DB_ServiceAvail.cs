/*
 * Declares nineteen string constants, each spelling its own identifier. Several of them also
 * appear in DB_ServiceDay and DB_ServiceLocation, each as a separate copy.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_ServiceAvail
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string ServiceDate = "ServiceDate";
        /// <summary>
        /// A separate constant from ServiceDate above. The two values differ only by the DateTime
        /// suffix, so picking the wrong one still compiles.
        /// </summary>
        public const string ServiceDateTime = "ServiceDateTime";
        public const string ServiceID = "ServiceID";
        public const string Resource = "Resource";
        public const string TakenPlaces = "TakenPlaces";
        public const string MaxPlaces = "MaxPlaces";
        public const string MaxAvailSecondary = "MaxAvailSecondary";
        public const string SubServices = "SubServices";
        public const string OnlinePolicyE = "OnlinePolicyE";
        public const string ResGroup = "ResGroup";
        public const string Driver = "Driver";
        public const string DepartureNote = "DepartureNote";
        public const string AllowWeb = "AllowWeb";
        public const string AllowAgent = "AllowAgent";
        public const string AllowPartner = "AllowPartner";
        public const string Fk_ServiceTemplate = "Fk_ServiceTemplate";
        /// <summary>
        /// Uses LastModified, where the retail classes use LastEditDateTime, so code shared across
        /// classes cannot assume one name.
        /// </summary>
        public const string LastModified = "LastModified";
        public const string NxID = "NxID";
    }
}
