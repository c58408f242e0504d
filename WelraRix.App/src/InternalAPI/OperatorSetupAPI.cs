/*
 * Calls the server's operator-setup HTTP endpoints under api/app/OperatorSetup and turns their
 * JSON replies into business-object lists, an int or a string. Each public method builds a query
 * string that always ends with ApiVer. Unless a cached result is found, it then sends one GET, PUT
 * or DELETE through the shared HttpClient. Read methods look results up through CacheGet, keyed by
 * the full relative path with its query string, and store fresh results with CacheAdd. Write and
 * delete methods call CacheReset before sending. Every method times and logs its call and throws
 * NxApiException on a non-success status, logging through LogCritical unless that status is 404.
 */
using static WelraRix.Server.Database.BusinessObjects.OperatorSetupBO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Each method repeats the same request, timing, logging and error steps on its own. The only
    /// values they share are _ApiRoot, _httpClient and ApiVersion, so changing one of those affects
    /// every endpoint at once.
    /// </summary>
    public class OperatorSetupAPI : _ApiBASE2
    {
        /// <summary>
        /// Relative root for every request and part of every cache key. Because it has no leading
        /// slash, each path is resolved against _httpClient.BaseAddress.
        /// </summary>
        const string _ApiRoot = "api/app/OperatorSetup";
        
        public OperatorSetupAPI(System.Net.Http.HttpClient httpClient)
        {
            // The client is kept as given and used for every call. Its BaseAddress must be set for
            // the relative paths to resolve, and it is also printed in error messages.
            _httpClient = httpClient;
        }

        /// <summary>
        /// Fetches the operator contact list. bool.ToString() writes True or False, so activeOnly
        /// true and false go out as different query strings and are cached as separate entries.
        /// </summary>
        public async Task<List<Contact>> Get_Operators(bool activeOnly = true)
        {
            // Taken before the cache lookup, so both timings below include the lookup as well as
            // the request.
            DateTime startDateTime = DateTime.Now;
            // Local value passed to CacheAdd. A value of 0 would skip both the lookup and the
            // store, while any positive value enables both.
            int cacheDuration = 300;
            List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.Contact> output = null;
            // ParseQueryString on an empty string yields an empty collection. Its ToString
            // URL-encodes each value and joins the pairs with &, which is how every method here
            // builds its query.
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("activeOnly", activeOnly.ToString());
            querystring.Add("ApiVer", ApiVersion);
            // With activeOnly false this gives
            // api/app/OperatorSetup/Operators?activeOnly=False&ApiVer= followed by the encoded
            // ApiVersion. That exact string is both the request URI and the cache key.
            var path = $"{_ApiRoot}/Operators?{querystring.ToString()}";
            Log("API_GET " + path, null, GetType());
            // The || short-circuits, so CacheGet is never called when cacheDuration is 0. On a
            // hit, CacheGet fills output and the method returns it with no request and no further
            // logging.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                // By default GetAsync completes only after the body has been buffered, so
                // tsRequest covers the whole download as well as the wait for headers.
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = (DateTime.Now - startDateTime);
                // The body is read before the status check because the error branch needs it too,
                // for JsonErrorMsg.Read.
                var responseData = await response.Content.ReadAsStringAsync(); // body as string
                if (response.IsSuccessStatusCode)
                {
                    // A JSON body of null deserializes to null, and that null is passed to
                    // CacheAdd and returned like any list.
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.Contact>>(responseData);
                    // The log line gives the body's character count and the request time to three
                    // decimals, e.g. 0.250s. The MemCache tag is written even before CacheAdd
                    // runs.
                    Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    // Only results fetched from the server reach CacheAdd; a cache hit is never
                    // added again.
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    // ts is measured after deserialization and caching, so ts minus tsRequest is
                    // the local processing time. LogApi receives both times along with the path
                    // and body lengths.
                    TimeSpan ts = (DateTime.Now - startDateTime);
                    LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
                }
                else
                {
                    // A 404 is treated as a wrong server or client version rather than a missing
                    // record. It throws a fixed message at once, without LogCritical and without
                    // parsing the body.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    // For any other failure, JsonErrorMsg.Read builds a message from the body and
                    // response. The full URL and numeric status go only to the critical log, while
                    // the exception carries just the server's message.
                    JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                    string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, GetType());
                    throw new NxApiException(responseErr.Message);
                }
            }
            // Reached only after a cache hit or a successful response. Every failure leaves by an
            // exception, so callers never get a partial result.
            return output;
        }

        /// <summary>
        /// Same flow as Get_Operators, with fk_Contact added first. Each contact and activeOnly
        /// pair is its own cache entry, e.g. fk_Contact=7 with activeOnly true and false is fetched
        /// and stored twice.
        /// </summary>
        public async Task<List<Product>> Get_Products(int fk_Contact, bool activeOnly = true)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 300;
            List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.Product> output = null;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            // fk_Contact is sent as given. Zero or negative ids are not checked here and reach the
            // server unchanged.
            querystring.Add("fk_Contact", fk_Contact.ToString());
            querystring.Add("activeOnly", activeOnly.ToString());
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Products?{querystring.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = (DateTime.Now - startDateTime);
                var responseData = await response.Content.ReadAsStringAsync(); // body as string
                if (response.IsSuccessStatusCode)
                {
                    // The result type is OperatorSetupBO.Product, the same type
                    // Get_PriceCodeConsumers returns.
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.Product>>(responseData);
                    Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan ts = (DateTime.Now - startDateTime);
                    LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                    string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, GetType());
                    throw new NxApiException(responseErr.Message);
                }
            }
            return output;
        }
        /// <summary>
        /// Takes only activeOnly, so services have at most two distinct cache keys for a given
        /// ApiVersion.
        /// </summary>
        public async Task<List<Service>> Get_Services(bool activeOnly = true)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 300;
            List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.Service> output = null;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("activeOnly", activeOnly.ToString());
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Services?{querystring.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = (DateTime.Now - startDateTime);
                var responseData = await response.Content.ReadAsStringAsync(); // body as string
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.Service>>(responseData);
                    Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan ts = (DateTime.Now - startDateTime);
                    LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                    string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, GetType());
                    throw new NxApiException(responseErr.Message);
                }
            }
            return output;
        }
        /// <summary>
        /// currentAndForward is written as True or False, like activeOnly elsewhere. The filtering
        /// it selects happens on the server, not here.
        /// </summary>
        public async Task<List<PriceSeason>> Get_PriceSeasons(int fk_Contact, bool currentAndForward = true)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 300;
            List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.PriceSeason> output = null;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            // The key is the literal query string, so the order of the Add calls is part of the
            // cache key. Reordering them would change every key this method produces.
            querystring.Add("fk_Contact", fk_Contact.ToString());
            querystring.Add("currentAndForward", currentAndForward.ToString());
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/PriceSeasons?{querystring.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = (DateTime.Now - startDateTime);
                var responseData = await response.Content.ReadAsStringAsync(); // body as string
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.PriceSeason>>(responseData);
                    Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan ts = (DateTime.Now - startDateTime);
                    LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                    string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, GetType());
                    throw new NxApiException(responseErr.Message);
                }
            }
            return output;
        }
        /// <summary>
        /// Sends a comma-separated string of price codes as one unparsed value and returns a list
        /// of Product. Its format is checked only by the server.
        /// </summary>
        public async Task<List<Product>> Get_PriceCodeConsumers(string priceCodesCSV)
        {
            DateTime startDateTime = DateTime.Now;
            // Uses 5 instead of the 300 most reads pass to CacheAdd, the shortest duration in this
            // class.
            int cacheDuration = 5;
            List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.Product> output = null;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            // A null argument is replaced by an empty string, so null and "" produce the same path
            // and share one cache entry. HttpUtility encodes commas, so "1,2" goes out as 1%2c2.
            querystring.Add("priceCodesCSV", priceCodesCSV??"");
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/PriceCodeConsumers?{querystring.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = (DateTime.Now - startDateTime);
                var responseData = await response.Content.ReadAsStringAsync(); // body as string
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.Product>>(responseData);
                    Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan ts = (DateTime.Now - startDateTime);
                    LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                    string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, GetType());
                    throw new NxApiException(responseErr.Message);
                }
            }
            return output;
        }


        /// <summary>
        /// Returns pricing rows for one product in one price season, optionally narrowed by
        /// priceGroup. It reads the Pricing path, while Put_ProductPricing writes to
        /// ProductPricing.
        /// </summary>
        public async Task<List<ProductPricing>> Get_ProductPricing(int fk_Product, int fk_PriceSeason, string priceGroup = null)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 300;
            List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.ProductPricing> output = null;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("fk_Product", fk_Product.ToString());
            querystring.Add("fk_PriceSeason", fk_PriceSeason.ToString());
            // A null priceGroup becomes an empty value, so omitting it and passing "" send the
            // same request and share a cache key.
            querystring.Add("priceGroup", priceGroup??"");
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Pricing?{querystring.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = (DateTime.Now - startDateTime);
                var responseData = await response.Content.ReadAsStringAsync(); // body as string
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.ProductPricing>>(responseData);
                    Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan ts = (DateTime.Now - startDateTime);
                    LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                    string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, GetType());
                    throw new NxApiException(responseErr.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns the same ProductPricing type as Get_ProductPricing, but selects by price code
        /// and season through the CustomPricing path. The two methods never share cache entries
        /// because their paths differ.
        /// </summary>
        public async Task<List<ProductPricing>> Get_CustomPricing(int fk_PriceCode, int fk_PriceSeason)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 300;
            List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.ProductPricing> output = null;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("fk_PriceCode", fk_PriceCode.ToString());
            querystring.Add("fk_PriceSeason", fk_PriceSeason.ToString());
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/CustomPricing?{querystring.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = (DateTime.Now - startDateTime);
                var responseData = await response.Content.ReadAsStringAsync(); // body as string
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.ProductPricing>>(responseData);
                    Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan ts = (DateTime.Now - startDateTime);
                    LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                    string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, GetType());
                    throw new NxApiException(responseErr.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Takes no arguments, so ApiVer is its only query value and there is one cache key per
        /// ApiVersion value.
        /// </summary>
        public async Task<List<ProductGoogle>> Get_ProductsGoogle()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 300;
            List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.ProductGoogle> output = null;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/ProductsGoogle?{querystring.ToString()}";

            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = (DateTime.Now - startDateTime);
                var responseData = await response.Content.ReadAsStringAsync(); // body as string
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.ProductGoogle>>(responseData);
                    Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan ts = (DateTime.Now - startDateTime);
                    LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                    string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, GetType());
                    throw new NxApiException(responseErr.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Sends the whole model list as the JSON body of one PUT and returns the int the server
        /// replies with. What that int counts is decided by the server.
        /// </summary>
        public async Task<int> Put_ProductPricing(List<ProductPricing> model)
        {
            // CacheReset runs before anything else, so it happens even if the request then fails
            // or throws.
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/ProductPricing?{querystring.ToString()}";
            Log("API_PUT " + path, null, GetType());

            // PutAsJsonAsync serializes model into the request body. A null or empty list is sent
            // as it is, with no check here.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = (DateTime.Now - startDateTime);
            var responseData = await response.Content.ReadAsStringAsync(); // body as string
            if (response.IsSuccessStatusCode)
            {
                // The reply must be a JSON number. Text such as an error page fails inside
                // DeserializeObject with a Newtonsoft exception, not NxApiException.
                output = JsonConvert.DeserializeObject<int>(responseData);
                // This log line has no MemCache tag because write results are never passed to
                // CacheAdd.
                Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = (DateTime.Now - startDateTime);
                LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                LogCritical("API_ERROR: " + path, errorMessage, GetType());
                throw new NxApiException(responseErr.Message);
            }
            return output;
        }

        /// <summary>
        /// Sends a body-less PUT to CopyPricing with the source and destination season ids and an
        /// optional price code, and returns the server's int.
        /// </summary>
        public async Task<int> Put_CopyPricing(int fk_PriceSeason_Source, int fk_PriceSeason_Destination, int? fk_PriceCode = null)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("fk_PriceSeason_Source", fk_PriceSeason_Source.ToString());
            querystring.Add("fk_PriceSeason_Destination", fk_PriceSeason_Destination.ToString());
            // Nullable int ToString gives an empty string when there is no value. So the default
            // null sends fk_PriceCode= with nothing after it, instead of leaving the parameter
            // out, while 12 sends fk_PriceCode=12.
            querystring.Add("fk_PriceCode", fk_PriceCode.ToString());
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/CopyPricing?{querystring.ToString()}";
            Log("API_PUT " + path, null, GetType());

            // A null content argument means the PUT carries no body; all inputs travel in the
            // query string.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            TimeSpan tsRequest = (DateTime.Now - startDateTime);
            var responseData = await response.Content.ReadAsStringAsync(); // body as string
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(responseData);
                Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = (DateTime.Now - startDateTime);
                LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);

            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                LogCritical("API_ERROR: " + path, errorMessage, GetType());
                throw new NxApiException(responseErr.Message);
            }
            return output;
        }

        /// <summary>
        /// Same body-less PUT pattern as Put_CopyPricing, but with source and destination product
        /// ids. Equal or non-positive ids are not checked here.
        /// </summary>
        public async Task<int> Put_CopyProductComponents(int fk_Product_Source, int fk_Product_Destination)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("fk_Product_Source", fk_Product_Source.ToString());
            querystring.Add("fk_Product_Destination", fk_Product_Destination.ToString());
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/CopyProductComponents?{querystring.ToString()}";
            Log("API_PUT " + path, null, GetType());

            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            TimeSpan tsRequest = (DateTime.Now - startDateTime);
            var responseData = await response.Content.ReadAsStringAsync(); // body as string
            if (response.IsSuccessStatusCode)
            {
                // output starts at 0 but is returned only after this parse succeeds, so a 0 result
                // always comes from the server.
                output = JsonConvert.DeserializeObject<int>(responseData);
                Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = (DateTime.Now - startDateTime);
                LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);

            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                LogCritical("API_ERROR: " + path, errorMessage, GetType());
                throw new NxApiException(responseErr.Message);
            }
            return output;
        }

        /// <summary>
        /// Reads price groups for one prodCompID. It passes 60 to CacheAdd, between the 5 of
        /// Get_PriceCodeConsumers and the 300 of most reads.
        /// </summary>
        public async Task<List<PriceGroup>> Get_ProductAccountPriceCode(int prodCompID)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60;
            List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.PriceGroup> output = null;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("prodCompID", prodCompID.ToString());
            querystring.Add("ApiVer", ApiVersion);
            // This path is shared with Get_AllProductAccountPriceCode and
            // Put_ProductAccountPriceCode. The cache keys stay apart only because the parameter
            // names differ, e.g. prodCompID=5 versus productID=5.
            var path = $"{_ApiRoot}/ProductAccountPriceCode?{querystring.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = (DateTime.Now - startDateTime);
                var responseData = await response.Content.ReadAsStringAsync(); // body as string
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.PriceGroup>>(responseData);
                    Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan ts = (DateTime.Now - startDateTime);
                    LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                    string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, GetType());
                    throw new NxApiException(responseErr.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Same path and result type as Get_ProductAccountPriceCode but sends productID instead of
        /// prodCompID, so the server chooses the lookup from the parameter name.
        /// </summary>
        public async Task<List<PriceGroup>> Get_AllProductAccountPriceCode(int productID)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60;
            List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.PriceGroup> output = null;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("productID", productID.ToString());
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/ProductAccountPriceCode?{querystring.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = (DateTime.Now - startDateTime);
                var responseData = await response.Content.ReadAsStringAsync(); // body as string
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.PriceGroup>>(responseData);
                    Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan ts = (DateTime.Now - startDateTime);
                    LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                    string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, GetType());
                    throw new NxApiException(responseErr.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Writes a PriceGroup list for one prodCompID, with the id in the query and model as the
        /// JSON body. It targets the same path Get_ProductAccountPriceCode reads with that id.
        /// </summary>
        public async Task<int> Put_ProductAccountPriceCode(int prodCompID, List<PriceGroup> model)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("prodCompID", prodCompID.ToString());
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/ProductAccountPriceCode?{querystring.ToString()}";
            Log("API_PUT " + path, null, GetType());

            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = (DateTime.Now - startDateTime);
            var responseData = await response.Content.ReadAsStringAsync(); // body as string
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(responseData);
                Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = (DateTime.Now - startDateTime);
                LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                LogCritical("API_ERROR: " + path, errorMessage, GetType());
                throw new NxApiException(responseErr.Message);
            }
            return output;
        }

        /// <summary>
        /// Returns price codes as generic ListItem entries. Only ApiVer is sent, so one cache entry
        /// serves every caller.
        /// </summary>
        public async Task<List<ListItem>> Get_PriceCodes()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 300;
            List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.ListItem> output = null;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/PriceCodes?{querystring.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = (DateTime.Now - startDateTime);
                var responseData = await response.Content.ReadAsStringAsync(); // body as string
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.ListItem>>(responseData);
                    Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan ts = (DateTime.Now - startDateTime);
                    LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                    string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, GetType());
                    throw new NxApiException(responseErr.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Same shape as Get_PriceCodes against the PriceGroups path. The two lists use separate
        /// cache keys even though both are List of ListItem.
        /// </summary>
        public async Task<List<ListItem>> Get_PriceGroups()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 300;
            List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.ListItem> output = null;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/PriceGroups?{querystring.ToString()}";
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {

                HttpResponseMessage response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = (DateTime.Now - startDateTime);
                var responseData = await response.Content.ReadAsStringAsync(); // body as string
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.ListItem>>(responseData);
                    Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan ts = (DateTime.Now - startDateTime);
                    LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                    string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, GetType());
                    throw new NxApiException(responseErr.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Sends a DELETE for one ProductAccPrice id and returns the server's int. A 404 here still
        /// throws the fixed connection message, just as it would for an unreachable endpoint.
        /// </summary>
        public async Task<int> Delete_ProductAccPrice(int fk_ProductAccPrice)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("fk_ProductAccPrice", fk_ProductAccPrice.ToString());
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/ProductAccPrice?{querystring.ToString()}";
            Log("API_DELETE " + path, null, GetType());

            // DeleteAsync sends no body; the id travels only in the query string.
            HttpResponseMessage response = await _httpClient.DeleteAsync(path);
            TimeSpan tsRequest = (DateTime.Now - startDateTime);
            var responseData = await response.Content.ReadAsStringAsync(); // body as string
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(responseData);
                Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = (DateTime.Now - startDateTime);
                LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                LogCritical("API_ERROR: " + path, errorMessage, GetType());
                throw new NxApiException(responseErr.Message);
            }
            return output;
        }

        /// <summary>
        /// Deletes by price season id and returns a string instead of an int. The reply must be a
        /// JSON string literal such as "done" in quotes, because a bare word fails to parse.
        /// </summary>
        public async Task<string> Delete_PriceSeason(int fk_PriceSeason)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            NameValueCollection querystring = HttpUtility.ParseQueryString(String.Empty);
            querystring.Add("fk_PriceSeason", fk_PriceSeason.ToString());
            querystring.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/PriceSeason?{querystring.ToString()}";
            Log("API_DELETE " + path, null, GetType());

            HttpResponseMessage response = await _httpClient.DeleteAsync(path);
            TimeSpan tsRequest = (DateTime.Now - startDateTime);
            var responseData = await response.Content.ReadAsStringAsync(); // body as string
            // Needs no initial value: the else branch always throws, so every path that reaches
            // the return has assigned it.
            string output;
            if (response.IsSuccessStatusCode)
            {
                // A JSON null reply deserializes to a null string, which is returned as it is.
                output = JsonConvert.DeserializeObject<string>(responseData);
                Log($"API {responseData.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = (DateTime.Now - startDateTime);
                LogApi(response, path, tsRequest, ts, path.Length, responseData.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg responseErr = JsonErrorMsg.Read(responseData, response);
                string errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {responseErr.Message}";
                LogCritical("API_ERROR: " + path, errorMessage, GetType());
                throw new NxApiException(responseErr.Message);
            }
            return output;
        }
    }
}
