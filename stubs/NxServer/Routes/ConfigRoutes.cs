// Stand-in for the client's server (NxServer): the menu and permission config of api/app/Config
// (menu items from the collection menuItems, each user's level per AppKey from permissions).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class ConfigRoutes : IRouteFile
    {
        private static readonly string[] MenuFields = { "AppKey", "ProgCode", "Tab", "Group", "Caption", "SubMenu", "Explanation", "HelpURL", "SmallIcon", "LargeIcon" };

        public void Register(RouteTable routes)
        {
            routes.Map("GET", "api/app/Config/menu/all", r => r.Store["menuItems"].All().Select(MenuItem).ToList());
            routes.Map("GET", "api/app/Config/menu/ForLogin", r => MenuFor(r.Store, Json.Int(r.RequireSession(), "Fk_SysUser")));
            routes.Map("GET", "api/app/Config/users", r => r.Store["users"].All().Select(User).ToList());
            routes.Map("GET", "api/app/Config/menu/setup/user/permission", r => MenuFor(r.Store, r.QInt("sysUserID")));
            routes.Map("GET", "api/app/Config/menu/setup/item/permission", r => r.Store["users"].All().Select(u =>
            {
                var item = User(u);
                item["PermissionE"] = Level(r.Store, Json.Int(u, "Fk_SysUser"), r.Q("appKey"));
                return item;
            }).ToList());
            routes.Map("PUT", "api/app/Config/menu/setup/permission", r =>
            {
                var body = r.BodyObject;
                SetLevel(r.Store, Json.Int(body, "Fk_SysUser"), Json.Str(body, "AppKey"), Json.Int(body, "PermissionE"));
                return body;
            });
            routes.Map("PUT", "api/app/Config/menu/setup/user/permissions", r =>
            {
                var body = r.BodyObject;
                var levels = Json.Get(body, "Permissions") as JObject ?? new JObject();
                foreach (var level in levels.Properties())
                {
                    SetLevel(r.Store, Json.Int(body, "Fk_SysUser"), level.Name, (int)level.Value);
                }
                return body;
            });
            routes.Map("GET", "api/app/Config/menu/setup/user/copy", r =>
            {
                int source = r.QInt("sourceUserID"), destination = r.QInt("destinationUserID");
                RequireUser(r.Store, source);
                RequireUser(r.Store, destination);
                r.Store["permissions"].Remove(p => Json.Int(p, "Fk_SysUser") == destination);
                foreach (var permission in r.Store["permissions"].Where(p => Json.Int(p, "Fk_SysUser") == source))
                {
                    SetLevel(r.Store, destination, Json.Str(permission, "AppKey"), Json.Int(permission, "PermissionE"));
                }
                return MenuFor(r.Store, destination);
            });
        }

        /// <summary>
        /// Every menu item as a MenuPermission with the user's level (0 where none is stored).
        /// </summary>
        internal static List<JObject> MenuFor(Store store, int userId)
        {
            return store["menuItems"].All().Select(item =>
            {
                var permission = MenuItem(item);
                permission["PermissionE"] = Level(store, userId, Json.Str(item, "AppKey"));
                return permission;
            }).ToList();
        }

        private static JObject MenuItem(JObject item)
        {
            var result = new JObject();
            foreach (var field in MenuFields)
            {
                result[field] = Json.Str(item, field) ?? "";
            }
            // The ProgCode is the part of the AppKey after the module.
            if (result["ProgCode"].ToString() == "") result["ProgCode"] = result["AppKey"].ToString().Split('.').ElementAtOrDefault(1) ?? "";
            return result;
        }

        private static JObject User(JObject user)
        {
            return new JObject
            {
                ["Fk_SysUser"] = Json.Int(user, "Fk_SysUser"),
                ["Fk_Location"] = Json.Get(user, "Fk_Location"),
                ["FullName"] = Json.Str(user, "FullName"),
                ["PublicName"] = Json.Str(user, "PublicName"),
                ["WorkNote"] = Json.Str(user, "WorkNote"),
                ["Location"] = Json.Str(user, "Location"),
                ["RoleE"] = Json.Int(user, "RoleE"),
                ["Role"] = Json.Str(user, "Role"),
                ["ProfileName"] = Json.Str(user, "ProfileName"),
            };
        }

        internal static int Level(Store store, int userId, string appKey)
        {
            var permission = store["permissions"].First(p => Json.Int(p, "Fk_SysUser") == userId && Json.Same(p, "AppKey", appKey));
            return permission == null ? 0 : Json.Int(permission, "PermissionE");
        }

        private static void SetLevel(Store store, int userId, string appKey, int level)
        {
            RequireUser(store, userId);
            if (store["menuItems"].Find("AppKey", appKey) == null) throw new ApiError(400, $"No menu item '{appKey}'.");
            var permissions = store["permissions"];
            permissions.Remove(p => Json.Int(p, "Fk_SysUser") == userId && Json.Same(p, "AppKey", appKey));
            permissions.Add(new JObject { ["Fk_SysUser"] = userId, ["AppKey"] = appKey, ["PermissionE"] = level });
        }

        private static void RequireUser(Store store, int userId)
        {
            if (store["users"].Find("Fk_SysUser", userId) == null) throw new ApiError(400, $"No user {userId}.");
        }
    }
}
