/*
 * Declares booking note type codes, spaced by tens up to 60, then 100 and 110.
 */
namespace WelraRix.Server.Database
{

    public class TourBookNote
    {

        public enum eType
        {
            Voucher = 10,
            Operator = 20,
            Private = 30,
            Custom = 40,
            Itinerary = 60,
            MetaData = 100,
            OnlineEx = 110
        }

    }

}
