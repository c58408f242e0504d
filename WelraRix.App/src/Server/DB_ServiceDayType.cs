/*
 * Declares four string constants whose values equal their identifiers.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_ServiceDayType
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string DayTypeName = "DayTypeName";
        public const string DayTypeNote = "DayTypeNote";
        public const string DisplayColour = "DisplayColour";
    }
}
