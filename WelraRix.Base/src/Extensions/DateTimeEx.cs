/*
 * Static helpers for DateTime, most of them extension methods. They treat sentinel dates as
 * "empty" or "invalid" and work out week, month and year boundaries. They convert between dates
 * and month-based period numbers or serial day numbers, compare values within minute tolerances,
 * format values to fixed strings and parse durations, time windows and named date ranges. The
 * public static fields are plain mutable statics that several methods read, and the clock-based
 * properties read the system clock on every access. Many underscore-prefixed methods just forward
 * to their unprefixed twins, and string handling relies on the StringEx helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using WelraRix.Base.Classes;

namespace WelraRix.Base.Extensions {
  public static class DateTimeEx {
    /// <summary>
    /// Base day for _ToVB6Int and FromVb6Int. Their -1 and +1 offsets cancel, so a date converted
    /// and back returns its own midnight.
    /// </summary>
    public static DateTime _zeroDayVb6 = new DateTime(1899, 12, 30);
    /// <summary>
    /// Threshold for _HasValue and CombineDateTime. It is also the date given to time-only values
    /// by FromString and the fallback bound in IsTimeBetweenRange.
    /// </summary>
    public static DateTime MIN_VALID_DATETIME = new DateTime(1900, 1, 1);

    /// <summary>
    /// The zone is looked up by its system ID on every read, and the lookup throws if the system
    /// has no zone with that ID.
    /// </summary>
    public static TimeZoneInfo NZTimeZoneInfo {
      get { return TimeZoneInfo.FindSystemTimeZoneById("New Zealand Standard Time"); }
    }

    public static DateTime _ZeroDateTime = new DateTime(1, 1, 1);
    /// <summary>
    /// _ZeroDateTime equals DateTime.MinValue, so only default(DateTime) passes; comparison ignores
    /// Kind.
    /// </summary>
    public static bool _IsEmpty(this DateTime dateTime) {
      if (dateTime <= _ZeroDateTime) return true;
      return false;
    }

    public static DateTime _EmptyConvert(this DateTime dateTime) {
      // The fallback is read from the local clock at call time, not cached.
      return DateTimeEx._EmptyConvert(dateTime, DateTime.Now);
    }
    public static DateTime _EmptyConvert(this DateTime dateTime, DateTime defaultDateTime) {
      if (DateTimeEx._IsEmpty(dateTime)) return defaultDateTime;
      return dateTime;
    }
    public static DateTime _EmptyConvertDate(this DateTime dateTime) {
      return DateTimeEx._EmptyConvertDate(dateTime, DateTime.Now);
    }
    public static DateTime _EmptyConvertDate(this DateTime dateTime, DateTime defaultDateTime) {
      // The time is stripped in both branches, so the result is always a midnight.
      if (DateTimeEx._IsEmpty(dateTime)) return defaultDateTime.Date;
      return dateTime.Date;
    }

    public static DateTime _NonSpecific(this DateTime dateTime) {
      // prevents time zone adjustment (such as for printing or database stuff)
      return DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified);
    }

    /// <summary>
    /// Dates from year 1 to 1899, such as _zeroDayVb6, are neither empty by _IsEmpty nor valued
    /// here.
    /// </summary>
    public static bool _HasValue(this DateTime dateTime) {
      if (dateTime >= DateTimeEx.MIN_VALID_DATETIME) return true;
      return false;
    }

    public static bool _HasValue(this DateTime? dateTime) {
      if (!dateTime.HasValue) return false;
      return DateTimeEx._HasValue(dateTime.Value);
    }

    public static string _ToString(this DateTime? dateTime, string format = "d MMM yyyy h:mm tt", string nullString = "") {
      if (!dateTime.HasValue) return nullString;
      // Uses the current culture; any "a.m."/"p.m." designator text is shortened, so "3 Mar 2021
      // 2:05 p.m." becomes "3 Mar 2021 2:05 pm".
      return dateTime.Value.ToString(format).Replace("a.m.", "am").Replace("p.m.", "pm");
    }
    public static DateTime UTCtoLocal(DateTime pDateTime) {
      // Kind is forced to Utc whatever it was, so a Local-kind input is taken as UTC and shifted
      // again.
      pDateTime = DateTime.SpecifyKind(pDateTime, DateTimeKind.Utc);
      return pDateTime.ToLocalTime();
    }

    /// <summary>
    /// Monday-based: a Wednesday (3) moves back 2 days, a Sunday back 6.
    /// </summary>
    public static DateTime WeekStart(this DateTime pDateTime) {
      // DayOfWeek runs Sunday 0 to Saturday 6, and adding 6 before the modulo maps Monday (1+6)%7
      // to 0 and Sunday (0+6)%7 to 6.
      int offset = ((int)pDateTime.DayOfWeek + 6) % 7;
      return pDateTime.Date.AddDays(-offset);
    }
    /// <summary>
    /// A Wednesday moves forward 4 days to Sunday; a Sunday stays.
    /// </summary>
    public static DateTime WeekEnd(this DateTime pDateTime) {
      // Saturday gives (7-6)%7 = 1; the result is the start of Sunday, not its last second.
      int offset = (7 - (int)pDateTime.DayOfWeek) % 7;
      return pDateTime.Date.AddDays(offset);
    }
    public static DateTime _MonthStart(this DateTime pDateTime) {
      return DateTimeEx.MonthStart(pDateTime);
    }
    public static DateTime MonthStart(this DateTime pDateTime) {
      return new DateTime(pDateTime.Year, pDateTime.Month, 1);
    }
    public static DateTime _MonthEnd(this DateTime pDateTime) {
      return DateTimeEx.MonthEnd(pDateTime);
    }
    public static DateTime MonthEnd(this DateTime pDateTime) {
      var result = DateTimeEx.MonthStart(pDateTime);
      result = result.AddMonths(1);
      // The last whole second of the month, with zero fraction: 15 Feb 2024 gives 2024-02-29
      // 23:59:59.
      return DateTime.SpecifyKind(result.AddSeconds(-1), DateTimeKind.Unspecified);
    }
    public static int _MonthID(this DateTime date) {
      return DateTimeEx.MonthID(date);
    }
    public static int MonthID(this DateTime date) {
      // Same formula as DateToPeriodID and inverted by PeriodIdToDate: March 2024 gives 2024*12+3
      // = 24291.
      return (date.Year * 12) + date.Month;

    }

    public static DateTime TimeOnly(DateTime pDateTime) {
      // The date becomes 0001-01-01 and milliseconds are dropped.
      return new DateTime(1, 1, 1, pDateTime.Hour, pDateTime.Minute, pDateTime.Second);
    }

    public static string TimeString(DateTime? time) {
      if (!time.HasValue) return "";
      return DateTimeEx.TimeString(time.Value);
    }

    public static string TimeString(DateTime time) {
      // 24-hour clock plus the culture's designator, lowercased, so 14:05 yields "14:05 pm" where
      // the designator is "PM".
      return time.ToString("HH:mm tt").ToLower();
    }

    public static DateTime? TimeOnly(DateTime? pDateTime) {
      if (!pDateTime.HasValue) return null;
      DateTime dt = pDateTime.Value;
      return new DateTime(1, 1, 1, dt.Hour, dt.Minute, dt.Second);
    }
    public static DateTime? DateOnly(DateTime? pDateTime) {
      if (!pDateTime.HasValue) return null;
      DateTime dt = pDateTime.Value;
      return dt.Date;
    }

    public static bool TimeSameMinute(DateTime time1, DateTime time2) {
      // Measures the distance between full instants, not the clock minute: 10:00:50 and 10:01:30
      // are 40 seconds apart and count as the same.
      double minutesDiff = (time1 - time2).TotalMinutes;
      return Math.Abs(minutesDiff) < 1;
    }

    public static DateTime DayEnd(this DateTime pDateTime) {
      DateTime dayEnd = pDateTime.Date;
      dayEnd = dayEnd.AddDays(1);
      // Yields 23:59:59 of the input's own day.
      return dayEnd.AddSeconds(-1);

    }

    public static DateTime _DayEnd(this DateTime pDateTime) {
      return DateTimeEx.DayEnd(pDateTime);
    }

    public static DateTime TodayStart {
      // Every property in this group reads the clock at each access and returns Unspecified kind,
      // so later conversions do not shift it.
      get { return DateTime.SpecifyKind(DateTime.Today.Date, DateTimeKind.Unspecified); }
    }

    public static DateTime TodayEnd {
      get { return DateTime.SpecifyKind(DateTimeEx.DayEnd(DateTime.Today), DateTimeKind.Unspecified); }
    }

    public static DateTime Now {
      get { return DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified); }
    }
    public static DateTime Date {
      get { return DateTimeEx.Now.Date; }
    }

    public static DateTime NowUtc {
      get { return DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Unspecified); }
    }

    public static bool IsToday(this DateTime pDateTime) {
      // Only calendar dates are compared; Kind is ignored.
      return DateTimeEx.SameDate(pDateTime, DateTime.Now);
    }

    public static bool SameDate(this DateTime pDateTime1, DateTime pDateTime2) {
      return (pDateTime1.Date == pDateTime2.Date);
    }
    public static bool SameMonth(DateTime pDateTime1, DateTime pDateTime2) {
      return (pDateTime1.Month == pDateTime2.Month && pDateTime1.Year == pDateTime2.Year);
    }

    public static bool SameDateTime(DateTime pDateTime1, DateTime pDateTime2) {
      TimeSpan timeSpan = pDateTime1.Subtract(pDateTime2);

      // Values a day or more apart return false at once; otherwise the gap must be at most 59
      // seconds either way.
      if (timeSpan.Days != 0) return false;

      // 10:00:00 against 10:00:59 is true, and against 10:01:00 is false.
      if (Math.Abs(timeSpan.TotalSeconds) <= 59) return true;

      return false;
    }

    public static void MinuteBracketed(DateTime pDateTime, out DateTime pStartDateTime, out DateTime pEndDateTime) {
      // Both bounds derive from the input truncated to its minute: 10:15:45 gives 10:14:30 to
      // 10:15:30.
      pStartDateTime = new DateTime(pDateTime.Year, pDateTime.Month, pDateTime.Day, pDateTime.Hour, pDateTime.Minute, 0);
      pStartDateTime = pStartDateTime.AddSeconds(-30);
      pEndDateTime = new DateTime(pDateTime.Year, pDateTime.Month, pDateTime.Day, pDateTime.Hour, pDateTime.Minute, 30);
    }

    public static bool IsMidNight(DateTime pDateTime) {
      // The gap is back to the start of the same day, so only 00:00:00 to 00:00:59 counts;
      // 23:59:30 does not.
      TimeSpan timeSpan = pDateTime.Date.Subtract(pDateTime);
      return (Math.Abs(timeSpan.TotalSeconds) <= 59);
    }

    public static DateTime CorrectMidnight(DateTime pDateTime) {
      // Adds a whole minute rather than rounding, so 00:00:30 becomes 00:01:30.
      if (DateTimeEx.IsMidNight(pDateTime)) return pDateTime.AddMinutes(1);
      return pDateTime;
    }

    public static bool SameTime(DateTime pDateTime1, DateTime pDateTime2) {
      TimeSpan timeSpan = pDateTime1.Subtract(pDateTime2);
      // Hours and Minutes are components of the difference, and whole days are not checked. 1 Jan
      // 10:00 and 5 Jan 10:00:30 differ by -4 days 30 seconds and still match.
      if (timeSpan.Hours == 0 && timeSpan.Minutes == 0) return true;
      return false;
    }
    public static bool SameTime(DateTime dateTime, TimeSpan ts) {
      // Compares time of day only; any Days component of the difference is not checked here
      // either.
      TimeSpan TimeSpan = dateTime.TimeOfDay.Subtract(ts);
      if (TimeSpan.Hours == 0 && TimeSpan.Minutes == 0) return true;
      return false;
    }

    public static bool DateTimeInRange(DateTime start, DateTime end, DateTime tested) {
      // Both bounds are inclusive.
      return (tested >= start && tested <= end);
    }

    /// <summary>
    /// A missing bound returns the caller's choice. A start dated after the end returns false.
    /// </summary>
    public static bool DateInRange(DateTime? startDate, DateTime? endDate, DateTime testDate, bool nullReturnValue) {
      if (!startDate.HasValue) return nullReturnValue;
      if (!endDate.HasValue) return nullReturnValue;

      DateTime sDate = startDate.Value;
      DateTime eDate = endDate.Value;

      // The start is cut to midnight and the end widened to 23:59:59. With a range of 1 Mar 15:00
      // to 3 Mar 08:00, both 1 Mar 09:00 and 3 Mar 20:00 pass.
      if ((sDate.Date <= eDate.Date) && (testDate >= sDate.Date & testDate <= DateTimeEx.DayEnd(eDate.Date))) return true;

      return false;
    }

    public static bool TimeInRange(DateTime pTime1, DateTime pTime2, DateTime pTimeTested) {
      TimeSpan start = pTime1.TimeOfDay;
      TimeSpan end = pTime2.TimeOfDay;

      // The bounds are swapped so start is never after end, and windows never wrap midnight. 22:00
      // and 02:00 become 02:00–22:00, so 23:00 fails and 12:00 passes.
      if (start > end) {
        end = pTime1.TimeOfDay;
        start = pTime2.TimeOfDay;
      }

      TimeSpan tested = pTimeTested.TimeOfDay;

      return (tested >= start && tested <= end);
    }

    public static DateTime CombineDateTime(this DateTime pSourceDate, DateTime pSourceTime) {
      // A date before 1900 returns pSourceTime whole, including its own date part.
      if (pSourceDate < DateTimeEx.MIN_VALID_DATETIME) return pSourceTime;
      // Seconds of the time source are dropped; Kind comes from pSourceDate.
      TimeSpan timeSpan = new TimeSpan(pSourceTime.Hour, pSourceTime.Minute, 0);
      return pSourceDate.Date.Add(timeSpan);
    }

    public static DateTime CombineDateTime(this DateTime pSourceDate, string pTimeString) {
      // No minimum-date check here, unlike the DateTime overload.
      TimeSpan timeSpan = StringEx._ToTimeSpan(pTimeString);
      return pSourceDate.Date.Add(timeSpan);
    }

    public static DateTime ZeroDateTime {
      // Equal to MIN_VALID_DATETIME, not to the _ZeroDateTime field used by _IsEmpty.
      get { return new DateTime(1900, 1, 1); }
    }

    public static DateTime MinDateTime {
      // MinDateTime and MaxDateTime bound IsValid (exclusive) and RangeCheck (inclusive).
      get { return new DateTime(2000, 1, 1); }
    }

    public static DateTime MinOf(DateTime dt1, DateTime dt2) {
      // On a tie dt2 is returned, as in MaxOf.
      if (dt1 < dt2) return dt1;
      return dt2;
    }

    public static DateTime MaxOf(DateTime dt1, DateTime dt2) {
      if (dt1 > dt2) return dt1;
      return dt2;
    }

    public static DateTime MaxDateTime {
      get { return new DateTime(2100, 1, 1); }
    }

    public static bool IsValid(DateTime pDateTime) {
      // Both ends are excluded: 2000-01-01 00:00 is invalid, while 2000-01-01 00:00:01 is valid.
      if (pDateTime <= DateTimeEx.MinDateTime) return false;
      if (pDateTime >= DateTimeEx.MaxDateTime) return false;
      return true;
    }

    public static bool NotValid(DateTime pDateTime) {
      return !DateTimeEx.IsValid(pDateTime);
    }

    /// <summary>
    /// Partially corrects bad times - IE could not/will not handle minutes > 59.
    /// </summary>
    public static string CheckCsvTimes(string pTimeList) {
      // Each entry becomes a span added to 0001-01-01, and the results are sorted ascending. They
      // are then printed with the culture's short time pattern; duplicates are kept.
      List<string> timeStrings = StringEx.SplitCsv(pTimeList);
      List<string> outTimeStrings = new List<string>();
      List<DateTime> outTimes = new List<DateTime>();

      foreach (var s in timeStrings) {
        DateTime convTime;
        DateTime sTime = new DateTime().Date;
        // A span of a day or more lands on a later date, so it sorts after all same-day times
        // though only its clock time is printed.
        convTime = sTime.Add(StringEx._ToTimeSpan(s));
        outTimes.Add(convTime);
      }

      outTimes.Sort();

      foreach (DateTime d in outTimes) {
        outTimeStrings.Add(d.ToString("t"));
      }

      return String.Join(", ", outTimeStrings.ToArray());
    }

    public static DateTime PeriodIdToDate(object pPeriodID) {
      // The object is first reduced to an int by StringEx.Int and then handled by the int
      // overload.
      return DateTime.SpecifyKind(DateTimeEx.PeriodIdToDate(StringEx.Int(pPeriodID)), DateTimeKind.Unspecified);
    }

    public static DateTime? RangeCheck(DateTime? pDateTime) {
      if (!pDateTime.HasValue) return null;
      // Unlike IsValid, both bounds are allowed: 2000-01-01 itself is kept.
      if (pDateTime < DateTimeEx.MinDateTime) return null;
      if (pDateTime > DateTimeEx.MaxDateTime) return null;
      return pDateTime;
    }

    public static DateTime PeriodIdToDate(int pPeriodID) {
      // A remainder of 0 means December of the previous year: 24300 gives year 2025, month 0, then
      // December 2024.
      int year = pPeriodID / 12;
      int month = pPeriodID - (year * 12);
      if (month == 0) {
        month = 12;
        year--;
      }
      return new DateTime(year, month, 1);
    }

    public static int DateToPeriodID(this DateTime pDate) {
      return (pDate.Year * 12) + pDate.Month;
    }

    public static List<EnumNameValuePair> MonthList(this DateTime pStartDate, int pMonths) {
      List<EnumNameValuePair> Result = new List<EnumNameValuePair>();

      // Every item is the first of its month, so the day of pStartDate plays no part.
      DateTime BaseDate = new DateTime(pStartDate.Year, pStartDate.Month, 1);

      // Zero or a negative count walks backwards from the start month, newest first. -3 gives this
      // month and the two before, while 0 gives an empty list. A positive count walks forwards: 3
      // gives this month and the next two.
      if (pMonths < 1)
        for (int i = 0; i > pMonths; i--) {
          DateTime d = BaseDate.AddMonths(i);
          // Name uses the current culture's month name; Value is the period ID.
          EnumNameValuePair x = new EnumNameValuePair() { Name = d.ToString("MMMM yyyy"), Value = DateTimeEx.DateToPeriodID(d) };
          Result.Add(x);
        }
      else

        for (int i = 0; i < pMonths; i++) {
          DateTime d = BaseDate.AddMonths(i);
          EnumNameValuePair x = new EnumNameValuePair() { Name = d.ToString("MMMM yyyy"), Value = DateTimeEx.DateToPeriodID(d) };
          Result.Add(x);
        }

      return Result;
    }

    public static string Format(DateTime? dateTime, string formatting = "dd MMM yyyy HH:mm:ss") {
      if (!dateTime.HasValue) return "";
      return dateTime.Value.ToString(formatting);
    }

    public static string Format(this TimeSpan pTimeSpan) {
      string output = "";

      // Only positive parts are printed and seconds are ignored. The result keeps a trailing
      // space: 1 day 2 hours becomes "1d 2h ", and a zero or negative span gives "".
      if (pTimeSpan.Days > 0) {
        output = pTimeSpan.Days.ToString() + "d ";
      }

      if (pTimeSpan.Hours > 0) {
        output = output + pTimeSpan.Hours.ToString() + "h ";
      }

      if (pTimeSpan.Minutes > 0) {
        output = output + pTimeSpan.Minutes.ToString() + "m ";
      }

      return output;
    }

    public static TimeSpan ParseDuration(this string duration) {
      // Whitespace is removed first, so "2 days 3 hours" becomes "2days3hours" before unit words
      // are shortened.
      string textToProcess = duration.ToLower()._RemoveAllWhiteSpace();

      // Longer unit words are replaced before their prefixes, so "minutes" becomes "m" rather than
      // "mutes".
      textToProcess = textToProcess._Replace("days", "d")._Replace("day", "d");
      textToProcess = textToProcess._Replace("hours", "h")._Replace("hour", "h")._Replace("hrs", "h");
      textToProcess = textToProcess._Replace("minutes", "m")._Replace("minute", "m")._Replace("min", "m");
      textToProcess = textToProcess._Replace("seconds", "s")._Replace("second", "s")._Replace("sec", "s");

      // Each unit is read from what remains after the previous non-zero unit's letter, so units
      // are expected in the order days, hours, minutes, seconds.
      int numberOfDays = textToProcess.NumbersBefore('d')._Int();

      if (numberOfDays > 0) {
        textToProcess = textToProcess.TextAfter("d");
      }

      int numberOfHours = textToProcess.NumbersBefore('h')._Int();

      if (numberOfHours > 0) {
        textToProcess = textToProcess.TextAfter("h");
      }

      int numberOfMinutes = textToProcess.NumbersBefore('m')._Int();

      if (numberOfMinutes > 0) {
        textToProcess = textToProcess.TextAfter("m");
      }

      int numberOfSeconds = textToProcess.NumbersBefore('s')._Int();

      // The TimeSpan constructor carries overflow, so 90 minutes becomes 1 hour 30 minutes.
      return new TimeSpan(numberOfDays, numberOfHours, numberOfMinutes, numberOfSeconds);
    }

    public static int _ToVB6Int(this DateTime date) {
      // 1900-01-01 lies 2 days after the base, so it gives 1.
      return (date - DateTimeEx._zeroDayVb6).Days - 1;
    }

    public static DateTime FromVb6Int(int vb6Date) {
      // The +1 undoes the -1 in _ToVB6Int: 1 gives base plus 2 days, which is 1900-01-01.
      return DateTimeEx._zeroDayVb6.AddDays(vb6Date + 1);
    }

    public static DateTime? ConvertStringToDate(string date, string dateFormat) {
      var outputDate = new DateTime();
      // The format must match exactly under the invariant culture; on no match the method returns
      // null.
      bool success = DateTime.TryParseExact(date, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out outputDate);

      if (success) return DateTime.SpecifyKind(outputDate, DateTimeKind.Unspecified);
      return null;
    }
    public static DateTime FromIsoString(this string date) {
      // '/', '\' and '.' all become '-', so "2024/03/05" and "2024.03.05" parse alike.
      string s = date.Replace("/", "-").Replace("\\", "-").Replace(".", "-");
      if (s.Contains("-")) {
        var parts = s.Split('-');
        var y = StringEx._Int(parts[0]);
        var m = StringEx._Int(parts[1]);
        var d = StringEx._Int(parts[2]);
        // Years below 1000 are taken as 2000-based: "24-3-5" gives 2024-03-05. Fewer than three
        // parts, or out-of-range values, throw.
        if (y < 1000) y = y + 2000;
        return new DateTime(y, m, d);
      } else {
        // Without separators the text is read by position as yyyyMMdd, for example "20240305".
        var y = StringEx._Int(s.Substring(0, 4));
        var m = StringEx._Int(s.Substring(4, 2));
        var d = StringEx._Int(s.Substring(6, 2));
        return new DateTime(y, m, d);
      }



    }

    public static DateTime Tomorrow {
      get {
        // Midnight at the start of the next local day, Unspecified kind.
        var dt = DateTimeEx.Now;
        dt = dt.Date;
        return dt.AddDays(1);

      }
    }

    public static string _ToIsoFormat(this DateTime? dateTime) {
      // A missing value gives the four-letter text "null", not an empty string.
      if (!dateTime.HasValue) return "null";
      return dateTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
    }

    public static string _ToTime(this DateTime dateTime) {
      // Short time pattern with every period removed, so "2:05 p.m." becomes "2:05 pm".
      return dateTime.ToString("t").Replace(".", "");
    }

    public static string _ToIsoFormatDateOnly(this DateTime dateTime) {
      return dateTime.ToString("yyyy-MM-dd");
    }
    public static string _IsoDate(this DateTime dateTime) {
      return dateTime._ToIsoFormatDateOnly();
    }

    public static string _ToIsoFormat(this DateTime dateTime) {
      return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
    }

    public static string _ToIsoFormatMilliSeconds(this DateTime dateTime) {
      // Four fractional digits, unlike the three in _ToSqlFormatMS.
      return dateTime.ToString("yyyy-MM-dd HH:mm:ss.ffff");
    }

    // yyyy-MM-dd_HH-mm-ss-fff
    public static string _ToFileFormat(this DateTime dateTime) {
      // Hyphens and an underscore replace the space and colons, so the text holds no ':'.
      return dateTime.ToString("yyyy-MM-dd_HH-mm-ss-fff");
    }

    public static string _ToSqlFormat(this DateTime dateTime) {
      // Produces a single-quoted literal such as '2024-03-05 14:07:09'.
      return "'" + dateTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
    }
    public static string _ToSqlFormatMS(this DateTime dateTime) {
      return "'" + dateTime.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
    }

    public static bool TimeDifferent(DateTime time1, DateTime time2) {

      // Exact tick comparison of the times of day; dates are ignored.
      return time1.TimeOfDay != time2.TimeOfDay;

    }
    public static bool TimeDiffSignificant(DateTime time1, DateTime time2) {
      return DateTimeEx.TimeDiffSignificant(time1, time2, 59);

    }
    public static bool TimeDiffSignificant(DateTime time1, DateTime time2, double allowedSeconds) {

      // Times of day do not wrap midnight: 23:59:50 and 00:00:10 differ by 86380 seconds and count
      // as significant.
      return Math.Abs((time1.TimeOfDay - time2.TimeOfDay).TotalSeconds) > allowedSeconds;

    }
    public static bool IsTimeBetweenRange(string timeRestrictionRange, DateTime timeToCheck) {
      // Ranges are comma-separated "start-end" pairs, and the method returns true at the first
      // entry that matches.
      var ranges = timeRestrictionRange.Split(',');
      bool valid = false;
      foreach (var range in ranges) {
        valid = false;
        var parts = range.Split('-');
        // An entry that does not split into exactly two parts counts as a match. This includes
        // empty input and a bound that itself contains '-'.
        if (parts.Length != 2) {
          valid = true;
        } else {
          var startTime = DateTimeEx.MIN_VALID_DATETIME;
          var endTime = DateTimeEx.MIN_VALID_DATETIME;
          try {
            startTime = DateTimeEx.FromString(parts[0]);
          } catch (Exception ex) {
            // A bound that fails to parse also makes the entry a match.
            valid = true;
          }
          try {
            endTime = FromString(parts[1]);
          } catch (Exception ex) {
            valid = true;
          }

          // An inclusive time-of-day test with no midnight wrap: with "09:00-12:00,13:00-17:00",
          // 12:30 fails and 14:00 passes.
          if (timeToCheck.TimeOfDay >= startTime.TimeOfDay && timeToCheck.TimeOfDay <= endTime.TimeOfDay) {
            valid = true;
          }
        }
        if (valid) {
          return true;
        }
      }
      return false;
    }

    public static DateTime FromString(string value) {
      // Parses with the current culture and throws on text it cannot read.
      var resultDate = DateTime.Parse(value);
      if (IsTimeOnly(value)) {
        // A time-only value is moved onto 1900-01-01, so different calls give comparable dates.
        return MIN_VALID_DATETIME.Add(resultDate.TimeOfDay);
      }
      return resultDate;
    }

    public static bool IsTimeOnly(string value) {
      bool timeOnly = false;
      DateTime result;
      // NoCurrentDateDefault makes a parse without a date yield year 1, which separates "14:30"
      // from "5 Mar 2024 14:30". Text without ':' or that fails to parse gives false.
      if (value.Contains(":") && DateTime.TryParse(value, CultureInfo.CurrentCulture.DateTimeFormat, DateTimeStyles.NoCurrentDateDefault, out result)) {
        if (result.Year == 1) {
          timeOnly = true;
        } else {
          return false;
        }
      }
      return timeOnly;
    }

    public static string ToStringEx(this DateTime dateTime, DateTime comparisonDate, string timeFormat, string dateFormat) {

      // Periods are removed from the time. The date is appended only when the calendar day
      // differs, for example "2:05 pm 6 Mar".
      string timeToString = dateTime.ToString(timeFormat).Replace(".", "");
      if (dateTime.Date != comparisonDate.Date)
        timeToString = timeToString + " " + dateTime.ToString(dateFormat);
      return timeToString;
    }

    public static List<TimePeriod> ParseTimePeriods(this string txt) {
      var results = new List<TimePeriod>();
      var timePeriodTexts = txt.SplitCsv();
      foreach (var timePeriodText in timePeriodTexts) {
        // A single value makes a period that starts and ends at the same time. Entries with more
        // than one '-' are skipped, and only periods that report IsValid are kept.
        string[] timeText = timePeriodText.Split('-');
        if (timeText.Count() == 1) {
          var result = new TimePeriod() { StartTime = timeText[0]._ToTimeSpan2(), EndTime = timeText[0]._ToTimeSpan2() };
          if (result.IsValid) results.Add(result);
        } else if (timeText.Count() == 2) {
          var result = new TimePeriod() { StartTime = timeText[0]._ToTimeSpan2(), EndTime = timeText[1]._ToTimeSpan2() };
          if (result.IsValid) results.Add(result);
        }

      }
      return results;
    }

    public static string TimePeriodsToString(this List<TimePeriod> lst) {
      var results = new List<string>();
      // Sorting by start gives a new sequence, and the input list keeps its order.
      var sorted = lst.OrderBy(p => p.StartTime);
      foreach (var tp in sorted) {
        // A period that starts and ends at the same time prints as one time, mirroring the
        // single-value entries of ParseTimePeriods.
        if (tp.StartTime == tp.EndTime) {
          var s = tp.StartTime._ToString("H:mm");
          results.Add(s);
        } else {
          var s = "{0}-{1}".FormatEx(tp.StartTime._ToString("H:mm"), tp.EndTime._ToString("H:mm"));
          results.Add(s);
        }

      }
      return results.Join(", ");

    }

    public static DateTime ExtendDateByValidityString(DateTime dateTime, string txt) {
      if (string.IsNullOrEmpty(txt)) return dateTime;

      var direction = 1;
      // Only the first character sets the direction, and it applies to every component.
      if (txt.ToCharArray()[0] == '-') {
        direction = -1;
      }

      var result = dateTime;

      int years = StringEx._Int(StringEx.NumbersBefore(txt.ToLower(), 'y')) * direction;
      int months = StringEx._Int(StringEx.NumbersBefore(txt.ToLower(), 'm')) * direction;
      int days = StringEx._Int(StringEx.NumbersBefore(txt.ToLower(), 'd')) * direction;
      int hours = StringEx._Int(StringEx.NumbersBefore(txt.ToLower(), 'h')) * direction;
      // 'm' is months, so minutes use 'n'.
      int minutes = StringEx._Int(StringEx.NumbersBefore(txt.ToLower(), 'n')) * direction;
      int seconds = StringEx._Int(StringEx.NumbersBefore(txt.ToLower(), 's')) * direction;
      // With no time parts the value first moves to 23:59:59 of its day. Moving by one month from
      // 1 Mar 2024 10:00 thus gives 1 Apr 2024 23:59:59, while two hours give 12:00 the same day.
      if (hours == 0 && minutes == 0 && seconds == 0) {
        result = result._DayEnd();
      } else {
        result = result.AddSeconds(seconds);
        result = result.AddMinutes(minutes);
        result = result.AddHours(hours);
      }

      // Days are added before months and years, and this order decides where month-end dates land.
      result = result.AddDays(days);
      result = result.AddMonths(months);
      result = result.AddYears(years);
      return result;
    }

    public static bool IsValidTimeSpanString(string txt) {
      if (txt == null) return false;
      // Minute ('n') and second counts are not read, so only years, months, days or hours make a
      // string valid.
      int years = StringEx._Int(StringEx.NumbersBefore(txt.ToLower(), 'y'));
      int months = StringEx._Int(StringEx.NumbersBefore(txt.ToLower(), 'm'));
      int days = StringEx._Int(StringEx.NumbersBefore(txt.ToLower(), 'd'));
      int hours = StringEx._Int(StringEx.NumbersBefore(txt.ToLower(), 'h'));

      return (years > 0 || months > 0 || days > 0 || hours > 0);

    }

    public static DateRange ParseDateRange(string txt) {
      // The default range covers today from 00:00 to 23:59.
      DateRange result = new DateRange() {
        StartDate = DateTime.Today,
        EndDate = DateTime.Today.AddDays(1).AddMinutes(-1)
      };
      string rangeText = txt.Replace("[", "").Replace("]", "");
      if (rangeText.Contains("=")) {
        rangeText = rangeText.TextAfter("=");
      }
      // The two extra commas make sure parts 0 to 2 exist for inputs with fewer fields.
      var parts = StringEx.SplitCsv(rangeText + ",,", true);
      var startPart = parts[0].Trim();
      var spanpart = parts[1].Trim();
      var countPart = parts[2].Trim();

      // An unrecognised start keyword leaves the start at today.
      switch (startPart.ToLower()) {
        case "today":
          result.StartDate = DateTime.Today;
          break;
        case "yesterday":
          result.StartDate = DateTime.Today.AddDays(-1);
          break;
        case "tomorrow":
          result.StartDate = DateTime.Today.AddDays(1);
          break;
        case "week":
          result.StartDate = StartOfWeek(DateTime.Today, DayOfWeek.Monday);
          break;
        case "last-week":
          result.StartDate = StartOfWeek(DateTime.Today.AddDays(-7), DayOfWeek.Monday);
          break;
        case "next-week":
          result.StartDate = StartOfWeek(DateTime.Today.AddDays(7), DayOfWeek.Monday);
          break;
        case "month":
          result.StartDate = StartOfMonth(DateTime.Today);
          break;
        case "last-month":
          result.StartDate = StartOfMonth(DateTime.Today).AddMonths(-1);
          break;
        case "next-month":
          result.StartDate = StartOfMonth(DateTime.Today).AddMonths(1);
          break;
        case "year":
          // For "year" the third field names a starting month rather than a count.
          result.StartDate = YearStart(countPart);
          break;
      }
      var iCount = (int)StringEx.Val(countPart, 1);
      // The count is clamped to at least 1.
      if (iCount < 1) iCount = 1;

      // Span units end one second before start plus count units. Day keywords end at that day's
      // midnight, and unknown units act as days. For example, "last-week,weeks,2" runs from the
      // previous week's Monday to this week's Sunday 23:59:59.
      switch (spanpart.ToLower()) {
        case "day":
        case "days":
          result.EndDate = result.StartDate.AddDays(iCount).AddSeconds(-1);
          break;
        case "week":
        case "weeks":
          result.EndDate = result.StartDate.AddDays(iCount * 7).AddSeconds(-1);
          break;
        case "month":
        case "months":
          result.EndDate = result.StartDate.AddMonths(iCount).AddSeconds(-1);
          break;
        case "year":
        case "years":
          result.EndDate = result.StartDate.AddYears(iCount).AddSeconds(-1);
          break;

        case "today":
          result.EndDate = DateTime.Today;
          break;
        case "yesterday":
          result.EndDate = DateTime.Today.AddDays(-1);
          break;
        case "tomorrow":
          result.EndDate = DateTime.Today.AddDays(1);
          break;
        default:
          result.EndDate = result.StartDate.AddDays(iCount).AddSeconds(-1);
          break;
      }

      // An end before the start is replaced by the last second of the start day.
      if (result.StartDate > result.EndDate) {
        result.EndDate = result.StartDate.AddDays(1).AddSeconds(-1);
      }

      return result;
    }

    public static DateTime StartOfWeek(DateTime date, DayOfWeek startDay = DayOfWeek.Monday) {
      // Sunday with a Monday start gives 0-1 = -1, which becomes 6, matching WeekStart.
      int diff = (int)date.DayOfWeek - (int)startDay;
      if (diff < 0) diff += 7;
      return date.AddDays(-diff).Date;
    }

    public static DateTime StartOfMonth(DateTime date) {
      return new DateTime(date.Year, date.Month, 1);
    }

    public static DateTime YearStart(DateTime date) {
      return new DateTime(date.Year, 1, 1);
    }

    public static DateTime YearStart() {
      return DateTimeEx.YearStart(DateTime.Now);
    }

    public static DateTime YearStart(string txt) {
      //jan=1
      int month = 1;
      // The first three letters choose the month, and unknown text keeps January.
      switch (txt.ToLower()._Left(3)) {
        case "jan":
          month = 1;
          break;
        case "feb":
          month = 2;
          break;
        case "mar":
          month = 3;
          break;
        case "apr":
          month = 4;
          break;
        case "may":
          month = 5;
          break;
        case "jun":
          month = 6;
          break;
        case "jul":
          month = 7;
          break;
        case "aug":
          month = 8;
          break;
        case "sep":
          month = 9;
          break;
        case "oct":
          month = 10;
          break;
        case "nov":
          month = 11;
          break;
        case "dec":
          month = 12;
          break;

      }
      // Only months are compared, so the result is the latest first-of-month not in the future. In
      // Feb 2025 "apr" gives 1 Apr 2024, and in Apr 2025 it gives 1 Apr 2025.
      if (DateTimeEx.Now.Month < month) {
        return new DateTime(DateTimeEx.Now.Year - 1, month, 1);
      } else {
        return new DateTime(DateTimeEx.Now.Year, month, 1);
      }


    }

    public static DateTime? _LocalDateTimeOrNull(this DateTimeOffset? value) {
      if (!value.HasValue) return null;
      // The offset value is converted to the machine's local time, with Local kind.
      return value.Value.LocalDateTime;

    }

    /// <summary>
    /// The number of whole calendar years in the span: one more on each anniversary of lowerDate
    /// (a 29 February's on 28 February in other years).
    /// </summary>
    public static int YearsGap(DateTime lowerDate, DateTime upperDate) {
      if (lowerDate >= upperDate) return 0;

      var years = upperDate.Year - lowerDate.Year;
      // Time of day counts too: 2000-06-15 to 2024-06-14 starts at 24, but 2024-06-15 is after the
      // upper date, so the result is 23.
      if (lowerDate.AddYears(years) > upperDate) years--;
      return years;

    }

    public static int Age(this DateTime date, DateTime? atDate = null) {
      DateTime untilDate = atDate ?? DateTime.Today;

      var years = DateTimeEx.YearsGap(date, untilDate);
      // Future dates give 0 through YearsGap, and so does any result of 105 or more.
      if (years >= 105) return 0;
      return years;
    }

    public static int MonthsGap(this DateTime lowerDate, DateTime upperDate) {
      if (lowerDate >= upperDate) return 0;

      // Whole calendar months, one more on each monthly anniversary of lowerDate.
      var months = (upperDate.Year - lowerDate.Year) * 12 + upperDate.Month - lowerDate.Month;
      // AddMonths clamps to the month's last day: 31 Jan to 28 Feb 2023 gives 1, because 31 Jan
      // plus one month is 28 Feb.
      if (lowerDate.AddMonths(months) > upperDate) months--;
      return months;
    }

    public static int? AgeAt_Age(this string ageAt) {
      // The text is read as "age|date"; without a '|' the result is null.
      if (!ageAt._Contains("|")) return null;

      return ageAt.Split('|')[0].Trim()._Int();

    }

    public static DateTime? AgeAt_RecordedDate(this string ageAt) {
      if (!ageAt._Contains("|")) return null;
      var parts = ageAt.Split('|');
      var date = parts[1].Trim();

      // The date part goes through FromIsoString, so malformed dates throw there.
      return DateTimeEx.FromIsoString(date);

    }


  }
}
