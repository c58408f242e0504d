/*
 * Declares one constant, EditDateTime, whose value spells its own name.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_SysImage
    {
        public const string EditDateTime = "EditDateTime";
    }
}
