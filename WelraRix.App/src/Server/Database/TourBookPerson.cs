/*
 * Declares the roles a person can have on a booking; Customer is 0, the default.
 */
namespace WelraRix.Server.Database
{

    public class TourBookPerson
    {

        public enum eRole
        {
            Customer = 0,
            Driver = 1,
            Guide = 2
        }

    }
}
