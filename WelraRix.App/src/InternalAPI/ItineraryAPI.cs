/*
 * Wraps the server's itinerary endpoints in typed async calls over one HttpClient. Each method
 * builds a query string that ends with ApiVer, sends a GET, PUT or DELETE relative to the client's
 * base address, and turns the JSON body into its return type with Json.NET. Reads carry a cache
 * lookup and store keyed by the request path, and these run only when the method's cacheDuration
 * is not zero. Every write calls CacheReset before it sends anything. All methods handle failure
 * the same way: a 404 throws a fixed connection message, and any other non-success status is
 * logged critically and thrown as NxApiException with the server's message.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using WelraRix.Server.Database.BusinessObjects;
using static WelraRix.Server.Database.BusinessObjects.ItineraryBO;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Apart from the HttpClient it is given, the class holds no data. Every method repeats the
    /// same steps: build the query, log the call, send it, time it, deserialize the body and handle
    /// errors. A change to that pattern has to be made in each method.
    /// </summary>
    public class ItineraryAPI : _ApiBASE2
    {
        /// <summary>
        /// The root has no leading slash, so each path is resolved relative to the HttpClient's
        /// BaseAddress. Under standard URI resolution, the last segment of the base is kept only
        /// when the base ends in a slash.
        /// </summary>
        private const string _ApiRoot = "api/app/Itinerary";

        /// <summary>
        /// The caller owns the client and sets its BaseAddress. A null client is stored without a
        /// check and fails only when the first request is sent.
        /// </summary>
        public ItineraryAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Reads one itinerary with its extended data. For example, fk_Itinerary 42 gives
        /// api/app/Itinerary/?fk_Itinerary=42&amp;ApiVer= followed by the version. That string is
        /// both the request URI and the cache key.
        /// </summary>
        public async Task<ItineraryEx> Get(int fk_Itinerary)
        {
            // The start time is taken before the query is built, so tsRequest and totalTime both
            // include the time spent building the path.
            var startDateTime = DateTime.Now;
            // With zero, the && below short-circuits, so CacheGet is never reached and the result
            // is never stored. A positive value turns on both lookup and storage. A negative value
            // would look up but never store, because CacheAdd needs a value above zero.
            var cacheDuration = 0;
            ItineraryEx output = null;
            // ParseQueryString on an empty string gives an empty collection. Its ToString
            // URL-encodes each name and value and joins the pairs with & in the order they were
            // added.
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("fk_Itinerary", fk_Itinerary.ToString());
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/?" + qsParams.ToString();
            Log("API_GET " + path);

            // The whole path is the cache key, so two calls share an entry only when every
            // parameter, ApiVer included, matches exactly.
            bool getFromCache = cacheDuration != 0 && CacheGet(path, out output);
            if (!getFromCache)
            {
                // Transport failures, such as an unreachable host or a timeout, propagate out of
                // GetAsync unchanged. They never reach the NotFound or NxApiException handling
                // below.
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                // By default GetAsync buffers the whole response body before it returns. tsRequest
                // therefore covers the full round trip, and totalTime later adds deserialization
                // and logging.
                var tsRequest = DateTime.Now - startDateTime;
                // The body is read before the status is tested because both branches need it:
                // success deserializes it, and failure extracts the error message from it.
                var stringResult = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // A body of null gives a null output, which is returned as is.
                    output = JsonConvert.DeserializeObject<ItineraryEx>(stringResult);

                    // This log line is written only on success. Failures go through LogCritical
                    // instead.
                    Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    var totalTime = DateTime.Now - startDateTime;
                    // LogApi gets both durations, so the time spent after the response arrived is
                    // totalTime minus tsRequest.
                    LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

                }
                else
                {
                    // A 404 is treated as a wrong server or client version, not as a missing
                    // record. It throws at once with a fixed text, so its body is ignored and
                    // LogCritical is skipped.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    // This expects the failure body to be a JSON object with a Message field. A
                    // body in another shape gives a message naming the status instead.
                    var errorMsg = JsonErrorMsg.Read(stringResult, response);
                    // The log gets the full URL and the numeric status. For example, a 500 whose
                    // body has Message X logs error code 500: X, while the exception below carries
                    // only X.
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage);

                    // Callers see NxApiException for every non-success status, and the status code
                    // appears only in the log.
                    throw new NxApiException(errorMsg.Message);
                }
            }
            // Only a successful response reaches this point. Every failure has already thrown.
            return output;
        }



        /// <summary>
        /// Reads the summary for one tour booking. The steps match Get, but the key is
        /// fk_TourBooking and the path ends in Booking/Summary, so its cache entries never mix with
        /// Get's.
        /// </summary>
        public async Task<BookingSummary> Get_BookingSummary(int fk_TourBooking)
        {
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            BookingSummary output = null;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("fk_TourBooking", fk_TourBooking.ToString());
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Booking/Summary?" + qsParams.ToString();
            Log("API_GET " + path);

            // The lookup is skipped here too, because this method's duration is also zero.
            bool getFromCache = cacheDuration != 0 && CacheGet(path, out output);
            if (!getFromCache)
            {
                // The request URI is the same string used as the cache key, so a cached summary
                // and a fetched one are always tied to the same query.
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var stringResult = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The server must send a JSON object whose fields match BookingSummary.
                    // Json.NET leaves unmatched fields at their defaults.
                    output = JsonConvert.DeserializeObject<BookingSummary>(stringResult);

                    Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    var totalTime = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Same fixed 404 handling as Get: no JSON error parsing and no critical
                        // log.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    var errorMsg = JsonErrorMsg.Read(stringResult, response);
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage);
                    // Only the server's message reaches the caller. The URL and status code stay
                    // in the log entry written just above.
                    throw new NxApiException(errorMsg.Message);
                }
            }
            return output;
        }


        /// <summary>
        /// Searches on a date. FormatIsoDate writes the date into the query. fk_BusinessUnit
        /// defaults to 0 and is still sent as fk_BusinessUnit=0 rather than left out.
        /// </summary>
        public async Task<List<SearchItem>> Get_Search(DateTime date, string searchString, int fk_BusinessUnit = 0)
        {
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<SearchItem> output = null;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("date", FormatIsoDate(date));
            // A null search string is sent as an empty value, so the searchString key is always
            // present. Spaces and symbols are URL-encoded; for example, a b&c becomes a+b%26c.
            qsParams.Add("searchString", searchString ?? "");
            qsParams.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Search?" + qsParams.ToString();
            Log("API_GET " + path);

            // The cache key includes the encoded search text, so every distinct search would get
            // its own entry if caching were turned on.
            bool getFromCache = cacheDuration != 0 && CacheGet(path, out output);
            if (!getFromCache)
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var stringResult = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // A body of [] gives an empty list and a body of null gives null. Both are
                    // returned unchanged, so callers may need to handle either.
                    output = JsonConvert.DeserializeObject<List<SearchItem>>(stringResult);

                    Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    var totalTime = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    var errorMsg = JsonErrorMsg.Read(stringResult, response);
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage);
                    throw new NxApiException(errorMsg.Message);
                }
            }
            return output;
        }


        /// <summary>
        /// Takes the same parameters as Get_Search and builds the same query. Only the
        /// Search/Booking path differs, so the two never share a cache key.
        /// </summary>
        public async Task<List<SearchItem>> Get_SearchBooking(DateTime date, string searchString, int fk_BusinessUnit = 0)
        {
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<SearchItem> output = null;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            // The date goes through the same FormatIsoDate call as in Get_Search, so both searches
            // format a given date identically.
            qsParams.Add("date", FormatIsoDate(date));
            qsParams.Add("searchString", searchString ?? "");
            qsParams.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Search/Booking?" + qsParams.ToString();
            Log("API_GET " + path);

            bool getFromCache = cacheDuration != 0 && CacheGet(path, out output);
            if (!getFromCache)
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var stringResult = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The result has the same SearchItem element type as Get_Search, so callers
                    // can handle both lists with the same code.
                    output = JsonConvert.DeserializeObject<List<SearchItem>>(stringResult);

                    Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    var totalTime = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    var errorMsg = JsonErrorMsg.Read(stringResult, response);
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage);
                    throw new NxApiException(errorMsg.Message);
                }
            }
            return output;
        }


        /// <summary>
        /// Fetches the notes for one date. The date is the only filter besides ApiVer, so the cache
        /// key varies only by the day as FormatIsoDate writes it.
        /// </summary>
        public async Task<List<DayNote>> Get_DayNotes(DateTime date)
        {
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<DayNote> output = null;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("date", FormatIsoDate(date));
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/DayNotes?" + qsParams.ToString();
            Log("API_GET " + path);

            bool getFromCache = cacheDuration != 0 && CacheGet(path, out output);
            if (!getFromCache)
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var stringResult = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty day comes back as whatever the server sends, either an empty list
                    // or null, with no conversion here.
                    output = JsonConvert.DeserializeObject<List<DayNote>>(stringResult);

                    Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    var totalTime = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    var errorMsg = JsonErrorMsg.Read(stringResult, response);
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage);
                    throw new NxApiException(errorMsg.Message);
                }
            }
            return output;
        }


        /// <summary>
        /// Fetches the ToPosItems list for one itinerary. The query has the same two keys as Get
        /// but a different path, so each has its own cache key.
        /// </summary>
        public async Task<List<ToPosItem>> Get_ToPosItems(int fk_Itinerary)
        {
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<ToPosItem> output = null;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("fk_Itinerary", fk_Itinerary.ToString());
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/ToPosItems?" + qsParams.ToString();
            Log("API_GET " + path);

            bool getFromCache = cacheDuration != 0 && CacheGet(path, out output);
            if (!getFromCache)
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var stringResult = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The body must be a JSON array of ToPosItem objects, or null. Any other shape
                    // makes Json.NET throw from this method, not as NxApiException.
                    output = JsonConvert.DeserializeObject<List<ToPosItem>>(stringResult);

                    Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    var totalTime = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    var errorMsg = JsonErrorMsg.Read(stringResult, response);
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage);
                    throw new NxApiException(errorMsg.Message);
                }
            }
            return output;
        }



        /// <summary>
        /// Saves one day note, sent as a JSON body, and returns the integer the server replies
        /// with.
        /// </summary>
        public async Task<int> Put_DayNote(DayNote model)
        {
            // The cache is cleared before sending, so it happens even when the PUT then fails or
            // throws. No read cached before this write can be served after it.
            CacheReset();
            var startDateTime = DateTime.Now;
            // Every failure throws, so a returned 0 can only come from a server body of 0.
            int output = 0;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/DayNote?" + qsParams.ToString();
            Log("API_PUT " + path);
            // PutAsJsonAsync serializes model into the request body. Only ApiVer goes in the query
            // string.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            var stringResult = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The body must be a bare JSON number such as 17. Text that does not parse as an
                // int makes DeserializeObject throw a Json.NET exception rather than
                // NxApiException.
                output = JsonConvert.DeserializeObject<int>(stringResult);

                // Writes log without the cache tag that reads use, because they never call
                // CacheAdd.
                Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                var errorMsg = JsonErrorMsg.Read(stringResult, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, errorMessage);
                throw new NxApiException(errorMsg.Message);
            }
            return output;
        }



        /// <summary>
        /// Sends a whole itinerary as JSON to the same root path that Get reads. The two differ
        /// only in verb and in the query: this PUT sends just ApiVer.
        /// </summary>
        public async Task<int> Put_Itinerary(Itinerary model)
        {
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/?" + qsParams.ToString();
            Log("API_PUT " + path);
            // The model travels in the body, so its size does not appear in the path length passed
            // to LogApi.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            var stringResult = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The int reply is returned to the caller without any check here.
                output = JsonConvert.DeserializeObject<int>(stringResult);

                Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                var errorMsg = JsonErrorMsg.Read(stringResult, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, errorMessage);
                throw new NxApiException(errorMsg.Message);
            }
            return output;
        }


        /// <summary>
        /// Sends one itinerary component as a JSON body to the Component path and returns the
        /// server's integer reply.
        /// </summary>
        public async Task<int> Put_ItineraryComponent(ItineraryComponent model)
        {
            // Clearing here also drops any cached Get result for the parent itinerary, since
            // CacheReset takes no key and is called without one.
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Component?" + qsParams.ToString();
            Log("API_PUT " + path);
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            var stringResult = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // Parsed the same way as the other integer replies: a bare JSON number is
                // required.
                output = JsonConvert.DeserializeObject<int>(stringResult);

                Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                var errorMsg = JsonErrorMsg.Read(stringResult, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, errorMessage);
                throw new NxApiException(errorMsg.Message);
            }
            return output;
        }


        /// <summary>
        /// Sends a partial update. The dictionary is serialized as a flat JSON object of string
        /// pairs, for example {"Name":"New"}, and fk_Itinerary goes in the query. The method
        /// returns the server's string reply.
        /// </summary>
        public async Task<string> Put_Patch(int fk_Itinerary, Dictionary<string, string> model)
        {
            CacheReset();
            var startDateTime = DateTime.Now;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("fk_Itinerary", fk_Itinerary.ToString());
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Patch?" + qsParams.ToString();
            Log("API_PUT " + path);
            // An empty dictionary is still sent, as the body {}.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            var stringResult = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The reply must be a JSON string literal such as "OK" with its quotes, which are
                // removed here. A body of null gives a null result.
                var res = JsonConvert.DeserializeObject<string>(stringResult);
                Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

                // Returning from inside the success branch means no output variable is needed. The
                // other branch always throws.
                return res;
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                var errorMsg = JsonErrorMsg.Read(stringResult, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, errorMessage);

                throw new NxApiException(errorMsg.Message);
            }
        }


        /// <summary>
        /// Links a person to an itinerary using only the query string.
        /// </summary>
        public async Task<int> Put_ItineraryPerson(int fk_Itinerary, int fk_Person)
        {
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("fk_Itinerary", fk_Itinerary.ToString());
            qsParams.Add("fk_Person", fk_Person.ToString());
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/ItineraryPerson?" + qsParams.ToString();
            Log("API_PUT " + path);
            // PutAsync gets null content, so the request has no body and both ids travel in the
            // URL.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            var tsRequest = DateTime.Now - startDateTime;
            var stringResult = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The server's integer reply is returned to the caller as is.
                output = JsonConvert.DeserializeObject<int>(stringResult);

                Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                var errorMsg = JsonErrorMsg.Read(stringResult, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, errorMessage);

                throw new NxApiException(errorMsg.Message);
            }
            return output;
        }

        /// <summary>
        /// Sends all values in the query string, not a body, so long extraInfo text lengthens the
        /// URL. The path length passed to LogApi shows this. CustomerType defaults to an empty
        /// string.
        /// </summary>
        public async Task<string> Put_AdditionalInfo(int fk_Itinerary, string marketingRegion, string extraInfo,
            string CustomerType = "")
        {
            CacheReset();
            var startDateTime = DateTime.Now;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("fk_Itinerary", fk_Itinerary.ToString());
            // Each ?? turns null into an empty value, so the server always receives all four keys.
            qsParams.Add("marketingRegion", marketingRegion ?? "");
            qsParams.Add("extraInfo", extraInfo ?? "");
            qsParams.Add("CustomerType", CustomerType ?? "");
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/AdditionalInfo?" + qsParams.ToString();
            Log("API_PUT " + path);
            // As with the other body-less writes, PutAsync gets null content.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            var tsRequest = DateTime.Now - startDateTime;
            var stringResult = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The reply is read as a JSON string literal, just as in Put_Patch.
                var res = JsonConvert.DeserializeObject<string>(stringResult);
                Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

                return res;
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                var errorMsg = JsonErrorMsg.Read(stringResult, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, errorMessage);

                throw new NxApiException(errorMsg.Message);
            }
        }


        /// <summary>
        /// Removes a person link named by the two ids. It uses the same ItineraryPerson path as the
        /// PUT that creates the link, with DELETE as the verb.
        /// </summary>
        public async Task<int> Delete_ItineraryPerson(int fk_Itinerary, int fk_Person)
        {
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("fk_Itinerary", fk_Itinerary.ToString());
            qsParams.Add("fk_Person", fk_Person.ToString());
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/ItineraryPerson?" + qsParams.ToString();
            Log("API_DELETE " + path);
            // DeleteAsync sends no body. The integer reply is parsed like the PUT replies.
            HttpResponseMessage response = await _httpClient.DeleteAsync(path);
            var tsRequest = DateTime.Now - startDateTime;
            var stringResult = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(stringResult);

                Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                var errorMsg = JsonErrorMsg.Read(stringResult, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, errorMessage);

                throw new NxApiException(errorMsg.Message);
            }
            return output;
        }


        ///Deletes ItineraryPerson by looking up the PK rather than two FKs
        public async Task<int> Delete_ItineraryPerson(int Fk_ItineraryPerson)
        {
            // The cache is cleared before the delete is sent, just as in the two-id overload.
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            // This overload shares its path with the two-id delete. Only the Fk_ItineraryPerson
            // query key tells the server which form was called.
            qsParams.Add("Fk_ItineraryPerson", Fk_ItineraryPerson.ToString());
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/ItineraryPerson?" + qsParams.ToString();
            Log("API_DELETE " + path);
            // Failures are handled as in the two-id delete: a 404 gives the fixed message, and
            // anything else gives the server's message.
            HttpResponseMessage response = await _httpClient.DeleteAsync(path);
            var tsRequest = DateTime.Now - startDateTime;
            var stringResult = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(stringResult);

                Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                var errorMsg = JsonErrorMsg.Read(stringResult, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, errorMessage);

                throw new NxApiException(errorMsg.Message);
            }
            return output;
        }


        /// <summary>
        /// Sends fk_Itinerary and fk_TourBooking to the MoveBooking path by PUT with no body, and
        /// returns the server's integer reply.
        /// </summary>
        public async Task<int> Method_MoveBooking(int fk_Itinerary, int fk_TourBooking)
        {
            // The cache is cleared as for every write, so later reads by itinerary or booking go
            // to the server.
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("fk_Itinerary", fk_Itinerary.ToString());
            qsParams.Add("fk_TourBooking", fk_TourBooking.ToString());
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/MoveBooking?" + qsParams.ToString();
            Log("API_PUT " + path);
            // As with the other body-less calls, both ids travel only in the query string.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            var tsRequest = DateTime.Now - startDateTime;
            var stringResult = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(stringResult);

                Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                var errorMsg = JsonErrorMsg.Read(stringResult, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, errorMessage);
                throw new NxApiException(errorMsg.Message);
            }
            return output;
        }


        /// <summary>
        /// Sent as a PUT with no body, and it clears the cache first like the writes. The only
        /// input is fk_Itinerary, and the server's integer reply is passed back unchanged.
        /// </summary>
        public async Task<int> Method_CheckAllPeopleIncluded(int fk_Itinerary)
        {
            CacheReset();
            var startDateTime = DateTime.Now;
            int output = 0;
            var qsParams = HttpUtility.ParseQueryString(string.Empty);
            qsParams.Add("fk_Itinerary", fk_Itinerary.ToString());
            qsParams.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/CheckAllPeopleIncluded?" + qsParams.ToString();
            Log("API_PUT " + path);
            // It is logged as API_PUT, matching the verb actually used.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            var tsRequest = DateTime.Now - startDateTime;
            var stringResult = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The reply must be a bare JSON number, just as in the other integer-returning
                // methods.
                output = JsonConvert.DeserializeObject<int>(stringResult);

                Log($"API {stringResult.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                var totalTime = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, totalTime, path.Length, stringResult.Length);

            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                var errorMsg = JsonErrorMsg.Read(stringResult, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, errorMessage);
                throw new NxApiException(errorMsg.Message);
            }
            return output;
        }
    }
}
