/*
 * Issues GET and PUT calls for package data to a backend HTTP API through a shared HttpClient and
 * turns the JSON replies into the types imported from PackageBO. Each method builds a query string
 * from its arguments plus ApiVer. The resulting relative path is both the request URL and the key
 * for the cache inherited from the base class. Reads check that cache first and hand fresh results
 * to CacheAdd with 60 seconds, except the two option reads, whose zero duration sends every call
 * to the server. The two PUT methods call CacheReset before sending, never read the cache, and
 * like the reads turn any non-success status into an NxApiException.
 */
using System;
using System.Collections.Generic;
using System.Web;
using static WelraRix.Server.Database.BusinessObjects.PackageBO;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Specialized;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// The PackageAPI class is used to GET and PUT backend data related to package products.
    /// </summary>
    public class PackageAPI 
        : _ApiBASE2
    {
        /// <summary>
        /// Has no leading slash, so every path stays relative and HttpClient resolves it against
        /// BaseAddress. If the BaseAddress path has no trailing slash, that resolution replaces its
        /// last segment.
        /// </summary>
        private const string _ApiRoot = "api/app/Package";

        /// <summary>
        /// The client must have BaseAddress set. Every request below passes a relative path, and
        /// HttpClient throws InvalidOperationException for a relative URI without one. The same
        /// BaseAddress is also printed in the error messages.
        /// </summary>
        public PackageAPI(HttpClient httpClient)
        {
            // Stored in the base-class field that every method here uses. Nothing in this class
            // creates or disposes the client, so its lifetime stays with the caller.
            _httpClient = httpClient;
        }

        /// <summary>
        /// Returns the package list for a business unit, from the cache when an entry for the exact
        /// path exists. A null businessUnitCode is sent as an empty value, so null and the default
        /// "" produce the same path and share one cache entry.
        /// </summary>
        public async Task<List<Package>> Get_List(string businessUnitCode = "")
        {
            // Start time for both timings logged below. It is taken before the cache check, so on
            // a miss tsRequest also includes the lookup.
            DateTime startDateTime = DateTime.Now;
            // A local constant, not a setting. The value 60 is passed to CacheAdd, and a zero
            // would skip both CacheGet and CacheAdd.
            int cacheDuration = 60; // seconds
            // Stays null until the cache or the deserializer fills it. A reply body of JSON null
            // leaves it null, and that null is passed to CacheAdd and returned.
            List<Package> output = null;
            // ParseQueryString on an empty string yields an empty writable collection whose
            // ToString URL-encodes keys and values. A code such as "A B&C" therefore goes out as
            // "A+B%26C" instead of splitting the query.
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            // nameof keeps the query key equal to the parameter name, so renaming the parameter
            // also renames the key the server receives.
            query.Add(nameof(businessUnitCode), businessUnitCode ?? "");
            // ApiVer is part of the path and therefore of the cache key, so entries stored under
            // one ApiVersion value are not found under another.
            query.Add("ApiVer", ApiVersion);
            // For businessUnitCode "AB" this gives
            // "api/app/Package/List?businessUnitCode=AB&ApiVer=" followed by the ApiVersion value.
            // Keys appear in the order they were added, so reordering the Add calls changes both
            // the URL and the cache key.
            var path = _ApiRoot + $"/List?{query.ToString()}";
            // Logged before the cache check, so this line appears even when the data comes from
            // the cache and no request is sent.
            Log($@"API_GET {path}", null, GetType());
            // The order of the two tests matters. With a zero duration CacheGet is never called.
            // Otherwise a hit fills output and skips the whole request block, including LogApi.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Network failures and timeouts are not caught here. They reach the caller as the
                // HttpClient's own exceptions, not as NxApiException.
                var response = await _httpClient.GetAsync($@"{path}");
                // Taken after GetAsync returns, which with the default completion option is after
                // the body has been buffered, and before the body is read as a string.
                var tsRequest = DateTime.Now - startDateTime;
                // Read before the status test because the error branch parses the same text.
                var responseContent = await response.Content.ReadAsStringAsync();
                // Any 2xx code counts as success; every other code goes to the error branch.
                if (response.IsSuccessStatusCode)
                {
                    // A body that is not valid JSON for the target type throws here, before
                    // anything is cached or timed.
                    output = JsonConvert.DeserializeObject<List<Package>>(responseContent);
                    // responseContent.Length counts characters of the decoded string; that is the
                    // figure shown before "bytes".
                    Log($"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}", null, GetType());
                    // Always true with the 60-second constant. The guard only matters if the
                    // constant is changed to zero.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    // tsTotal also covers deserialisation, logging and the cache store, so tsTotal
                    // minus tsRequest is the time spent on the client after the reply arrived.
                    var tsTotal = DateTime.Now - startDateTime;
                    // Both size arguments are string lengths in characters: the path sent and the
                    // reply text received.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    // A 404 is thrown at once with a fixed message. It skips LogCritical and does
                    // not try to read the body as an error object.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    // Any other failure is expected to carry a JSON body with a Message. That text
                    // (or the status code, where the body has none) is what the caller sees in
                    // the exception.
                    var errorResponse = JsonErrorMsg.Read(responseContent, response);
                    // This full text, with the base address and a numeric status such as 500, goes
                    // only to the log.
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorResponse.Message}";
                    LogCritical($@"API_ERROR: {path}", message, GetType());
                    throw new NxApiException(errorResponse.Message);
                }
            }
            // Either the cached value or the freshly deserialised one; every failure path throws
            // before reaching this line.
            return output;
        }

        /// <summary>
        /// Fetches one package by key. For fk_Package 42 the path is
        /// "api/app/Package/?fk_Package=42&amp;ApiVer=..." plus the version, so each key gets its
        /// own cache entry.
        /// </summary>
        public async Task<Package> Get(int fk_Package)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; // seconds
            Package output = null;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add(nameof(fk_Package), fk_Package.ToString());
            query.Add("ApiVer", ApiVersion);
            // The slash before "?" addresses the root of _ApiRoot itself, not a named action below
            // it.
            var path = _ApiRoot + $"/?{query.ToString()}";
            Log($@"API_GET {path}", null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync($@"{path}");
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Deserialises a single object instead of a list. A JSON null body makes the
                    // method return null for that key.
                    output = JsonConvert.DeserializeObject<Package>(responseContent);
                    Log($"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}", null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var errorResponse = JsonErrorMsg.Read(responseContent, response);
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorResponse.Message}";
                    LogCritical($@"API_ERROR: {path}", message, GetType());
                    throw new NxApiException(errorResponse.Message);
                }
            }
            // Returns the cached or fetched package; a missing package on the server surfaces as
            // the 404 exception above, not as null.
            return output;
        }

        /// <summary>
        /// Returns PackageSummary rows for two filter values. Both values are part of the cache
        /// key, so (true, "X") and (false, "X") are fetched and cached separately.
        /// </summary>
        public async Task<List<PackageSummary>> Get_SummaryList(bool forOnline = false, string businessUnitCode = "")
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; // seconds
            List<PackageSummary> output = null;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            // bool.ToString writes "True" or "False", so the query reads forOnline=True or
            // forOnline=False.
            query.Add(nameof(forOnline), forOnline.ToString());
            // As in Get_List, null and "" become the same empty value and hit the same cache
            // entry.
            query.Add(nameof(businessUnitCode), businessUnitCode ?? "");
            query.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/summaryList?{query.ToString()}";
            Log($@"API_GET {path}", null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync($@"{path}");
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Same success handling as the other list reads, with PackageSummary as the
                    // element type.
                    output = JsonConvert.DeserializeObject<List<PackageSummary>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}", null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var errorResponse = JsonErrorMsg.Read(responseContent, response);
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorResponse.Message}";
                    LogCritical($@"API_ERROR: {path}", message, GetType());
                    throw new NxApiException(errorResponse.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Lists PackageEx departures for a package from date over a number of days. All four
        /// arguments are in the path, so each distinct combination is cached on its own for the 60
        /// seconds.
        /// </summary>
        public async Task<List<PackageEx>> Get_Departures(string packageCode, DateTime date,
            int days, bool forOnline = false)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; // seconds
            List<PackageEx> output = null;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add(nameof(packageCode), packageCode ?? "");
            // Sent through the base-class helper FormatIsoDate, while Get_PackageUpgrades uses
            // FormatIsoDateTime. Whatever text the helper writes for the date becomes part of the
            // cache key.
            query.Add(nameof(date), FormatIsoDate(date));
            // There is no range check here, so zero or negative day counts go to the server
            // unchanged.
            query.Add(nameof(days), days.ToString());
            // Kept as the last filter, before ApiVer, so the path reads
            // …&days=7&forOnline=False&ApiVer=… for a seven-day call.
            query.Add(nameof(forOnline), forOnline.ToString());
            query.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/departures?{query.ToString()}";
            Log($@"API_GET {path}", null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync($@"{path}");
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<PackageEx>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}", null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var errorResponse = JsonErrorMsg.Read(responseContent, response);
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorResponse.Message}";
                    LogCritical($@"API_ERROR: {path}", message, GetType());
                    throw new NxApiException(errorResponse.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns AvailPackage entries for a product at a given date and time. The timeSentitivity
        /// text is passed through unparsed, with "0:10:0" as the default, and a null becomes an
        /// empty value.
        /// </summary>
        public async Task<List<AvailPackage>> Get_PackageUpgrades(int fk_Product, DateTime dateTime, string timeSentitivity = "0:10:0")
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; // seconds
            List<AvailPackage> output = null;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add(nameof(fk_Product), fk_Product.ToString());
            // Carries the time of day, so calls on the same day but at different times get
            // separate cache keys whenever the formatted text differs.
            query.Add(nameof(dateTime), FormatIsoDateTime(dateTime));
            // nameof sends the parameter's spelling, timeSentitivity, as the key. Renaming the
            // parameter would change the key the server receives.
            query.Add(nameof(timeSentitivity), timeSentitivity ?? "");
            query.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/PackageUpgrades?{query.ToString()}";
            Log($@"API_GET {path}", null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync($@"{path}");
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<AvailPackage>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}", null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var errorResponse = JsonErrorMsg.Read(responseContent, response);
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorResponse.Message}";
                    LogCritical($@"API_ERROR: {path}", message, GetType());
                    throw new NxApiException(errorResponse.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns PackageItem entries for the given text, sent as codeOrID without parsing. "12"
        /// and "012" are therefore different paths and separate cache entries.
        /// </summary>
        public async Task<List<PackageItem>> Get_Items(string codeOrID)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; // seconds
            List<PackageItem> output = null;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            // A null argument is sent as an empty value instead of throwing.
            query.Add(nameof(codeOrID), codeOrID ?? "");
            query.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/Items?{query.ToString()}";
            Log($@"API_GET {path}", null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync($@"{path}");
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<PackageItem>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}", null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var errorResponse = JsonErrorMsg.Read(responseContent, response);
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorResponse.Message}";
                    LogCritical($@"API_ERROR: {path}", message, GetType());
                    throw new NxApiException(errorResponse.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Takes no arguments, so the path holds only ApiVer and every caller shares one cache
        /// entry.
        /// </summary>
        public async Task<List<Group>> Get_Groups()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; // seconds
            List<Group> output = null;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            // For example "api/app/Package/Groups?ApiVer=" plus the version value.
            var path = _ApiRoot + $"/Groups?{query.ToString()}";
            Log($@"API_GET {path}", null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync($@"{path}");
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<Group>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}", null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var errorResponse = JsonErrorMsg.Read(responseContent, response);
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorResponse.Message}";
                    LogCritical($@"API_ERROR: {path}", message, GetType());
                    throw new NxApiException(errorResponse.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Sends a PUT with no body for one package and returns the integer the server replies
        /// with. Nothing is read from or written to the cache.
        /// </summary>
        public async Task<int> Method_BuildOptions(int fk_Package)
        {
            // Runs first, so the reset happens even when the PUT then fails or throws.
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            // Overwritten on success, while every failure throws, so this initial 0 is never
            // returned.
            int output = 0;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add(nameof(fk_Package), fk_Package.ToString());
            query.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/BuildOptions?{query.ToString()}";
            Log($@"API_PUT {path}", null, GetType());
            // Null content sends the PUT with an empty body; fk_Package and ApiVer travel only in
            // the query string.
            var response = await _httpClient.PutAsync($@"{path}", null);
            var tsRequest = DateTime.Now - startDateTime;
            var responseContent = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The reply must be a JSON integer such as 3; any other body throws here after the
                // request has already taken effect on the server.
                output = JsonConvert.DeserializeObject<int>(responseContent);
                // No "MemCache" suffix here, because this method stores nothing.
                Log($"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                var errorResponse = JsonErrorMsg.Read(responseContent, response);
                var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorResponse.Message}";
                LogCritical($@"API_ERROR: {path}", message, GetType());
                throw new NxApiException(errorResponse.Message);
            }
            return output;
        }

        /// <summary>
        /// Reads the option list of a package, always from the server.
        /// </summary>
        public async Task<List<PackageOption>> Get_Options(int fk_Package)
        {
            DateTime startDateTime = DateTime.Now;
            // Zero switches the cache off for this method. The condition below never reaches
            // CacheGet and CacheAdd is skipped, so every call sends a request, though the success
            // log still prints the "MemCache" text.
            int cacheDuration = 0; // seconds
            List<PackageOption> output = null;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add(nameof(fk_Package), fk_Package.ToString());
            query.Add("ApiVer", ApiVersion);
            // Same path as Put_Options for the same fk_Package; only the HTTP verb differs.
            var path = _ApiRoot + $"/Options?{query.ToString()}";
            Log($@"API_GET {path}", null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync($@"{path}");
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<PackageOption>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}", null, GetType());
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var errorResponse = JsonErrorMsg.Read(responseContent, response);
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorResponse.Message}";
                    LogCritical($@"API_ERROR: {path}", message, GetType());
                    throw new NxApiException(errorResponse.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Sends the whole option list for a package as the JSON body of a PUT and returns the
        /// integer from the reply.
        /// </summary>
        public async Task<int> Put_Options(int fk_Package, List<PackageOption> model)
        {
            // As in Method_BuildOptions, the reset comes before the request and so happens even
            // when the PUT fails.
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add(nameof(fk_Package), fk_Package.ToString());
            query.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/Options?{query.ToString()}";
            Log($@"API_PUT {path}", null, GetType());
            // The model goes in the request body, while fk_Package and ApiVer stay in the query
            // string.
            var response = await _httpClient.PutAsJsonAsync($"{path}", model);
            var tsRequest = DateTime.Now - startDateTime;
            var responseContent = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The reply must be a bare JSON integer; the server has already accepted the
                // options by the time a bad body makes this line throw.
                output = JsonConvert.DeserializeObject<int>(responseContent);
                Log($"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                var errorResponse = JsonErrorMsg.Read(responseContent, response);
                var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorResponse.Message}";
                LogCritical($@"API_ERROR: {path}", message, GetType());
                throw new NxApiException(errorResponse.Message);
            }
            return output;
        }

        /// <summary>
        /// Reads ProductOption entries for one package component, optionally as of sourceDate. With
        /// a zero duration each call goes to the server.
        /// </summary>
        public async Task<List<ProductOption>> Get_ComponentOptions(int fk_PackageComponent, DateTime? sourceDate = null)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 0; // seconds
            List<ProductOption> output = null;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add(nameof(fk_PackageComponent), fk_PackageComponent.ToString());
            // A null sourceDate is sent as an empty string. Otherwise the date is written through
            // FormatIsoDateTime, so it does not depend on the current culture.
            query.Add(nameof(sourceDate), sourceDate.HasValue ? FormatIsoDateTime(sourceDate.Value) : "");
            query.Add("ApiVer", ApiVersion);
            // For component 7 and no date the path is
            // "api/app/Package/ComponentOptions?fk_PackageComponent=7&sourceDate=&ApiVer="
            // followed by the version.
            var path = _ApiRoot + $"/ComponentOptions?{query.ToString()}";
            Log($@"API_GET {path}", null, GetType());
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync($@"{path}");
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<ProductOption>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}", null, GetType());
                    // Skipped because the duration is zero, so the result is never stored.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var errorResponse = JsonErrorMsg.Read(responseContent, response);
                    var message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorResponse.Message}";
                    LogCritical($@"API_ERROR: {path}", message, GetType());
                    throw new NxApiException(errorResponse.Message);
                }
            }
            // Returns the list just fetched. Every non-success status has already thrown as an
            // NxApiException.
            return output;
        }
    }
}
