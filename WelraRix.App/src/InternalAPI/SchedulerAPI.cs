/*
 * Wraps the scheduler endpoints of a remote HTTP API as typed async methods. Each method builds a
 * relative URL under api/app/Scheduler, sends one request through the injected HttpClient, and
 * turns the JSON reply into business objects with Newtonsoft. Read methods all follow one pattern.
 * They encode their arguments plus ApiVersion into a query string and use that full URL as the key
 * for the inherited CacheGet/CacheAdd store, with a lifetime in minutes fixed per method; zero
 * turns the cache off. They call GetAsync only when the lookup misses. The PUT and POST methods
 * call CacheReset before sending and never cache their replies. Every method logs the call, times
 * it for LogApi, and on a non-success status throws NxApiException: a fixed message for 404,
 * otherwise the message JsonErrorMsg.Read takes from the body after a LogCritical entry.
 */
using WelraRix.Base.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using WelraRix.Utility;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// API methods for the Scheduler.
    /// </summary>
    public class SchedulerAPI : _ApiBASE2
    {

        /// <summary>
        /// Relative prefix for every endpoint in this class. Because it has no leading slash,
        /// HttpClient resolves it against BaseAddress by normal relative-URI rules. A base address
        /// ending in a slash keeps its full path and gets this prefix appended after it. Without
        /// the trailing slash, the last segment of the base path is replaced instead.
        /// </summary>
        const string _ApiRoot = "api/app/Scheduler";

        /// <summary>
        /// Only stores the given client in the inherited _httpClient field that every request
        /// method here reads. The caller must set BaseAddress before the first call. HttpClient
        /// throws InvalidOperationException when asked to send to a relative URL without one.
        /// Default headers such as authentication also come from whoever built the client.
        /// </summary>
        public SchedulerAPI(HttpClient httpClient)
        {
            // Default HttpClient
            _httpClient = httpClient;
        }

        #region GET
        /// <summary>
        /// Returns Availability in Schedulings (Bookings) for the Product.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Availability>> Get_Availability_ByProduct(string prodCode, DateTime startDate, DateTime endDate)
        {
            // One timestamp serves two measurements below: tsRequest, taken when the response has
            // arrived, and tsTotal, taken after parsing and caching. On a cache hit neither is
            // computed.
            var dtStart = DateTime.Now; // At the start of the method
            // Lifetime handed to CacheAdd for this URL's entry. A repeat call with the same
            // product code and dates builds the same URL and can be answered by CacheGet without a
            // request. A value of 0 would skip both the lookup and the CacheAdd call.
            int cacheDuration = 5; // in minutes
            // Null until filled either through CacheGet's out parameter or by deserialization. No
            // failed request reaches the return with this still null, because every failure path
            // throws.
            List<Server.Database.BusinessObjects.SchedulerBO.Availability> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null product code is sent as an empty value, so null and "" build the same URL and
            // share one cache entry.
            query.Add("prodCode", prodCode ?? "");
            // The dates go through the inherited FormatIsoDate, and it is the formatted text that
            // enters the URL and the cache key. Two DateTime values that format to the same text
            // therefore share a cached result.
            query.Add("startDate", FormatIsoDate(startDate));
            query.Add("endDate", FormatIsoDate(endDate));
            // ApiVersion is part of every query in this class. Because it is inside the key, a
            // result stored under one version string is never served for another.
            query.Add("ApiVer", ApiVersion);
            // ToString on the collection returned by ParseQueryString URL-encodes each key and
            // value and joins the pairs with '&'. For example, a product code "A B" is sent as
            // "prodCode=A+B". This exact string is the request path, the logged text and the cache
            // key, so parameter order matters for cache hits.
            string fullUrl = $"{_ApiRoot}/availability/product?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Availability_ByProduct));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // GetAsync with a string URL completes only after the whole body is buffered. This
                // span therefore covers connection, server work and download, but not JSON
                // parsing.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // The body is read before the status check because both branches need it. The
                // success branch parses it, and the failure branch hands it to JsonErrorMsg.Read.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Any status from 200 to 299 counts as success. Everything else goes to the else
                // branch, which always ends by throwing.
                if (response.IsSuccessStatusCode)
                {
                    // Newtonsoft maps the JSON array onto the list. A body of literal null gives a
                    // null result, which is still passed to CacheAdd and returned.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Availability>>(jsonString);
                    // The size shown is jsonString.Length, the character count of the decoded
                    // body. The "0.000" format prints seconds with three decimals, so a 1.2345 s
                    // request appears as "1.235s".
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Availability_ByProduct));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Taken after deserialization and CacheAdd, so tsTotal minus tsRequest is the
                    // client-side cost of reading, parsing and storing the reply.
                    var tsTotal = DateTime.Now - dtStart;
                    // LogApi runs only on this success path and only after a cache miss. Cache
                    // hits and failed requests leave no LogApi record, only the API_GET line.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // A 404 is reported as a wrong server or client version, not as missing data.
                    // It throws at once, before JsonErrorMsg.Read and without a LogCritical entry.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Joins BaseAddress and the relative URL as plain text and shows the numeric
                    // status, for example 500 for InternalServerError. The joined text matches the
                    // address actually requested only when BaseAddress ends with a slash.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Only this critical log entry carries the address and status code. The
                    // exception thrown next carries just the server's message.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Availability_ByProduct));
                    // Callers see NxApiException for every HTTP error status handled here.
                    // Exceptions raised inside GetAsync itself, such as connection failures or
                    // timeouts, are not caught here and reach the caller unchanged.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Reached only after a cache hit or a successful request, since the failure branch
            // always throws first.
            return result;
        }


        /// <summary>
        /// Returns Availability in Schedulings (Bookings) for the Group.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Availability>> Get_AppointmentAvail_ByGroup_Web(string groupCode, DateTime startDate, DateTime endDate)
        {
            // Same request-cache-log sequence as Get_Availability_ByProduct, but the availability
            // is asked for a group code instead of a product code.
            var dtStart = DateTime.Now; // At the start of the method
            // Five-minute lifetime for each distinct group-and-date-range URL. Changing any one of
            // the two dates produces a new key and a fresh request.
            int cacheDuration = 5; // in minutes
            List<Server.Database.BusinessObjects.SchedulerBO.Availability> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null group code is sent as empty, sharing the cache entry with "".
            query.Add("groupCode", groupCode ?? "");
            // Start and end are formatted independently. Nothing here checks that start precedes
            // end, so any ordering is passed to the server as given.
            query.Add("startDate", FormatIsoDate(startDate));
            query.Add("endDate", FormatIsoDate(endDate));
            query.Add("ApiVer", ApiVersion);
            // The path text must match the server's route character for character. Editing it
            // changes both the endpoint hit and every cache key this method produces.
            string fullUrl = $"{_ApiRoot}/appointment/availabilty/Group?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_AppointmentAvail_ByGroup_Web));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Measured once GetAsync has returned with the body buffered; JSON parsing is
                // excluded.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read regardless of status so the error branch can extract a message from it.
                var jsonString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Deserializes to the same Availability list type as the product variant, so
                    // callers can treat the two results alike.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Availability>>(jsonString);
                    // Logged only on a miss; a hit logs just the API_GET line written before the
                    // cache check.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_AppointmentAvail_ByGroup_Web));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time includes deserialization and CacheAdd on top of the request span.
                    var tsTotal = DateTime.Now - dtStart;
                    // Receives the URL and body lengths along with both timings.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // A 404 short-circuits into the fixed version-mismatch message; the body is
                    // not inspected.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // The status is cast to int so the log shows the number rather than the enum
                    // name.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // The full URL appears in both the summary and the detail text, tagged with
                    // this method's name via nameof.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_AppointmentAvail_ByGroup_Web));
                    // Only the server-supplied message is passed on. Callers that need the status
                    // code cannot get it from this exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or freshly parsed list; failures never get here.
            return result;
        }


        /// <summary>
        /// Returns Schedulings (Bookings) matching a search string.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.BookingSearch>> Get_BookingSearch(string searchString, DateTime fromDate)
        {
            // Timing starts before the cache check but is only turned into spans on a miss.
            var dtStart = DateTime.Now; // At the start of the method
            // Five-minute lifetime per distinct search. The texts "smith" and "smit" build two
            // URLs and two separate entries, so a partly typed search never reuses a longer one.
            int cacheDuration = 5; // in minutes
            // Remains null until a cache hit or a successful parse fills it.
            List<Server.Database.BusinessObjects.SchedulerBO.BookingSearch> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Null becomes an empty search value. What an empty search matches is decided by the
            // server, not here.
            query.Add("searchString", searchString ?? "");
            // Only a lower date bound is sent. The query has no end date.
            query.Add("fromDate", FormatIsoDate(fromDate));
            query.Add("ApiVer", ApiVersion);
            // Characters such as '&' or '=' in the search text are percent-encoded by the
            // collection's ToString, so they cannot split into extra parameters. For example,
            // "a&b" is sent as "a%26b".
            string fullUrl = $"{_ApiRoot}/bookings/search?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_BookingSearch));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Span ends when the buffered response is available.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // The body is needed by both the parse and the error path.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Non-2xx replies fall through to the else branch, which always ends by throwing.
                if (response.IsSuccessStatusCode)
                {
                    // Deserializes into BookingSearch rows. If the body's JSON does not fit a
                    // list, for example a single object, Newtonsoft throws a
                    // JsonSerializationException that is not caught here.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.BookingSearch>>(jsonString);
                    // Size and request time are written with the URL for this search.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_BookingSearch));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Taken after storing the result, so it includes cache work.
                    var tsTotal = DateTime.Now - dtStart;
                    // LogApi is called only for real requests, never for cache hits.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // Checked first so a 404 never reaches JsonErrorMsg.Read.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // The critical log keeps the full address; the exception below keeps only the
                    // message.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Logged as API_ERROR with the URL as the short text and the detailed message
                    // as the second argument.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_BookingSearch));
                    // The thrown message is whatever JsonErrorMsg.Read extracted from the body and
                    // response.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Reached only with a cached or freshly parsed list.
            return result;
        }


        /// <summary>
        /// Returns Schedulings (Bookings) for this account matching a search string.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.BookingSearch>> Get_BookingSearch_Appointment(string searchString, DateTime fromDate)
        {
            // Same sequence as Get_BookingSearch, aimed at the appointment search endpoint.
            var dtStart = DateTime.Now; // At the start of the method
            // The lifetime passed to CacheAdd is ten minutes here, double the five used by
            // Get_BookingSearch and Get_BookingSearch_Hire.
            int cacheDuration = 10; // in minutes
            // Null until the cache or the response fills it.
            List<Server.Database.BusinessObjects.SchedulerBO.BookingSearch> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Null search text is sent as empty, so null and "" share one entry.
            query.Add("searchString", searchString ?? "");
            // Formatted with FormatIsoDate, so the formatted text decides cache sharing, not the
            // full DateTime.
            query.Add("fromDate", FormatIsoDate(fromDate));
            query.Add("ApiVer", ApiVersion);
            // The path differs from Get_BookingSearch only by the /appointment suffix. Identical
            // arguments therefore still give distinct cache keys for the two methods.
            string fullUrl = $"{_ApiRoot}/bookings/search/appointment?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_BookingSearch_Appointment));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Covers the network round trip and body download only.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read before the status check so both outcomes can use it.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Only 2xx statuses are parsed; anything else throws below.
                if (response.IsSuccessStatusCode)
                {
                    // Same BookingSearch row type as the other search methods, so their results
                    // are interchangeable for callers.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.BookingSearch>>(jsonString);
                    // The nameof tag separates these entries from the near-identical search
                    // methods in the log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_BookingSearch_Appointment));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Includes parse and cache time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Not called on a cache hit.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // A 404 gets the fixed version-mismatch message and skips the critical log.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // The numeric status and the server message are combined for diagnosis.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // The full request address is recorded only in this log entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_BookingSearch_Appointment));
                    // Callers receive only the extracted message text.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list; the error branch never reaches here.
            return result;
        }


        /// <summary>
        /// Returns Schedulings (Bookings) for this account matching a search string.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.BookingSearch>> Get_BookingSearch_Hire(string searchString, DateTime fromDate)
        {
            // Hire counterpart of the two search methods above, with the same flow.
            var dtStart = DateTime.Now; // At the start of the method
            // Five minutes, the same as the general search and half the appointment search's ten.
            int cacheDuration = 5; // in minutes
            // Null until filled by CacheGet or deserialization.
            List<Server.Database.BusinessObjects.SchedulerBO.BookingSearch> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // An empty value is sent when no search text is given.
            query.Add("searchString", searchString ?? "");
            // Single lower bound on the date, as in the other searches.
            query.Add("fromDate", FormatIsoDate(fromDate));
            query.Add("ApiVer", ApiVersion);
            // The /hire suffix keeps this method's cache keys apart from the other two searches
            // even for identical arguments.
            string fullUrl = $"{_ApiRoot}/bookings/search/hire?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_BookingSearch_Hire));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Elapsed time up to a fully buffered response.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Needed by either branch, so it is read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The success test covers the whole 2xx range.
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into the shared BookingSearch type.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.BookingSearch>>(jsonString);
                    // Logs the size and the request span for this miss.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_BookingSearch_Hire));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // End-to-end time for the miss path.
                    var tsTotal = DateTime.Now - dtStart;
                    // The request metrics go to LogApi only after a real call.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // A 404 is reported as a connection or version problem, not as "no matches".
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Combines the address, the numeric status and the extracted message.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Written at critical level before the exception leaves the method.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_BookingSearch_Hire));
                    // The thrown exception carries the server message only.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns Schedulings (Bookings) related to the current URL#.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.BookingSearch>> Get_Bookings_Related(int bookID)
        {
            // Fetches bookings related to one booking ID through the shared cache-then-request
            // flow.
            var dtStart = DateTime.Now; // At the start of the method
            // Ten-minute lifetime per booking ID. Each ID has its own key, so looking up ten
            // bookings can hold ten entries at once.
            int cacheDuration = 10; // in minutes
            // Null until a hit or a successful parse.
            List<Server.Database.BusinessObjects.SchedulerBO.BookingSearch> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The integer is written as plain digits. An ID of 0 or a negative number is sent as
            // is; no range check happens here.
            query.Add("bookID", bookID.ToString());
            query.Add("ApiVer", ApiVersion);
            // The query holds only the booking ID and ApiVer, so the key changes with nothing
            // else.
            string fullUrl = $"{_ApiRoot}/bookings/related?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Bookings_Related));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Round-trip span measured after the body is buffered.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read before branching on the status.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Any non-2xx status leads to an exception.
                if (response.IsSuccessStatusCode)
                {
                    // Even a single related booking comes back as a one-element list, since the
                    // target type is a list.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.BookingSearch>>(jsonString);
                    // Logged after parsing so a parse exception prevents this line.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Bookings_Related));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Covers parsing and caching as well.
                    var tsTotal = DateTime.Now - dtStart;
                    // Metrics are logged for real requests only.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // The fixed 404 message is thrown before any parsing.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Builds the diagnostic text from the address, status and message.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log entry tagged with this method.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Bookings_Related));
                    // Only the message reaches the caller.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the list from the cache or the response.
            return result;
        }


        /// <summary>
        /// Returns a key-value pair for the Account selection screen.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Account>> Get_Accounts()
        {
            // Loads the account list; it takes no arguments, so one cache entry serves every
            // caller.
            var dtStart = DateTime.Now; // At the start of the method
            // Sixty minutes. With no parameters besides ApiVer, the URL is constant, so after the
            // first miss every call within the lifetime handed to CacheAdd can be served from the
            // one entry.
            int cacheDuration = 60; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Account> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);

            // ApiVer is the only query parameter, so the URL is
            // "api/app/Scheduler/accounts?ApiVer=" followed by the encoded version.
            query.Add("ApiVer", ApiVersion);
            // The same text is the cache key for all callers.
            string fullUrl = $"{_ApiRoot}/accounts?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Accounts));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Measures the network part of a miss.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // The body is read for both branches.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Only success statuses are parsed.
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into Account objects.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Account>>(jsonString);
                    // Logs the response size and time on a miss.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Accounts));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Includes parsing and caching.
                    var tsTotal = DateTime.Now - dtStart;
                    // Written only when the API was actually called.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // A 404 is treated as a server or version mismatch.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text for the critical log.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Recorded before throwing.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Accounts));
                    // The caller sees only the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the single shared result or a fresh one.
            return result;
        }

        /// <summary>
        /// Returns all Schedulings (Bookings) in given range with brief information for (popup window in) Scheduler.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem>> Get_Bookings_Activity(DateTime startDate, DateTime endDate)
        {
            // Gets scheduler items for a date range from the activity bookings endpoint.
            var dtStart = DateTime.Now; // At the start of the method
            // Ten minutes per distinct date range. Scrolling a view to a new range creates a new
            // key rather than reusing an overlapping one.
            int cacheDuration = 10; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Both bounds are formatted by FormatIsoDate; their order is not checked.
            query.Add("startDate", FormatIsoDate(startDate));
            // The end bound is part of the key, so ranges that differ only in their end are cached
            // separately.
            query.Add("endDate", FormatIsoDate(endDate));
            query.Add("ApiVer", ApiVersion);
            // The path is bookings/activity. Other range methods differ only in this segment, so
            // their keys never collide.
            string fullUrl = $"{_ApiRoot}/bookings/activity?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Bookings_Activity));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span on a miss.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally for use by either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check decides between parsing and throwing.
                if (response.IsSuccessStatusCode)
                {
                    // The same SchedulerItem type is used by the other range methods, which lets
                    // callers merge their results.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem>>(jsonString);
                    // Logs size and time for the activity fetch.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Bookings_Activity));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time after caching.
                    var tsTotal = DateTime.Now - dtStart;
                    // LogApi receives the URL and body lengths with the timings.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // The 404 case bypasses error-body reading.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Includes the base address for locating the failing server.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry carries the method name.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Bookings_Activity));
                    // Only the message is passed on.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns all Schedulings (Bookings) in given range with brief information for (popup window in) Scheduler.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem>> Get_Booking_Activity_Unassigned(DateTime startDate, DateTime endDate)
        {
            // Same range query as Get_Bookings_Activity, against the unassigned sub-route.
            var dtStart = DateTime.Now; // At the start of the method
            // Ten-minute lifetime, the same as the other scheduler range queries.
            int cacheDuration = 10; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The start bound is formatted the same way as in every other range method here.
            query.Add("startDate", FormatIsoDate(startDate));
            // The end bound is likewise part of the key.
            query.Add("endDate", FormatIsoDate(endDate));
            query.Add("ApiVer", ApiVersion);
            // The extra /unassigned segment separates these keys from the activity ones.
            string fullUrl = $"{_ApiRoot}/bookings/activity/unassigned?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Booking_Activity_Unassigned));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Network span on a miss.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read before the status check.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success means any 2xx code.
                if (response.IsSuccessStatusCode)
                {
                    // Returns the same SchedulerItem shape as the activity query.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem>>(jsonString);
                    // Miss-path log with size and time.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Booking_Activity_Unassigned));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Includes parse and cache time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Metrics logged for real calls only.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // A 404 gets the version-mismatch message.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // The status is shown as a number.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Logged before the throw.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Booking_Activity_Unassigned));
                    // The exception carries the server message only.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns all Schedulings (Bookings) in given range with brief information for (popup window in) Scheduler.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem>> Get_Bookings_Appointment(DateTime startDate, DateTime endDate)
        {
            // Appointment-booking range query with the same shape as the activity ones.
            var dtStart = DateTime.Now; // At the start of the method
            // Ten minutes per start/end pair.
            int cacheDuration = 10; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Start of the range as formatted text.
            query.Add("startDate", FormatIsoDate(startDate));
            // End of the range as formatted text.
            query.Add("endDate", FormatIsoDate(endDate));
            query.Add("ApiVer", ApiVersion);
            // The path is bookings/appointment; arguments identical to the activity call still
            // produce a different key.
            string fullUrl = $"{_ApiRoot}/bookings/appointment?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Bookings_Appointment));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Measured after the buffered response arrives.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // The body is kept for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Non-2xx statuses go to the throwing branch.
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into SchedulerItem entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem>>(jsonString);
                    // Logs size and time for this miss.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Bookings_Appointment));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Covers the work done after the request.
                    var tsTotal = DateTime.Now - dtStart;
                    // LogApi is not reached on a hit or on failure.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // A 404 is reported as a connection or version issue.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text with the address and status.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log for the failed call.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Bookings_Appointment));
                    // The message goes to the caller in NxApiException.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns all Schedulings (Bookings) in given range with brief information for (popup window in) Scheduler.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem>> Get_Bookings_Hire(DateTime startDate, DateTime endDate)
        {
            // Hire-booking range query, following the same request-cache-log sequence.
            var dtStart = DateTime.Now; // At the start of the method
            // Ten-minute lifetime per range.
            int cacheDuration = 10; // in minutes
            // Null until the cache or the parse sets it.
            List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Formatted start date.
            query.Add("startDate", FormatIsoDate(startDate));
            // Formatted end date.
            query.Add("endDate", FormatIsoDate(endDate));
            query.Add("ApiVer", ApiVersion);
            // The bookings/hire path keeps these entries apart from the appointment and activity
            // ones.
            string fullUrl = $"{_ApiRoot}/bookings/hire?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Bookings_Hire));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read before branching.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Only 2xx statuses are parsed.
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into SchedulerItem entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem>>(jsonString);
                    // Miss-path log line.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Bookings_Hire));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time after caching.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // A 404 gets the fixed message.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Bookings_Hire));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }

        /// <summary>
        /// Returns all Schedulings (Bookings) in given range with brief information for (popup window in) Scheduler.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem>> Get_Bookings_Cancelled(DateTime startDate, DateTime endDate)
        {
            // Cancelled bookings in a range, using the shared range-query flow.
            var dtStart = DateTime.Now; // At the start of the method
            // Ten-minute lifetime per range.
            int cacheDuration = 10; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Range start.
            query.Add("startDate", FormatIsoDate(startDate));
            // Range end.
            query.Add("endDate", FormatIsoDate(endDate));
            query.Add("ApiVer", ApiVersion);
            // The bookings/cancelled path forms its own set of keys.
            string fullUrl = $"{_ApiRoot}/bookings/cancelled?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Bookings_Cancelled));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Network span on a miss.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body kept for both branches.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into SchedulerItem entries like the other range queries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem>>(jsonString);
                    // Logs size and time.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Bookings_Cancelled));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Includes parse and cache work.
                    var tsTotal = DateTime.Now - dtStart;
                    // Only for real requests.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling that skips the error reader.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Combines the address, status and message.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Recorded at critical level.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Bookings_Cancelled));
                    // The caller gets the extracted message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns all data models for the specified Booking.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.BookingDataset> Get_Booking_Dataset(int bookID)
        {
            // Fetches one booking's full data set by ID; unlike the list methods, the result is a
            // single object.
            var dtStart = DateTime.Now; // At the start of the method
            // Ten-minute lifetime per booking ID.
            int cacheDuration = 10; // in minutes
            // A single BookingDataset, null until filled.
            Server.Database.BusinessObjects.SchedulerBO.BookingDataset result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The booking ID as plain digits; no range check here.
            query.Add("bookID", bookID.ToString());
            query.Add("ApiVer", ApiVersion);
            // The path is booking/dataset, singular.
            string fullUrl = $"{_ApiRoot}/booking/dataset?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Booking_Dataset));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span on a miss.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read before the status check.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Only success statuses are parsed.
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized as one object. A JSON array in the body would make Newtonsoft
                    // throw here, uncaught by this method.
                    result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.BookingDataset>(jsonString);
                    // Logs size and time.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Booking_Dataset));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // A 404 means a wrong server or version here, not an unknown booking ID.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Booking_Dataset));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed data set.
            return result;
        }


        /// <summary>
        /// Returns full set of Booking Models & Lists for the explicit checkin code (ICode).
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.BookingSet2> Get_BookingSet(string checkinCode)
        {
            // Loads a full booking set by check-in code.
            var dtStart = DateTime.Now; // At the start of the method
            // Ten minutes per code.
            int cacheDuration = 10; // in minutes
            // A single BookingSet2, null until filled.
            Server.Database.BusinessObjects.SchedulerBO.BookingSet2 result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null code is sent as empty and shares the cache entry with "".
            query.Add("checkinCode", checkinCode ?? "");
            query.Add("ApiVer", ApiVersion);
            // The bookingSet/ByCheckin path; the code is the only varying key part.
            string fullUrl = $"{_ApiRoot}/bookingSet/ByCheckin?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_BookingSet));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body kept for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx test.
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized to the same BookingSet2 type that Put_Booking2 sends and
                    // returns.
                    result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.BookingSet2>(jsonString);
                    // Logs size and time.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_BookingSet));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time after caching.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_BookingSet));
                    // The caller gets only the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed set.
            return result;
        }


        /// <summary>
        /// Returns full set of Booking Models & Lists for the Tour Booking.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.BookingSet2> Get_BookingSet_TourBooking(int fk_TourBooking)
        {
            // Same BookingSet2 result as Get_BookingSet, looked up by a tour booking key instead
            // of a check-in code.
            var dtStart = DateTime.Now; // At the start of the method
            // Ten minutes per key.
            int cacheDuration = 10; // in minutes
            // Null until filled.
            Server.Database.BusinessObjects.SchedulerBO.BookingSet2 result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The integer key as digits.
            query.Add("fk_TourBooking", fk_TourBooking.ToString());
            query.Add("ApiVer", ApiVersion);
            // The bookingSet/tourBooking path.
            string fullUrl = $"{_ApiRoot}/bookingSet/tourBooking?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_BookingSet_TourBooking));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // One BookingSet2 object.
                    result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.BookingSet2>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_BookingSet_TourBooking));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // A 404 gets the fixed message.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_BookingSet_TourBooking));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed set.
            return result;
        }


        /// <summary>
        /// Returns a List of BookTransactions for the given booking.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.BookTransaction>> Get_Transactions(string checkinCode)
        {
            // Transactions of one booking, looked up by check-in code.
            var dtStart = DateTime.Now; // At the start of the method
            // Five-minute lifetime, shorter than the ten used for the booking set with the same
            // code.
            int cacheDuration = 5; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.BookTransaction> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null code becomes empty.
            query.Add("checkinCode", checkinCode ?? "");
            query.Add("ApiVer", ApiVersion);
            // The transactions path with the code as its only varying part.
            string fullUrl = $"{_ApiRoot}/transactions?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Transactions));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of BookTransaction entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.BookTransaction>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Transactions));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Transactions));
                    // The message goes to the caller.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns assorted supplimentary data for the Scheduler.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.SchedulerMeta> Get_Meta()
        {
            // Supplementary scheduler data; no arguments, so every caller shares one cache entry.
            var dtStart = DateTime.Now; // At the start of the method
            // Sixty minutes on one constant URL, so at most one request per lifetime in normal
            // use.
            int cacheDuration = 60; // in minutes
            // A single SchedulerMeta, null until filled.
            Server.Database.BusinessObjects.SchedulerBO.SchedulerMeta result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);

            // Only ApiVer is sent.
            query.Add("ApiVer", ApiVersion);
            // The meta path; Get_MetaECommerce adds /ECommerce, so the two never share a key.
            string fullUrl = $"{_ApiRoot}/meta?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Meta));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // One SchedulerMeta object.
                    result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.SchedulerMeta>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Meta));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Meta));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed object.
            return result;
        }


        /// <summary>
        /// Returns Bookings.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.SchedulerBooking>> Get_Bookings(DateTime startDate, DateTime endDate)
        {
            // Full booking records for a date range, as SchedulerBooking rather than the lighter
            // SchedulerItem.
            var dtStart = DateTime.Now; // At the start of the method
            // Ten minutes per range.
            int cacheDuration = 10; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.SchedulerBooking> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Range start.
            query.Add("startDate", FormatIsoDate(startDate));
            // Range end.
            query.Add("endDate", FormatIsoDate(endDate));
            query.Add("ApiVer", ApiVersion);
            // The plain bookings path. The other bookings/... routes have longer paths, so their
            // keys differ.
            string fullUrl = $"{_ApiRoot}/bookings?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Bookings));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for both branches.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into SchedulerBooking entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.SchedulerBooking>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Bookings));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Bookings));
                    // The caller receives the message only.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }

        /// <summary>
        /// Returns assorted supplimentary data for the Scheduler.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.ECommerceMeta> Get_MetaECommerce()
        {
            // E-commerce variant of Get_Meta, with its own result type and endpoint.
            var dtStart = DateTime.Now; // At the start of the method
            // Sixty minutes on a constant URL.
            int cacheDuration = 60; // in minutes
            // A single ECommerceMeta, null until filled.
            Server.Database.BusinessObjects.SchedulerBO.ECommerceMeta result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);

            // Only ApiVer.
            query.Add("ApiVer", ApiVersion);
            // The meta/ECommerce path.
            string fullUrl = $"{_ApiRoot}/meta/ECommerce?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_MetaECommerce));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // One ECommerceMeta object.
                    result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.ECommerceMeta>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_MetaECommerce));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_MetaECommerce));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed object.
            return result;
        }


        /// <summary>
        /// Returns a list of Managers required staff for the Scheduler.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.ManagersStatus>> Get_ManagersStatus(DateTime date)
        {
            // Status per manager for one date.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes per formatted date.
            int cacheDuration = 30; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.ManagersStatus> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A single date parameter. Different times on the same day share an entry only if
            // FormatIsoDate gives them the same text.
            query.Add("date", FormatIsoDate(date));
            query.Add("ApiVer", ApiVersion);
            // The managers/status path.
            string fullUrl = $"{_ApiRoot}/managers/status?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_ManagersStatus));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of ManagersStatus entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.ManagersStatus>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_ManagersStatus));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_ManagersStatus));
                    // The message goes to the caller.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Resource Models and associated Availability Count.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.ResourceAvailability>> Get_ResourceStatus(DateTime date)
        {
            // Resource availability counts for one date.
            var dtStart = DateTime.Now; // At the start of the method
            // Ten minutes per date, a third of the thirty used for the manager status on the same
            // date.
            int cacheDuration = 10; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.ResourceAvailability> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A single formatted date.
            query.Add("date", FormatIsoDate(date));
            query.Add("ApiVer", ApiVersion);
            // The resource/status path.
            string fullUrl = $"{_ApiRoot}/resource/status?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_ResourceStatus));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of ResourceAvailability entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.ResourceAvailability>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_ResourceStatus));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_ResourceStatus));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Fetches the book items for a departure code through the shared cache-then-request flow.
        /// Every argument is part of the URL, so each combination of code, flag, lock values and
        /// agent hash has its own cache entry.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.BookItem>> Get_BookItems(string departureCode, bool onlineRestrictions = false, string ignoreLock = "", string ignoreLock2 = "", string agentLoginHash = "")
        {
            // Start time for the timing spans below.
            var dtStart = DateTime.Now;
            // Thirty-minute lifetime per argument combination.
            int cacheDuration = 30;
            // Null until the cache or the response fills it.
            List<Server.Database.BusinessObjects.SchedulerBO.BookItem> result = null;
            // An empty collection to which the parameters are added in order.
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null departure code becomes empty.
            query.Add("departureCode", departureCode ?? "");
            // bool.ToString gives "True" or "False", so the two flag values always produce
            // different URLs and cache entries.
            query.Add("onlineRestrictions", onlineRestrictions.ToString());
            // Empty by default; null is also sent as empty.
            query.Add("ignoreLock", ignoreLock ?? "");
            // Handled the same way as ignoreLock.
            query.Add("ignoreLock2", ignoreLock2 ?? "");
            // The hash is part of fullUrl, so it shows up in the API_GET log line and in error
            // logs, and it separates cache entries per agent.
            query.Add("agentLoginHash", agentLoginHash ?? "");
            // Version parameter, last in the query.
            query.Add("ApiVer", ApiVersion);
            // The BookItems path with all six parameters.
            string fullUrl = $"{_ApiRoot}/BookItems?{query.ToString()}";
            // Written before the cache check, so hits are logged too.
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_BookItems));
            // Duration 30 is non-zero, so the cache is consulted first.
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // Sent only on a miss.
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Network span.
                var tsRequest = DateTime.Now - dtStart;
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of BookItem entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.BookItem>>(jsonString);
                    // Size and time log for the miss.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_BookItems));
                    // Stored under the full URL, including the lock and hash values.
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);
                    // Total time after caching.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // A 404 gets the version-mismatch message.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    // Extracts a message from the error body and response.
                    var errObj = JsonErrorMsg.Read(jsonString, response);
                    // Diagnostic text with the address and status.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_BookItems));
                    // The caller receives the message only.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns list of Pickup/DropOff models for a location.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.PickupDropoff>> Get_Pickups(string departureCode, string filterWAP = "")
        {
            // Pickup and drop-off points for a departure code.
            var dtStart = DateTime.Now;
            // Thirty minutes per code and filter pair.
            int cacheDuration = 30;
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.PickupDropoff> result = null;
            // A fresh collection for the parameters.
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null code becomes empty.
            query.Add("departureCode", departureCode ?? "");
            // Defaults to empty; null is treated the same, so omitting the filter and passing null
            // share an entry.
            query.Add("filterWAP", filterWAP ?? "");
            // Version parameter.
            query.Add("ApiVer", ApiVersion);
            // The Pickups path.
            string fullUrl = $"{_ApiRoot}/Pickups?{query.ToString()}";
            // Logged for hits and misses alike.
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Pickups));
            // The cache is consulted because the duration is non-zero.
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // Only on a miss.
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Network span.
                var tsRequest = DateTime.Now - dtStart;
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of PickupDropoff entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.PickupDropoff>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Pickups));
                    // Stored under the URL for thirty minutes.
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);
                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    // Error message extraction.
                    var errObj = JsonErrorMsg.Read(jsonString, response);
                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Pickups));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }
        #endregion GET

        #region PUT/POST/DELETE


        /// <summary>
        /// Sends a BookingSaveTest model to the server's check endpoint and returns the server's
        /// version of it.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.BookingSaveTest> Put_CheckBookingSaveable(Server.Database.BusinessObjects.SchedulerBO.BookingSaveTest bkObj)
        {
            // Called before the request, so it runs even when the request then fails or throws.
            CacheReset();
            // Start time for the timing spans; this write path has no cache lookup.
            var dtStart = DateTime.Now; // At the start of the method
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Only the version goes in the query; the model travels in the body.
            query.Add("ApiVer", ApiVersion);
            // The booking/checkSaveable path.
            string fullUrl = $"{_ApiRoot}/booking/checkSaveable?{query.ToString()}";
            // Log API call
            Log($"API_PUT {fullUrl}", null, GetType(), nameof(Put_CheckBookingSaveable));

            // PUT the changes to the object
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(fullUrl, bkObj);
            // Measured after the PUT response is available.
            var tsRequest = DateTime.Now - dtStart; // after completion of request
            // Read before branching, as in the read methods.
            var jsonString = await response.Content.ReadAsStringAsync();
            // Left unassigned. The compiler accepts the return because the else branch always
            // throws, so only the success branch reaches it.
            Server.Database.BusinessObjects.SchedulerBO.BookingSaveTest result;
            // Any 2xx status counts as success.
            if (response.IsSuccessStatusCode)
            {
                // The server's BookingSaveTest reply is returned in place of the object that was
                // sent.
                result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.BookingSaveTest>(jsonString);
                Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), nameof(Put_CheckBookingSaveable)); // No cache update
                // Total time includes only parsing, since nothing is cached.
                var tsTotal = DateTime.Now - dtStart;
                // Same metrics call as the read methods.
                LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
            }
            else
            {
                // A 404 on this PUT gets the same version-mismatch message.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Try to read error message
                var errObj = JsonErrorMsg.Read(jsonString, response);

                // Diagnostic text with the address and status.
                string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                // Critical entry.
                LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Put_CheckBookingSaveable));
                // The caller gets the server message.
                throw new NxApiException(errObj.Message);
            }
            // Returns the parsed reply.
            return result;
        }




        /// <summary>
        /// Returns assorted supplimentary data for the Scheduler.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.Defaults> Get_Defaults()
        {
            // Loads default values in one constant-URL request, like Get_Meta.
            var dtStart = DateTime.Now; // At the start of the method
            // Three hundred minutes, five hours, the longest lifetime in this file together with
            // the group lookups.
            int cacheDuration = 300; // in minutes
            // A single Defaults object, null until filled.
            Server.Database.BusinessObjects.SchedulerBO.Defaults result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // ApiVer is the only parameter.
            query.Add("ApiVer", ApiVersion);
            // The defaults path.
            string fullUrl = $"{_ApiRoot}/defaults?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Defaults));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // One Defaults object.
                    result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.Defaults>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Defaults));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Defaults));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed object.
            return result;
        }


        /// <summary>
        /// Returns a key-value pair for the Manager selection screen.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Manager>> Get_Managers()
        {
            // Full manager list with no filter, cached under one URL.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes on a constant URL.
            int cacheDuration = 30; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Manager> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);

            // Only ApiVer.
            query.Add("ApiVer", ApiVersion);
            // The managers path; the status, active and time routes add segments, so they have
            // separate keys.
            string fullUrl = $"{_ApiRoot}/managers?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Managers));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Manager entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Manager>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Managers));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Managers));
                    // The caller receives the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Managers that have Availability in the specified range.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Manager>> Get_ManagersActive(DateTime startDate, DateTime endDate)
        {
            // The same Manager list type as Get_Managers, restricted by the server to a date
            // range.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes per range.
            int cacheDuration = 30; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Manager> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Range start.
            query.Add("startDate", FormatIsoDate(startDate));
            // Range end.
            query.Add("endDate", FormatIsoDate(endDate));
            query.Add("ApiVer", ApiVersion);
            // The managers/active path.
            string fullUrl = $"{_ApiRoot}/managers/active?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_ManagersActive));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into Manager entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Manager>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_ManagersActive));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_ManagersActive));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Managers and their daily working/cover times.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.ManagerTime>> Get_ManagersTime(DateTime date)
        {
            // Managers' times for one date.
            var dtStart = DateTime.Now; // At the start of the method
            // Five minutes, the shortest non-zero lifetime among the manager queries (status and
            // active use thirty).
            int cacheDuration = 5; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.ManagerTime> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A single formatted date.
            query.Add("date", FormatIsoDate(date));
            query.Add("ApiVer", ApiVersion);
            // The managers/time path.
            string fullUrl = $"{_ApiRoot}/managers/time?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_ManagersTime));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of ManagerTime entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.ManagerTime>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_ManagersTime));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_ManagersTime));
                    // The caller gets the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Product Group data models for specified business unit.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.ProductGroup>> Get_ProductGroups(string businessUnitCode = "")
        {
            // Product groups, optionally narrowed by a business unit code.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes per unit code.
            int cacheDuration = 30; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.ProductGroup> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The default "" and an explicit null both send an empty value and share one entry.
            query.Add("businessUnitCode", businessUnitCode ?? "");
            query.Add("ApiVer", ApiVersion);
            // The productgroups path.
            string fullUrl = $"{_ApiRoot}/productgroups?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_ProductGroups));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of ProductGroup entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.ProductGroup>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_ProductGroups));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_ProductGroups));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Product data models for the Booking wizard selection screen.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Product>> Get_Products(bool incInternal = false, string agentLoginHash = "")
        {
            // Product list; the flag and agent hash change the server query and also the cache
            // key.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes per flag and hash pair. Calling with true and with false keeps two
            // separate entries.
            int cacheDuration = 30; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Product> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Sent as "True" or "False".
            query.Add("incInternal", incInternal.ToString());
            // An empty hash by default; the hash value becomes part of the logged URL and the key.
            query.Add("agentLoginHash", agentLoginHash ?? "");
            query.Add("ApiVer", ApiVersion);
            // The products path; the activity, appointment, hire and scheduler variants add a
            // segment.
            string fullUrl = $"{_ApiRoot}/products?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Products));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Product entries, the type shared by all product list methods.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Product>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Products));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Products));
                    // The caller receives the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a single Product data model based on the code or ID.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.ProductDetail> Get_ProductDetail(string codeOrID)
        {
            // One product's detail by a value sent under the name codeOrID; the server decides how
            // to read it.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes per value. "12" and " 12" are different keys, since no trimming
            // happens here.
            int cacheDuration = 30; // in minutes
            // A single ProductDetail, null until filled.
            Server.Database.BusinessObjects.SchedulerBO.ProductDetail result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null value becomes empty.
            query.Add("codeOrID", codeOrID ?? "");
            query.Add("ApiVer", ApiVersion);
            // The ProductDetail path.
            string fullUrl = $"{_ApiRoot}/ProductDetail?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_ProductDetail));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized as a single object.
                    result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.ProductDetail>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_ProductDetail));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // A 404 means a wrong server or version here, not an unknown product.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_ProductDetail));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed object.
            return result;
        }


        /// <summary>
        /// Returns a list of Product Models that are available for Activities.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Product>> Get_Products_Activity()
        {
            // Products for activities, with no arguments beyond the version.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes on a constant URL.
            int cacheDuration = 30; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Product> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);

            // Only ApiVer; unlike the appointment and hire variants, no flag or hash is sent.
            query.Add("ApiVer", ApiVersion);
            // The products/activity path.
            string fullUrl = $"{_ApiRoot}/products/activity?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Products_Activity));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Product entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Product>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Products_Activity));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Products_Activity));
                    // The caller gets the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Product Models that are available for Appointment.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Product>> Get_Products_Appointment(bool incInternal = false, string agentLoginHash = "")
        {
            // Appointment products, taking the same two optional arguments as Get_Products.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes per flag and hash pair.
            int cacheDuration = 30; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Product> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // "True" or "False" in the query.
            query.Add("incInternal", incInternal.ToString());
            // Empty unless given; null is treated as empty.
            query.Add("agentLoginHash", agentLoginHash ?? "");
            query.Add("ApiVer", ApiVersion);
            // The products/appointment path, distinct from the plain products key.
            string fullUrl = $"{_ApiRoot}/products/appointment?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Products_Appointment));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Product entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Product>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Products_Appointment));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Products_Appointment));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Product Models that are available for Hire.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Product>> Get_Products_Hire(bool incInternal = false, string agentLoginHash = "")
        {
            // Hire products, following the same parameter scheme as the appointment variant.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes per flag and hash pair.
            int cacheDuration = 30; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Product> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Flag as "True" or "False".
            query.Add("incInternal", incInternal.ToString());
            // Agent hash, empty by default.
            query.Add("agentLoginHash", agentLoginHash ?? "");
            query.Add("ApiVer", ApiVersion);
            // The products/hire path.
            string fullUrl = $"{_ApiRoot}/products/hire?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Products_Hire));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Product entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Product>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Products_Hire));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Products_Hire));
                    // The caller receives the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Product Models that are available for use by Scheduler.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Product>> Get_Products_Scheduler()
        {
            // Products used by the scheduler; no arguments besides the version.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes on a constant URL.
            int cacheDuration = 30; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Product> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Only ApiVer.
            query.Add("ApiVer", ApiVersion);
            // The products/scheduler path.
            string fullUrl = $"{_ApiRoot}/products/scheduler?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Products_Scheduler));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Product entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Product>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Products_Scheduler));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Products_Scheduler));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a set of Availability data models for the specified Product.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.ProductAvail>> Get_Product_Calendar(string codeOrID, bool includeInternal = false)
        {
            // Calendar availability for one product, with an optional flag sent as
            // includeInternal.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes per value and flag pair.
            int cacheDuration = 30; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.ProductAvail> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null value becomes empty.
            query.Add("codeOrID", codeOrID ?? "");
            // Sent as "True" or "False". The parameter name here is includeInternal, unlike
            // incInternal in the product list methods.
            query.Add("includeInternal", includeInternal.ToString());
            query.Add("ApiVer", ApiVersion);
            // The product/calendar path.
            string fullUrl = $"{_ApiRoot}/product/calendar?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Product_Calendar));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of ProductAvail entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.ProductAvail>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Product_Calendar));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Product_Calendar));
                    // The caller gets the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }



        /// <summary>
        /// Returns a list of Resource Models for the Booking wizard selection screen.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Resource>> Get_Resources()
        {
            // Full resource list, cached under one constant URL.
            var dtStart = DateTime.Now; // At the start of the method
            // Sixty minutes, twice the thirty used for product lists.
            int cacheDuration = 60; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Resource> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);

            // Only ApiVer.
            query.Add("ApiVer", ApiVersion);
            // The resources path; the three typed variants below add a segment.
            string fullUrl = $"{_ApiRoot}/resources?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Resources));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Resource entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Resource>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Resources));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Resources));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Resource Models that are available for Activity bookings.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Resource>> Get_Resources_Activity()
        {
            // Activity resources, structured exactly like Get_Resources apart from the path.
            var dtStart = DateTime.Now; // At the start of the method
            // Sixty minutes on a constant URL.
            int cacheDuration = 60; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Resource> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);

            // Only ApiVer.
            query.Add("ApiVer", ApiVersion);
            // The resources/activity path.
            string fullUrl = $"{_ApiRoot}/resources/activity?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Resources_Activity));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Resource entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Resource>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Resources_Activity));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Resources_Activity));
                    // The caller receives the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Resource Models that are available for Appointment bookings.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Resource>> Get_Resources_Appointment()
        {
            // Appointment resources, with the same flow and lifetime as the other resource lists.
            var dtStart = DateTime.Now; // At the start of the method
            // Sixty minutes on a constant URL.
            int cacheDuration = 60; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Resource> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);

            // Only ApiVer.
            query.Add("ApiVer", ApiVersion);
            // The resources/appointment path.
            string fullUrl = $"{_ApiRoot}/resources/appointment?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Resources_Appointment));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Resource entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Resource>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Resources_Appointment));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Resources_Appointment));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Resource Models that are available for Hire bookings.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Resource>> Get_Resources_Hire()
        {
            // Hire resources, the last of the four resource list variants.
            var dtStart = DateTime.Now; // At the start of the method
            // Sixty minutes on a constant URL.
            int cacheDuration = 60; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Resource> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);

            // Only ApiVer.
            query.Add("ApiVer", ApiVersion);
            // The resources/hire path.
            string fullUrl = $"{_ApiRoot}/resources/hire?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Resources_Hire));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Resource entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Resource>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Resources_Hire));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Resources_Hire));
                    // The caller gets the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Time Ranges that are potentially available for the selected Product/Resource.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.TimeAvailability>> Get_ProductTimeRanges(DateTime date, int productID, int excludeBookID)
        {
            // Time ranges for one product on one date, with one booking ID passed as
            // excludeBookID.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes per date, product and excluded-ID triple. Changing only the excluded
            // ID, for example from 0 to 57, makes a new request.
            int cacheDuration = 30; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.TimeAvailability> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A single formatted date.
            query.Add("date", FormatIsoDate(date));
            // Product ID as digits.
            query.Add("productID", productID.ToString());
            // Always sent, even when 0; the server decides what 0 means.
            query.Add("excludeBookID", excludeBookID.ToString());
            query.Add("ApiVer", ApiVersion);
            // The ProductTimeRanges path.
            string fullUrl = $"{_ApiRoot}/ProductTimeRanges?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_ProductTimeRanges));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of TimeAvailability entries, the same type Get_TimeAvailability
                    // returns.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.TimeAvailability>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_ProductTimeRanges));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_ProductTimeRanges));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns a list of Time Ranges that are potentially available for the selected Product/Resource.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.TimeAvailability>> Get_TimeAvailability(DateTime startDate, DateTime endDate, string productFilter)
        {
            // Time availability over a date range with a free-text product filter.
            var dtStart = DateTime.Now; // At the start of the method
            // Thirty minutes per range and filter.
            int cacheDuration = 30; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.TimeAvailability> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Range start.
            query.Add("startDate", FormatIsoDate(startDate));
            // Range end.
            query.Add("endDate", FormatIsoDate(endDate));
            // A null filter becomes empty; the text is URL-encoded, so separators inside it stay
            // inside the value.
            query.Add("productFilter", productFilter ?? "");
            query.Add("ApiVer", ApiVersion);
            // The timeAvailability path.
            string fullUrl = $"{_ApiRoot}/timeAvailability?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_TimeAvailability));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of TimeAvailability entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.TimeAvailability>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_TimeAvailability));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_TimeAvailability));
                    // The caller receives the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Returns full Person model of a person with the searched criteria.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.Person> Get_Person(int fk_Person)
        {
            // Loads one person by key, with caching turned off.
            var dtStart = DateTime.Now; // At the start of the method
            // Zero makes the condition below true without calling CacheGet, and the later CacheAdd
            // check fails. Every call therefore goes to the server and nothing is stored.
            int cacheDuration = 0; // in minutes
            // Always filled by deserialization, since no cache lookup runs.
            Server.Database.BusinessObjects.SchedulerBO.Person result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The key as digits.
            query.Add("fk_Person", fk_Person.ToString());
            query.Add("ApiVer", ApiVersion);
            // The person path.
            string fullUrl = $"{_ApiRoot}/person?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Person));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span, computed on every call because there is no cache.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // One Person object.
                    result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.Person>(jsonString);
                    // This shared log text is written even though duration 0 stores nothing.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Person));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time, which here adds only parsing.
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on every successful call, since every call is a real request.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Person));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the freshly parsed person.
            return result;
        }


        /// <summary>
        /// Returns a list of names/numbers that match a search string.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Person>> Get_PersonSearch(string searchString)
        {
            // Person search by text, uncached like Get_Person.
            var dtStart = DateTime.Now; // At the start of the method
            // Zero disables both lookup and storage, so repeated searches for the same text each
            // hit the server.
            int cacheDuration = 0; // in minutes
            // Filled only by deserialization.
            List<Server.Database.BusinessObjects.SchedulerBO.Person> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null search becomes empty; the text is URL-encoded.
            query.Add("searchString", searchString ?? "");
            query.Add("ApiVer", ApiVersion);
            // The person/search path.
            string fullUrl = $"{_ApiRoot}/person/search?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_PersonSearch));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span on every call.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Person entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Person>>(jsonString);
                    // Shared log text; nothing is cached at duration 0.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_PersonSearch));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Metrics for every successful call.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_PersonSearch));
                    // The caller gets the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the parsed list.
            return result;
        }


        /// <summary>
        /// Updates the Object, and sends the Booking Confirmation.
        /// </summary>
        public async Task<string> Post_Email_SendBookingConfirmation(int bookID)
        {
            // Called before the POST, so it happens even when the send fails.
            CacheReset();
            // Start time for the timings; no cache lookup follows.
            var dtStart = DateTime.Now; // At the start of the method
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The booking ID travels in the query, not in a body.
            query.Add("bookID", bookID.ToString());
            query.Add("ApiVer", ApiVersion);
            // The Email/SendBookingConfirmation path.
            string fullUrl = $"{_ApiRoot}/Email/SendBookingConfirmation?{query.ToString()}";
            // Log API call
            Log($"API_POST {fullUrl}", null, GetType(), nameof(Post_Email_SendBookingConfirmation));

            // PostAsync accepts null content and sends the request without a body.
            HttpResponseMessage response = await _httpClient.PostAsync(fullUrl, null);
            // Measured once the POST response is available.
            var tsRequest = DateTime.Now - dtStart; // after completion of request
            // Read before branching.
            var jsonString = await response.Content.ReadAsStringAsync();
            // Unassigned; only the success branch assigns it, and the else branch always throws.
            string result;
            // Any 2xx status counts as success.
            if (response.IsSuccessStatusCode)
            {
                // The body is parsed as a JSON string, so a reply of "\"ok\"" yields ok without
                // the quotes.
                result = JsonConvert.DeserializeObject<string>(jsonString);
                Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), nameof(Post_Email_SendBookingConfirmation)); // No cache update
                // Total time, covering only parsing.
                var tsTotal = DateTime.Now - dtStart;
                // Request metrics.
                LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
            }
            else
            {
                // A 404 gets the version-mismatch message.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Try to read error message
                var errObj = JsonErrorMsg.Read(jsonString, response);

                // Diagnostic text.
                string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                // Critical log.
                LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Post_Email_SendBookingConfirmation));
                // The caller receives the message.
                throw new NxApiException(errObj.Message);
            }
            // Returns the parsed string.
            return result;
        }


        /// <summary>
        /// Returns Booking Models containing up-to-date pricing for a specific product for the current user.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.BookingItem>> Get_Pricing(string prodCode, DateTime dateTime, int accountID)
        {
            // Prices for a product at a date and time for one account.
            var dtStart = DateTime.Now;
            // Sixty minutes per product, time and account triple.
            int cacheDuration = 60;
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.BookingItem> result = null;
            // An empty collection for the parameters.
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null code becomes empty.
            query.Add("prodCode", prodCode ?? "");
            // The only parameter in this file formatted with FormatIsoDateTime instead of
            // FormatIsoDate; its output forms part of the key.
            query.Add("dateTime", FormatIsoDateTime(dateTime));
            // Account ID as digits, so each account has its own entries.
            query.Add("accountID", accountID.ToString());
            // Version parameter.
            query.Add("ApiVer", ApiVersion);
            // The pricing path.
            string fullUrl = $"{_ApiRoot}/pricing?{query.ToString()}";
            // Logged for hits and misses.
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Pricing));
            // The cache is consulted because 60 is non-zero.
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // Sent only on a miss.
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Network span.
                var tsRequest = DateTime.Now - dtStart;
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of BookingItem entries carrying the prices.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.BookingItem>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Pricing));
                    // Stored under the URL for sixty minutes.
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);
                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    // Error message extraction.
                    var errObj = JsonErrorMsg.Read(jsonString, response);
                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Pricing));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }

        /// <summary>
        /// Updates the state of the Booking, but only when a booking is a Held/Cancelled booking.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.BookingDataset> Put_BookingCancelled(int bookID, int cancelReasonID)
        {
            // Called before the PUT is sent.
            CacheReset();
            // Start time for the timings.
            var dtStart = DateTime.Now;
            // Collection for the query parameters.
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Booking ID as digits.
            query.Add("bookID", bookID.ToString());
            // The cancel reason ID, also sent as digits in the query.
            query.Add("cancelReasonID", cancelReasonID.ToString());
            // Version parameter.
            query.Add("ApiVer", ApiVersion);
            // The booking/cancelled path; both IDs are in the query.
            string fullUrl = $"{_ApiRoot}/booking/cancelled?{query.ToString()}";
            // Logged as API_PUT.
            Log($"API_PUT {fullUrl}", null, GetType(), nameof(Put_BookingCancelled));
            // No body is sent; all input is in the URL.
            HttpResponseMessage response = await _httpClient.PutAsync(fullUrl, null);
            // Network span.
            var tsRequest = DateTime.Now - dtStart;
            // Body for either branch.
            var jsonString = await response.Content.ReadAsStringAsync();
            // Unassigned until the success branch.
            Server.Database.BusinessObjects.SchedulerBO.BookingDataset result;
            // The 2xx check.
            if (response.IsSuccessStatusCode)
            {
                // The server replies with the booking data set, the same type Get_Booking_Dataset
                // returns.
                result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.BookingDataset>(jsonString);
                // Size and time log, without a cache note.
                Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), nameof(Put_BookingCancelled));
                // Total time.
                var tsTotal = DateTime.Now - dtStart;
                // Request metrics.
                LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
            }
            else
            {
                // 404 handling.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                // Error message extraction.
                var errObj = JsonErrorMsg.Read(jsonString, response);
                // Diagnostic text.
                string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                // Critical log.
                LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Put_BookingCancelled));
                // The caller receives the message.
                throw new NxApiException(errObj.Message);
            }
            // Returns the parsed data set.
            return result;
        }

        /// <summary>
        /// Updates the state of the Booking, but only paying attention to the Active status.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem> Put_Booking_ActiveStatus(int bookID, int bookStatusE)
        {
            // Called before sending, as in every write method here.
            CacheReset();
            // Start time.
            var dtStart = DateTime.Now;
            // Query collection.
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Booking ID.
            query.Add("bookID", bookID.ToString());
            // The integer is sent as digits under the name bookStatusE; its meaning is defined on
            // the server.
            query.Add("bookStatusE", bookStatusE.ToString());
            // Version parameter.
            query.Add("ApiVer", ApiVersion);
            // The booking/active/status path.
            string fullUrl = $"{_ApiRoot}/booking/active/status?{query.ToString()}";
            // Logged as API_PUT.
            Log($"API_PUT {fullUrl}", null, GetType(), nameof(Put_Booking_ActiveStatus));
            // A PUT without a body.
            HttpResponseMessage response = await _httpClient.PutAsync(fullUrl, null);
            // Network span.
            var tsRequest = DateTime.Now - dtStart;
            // Read unconditionally.
            var jsonString = await response.Content.ReadAsStringAsync();
            // Unassigned until success.
            Server.Database.BusinessObjects.SchedulerBO.SchedulerItem result;
            // Success check.
            if (response.IsSuccessStatusCode)
            {
                // Returns one SchedulerItem, the row type used by the range queries.
                result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem>(jsonString);
                // Size and time log.
                Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), nameof(Put_Booking_ActiveStatus));
                // Total time.
                var tsTotal = DateTime.Now - dtStart;
                // Request metrics.
                LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
            }
            else
            {
                // 404 handling.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                // Error message extraction.
                var errObj = JsonErrorMsg.Read(jsonString, response);
                // Diagnostic text.
                string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                // Critical entry.
                LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Put_Booking_ActiveStatus));
                // Message-only exception.
                throw new NxApiException(errObj.Message);
            }
            // Returns the parsed item.
            return result;
        }


        /// <summary>
        /// Sets the Attention State of the Booking.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem> Put_BookingAttention(int bookID, bool attentionState)
        {
            // Called before sending.
            CacheReset();
            // Start time.
            var dtStart = DateTime.Now;
            // Query collection.
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Booking ID.
            query.Add("bookID", bookID.ToString());
            // Sent as "True" or "False".
            query.Add("attentionState", attentionState.ToString());
            // Version parameter.
            query.Add("ApiVer", ApiVersion);
            // The booking/setAttention path.
            string fullUrl = $"{_ApiRoot}/booking/setAttention?{query.ToString()}";
            // Logged as API_PUT.
            Log($"API_PUT {fullUrl}", null, GetType(), nameof(Put_BookingAttention));
            // A PUT without a body.
            HttpResponseMessage response = await _httpClient.PutAsync(fullUrl, null);
            // Network span.
            var tsRequest = DateTime.Now - dtStart;
            // Body for either branch.
            var jsonString = await response.Content.ReadAsStringAsync();
            // Unassigned until success.
            Server.Database.BusinessObjects.SchedulerBO.SchedulerItem result;
            // The 2xx check.
            if (response.IsSuccessStatusCode)
            {
                // One SchedulerItem.
                result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.SchedulerItem>(jsonString);
                // Size and time log.
                Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), nameof(Put_BookingAttention));
                // Total time.
                var tsTotal = DateTime.Now - dtStart;
                // Request metrics.
                LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
            }
            else
            {
                // 404 handling.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                // Error message extraction.
                var errObj = JsonErrorMsg.Read(jsonString, response);
                // Diagnostic text.
                string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                // Critical log.
                LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Put_BookingAttention));
                // The caller gets the message.
                throw new NxApiException(errObj.Message);
            }
            // Returns the parsed item.
            return result;
        }

        /// <summary>
        /// Saves and returns the full Booking Dataset model.
        /// </summary>

        public async Task<Server.Database.BusinessObjects.SchedulerBO.BookingDataset> Put_Booking(Server.Database.BusinessObjects.SchedulerBO.BookingDataset schedulerCO)
        {

            // Called before the model is sent.
            CacheReset();

            // Start time.
            var dtStart = DateTime.Now;
            // Query collection.
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Only the version; the data set travels in the body.
            query.Add("ApiVer", ApiVersion);
            // The booking path.
            string fullUrl = $"{_ApiRoot}/booking?{query.ToString()}";
            // Logged as API_PUT.
            Log($"API_PUT {fullUrl}", null, GetType(), nameof(Put_Booking));
            // PutAsJsonAsync serializes the data set into the request body.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(fullUrl, schedulerCO);
            // Covers serialization and the round trip.
            var tsRequest = DateTime.Now - dtStart;
            // Read unconditionally.
            var jsonString = await response.Content.ReadAsStringAsync();
            // Unassigned until success.
            Server.Database.BusinessObjects.SchedulerBO.BookingDataset result;
            // Success check.
            if (response.IsSuccessStatusCode)
            {
                // The server's saved version is returned, not the object passed in.
                result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.BookingDataset>(jsonString);
                // Size and time log.
                Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), nameof(Put_Booking));
                // Total time.
                var tsTotal = DateTime.Now - dtStart;
                // Request metrics.
                LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
            }
            else
            {
                // 404 handling.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                // Error message extraction.
                var errObj = JsonErrorMsg.Read(jsonString, response);
                // Diagnostic text.
                string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                // Critical entry.
                LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Put_Booking));
                // Message-only exception.
                throw new NxApiException(errObj.Message);
            }
            // Returns the parsed data set.
            return result;
        }


        /// <summary>
        /// Saves and returns the updated Object Model.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.ManagerAvailability> Put_ManagerAvailability(Server.Database.BusinessObjects.SchedulerBO.ManagerAvailability model)
        {
            // Called before sending.
            CacheReset();
            // Start time.
            var dtStart = DateTime.Now;
            // Query collection.
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Version only; the model goes in the body.
            query.Add("ApiVer", ApiVersion);
            // The ManagerAvailability path.
            string fullUrl = $"{_ApiRoot}/ManagerAvailability?{query.ToString()}";
            // Logged as API_PUT.
            Log($"API_PUT {fullUrl}", null, GetType(), nameof(Put_ManagerAvailability));
            // The model is serialized as the JSON body.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(fullUrl, model);
            // Network span, including serialization.
            var tsRequest = DateTime.Now - dtStart;
            // Body for either branch.
            var jsonString = await response.Content.ReadAsStringAsync();
            // Unassigned until success.
            Server.Database.BusinessObjects.SchedulerBO.ManagerAvailability result;
            // The 2xx check.
            if (response.IsSuccessStatusCode)
            {
                // Returns the server's ManagerAvailability.
                result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.ManagerAvailability>(jsonString);
                // Size and time log.
                Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), nameof(Put_ManagerAvailability));
                // Total time.
                var tsTotal = DateTime.Now - dtStart;
                // Request metrics.
                LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
            }
            else
            {
                // 404 handling.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                // Error message extraction.
                var errObj = JsonErrorMsg.Read(jsonString, response);
                // Diagnostic text.
                string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                // Critical log.
                LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Put_ManagerAvailability));
                // The caller receives the message.
                throw new NxApiException(errObj.Message);
            }
            // Returns the parsed model.
            return result;
        }

        /// <summary>
        /// Saves and returns the updated Object Model.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.BookServiceResourceTime> Put_BookServiceResourceTime(Server.Database.BusinessObjects.SchedulerBO.BookServiceResourceTime model)
        {
            // Called before sending.
            CacheReset();
            // Start time.
            var dtStart = DateTime.Now;
            // Query collection.
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Version only.
            query.Add("ApiVer", ApiVersion);
            // The booking/serviceResourceTime path.
            string fullUrl = $"{_ApiRoot}/booking/serviceResourceTime?{query.ToString()}";
            // Logged as API_PUT.
            Log($"API_PUT {fullUrl}", null, GetType(), nameof(Put_BookServiceResourceTime));
            // The model is serialized as the JSON body.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(fullUrl, model);
            // Network span.
            var tsRequest = DateTime.Now - dtStart;
            // Read unconditionally.
            var jsonString = await response.Content.ReadAsStringAsync();
            // Unassigned until success.
            Server.Database.BusinessObjects.SchedulerBO.BookServiceResourceTime result;
            // Success check.
            if (response.IsSuccessStatusCode)
            {
                // Returns the server's BookServiceResourceTime.
                result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.BookServiceResourceTime>(jsonString);
                // Size and time log.
                Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), nameof(Put_BookServiceResourceTime));
                // Total time.
                var tsTotal = DateTime.Now - dtStart;
                // Request metrics.
                LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
            }
            else
            {
                // 404 handling.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                // Error message extraction.
                var errObj = JsonErrorMsg.Read(jsonString, response);
                // Diagnostic text.
                string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                // Critical entry.
                LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Put_BookServiceResourceTime));
                // Message-only exception.
                throw new NxApiException(errObj.Message);
            }
            // Returns the parsed model.
            return result;
        }




        /// <summary>
        /// Returns number of predicted Hire availability for Product in the provided date range.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.HireAvailability>> Get_HireAvailability(string prodCode, DateTime startDate, DateTime endDate, string excludeBookings = "", string ignoreLock = "", string ignoreLock2 = "")
        {
            // Hire availability for a product over a range, with three optional text parameters.
            var dtStart = DateTime.Now; // At the start of the method
            // Sixty minutes per combination of all six arguments. Changing only excludeBookings
            // makes a new key and a new request.
            int cacheDuration = 60; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.HireAvailability> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null code becomes empty.
            query.Add("prodCode", prodCode ?? "");
            // Range start.
            query.Add("startDate", FormatIsoDate(startDate));
            // Range end.
            query.Add("endDate", FormatIsoDate(endDate));
            // Sent as given, URL-encoded; any separators inside it are kept in the single value.
            query.Add("excludeBookings", excludeBookings ?? "");
            // Empty by default.
            query.Add("ignoreLock", ignoreLock ?? "");
            // Empty by default.
            query.Add("ignoreLock2", ignoreLock2 ?? "");
            query.Add("ApiVer", ApiVersion);
            // The hire/availability path.
            string fullUrl = $"{_ApiRoot}/hire/availability?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_HireAvailability));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of HireAvailability entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.HireAvailability>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_HireAvailability));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_HireAvailability));
                    // The caller receives the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }


        /// <summary>
        /// Loads memberships for a customer key with caching turned off; every call is a fresh GET.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Membership>> Get_Memberships(int fk_Customer)
        {
            // Start time; always used, since no cache hit can occur.
            var dtStart = DateTime.Now; // At the start of the method
            // Zero skips both CacheGet and CacheAdd.
            int cacheDuration = 0; // in minutes
            // Filled only by deserialization.
            List<Server.Database.BusinessObjects.SchedulerBO.Membership> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // The key as digits.
            query.Add("fk_Customer", fk_Customer.ToString());
            query.Add("ApiVer", ApiVersion);
            // The memberships path.
            string fullUrl = $"{_ApiRoot}/memberships?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Memberships));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Membership entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Membership>>(jsonString);
                    // Shared log text; nothing is stored at duration 0.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Memberships));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on every successful call.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Memberships));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the parsed list.
            return result;
        }


        /// <summary>
        /// Returns the new/updated booking.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.SchedulerBO.BookingSet2> Put_Booking2(Server.Database.BusinessObjects.SchedulerBO.BookingSet2 bookingSet)
        {
            // Called before the booking set is sent.
            CacheReset();
            // Start time.
            var dtStart = DateTime.Now;
            // Query collection.
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Version only; the set is in the body.
            query.Add("ApiVer", ApiVersion);
            // The booking2 path.
            string fullUrl = $"{_ApiRoot}/booking2?{query.ToString()}";
            // Logged as API_PUT.
            Log($"API_PUT {fullUrl}", null, GetType(), nameof(Put_Booking2));
            // The BookingSet2 is serialized as the JSON body.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(fullUrl, bookingSet);
            // Network span, including serialization.
            var tsRequest = DateTime.Now - dtStart;
            // Read unconditionally.
            var jsonString = await response.Content.ReadAsStringAsync();
            // Unassigned until success.
            Server.Database.BusinessObjects.SchedulerBO.BookingSet2 result;
            // The 2xx check.
            if (response.IsSuccessStatusCode)
            {
                // Returns the server's BookingSet2, the same type Get_BookingSet reads.
                result = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.SchedulerBO.BookingSet2>(jsonString);
                // Size and time log.
                Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), nameof(Put_Booking2));
                // Total time.
                var tsTotal = DateTime.Now - dtStart;
                // Request metrics.
                LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
            }
            else
            {
                // 404 handling.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                // Error message extraction.
                var errObj = JsonErrorMsg.Read(jsonString, response);
                // Diagnostic text.
                string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                // Critical log.
                LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Put_Booking2));
                // The caller receives the message.
                throw new NxApiException(errObj.Message);
            }
            // Returns the parsed set.
            return result;
        }

        /// <summary>
        /// Returns a list of BookingHistory models for the given booking.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.BookingHistory>> Get_BookingHistory(string checkinCode)
        {
            // History entries for a booking, looked up by check-in code.
            var dtStart = DateTime.Now; // At the start of the method
            // Ten minutes per code.
            int cacheDuration = 10; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.BookingHistory> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null code becomes empty.
            query.Add("checkinCode", checkinCode ?? "");
            query.Add("ApiVer", ApiVersion);
            // The booking/history/checkin path.
            string fullUrl = $"{_ApiRoot}/booking/history/checkin?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_BookingHistory));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of BookingHistory entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.BookingHistory>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_BookingHistory));

                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);

                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;
                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_BookingHistory));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }

        /// <summary>
        /// Appointment groups through the shared cache-then-request flow, keyed by the flag and
        /// agent hash.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Group>> Get_Groups_Appointment(bool incInternal = false, string agentLoginHash = "")
        {
            // Start time.
            var dtStart = DateTime.Now; // At the start of the method
            // Three hundred minutes, five hours per flag and hash pair.
            int cacheDuration = 300; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Group> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Sent as "True" or "False".
            query.Add("incInternal", incInternal.ToString());
            // Empty by default; part of the logged URL and the key.
            query.Add("agentLoginHash", agentLoginHash ?? "");
            // Version parameter.
            query.Add("ApiVer", ApiVersion);
            // The groups/appointment path.
            string fullUrl = $"{_ApiRoot}/groups/appointment?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Groups_Appointment));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Read unconditionally.
                var jsonString = await response.Content.ReadAsStringAsync();
                // Success check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Group entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Group>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Groups_Appointment));
                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);
                    // Total time after caching.
                    var tsTotal = DateTime.Now - dtStart;

                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical log.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Groups_Appointment));
                    // The caller receives the message.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }
        /// <summary>
        /// Hire counterpart of Get_Groups_Appointment, with the same parameters and lifetime.
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.SchedulerBO.Group>> Get_Groups_Hire(bool incInternal = false, string agentLoginHash = "")
        {
            // Start time.
            var dtStart = DateTime.Now; // At the start of the method
            // Five hours per flag and hash pair.
            int cacheDuration = 300; // in minutes
            // Null until filled.
            List<Server.Database.BusinessObjects.SchedulerBO.Group> result = null;
            // Build the URL with the query parameters
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Flag text.
            query.Add("incInternal", incInternal.ToString());
            // Agent hash, empty by default.
            query.Add("agentLoginHash", agentLoginHash ?? "");
            // Version parameter.
            query.Add("ApiVer", ApiVersion);
            // The groups/hire path.
            string fullUrl = $"{_ApiRoot}/groups/hire?{query.ToString()}";
            // Log API call
            Log($"API_GET {fullUrl}", null, GetType(), nameof(Get_Groups_Hire));
            // Try to fetch data from cache
            if (cacheDuration == 0 || !CacheGet(fullUrl, out result))
            {
                // No data in cache, so call the API
                HttpResponseMessage response = await _httpClient.GetAsync(fullUrl);
                // Request span.
                var tsRequest = DateTime.Now - dtStart; // after completion of request
                // Body for either branch.
                var jsonString = await response.Content.ReadAsStringAsync();
                // The 2xx check.
                if (response.IsSuccessStatusCode)
                {
                    // List of Group entries.
                    result = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.SchedulerBO.Group>>(jsonString);
                    // Size and time log.
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + fullUrl, null, GetType(), nameof(Get_Groups_Hire));
                    // Save to cache
                    if (cacheDuration > 0) CacheAdd(fullUrl, cacheDuration, result);
                    // Total time.
                    var tsTotal = DateTime.Now - dtStart;

                    // Request metrics.
                    LogApi(response, fullUrl, tsRequest, tsTotal, fullUrl.Length, jsonString.Length);
                }
                else
                {
                    // 404 handling.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Try to read error message
                    var errObj = JsonErrorMsg.Read(jsonString, response);

                    // Diagnostic text.
                    string msg = $"Request to '{_httpClient.BaseAddress}{fullUrl}' returned error code {(int)response.StatusCode}: {errObj.Message}";
                    // Critical entry.
                    LogCritical($"API_ERROR: {fullUrl}", msg, GetType(), nameof(Get_Groups_Hire));
                    // Message-only exception.
                    throw new NxApiException(errObj.Message);
                }
            }
            // Returns the cached or parsed list.
            return result;
        }
        #endregion PUT/POST/DELETE
    }


}
