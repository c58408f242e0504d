/*
 * Declares four string constants, each equal to its identifier.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_sysProfileMenu
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string SysMenuID = "SysMenuID";
        public const string SysProfileID = "SysProfileID";
        public const string Allow = "Allow";
    }
}
