/*
 * Declares two constants, Fk_BusinessUnit and MachineID, each equal to its identifier.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_sysLogonHistory
    {
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
        public const string MachineID = "MachineID";
    }
}
