/*
 * Declares one constant, NxID, whose value spells its own name.
 */
using System.Data.SqlClient;
using System.Data.Odbc;

namespace WelraRix.Server
{
    public class DB_SyncChangeSecondary
    {
        public const string NxID = "NxID";
    }
}
