/*
 * Calls the server's Promotion endpoints and turns their JSON replies into business objects. Each
 * method puts its arguments and ApiVer into a URL-encoded query under _ApiRoot, sends the request
 * through the inherited HttpClient and deserializes the reply with Newtonsoft.Json. The two reads
 * keep results in the in-memory cache under the full relative path: 5 minutes for a single
 * promotion, 60 minutes for the list. Every write and calculation method runs CacheReset before
 * its request. The calculation methods send a Sale and return the Sale the server replies with.
 * Any failure status becomes an NxApiException.
 */
using static WelraRix.Server.Database.BusinessObjects.PromotionBO;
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
    /// Keeps no state of its own. The HttpClient, cache, logging and ApiVersion all come from
    /// _ApiBASE2.
    /// </summary>
    public class PromotionAPI : _ApiBASE2
    {
        /// <summary>
        /// Relative root joined to the HttpClient's BaseAddress for every request in this class.
        /// </summary>
        private const string _ApiRoot = "api/app/Promotion";
        /// <summary>
        /// Stores the caller's HttpClient in the inherited field. Its BaseAddress decides which
        /// server every call reaches.
        /// </summary>
        public PromotionAPI(HttpClient httpClient) { _httpClient = httpClient; }
        /// <summary>
        /// get Promotion by code or ID
        /// </summary>
        /// <param name="codeOrID"></param>
        public async Task<Promotion> Get(string codeOrID)
        {
            #region method_setup
            // Set before the path is built, so the logged timings include setup as well as the
            // request.
            var startDateTime = DateTime.Now;
            // 5 minutes here versus 60 for Get_List, so a promotion read here and the same
            // promotion inside a cached list can come from different server replies.
            int cacheDuration = 5; // cache for  Minutes; <=0 == no result caching;
            Promotion output = null;
            NameValueCollection args = HttpUtility.ParseQueryString(string.Empty);
            // Null becomes an empty value, so the request still carries codeOrID=. A code and a
            // numeric ID for the same promotion are cached under different keys.
            args.Add("codeOrID", codeOrID ?? "");
            args.Add("ApiVer", ApiVersion);
            // There is a '/' before '?', for example api/app/Promotion/?codeOrID=SUMMER plus
            // ApiVer, so the request targets the root of the Promotion route.
            string path = $"{_ApiRoot}/?{args.ToString()}";
            Log("API_GET " + path, null, GetType(), "Get");
            #endregion

            // A hit returns the cached Promotion without any request and without a LogApi entry.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // A JSON null reply gives a null Promotion, and that null is what gets cached
                    // and returned.
                    output = JsonConvert.DeserializeObject<Promotion>(json);
                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType(), "Get");
                    // store response (memCache)
                    if (cacheDuration > 0) { CacheAdd(path, cacheDuration, output); }
                    TimeSpan tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
                }
                else
                {
                    // A 404 is treated as a wrong server or client version, never as an unknown
                    // promotion.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    // Read receives the response as well as the body, so a reply without an error
                    // message still yields a Message for the exception.
                    JsonErrorMsg jsonErr = JsonErrorMsg.Read(json, response);
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErr.Message}";
                    LogCritical("API_ERROR: " + path, msg, GetType(), "Get");

                    throw new NxApiException(jsonErr.Message);
                }

            }

            return output;
        }
       
        /// <summary>
        /// Takes no arguments, so every caller shares one cache entry keyed on the List path plus
        /// ApiVer.
        /// </summary>
        public async Task<List<Promotion>> Get_List()
        {
            #region method_setup
            var startDateTime = DateTime.Now;
            // The longest lifetime in this class. A list cached here is served until it expires or
            // CacheReset runs.
            int cacheDuration = 60; // cache for  Minutes; <=0 == no result caching;
            List<Promotion> output = null;
            NameValueCollection args = HttpUtility.ParseQueryString(string.Empty);
            args.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/List?{args.ToString()}";
            Log("API_GET " + path, null, GetType(), "Get_List");
            #endregion

            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // The list returned on a later hit is the object stored by CacheAdd below.
                    output = JsonConvert.DeserializeObject<List<Promotion>>(json);
                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType(), "Get_List");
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
                    LogCritical("API_ERROR: " + path, msg, GetType(), "Get_List");

                    throw new NxApiException(jsonErr.Message);
                }

            }

            return output;
        }

        /// <summary>
        /// Both keys travel in the query, and the PUT has no body. Returns the JSON string the
        /// server replies with.
        /// </summary>
        public async Task<string> Put_ApplyTobooking(int fk_tourBooking, int fk_Promotion)
        {
            // Runs before the request, so the reset happens even if the server rejects the call.
            CacheReset();

            #region method_setup
            var startDateTime = DateTime.Now;
            NameValueCollection args = HttpUtility.ParseQueryString(string.Empty);
            args.Add("fk_tourBooking", fk_tourBooking.ToString());
            // Both ints go in as decimal strings, for example fk_tourBooking=10&fk_Promotion=3
            // ahead of ApiVer.
            args.Add("fk_Promotion", fk_Promotion.ToString());
            args.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/ApplyTobooking?{ args.ToString() }";
            Log("API_PUT " + path, null, GetType(), "Put_ApplyTobooking");
            #endregion

            // Null content sends the PUT without a request body.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var json = await response.Content.ReadAsStringAsync();

            string output;
            if (response.IsSuccessStatusCode)
            {
                // The reply is expected as a JSON string value, which Newtonsoft.Json unquotes. A
                // reply of "\"OK\"" yields OK.
                output = JsonConvert.DeserializeObject<string>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Put_ApplyTobooking");

                TimeSpan tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg jsonErr = JsonErrorMsg.Read(json, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErr.Message}";
                LogCritical("API_ERROR: " + path, msg, GetType(), "Put_ApplyTobooking");

                throw new NxApiException(jsonErr.Message);
            }

            return output;
        }

        #region  build 26.3
        /// <summary>
        /// Sends model as the PUT body with promoCode in the query, and returns the Sale the server
        /// writes back. That result is a newly deserialized object, not model itself.
        /// </summary>
        public async Task<Sale> Put_Calculate(Sale model, string promoCode)
        {
            // Reset before the request, as in the other methods that change data.
            CacheReset();

            #region method_setup
            var startDateTime = DateTime.Now;
            NameValueCollection args = HttpUtility.ParseQueryString(string.Empty);
            // A null promoCode is sent as an empty value, so the parameter is always present.
            args.Add("promoCode", promoCode ?? "");
            args.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/ApplyTobooking?{args.ToString()}";
            Log("API_PUT " + path, null, GetType(), "Put_Calculate");
            #endregion

            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var json = await response.Content.ReadAsStringAsync();

            // Left unassigned here. Every path that reaches the return sets it, because the
            // failure branch always throws.
            Sale output;
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<Sale>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Put_Calculate");

                TimeSpan tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg jsonErr = JsonErrorMsg.Read(json, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErr.Message}";
                LogCritical("API_ERROR: " + path, msg, GetType(), "Put_Calculate");

                throw new NxApiException(jsonErr.Message);
            }

            return output;
        }

        /// <summary>
        /// POSTs the Sale and returns the server's version of it. The caller's model is not updated
        /// in place, so the returned object must be used.
        /// </summary>
        public async Task<Sale> Calculate_BestPromotion(Sale model)
        {
            // Runs before the POST, so a failed call still resets the cache.
            CacheReset();

            #region method_setup
            var startDateTime = DateTime.Now;
            NameValueCollection args = HttpUtility.ParseQueryString(string.Empty);
            args.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/BestPromotion?{args.ToString()}";
            Log("API_POST " + path, null, GetType(), "Calculate_BestPromotion");
            #endregion

            // Not cached, since the reply depends on the whole Sale in the body.
            HttpResponseMessage response = await _httpClient.PostAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var json = await response.Content.ReadAsStringAsync();

            Sale output;
            if (response.IsSuccessStatusCode)
            {
                // The result is a new Sale built from the reply body.
                output = JsonConvert.DeserializeObject<Sale>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Calculate_BestPromotion");

                TimeSpan tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg jsonErr = JsonErrorMsg.Read(json, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErr.Message}";
                LogCritical("API_ERROR: " + path, msg, GetType(), "Calculate_BestPromotion");

                throw new NxApiException(jsonErr.Message);
            }

            return output;
        }

        /// <summary>
        /// Same request shape as Calculate_BestPromotion: POST a Sale and get a Sale back, but
        /// against the CheckPromotions route.
        /// </summary>
        public async Task<Sale> Method_CheckPromotions(Sale model)
        {
            // Called even though the request only posts a Sale, so every call here resets the
            // cache first.
            CacheReset();

            #region method_setup
            var startDateTime = DateTime.Now;
            NameValueCollection args = HttpUtility.ParseQueryString(string.Empty);
            args.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/CheckPromotions?{args.ToString()}";
            Log("API_POST " + path, null, GetType(), "Method_CheckPromotions");
            #endregion

            // The Sale is sent as the JSON body; the query carries only ApiVer.
            HttpResponseMessage response = await _httpClient.PostAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var json = await response.Content.ReadAsStringAsync();

            Sale output;
            if (response.IsSuccessStatusCode)
            {
                // The reply replaces nothing on model; callers read the returned Sale.
                output = JsonConvert.DeserializeObject<Sale>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType(), "Method_CheckPromotions");

                TimeSpan tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
            }
            else
            {
                // As in every method in this class, a 404 skips JsonErrorMsg.Read and throws the
                // fixed connection message.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg jsonErr = JsonErrorMsg.Read(json, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErr.Message}";
                LogCritical("API_ERROR: " + path, msg, GetType(), "Method_CheckPromotions");

                throw new NxApiException(jsonErr.Message);
            }

            return output;
        }
        #endregion
    }
}
