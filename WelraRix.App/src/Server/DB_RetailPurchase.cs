/*
 * Declares nineteen string constants, each equal to its identifier, with nothing but those values.
 * Amount, date and export names sit side by side here; the class holds only the spelling of each
 * name, not what it means.
 */
using System.Data.SqlClient;
using System.Data.Linq;

namespace WelraRix.Server
{
    public class DB_RetailPurchase
    {
        public const string PrimaryKey = "PrimaryKey";
        /// <summary>
        /// Spelled with lower-case fk_, whereas the retail item classes spell Fk_Contact and
        /// DB_RetailLedger spells Fk_Location. Each of these is a separate string.
        /// </summary>
        public const string fk_Contact = "fk_Contact";
        public const string fk_Location = "fk_Location";
        public const string OrderDate = "OrderDate";
        public const string Reference = "Reference";
        public const string PurchaseStatusE = "PurchaseStatusE";
        public const string UserCode = "UserCode";
        public const string UnitsTotal = "UnitsTotal";
        public const string PurchaseNote = "PurchaseNote";
        public const string AmountInc = "AmountInc";
        public const string CompletedDate = "CompletedDate";
        public const string IsCredit = "IsCredit";
        public const string PostageEx = "PostageEx";
        public const string AmountGst = "AmountGst";
        public const string DeliveryDate = "DeliveryDate";
        public const string DiscountEx = "DiscountEx";
        public const string LastEditDateTime = "LastEditDateTime";
        public const string NxID = "NxID";
        public const string OrderExportRef = "OrderExportRef";
        public const string ReceiptExportRef = "ReceiptExportRef";
    }
}
