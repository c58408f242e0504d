/*
 * Defines three permission levels, numbered None 0 through ReadWrite 2.
 */
namespace WelraRix.Server.Database
{
    public class AppPermission
    {
        public enum ePermission
        {
            None = 0,
            Read = 1,
            ReadWrite = 2,
        }
    }
}
