// Stand-in for WelraRix.Eftpos.WindcaveHIT.WindcaveHITController of the EFTPOS provider library (not in the tree): the Windcave terminal reached through its cloud (HIT).
// The terminal is the operator's dialog of OperatorTerminalController.
using WelraRix.Eftpos.Base;

namespace WelraRix.Eftpos.WindcaveHIT
{
    public class WindcaveHITController : OperatorTerminalController
    {
        public WindcaveHITController(SettingsObj settings, string baseUrl, string serverCode, int timeoutSeconds) : base(settings, baseUrl + " station " + settings.TerminalId)
        {
        }
    }
}
