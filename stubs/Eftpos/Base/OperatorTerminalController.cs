// Part of the stand-in for the WelraRix.Eftpos provider library (not in the tree): the card terminal
// every provider controller talks to. A card or QR transaction shows the operator a dialog with the
// amount, and the operator's Accept or Decline is the terminal's answer. Logon, cutover, enquiry and
// the other terminal functions have nothing to do and are answered as done. The receipt of a card
// transaction goes, like the other printer stand-ins, to a file in WELRARIX_PRINT_DIR (the temp
// folder when unset).
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WelraRix.Eftpos.Base
{
    public abstract class OperatorTerminalController : EftposControllerBase
    {
        private readonly string _terminal;
        private string _lastReceipt;

        /// <param name="terminal">Where the terminal is reached (address, cloud URL), for the dialog.</param>
        protected OperatorTerminalController(SettingsObj settings, string terminal) : base(settings)
        {
            _terminal = terminal;
        }

        protected override void ProcessAction(EftposAction action)
        {
            if (!action.IsFinancial)
            {
                switch (action.Action)
                {
                    case EftposAction.eAction.Logon:
                        HasLoggedOn = true;
                        break;
                    case EftposAction.eAction.EftposResend:
                        if (_lastReceipt == null)
                        {
                            action.EftposStatus = EftposAction.eStatus.Declined;
                            LogAdd("There is no receipt to print again.", true);
                            return;
                        }
                        PrintReceipt(_lastReceipt);
                        break;
                }
                action.EftposStatus = EftposAction.eStatus.Approved;
                return;
            }

            if (action.Action == EftposAction.eAction.Cashout && !Settings.AllowCashOut)
            {
                action.EftposStatus = EftposAction.eStatus.Declined;
                LogAdd("Cash out is not enabled for this till.", true);
                MessageBox.Show(Form.ActiveForm, "Cash out is not enabled for this till.", Settings.EftposProviderName + " EFTPOS", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Saved before the terminal answers, so a till that stops here finds the transaction
            // undetermined on its next start.
            action.InTransaction = true;
            action.EftposStatus = EftposAction.eStatus.Undetermined;
            _EftposAction = action;
            SaveTransaction();

            AskOperator(action, false);
        }

        /// <summary>
        /// A transaction the till never heard the answer to is put to the operator again.
        /// </summary>
        public override void RecoverTransaction()
        {
            if (_EftposAction == null || _EftposAction.EftposStatus != EftposAction.eStatus.Undetermined) return;
            AskOperator(_EftposAction, true);
            LogAdd(string.Format("Recovered {0} for sale {1}: {2} {3:0.00} ref {4}", _EftposAction.Action, _EftposAction.SaleID, _EftposAction.EftposStatus, _EftposAction.AmountPayment, _EftposAction.ProviderTxnRef), false);
        }

        private void AskOperator(EftposAction action, bool recovering)
        {
            // A recovered purchase keeps to what was asked; only a cash out asks for its amount again.
            bool askCashout = action.Action == EftposAction.eAction.Cashout || (action.Action == EftposAction.eAction.Purchase && Settings.AllowCashOut && !recovering);
            decimal surcharge = Math.Round(action.AmountPayment * action.SurchargeRate, 2);
            string terminal = string.IsNullOrWhiteSpace(_terminal) ? Settings.EftposProviderName + " EFTPOS terminal" : Settings.EftposProviderName + " EFTPOS terminal - " + _terminal;
            string actionText = recovering ? "Recover: " + action.ActionText : action.ActionText;
            string note = recovering ? string.Format("The till has no result for sale {0}. Did the card payment go through?", action.SaleID) : null;

            using (var form = new OperatorTerminalForm(terminal, actionText, note, action.AmountPayment, surcharge, askCashout, Settings.CurrencyCodeISO4217))
            {
                bool approved = form.ShowDialog(Form.ActiveForm) == DialogResult.Yes;
                action.ProviderTxnRef = string.Format("{0}-{1:yyyyMMddHHmmss}-{2}", Settings.EftposProviderName, DateTime.Now, action.SaleID);
                if (approved)
                {
                    action.AmountSurcharge = surcharge;
                    action.AmountPayment = action.AmountPayment + surcharge;
                    action.AmountCashout = askCashout ? form.Cashout : decimal.Zero;
                    action.EftposStatus = EftposAction.eStatus.Approved;
                }
                else
                {
                    // Nothing was paid, so there is nothing left for the till to record.
                    action.EftposStatus = EftposAction.eStatus.Declined;
                    action.InTransaction = false;
                }
            }

            _EftposAction = action;
            SaveTransaction();

            if (!Settings.PrintOnTerminal)
            {
                _lastReceipt = Receipt(action);
                PrintReceipt(_lastReceipt);
                if (Settings.PrintDuplicateEftposReceipt) PrintReceipt(_lastReceipt);
            }
        }

        private string Receipt(EftposAction action)
        {
            var text = new StringBuilder();
            text.AppendLine(Settings.EftposProviderName + " EFTPOS");
            text.AppendLine("Till: " + Settings.TillName);
            text.AppendLine(string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
            text.AppendLine(action.ActionText);
            if (action.AmountSurcharge != decimal.Zero) text.AppendLine(string.Format("Surcharge  {0} {1:0.00}", Settings.CurrencyCodeISO4217, action.AmountSurcharge));
            if (action.AmountCashout != decimal.Zero) text.AppendLine(string.Format("Cash out   {0} {1:0.00}", Settings.CurrencyCodeISO4217, action.AmountCashout));
            text.AppendLine(string.Format("Total      {0} {1:0.00}", Settings.CurrencyCodeISO4217, action.AmountPayment + action.AmountCashout));
            text.AppendLine(action.EftposStatus == EftposAction.eStatus.Approved ? "APPROVED" : "DECLINED");
            text.AppendLine("Ref: " + action.ProviderTxnRef);
            return text.ToString();
        }

        private void PrintReceipt(string receipt)
        {
            string folder = Environment.GetEnvironmentVariable("WELRARIX_PRINT_DIR");
            if (string.IsNullOrWhiteSpace(folder)) folder = Path.GetTempPath();
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, string.Format("eftpos-receipt-{0:yyyyMMdd-HHmmss-fff}-{1}.txt", DateTime.Now, Guid.NewGuid().ToString("N").Substring(0, 6)));
            File.WriteAllText(file, "Printer: " + Settings.ReceiptPrinterName + Environment.NewLine + receipt, new UTF8Encoding(false));
        }
    }
}
