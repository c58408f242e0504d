/*
 * Declares six string constants, listed alphabetically, each equal to its own identifier.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_ServiceCalendar
    {
        public const string CalDay = "CalDay";
        public const string CalendarNote = "CalendarNote";
        public const string DayBuilt = "DayBuilt";
        public const string DayTypeID = "DayTypeID";
        public const string PrimaryKey = "PrimaryKey";
        public const string ServiceCalendarID = "ServiceCalendarID";
    }
}
