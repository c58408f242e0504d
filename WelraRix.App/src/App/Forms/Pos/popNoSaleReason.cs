/*
 * Asks why the drawer is being opened for a no sale, and OK will not close the dialog until a
 * non-blank reason is entered. The field is built in the constructor, so Reason() can still be
 * read after the dialog closes.
 */
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Why the drawer is opened without a sale; a reason must be given.
    /// </summary>
    public class popNoSaleReason : popPosDialog
    {
        private readonly TextBox txtReason;

        public popNoSaleReason() : base("No sale")
        {
            txtReason = AddText("Reason");
        }

        public string Reason()
        {
            return txtReason.Text.Trim();
        }

        public DialogResult ShowAsDialogue()
        {
            return ShowDialog(App.Forms.MdiParent);
        }

        protected override bool ValidateInput()
        {
            // Reason() trims the text, so a reason made only of spaces is refused too.
            if (Reason().Length == 0)
            {
                MessageBox.Show(this, "Please enter the reason for the no sale.", Text);
                return false;
            }
            return true;
        }
    }
}
