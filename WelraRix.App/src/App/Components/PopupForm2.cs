using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace WelraRix.App.Components
{
    /// <summary>
    /// Base of the small modal popups: a fixed dialog centred on its owner that Escape cancels.
    /// The popup lays out its own editors and buttons and sets DialogResult to close.
    /// </summary>
    public class PopupForm2 : XtraForm
    {
        public PopupForm2()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.KeyPreview = true;
        }

        /// <summary>
        /// Shows the popup modally over the active window; the caller reads DialogResult and the
        /// popup's values afterwards.
        /// </summary>
        public DialogResult ShowAsDialogue()
        {
            Form owner = Form.ActiveForm;
            return owner != null && owner != this ? this.ShowDialog(owner) : this.ShowDialog();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Escape && this.Modal)
            {
                this.DialogResult = DialogResult.Cancel;
                e.Handled = true;
            }
        }
    }
}
