/*
 * Declares seven string constants, each valued with its own identifier.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_TourInfoDef
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string DisplayTxt = "DisplayTxt";
        public const string InfoTypeE = "InfoTypeE";
        public const string OnlinePolicyE = "OnlinePolicyE";
        public const string ReportAs = "ReportAs";
        public const string UseInternal = "UseInternal";
        public const string Active = "Active";
    }
}
