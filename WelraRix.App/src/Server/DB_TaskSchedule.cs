/*
 * Declares five string constants whose values spell their identifiers.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_TaskSchedule
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string BackgroundTaskE = "BackgroundTaskE";
        public const string RunTime = "RunTime";
        public const string Parameters = "Parameters";
        public const string Active = "Active";
    }
}
