/*
 * Declares an online policy enum with the same names and numbers as ServiceAvail's.
 */
namespace WelraRix.Server.Database
{
    public class ServiceDay
    {
        public enum eOnlinePolicy
        {
            Inactive = 0,
            Internal = 10,
            AgentTrusted = 20,
            AgentGeneral = 30,
            FITWeb = 40
        }
    }
}
