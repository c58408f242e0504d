/*
 * Turns a named period into an inclusive start and end date. Relative methods such as Today,
 * Last_week or Month_to_date are worked out from a base date. Fixed-length methods such as Day,
 * Week or Month keep the current start and derive the end from it. Setting SelectionMethod
 * recomputes both dates. Setting StartDate or EndDate under a relative method switches it to the
 * matching fixed-length method and rebuilds the range around the new date. The remaining
 * properties only read the two stored dates, adding a last-second time of day or converting to
 * UTC.
 */
using WelraRix.Base.Extensions;
using System;
using System.Linq;

namespace WelraRix.Base.Helpers
{
    /// <summary>
    /// Used to get a start & end date. Base date is used as a relativity reference ie today = current day, month_to_date = from start of the month to current day, current = allways from start, next week = +7 days etc
    /// </summary>
    public class DateSelection
    {
        /// <summary>
        /// Reference point for every relative method. It is the local time at construction unless
        /// the two-argument constructor replaces it.
        /// </summary>
        private DateTime _baseDate = DateTime.Now;
        private DateSelectionMethod mSelectionMethod = DateSelectionMethod.Today;

        /// <summary>
        /// Both start as today's UTC date. Every constructor except the two-argument one overwrites
        /// them with the base date's date before anything reads them.
        /// </summary>
        private DateTime mStartDate = DateTime.UtcNow.Date;
        private DateTime mEndDate = DateTime.UtcNow.Date;

        public DateSelectionMethod SelectionMethod
        {
            get
            {
                return mSelectionMethod;
            }
            // Each relative case recomputes both dates from the base date, so setting the same
            // method again gives the same range. Day, Week, Four_weeks and Month keep mStartDate
            // and only move the end. Month_to_day and Year instead move the start back from the
            // current start. Between_dates and unhandled values leave both dates as they were.
            set
            {
                mSelectionMethod = value;

                switch (mSelectionMethod)
                {
                    case DateSelectionMethod.Today:
                        this.mEndDate = this.mStartDate = _baseDate.Date;
                        break;
                    case DateSelectionMethod.Tomorrow:
                        this.mStartDate = this.mEndDate = _baseDate.Date.AddDays(1);
                        break;
                    case DateSelectionMethod.Yesterday:
                        this.mStartDate = this.mEndDate = _baseDate.Date.AddDays(-1);
                        break;
                    case DateSelectionMethod.Current_week:
                        mStartDate = _baseDate.WeekStart();
                        mEndDate = _baseDate.WeekEnd();
                        break;
                    case DateSelectionMethod.Current_month:
                        mStartDate = _baseDate.MonthStart();
                        mEndDate = _baseDate.MonthEnd();
                        break;
                    // Seven days ending the day before the base date: a base of 2014-07-30 gives
                    // 2014-07-23 to 2014-07-29.
                    case DateSelectionMethod.Last_week:
                        mEndDate = _baseDate.Date.AddDays(-1);
                        mStartDate = mEndDate.AddDays(-6);
                        break;
                    // Twenty-eight days with the same end: a base of 2014-07-30 gives 2014-07-02
                    // to 2014-07-29.
                    case DateSelectionMethod.Last_four_weeks:
                        mEndDate = _baseDate.Date.AddDays(-1);
                        mStartDate = mEndDate.AddDays(-27);
                        break;
                    // One calendar month back from yesterday, so both ends share a day number: a
                    // base of 2014-07-30 gives 2014-06-29 to 2014-07-29.
                    case DateSelectionMethod.Last_month:
                        mEndDate = _baseDate.Date.AddDays(-1);
                        mStartDate = mEndDate.AddMonths(-1);
                        break;
                    // The range starts on the first of yesterday's month. When the base date is
                    // the 1st, yesterday falls in the previous month, so a base of 2014-08-01
                    // gives all of July.
                    case DateSelectionMethod.Month_to_date:
                        mEndDate = _baseDate.Date.AddDays(-1);
                        mStartDate = new DateTime(mEndDate.Year, mEndDate.Month, 1);
                        break;
                    // The AddDays(1) keeps the range at exactly one year inclusive: a base of
                    // 2014-07-30 gives 2013-07-30 to 2014-07-29.
                    case DateSelectionMethod.Last_year:
                        mEndDate = _baseDate.Date.AddDays(-1);
                        mStartDate = mEndDate.AddYears(-1).AddDays(1);
                        break;
                    // Day collapses the range onto the current start.
                    case DateSelectionMethod.Day:
                        mEndDate = mStartDate;
                        break;
                    case DateSelectionMethod.Week:
                        mEndDate = mStartDate.AddDays(6);
                        break;
                    case DateSelectionMethod.Four_weeks:
                        mEndDate = mStartDate.AddDays(27);
                        break;
                    // AddMonths clamps to the last valid day of the month, so a start of
                    // 2014-01-31 gives an end of 2014-02-28.
                    case DateSelectionMethod.Month:
                        mEndDate = mStartDate.AddMonths(1);
                        break;
                    // The old start becomes the end and the start drops to the first of that
                    // month: a start of 2014-03-14 gives 2014-03-01 to 2014-03-14.
                    case DateSelectionMethod.Month_to_day:
                        mEndDate = mStartDate;
                        mStartDate = new DateTime(mEndDate.Year, mEndDate.Month, 1);
                        break;
                    // Reaches back from the current start: a start of 2014-07-30 gives 2013-07-30
                    // to 2014-07-30.
                    case DateSelectionMethod.Year:
                        mEndDate = mStartDate;
                        mStartDate = mEndDate.AddYears(-1);
                        break;
                    case DateSelectionMethod.Between_dates: // Handled By _Start & _end properties
                        break;
                    // The range is left unchanged, and only a console message marks the value.
                    default:
                        Console.WriteLine("Not handled " + mSelectionMethod.ToString());
                        break;
                }
            }
        }

