namespace WelraRix.Server.Database
{
    public class FlightLocation
    {
        /// <summary>
        /// The numbers are Takeoff 0, ScenicLanding 1, ParachuteDrop 2 and Landing 10.
        /// </summary>
        public enum eRole
        {
            /// <summary>Called takeoff or launch</summary>
            Takeoff,
            /// <summary>Called water or landing for water campus</summary>
            ScenicLanding,
            /// <summary>Called a drop zone for skydive campus</summary>
            ParachuteDrop,
            /// <summary>Called landing for skydive and water campus</summary>
            Landing = 10,
        }
    }
}
