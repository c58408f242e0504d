/*
 * A modal dialog for one customer's membership in a loyalty programme. The caller fills the
 * editors with ShowData, shows the form, and after OK calls ReadData to write the entries back
 * into a programme object, usually the same one. The constructor builds the fixed layout, using
 * AddRow for each captioned editor. SetDate keeps out-of-range stored dates from reaching a
 * picker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WelraRix.App.Data.Customer;
using WelraRix.App.Helpers;

namespace WelraRix.App.Forms.Customer
{
    /// <summary>
    /// Edits one loyalty programme membership of a customer: card number, issue and expiry dates,
    /// active and promo codes. The expiry date can be changed only when the system setting
    /// Customer_EditExpityDate allows it. ReadData copies the entries back after OK.
    /// </summary>
    public class popCustomerLoyalty : XtraForm
    {
        private readonly LabelControl lblProgram = new LabelControl();
        private readonly TextEdit txtCardNumber = new TextEdit();
        private readonly DateTimePicker dteIssue = new DateTimePicker();
        private readonly DateTimePicker dteExpiry = new DateTimePicker();
        private readonly CheckBox chkActive = new CheckBox();
        private readonly TextEdit txtPromoCodes = new TextEdit();
        private readonly SimpleButton btnOK = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        public popCustomerLoyalty()
        {
            this.Text = "Loyalty programme";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(380, 250);

            lblProgram.Location = new Point(12, 12);
            this.Controls.Add(lblProgram);
            // Rows sit 30 px apart (44, 74, 104, 134), and the check box and buttons continue
            // below them.
            AddRow("Card number", txtCardNumber, "txtCardNumber", 44);
            AddRow("Issue date", dteIssue, "dteIssue", 74);
            AddRow("Expiry date", dteExpiry, "dteExpiry", 104);
            AddRow("Promo codes", txtPromoCodes, "txtPromoCodes", 134);
            chkActive.Name = "chkActive";
            chkActive.Text = "Active";
            chkActive.Location = new Point(120, 164);
            this.Controls.Add(chkActive);
            dteIssue.Format = DateTimePickerFormat.Short;
            dteExpiry.Format = DateTimePickerFormat.Short;
            // Both pickers share one font, computed once from the issue picker's original calendar
            // font.
            dteIssue.CalendarFont = dteExpiry.CalendarFont = UiHelper.FitCalendarFont(dteIssue.CalendarFont);
            // The setting is read once, when the form is built. ReadData writes the expiry date
            // back even when this picker is disabled.
            dteExpiry.Enabled = App.Session.SysSettings.Customer_EditExpityDate;

            btnOK.Text = "OK";
            btnOK.Location = new Point(188, 208);
            // Setting DialogResult closes the modal form. Cancel gets the same effect from the
            // button's own DialogResult property.
            btnOK.Click += (s, e) => DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(284, 208);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// Shows the programme's values; the title names the customer by last name.
        /// </summary>
        public void ShowData(CustomerObj.LoyaltyProgram loyaltyProgram, string lastName)
        {
            // A null or empty last name leaves the plain title.
            this.Text = string.IsNullOrEmpty(lastName) ? "Loyalty programme" : "Loyalty programme - " + lastName;
            lblProgram.Text = loyaltyProgram.LoyaltyProgramName;
            txtCardNumber.Text = loyaltyProgram.CardNumber;
            SetDate(dteIssue, loyaltyProgram.IssueDate);
            SetDate(dteExpiry, loyaltyProgram.ExpiryDate);
            chkActive.Checked = loyaltyProgram.Active;
            txtPromoCodes.Text = loyaltyProgram.PromoCodes;
        }

        public void ReadData(CustomerObj.LoyaltyProgram loyaltyProgram)
        {
            loyaltyProgram.CardNumber = txtCardNumber.Text;
            loyaltyProgram.IssueDate = dteIssue.Value.Date;
            // Date drops any time part. For example, a picker value at 14:30 is stored as midnight
            // of the same day.
            loyaltyProgram.ExpiryDate = dteExpiry.Value.Date;
            loyaltyProgram.Active = chkActive.Checked;
            loyaltyProgram.PromoCodes = txtPromoCodes.Text;
        }

        /// <summary>
        /// A DateTimePicker throws if Value is set outside MinDate to MaxDate. An unset DateTime,
        /// year 1, is below MinDate, so the picker shows today instead, and ReadData would then
        /// save today.
        /// </summary>
        private static void SetDate(DateTimePicker picker, DateTime value)
        {
            picker.Value = value < picker.MinDate || value > picker.MaxDate ? DateTime.Today : value;
        }

        private void AddRow(string caption, Control editor, string name, int top)
        {
            // The caption sits 3 px lower than its editor so the text lines up with it.
            this.Controls.Add(new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true });
            editor.Name = name;
            // Editors start at x 120 and are 240 px wide, ending at 360 inside the 380 px client
            // area.
            editor.Location = new Point(120, top);
            editor.Width = 240;
            this.Controls.Add(editor);
        }
    }
}
