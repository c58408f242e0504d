/*
 * Declares fifteen string constants, each valued with its own identifier. Some names begin with
 * Fk_ and others with fk_, and the two prefixes produce different strings.
 */
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.SqlServerCe;

namespace WelraRix.Server
{
    public class DB_RetailLedger
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string ItemID = "ItemID";
        public const string Fk_Location = "Fk_Location";
        public const string BatchDateTime = "BatchDateTime";
        public const string BatchID = "BatchID";
        /// <summary>
        /// Uses lower-case fk_, while Fk_Location above uses a capital. Code that forms these names
        /// by a pattern must keep each constant's own case.
        /// </summary>
        public const string fk_PosTransItem = "fk_PosTransItem";
        public const string fk_RetailAdjustItem = "fk_RetailAdjustItem";
        public const string fk_RetailPurchaseItem = "fk_RetailPurchaseItem";
        public const string fk_RetailTransferItem = "fk_RetailTransferItem";
        public const string LedgerNoteTxt = "LedgerNoteTxt";
        public const string LedgerTransTypeE = "LedgerTransTypeE";
        public const string LocationID = "LocationID";
        public const string UnitCostEx = "UnitCostEx";
        public const string UnitsChange = "UnitsChange";
        public const string UnitsCurrent = "UnitsCurrent";
    }
}
