using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using static WelraRix.Server.Database.BusinessObjects.MicrosoftIdentityBO;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Shown when the server knows no user for a Microsoft account but lets it be recovered: the
    /// user types the logon name and password they used before, which go with the next validation
    /// so the server can link the account to that user. Cancelling asks for no more recovery.
    /// </summary>
    public class LogonMigrateForm : popBase
    {
        private readonly Panel pnlLogon;
        private readonly TextEdit txtLogonName;
        private readonly TextEdit txtPassword;

        public LogonMigrateForm()
        {
            this.Text = "Link your Microsoft account";
            this.pnlLogon = new Panel();
            var lblLogonName = new LabelControl { Text = "Logon name", Location = new Point(0, 4) };
            this.txtLogonName = new TextEdit { Name = "txtLogonName", Location = new Point(110, 0), Size = new Size(290, 24) };
            var lblPassword = new LabelControl { Text = "Password", Location = new Point(0, 36) };
            this.txtPassword = new TextEdit { Name = "txtPassword", Location = new Point(110, 32), Size = new Size(290, 24) };
            this.txtPassword.Properties.PasswordChar = '*';
            this.pnlLogon.Controls.AddRange(new Control[] { lblLogonName, this.txtLogonName, lblPassword, this.txtPassword });
            this.SetEditor(this.pnlLogon, 400, 60);
        }

        /// <param name="request">The validation request: its legacy logon name and password are
        /// set with OK; with Cancel it stops asking for recovery.</param>
        /// <param name="owner">The form the popup is shown over.</param>
        public DialogResult ShowAsDialog(LogonRequest request, Form owner)
        {
            this.Text = "Link the Microsoft account " + request.EmailAddress;
            this.SetMessage(string.Format("Enter the logon name and password you use on {0}.", request.IbisSystemCode));
            this.txtLogonName.Text = request.LegacyLogonName;
            this.txtPassword.Text = null;
            this.ActiveControl = this.txtLogonName;
            DialogResult result = this.ShowOver(owner);
            if (result == DialogResult.OK)
            {
                request.LegacyLogonName = this.txtLogonName.Text.Trim();
                request.LegacyPassword = this.txtPassword.Text;
            }
            else
            {
                request.TryRecover = false;
            }
            return result;
        }

        protected override bool ValidateInput()
        {
            if (this.txtLogonName.Text._NullOrEmpty())
            {
                NxDialogExtra.Exclamation(this, "Please enter your logon name.", this.Text);
                this.txtLogonName.Focus();
                return false;
            }
            return true;
        }
    }
}
