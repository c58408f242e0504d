// Part of the WebView2 stand-in (the Windows-only Edge runtime): turns a page's HTML into the text
// it shows, with HtmlAgilityPack; block elements start new lines, table cells are tab-separated.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace Microsoft.Web.WebView2.Core
{
    internal static class HtmlText
    {
        /// <summary>
        /// Script elements are dropped rather than run as in WebView2, so text that a script would
        /// write never shows.
        /// </summary>
        private static readonly HashSet<string> Hidden = new HashSet<string>() { "head", "script", "style", "noscript", "template" };

        private static readonly HashSet<string> Lines = new HashSet<string>()
        {
            "div", "tr", "li", "dt", "dd", "section", "article", "header", "footer", "nav", "form", "fieldset", "address", "center", "caption"
        };

        // These stand apart with a blank line before and after.
        private static readonly HashSet<string> Paragraphs = new HashSet<string>()
        {
            "p", "ul", "ol", "dl", "table", "h1", "h2", "h3", "h4", "h5", "h6", "hr", "pre", "blockquote"
        };

        public static string ToPlainText(string html)
        {
            var document = new HtmlDocument();
            document.LoadHtml(html ?? "");
            var text = new StringBuilder();
            Append(document.DocumentNode, text, false);

            // Trim each line and keep at most one blank line between paragraphs.
            var result = new StringBuilder();
            bool blank = true;
            foreach (var raw in text.ToString().Split('\n'))
            {
                string line = raw.TrimEnd().TrimStart(' ');
                if (line.Length == 0)
                {
                    if (!blank) result.Append('\n');
                    blank = true;
                    continue;
                }
                result.Append(line).Append('\n');
                blank = false;
            }
            return result.ToString().TrimEnd('\n');
        }

        private static void Append(HtmlNode node, StringBuilder text, bool preformatted)
        {
            switch (node.NodeType)
            {
                case HtmlNodeType.Comment:
                    return;
                case HtmlNodeType.Text:
                    string value = HtmlEntity.DeEntitize(((HtmlTextNode)node).Text);
                    text.Append(preformatted ? value.Replace("\r\n", "\n") : Regex.Replace(value, @"\s+", " "));
                    return;
            }

            string name = node.Name.ToLowerInvariant();
            if (Hidden.Contains(name)) return;
            if (name == "br")
            {
                text.Append('\n');
                return;
            }

            bool paragraph = Paragraphs.Contains(name);
            bool line = Lines.Contains(name);
            if (paragraph || line) EndLine(text, paragraph);
            if (name == "li") text.Append("- ");
            if (name == "hr") text.Append("----------------------------------------");
            if (name == "img")
            {
                // An image shows only as its alt text in brackets, such as [Logo], and as nothing
                // when it has no alt.
                string alt = node.GetAttributeValue("alt", "");
                if (alt.Length > 0) text.Append('[').Append(HtmlEntity.DeEntitize(alt)).Append(']');
            }
            if (name == "input" || name == "textarea")
            {
                string value = name == "input" ? node.GetAttributeValue("value", "") : node.InnerText;
                string type = node.GetAttributeValue("type", "text").ToLowerInvariant();
                // A form field shows as its value in brackets, an input of type hidden shows
                // nothing, and a textarea's text is not walked a second time.
                if (type != "hidden") text.Append('[').Append(HtmlEntity.DeEntitize(value)).Append("] ");
                if (name == "textarea") return;
            }

            foreach (var child in node.ChildNodes)
            {
                Append(child, text, preformatted || name == "pre");
            }

            if (name == "td" || name == "th") text.Append('\t');
            if (paragraph || line) EndLine(text, paragraph);
        }

        /// <summary>
        /// Ends the current line unless it is already ended; with blank, leaves an empty line too.
        /// </summary>
        private static void EndLine(StringBuilder text, bool blank)
        {
            while (text.Length > 0 && text[text.Length - 1] == ' ') text.Length--;
            if (text.Length == 0) return;
            if (text[text.Length - 1] != '\n') text.Append('\n');
            if (blank && (text.Length < 2 || text[text.Length - 2] != '\n')) text.Append('\n');
        }
    }
}
