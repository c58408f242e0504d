/*
 * Declares ten string constants whose values match their identifiers. PrimaryKey is declared last,
 * which has no effect on its value.
 */
using System.Data.SqlClient;
using System.Data.Linq;

namespace WelraRix.Server
{
    public class DB_RetailTransfer
    {
        public const string LastEditDateTime = "LastEditDateTime";
        /// <summary>
        /// From and To are two separate constants with the same type, so swapping them still
        /// compiles and nothing flags the mistake.
        /// </summary>
        public const string fk_Location_From = "fk_Location_From";
        public const string fk_Location_To = "fk_Location_To";
        public const string TransferStatusE = "TransferStatusE";
        public const string UserCode = "UserCode";
        public const string TransferDate = "TransferDate";
        public const string TransferNote = "TransferNote";
        public const string UnitsTotal = "UnitsTotal";
        public const string NxID = "NxID";
        public const string PrimaryKey = "PrimaryKey";
    }
}
