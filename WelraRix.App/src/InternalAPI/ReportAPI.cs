/*
 * Wraps the server's api/app/Report endpoints in async methods. Each method builds a query string,
 * sends one HTTP request and turns the JSON reply into a typed result. The Get_ methods read
 * report lists, templates, sample output and template data through an inherited memory cache keyed
 * by the request path. The Method_ and Put_ methods send PUT requests that change views, and they
 * clear that cache first. Every method logs the request and times it for LogApi on success. On
 * failure it logs and throws NxApiException, with a fixed message for 404 and the server's message
 * otherwise. All requests share the one HttpClient given to the constructor, and its BaseAddress
 * is prefixed to each relative path.
 */
using static WelraRix.Server.Database.BusinessObjects.ReportBO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using WelraRix.App.App_API;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// ApiVersion, the Log helpers and the Cache methods used below are not declared in this class.
    /// Each method appends ApiVer as the last query pair, so the server gets the client's version
    /// on every call.
    /// </summary>
    public class ReportAPI : _ApiBASE2
    {
        //Fields
        private const string _ApiRoot = "api/app/Report";

        //Constructors
        public ReportAPI(HttpClient httpClient)
        {
            // Relative paths built below resolve against this client's BaseAddress, so that
            // address must be set. By standard URI rules it needs a trailing slash, or its last
            // segment is replaced.
            _httpClient = httpClient;
        }

        //Endpoints
        public async Task<List<ReportSummary>> Get_ReportList()
        {
            // Starting point for both timings below: tsRequest is taken once the response arrives,
            // and apiServer after deserializing and logging.
            DateTime startDateTime = DateTime.Now;
            // A duration of 0 turns caching off for this call. The test below short-circuits, so
            // CacheGet is skipped and CacheAdd is never reached.
            int cacheDuration = 0;

            List<ReportSummary> output = null;

            // ParseQueryString on an empty string gives an empty collection. Its ToString
            // URL-encodes the pairs and joins them with '&' in the order they were added.
            var q = System.Web.HttpUtility.ParseQueryString("");
            q.Add("ApiVer", ApiVersion);

            // The full path, query included, is also the cache key, so calls with different
            // parameters never share an entry.
            var path = $"{_ApiRoot}/ReportList?" + q.ToString();
            Log("API_GET " + path, null, this.GetType(), methodName: "Get_ReportList");

            // Goes to the server when caching is off or the key is missing. On a hit, output is
            // filled from the cache and returned with no request.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // GetAsync buffers the whole response by default, so tsRequest covers the round
                // trip including the body download.
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var responseString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // A JSON null body deserializes to null, and that null is what the caller
                    // gets.
                    output = JsonConvert.DeserializeObject<List<ReportSummary>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), methodName: "Get_ReportList");
                    // Stored only when a positive duration is set; the duration is passed to
                    // CacheAdd unchanged.
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    // apiServer adds deserialization and logging time to tsRequest. LogApi also
                    // gets the path and body lengths in characters.
                    TimeSpan apiServer = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, apiServer, path.Length, responseString.Length);
                }
                else
                {
                    // A 404 is reported as a wrong server or client version. It throws a fixed
                    // message at once, without reading the error body or logging it.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    // Any other failure status is expected to carry a JSON body with a Message
                    // field. Its text (or the status code, where the body has none) becomes the
                    // exception message, while the log line adds the full URL and the numeric
                    // status.
                    var msgObj = JsonErrorMsg.Read(responseString, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {msgObj.Message}";
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), methodName: "Get_ReportList");
                    throw new NxApiException(msgObj.Message);
                }
            }

            return output;
        }

        /// <summary>
        /// Same request, cache and error flow as Get_ReportList, but for one template chosen by
        /// fk_SysReport.
        /// </summary>
        public async Task<ReportTemplate> Get_ReportTemplate(int fk_SysReport)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 0;

            ReportTemplate output = null;

            var q = System.Web.HttpUtility.ParseQueryString("");

            // Example: fk_SysReport 12 gives
            // api/app/Report/ReportTemplate?fk_SysReport=12&ApiVer=..., with pairs in the order
            // added.
            q.Add("fk_SysReport", fk_SysReport.ToString());

            q.Add("ApiVer", ApiVersion);

            var path = $"{_ApiRoot}/ReportTemplate?" + q.ToString();
            Log("API_GET " + path, null, this.GetType(), methodName: "Get_ReportTemplate");

            // Because the id is in the path, each template would get its own cache entry if
            // caching were turned on.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var responseString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // The JSON body is mapped onto ReportTemplate. A null body returns null rather
                    // than throwing.
                    output = JsonConvert.DeserializeObject<ReportTemplate>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), methodName: "Get_ReportTemplate");
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan apiServer = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, apiServer, path.Length, responseString.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var msgObj = JsonErrorMsg.Read(responseString, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {msgObj.Message}";
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), methodName: "Get_ReportTemplate");
                    throw new NxApiException(msgObj.Message);
                }
            }

            return output;
        }

        /// <summary>
        /// Asks the server for sample PDF output of a report, returned as the string the server
        /// sends.
        /// </summary>
        public async Task<String> Get_SamplePdf_Base64(int fk_SysReport, int id = 0)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 0;

            string output = null;

            var q = System.Web.HttpUtility.ParseQueryString("");

            q.Add("fk_SysReport", fk_SysReport.ToString());

            // id defaults to 0 and is always sent, so omitting it and passing 0 give the same path
            // and cache key.
            q.Add("id", id.ToString());


            q.Add("ApiVer", ApiVersion);

            var path = $"{_ApiRoot}/SamplePdf?" + q.ToString();
            Log("API_GET " + path, null, this.GetType(), methodName: "Get_SamplePdf_Base64");

            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var responseString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // The body must be a JSON string literal. Deserializing strips the quotes and
                    // escapes, so a body of "abc" returns abc, while unquoted text fails to parse
                    // and throws.
                    output = JsonConvert.DeserializeObject<String>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), methodName: "Get_SamplePdf_Base64");
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan apiServer = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, apiServer, path.Length, responseString.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var msgObj = JsonErrorMsg.Read(responseString, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {msgObj.Message}";
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), methodName: "Get_SamplePdf_Base64");
                    throw new NxApiException(msgObj.Message);
                }
            }

            return output;
        }

        /// <summary>
        /// Same flow as Get_SamplePdf_Base64; only the SampleHtml endpoint and the log names
        /// differ.
        /// </summary>
        public async Task<String> Get_SampleHtml_Base64(int fk_SysReport, int id = 0)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 0;

            string output = null;

            var q = System.Web.HttpUtility.ParseQueryString("");

            q.Add("fk_SysReport", fk_SysReport.ToString());

            q.Add("id", id.ToString());


            q.Add("ApiVer", ApiVersion);

            // Example: fk_SysReport 3 with no id gives
            // api/app/Report/SampleHtml?fk_SysReport=3&id=0&ApiVer=...
            var path = $"{_ApiRoot}/SampleHtml?" + q.ToString();
            Log("API_GET " + path, null, this.GetType(), methodName: "Get_SampleHtml_Base64");

            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var responseString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // As in the PDF variant, the reply must be a JSON-quoted string.
                    output = JsonConvert.DeserializeObject<String>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), methodName: "Get_SampleHtml_Base64");
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan apiServer = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, apiServer, path.Length, responseString.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var msgObj = JsonErrorMsg.Read(responseString, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {msgObj.Message}";
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), methodName: "Get_SampleHtml_Base64");
                    throw new NxApiException(msgObj.Message);
                }
            }

            return output;
        }

        /// <summary>
        /// Fetches data for a template named by string rather than by report key, with an optional
        /// id.
        /// </summary>
        public async Task<TemplateData> Get_TemplateData(string templateName = "", int id = 0)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 0;

            TemplateData output = null;

            var q = System.Web.HttpUtility.ParseQueryString("");

            // A null templateName is sent as an empty value, so null and the default "" both give
            // templateName=&id=0&ApiVer=...
            q.Add("templateName", templateName ?? "");

            q.Add("id", id.ToString());


            q.Add("ApiVer", ApiVersion);

            var path = $"{_ApiRoot}/TemplateData?" + q.ToString();
            Log("API_GET " + path, null, this.GetType(), methodName: "Get_TemplateData");

            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var responseString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // A body the JSON reader cannot map to TemplateData throws from here, before
                    // the success log and LogApi run.
                    output = JsonConvert.DeserializeObject<TemplateData>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), methodName: "Get_TemplateData");
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan apiServer = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, apiServer, path.Length, responseString.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var msgObj = JsonErrorMsg.Read(responseString, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {msgObj.Message}";
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), methodName: "Get_TemplateData");
                    throw new NxApiException(msgObj.Message);
                }
            }

            return output;
        }

        /// <summary>
        /// Renames a report view on the server and returns the integer the server replies with.
        /// </summary>
        public async Task<int> Method_RenameView(int fk_SysReport, string newName)
        {
            // Clears the cache before any request is made, so the cache stays cleared even if the
            // rename then fails or throws.
            CacheReset();

            DateTime startDateTime = DateTime.Now;

            int output = 0;

            var q = System.Web.HttpUtility.ParseQueryString("");

            q.Add("fk_SysReport", fk_SysReport.ToString());

            // newName is URL-encoded by the collection; for example, a space becomes + and &
            // becomes %26, so the name stays one value.
            q.Add("newName", newName ?? "");


            q.Add("ApiVer", ApiVersion);

            var path = $"{_ApiRoot}/RenameView?" + q.ToString();
            Log("API_PUT " + path, null, this.GetType(), methodName: "Method_RenameView");
            // PUT with null content sends no request body; every input travels in the query
            // string.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var responseString = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The body must be a JSON number: a body of 5 returns 5, and a non-numeric body
                // throws.
                output = JsonConvert.DeserializeObject<int>(responseString);
                // Unlike the GET methods, this log line has no cache marker, because writes are
                // never cached.
                Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, this.GetType(), methodName: "Method_RenameView");
                TimeSpan apiServer = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, apiServer, path.Length, responseString.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                var msgObj = JsonErrorMsg.Read(responseString, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {msgObj.Message}";
                LogCritical("API_ERROR: " + path, msg, this.GetType(), methodName: "Method_RenameView");
                throw new NxApiException(msgObj.Message);
            }
            // On any failure status the method throws before reaching here, so a returned 0 came
            // from the server.
            return output;
        }

        /// <summary>
        /// Same request shape as Method_RenameView, sent to the CopyView endpoint.
        /// </summary>
        public async Task<int> Method_CopyView(int fk_SysReport, string newName)
        {
            // Cleared first for the same reason as in Method_RenameView: the copy changes data
            // that cached reads may hold.
            CacheReset();

            DateTime startDateTime = DateTime.Now;

            int output = 0;

            var q = System.Web.HttpUtility.ParseQueryString("");

            q.Add("fk_SysReport", fk_SysReport.ToString());

            q.Add("newName", newName ?? "");


            q.Add("ApiVer", ApiVersion);

            var path = $"{_ApiRoot}/CopyView?" + q.ToString();
            Log("API_PUT " + path, null, this.GetType(), methodName: "Method_CopyView");
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var responseString = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The integer reply is returned to the caller unchanged.
                output = JsonConvert.DeserializeObject<int>(responseString);
                Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, this.GetType(), methodName: "Method_CopyView");
                TimeSpan apiServer = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, apiServer, path.Length, responseString.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                var msgObj = JsonErrorMsg.Read(responseString, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {msgObj.Message}";
                LogCritical("API_ERROR: " + path, msg, this.GetType(), methodName: "Method_CopyView");
                throw new NxApiException(msgObj.Message);
            }
            return output;
        }

        /// <summary>
        /// Triggers a server-side import with no inputs besides ApiVer and returns the string the
        /// server sends back.
        /// </summary>
        public async Task<string> Method_ImportSystemTemplateViews()
        {
            CacheReset();

            DateTime startDateTime = DateTime.Now;

            var q = System.Web.HttpUtility.ParseQueryString("");


            // The only query pair, giving a path of
            // api/app/Report/ImportSystemTemplateViews?ApiVer=...
            q.Add("ApiVer", ApiVersion);

            var path = $"{_ApiRoot}/ImportSystemTemplateViews?" + q.ToString();
            Log("API_PUT " + path, null, this.GetType(), methodName: "Method_ImportSystemTemplateViews");
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var responseString = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The reply must be a JSON string literal; the JSON literal null gives a null
                // result.
                string output = JsonConvert.DeserializeObject<string>(responseString);
                Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, this.GetType(), methodName: "Method_ImportSystemTemplateViews");
                TimeSpan apiServer = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, apiServer, path.Length, responseString.Length);
                // Returns from inside the success branch. The else branch always throws, so no
                // return is needed after the if.
                return output;
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                var msgObj = JsonErrorMsg.Read(responseString, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {msgObj.Message}";
                LogCritical("API_ERROR: " + path, msg, this.GetType(), methodName: "Method_ImportSystemTemplateViews");
                throw new NxApiException(msgObj.Message);
            }
        }

        /// <summary>
        /// Sends a whole ReportTemplate to the server and returns the integer it replies with.
        /// </summary>
        public async Task<int> Put_ReportView(ReportTemplate model)
        {
            // Clears the cache before the request, as the other writes do.
            CacheReset();

            DateTime startDateTime = DateTime.Now;

            int output = 0;

            var q = System.Web.HttpUtility.ParseQueryString("");


            q.Add("ApiVer", ApiVersion);

            var path = $"{_ApiRoot}/ReportView?" + q.ToString();
            Log("API_PUT " + path, null, this.GetType(), methodName: "Put_ReportView");
            // PutAsJsonAsync serializes model into the JSON request body, unlike the other PUTs,
            // which send no body.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var responseString = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The body must be a JSON number, read as in Method_RenameView.
                output = JsonConvert.DeserializeObject<int>(responseString);
                Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, this.GetType(), methodName: "Put_ReportView");
                TimeSpan apiServer = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, apiServer, path.Length, responseString.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                var msgObj = JsonErrorMsg.Read(responseString, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {msgObj.Message}";
                LogCritical("API_ERROR: " + path, msg, this.GetType(), methodName: "Put_ReportView");
                throw new NxApiException(msgObj.Message);
            }
            // Reached only on success; error statuses throw NxApiException above.
            return output;
        }
    }
}
