/*
 * Declares ten string constants, listed alphabetically, each equal to its own identifier.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_TourBookAccount
    {
        public const string AmountInc = "AmountInc";
        public const string BookAccDesc = "BookAccDesc";
        public const string InvoiceNum = "InvoiceNum";
        public const string IsAdjustment = "IsAdjustment";
        public const string LocCode = "LocCode";
        public const string PrimaryKey = "PrimaryKey";
        public const string Reference = "Reference";
        public const string TransDateTime = "TransDateTime";
        public const string UserCode = "UserCode";
        public const string ValueInc = "ValueInc";
    }
}
