/*
 * Plain data holders for app menus, users and per-user permission levels, with no logic beyond two
 * permission views and one display string. MenuPermission and UserPermission each pair descriptive
 * fields with an integer level, PermissionE, and expose it as Read and Write flags. Level 0 means
 * no access, 1 means read and 2 or more means read and write. AppPermission and UserPermissions
 * carry the same level as a flat row or as a per-user dictionary keyed by string.
 */
using System.Collections.Generic;

namespace WelraRix.Server.Database.BusinessObjects {
    public class AppConfigBO {


        public class MenuPermission
        {
            public string AppKey { get; set; }
            public string ProgCode { get; set; }
            public string Tab { get; set; }
            public string Group { get; set; }
            public string Caption { get; set; }
            public string SubMenu { get; set; }
            public string Explanation { get; set; }
            public string HelpURL { get; set; }
            public string SmallIcon { get; set; }
            public string LargeIcon { get; set; }
            /// <summary>
            /// Read is true for any level above 0. Setting it true stores 1, so a level of 2 drops
            /// to 1 and Write turns false. Setting it false stores 0, which also clears Write.
            /// </summary>
            public bool Read { get { return PermissionE > 0; } set { if (value) { PermissionE = 1; } else { PermissionE = 0; } } }
            /// <summary>
            /// Write is true only for levels above 1. Setting it true stores 2. Setting it false
            /// keeps read access: a level of 2 becomes 1, and a level of 0 stays 0.
            /// </summary>
            public bool Write { get { return PermissionE > 1; } set { if (value) { PermissionE = 2; } else { if (PermissionE > 0) { PermissionE = 1; } else { PermissionE = 0; } } } }
            /// <summary>
            /// Backing value for Read and Write. Values above 2 still read as write access, but
            /// either setter turns them back into 0, 1 or 2.
            /// </summary>
            public int PermissionE { get; set; }
        }

        public class UserPermission
        {
            public int Fk_SysUser { get; set; }
            public string FullName { get; set; }
            public string PublicName { get; set; }
            public string WorkNote { get; set; }
            public string Location { get; set; }
            public int RoleE { get; set; }
            public string Role { get; set; }
            public string ProfileName { get; set; }

            /// <summary>
            /// Same mapping as in MenuPermission: for example, level 2 with Read set false becomes
            /// 0, while Write set false gives 1.
            /// </summary>
            public bool Read { get { return PermissionE > 0; } set { if (value) { PermissionE = 1; } else { PermissionE = 0; } } }
            public bool Write { get { return PermissionE > 1; } set { if (value) { PermissionE = 2; } else { if (PermissionE > 0) { PermissionE = 1; } else { PermissionE = 0; } } } }
            public int PermissionE { get; set; }
        }

        public class User
        {
            public int Fk_SysUser { get; set; }
            public int? Fk_Location { get; set; }
            public string FullName { get; set; }
            public string PublicName { get; set; }
            public string WorkNote { get; set; }
            public string Location { get; set; }
            public int RoleE { get; set; }
            public string Role { get; set; }
            public string ProfileName { get; set; }
            /// <summary>
            /// Joins the name and key with two spaces, so FullName "Admin" with Fk_SysUser 7 gives
            /// "Admin  (7)".
            /// </summary>
            public override string ToString() { return string.Format("{0}  ({1})", FullName, Fk_SysUser); ; }
        }


        public class MenuItem
        {
            public string AppKey { get; set; }
            public string ProgCode { get; set; }
            public string Tab { get; set; }
            public string Group { get; set; }
            public string Caption { get; set; }
            public string SubMenu { get; set; }
            public string Explanation { get; set; }
            public string HelpURL { get; set; }
            public string SmallIcon { get; set; }
            public string LargeIcon { get; set; }
        }

        public class AppPermission
        {
            public string AppKey { get; set; }
            public int PermissionE { get; set; }
            public int Fk_SysUser { get; set; }
        }

        public class UserPermissions
        {
            public int Fk_SysUser { get; set; }
            /// <summary>
            /// Holds one user's levels keyed by string, with values on the same 0, 1, 2 scale as
            /// PermissionE. It is not created by the class, so it stays null until assigned.
            /// </summary>
            public Dictionary<string, int> Permissions { get; set; }
        }
    }
}
