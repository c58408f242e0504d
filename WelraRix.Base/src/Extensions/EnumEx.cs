/*
 * Reflection helpers that turn enum values into display text and back. Display text comes from a
 * DescriptionAttribute when one is present, otherwise from the member name. ToItemList and
 * ToNameValuePair also drop the text before a "__" and turn underscores into spaces.
 * ToNameValuePair(Type) is the base for ToDictionary, the filtered list overload and Menu, which
 * builds a WinForms context menu whose items carry their enum values. The remaining methods
 * convert ints or strings to enum values with different fallbacks, and test or set flag bits on
 * plain ints.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using WelraRix.Base.Classes;

namespace WelraRix.Base.Extensions {
	/// ---------------------------------------------------------------------
	public static class EnumEx {
		/// --------------------------------------------------------------------------------------------------
		/// <summary>
		/// Get the description on an enum
		/// </summary>
		/// --------------------------------------------------------------------------------------------------
		public static string GetDescription(this Enum en) {
		// --------------------------------------------------------------------------------------------------
			var type = en.GetType();
			// GetMember looks the value up by its name. A value with no single member name, such
			// as an undefined number or a flags combination printed as "A, B", yields an empty
			// array and falls back to ToString.
			var memInfo = type.GetMember(en.ToString());
			if (memInfo != null && memInfo.Length > 0) {
				var attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (attrs != null && attrs.Length > 0)
					return ((DescriptionAttribute)attrs[0]).Description;
			}
			return en.ToString();
		}
		/// --------------------------------------------------------------------------------------------------
		/// <summary>
		/// get max value
		/// </summary>
		/// --------------------------------------------------------------------------------------------------
		public static TEnum GetMaxValue<TEnum>() where TEnum : IComparable, IFormattable, IConvertible {
		// --------------------------------------------------------------------------------------------------
			var enumType = typeof(TEnum);
			// The generic constraint also admits types such as int, so this runtime check is what
			// limits TEnum to enums.
			if (!enumType.IsSubclassOf(typeof(Enum)))
				throw new InvalidCastException("Cannot cast '" + enumType.FullName + "' to System.Enum.");
			// Cast<int> unboxes each value as int, so it works only for enums whose underlying
			// type is int. Any other underlying type throws InvalidCastException.
			return (TEnum)Enum.ToObject(enumType, Enum.GetValues(enumType).Cast<int>().Max());
		}
		/// --------------------------------------------------------------------------------------------------
		/// <summary>
		/// Formats underscores into spaces
		/// </summary>
		/// --------------------------------------------------------------------------------------------------
		public static string Format(string pEnumAsString) {
		// --------------------------------------------------------------------------------------------------
			var s = pEnumAsString.Replace("__", " - ");
			// This runs after "__" has become " - ", so "Red__Dark_Blue" gives "Red - Dark Blue".
			// The text "0" is what a zero value with no member name prints, and it becomes empty.
			s = s.Replace("_", " ");
			if (s == "0")
				s = "";
			return s;
		}
		// --------------------------------------------------------------------------------------
		public static string Format(object pEnum) {
			// Goes through ToString, so a flags combination such as "A, B" keeps its comma and
			// only its underscores change.
			return Format(pEnum.ToString());
		}
		// --------------------------------------------------------------------------------------------------
		public static Dictionary<int, string> ToDictionary<T>() {
		// --------------------------------------------------------------------------------------------------
			return ToDictionary(typeof(T));
		}
		// --------------------------------------------------------------------------------------------------
		public static Dictionary<int, string> ToDictionary(Type enumType) {
		// --------------------------------------------------------------------------------------------------
			return ToNameValuePair(enumType, false).ToDictionary(p => p.Value, p => p.Name);
		}
		// ------------------------------------------------------------------
		public class Item {
			public int ID { get; set; }
			public string Name { get; set; }
			public string Description { get; set; }

			/// <summary>
			/// Shows Description by way of StringEx.FirstWithValue with Name as the other choice.
			/// Controls that display items through ToString show this text.
			/// </summary>
			public override string ToString() {
				return StringEx.FirstWithValue(Description, Name);
			}
		}
		// ------------------------------------------------------------------
		public static List<Item> ToItemList<T>() {
			var type = typeof(T);
			// Only types whose direct base is System.Enum pass. typeof(Enum) itself fails because
			// its base is ValueType.
			if (type.BaseType != typeof(Enum))
				throw new ArgumentException("T is not System.Enum");
			var items = new List<Item>();
			foreach (var value in Enum.GetValues(type)) {
				var attributes = (DescriptionAttribute[])
					value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
				var intValue = (int)value;
				var name = value.ToString();
				// A member without a description gets empty text here. ToNameValuePair falls back
				// to the member name instead.
				var desc = (attributes.Length > 0) ? attributes[0].Description : "";
				// Text up to the first "__" is dropped: part zero is blanked and the rest is
				// rejoined with "_". For example, "Group__Main_Item" becomes "_Main_Item" and then
				// " Main Item", with a leading space.
				if (desc.Contains("__")) {
					var parts = desc.Replace("__", "|").Split('|');
					parts[0] = "";
					desc = string.Join("_", parts);
				}
				desc = desc.Replace("_", " ");
				items.Add(new Item { ID = intValue, Name = name, Description = desc });
			}
			return items;
		}
		// --------------------------------------------------------------------------------------------------
		public static List<EnumNameValuePair> ToNameValuePair(Type enumType, bool sortByName = false) {
		// --------------------------------------------------------------------------------------------------
			if (enumType.BaseType != typeof(Enum))
				throw new ArgumentException("T is not System.Enum");
			// Unlike ToItemList, a member with no description uses its own name. That name also
			// goes through the underscore rules, so Dark_Blue shows as "Dark Blue".
			var items = new List<EnumNameValuePair>();
			var enums = Enum.GetValues(enumType);
			foreach (var value in enums) {
				var attributes = (DescriptionAttribute[])
					value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
				var desc = (attributes.Length > 0) ? attributes[0].Description : value.ToString();
				var intValue = (int) value;
				// A description ending in "__", such as "X__", ends up as a single space. Menu
				// later treats that as blank.
				if (desc.Contains("__")) {
					var parts = desc.Replace("__", "|").Split('|');
					parts[0] = "";
					desc = string.Join("_", parts);
				}
				desc = desc.Replace("_", " ");
				items.Add(new EnumNameValuePair { Name = desc, Value = intValue });
			}
			// Sorting happens after reformatting, so it orders by the displayed text, including
			// any leading space left by the "__" rule.
			if (sortByName)
				items = items.OrderBy(o => o.Name).ToList();
			return items;
		}
		// --------------------------------------------------------------------------------------------------
		public static int[] IntList<T>(List<T> enumLst) {
		// --------------------------------------------------------------------------------------------------
			return enumLst.Cast<int>().ToArray();
		}
		// --------------------------------------------------------------------------------------------------
		public static List<EnumNameValuePair> ToNameValuePair<T>(List<T> enumLst, bool sortByName = false) {
		// --------------------------------------------------------------------------------------------------
			var all = ToNameValuePair(typeof(T), sortByName);
			// The result keeps the order of the full list and its optional sort, not the order of
			// enumLst. A value listed twice in enumLst still appears once.
			var idLst = enumLst.Cast<int>().ToArray();
			var resultLst = new List<EnumNameValuePair>();
			foreach (EnumNameValuePair nameVal in all) {
				if (idLst.Contains(nameVal.Value))
					resultLst.Add(nameVal);
			}
			return resultLst;
		}
		// --------------------------------------------------------------------------------------------------
		public static List<EnumNameValuePair> ToNameValuePair<T>(bool sortByName = false) {
		// --------------------------------------------------------------------------------------------------
			return ToNameValuePair(typeof(T), sortByName);
		}
		// --------------------------------------------------------------------------------------------------
		public static ContextMenu Menu<T>(EventHandler pEventHandler) {
		// --------------------------------------------------------------------------------------------------
			var cm = new ContextMenu();
			// Each menu item stores its int value in Tag so the shared handler can tell which one
			// was clicked. A blank display name becomes "-", which WinForms draws as a separator
			// line.
			foreach (EnumNameValuePair nameVal in ToNameValuePair<T>()) {
				var menuText = nameVal.Name.Trim();
				if (menuText == "")
					menuText = "-";
				var mi = new MenuItem(menuText, pEventHandler);
				mi.Tag = nameVal.Value;
				cm.MenuItems.Add(mi);
			}
			return cm;
		}
		// --------------------------------------------------------------------------------------
		public static T _CastToEnum<T>(this int enumValue) {
			// An undefined number, including a flags combination, returns default(T), which is the
			// enum's zero value.
			if (Enum.IsDefined(typeof(T), enumValue))
				return (T)Enum.ToObject(typeof(T), enumValue);
			return default(T);
		}
		// --------------------------------------------------------------------------------------
		public static string _CastToEnumStr<T>(this int enumValue) {
			// Returns the member name, or the number as text when the value is undefined. For
			// example, 99 gives "99".
			if (Enum.IsDefined(typeof(T), enumValue))
				return ((T)Enum.ToObject(typeof(T), enumValue)).ToString();
			return enumValue.ToString();
		}
		// --------------------------------------------------------------------------------------
		public static string _CastToEnumDescription<T>(this int enumValue) {
			// Returns the description if there is one, otherwise the member name. An undefined
			// value falls back to its number as text.
			if (Enum.IsDefined(typeof(T), enumValue)) {
				var en = (T)Enum.ToObject(typeof(T), enumValue);
				var attributes = (DescriptionAttribute[])en.GetType().GetField(en.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (attributes != null && attributes.Length > 0)
					return attributes[0].Description;
				return en.ToString();
			}
			return enumValue.ToString();
		}
		// --------------------------------------------------------------------------------------
		public static T GetValueFromDescription<T>(this string description, T notFoundValue) {
			// Scans the type's public fields in order and returns the first match. A member with a
			// description matches only on that description, never on its own name. Members without
			// one match by name. The comparison is case-sensitive, and notFoundValue is returned
			// when nothing matches.
			var type = typeof(T);
			foreach (var field in type.GetFields()) {
				var attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
				if (attribute != null) {
					if (attribute.Description == description)
						return (T)field.GetValue(null);
				} else {
					if (field.Name == description)
						return (T)field.GetValue(null);
				}
			}
			return notFoundValue;
		}
		// --------------------------------------------------------------------------------------
		public static T _CastToEnumErr<T>(this int enumValue) {
			// Unlike _CastToEnum, an undefined number raises a plain Exception naming both the
			// value and the enum type.
			if (Enum.IsDefined(typeof(T), enumValue))
				return (T)Enum.ToObject(typeof(T), enumValue);
			throw new Exception(string.Format("Value {0} is not supported by enumeration '{1}'",
				enumValue.ToString(), typeof(T).FullName));
		}
		// --------------------------------------------------------------------------------------
		public static T _CastStringToEnumErr<T>(this string enumValue) {
			// The name check is case-insensitive and runs before Enum.Parse, so numeric strings
			// such as "3" and comma lists are rejected here even though Enum.Parse would accept
			// them.
			if (Enum.GetNames(typeof(T)).Any(x => x.ToLower() == enumValue.ToLower()))
				return (T)Enum.Parse(typeof(T), enumValue, true);
			throw new Exception(string.Format("Value {0} is not supported by enumeration '{1}'",
				enumValue, typeof(T).FullName));
		}
		// --------------------------------------------------------------------------------------
		public static T _CastToEnum<T>(this int enumValue, T defaultValue) {
			// Same guard as _CastToEnum, but the caller chooses the fallback for undefined values.
			if (Enum.IsDefined(typeof(T), enumValue))
				return (T)Enum.ToObject(typeof(T), enumValue);
			return defaultValue;
		}
		// --------------------------------------------------------------------------------------
		public static T Cast<T>(string value) {
			// Enum.Parse ignores case here. It accepts numeric strings even when the number is
			// undefined, and throws on unknown names.
			return (T)Enum.Parse(typeof(T), value, true);
		}
		// --------------------------------------------------------------------------------------
		public static bool _HasBits(this int fieldValue, int enumValue) {
			// True only when every bit of enumValue is set. For example, 6 with 2 gives true and 6
			// with 1 gives false. An enumValue of 0 always gives true.
			return (fieldValue & enumValue) == enumValue;
		}
		// --------------------------------------------------------------------------------------
		public static int _SetBits(this int fieldValue, int enumValue, bool asTrue) {
			// Setting 2 on 5 gives 7, and clearing 4 from 5 gives 1.
			if (asTrue)
				return fieldValue | enumValue;
			else
				return fieldValue & ~(enumValue);
		}
		// --------------------------------------------------------------------------------------
	}
	// -------------------------------------------------------------------------------------
}
