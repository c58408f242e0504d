/*
 * Lists the ways a date range can be picked, from explicit bounds to relative periods such as
 * days, weeks, months and years.
 */
namespace WelraRix.Base.Helpers
{
    public enum DateSelectionMethod
    {
        /// <summary>
        /// The numbers follow declaration order, so inserting a member renumbers every later one.
        /// </summary>
        Between_dates,          // 0
        Yesterday,      // 1
        Today,          // 2
        Tomorrow,       // 3
		Last_week,      // 4
		Last_four_weeks,    // 5
        Last_month,     // 6
        Month_to_date,      // 7
		Last_year,      // 8
		Current_week,   // 9
        Current_month,  // 10
        Day,            // 11
		Week,           // 12
        Four_weeks,     // 13
        Month,          // 14
        Month_to_day,   // 15
        Year,           // 16
    }
}
