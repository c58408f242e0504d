// Stand-in for WelraRix.Eftpos.VerifoneVault.VerifoneVaultController of the EFTPOS provider library (not in the tree): the Verifone terminal reached at an IP address.
// The terminal is the operator's dialog of OperatorTerminalController.
using WelraRix.Eftpos.Base;

namespace WelraRix.Eftpos.VerifoneVault
{
    public class VerifoneVaultController : OperatorTerminalController
    {
        public VerifoneVaultController(SettingsObj settings, string ipAddress) : base(settings, ipAddress)
        {
        }
    }
}
