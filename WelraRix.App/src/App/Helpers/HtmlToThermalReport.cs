/*
 * Converts an HTML document into an ESC/POS command stream for a thermal receipt printer, held as
 * a string. The body's child nodes are walked recursively. Text nodes are whitespace-collapsed and
 * appended, known elements wrap their children in printer control codes, and HTML comments such as
 * <!--CUT--> or <!--DRAWER1--> act as printer instructions. Output accumulates in one
 * StringBuilder that ToString reads back, and the current alignment carries over between nodes.
 * After <!--END-->, every later node is ignored, including on further calls to the same instance.
 */
using HtmlAgilityPack;
using WelraRix.App;
using WelraRix.Base.Extensions;
using WelraRix.Definitions;
using System;
using System.Drawing;
using System.Text;

namespace WelraRix.App.Helpers
{
    public class HtmlToThermalReport
    {
        // https://reference.epson-biz.com/modules/ref_escpos/index.php
        // https://escpos.readthedocs.io/en/latest/
        char SOH = (char)0X01;
        char NUL = (char)0X00;
        char STX = (char)0X02;
        char DLE = (char)0X10;
        char GS = (char)0X1D;
        char ESC = (char)0X1B;
        char FS = (char)0X1C;

        enum JustificationE { Left, Centre, Right };

        StringBuilder _stringBuilder = new StringBuilder();
        /// <summary>
        /// Set by &lt;!--END--&gt; and never reset, so the instance adds nothing more once it is
        /// set.
        /// </summary>
        bool _reportComplete;
        /// <summary>
        /// Tracks the last justification chosen by a comment; text nodes are trimmed whenever it is
        /// not Left. It starts as Left, the enum default.
        /// </summary>
        JustificationE TextAlign;

        public override string ToString()
        {
            return _stringBuilder.ToString();
        }
        /// <summary>
        /// Parses and converts in one step. The parameterless constructor lets a caller run the
        /// steps separately or use ThermalCut on its own.
        /// </summary>
        public HtmlToThermalReport(string html)
        {
            HtmlBodyNodeToThermalReport(GetBodyNodeFromHtmlString(html));
        }
        public HtmlToThermalReport()
        {
        }

        public HtmlNode GetBodyNodeFromHtmlString(string html)
        {
            // Load HTML
            HtmlDocument document = new HtmlDocument();
            // OptionFixNestedTags lets HtmlAgilityPack repair badly nested tags, so the node tree
            // follows the intended structure.
            document.OptionFixNestedTags = true;
            document.LoadHtml(html);
            // Returns null when the markup has no body element, which HtmlBodyNodeToThermalReport
            // treats as nothing to print.
            if (document.DocumentNode != null)
                return document.DocumentNode.SelectSingleNode("//body");
            return null;
        }

        public void HtmlBodyNodeToThermalReport(HtmlNode bodyNode)
        {
            if (bodyNode != null)
            {
                // main loop
                foreach (HtmlNode node in bodyNode.ChildNodes)
                {
                    ProcessNode(node);
                }
            }
        }

