using System;

namespace WelraRix.Base.Extensions
{
    /// <summary>
    /// A time-of-day window within one day. A window that crosses midnight is reported as invalid
    /// and matches nothing.
    /// </summary>
    public class TimePeriod
    {
        /// <summary>
        /// Indicates the start of the time period.
        /// </summary>
        public TimeSpan StartTime { get; set; }

        /// <summary>
        /// Indicates the end of the time period.
        /// </summary>
        public TimeSpan EndTime { get; set; }

        /// <summary>
        /// Indicates if the time period is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (this.StartTime > this.EndTime)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Indicates if the datetime object passed in falls within this time period.
        /// </summary>
        /// <param name="dateTime">The datetime object to check if it is in time range.</param>
        /// <returns>True if datetime falls in period, otherwise false.</returns>
        public bool InRange(DateTime dateTime)
        {
            TimeSpan av = dateTime.TimeOfDay;
            // Both ends are inclusive, and the date part is ignored.
            return this.StartTime <= av && this.EndTime >= av;
        }

    }

    /// <summary>
    /// Holds start and end dates only; nothing here checks their order.
    /// </summary>
    public class DateRange
    {
        /// <summary>
        /// Indicates the start of the time period.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Indicates the end of the time period.
        /// </summary>
        public DateTime EndDate { get; set; }


    }
}
