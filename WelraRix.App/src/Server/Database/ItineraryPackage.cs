namespace WelraRix.Server.Database
{
    /// <summary>
    /// In eStatus, Unknown is 0, so a new or unset package reads as Unknown. Only Cancelled is
    /// negative.
    /// </summary>
    public class ItineraryPackage
    {
        public ItineraryPackage()
        {
        }

        /// <summary>
        /// An itinerary package status: active, cancelled or unknown
        /// </summary>
        public enum eStatus
        {
            /// <summary>This package is cancelled</summary>
            Cancelled = -1,
            /// <summary>The package value is unknown or has not been set</summary>
            Unknown = 0,
            /// <summary>This package is current and active (or confirmed)</summary>
            Active = 1
        }
    }
}
