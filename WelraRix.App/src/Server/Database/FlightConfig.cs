/*
 * Numbers how an item is used on a flight, and groups the passenger-type usages as ints.
 */
using System.Collections.Generic;

namespace WelraRix.Server.Database
{
    public class FlightConfig
    {
        public enum eItemUsage
        {
            Unused,
            Pilot,
            CoPilot,
            Guide = 10,
            Passenger,
        }

        /// <summary>
        /// Holds 10 and 11. Passenger takes 11 implicitly from the member after Guide.
        /// </summary>
        public static List<int> UsagePassenger
        {
            get
            {
                return new List<int>()
                {
                    (int)eItemUsage.Guide,
                    (int)eItemUsage.Passenger
                };
            }
        }
    }
}
