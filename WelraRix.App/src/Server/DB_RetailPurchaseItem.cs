/*
 * Declares eleven string constants, each valued with its own identifier.
 */
using System.Data.SqlClient;
using System.Data.Linq;

namespace WelraRix.Server
{
    public class DB_RetailPurchaseItem
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string ItemID = "ItemID";
        public const string UnitsOrdered = "UnitsOrdered";
        public const string UnitsDelivered = "UnitsDelivered";
        public const string ReOrdered = "ReOrdered";
        public const string UnitCostEx = "UnitCostEx";
        public const string ItemNote = "ItemNote";
        public const string CostEx = "CostEx";
        /// <summary>
        /// The only prefixed name here, and it uses lower-case fk_.
        /// </summary>
        public const string fk_RetailPurchase = "fk_RetailPurchase";
        public const string ItemLocationID = "ItemLocationID";
        public const string LedgerBatchID = "LedgerBatchID";
    }
}
