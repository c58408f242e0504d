// Stand-in for the client's server (NxServer): the logon that NxLogin sends as the DTO route
// Application_Logon (a LogonDTO, answered with the LogonDTO filled for the user and machine).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class ApplicationRoutes : IRouteFile
    {
        public void Register(RouteTable routes)
        {
            routes.Rpc(Logon, "Application_Logon");
        }

        /// <summary>
        /// Checks the logon name (or e-mail address) and password against the users, or, for a
        /// Microsoft sign-in, the logon GUID that MicrosoftIdentity/Validate issued. A refusal
        /// comes back as the DTO with Error set and no logon GUID.
        /// </summary>
        private static object Logon(Request r)
        {
            var dto = r.BodyObject;
            var password = Json.Str(dto, "Password") ?? "";
            Json.Set(dto, "Password", null);
            var system = r.Store["system"].All().FirstOrDefault() ?? new JObject();
            var serverCode = Json.Str(system, "ServerCode");
            var requestCode = Json.Str(dto, "IbisServerCode");
            if (!string.IsNullOrEmpty(serverCode) && !string.IsNullOrEmpty(requestCode) && !serverCode.Equals(requestCode, StringComparison.OrdinalIgnoreCase))
            {
                return Refuse(dto, $"This server does not host the system '{requestCode}'.");
            }

            JObject user;
            if (Json.Bool(dto, "MicrosoftIdentityLogon"))
            {
                var validated = r.Store["microsoftLogons"].Find("LogonGuid", Json.Str(dto, "LogonGuid") ?? "");
                user = validated == null ? null : r.Store["users"].Find("Fk_SysUser", Json.Long(validated, "Fk_SysUser"));
                if (user == null) return Refuse(dto, "The Microsoft sign-in was not validated by this server.");
                r.Store["microsoftLogons"].Remove(p => Json.Same(p, "LogonGuid", Json.Str(validated, "LogonGuid")));
            }
            else
            {
                var name = Json.Str(dto, "LogonName") ?? "";
                user = r.Store["users"].First(p => Json.Same(p, "LogonName", name) || (name.Contains("@") && Json.Same(p, "EmailAddress", name)));
                if (user == null || Json.Str(user, "Password") != password)
                {
                    return Refuse(dto, "Invalid logon name or password.");
                }
                Json.Set(dto, "IsEmailLogon", name.Contains("@"));
            }
            if (Json.Bool(user, "Inactive"))
            {
                return Refuse(dto, "This user is no longer active.");
            }

            var machine = Machine(r, Json.Str(dto, "UniqueMachineName2") ?? Json.Str(dto, "UniqueMachineName") ?? "", Json.Str(dto, "NetworkDomain"));
            int userId = Json.Int(user, "Fk_SysUser");
            var logonGuid = Guid.NewGuid().ToString();
            r.Store["sessions"].Add(new JObject
            {
                ["LogonGuid"] = logonGuid,
                ["Fk_SysUser"] = userId,
                ["MachineID"] = Json.Long(machine, "MachineID"),
                ["MachineName"] = Json.Str(machine, "MachineName"),
                ["LogonDateTime"] = DateTime.Now,
            });
            var lastLogon = Json.Get(user, "LastLogon");
            r.Store["users"].Update(p => Json.Int(p, "Fk_SysUser") == userId, p => Json.Set(p, "LastLogon", DateTime.Now));

            Json.Set(dto, "Fk_SysUser", userId);
            Json.Set(dto, "UserID", userId);
            Json.Set(dto, "LogonName", Json.Str(user, "LogonName"));
            Json.Set(dto, "UserCode", Json.Str(user, "UserCode"));
            Json.Set(dto, "UserFullName", Json.Str(user, "FullName"));
            Json.Set(dto, "PublicName", Json.Str(user, "PublicName"));
            Json.Set(dto, "HomePage", Json.Str(user, "HomePage"));
            Json.Set(dto, "UserSecurityLevel", Json.Int(user, "UserSecurityLevel"));
            Json.Set(dto, "UserProfileID", Json.Int(user, "UserProfileID"));
            Json.Set(dto, "IsProfileEditor", Json.Bool(user, "IsProfileEditor"));
            Json.Set(dto, "UserPIN", Json.Int(user, "PIN"));
            Json.Set(dto, "UserLastLogon", lastLogon ?? DateTime.Now);
            Json.Set(dto, "ChooseBusinessUnit", Json.Bool(user, "ChooseBusinessUnit"));
            Json.Set(dto, "LogonGuid", logonGuid);
            var baseData = Json.Get(dto, "Base") as JObject ?? new JObject();
            Json.Set(baseData, "LogonGuid", logonGuid);
            Json.Set(dto, "Base", baseData);
            Json.Set(dto, "MachineID", Json.Long(machine, "MachineID"));
            Json.Set(dto, "Fk_BusinessUnit", Json.Int(machine, "Fk_BusinessUnit"));
            Json.Set(dto, "IbisServerCode", string.IsNullOrEmpty(requestCode) ? serverCode : requestCode);
            Json.Set(dto, "ServerVersion", Json.Str(system, "ServerVersion"));
            Json.Set(dto, "TaxCodeE", Json.Int(system, "TaxCodeE"));
            Json.Set(dto, "IsPrimaryServer", Json.Bool(system, "IsPrimaryServer"));
            Json.Set(dto, "IsSecondaryServer", Json.Bool(system, "IsSecondaryServer"));
            Json.Set(dto, "IsGeneric", Json.Bool(system, "IsGeneric"));
            Json.Set(dto, "LogonMessage", Json.Str(system, "LogonMessage"));
            Json.Set(dto, "MenuItems", new JArray(r.Store["menuItems"].All().Where(p => ConfigRoutes.Level(r.Store, userId, Json.Str(p, "AppKey")) > 0).Select(LogonMenuItem)));
            Json.Set(dto, "Error", null);
            return dto;
        }

        private static JObject Refuse(JObject dto, string message)
        {
            Json.Set(dto, "Error", message);
            Json.Set(dto, "LogonGuid", null);
            return dto;
        }

        /// <summary>
        /// The machine of that name; a machine logging on for the first time gets the next
        /// MachineID.
        /// </summary>
        internal static JObject Machine(Request r, string machineName, string networkDomain)
        {
            var machines = r.Store["machines"];
            lock (machines)
            {
                return machines.Find("MachineName", machineName)
                    ?? machines.Add(new JObject { ["MachineName"] = machineName, ["NetworkDomain"] = networkDomain, ["Fk_BusinessUnit"] = null, ["Fk_BusinessUnit_Override"] = null }, "MachineID");
            }
        }

        /// <summary>
        /// LogonDTO.MenuItem from a menu item: its AppKey is module.menucode[.menudata].
        /// </summary>
        private static JObject LogonMenuItem(JObject item)
        {
            var parts = (Json.Str(item, "AppKey") ?? "").Split(new[] { '.' }, 3);
            return new JObject
            {
                ["MenuID"] = Json.Int(item, "MenuID"),
                ["Module"] = parts[0],
                ["MenuCode"] = parts.Length > 1 ? parts[1] : "",
                ["MenuData"] = parts.Length > 2 ? parts[2] : "",
                ["HotKey"] = Json.Str(item, "HotKey") ?? "",
            };
        }
    }
}
