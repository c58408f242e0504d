using DevExpress.XtraEditors;

namespace WelraRix.App.UiControls
{
    /// <summary>
    /// CheckEdit that can highlight itself while it has the focus.
    /// </summary>
    public class CheckBoxEx : CheckEdit
    {
        private readonly FocusHighlighter _highlighter;

        public CheckBoxEx()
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