        public DateTime StartDate
        {
            get { return mStartDate; }
            // The new start is stored at midnight. Under a relative method, the method is replaced
            // by its fixed-length counterpart and the range is rebuilt forward from the new start.
            // Later reads of SelectionMethod then show Day, Week, Four_weeks, Month, Month_to_day
            // or Year instead of the method that was set. Under Between_dates only the start moves
            // and the end stays as it was.
            set
            {
                switch (mSelectionMethod)
                {
                    case DateSelectionMethod.Between_dates:
                        mStartDate = value.Date;
                        break;

                    case DateSelectionMethod.Today:
                        mSelectionMethod = DateSelectionMethod.Day;
                        mStartDate = mEndDate = value.Date;
                        break;

                    case DateSelectionMethod.Yesterday:
                        mSelectionMethod = DateSelectionMethod.Day;
                        mStartDate = mEndDate = value.Date;
                        break;

                    case DateSelectionMethod.Tomorrow:
                        mSelectionMethod = DateSelectionMethod.Day;
                        mStartDate = mEndDate = value.Date;
                        break;

                    case DateSelectionMethod.Current_week:
                        mSelectionMethod = DateSelectionMethod.Week;
                        mStartDate = value.Date;
                        mEndDate = mStartDate.AddDays(6);
                        break;

                    case DateSelectionMethod.Last_week:
                        mSelectionMethod = DateSelectionMethod.Week;
                        mStartDate = value.Date;
                        mEndDate = mStartDate.AddDays(6);
                        break;

                    case DateSelectionMethod.Last_four_weeks:
                        mSelectionMethod = DateSelectionMethod.Four_weeks;
                        mStartDate = value.Date;
                        mEndDate = mStartDate.AddDays(27);
                        break;

                    case DateSelectionMethod.Current_month:
                        mSelectionMethod = DateSelectionMethod.Month;
                        mStartDate = value.Date;
                        mEndDate = mStartDate.AddMonths(1);
                        break;

                    case DateSelectionMethod.Last_month:
                        mSelectionMethod = DateSelectionMethod.Month;
                        mStartDate = value.Date;
                        mEndDate = mStartDate.AddMonths(1);
                        break;

                    case DateSelectionMethod.Month_to_date:
                        mSelectionMethod = DateSelectionMethod.Month_to_day;
                        mStartDate = new DateTime(value.Year, value.Month, 1);
                        // The end takes the day number of the day before the base date, capped at
                        // the chosen month's last day. With a base date on the 15th, a start of
                        // 2014-03-10 gives 2014-03-01 to 2014-03-14.
                        mEndDate = mStartDate.AddDays(Math.Min(_baseDate.Date.AddDays(-1).Day, DateTime.DaysInMonth(value.Year, value.Month)) - 1);
                        break;

                    // A Last_year range set through the start runs a full year forward. A start of
                    // 2013-07-30 gives an end of 2014-07-30, one day longer than the range the
                    // SelectionMethod setter builds.
                    case DateSelectionMethod.Last_year:
                        mSelectionMethod = DateSelectionMethod.Year;
                        mStartDate = value.Date;
                        mEndDate = mStartDate.AddYears(1);
                        break;

                    case DateSelectionMethod.Day:
                        mStartDate = mEndDate = value.Date;
                        break;

                    case DateSelectionMethod.Week:
                        mStartDate = value.Date;
                        mEndDate = mStartDate.AddDays(6);
                        break;

                    case DateSelectionMethod.Four_weeks:
                        mStartDate = value.Date;
                        mEndDate = mStartDate.AddDays(27);
                        break;

                    case DateSelectionMethod.Month:
                        mStartDate = value.Date;
                        mEndDate = mStartDate.AddMonths(1);
                        break;

                    // Keeps the current span and moves it to the first of value's month. With
                    // 2014-03-01 to 2014-03-14 held, a value of 2014-05-20 gives 2014-05-01 to
                    // 2014-05-14. Only the year and month of value are used.
                    case DateSelectionMethod.Month_to_day:
                        TimeSpan ts = mEndDate.Subtract(mStartDate);
                        mStartDate = new DateTime(value.Year, value.Month, 1);
                        mEndDate = mStartDate.Add(ts);
                        break;

                    case DateSelectionMethod.Year:
                        mStartDate = value.Date;
                        mEndDate = mStartDate.AddYears(1);
                        break;
                    default:
                        Console.WriteLine("Not handled " + mSelectionMethod.ToString());
                        break;
                }
            }
        }

