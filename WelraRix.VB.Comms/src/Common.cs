using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace WelraRix.VB.Comms
{
    /// <summary>
    /// The field-type codes and the query-text helpers that NxData, SqlData, NxEngine and
    /// SqlEngine share. Type codes: N whole number, S text, D date, C currency, B yes/no,
    /// Single single-precision number.
    /// </summary>
    public class Common
    {
        public Type TypeN { get { return typeof(int); } }
        public Type TypeS { get { return typeof(string); } }
        public Type TypeD { get { return typeof(DateTime); } }
        public Type TypeC { get { return typeof(decimal); } }
        public Type TypeB { get { return typeof(bool); } }
        public Type TypeSingle { get { return typeof(float); } }

        /// <summary>
        /// Splits "Name=Type" pairs, separated by commas, into a collection keyed by name.
        /// </summary>
        public NameValueCollection SplitNVP(params string[] vPairs)
        {
            var items = new NameValueCollection();
            foreach (string text in vPairs)
            {
                foreach (string pair in (text ?? "").Split(','))
                {
                    if (pair.Trim().Length == 0)
                    {
                        continue;
                    }
                    int pos = pair.IndexOf('=');
                    if (pos < 0)
                    {
                        items.Add(pair.Trim(), "");
                    }
                    else
                    {
                        items.Add(pair.Substring(0, pos).Trim(), pair.Substring(pos + 1).Trim());
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// The column type for a type code; null for a code that is not known.
        /// </summary>
        public Type VarType(string vTypeCode)
        {
            string code = (vTypeCode ?? "").Trim().ToUpper();
            switch (code)
            {
                case "N":
                    return TypeN;
                case "S":
                    return TypeS;
                case "D":
                    return TypeD;
                case "C":
                    return TypeC;
                case "B":
                    return TypeB;
                case "SINGLE":
                    return TypeSingle;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The field list between SELECT and FROM, for example "Top 10 A, B"; "*" when the text has
        /// no SELECT ... FROM.
        /// </summary>
        public string GetFieldsFromQuery(string vSQL)
        {
            Match match = Regex.Match(vSQL ?? "", @"^\s*select\s+(.*?)\s+from\s", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!match.Success)
            {
                return "*";
            }
            return match.Groups[1].Value.Trim();
        }

        /// <summary>
        /// The first table named after FROM, without square brackets; "" when there is none.
        /// </summary>
        public string GetTableNameFromQuery(string vSQL)
        {
            Match match = Regex.Match(vSQL ?? "", @"\sfrom\s+([^\s,;()]+)", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return "";
            }
            return match.Groups[1].Value.Replace("[", "").Replace("]", "");
        }
    }
}
