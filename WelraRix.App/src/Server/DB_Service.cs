/*
 * Declares eleven string constants, each valued with its own identifier.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_Service
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string ServiceCode = "ServiceCode";
        public const string ServiceDesc = "ServiceDesc";
        public const string Fk_Contact = "Fk_Contact";
        /// <summary>
        /// Ends in the digit 1. DB_ServiceLocation declares its own Grouping1 with the same value.
        /// </summary>
        public const string Grouping1 = "Grouping1";
        public const string Duration = "Duration";
        public const string ExclusiveProdCodes = "ExclusiveProdCodes";
        public const string HasSectors = "HasSectors";
        public const string CheckinRequired = "CheckinRequired";
        public const string ResourceRequired = "ResourceRequired";
        public const string Active = "Active";
    }
}
