/*
 * Declares one constant, ClassName, whose value spells its own name.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_SettingsReport
    {
        public const string ClassName = "ClassName";
    }
}
