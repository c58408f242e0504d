// Stand-in for the Director service (ibis.ini [WelraRix-05] DirectorURL, pointed at this program):
// the DirectorRoutes DTO routes the client's App.Director sends (logon records, error and usage
// uploads, the recommended version). Each DTO is kept; the reply is the DTO with its id set.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class DirectorRoutes : IRouteFile
    {
        public void Register(RouteTable routes)
        {
            routes.Rpc(RecordLogon, "Logging_RecordTryLogon", "UserLogonHistory_RecordLogon");
            routes.Rpc(r => MarkLogon(r, "SucceededDateTime"), "Logging_RecordSuccessfulLogon");
            routes.Rpc(r => MarkLogon(r, "LogoffDateTime"), "Logging_RecordLogoff", "UserLogonHistory_RecordLogoff");
            routes.Rpc(r => Keep(r, "appPerformance", null), "Logging_RecordAppPerformance");
            routes.Rpc(r => Keep(r, "appUsage", null), "Logging_RecordAppUsage");
            routes.Rpc(r => Keep(r, "errors", "PrimaryKey"), "ApplicationErrorLog_Record", "ApplicationErrorLog_ScrnCapture", "Logging_RecordException", "CreateServerError");
            routes.Rpc(RecommendedVersion, "Licencing_GetRecommendedVersion");
        }

        /// <summary>
        /// Keeps an AppLogonDTO as a new logon record and answers it with its DirectorLogonID.
        /// </summary>
        private static object RecordLogon(Request r)
        {
            var dto = r.BodyObject;
            Json.Set(dto, "DirectorLogonID", 0);
            var record = (JObject)dto.DeepClone();
            record["LogonDateTime"] = DateTime.Now;
            record = r.Store["directorLogons"].Add(record, "DirectorLogonID");
            Json.Set(dto, "DirectorLogonID", Json.Long(record, "DirectorLogonID"));
            return dto;
        }

        /// <summary>
        /// Stamps the logon record the DTO names (DirectorLogonID); a DTO without one is kept as a
        /// new record first.
        /// </summary>
        private static object MarkLogon(Request r, string field)
        {
            var dto = r.BodyObject;
            long id = Json.Long(dto, "DirectorLogonID");
            var logons = r.Store["directorLogons"];
            if (id == 0 || logons.Update(p => Json.Long(p, "DirectorLogonID") == id, p => Json.Set(p, field, DateTime.Now)).Count == 0)
            {
                dto = (JObject)RecordLogon(r);
                id = Json.Long(dto, "DirectorLogonID");
                logons.Update(p => Json.Long(p, "DirectorLogonID") == id, p => Json.Set(p, field, DateTime.Now));
            }
            return dto;
        }

        private static object Keep(Request r, string collection, string idField)
        {
            var dto = r.BodyObject;
            var record = (JObject)dto.DeepClone();
            record["ReceivedDateTime"] = DateTime.Now;
            record = r.Store[collection].Add(record, idField);
            if (idField != null) Json.Set(dto, idField, Json.Long(record, idField));
            return dto;
        }

        /// <summary>
        /// LicencingDTO: records the client's version for its server code and answers with the
        /// recommendation kept for that code (collection recommendations: IbisServerCode, or "*"
        /// for any, with ClientVersion and ServerUrlPart). With none, the client's own version and
        /// no server URL part.
        /// </summary>
        private static object RecommendedVersion(Request r)
        {
            var dto = r.BodyObject;
            var record = (JObject)dto.DeepClone();
            record["ReceivedDateTime"] = DateTime.Now;
            r.Store["licenceRegistrations"].Add(record, "RegistrationID");

            var code = Json.Str(dto, "IbisServerCode") ?? "";
            var recommendation = r.Store["recommendations"].Where(p => Json.Same(p, "IbisServerCode", code) || Json.Same(p, "IbisServerCode", "*"))
                .OrderBy(p => Json.Same(p, "IbisServerCode", "*")).FirstOrDefault();
            if (recommendation != null)
            {
                Json.Set(dto, "ClientVersion", Json.Str(recommendation, "ClientVersion") ?? Json.Str(dto, "ClientVersion"));
                Json.Set(dto, "ServerUrlPart", Json.Str(recommendation, "ServerUrlPart") ?? "");
            }
            else
            {
                Json.Set(dto, "ServerUrlPart", "");
            }
            return dto;
        }
    }
}
