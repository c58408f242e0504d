/*
 * Collects the details for charging a sale to a trade account: the account, the amount, a discount
 * or commission and a note. ShowAsDialogue builds the controls and opens the dialog modally over
 * the main window. When input is validated, the chosen account's code and key, the parsed figures
 * and the note are copied into properties that only this class can set. Callers read those
 * properties after the dialog closes.
 */
using WelraRix.Server.Database;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Charges the sale, or part of it, to a trade account: the account, the amount, an optional
    /// discount or commission and the sale's note.
    /// </summary>
    public class popChargeToAccount : popPosDialog
    {
        private ComboBox cboAccount;
        private TextBox txtAmount;
        private TextBox txtDiscComm;
        private TextBox txtNote;

        public popChargeToAccount() : base("Charge to account")
        {
        }

        public decimal ChargeToAccount { get; private set; }
        public decimal DiscComm { get; private set; }
        public string AccountCode { get; private set; }
        public int? Pk_Account { get; private set; }
        public string Note { get; private set; }

        /// <summary>
        /// The controls are created here and not in the constructor, so ValidateInput depends on
        /// this running first. A balance of 12.5 is shown as "12.50" in the amount box.
        /// </summary>
        public DialogResult ShowAsDialogue(List<Account> accounts, decimal balance, string note)
        {
            cboAccount = AddCombo("Account", accounts, "AccountName");
            txtAmount = AddText("Amount", balance.ToString("0.00"));
            txtDiscComm = AddText("Discount/commission", "0.00");
            txtNote = AddText("Note", note, true);
            return ShowDialog(App.Forms.MdiParent);
        }

        protected override bool ValidateInput()
        {
            var account = cboAccount.SelectedItem as Account;
            // Without a selected account, validation reports failure after the message, and none
            // of the result properties are assigned on that attempt.
            if (account == null)
            {
                MessageBox.Show(this, "Please select an account.", Text);
                return false;
            }
            AccountCode = account.AccountCode;
            Pk_Account = account.PrimaryKey;
            // Both figures go through the base dialog's ParseAmount, so their rules on blank or
            // bad text are the same.
            ChargeToAccount = ParseAmount(txtAmount.Text);
            DiscComm = ParseAmount(txtDiscComm.Text);
            Note = txtNote.Text;
            return true;
        }
    }
}
