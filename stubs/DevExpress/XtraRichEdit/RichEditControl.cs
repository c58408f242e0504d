// Stand-in for DevExpress.XtraRichEdit (not served here): RichEditControl over a WinForms RichTextBox.
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType
    {
        PrintLayout,
        Draft,
        Simple
    }

    public enum DocumentLayoutUnit
    {
        Document,
        Twip,
        Pixel
    }

    public enum RichEditRulerVisibility
    {
        Auto,
        Visible,
        Hidden
    }

    public enum RichEditScrollbarVisibility
    {
        Auto,
        Visible,
        Hidden
    }

    public class RulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class ScrollbarOptions
    {
        internal event System.EventHandler Changed;

        private RichEditScrollbarVisibility visibility;

        public RichEditScrollbarVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Changed?.Invoke(this, System.EventArgs.Empty); }
        }
    }

    public class RichEditControlOptions
    {
        /// <summary>
        /// The ruler options are only stored and no ruler is drawn. The real control shows rulers
        /// in its PrintLayout view.
        /// </summary>
        public RulerOptions HorizontalRuler { get; } = new RulerOptions();
        public RulerOptions VerticalRuler { get; } = new RulerOptions();
        public ScrollbarOptions HorizontalScrollbar { get; } = new ScrollbarOptions();
        public ScrollbarOptions VerticalScrollbar { get; } = new ScrollbarOptions();
    }

    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            Options.HorizontalScrollbar.Changed += (s, e) => ApplyScrollBars();
            Options.VerticalScrollbar.Changed += (s, e) => ApplyScrollBars();
        }

        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        /// <summary>
        /// Both are only stored: the box always shows plain flowing text, where the real control
        /// lays out pages in PrintLayout view.
        /// </summary>
        public RichEditViewType ActiveViewType { get; set; }
        public DocumentLayoutUnit LayoutUnit { get; set; }

        public string RtfText
        {
            get { return Rtf; }
            set { Rtf = value; }
        }

        private void ApplyScrollBars()
        {
            bool h = Options.HorizontalScrollbar.Visibility != RichEditScrollbarVisibility.Hidden;
            bool v = Options.VerticalScrollbar.Visibility != RichEditScrollbarVisibility.Hidden;
            // Visible acts like Auto here, since RichTextBoxScrollBars.Both shows a bar only when
            // the text needs it. The real control keeps a Visible bar always shown.
            ScrollBars = h && v ? RichTextBoxScrollBars.Both : h ? RichTextBoxScrollBars.Horizontal : v ? RichTextBoxScrollBars.Vertical : RichTextBoxScrollBars.None;
        }
    }
}
