/*
 * Declares seventeen string constants, each valued with its own identifier. The first ten are in
 * alphabetical order and the rest follow as a second group.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_SpaceLock
    {
        public const string AddedDateTime = "AddedDateTime";
        public const string AvailCode = "AvailCode";
        public const string EndDateTime = "EndDateTime";
        public const string ExpiresDateTime = "ExpiresDateTime";
        public const string fk_Event = "fk_Event";
        public const string fk_Resource = "fk_Resource";
        public const string fk_ServiceAvail = "fk_ServiceAvail";
        public const string fk_SysUser = "fk_SysUser";
        public const string PrimaryKey = "PrimaryKey";
        public const string StartDateTime = "StartDateTime";
        /// <summary>
        /// Spelled with a capital F, whereas fk_Event, fk_Resource and fk_ServiceAvail above use
        /// lower case. These are distinct strings.
        /// </summary>
        public const string Fk_Staff = "Fk_Staff";
        public const string LockID_1 = "LockID_1";
        public const string LockID_2 = "LockID_2";
        public const string Message = "Message";
        public const string OptionCode = "OptionCode";
        public const string PlacesGranted = "PlacesGranted";
        public const string PlacesRequested = "PlacesRequested";
    }
}
