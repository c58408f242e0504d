using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Specialized;
using Newtonsoft.Json;
using System.Web;
using System.Collections.Generic;
using static WelraRix.Server.Database.BusinessObjects.RetailBO;


namespace WelraRix.InternalAPI {

    /// <summary>
    /// Ibis Retail API Calls
    /// </summary>
    public class RetailAPI : _ApiBASE2 {

        /// <summary>
        /// API Root (to be appended to BaseAddress)
        /// </summary>
        private const string _ApiRoot = "api/app/Retail";

        /// <summary>
        /// The HttpClient is supplied by the caller and held as is. Its BaseAddress, headers and
        /// timeout apply to every call made here.
        /// </summary>
        public RetailAPI(HttpClient httpClient) {
            this._httpClient = httpClient;
        }

        /// <summary>
        /// Returns the Retail Item with the given PLU (GP.Product) code.
        /// </summary>
        /// <param name="pluCode"></param>
        /// <returns></returns>
        public async Task<Item> Get_Item(int pluCode) {
            // Start time for both timing spans. It is taken before the cache lookup, but the spans
            // are only measured and logged when a request is actually made.
            DateTime startDateTime = DateTime.Now;
            // With zero here this method never reads or writes the cache, unlike the other item
            // and group lookups, which keep results for 60 seconds.
            int cacheDuration = 0; //Catch-all shouldn't be cached for any length of time
            Item output = null;
            // ParseQueryString("") is used rather than a new NameValueCollection because the
            // collection it returns URL-encodes names and values in ToString(). That keeps
            // characters such as '&', '=' or spaces in an argument from breaking the query string.
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            qs.Add("pluCode", pluCode.ToString());
            qs.Add("ApiVer", ApiVersion);
            // The cache key is this whole relative path, query string included, so every distinct
            // argument value and every ApiVer value gets its own cache entry. Get_Item and
            // Get_ItemsRetail call the same ItemsRetail endpoint, but the pluCode parameter keeps
            // their paths, and so their cached results, apart.
            string path = $"{_ApiRoot}/ItemsRetail?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_Item", 34);
            // A cacheDuration of zero short-circuits the test, so CacheGet is never consulted,
            // output stays null until the request fills it, and every call goes to the server.
            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                // GetAsync with no completion option buffers the whole body before it returns.
                // This span therefore covers sending the request and downloading the response, and
                // the string read below comes from that buffer.
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                // The body is read before the status is checked so that both branches can use it:
                // the success branch deserialises it into the result, and the failure branch reads
                // the server's error message from it.
                string responseString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode) {
                    output = JsonConvert.DeserializeObject<Item>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_Item", 43);
                    // Only a positive duration stores the result. The duration is passed to
                    // CacheAdd as a number (60, 30 or 5 in this class), so the entry's lifetime
                    // depends on how CacheAdd interprets it.
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    // tsCompleted runs from the same start as tsRequest. The difference between
                    // the two is the time spent deserialising, logging and caching.
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    // The full request address, with the status code as a number (for example
                    // "...returned error code 500: ..."), goes only to the critical log. The
                    // thrown exception carries just the server's message.
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int) response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_Item", 57);
                    // Callers get an NxApiException for server-reported failures. Network failures
                    // and timeouts from GetAsync are not caught here and reach the caller as
                    // HttpClient's own exceptions.
                    throw new NxApiException(errorMessage.Message);
                }
            }
            // On a cache hit this is the object CacheGet supplied, and no request, timing or
            // LogApi entry is made for the call.
            return output;
        }

        /// <summary>
        /// Returns the Retail Item with the given PK (ID)
        /// </summary>
        /// <param name="fk_RetailItem"></param>
        /// <returns></returns>
        public async Task<Item> Get_ItemByKey(int fk_RetailItem) {
            DateTime startDateTime = System.DateTime.Now;
            // Results are cached for 60 under the path, so repeat lookups of the same key within
            // that window do not reach the server.
            int cacheDuration = 60;
            Item output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            // The key is sent as its plain decimal string, so each distinct key value produces a
            // distinct path and cache entry.
            qs.Add("fk_RetailItem", fk_RetailItem.ToString());
            qs.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/ItemByKey?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_ItemByKey", 75);
            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string responseString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode) {
                    output = JsonConvert.DeserializeObject<Item>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_ItemByKey", 84);
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_ItemByKey", 98);
                    throw new NxApiException(errorMessage.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns the collection of Retail Items
        /// </summary>
        /// <returns></returns>
        public async Task<List<Item>> Get_ItemsRetail() {
            DateTime startDateTime = System.DateTime.Now;
            // Cached for 60 under a path that only varies with ApiVer, so all callers share one
            // cached list.
            int cacheDuration = 60;
            List<Item> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            qs.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/ItemsRetail?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_ItemsRetail", 115);
            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode) {
                    // The list is cached as deserialised. Callers that receive it from the cache
                    // within the window get what CacheAdd stored.
                    output = JsonConvert.DeserializeObject<List<Item>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_ItemsRetail", 124);
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_ItemsRetail", 138);
                    throw new NxApiException(errorMessage.Message);
                }
            }
            return output;
        }


        /// <summary>
        /// Returns the collection of Gift Voucher Items
        /// </summary>
        /// <returns></returns>
        public async Task<List<Item>> Get_ItemsGiftVoucher() {
            DateTime startDateTime = System.DateTime.Now;
            // Same pattern as Get_ItemsRetail against the ItemsGiftVoucher endpoint, also kept for
            // 60.
            int cacheDuration = 60;
            List<Item> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            qs.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/ItemsGiftVoucher?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_ItemsGiftVoucher", 155);
            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode) {
                    output = JsonConvert.DeserializeObject<List<Item>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_ItemsGiftVoucher", 164);
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_ItemsGiftVoucher", 178);
                    throw new NxApiException(errorMessage.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns the collection of Membership Items
        /// </summary>
        /// <returns></returns>
        public async Task<List<Item>> Get_ItemsMembership() {
            DateTime startDateTime = System.DateTime.Now;
            // Same pattern against the ItemsMembership endpoint, kept for 60.
            int cacheDuration = 60;
            List<Item> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            qs.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/ItemsMembership?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_ItemsMembership", 195);

            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode) {
                    output = JsonConvert.DeserializeObject<List<Item>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_ItemsMembership", 204);
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_ItemsMembership", 218);
                    throw new NxApiException(errorMessage.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns the collection of Admission Items
        /// </summary>
        /// <returns></returns>
        public async Task<List<Item>> Get_ItemsAdmission() {
            DateTime startDateTime = System.DateTime.Now;
            // Same pattern against the ItemsAdmission endpoint, kept for 60.
            int cacheDuration = 60;
            List<Item> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            qs.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/ItemsAdmission?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_ItemsAdmission", 235);

            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode) {
                    output = JsonConvert.DeserializeObject<List<Item>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_ItemsAdmission", 244);
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_ItemsAdmission", 258);
                    throw new NxApiException(errorMessage.Message);
                }
            }
            return output;
        }


        /// <summary>
        /// Returns the collection of Retail Groups
        /// </summary>
        /// <returns></returns>
        public async Task<List<Group>> Get_GroupsRetail(string businessUnitCode = "") {
            DateTime startDateTime = System.DateTime.Now;
            int cacheDuration = 60;
            List<Group> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            // Null is turned into an empty string, so a null and an omitted businessUnitCode build
            // the same path and share one cache entry. The parameter is always sent, even when it
            // is empty.
            qs.Add("businessUnitCode", businessUnitCode ?? "");
            qs.Add("ApiVer", ApiVersion);
            // Each businessUnitCode value gets its own path and its own 60-window cache entry.
            string path = $"{_ApiRoot}/GroupsRetail?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_GroupsRetail", 276);

            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode) {
                    output = JsonConvert.DeserializeObject<List<Group>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_GroupsRetail", 285);
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_GroupsRetail", 299);
                    throw new NxApiException(errorMessage.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns the collection of Gift Voucher Groups
        /// </summary>
        /// <returns></returns>
        public async Task<List<Group>> Get_GroupsGiftVoucher(string businessUnitCode = "") {
            DateTime startDateTime = System.DateTime.Now;
            int cacheDuration = 60;
            List<Group> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            // Same null handling as Get_GroupsRetail, so null and "" share one cache entry for the
            // gift voucher groups.
            qs.Add("businessUnitCode", businessUnitCode ?? "");
            qs.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/GroupsGiftVoucher?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_GroupsGiftVoucher", 317);

            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode) {
                    output = JsonConvert.DeserializeObject<List<Group>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_GroupsGiftVoucher", 326);
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_GroupsGiftVoucher", 340);
                    throw new NxApiException(errorMessage.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns the collection of Membership Groups
        /// </summary>
        /// <returns></returns>
        public async Task<List<Group>> Get_GroupsMembership(string businessUnitCode = "") {
            DateTime startDateTime = System.DateTime.Now;
            int cacheDuration = 60;
            List<Group> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            // Same null handling for the membership groups, so null and "" share one cache entry.
            qs.Add("businessUnitCode", businessUnitCode ?? "");
            qs.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/GroupsMembership?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_GroupsMembership", 358);

            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode) {
                    output = JsonConvert.DeserializeObject<List<Group>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_GroupsMembership", 367);
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_GroupsMembership", 381);
                    throw new NxApiException(errorMessage.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns the collection of Admission Groups
        /// </summary>
        /// <returns></returns>
        public async Task<List<Group>> Get_GroupsAdmission(string businessUnitCode = "") {
            DateTime startDateTime = System.DateTime.Now;
            int cacheDuration = 60;
            List<Group> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            // Same null handling for the admission groups, so null and "" share one cache entry.
            qs.Add("businessUnitCode", businessUnitCode ?? "");
            qs.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/GroupsAdmission?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_GroupsAdmission", 399);

            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode) {
                    output = JsonConvert.DeserializeObject<List<Group>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_GroupsAdmission", 408);
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_GroupsAdmission", 422);
                    throw new NxApiException(errorMessage.Message);
                }
            }
            return output;
        }


        /// <summary>
        /// Looks up one gift voucher by its reference. This lookup has the shortest cache lifetime
        /// in the class, 5, so a repeated lookup of the same reference only sees a cached result
        /// inside that short window.
        /// </summary>
        public async Task<VoucherInfo> Get_GiftVoucherInfo(string voucherRef) {
            DateTime startDateTime = System.DateTime.Now;
            int cacheDuration = 5;
            VoucherInfo output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            // A null reference is sent as an empty value rather than omitting the parameter, so
            // the server decides how an empty reference is answered.
            qs.Add("voucherRef", voucherRef ?? "");
            qs.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/GiftVoucherInfo?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_GiftVoucherInfo", 440);

            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode) {
                    // The voucher details are cached for 5 under a path that includes the encoded
                    // reference. References that differ only in letter case or surrounding spaces
                    // get separate entries.
                    output = JsonConvert.DeserializeObject<VoucherInfo>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_GiftVoucherInfo", 449);
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_GiftVoucherInfo", 463);
                    throw new NxApiException(errorMessage.Message);
                }
            }
            return output;
        }


        /// <summary>
        /// Returns events from startDate onwards, capped by maxRecords, with both values part of
        /// the cache key. The cache lifetime here is 30.
        /// </summary>
        public async Task<List<Event>> Get_Events(DateTime startDate, int maxRecords = 100) {
            DateTime startDateTime = System.DateTime.Now;
            int cacheDuration = 30;
            List<Event> output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            // The date goes through FormatIsoDate, so the cache key changes whenever the formatted
            // value changes. Callers that pass a value formatting differently on each call will
            // never hit the cache.
            qs.Add("startDate", FormatIsoDate(startDate));
            // maxRecords is sent as given, with no range check here. Zero or negative values are
            // left for the server to handle, and each value caches separately.
            qs.Add("maxRecords", maxRecords.ToString());
            qs.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/Events?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_Events", 482);

            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode) {
                    output = JsonConvert.DeserializeObject<List<Event>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_Events", 491);
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_Events", 505);
                    throw new NxApiException(errorMessage.Message);
                }
            }
            return output;
        }


        /// <summary>
        /// Returns a single event by key, cached for 30 like the event list. An event fetched here
        /// and the same event inside a cached Get_Events list are held in separate entries, so each
        /// can expire at a different time.
        /// </summary>
        public async Task<Event> Get_Event(int fk_Event) {
            DateTime startDateTime = System.DateTime.Now;
            int cacheDuration = 30;
            Event output = null;
            NameValueCollection qs = HttpUtility.ParseQueryString("");
            // The key is sent as its decimal string, one cache entry per event key.
            qs.Add("fk_Event", fk_Event.ToString());
            qs.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/Event?{qs.ToString()}";
            Log($"API_GET " + path, null, this.GetType(), "Get_Event", 523);

            if (cacheDuration == 0 || !CacheGet(path, out output)) {
                //Get the collection of DTOs/POCOs and the time elapsed
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode) {
                    // A success body that is the JSON literal null deserialises to a null Event,
                    // and that null is what this method returns.
                    output = JsonConvert.DeserializeObject<Event>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), "Get_Event", 532);
                    if (cacheDuration > 0) {
                        CacheAdd(path, cacheDuration, output);
                    }
                    TimeSpan tsCompleted = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleted, path.Length, responseString.Length);
                } else {
                    //Check the response code for a 404
                    if (response.StatusCode == HttpStatusCode.NotFound) {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    /* JSON deserialise the error message and output as a Alert Message (message arrives with some legacy 
                     * title fluff that will eventually be cleaned out */
                    var errorMessage = JsonErrorMsg.Read(responseString, response);
                    string msg = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, errorMessage.Message);
                    LogCritical("API_ERROR: " + path, msg, this.GetType(), "Get_Event", 546);
                    throw new NxApiException(errorMessage.Message);
                }
            }
            return output;
        }

    }
}
