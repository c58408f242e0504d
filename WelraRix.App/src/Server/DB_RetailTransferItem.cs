/*
 * Declares seven string constants, each equal to its own identifier. UnitsOriginalFrom and
 * UnitsOriginalTo are separate values.
 */
using System.Data.SqlClient;
using System.Data.Linq;

namespace WelraRix.Server
{
    public class DB_RetailTransferItem
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string ItemID = "ItemID";
        public const string UnitsOriginalFrom = "UnitsOriginalFrom";
        public const string UnitsOriginalTo = "UnitsOriginalTo";
        public const string Units = "Units";
        public const string UnitCostEx = "UnitCostEx";
        public const string fk_RetailTransfer = "fk_RetailTransfer";
    }
}
