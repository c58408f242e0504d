/*
 * Asks which active pay type an amount moves from and which it moves to. The lists are built in
 * the constructor from the cached pay types in display order. OK is refused until two different
 * pay types and a non-zero amount are given.
 */
using WelraRix.Server.Database;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Moves an amount from one pay type to another (e.g. cash for a cheque).
    /// </summary>
    public class popPayTypeExchange : popPosDialog
    {
        private readonly ComboBox cboSource;
        private readonly ComboBox cboDest;
        private readonly TextBox txtAmount;

        public popPayTypeExchange() : base("Payment exchange")
        {
            // Both combos are filled from this one list and start on its first entry, so the
            // operator must change at least one of them before OK is accepted.
            var payTypes = App.Cache.DB.PosPayType.Where(p => p.Active).OrderBy(p => p.DisplayOrder).ToList();
            cboSource = AddCombo("From", payTypes, "PayCode");
            cboDest = AddCombo("To", payTypes, "PayCode");
            txtAmount = AddText("Amount");
        }

        public PosPayType SourcePayType { get; private set; }
        public PosPayType DestPayType { get; private set; }
        public decimal Amount { get; private set; }

        protected override bool ValidateInput()
        {
            SourcePayType = cboSource.SelectedItem as PosPayType;
            DestPayType = cboDest.SelectedItem as PosPayType;
            // ParseAmount gives 0 for text that does not parse, which the check below refuses; a
            // negative amount passes.
            Amount = ParseAmount(txtAmount.Text);
            if (SourcePayType == null || DestPayType == null || SourcePayType == DestPayType || Amount == 0)
            {
                MessageBox.Show(this, "Please choose two different pay types and an amount.", Text);
                return false;
            }
            return true;
        }
    }
}
