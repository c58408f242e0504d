/*
 * Holds a till user's key, user code and public name.
 */
namespace WelraRix.Server.Database.BusinessObjects
{
    public class StaffBO
    {
        public class TillUser
        {
            public int Fk_SysUser { get; set; }
            public string UserCode { get; set; }
            public string PublicName { get; set; }
        }
    }
}
