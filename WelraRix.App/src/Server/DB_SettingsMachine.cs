/*
 * Declares four constants, each equal to its identifier. fk_Machine is spelled with lower-case
 * fk_.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_SettingsMachine
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string fk_Machine = "fk_Machine";
        public const string Name = "Name";
        public const string Value = "Value";
    }
}
