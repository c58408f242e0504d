/*
 * Wraps the server's package-setup endpoints as typed async calls over one HttpClient. Each method
 * builds a query string that always ends with ApiVer, sends a GET or PUT, times the round trip,
 * logs it, and deserializes the JSON body with Json.NET. Reads can go through a cache keyed by the
 * full request path, but of the read methods only Get_Config has a non-zero cacheDuration, and
 * both PUT methods call CacheReset before doing anything else. Any non-success status throws
 * NxApiException: a 404 with a fixed message, any other status with the message taken from the
 * JSON error body, after a critical log entry.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using static WelraRix.Server.Database.BusinessObjects.PackageSetupBO;

namespace WelraRix.InternalAPI
{
    public class PackageSetupAPI : _ApiBASE2
    {
        const string _ApiRoot = "api/app/PackageSetup";

        /// <summary>
        /// The client is kept for every call; its BaseAddress has to be set, because every request
        /// path here is relative and is also prefixed with BaseAddress in error messages.
        /// </summary>
        public PackageSetupAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Fetches the configuration for one package, looking in the cache first because
        /// cacheDuration is 60 here. It returns whatever the cache or the deserialized body yields,
        /// which is null if the server's body is the JSON literal null.
        /// </summary>
        public async Task<PackageConfig> Get_Config(int fk_Package)
        {
            DateTime startDateTime = DateTime.Now;
            // Lifetime handed to CacheAdd; a value of 0 turns caching off for this call, meaning
            // no lookup and no store.
            int cacheDuration = 60;
            PackageConfig output = null;

            // ParseQueryString on an empty string gives an empty collection whose ToString
            // URL-encodes names and values and joins them in insertion order, e.g. fk_Package=42
            // followed by the ApiVer pair.
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("fk_Package", fk_Package.ToString());
            query.Add("ApiVer", ApiVersion);

            // The full path, query included, is the cache key, so each fk_Package and each ApiVer
            // gets its own entry; a request for package 42 never picks up the entry stored for
            // package 7.
            var path = $"api/app/PackageSetup/Config?{query.ToString()}";
            Log($"API_GET {path}", type: this.GetType());
            // Short-circuit: with cacheDuration 0, CacheGet is never called. Otherwise a hit fills
            // output and skips the whole HTTP block, so a cached read logs only the API_GET line
            // above.
            if (cacheDuration == 0 || !CacheGet<PackageConfig>(path, out output))
            {
                // API - Request data and Deserialize Response Data
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                // Network time is taken before the body is turned into text and deserialized; ts
                // below covers the whole call, so the gap between the two is the local reading,
                // deserializing, logging and caching cost.
                var tsRequest = System.DateTime.Now - startDateTime;
                // The body is read before the status check so that both branches can use it:
                // success deserializes it, failure parses the error message out of it.
                var responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<PackageConfig>(responseString);
                    // The figure logged as bytes is responseString.Length, the number of
                    // characters in the decoded body.
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, type: this.GetType());
                    // Only a successful response is ever stored; failures throw below before
                    // reaching the cache, so the next call goes to the server again.
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);

                    var ts = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, ts, path.Length, responseString.Length);
                }
                else
                {
                    // A 404 is handled apart from other failures: it throws a fixed message
                    // without parsing the body and without writing the critical log entry.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Other failures are expected to carry a JSON error body with a Message. That
                    // message (or the status code, where the body has none) is what the caller
                    // sees in the exception, while the status code and full URL go to the
                    // critical log.
                    var error = JsonErrorMsg.Read(responseString, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msg, type: this.GetType());
                    throw new NxApiException(error.Message);
                }
            }
            return output;

        }

        /// <summary>
        /// Sends the edited configuration as the JSON body and returns the integer the server
        /// replies with. CacheReset runs first, before the request is even built, so it takes
        /// effect whether or not the PUT then succeeds.
        /// </summary>
        public async Task<int> Put_Config(PackageConfig model)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;

            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);

            var path = $"api/app/PackageSetup/Config?{query.ToString()}";
            Log($"API_PUT {path}", type: this.GetType());
            // API - PUT data and Deserialize Response
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = System.DateTime.Now - startDateTime;
            var responseString = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The reply body is read as a bare JSON number, e.g. a body of 12 gives 12.
                // Nothing is stored in the cache on a write.
                output = JsonConvert.DeserializeObject<int>(responseString);
                Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", type: this.GetType());
                var ts = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, ts, path.Length, responseString.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                var error = JsonErrorMsg.Read(responseString, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msg, type: this.GetType());
                throw new NxApiException(error.Message);
            }
            return output;

        }

        /// <summary>
        /// Loads the price options for one package. cacheDuration is 0, so the cache is bypassed
        /// and every call reaches the server even though the lookup-and-store code is present;
        /// raising the value would turn on caching keyed by fk_Package.
        /// </summary>
        public async Task<List<PriceOption>> Get_ProductPriceOptions(int fk_Package)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 0;
            List<PriceOption> output = null;

            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("fk_Package", fk_Package.ToString());
            query.Add("ApiVer", ApiVersion);

            var path = $"api/app/PackageSetup/ProductPriceOptions?{query.ToString()}";
            Log($"API_GET {path}", type: this.GetType());
            if (cacheDuration == 0 || !CacheGet<List<PriceOption>>(path, out output))
            {
                // API - Request data and Deserialize Response Data
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = System.DateTime.Now - startDateTime;
                var responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<PriceOption>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, type: this.GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);

                    var ts = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, ts, path.Length, responseString.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    var error = JsonErrorMsg.Read(responseString, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msg, type: this.GetType());
                    throw new NxApiException(error.Message);
                }
            }
            return output;

        }

        /// <summary>
        /// Saves the price options of one package: the package id goes in the query string, the
        /// list goes as the JSON body, and the server's integer reply is returned. CacheReset again
        /// runs before anything else, whatever the outcome.
        /// </summary>
        public async Task<int> Put_ProductPriceOptions(int fk_Package, List<PriceOption> model)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;

            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("fk_Package", fk_Package.ToString());
            query.Add("ApiVer", ApiVersion);

            var path = $"api/app/PackageSetup/ProductPriceOptions?{query.ToString()}";
            Log($"API_PUT {path}", type: this.GetType());
            // API - PUT data and Deserialize Response
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = System.DateTime.Now - startDateTime;
            var responseString = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // Same reply handling as Put_Config: the body is read as a plain JSON integer and
                // no cache entry is written.
                output = JsonConvert.DeserializeObject<int>(responseString);
                Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", type: this.GetType());
                var ts = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, ts, path.Length, responseString.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                var error = JsonErrorMsg.Read(responseString, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msg, type: this.GetType());
                throw new NxApiException(error.Message);
            }
            return output;

        }

        /// <summary>
        /// Fetches pricing for one package component, optionally as of sourceDate. It is uncached
        /// (cacheDuration 0); if caching were turned on, the key would include the formatted date
        /// or its empty value, so each date would get its own entry.
        /// </summary>
        public async Task<List<ProductOption>> Get_ProductPricing(int fk_PackageComponent, DateTime? sourceDate = null)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 0;
            List<ProductOption> output = null;

            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("fk_PackageComponent", fk_PackageComponent.ToString());
            // A null sourceDate becomes an empty value, so the parameter is always present. A set
            // date goes through FormatIsoDateTime, as in PackageAPI, so the text the server has to
            // parse does not depend on the client's locale.
            query.Add("sourceDate", sourceDate.HasValue ? FormatIsoDateTime(sourceDate.Value) : string.Empty);
            query.Add("ApiVer", ApiVersion);

            var path = $"api/app/PackageSetup/ProductPricing?{query.ToString()}";
            Log($"API_GET {path}", type: this.GetType());
            if (cacheDuration == 0 || !CacheGet<List<ProductOption>>(path, out output))
            {
                // API - Request data and Deserialize Response Data
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = System.DateTime.Now - startDateTime;
                var responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<ProductOption>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, type: this.GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);

                    var ts = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, ts, path.Length, responseString.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    var error = JsonErrorMsg.Read(responseString, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msg, type: this.GetType());
                    throw new NxApiException(error.Message);
                }
            }
            return output;

        }

        /// <summary>
        /// Returns the unfiltered product list; ApiVer is the only query value sent, and with
        /// cacheDuration 0 every call reaches the server.
        /// </summary>
        public async Task<List<ListItem>> Get_Products()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 0;
            List<ListItem> output = null;

            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);

            var path = $"api/app/PackageSetup/Products?{query.ToString()}";
            Log($"API_GET {path}", type: this.GetType());
            if (cacheDuration == 0 || !CacheGet<List<ListItem>>(path, out output))
            {
                // API - Request data and Deserialize Response Data
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = System.DateTime.Now - startDateTime;
                var responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<ListItem>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, type: this.GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);

                    var ts = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, ts, path.Length, responseString.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    var error = JsonErrorMsg.Read(responseString, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msg, type: this.GetType());
                    throw new NxApiException(error.Message);
                }
            }
            return output;

        }

        /// <summary>
        /// Same shape as Get_Products against the RetailItems endpoint: unfiltered, uncached, and
        /// null only if the server's body is the JSON literal null.
        /// </summary>
        public async Task<List<ListItem>> Get_RetailItems()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 0;
            List<ListItem> output = null;

            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);

            var path = $"api/app/PackageSetup/RetailItems?{query.ToString()}";
            Log($"API_GET {path}", type: this.GetType());
            if (cacheDuration == 0 || !CacheGet<List<ListItem>>(path, out output))
            {
                // API - Request data and Deserialize Response Data
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = System.DateTime.Now - startDateTime;
                var responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<ListItem>>(responseString);
                    Log($"API {responseString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, type: this.GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);

                    var ts = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, ts, path.Length, responseString.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    var error = JsonErrorMsg.Read(responseString, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, msg, type: this.GetType());
                    throw new NxApiException(error.Message);
                }
            }
            return output;

        }

    }
}
