// Stand-in for the client's server (NxServer): settings. The collection settings holds rows
// {Scope, Key, Name, Value}: Scope System (the system and "Ibis only" settings, Key ""), User
// (Key = Fk_SysUser), Machine (Key = MachineID), BusinessUnit (Key = Fk_BusinessUnit) and Contact
// (Key = Fk_Contact). Key "default" rows of User and Machine serve a user or machine that has no
// row of that name yet. Meta and enumerations come from settingsMeta {Scope, ...} and
// settingsEnumerations. Answers the SettingsDTO routes of App_Session and api/app/Settings.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class SettingsRoutes : IRouteFile
    {
        public void Register(RouteTable routes)
        {
            routes.Rpc(r => Retrieve(r, "User", UserKey(r)), "UserSettingsRetrieve", "NxSystem_GetUserSettings");
            routes.Rpc(r => Save(r, "User", UserKey(r)), "UserSettingsSave", "NxSystem_SaveUserSettings");
            routes.Rpc(r => Retrieve(r, "Machine", MachineKey(r)), "MachineSettingsRetrieve", "NxSystem_GetMachineSettings");
            routes.Rpc(r => Save(r, "Machine", MachineKey(r)), "MachineSettingsSave", "NxSystem_SaveMachineSettings");
            routes.Rpc(r => Retrieve(r, "System", ""), "IbisSettingsRetrieve", "NxSystem_GetSystemSettings");
            routes.Rpc(r => Save(r, "System", ""), "IbisSettingsSave", "NxSystem_SaveSystemSettings");

            routes.Map("GET", "api/app/Settings/SysSettings", SysSettings);
            routes.Map("PUT", "api/app/Settings/SysSettings", r =>
            {
                Write(r.Store, "System", "", r.BodyArray.OfType<JObject>());
                return Read(r.Store, "System", "");
            });
            routes.Map("GET", "api/app/Settings/SysSettings/Meta", r => Meta(r, "System"));
            routes.Map("GET", "api/app/Settings/SysSettings/Enumerations", r => r.Store["settingsEnumerations"].All());
            routes.Map("GET", "api/app/Settings/BusinessUnit/Settings", r => Read(r.Store, "BusinessUnit", BusinessUnitKey(r)));
            routes.Map("PUT", "api/app/Settings/BusinessUnit/Settings", r => Write(r.Store, "BusinessUnit", BusinessUnitKey(r), r.BodyArray.OfType<JObject>()));
            routes.Map("GET", "api/app/Settings/BusinessUnit/Meta", r => Meta(r, "BusinessUnit"));
            routes.Map("GET", "api/app/Settings/Contact/Data", r => Read(r.Store, "Contact", r.QInt("fk_Contact").ToString()));
            routes.Map("PUT", "api/app/Settings/Contact/Data", r => Write(r.Store, "Contact", r.QInt("fk_Contact").ToString(), r.BodyArray.OfType<JObject>()));
            routes.Map("GET", "api/app/Settings/Contact/Meta", r => Meta(r, "Contact"));
        }

        /// <summary>
        /// The settings of that scope and key as {Name, Value}, over the scope's "default" rows.
        /// </summary>
        internal static List<JObject> Read(Store store, string scope, string key)
        {
            var rows = store["settings"].Where(p => Json.Same(p, "Scope", scope) && (Json.Same(p, "Key", key) || Json.Same(p, "Key", "default")))
                .OrderBy(p => Json.Same(p, "Key", key));
            var byName = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);
            foreach (var row in rows)
            {
                byName[Json.Str(row, "Name")] = new JObject { ["Name"] = Json.Str(row, "Name"), ["Value"] = Json.Str(row, "Value") };
            }
            return byName.Values.ToList();
        }

        /// <summary>
        /// Stores each {Name, Value} under the scope and key; returns how many were stored.
        /// </summary>
        internal static int Write(Store store, string scope, string key, IEnumerable<JObject> items)
        {
            var settings = store["settings"];
            int count = 0;
            foreach (var item in items)
            {
                var name = Json.Str(item, "Name");
                if (string.IsNullOrEmpty(name)) throw new ApiError(400, "A setting has no name.");
                settings.Remove(p => Json.Same(p, "Scope", scope) && Json.Same(p, "Key", key) && Json.Same(p, "Name", name));
                settings.Add(new JObject { ["Scope"] = scope, ["Key"] = key, ["Name"] = name, ["Value"] = Json.Str(item, "Value") });
                count++;
            }
            return count;
        }

        private static object Retrieve(Request r, string scope, string key)
        {
            var dto = r.BodyObject;
            Json.Set(dto, "Settings", new JArray(Read(r.Store, scope, key)));
            return dto;
        }

        /// <summary>
        /// Saves the DTO's settings and answers with all the settings of that key, which the
        /// client takes in place of its own list.
        /// </summary>
        private static object Save(Request r, string scope, string key)
        {
            var dto = r.BodyObject;
            Write(r.Store, scope, key, (Json.Get(dto, "Settings") as JArray ?? new JArray()).OfType<JObject>());
            return Retrieve(r, scope, key);
        }

        private static string UserKey(Request r)
        {
            var dto = r.BodyObject;
            long id = Json.Long(dto, "fk_SysUser");
            if (id == 0) id = Json.Long(dto, "UserID");
            if (id == 0) id = Json.Long(r.RequireSession(), "Fk_SysUser");
            return id.ToString();
        }

        private static string MachineKey(Request r)
        {
            long id = Json.Long(r.BodyObject, "MachineID");
            if (id == 0) id = Json.Long(r.RequireSession(), "MachineID");
            return id.ToString();
        }

        private static string BusinessUnitKey(Request r)
        {
            int id = r.QInt("fk_BusinessUnit");
            if (r.Store["businessUnits"].Find("Fk_BusinessUnit", id) == null) throw new ApiError(400, $"No business unit {id}.");
            return id.ToString();
        }

        /// <summary>
        /// The system settings, with those of the business unit named by businessUnitCode over
        /// them, limited to names that start with one of startWithCSV when it is given.
        /// </summary>
        private static object SysSettings(Request r)
        {
            var settings = Read(r.Store, "System", "");
            var code = r.Q("businessUnitCode");
            if (!string.IsNullOrEmpty(code))
            {
                var unit = r.Store["businessUnits"].Find("Code", code);
                if (unit == null) throw new ApiError(400, $"No business unit '{code}'.");
                var overrides = Read(r.Store, "BusinessUnit", Json.Int(unit, "Fk_BusinessUnit").ToString());
                settings = settings.Where(s => !overrides.Any(o => Json.Same(o, "Name", Json.Str(s, "Name")))).Concat(overrides).ToList();
            }
            var starts = (r.Q("startWithCSV") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
            if (starts.Count > 0)
            {
                settings = settings.Where(s => starts.Any(p => Json.Str(s, "Name").StartsWith(p, StringComparison.OrdinalIgnoreCase))).ToList();
            }
            return settings;
        }

        private static object Meta(Request r, string scope)
        {
            return r.Store["settingsMeta"].Where(p => Json.Same(p, "Scope", scope));
        }
    }
}
