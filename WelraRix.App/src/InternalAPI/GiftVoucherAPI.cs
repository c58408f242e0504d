/*
 * Sends gift voucher requests to a server through a caller-supplied HttpClient and turns the JSON
 * replies into vouchers, search lists, strings or an integer. Each method builds a URL-encoded
 * query ending in ApiVer, appends it to a route under the api/app/GiftVoucher root, logs the path,
 * awaits the reply and its full body, then either deserializes the body with Json.NET or raises
 * NxApiException. Only the two single-voucher lookups read and fill the inherited cache, keyed by
 * the full path; the searches and the PDF fetch always go to the server. The PUT and both POSTs
 * call CacheReset before sending anything.
 */
using System;
using System.Net.Http;
using System.Net;
using System.Web;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WelraRix.Server.Database.BusinessObjects;
using WelraRix.Utility;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Every method repeats the same fixed sequence of query building, optional cache lookup,
    /// request, timing, logging and error mapping, so a change to that sequence has to be made in
    /// all eight methods.
    /// </summary>
    public class GiftVoucherAPI : _ApiBASE2
    {

        #region Locals

        /// <summary>
        /// Has no leading slash, so every path is relative and is resolved against the HttpClient's
        /// BaseAddress; under standard Uri rules, a BaseAddress without a trailing slash has its
        /// last segment replaced rather than extended.
        /// </summary>
        const string _ApiRoot = "api/app/GiftVoucher";

        /// <summary>
        /// The client is stored, not created, so its lifetime, headers and BaseAddress belong to
        /// the caller; the relative paths built below need that BaseAddress set before the first
        /// request.
        /// </summary>
        public GiftVoucherAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        #endregion

        #region Api Methods

        

        /// <summary>
        /// GET: api/app/GiftVoucher/?fk_Giftvoucher={fk_Giftvoucher}&voucherRef={voucherRef}
        /// </summary>
        public async Task<GiftVoucherBO.Voucher> Get(int fk_Giftvoucher = 0, string voucherRef = "")
        { 
            // Start time for two timings: tsRequest is taken as soon as GetAsync returns, before
            // the body string is read, and ts after deserialization and caching, so ts is never
            // shorter than tsRequest.
            DateTime startDateTime = DateTime.Now;
            // A non-zero value enables both the cache lookup and the CacheAdd call below; the
            // number is passed to CacheAdd unchanged, and its unit is decided there.
            int cacheDuration = 2;
            GiftVoucherBO.Voucher output = null;
            // ParseQueryString on an empty string yields an empty collection whose ToString emits
            // URL-encoded key=value pairs joined by &, in the order they were added.
            NameValueCollection queryString = HttpUtility.ParseQueryString(string.Empty);
			queryString.Add("fk_Giftvoucher", fk_Giftvoucher.ToString());
			// A null reference is sent as an empty value, so the parameter name is still present;
			// with both defaults the query begins fk_Giftvoucher=0&voucherRef=&ApiVer=.
			queryString.Add("voucherRef", voucherRef ?? "");
			
            queryString.Add("ApiVer", ApiVersion);
            // The full path, ApiVer included, is both the request URI and the cache key, so Get(5)
            // and Get(0, "A1") are cached separately, and an entry made under one ApiVersion is
            // never read under another.
            string path = _ApiRoot + "/?" + queryString.ToString();
            Log($"API_GET {path}");
			
            // With cacheDuration at zero the || short-circuits and CacheGet is never called;
            // otherwise a hit fills output through the out parameter and skips the whole request
            // block, so a hit writes no LogApi entry.
            if (cacheDuration == 0 || !CacheGet(path, out output))
			{

                // Network failures or cancellation raised by GetAsync are not caught here, so they
                // reach the caller unchanged and bypass LogCritical.
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                // The body is read before the status is tested because both branches need it: the
                // success path deserializes it and the failure path passes it to
                // JsonErrorMsg.Read.
                var contentString = await response.Content.ReadAsStringAsync();
                // Any 2xx status counts as success; a literal null body deserializes to a null
                // voucher, which is still passed to CacheAdd and returned.
                if (response.IsSuccessStatusCode)
                {
                    // BODY
                    output = JsonConvert.DeserializeObject<GiftVoucherBO.Voucher>(contentString);

                    // Cache if appropriate
                    Log($"API {contentString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");
					// Reached only on success, so an error response is never cached and the next
					// call with the same path goes back to the server.
					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

                    // API LOG ENTRY
                    
                    TimeSpan ts = DateTime.Now - startDateTime;
                    // Receives both durations, the path length and the body length; the body
                    // length is counted in characters of the decoded string, not in bytes on the
                    // wire.
                    LogApi(response, path, tsRequest, ts, path.Length, contentString.Length);
                }
                else
                {

                    // A 404 is tested before the body is parsed, so anything the server put in a
                    // 404 body is discarded and no critical log entry is written for it.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Backstop message for when the code doesn't match up to the database.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    // Non-Success
                    JsonErrorMsg jErr = JsonErrorMsg.Read(contentString, response);
                    // The message includes the base address and the full query for the critical
                    // log, but only the server's message text (or the status code when the body
                    // has none) is thrown to the caller.
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jErr.Message}";
                    LogCritical($"API_ERROR: {path}", msg);
                    throw new NxApiException(jErr.Message);

                }
            }

            // Reached after a cache hit or a successful call, because every failure has already
            // thrown; a null here can only come from what CacheGet supplied or from a null JSON
            // body.
            return output;

        }																											
            
			
        
        /// <summary>
        /// GET: api/app/GiftVoucher/ForPosTransItem?fk_PosTransItem={fk_PosTransItem}
        /// </summary>
        public async Task<GiftVoucherBO.Voucher> Get_ForPosTransItem(int fk_PosTransItem)
        { 
            DateTime startDateTime = DateTime.Now;
            // Uses the same cache setting as Get but is keyed on the ForPosTransItem route, so a
            // voucher fetched by POS transaction item and the same voucher fetched by id occupy
            // separate entries.
            int cacheDuration = 2;
            GiftVoucherBO.Voucher output = null;
            NameValueCollection queryString = HttpUtility.ParseQueryString(string.Empty);
			queryString.Add("fk_PosTransItem", fk_PosTransItem.ToString());
			
            queryString.Add("ApiVer", ApiVersion);
            // Adds a ForPosTransItem segment before the query, giving for example
            // api/app/GiftVoucher/ForPosTransItem?fk_PosTransItem=7&ApiVer= followed by the
            // version.
            string path = _ApiRoot + "/ForPosTransItem?" + queryString.ToString();
            Log($"API_GET {path}");
			
            if (cacheDuration == 0 || !CacheGet(path, out output))
			{

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var contentString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // BODY
                    output = JsonConvert.DeserializeObject<GiftVoucherBO.Voucher>(contentString);

                    // Cache if appropriate
                    Log($"API {contentString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");
					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

                    // API LOG ENTRY
                    
                    TimeSpan ts = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, ts, path.Length, contentString.Length);
                }
                else
                {

                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Backstop message for when the code doesn't match up to the database.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    // Non-Success
                    JsonErrorMsg jErr = JsonErrorMsg.Read(contentString, response);
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jErr.Message}";
                    LogCritical($"API_ERROR: {path}", msg);
                    throw new NxApiException(jErr.Message);

                }
            }

            return output;

        }																											
            
			
        
        /// <summary>
        /// PUT: api/app/GiftVoucher/
        /// </summary>
        /// <remarks>ACCEPTS A SINGLE OBJECT</remarks>
        public async Task<int> Put(GiftVoucherBO.Voucher model)
        {
			// Runs before anything is sent, so it takes effect even when the PUT fails or throws;
			// the two single-voucher lookups are the only methods in this class that read the
			// cache.
			CacheReset();
			
            DateTime startDateTime = DateTime.Now;
            // Only a starting value: every path below either overwrites it from the body or
            // throws.
            int output = 0;
			
            NameValueCollection queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("ApiVer", ApiVersion);
            string path = _ApiRoot + "/?" + queryString.ToString();
            Log($"API_PUT {path}");
			
            // The model is serialized by the PutAsJsonAsync extension rather than by JsonConvert,
            // so its property naming follows that serializer's settings, while the reply is parsed
            // with Json.NET.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var contentString = await response.Content.ReadAsStringAsync();
            // A successful reply body must be a bare JSON integer, for example a body of 42
            // returns 42; any other body makes Json.NET throw.
            if (response.IsSuccessStatusCode)
            {
                // BODY
                output = JsonConvert.DeserializeObject<int>(contentString);
                // This log line has no MemCache suffix because the write methods never call
                // CacheAdd.
                Log($"API {contentString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                // API LOG ENTRY
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, ts, path.Length, contentString.Length);
            }
            else
            {

                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    // Backstop message for when the code doesn't match up to the database.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                // Non-Success
                JsonErrorMsg jErr = JsonErrorMsg.Read(contentString, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jErr.Message}";
                LogCritical($"API_ERROR: {path}", msg);
                throw new NxApiException(jErr.Message);

            }

            return output;

        }
			
			
        
        /// <summary>
        /// GET: api/app/GiftVoucher/VoucherSearch?txt={txt}
        /// </summary>
        public async Task<List<GiftVoucherBO.Search>> Get_VoucherSearch(string txt)
        { 
            DateTime startDateTime = DateTime.Now;
            // Zero disables both cache calls, so every search, even a repeat of the same text,
            // goes to the server.
            int cacheDuration = 0;
            List<GiftVoucherBO.Search> output = null;
            NameValueCollection queryString = HttpUtility.ParseQueryString(string.Empty);
			// The collection URL-encodes the value, so search text cannot split the query; for
			// example "a&b" is sent as txt=a%26b and a space becomes +.
			queryString.Add("txt", txt ?? "");
			
            queryString.Add("ApiVer", ApiVersion);
            string path = _ApiRoot + "/VoucherSearch?" + queryString.ToString();
            Log($"API_GET {path}");
			
            // Because cacheDuration is zero this condition is always true, so output starts null
            // and is set only by deserialization.
            if (cacheDuration == 0 || !CacheGet(path, out output))
			{

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var contentString = await response.Content.ReadAsStringAsync();
                // An empty JSON array gives an empty list and a null body gives a null list, so
                // callers can receive either.
                if (response.IsSuccessStatusCode)
                {
                    // BODY
                    output = JsonConvert.DeserializeObject<List<GiftVoucherBO.Search>>(contentString);

                    // Cache if appropriate
                    Log($"API {contentString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");
					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

                    // API LOG ENTRY
                    
                    TimeSpan ts = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, ts, path.Length, contentString.Length);
                }
                else
                {

                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Backstop message for when the code doesn't match up to the database.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    // Non-Success
                    JsonErrorMsg jErr = JsonErrorMsg.Read(contentString, response);
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jErr.Message}";
                    LogCritical($"API_ERROR: {path}", msg);
                    throw new NxApiException(jErr.Message);

                }
            }

            return output;

        }
						
            
			
        
        /// <summary>
        /// GET: api/app/GiftVoucher/Search?purchaserSearch={purchaserSearch}&recipientSearch={recipientSearch}&searchClosed={searchClosed}
        /// </summary>
        public async Task<List<GiftVoucherBO.Search>> Get_Search(string purchaserSearch, string recipientSearch, bool searchClosed = false)
        { 
            DateTime startDateTime = DateTime.Now;
            // Not cached, like Get_VoucherSearch, so a search with searchClosed true can never be
            // answered from an earlier result for false.
            int cacheDuration = 0;
            List<GiftVoucherBO.Search> output = null;
            NameValueCollection queryString = HttpUtility.ParseQueryString(string.Empty);
			// Both search strings are sent even when null, as empty values; for example ("abc",
			// null) sends purchaserSearch=abc&recipientSearch=.
			queryString.Add("purchaserSearch", purchaserSearch ?? "");
			queryString.Add("recipientSearch", recipientSearch ?? "");
			// bool.ToString gives True or False with a capital first letter, so the default sends
			// searchClosed=False.
			queryString.Add("searchClosed", searchClosed.ToString());
			
            queryString.Add("ApiVer", ApiVersion);
            string path = _ApiRoot + "/Search?" + queryString.ToString();
            Log($"API_GET {path}");
			
            if (cacheDuration == 0 || !CacheGet(path, out output))
			{

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var contentString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // BODY
                    output = JsonConvert.DeserializeObject<List<GiftVoucherBO.Search>>(contentString);

                    // Cache if appropriate
                    Log($"API {contentString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");
					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

                    // API LOG ENTRY
                    
                    TimeSpan ts = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, ts, path.Length, contentString.Length);
                }
                else
                {

                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Backstop message for when the code doesn't match up to the database.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    // Non-Success
                    JsonErrorMsg jErr = JsonErrorMsg.Read(contentString, response);
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jErr.Message}";
                    LogCritical($"API_ERROR: {path}", msg);
                    throw new NxApiException(jErr.Message);

                }
            }

            return output;

        }
								
            
			
        
        /// <summary>
        /// GET: api/app/GiftVoucher/Pdf?fk_GiftVoucher={fk_GiftVoucher}&viewName={viewName}&fromPOS={fromPOS}
        /// </summary>
        public async Task<string> Get_Pdf_Base64(int fk_GiftVoucher, string viewName = "", bool fromPOS = false)
        { 
            DateTime startDateTime = DateTime.Now;
            // Not cached, so each call downloads the full document payload again.
            int cacheDuration = 0;
            string output = null;
            NameValueCollection queryString = HttpUtility.ParseQueryString(string.Empty);
			queryString.Add("fk_GiftVoucher", fk_GiftVoucher.ToString());
			queryString.Add("viewName", viewName ?? "");
			// A null viewName is sent as empty and fromPOS as True or False, for example
			// fk_GiftVoucher=12&viewName=&fromPOS=False before ApiVer.
			queryString.Add("fromPOS", fromPOS.ToString());
			
            queryString.Add("ApiVer", ApiVersion);
            string path = _ApiRoot + "/Pdf?" + queryString.ToString();
            Log($"API_GET {path}");
			
            if (cacheDuration == 0 || !CacheGet(path, out output))
			{

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                var contentString = await response.Content.ReadAsStringAsync();
                // The body is a JSON string literal, so DeserializeObject<string> removes the
                // surrounding quotes and escapes and returns the text itself, which the method
                // name presents as Base64.
                if (response.IsSuccessStatusCode)
                {
                    // BODY
                    output = JsonConvert.DeserializeObject<string>(contentString);

                    // Cache if appropriate
                    Log($"API {contentString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");
					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

                    // API LOG ENTRY
                    
                    TimeSpan ts = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, ts, path.Length, contentString.Length);
                }
                else
                {

                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Backstop message for when the code doesn't match up to the database.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }

                    // Non-Success
                    JsonErrorMsg jErr = JsonErrorMsg.Read(contentString, response);
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jErr.Message}";
                    LogCritical($"API_ERROR: {path}", msg);
                    throw new NxApiException(jErr.Message);

                }
            }

            return output;

        }													
            
			
        
        /// <summary>
        /// POST: api/app/GiftVoucher/Pdf?fk_GiftVoucher={fk_GiftVoucher}
        /// </summary>
        public async Task<string> Post_SalesReceiptEmail(int fk_GiftVoucher)
        {
			// Called first, as in Put, so it takes effect even when the POST fails or throws.
			CacheReset();
			
            DateTime startDateTime = DateTime.Now;
			
            NameValueCollection queryString = HttpUtility.ParseQueryString(string.Empty);
			queryString.Add("fk_GiftVoucher", fk_GiftVoucher.ToString());
			
            queryString.Add("ApiVer", ApiVersion);
            // The same Pdf route as Get_Pdf_Base64, told apart only by the POST method and by
            // sending no viewName or fromPOS.
            string path = _ApiRoot + "/Pdf?" + queryString.ToString();
            Log($"API_POST {path}");
			
            // PostAsync with null content sends the request without a body; all of the input
            // travels in the query string.
            HttpResponseMessage response = await _httpClient.PostAsync(path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var contentString = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // BODY
                string output = JsonConvert.DeserializeObject<string>(contentString);
                Log($"API {contentString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                // API LOG ENTRY
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, ts, path.Length, contentString.Length);

                // Returned from inside the success branch, so the method has no shared return at
                // its end and the else branch must finish with a throw.
                return output;
            }
            else
            {

                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    // Backstop message for when the code doesn't match up to the database.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                // Non-Success
                JsonErrorMsg jErr = JsonErrorMsg.Read(contentString, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jErr.Message}";
                LogCritical($"API_ERROR: {path}", msg);
                throw new NxApiException(jErr.Message);

            }
        }																			
            
			
        
        /// <summary>
        /// POST: api/app/GiftVoucher/SendEmail
        /// </summary>
        /// <remarks>ACCEPTS A SINGLE OBJECT</remarks>
        public async Task<string> Post_SendEmail(GiftVoucherBO.SendEmail model)
        {
			// Runs before the model is serialized or sent, so a failed email still leaves the
			// reset applied.
			CacheReset();
			
            DateTime startDateTime = DateTime.Now;
			
            NameValueCollection queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("ApiVer", ApiVersion);
            string path = _ApiRoot + "/SendEmail?" + queryString.ToString();
            Log($"API_POST {path}");
			
            // The whole SendEmail model goes in the JSON body and only ApiVer goes in the query,
            // so the logged path is the same for every email.
            HttpResponseMessage response = await _httpClient.PostAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var contentString = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // BODY
                string output = JsonConvert.DeserializeObject<string>(contentString);
                Log($"API {contentString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                // API LOG ENTRY
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, ts, path.Length, contentString.Length);

                // The reply is a JSON string returned after unquoting; its content is decided by
                // the server.
                return output;
            }
            else
            {

                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    // Backstop message for when the code doesn't match up to the database.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }

                // Non-Success
                JsonErrorMsg jErr = JsonErrorMsg.Read(contentString, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jErr.Message}";
                LogCritical($"API_ERROR: {path}", msg);
                throw new NxApiException(jErr.Message);

            }
        }						

        #endregion 

    }
}
