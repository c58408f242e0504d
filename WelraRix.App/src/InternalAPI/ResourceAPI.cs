using static WelraRix.Server.Database.BusinessObjects.ResourceBO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Wraps the resource endpoints: bookings, operator codes, service resources and their
    /// availability, and resource assignment. The read methods cache nothing while cacheDuration is 0,
    /// and the write methods clear the cache.
    /// </summary>
    public class ResourceAPI : _ApiBASE2
    {
        // All API methods will build on this as a common root.
        private const string _ApiRoot = "api/app/Resource";

        /// <summary>
        /// The shared HttpClient supplies BaseAddress and any default headers for every request
        /// made through this class.
        /// </summary>
        public ResourceAPI(System.Net.Http.HttpClient httpClient) => _httpClient = httpClient;

        /// <summary>
        /// GET /api/app/Resource/Bookings?date=2024-01-24&amp;fk_Contact=2
        /// </summary>
        public async Task<List<Booking>> Get_Bookings(DateTime date, int fk_Contact)
        {
            // Start time for both timings: tsRequest is measured after the body has been read
            // here, unlike in the PUT methods, so it includes download time.
            var startDateTime = DateTime.Now;

            // CACHE SETUP
            // set CDURATION to 0 to disable cacheing
            int cacheDuration = 0;
            // output
            List<Booking> output = null;

            // Build query string and API path
            // reqeusts are made relative to HttpClient.BaseAddress
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The date is sent as an ISO date only, so two DateTimes on the same day should
            // produce the same path and therefore the same cache key.
            query.Add("date", FormatIsoDate(date));
            // fk_Contact is sent as given, even when it is 0 or negative; how such a value filters
            // the results is up to the server.
            query.Add("fk_Contact", fk_Contact.ToString());
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/Bookings?{query.ToString()}";
            Log("API_GET " + path);

            // CACHE CHECK
            // if cacheing is disabled or the request returns no results from the cache
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // CACHE FAIL
                var response = await _httpClient.GetAsync(path);
                string content = await response.Content.ReadAsStringAsync();
                var tsRequest = DateTime.Now - startDateTime;
                // START RESPONSE SUCCEEDED
                if (response.IsSuccessStatusCode)
                {
                    // A body of JSON null deserializes to a null list rather than an empty one, so
                    // callers should check for null.
                    output = JsonConvert.DeserializeObject<List<Booking>>(content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, content.Length);

                }
                // END RESPONSE SUCCEEDED
                else
                {
                    // START REQUEST / RESPONSE FAIL
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    // The error path expects a JsonErrorMsg body; anything else gives a message
                    // naming the status instead.
                    var error = JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(error.Message);
                    // END REQUEST / RESPONSE FAIL
                }
            }
            // END CACHE FAIL
            return output;
        }

        /// <summary>
        /// GET /api/app/Resource/OperatorCodes
        /// </summary>
        public async Task<List<Operator>> Get_OperatorCodes()
        {
            var startDateTime = DateTime.Now;

            // CACHE SETUP
            // set CDURATION to 0 to disable cacheing
            int cacheDuration = 0;
            // output
            List<Operator> output = null;

            // Build query string and API path
            // reqeusts are made relative to HttpClient.BaseAddress
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/OperatorCodes?{query.ToString()}";
            Log("API_GET " + path);

            // CACHE CHECK
            // if cacheing is disabled or the request returns no results from the cache
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // CACHE FAIL
                var response = await _httpClient.GetAsync(path);
                string content = await response.Content.ReadAsStringAsync();
                var tsRequest = DateTime.Now - startDateTime;
                // START RESPONSE SUCCEEDED
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<Operator>>(content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, content.Length);

                }
                // END RESPONSE SUCCEEDED
                else
                {
                    // START REQUEST / RESPONSE FAIL
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var error = JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(error.Message);
                    // END REQUEST / RESPONSE FAIL
                }
            }
            // END CACHE FAIL
            return output;
        }

        /// <summary>
        /// Gets resource availability for the date provided. Does not filter by product/hirebases.
        /// </summary>
        public async Task<List<ServiceResAvail>> Get_ServiceResAvail(DateTime date, int fk_Contact)
        {
            var startDateTime = DateTime.Now;
            // CACHE SETUP
            // set CDURATION to 0 to disable cacheing
            int cacheDuration = 0;
            // output
            List<ServiceResAvail> output = null;

            // Build query string and API path
            // reqeusts are made relative to HttpClient.BaseAddress
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The query covers the whole date across all products and hire bases; any narrowing
            // has to be done by the caller.
            query.Add("date", FormatIsoDate(date));
            query.Add("fk_Contact", fk_Contact.ToString());
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/ServiceResAvail?{query.ToString()}";
            Log("API_GET " + path);
            // CACHE CHECK
            // if cacheing is disabled or the request returns no results from the cache
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // CACHE FAIL
                var response = await _httpClient.GetAsync(path);
                string content = await response.Content.ReadAsStringAsync();
                var tsRequest = DateTime.Now - startDateTime;
                // START RESPONSE SUCCEEDED
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<ServiceResAvail>>(content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, content.Length);

                }
                // END RESPONSE SUCCEEDED
                else
                {
                    // START REQUEST / RESPONSE FAIL
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var error = JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(error.Message);
                    // END REQUEST / RESPONSE FAIL
                }
            }
            // END CACHE FAIL
            return output;
        }

        /// <summary>
        /// Get list of all service resource names and details
        /// </summary>
        public async Task<List<ServiceResource>> Get_ServiceResources()
        {
            var startDateTime = DateTime.Now;
            // CACHE SETUP
            // set CDURATION to 0 to disable cacheing
            int cacheDuration = 0;
            // output
            List<ServiceResource> output = null;

            // Build query string and API path
            // reqeusts are made relative to HttpClient.BaseAddress
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/ServiceResources?{query.ToString()}";
            Log("API_GET " + path);
            // CACHE CHECK
            // if cacheing is disabled or the request returns no results from the cache
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // CACHE FAIL
                var response = await _httpClient.GetAsync(path);
                string content = await response.Content.ReadAsStringAsync();
                var tsRequest = DateTime.Now - startDateTime;
                // START RESPONSE SUCCEEDED
                if (response.IsSuccessStatusCode)
                {
                    // Returns every service resource, with no paging or filter in the request.
                    output = JsonConvert.DeserializeObject<List<ServiceResource>>(content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, content.Length);

                }
                // END RESPONSE SUCCEEDED
                else
                {
                    // START REQUEST / RESPONSE FAIL
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var error = JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(error.Message);
                    // END REQUEST / RESPONSE FAIL
                }
            }
            // END CACHE FAIL
            return output;
        }

        /// <summary>
        /// Add a service/person to a booking
        /// </summary>
        public async Task<int> Put_BookServiceResource(int fk_TourBookService, int fk_ServiceResAvail)
        {
            // Clears cached GET results before the assignment so the next availability or bookings
            // read goes to the server.
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;

            // Build query string and API path
            // reqeusts are made relative to HttpClient.BaseAddress
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Both IDs travel in the query string and the PUT has no body, so the server must take
            // its input from the query.
            query.Add("fk_TourBookService", fk_TourBookService.ToString());
            query.Add("fk_ServiceResAvail", fk_ServiceResAvail.ToString());
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/BookServiceResource?{query.ToString()}";
            Log("API_PUT " + path);
            // Passing null content sends a PUT with no body.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            var tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The success body must be a JSON integer; its meaning is set by the server and is
                // only passed back to the caller.
                output = JsonConvert.DeserializeObject<int>(content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, content.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                var error = JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(error.Message);
            }
            return output;
        }

        /// <summary>
        /// PUT /api/app/Resource/ServiceAvailResource
        /// </summary>
        public async Task<int> Put_ServiceAvailResource(ServiceResAvail model)
        {
            // Clears the cache first so that a later Get_ServiceResAvail does not return the
            // availability from before this change.
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;

            // Build query string and API path
            // reqeusts are made relative to HttpClient.BaseAddress
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/ServiceAvailResource?{query.ToString()}";
            Log("API_PUT " + path);
            // The model is sent as JSON in the body; only ApiVer goes in the query.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, content.Length);
            }
            else
            {
                // Handled the same way as the other calls: a 404 means the wrong client version,
                // and any other failure carries the server's message in NxApiException.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                var error = JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(error.Message);
            }
            return output;
        }
    }
}
