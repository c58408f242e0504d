/*
 * Declares a single string constant, Fk_Location, whose value spells its own name.
 */
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.SqlServerCe;

namespace WelraRix.Server
{
    public class DB_RetailLocation
    {
        public const string Fk_Location = "Fk_Location";
    }
}
