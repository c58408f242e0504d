/*
 * Calls the server's grouping endpoints under api/app/Grouping through a shared HttpClient. Five
 * GET methods return lists of group and membership records, and three PUT methods send one record
 * and return the integer the server replies with. Every method adds ApiVersion to the query
 * string, logs the path and times the call. GETs whose cacheDuration is non-zero first look in the
 * base-class cache, keyed by the full path including the query string. Each PUT calls CacheReset
 * before sending, and any non-success status becomes an NxApiException.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using static WelraRix.Server.Database.BusinessObjects.GroupingBO;
using Newtonsoft.Json;


namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Logging, the cache (CacheGet, CacheAdd, CacheReset), ApiVersion and the _httpClient field
    /// come from _ApiBASE2; this class only builds paths and interprets the responses.
    /// </summary>
    public class GroupingAPI : _ApiBASE2
    {
        /// <summary>
        /// The path is relative with no leading slash, so the HttpClient passed in must have a
        /// BaseAddress; a relative URI with no BaseAddress makes GetAsync or PutAsJsonAsync throw
        /// InvalidOperationException.
        /// </summary>
        private const string _ApiRoot = "api/app/Grouping";

        /// <summary>
        /// Keeps the caller's HttpClient rather than creating one, so every request from this
        /// instance goes through that client and its BaseAddress.
        /// </summary>
        public GroupingAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public async Task<List<ProductGroup>> Get_ProductGroups()
        {
            // Taken before the query is built, so both timings below include path building and
            // logging as well as the network call.
            var startDateTime = DateTime.Now;
            // Zero turns caching off for this endpoint: the check below short-circuits before
            // CacheGet, and CacheAdd is skipped after a successful fetch.
            const int cacheDuration = 0;
            // Stays null unless the response body deserializes to a list, so callers may receive
            // null.
            List<ProductGroup> output = default;
            
            // Create the query string
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            
            // Build the API path
            var path = _ApiRoot + "/ProductGroups?" + query;
            // Logged before the cache check, so a cache hit still writes an API_GET line even
            // though no request is sent.
            Log("API_GET " + path);

            // With cacheDuration 0 the left operand is true and CacheGet is never evaluated, so
            // every call goes to the server.
            if (cacheDuration ==0 || !CacheGet(path, out output))
            {
                // Send API request
                var response = await _httpClient.GetAsync(path);
                // GetAsync uses its default completion option, which buffers the whole body before
                // returning, so this span covers the full download and not only the headers.
                var tsRequest = DateTime.Now - startDateTime;
                // The body is read before the status is checked because the error branch needs it
                // for JsonErrorMsg.Read.
                var json = await response.Content.ReadAsStringAsync();

                // Check for errors
                if (response.IsSuccessStatusCode)
                {
                    // Deserialize the response
                    output = JsonConvert.DeserializeObject<List<ProductGroup>>(json);
                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    // Log API timing info
                    var tsTotal = DateTime.Now - startDateTime;
                    // tsTotal minus tsRequest is the time spent reading the string, deserializing
                    // and logging; path.Length and json.Length are the request and response sizes
                    // passed on.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
                }
                else
                {
                    // Handle errors
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // A 404 is reported as a client/server mismatch with a fixed message,
                        // ignoring the body, and unlike other errors it is thrown without a
                        // LogCritical entry.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    // Every non-404 error is expected to carry a JSON body with a Message; if the
                    // body is empty or not that shape, the status code and reason phrase are used
                    // instead.
                    var errMsgObj = JsonErrorMsg.Read(json, response);
                    // The full URL is rebuilt from BaseAddress plus the relative path only for the
                    // log; the exception thrown below carries just the message from
                    // JsonErrorMsg.Read.
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsgObj.Message}";
                    LogCritical("API_ERROR: " + path, message);
                    throw new NxApiException(errMsgObj.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns the products belonging to one product group, identified by its code string
        /// rather than a numeric key.
        /// </summary>
        public async Task<List<Product>> Get_ProductsInGroup(string prodGroupCode)
        {
            var startDateTime = DateTime.Now;
            const int cacheDuration = 0;
            List<Product> output = default;
            
            // Create the query string
            var query = HttpUtility.ParseQueryString(string.Empty);
            // A null code is sent as an empty value, e.g. "prodGroupCode=&ApiVer=..."; the query
            // collection URL-encodes values, so a code "A B" goes out as "prodGroupCode=A+B".
            query.Add("prodGroupCode", prodGroupCode??"");
            query.Add("ApiVer", ApiVersion);
            
            // Build the API path
            var path = _ApiRoot + "/ProductsInGroup?" + query;
            Log("API_GET " + path);

            // Caching is off here as well, so the products are fetched from the server on every
            // call.
            if (cacheDuration ==0 || !CacheGet(path, out output))
            {
                // Send API request
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var json = await response.Content.ReadAsStringAsync();

                // Check for errors
                if (response.IsSuccessStatusCode)
                {
                    // Deserialize the response
                    output = JsonConvert.DeserializeObject<List<Product>>(json);
                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    // Log API timing info
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
                }
                else
                {
                    // Handle errors
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var errMsgObj = JsonErrorMsg.Read(json, response);
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsgObj.Message}";
                    LogCritical("API_ERROR: " + path, message);
                    throw new NxApiException(errMsgObj.Message);
                }
            }
            return output;
        }


        /// <summary>
        /// Looks up product-group membership rows by the numeric group key.
        /// </summary>
        public async Task<List<ProductGroupProduct>> Get_ProductGroupProduct (int fk_ProductGroup)
        {
            var startDateTime = DateTime.Now;
            const int cacheDuration = 0;
            List<ProductGroupProduct> output = default;
            
            // Create the query string
            var query = HttpUtility.ParseQueryString(string.Empty);
            // nameof makes the parameter name the query key, so renaming the parameter changes the
            // key the server receives.
            query.Add(nameof(fk_ProductGroup), fk_ProductGroup.ToString());
            query.Add("ApiVer", ApiVersion);
            
            // Build the API path
            var path = _ApiRoot + "/ProductGroupProduct?" + query;
            Log("API_GET " + path);

            if (cacheDuration ==0 || !CacheGet(path, out output))
            {
                // Send API request
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var json = await response.Content.ReadAsStringAsync();

                // Check for errors
                if (response.IsSuccessStatusCode)
                {
                    // Deserialize the response
                    output = JsonConvert.DeserializeObject<List<ProductGroupProduct>>(json);
                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    // Log API timing info
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
                }
                else
                {
                    // Handle errors
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var errMsgObj = JsonErrorMsg.Read(json, response);
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsgObj.Message}";
                    LogCritical("API_ERROR: " + path, message);
                    throw new NxApiException(errMsgObj.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// The cache is reset before the request is sent, so it happens even if the PUT then fails
        /// or throws.
        /// </summary>
        public async Task<int> Put_ProductGroupProduct(ProductGroupProduct model)
        {          
            // Flush cache
            CacheReset();
            
            var startDateTime = DateTime.Now;
            var cnt = 0;

            // Create the query string
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            
            // Build the API path
            var path = _ApiRoot + "/ProductGroupProduct?" + query;
            Log("API_PUT " + path);

            // Send API request
            var response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            var json = await response.Content.ReadAsStringAsync();

            // Check for errors
            if (response.IsSuccessStatusCode)
            {
                // Deserialize the response
                cnt = JsonConvert.DeserializeObject<int>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                // Log API timing info
                var tsTotal = DateTime.Now - startDateTime;
                // LogApi sees the same request and response sizes as the GETs, but the path length
                // excludes the JSON body that was sent.
                LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
            }
            else
            {
                // Handle errors
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                var errMsgObj = JsonErrorMsg.Read(json, response);
                var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsgObj.Message}";
                LogCritical("API_ERROR: " + path, message);
                throw new NxApiException(errMsgObj.Message);
            }
            // Reached only on success, since every failure branch throws.
            return cnt;
        }
        
        /// <summary>
        /// Returns the retail items of one retail group; unlike the product lookups, this result is
        /// cached.
        /// </summary>
        public async Task<List<RetailGroupRetailEx>> Get_RetailGroupItem (int fk_RetailGroup)
        {
            var startDateTime = DateTime.Now;
            // Non-zero, so results are stored with CacheAdd for this duration, in whatever unit
            // the base class uses, and served from CacheGet until then.
            const int cacheDuration = 60;
            List<RetailGroupRetailEx> output = default;
            
            // Create the query string
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add(nameof(fk_RetailGroup), fk_RetailGroup.ToString());
            query.Add("ApiVer", ApiVersion);
            
            // Build the API path
            var path = _ApiRoot + "/RetailGroupItem?" + query;
            Log("API_GET " + path);

            // The path is the cache key, so fk_RetailGroup 5 and 6 are cached separately; a hit
            // fills output and skips the request, the timing logs and LogApi entirely.
            if (cacheDuration ==0 || !CacheGet(path, out output))
            {
                // Send API request
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var json = await response.Content.ReadAsStringAsync();

                // Check for errors
                if (response.IsSuccessStatusCode)
                {
                    // Deserialize the response
                    output = JsonConvert.DeserializeObject<List<RetailGroupRetailEx>>(json);
                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                    {
                        // Only successful responses are cached; an error throws before this point,
                        // so the next call retries the server.
                        CacheAdd(path, cacheDuration, output);
                    }

                    // Log API timing info
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
                }
                else
                {
                    // Handle errors
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var errMsgObj = JsonErrorMsg.Read(json, response);
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsgObj.Message}";
                    LogCritical("API_ERROR: " + path, message);
                    throw new NxApiException(errMsgObj.Message);
                }
            }
            return output;
        }


        
        /// <summary>
        /// Sends a RetailGroupRetail while the matching GET returns RetailGroupRetailEx, so a read
        /// result cannot be passed back here unless the types are compatible.
        /// </summary>
        public async Task<int> Put_RetailGroupItem(RetailGroupRetail model)
        {          
            // Flush cache
            CacheReset();
            
            var startDateTime = DateTime.Now;
            var cnt = 0;

            // Create the query string
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            
            // Build the API path
            var path = _ApiRoot + "/RetailGroupItem?" + query;
            Log("API_PUT " + path);

            // Send API request
            var response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            var json = await response.Content.ReadAsStringAsync();

            // Check for errors
            if (response.IsSuccessStatusCode)
            {
                // Deserialize the response
                cnt = JsonConvert.DeserializeObject<int>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                // Log API timing info
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
            }
            else
            {
                // Handle errors
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                var errMsgObj = JsonErrorMsg.Read(json, response);
                var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsgObj.Message}";
                LogCritical("API_ERROR: " + path, message);
                throw new NxApiException(errMsgObj.Message);
            }
            return cnt;
        }
        
        /// <summary>
        /// Same cached lookup as Get_RetailGroupItem, but for package-group membership, keyed by
        /// fk_PackageGroup.
        /// </summary>
        public async Task<List<PackageGroupPackage>> Get_PackageGroupPackage (int fk_PackageGroup)
        {
            var startDateTime = DateTime.Now;
            // Cached for the same duration as the retail lookup; a Put_PackageGroupPackage in
            // between clears the entry via CacheReset.
            const int cacheDuration = 60;
            List<PackageGroupPackage> output = default;
            
            // Create the query string
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add(nameof(fk_PackageGroup), fk_PackageGroup.ToString());
            query.Add("ApiVer", ApiVersion);
            
            // Build the API path
            var path = _ApiRoot + "/PackageGroupPackage?" + query;
            Log("API_GET " + path);

            if (cacheDuration ==0 || !CacheGet(path, out output))
            {
                // Send API request
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var json = await response.Content.ReadAsStringAsync();

                // Check for errors
                if (response.IsSuccessStatusCode)
                {
                    // Deserialize the response
                    output = JsonConvert.DeserializeObject<List<PackageGroupPackage>>(json);
                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }

                    // Log API timing info
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
                }
                else
                {
                    // Handle errors
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var errMsgObj = JsonErrorMsg.Read(json, response);
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsgObj.Message}";
                    LogCritical("API_ERROR: " + path, message);
                    throw new NxApiException(errMsgObj.Message);
                }
            }
            return output;
        }


        
        /// <summary>
        /// Unlike the retail PUT, this takes the same PackageGroupPackage type that
        /// Get_PackageGroupPackage returns.
        /// </summary>
        public async Task<int> Put_PackageGroupPackage(PackageGroupPackage model)
        {          
            // Flush cache
            CacheReset();
            
            var startDateTime = DateTime.Now;
            var cnt = 0;

            // Create the query string
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            
            // Build the API path
            var path = _ApiRoot + "/PackageGroupPackage?" + query;
            Log("API_PUT " + path);

            // Send API request
            var response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            var json = await response.Content.ReadAsStringAsync();

            // Check for errors
            if (response.IsSuccessStatusCode)
            {
                // Deserialize the response
                cnt = JsonConvert.DeserializeObject<int>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

                // Log API timing info
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, json.Length);
            }
            else
            {
                // Handle errors
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                var errMsgObj = JsonErrorMsg.Read(json, response);
                var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsgObj.Message}";
                LogCritical("API_ERROR: " + path, message);
                throw new NxApiException(errMsgObj.Message);
            }
            // The count comes from the server's reply and is not checked here; a caller wanting to
            // detect "nothing changed" must test it itself.
            return cnt;
        }
    }
}
