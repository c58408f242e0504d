/*
 * Helpers for ints and nullable ints. They map zero to null, clamp values into a range, join lists
 * into text, and pick the first non-zero of several values. Others parse a "min-max" range and
 * build count phrases with a singular or plural noun.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace WelraRix.Base.Extensions {
	public static class IntEx {
		// --------------------------------------------------------------------------------------
		public static int? ZeroAsNull(this int value) {
			if (value == 0)
				return null;
			return value;
		}
		// --------------------------------------------------------------------------------------
		public static int? ZeroAsNull(this int? value) {
			// Null and 0 both come back as null, so callers can treat "no value" the same way in
			// both cases.
			if (!value.HasValue)
				return null;
			if (value == 0)
				return null;
			return value;
		}
		// --------------------------------------------------------------------------------------
		public static string _ToString(this int? value, string nullText = "") {
			// nullText is used only for null. Zero still prints as "0".
			if (!value.HasValue)
				return nullText;
			return value.ToString();
		}
		// --------------------------------------------------------------------------------------
		public static string _Join(this List<int> data, string joinChars) {
			return string.Join(joinChars, data.Select(n => n.ToString()).ToArray());
		}
		// --------------------------------------------------------------------------------------
		public static string _JoinCSV(this List<int> data) {
			return string.Join(",", data.Select(n => n.ToString()).ToArray());
		}
		// --------------------------------------------------------------------------------------
		public static bool NullOrZero(this int? value) {
			// Null and 0 both count as empty.
			return (value ?? 0) == 0;
		}
		// --------------------------------------------------------------------------------------
		public static int BetweenRange(this int value, int min, int max) {
			// min is tested first, so when min is greater than max a low value comes back as min.
			// For example, BetweenRange(1, 10, 3) returns 10.
			if (value < min)
				return min;
			if (value > max)
				return max;
			return value;
		}
		// --------------------------------------------------------------------------------------
		public static bool InList(int value, params int[] values) {
			foreach (var n in values) {
				if (n == value)
					return true;
			}
			return false;
		}
		// --------------------------------------------------------------------------------------
		public static bool IsOdd(this int value) {
			return value % 2 != 0;
		}
		// --------------------------------------------------------------------------------------
		public static int _IfNull(this int? value, int nullValue) {
			return value ?? nullValue;
		}
		// --------------------------------------------------------------------------------------
		public static int FirstWithValue(params int?[] args) {
			foreach (var arg in args) {
				// Null and zero are both skipped, so FirstWithValue(null, 0, 7, 9) returns 7. When
				// no argument qualifies the result is 0, which looks the same as an empty value.
				if (arg.HasValue && (arg ?? 0) != 0)
					return arg ?? 0;
			}
			return 0;
		}
		// --------------------------------------------------------------------------------------
		/// <summary>
		/// Parses a range written as "min-max"; returns false when it is missing or invalid
		/// </summary>
		// --------------------------------------------------------------------------------------
		public static bool IsIntRangeValid(string range, out int minInt, out int maxInt) {
		// --------------------------------------------------------------------------------------
			minInt = int.MinValue;
			// Until parsing succeeds, the out values hold the full int range, so an early false
			// still leaves usable bounds.
			maxInt = int.MaxValue;
			if (StringEx._NullOrEmpty(range))
				return false;
			// Splits on every '-'. "3-7" gives the two parts 3 and 7. A negative bound such as
			// "-5-10" gives three parts and is rejected.
			var pair = range.Split('-');
			if (pair.Count() != 2)
				return false;
			minInt = pair[0]._Int();
			maxInt = pair[1]._Int();
			// A reversed pair such as "7-3" returns false but still leaves minInt at 7 and maxInt
			// at 3.
			if (maxInt < minInt)
				return false;
			return true;
		}
		// --------------------------------------------------------------------------------------
		public static string _ChoosePlural(this int value, string singular, string plural = "") {
			// -1, 0 and 1 take the singular, so 1 gives "1 item". Other counts take the plural,
			// which defaults to singular plus "s" when StringEx.Empty reports it as empty, so 3
			// gives "3 items".
			if (value >= -1 && value <= 1)
				return string.Format("{0} {1}", value, singular);
			if (StringEx.Empty(plural))
				plural = singular + "s";
			return string.Format("{0} {1}", value, plural);
		}
		// --------------------------------------------------------------------------------------
	}
}
