/*
 * Declares the two revenue type codes; Income is 0, the default value.
 */
namespace WelraRix.Server.Database
{

    public class TourBookRevenue
    {

        public enum eRevenueType
        {
            Income = 0,
            Commission = 1
        }
    }
}
