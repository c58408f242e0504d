using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// The tour code a sale is credited to (for the tour's commission).
    /// </summary>
    public class popTourCode : popPosDialog
    {
        private readonly TextBox txtTourCode;

        public popTourCode() : base("Tour code")
        {
            txtTourCode = AddText("Tour code");
        }

        public string TourCode { get; private set; }

        public DialogResult ShowAsDialogue(int pk_PosTransaction, string tourCode)
        {
            txtTourCode.Text = tourCode ?? "";
            return ShowDialog(App.Forms.MdiParent);
        }

        protected override bool ValidateInput()
        {
            TourCode = txtTourCode.Text.Trim();
            return true;
        }
    }
}
