/*
 * Declares three constants, Name, PrimaryKey and Value, each valued with its identifier.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_SettingsAviation
    {
        public const string Name = "Name";
        public const string PrimaryKey = "PrimaryKey";
        public const string Value = "Value";
    }
}
