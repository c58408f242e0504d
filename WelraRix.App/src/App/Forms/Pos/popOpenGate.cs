using WelraRix.App.Helpers;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Lets people through the gate from the till: each ticket or voucher scanned is checked by the
    /// server, which opens the gate for a valid one.
    /// </summary>
    public class popOpenGate : popPosDialog
    {
        private readonly TextBox txtScan;

        public popOpenGate() : base("Open gate")
        {
            btnOK.Text = "Check";
            btnCancel.Text = "Close";
            txtScan = AddText("Ticket/voucher");
        }

        protected override bool ValidateInput()
        {
            if (txtScan.Text.Trim().Length > 0)
            {
                new GateScanHelper().CheckGateScan(this, txtScan.Text.Trim().Replace("%", "pti="), true);
            }
            txtScan.Text = "";
            txtScan.Focus();
            return false;
        }
    }
}
