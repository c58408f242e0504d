/*
 * Declares sixteen string constants whose values spell their identifiers.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_Staff
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string FullName = "FullName";
        public const string PublicName = "PublicName";
        public const string Phone = "Phone";
        public const string Email = "Email";
        public const string Weight = "Weight";
        public const string Certifications = "Certifications";
        public const string Fk_Location = "Fk_Location";
        public const string StaffCompanyName = "StaffCompanyName";
        public const string PayrollReference = "PayrollReference";
        public const string WorkNote = "WorkNote";
        public const string Active = "Active";
        /// <summary>
        /// Spelled with lower-case fk_, whereas Fk_Location above uses a capital. Each constant
        /// must be used with its own case.
        /// </summary>
        public const string fk_SysUser = "fk_SysUser";
        public const string AtWork = "AtWork";
        public const string PIN = "PIN";
        public const string UserCode = "UserCode";
    }
}
