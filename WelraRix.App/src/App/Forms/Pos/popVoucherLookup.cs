/*
 * Looks up vouchers by a typed or scanned reference and lists the server's matches in a read-only
 * box. OK is relabelled Find, and ValidateInput always returns false, so each search runs in
 * place. A reference set through SetScanData before ShowAsDialogue is searched as soon as the
 * dialog is shown.
 */
using WelraRix.App.Session;
using WelraRix.InternalAPI;
using System;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Looks up a voucher or ticket by its reference and shows what the server holds for it.
    /// </summary>
    public class popVoucherLookup : popPosDialog
    {
        private readonly TextBox txtReference;
        private readonly TextBox txtResult;

        public popVoucherLookup() : base("Voucher lookup")
        {
            btnOK.Text = "Find";
            btnCancel.Text = "Close";
            txtReference = AddText("Reference");
            txtResult = AddField(null, new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical }, 140);
        }

        public void SetScanData(string scanData)
        {
            txtReference.Text = scanData;
        }

        public DialogResult ShowAsDialogue()
        {
            Shown += (s, e) => { if (txtReference.Text.Length > 0) Find(); };
            return ShowDialog(App.Forms.MdiParent);
        }

        protected override bool ValidateInput()
        {
            Find();
            return false;
        }

        private async void Find()
        {
            try
            {
                string reference = txtReference.Text.Trim();
                // A leading "pti=" in any letter case is dropped, so "PTI=AB12" searches for
                // "AB12".
                if (reference.StartsWith("pti=", StringComparison.OrdinalIgnoreCase)) reference = reference.Substring(4);
                var found = await new GiftVoucherAPI(App_Session.HttpClientApi).Get_VoucherSearch(reference);
                // Each match is one line with reference, recipient and balance, where the $ is a
                // literal, so 12.5 shows as $12.50.
                txtResult.Text = found == null || !found.Any()
                    ? "No voucher found for " + reference
                    : string.Join(Environment.NewLine, found.Select(p => $"{p.VoucherReference}  {p.RecipientFullName}  balance {p.Balance:$0.00}"));
            }
            catch (Exception ex)
            {
                // Failures, including from the server call, are written to the result box.
                txtResult.Text = ex.GetBaseException().Message;
            }
        }
    }
}
