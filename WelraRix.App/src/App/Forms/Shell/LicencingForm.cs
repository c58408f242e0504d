/*
 * Asks for a server's activation key, prefilled with the key already held in the given ServerIni.
 * Activate trims the typed key, refuses an empty one and checks the rest against the server code;
 * only a passing key is written back, with the time it was set, and the dialog then closes with
 * OK. Close, or Esc, ends it with Cancel and changes nothing.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Shown when the activation key of a server failed: the user types the activation key they
    /// were given for the server. The key is checked as the logon checks it and kept in the
    /// server's ini only when it is valid for that server.
    /// </summary>
    public class LicencingForm : XtraForm
    {
        /// <summary>
        /// The caller's object: a valid key and the time it was set are written onto it, so the
        /// caller sees them after the dialog closes.
        /// </summary>
        private readonly ServerIni _conData;
        private readonly LabelControl lblMessage;
        private readonly TextEdit txtKey;
        private readonly SimpleButton btnActivate;
        private readonly SimpleButton btnClose;

        public LicencingForm(ServerIni conData)
        {
            this._conData = conData;
            this.SuspendLayout();
            this.Text = "Activation - " + conData.ServerCode;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = new Font("Tahoma", 9.75F);
            this.ClientSize = new Size(480, 170);

            this.lblMessage = new LabelControl();
            this.lblMessage.AutoSize = true;
            // A height of 0 leaves the height unlimited, so the message wraps at 456 pixels and
            // grows downwards.
            this.lblMessage.MaximumSize = new Size(456, 0);
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Text = string.Format("Enter the activation key for the server '{0}' on this machine ({1}).", conData.ServerCode, EnvironmentHelper.UniqueMachineName);
            this.Controls.Add(this.lblMessage);
            UiHelper.SizeToWrappedLines(this.lblMessage, 456);

            this.txtKey = new TextEdit();
            this.txtKey.Name = "txtKey";
            this.txtKey.Location = new Point(12, 70);
            this.txtKey.Size = new Size(456, 24);
            // Starts from the key the server already has, so a mistyped key can be corrected
            // rather than retyped.
            this.txtKey.Text = conData.ClientAppKey;
            this.Controls.Add(this.txtKey);

            this.btnActivate = new SimpleButton();
            this.btnActivate.Text = "Activate";
            this.btnActivate.Size = new Size(90, 30);
            this.btnActivate.Location = new Point(282, 120);
            this.btnActivate.Click += this.btnActivate_Click;
            this.Controls.Add(this.btnActivate);

            this.btnClose = new SimpleButton();
            this.btnClose.Text = "Close";
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Location = new Point(378, 120);
            // As a modal dialog, this button closes the form with Cancel without a click handler.
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.btnClose);

            // Enter runs Activate and Esc closes, as the two buttons do.
            this.AcceptButton = this.btnActivate;
            this.CancelButton = this.btnClose;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A key that fails the check is refused with the check's message and nothing is saved.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Trimming makes a key of only spaces count as empty, so it gets the prompt below
            // rather than the check.
            string key = this.txtKey.Text.Trim();
            if (key._NullOrEmpty())
            {
                NxDialogExtra.Exclamation(this, "Please enter the activation key.", this.Text);
                return;
            }

            string errorMessage;
            DateTime validUntil;
            // The same check the logon runs: the key is tested against this server's code, and on
            // failure errorMessage holds the text shown to the user.
            if (!EnvironmentHelper.KeyValid(key, this._conData.ServerCode, out errorMessage, out validUntil))
            {
                NxDialogExtra.Critical(this, errorMessage, "Invalid key");
                return;
            }

            this._conData.ClientAppKey = key;
            // Local time of this machine.
            this._conData.ClientAppKeySet = DateTime.Now;
            NxDialogExtra.Info(this, "The activation key has been saved. Please log on again.", this.Text);
            // Setting DialogResult closes the modal form with OK; the refused paths above return
            // without setting it, so the form stays open for another try.
            this.DialogResult = DialogResult.OK;
        }
    }
}
