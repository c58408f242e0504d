/*
 * Small decimal helpers: one maps zero to null, one formats a nullable decimal with empty text for
 * null, and one rounds an amount to 5-cent, 10-cent or whole-cent steps.
 */
using System;

namespace WelraRix.Base.Extensions {
	public static class DecimalEx {
		// --------------------------------------------------------------------------------------
		public static decimal? ZeroAsNull(this decimal value) {
			if (value == 0)
				return null;
			return value;
		}
		// --------------------------------------------------------------------------------------
		public static string _ToString(this decimal? value, string formatting) {
			if (!value.HasValue)
				return "";
			return value.Value.ToString(formatting);
		}
		// --------------------------------------------------------------------------------------
		public static decimal RoundToNearestCent(decimal value, int roundTo) {
			// roundTo picks the step. With 5, 1.23 is scaled by 20 to 24.6, rounded to 25 and
			// divided back to 1.25. With 10, 1.23 becomes 1.2. Any other value rounds to two
			// decimals. Math.Round without a mode rounds midpoints to the even neighbour.
			switch (roundTo) {
				case 5:
					return Math.Round(value * 20) / 20;
				case 10:
					return Math.Round(value * 10) / 10;
				default:
					return Math.Round(value, 2);
			}
		}
		// --------------------------------------------------------------------------------------
	}
}
