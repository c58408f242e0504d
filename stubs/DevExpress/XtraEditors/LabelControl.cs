// Stand-in for DevExpress.XtraEditors (not served here): LabelControl (a Label with appearance, a line beside
// the text and simple HTML: <b>, <i>, <br> and <href=...>links</href> that raise HyperlinkClick), PanelControl,
// XtraScrollableControl and HtmlContentPopup.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class LabelControlImageOptions : ImageOptions
    {
    }

    /// <summary>
    /// Built on the WinForms Label, so its sizing, padding and painting follow that control, while
    /// DevExpress builds LabelControl on its own editor base.
    /// </summary>
    public class LabelControl : Label
    {
        private static readonly Regex LinkTag = new Regex(@"<href\s*=\s*['""]?([^'"">]*)['""]?\s*>(.*?)</href>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex AnyTag = new Regex(@"<[^>]+>");
        private static readonly Regex BreakTag = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase);
        private LabelAutoSizeMode autoSizeMode;
        private bool lineVisible;
        private bool allowHtmlString;
        private string rawText = "";
        private string firstLink;
        private BorderStyles borderStyle;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Neither this nor AppearanceHovered is ever applied in this stub, unlike DevExpress,
        /// which uses them while the label is disabled or under the mouse.
        /// </summary>
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public LabelControlImageOptions ImageOptions { get; } = new LabelControlImageOptions();
        /// <summary>
        /// Only kept: no appearance or border is taken from the controller here, unlike DevExpress.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public LineLocation LineLocation { get; set; }
        public Color LineColor { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        /// <summary>
        /// Neither this nor ImageAlignToText is read in this stub; the image is placed by
        /// ImageOptions.Alignment alone, while DevExpress positions it against the text with these.
        /// </summary>
        public int IndentBetweenImageAndText { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }

        public event HyperlinkClickEventHandler HyperlinkClick;

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                if (value == LabelAutoSizeMode.Vertical)
                {
                    FitHeight();
                }
            }
        }

        public bool LineVisible
        {
            get { return lineVisible; }
            set { lineVisible = value; Invalidate(); }
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder || value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public bool AllowHtmlString
        {
            get { return allowHtmlString; }
            set { allowHtmlString = value; Text = rawText; }
        }

        public new string Text
        {
            get { return rawText; }
            set
            {
                rawText = value ?? "";
                base.Text = allowHtmlString ? ToPlainText(rawText) : rawText;
                if (autoSizeMode == LabelAutoSizeMode.Vertical)
                {
                    FitHeight();
                }
            }
        }

        // Strips the markup, keeping a link's text and remembering the first link's target.
        private string ToPlainText(string html)
        {
            firstLink = null;
            Match m = LinkTag.Match(html);
            if (m.Success)
            {
                firstLink = m.Groups[1].Value;
            }
            // Only links and breaks are honoured; other tags such as color, size or underline are
            // dropped and their text shown plain, where DevExpress renders them.
            string text = LinkTag.Replace(html, "$2");
            text = BreakTag.Replace(text, Environment.NewLine);
            text = AnyTag.Replace(text, "");
            return System.Net.WebUtility.HtmlDecode(text);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (allowHtmlString && firstLink != null)
            {
                // A click anywhere on the label raises the event with the first link's target,
                // whereas DevExpress raises it only for a click on a link's own text, with that
                // link's target.
                HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs(firstLink, base.Text));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = allowHtmlString && firstLink != null ? Cursors.Hand : Cursors.Default;
        }

        private void ApplyAppearance()
        {
            if (Appearance.Options.UseFont)
            {
                Font = Appearance.Font;
            }
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty)
            {
                ForeColor = Appearance.ForeColor;
            }
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty)
            {
                BackColor = Appearance.BackColor;
            }
            if (Appearance.Options.UseImage && Appearance.Image != null)
            {
                Image = Appearance.Image;
            }
            if (Appearance.Options.UseTextOptions)
            {
                TextAlign = Appearance.TextOptions.GetContentAlignment();
            }
        }

        private void FitHeight()
        {
            if (Width > 0)
            {
                Size pref = GetPreferredSize(new Size(Width, 0));
                Height = pref.Height;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A layout control gives the label its item's size; fitting it again would fight that
            // layout without end.
            if (autoSizeMode == LabelAutoSizeMode.Vertical && !(Parent is DevExpress.XtraLayout.LayoutControl))
            {
                FitHeight();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ImageOptions.Image != null && Image != ImageOptions.Image)
            {
                Image = ImageOptions.Image;
                ImageAlign = ImageOptions.Alignment == 0 ? ContentAlignment.MiddleLeft : ImageOptions.Alignment;
            }
            base.OnPaint(e);
            // Mono's Label leaves out a line that its padded height holds no more than just, where a
            // DevExpress label draws it in the height there is.
            if (!AutoSize && base.Text.Length > 0 && ClientSize.Height - Padding.Vertical <= Font.Height)
            {
                var a = (int)TextAlign;
                var flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter
                    | ((a & 0x444) != 0 ? TextFormatFlags.Right : (a & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                var r = new Rectangle(Padding.Left, 0, ClientSize.Width - Padding.Horizontal, ClientSize.Height);
                TextRenderer.DrawText(e.Graphics, base.Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, flags);
            }
            if (!lineVisible)
            {
                return;
            }
            Color c = LineColor.IsEmpty ? SystemColors.ControlDark : LineColor;
            using (var pen = new Pen(c))
            {
                Size textSize = TextRenderer.MeasureText(base.Text, Font);
                if (LineOrientation == LabelLineOrientation.Vertical)
                {
                    int x = Width / 2;
                    e.Graphics.DrawLine(pen, x, 0, x, Height);
                    return;
                }
                int y = LineLocation == LineLocation.Bottom ? Height - 1 : LineLocation == LineLocation.Top ? 0 : Height / 2;
                int start = LineLocation == LineLocation.Center || LineLocation == LineLocation.Default ? Math.Min(Width, textSize.Width + 4) : 0;
                e.Graphics.DrawLine(pen, start, y, Width, y);
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }

    // A popup the designer attaches to a form to show HTML templates; here it keeps its settings only.
    public class HtmlContentPopup : Component, ISupportInitialize
    {
        public HtmlContentPopup()
        {
        }

        public HtmlContentPopup(IContainer container)
        {
            container?.Add(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
