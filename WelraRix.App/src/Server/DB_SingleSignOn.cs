/*
 * Declares three constants, each equal to its own identifier.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_SingleSignOn
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string TenantID = "TenantID";
        public const string TenantOwner = "TenantOwner";
    }
}
