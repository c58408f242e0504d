/*
 * Numbers flight staff roles. Invalid is 0, which is the default of an unset value.
 */
namespace WelraRix.Server.Database
{
    public class FlightStaff
    {
        public enum eRole
        {
            Invalid = 0,
            Pilot = 1,
            Copilot = 2,
            SafetyOffier = 10,
            LoadMaster = 20,
            GroundControlOfficer = 30,
            HeadManifester = 40,
            ChiefInstructor = 50
        }
    }
}
