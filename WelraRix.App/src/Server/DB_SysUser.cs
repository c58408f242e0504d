/*
 * Declares twenty string constants, each equal to its identifier. Names such as UserCode and
 * Fk_Location are shared with DB_Staff, but this class keeps its own copies.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_SysUser
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string FullName = "FullName";
        public const string PublicName = "PublicName";
        public const string LogonName = "LogonName";
        public const string UserCode = "UserCode";
        public const string EmailAddress = "EmailAddress";
        public const string Password = "Password";
        public const string UserNumber = "UserNumber";
        /// <summary>
        /// SysProfileID carries the same text as the constant in DB_sysProfileMenu.
        /// </summary>
        public const string SysProfileID = "SysProfileID";
        public const string StartDate = "StartDate";
        public const string EndDate = "EndDate";
        public const string Fk_Location = "Fk_Location";
        public const string RoleE = "RoleE";
        public const string HomePage = "HomePage";
        public const string IsProductManager = "IsProductManager";
        public const string LastLogon = "LastLogon";
        public const string ChooseBusinessUnit = "ChooseBusinessUnit";
        public const string IsGeneric = "IsGeneric";
        public const string Active = "Active";
        public const string SingleSignOnID = "SingleSignOnID";
    }
}
