/*
 * Numbers membership statuses. Every non-current state except Pending is negative, and Pending is
 * the default 0.
 */
namespace WelraRix.Server.Database
{
    public class PersonMembership
    {
        public PersonMembership()
        {
        }

        public enum eStatus
        {
            Cancelled = -4,
            Suspended = -3,
            Hold = -2,
            Expired = -1,
            Pending = 0,
            Current = 1
        }
    }
}
