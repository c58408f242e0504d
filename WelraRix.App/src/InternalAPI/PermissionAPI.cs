/*
 * Wraps the server's permission endpoints under api/app/Permission: reading profiles and their
 * permission lists, saving a profile or a profile permission, deleting a profile and copying one
 * profile onto another. Each method builds a relative URL carrying ApiVer, sends it through the
 * HttpClient given to the constructor, reads the whole body as text, and on success deserializes
 * it with Json.NET and logs timings through the base class. Writes call CacheReset first; reads
 * have cache hooks, but with a duration of zero they always go to the server. Any failure status
 * ends in an NxApiException.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WelraRix.InternalAPI;
using System.Web;
using System.Collections.Specialized;
using static WelraRix.Server.Database.BusinessObjects.PermissionBO;

namespace WelraRix.InternalAPI
{
    public class PermissionAPI : _ApiBASE2
    {
        /// <summary>
        /// The client reference is stored as given, so its BaseAddress, headers and lifetime stay
        /// with the caller; every path below is relative and resolves against that BaseAddress.
        /// </summary>
        public PermissionAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }
        /// <summary>
        /// Shared prefix of every endpoint path; having no leading slash, it is appended to the
        /// BaseAddress path, provided that address ends in a slash.
        /// </summary>
        const string _ApiRoot = "api/app/Permission";

        // * /Get
        /// <summary>
        /// Get Profiles
        /// </summary>
        public async Task<List<Profile>> Get_Profiles()
        {
            // Start of the timing window for both the receive and total durations logged below.
            DateTime _startDateTime = DateTime.Now;
            // Zero turns caching off for this read: the test below short-circuits before CacheGet,
            // and CacheAdd is skipped after a success.
            int _cacheDuration = 0;
            List<Profile> output = null;
            // An empty parsed collection from System.Web url-encodes its pairs on ToString, so the
            // path ends in ?ApiVer= followed by the encoded version.
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            string path = _ApiRoot + "/profiles?" + query.ToString();
            Log("API_GET " + path);
            if (_cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                // GetAsync by default buffers the whole response before completing, so this
                // receive time covers the download, not just the headers.
                TimeSpan _timeTakenToReceive = DateTime.Now - _startDateTime;
                // The body is read before the status check because the error branch also needs it
                // for JsonErrorMsg.
                string result = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // A body of JSON null yields a null list, which is then returned as is.
                    output = JsonConvert.DeserializeObject<List<Profile>>(result);
                    Log($"API {result.Length} bytes ({_timeTakenToReceive.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (_cacheDuration > 0)
                        CacheAdd(path, _cacheDuration, output);
                    TimeSpan _timeTakenTotal = DateTime.Now - _startDateTime;
                    // LogApi gets both durations plus the lengths of the path and the body text in
                    // characters.
                    LogApi(response, path, _timeTakenToReceive, _timeTakenTotal, path.Length, result.Length);
                }
                else
                {
                    // A 404 is thrown straight away with a fixed message about the connection or
                    // client version; the body is not parsed and nothing is logged as critical.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    // JsonErrorMsg.Read turns the error body and response into the message passed
                    // on in the exception.
                    JsonErrorMsg errorMsg = JsonErrorMsg.Read(result, response);
                    // The full URL and the status as a number (the D format turns, say,
                    // InternalServerError into 500) go only to the log; the exception carries just
                    // the server's message.
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {response.StatusCode:D}: {errorMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errorMsg.Message);
                }
            }
            // Reached only on success, since every failure throws.
            return output;
        }

        // * /Put
        /// <summary>
        /// Add / Update a record
        /// </summary>
        public async Task<int> Put_Profile(WelraRix.Server.Database.BusinessObjects.PermissionBO.Profile model)
        {
            // Clears the base cache before the write, so cached reads from before the change are
            // dropped.
            CacheReset();
            DateTime _startDateTime = DateTime.Now;
            // The default of 0 is never returned on failure, because the error branch throws; a
            // success overwrites it with the server's reply.
            int output = default(int);
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            string path = _ApiRoot + "/profile?" + query.ToString();
            // body is the only way w/ httpClient, query parms are NOT allowed
            Log("API_PUT " + path);
            // PutAsJsonAsync serializes the model as the JSON request body.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan _timeTakenToReceive = DateTime.Now - _startDateTime;
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The reply must be a bare JSON integer; anything else makes DeserializeObject
                // throw.
                output = JsonConvert.DeserializeObject<int>(result);
                Log($"API {result.Length} bytes ({_timeTakenToReceive.TotalSeconds:0.000}s)");
                TimeSpan _timeTakenTotal = DateTime.Now - _startDateTime;
                LogApi(response, path, _timeTakenToReceive, _timeTakenTotal, path.Length, result.Length);
            }
            else
            {
                // Same failure handling as the reads: 404 gets the fixed message, other codes are
                // logged critically and rethrown with the server's message.
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg errorMsg = JsonErrorMsg.Read(result, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {response.StatusCode:D}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errorMsg.Message);
            }
            return output;
        }

        // * /Delete
        /// <summary>
        /// Delete a Profile
        /// </summary>
        public async Task<string> Delete_Profile(int fk_SysProfile)
        {
            CacheReset();
            DateTime _startDateTime = DateTime.Now;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            // The profile id goes in the query string, so the DELETE carries no body; ApiVer
            // follows it, giving ?fk_SysProfile=7&ApiVer=... for profile 7.
            query.Add("fk_SysProfile", fk_SysProfile.ToString());
            query.Add("ApiVer", ApiVersion);
            string path = _ApiRoot + "/profile?" + query.ToString();
            Log("API_DELETE " + path);
            var response = await _httpClient.DeleteAsync(path);
            TimeSpan _timeTakenToReceive = DateTime.Now - _startDateTime;
            string result = await response.Content.ReadAsStringAsync();
            // Definitely assigned at the return, because the else branch always throws.
            string output;
            if (response.IsSuccessStatusCode)
            {
                // The reply is expected as a JSON string literal; a bare JSON null gives a null
                // result.
                output = JsonConvert.DeserializeObject<string>(result);
                Log($"API {result.Length} bytes ({_timeTakenToReceive.TotalSeconds:0.000}s)");
                TimeSpan _timeTakenTotal = DateTime.Now - _startDateTime;
                LogApi(response, path, _timeTakenToReceive, _timeTakenTotal, path.Length, result.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg errorMsg = JsonErrorMsg.Read(result, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {response.StatusCode:D}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errorMsg.Message);
            }
            return output;
        }


        // * /Put
        /// <summary>
        /// Copy Profile to another Profile
        /// </summary>
        public async Task<string> Put_CopyProfile(int sourceFkProfile, int destinationFkProfile)
        {
            CacheReset();
            DateTime _startDateTime = DateTime.Now;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            // Source and destination ids travel in the query, in that order, ahead of ApiVer.
            query.Add("sourceFkProfile", sourceFkProfile.ToString());
            query.Add("destinationFkProfile", destinationFkProfile.ToString());
            query.Add("ApiVer", ApiVersion);
            string path = _ApiRoot + "/CopyProfile?" + query.ToString();
            Log("API_PUT " + path);
            // Null content sends the PUT with no body; all input is in the query string.
            var response = await _httpClient.PutAsync(path, null);
            TimeSpan _timeTakenToReceive = DateTime.Now - _startDateTime;
            string result = await response.Content.ReadAsStringAsync();
            string output;
            if (response.IsSuccessStatusCode)
            {
                // The result text is whatever JSON string the server returns, passed back
                // unchanged.
                output = JsonConvert.DeserializeObject<string>(result);
                Log($"API {result.Length} bytes ({_timeTakenToReceive.TotalSeconds:0.000}s)");
                TimeSpan _timeTakenTotal = DateTime.Now - _startDateTime;
                LogApi(response, path, _timeTakenToReceive, _timeTakenTotal, path.Length, result.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg errorMsg = JsonErrorMsg.Read(result, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {response.StatusCode:D}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errorMsg.Message);
            }
            return output;
        }


        // * /Get
        /// <summary>
        /// Get Permission Template for Edit List
        /// </summary>
        public async Task<List<ProfilePermission>> Get_PermissionList(int fk_SysProfile)
        {
            DateTime _startDateTime = DateTime.Now;
            // Caching is off here too, so each call refetches.
            int _cacheDuration = 0;
            List<ProfilePermission> output = null;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("fk_SysProfile", fk_SysProfile.ToString());
            query.Add("ApiVer", ApiVersion);
            // Differs from Get_ProfilePermissions only in the route (permission/list versus
            // profile/permissions); both take the profile id and return a ProfilePermission list.
            string path = _ApiRoot + "/permission/list?" + query.ToString();
            Log("API_GET " + path);
            if (_cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan _timeTakenToReceive = DateTime.Now - _startDateTime;
                string result = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty JSON array gives an empty list rather than null.
                    output = JsonConvert.DeserializeObject<List<ProfilePermission>>(result);
                    Log($"API {result.Length} bytes ({_timeTakenToReceive.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (_cacheDuration > 0)
                        CacheAdd(path, _cacheDuration, output);
                    TimeSpan _timeTakenTotal = DateTime.Now - _startDateTime;
                    LogApi(response, path, _timeTakenToReceive, _timeTakenTotal, path.Length, result.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    JsonErrorMsg errorMsg = JsonErrorMsg.Read(result, response);
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {response.StatusCode:D}: {errorMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errorMsg.Message);
                }
            }
            return output;
        }

        // * /Get
        /// <summary>
        /// Get ProfilePermission
        /// </summary>
        public async Task<List<ProfilePermission>> Get_ProfilePermissions(int fk_SysProfile)
        {
            DateTime _startDateTime = DateTime.Now;
            // Same zero-duration cache bypass as the other reads.
            int _cacheDuration = 0;
            List<ProfilePermission> output = null;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("fk_SysProfile", fk_SysProfile.ToString());
            query.Add("ApiVer", ApiVersion);
            // This route is shared with Put_ProfilePermissions; the verb and the query differ.
            string path = _ApiRoot + "/profile/permissions?" + query.ToString();
            Log("API_GET " + path);
            if (_cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan _timeTakenToReceive = DateTime.Now - _startDateTime;
                string result = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<ProfilePermission>>(result);
                    Log($"API {result.Length} bytes ({_timeTakenToReceive.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (_cacheDuration > 0)
                        CacheAdd(path, _cacheDuration, output);
                    TimeSpan _timeTakenTotal = DateTime.Now - _startDateTime;
                    LogApi(response, path, _timeTakenToReceive, _timeTakenTotal, path.Length, result.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    JsonErrorMsg errorMsg = JsonErrorMsg.Read(result, response);
                    string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {response.StatusCode:D}: {errorMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errorMsg.Message);
                }
            }
            return output;
        }

        // * /Put
        /// <summary>
        /// Add / Update a record
        /// </summary>
        public async Task<int> Put_ProfilePermissions(WelraRix.Server.Database.BusinessObjects.PermissionBO.ProfilePermission body)
        {
            // Runs before the request, so the cache is cleared even if the PUT later fails.
            CacheReset();
            DateTime _startDateTime = DateTime.Now;
            int output = default(int);
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            string path = _ApiRoot + "/profile/permissions?" + query.ToString();
            // body is the only way w/ httpClient, query parms are NOT allowed
            Log("API_PUT " + path);
            // Sends one ProfilePermission as the JSON body, to the same route
            // Get_ProfilePermissions reads from.
            var response = await _httpClient.PutAsJsonAsync(path, body);
            TimeSpan _timeTakenToReceive = DateTime.Now - _startDateTime;
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The integer reply is returned to the caller unchanged.
                output = JsonConvert.DeserializeObject<int>(result);
                Log($"API {result.Length} bytes ({_timeTakenToReceive.TotalSeconds:0.000}s)");
                TimeSpan _timeTakenTotal = DateTime.Now - _startDateTime;
                LogApi(response, path, _timeTakenToReceive, _timeTakenTotal, path.Length, result.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg errorMsg = JsonErrorMsg.Read(result, response);
                string msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {response.StatusCode:D}: {errorMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errorMsg.Message);
            }
            return output;
        }
    }
}
