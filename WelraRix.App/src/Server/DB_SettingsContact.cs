/*
 * Declares four constants, each valued with its identifier. fk_Contact is spelled with lower-case
 * fk_.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_SettingsContact
    {
        public const string fk_Contact = "fk_Contact";
        public const string Name = "Name";
        public const string PrimaryKey = "PrimaryKey";
        public const string Value = "Value";
    }
}
