/*
 * Collects the name a gift voucher is made out to, its message and its expiry, alongside the
 * purchaser and recipient keys the caller passes in.
 */
using System;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Who a gift voucher being sold is for, its message and its expiry.
    /// </summary>
    public class popGiftVoucherInfo : popPosDialog
    {
        public class PersonRef
        {
            public int Pk_Person { get; set; }
        }

        private TextBox txtFirstName;
        private TextBox txtLastName;
        private TextBox txtMessage;
        private DateTimePicker dteExpiry;

        public popGiftVoucherInfo() : base("Gift voucher")
        {
        }

        public PersonRef Purchaser { get; private set; }
        public PersonRef Recipient { get; private set; }
        public string ToFirstName { get; private set; }
        public string ToLastName { get; private set; }
        public string RecipientName { get; private set; }
        public string VoucherMessage { get; private set; }
        public DateTime ExpiryDate { get; private set; }

        public DialogResult ShowAsDialogue(int pk_Purchaser, int pk_Recipient, string message, DateTime expiry)
        {
            Purchaser = new PersonRef { Pk_Person = pk_Purchaser };
            // A recipient is kept only when its key is above 0 and differs from the purchaser's;
            // otherwise Recipient is null.
            Recipient = pk_Recipient > 0 && pk_Recipient != pk_Purchaser ? new PersonRef { Pk_Person = pk_Recipient } : null;
            txtFirstName = AddText("To first name");
            txtLastName = AddText("To last name");
            txtMessage = AddText("Message", message, true);
            dteExpiry = AddField("Expires", new DateTimePicker { Value = expiry, Format = DateTimePickerFormat.Short });
            return ShowDialog(App.Forms.MdiParent);
        }

        protected override bool ValidateInput()
        {
            ToFirstName = txtFirstName.Text.Trim();
            ToLastName = txtLastName.Text.Trim();
            // Joining the names and then trimming handles a missing half: first name "Ann" with no
            // last name gives "Ann", and two blank names give an empty name, which is refused.
            RecipientName = $"{ToFirstName} {ToLastName}".Trim();
            if (RecipientName.Length == 0)
            {
                MessageBox.Show(this, "Please enter who the voucher is for.", Text);
                return false;
            }
            VoucherMessage = txtMessage.Text;
            // Only the date is kept; the picker's time of day is dropped.
            ExpiryDate = dteExpiry.Value.Date;
            return true;
        }
    }
}
