using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelraRix.Components.Classes;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Asks for a password or PIN. When ShowAsDialogue is given the password, what is typed must
    /// match it; otherwise each PasswordValidator handler checks it and may refuse it with a
    /// message. The popup closes with OK only for an accepted entry.
    /// </summary>
    public class popPassword : popBase
    {
        public class PasswordValidatingArgs : CancelEventArgs
        {
            public PasswordValidatingArgs(string password)
            {
                this.Password = password;
            }

            public string Password { get; private set; }
            public string ReturnMsg { get; set; }
        }

        public delegate void PasswordValidatingHandler(object sender, PasswordValidatingArgs e);

        private readonly TextEdit txtPassword;
        private readonly bool _allowEmpty;
        private string _password;

        public event PasswordValidatingHandler PasswordValidator;

        /// <param name="allowEmpty">Whether an empty entry may be accepted.</param>
        public popPassword(bool allowEmpty)
        {
            this._allowEmpty = allowEmpty;
            this.Text = "Password";
            this.txtPassword = new TextEdit();
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.SetEditor(this.txtPassword, 300, 24);
        }

        /// <summary>What was typed.</summary>
        public string Password
        {
            get { return this.txtPassword.Text; }
        }

        /// <param name="password">The password to match, or null to let PasswordValidator decide.</param>
        /// <param name="caption">The popup's title.</param>
        /// <param name="numeric">Only digits may be typed (a PIN).</param>
        /// <param name="message">The text above the entry box.</param>
        public DialogResult ShowAsDialogue(string password, string caption = "Password required", bool numeric = false, string message = null, Form owner = null)
        {
            this._password = password;
            this.Text = caption ?? "Password required";
            this.SetMessage(message);
            this.txtPassword.EditValue = null;
            if (numeric)
                this.txtPassword.KeyPress += this.TxtPassword_DigitsOnly;
            return this.ShowOver(owner);
        }

        private void TxtPassword_DigitsOnly(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        protected override bool ValidateInput()
        {
            string typed = this.Password ?? string.Empty;
            string error = null;

            if (typed.Length == 0 && !this._allowEmpty)
                error = "Please enter the password.";
            else if (this._password != null)
            {
                if (typed != this._password)
                    error = "The password is not correct.";
            }
            else if (this.PasswordValidator != null)
            {
                var args = new PasswordValidatingArgs(typed);
                this.PasswordValidator(this, args);
                if (args.Cancel)
                    error = string.IsNullOrEmpty(args.ReturnMsg) ? "The password is not correct." : args.ReturnMsg;
            }

            if (error == null)
                return true;

            NxDialogExtra.Exclamation(this, error, this.Text);
            this.txtPassword.SelectAll();
            this.txtPassword.Focus();
            return false;
        }
    }
}
