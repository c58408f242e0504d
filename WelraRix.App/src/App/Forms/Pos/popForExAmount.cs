/*
 * Takes a foreign cash tender. The currency's pay type fills in its exchange rate, and a label
 * shows the balance converted at the current rate. OK returns the pay type, the rate and the
 * amount.
 */
using WelraRix.Server.Database;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Cash in a foreign currency: the currency's pay type, its rate and the amount tendered.
    /// </summary>
    public class popForExAmount : popPosDialog
    {
        private ComboBox cboPayType;
        private TextBox txtRate;
        private TextBox txtAmount;
        private Label lblLocal;
        private decimal _balance;

        public popForExAmount() : base("Foreign cash")
        {
        }

        public PosPayType SelectedItem { get; private set; }
        public decimal ExchangeRate { get; private set; }
        public decimal AmountForEx { get; private set; }

        public DialogResult ShowAsDialogue(decimal balance, List<PosPayType> payTypes)
        {
            _balance = balance;
            cboPayType = AddCombo("Currency", payTypes, "PayCode");
            txtRate = AddText("Exchange rate");
            txtAmount = AddText("Amount tendered");
            lblLocal = AddLabel("");
            cboPayType.SelectedIndexChanged += (s, e) => ShowRate();
            txtRate.TextChanged += (s, e) => ShowLocal();
            // The combo's first item was selected before these handlers were attached, so the
            // first rate has to be filled here by hand.
            ShowRate();
            return ShowDialog(App.Forms.MdiParent);
        }

        private void ShowRate()
        {
            var payType = cboPayType.SelectedItem as PosPayType;
            // With no pay type selected the rate defaults to 1; up to four decimals are shown,
            // e.g. 0.61234 becomes "0.6123".
            txtRate.Text = (payType?.ExchangeRate ?? 1m).ToString("0.####");
            ShowLocal();
        }

        private void ShowLocal()
        {
            decimal rate = ParseAmount(txtRate.Text);
            // A rate that does not parse gives 0 and blanks the label; e.g. a balance of 50 at
            // rate 0.6 reads "Balance $50.00 = 30.00".
            lblLocal.Text = rate == 0 ? "" : $"Balance {_balance:$0.00} = {_balance * rate:0.00} in the foreign currency";
        }

        protected override bool ValidateInput()
        {
            SelectedItem = cboPayType.SelectedItem as PosPayType;
            ExchangeRate = ParseAmount(txtRate.Text);
            AmountForEx = ParseAmount(txtAmount.Text);
            // No message is shown. A missing pay type, a rate of 0 or less, or an amount that is 0
            // or unparseable just keeps the dialog open; a negative amount passes.
            return SelectedItem != null && ExchangeRate > 0 && AmountForEx != 0;
        }
    }
}
