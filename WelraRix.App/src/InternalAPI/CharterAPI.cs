/*
 * Wraps the server's charter endpoints: reading the product list, reading departures in a date
 * range, and creating a charter departure for a product. The two reads share the inherited memory
 * cache, keyed on the full request path, with lifetimes of 60 and 5 seconds. The create call
 * invokes CacheReset before it posts. Each call appends ApiVer, times the request, deserializes
 * the reply with Json.NET and turns a non-success status into an NxApiException, with a 404
 * reported by a fixed message.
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
    public class CharterAPI : _ApiBASE2
    {
        /// <summary>
        /// Relative root, resolved by HttpClient against the BaseAddress of the client passed to
        /// the constructor.
        /// </summary>
        private const string _ApiRoot = "api/app/Charter";

        public CharterAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// The business-unit id is always sent, including the default 0, so each id produces its
        /// own URL and its own cache entry. For example, ids 0 and 5 are cached separately.
        /// </summary>
        public async Task<List<Product>> Get_Products(int fk_BusinessUnit = 0)
        {
            var startDateTime = DateTime.Now;
            // Passed to CacheAdd as the lifetime, so a product list for a given path can be
            // answered from memory for up to a minute. Server-side changes may not show within
            // that window.
            int cacheDuration = 60; // cache for 60s
            List<Product> output = null;

            // Initialization.
            var param = HttpUtility.ParseQueryString(string.Empty);
            param.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
            param.Add("ApiVer", _ApiBASE2.ApiVersion);
            var path = _ApiRoot + "/products?" + param.ToString();

            Log($"API_GET {path}");
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Get the request result.
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var content = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // Format the response from the server.
                    output = JsonConvert.DeserializeObject<List<Product>>(content);

                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Only a successful reply reaches this point, since a failed request throws
                    // first, so errors are never cached.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);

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
            }

            return output;
        }
        /// <summary>
        /// Creates a charter departure on the server for one product, at the given date and time
        /// with the given number of places. It returns the Departure the server sends back. All
        /// inputs travel in the query string, and the POST has no body.
        /// </summary>
        public async Task<Departure> Post_CreateCharterProduct(int fk_Product, DateTime primaryDateTime, int places, string note = "")
        {
            // Runs before the POST, so the reset happens even if creation then fails.
            CacheReset();
            var startDateTime = DateTime.Now;
            Departure output;

            // Initialization.
            var param = HttpUtility.ParseQueryString(string.Empty);
            param.Add("fk_Product", fk_Product.ToString());
            // The date-time goes through the inherited formatter before being added as text.
            param.Add("primaryDateTime", FormatIsoDateTime(primaryDateTime));
            param.Add("places", places.ToString());
            // A null note is sent as an empty value, so the parameter is always present. The
            // collection's ToString URL-encodes values, so spaces or ampersands in the note cannot
            // break the query.
            param.Add("note", note ?? "");
            param.Add("ApiVer", _ApiBASE2.ApiVersion);
            var path = _ApiRoot + "/CreateCharterProduct?" + param.ToString();
            Log($"API_POST {path}");

            // Get the request POST result.
            HttpResponseMessage response = await _httpClient.PostAsync(path, null);
            var tsRequest = DateTime.Now - startDateTime;
            var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // Format the response from the server.
                output = JsonConvert.DeserializeObject<Departure>(content);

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
        /// Reads the departures between two dates, each sent as a date through the inherited
        /// formatter.
        /// </summary>
        public async Task<List<Departure>> Get_Departures(DateTime startDate, DateTime endDate)
        {
            var startDateTime = DateTime.Now;
            // The short lifetime means the same start and end dates requested again shortly
            // afterwards are answered from the cache rather than the server.
            int cacheDuration = 5; // cache for 5s
            List<Departure> output = null;

            // Initialization.
            var param = HttpUtility.ParseQueryString(string.Empty);
            param.Add("startDate", FormatIsoDate(startDate));
            param.Add("endDate", FormatIsoDate(endDate));
            param.Add("ApiVer", _ApiBASE2.ApiVersion);
            var path = _ApiRoot + "/departures?" + param.ToString();

            Log($"API_GET {path}");
            // The key is the full path, so a change to either date or to ApiVer misses the cache.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Get the request result.
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var content = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // Format the response from the server.
                    output = JsonConvert.DeserializeObject<List<Departure>>(content);

                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);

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
            }

            return output;
        }
    }
}
