/*
 * Declares the transaction type codes for retail ledger entries. Point-of-sale types use 10 to 50,
 * purchase types 100 and 110, transfer and adjustment 200 and 300, and revaluation types 500 and
 * above; some members carry Description text.
 */
using System.ComponentModel;

namespace WelraRix.Server.Database
{
    public class RetailLedger
    {
        public enum eTransactionType
        {
            [Description("Point of sale")]
            TransSale = 10,
            [Description("Point of sale - item exchange")]
            TransExchange = 40,
            [Description("Point of sale - item returned")]
            TransReturn = 50,
            Purchase = 100,
            [Description("Credit - stock returned to supplier")]
            PurchaseCredit = 110,
            Transfer = 200,
            Adjustment = 300,
            [Description("Stock revaluation")]
            StockRevaluation = 500,
            [Description("Purchase revaluation")]
            PurchaseRevaluation = 1000,
            [Description("Credit revaluation")]
            CreditRevaluation = 1020,
        };
    }
}
