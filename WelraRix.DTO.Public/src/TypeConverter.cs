/*
 * Converts between DateTime values and the text form used in XML payloads. ToXML writes date-only
 * text for values at midnight and a date-and-time text otherwise. The parsing methods turn missing
 * text into null where the target type allows it and hand all other text to DateTime.Parse.
 */
namespace WelraRix.DTO.Public
{
    using System;

    public static class TypeConverter
    {
        /// <summary>
        /// A null value gives an empty string; a value whose time of day is exactly midnight gives
        /// only "yyyy-MM-dd"; any other gives "yyyy-MM-dd H:mm:ss", where "H" is a 24-hour hour
        /// without a leading zero, so 9:05:03 writes "9:05:03".
        /// </summary>
        public static string ToXML(DateTime? dateTime)
        {
            if (!dateTime.HasValue)
            {
                return "";
            }
            else
            {
                DateTime lDateTime = (DateTime)dateTime;
                if (lDateTime == lDateTime.Date)
                {
                    return ((DateTime)dateTime).ToString("yyyy-MM-dd");
                }
                else
                {
                    return ((DateTime)dateTime).ToString("yyyy-MM-dd H:mm:ss");
                }
            }
        }

        /// <summary>
        /// Returns null for null, empty or whitespace-only text; other text goes to DateTime.Parse,
        /// which uses the current culture and throws FormatException if the text does not parse.
        /// </summary>
        public static DateTime? ToDateTime(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }
            // Catches whitespace-only text, which the first check lets through.
            if (string.IsNullOrEmpty(xml.Trim()))
            {
                return null;
            }
            return DateTime.Parse(xml);
        }

        /// <summary>
        /// The parsed value is handed back through the out parameter.
        /// </summary>
        public static void ToValue(string xml, out DateTime dateTime)
        {
            // No empty check here: null text throws ArgumentNullException and empty text throws
            // FormatException.
            dateTime = DateTime.Parse(xml);
        }

        /// <summary>
        /// Only null or empty text gives null; whitespace-only text still goes to DateTime.Parse
        /// and throws, unlike ToDateTime.
        /// </summary>
        public static void ToValue(string xml, out DateTime? dateTime)
        {
            if (string.IsNullOrEmpty(xml))
            {
                dateTime = null;
            }
            else
            {
                dateTime = DateTime.Parse(xml);
            }
        }
    }
}
