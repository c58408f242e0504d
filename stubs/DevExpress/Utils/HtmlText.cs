// Stand-in for DevExpress.Utils (not served here): the plain text of a caption written in the HTML-like markup
// (<b>, <size=+2>, <br>, &nbsp;) that captions allowing HTML use.
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace DevExpress.Utils
{
    internal static class HtmlText
    {
        private static readonly Regex BreakTag = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase);
        private static readonly Regex AnyTag = new Regex(@"<[^>]+>");

        public static string ToPlain(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return html ?? "";
            }
            string text = BreakTag.Replace(html, Environment.NewLine);
            return WebUtility.HtmlDecode(AnyTag.Replace(text, ""));
        }
    }
}
