/*
 * Declares an online policy enum that matches ServiceDay and ServiceLocation member for member,
 * with codes 0 to 40.
 */
using static WelraRix.Server.Database._EnumExtension;

namespace WelraRix.Server.Database
{
    public class ServiceAvail
    {
        public enum eOnlinePolicy
        {
            Inactive = 0,
            Internal = 10,
            AgentTrusted = 20,
            AgentGeneral = 30,
            FITWeb = 40
        };
    }
}
