namespace WelraRix.Server.Database
{
    public class EventItem
    {
        public EventItem()
        {
        }

        /// <summary>
        /// None is 0, so an unset rule means no check-in behaviour.
        /// </summary>
        public enum eCheckinRule
        {
            /// <summary>This entitlement has no check-in behaviour</summary>
            None = 0,
            /// <summary>Check capacity, and on scan if each ticket has already been checked in</summary>
            Validate = 1
        }
    }
}
