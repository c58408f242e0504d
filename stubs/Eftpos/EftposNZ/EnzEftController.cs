// Stand-in for WelraRix.Eftpos.EftposNZ.EnzEftController of the EFTPOS provider library (not in the tree): the EFTPOS NZ terminal on this till.
// The terminal is the operator's dialog of OperatorTerminalController.
using WelraRix.Eftpos.Base;

namespace WelraRix.Eftpos.EftposNZ
{
    public class EnzEftController : OperatorTerminalController
    {
        public EnzEftController(SettingsObj settings) : base(settings, null)
        {
        }
    }
}
