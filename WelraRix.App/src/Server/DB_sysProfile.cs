/*
 * Declares three constants, each valued with its own identifier.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_sysProfile
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string ProfileName = "ProfileName";
        public const string Description = "Description";
    }
}
