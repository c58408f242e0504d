/*
 * Holds a date range that is worked out from a chosen selection method. Setting SelectionMethod
 * recalculates both ends, either from today or, for the fixed-length methods, from the current
 * start date. Setting StartDate or EndDate keeps the range's length. A today-relative method is
 * first switched to its fixed-length counterpart (Last_week to Week, Current_month to Month and so
 * on), and then the other end is recomputed. Only Between_dates lets each end be set on its own.
 * The derived *DateTime and *Utc properties widen the stored dates to whole days.
 */
using System;
using WelraRix.Base.Extensions;
namespace Ibis.Utility
{
public class DateSelection
{
	private DateSelectionMethod mSelectionMethod;
	/// <summary>
	/// Setters store midnight dates through .Date or new DateTime. The Current_week and
	/// Current_month cases are the exception: they take whatever the WeekStart, WeekEnd, MonthStart
	/// and MonthEnd extensions return.
	/// </summary>
	private DateTime mStartDate;
	private DateTime mEndDate;
	/// <summary>
	/// Today-relative methods anchor on DateTime.Now.Date and ignore the stored dates. Day, Week,
	/// Four_weeks and Month extend forward from mStartDate. Month_to_day and Year treat the old
	/// start as the new end.
	/// </summary>
	public DateSelectionMethod SelectionMethod {
		get { return mSelectionMethod; }
		set {
			mSelectionMethod = value;
			switch (mSelectionMethod) 
			{
				case DateSelectionMethod.Today:
					mEndDate = mStartDate = DateTime.Now.Date;
					break;
				case DateSelectionMethod.Tomorrow:
					mEndDate = mStartDate = DateTime.Now.Date.AddDays(1);
					break;
				case DateSelectionMethod.Yesterday:
					mEndDate = mStartDate = DateTime.Now.Date.AddDays(-1);
					break;
				case DateSelectionMethod.Current_week:
					mStartDate = DateTime.Now.WeekStart();
					mEndDate = DateTime.Now.WeekEnd();
					break;
				case DateSelectionMethod.Current_month:
					mStartDate = DateTime.Now.MonthStart();
					mEndDate = DateTime.Now.MonthEnd();
					break;
				// Seven days ending yesterday: with today the 10th, the range is the 3rd to the
				// 9th.
				case DateSelectionMethod.Last_week:
					mEndDate = DateTime.Now.Date.AddDays(-1);
					mStartDate = mEndDate.AddDays(-6);
					break;
				// Twenty-eight days ending yesterday: with today the 28th, the range is the 1st to
				// the 27th.
				case DateSelectionMethod.Last_four_weeks:
					mEndDate = DateTime.Now.Date.AddDays(-1);
					mStartDate = mEndDate.AddDays(-27);
						break;
				// Ends yesterday and starts on the same day number one month earlier, so today the
				// 10th of March gives the 9th of February to the 9th of March.
				case DateSelectionMethod.Last_month: 
					mEndDate = DateTime.Now.Date.AddDays(-1);
					mStartDate = mEndDate.AddMonths(-1);
							break;
				// Starts on the first of yesterday's month, so on the 1st of a month the range
				// covers the whole previous month.
				case DateSelectionMethod.Month_to_date: 
					mEndDate = DateTime.Now.Date.AddDays(-1);
					mStartDate = new DateTime(mEndDate.Year, mEndDate.Month, 1);
							break;
				// A full year ending yesterday: today the 10th of March gives the 10th of March a
				// year earlier through the 9th of March.
				case DateSelectionMethod.Last_year: 
					mEndDate = DateTime.Now.Date.AddDays(-1);
					mStartDate = mEndDate.AddYears(-1).AddDays(1);
							break;
				// Fixed-length methods keep the current start and compute only the end.
				case DateSelectionMethod.Day: 
					mEndDate = mStartDate;
							break;
				case DateSelectionMethod.Week: 
					mEndDate = mStartDate.AddDays(6);
							break;
				case DateSelectionMethod.Four_weeks: 
					mEndDate = mStartDate.AddDays(27);
							break;
				case DateSelectionMethod.Month:
					// Ends on the same day number in the next month, so a start on the 5th of
					// January gives an end on the 5th of February.
					mEndDate = mStartDate.AddMonths(1);
							break;
				// Uses the current start as the end and moves the start back to the first of that
				// month.
				case DateSelectionMethod.Month_to_day:
					mEndDate = mStartDate;
					mStartDate = new DateTime(mEndDate.Year, mEndDate.Month, 1);
							break;
				case DateSelectionMethod.Year:
					mEndDate = mStartDate;
					mStartDate = mEndDate.AddYears(-1);
							break;
				// Both stored dates stay as they are.
				case DateSelectionMethod.Between_dates:
						break;
				default:
						Console.WriteLine("Not handled " + mSelectionMethod.ToString());
						break;
			}
		}
	}
	/// <summary>
	/// The new start moves the range forward from value.Date. A today-relative method is first
	/// replaced by its fixed counterpart, so SelectionMethod then reports that fixed kind.
	/// </summary>
	public DateTime StartDate {
		get { return mStartDate; }
		set
		{
			switch (mSelectionMethod)
			{
				case DateSelectionMethod.Between_dates:
					mStartDate = value.Date;
					break;
				case DateSelectionMethod.Today:
					mSelectionMethod = DateSelectionMethod.Day;
					mEndDate = mStartDate = value.Date;
					break;
				case DateSelectionMethod.Yesterday:
					mSelectionMethod = DateSelectionMethod.Day;
					mEndDate = mStartDate = value.Date;
					break;
				case DateSelectionMethod.Tomorrow:
					mSelectionMethod = DateSelectionMethod.Day;
					mEndDate = mStartDate = value.Date;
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
					// Any day within the chosen month moves the start to that month's first day.
					mStartDate = new DateTime(value.Year, value.Month, 1);
					// The end takes yesterday's day number, capped at the chosen month's last day;
					// with today the 10th it ends on the 9th of the chosen month.
					mEndDate = mStartDate.AddDays(Math.Min(DateTime.Now.Date.AddDays(-1).Day, DateTime.DaysInMonth(value.Year, value.Month)) - 1);
					break;
				case DateSelectionMethod.Last_year:
					mSelectionMethod = DateSelectionMethod.Year;
					mStartDate = value.Date;
					mEndDate = mStartDate.AddYears(1);
					break;
				case DateSelectionMethod.Day:
					mEndDate = mStartDate = value.Date;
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
				// Keeps the current span (end minus start) and moves it to the first of value's
				// month. A range from the 1st to the 9th, set to any day in June, becomes the 1st
				// to the 9th of June.
				case DateSelectionMethod.Month_to_day:
					{
						TimeSpan sp = mEndDate.Subtract(mStartDate);
						mStartDate = new DateTime(value.Year, value.Month, 1);
						mEndDate = mStartDate.Add(sp);
						break;
					}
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
	/// Adds 23:59:59 to EndDate. For a midnight end this matches EndDateEnd, but any time portion
	/// already on EndDate is kept.
	/// </summary>
	public DateTime EndDateTime { get { TimeSpan endSpan = new TimeSpan(23, 59, 59); return EndDate.Add(endSpan); } }
	public DateTime StartDateTime { get { return StartDate.Date; } }
	/// <summary>
	/// ToUniversalTime converts from local time unless the value's Kind is already Utc.
	/// </summary>
	public DateTime EndDateTimeUtc { get { return EndDateTime.ToUniversalTime(); } }
	public DateTime EndDateEndUtc { get { return EndDateEnd.ToUniversalTime(); } }
	public DateTime StartDateTimeUtc { get { return StartDateTime.ToUniversalTime(); } }
	/// <summary>
	/// Last second of the end day: an end on the 9th gives the 9th at 23:59:59.
	/// </summary>
	public DateTime EndDateEnd { get { return mEndDate.Date.AddDays(1).AddSeconds(-1); } }
	/// <summary>
	/// Mirror of StartDate: sets the end and counts back to find the start. For example, Week with
	/// an end on the 9th gives the 3rd to the 9th.
	/// </summary>
	public DateTime EndDate{
		get { return mEndDate; }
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
					// Snaps the start to the first of the new end's month, whatever the previous
					// span was.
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
		/// Constructor
		/// </summary>
	public DateSelection()
	{
			// Defaults to Today, a one-day range on the current date.
			mSelectionMethod = DateSelectionMethod.Today;
			mStartDate = DateTime.Now.Date;
			mEndDate = DateTime.Now.Date;
			mEndDate = mStartDate = DateTime.Now.Date;
			mSelectionMethod = DateSelectionMethod.Today;
	}
		public DateSelection(DateSelectionMethod pMethod)
		{
			mSelectionMethod = DateSelectionMethod.Today;
			mStartDate = DateTime.Now.Date;
			mEndDate = DateTime.Now.Date;
			mEndDate = mStartDate = DateTime.Now.Date;
			// Goes through the property setter so the method's range rules run.
			SelectionMethod = pMethod;
		}
		public DateSelection(DateSelectionMethod pMethod, DateTime pStart)
		{
			mSelectionMethod = DateSelectionMethod.Today;
			mStartDate = DateTime.Now.Date;
			mEndDate = DateTime.Now.Date;
			mEndDate = mStartDate = DateTime.Now.Date;
			SelectionMethod = pMethod;
			// The method is set first so StartDate adjusts under it. This also switches a
			// today-relative method to its fixed counterpart.
			StartDate = pStart;
		}
		public DateSelection(DateSelectionMethod pMethod, DateTime pStart, DateTime pEnd)
		{
			mSelectionMethod = DateSelectionMethod.Today;
			mStartDate = DateTime.Now.Date;
			mEndDate = DateTime.Now.Date;
			mEndDate = mStartDate = DateTime.Now.Date;
			SelectionMethod = pMethod;
			StartDate = pStart;
			// EndDate runs last, so for each handled method other than Between_dates it recomputes
			// the start and pStart is overwritten. Only Between_dates keeps both given dates.
			EndDate = pEnd;
		}
}
}
