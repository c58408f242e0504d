/*
 * Names ways of picking a date range, numbered 0 to 16; Between_dates is 0 and so is the default,
 * while 11 to 16 form a separate group.
 */
namespace Ibis.Utility
{
    public enum DateSelectionMethod
    {
        Between_dates = 0,
        Yesterday = 1,
        Today = 2,
        Tomorrow = 3,
        Last_week = 4,
        Last_four_weeks = 5,
        Last_month = 6,
        Month_to_date = 7,
        Last_year = 8,
        Current_week = 9,
        Current_month = 10,

        Day = 11,
        Week = 12,
        Four_weeks = 13,
        Month = 14,
        Month_to_day = 15,
        Year = 16
    }
}
