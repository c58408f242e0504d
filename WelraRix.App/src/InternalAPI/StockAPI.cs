/*
 * Client-side wrapper that turns typed calls about stock purchases, transfers, adjustments, items,
 * locations, suppliers, stocktakes and labels into HTTP requests on relative "api/app/Stock/..."
 * paths, sent through the HttpClient handed to the constructor. Every method follows one sequence:
 * build a query string that ends with ApiVer, log the path, send, time the exchange, parse the
 * JSON reply with Newtonsoft, and pass the sizes and timings to LogApi. Read methods may first try
 * an in-memory cache inherited from the base class, keyed by the full path including its query,
 * and store their result there when their cacheDuration is above zero. Every write, delete and
 * status method calls CacheReset before sending and never reads the cache. A 404 becomes one fixed
 * NxApiException, while any other failing status is parsed with JsonErrorMsg, logged as critical
 * and rethrown as NxApiException carrying only the server's message.
 */
namespace WelraRix.InternalAPI
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web;
    using static WelraRix.Server.Database.BusinessObjects.StockBO;
    using Newtonsoft.Json;

    /// <summary>
    /// Stock API calls.
    /// </summary>
    public partial class StockAPI : _ApiBASE2
    {
        /// <summary>
        /// Same prefix that every request path in this class starts with; the paths are relative,
        /// so the HttpClient's BaseAddress supplies scheme, host and any leading segments.
        /// </summary>
        private const string _ApiRoot = "api/app/Stock";

        /// <summary>
        /// The client is stored in _httpClient, a field that is not declared in this class and so
        /// comes from _ApiBASE2; every method in this class sends through it.
        /// </summary>
        public StockAPI(System.Net.Http.HttpClient httpClient)
        {
            // No null check is made, so a null client only shows up as a NullReferenceException at
            // the first request; the caller keeps ownership of the client, including its
            // BaseAddress, headers and timeout.
            _httpClient = httpClient;
        }

        /// <summary>
        /// Get retail Purchase.
        /// </summary>
        /// <param name="id">fk of retail Purchase to get.</param>
        public async Task<RetailPurchase> Get_RetailPurchase(int id)
        {
            // Taken before the query is built, so both tsRequest and tsTotal include query
            // building and logging, and tsTotal further adds JSON parsing and the LogApi call.
            DateTime dtStart = DateTime.Now;
            // Raising this above zero would switch on both the CacheGet lookup and the CacheAdd
            // below for this endpoint, with entries keyed by the full path.
            const int cacheDuration = 0; //disabled
            // Stays null only if the server's success body is the JSON literal null; every other
            // path either assigns it or throws.
            RetailPurchase output = null;
            // Parsing an empty string yields an empty, writable collection whose ToString
            // URL-encodes every name and value and joins the pairs with '&'.
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // For id 42 the finished query reads "id=42&ApiVer=" followed by the encoded
            // ApiVersion, since pairs come out in the order they were added.
            qs.Add("id", id.ToString());
            qs.Add("ApiVer", ApiVersion);
            // The same string serves three roles: the relative request URI, the cache key and the
            // text written to every log line for this call.
            var path = $"api/app/Stock/RetailPurchase?{qs.ToString()}";
            // Written before the cache check, so even a call served from cache leaves one API_GET
            // line but no timing or LogApi entry.
            Log("API_GET " + path);
            // With cacheDuration at 0 the first operand is true, so CacheGet is never called.
            // Every call goes to the server, and output stays null until the response is parsed.
            if (cacheDuration == 0 || !CacheGet<RetailPurchase>(path, out output))
            {
                // Transport failures and timeouts surface as exceptions from GetAsync itself;
                // nothing here catches them, so callers can receive those as well as
                // NxApiException.
                var response = await _httpClient.GetAsync(path);
                // Measured after GetAsync completes, which by default already includes reading the
                // response content, so this is the network time for the whole exchange.
                var tsRequest = DateTime.Now - dtStart;
                // The body is read before checking the status because both branches need it: the
                // success branch parses it as data, the failure branch as an error message.
                var objectJson = await response.Content.ReadAsStringAsync();
                // True for any status from 200 to 299; redirects and every 4xx or 5xx fall into
                // the else branch.
                if (response.IsSuccessStatusCode)
                {
                    // A body that is not valid JSON for RetailPurchase makes JsonConvert throw,
                    // and that exception passes straight up with no critical log written.
                    output = JsonConvert.DeserializeObject<RetailPurchase>(objectJson);
                    // objectJson.Length counts characters of the decoded string, which matches
                    // bytes only for single-byte text; the "MemCache" wording is printed whether
                    // or not anything is cached.
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // With the constant at 0 this never stores anything, so no later call can read
                    // this result back from the cache.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // LogApi gets both durations plus the path length and the body length, so it
                    // can record request size against response size and time.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                     // Any 404, whatever its cause, becomes this one fixed message; the body is
                     // not parsed and nothing reaches LogCritical on this path.
                     if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Any other failure should carry a JsonErrorMsg body. Only its Message becomes
                    // the exception text; the full URL and numeric status go only to the critical
                    // log.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    // For status 500 the text reads "Request to '" plus BaseAddress and path, then
                    // "' returned error code 500: " and the server's message; the cast turns the
                    // enum into its number.
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // The exception is thrown only after the critical log is written, so the log
                    // keeps the detail even if the caller swallows the exception.
                    throw new NxApiException(error.Message);
                }
            };

            // Reached only on success, so a caller never gets a null here from a failed request;
            // failures always leave by an exception.
            return output;
        }

        /// <summary>
        /// Get retail Purchase line items.
        /// </summary>
        /// <param name="fk_RetailPurchase">fk of retail Purchase to get.</param>
        public async Task<List<RetailPurchaseItem>> Get_RetailPurchase_Items(int fk_RetailPurchase)
        {
            // Timing starts at the top, as in the single-record fetch above, so the two calls'
            // logs can be compared directly.
            DateTime dtStart = DateTime.Now;
            // Items are never cached, so each call fetches fresh line items even when the parent
            // record was fetched a moment before.
            const int cacheDuration = 0; //disabled
            // A success body of [] gives an empty list, while a body of null leaves this null;
            // callers must handle both.
            List<RetailPurchaseItem> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The key is named fk_RetailPurchase here but id in the single-record fetch, so the
            // two endpoints cannot share a query builder unchanged.
            qs.Add("fk_RetailPurchase", fk_RetailPurchase.ToString());
            qs.Add("ApiVer", ApiVersion);
            // The "/Items" segment selects the child rows of the purchase named in the query, for
            // example "RetailPurchase/Items?fk_RetailPurchase=42&ApiVer=…".
            var path = $"api/app/Stock/RetailPurchase/Items?{qs.ToString()}";
            Log("API_GET " + path);
            // The lookup is skipped while caching is off, so output stays null until the reply is
            // parsed.
            if (cacheDuration == 0 || !CacheGet<List<RetailPurchaseItem>>(path, out output))
            {
                // Sends the GET; connection errors escape as exceptions from this await rather
                // than as NxApiException.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read in full before the status check so the error branch can hand the same text
                // to JsonErrorMsg.Read.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Each array element becomes one RetailPurchaseItem; properties in the JSON
                    // with no matching member are ignored by JsonConvert's default settings.
                    output = JsonConvert.DeserializeObject<List<RetailPurchaseItem>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Dead while the constant is 0; if raised, the stored list would be keyed by
                    // this exact path including the parent fk.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged only on success; failed requests go to LogCritical instead.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                     // A 404 here gets the same fixed message as every other endpoint, so it does
                     // not tell a missing route from a missing parent record.
                     if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // For any non-404 failure the body is turned into a JsonErrorMsg using both
                    // the text and the response.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Only the server's message reaches the caller; the status code and URL stay
                    // in the critical log.
                    throw new NxApiException(error.Message);
                }
            };

            // Returned on success only; an empty list is a normal result meaning the purchase has
            // no line items.
            return output;
        }


        /// <summary>
        /// Save RetailPurchase.
        /// </summary>
        /// <param name="model">RetailPurchase to save.</param>
        public async Task<int> Put_RetailPurchase(RetailPurchase model)
        {
            // Called first, before the request is even built, so it runs even when the PUT later
            // fails or throws.
            CacheReset();
            // Start of timing for this save; tsRequest below covers the PUT and the reading of its
            // reply.
            DateTime dtStart = DateTime.Now;
            // Overwritten on success and never returned on failure, so 0 reaches the caller only
            // if the server itself answers 0.
            int output = 0;

            // Only ApiVer goes in the query; the record itself travels in the request body.
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("ApiVer", ApiVersion);
            // Same route as the single-record GET, distinguished on the server only by the PUT
            // verb.
            var path = $"api/app/Stock/RetailPurchase?{qs.ToString()}";
            Log("API_PUT " + path);
            // The model is serialized into the body as JSON by the PutAsJsonAsync extension;
            // nothing here checks it for null before sending.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - dtStart;
            // The reply is read as text first so it can be parsed as an int on success or as an
            // error message on failure.
            var objectJson = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // A body such as 57 gives 57; a non-numeric body makes JsonConvert throw, and that
                // exception reaches the caller without a critical log.
                output = JsonConvert.DeserializeObject<int>(objectJson);
                // No "MemCache" suffix here, unlike the reads, since writes never store anything
                // in the cache.
                Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - dtStart;
                // The same LogApi signature as the reads, so saves and fetches appear side by side
                // in the API log.
                LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);

            }
            else
            {
                 // The 404 check comes before error parsing so that a missing route gets a fixed
                 // message instead of whatever its body contains.
                 if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // JsonErrorMsg.Read turns the failure body into an object whose Message becomes
                // the exception text below.
                var error = JsonErrorMsg.Read(objectJson, response);
                // The full URL in this text is built from BaseAddress plus the relative path,
                // which is how the request was resolved.
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                // Thrown after logging; the cache was already reset above, so a failed save still
                // leaves the cache reset.
                throw new NxApiException(error.Message);

            }
            // The parsed int from the server, returned unchanged.
            return output;
        }

        /// <summary>
        /// Save RetailPurchase items.
        /// </summary>
        /// <param name="fk_RetailPurchase">RetailPurchase to add items to.</param>
        public async Task<int> Put_RetailPurchase_Items(int fk_RetailPurchase, List<RetailPurchaseItem> model)
        {
            // Reset comes before the request, as in every write in this class, so it happens
            // whether or not the save succeeds.
            CacheReset();
            DateTime dtStart = DateTime.Now;
            // Only ever returned after being assigned from the reply; a failed save throws
            // instead.
            int output = 0;

            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The parent purchase goes in the query while the line items go in the body, so both
            // must refer to the same purchase.
            qs.Add("fk_RetailPurchase", fk_RetailPurchase.ToString());
            qs.Add("ApiVer", ApiVersion);
            // Same "/Items" route as the item fetch, selected by the PUT verb.
            var path = $"api/app/Stock/RetailPurchase/Items?{qs.ToString()}";
            Log("API_PUT " + path);
            // The whole list is sent in one request; an empty list is sent as [] and a null list
            // is not guarded here.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - dtStart;
            // Reply read as text up front so both branches can use it.
            var objectJson = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The server's reply must be a bare JSON number; for example "3" gives 3, while
                // text such as an error object throws from JsonConvert.
                output = JsonConvert.DeserializeObject<int>(objectJson);
                // Logs the reply length and request time only; no cache is involved for writes.
                Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - dtStart;
                LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);

            }
            else
            {
                 // A missing endpoint or any other 404 is reported with the fixed message and
                 // skips the critical log.
                 if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Other failures are decoded from the body already read above.
                var error = JsonErrorMsg.Read(objectJson, response);
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                // The caller gets only the server's message; the URL and status code stay in the
                // critical log.
                throw new NxApiException(error.Message);

            }
            // The parsed number from the reply.
            return output;
        }

        /// <summary>
        /// Delete RetailPurchase.
        /// </summary>
        /// <param name="fk_RetailPurchase">fk of RetailPurchase to delete.</param>
        public async Task<string> Delete_RetailPurchase(int fk_RetailPurchase)
        {
            // Reset runs before the DELETE is sent, so it takes effect even when the server
            // refuses the delete.
            CacheReset();
            // Timing start for this delete.
            DateTime dtStart = DateTime.Now;

            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The key is named fk_RetailPurchase here, not id as in the GET, so each verb on this
            // route has its own parameter name.
            qs.Add("fk_RetailPurchase", fk_RetailPurchase.ToString());
            qs.Add("ApiVer", ApiVersion);
            // Same route as the single-record GET and PUT; only the DELETE verb and the query name
            // differ.
            var path = $"api/app/Stock/RetailPurchase?{qs.ToString()}";
            Log("API_DELETE " + path);
            // DeleteAsync sends no body; everything the server needs is in the query.
            var response = await _httpClient.DeleteAsync(path);
            var tsRequest = DateTime.Now - dtStart;
            // Read even on failure so JsonErrorMsg.Read has text to work with.
            var objectJson = await response.Content.ReadAsStringAsync();
            // Left unassigned on purpose: the success branch assigns it and the failure branch
            // always throws, which satisfies definite assignment.
            string output;
            if (response.IsSuccessStatusCode)
            {
                // The reply must be a JSON string such as "\"done\"", which comes back without its
                // quotes; a body of null gives null.
                output = JsonConvert.DeserializeObject<string>(objectJson);
                Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - dtStart;
                // Success timing and sizes go to LogApi as for every other call.
                LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);

            }
            else
            {
                 // Any 404 gets the fixed message, so a delete of a record the server cannot find
                 // is not told apart from a missing route here.
                 if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Non-404 failures are decoded from the body.
                var error = JsonErrorMsg.Read(objectJson, response);
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                // Only the server's message reaches the caller.
                throw new NxApiException(error.Message);

            }
            // Returns the server's text unchanged; this method does not interpret it.
            return output;
        }

        /// <summary>
        /// Delete RetailTransfer.
        /// </summary>
        /// <param name="fk_RetailTransfer">fk of RetailTransfer to delete.</param>
        public async Task<string> Delete_RetailTransfer(int fk_RetailTransfer)
        {
            // Reset comes first so it happens even if the transfer delete fails.
            CacheReset();
            // Timing start for this delete.
            DateTime dtStart = DateTime.Now;

            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // Transfers use fk_RetailTransfer as the query key for deletes, matching the pattern
            // of the purchase delete.
            qs.Add("fk_RetailTransfer", fk_RetailTransfer.ToString());
            qs.Add("ApiVer", ApiVersion);
            // For fk 8 the request is a DELETE on
            // "api/app/Stock/RetailTransfer?fk_RetailTransfer=8&ApiVer=…".
            var path = $"api/app/Stock/RetailTransfer?{qs.ToString()}";
            Log("API_DELETE " + path);
            // No request body; the query carries the key.
            var response = await _httpClient.DeleteAsync(path);
            var tsRequest = DateTime.Now - dtStart;
            // The reply text is kept for whichever branch runs.
            var objectJson = await response.Content.ReadAsStringAsync();
            // Assigned only in the success branch; the other branch always throws.
            string output;
            if (response.IsSuccessStatusCode)
            {
                // The reply is parsed as a JSON string and returned as is.
                output = JsonConvert.DeserializeObject<string>(objectJson);
                Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - dtStart;
                // Logged on success only.
                LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);

            }
            else
            {
                 // The fixed message covers every 404 for this route too.
                 if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Other failure bodies are read as a JsonErrorMsg.
                var error = JsonErrorMsg.Read(objectJson, response);
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                // Thrown after the critical log entry.
                throw new NxApiException(error.Message);

            }
            // The server's string reply, unchanged.
            return output;
        }

        /// <summary>
        /// Delete RetailAdjustment.
        /// </summary>
        /// <param name="fk_RetailAdjustment">fk of RetailAdjustment to delete.</param>
        public async Task<string> Delete_RetailAdjustment(int fk_RetailAdjustment)
        {
            // Reset before sending, so it runs whatever the outcome.
            CacheReset();
            // Timing start for this delete.
            DateTime dtStart = DateTime.Now;

            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The adjustment key follows the same fk_ naming as the other two deletes.
            qs.Add("fk_RetailAdjustment", fk_RetailAdjustment.ToString());
            qs.Add("ApiVer", ApiVersion);
            // Same single-record route as Get_RetailAdjustment, selected here by the DELETE verb.
            var path = $"api/app/Stock/RetailAdjustment?{qs.ToString()}";
            Log("API_DELETE " + path);
            // The delete carries no body.
            var response = await _httpClient.DeleteAsync(path);
            var tsRequest = DateTime.Now - dtStart;
            // Kept as text for either branch.
            var objectJson = await response.Content.ReadAsStringAsync();
            // Definitely assigned on success; the failure branch never reaches the return.
            string output;
            if (response.IsSuccessStatusCode)
            {
                // A JSON string reply comes back without its quotes; a null reply gives null.
                output = JsonConvert.DeserializeObject<string>(objectJson);
                Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - dtStart;
                // Success is logged with timings and sizes.
                LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);

            }
            else
            {
                 // Every 404 gets the same fixed message.
                 if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Other failures are decoded from the reply.
                var error = JsonErrorMsg.Read(objectJson, response);
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                // Only the decoded message is passed to the caller.
                throw new NxApiException(error.Message);

            }
            // Returns the server's reply text.
            return output;
        }

        /// <summary>
        /// Set RetailPurchase status.
        /// </summary>
        /// <param name="fk_RetailPurchase">fk of RetailPurchase.</param>
        public async Task<string> Put_RetailPurchase_SetStatus(int fk_RetailPurchase, int newStatus, bool forceTransaction = false)
        {
            // Reset first, so a status change never leaves cached reads from before it in place,
            // whether or not the POST succeeds.
            CacheReset();
            // Timing start for this status change.
            DateTime dtStart = DateTime.Now;

            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("fk_RetailPurchase", fk_RetailPurchase.ToString());
            // The status travels as its plain integer text; this method does not check it against
            // any range.
            qs.Add("newStatus", newStatus.ToString());
            // bool.ToString gives "True" or "False", so fk 12, status 3 and the default flag
            // produce "fk_RetailPurchase=12&newStatus=3&forceTransaction=False&ApiVer=…".
            qs.Add("forceTransaction", forceTransaction.ToString());
            qs.Add("ApiVer", ApiVersion);
            // Despite the Put prefix in the method name, this route is called with POST, as the
            // log label shows.
            var path = $"api/app/Stock/RetailPurchase/SetStatus?{qs.ToString()}";
            Log("API_POST " + path);
            // Null content sends a POST with an empty body; every argument is in the query.
            var response = await _httpClient.PostAsync(path,null);
            var tsRequest = DateTime.Now - dtStart;
            // Read for both branches.
            var objectJson = await response.Content.ReadAsStringAsync();
            // Assigned on success; the failure branch always throws.
            string output;
            if (response.IsSuccessStatusCode)
            {
                // The reply is a JSON string returned to the caller unchanged.
                output = JsonConvert.DeserializeObject<string>(objectJson);
                Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - dtStart;
                // Logged on success only.
                LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
            }
            else
            {
                 // Every 404 becomes the fixed message.
                 if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Other failures are decoded from the body.
                var error = JsonErrorMsg.Read(objectJson, response);
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                // Only the decoded message reaches the caller.
                throw new NxApiException(error.Message);
            }
            // The server's string reply.
            return output;
        }

        /// <summary>
        /// Get retail Adjustment.
        /// </summary>
        /// <param name="id">fk of retail Adjustment to get.</param>
        public async Task<RetailAdjustment> Get_RetailAdjustment(int id)
        {
            // Timing start for the adjustment fetch.
            DateTime dtStart = DateTime.Now;
            // No caching for single adjustments, so each call goes to the server.
            const int cacheDuration = 0; //disabled
            // Null only if the server answers with JSON null.
            RetailAdjustment output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // Like the purchase fetch, the single-record GET uses the key id, not
            // fk_RetailAdjustment.
            qs.Add("id", id.ToString());
            qs.Add("ApiVer", ApiVersion);
            // For id 5 the request is "api/app/Stock/RetailAdjustment?id=5&ApiVer=…".
            var path = $"api/app/Stock/RetailAdjustment?{qs.ToString()}";
            // Logged before the cache decision, as everywhere in this class.
            Log("API_GET " + path);
            // With the constant at 0 the lookup never runs and output stays null until parsed.
            if (cacheDuration == 0 || !CacheGet<RetailAdjustment>(path, out output))
            {
                // Transport errors escape from this await uncaught.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Reply text kept for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into one RetailAdjustment; malformed JSON throws from JsonConvert.
                    output = JsonConvert.DeserializeObject<RetailAdjustment>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Never stores while the constant is 0.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Success timing and sizes to LogApi.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                     // All 404s get the fixed message.
                     if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures are read as a JsonErrorMsg.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Only the server's message is passed on.
                    throw new NxApiException(error.Message);
                }
            };

            // The parsed adjustment.
            return output;
        }

        /// <summary>
        /// Get retail Adjustment line items.
        /// </summary>
        /// <param name="fk_RetailAdjustment">fk of retail Adjustment to get.</param>
        public async Task<List<RetailAdjustItem>> Get_RetailAdjustment_Items(int fk_RetailAdjustment)
        {
            // Timing start for the item fetch.
            DateTime dtStart = DateTime.Now;
            // Adjustment items are always fetched fresh.
            const int cacheDuration = 0; //disabled
            // An empty JSON array gives an empty list; JSON null leaves this null.
            List<RetailAdjustItem> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The parent adjustment's fk selects which items come back.
            qs.Add("fk_RetailAdjustment", fk_RetailAdjustment.ToString());
            qs.Add("ApiVer", ApiVersion);
            // The "/Items" child route of adjustments.
            var path = $"api/app/Stock/RetailAdjustment/Items?{qs.ToString()}";
            Log("API_GET " + path);
            // Lookup skipped while caching is off.
            if (cacheDuration == 0 || !CacheGet<List<RetailAdjustItem>>(path, out output))
            {
                // Connection failures surface from here as exceptions.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read before the status check for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Each element becomes a RetailAdjustItem.
                    output = JsonConvert.DeserializeObject<List<RetailAdjustItem>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Inactive while the constant is 0.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on success.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                     // Fixed message for any 404.
                     if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded from the body.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Only the message reaches the caller.
                    throw new NxApiException(error.Message);
                }
            };

            // The parsed list, possibly empty.
            return output;
        }


        /// <summary>
        /// Save RetailAdjustment.
        /// </summary>
        /// <param name="model">RetailAdjustment to save.</param>
        public async Task<int> Put_RetailAdjustment(RetailAdjustment model)
        {
            // Reset runs first, even if the save then fails.
            CacheReset();
            // Timing start for the save.
            DateTime dtStart = DateTime.Now;
            // Replaced by the server's number on success.
            int output = 0;

            // Only ApiVer in the query; the adjustment goes in the body.
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("ApiVer", ApiVersion);
            // PUT on the same route as the single-adjustment GET.
            var path = $"api/app/Stock/RetailAdjustment?{qs.ToString()}";
            Log("API_PUT " + path);
            // The model is sent as JSON in the body with no null check here.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - dtStart;
            // Reply text read for both branches.
            var objectJson = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The reply must be a bare JSON number, which is returned as is.
                output = JsonConvert.DeserializeObject<int>(objectJson);
                Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - dtStart;
                // Logged on success.
                LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);

            }
            else
            {
                 // Fixed message for any 404.
                 if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Other failures decoded from the reply.
                var error = JsonErrorMsg.Read(objectJson, response);
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                // Thrown after the critical log.
                throw new NxApiException(error.Message);

            }
            // The server's number.
            return output;
        }

        /// <summary>
        /// Save RetailAdjustment items.
        /// </summary>
        /// <param name="fk_RetailAdjustment">RetailAdjustment to add items to.</param>
        public async Task<int> Put_RetailAdjustment_Items(int fk_RetailAdjustment, List<RetailAdjustItem> model)
        {
            // Reset before the request, whatever its outcome.
            CacheReset();
            // Timing start for the item save.
            DateTime dtStart = DateTime.Now;
            // Replaced on success; failures throw instead.
            int output = 0;

            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The parent adjustment fk in the query must match the items sent in the body.
            qs.Add("fk_RetailAdjustment", fk_RetailAdjustment.ToString());
            qs.Add("ApiVer", ApiVersion);
            // PUT on the adjustment "/Items" route.
            var path = $"api/app/Stock/RetailAdjustment/Items?{qs.ToString()}";
            Log("API_PUT " + path);
            // The whole list is sent in a single body.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - dtStart;
            // Read for both branches.
            var objectJson = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // Parsed as an int; a non-numeric reply throws.
                output = JsonConvert.DeserializeObject<int>(objectJson);
                Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - dtStart;
                // Logged on success.
                LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);

            }
            else
            {
                 // Fixed message for any 404.
                 if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Other failures decoded from the body.
                var error = JsonErrorMsg.Read(objectJson, response);
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                // Only the message is passed on.
                throw new NxApiException(error.Message);

            }
            // The server's number.
            return output;
        }

        /// <summary>
        /// Set RetailAdjustment status.
        /// </summary>
        /// <param name="fk_RetailAdjustment">fk of RetailAdjustment.</param>
        public async Task<string> Put_RetailAdjustment_SetStatus(int fk_RetailAdjustment, int newStatus)
        {
            // Reset first, as for every state-changing call.
            CacheReset();
            // Timing start for the status change.
            DateTime dtStart = DateTime.Now;

            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("fk_RetailAdjustment", fk_RetailAdjustment.ToString());
            // Unlike the purchase variant, there is no forceTransaction flag for adjustments.
            qs.Add("newStatus", newStatus.ToString());
            qs.Add("ApiVer", ApiVersion);
            // For fk 7 and status 2 the request is a POST to
            // "RetailAdjustment/SetStatus?fk_RetailAdjustment=7&newStatus=2&ApiVer=…".
            var path = $"api/app/Stock/RetailAdjustment/SetStatus?{qs.ToString()}";
            Log("API_POST " + path);
            // POST with no body; the query carries every argument.
            var response = await _httpClient.PostAsync(path,null);
            var tsRequest = DateTime.Now - dtStart;
            // Read for both branches.
            var objectJson = await response.Content.ReadAsStringAsync();
            // Assigned on success only; the other branch throws.
            string output;
            if (response.IsSuccessStatusCode)
            {
                // JSON string reply returned unchanged.
                output = JsonConvert.DeserializeObject<string>(objectJson);
                Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - dtStart;
                // Logged on success.
                LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
            }
            else
            {
                 // Fixed message for any 404.
                 if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Other failures decoded.
                var error = JsonErrorMsg.Read(objectJson, response);
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                // Only the message reaches the caller.
                throw new NxApiException(error.Message);
            }
            // The server's reply text.
            return output;
        }


        /// <summary>
        /// Get retail Transfer.
        /// </summary>
        /// <param name="id">fk of retail Transfer to get.</param>
        public async Task<RetailTransfer> Get_RetailTransfer(int id)
        {
            // Timing start for the transfer fetch.
            DateTime dtStart = DateTime.Now;
            // Single transfers are never cached.
            const int cacheDuration = 0; //disabled
            // Null only for a JSON null reply.
            RetailTransfer output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The single-transfer GET uses id, while the transfer delete and item calls use
            // fk_RetailTransfer.
            qs.Add("id", id.ToString());
            qs.Add("ApiVer", ApiVersion);
            // Same route as the transfer PUT and DELETE, selected here by GET.
            var path = $"api/app/Stock/RetailTransfer?{qs.ToString()}";
            // Logged before any cache decision.
            Log("API_GET " + path);
            // Lookup skipped while caching is off.
            if (cacheDuration == 0 || !CacheGet<RetailTransfer>(path, out output))
            {
                // Transport errors escape from here.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into one RetailTransfer.
                    output = JsonConvert.DeserializeObject<RetailTransfer>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Never stores while the constant is 0.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on success.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                     // Fixed message for any 404.
                     if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Only the message is passed on.
                    throw new NxApiException(error.Message);
                }
            };

            // The parsed transfer.
            return output;
        }

        /// <summary>
        /// Get retail Transfer line items.
        /// </summary>
        /// <param name="fk_RetailTransfer">fk of retail Transfer to get.</param>
        public async Task<List<RetailTransferItem>> Get_RetailTransfer_Items(int fk_RetailTransfer)
        {
            // Timing start for the transfer item fetch.
            DateTime dtStart = DateTime.Now;
            // Transfer items are always fetched fresh.
            const int cacheDuration = 0; //disabled
            // Empty array gives an empty list; JSON null leaves null.
            List<RetailTransferItem> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The parent transfer fk selects the rows.
            qs.Add("fk_RetailTransfer", fk_RetailTransfer.ToString());
            qs.Add("ApiVer", ApiVersion);
            // The transfer "/Items" child route.
            var path = $"api/app/Stock/RetailTransfer/Items?{qs.ToString()}";
            Log("API_GET " + path);
            // Lookup skipped while caching is off.
            if (cacheDuration == 0 || !CacheGet<List<RetailTransferItem>>(path, out output))
            {
                // Connection failures surface here.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Each element becomes a RetailTransferItem.
                    output = JsonConvert.DeserializeObject<List<RetailTransferItem>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Inactive while the constant is 0.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on success.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                     // Fixed message for any 404.
                     if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Only the message reaches the caller.
                    throw new NxApiException(error.Message);
                }
            };

            // The parsed list.
            return output;
        }


        /// <summary>
        /// Save RetailTransfer.
        /// </summary>
        /// <param name="model">RetailTransfer to save.</param>
        public async Task<int> Put_RetailTransfer(RetailTransfer model)
        {
            // Reset before anything else.
            CacheReset();
            // Timing start for the save.
            DateTime dtStart = DateTime.Now;
            // Replaced by the server's number on success.
            int output = 0;

            // Only ApiVer in the query; the transfer travels in the body.
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("ApiVer", ApiVersion);
            // PUT on the single-transfer route.
            var path = $"api/app/Stock/RetailTransfer?{qs.ToString()}";
            Log("API_PUT " + path);
            // Sent as JSON with no null check here.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - dtStart;
            // Read for both branches.
            var objectJson = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // Must be a bare JSON number.
                output = JsonConvert.DeserializeObject<int>(objectJson);
                Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - dtStart;
                // Logged on success.
                LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);

            }
            else
            {
                 // Fixed message for any 404.
                 if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Other failures decoded.
                var error = JsonErrorMsg.Read(objectJson, response);
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                // Thrown after logging.
                throw new NxApiException(error.Message);

            }
            // The server's number.
            return output;
        }

        /// <summary>
        /// Save RetailTransfer items.
        /// </summary>
        /// <param name="fk_RetailTransfer">RetailTransfer to add items to.</param>
        public async Task<int> Put_RetailTransfer_Items(int fk_RetailTransfer, List<RetailTransferItem> model)
        {
            // Reset before the request.
            CacheReset();
            // Timing start for the item save.
            DateTime dtStart = DateTime.Now;
            // Replaced on success.
            int output = 0;

            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The parent fk in the query pairs with the list in the body.
            qs.Add("fk_RetailTransfer", fk_RetailTransfer.ToString());
            qs.Add("ApiVer", ApiVersion);
            // PUT on the transfer "/Items" route.
            var path = $"api/app/Stock/RetailTransfer/Items?{qs.ToString()}";
            Log("API_PUT " + path);
            // Whole list sent in one body.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - dtStart;
            // Read for both branches.
            var objectJson = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // Parsed as an int.
                output = JsonConvert.DeserializeObject<int>(objectJson);
                Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - dtStart;
                // Logged on success.
                LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);

            }
            else
            {
                 // Fixed message for any 404.
                 if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Other failures decoded.
                var error = JsonErrorMsg.Read(objectJson, response);
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                // Only the message is passed on.
                throw new NxApiException(error.Message);

            }
            // The server's number.
            return output;
        }

        /// <summary>
        /// Set RetailTransfer status.
        /// </summary>
        /// <param name="fk_RetailTransfer">fk of RetailTransfer.</param>
        public async Task<string> Put_RetailTransfer_SetStatus(int fk_RetailTransfer, int newStatus)
        {
            // Reset first, as for every state change.
            CacheReset();
            // Timing start for the status change.
            DateTime dtStart = DateTime.Now;

            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("fk_RetailTransfer", fk_RetailTransfer.ToString());
            // No forceTransaction flag here, matching the adjustment variant rather than the
            // purchase one.
            qs.Add("newStatus", newStatus.ToString());
            qs.Add("ApiVer", ApiVersion);
            // POST to the transfer "/SetStatus" route, despite the Put prefix in the method name.
            var path = $"api/app/Stock/RetailTransfer/SetStatus?{qs.ToString()}";
            Log("API_POST " + path);
            // Empty-bodied POST; arguments are in the query.
            var response = await _httpClient.PostAsync(path, null);
            var tsRequest = DateTime.Now - dtStart;
            // Read for both branches.
            var objectJson = await response.Content.ReadAsStringAsync();
            // Assigned on success only.
            string output;
            if (response.IsSuccessStatusCode)
            {
                // JSON string reply returned unchanged.
                output = JsonConvert.DeserializeObject<string>(objectJson);
                Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                var tsTotal = DateTime.Now - dtStart;
                // Logged on success.
                LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
            }
            else
            {
                 // Fixed message for any 404.
                 if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                // Other failures decoded.
                var error = JsonErrorMsg.Read(objectJson, response);
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                // Only the message reaches the caller.
                throw new NxApiException(error.Message);
            }
            // The server's reply text.
            return output;
        }

        /// <summary>
        /// Get current stocktakes as summary objects.
        /// </summary>
        public async Task<List<RetailSummary>> Get_CurrentStockTakes()
        {
            // Timing start; on a cache hit no timing is logged at all.
            DateTime dtStart = DateTime.Now;
            // Unlike the record fetches, this list is cached, so repeated calls inside the window
            // are served without any request.
            const int cacheDuration = 10; //10 second cache
            // On a cache hit this receives the stored list directly from CacheGet.
            List<RetailSummary> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // No parameters beyond ApiVer, so every caller shares one cache entry for this path.
            qs.Add("ApiVer", ApiVersion);
            // The whole path, ApiVer included, is the cache key.
            var path = $"api/app/Stock/CurrentStockTakes?{qs.ToString()}";
            // Logged even when the cache answers.
            Log("API_GET " + path);
            // A miss or an expired entry falls through to the request; a hit skips the whole block
            // and goes straight to the return.
            if (cacheDuration == 0 || !CacheGet<List<RetailSummary>>(path, out output))
            {
                // Only reached on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into RetailSummary objects.
                    output = JsonConvert.DeserializeObject<List<RetailSummary>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stores the fresh list under this path; a later write in this class calls
                    // CacheReset before sending.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch only.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404; nothing is cached on failure.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // A failure leaves any older cache entry as it was.
                    throw new NxApiException(error.Message);
                }
            };

            // Either the cached or the freshly parsed list.
            return output;
        }

        /// <summary>
        /// Get stock summary of Purchases, Transfers & Adjustments.
        /// </summary>
        /// <param name="monthID">Month (yyyyMM format) to return status for.</param>
        public async Task<List<RetailSummary>> Get_RetailSummary(int monthID)
        {
            // Timing start for the monthly summary.
            DateTime dtStart = DateTime.Now;
            // Cached briefly, with a separate entry per month.
            const int cacheDuration = 10; //10 second cache
            // Filled from cache or from the reply.
            List<RetailSummary> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The month goes as a plain integer in yyyyMM form, so each distinct value has its own
            // cache key.
            qs.Add("monthID", monthID.ToString());
            qs.Add("ApiVer", ApiVersion);
            // For a given month the path reads "RetailSummary?monthID=" plus that number and the
            // ApiVer pair.
            var path = $"api/app/Stock/RetailSummary?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored list without a request.
            if (cacheDuration == 0 || !CacheGet<List<RetailSummary>>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into RetailSummary objects, the same type as the stocktake list.
                    output = JsonConvert.DeserializeObject<List<RetailSummary>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored for this month's key.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh list.
            return output;
        }


        /// <summary>
        /// Get a list of stock locations.
        /// </summary>
        /// <param name="activeOnly">Return only Locations that are active.</param>
        public async Task<List<Location>> Get_Locations(bool activeOnly = true)
        {
            // Timing start for the location list.
            DateTime dtStart = DateTime.Now;
            // Locations are held longer than the other lists in this class.
            const int cacheDuration = 300; //5 minutes
            // Filled from cache or the reply.
            List<Location> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // "True" and "False" produce two different paths, so the active-only and full lists
            // are cached separately.
            qs.Add("activeOnly", activeOnly.ToString());
            qs.Add("ApiVer", ApiVersion);
            // Lower-case "locations" segment, as written.
            var path = $"api/app/Stock/locations?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored list without a request.
            if (cacheDuration == 0 || !CacheGet<List<Location>>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into Location objects.
                    output = JsonConvert.DeserializeObject<List<Location>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored under this path, including the activeOnly value.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh list.
            return output;
        }

        /// <summary>
        /// Get a list of items, optionally filtered by location, supplier, group and sub-group.
        /// </summary>
        /// <param name="fk_Location">Optional fk of location filter.</param>
        /// <param name="fk_Contact">Optional fk of supplier filter.</param>
        /// <param name="group">StockItem field to filter.</param>
        /// <param name="subGroup">StockItem field to filter.</param>
        public async Task<List<RetailItem>> Get_ItemForLocation(int fk_Location = 0, int fk_Contact = 0, string group = "", string subGroup = "")
        {
            // Timing start for the filtered item list.
            DateTime dtStart = DateTime.Now;
            // Short cache, with one entry per combination of filters.
            const int cacheDuration = 30; //30 seconds
            // Filled from cache or the reply.
            List<RetailItem> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The defaults of 0 are sent as "0", not left out, so the server always sees all four
            // filters.
            qs.Add("fk_Location", fk_Location.ToString());
            qs.Add("fk_Contact", fk_Contact.ToString());
            // Null becomes "", so the pair is still sent as "group=" and null and empty filters
            // share one cache key.
            qs.Add("group", group ?? "");
            // Same handling as group; spaces or '&' in the value are URL-encoded and cannot break
            // the query.
            qs.Add("subGroup", subGroup ?? "");
            qs.Add("ApiVer", ApiVersion);
            // With all defaults the path reads
            // "ItemForLocation?fk_Location=0&fk_Contact=0&group=&subGroup=&ApiVer=…".
            var path = $"api/app/Stock/ItemForLocation?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored list without a request.
            if (cacheDuration == 0 || !CacheGet<List<RetailItem>>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into RetailItem objects.
                    output = JsonConvert.DeserializeObject<List<RetailItem>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored under the full filter combination.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh list.
            return output;
        }

        /// <summary>
        /// Get a list of Stock Items for the supplied location.
        /// </summary>
        /// <param name="fk_Location">fk of location filter.</param>
        public async Task<List<StockItem>> Get_StockForLocation(int fk_Location)
        {
            // Timing start for the stock-by-location list.
            DateTime dtStart = DateTime.Now;
            // Short cache, one entry per location.
            const int cacheDuration = 30; //30 seconds
            // Filled from cache or the reply.
            List<StockItem> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The location is required here; 0 is sent as is if passed.
            qs.Add("fk_Location", fk_Location.ToString());
            qs.Add("ApiVer", ApiVersion);
            // For location 3 the path reads "StockForLocation?fk_Location=3&ApiVer=…".
            var path = $"api/app/Stock/StockForLocation?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored list without a request.
            if (cacheDuration == 0 || !CacheGet<List<StockItem>>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into StockItem objects rather than RetailItem.
                    output = JsonConvert.DeserializeObject<List<StockItem>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored under this location's path.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh list.
            return output;
        }

        /// <summary>
        /// Get a list of suppliers, optionally filtered only to those with 1+ stock items.
        /// </summary>
        /// <param name="forStockItems">Return only Suppliers that have 1+ stock items.</param>
        /// <param name="activeOnly">Return only Suppliers that are active.</param>
        public async Task<List<Supplier>> Get_Suppliers(bool forStockItems = false, bool activeOnly = true)
        {
            // Timing start for the supplier list.
            DateTime dtStart = DateTime.Now;
            // Longer cache, like locations.
            const int cacheDuration = 300; //5 minutes
            // Filled from cache or the reply.
            List<Supplier> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // Two booleans give four possible paths, each cached on its own.
            qs.Add("forStockItems", forStockItems.ToString());
            // Sent as "True" or "False".
            qs.Add("activeOnly", activeOnly.ToString());
            qs.Add("ApiVer", ApiVersion);
            // Lower-case "suppliers" segment, as written.
            var path = $"api/app/Stock/suppliers?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored list without a request.
            if (cacheDuration == 0 || !CacheGet<List<Supplier>>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into Supplier objects.
                    output = JsonConvert.DeserializeObject<List<Supplier>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored under the path for this flag pair.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh list.
            return output;
        }

        /// <summary>
        /// Get a list of items that belong to the supplied supplier fk.
        /// </summary>
        /// <param name="fk_Contact">fk of supplier filter.</param>
        /// <param name="activeOnly">Return only supplier items that are active.</param>
        public async Task<List<RetailItem>> Get_ItemForSupplier(int fk_Contact, bool activeOnly = true)
        {
            // Timing start for a supplier's item list.
            DateTime dtStart = DateTime.Now;
            // Longer cache, one entry per supplier and flag.
            const int cacheDuration = 300; //5 minutes
            // Filled from cache or the reply.
            List<RetailItem> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // Unlike Get_ItemForLocation, the supplier fk has no default here and must be
            // supplied.
            qs.Add("fk_Contact", fk_Contact.ToString());
            qs.Add("activeOnly", activeOnly.ToString());
            qs.Add("ApiVer", ApiVersion);
            // For supplier 9 with defaults the path reads
            // "ItemForSupplier?fk_Contact=9&activeOnly=True&ApiVer=…".
            var path = $"api/app/Stock/ItemForSupplier?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored list without a request.
            if (cacheDuration == 0 || !CacheGet<List<RetailItem>>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into RetailItem objects.
                    output = JsonConvert.DeserializeObject<List<RetailItem>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored under this supplier's path.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh list.
            return output;
        }

        /// <summary>
        /// Query by transaction NUMBER.
        /// </summary>
        /// <param name="number">Transaction number of purchase, transfer or adjustment</param>
        public async Task<NumberQuery> Get_NumberQuery(int number)
        {
            // Timing start for the number lookup.
            DateTime dtStart = DateTime.Now;
            // Short cache, one entry per number.
            const int cacheDuration = 10; //10 seconds
            // Filled from cache or the reply.
            NumberQuery output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The number is sent as plain integer text; this method does not check its range.
            qs.Add("number", number.ToString());
            qs.Add("ApiVer", ApiVersion);
            // For number 1001 the path reads "NumberQuery?number=1001&ApiVer=…".
            var path = $"api/app/Stock/NumberQuery?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored result without a request.
            if (cacheDuration == 0 || !CacheGet<NumberQuery>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into one NumberQuery; a JSON null gives null.
                    output = JsonConvert.DeserializeObject<NumberQuery>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored under this number's path.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh result.
            return output;
        }

        /// <summary>
        /// Retrieve a list of items matching the supplied key.
        /// </summary>
        /// <param name="key">Item Code or Partial Item Code to match.</param>
        /// <param name="searchItemDesc">Search item descriptions instead of matching the code.</param>
        public async Task<List<RetailItem>> Get_ItemSearch(string key, bool searchItemDesc = false)
        {
            // Timing start for the item search.
            DateTime dtStart = DateTime.Now;
            // Short cache, one entry per key and search mode.
            const int cacheDuration = 10; //10 seconds
            // Filled from cache or the reply.
            List<RetailItem> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // A null key is sent as "key=", the same as an empty key.
            qs.Add("key", key ?? "");
            // "True" or "False" picks the search mode and also splits the cache key.
            qs.Add("searchItemDesc", searchItemDesc.ToString());
            qs.Add("ApiVer", ApiVersion);
            // For key "AB" the path reads "ItemSearch?key=AB&searchItemDesc=False&ApiVer=…".
            var path = $"api/app/Stock/ItemSearch?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored list without a request.
            if (cacheDuration == 0 || !CacheGet<List<RetailItem>>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into RetailItem objects.
                    output = JsonConvert.DeserializeObject<List<RetailItem>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored under this key and mode.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh list.
            return output;
        }

        /// <summary>
        /// Retrieve a list of stock items matching the supplied key at the supplied location fk.
        /// </summary>
        /// <param name="key">Item Code to match in location.</param>
        /// <param name="fk_Location">Stock Location fk to filter.</param>
        public async Task<List<StockItem>> Get_StockSearch(string key, int fk_Location)
        {
            // Timing start for the location stock search.
            DateTime dtStart = DateTime.Now;
            // Short cache, one entry per key and location.
            const int cacheDuration = 10; //10 seconds
            // Filled from cache or the reply.
            List<StockItem> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // Null and empty keys are both sent as "key=".
            qs.Add("key", key ?? "");
            // The location takes the place of searchItemDesc, so the query differs from
            // Get_ItemSearch.
            qs.Add("fk_Location", fk_Location.ToString());
            qs.Add("ApiVer", ApiVersion);
            // Same ItemSearch route as Get_ItemSearch, but "key=AB&fk_Location=3" and
            // "key=AB&searchItemDesc=False" are different strings, so the two methods never share
            // a cache entry.
            var path = $"api/app/Stock/ItemSearch?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored list without a request.
            if (cacheDuration == 0 || !CacheGet<List<StockItem>>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into StockItem objects, unlike Get_ItemSearch's RetailItem list.
                    output = JsonConvert.DeserializeObject<List<StockItem>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored under this key and location.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh list.
            return output;
        }

        /// <summary>
        /// Retrieve details about a retail item.
        /// </summary>
        /// <param name="fk_RetailItem">ID of item to query.</param>
        public async Task<RetailItem> Get_Item(int fk_RetailItem)
        {
            // Timing start for the single item fetch.
            DateTime dtStart = DateTime.Now;
            // Short cache, one entry per item.
            const int cacheDuration = 10; //10 seconds
            // Filled from cache or the reply.
            RetailItem output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The item key is named fk_RetailItem in the query.
            qs.Add("fk_RetailItem", fk_RetailItem.ToString());
            qs.Add("ApiVer", ApiVersion);
            // For item 15 the path reads "Item?fk_RetailItem=15&ApiVer=…".
            var path = $"api/app/Stock/Item?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored item without a request.
            if (cacheDuration == 0 || !CacheGet<RetailItem>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into one RetailItem; JSON null gives null.
                    output = JsonConvert.DeserializeObject<RetailItem>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored under this item's path.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh item.
            return output;
        }

        /// <summary>
        /// Supplied a purchase, transfer or adjustment fk, returns the month it falls into.
        /// </summary>
        /// <param name="fk_Purchase">Purchase fk to test.</param>
        /// <param name="fk_Transfer">Transfer fk to test.</param>
        /// <param name="fk_Adjustment">Adjustment fk to test.</param>
        public async Task<DateTime?> Get_FindMonth(int fk_Purchase, int fk_Transfer, int fk_Adjustment)
        {
            // Timing start for the month lookup.
            DateTime dtStart = DateTime.Now;
            // Short cache, one entry per combination of the three fks.
            const int cacheDuration = 10; //10 seconds
            // Nullable, so a JSON null reply can come back as no month at all.
            DateTime? output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // All three fks are always sent, including zeros, so for a purchase 4 lookup the query
            // reads "fk_Purchase=4&fk_Transfer=0&fk_Adjustment=0&ApiVer=…".
            qs.Add("fk_Purchase", fk_Purchase.ToString());
            qs.Add("fk_Transfer", fk_Transfer.ToString());
            qs.Add("fk_Adjustment", fk_Adjustment.ToString());
            qs.Add("ApiVer", ApiVersion);
            // The full path, including all three fks, is the cache key.
            var path = $"api/app/Stock/FindMonth?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored value without a request.
            if (cacheDuration == 0 || !CacheGet<DateTime?>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // A JSON date string becomes a DateTime, and null stays null.
                    output = JsonConvert.DeserializeObject<DateTime?>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored under this fk combination.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh value, possibly null.
            return output;
        }

        /// <summary>
        /// Retrieve all of the item categories by group.
        /// </summary>
        public async Task<List<string>> Get_Item_Groups()
        {
            // Timing start for the group list.
            DateTime dtStart = DateTime.Now;
            // Short cache shared by every caller, since there are no parameters.
            const int cacheDuration = 10; //10 seconds
            // Filled from cache or the reply.
            List<string> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // Only ApiVer in the query.
            qs.Add("ApiVer", ApiVersion);
            // The "/Groups" child of the Item route.
            var path = $"api/app/Stock/Item/Groups?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored list without a request.
            if (cacheDuration == 0 || !CacheGet<List<string>>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed as a plain list of strings.
                    output = JsonConvert.DeserializeObject<List<string>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored under the single shared path.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh list.
            return output;
        }

        /// <summary>
        /// Retrieve all of the item categories by sub-group.
        /// </summary>
        public async Task<List<string>> Get_Item_SubGroups()
        {
            // Timing start for the sub-group list.
            DateTime dtStart = DateTime.Now;
            // Short cache shared by every caller.
            const int cacheDuration = 10; //10 seconds
            // Filled from cache or the reply.
            List<string> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // Only ApiVer in the query.
            qs.Add("ApiVer", ApiVersion);
            // The "/SubGroups" child of the Item route; its path differs from the group list, so
            // the two are cached apart.
            var path = $"api/app/Stock/Item/SubGroups?{qs.ToString()}";
            // Logged before the cache decision.
            Log("API_GET " + path);
            // A hit returns the stored list without a request.
            if (cacheDuration == 0 || !CacheGet<List<string>>(path, out output))
            {
                // Only on a cache miss.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed as a plain list of strings.
                    output = JsonConvert.DeserializeObject<List<string>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Stored under its own path.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on a fresh fetch.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Nothing is cached on failure.
                    throw new NxApiException(error.Message);
                }
            };

            // Cached or fresh list.
            return output;
        }

        /// <summary>
        /// Get a PDF of a purchase or credit.
        /// </summary>
        /// <param name="fk_RetailPurchase">Purchase or Credit fk.</param>
        /// <param name="viewName">Optional Report Template name; otherwise, "default".</param>
        public async Task<string> Get_PurchaseCreditPdf_Base64(int fk_RetailPurchase, string viewName = "default")
        {
            // Timing start for the document fetch; the reply can be large, so tsRequest may
            // dominate.
            DateTime dtStart = DateTime.Now;
            // Documents are never cached, so each call produces a fresh one.
            const int cacheDuration = 0; //No caching...
            // Null only for a JSON null reply.
            string output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            qs.Add("fk_RetailPurchase", fk_RetailPurchase.ToString());
            // Omitting the argument sends "default", but passing null explicitly sends an empty
            // value instead.
            qs.Add("viewName", viewName ?? "");
            qs.Add("ApiVer", ApiVersion);
            // For purchase 42 with defaults the path reads
            // "PurchaseCreditPdf?fk_RetailPurchase=42&viewName=default&ApiVer=…".
            var path = $"api/app/Stock/PurchaseCreditPdf?{qs.ToString()}";
            // Logged before the request.
            Log("API_GET " + path);
            // Lookup skipped while caching is off.
            if (cacheDuration == 0 || !CacheGet<string>(path, out output))
            {
                // Transport errors escape from here.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // The whole reply is held in memory as one string.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The JSON string is unwrapped and returned as is; this method does not decode
                    // its content.
                    output = JsonConvert.DeserializeObject<string>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Never stores while the constant is 0.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on success, including the reply's length.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Only the message is passed on.
                    throw new NxApiException(error.Message);
                }
            };

            // The unwrapped string from the server.
            return output;
        }

        /// <summary>
        /// Get a PDF blank stocktake listing for input.
        /// </summary>
        /// <param name="fk_Location">Optional fk of location filter.</param>
        /// <param name="fk_Contact">Optional fk of supplier filter.</param>
        /// <param name="group">StockItem field to filter.</param>
        /// <param name="subGroup">StockItem field to filter.</param>
        /// <param name="showStock">Display current stock count (effectively giving a full stock take).</param>
        /// <param name="viewName">Optional Report Template name; otherwise, "default".</param>
        public async Task<string> Get_StockTakePdf_Base64(int fk_Location = 0, int fk_Contact = 0, string group = "", string subGroup = "", bool showStock = false, string viewName = "default")
        {
            // Timing start for the stocktake sheet.
            DateTime dtStart = DateTime.Now;
            // Never cached, so each call asks for a fresh sheet.
            const int cacheDuration = 0; //No caching...
            // Null only for a JSON null reply.
            string output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The defaults of 0 are sent as "0" rather than left out.
            qs.Add("fk_Location", fk_Location.ToString());
            qs.Add("fk_Contact", fk_Contact.ToString());
            // Null group and sub-group become empty values, as in Get_ItemForLocation.
            qs.Add("group", group ?? "");
            qs.Add("subGroup", subGroup ?? "");
            // Sent as "True" or "False".
            qs.Add("showStock", showStock.ToString());
            // An explicit null sends an empty value rather than "default".
            qs.Add("viewName", viewName ?? "");
            qs.Add("ApiVer", ApiVersion);
            // Seven pairs in all, ending with ApiVer, so the query grows with every filter value.
            var path = $"api/app/Stock/StockTakePdf?{qs.ToString()}";
            // Logged before the request.
            Log("API_GET " + path);
            // Lookup skipped while caching is off.
            if (cacheDuration == 0 || !CacheGet<string>(path, out output))
            {
                // Transport errors escape from here.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // The whole reply is held in memory as one string.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The JSON string is unwrapped and returned without decoding.
                    output = JsonConvert.DeserializeObject<string>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Never stores while the constant is 0.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on success.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Only the message is passed on.
                    throw new NxApiException(error.Message);
                }
            };

            // The unwrapped string from the server.
            return output;
        }


        /// <summary>
        /// Get a list of retail items as Label objects, matching the supplied POS Code(s) (CSV).
        /// </summary>
        /// <param name="pluCodesCSV">POS Codes, comma seperated.</param>
        public async Task<List<Label>> Get_StockLabels(string pluCodesCSV)
        {
            // Timing start for the label lookup.
            DateTime dtStart = DateTime.Now;
            // Labels are always fetched fresh.
            const int cacheDuration = 0; //disabled
            // Null only for a JSON null reply.
            List<Label> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            // The whole CSV travels as one value with its commas URL-encoded; this method does not
            // split or trim it, and null becomes an empty value.
            qs.Add("pluCodesCSV", pluCodesCSV ?? "");
            qs.Add("ApiVer", ApiVersion);
            // For codes "100,200" the path reads "StockLabels?pluCodesCSV=" followed by the
            // encoded list and the ApiVer pair.
            var path = $"api/app/Stock/StockLabels?{qs.ToString()}";
            // Logged before the request.
            Log("API_GET " + path);
            // Lookup skipped while caching is off.
            if (cacheDuration == 0 || !CacheGet<List<Label>>(path, out output))
            {
                // Transport errors escape from here.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - dtStart;
                // Read for both branches.
                var objectJson = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into Label objects; an empty array gives an empty list.
                    output = JsonConvert.DeserializeObject<List<Label>>(objectJson);
                    Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);

                    // Never stores while the constant is 0.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - dtStart;
                    // Logged on success.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, objectJson.Length);
                }
                else
                {
                    // Fixed message for any 404.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures decoded.
                    var error = JsonErrorMsg.Read(objectJson, response);
                    var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msgErr);
                    // Only the message is passed on.
                    throw new NxApiException(error.Message);
                }
            };

            // The parsed label list.
            return output;
        }

    }
}
