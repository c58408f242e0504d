/*
 * Wraps the server's document endpoints under api/app/Document as typed async calls that return
 * tables, lists, documents, strings or ints. Every method follows the same path: build a
 * URL-encoded query string that always ends with ApiVer, log the request, send it through the
 * shared HttpClient, read the body as text, then either deserialize it or raise NxApiException.
 * The GET methods have a cache check and store step, but each sets cacheDuration to 0, so every
 * call goes to the server. The PUT and POST methods call CacheReset before sending. Timings from a
 * start stamp taken at method entry are passed to LogApi on success.
 */
using static WelraRix.Server.Database.BusinessObjects.DocumentBO;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Adds endpoint methods to _ApiBASE2. The base class supplies _httpClient, ApiVersion, the
    /// Log, LogApi and LogCritical helpers, and the cache helpers, so this class holds no state of
    /// its own beyond the root path.
    /// </summary>
    public class DocumentAPI : _ApiBASE2
    {
        /// <summary>
        /// This path has no leading slash, so HttpClient appends it to the path of BaseAddress
        /// instead of starting again from the host root. BaseAddress needs a trailing slash for
        /// that to hold. Without it, the last segment of the base path is replaced.
        /// </summary>
        private const string _ApiRoot = "api/app/Document";

        /// <summary>
        /// Stores the given client in the inherited _httpClient field, and every method sends
        /// through it. Because all paths are relative, the client must have BaseAddress set, or the
        /// first request throws InvalidOperationException.
        /// </summary>
        public DocumentAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Asks the TestMergeData endpoint for the named template and returns the JSON body
        /// converted to a DataTable. It returns null only if the body deserializes to null. Any
        /// non-success status throws instead of returning.
        /// </summary>
        public async Task<DataTable> Get_TestMergeData(string templateName)
        {
            var startDateTime = System.DateTime.Now;
            // With 0, the condition below short-circuits before CacheGet, and the store step is
            // skipped. A positive value would turn on both, keyed by the full path.
            int cacheDuration = 0; //No caching

            // Get output from in-memory cache, if available
            DataTable output = null;

            // Build url and querystring
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null name is sent as an empty value, so the key still appears as
            // "templateName=&ApiVer=...". ToString on this collection URL-encodes values, so "A B"
            // is sent as "A+B".
            query.Add("templateName", templateName ?? "");

            // ApiVer is added after the endpoint parameters, so it always comes last in the query
            // string and is part of any cache key.
            query.Add("ApiVer", ApiVersion);

            //execute
            string path = _ApiRoot + "/TestMergeData" + "?" + query.ToString();

            // Logged before the cache check, so a cache hit would still write this line.
            Log($"API_GET {path}", null, GetType(), "Get_TestMergeData");

            // When cacheDuration is 0 the left operand is true, CacheGet is never called, and
            // output stays null until the response is parsed. When cacheDuration is positive, a
            // hit fills output and skips the whole request block.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                // Transport failures such as an unreachable host surface as exceptions from this
                // await. They are not caught here and bypass the LogCritical call below.
                HttpResponseMessage response = await _httpClient.GetAsync(path);

                // Measured from method entry, so it includes building the query and logging as
                // well as the round trip. The default completion option buffers the body before
                // this await returns.
                var tsRequest = System.DateTime.Now - startDateTime;

                // The body is read before the status check so both branches can use it. The
                // success branch deserializes it, and the error branch passes it to
                // JsonErrorMsg.Read.
                string content = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // Newtonsoft converts a JSON array of row objects into rows and columns.
                    // Malformed JSON throws here and escapes without the critical log.
                    output = JsonConvert.DeserializeObject<DataTable>(content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType(), "Get_TestMergeData");

                    //add to cache
                    if (cacheDuration > 0)
                    {
                        // The key is the full relative path including the query, so each distinct
                        // templateName and ApiVer pair would be a separate entry.
                        CacheAdd(path, cacheDuration, output);
                    }

                    // Unlike tsRequest, this also covers deserialization and the first log call.
                    // LogApi receives both spans plus the path and body lengths.
                    var tsFinal = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsFinal, path.Length, content.Length);
                }
                else
                {
                    // A 404 is treated as the client and server not matching, not as a missing
                    // record. This fixed message is thrown without reading the body and without
                    // the critical log.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    // Any non-success status other than 404 is expected to carry a JsonErrorMsg
                    // body. Its Message is both logged and rethrown, so the caller sees the
                    // server's own text; without one, the status code and reason phrase stand in.
                    JsonErrorMsg err = JsonErrorMsg.Read(content, response);

                    // The logged message includes the base address, the relative path and the
                    // numeric status. For example, a 500 would read "returned error code 500: "
                    // followed by the server text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {((int)response.StatusCode)}: {err.Message}";

                    LogCritical("API_ERROR: " + path, msg, GetType(), "Get_TestMergeData");

                    // The caller receives only the server's message, not the URL or status, which
                    // stay in the log.
                    throw new NxApiException(err.Message);
                }
            }
            return output;
        }
        /// <summary>
        /// Same flow as Get_TestMergeData against the MembershipData endpoint. The single string
        /// parameter is passed through unchanged, apart from null becoming empty.
        /// </summary>
        public async Task<DataTable> Get_MembershipData(string fk_PersonMemberships)
        {
            var startDateTime = System.DateTime.Now;
            int cacheDuration = 0; //No caching

            // Get output from in-memory cache, if available
            DataTable output = null;

            // Build url and querystring
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The value is sent as text exactly as given, so a list of keys, if the caller passes
            // one, must already be in the form the server expects.
            query.Add("fk_PersonMemberships", fk_PersonMemberships ?? "");

            query.Add("ApiVer", ApiVersion);

            //execute
            string path = _ApiRoot + "/MembershipData" + "?" + query.ToString();

            Log($"API_GET {path}", null, GetType(), "Get_MembershipData");

            // Same short-circuit as above, so this request is never served from cache while
            // cacheDuration stays 0.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);

                var tsRequest = System.DateTime.Now - startDateTime;

                string content = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<DataTable>(content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType(), "Get_MembershipData");

                    //add to cache
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    var tsFinal = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsFinal, path.Length, content.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg err = JsonErrorMsg.Read(content, response);

                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {((int)response.StatusCode)}: {err.Message}";

                    LogCritical("API_ERROR: " + path, msg, GetType(), "Get_MembershipData");

                    throw new NxApiException(err.Message);
                }
            }
            return output;
        }
        /// <summary>
        /// Fetches one document by id and deserializes the body into a Doc. A JSON null body yields
        /// null, while an unknown id that the server answers with 404 throws the version-mismatch
        /// message.
        /// </summary>
        public async Task<Doc> Get(int id)
        {
            var startDateTime = System.DateTime.Now;
            int cacheDuration = 0; //No caching

            // Get output from in-memory cache, if available
            Doc output = null;

            // Build url and querystring
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The id travels in the query string rather than as a path segment.
            query.Add("id", id.ToString());

            query.Add("ApiVer", ApiVersion);

            //execute
            string path = _ApiRoot + "/" + "?" + query.ToString();

            // The resulting path has the form "api/app/Document/?id=5&ApiVer=...", with a slash
            // before the query. Put uses the same route.
            Log($"API_GET {path}", null, GetType(), "Get");

            // The explicit type argument matches the out variable's type Doc. In the DataTable
            // methods it is inferred.
            if (cacheDuration == 0 || !CacheGet<Doc>(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);

                var tsRequest = System.DateTime.Now - startDateTime;

                string content = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // Property matching is Newtonsoft's default, so JSON members with no matching
                    // Doc property are ignored.
                    output = JsonConvert.DeserializeObject<Doc>(content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType(), "Get");

                    //add to cache
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    var tsFinal = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsFinal, path.Length, content.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg err = JsonErrorMsg.Read(content, response);

                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {((int)response.StatusCode)}: {err.Message}";

                    LogCritical("API_ERROR: " + path, msg, GetType(), "Get");

                    throw new NxApiException(err.Message);
                }
            }
            return output;
        }
        /// <summary>
        /// Sends the document as a JSON body and returns the server's reply, which must itself be a
        /// JSON string literal.
        /// </summary>
        public async Task<string> Put(Doc doc)
        {
            // Called before anything else, so it runs even if the PUT later fails.
            CacheReset();

            var startDateTime = System.DateTime.Now;

            // Build url and querystring
            var query = HttpUtility.ParseQueryString(string.Empty);

            query.Add("ApiVer", ApiVersion);

            //execute
            string path = _ApiRoot + "/" + "?" + query.ToString();

            Log($"API_PUT {path}", null, GetType(), "Put");

            // PutAsJsonAsync serializes doc with the formatter's JSON serializer. Responses are
            // parsed with JsonConvert.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, doc);

            var tsRequest = System.DateTime.Now - startDateTime;

            string content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The body must be a quoted JSON string: "\"ok\"" yields ok. An unquoted body
                // throws from this line, and a JSON null returns null.
                string output = JsonConvert.DeserializeObject<string>(content);

                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Put");

                var tsFinal = System.DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsFinal, path.Length, content.Length);

                return output;
            }
            else
            {
                // The same 404 mapping applies to writes, so a PUT to a route the server lacks
                // reports a version mismatch.
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg err = JsonErrorMsg.Read(content, response);

                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {((int)response.StatusCode)}: {err.Message}";

                LogCritical("API_ERROR: " + path, msg, GetType(), "Put");

                throw new NxApiException(err.Message);
            }
        }
        /// <summary>
        /// Returns the list items the ViewNames endpoint gives for a template, using the same
        /// uncached GET flow.
        /// </summary>
        public async Task<List<ListItem>> Get_ViewNames(string template)
        {
            var startDateTime = System.DateTime.Now;
            int cacheDuration = 0; //No caching

            // Get output from in-memory cache, if available
            List<ListItem> output = null;

            // Build url and querystring
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The parameter here is named "template", unlike "templateName" in Get_TestMergeData,
            // and the server must accept these exact keys.
            query.Add("template", template ?? "");

            query.Add("ApiVer", ApiVersion);

            //execute
            string path = _ApiRoot + "/ViewNames" + "?" + query.ToString();

            Log($"API_GET {path}", null, GetType(), "Get_ViewNames");

            if (cacheDuration == 0 || !CacheGet<List<ListItem>>(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);

                var tsRequest = System.DateTime.Now - startDateTime;

                string content = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // A body of "[]" gives an empty list, while "null" gives null. Callers may
                    // need to handle both.
                    output = JsonConvert.DeserializeObject<List<ListItem>>(content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType(), "Get_ViewNames");

                    //add to cache
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    var tsFinal = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsFinal, path.Length, content.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg err = JsonErrorMsg.Read(content, response);

                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {((int)response.StatusCode)}: {err.Message}";

                    LogCritical("API_ERROR: " + path, msg, GetType(), "Get_ViewNames");

                    throw new NxApiException(err.Message);
                }
            }
            return output;
        }
        /// <summary>
        /// Takes no arguments, so every call sends the same path, which would make it a single
        /// cache entry if caching were enabled.
        /// </summary>
        public async Task<List<ListItem>> Get_TemplateNames()
        {
            var startDateTime = System.DateTime.Now;
            int cacheDuration = 0; //No caching

            // Get output from in-memory cache, if available
            List<ListItem> output = null;

            // Build url and querystring
            var query = HttpUtility.ParseQueryString(string.Empty);
            // ApiVer is the only query parameter here.
            query.Add("ApiVer", ApiVersion);

            //execute
            string path = _ApiRoot + "/TemplateNames" + "?" + query.ToString();

            Log($"API_GET {path}", null, GetType(), "Get_TemplateNames");

            if (cacheDuration == 0 || !CacheGet<List<ListItem>>(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);

                var tsRequest = System.DateTime.Now - startDateTime;

                string content = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<ListItem>>(content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType(), "Get_TemplateNames");

                    //add to cache
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    var tsFinal = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsFinal, path.Length, content.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg err = JsonErrorMsg.Read(content, response);

                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {((int)response.StatusCode)}: {err.Message}";

                    LogCritical("API_ERROR: " + path, msg, GetType(), "Get_TemplateNames");

                    throw new NxApiException(err.Message);
                }
            }
            return output;
        }
        /// <summary>
        /// Asks the server to send the registration email for one person membership and returns the
        /// integer the server replies with.
        /// </summary>
        public async Task<int> Post_EmailMembershipRegistration(int fk_PersonMembership, string callbackUrl = "")
        {
            CacheReset();

            var startDateTime = System.DateTime.Now;
                        
            // Output
            int output = 0;

            // Build url and querystring
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The numeric id is sent as text. The callbackUrl default of "" means the key is
            // always present even when the caller gives none.
            query.Add("fk_PersonMembership", fk_PersonMembership.ToString());
            // The callback URL is URL-encoded as a query value, so characters such as "&" and "?"
            // inside it cannot break the outer query string.
            query.Add("callbackUrl", callbackUrl ?? "");

            query.Add("ApiVer", ApiVersion);

            //execute
            string path = _ApiRoot + "/Email/Membership/Registration" + "?" + query.ToString();

            Log($"API_POST {path}", null, GetType(), "Post_EmailMembershipRegistration");

            // The POST has no body, so every input travels in the query string.
            HttpResponseMessage response = await _httpClient.PostAsync(path, null);

            var tsRequest = System.DateTime.Now - startDateTime;

            string content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The body must be a bare JSON number: "3" yields 3. A non-numeric body throws
                // here rather than returning 0.
                output = JsonConvert.DeserializeObject<int>(content);

                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Post_EmailMembershipRegistration");

                var tsFinal = System.DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsFinal, path.Length, content.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg err = JsonErrorMsg.Read(content, response);

                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {((int)response.StatusCode)}: {err.Message}";

                LogCritical("API_ERROR: " + path, msg, GetType(), "Post_EmailMembershipRegistration");

                throw new NxApiException(err.Message);
            }

            // The initial 0 is only returned if the body parses to 0, because every failure path
            // throws.
            return output;
        }
        /// <summary>
        /// Despite its name, this method posts to the Membership/Renewal route. Otherwise it
        /// matches the registration call.
        /// </summary>
        public async Task<int> Post_EmailMembershipReminder(int fk_PersonMembership, string callbackUrl = "")
        {
            CacheReset();

            var startDateTime = System.DateTime.Now;

            // Output
            int output = 0;

            // Build url and querystring
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("fk_PersonMembership", fk_PersonMembership.ToString());
            query.Add("callbackUrl", callbackUrl ?? "");

            query.Add("ApiVer", ApiVersion);

            //execute
            string path = _ApiRoot + "/Email/Membership/Renewal" + "?" + query.ToString();

            // Logged with this method's name, while the path shows the Renewal route.
            Log($"API_POST {path}", null, GetType(), "Post_EmailMembershipReminder");

            HttpResponseMessage response = await _httpClient.PostAsync(path, null);

            var tsRequest = System.DateTime.Now - startDateTime;

            string content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(content);

                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Post_EmailMembershipReminder");

                var tsFinal = System.DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsFinal, path.Length, content.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg err = JsonErrorMsg.Read(content, response);

                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {((int)response.StatusCode)}: {err.Message}";

                LogCritical("API_ERROR: " + path, msg, GetType(), "Post_EmailMembershipReminder");

                throw new NxApiException(err.Message);
            }

            return output;
        }
        /// <summary>
        /// Posts to the person ResetPassword email route, keyed by a person id rather than a
        /// membership id.
        /// </summary>
        public async Task<int> Post_EmailResetPassword(int fk_Person, string callbackUrl = "")
        {
            CacheReset();

            var startDateTime = System.DateTime.Now;

            // Output
            int output = 0;

            // Build url and querystring
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The key here is fk_Person, so passing a membership id would address a different
            // record.
            query.Add("fk_Person", fk_Person.ToString());
            query.Add("callbackUrl", callbackUrl ?? "");

            query.Add("ApiVer", ApiVersion);

            //execute
            string path = _ApiRoot + "/Email/Person/ResetPassword" + "?" + query.ToString();

            Log($"API_POST {path}", null, GetType(), "Post_EmailResetPassword");

            HttpResponseMessage response = await _httpClient.PostAsync(path, null);

            var tsRequest = System.DateTime.Now - startDateTime;

            string content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(content);

                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Post_EmailResetPassword");

                var tsFinal = System.DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsFinal, path.Length, content.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg err = JsonErrorMsg.Read(content, response);

                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {((int)response.StatusCode)}: {err.Message}";

                LogCritical("API_ERROR: " + path, msg, GetType(), "Post_EmailResetPassword");

                throw new NxApiException(err.Message);
            }

            return output;
        }        
        /// <summary>
        /// Posts to the Membership/Invite route using a membership-person link id, a different key
        /// from the other membership email calls.
        /// </summary>
        public async Task<int> Post_EmailMembershipInvite(int fk_PersonMembershipPerson, string callbackUrl = "")
        {
            CacheReset();

            var startDateTime = System.DateTime.Now;

            // Output
            int output = 0;

            // Build url and querystring
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The parameter name is sent verbatim as the query key and must match the server's
            // binding.
            query.Add("fk_PersonMembershipPerson", fk_PersonMembershipPerson.ToString());
            query.Add("callbackUrl", callbackUrl ?? "");

            query.Add("ApiVer", ApiVersion);

            //execute
            string path = _ApiRoot + "/Email/Membership/Invite" + "?" + query.ToString();

            Log($"API_POST {path}", null, GetType(), "Post_EmailMembershipInvite");

            HttpResponseMessage response = await _httpClient.PostAsync(path, null);

            var tsRequest = System.DateTime.Now - startDateTime;

            string content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(content);

                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Post_EmailMembershipInvite");

                var tsFinal = System.DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsFinal, path.Length, content.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg err = JsonErrorMsg.Read(content, response);

                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {((int)response.StatusCode)}: {err.Message}";

                LogCritical("API_ERROR: " + path, msg, GetType(), "Post_EmailMembershipInvite");

                throw new NxApiException(err.Message);
            }

            return output;
        }        
        /// <summary>
        /// Sends a membership email chosen by email template id. Both ids and the callback go in
        /// the query string.
        /// </summary>
        public async Task<int> Post_PersonMembershipGeneral(int fk_PersonMembership, int fk_EmailTemplate, string callbackUrl = "")
        {
            CacheReset();

            var startDateTime = System.DateTime.Now;
            
            // Output
            int output = 0;

            // Build url and querystring
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("fk_PersonMembership", fk_PersonMembership.ToString());
            // Added after the membership id, so the query reads
            // "fk_PersonMembership=..&fk_EmailTemplate=..&callbackUrl=..&ApiVer=..".
            query.Add("fk_EmailTemplate", fk_EmailTemplate.ToString());
            query.Add("callbackUrl", callbackUrl ?? "");

            query.Add("ApiVer", ApiVersion);

            //execute
            string path = _ApiRoot + "/Email/Membership/general" + "?" + query.ToString();

            // The route segment "general" is lowercase, unlike the other email routes.
            Log($"API_POST {path}", null, GetType(), "Post_PersonMembershipGeneral");

            HttpResponseMessage response = await _httpClient.PostAsync(path, null);

            var tsRequest = System.DateTime.Now - startDateTime;

            string content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(content);

                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Post_PersonMembershipGeneral");

                var tsFinal = System.DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsFinal, path.Length, content.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg err = JsonErrorMsg.Read(content, response);

                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {((int)response.StatusCode)}: {err.Message}";

                LogCritical("API_ERROR: " + path, msg, GetType(), "Post_PersonMembershipGeneral");

                throw new NxApiException(err.Message);
            }

            return output;
        }

        /// <summary>
        /// Posts a whole Email model as a JSON body, unlike the other email calls, which only pass
        /// ids. It returns the server's JSON string reply.
        /// </summary>
        public async Task<string> Post_Email(Email model)
        {
            CacheReset();

            var startDateTime = System.DateTime.Now;

            // Build url and querystring
            var query = HttpUtility.ParseQueryString(string.Empty);

            query.Add("ApiVer", ApiVersion);

            //execute
            string path = _ApiRoot + "/Email" + "?" + query.ToString();

            Log($"API_POST {path}", null, GetType(), "Post_Email");

            // The model is serialized into the request body, so only ApiVer is in the query
            // string.
            HttpResponseMessage response = await _httpClient.PostAsJsonAsync(path, model);

            var tsRequest = System.DateTime.Now - startDateTime;

            string content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // As in Put, the reply must be a quoted JSON string, or deserialization throws
                // before anything is logged.
                string output = JsonConvert.DeserializeObject<string>(content);

                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Post_Email");

                var tsFinal = System.DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsFinal, path.Length, content.Length);

                return output;
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                // Read is handed both the body and the response, so it can work from the status
                // when the body is not a JSON error message.
                JsonErrorMsg err = JsonErrorMsg.Read(content, response);

                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {((int)response.StatusCode)}: {err.Message}";

                LogCritical("API_ERROR: " + path, msg, GetType(), "Post_Email");

                throw new NxApiException(err.Message);
            }
        }
    }
}
