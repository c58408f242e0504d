/*
 * Declares booking service type codes; only SubService and SuperService carry Description text.
 */
using System.ComponentModel;

namespace WelraRix.Server.Database
{

    public class TourBookService
    {
        public enum eServiceType
        {
            NotSet = 0,
            Primary = 1,
            Secondary = 2,
            [Description("Sub service")] SubService = 9,
            [Description("Super service")] SuperService = 21
        }
    }
}
