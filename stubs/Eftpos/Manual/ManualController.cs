// Stand-in for WelraRix.Eftpos.Manual.ManualController of the EFTPOS provider library (not in the tree): a stand-alone terminal the operator keys the amount into.
// The terminal is the operator's dialog of OperatorTerminalController.
using WelraRix.Eftpos.Base;

namespace WelraRix.Eftpos.Manual
{
    public class ManualController : OperatorTerminalController
    {
        public ManualController(SettingsObj settings) : base(settings, "stand-alone")
        {
        }
    }
}
