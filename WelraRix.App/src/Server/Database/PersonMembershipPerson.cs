/*
 * Numbers a member's status within a membership. Pending is the default 0.
 */
namespace WelraRix.Server.Database
{
    public class PersonMembershipPerson
    {
        public PersonMembershipPerson()
        {
        }

        public enum eStatus
        {
            Pending = 0,
            Current = 1
        }
    }
}
