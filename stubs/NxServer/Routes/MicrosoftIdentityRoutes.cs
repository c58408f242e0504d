// Stand-in for the client's server (NxServer): api/app/MicrosoftIdentity/Validate, which turns a
// Microsoft sign-in into a logon GUID for Application_Logon. The Microsoft token itself cannot be
// checked here (no identity service can be reached): the user is found by the e-mail address sent.
using System;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class MicrosoftIdentityRoutes : IRouteFile
    {
        public void Register(RouteTable routes)
        {
            routes.Map("PUT", "api/app/MicrosoftIdentity/Validate", Validate);
        }

        /// <summary>
        /// A LogonRequest gives a LogonResult: the user with that e-mail address and a new logon
        /// GUID. With no such user, the legacy logon name and password (sent after the migrate
        /// form) link the address to that user; otherwise recovery is offered when asked for.
        /// </summary>
        private static object Validate(Request r)
        {
            var authorization = r.Raw.Headers["Authorization"] ?? "";
            if (!authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) || authorization.Length <= 7)
            {
                throw new ApiError(401, "No Microsoft access token was sent.");
            }
            var request = r.BodyObject;
            var email = Json.Str(request, "EmailAddress") ?? "";
            var users = r.Store["users"];
            var user = email == "" ? null : users.Find("EmailAddress", email);
            var result = new JObject { ["Fk_SysUser"] = 0, ["IsNewUser"] = false, ["PIN"] = 0, ["AllowTryRecover"] = false };

            if (user == null && !string.IsNullOrEmpty(Json.Str(request, "LegacyLogonName")))
            {
                var legacy = users.Find("LogonName", Json.Str(request, "LegacyLogonName"));
                if (legacy == null || Json.Str(legacy, "Password") != (Json.Str(request, "LegacyPassword") ?? ""))
                {
                    result["ErrorMsg"] = "Invalid logon name or password.";
                    result["AllowTryRecover"] = Json.Bool(request, "TryRecover");
                    result["TryMessage"] = "Enter the logon name and password you used before.";
                    return result;
                }
                int id = Json.Int(legacy, "Fk_SysUser");
                user = users.Update(p => Json.Int(p, "Fk_SysUser") == id, p => Json.Set(p, "EmailAddress", email))[0];
            }
            if (user == null)
            {
                result["ErrorMsg"] = email == "" ? "No e-mail address was sent." : $"No user has the e-mail address '{email}'.";
                result["AllowTryRecover"] = email != "" && Json.Bool(request, "TryRecover");
                result["TryMessage"] = "Enter the logon name and password you used before.";
                return result;
            }

            var logonGuid = Guid.NewGuid().ToString();
            r.Store["microsoftLogons"].Add(new JObject { ["LogonGuid"] = logonGuid, ["Fk_SysUser"] = Json.Int(user, "Fk_SysUser") });
            result["LogonGuid"] = logonGuid;
            result["Fk_SysUser"] = Json.Int(user, "Fk_SysUser");
            result["FullName"] = Json.Str(user, "FullName");
            result["UserCode"] = Json.Str(user, "UserCode");
            result["PIN"] = Json.Int(user, "PIN");
            return result;
        }
    }
}