        /// <summary>
        /// Adds 23:59:59 to the stored end without truncating it first. It therefore matches
        /// EndDateEnd only while the end is held at midnight.
        /// </summary>
        public DateTime EndDateTime
        {
            get
            {
                TimeSpan ts = new TimeSpan(23, 59, 59);
                return this.EndDate.Add(ts);
            }

        }

        public DateTime StartDateTime
        {
            get
            {
                // The start with any time of day removed.
                return this.StartDate.Date;
            }
        }

        /// <summary>
        /// ToUniversalTime converts through the local time zone unless the value is already marked
        /// Utc, and it treats Unspecified as local. Dates from the default base date are Local,
        /// while dates stored by the setters keep the caller's Kind.
        /// </summary>
        public DateTime EndDateTimeUtc
        {
            get
            {
                return EndDateTime.ToUniversalTime();
            }
        }

        public DateTime EndDateEndUtc
        {
            get
            {
                return EndDateEnd.ToUniversalTime();
            }
        }


        public DateTime StartDateTimeUtc
        {
            get
            {
                return StartDateTime.ToUniversalTime();
            }
        }

        /// <summary>
        /// Returns the last 2nd of the day ie > = 2014-07-30 23:59:59
        /// </summary>
        public DateTime EndDateEnd
        {
            get
            {
                // Truncates first, then steps to one second before the next midnight, so any time
                // of day in the stored end is discarded.
                return mEndDate.Date.AddDays(1).AddSeconds(-1);
            }
        }

