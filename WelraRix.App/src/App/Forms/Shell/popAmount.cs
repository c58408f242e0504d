/*
 * Shows a numeric box in the shared popup frame and reads the typed value back through
 * ValidateInput when OK is pressed. ShowAsDialogue must be called before the popup opens, because
 * it sets the caption, mask and limits. It also sets Amount to the starting value, so Amount keeps
 * that value when the user cancels. After that, Amount changes only in ValidateInput, and only for
 * a value that passes every check.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System.Globalization;
using System.Windows.Forms;
using WelraRix.Components.Classes;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Asks for an amount (or a number of units); Amount holds it after OK.
    /// </summary>
    public class popAmount : popBase
    {
        private readonly TextEdit txtAmount;
        private bool _allowNegative;
        private bool _wholeNumber;

        public popAmount()
        {
            this.Text = "Amount";
            this.txtAmount = new TextEdit();
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.Mask.MaskType = MaskType.Numeric;
            this.SetEditor(this.txtAmount, 200, 24);
        }

        public decimal Amount { get; private set; }

        /// <param name="amount">The amount shown at first.</param>
        /// <param name="caption">The popup's title.</param>
        /// <param name="allowNegative">Whether an amount below zero may be entered.</param>
        /// <param name="wholeNumber">Units: whole numbers only, shown without a currency.</param>
        public DialogResult ShowAsDialogue(decimal amount, string caption, bool allowNegative = false, bool wholeNumber = false, Form owner = null)
        {
            this.Text = caption;
            this.SetMessage(caption);
            this._allowNegative = allowNegative;
            this._wholeNumber = wholeNumber;
            // n0 shows whole numbers with group separators and no decimals; c shows the current
            // culture's currency format.
            this.txtAmount.Properties.Mask.EditMask = wholeNumber ? "n0" : "c";
            this.txtAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmount.EditValue = amount;
            this.Amount = amount;
            return this.ShowOver(owner);
        }

        protected override bool ValidateInput()
        {
            decimal value;
            // EditValue is normally a decimal from the numeric mask; the text parse below handles
            // any other value and accepts the current culture's currency symbols and separators.
            object edit = this.txtAmount.EditValue;
            if (edit is decimal)
                value = (decimal)edit;
            else if (edit == null || !decimal.TryParse(edit.ToString(), NumberStyles.Currency, CultureInfo.CurrentCulture, out value))
            {
                NxDialogExtra.Exclamation(this, "Please enter a number.", this.Text);
                return false;
            }

            if (value < 0 && !this._allowNegative)
            {
                NxDialogExtra.Exclamation(this, "The amount cannot be negative.", this.Text);
                return false;
            }
            // Truncate drops the fraction, so 2.5 becomes 2, which differs from 2.5 and is
            // refused; 3.0 equals 3 and is kept.
            if (this._wholeNumber && value != decimal.Truncate(value))
            {
                NxDialogExtra.Exclamation(this, "Please enter a whole number.", this.Text);
                return false;
            }
            this.Amount = value;
            return true;
        }
    }
}