        private void ProcessNode(HtmlNode node)
        {
            // Checked at every node, so <!--END--> stops later siblings and descendants. Enclosing
            // elements still append their closing codes after their child loop finishes.
            if (_reportComplete) return;
            if (node.NodeType == HtmlNodeType.Text)
            {
                // Line breaks are dropped and runs of spaces collapse to one, so layout comes from
                // br, headings and comments rather than source formatting. &nbsp; becomes a space
                // only after collapsing, so it survives. For example, "&nbsp;Total" stays " Total"
                // under Left but is trimmed to "Total" when centred or right-aligned.
                string txt = node.InnerText.Replace("\r", "").Replace("\n", "");
                // remove redundant spaces
                txt = string.Join(" ", txt.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                // replace special characters
                txt = HtmlEntity.DeEntitize(txt.Replace("&nbsp;", " "));
                if (TextAlign != JustificationE.Left)
                    txt = txt.Trim();
                _stringBuilder.Append(txt);
            }
            else if (node.NodeType == HtmlNodeType.Element)
            {
                string before = "";
                string after = "";
                bool skipChildren = false;
                // Unlisted elements such as p or div add no codes, but their children are still
                // processed. Script and code print none of their children, and style returns
                // before anything is appended.
                switch (node.Name.ToLower())
                {
                    case "br":
                        before = Environment.NewLine;
                        break;
                    case "h1":
                    case "h2":
                        // Headings set a larger character size before their content, then restore
                        // normal size and add a new line after it.
                        before = EnlargeFontString(3);
                        after = EnlargeFontString(0) + Environment.NewLine;
                        break;
                    case "h3":
                    case "h4":
                        before = EnlargeFontString(2);
                        after = EnlargeFontString(0) + Environment.NewLine;
                        break;
                    case "h5":
                    case "h6":
                        before = EnlargeFontString(1);
                        after = EnlargeFontString(0) + Environment.NewLine;
                        break;
                    case "strong":
                        // Strong and b wrap their text in the on (SOH) and off (NUL) forms of two
                        // different emphasis commands, ESC E and ESC G. The u element does the
                        // same with ESC -.
                        before = ESC.ToString() + "E" + SOH.ToString();
                        after = ESC.ToString() + "E" + NUL.ToString();
                        break;
                    case "b":
                        before = ESC.ToString() + "G" + SOH.ToString();
                        after = ESC.ToString() + "G" + NUL.ToString();
                        break;
                    case "u":
                        before = ESC.ToString() + "-" + SOH.ToString();
                        after = ESC.ToString() + "-" + NUL.ToString();
                        break;
                    case "small":
                        before = ShrinkFontString(1);
                        after = ShrinkFontString(0);
                        break;
                    case "script":
                        skipChildren = true;
                        break;
                    case "code":
                        // Print barcode
                        skipChildren = true;
                        // The barcode data is the raw InnerText, with none of the whitespace
                        // cleanup applied to text nodes.
                        PrintBarCode(node.InnerText);
                        break;
                    case "style":
                        return;
                }
                if (!skipChildren)
                {
                    _stringBuilder.Append(before);
                    // Process children before add closing tag
                    foreach (HtmlNode n in node.ChildNodes)
                    {
                        ProcessNode(n);
                    }
                    _stringBuilder.Append(after);
                }
            }
            else if (node.NodeType == HtmlNodeType.Comment)
            {
                // User defined instructions
                string s = node.InnerHtml;
                // A comment node's InnerHtml includes its <!-- --> delimiters, so each instruction
                // is compared as the whole comment markup. Comments that match nothing print
                // nothing.
                if (s._SameTim("<!--CUT-->", false))
                {
                    _stringBuilder.Append(ThermalCut());
                }
                else if (s._SameTim("<!--IMAGE-->", false) || s._SameTim("<!--IMAGE1-->", false))
                {
                    _stringBuilder.Append(ThermalStoredImage(1));
                }
                else if (s._SameTim("<!--IMAGE2-->", false))
                {
                    _stringBuilder.Append(ThermalStoredImage(2));
                }
                else if (s._SameTim("<!--IMAGE3-->", false))
                {
                    _stringBuilder.Append(ThermalStoredImage(3));
                }
                else if (s._SameTim("<!--LEFT-->", false))
                {
                    _stringBuilder.Append(SetTextAlign(JustificationE.Left));
                }
                else if (s._SameTim("<!--CENTRE-->", false) || s._SameTim("<!--CENTER-->", false))
                {
                    _stringBuilder.Append(SetTextAlign(JustificationE.Centre));
                }
                else if (s._SameTim("<!--RIGHT-->", false))
                {
                    _stringBuilder.Append(SetTextAlign(JustificationE.Right));
                }
                else if (s._SameTim("<!--LINE-->", false))
                {
                    _stringBuilder.Append(NewLine(1));
                }
                else if (s._SameTim("<!--Font0-->", false))
                {
                    _stringBuilder.Append(Font(0));
                }
                else if (s._SameTim("<!--Font1-->", false))
                {
                    _stringBuilder.Append(Font(1));
                }
                else if (s._SameTim("<!--Font2-->", false))
                {
                    _stringBuilder.Append(Font(2));
                }
                else if (s._SameTim("<!--Font3-->", false))
                {
                    _stringBuilder.Append(Font(3));
                }
                else if (s._SameTim("<!--Font4-->", false))
                {
                    _stringBuilder.Append(Font(4));
                }
                else if (s._SameTim("<!--DRAWER-->", false))
                {
                    // The machine's CashDrawer setting picks the drawer. Only a value that comes
                    // out as 1 or 2 produces a drawer command; anything else emits nothing.
                    int drawer = StringEx.NumbersOnly(App.Session.SettingsMachine.CashDrawer)._Int();
                    if (drawer == 1 || drawer == 2)
                        _stringBuilder.Append(OpenDrawer(drawer));
                }
                else if (s._SameTim("<!--DRAWER1-->", false))
                {
                    _stringBuilder.Append(OpenDrawer(1));
                }
                else if (s._SameTim("<!--DRAWER2-->", false))
                {
                    _stringBuilder.Append(OpenDrawer(2));
                }
                else if (s._SameTim("<!--RESET-->", false))
                {
                    _stringBuilder.Append(Reset());
                }
                else if (s._SameTim("<!--END-->", false))
                {
                    // Only sets the flag; no codes are added.
                    _reportComplete = true;
                }
            }
        }
        private string NewLine(int count)
        {
            // Count is sent as a single raw byte; <!--LINE--> passes 1.
            return ESC.ToString() + "d" + ((char)count).ToString();
        }

        private string SetTextAlign(JustificationE align)
        {
            // The field is updated as well as the returned codes, because ProcessNode uses it to
            // decide whether to trim text.
            TextAlign = align;
            switch (align)
            {
                case JustificationE.Centre:
                    // Each justification code is preceded by a line break, since ESC/POS applies
                    // justification from the start of a line.
                    return Environment.NewLine + ESC.ToString() + "a" + SOH.ToString();
                case JustificationE.Right:
                    return Environment.NewLine + ESC.ToString() + "a" + STX.ToString();
            }
            return Environment.NewLine + ESC.ToString() + "a" + NUL.ToString();
        }

        private string ShrinkFontString(int pScale)
        {
            return ESC.ToString() + "M" + ((char)pScale).ToString();
        }
        private string EnlargeFontString(int pScale)
        {
            // GsSetFontScale
            int n = pScale + (16 * pScale);
            return GS.ToString() + "!" + ((char)n).ToString();
        }

        private string Reset()
        {
            return ESC.ToString() + "@";
        }

        private string Font(int id)
        {
            string s = "";
            // Ids outside 0 to 4 return an empty string, so an unknown font comment does nothing.
            if (id == 0) s = ESC.ToString() + "!" + NUL.ToString();
            else if (id == 1) s = ESC.ToString() + "!" + SOH.ToString();
            else if (id == 2) s = ESC.ToString() + "!" + DLE.ToString();
            else if (id == 3) s = ESC.ToString() + "! ";
            else if (id == 4) s = ESC.ToString() + "!0";
            return s;
        }

        public string ThermalCut()
        {
            return GS.ToString() + "VB" + NUL.ToString();
        }

        private string ThermalStoredImage(int pImageID)
        {
            // Print stored image (use image configuration software to add images)
            string s = ESC.ToString() + "a" + SOH.ToString();
            s = s + FS.ToString() + "p" + ((char)pImageID).ToString() + NUL.ToString();
            s = s + ESC.ToString() + "a" + NUL.ToString();
            return s;
        }

        private string OpenDrawer(int id)
        {
            // Ids of 1 or less use the NUL pin parameter; anything higher uses SOH.
            if (id <= 1)
                return ESC.ToString() + "p" + NUL.ToString() + "d" + "\r\n";
            else
                return ESC.ToString() + "p" + SOH.ToString() + "d" + "\r\n";
        }

        private void PrintBarCode(string txt)
        {
            int l = txt.Length;
            // Print Barcode
            string s = ESC.ToString() + "a" + SOH.ToString(); // align centre
            // The barcode is centred, its height, width, text font and HRI position are set, and
            // justification returns to left at the end.
            s = s + GS.ToString() + "hP"; // height
            s = s + GS.ToString() + "w" + "\u0002"; // width
            s = s + GS.ToString() + "f" + "\0"; // font
            s = s + GS.ToString() + "H" + "\u0002";  // HRI
            // GS k takes the data length as a single byte, then the data itself.
            s = s + GS.ToString() + "k" + "H" + ((char)l).ToString() + txt;
            s = s + ESC.ToString() + "a" + NUL.ToString(); // align left
            _stringBuilder.Append(s);
        }
    }
}
