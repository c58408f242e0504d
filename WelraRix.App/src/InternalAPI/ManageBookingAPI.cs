/*
 * Fetches booking data from the server's ManageBooking endpoints and deserializes the JSON with
 * Newtonsoft: bookings with commission over a date range, and one booking's financial detail. Both
 * methods build a URL-encoded query ending in ApiVer, log the request, time the round trip and, on
 * success, log the body size and timings through LogApi. On failure they throw NxApiException,
 * with a fixed connection message for 404 and otherwise the message read from the error body,
 * after a critical log. Get_Bookings also has a memory-cache path keyed by the full request path,
 * which stays off while its duration is 0.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

using WelraRix.Data;
using WelraRix.Server.Database.BusinessObjects;
using static WelraRix.Server.Database.BusinessObjects.ManageBookingBO;
using Newtonsoft.Json;

namespace WelraRix.InternalAPI
{
    public class ManageBookingAPI : _ApiBASE2
    {
        const string _ApiRoot = "api/app/ManageBooking";

        public ManageBookingAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// A null businessUnitsCSV is sent as an empty value; fromDate goes through FormatIsoDate,
        /// and days and accountTypeE are sent as plain integers.
        /// </summary>
        public async Task<List<BookingCommission>> Get_Bookings(DateTime fromDate, string businessUnitsCSV = "", int days = 1, int accountTypeE = 0)
        {
            // Captured before the query is built, so both timings include building the query.
            var startDateTime = DateTime.Now;
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("fromDate", FormatIsoDate(fromDate));
            query.Add("businessUnitsCSV", businessUnitsCSV ?? "");
            query.Add("days", days.ToString());
            query.Add("accountTypeE", accountTypeE.ToString());
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/Bookings?{query.ToString()}";

            // With 0, the '||' at the next check short-circuits, so CacheGet is never called and
            // every call goes to the server; CacheAdd is skipped too. A positive value would
            // enable both, keyed by the path, which includes every argument and the API version.
            int cacheDuration = 0;
            List<BookingCommission> output = null;
            Log($"API_GET {path}");

            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Call web API
                var response = await _httpClient.GetAsync(path);

                string content;
                {
                    // tsRequest covers the request up to the response; elapsedTime at the end also
                    // covers deserializing and logging.
                    var tsRequest = (DateTime.Now - startDateTime);
                    // The body is read before the status check so the error branch can parse the
                    // server's message from it.
                    content = await response.Content.ReadAsStringAsync();

                    if (response.IsSuccessStatusCode)
                    {
                        output = JsonConvert.DeserializeObject<List<BookingCommission>>(content);
                        Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                        if (cacheDuration > 0)
                        {
                            CacheAdd(path, cacheDuration, output);
                        }
                        var elapsedTime = DateTime.Now - startDateTime;
                        LogApi(response, path, tsRequest, elapsedTime, path.Length, content.Length);
                    }
                    else
                    {
                        // A 404 is treated as a wrong server or client version rather than a
                        // missing record, so the server's body is not used.
                        if (response.StatusCode == HttpStatusCode.NotFound)
                        {
                            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                        }

                        var jsonError = JsonErrorMsg.Read(content, response);
                        // The full URL and status code go only to the critical log; the thrown
                        // exception carries just the server's message.
                        string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonError.Message}";
                        LogCritical("API_ERROR: " + path, msg);
                        throw new NxApiException(jsonError.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// The booking's financial detail: its product and option lines and its account postings.
        /// </summary>
        public async Task<List<FinancialDetail>> Get_BookingFinancialDetail(int fk_TourBooking)
        {
            var startDateTime = DateTime.Now;
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("fk_TourBooking", fk_TourBooking.ToString());
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/FinancialDetail?{query.ToString()}";
            List<FinancialDetail> output = null;
            Log($"API_GET {path}");

            var response = await _httpClient.GetAsync(path);
            var tsRequest = (DateTime.Now - startDateTime);
            string content = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<List<FinancialDetail>>(content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s): " + path);
                LogApi(response, path, tsRequest, DateTime.Now - startDateTime, path.Length, content.Length);
            }
            else
            {
                // Same 404 rule as Get_Bookings: a fixed message, without parsing the body.
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                var jsonError = JsonErrorMsg.Read(content, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonError.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(jsonError.Message);
            }
            return output;
        }
    }
}
