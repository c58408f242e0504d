/*
 * Declares seven string constants, each valued with its own identifier. ReportAs also appears in
 * DB_TourInfoDef.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_SysList
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string ListID = "ListID";
        public const string ListText = "ListText";
        public const string Description = "Description";
        public const string DetailRequired = "DetailRequired";
        public const string ListValue = "ListValue";
        public const string ReportAs = "ReportAs";
    }
}
