using System.Runtime.CompilerServices;

namespace WelraRix.Server.Database
{
    public class Itinerary
    {
        public Itinerary()
        {
        }

        /// <summary>
        /// An itinerary status: quote, active, completed, cancelled
        /// </summary>
        public enum eStatus
        {
            /// <summary>
            /// Cancelled is negative and the number 2 is not used. An unset status reads as Quote
            /// (0).
            /// </summary>
            Cancelled = -1,
            Quote = 0,
            Active = 1,
            Completed = 3
        }
    }
}
