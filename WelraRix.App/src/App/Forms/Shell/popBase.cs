/*
 * Builds the fixed dialog frame that the input popups derive from: a message label, one editor,
 * and OK and Cancel buttons aligned to the right. A subclass calls SetEditor in its constructor
 * and SetMessage as needed. Each call re-runs ArrangeControls, which stacks the parts from the top
 * and resizes the window to fit. ShowOver opens the popup modally, and OnShown then moves focus
 * into the editor. OK runs ValidateInput, and a refused entry keeps the modal popup open.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using WelraRix.App.Helpers;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Common frame of the small input popups (popPassword, popDate, popList, ...): a message at
    /// the top, the popup's editor below it and OK/Cancel buttons. OK closes only when the popup's
    /// ValidateInput accepts what was entered.
    /// </summary>
    public class popBase : XtraForm
    {
        protected const int Gap = 12;

        protected readonly LabelControl lblMessage;
        protected readonly SimpleButton btnOK;
        protected readonly SimpleButton btnCancel;
        private Control _editor;

        public popBase()
        {
            this.SuspendLayout();
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = new Font("Tahoma", 9.75F);
            this.ClientSize = new Size(360, 150);

            this.lblMessage = new LabelControl();
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new Point(Gap, Gap);
            // A maximum height of 0 leaves the height free, so the label grows downward as its
            // text wraps at this width.
            this.lblMessage.MaximumSize = new Size(this.ClientSize.Width - 2 * Gap, 0);
            this.Controls.Add(this.lblMessage);

            this.btnOK = new SimpleButton();
            this.btnOK.Text = "OK";
            this.btnOK.Size = new Size(90, 30);
            this.btnOK.Click += this.BtnOK_Click;
            this.Controls.Add(this.btnOK);

            this.btnCancel = new SimpleButton();
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.btnCancel);

            // Enter presses OK through BtnOK_Click, so validation still runs. Escape presses
            // Cancel, which closes the popup without validating.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places the popup's editor under the message, width wide and height high.
        /// </summary>
        protected void SetEditor(Control editor, int width, int height)
        {
            this._editor = editor;
            editor.Size = new Size(width, height);
            this.Controls.Add(editor);
            this.ArrangeControls();
        }

        protected void SetMessage(string message)
        {
            this.lblMessage.Text = message ?? string.Empty;
            this.lblMessage.Visible = !string.IsNullOrEmpty(message);
            this.ArrangeControls();
        }

        /// <summary>Whether the entry may be accepted; a popup says why when it is not.</summary>
        protected virtual bool ValidateInput()
        {
            return true;
        }

        protected DialogResult ShowOver(Form owner)
        {
            // An owner that is missing, is this popup or is hidden is replaced by the active form,
            // unless the active form is this popup itself.
            if (owner == null || owner == this || !owner.Visible)
                owner = Form.ActiveForm != this ? Form.ActiveForm : null;
            // With no owner, CenterParent has nothing to center on, so the popup is centered on
            // the screen instead.
            if (owner == null)
                this.StartPosition = FormStartPosition.CenterScreen;
            return owner != null ? this.ShowDialog(owner) : this.ShowDialog();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.FocusEditor();
        }

        private void FocusEditor()
        {
            if (this._editor == null)
                return;
            // The editor's own inner box takes the keys where it has one.
            Control target = this._editor.Controls.Count > 0 && this._editor.Controls[0].CanFocus ? this._editor.Controls[0] : this._editor;
            target.Focus();
        }

        private void ArrangeControls()
        {
            // The window is at least 300 wide. A 200-wide editor gives 224, so the width stays
            // 300; a 320-wide list gives 344.
            int width = Math.Max(300, this._editor != null ? this._editor.Width + 2 * Gap : 0);
            this.lblMessage.MaximumSize = new Size(width - 2 * Gap, 0);
            int top = Gap;
            // An empty message takes no space, so the editor starts just below the top gap.
            if (!string.IsNullOrEmpty(this.lblMessage.Text))
            {
                UiHelper.SizeToWrappedLines(this.lblMessage, width - 2 * Gap);
                top = this.lblMessage.Bottom + Gap;
            }
            if (this._editor != null)
            {
                this._editor.Location = new Point(Gap, top);
                top = this._editor.Bottom + Gap;
            }
            // Cancel sits at the right edge and OK 8 pixels to its left, both on the row below the
            // last control. The client height then ends one gap below them.
            this.btnCancel.Location = new Point(width - Gap - this.btnCancel.Width, top);
            this.btnOK.Location = new Point(this.btnCancel.Left - 8 - this.btnOK.Width, top);
            this.ClientSize = new Size(width, this.btnOK.Bottom + Gap);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (!this.ValidateInput())
            {
                // Setting None undoes any close the button press would cause, so the popup stays
                // open with the entry kept.
                this.DialogResult = DialogResult.None;
                this.FocusEditor();
                return;
            }
            // A subclass may give OK its own result, such as Yes; an OK button without one closes
            // the popup with OK.
            this.DialogResult = this.btnOK.DialogResult == DialogResult.None ? DialogResult.OK : this.btnOK.DialogResult;
        }
    }
}
