// Stand-in for WelraRix.Eftpos.Base.EftposAction of the EFTPOS provider library (not in the tree):
// one request to a card terminal and the result the terminal reports back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace WelraRix.Eftpos.Base
{
    public class EftposAction
    {
        public enum eAction
        {
            None = 0,
            Purchase,
            Refund,
            Cashout,
            QRCodeDisplay,
            QRCodeScan,
            QRCodeRefund,
            AddAndOverrideCurrentAmount,
            Logon,
            LogOn = Logon,
            TestLogOn,
            Enquiry,
            EftposResend,
            Cutover,
            AcquirerSelect,
            TerminalSelect,
            EftposUploadOfflineStoredTxn
        }

        public enum eStatus
        {
            Unset = 0,
            Approved,
            Declined,
            Undetermined
        }

        public EftposAction(eAction action) : this(action, decimal.Zero, decimal.Zero)
        {
        }

        /// <summary>
        /// The amount is negative for refunds; the surcharge rate is a fraction (0.015 is 1.5%).
        /// </summary>
        public EftposAction(eAction action, decimal amount, decimal surchargeRate)
        {
            Action = action;
            AmountPayment = amount;
            SurchargeRate = surchargeRate;
        }

        public eAction Action { get; private set; }

        public eStatus EftposStatus { get; set; }

        /// <summary>
        /// The amount asked for; once approved, what the card was charged (surcharge included).
        /// </summary>
        public decimal AmountPayment { get; set; }

        public decimal AmountSurcharge { get; set; }

        public decimal AmountCashout { get; set; }

        public decimal SurchargeRate { get; set; }

        public string CardType { get; set; }

        public string QRPaymentType { get; set; }

        public string ProviderTxnRef { get; set; }

        public int SaleID { get; set; }

        /// <summary>
        /// True from the start of a card transaction until it is declined or the till has
        /// finalised it.
        /// </summary>
        public bool InTransaction { get; set; }

        internal bool IsFinancial
        {
            get
            {
                switch (Action)
                {
                    case eAction.Purchase:
                    case eAction.Refund:
                    case eAction.Cashout:
                    case eAction.QRCodeDisplay:
                    case eAction.QRCodeScan:
                    case eAction.QRCodeRefund:
                        return true;
                    default:
                        return false;
                }
            }
        }

        internal string ActionText
        {
            get
            {
                switch (Action)
                {
                    case eAction.QRCodeDisplay:
                        return "QR code payment (code shown to the customer)";
                    case eAction.QRCodeScan:
                        return "QR code payment (customer's code scanned)";
                    case eAction.QRCodeRefund:
                        return "QR code refund";
                    case eAction.Cashout:
                        return "Cash out";
                    default:
                        return Action.ToString();
                }
            }
        }

        #region Saved form

        internal string ToSavedText()
        {
            var text = new StringBuilder();
            text.AppendLine("Action=" + Action);
            text.AppendLine("EftposStatus=" + EftposStatus);
            text.AppendLine("AmountPayment=" + AmountPayment.ToString(CultureInfo.InvariantCulture));
            text.AppendLine("AmountSurcharge=" + AmountSurcharge.ToString(CultureInfo.InvariantCulture));
            text.AppendLine("AmountCashout=" + AmountCashout.ToString(CultureInfo.InvariantCulture));
            text.AppendLine("SurchargeRate=" + SurchargeRate.ToString(CultureInfo.InvariantCulture));
            text.AppendLine("CardType=" + CardType);
            text.AppendLine("QRPaymentType=" + QRPaymentType);
            text.AppendLine("ProviderTxnRef=" + ProviderTxnRef);
            text.AppendLine("SaleID=" + SaleID.ToString(CultureInfo.InvariantCulture));
            text.AppendLine("InTransaction=" + InTransaction);
            return text.ToString();
        }

        internal static EftposAction FromSavedText(string saved)
        {
            var values = new Dictionary<string, string>();
            foreach (var line in saved.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int split = line.IndexOf('=');
                if (split > 0) values[line.Substring(0, split)] = line.Substring(split + 1);
            }

            Func<string, string> get = key => values.ContainsKey(key) ? values[key] : "";
            Func<string, decimal> amount = key => decimal.Parse(get(key), NumberStyles.Number, CultureInfo.InvariantCulture);
            var action = new EftposAction((eAction)Enum.Parse(typeof(eAction), get("Action")), amount("AmountPayment"), amount("SurchargeRate"));
            action.EftposStatus = (eStatus)Enum.Parse(typeof(eStatus), get("EftposStatus"));
            action.AmountSurcharge = amount("AmountSurcharge");
            action.AmountCashout = amount("AmountCashout");
            action.CardType = get("CardType").Length == 0 ? null : get("CardType");
            action.QRPaymentType = get("QRPaymentType").Length == 0 ? null : get("QRPaymentType");
            action.ProviderTxnRef = get("ProviderTxnRef").Length == 0 ? null : get("ProviderTxnRef");
            action.SaleID = int.Parse(get("SaleID"), CultureInfo.InvariantCulture);
            action.InTransaction = bool.Parse(get("InTransaction"));
            return action;
        }

        #endregion
    }
}
