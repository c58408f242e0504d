
/*
 * Holds a route's code and name, plus an enum that types a route as pickup or dropoff.
 */
namespace WelraRix.Server.Database
{
    public class GeoRoute
    {
        public string Code { get; set; }
        public string Name { get; set; }

        // Enums
        public enum eGeoRouteType
        {
            /// <summary>
            /// Zero is also the default of an unset eGeoRouteType field.
            /// </summary>
            Undefined = 0,
            Pickup = 1,
            Dropoff = 2,
        }
    }
}