        public DateTime EndDate
        {
            get { return mEndDate; }
            // Mirrors the StartDate setter but rebuilds the range backward from the new end. Week
            // gives the end minus six days, and Month or Year give the same day a month or a year
            // earlier. Month_to_date and Month_to_day start at the first of the end's month. Under
            // Between_dates only the end moves.
            set
            {
                switch (mSelectionMethod)
                {
                    case DateSelectionMethod.Between_dates:
                        mEndDate = value.Date;
                        break;

                    case DateSelectionMethod.Today:
                        mSelectionMethod = DateSelectionMethod.Day;
                        mStartDate = mEndDate = value.Date;
                        break;

                    case DateSelectionMethod.Yesterday:
                        mSelectionMethod = DateSelectionMethod.Day;
                        mStartDate = mEndDate = value.Date;
                        break;

                    case DateSelectionMethod.Tomorrow:
                        mSelectionMethod = DateSelectionMethod.Day;
                        mStartDate = mEndDate = value.Date;
                        break;

                    case DateSelectionMethod.Last_week:
                        mSelectionMethod = DateSelectionMethod.Week;
                        mEndDate = value.Date;
                        mStartDate = mEndDate.AddDays(-6);
                        break;

                    case DateSelectionMethod.Current_week:
                        mSelectionMethod = DateSelectionMethod.Week;
                        mEndDate = value.Date;
                        mStartDate = mEndDate.AddDays(-6);
                        break;

                    case DateSelectionMethod.Last_four_weeks:
                        mSelectionMethod = DateSelectionMethod.Four_weeks;
                        mEndDate = value.Date;
                        mStartDate = mEndDate.AddDays(-27);
                        break;

                    case DateSelectionMethod.Current_month:
                        mSelectionMethod = DateSelectionMethod.Month;
                        mEndDate = value.Date;
                        mStartDate = mEndDate.AddMonths(-1);
                        break;

                    case DateSelectionMethod.Last_month:
                        mSelectionMethod = DateSelectionMethod.Month;
                        mEndDate = value.Date;
                        mStartDate = mEndDate.AddMonths(-1);
                        break;

                    case DateSelectionMethod.Month_to_date:
                        mSelectionMethod = DateSelectionMethod.Month_to_day;
                        mEndDate = value.Date;
                        mStartDate = new DateTime(mEndDate.Year, mEndDate.Month, 1);
                        break;

                    case DateSelectionMethod.Last_year:
                        mSelectionMethod = DateSelectionMethod.Year;
                        mEndDate = value.Date;
                        mStartDate = mEndDate.AddYears(-1);
                        break;

                    case DateSelectionMethod.Day:
                        mStartDate = mEndDate = value.Date;
                        break;

                    case DateSelectionMethod.Week:
                        mEndDate = value.Date;
                        mStartDate = mEndDate.AddDays(-6);
                        break;

                    case DateSelectionMethod.Four_weeks:
                        mEndDate = value.Date;
                        mStartDate = mEndDate.AddDays(-27);
                        break;

                    case DateSelectionMethod.Month:
                        mEndDate = value.Date;
                        mStartDate = mEndDate.AddMonths(-1);
                        break;

                    case DateSelectionMethod.Month_to_day:
                        mEndDate = value.Date;

                        mStartDate = new DateTime(mEndDate.Year, mEndDate.Month, 1);
                        break;

                    case DateSelectionMethod.Year:
                        mEndDate = value.Date;
                        mStartDate = mEndDate.AddYears(-1);
                        break;
                    default:
                        Console.WriteLine("Not handled " + mSelectionMethod.ToString());
                        break;
                }
            }
        }

        /// <summary>
        /// Leaves both dates on the base date and the method on Today.
        /// </summary>
        public DateSelection()
        {
            SelectionMethod = DateSelectionMethod.Today;
            mEndDate = mStartDate = _baseDate.Date;
            mSelectionMethod = DateSelectionMethod.Today; // Give it Today so it ignores any settings I just did
        }

        /// <summary>
        /// Both dates are reset to the base date first. The fixed-length methods extend from the
        /// current start, so they then count from the local base date rather than the initial UTC
        /// date.
        /// </summary>
        public DateSelection(DateSelectionMethod pMethod)
        {
            mEndDate = mStartDate = _baseDate.Date;
            SelectionMethod = pMethod;
        }

        /// <summary>
        /// pStart becomes the base date, so relative methods are measured from it instead of the
        /// construction time. It is not stored as the start itself.
        /// </summary>
        public DateSelection(DateSelectionMethod pMethod, DateTime pStart)
        {
            this._baseDate = pStart;
            this.SelectionMethod = pMethod;
        }

        /// <summary>
        /// The order matters. StartDate turns a relative method into its fixed-length form, and
        /// EndDate then rebuilds the start from pEnd for every fixed-length method. Only
        /// Between_dates keeps both arguments. Week, for example, ends as pEnd minus six days to
        /// pEnd with pStart discarded, and Month_to_date ends as the first of pEnd's month to pEnd.
        /// </summary>
        public DateSelection(DateSelectionMethod pMethod, DateTime pStart, DateTime pEnd)
        {
            mEndDate = mStartDate = _baseDate.Date;
            this.SelectionMethod = pMethod;
            this.StartDate = pStart;
            this.EndDate = pEnd;
        }
    }
}
