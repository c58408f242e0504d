// Stand-in for WelraRix.Eftpos.PayXCloudLink.PayXCloudLinkController of the EFTPOS provider library (not in the tree): the PayX terminal reached through its cloud link.
// The terminal is the operator's dialog of OperatorTerminalController.
using WelraRix.Eftpos.Base;

namespace WelraRix.Eftpos.PayXCloudLink
{
    public class PayXCloudLinkController : OperatorTerminalController
    {
        public PayXCloudLinkController(SettingsObj settings, string baseUrl) : base(settings, baseUrl + " terminal " + settings.TerminalId)
        {
        }
    }
}
