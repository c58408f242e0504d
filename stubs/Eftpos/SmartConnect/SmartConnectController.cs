// Stand-in for WelraRix.Eftpos.SmartConnect.SmartConnectController of the EFTPOS provider library
// (not in the tree): the SmartConnect cloud terminal. The terminal is the operator's dialog of
// OperatorTerminalController; pairing has nothing to do beyond taking the code from the terminal.
using WelraRix.Eftpos.Base;

namespace WelraRix.Eftpos.SmartConnect
{
    public class SmartConnectController : OperatorTerminalController
    {
        private readonly string _serverCode;

        public SmartConnectController(SettingsObj settings, string baseUrl, string serverCode, int timeoutSeconds) : base(settings, baseUrl)
        {
            _serverCode = serverCode;
        }

        public bool PairTerminal(string pairToken, out string error)
        {
            if (string.IsNullOrWhiteSpace(pairToken))
            {
                error = "No pairing code was entered.";
                LogAdd("Pairing failed: " + error, true);
                return false;
            }

            error = null;
            LogAdd(string.Format("Terminal paired with code {0} for {1}.", pairToken.Trim(), _serverCode), false);
            return true;
        }
    }
}
