/*
 * Holds item type codes for aircraft configurations, with pilot roles at 1 and 2 and passengers
 * apart at 11.
 */
namespace WelraRix.Server.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;

    public class AircraftConfig
    {
        public AircraftConfig()
        {
        }

        public enum eItemType
        {
            Unused = 0,
            Pilot = 1,
            CoPilot = 2,
            Passenger = 11
        }
    }

}
