/*
 * Shows a modal warning about server communication. ShowWarning fills the bold caption and the
 * read-only, scrolling text, then opens the dialog over whichever form is active. The single Close
 * button is both the accept and the cancel button, so Enter, Escape or a click all close it.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;

namespace WelraRix.Components.GUI
{
    /// <summary>
    /// Tells the user that talking to the server went wrong: a caption, the warning text (which
    /// may be long, so it scrolls) and a Close button.
    /// </summary>
    public class CommunicationWarningForm : XtraForm
    {
        private readonly LabelControl lblCaption;
        private readonly MemoEdit txtWarning;

        public CommunicationWarningForm()
        {
            this.Text = "Communication warning";
            this.Font = new Font("Tahoma", 9.75F);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(460, 260);

            this.lblCaption = new LabelControl { Location = new Point(12, 12), AutoSize = true };
            this.lblCaption.Font = new Font(this.Font, FontStyle.Bold);
            this.Controls.Add(this.lblCaption);

            // Anchored on all four sides, so the text area grows with the form when it is resized
            // while the caption stays where it is.
            this.txtWarning = new MemoEdit { Location = new Point(12, 40), Size = new Size(436, 166), ReadOnly = true };
            this.txtWarning.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.txtWarning);

            // Giving the button a DialogResult makes a click close the modal dialog without any
            // handler.
            var btnClose = new SimpleButton { Text = "Close", Size = new Size(90, 30), Location = new Point(358, 218), DialogResult = DialogResult.OK };
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Controls.Add(btnClose);
            this.AcceptButton = btnClose;
            this.CancelButton = btnClose;
        }

        /// <summary>
        /// Shows the warning modally over the active window.
        /// </summary>
        public void ShowWarning(string caption, string warning)
        {
            this.lblCaption.Text = caption;
            this.txtWarning.EditValue = warning;
            // A form cannot own itself, so when this form is already the active one it is shown
            // without an owner.
            Form owner = Form.ActiveForm;
            if (owner != null && owner != this)
                this.ShowDialog(owner);
            else
                this.ShowDialog();
        }
    }
}
