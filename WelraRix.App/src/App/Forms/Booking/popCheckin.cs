/*
 * Shows a booking's check-in details in a captioned table, lets the desk user correct them, and
 * offers two labelled ways out: OK, captioned Check in, and an extra Open Booking button that
 * reports Abort. The caller passes the check-in data to ShowAsDialogue and reads the DialogResult.
 * On check-in the caller then calls CollectData with the same object to copy the edited text back.
 * ShowAsDialogue only reads the object and never writes to it, so nothing changes until
 * CollectData runs.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.DTO.Application;

namespace WelraRix.App.Forms.Booking
{
    /// <summary>
    /// Checks one booking in: the booking's name, contact, voucher and origin, as the customer
    /// gives them at the desk. OK checks in, Open Booking (Abort) opens the booking instead.
    /// </summary>
    public class popCheckin : popBase
    {
        private readonly TableLayoutPanel _table;
        private readonly TextEdit txtFirstName = new TextEdit();
        private readonly TextEdit txtLastName = new TextEdit();
        private readonly TextEdit txtEmail = new TextEdit();
        private readonly TextEdit txtPhone = new TextEdit();
        private readonly TextEdit txtVoucher = new TextEdit();
        private readonly TextEdit txtCountryOrigin = new TextEdit();
        private readonly TextEdit txtExtraInfo = new TextEdit();
        /// <summary>
        /// This button is added to the form directly, not to the table, and sits beside the base
        /// buttons.
        /// </summary>
        private readonly SimpleButton btnOpenBooking;

        public popCheckin()
        {
            this.Text = "Check in";
            // btnOK comes from popBase; only its caption changes here.
            this.btnOK.Text = "Check in";

            _table = new TableLayoutPanel { ColumnCount = 2 };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow("First name", txtFirstName, "txtFirstName");
            AddRow("Last name", txtLastName, "txtLastName");
            AddRow("Email", txtEmail, "txtEmail");
            AddRow("Phone", txtPhone, "txtPhone");
            AddRow("Voucher", txtVoucher, "txtVoucher");
            AddRow("Country of origin", txtCountryOrigin, "txtCountryOrigin");
            AddRow("Extra info", txtExtraInfo, "txtExtraInfo");
            // Seven rows of 28 give a height of 196; this must follow the AddRow calls that set
            // RowCount.
            this.SetEditor(_table, 380, _table.RowCount * 28);

            // The button's DialogResult of Abort is how the caller tells Open Booking apart from a
            // check-in.
            this.btnOpenBooking = new SimpleButton { Text = "Open Booking", Size = new Size(110, 30), DialogResult = DialogResult.Abort };
            // It lines up with the OK button's top, Gap in from the left edge.
            this.btnOpenBooking.Location = new Point(Gap, this.btnOK.Top);
            this.Controls.Add(this.btnOpenBooking);
        }

        /// <summary>
        /// This is the same row builder as in the charter popup: RowCount is the next row index,
        /// and each row is 28 high.
        /// </summary>
        private void AddRow(string caption, Control editor, string name)
        {
            editor.Name = name;
            editor.Dock = DockStyle.Fill;
            _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, _table.RowCount);
            _table.Controls.Add(editor, 1, _table.RowCount);
            _table.RowCount++;
        }

        /// <summary>
        /// Shows the booking's check-in data; the caller reads DialogResult and then CollectData.
        /// </summary>
        public DialogResult ShowAsDialogue(BookingCheckinDTO.CheckinClass checkinData, Form owner = null)
        {
            // The title carries the booking key, so the user can see which booking is being
            // checked in.
            this.Text = $"Check in booking #{checkinData.Pk_TourBooking}";
            txtFirstName.EditValue = checkinData.FirstName;
            txtLastName.EditValue = checkinData.LastName;
            txtEmail.EditValue = checkinData.Email;
            txtPhone.EditValue = checkinData.Phone;
            txtVoucher.EditValue = checkinData.Voucher;
            txtCountryOrigin.EditValue = checkinData.CountryOrigin;
            txtExtraInfo.EditValue = checkinData.ExtraInfo;
            return this.ShowOver(owner);
        }

        /// <summary>
        /// Copies what was entered into the check-in data.
        /// </summary>
        public void CollectData(BookingCheckinDTO.CheckinClass checkinData)
        {
            // Text is read rather than EditValue, so each field receives the editor's displayed
            // text.
            checkinData.FirstName = txtFirstName.Text;
            checkinData.LastName = txtLastName.Text;
            checkinData.Email = txtEmail.Text;
            checkinData.Phone = txtPhone.Text;
            checkinData.Voucher = txtVoucher.Text;
            checkinData.CountryOrigin = txtCountryOrigin.Text;
            checkinData.ExtraInfo = txtExtraInfo.Text;
        }
    }
}
