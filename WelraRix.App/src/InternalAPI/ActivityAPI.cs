/*
 * Wraps the server's activity endpoints in typed async calls. Each call builds a query string,
 * checks an in-memory cache keyed on the request path, and sends a GET through the shared
 * HttpClient only on a miss. Every method follows the same order: encode the arguments plus ApiVer
 * into a path, log it, try CacheGet, then on a miss await the response, read the body, deserialize
 * it with Json.NET, store it with CacheAdd for a per-method number of seconds and report timings
 * through LogApi. A 404 is thrown at once with a fixed message; any other failing status has its
 * body read by JsonErrorMsg, is logged as critical and is thrown as NxApiException. Methods that
 * take an agent login hash also build a second, masked path that is used only for logging.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Web;
using System.Net;
using static WelraRix.Server.Database.BusinessObjects.ActivityBO;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Holds no state of its own beyond the HttpClient handed to the base. Caching, logging,
    /// ApiVersion and FormatIsoDate all come from _ApiBASE2, so every method here depends on that
    /// base for key lookup, expiry and log output.
    /// </summary>
    public class ActivityAPI : _ApiBASE2
    {
        /// <summary>
        /// Relative root with no leading slash, so each request path is resolved against the
        /// HttpClient's BaseAddress. When that address ends in a slash the root is appended to it;
        /// otherwise standard Uri resolution replaces the address's last segment.
        /// </summary>
        const string _ApiRoot = "api/app/Activity";
        /// <summary>
        /// The client is kept for every call in this class. GetAsync with these relative paths
        /// throws InvalidOperationException unless BaseAddress is set. Nothing here disposes the
        /// client, so its lifetime stays with whoever passed it in.
        /// </summary>
        public ActivityAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Fetches activity groups for a business unit and an optional agent, cached for 60 seconds
        /// per distinct query. Example: "BU1", no hash and incTransport false give
        /// ActivityGroups?businessUnitCode=BU1&amp;agentLoginHash=&amp;incTransport=False&amp;ApiVer=…
        /// because bool.ToString yields "False" and a null or empty string still adds its key with
        /// an empty value.
        /// </summary>
        public async Task<List<Group>> Get_ActivityGroups(string businessUnitCode = "", string agentLoginHash = "", bool incTransport = false)//NB: default false, for performance
        {
            // Start time for both measured durations: tsRequest runs until the response arrives,
            // and tsTotal runs through deserialization and caching. DateTime.Now is local
            // wall-clock time, so a clock change during the call shifts both figures.
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; //seconds
            List<Group> output = null;
            // ParseQueryString on an empty string yields an empty collection. Its ToString
            // URL-encodes every name and value and joins them with & in the order they were added,
            // so the argument order below fixes the shape of the cache key.
            var qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("businessUnitCode", businessUnitCode ?? "");
            qs.Add("agentLoginHash", agentLoginHash ?? "");
            qs.Add("incTransport", incTransport.ToString());
            // ApiVer is part of every request and therefore of every cache key, so results from
            // different API versions never share an entry.
            qs.Add("ApiVer", ApiVersion);
            // This unmasked path goes to the server and is the cache key, so each distinct agent
            // hash gets its own cached list.
            string path = $@"{_ApiRoot}/ActivityGroups?{qs.ToString()}";
            // Set overwrites the value in place and keeps the key order, so logPath differs from
            // path only in the hash. An empty hash stays empty in the log; a non-empty one shows
            // as ***.
            qs.Set("agentLoginHash", string.IsNullOrEmpty(agentLoginHash) ? "" : "***");
            string logPath = $@"{_ApiRoot}/ActivityGroups?{qs.ToString()}";
            // Written before the cache check, so a cache hit still produces this line but no
            // timing or size line.
            Log("API_GET " + logPath, null, GetType());
            // CacheGet fills output and returns true on a hit, which skips the whole block and
            // returns the cached object. With cacheDuration at zero the lookup would be bypassed
            // entirely.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // A transport failure such as a refused connection or a timeout escapes as
                // HttpClient's own exception rather than NxApiException, and nothing is logged or
                // cached for it.
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                // Measured after GetAsync completes. With the default completion option GetAsync
                // has already buffered the body, so this covers the network round trip but not
                // deserialization.
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                // The body is read before the status check because both branches need it: success
                // to deserialize, failure to build the error text.
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // A body holding the JSON literal null yields null here, and that null is what
                    // gets cached and returned.
                    output = JsonConvert.DeserializeObject<List<Group>>(responseContent);
                    // The size figure is the length of the response string in characters.
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + logPath, null, GetType());
                    // Stored under the unmasked path, so only a later call with identical
                    // arguments inside the 60 seconds reuses this list.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    // Reported under the masked path, while sizeReq takes the real path's length.
                    // For example, a 40-character hash counts as 40 characters, not the 3 shown in
                    // the log.
                    LogApi(response, path: logPath, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    // A 404 is treated as the route itself being absent rather than as an error
                    // payload. The body is ignored and no critical entry is written before the
                    // throw.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        // JsonErrorMsg.Read receives both the body text and the response, so it
                        // can take the message from either one; only its Message property is used
                        // below.
                        var error = JsonErrorMsg.Read(responseContent, response);
                        // The address in this message joins the client's BaseAddress with the
                        // masked path, so the agent hash is not written into this log entry.
                        var msg = $@"Request to '{_httpClient.BaseAddress}{logPath}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + logPath, msg, GetType());
                        // Callers see only the server's message text; the status code and full
                        // address appear only in the critical log.
                        throw new NxApiException(error.Message);
                    }
                }
            }
            // Either the cached object from CacheGet or the freshly deserialized one. Both error
            // branches throw, so a failed request never reaches this return.
            return output;
        }



        /// <summary>
        /// Lists activity products, optionally those for online use, cached for 60 seconds. The
        /// query holds only forOnline and ApiVer, so per API version there are at most two entries:
        /// forOnline=True and forOnline=False.
        /// </summary>
        public async Task<List<Product>> Get_ActivityProducts(bool forOnline = false)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; //seconds
            List<Product> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("forOnline", forOnline.ToString());
            qs.Add("ApiVer", ApiVersion);
            // No agent hash is sent, so this one path serves as the request, the cache key and
            // every log line.
            string path = $@"{_ApiRoot}/activityProducts?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            // Same hit-or-miss gate as the other calls; on a hit, the API_GET line above is the
            // only trace left in the log.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                // Taken before the body is converted to a string, so tsTotal minus tsRequest
                // approximates the time spent on string reading, deserialization and caching.
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized straight into the Product list; an empty JSON array gives an
                    // empty list, which is cached like any other result.
                    output = JsonConvert.DeserializeObject<List<Product>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    // path is passed both as the logged path and for sizeReq, because nothing in
                    // it needs masking.
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    // No JSON error parsing on 404, so a server message carried in that body is
                    // not shown to the caller.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        // Any non-success status other than 404, including 400 and 500, takes this
                        // branch.
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Takes no arguments, so its path and cache key vary only with ApiVersion; within 60
        /// seconds every call reuses the same cached list.
        /// </summary>
        public async Task<List<Product>> Get_TransportProducts()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; //seconds
            List<Product> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/transportProducts?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            // On a hit the same list object from the cache is returned, so changes a caller makes
            // to it may be seen by the next caller until the entry expires.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                // Stops the clock just after the response arrives; the remaining steps count only
                // toward tsTotal.
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<Product>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    // The duration is always 60 here, so this call always caches a successful
                    // result.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        // The error body is parsed only on this branch; a 404 never reaches
                        // JsonErrorMsg.
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Returns the dates on which the given product codes are available, cached for 30 seconds.
        /// prodCodes goes up as one string, so two strings listing the same codes in a different
        /// order or spacing form different cache keys.
        /// </summary>
        public async Task<List<DateTime>> Get_DaysAvailable(string prodCodes)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 30; //seconds
            List<DateTime> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            // A null prodCodes becomes an empty value rather than a missing key, so null and ""
            // share one cache entry.
            qs.Add("prodCodes", prodCodes ?? "");
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/DaysAvailable?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                // Read before the status check so the error branch can also use it.
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Json.NET converts each array element to DateTime; an empty array gives an
                    // empty list rather than null.
                    output = JsonConvert.DeserializeObject<List<DateTime>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    // Dates are cached for half as long as the product lists above.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Same fixed message as every other call here, so a 404 does not say which
                        // endpoint was missing; the API_GET log line shows it.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        // The status code stays in the log message; the thrown exception carries
                        // only the parsed text.
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Lists departures of one product between two dates, cached for 60 seconds. All nine
        /// arguments plus ApiVer make up the key, so a change in any of them, even ignoreLock1 or
        /// excludeBookings, is a separate cache entry and a fresh server call.
        /// </summary>
        public async Task<List<Departure>> Get_DeparturesActivity(string prodCode, DateTime startDate, DateTime endDate
            , bool incInternal = true, string excludeBookings = "", string ignoreLock1 = "", string ignoreLock2 = "", bool isAgent = false, string agentLoginHash = ""
            )
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; //seconds
            List<Departure> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("prodCode", prodCode ?? "");
            // Dates are sent through FormatIsoDate of the API base. Whether any time part
            // changes the key depends on that formatter.
            qs.Add("startDate", FormatIsoDate(startDate));
            // The order of startDate and endDate is passed as given; nothing here checks or swaps
            // them.
            qs.Add("endDate", FormatIsoDate(endDate));
            // incInternal defaults to true, unlike the other flags in this class, so omitting it
            // sends incInternal=True.
            qs.Add("incInternal", incInternal.ToString());
            qs.Add("excludeBookings", excludeBookings ?? "");
            qs.Add("ignoreLock1", ignoreLock1 ?? "");
            qs.Add("ignoreLock2", ignoreLock2 ?? "");
            // isAgent travels as a separate flag beside agentLoginHash; only the hash is masked in
            // logs.
            qs.Add("isAgent", isAgent.ToString());
            qs.Add("agentLoginHash", agentLoginHash ?? "");
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/departures/activity?{qs.ToString()}";
            // Masking happens after path is built, so the request and cache key still carry the
            // real hash.
            qs.Set("agentLoginHash", string.IsNullOrEmpty(agentLoginHash) ? "" : "***");
            string logPath = $@"{_ApiRoot}/departures/activity?{qs.ToString()}";
            Log("API_GET " + logPath, null, GetType());
            // The cache is checked with the unmasked path, so two agents asking for the same
            // product and dates never share cached departures.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<Departure>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + logPath, null, GetType());
                    // Cached under the real path for 60 seconds, even though the logs only ever
                    // show the masked form.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    // Timing is logged under the masked path, keeping the hash out of the API log
                    // as well.
                    LogApi(response, path: logPath, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Thrown before any critical log, so only the API_GET line records a 404
                        // on this route.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        var error = JsonErrorMsg.Read(responseContent, response);
                        // Both the message and the log tag use logPath, so the agent hash stays
                        // masked on failure too.
                        var msg = $@"Request to '{_httpClient.BaseAddress}{logPath}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + logPath, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Fetches metadata for one departure and account and returns a single object rather than a
        /// list. Its 10-second cache is the shortest in this class, so results are reused for the
        /// least time of all these calls.
        /// </summary>
        public async Task<DepartureMeta> Get_DepartureMeta(string departureKey, string accountCode, string ignoreLock1 = "", string ignoreLock2 = "", string agentLoginHash = "", bool onlineRestrictions = false)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 10; //seconds
            DepartureMeta output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            // A null departureKey is sent as an empty value; the server decides how to answer an
            // empty key.
            qs.Add("departureKey", departureKey ?? "");
            qs.Add("accountCode", accountCode ?? "");
            qs.Add("ignoreLock1", ignoreLock1 ?? "");
            qs.Add("ignoreLock2", ignoreLock2 ?? "");
            qs.Add("agentLoginHash", agentLoginHash ?? "");
            // Sent as "True" or "False" by bool.ToString, so the two settings are cached
            // separately.
            qs.Add("onlineRestrictions", onlineRestrictions.ToString());
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/departure/meta?{qs.ToString()}";
            // Same masking as the other agent calls: the key is kept, only its value is replaced
            // for logging.
            qs.Set("agentLoginHash", string.IsNullOrEmpty(agentLoginHash) ? "" : "***");
            string logPath = $@"{_ApiRoot}/departure/meta?{qs.ToString()}";
            Log("API_GET " + logPath, null, GetType());
            // With a 10-second lifetime, two calls more than ten seconds apart always reach the
            // server.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized into one DepartureMeta; a JSON null body returns null without
                    // an exception.
                    output = JsonConvert.DeserializeObject<DepartureMeta>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + logPath, null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: logPath, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    // A 404 here signals a missing route rather than a missing departure, since
                    // the body is never read on this branch.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        // Error text comes from the body when the server sends one; the status
                        // code is kept only in the log.
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{logPath}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + logPath, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Pricing for a set of products over a day count from a start date, cached for 30 seconds.
        /// days is sent as integer text, for example 7 becomes days=7; zero or negative values pass
        /// through unchanged.
        /// </summary>
        public async Task<List<ProductPricing>> Get_BestPrice(DateTime date, int days, string prodCodes)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 30; //seconds
            List<ProductPricing> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            // The date goes through the shared ISO formatter, so two DateTime values that format
            // the same share a cache entry.
            qs.Add("date", FormatIsoDate(date));
            qs.Add("days", days.ToString());
            qs.Add("prodCodes", prodCodes ?? "");
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/BestPrice?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            // On a miss the request goes out and its result is stored for 30 seconds under this
            // exact path.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Each element maps to ProductPricing; fields the type lacks are ignored by
                    // Json.NET's default settings.
                    output = JsonConvert.DeserializeObject<List<ProductPricing>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Thrown without reading the body, unlike every other failing status.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Pricing keyed only on product codes and a day count; no date is sent, so the server
        /// chooses which dates the count covers. Results are cached for 30 seconds.
        /// </summary>
        public async Task<List<BestPricing>> Get_BestPriceForDates(string prodCodes, int days)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 30; //seconds
            List<BestPricing> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("prodCodes", prodCodes ?? "");
            // days is sent as integer text; changing it by one makes a new cache key and a new
            // server call.
            qs.Add("days", days.ToString());
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/BestPriceForDates?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized into BestPricing, a different element type from Get_BestPrice's
                    // ProductPricing.
                    output = JsonConvert.DeserializeObject<List<BestPricing>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        // Same error path as the other calls: parse, log as critical, throw with
                        // the message only.
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Takes a numeric product key instead of codes, plus one date; the result for that product
        /// and day is cached for 30 seconds.
        /// </summary>
        public async Task<List<BestPricing>> Get_BestPriceForTimes(int fk_Product, DateTime date)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 30; //seconds
            List<BestPricing> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            // An int has no null case, so fk_Product is always sent, 0 included.
            qs.Add("fk_Product", fk_Product.ToString());
            qs.Add("date", FormatIsoDate(date));
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/BestPriceForTimes?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Elements map to BestPricing, the same type as Get_BestPriceForDates returns.
                    output = JsonConvert.DeserializeObject<List<BestPricing>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        // Reached for any non-success status other than 404.
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Upcoming departures with pricing for a code string, an integer offset and a row count,
        /// cached for 30 seconds. returnRows defaults to 20 and is part of the key, so asking for
        /// 20 rows and then 10 makes two server calls.
        /// </summary>
        public async Task<List<ProductPricing>> Get_NextDepartures(string prodCodesCSV, int dayOffset, int returnRows = 20)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 30; //seconds
            List<ProductPricing> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("prodCodesCSV", prodCodesCSV ?? "");
            // dayOffset is sent as integer text, so 0 and 1 produce separate cache entries.
            qs.Add("dayOffset", dayOffset.ToString());
            qs.Add("returnRows", returnRows.ToString());
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/NextDepartures?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized into the same ProductPricing type as Get_BestPrice, so both
                    // results can be handled by the same code.
                    output = JsonConvert.DeserializeObject<List<ProductPricing>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Same fixed message as every other method; the missing route is
                        // identified only by the earlier API_GET log line.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }





        /// <summary>
        /// Takes no arguments, so there is one cache entry per API version, refreshed at most every
        /// 30 seconds.
        /// </summary>
        public async Task<List<ProductPricing>> Get_ProductGroupPricing()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 30; //seconds
            List<ProductPricing> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/ProductGroupPricing?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            // A hit returns the cached list directly; the server is asked again only after the
            // entry expires.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The same element type as Get_BestPrice and Get_NextDepartures, so all three
                    // results can be handled alike.
                    output = JsonConvert.DeserializeObject<List<ProductPricing>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        // Error text comes from the body; the status code appears only in the
                        // critical log.
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Fetches one product's detail by a single string that may hold a code or an id, cached
        /// for 30 seconds. An id and a code naming the same product are different strings and
        /// therefore separate cache entries.
        /// </summary>
        public async Task<ProductDetail> Get_ProductDetail(string codeOrID)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 30; //seconds
            ProductDetail output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            // A null argument is sent as an empty value, leaving the server to answer for an empty
            // identifier.
            qs.Add("codeOrID", codeOrID ?? "");
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/ProductDetail?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized into one ProductDetail; a JSON null body returns null to the
                    // caller without an exception.
                    output = JsonConvert.DeserializeObject<ProductDetail>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // A 404 here reflects a missing route, not an unknown product code,
                        // because the body is never read on this branch.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Lists the sectors a journey can start from, optionally filtered for online use, cached
        /// for 60 seconds; the two forOnline values form two entries.
        /// </summary>
        public async Task<List<Sector>> Get_Sectors_Start(bool forOnline = false)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; //seconds
            List<Sector> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("forOnline", forOnline.ToString());
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/sectors/start?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty JSON array gives an empty list, which callers can tell apart from
                    // the null a JSON null body would give.
                    output = JsonConvert.DeserializeObject<List<Sector>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Lists end sectors for a chosen start sector, so each start code and forOnline pair has
        /// its own 60-second entry; a null start code is sent as empty.
        /// </summary>
        public async Task<List<Sector>> Get_Sectors_End(string startSectorCode, bool forOnline = false)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; //seconds
            List<Sector> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            // Added before forOnline, which fixes the key order; swapping the two lines would
            // change every cache key but not the request's meaning.
            qs.Add("startSectorCode", startSectorCode ?? "");
            qs.Add("forOnline", forOnline.ToString());
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/sectors/end?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<Sector>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    // Stored for 60 seconds, so a change of end sectors on the server can take up
                    // to that long to show here.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Lists departures between two sector codes over a date range, optionally narrowed by
        /// prodFilter, cached for 60 seconds. No agent hash is sent, so the one path serves as
        /// request, cache key and log text.
        /// </summary>
        public async Task<List<Departure>> Get_DeparturesSector(DateTime startDate, DateTime endDate, string startSectorCode, string endSectorCode, string prodFilter)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; //seconds
            List<Departure> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            // Both dates use the shared ISO formatter, like Get_DeparturesActivity, but the keys
            // differ because the route and argument names differ.
            qs.Add("startDate", FormatIsoDate(startDate));
            qs.Add("endDate", FormatIsoDate(endDate));
            qs.Add("startSectorCode", startSectorCode ?? "");
            qs.Add("endSectorCode", endSectorCode ?? "");
            qs.Add("prodFilter", prodFilter ?? "");
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/departures/sector?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            // Five arguments plus ApiVer form the key; changing prodFilter alone already forces a
            // fresh call.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Returns the same Departure type as Get_DeparturesActivity, so both lists can
                    // be handled by the same code.
                    output = JsonConvert.DeserializeObject<List<Departure>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            return output;
        }
        /// <summary>
        /// Lists operators; with no arguments the key varies only with ApiVersion, so every call
        /// within 60 seconds shares one cached list.
        /// </summary>
        public async Task<List<Operator>> Get_Operators()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; //seconds
            List<Operator> output = null;
            var qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("ApiVer", ApiVersion);
            string path = $@"{_ApiRoot}/operators?{qs.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                string responseContent = "";
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty array gives an empty list; a JSON null body gives null.
                    output = JsonConvert.DeserializeObject<List<Operator>>(responseContent);
                    Log($@"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path: path, durQueryService: tsRequest, durProcessTotal: tsTotal, sizeReq: path.Length, sizeResp: responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        // Same handling as the other non-404 failures: the server text is parsed,
                        // logged with the full address and status code, and thrown.
                        var error = JsonErrorMsg.Read(responseContent, response);
                        var msg = $@"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                        LogCritical("API_ERROR: " + path, msg, GetType());
                        throw new NxApiException(error.Message);
                    }
                }
            }
            // Either the cached list or the one just fetched; every failure has already thrown
            // before this point.
            return output;
        }
    }
}
