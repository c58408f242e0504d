/*
 * Wraps the server's settings endpoints in typed async calls that read and write field metadata,
 * system settings, enumerations, and per-business-unit and per-contact settings lists. Each GET
 * method builds a relative path with a version query string and checks the inherited memory cache,
 * keyed by that full path. Only on a miss does it call the server, deserialize the JSON with
 * Json.NET and store the result. The PUT methods clear that cache before sending, so later GETs go
 * back to the server. Every method handles errors the same way: a 404 becomes a fixed connection
 * message, and other failures are logged as critical and rethrown as NxApiException.
 */
using WelraRix.Server.Database.BusinessObjects;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using WelraRix.Utility;
using AutoMapper;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Gets its logging, caching, API version and the _httpClient field from the _ApiBASE2 base; it
    /// adds no state of its own beyond the unused path constant.
    /// </summary>
    public class SettingsAPI
        : _ApiBASE2
    {
        private const string _ApiRoot = "api/app/Settings";
        /// <summary>
        /// Constructor that takes a <see cref="HttpClient"/> object as a parameter.
        /// </summary>
        /// <param name="httpClient">The HTTP client to use.</param>
        public SettingsAPI(HttpClient httpClient)
        {
            // Every request uses a relative path such as api/app/Settings/..., so the client
            // passed in must have a BaseAddress; HttpClient rejects a relative URI without one.
            _httpClient = httpClient;
        }

        /// <summary>
        /// Returns a list of all the valid Settings argument names for the contact data API, for example 'Firstname'.
        /// </summary>
        /// <returns>A task that completes with a list of all valid <see cref="SettingsBO.Meta"/> objects for contact data.</returns>
        public async Task<List<SettingsBO.Meta>> Get_ContactMeta()
        {
            // Taken before the cache check and query building, so both timings below include that
            // work; on a cache hit no timing is logged at all.
            var startDateTime = DateTime.Now;
            // Zero would skip both CacheGet and CacheAdd, so every call would reach the server;
            // any positive value is passed to CacheAdd with the result.
            int cacheDuration = 300;
            
            List<SettingsBO.Meta> output = null;
            // ParseQueryString returns a collection whose ToString writes an encoded
            // name=value&... string, which a plain NameValueCollection does not do; here it yields
            // only ApiVer=<version>.
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("ApiVer", _ApiBASE2.ApiVersion);
            // The whole path, query included, is the cache key, so a different ApiVersion value
            // would use a separate entry.
            string path = $"api/app/Settings/Contact/Meta?{queryString.ToString()}";
            // Logged before the cache check, so this line appears on hits as well as misses.
            Log("API_GET " + path);
            // check mem cache 
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Reached only on a miss; CacheGet has not supplied a usable output, and output is
                // set below only on success.
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                // With GetAsync's default completion option the body is buffered before the call
                // returns, so wallNetwork covers the full download, not just the headers.
                var wallNetwork = (DateTime.Now - startDateTime);
                // Read before the status check because both branches need it: success parses it as
                // the list, failure hands it to JsonErrorMsg.Read.
                string responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<SettingsBO.Meta>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({wallNetwork.TotalSeconds:0.000}s) >> MemCache: " + path);
                    // Only successful results are cached; a failure throws below and leaves no
                    // entry, so the next call tries the server again.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var wallTotal = (DateTime.Now - startDateTime);
                    // wallTotal adds deserialization and CacheAdd time on top of wallNetwork;
                    // LogApi gets both, plus the path and body lengths.
                    LogApi(response, path, wallNetwork, wallTotal, path.Length, responseContent.Length);
                }
                else
                {
                    // A 404 is reported as a wrong connection or client version rather than a
                    // missing record, so its body is ignored and nothing is logged as critical.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        JsonErrorMsg err = JsonErrorMsg.Read(responseContent, response);
                        // The full URL, BaseAddress included, goes only to the critical log; the
                        // thrown exception carries just the server's message.
                        string errmsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {err.Message}";
                        LogCritical("API_ERROR: " + path, errmsg);
                        throw new NxApiException(err.Message);
                    }
                }
            }
            return output;
        }


        /// <summary>
        /// Returns a list of all the valid Settings argument names for the Business Unit data API, for example 'BusinessNameShort'.
        /// </summary>
        /// <returns>A task that completes with a list of all valid <see cref="SettingsBO.Meta"/> objects for business unit data.</returns>
        public async Task<List<SettingsBO.Meta>> Get_BusinessUnitMeta()
        {
            var startDateTime = DateTime.Now;
            // Same value as the contact metadata, but the two lists are stored under different
            // paths, so each is fetched and cached on its own.
            int cacheDuration = 300;
            
            List<SettingsBO.Meta> output = null;
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("ApiVer", _ApiBASE2.ApiVersion);
            // Differs from Get_ContactMeta only in this path, and therefore in its cache key and
            // in the element meanings of the returned list.
            string path = $"api/app/Settings/BusinessUnit/Meta?{queryString.ToString()}";
            Log("API_GET " + path);
            // check mem cache 
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var wallNetwork = (DateTime.Now - startDateTime);
                // As in the other GETs, the body is read whatever the status, since both branches
                // below use it.
                string responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<SettingsBO.Meta>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({wallNetwork.TotalSeconds:0.000}s) >> MemCache: " + path);
                    // A cached list is handed out again on later hits, so callers that change the
                    // returned list may affect what the next hit returns, unless CacheGet returns
                    // copies.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var wallTotal = (DateTime.Now - startDateTime);
                    LogApi(response, path, wallNetwork, wallTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Same fixed message as every other method here, so a 404 cannot be told
                        // apart by caller from one endpoint to another.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        // This expects the error body to be a JSON object with a Message. If it is
                        // not, the message names the status instead.
                        JsonErrorMsg err = JsonErrorMsg.Read(responseContent, response);
                        // Logged before the throw so the status code and URL survive even if the
                        // caller catches and discards the NxApiException.
                        string errmsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {err.Message}";
                        LogCritical("API_ERROR: " + path, errmsg);
                        throw new NxApiException(err.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Returns all the system settings matching the specified CSV string of startWith values,
        /// if specified.
        /// </summary>
        /// <param name="startWithCSV">Optional CSV string of startWith values to use if to select SystemSettings</param>
        /// <param name="businessUnitCode">Optional secondary 'businessUnitCode'</param>
        /// <returns>A List of <see cref="SettingsBO.Item"/> objects.</returns>
        public async Task<List<SettingsBO.Item>> Get_SysSettings(string startWithCSV = "", string businessUnitCode = "")
        {
            var startDateTime = DateTime.Now;
            // 60 here, against 300 for the metadata and enumeration lists and 30 for per-unit and
            // per-contact settings.
            int cacheDuration = 60;
            List<SettingsBO.Item> output = null;
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            // Null and empty both become an empty value, so Get_SysSettings(null) and
            // Get_SysSettings() build the same path and share one cache entry.
            queryString.Add("startWithCSV", startWithCSV ?? "");
            // The parameter is always sent, even when empty, so the server always sees both names
            // in the query.
            queryString.Add("businessUnitCode", businessUnitCode ?? "");
            queryString.Add("ApiVer", _ApiBASE2.ApiVersion);
            // Example: startWithCSV "A,B" with no unit gives
            // startWithCSV=A%2cB&businessUnitCode=&ApiVer=..., with the comma percent-encoded by
            // the query collection.
            string path = $"api/app/Settings/SysSettings?{queryString.ToString()}";
            Log("API_GET " + path);
            // check mem cache 
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var wallNetwork = (DateTime.Now - startDateTime);
                string responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty JSON array gives an empty list, which is cached like any other
                    // result; a JSON null would give and cache null.
                    output = JsonConvert.DeserializeObject<List<SettingsBO.Item>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({wallNetwork.TotalSeconds:0.000}s) >> MemCache: " + path);
                    // Each distinct pair of filter values gets its own cache entry because both
                    // are part of the path, so "A" and "A,B" are fetched separately.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var wallTotal = (DateTime.Now - startDateTime);
                    LogApi(response, path, wallNetwork, wallTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // The 404 branch throws before anything is cached or timed, so repeated
                        // 404s reach the server on every call.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        JsonErrorMsg err = JsonErrorMsg.Read(responseContent, response);
                        // The path in this message includes the filter values, which identifies
                        // which filter combination failed.
                        string errmsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {err.Message}";
                        LogCritical("API_ERROR: " + path, errmsg);
                        throw new NxApiException(err.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Returns all the Enumeration settings server-side objects as a List of SettingsBO.Enumeration
        /// objects
        /// </summary>
        public async Task<List<SettingsBO.Enumeration>> Get_SysSettings_Enumerations()
        {
            var startDateTime = DateTime.Now;
            // Enumerations are cached as long as the metadata lists, 300, and are cleared early
            // only by a PUT calling CacheReset.
            int cacheDuration = 300;
            
            List<SettingsBO.Enumeration> output = null;
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("ApiVer", _ApiBASE2.ApiVersion);
            // Only ApiVer is in the query, so there is a single cache entry for all callers.
            string path = $"api/app/Settings/SysSettings/Enumerations?{queryString.ToString()}";
            Log("API_GET " + path);
            // check mem cache 
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var wallNetwork = (DateTime.Now - startDateTime);
                string responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The element type here is SettingsBO.Enumeration, unlike the Item lists
                    // returned by the settings calls.
                    output = JsonConvert.DeserializeObject<List<SettingsBO.Enumeration>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({wallNetwork.TotalSeconds:0.000}s) >> MemCache: " + path);
                    // Stored under the same key CacheGet checked above, so the next call within
                    // the duration returns this list without a request.
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var wallTotal = (DateTime.Now - startDateTime);
                    LogApi(response, path, wallNetwork, wallTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        // JsonErrorMsg.Read gets the raw body and the response together; its
                        // Message becomes both the log detail and the exception text.
                        JsonErrorMsg err = JsonErrorMsg.Read(responseContent, response);
                        string errmsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {err.Message}";
                        LogCritical("API_ERROR: " + path, errmsg);
                        throw new NxApiException(err.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Returns a List of Settings objects for the specified fk_Business Unit.
        /// </summary>
        /// <returns>A task containing a List of <see cref="SettingsBO.Item"/> objects.</returns>
        public async Task<List<SettingsBO.Item>> Get_BusinessUnitSettings(int fk_BusinessUnit)
        {
            var startDateTime = DateTime.Now;
            // 30, the shortest duration in this class; entries are also dropped whenever any PUT
            // here calls CacheReset.
            int cacheDuration = 30;

            List<SettingsBO.Item> output = null;
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            // The id is part of the key, so ids 5 and 7 give fk_BusinessUnit=5 and
            // fk_BusinessUnit=7 and are cached separately.
            queryString.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
            queryString.Add("ApiVer", _ApiBASE2.ApiVersion);
            // Same path that Put_BusinessUnitSettings writes to; after that PUT has cleared the
            // cache, the next GET here goes to the server.
            string path = $"api/app/Settings/BusinessUnit/Settings?{queryString.ToString()}";
            Log("API_GET " + path);
            // check mem cache 
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var wallNetwork = (DateTime.Now - startDateTime);
                string responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Settings for one unit come back as a flat list of items, the same type
                    // Put_BusinessUnitSettings sends.
                    output = JsonConvert.DeserializeObject<List<SettingsBO.Item>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({wallNetwork.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var wallTotal = (DateTime.Now - startDateTime);
                    LogApi(response, path, wallNetwork, wallTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        JsonErrorMsg err = JsonErrorMsg.Read(responseContent, response);
                        string errmsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {err.Message}";
                        LogCritical("API_ERROR: " + path, errmsg);
                        throw new NxApiException(err.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Updates all Settings objects for the specified fk_Business Unit.
        /// </summary>
        /// <param name="fk_BusinessUnit">The ID of the businessUnit that the Setting is linked to.</param>
        /// <param name="data">The updated business unit Settings.</param>
        /// <returns>A task that completes with the number of updated Settings.</returns>
        public async Task<int> Put_BusinessUnitSettings(int fk_BusinessUnit, List<SettingsBO.Item> data)
        {
            // Reset mem cache regardless of outcome
            CacheReset();

            // The PUT result is never read from or added to the cache; only the CacheReset above
            // touches it.
            var startDateTime = DateTime.Now;
            // Stays 0 only until success replaces it; every failure path throws, so 0 is never
            // returned for an error.
            int output = 0;
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
            queryString.Add("ApiVer", _ApiBASE2.ApiVersion);
            string path = $"api/app/Settings/BusinessUnit/Settings?{queryString.ToString()}";
            Log("API_PUT " + path);
            // The list travels as the JSON request body, while fk_BusinessUnit in the query
            // selects which unit it applies to.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, data);
            var wallNetwork = (DateTime.Now - startDateTime);
            string responseContent = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The body must be a bare JSON number such as 12; anything else makes Json.NET
                // throw here even though the status was a success.
                output = JsonConvert.DeserializeObject<int>(responseContent);
                // No MemCache tag in this line, since write results are not cached.
                Log($"API {responseContent.Length} bytes ({wallNetwork.TotalSeconds:0.000}s)");
                var wallTotal = (DateTime.Now - startDateTime);
                LogApi(response, path, wallNetwork, wallTotal, path.Length, responseContent.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    // CacheReset has already run by this point, so even a failed write leaves the
                    // cache empty.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    JsonErrorMsg err = JsonErrorMsg.Read(responseContent, response);
                    // Same error format as the GETs, so the log shows the PUT path with its
                    // fk_BusinessUnit value.
                    string errmsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {err.Message}";
                    LogCritical("API_ERROR: " + path, errmsg);
                    throw new NxApiException(err.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns a List of Settings objects for the specified fk_Contact.
        /// </summary>
        /// <param name="fk_Contact">The ID of the contact record to retrieve data for.</param>
        /// <returns>A task containing a List of <see cref="SettingsBO.Item"/> objects.</returns>
        public async Task<List<SettingsBO.Item>> Get_ContactData(int fk_Contact)
        {
            var startDateTime = DateTime.Now;
            // Same 30 as the business unit settings; each contact id gets its own entry via the
            // query.
            int cacheDuration = 30;

            List<SettingsBO.Item> output = null;
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            // Example: contact 42 gives fk_Contact=42&ApiVer=..., a different key from contact 43.
            queryString.Add("fk_Contact", fk_Contact.ToString());
            queryString.Add("ApiVer", _ApiBASE2.ApiVersion);
            // Shares this exact path with Put_ContactData, which clears the cache before writing
            // to it.
            string path = $"api/app/Settings/contact/Data?{queryString.ToString()}";
            Log("API_GET " + path);
            // check mem cache 
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var wallNetwork = (DateTime.Now - startDateTime);
                string responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The same SettingsBO.Item shape as the business unit settings, so the two
                    // lists can be handled by the same code.
                    output = JsonConvert.DeserializeObject<List<SettingsBO.Item>>(responseContent);
                    Log($"API {responseContent.Length} bytes ({wallNetwork.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0) CacheAdd(path, cacheDuration, output);
                    var wallTotal = (DateTime.Now - startDateTime);
                    LogApi(response, path, wallNetwork, wallTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        JsonErrorMsg err = JsonErrorMsg.Read(responseContent, response);
                        string errmsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {err.Message}";
                        LogCritical("API_ERROR: " + path, errmsg);
                        throw new NxApiException(err.Message);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Updates all Settings for the contact with the specified fk_Contact.
        /// </summary>
        /// <param name="fk_Contact">The ID of the contact record to edit settings for.</param>
        /// <param name="data">The updated Contact Settings.</param>
        /// <returns>A task that completes with the number of updated Contact Settings.</returns>
        public async Task<int> Put_ContactData(int fk_Contact, List<SettingsBO.Item> data)
        {
            // Reset mem cache regardless of outcome
            CacheReset();

            var startDateTime = DateTime.Now;
            // Replaced on success by the count the server returns; failures throw instead of
            // returning it.
            int output = 0;
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("fk_Contact", fk_Contact.ToString());
            queryString.Add("ApiVer", _ApiBASE2.ApiVersion);
            string path = $"api/app/Settings/contact/Data?{queryString.ToString()}";
            Log("API_PUT " + path);
            // The whole contact settings list is sent in one request; the server's count reply is
            // the only result.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, data);
            var wallNetwork = (DateTime.Now - startDateTime);
            string responseContent = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // A non-numeric success body throws here, after CacheReset has run and the server
                // has answered with success.
                output = JsonConvert.DeserializeObject<int>(responseContent);
                Log($"API {responseContent.Length} bytes ({wallNetwork.TotalSeconds:0.000}s)");
                var wallTotal = (DateTime.Now - startDateTime);
                LogApi(response, path, wallNetwork, wallTotal, path.Length, responseContent.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    // Same fixed 404 message as the GETs, so a route missing on the server
                    // surfaces identically for reads and writes.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    JsonErrorMsg err = JsonErrorMsg.Read(responseContent, response);
                    string errmsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {err.Message}";
                    LogCritical("API_ERROR: " + path, errmsg);
                    throw new NxApiException(err.Message);
                }
            }
            return output;
        }

        /// <summary>
        /// Updates all the system settings in the database from the list provided (Put Async).
        /// </summary>
        /// <param name="data">A list of <see cref="SettingsBO.Item"/> objects</param>
        /// <returns>A List of the updated <see cref="SettingsBO.Item"/> objects</returns>
        public async Task<List<SettingsBO.Item>> Put_SysSettings(List<SettingsBO.Item> data)
        {
            // Reset mem cache regardless of outcome
            CacheReset();

            // Timing starts after CacheReset, so the logged durations cover only the request and
            // parsing.
            var startDateTime = DateTime.Now;
            // Starts as an empty list, but only the success branch returns, and it replaces this
            // with whatever the server sends back.
            List<SettingsBO.Item> output = new List<SettingsBO.Item>();
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("ApiVer", _ApiBASE2.ApiVersion);
            // Only ApiVer is in the query, unlike Get_SysSettings: the settings to write travel in
            // the body.
            string path = $"api/app/Settings/SysSettings?{queryString.ToString()}";
            Log("API_PUT " + path);
            // The data list is serialized as JSON into the request body; the same list object is
            // not changed by this method.
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, data);
            var wallNetwork = (DateTime.Now - startDateTime);
            string responseContent = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The returned items come from the server's reply, not from data; a JSON null body
                // would give null rather than the empty list above.
                output = JsonConvert.DeserializeObject<List<SettingsBO.Item>>(responseContent);
                Log($"API {responseContent.Length} bytes ({wallNetwork.TotalSeconds:0.000}s)");
                var wallTotal = (DateTime.Now - startDateTime);
                // LogApi gets the path length, not the request body size, so large PUT bodies do
                // not show in that figure.
                LogApi(response, path, wallNetwork, wallTotal, path.Length, responseContent.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    JsonErrorMsg err = JsonErrorMsg.Read(responseContent, response);
                    // As elsewhere, the status code and full URL go only to the log, and the
                    // caller sees err.Message alone.
                    string errmsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {err.Message}";
                    LogCritical("API_ERROR: " + path, errmsg);
                    throw new NxApiException(err.Message);
                }
            }
            return output;
        }

    }
}
