/*
 * Wraps the server's ProductSetup endpoints for the client. Each public method builds a relative
 * URL under _ApiRoot, with its arguments plus ApiVer in a URL-encoded query. It sends the request
 * through the HttpClient held by _ApiBASE2 and turns the JSON reply into a business object with
 * Newtonsoft.Json. The GET methods first try the in-memory cache, keyed on the full relative URL,
 * and store a fresh result for 30 minutes. The PUT methods call CacheReset before sending
 * anything. Every failure status ends in NxApiException: a 404 gets a fixed message, and any other
 * status gets the message read from the error body after a critical log entry.
 */
using static WelraRix.Server.Database.BusinessObjects.ProductSetupBO;
using static WelraRix.Server.Database.BusinessObjects.SettingsBO;
using WelraRix.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Keeps no state of its own. Each call works only through the inherited HttpClient, cache,
    /// logging and ApiVersion from _ApiBASE2.
    /// </summary>
    public class ProductSetupAPI : _ApiBASE2
    {
        /// <summary>
        /// Relative, with no leading slash, so each path resolves against the HttpClient's
        /// BaseAddress. The error messages below join BaseAddress and path directly.
        /// </summary>
        private const string _ApiRoot = "api/app/ProductSetup";
        /// <summary>
        /// The caller supplies the HttpClient and its BaseAddress. It is stored in the inherited
        /// field that every request in this class uses.
        /// </summary>
        public ProductSetupAPI(HttpClient httpClient) { _httpClient = httpClient; }

        /// <summary>
        /// list of price season options (PriceSeason & PriceCode)
        /// </summary>
        /// <param name="priceSeasonID">priceSeason/fkPriceSeason</param>
        public async Task<List<Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption>> Get_PriceSeasonOptionForSeasons(int priceSeasonID)
        {
            #region method_setup
            // Taken before logging and path building, so tsRequest and tsTotal below include that
            // setup time as well as the network round trip.
            var startDateTime = DateTime.Now;
            // Only exactly 0 skips the cache lookup in the test below. A positive value is the
            // lifetime in minutes handed to CacheAdd.
            int cacheDuration = 30; // cache for Minutes; <=0 == no result caching
            List<Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption> output = null;
            // ParseQueryString on an empty string gives a collection whose ToString URL-encodes
            // each name and value and joins the pairs with '&'. For example, it gives
            // priceSeasonID=7 followed by &ApiVer and the version.
            NameValueCollection args = HttpUtility.ParseQueryString(string.Empty);
            args.Add("priceSeasonID", priceSeasonID.ToString());
            args.Add("ApiVer", ApiVersion);
            // The whole path, query included, is the cache key, so each priceSeasonID and each
            // ApiVersion gets its own cache entry.
            string path = $"{_ApiRoot}/PriceSeasonOptionForSeasons?{args.ToString()}";
            Log("API_GET " + path, null, GetType(), "Get_PriceSeasonOptionForSeasons");
            #endregion

            // On a cache hit, CacheGet fills output and the method returns it with no request and
            // no LogApi entry. Only the API_GET line above is written.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // GetAsync buffers the whole response body by default, so tsRequest covers the
                // download as well as the wait for the server.
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption>>(json);
                    // The log line measures json.Length in characters of the decoded string, which
                    // is then reported as bytes.
                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType(), "Get_PriceSeasonOptionForSeasons");

                    // store response (memCache)
                    if (cacheDuration > 0) { CacheAdd(path, cacheDuration, output); }
                    // tsTotal adds deserialization, logging and caching on top of tsRequest.
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
                }
                else
                {
                    // A 404 is reported as a client/server mismatch, not as a missing record, and
                    // its body is not read for an error message.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    // Any other failure status is expected to carry a JsonErrorMsg body. Only its
                    // Message (or the status code, where the body has none) reaches the caller;
                    // the status code and full URL go to the critical log.
                    JsonErrorMsg jsonErr = JsonErrorMsg.Read(json, response);
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErr.Message}";
                    LogCritical("API_ERROR: " + path, msg, GetType(), "Get_PriceSeasonOptionForSeasons");

                    throw new NxApiException(jsonErr.Message);
                }

            }

            return output;
        }

        /// <summary>
        /// List of price option (PriceSeason & PriceCode)
        /// </summary>
        public async Task<List<Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption>> Get_PriceSeasonOptionForCodes(string gkPriceCodesCSV)
        {
            #region method_setup
            var startDateTime = DateTime.Now;
            int cacheDuration = 30; // cache for Minutes; <=0 == no result caching
            List<Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption> output = null;
            NameValueCollection args = HttpUtility.ParseQueryString(string.Empty);
            // A null CSV is sent as an empty value rather than left out, so the server always
            // receives the parameter. Commas are URL-encoded, so "12,15" becomes
            // gkPriceCodesCSV=12%2c15.
            args.Add("gkPriceCodesCSV", gkPriceCodesCSV ?? "");
            args.Add("ApiVer", ApiVersion);
            // Same relative path as Put_PriceSeasonOptionForCodes. This GET carries the codes in
            // the query, while the PUT sends a list in the body.
            string path = $"{_ApiRoot}/PriceSeasonOptionForCodes?{args.ToString()}";
            Log("API_GET " + path, null, GetType(), "Get_PriceSeasonOptionForCodes");
            #endregion

            // The key keeps the CSV exactly as passed, so "12,15" and "15,12" are fetched and
            // cached separately.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // The cached value is whatever this deserialization yields, including null if
                    // the server replies with a JSON null.
                    output = JsonConvert.DeserializeObject<List<Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption>>(json);
                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType(), "Get_PriceSeasonOptionForCodes");

                    // store response (memCache)
                    if (cacheDuration > 0) { CacheAdd(path, cacheDuration, output); }
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    JsonErrorMsg jsonErr = JsonErrorMsg.Read(json, response);
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErr.Message}";
                    LogCritical("API_ERROR: " + path, msg, GetType(), "Get_PriceSeasonOptionForCodes");

                    throw new NxApiException(jsonErr.Message);
                }

            }

            return output;
        }

        /// <summary>
        /// Sends the whole list as the JSON body of a PUT, with only ApiVer in the query, and
        /// returns the integer the server replies with. The result is never cached.
        /// </summary>
        public async Task<int> Put_PriceSeasonOptionForCodes(List<Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption> model)
        {
            // Runs before the request is built, so the reset happens even when the PUT later fails
            // or throws.
            CacheReset();

            #region method_setup
            var startDateTime = DateTime.Now;
            int output = 0;
            NameValueCollection args = HttpUtility.ParseQueryString(string.Empty);
            args.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/PriceSeasonOptionForCodes?{ args.ToString() }";
            Log("API_PUT " + path, null, GetType(), "Put_PriceSeasonOptionForCodes");
            #endregion

            // Every call goes to the server, because nothing here reads or writes the cache.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The reply body is read as a bare JSON integer. On a failure status this line is
                // never reached, because the else branch always throws.
                output = JsonConvert.DeserializeObject<int>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Put_PriceSeasonOptionForCodes");

                TimeSpan tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg jsonErr = JsonErrorMsg.Read(json, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErr.Message}";
                LogCritical("API_ERROR: " + path, msg, GetType(), "Put_PriceSeasonOptionForCodes");

                throw new NxApiException(jsonErr.Message);
            }

            return output;
        }

        /// <summary>
        /// Fetches one Setup by pk and caches it for 30 minutes under a key that contains that pk.
        /// </summary>
        public async Task<Server.Database.BusinessObjects.ProductSetupBO.Setup> Get_Setup(int pk)
        {
            #region method_setup
            var startDateTime = DateTime.Now;
            int cacheDuration = 30; // cache for Minutes; <=0 == no result caching
            Server.Database.BusinessObjects.ProductSetupBO.Setup output = null;
            NameValueCollection args = HttpUtility.ParseQueryString(string.Empty);
            // pk goes into the query as a decimal string, so different keys never share a cache
            // entry.
            args.Add("pk", pk.ToString());
            args.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/Setup?{args.ToString()}";
            Log("API_GET " + path, null, GetType(), "Get_Setup");
            #endregion

            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // The Setup returned on a cache hit is the object CacheAdd stored here.
                    output = JsonConvert.DeserializeObject<Server.Database.BusinessObjects.ProductSetupBO.Setup>(json);
                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType(), "Get_Setup");

                    // store response (memCache)
                    if (cacheDuration > 0) { CacheAdd(path, cacheDuration, output); }
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
                }
                else
                {
                    // Same handling as the other methods: a 404 never reaches JsonErrorMsg.Read.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    JsonErrorMsg jsonErr = JsonErrorMsg.Read(json, response);
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErr.Message}";
                    LogCritical("API_ERROR: " + path, msg, GetType(), "Get_Setup");

                    throw new NxApiException(jsonErr.Message);
                }

            }

            return output;
        }

        /// <summary>
        /// Sends obj as the PUT body to the Setup path that Get_Setup reads, without pk in the
        /// query. Returns the integer in the reply.
        /// </summary>
        public async Task<int> Put_Setup(Server.Database.BusinessObjects.ProductSetupBO.Setup obj)
        {
            // Called first, so the reset takes effect whether or not the server accepts the
            // update.
            CacheReset();

            #region method_setup
            var startDateTime = DateTime.Now;
            int output = 0;
            NameValueCollection args = HttpUtility.ParseQueryString(string.Empty);
            args.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/Setup?{ args.ToString() }";
            Log("API_PUT " + path, null, GetType(), "Put_Setup");
            #endregion

            // The Setup travels only in the body; the query carries nothing but ApiVer.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, obj);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The reply must be a JSON integer for this to succeed.
                output = JsonConvert.DeserializeObject<int>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Put_Setup");

                TimeSpan tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg jsonErr = JsonErrorMsg.Read(json, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErr.Message}";
                LogCritical("API_ERROR: " + path, msg, GetType(), "Put_Setup");

                throw new NxApiException(jsonErr.Message);
            }

            return output;
        }

    }
}
