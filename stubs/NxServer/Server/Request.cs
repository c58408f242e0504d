// Stand-in for the client's server (NxServer): what a route handler gets of one request.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NxServer.Server
{
    public class Request
    {
        private readonly string _bodyText;
        private JToken _body;

        public Request(HttpListenerRequest raw, string path, string bodyText, Store store)
        {
            Raw = raw;
            Verb = raw.HttpMethod.ToUpperInvariant();
            Path = path;
            Query = HttpUtility.ParseQueryString(raw.Url.Query);
            _bodyText = bodyText;
            Store = store;
            RouteValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public HttpListenerRequest Raw { get; private set; }
        public string Verb { get; private set; }
        public string Path { get; private set; }
        public NameValueCollection Query { get; private set; }
        public Dictionary<string, string> RouteValues { get; private set; }
        public Store Store { get; private set; }

        /// <summary>
        /// The JSON body, or null when there is none.
        /// </summary>
        public JToken Body
        {
            get
            {
                if (_body == null && !string.IsNullOrWhiteSpace(_bodyText))
                {
                    try
                    {
                        _body = JsonConvert.DeserializeObject<JToken>(_bodyText, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
                    }
                    catch (JsonException ex)
                    {
                        throw new ApiError(400, "The request body is not valid JSON: " + ex.Message);
                    }
                }
                return _body;
            }
        }

        /// <summary>
        /// The body as an object; an empty object when there is no body.
        /// </summary>
        public JObject BodyObject => Body as JObject ?? new JObject();

        /// <summary>
        /// The body as an array; an empty array when there is no body.
        /// </summary>
        public JArray BodyArray => Body as JArray ?? new JArray();

        /// <summary>
        /// A query value or route value of that name (route values first), or null.
        /// </summary>
        public string Q(string key)
        {
            string value;
            return RouteValues.TryGetValue(key, out value) ? value : Query[key];
        }

        public int QInt(string key)
        {
            int value;
            return int.TryParse(Q(key), out value) ? value : 0;
        }

        public bool QBool(string key)
        {
            bool value;
            return bool.TryParse(Q(key), out value) && value;
        }

        /// <summary>
        /// The logon session of this request: by the logon GUID the client sends in its cookie data
        /// ("logon-guid"), a "logon-guid" header, the query or the DTO's Base.LogonGuid. Without
        /// one, the latest logon (this stand-in serves one client). Null when nobody logged on.
        /// </summary>
        public JObject Session
        {
            get
            {
                var sessions = Store["sessions"];
                foreach (var guid in LogonGuids())
                {
                    var session = sessions.Find("LogonGuid", guid);
                    if (session != null) return session;
                }
                return sessions.All().LastOrDefault();
            }
        }

        /// <summary>
        /// The session, or a 401 refusal when nobody has logged on.
        /// </summary>
        public JObject RequireSession()
        {
            var session = Session;
            if (session == null) throw new ApiError(401, "Not logged on: log on first.");
            return session;
        }

        /// <summary>
        /// A field of the client's cookie data ("key=value&amp;...", as SignalRClient.MakeSecurityCookie
        /// and the client's requests send it, URL-encoded or not), or null.
        /// </summary>
        public static string CookieField(string cookieValue, string field)
        {
            return HttpUtility.ParseQueryString(HttpUtility.UrlDecode(cookieValue ?? ""))[field];
        }

        private IEnumerable<string> LogonGuids()
        {
            foreach (Cookie cookie in Raw.Cookies)
            {
                var value = HttpUtility.UrlDecode(cookie.Value ?? "");
                if (value.Contains("logon-guid=")) yield return CookieField(cookie.Value, "logon-guid");
                yield return value;
            }
            if (Raw.Headers["logon-guid"] != null) yield return Raw.Headers["logon-guid"];
            if (Query["logon-guid"] != null) yield return Query["logon-guid"];
            if (Query["logonGuid"] != null) yield return Query["logonGuid"];
            var body = Body as JObject;
            if (body != null)
            {
                var baseData = Json.Get(body, "Base") as JObject;
                if (Json.Str(baseData, "LogonGuid") != null) yield return Json.Str(baseData, "LogonGuid");
            }
        }
    }
}
