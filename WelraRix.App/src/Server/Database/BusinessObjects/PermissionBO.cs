/*
 * Carries permission data: Profile and ProfilePermission share Fk_SysProfile, Permission and
 * ProfilePermission share Key, and ProfilePermission adds a Form and an Allow flag for that
 * profile and key.
 */
using System.Web;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class PermissionBO
    {
        public PermissionBO()
        {
        }

        public class Profile
        {
            public int Fk_SysProfile { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
        }

        public class Permission
        {
            public string Key { get; set; }
            public string Description { get; set; }
        }

        public class ProfilePermission
        {
            public int Fk_ProfilePermission { get; set; }
            public int Fk_SysProfile { get; set; }
            public string Key { get; set; }
            public string Form { get; set; }
            public string Description { get; set; }
            public bool Allow { get; set; }
        }
    }
}
