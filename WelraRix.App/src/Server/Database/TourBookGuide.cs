/*
 * Declares guide delivery status codes: 0 to 10 in order, then a separate block from 20 to 23.
 */
namespace WelraRix.Server.Database
{
    public class TourBookGuide
    {
        public enum eDeliveryStatus
        {
            New = 0,
            Pending = 1,
            Manifested = 5,
            Completed = 10,
            RWA = 20,
            DNJ = 21,
            PoorQuality = 22,
            TechnicalFault = 23
        }
    }
}
