using DevExpress.XtraEditors;
using System.Collections;

namespace WelraRix.App.UiControls
{
    /// <summary>
    /// ComboBoxEdit that fills its list in one call and can highlight itself while focused.
    /// </summary>
    public class ComboBoxEx : ComboBoxEdit
    {
        private readonly FocusHighlighter _highlighter;

        public ComboBoxEx()
        {
            this._highlighter = new FocusHighlighter(this);
        }

        public bool HighlightIfFocused
        {
            get { return this._highlighter.Enabled; }
            set { this._highlighter.Enabled = value; }
        }

        /// <summary>
        /// Replaces the list with items; the current value stays as typed.
        /// </summary>
        public void _SetItems(IEnumerable items)
        {
            this.Properties.Items.Clear();
            if (items == null)
                return;
            foreach (object item in items)
                this.Properties.Items.Add(item);
        }
    }
}
