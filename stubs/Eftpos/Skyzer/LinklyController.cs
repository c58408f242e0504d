// Stand-in for WelraRix.Eftpos.Skyzer.LinklyController of the EFTPOS provider library (not in the tree): the Skyzer (Linkly) terminal reached at an IP address.
// The terminal is the operator's dialog of OperatorTerminalController.
using WelraRix.Eftpos.Base;

namespace WelraRix.Eftpos.Skyzer
{
    public class LinklyController : OperatorTerminalController
    {
        public LinklyController(SettingsObj settings, string ipAddress) : base(settings, ipAddress)
        {
        }
    }
}
