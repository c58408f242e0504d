// Stand-in for WelraRix.Eftpos.DPS.DpsController of the EFTPOS provider library (not in the tree): the Windcave (DPS) terminal on this till.
// The terminal is the operator's dialog of OperatorTerminalController.
using WelraRix.Eftpos.Base;

namespace WelraRix.Eftpos.DPS
{
    public class DpsController : OperatorTerminalController
    {
        public DpsController(SettingsObj settings) : base(settings, null)
        {
        }
    }
}
