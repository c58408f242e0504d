/*
 * LINQ lookups that report a caller's message. Single and First call the standard operators. On
 * any failure they throw an NxLinqException that carries the original exception, the operator name
 * and the message formatted with up to three arguments. FirstOrValue returns a value chosen by the
 * caller instead of default when nothing matches.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using WelraRix.Base.Exceptions;

namespace WelraRix.Base.Extensions {
	// -------------------------------------------------------------------------------------------------------
	/// <summary>
	/// Extend generic
	/// </summary>
	public static class LinqEx {
		// -------------------------------------------------------------------------------------------------------
		/// <summary>
		/// Return the first item matching the predicate, or the given value when there is none
		/// </summary>
		// -------------------------------------------------------------------------------------------------------
		public static T FirstOrValue<T>(this IEnumerable<T> source, Func<T, bool> predicate, T value) {
		// -------------------------------------------------------------------------------------------------------
			foreach (T returnValue in source.Where(predicate))
				return returnValue;
			// Reached only when nothing matched. The loop returns on the first match, so the
			// source is never enumerated past it.
			return value;
		}
		// -------------------------------------------------------------------------------------------------------
		public static T Single<T>(this IEnumerable<T> source, string errorMsg, object arg1 = null, object arg2 = null, object arg3 = null) {
			try {
				// The type argument with no message binds to the standard Enumerable.Single, not
				// to this overload. Both an empty source and more than one element end up in the
				// catch.
				return source.Single<T>();
			} catch (Exception ex) {
				var formattedErrorMsg = errorMsg;
				// If the message's placeholders don't fit the arguments, for example "{3}", Format
				// throws. The raw message is then kept so the original error still surfaces.
				try {
					formattedErrorMsg = string.Format(errorMsg, arg1, arg2, arg3);
				} catch {
					// may fail
				}
				throw new NxLinqException(ex, "Single", formattedErrorMsg);
			}
		}
		// -------------------------------------------------------------------------------------------------------
		public static T First<T>(this IEnumerable<T> source, string errorMsg, object arg1 = null, object arg2 = null, object arg3 = null) {
			try {
				// Same wrapping as Single. Here only an empty source, or one where enumeration
				// fails, reaches the catch.
				return source.First<T>();
			} catch (Exception ex) {
				var formattedErrorMsg = errorMsg;
				try {
					formattedErrorMsg = string.Format(errorMsg, arg1, arg2, arg3);
				} catch {
					// may fail
				}
				throw new NxLinqException(ex, "First", formattedErrorMsg);
			}
		}
		// -------------------------------------------------------------------------------------------------------
	}
	// -------------------------------------------------------------------------------------------------------
}
