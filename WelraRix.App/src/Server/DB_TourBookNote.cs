/*
 * Declares one constant, NxID, whose value spells its own name.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_TourBookNote
    {
        public const string NxID = "NxID";
    }
}
