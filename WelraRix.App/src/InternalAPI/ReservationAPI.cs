using static WelraRix.Server.Database.BusinessObjects.ReservationBO;
using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;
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
    /// Wraps the booking-split and hire-availability endpoints; every call appends ApiVer so the
    /// server can check the client's API version.
    /// </summary>
    public class ReservationAPI : _ApiBASE2
    {
        // All API methods will build on this as a common root.
        private const string _ApiRoot = "api/app/Reservation";

        public ReservationAPI(HttpClient httpClient) => _httpClient = httpClient;

        /// <summary>
        /// Split the booking by person
        /// </summary>
        /// <returns>New booking ID</returns>
        public async Task<int> Post_SplitBookingByPerson(SplitByPerson model)
        {
            // Clears the shared cache before the split, because a split changes bookings that
            // cached GET results may still hold.
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;

            // Build query string and API path
            // reqeusts are made relative to HttpClient.BaseAddress
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Every request carries ApiVer; a server that does not know this route answers 404,
            // which is reported below as a version mismatch.
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/splitByPerson?{query.ToString()}";
            Log("API_POST " + path);
            // The path is relative, so the HttpClient must have BaseAddress set, or the request
            // fails before it is sent.
            HttpResponseMessage response = await _httpClient.PostAsJsonAsync(path, model);
            // Measures only the round trip up to the response headers; reading the body is counted
            // in tsTotal.
            var tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // A successful body is expected to be a bare JSON integer, the new booking ID; any
                // other body makes the deserializer throw.
                output = JsonConvert.DeserializeObject<int>(content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, content.Length);
            }
            else
            {
                // A 404 is treated as a client/server version mismatch rather than a missing
                // booking, and is thrown before the body is parsed as an error message.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                // Other failures expect a JSON error body; an empty or non-JSON body gives a
                // message naming the status instead.
                var error = JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(error.Message);
            }
            return output;
        }

        /// <summary>
        /// Split the booking by hire option.
        /// </summary>
        /// <returns>New booking ID</returns>
        public async Task<int> Post_SplitBookingByOption(SplitByOption model)
        {
            // Clears the cache for the same reason as the split by person: cached booking data is
            // out of date after the split.
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;

            // Build query string and API path
            // reqeusts are made relative to HttpClient.BaseAddress
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            // The route segment is capitalised here, unlike splitByPerson; whether that matters
            // depends on how the server matches routes.
            string path = $"{_ApiRoot}/SplitByOption?{query.ToString()}";
            Log("API_POST " + path);
            HttpResponseMessage response = await _httpClient.PostAsJsonAsync(path, model);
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
        /// Get hire availability by product code for a date range
        /// </summary>
        public async Task<List<HireAvailability>> Get_HireAvailabiity(string prodCode, DateTime startDate, DateTime endDate)
        {
            // With cacheDuration fixed at 0 the cache is never read or written here, so every call
            // goes to the server.
            var startDateTime = DateTime.Now;
            // CACHE SETUP
            // set CDURATION to 0 to disable cacheing
            int cacheDuration = 0;
            // output
            List<HireAvailability> output = null;

            // Build query string and API path
            // reqeusts are made relative to HttpClient.BaseAddress
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null product code is sent as an empty value rather than leaving the key out, so
            // the server always receives all three parameters.
            query.Add("prodCode", prodCode ?? "");
            // Dates are sent as ISO text so the query does not depend on the client's culture
            // settings.
            query.Add("startDate", FormatIsoDate(startDate));
            query.Add("endDate", FormatIsoDate(endDate));
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/hire/availability?{query.ToString()}";
            Log("API_GET " + path);
            // CACHE CHECK
            // if cacheing is disabled or the request returns no results from the cache
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // CACHE FAIL
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                string content = await response.Content.ReadAsStringAsync();
                var tsRequest = DateTime.Now - startDateTime;
                // START RESPONSE SUCCEEDED
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<HireAvailability>>(content);
                    // The "MemCache" tag is logged even when nothing is stored, because CacheAdd
                    // is skipped at duration 0.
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
    }
}
