/*
 * Converts ints read from the database into enum members by checking the int against the enum's
 * declared values. An undeclared int then falls back to a given value, throws, or becomes zero.
 */
using System;

namespace WelraRix.Server.Database
{
    internal static class _EnumExtension
    {
        // Assumes that DB stores enumeration values by their Int32 values
        // Normal use: var result = myIntValue._ToEnum<NxDb.TableName.eEnumName>(NxDb.TableName.eEnumName.defaultValue);
        public static T _ToEnum<T>(this int enumValue, T defaultValue)
        {
            // IsDefined matches only declared values, so a combination of members or any other int
            // takes the fallback. T must be an enum with an int underlying type, or IsDefined
            // throws.
            if (Enum.IsDefined(typeof(T), enumValue)) {
                return (T) Enum.ToObject(typeof(T), enumValue);
            }
            return defaultValue;
        }

        public static T _ToEnumErr<T>(this int enumValue)
        {
            if (Enum.IsDefined(typeof(T), enumValue)) {
                return (T) Enum.ToObject(typeof(T), enumValue);
            }
            throw new Exception($"Value {enumValue.ToString()} is not supported by enumeration '{typeof(T).FullName}'");
        }

        /// <summary>
        /// The fallback is default(T), the zero value: eStatus gives Default, but
        /// TourBookAccount.eType has no zero member, so it yields an undeclared (eType)0.
        /// </summary>
        public static T _ToEnum<T>(this int enumValue)
        {
            if (Enum.IsDefined(typeof(T), enumValue)) {
                return (T) Enum.ToObject(typeof(T), enumValue);
            }
            return default;
        }
    }
}
