/*
 * Wraps the server's business-unit endpoints for the app: one read of the full business-unit list
 * and four write-style calls that each run a server-side action or store a machine assignment.
 * Every method builds a relative URL under the fixed root with an ApiVer query value added last,
 * sends it through the shared HttpClient, times the round trip, deserializes the body with
 * Json.NET and logs it. A non-success status ends in an NxApiException, and a 404 gets its own
 * fixed message. The write calls invoke the inherited CacheReset before sending. The list read is
 * wired for the inherited memory cache but set not to use it.
 */
using static WelraRix.Server.Database.BusinessObjects.BusinessUnitBO;
using static WelraRix.Server.Database.BusinessObjects.CharterBO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.InternalAPI
{
    public class BusinessUnitAPI : _ApiBASE2
    {
        /// <summary>
        /// The path has no leading slash, so HttpClient resolves it against the client's
        /// BaseAddress. Every endpoint below is this root plus a segment and a query string.
        /// </summary>
        private const string _ApiRoot = "api/app/BusinessUnit";

        /// <summary>
        /// The client is stored in the inherited field. It is used for every request here and
        /// supplies the BaseAddress shown in error logs.
        /// </summary>
        public BusinessUnitAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public async Task<List<WelraRix.Server.Database.BusinessObjects.BusinessUnitBO.BusinessUnit>> Get_List()
        {
            // Captured before any cache lookup, so both timings below include the lookup as well
            // as the request.
            var startDateTime = DateTime.Now;
            // Zero turns caching off for this call. The first test of the if short-circuits, so
            // CacheGet is never consulted and the CacheAdd below is skipped, and every call
            // reaches the server. A positive number of seconds would enable both, keyed on the
            // full path.
            int cacheDuration = 0;
            List<WelraRix.Server.Database.BusinessObjects.BusinessUnitBO.BusinessUnit> output = null;

            // Initialization.
            var param = HttpUtility.ParseQueryString(string.Empty);
            // ApiVer is sent with every request and becomes part of the path, and so part of any
            // cache key built from it.
            param.Add("ApiVer", _ApiBASE2.ApiVersion);
            var path = _ApiRoot + "/List?" + param.ToString();

            Log($"API_GET {path}");
            // On a cache hit, CacheGet fills output and the whole request block is skipped; on a
            // miss the block runs.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Get the request result.
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                // GetAsync's default completion has already buffered the response body at this
                // point. This span therefore covers the transfer, and the read on the next line
                // comes from memory.
                var tsRequest = DateTime.Now - startDateTime;
                var content = await response.Content.ReadAsStringAsync();

                // Only 2xx statuses count as success. Anything else goes to the error branch and
                // throws, so a failed request never returns normally.
                if (response.IsSuccessStatusCode)
                {
                    // Format the response from the server.
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.BusinessUnitBO.BusinessUnit>>(content);

                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);

                    // Measured from the method start, so this is the total elapsed time including
                    // the request, not deserialization alone.
                    var totalDeserializationTime = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, totalDeserializationTime, path.Length, content.Length);
                }
                else
                {
                    // A 404 is handled apart from other business errors: the body is not parsed
                    // and a fixed message is thrown instead.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Something has gone wrong, handle it here.
                    JsonErrorMsg errorMsg = JsonErrorMsg.Read(content, response);
                    // Any other failure usually carries a JSON error body; without one, the status
                    // code stands in. The server's
                    // Message is both logged with the full URL and status code and passed on to
                    // the caller as the exception text.
                    string logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                    LogCritical("API_ERROR: " + path, logMsg);
                    throw new NxApiException(errorMsg.Message);
                }
            }

            return output;
        }
        /// <summary>
        /// Asks the server to run its linked-account update for one business unit and returns the
        /// integer it reports. The id travels in the query string, and the PUT has no body.
        /// </summary>
        public async Task<int> Method_UpdateLinkedAccounts(int fk_BusinessUnit)
        {
            // Runs before the request is sent, so it happens even when the request then fails or
            // throws.
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;

            // Initialization.
            var param = HttpUtility.ParseQueryString(string.Empty);
            param.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
            param.Add("ApiVer", _ApiBASE2.ApiVersion);
            var path = _ApiRoot + "/UpdateLinkedAccounts?" + param.ToString();
            Log($"API_PUT {path}");

            // Get the request PUT result.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            var tsRequest = DateTime.Now - startDateTime;
            var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // Format the response from the server.
                output = JsonConvert.DeserializeObject<int>(content);

                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalDeserializationTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalDeserializationTime, path.Length, content.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Something has gone wrong, handle it here.
                JsonErrorMsg errorMsg = JsonErrorMsg.Read(content, response);
                string logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, logMsg);
                throw new NxApiException(errorMsg.Message);
            }

            return output;
        }
        /// <summary>
        /// Sends a MachineBusinessUnit as a JSON body rather than in the query string, so only
        /// ApiVer goes in the URL. The server's reply is read as an integer.
        /// </summary>
        public async Task<int> Put_MachineBusinessUnit(MachineBusinessUnit model)
        {
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;

            // Initialization.
            var param = HttpUtility.ParseQueryString(string.Empty);
            param.Add("ApiVer", _ApiBASE2.ApiVersion);
            var path = _ApiRoot + "/MachineBusinessUnit?" + param.ToString();
            Log($"API_PUT {path}");

            // Get the request PUT result.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // Format the response from the server.
                output = JsonConvert.DeserializeObject<int>(content);

                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalDeserializationTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalDeserializationTime, path.Length, content.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Something has gone wrong, handle it here.
                JsonErrorMsg errorMsg = JsonErrorMsg.Read(content, response);
                string logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, logMsg);
                throw new NxApiException(errorMsg.Message);
            }

            return output;
        }
        /// <summary>
        /// Runs the server's finance-code check for one business unit and returns its text reply.
        /// The id is sent in the query string, and the PUT has no body.
        /// </summary>
        public async Task<string> Method_CheckFinanceCodes(int fk_BusinessUnit)
        {
            CacheReset();
            var startDateTime = DateTime.Now;
            string output;

            // Initialization.
            var param = HttpUtility.ParseQueryString(string.Empty);
            param.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
            param.Add("ApiVer", _ApiBASE2.ApiVersion);
            var path = _ApiRoot + "/CheckFinanceCodes?" + param.ToString();
            Log($"API_PUT {path}");

            // Get the request PUT result.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            var tsRequest = DateTime.Now - startDateTime;
            var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // Format the response from the server.
                output = JsonConvert.DeserializeObject<string>(content);

                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalDeserializationTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalDeserializationTime, path.Length, content.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Something has gone wrong, handle it here.
                JsonErrorMsg errorMsg = JsonErrorMsg.Read(content, response);
                string logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, logMsg);
                throw new NxApiException(errorMsg.Message);
            }

            return output;
        }

        /// <summary>
        /// Runs the server's product-migration check with the flag passed in the query string, and
        /// returns the server's text reply.
        /// </summary>
        public async Task<string> Method_CheckProductMigration(bool multiBusinessUnit)
        {
            CacheReset();
            var startDateTime = DateTime.Now;
            string output;

            // Initialization.
            var param = HttpUtility.ParseQueryString(string.Empty);
            // bool.ToString() gives "True" or "False" with a capital letter, so the query carries,
            // for example, multiBusinessUnit=True.
            param.Add("multiBusinessUnit", multiBusinessUnit.ToString());
            param.Add("ApiVer", _ApiBASE2.ApiVersion);
            var path = _ApiRoot + "/CheckProductMigration?" + param.ToString();
            Log($"API_PUT {path}");

            // Get the request PUT result.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            var tsRequest = DateTime.Now - startDateTime;
            var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // Format the response from the server.
                output = JsonConvert.DeserializeObject<string>(content);

                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalDeserializationTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalDeserializationTime, path.Length, content.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Something has gone wrong, handle it here.
                JsonErrorMsg errorMsg = JsonErrorMsg.Read(content, response);
                string logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, logMsg);
                throw new NxApiException(errorMsg.Message);
            }

            // output is assigned on every path that reaches here, because the error branch always
            // throws first.
            return output;
        }
    }
}
