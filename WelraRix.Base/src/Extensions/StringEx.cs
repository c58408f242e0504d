/*
 * Provides stateless helpers for text: null-tolerant comparison, trimming, appending and
 * splitting; lenient parsing of numbers, clock times, booleans and dates; URL joining; XML
 * deserialisation; "$"-prefixed Triple DES text encryption; and base-34 encoding of integers.
 * Blank handling runs through HasValue and _NullOrEmpty, which treat whitespace-only text as
 * empty, so changing them changes most other members. Integer and decimal conversion flows Int →
 * Decimal → Val, so they all share Val's character filter and its truncation rules. The only
 * shared data is the alphabet constant, which IntToAlpha, AlphaToInt and their Random variants
 * must read unchanged for encoded values to decode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace WelraRix.Base.Extensions
{
    public static class StringEx
    {
        /// <summary>
        /// Builds an XmlSerializer for a type chosen at run time and reads the whole string as one
        /// document. Exceptions from Deserialize, such as malformed XML or a root element that does
        /// not match objType, are passed to the caller.
        /// </summary>
        public static object _Deserialise(this string pString, Type objType)
        {
            object output = null;

            XmlSerializer xs = new XmlSerializer(objType);
            using (StringReader sr = new StringReader(pString))
            using (XmlTextReader xr = new XmlTextReader(sr))
            {
                // Clearing the resolver stops the reader from loading external resources that the
                // XML refers to, such as DTDs.
                xr.XmlResolver = null;
                output = xs.Deserialize(xr);
                xr.Close();
            }
            return output;
        }

        /// <summary>
        /// Generic twin of the method above with the same reader set-up. The two should stay in
        /// step so both paths read XML the same way.
        /// </summary>
        public static T _Deserialise<T>(this string pString)
        {
            T output;

            XmlSerializer xs = new XmlSerializer(typeof(T));
            using (StringReader sr = new StringReader(pString))
            using (XmlTextReader xr = new XmlTextReader(sr))
            {
                xr.XmlResolver = null;
                output = (T)xs.Deserialize(xr);
                xr.Close();
            }
            return output;
        }

        /// <summary>
        /// Trims both values and turns blank text into null, so null, "" and "  " never count as
        /// different, and " abc " vs "abc" gives false. Unlike _Same, the case-sensitive comparison
        /// is the default here.
        /// </summary>
        public static bool _Different(this string str, string otherString, bool caseInsensitive = false)
        {
            str = StringEx.TrimToNull(str);
            otherString = StringEx.TrimToNull(otherString);

            if (str == null && otherString == null)
                return false;
            if (caseInsensitive)
                return string.Equals(str, otherString, StringComparison.InvariantCultureIgnoreCase) == false;
            return str != otherString;
        }

        /// <summary>
        /// Always compares trimmed values case-insensitively. nullSameAsEmpty only decides how null
        /// is treated: with false, null vs "  " gives false; with true, null becomes "", "  " trims
        /// to "", and the result is true.
        /// </summary>
        public static bool _SameTim(this string str, string otherString, bool nullSameAsEmpty = false)
        {
            if (nullSameAsEmpty)
            {
                str = str ?? "";
                otherString = otherString ?? "";
            }
            else
            {
                if (str == null && otherString == null)
                    return true;
                if (str == null && otherString != null)
                    return false;
                if (str != null && otherString == null)
                    return false;
            }

            // Both values are non-null here on either branch, so Trim cannot throw.
            return str.Trim().Equals(otherString.Trim(), StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Compares without trimming, so " a" vs "a" gives false even though the comparison ignores
        /// case by default; only null vs null counts as equal when a null is involved.
        /// </summary>
        public static bool _Same(this string str, string otherString, bool caseInsensitive = true)
        {
            if (str == null && otherString == null)
                return true;
            if (str == null && otherString != null)
                return false;
            if (str != null && otherString == null)
                return false;
            if (caseInsensitive)
                return str.Equals(otherString, StringComparison.InvariantCultureIgnoreCase);
            return (str == otherString);
        }

        /// <summary>
        /// str is the single value and csvList is the list, the reverse of InCsvList further down.
        /// Items are trimmed and blank ones dropped by SplitCsv, then matched with _SameTim, so " B
        /// " is found in "a, b".
        /// </summary>
        public static bool _InCsvList(this string str, string csvList)
        {
            if (str == null && csvList == null)
                return true;
            if (str == null && csvList != null)
                return false;
            if (str != null && csvList == null)
                return false;

            foreach (string luponNumber in SplitCsv(csvList, false))
            {
                if (luponNumber._SameTim(str))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Lower-cases both sides with the current culture before searching; a null str gives false
        /// rather than throwing.
        /// </summary>
        public static bool _Contains(this String str, String innerString)
        {
            if (str == null)
                return false;
            else
                return str.ToLower().Contains(innerString.ToLower());
        }

        /// <summary>
        /// Joins with CRLF. newText that is null or whitespace-only leaves str unchanged, and a
        /// blank str, including "  ", is replaced rather than joined: "a" with "b" gives "a\r\nb",
        /// while "  " with "b" gives "b".
        /// </summary>
        public static string _AppendNewLine(this string str, string newText)
        {
            if (newText == null)
                return str;
            if (newText.Trim()._NullOrEmpty())
                return str;

            if (str._NullOrEmpty())
                return newText;
            else
                return str + "\r\n" + newText;
        }

        public static string _Trim(this string str)
        {
            if (str == null)
                return null;
            return str.Trim();
        }

        /// <summary>
        /// Same rules as _AppendNewLine with a chosen separator: "a"._Append("b") gives "a, b".
        /// newText is appended as given, without trimming.
        /// </summary>
        public static string _Append(this string str, string newText, string joinChars = ", ")
        {
            if (newText == null)
                return str;
            if (newText.Trim()._NullOrEmpty())
                return str;

            if (str._NullOrEmpty())
                return newText;
            else
                return str + joinChars + newText;
        }

        /// <summary>
        /// Returns at most pLength characters from the start; text that is not longer than that is
        /// returned whole. A negative pLength reaches Substring and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string _Left(this string pData, int pLength)
        {
            if (pData == null)
                return null;
            if (pData.Length <= pLength)
                return pData;
            return pData.Substring(0, pLength);
        }

        /// <summary>
        /// Null counts as length 0. With the default trim, "  ab " gives 2; with trim false it
        /// gives 5.
        /// </summary>
        public static Int32 _Length(this String txt, bool trim = true)
        {
            if (txt == null)
                return 0;
            if (trim)
                return txt.Trim().Length;
            return txt.Length;
        }
        /// <summary>
        /// Keeps the last pLength characters: "abcdef" with 2 gives "ef"; text that is not longer
        /// is returned whole.
        /// </summary>
        public static string _Right(this string pData, int pLength)
        {
            if (pData == null)
                return null;
            if (pData.Length <= pLength)
                return pData;
            return pData.Substring(pData.Length - pLength);
        }

        /// <summary>
        /// Splits on space, period and question mark and drops empty pieces, so "Hi. How are you?"
        /// yields Hi, How, are, you and returns 4.
        /// </summary>
        public static Int32 _WordCount(this String str)
        {
            return str.Split(new Char[] { ' ', '.', '?' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        /// <summary>
        /// Whitespace-only text counts as empty. Empty, HasValue and _HasValue below make the same
        /// test; HasValue and _HasValue return the negation.
        /// </summary>
        public static Boolean _NullOrEmpty(this String str)
        {
            if (str == null)
                return true;
            return String.IsNullOrEmpty(str.Trim());
        }

        public static Boolean Empty(this String str)
        {
            if (str == null)
                return true;
            return String.IsNullOrEmpty(str.Trim());
        }
        public static Boolean HasValue(this String str)
        {
            if (str == null)
                return false;
            return !String.IsNullOrEmpty(str.Trim());
        }

        /// <summary>
        /// With trim false only a zero-length string is empty, so "  " then gives false.
        /// </summary>
        public static Boolean _NullOrEmpty(this String str, bool trim)
        {
            if (str == null)
                return true;
            if (trim)
                str = str.Trim();
            return str.Length == 0;
        }

        public static Boolean _HasValue(this String str)
        {
            if (str == null)
                return false;
            return !String.IsNullOrEmpty(str.Trim());
        }

        /// <summary>
        /// Does not trim: "   " with minLength 3 gives true, while null always gives false.
        /// </summary>
        public static Boolean _HasValue(this String str, Int32 minLength)
        {
            if (str == null)
                return false;
            return str.Length >= minLength;
        }

        /// <summary>
        /// Rewrites the format before String.Format: each backtick becomes a double quote, and {/},
        /// {//} and {///} become one, two and three newlines. None of the three markers contains
        /// another, so the order of the Replace calls does not change the result.
        /// </summary>
        public static String FormatExNoTrim(this String format, params Object[] args)
        {
            if (format == null)
                return null;

            try
            {
                string formatHandled = format.Replace('`', '"');
                formatHandled = formatHandled.Replace("{/}", Environment.NewLine).Replace("{//}", Environment.NewLine + Environment.NewLine).Replace("{///}", Environment.NewLine + Environment.NewLine + Environment.NewLine);
                // With "Name: `{0}`{/}" and "x" this yields Name: "x" followed by a newline.
                return String.Format(formatHandled, args);
            }
            catch
            {
                // A FormatException from mismatched braces or too few arguments returns the raw
                // format, with its backticks and {/} markers untouched.
                return format;
            }
        }

        /// <summary>
        /// Trims the formatted text, so the trailing newline from a final {/} is removed.
        /// </summary>
        public static String FormatEx(this String format, params Object[] args)
        {
            return FormatExNoTrim(format, args).Trim();
        }

        public static String _FormatEx(this String format, params Object[] args)
        {
            return FormatEx(format, args);
        }

        /// <summary>
        /// Produces days.hours:minutes with no zero padding; 1 day 2 h 5 min 7 s 30 ms with
        /// incMilliSeconds gives "1.2:5:7.30". Asking for milliseconds also adds seconds.
        /// </summary>
        public static String FormatTimeSpan(TimeSpan ts, Boolean incSeconds = false, Boolean incMilliSeconds = false)
        {
            string output;

            output = FormatEx("{0}.{1}:{2}", ts.Days, ts.Hours, ts.Minutes);

            if (incSeconds || incMilliSeconds)
                output += ":" + ts.Seconds;

            if (incMilliSeconds)
                output += "." + ts.Milliseconds;
            return output;
        }

        /// <summary>
        /// Returns false at the first blank value; an empty argument list gives true.
        /// </summary>
        public static Boolean HaveValues(params String[] values)
        {
            foreach (var value in values)
            {
                if (!value.HasValue())
                    return false;
            }
            return true;
        }

        public static string _NC(this string str)
        {
            if (str == null)
                return "";
            return str;
        }

        /// <summary>
        /// Blank input becomes null and anything else is returned trimmed. _Different relies on
        /// this to treat null and blank alike.
        /// </summary>
        public static string TrimToNull(this string str)
        {
            if (!str.HasValue())
                return null;
            return str.Trim();
        }

        /// <summary>
        /// Replaces every match without regard to case. oldValue is escaped so it matches
        /// literally, and each "$" in newValue is doubled so the replacement text is never read as
        /// a group reference.
        /// </summary>
        public static String _Replace(this String str, String oldValue, String newValue)
        {
            if (str == null)
                return null;
            return Regex.Replace(str, Regex.Escape(oldValue), newValue.Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Removes one leading occurrence, ignoring case: "PreFix-x" with "prefix" gives "-x". A
        /// second copy of the prefix stays.
        /// </summary>
        public static String _RemovePrefix(this String str, String prefix)
        {
            if (str.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase))
                return str.Substring(prefix.Length);
            return str;
        }

        /// <summary>
        /// Null or empty str gives false before StartsWith runs.
        /// </summary>
        public static bool _StartsWith(this String str, String prefix)
        {
            if (String.IsNullOrEmpty(str))
                return false;
            return str.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Null or empty str gives false; otherwise the end of str is compared with the prefix
        /// argument, ignoring case.
        /// </summary>
        public static bool _EndsWith(this String str, String prefix)
        {
            if (String.IsNullOrEmpty(str))
                return false;
            return str.EndsWith(prefix, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Strict parse: any failure leaves 0, so "12.5" gives 0 here while Int("12.5") gives 12
        /// through Val.
        /// </summary>
        public static int _Int(this string str)
        {
            int output = 0;
            Int32.TryParse(str, out output);
            return output;
        }

        public static string CombineURL(params string[] parts)
        {
            string result = "";
            foreach (string strPart in parts)
            {
                if (strPart._NullOrEmpty(true))
                    result += "missing-param/";
                else
                    result += strPart.TrimEnd('/') + "/";  //don't use '\' which in a URL is doubled up and causes missed parameters for webAPI 
            }
            return result.TrimEnd('/');
        }

        /// <summary>
        /// If either side is empty the other is returned unchanged; otherwise slashes and
        /// backslashes at the join are reduced to one '/', so "a/" and "\b" give "a/b".
        /// </summary>
        public static string _CombineURL(this string url1, string url2)
        {
            if (url1.Length == 0)
                return url2;
            if (url2.Length == 0)
                return url1;

            url1 = url1.TrimEnd('/', '\\');
            url2 = url2.TrimStart('/', '\\');

            return string.Format("{0}/{1}", url1, url2);
        }

        /// <summary>
        /// Blank input is returned as it is; any run of trailing slashes is reduced to exactly one.
        /// </summary>
        public static string AddTrailingSlash(string url)
        {
            if (StringEx.Empty(url))
                return url;
            url = url.TrimEnd('/');
            return url + "/";
        }

        public static bool _IsValidUri(this String uri)
        {
            Uri validatedUri;

            return (Uri.TryCreate(uri, UriKind.Absolute, out validatedUri) && (validatedUri.Scheme == Uri.UriSchemeHttp || validatedUri.Scheme == Uri.UriSchemeHttps));
        }

        /// <summary>
        /// Turns each run of whitespace, including tabs and newlines, into one space and then
        /// trims: " a\t\n b " gives "a b".
        /// </summary>
        public static string _RemoveWhiteSpace(this string str)
        {
            return str = Regex.Replace(str, @"\s+", " ").Trim();
        }

        public static string _RemoveAllWhiteSpace(this string str)
        {
            return str = Regex.Replace(str, @"\s+", "");
        }

        /// <summary>
        /// Uses double.TryParse with the current culture; IsNumeric further down only checks
        /// characters, so "1-2" passes there but fails here.
        /// </summary>
        public static bool _IsNumeric(this string txt)
        {
            double output;
            return double.TryParse(txt, out output);
        }

        /// <summary>
        /// Checks only the shape of the text: non-empty, at most 20 characters, at least two
        /// dashes, and a first part of 10 or more characters. "0123456789-ab-c" passes; the
        /// characters in each part are not checked.
        /// </summary>
        public static bool _IsNxGuid(this string txt)
        {
            if (string.IsNullOrEmpty(txt))
                return false;

            if (txt.Length > 20)
                return false;

            var items = txt.Split('-');
            if (items.Length < 3)
                return false;

            if (items[0].Length < 10)
                return false;

            return true;
        }

        public static string NxGuidOrNull(string txt)
        {
            if (_IsNxGuid(txt) == false)
                return null;
            return txt;
        }

        /// <summary>
        /// Clips the length to the end of the text: ("abc", 1, 5) gives "bc". A start past the end
        /// gives "", and a start equal to the length gives "" through a zero-length Substring.
        /// </summary>
        public static string SubString(string pString, Int32 pStart, Int32 pLength)
        {
            if (pStart > pString.Length)
                return "";

            Int32 useLength = pLength;
            if ((pStart + pLength) > pString.Length)
                useLength = pString.Length - pStart;

            return pString.Substring(pStart, useLength);
        }

        /// <summary>
        /// Reads loose clock text as a time of day. It lower-cases the text, notes whether any 'p'
        /// or 'a' appears, turns separators and hour words into '.', and keeps only digits and
        /// dots. "2:30 pm" becomes "2.30", which gives 2 h 30 min and then 14:30 after the pm step.
        /// </summary>
        public static TimeSpan _ToTimeSpan(this string pTimeString)
        {
            string timeString = pTimeString.Trim().ToLower();
            // Any 'p' or 'a' anywhere in the text counts, not only a trailing am/pm.
            bool isPm = timeString.Contains("p");
            bool isAm = timeString.Contains("a");

            string text = timeString.Replace(":", ".")
                .Replace(",", ".")
                .Replace("hours", ".")
                .Replace("hour", ".")
                .Replace("hrs", ".")
                .Replace("hr", ".");


            string numberString = "";
            foreach (Char ch in text.ToCharArray())
            {
                if (Char.IsDigit(ch) || ch == '.')
                    numberString += ch.ToString();
            }

            // Digits with no separator are split by their first digit: a leading '1' takes two
            // hour digits ("1030" gives 10 and 30), a leading '2' takes one ("230" gives 2 and
            // 30), and any other digit takes one ("930" gives 9 and 30).
            if (!numberString.Contains('.'))
            {
                string hours = "";
                string mins = "";

                if( SubString(numberString, 0,1) == "1")
                {
                    hours = SubString(numberString, 0, 2);
                    mins = SubString(numberString, 2, 2);
                }
                
                else if( SubString(numberString, 0, 1) == "2")
                {
                    hours = SubString(numberString, 0, 1);
                    mins = SubString(numberString, 1, 2);
                }
                else
                {
                    hours = SubString(numberString, 0, 1);
                    mins = SubString(numberString, 1, 2);
                }

                // A missing or single minute digit is padded: "95" gives 9 and "05", and "15"
                // gives 15 and "0", so the value becomes 15:00.
                if (mins.Length <= 1)
                    mins = "0" + mins;

                numberString = hours + "." + mins;
            }

            Int32 hrs = 0;
            Int32 min = 0;

            // After the step above the text always contains a dot, so the split has at least two
            // items and splt[1] exists. Text without digits becomes ".0", which Int reads as 0 and
            // 0.
            var splt = numberString.Split('.');
            // Int goes through Val, then hours are clamped to 0–23 and minutes to 0–59, so "30.75"
            // gives 23 h 59 min.
            hrs = InRange(0, 23, Int(splt[0]));
            if (splt.Length >= 1)
                min = InRange(0, 59, Int(splt[1]));

            // pm adds 12 only below 12, and am removes 12 only from 12 or more, so "12am" gives
            // 0:00 and "12pm" stays 12:00.
            if (hrs < 12 && isPm)
                hrs += 12;
            if (hrs >= 12 && isAm)
                hrs -= 12;

            if (hrs < 0)
                hrs = 0;
            else if (hrs > 23)
                hrs = 23;

            if (min < 0)
                min = 0;
            else if (min > 59)
                min = 59;


            return new TimeSpan(hrs, min, 0);
        }


        /// <summary>
        /// Reads [days.]hours[:minutes[:seconds]], with each part through _Int so unreadable parts
        /// become 0: "1.02:30:15" gives 1 day 2 h 30 min 15 s. The first dot is always taken as the
        /// day separator, and text after a second dot is dropped. Null gives a zero TimeSpan.
        /// </summary>
        public static TimeSpan _ToTimeSpan2(this string timeString)
        {
            if (timeString == null)
                return new TimeSpan();
            Int32 hrs = 0, mins = 0, secs = 0, days = 0;

            if (timeString.Contains('.'))
            {
                days = timeString.Split('.')[0]._Int();
                timeString = timeString.Split('.')[1];
            }

            var items = timeString.Split(':');

            hrs = items[0]._Int();

            if (items.Length > 1)
                mins = items[1]._Int();
            if (items.Length > 2)
                secs = items[2]._Int();

            // The TimeSpan constructor carries over-large parts, so "0:90" becomes 1 h 30 min.
            return new TimeSpan(days, hrs, mins, secs);
        }

        private static int InRange(int min, int max, int value)
        {
            if (value < min)
                return min;
            else if (value > max)
                return max;
            return value;
        }

        /// <summary>
        /// Converts through Decimal and Val and then truncates toward zero: "$1,234.9" gives 1234
        /// and "(5)" gives -5. A value outside the Int32 range throws OverflowException at the
        /// cast.
        /// </summary>
        public static Int32 Int(object data)
        {
            if (data == null)
                return 0;
            return (Int32)Decimal(data.ToString());
        }

        /// <summary>
        /// Object form: converts the value to text and passes it to the string Val, so null gives
        /// 0.
        /// </summary>
        public static Decimal Val(this object data)
        {
            if (data == null)
                return 0;
            return StringEx.Val(data.ToString());
        }

        public static Decimal Val(this string txt)
        {
            return Val(txt, 0);
        }

        /// <summary>
        /// Builds a number from the trimmed text left to right. Digits, '.' and '-' are kept
        /// wherever they appear; '$', ',' and '+' are skipped; '(' becomes '-'; and any other
        /// character ends the scan. "$1,234.50 USD" stops at the space and gives 1234.50.
        /// </summary>
        public static Decimal Val(this string txt, Decimal defaultValue)
        {
            if (txt == null)
                return defaultValue;

            string output = string.Empty;
            bool foundDigit = false;

            foreach (Char ch in txt.Trim().ToCharArray())
            {
                if (Char.IsDigit(ch))
                {
                    output += ch.ToString();
                    foundDigit = true;
                }
                else if (ch == '.' || ch == '-')
                {
                    output += ch.ToString();
                }
                else if (ch == '$' || ch == ',' || ch == '+')
                {
                }
                else if (ch == '(')
                {
                    output += "-";
                }
                else
                {
                    // Ending at the first unknown character means a closing ')' or a unit suffix
                    // is ignored rather than causing a failure.
                    break;
                }
            }

            // defaultValue is used only when no digit was seen. Digits that still fail to parse,
            // as in "1-2" or "1.2.3", return 0, not the default.
            if (foundDigit == false)
                return defaultValue;
            Decimal dout;
            if (decimal.TryParse(output, out dout))
                return dout;
            else
                return 0;
        }

        /// <summary>
        /// Pulls out a leading number. A '.', '-', '$' or '(' seen before any digit is held and
        /// placed in front of the first digit; a later one replaces an earlier one, so "$-5" gives
        /// "-5". Once digits appear, '.', ',', ' ' and ')' are copied if includeNonNumeric is set
        /// and end the scan otherwise. Any other character ends the scan. "$1,200.50 each" gives
        /// "$1,200.50" with includeNonNumeric and "$1" without; text that starts with a letter
        /// gives "".
        /// </summary>
        public static string TrimToNumbers(string txt, bool includeNonNumeric)
        {
            bool foundDigit = false;
            string prefix = null;
            string output = "";

            foreach (Char ch in txt.Trim().ToCharArray())
            {
                if (Char.IsDigit(ch))
                {
                    if (prefix != null)
                    {
                        output = prefix;
                        prefix = null;
                    }
                    output += ch.ToString();
                    foundDigit = true;
                }
                else
                {
                    if (foundDigit)
                    {
                        if (ch == '.' || ch == ',' || ch == ' ' || ch == ')')
                        {
                            if (includeNonNumeric)
                                output += ch.ToString();
                            else
                                break;
                            continue;
                        }
                    }

                    if (foundDigit == false && (ch == '.' || ch == '-' || ch == '$' || ch == '('))
                    {
                        prefix = ch.ToString();
                        continue;
                    }

                    break;
                }
            }
            return output.Trim();

        }

        /// <summary>
        /// Drops everything before the first letter and trims the rest: "12. Apple " gives "Apple".
        /// Text with no letter is returned unchanged and untrimmed.
        /// </summary>
        public static string TrimLeadingNonLetter(this string txt)
        {
            for (int loop = 0; loop < txt.Length; loop++)
            {
                if (Char.IsLetter(txt, loop))
                    return txt.Substring(loop).Trim();
            }
            return txt;
        }

        /// <summary>
        /// Puts splitChars after each complete group of lineLength characters: ("abcdefg", 3, "-")
        /// gives "abc-def-g", and "abcdef" gives "abc-def-" with a trailing separator.
        /// </summary>
        public static string SplitEveryNChars(string original, int lineLength, string splitChars)
        {
            return Regex.Replace(original, "(.{" + lineLength + "})", "$1" + splitChars);
        }

        /// <summary>
        /// Trims every piece. includeBlanks keeps empty pieces as "", and null text gives an empty
        /// list.
        /// </summary>
        public static List<string> SplitStringByChar(string text, bool includeBlanks, char splitChar)
        {
            var output = new List<string>();

            if (text == null)
                return output;

            foreach (var item in text.Split(splitChar))
            {
                var newItem = item.Trim();
                if (newItem.Length > 0 || includeBlanks)
                    output.Add(newItem);

            }
            return output;
        }

        //see also - Split(CsvText, char c)
        public static List<string> SplitCsv(this string CsvText, bool pIncBlanks = false)
        {
            var output = new List<string>();

            if (CsvText == null)
                return output;

            foreach (var item in CsvText.Split(','))
            {
                var newItem = item.Trim();
                if (newItem.Length > 0 || pIncBlanks)
                    output.Add(newItem);

            }
            return output;
        }

        public static List<string> SplitToLines(string txt)
        {
            return SplitToLines(txt, false);
        }

        /// <summary>
        /// Splits on CRLF or LF without trimming. Dropping empty entries removes only zero-length
        /// lines, so whitespace-only lines stay.
        /// </summary>
        public static List<string> SplitToLines(string txt, bool pIncBlanks)
        {
            return txt.Split(new string[] { "\r\n", "\n" }, pIncBlanks ? StringSplitOptions.None : StringSplitOptions.RemoveEmptyEntries).ToList();

        }

        /// <summary>
        /// Each non-blank item goes through Int, so "1, x, 2.7" gives 1, 0 and 2;
        /// ParseCsvToListOfInt skips bad items instead.
        /// </summary>
        public static List<Int32> SplitCsvInt(this string CsvText)
        {
            var output = new List<Int32>();

            if (CsvText == null)
                return output;

            foreach (var item in CsvText.Split(','))
            {
                var newItem = item.Trim();
                if (newItem.Length > 0)
                    output.Add(Int(newItem));

            }
            return output;
        }

        public static List<string> SplitCsvString(string CsvText)
        {
            return Split(CsvText, ',');
        }

        public static List<string> Split(string CsvText, char c)
        {
            var output = new List<string>();

            if (CsvText == null)
                return output;

            foreach (var item in CsvText.Split(c))
            {
                var newItem = item.Trim();
                if (newItem.Length > 0)
                    output.Add(newItem);
            }
            return output;
        }

        /// <summary>
        /// The separator must match exactly, including case. Pieces are trimmed, and includeBlanks
        /// keeps those that end up empty.
        /// </summary>
        public static List<String> Split(string textToSplit, string splitOn, bool includeBlanks)
        {
            var output = new List<String>();

            if (textToSplit == null)
                return output;

            foreach (var item in textToSplit.Split(new string[] { splitOn }, StringSplitOptions.None))
            {
                var newItem = item.Trim();
                if (includeBlanks)
                    output.Add(newItem);
                else
                {
                    if (newItem.Length > 0)
                        output.Add(newItem);
                }

            }
            return output;
        }

        /// <summary>
        /// csvText is the list and searchFor the value, the reverse of _InCsvList. A blank
        /// searchFor or list gives false. Items are trimmed, compared after lower-casing, and any
        /// match counts because SplitCsv has already dropped blank items.
        /// </summary>
        public static bool InCsvList(this string csvText, string searchFor)
        {
            if (searchFor._NullOrEmpty(true))
                return false;
            if (csvText._NullOrEmpty())
                return false;

            var search = searchFor.Trim();
            return SplitCsv(csvText, false).Where(p => p.ToLower() == search.ToLower()).FirstOrDefault()._HasValue();
        }

        /// <summary>
        /// Returns the shortest text between the first start and the next end that follows it:
        /// ("a[x]b[y]", "[", "]") gives "x". Both markers are matched literally, and '.' does not
        /// cross a newline, so they must be on one line. With no match the result is "".
        /// </summary>
        public static string ExtractStringBetweenStrings(string toSearch, string start, string end)
        {
            Regex regex = new Regex(Regex.Escape(start) + "(.*?)" + Regex.Escape(end));

            var match = regex.Match(toSearch);
            if (match.Success)
            {
                return match.Groups[1].Value;
            }
            return "";
        }

        /// <summary>
        /// Uses the value's text form, so whitespace-only text or an object whose ToString is blank
        /// counts as empty.
        /// </summary>
        public static bool Empty(object value)
        {
            if (value == null)
                return true;
            return String.IsNullOrEmpty(value.ToString().Trim());
        }

        /// <summary>
        /// True as soon as any argument is null or blank; no arguments gives false.
        /// </summary>
        public static bool Empty(params string[] pStrings)
        {
            foreach (var value in pStrings)
            {
                if (value == null || value.Trim().Length == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The remainder starts one character after the start of the match, so "a::b" with "::"
        /// gives "a" and ":b". A separator at index 0 or one that is missing returns the whole
        /// string with an empty remainder.
        /// </summary>
        public static string SplitOnce(this string pString, string pParseChar, out string remainder)
        {
            remainder = "";
            Int32 foundIndex = pString.IndexOf(pParseChar);
            if (foundIndex <= 0)    //return whole string if no parsechar
                return pString;

            remainder = pString.Substring(foundIndex + 1);
            return pString.Substring(0, foundIndex);
        }

        /// <summary>
        /// Null gives 0; otherwise the value's text goes through Val with its lenient filter.
        /// </summary>
        public static Decimal Decimal(object data)
        {
            if (data == null)
                return 0;

            return StringEx.Val(data.ToString());
        }

        

        /// <summary>
        /// Empty or null input gives "". Input that already starts with '$' is returned as it is,
        /// so text beginning with '$' is never encrypted. The key is the 16-byte MD5 hash of a
        /// fixed ASCII string, used for Triple DES in ECB mode, and the output is Base64 with a '$'
        /// prefix. Input is read as ASCII, so characters outside ASCII become '?' before
        /// encryption, and the same input always gives the same output.
        /// </summary>
        public static string Encrypt(string pString)
        {
            if (String.IsNullOrEmpty(pString))
                return "";
            if (IsEncrypted(pString))
                return pString;

            TripleDESCryptoServiceProvider objDES = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider objHashMD5 = new MD5CryptoServiceProvider();
            objDES.Key = objHashMD5.ComputeHash(Encoding.ASCII.GetBytes("ENCRYPTION_KEY_PLACEHOLDER"));
            objDES.Mode = CipherMode.ECB;
            Byte[] buffer = Encoding.ASCII.GetBytes(pString);
            string output = Convert.ToBase64String(objDES.CreateEncryptor().TransformFinalBlock(buffer, 0, buffer.Length));

            return "$" + output;
        }

        /// <summary>
        /// Marks text as encrypted by its '$' prefix alone; Encrypt and Decrypt both use this test.
        /// </summary>
        public static Boolean IsEncrypted(string pString)
        {
            return pString.StartsWith("$");
        }

        /// <summary>
        /// Checks characters only: every character must be a digit or one of + - . $ ( ), so "$(1)"
        /// and "1-2-3" pass. Spaces fail, and empty text gives false.
        /// </summary>
        public static Boolean IsNumeric(string pStrToCheck)
        {
            if (string.IsNullOrEmpty(pStrToCheck))
                return false;
            string validChars = "+-.$()0123456789";
            foreach (char ch in pStrToCheck.ToCharArray())
            {
                if (validChars.Contains(ch) == false)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reverses Encrypt with the same key derivation and mode, so the two must change together.
        /// Text without the '$' prefix is returned unchanged.
        /// </summary>
        public static string Decrypt(string pString)
        {
            if (String.IsNullOrEmpty(pString))
                return "";
            if (IsEncrypted(pString))
            {
                TripleDESCryptoServiceProvider TripleDes = new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider HashMD5 = new MD5CryptoServiceProvider();
                string _output;
                try
                {
                    TripleDes.Key = HashMD5.ComputeHash(Encoding.ASCII.GetBytes("ENCRYPTION_KEY_PLACEHOLDER"));
                    TripleDes.Mode = CipherMode.ECB;
                    Byte[] buffer = Convert.FromBase64String(pString.Substring(1));
                    _output = Encoding.ASCII.GetString(TripleDes.CreateDecryptor().TransformFinalBlock(buffer, 0, buffer.Length));
                }
                catch
                {
                    // Bad Base64, a wrong key or bad padding all give "?????" instead of an
                    // exception.
                    _output = "?????";
                }

                return _output;
            }
            else
                return pString;
        }

        /// <summary>
        /// Reads the name of the member used in the body of a lambda and compares it with strB,
        /// trimmed and ignoring case. The body must be a member access, or memberExpression is
        /// null.
        /// </summary>
        public static bool Same(Expression<Func<string, object>> pField, string strB)
        {
            MemberExpression memberExpression = pField.Body as MemberExpression;
            return string.Equals(memberExpression.Member.Name.Trim(), strB.Trim(), StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool Same(string strB, Expression<Func<string, object>> pField)
        {
            MemberExpression memberExpression = pField.Body as MemberExpression;
            return string.Equals(memberExpression.Member.Name.Trim(), strB.Trim(), StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Null equals only null; otherwise both values are turned into text, trimmed and compared
        /// ignoring case, so 1 and "1 " are the same.
        /// </summary>
        public static bool Same(this object strA, object strB)
        {
            if (strA == null && strB == null)
                return true;
            if (strA == null || strB == null)
                return false;

            return String.Equals(strA.ToString().Trim(), strB.ToString().Trim(), StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// True if any candidate matches after trimming and ignoring case. Null is treated as "",
        /// so a null value matches an empty candidate. No candidates gives false.
        /// </summary>
        public static bool Same(string pStringToEqual, params String[] pData)
        {
            var strToEqual = (pStringToEqual == null) ? "" : pStringToEqual.Trim();

            foreach (var str in pData)
            {
                var strB = (str == null) ? "" : str.Trim();
                if (String.Equals(strToEqual, strB, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Finds startTxt ignoring case and collects the digits that follow it directly; the first
        /// non-digit ends the result. "No123abc" with "no" gives "123", but "Ref: 42" with "Ref:"
        /// gives "" because a space follows.
        /// </summary>
        public static string NumbersAfter(this object pString, string startTxt)
        {
            string str = pString.ToString();
            int foundPos = str.IndexOf(startTxt, StringComparison.InvariantCultureIgnoreCase);
            if (foundPos < 0)
                return "";
            int startPos = foundPos + startTxt.Length;
            string output = "";
            var chars = str.ToCharArray();
            for (int loop = startPos; loop < chars.Length; loop++)
            {
                if (char.IsNumber(chars[loop]))
                    output += chars[loop].ToString();
                else
                    return output;
            }
            return output;
        }

        public static string NumbersAfter(this object pString, char pStartChar)
        {
            return NumbersAfter(pString, pStartChar.ToString());
        }

        /// <summary>
        /// Walks backwards from the character before the first pChar, collecting digits and
        /// skipping whitespace until any other character. In "Qty 12 x" with 'x' this yields "12",
        /// and "1 2x" yields "12". A pChar that is missing or at index 0 gives "".
        /// </summary>
        public static string NumbersBefore(this object pString, char pChar)
        {
            string str = pString.ToString();
            int startPos = str.IndexOf(pChar) - 1;
            if (startPos < 0)
                return "";

            string output = "";
            var chars = str.ToCharArray();
            for (int loop = startPos; loop >= 0; loop--)
            {
                if (char.IsNumber(chars[loop]))
                    output = chars[loop].ToString() + output;
                else if (char.IsWhiteSpace(chars[loop]) == false)
                    return output;
            }
            return output;
        }

        /// <summary>
        /// Splits on spaces only and drops blank pieces; the pieces kept are not trimmed, so tabs
        /// stay inside them.
        /// </summary>
        public static List<string> SplitToWords(string txt)
        {
            var output = new List<string>();
            foreach (var item in txt.Split(' '))
            {
                if (item.Trim().Length > 0)
                    output.Add(item);
            }
            return output;
        }

        public static String FirstItem(this string pString, string pParseChar)
        {
            string remainder = "";
            return FirstItem(pString, pParseChar, out remainder);
        }

        /// <summary>
        /// Like SplitOnce, but both parts are trimmed, and a null remainder means no split
        /// happened: "a , b" with "," gives "a" and "b". A separator at index 0 counts as not
        /// found.
        /// </summary>
        public static string FirstItem(this string pString, string pParseChar, out string pRemainder)
        {
            if (pString == null)
            {
                pRemainder = null;
                return null;
            }

            Int32 foundIndex = pString.IndexOf(pParseChar);
            if (foundIndex <= 0)    //return whole string if no parsechar
            {
                pRemainder = null;
                return pString;
            }

            pRemainder = pString.Substring(foundIndex + 1).Trim();
            return pString.Substring(0, foundIndex).Trim();
        }

        /// <summary>
        /// Looks only at the first character of the lower-cased text: t, y or 1 give true, and f, n
        /// or 0 give false, so "10" is true and "no" is false. Anything else, including "" and
        /// "-1", gives defaultValue.
        /// </summary>
        public static Boolean ToBool(this Object value, Boolean defaultValue)
        {
            if (value == null)
                return defaultValue;
            var ts = value.ToString().ToLower();
            if (ts.StartsWith("t") || ts.StartsWith("y") || ts.StartsWith("1"))
                return true;
            if (ts.StartsWith("f") || ts.StartsWith("n") || ts.StartsWith("0"))
                return false;
            return defaultValue;
        }

        /// <summary>
        /// Uses Convert.ToDateTime, which reads strings with the current culture. Format and cast
        /// failures give null.
        /// </summary>
        public static DateTime? ToDateTime(Object value)
        {
            if (value == null)
                return null;
            try
            {
                return Convert.ToDateTime(value);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Convert value to DBNull.Value if cannot be converted to a date
        /// </summary>
        public static Object ToDateTimeDB(this Object value)
        {
            // Null also gives DBNull.Value.
            if (value == null)
                return DBNull.Value;
            try
            {
                return Convert.ToDateTime(value);
            }
            catch
            {
                return DBNull.Value;
            }
        }

        public static Boolean ToBool(this Object value)
        {
            return ToBool(value, false);
        }

        /// <summary>
        /// defaultValue is returned only for null; text that does not parse gives 0 through _Int,
        /// so "abc".ToInt(5) gives 0.
        /// </summary>
        public static int ToInt(this string value, int defaultValue = 0)
        {
            if (value == null)
                return defaultValue;

            return value.ToString()._Int();
        }

        /// <summary>
        /// Strict decimal.TryParse with the current culture, so "$5" gives defaultValue here while
        /// Val gives 5.
        /// </summary>
        public static decimal ToDecimnal(this string value, decimal defaultValue = 0)
        {
            if (value == null)
                return defaultValue;

            decimal result;
            if (decimal.TryParse(value.ToString(), out result))
                return result;
            return defaultValue;
        }

        /// <summary>
        /// Null and DBNull.Value both give "". A date with no time part is written by
        /// _ToIsoFormatDateOnly, and any other date by _ToIsoFormat.
        /// </summary>
        public static string ToString(Object pValue)
        {
            if (pValue == null || pValue == DBNull.Value)
                return "";
            if (pValue is System.DateTime || pValue is System.DateTime?)
            {
                var date = (DateTime)pValue;
                if (date == date.Date)
                    return DateTimeEx._ToIsoFormatDateOnly(date);
                return DateTimeEx._ToIsoFormat(date);
            }
            return pValue.ToString();
        }

        /// <summary>
        /// Adds each value in turn through the string overload. Null and zero-length values are
        /// skipped, but whitespace is kept: ("a", "-", " ") gives "a- ", while _Append would leave
        /// "a".
        /// </summary>
        public static string Append(string pBaseString, string pJoinChar, params String[] pData)
        {
            if (pData.Count() == 0)
                return pBaseString;

            var output = pBaseString;
            foreach (var val in pData)
            {
                output = Append(output, pJoinChar, val);
            }
            return output;
        }
        /// <summary>
        /// Joins all rows with CRLF into one block and appends it once: rows x and y added to "a"
        /// with "; " give "a; x\r\ny".
        /// </summary>
        public static string Append(string pBaseString, string pJoinChar, List<String> pRowData)
        {
            if (pRowData.Count == 0)
                return pBaseString;

            var rows = string.Join("\r\n", pRowData.ToArray());
            return Append(pBaseString, pJoinChar, rows);
        }

        /// <summary>
        /// A blank base, including whitespace-only text, is replaced by the value's text; otherwise
        /// the string overload does the join.
        /// </summary>
        public static string Append(string pBaseString, string pJoinChar, object pToAppend)
        {
            if (pToAppend == null)
                return pBaseString;

            if (Empty(pBaseString))
                return pToAppend.ToString();

            string strToAppend = "";
            if (pToAppend != null)
                strToAppend = pToAppend.ToString();

            return Append(pBaseString, pJoinChar, strToAppend);
        }

        /// <summary>
        /// Uses IsNullOrEmpty without trimming, so a base of "  " is joined, not replaced.
        /// </summary>
        public static string Append(string pBaseString, string pJoinChar, string pToAppend)
        {
            if (String.IsNullOrEmpty(pToAppend))
                return pBaseString;
            if (String.IsNullOrEmpty(pBaseString))
                return pToAppend;
            return pBaseString + pJoinChar + pToAppend;
        }

        /// <summary>
        /// Trims the text form from ToString(object) and tests the first character with
        /// Char.IsNumber; null and DBNull give false.
        /// </summary>
        public static bool StartsNumeric(object pString)
        {
            string str = ToString(pString).Trim();
            if (str.Length == 0)
                return false;
            return Char.IsNumber(str.ToCharArray()[0]);
        }

        /// <summary>
        /// Skips leading whitespace and returns the digits up to the first other character: "
        /// 42abc" gives "42", and text with no leading digits gives "".
        /// </summary>
        public static string NumbersAtStart(this object str)
        {
            if (str == null)
                return null;

            var text = str.ToString();
            string output = "";
            foreach (char ch in text.TrimStart().ToCharArray())
            {
                if (Char.IsNumber(ch))
                    output += ch.ToString();
                else
                    return output;
            }
            return output;
        }

        /// <summary>
        /// Keeps every ASCII digit wherever it is: "a1-b2" gives "12". Other methods here use
        /// Char.IsNumber, which also accepts digits outside ASCII.
        /// </summary>
        public static string NumbersOnly(this object str)
        {
            if (str == null)
                return null;

            return Regex.Replace(str.ToString(), "[^0-9]", "");
        }

        /// <summary>
        /// Finds the start marker ignoring case and searches for the end marker only after it. A
        /// missing start gives "", and a missing end gives all the text after the start: "x(ab)y"
        /// with "(" and ")" gives "ab".
        /// </summary>
        public static string TextBetween(this string pString, string pStartBracket, string pEndBracket)
        {
            if (pString == null)
                return null;

            Int32 start = pString.IndexOf(pStartBracket, StringComparison.InvariantCultureIgnoreCase);
            if (start < 0)
                return "";

            start += pStartBracket.Length;

            Int32 end = pString.IndexOf(pEndBracket, start, StringComparison.InvariantCultureIgnoreCase);
            if (end < start)
                return pString.Substring(start);
            else
                return pString.Substring(start, end - start);
        }

        /// <summary>
        /// Returns everything before the first numeric character, untrimmed: "Flat 12B" gives "Flat
        /// ".
        /// </summary>
        public static string TextBeforeNumbers(string txt)
        {
            if (txt == null)
                return null;
            string output = "";
            foreach (var ch in txt.ToCharArray())
            {
                if (Char.IsNumber(ch))
                    return output;
                output += ch.ToString();

            }
            return output;
        }

        //everything before beforeTxt
        public static string TextBefore(this string txt, string beforeTxt)
        {
            // Matching ignores case. beforeTxt that is missing or at index 0 returns the whole
            // text untrimmed; otherwise the part before it is trimmed.
            if (txt == null)
                return null;
            Int32 start = txt.IndexOf(beforeTxt, StringComparison.OrdinalIgnoreCase);
            if (start <= 0)
                return txt;
            return txt.Substring(0, start).Trim();
        }

        //everything after afterTxt
        public static string TextAfter(this string txt, string afterTxt)
        {
            // Unlike TextBefore, this search is case-sensitive, and a missing afterTxt gives null
            // rather than the whole text.
            if (txt == null)
                return null;
            Int32 start = txt.IndexOf(afterTxt);
            if (start < 0)
                return null;
            return txt.Substring(start + afterTxt.Length).Trim();
        }

        public static string JoinAsLinesNoBlanks(params string[] args)
        {
            return JoinAsLinesNoBlanks(args.ToList());
        }

        /// <summary>
        /// Drops null and whitespace-only entries and joins the rest with CRLF; the lines kept are
        /// not trimmed.
        /// </summary>
        public static string JoinAsLinesNoBlanks(this List<string> pData)
        {
            var lst = new List<string>();
            foreach (var line in pData)
            {
                if (line.HasValue())
                    lst.Add(line);
            }

            return string.Join("\r\n", lst.ToArray());
        }

        /// <summary>
        /// Same filtering as JoinAsLinesNoBlanks, joined with "&lt;br /&gt;"; the text of each line
        /// is inserted as it is.
        /// </summary>
        public static string JoinAsLinesHtml(List<string> pData)
        {
            var lst = new List<string>();
            foreach (var line in pData)
            {
                if (line.HasValue())
                    lst.Add(line);
            }

            return string.Join("<br />", lst.ToArray());
        }

        public static string _Join(this List<string> pData, string joinChars)
        {
            return Join(pData, joinChars, false);
        }
        public static List<object> ToObjectList(List<string> data)
        {
            List<object> output = new List<object>();
            data.ForEach(p => { output.Add(p); });
            return output;
        }

        /// <summary>
        /// Blank entries are dropped unless includeBlankLines is set. Null entries that are kept
        /// are written as empty text by string.Join.
        /// </summary>
        public static string Join(this List<string> pData, string joinChars, bool includeBlankLines = false)
        {
            if (pData == null)
                return null;

            var lst = new List<string>();
            foreach (var line in pData)
            {
                if (line.HasValue())
                    lst.Add(line);
                else if (includeBlankLines)
                    lst.Add(line);
            }
            return string.Join(joinChars, lst.ToArray());
        }

        /// <summary>
        /// Wraps each value in single quotes and doubles any quotes inside it; null becomes ''. So
        /// O'Neil and null give 'O''Neil',''.
        /// </summary>
        public static String JoinSqlQuoted(List<String> pData, String joinChar = ",")
        {
            if (pData == null)
                return null;
            return string.Join(joinChar, pData.Select(x => "'" + (x ?? "").Replace("'", "''") + "'").ToArray());
        }

        public static string StripHtml(this string html)
        {
            if (string.IsNullOrEmpty(html))
                return string.Empty;

            // Removes each span from '<' to the next '>'. A '<' with no later '>' stays, and
            // entities such as &amp; are not decoded.
            return Regex.Replace(html, @"<[^>]*>", string.Empty);
        }

        public static string ToCSV(this List<int> lst)
        {
            if (lst == null)
                return null;
            return string.Join(",", lst.Select(p => p.ToString()).ToArray());
        }

        /// <summary>
        /// Skips null items but keeps empty ones, and does not quote values, so a comma inside a
        /// value becomes a separator when read back with SplitCsv.
        /// </summary>
        public static string ToCSV(this List<string> lst)
        {
            if (lst == null)
                return null;

            return string.Join(",", lst.Where(p => p != null).ToArray());
        }

        public static string WhiteSpaceTab(int depth)
        {
            return WhiteSpace(depth, "\t");
        }

        /// <summary>
        /// Repeats padChars depth times; a depth of zero or less gives "".
        /// </summary>
        public static string WhiteSpace(int depth, string padChars)
        {
            string s = "";
            for (int loop = 0; loop < depth; loop++)
            {
                s += padChars;
            }
            return s;
        }

        public static string ReplaceLFWithCRLF(String original)
        {
            // On Windows the first Replace also turns existing "\r\n" into "\r\r\n", and the
            // second collapses that back: "a\nb\r\nc" gives "a\r\nb\r\nc".
            return original.Replace("\n", Environment.NewLine).Replace("\r\r\n", Environment.NewLine);
        }

        /// <summary>
        /// Keeps the last count characters: ("abcdef", 2) gives "ef". A count at or above the
        /// length keeps the whole text, and null or a count of zero or less gives "".
        /// </summary>
        public static string TrimFromLeft(string s, int count)
        {
            string result = string.Empty;
            if (s != null && count > 0)
            {
                int subStart = s.Length - count;
                if (subStart > 0)
                    result = s.Substring(subStart, count);
                else
                    result = s;
            }

            return result;
        }

        /// <summary>
        /// Keeps the first count characters: ("abcdef", 2) gives "ab". A count at or above the
        /// length keeps the whole text, and null or a count of zero or less gives "".
        /// </summary>
        public static string TrimFromRight(string s, int count)
        {
            string result = string.Empty;
            if (s != null && count > 0)
            {
                if (s.Length > count)
                    result = s.Substring(0, count);
                else
                    result = s;
            }

            return result;
        }

        /// <summary>
        /// Search text for the matching closing bracket
        /// </summary>
        /// <param name="openingBracketIndex">1st character to start search from (i.e. the opening bracket)</param>
        /// <param name="searchText">Text to search in</param>
        /// <returns>Index of search character or -1 if not found. </returns>
        public static Int32 ClosingBracketPosition(Int32 openingBracketIndex, string searchText)
        {
            try
            {
                // The character at openingBracketIndex is not read; it counts as the first open
                // bracket. In "f(a(b)c)" starting at 1, the '(' at 3 makes two opens and the ')'
                // at 7 closes both, so the result is 7.
                Boolean k_matchFound = false;
                Int32 k_openBracketCount = 1;
                Int32 k_closedBracketCount = 0;
                Char k_workChar;

                Int32 k_workIndex = openingBracketIndex;
                while (k_matchFound == false)
                {
                    k_workIndex++;
                    k_workChar = searchText[k_workIndex];
                    if (k_workChar.ToString() == "(")
                        k_openBracketCount++;
                    if (k_workChar.ToString() == ")")
                    {
                        k_closedBracketCount++;
                        if (k_closedBracketCount == k_openBracketCount)
                            k_matchFound = true;
                    }
                }
                return k_workIndex;
            }
            catch (Exception)
            {
                // Running past the end without a match throws IndexOutOfRangeException and ends
                // here as -1.
                return -1;
            }
        }

        /// <summary>
        /// Upper-cases only the first character, using the current culture, and leaves the rest as
        /// it is; blank text is returned unchanged.
        /// </summary>
        public static String CapitiliseFirstLetter(string original)
        {
            if (original._NullOrEmpty())
                return original;
            return original[0].ToString().ToUpper() + original.Substring(1);
        }

        public static string ToTitleCase(string original)
        {
            return ToTitleCase(original, "en-US");
        }

        /// <summary>
        /// The text is lower-cased first because TextInfo.ToTitleCase leaves all-uppercase words
        /// alone, so "HELLO WORLD" would otherwise stay as it is. An unknown culture name throws
        /// CultureNotFoundException.
        /// </summary>
        public static string ToTitleCase(string original, string cultureName)
        {
            var cultureInfo = new CultureInfo(cultureName);
            var textInfo = cultureInfo.TextInfo;
            return textInfo.ToTitleCase(original.ToLower());
        }
        
        public static string ToSentenceCase(this string str)
        {
            // Every lowercase letter followed by an uppercase letter gets a space, and the
            // uppercase letter is lower-cased: "firstName" gives "first name", and "aBcD" gives "a
            // bc d". A leading capital stays.
            return Regex.Replace(str, "[a-z][A-Z]", m => m.Value[0].ToString() + " " + char.ToLower(m.Value[1]));
        }

        public static bool IsEmailAddress(this string email)
        {
            if (email == null)
                return false;
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static Dictionary<string, string> ParseCsvToDictionaryStringSting(this string str, bool includeBlanks)
        {
            return ParseStringToDictionary(str, includeBlanks, ',');
        }

        /// <summary>
        /// Each item is split on '=' and only the first two pieces are used, so "k=a=b" gives k →
        /// "a". Items without '=' and blank keys are skipped, and blank values are skipped unless
        /// includeBlanks is set. When a key repeats, the first one wins; keys are compared with the
        /// default case-sensitive comparer.
        /// </summary>
        public static Dictionary<string, string> ParseStringToDictionary(string str, bool includeBlanks, char majorParseChar)
        {
            var output = new Dictionary<string, string>();
            if (str.HasValue() == false)
                return output;

            var pairs = str.Split(majorParseChar).ToList();
            foreach (var item in pairs)
            {
                var minorSplit = item.Split('=');
                if (minorSplit.Count() < 2)
                    continue;
                var key = minorSplit[0].Trim();
                var value = minorSplit[1].Trim();
                if (key.HasValue() && (includeBlanks || value.HasValue()))
                    if (output.ContainsKey(key) == false)
                        output.Add(key, value);
            }
            return output;
        }

        /// <summary>
        /// Returns the trimmed value of the first "name=value" pair whose name matches paramName
        /// after trimming, ignoring case. A missing name gives null, and blank csvData is returned
        /// as it is.
        /// </summary>
        public static String ParseParamValue(string csvData, string paramName)
        {
            if (StringEx.Empty(csvData))
                return csvData;

            var pairs = csvData.Split(',').ToList();
            foreach (var item in pairs)
            {
                var parts = item.Split('=');
                if (parts.Count() >= 2)
                    if (paramName._SameTim(parts[0]))
                        return parts[1].Trim();
            }
            return null;
        }

        /// <summary>
        /// Keeps only items that int.TryParse reads, so "1, x, 3" gives 1 and 3; surrounding spaces
        /// are allowed by the parse.
        /// </summary>
        public static List<int> ParseCsvToListOfInt(string str)
        {
            if (str == null)
                return null;

            var output = new List<int>();
            var pairs = str.Split(',');
            foreach (var item in pairs)
            {
                int val;
                if (int.TryParse(item, out val))
                    output.Add(val);
            }
            return output;
        }

        /// <summary>
        /// Pairs come from ParseCsvToDictionaryStringSting without blanks, and each value goes
        /// through _Int, so a value that does not parse becomes 0.
        /// </summary>
        public static Dictionary<string, int> ParseCsvToDictionaryStringInt(string str)
        {
            var output = new Dictionary<string, int>();
            foreach (var item in ParseCsvToDictionaryStringSting(str, false))
            {
                output.Add(item.Key, item.Value._Int());
            }
            return output;
        }

        /// <summary>
        /// Scans for each match ignoring case and writes newValue literally in its place. The
        /// search goes on after the matched text, so inserted text is never scanned again: "aXbx"
        /// with "x" and "-" gives "a-b-".
        /// </summary>
        public static string ReplaceCaseInsensitive(this String str, String oldValue, String newValue)
        {
            if (str == null)
                return null;
            StringBuilder sb = new StringBuilder();

            int previousIndex = 0;
            int index = str.IndexOf(oldValue, StringComparison.InvariantCultureIgnoreCase);
            while (index != -1)
            {
                sb.Append(str.Substring(previousIndex, index - previousIndex));
                sb.Append(newValue);
                index += oldValue.Length;

                previousIndex = index;
                index = str.IndexOf(oldValue, index, StringComparison.InvariantCultureIgnoreCase);
            }
            sb.Append(str.Substring(previousIndex));

            return sb.ToString();
        }

        public static bool IsAlphaOnly(this string str)
        {
            return str.IsAlphaOnly(false);
        }

        /// <summary>
        /// Accepts only the ASCII letters A–Z and a–z, plus '_' if allowed; the + in the pattern
        /// makes empty text give false. The other pattern checks below follow the same rules.
        /// </summary>
        public static bool IsAlphaOnly(this string str, bool allowUnderscore)
        {
            if (allowUnderscore)
                return Regex.IsMatch(str, @"^[a-zA-Z_]+$");
            return Regex.IsMatch(str, @"^[a-zA-Z]+$");
        }

        public static bool IsAlphaOrDash(this string str)
        {
            return Regex.IsMatch(str, @"^[a-zA-Z-]+$");
        }

        public static bool IsAlphaNumeric(this string str)
        {
            return str.IsAlphaNumeric(false);
        }

        public static bool IsAlphaNumeric(this string str, bool allowUnderscore)
        {
            if (allowUnderscore)
                return Regex.IsMatch(str, @"^[a-zA-Z0-9_]+$");
            return Regex.IsMatch(str, @"^[a-zA-Z0-9]+$");
        }

        /// <summary>
        /// A count of zero or less gives "".
        /// </summary>
        public static string Repeat(this string str, int count)
        {
            StringBuilder sb = new StringBuilder();
            for (int loop = 1; loop <= count; loop++)
            {
                sb.Append(str);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Looks for afterWord followed by a space, ignoring case and anywhere in the text, even
        /// inside a longer word, and returns the next word up to the following space: "Order number
        /// 42 today" with "number" gives "42". A word at the end gives the trimmed rest of the
        /// text.
        /// </summary>
        public static string WordAfter(string str, string afterWord)
        {
            string searchPhrase = afterWord.Trim() + " ";

            int afterWordSearchFrom = str.IndexOf(searchPhrase, StringComparison.CurrentCultureIgnoreCase);
            if (afterWordSearchFrom == -1)
                return "";

            afterWordSearchFrom += searchPhrase.Length;
            var afterWordStopsAt = str.IndexOf(" ", afterWordSearchFrom + 1);
            if (afterWordStopsAt < afterWordSearchFrom)
                return str.Substring(afterWordSearchFrom).Trim();
            return str.Substring(afterWordSearchFrom, (afterWordStopsAt - afterWordSearchFrom)).Trim();
        }

        /// <summary>
        /// Keeps one "(caption: value)" tag inside the text. An existing tag, found ignoring case,
        /// is cut out through its next ')' and the new tag is placed where it was, so "Job (Ref: 1)
        /// done" with Ref and 2 gives "Job (Ref: 2) done". With no tag the new one is added at the
        /// end, and a null value removes the tag.
        /// </summary>
        public static string SetBracketedValue(string str, string caption, string value)
        {
            if (caption.Empty())
                return str;

            string findStr = "(" + caption + ":";

            int start = -1;
            if (str != null)
                start = str.IndexOf(findStr, StringComparison.OrdinalIgnoreCase);

            string prefix = str;
            string suffix = "";

            if (start >= 0)
            {
                prefix = str.Substring(0, start).Trim();
                int end = str.IndexOf(')', start);
                // If the tag has no ')', suffix stays "", so all text after the tag start is
                // dropped.
                if (end > 0)
                    suffix = str.Substring(end + 1).Trim();
            }
            if (value == null)
                return (prefix + " " + suffix).Trim();

            return (prefix + " (" + caption + ": " + value + ") " + suffix).Trim();
        }

        /// <summary>
        /// Runs HMAC-SHA256 with the UTF-8 bytes of txt as the key and the bytes of salt as the
        /// message, and returns the 32-byte hash as Base64.
        /// </summary>
        public static string CreateHashSignature(this string txt, string salt)
        {
            var hmac = new System.Security.Cryptography.HMACSHA256(System.Text.Encoding.UTF8.GetBytes(txt));
            return Convert.ToBase64String(hmac.ComputeHash(System.Text.Encoding.UTF8.GetBytes(salt)));
        }

        /// <summary>
        /// Turns the tick count into a DateTime counted from the first day of year 1, so DateTime
        /// format strings apply: 1 h 30 min with "HH:mm" gives "01:30". Whole days appear only
        /// through day or month tokens, and a negative TimeSpan throws in the DateTime constructor.
        /// </summary>
        public static string _ToString(this TimeSpan ts, string format)
        {
            DateTime defaultDate = new DateTime(ts.Ticks);
            return defaultDate.ToString(format);
        }

        public static string ReverseString(string s)
        {
            char[] arr = s.ToCharArray();
            System.Array.Reverse(arr);
            return new string(arr);
        }

        private const string alphabet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        /// <summary>
        /// Writes the value in base 34 with the most significant digit first; the stack gives the
        /// digits back in reverse order of the pushes. 34 gives "10" and 35 gives "11", while zero
        /// or a negative value gives "".
        /// </summary>
        public static string IntToAlpha(int value)
        {
            var result = new Stack<char>();

            while (value > 0)
            {
                var remainder = value % alphabet.Length;
                value = (value - remainder) / alphabet.Length;
                result.Push(alphabet[remainder]);
            }

            return new string(result.ToArray());
        }

        /// <summary>
        /// Reads base 34 from the last character backwards: "11" gives 1 + 1×34 = 35. Characters
        /// not in the alphabet, including lowercase letters, give -1 times their place value.
        /// </summary>
        public static int AlphaToInt(string s)
        {
            var result = 0;

            var power = 1;

            foreach (var c in ReverseString(s).ToArray())
            {
                var digitValue = alphabet.IndexOf(c);

                result += digitValue * power;

                power *= alphabet.Length;
            }

            return result;
        }

        /// <summary>
        /// A call with only one argument binds to the instance String.Contains, which is
        /// case-sensitive; this ignore-case version is used only when caseSensitive is passed.
        /// </summary>
        public static bool Contains(this string source, string toCheck, bool caseSensitive = false)
        {
            StringComparison comp = caseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase;
            return source.IndexOf(toCheck, comp) >= 0;
        }

        /// <summary>
        /// Encodes value×10+1 as nine zero-padded digits, reverses them and writes the result in
        /// base 34: 7 gives 71, then "000000071", then 170000000. The final 1 makes the reversed
        /// number start with a non-zero digit, so no digits are lost. For a negative value the
        /// minus sign ends up last and int.Parse throws.
        /// </summary>
        public static string IntToAlphaRandom(int value)
        {
            return IntToAlpha(int.Parse(ReverseString((value * 10 + 1).ToString("000000000"))));
        }

        /// <summary>
        /// Reverses IntToAlphaRandom: 170000000 padded and reversed gives 71, then (71 − 1) / 10
        /// gives 7.
        /// </summary>
        public static int AlphaToIntRandom(string s)
        {
            return (int.Parse(ReverseString(AlphaToInt(s).ToString("000000000"))) - 1) / 10;
        }

        public static string BuildUrl(this string baseUrl, string toAppend)
        {
            baseUrl = baseUrl.TrimEnd('/');
            if (toAppend == null || string.IsNullOrEmpty(toAppend.Trim()))
                return baseUrl;
            else
            {
                baseUrl += "/";
                toAppend = toAppend.TrimStart('/');
                return baseUrl + toAppend;
            }

        }

        /// <summary>
        /// Char.IsLetterOrDigit also accepts letters outside ASCII, so "Ä-1 b" gives "Ä1b"; spaces
        /// are removed.
        /// </summary>
        public static string ToAlphaNumeric(string str)
        {
            string cleanName = new string(Array.FindAll<Char>(str.ToCharArray(),
                                              (c => (Char.IsLetterOrDigit(c)))));
            return cleanName;
        }

        /// <summary>
        /// Keeps letters, digits, spaces and the allowed characters, then trims the result; null
        /// gives null.
        /// </summary>
        public static string ToAlphaNumericWithAllowedChars(this string str, params char[] allowedCharacters)
        {
            if (str == null)
                return null;
            string cleanName = new string(Array.FindAll<Char>(str.ToCharArray(),
                                              (c => (Char.IsLetterOrDigit(c) || c == ' ' || allowedCharacters.Contains(c)))));
            return cleanName.Trim();
        }

        public static string TrimToName(string str)
        {
            return ToAlphaNumericWithAllowedChars(str, new[] { ' ', '_' });
        }

        /// <summary>
        /// Returns the first non-blank argument as it is, untrimmed, or null if every argument is
        /// blank.
        /// </summary>
        public static string FirstWithValue(params string[] args)
        {
            foreach (var item in args)
            {
                if (item._HasValue())
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Keeps letters, digits and '-' only; spaces and underscores are removed.
        /// </summary>
        public static string ToCodeField(string str)
        {
            char[] validChars = new[] { '-' };
            string newStr = new string(Array.FindAll<Char>(str.ToCharArray(),
                                              (c => (Char.IsLetterOrDigit(c) || validChars.Contains(c)))));
            return newStr;
        }

        public static String ToHtml(this String source)
        {
            if (source == null)
                return null;
            // Only Environment.NewLine sequences are replaced, so on Windows a lone '\n' stays in
            // the text.
            return source.Replace(Environment.NewLine, "<br />");
        }

        public static String ToHtmlSmart(String source)
        {
            if (source == null)
                return null;
            // Any text that contains both '<' and '>' is taken as HTML and returned unchanged,
            // including plain text such as "a < b > c".
            if (source.Contains("<") && source.Contains(">"))
                return source;
            else
                return source.Replace(Environment.NewLine, "<br />");
        }

        public static Boolean IsUrl(this String url)
        {
            try
            {
                // Accepts any absolute, well-formed URI of any scheme; _IsValidUri limits the
                // scheme to http and https.
                return Uri.IsWellFormedUriString(url, UriKind.Absolute);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Trims the text, then shows only the first two characters and puts a '.' for each one
        /// after them: "secret" gives "se....". Text of three characters or fewer gives "??", and
        /// null or empty text is returned unchanged.
        /// </summary>
        public static string HidePassword(string txt)
        {
            if (string.IsNullOrEmpty(txt))
                return txt;
            txt = txt.Trim();
            var txtLen = txt.Length;
            if (txtLen <= 3)
                return "??";

            return StringEx._Left(txt, 2) + new string('.', txtLen - 2);
        }

        /// <summary>
        /// Remove characters until the 1st alpha char
        /// </summary>
        public static string TrimUntilChar(string txt)
        {
            // Uses the same loop as TrimLeadingNonLetter, but null and empty text are returned
            // directly.
            if (string.IsNullOrEmpty(txt))
                return txt;

            for (int loop = 0; loop < txt.Length; loop++)
            {
                if (char.IsLetter(txt, loop))
                    return txt.Substring(loop).Trim();
            }
            return txt;
        }

        public static Type TypeFromString(string s)
        {
            // Matches field type names ignoring case; "enum" maps to Int32, and "textarea" and
            // "html" map to String. Any other name throws an Exception that includes the name.
            switch (s.ToLower())
            {
                case "string": return typeof(String);
                case "int": return typeof(Int32);
                case "int?": return typeof(Int32?);
                case "decimal": return typeof(Decimal);
                case "decimal?": return typeof(Decimal?);
                case "bool": return typeof(Boolean);
                case "datetime": return typeof(DateTime);
                case "datetime?": return typeof(DateTime?);
                case "enum": return typeof(int);
                case "textarea": return typeof(String);
                case "html": return typeof(String);
                default: throw new Exception(string.Format("Unknown dataType {0}", s));
            }
        }

        public static bool IsIsoDate(this String str)
        {
            if (str == null)
                return false;

            //(1956-09-04)'
            string[] parts = str.Split('-');
            // Checks only the shape: three dash-separated parts, a four-character year that is not
            // tested for digits, a month from 1 to 12 and a day from 1 to 31. Days are not checked
            // against the month, so month 2 day 31 passes, and a trailing time part makes the day
            // read as 0 and fail.
            if (parts.Count() != 3)
                return false;

            if (parts[0].Length != 4)
                return false;

            int month = parts[1]._Int();
            if (month <= 0 || month > 12)
                return false;

            int day = parts[2]._Int();
            if (day <= 0 || day > 31)
                return false;

            return true;
        }
    }
}
