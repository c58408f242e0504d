// Stand-in for WelraRix.Eftpos.Base.EftposControllerBase of the EFTPOS provider library (not in the
// tree). On its own it is the controller with no terminal, which the client installs when set up
// fails: it answers nothing. The provider controllers derive from OperatorTerminalController. The
// last card transaction is kept in a file, so an interrupted one is found and recovered on the
// next start; the log is a file beside it. The folder is WELRARIX_EFTPOS_DIR, or WelraRix/Eftpos
// under the local application data folder.
using System;
using System.IO;
using System.Text;

namespace WelraRix.Eftpos.Base
{
    public class EftposControllerBase : IDisposable
    {
        public class SettingsObj
        {
            public string EftposProviderName { get; set; }

            public string TillName { get; set; }

            public string ReceiptPrinterName { get; set; }

            public bool PrintDuplicateEftposReceipt { get; set; }

            public bool AllowCashOut { get; set; }

            public string CurrencyCodeISO4217 { get; set; }

            public string ApiKey { get; set; }

            public string ApiUsername { get; set; }

            public string TerminalId { get; set; }

            public string PaymentMedia { get; set; }

            public string MerchantId { get; set; }

            public int MaxWaitPollSeconds { get; set; }

            public int PollIntervalMs { get; set; }

            public bool PrintOnTerminal { get; set; }
        }

        private static readonly object LogLock = new object();

        public EftposControllerBase(SettingsObj settings)
        {
            Settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        protected SettingsObj Settings { get; private set; }

        public bool IsInitialised { get; set; }

        public bool HasLoggedOn { get; protected set; }

        /// <summary>
        /// A code from the POS debug menu; kept and written to the log.
        /// </summary>
        public int DebugAction { get; set; }

        /// <summary>
        /// The current or last card transaction, after LoadLastTransaction the one saved last.
        /// </summary>
        public EftposAction _EftposAction { get; protected set; }

        public void DoTransaction(EftposAction action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));

            LogAdd(string.Format("{0} {1:0.00} sale {2} (debug code {3})", action.Action, action.AmountPayment, action.SaleID, DebugAction), false);
            ProcessAction(action);
            LogAdd(string.Format("{0} {1}: {2:0.00} surcharge {3:0.00} cash out {4:0.00} ref {5}", action.Action, action.EftposStatus, action.AmountPayment, action.AmountSurcharge, action.AmountCashout, action.ProviderTxnRef), false);
        }

        /// <summary>
        /// With no terminal nothing is sent, and the action keeps its status.
        /// </summary>
        protected virtual void ProcessAction(EftposAction action)
        {
            LogAdd("No EFTPOS terminal is set up; " + action.Action + " was not sent.", true);
        }

        public void LoadLastTransaction()
        {
            _EftposAction = File.Exists(LastTransactionFile) ? EftposAction.FromSavedText(File.ReadAllText(LastTransactionFile)) : null;
        }

        /// <summary>
        /// With no terminal there is nobody to ask, so the loaded result stands.
        /// </summary>
        public virtual void RecoverTransaction()
        {
        }

        /// <summary>
        /// The till has recorded the result, so the transaction needs no recovery any more.
        /// </summary>
        public void FinaliseFinancialTransaction()
        {
            if (_EftposAction == null) return;
            _EftposAction.InTransaction = false;
            SaveTransaction();
        }

        public void LogAdd(string message, bool isError)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}\t{3}{4}", DateTime.Now, Settings.EftposProviderName, isError ? "ERROR" : "INFO", message, Environment.NewLine);
            lock (LogLock)
            {
                File.AppendAllText(Path.Combine(DataFolder, "eftpos.log"), line, new UTF8Encoding(false));
            }
        }

        public virtual void Dispose()
        {
        }

        protected void SaveTransaction()
        {
            File.WriteAllText(LastTransactionFile, _EftposAction.ToSavedText(), new UTF8Encoding(false));
        }

        private string LastTransactionFile
        {
            get { return Path.Combine(DataFolder, "last-transaction-" + (Settings.EftposProviderName ?? "none") + ".txt"); }
        }

        protected static string DataFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("WELRARIX_EFTPOS_DIR");
                if (string.IsNullOrWhiteSpace(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WelraRix", "Eftpos");
                }
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }
}
