using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace WelraRix.App.UiControls
{
    /// <summary>
    /// The screens' text box: a ButtonEdit that selects its text on entry (Select_Style) or edits
    /// a currency amount (Currency), highlights itself while focused unless _NoHighLight, steps
    /// its number on its Up and Down buttons, and raises _EnterKeyPress when Enter is pressed in it.
    /// </summary>
    public class TextEx : ButtonEdit
    {
        public enum StyleE
        {
            Select_Style,
            Currency
        }

        private readonly FocusHighlighter _highlighter;
        private StyleE _style = StyleE.Select_Style;

        public TextEx()
        {
            this._highlighter = new FocusHighlighter(this);
            this._highlighter.Enabled = true;
            this.Enter += this.TextEx_Enter;
            this.ButtonClick += this.TextEx_ButtonClick;
        }

        public event EventHandler _EnterKeyPress;

        public bool _NoHighLight
        {
            get { return !this._highlighter.Enabled; }
            set { this._highlighter.Enabled = !value; }
        }

        public StyleE _SetStyle
        {
            get { return this._style; }
            set
            {
                this._style = value;
                if (value == StyleE.Currency)
                {
                    this.Properties.Mask.MaskType = MaskType.Numeric;
                    this.Properties.Mask.EditMask = "c";
                    this.Properties.Mask.UseMaskAsDisplayFormat = true;
                }
            }
        }

        /// <summary>
        /// The text read as a number (currency symbols and separators allowed); 0 when it is none.
        /// </summary>
        public decimal Value
        {
            get
            {
                object value = this.EditValue;
                if (value == null)
                    return 0m;
                if (value is decimal)
                    return (decimal)value;
                if (value is IConvertible && !(value is string))
                    return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                decimal result;
                if (decimal.TryParse(value.ToString(), NumberStyles.Currency, CultureInfo.CurrentCulture, out result))
                    return result;
                return 0m;
            }
            set { this.EditValue = value; }
        }

        private void TextEx_Enter(object sender, EventArgs e)
        {
            if (this._style == StyleE.Select_Style || this._style == StyleE.Currency)
                this.BeginInvoke((MethodInvoker)this.SelectAll);
        }

        /// <summary>
        /// The Up and Down buttons of a number box (e.g. a count of days) step it by one, not
        /// below 0.
        /// </summary>
        private void TextEx_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Up || e.Button.Kind == ButtonPredefines.Down)
                this.Value = Math.Max(0m, this.Value + (e.Button.Kind == ButtonPredefines.Up ? 1m : -1m));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && this._EnterKeyPress != null)
            {
                this._EnterKeyPress(this, EventArgs.Empty);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
    }
}
