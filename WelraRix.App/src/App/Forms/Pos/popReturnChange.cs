/*
 * Shows the change due in large bold type with only an OK button, so the operator acknowledges it
 * before carrying on.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Shows the change to hand back to the customer.
    /// </summary>
    public class popReturnChange : popPosDialog
    {
        public popReturnChange() : base("Change")
        {
            btnCancel.Visible = false;
        }

        public DialogResult ShowAsDialogue(decimal change)
        {
            var label = AddLabel($"Change: {change:$0.00}");
            // The larger size keeps the family of the form's own Segoe UI font.
            label.Font = new Font(Font.FontFamily, 24f, FontStyle.Bold);
            return ShowDialog(App.Forms.MdiParent);
        }
    }
}
