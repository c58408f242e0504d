using DevExpress.XtraEditors;

namespace WelraRix.App.UiControls
{
    /// <summary>
    /// MemoEdit that can highlight itself while it has the focus.
    /// </summary>
    public class MemoEx : MemoEdit
    {
        private readonly FocusHighlighter _highlighter;

        public MemoEx()
        {
            this._highlighter = new FocusHighlighter(this);
        }

        public bool HighlightIfFocused
        {
            get { return this._highlighter.Enabled; }
            set { this._highlighter.Enabled = value; }
        }
    }
}
