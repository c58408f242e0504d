/*
 * Client-side wrappers for the membership routes of a remote HTTP service, one async method per
 * route, each sending exactly one request through the HttpClient given to the constructor. Every
 * method builds a query string from its arguments plus ApiVer, appends it to a route under
 * _ApiRoot, logs the path, sends the request and reads the body as text. On a status in the
 * 200-299 range the body is deserialized with JsonConvert into the return type; otherwise the
 * method logs through LogCritical and throws NxApiException. Read methods pass through CacheGet
 * and CacheAdd keyed by the full path, but their local cacheDuration is fixed at 0, so they always
 * reach the server. Each DELETE, PUT and POST method calls CacheReset before doing anything else,
 * while no GET method does.
 */
using static WelraRix.Server.Database.BusinessObjects.MembershipBO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Keeps no state of its own besides the HttpClient stored by the constructor, so one instance
    /// can be reused for any number of calls. Every method below repeats the same request, timing,
    /// logging and error pattern, so a change to that pattern has to be made in each method to keep
    /// them consistent.
    /// </summary>
    public class MembershipAPI : _ApiBASE2
    {
        /// <summary>
        /// The root path to this Class's endpoints
        /// </summary>
        // "123", not "/123/"
        private const string _ApiRoot = @"api/app/Membership";
        #region Properties

        #endregion
        #region Construction


        /// <summary>
        /// Takes the client from the caller, so its lifetime, handlers, default headers and
        /// BaseAddress stay under the caller's control, and it is never disposed here. Every path
        /// built below is relative, so HttpClient needs BaseAddress set; without it, sending a
        /// relative URI throws InvalidOperationException.
        /// </summary>
        public MembershipAPI(HttpClient httpClient)
        {
            // There is no null check, so a null client only fails at the first request, when the
            // send call dereferences it.
            _httpClient = httpClient;
        }

        #endregion
        #region Methods


        #endregion

        #region API Accessors



        /// <summary>
        /// Deletes an arbitrary person membership, if parameters check out
        /// </summary>
        /// <param name="fk_Person">Existing Person identifier from tblMember</param>
        /// <param name="fk_PersonMembership">Existing PersonMembership identifier from tblPersonMemberships</param>
        /// <returns>Number of rows affected (1 == success)</returns>
        public async Task<int> Delete_Relationship(int fk_Person, int fk_PersonMembership)
        {
            // Removes one person's link to a person-membership with an HTTP DELETE. Both ids
            // travel in the query string and the method returns the integer the server sends back.
            // CacheReset runs before the start time is taken and before the request is built, so
            // the cache is cleared even when the send fails or the server rejects the call.
            CacheReset();
            // Wall-clock start point for the two durations logged on success; because it uses
            // DateTime.Now, a system clock change during the call shifts both figures.
            var startDateTime = DateTime.Now;
            // Overwritten on success; the error branch always throws, so the caller never actually
            // receives this initial 0.
            var output = 0;
            // ParseQueryString on an empty string yields an empty collection whose ToString
            // URL-encodes each key and value and joins the pairs with an ampersand, so reserved
            // characters inside values cannot break the URL.
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            parsedQueryString.Add("fk_Person", fk_Person.ToString());
            parsedQueryString.Add("fk_PersonMembership", fk_PersonMembership.ToString());
            // ApiVer is added last in every method of this class, so it is always the final pair
            // in the query string.
            parsedQueryString.Add("ApiVer", ApiVersion);
            // For example, fk_Person 12 and fk_PersonMembership 34 give
            // api/app/Membership/Relationship?fk_Person=12&fk_PersonMembership=34&ApiVer= followed
            // by the encoded ApiVersion value. With no leading slash, the route is resolved under
            // the path part of BaseAddress rather than from the host root.
            var path = _ApiRoot + $@"/Relationship?{parsedQueryString.ToString()}";
            // The whole path, query included, is logged before the send, so the arguments show up
            // in the log even when the request later fails.
            Log("API_DELETE " + path);
            // DELETE carries no body here; the server identifies the row only from the two query
            // values.
            var response = await _httpClient.DeleteAsync(path);
            // Taken as soon as the awaited send returns, before the body is turned into a string
            // and parsed; tsTotal later adds the parse and logging time on top of this.
            var tsRequest = DateTime.Now - startDateTime;
            // The body is read before the status is checked because both branches need it: success
            // deserializes it, and failure hands it to JsonErrorMsg.Read.
            var responseContent = await response.Content.ReadAsStringAsync();
            // Any status outside 200-299 takes the error branch, including 3xx codes that reach
            // this point without being followed.
            if (response.IsSuccessStatusCode)
            {
                // The body must be a bare JSON number. A body of 1 gives 1, which the summary
                // treats as success, and 0 means no rows were affected; the caller has to check
                // this value because a 0 does not throw.
                output = JsonConvert.DeserializeObject<int>(responseContent);
                // The format 0.000 prints seconds with three decimals, so a request of 0.1234 s is
                // logged as 0.123. The byte figure is the character count of the decoded string.
                Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds));
                var tsTotal = DateTime.Now - startDateTime;
                // LogApi receives the response, the path, both durations, and the character
                // lengths of the path and the body; these lengths are string lengths, not sizes on
                // the wire.
                LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
            }
            else
            {
                // The 404 check runs before the body is parsed and before LogCritical. Any 404,
                // even one a valid route returns for a missing record, therefore surfaces only as
                // the fixed connection message and leaves no critical log line.
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                // Gets both the raw body and the response; its Message is used twice below, once
                // in the log text and once as the exception text.
                var message = JsonErrorMsg.Read(responseContent, response);
                // The logged URL is BaseAddress and the relative path joined with no separator,
                // for example a base ending in a slash followed by
                // api/app/Membership/Relationship?...; a null BaseAddress leaves that part empty
                // in the text.
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                // Logged before the throw, so the failure is recorded even when a caller catches
                // and ignores the exception.
                LogCritical("API_ERROR: " + path, msg);
                // Only the server's message reaches the caller; the status code and full URL stay
                // in the log line above.
                throw new NxApiException(message.Message);
            }
            // Reached only on the success path, so this is always the deserialized server value.
            return output;
        }//endmethodd


        /// <summary>
        /// Returns a list of all memberships, mostly for the new Admin form.
        /// </summary>
        /// <param name="activeOnly">Include only active memberships</param>
        /// <returns>List<Membership></returns>
        public async Task<List<WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership>> Get_List(bool activeOnly = true)
        {
            // Fetches every membership as a list of Membership, narrowed by activeOnly, which
            // defaults to true. This is the fullest of the list reads; the ListItem reads below
            // return a smaller shape.
            var startDateTime = DateTime.Now;
            // The unit is whatever CacheAdd expects. At 0, the check below short-circuits before
            // CacheGet is called and CacheAdd is skipped, so every call sends a request. Any value
            // above 0 makes CacheGet look up the full path first and return its out value on a
            // hit, and fresh results are stored under the same path.
            var cacheDuration = 0;
            // Stays null until it is filled by CacheGet or by deserialization; a body of JSON null
            // also ends up here as null rather than as an empty list.
            List<WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // bool.ToString gives True or False with a capital letter, so the default call sends
            // activeOnly=True.
            parsedQueryString.Add("activeOnly", activeOnly.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // The path doubles as the cache key, so activeOnly=True and activeOnly=False would be
            // cached as two separate entries.
            var path = _ApiRoot + $"/List?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Runs when the cache is bypassed or misses; with cacheDuration at 0, that is on
                // every call.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty JSON array gives an empty list and JSON null gives null, so callers
                    // that iterate the result should expect both.
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership>>(responseContent);
                    // The path is concatenated after string.Format runs, so a brace inside it is
                    // never read as a format placeholder.
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        // Stores the list just parsed under the path used for CacheGet, so a later
                        // identical call within the duration would skip the request.
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    // Called only after a successful parse; if JsonConvert throws on a malformed
                    // body, neither this line nor LogCritical runs.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    // The same rule as in every method here: a 404 throws the fixed connection
                    // message without reading the error body.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // Returns either the cached value or the fresh one; on any failure the method has
            // already thrown.
            return output;
        }//endmethodd


        /// <summary>
        /// Returns a list of Memberships - just the important data
        /// </summary>
        /// <returns>List<ListItem></returns>
        public async Task<List<WelraRix.Server.Database.BusinessObjects.MembershipBO.ListItem>> Get_List_Membership()
        {
            // Fetches membership ListItem entries from List/Membership. The only query value is
            // ApiVer, so every call builds the same path and, with a nonzero cacheDuration, all
            // callers would share one cache entry.
            var startDateTime = DateTime.Now;
            // At 0, the CacheGet and CacheAdd calls are both skipped, so this list is always fresh
            // from the server.
            var cacheDuration = 0;
            List<WelraRix.Server.Database.BusinessObjects.MembershipBO.ListItem> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Example: api/app/Membership/List/Membership?ApiVer= followed by the encoded version,
            // the same string on every call.
            var path = _ApiRoot + $"/List/Membership?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // The request is sent only when the cache condition lets it through.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // ListItem is the same type returned by Get_List_Status, so membership and
                    // status lists share one shape and differ only by route.
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.MembershipBO.ListItem>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        // Keyed by the fixed path above, so a single stored list would answer
                        // every later call until it expires or CacheReset runs.
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // Any 404 becomes the fixed connection message before JsonErrorMsg or
                        // LogCritical runs.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // Either null, for a JSON null body, or the parsed list.
            return output;
        }//endmethodd



        /// <summary>
        /// Returns a list of Statuses - just the important data
        /// </summary>
        /// <returns>List<ListItem></returns>
        public async Task<List<WelraRix.Server.Database.BusinessObjects.MembershipBO.ListItem>> Get_List_Status()
        {
            // Fetches status ListItem entries from List/Status. Like Get_List_Membership, it takes
            // no arguments, so the path and any cache key are the same on every call.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<WelraRix.Server.Database.BusinessObjects.MembershipBO.ListItem> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            parsedQueryString.Add("ApiVer", ApiVersion);
            // The route differs from Get_List_Membership only in its last segment, so the two
            // results are cached separately.
            var path = _ApiRoot + $"/List/Status?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent only on a cache bypass or miss, which is every call while cacheDuration is
                // 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized into the same ListItem type used for the membership list.
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.MembershipBO.ListItem>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // A 404 here means the fixed connection message is thrown without the
                        // server's own text.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The parsed list, or null for a JSON null body.
            return output;
        }//endmethodd


        /// <summary>
        /// Get Memberships
        /// </summary>
        /// <returns>List<Membership></returns>
        public async Task<List<WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership>> Get_Memberships()
        {
            // Fetches memberships from the Memberships route without a person filter. The overload
            // that takes fk_Person uses the same route and differs only by that extra query value,
            // so the server must tell the two apart by whether fk_Person is present.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            parsedQueryString.Add("ApiVer", ApiVersion);
            // With ApiVer as the only value, this path is a prefix of the overload's path but
            // never equal to it, so their cache entries could not collide.
            var path = _ApiRoot + $"/Memberships?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Always reached while cacheDuration is 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized into the fully qualified Membership list type.
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // A 404 is treated as a wrong route or server, not as an empty result.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The list as parsed, or null for a JSON null body.
            return output;
        }//endmethodd


        /// <summary>
        /// Get Membership
        /// </summary>
        /// <param name="fk_Membership">Membership ID</param>
        /// <returns>Membership</returns>
        public async Task<WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership> Get_Membership(int fk_Membership)
        {
            // Fetches one Membership by id from the Membership route. Returns a single object
            // rather than a list, so a JSON null body comes back as null instead of throwing.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // Example: fk_Membership 5 gives Membership?fk_Membership=5&ApiVer= and the version.
            parsedQueryString.Add("fk_Membership", fk_Membership.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // This singular route sits beside the plural Memberships route used by both
            // Get_Memberships overloads; the two must not be swapped.
            var path = _ApiRoot + $"/Membership?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent whenever the cache is skipped, which is every call at cacheDuration 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // If the server returns 404 for an unknown id, the branch below throws the
                    // connection message, so a null return happens only when the server answers
                    // with a 2xx and a JSON null.
                    output = JsonConvert.DeserializeObject<WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // A missing id answered with 404 ends here, not as a null return.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // Either the parsed Membership or null.
            return output;
        }//endmethodd


        /// <summary>
        /// Get Membership by PLU
        /// </summary>
        /// <param name="pluCode">PLU code of the membership</param>
        /// <returns>Membership</returns>
        public async Task<WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership> Get_Membership_Plu(int pluCode)
        {
            // Fetches one Membership by its PLU code through Membership/Plu, the same return type
            // as Get_Membership but looked up by a different key.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // The code is sent as a decimal integer; for example pluCode 1001 gives pluCode=1001,
            // and a negative value keeps its minus sign.
            parsedQueryString.Add("pluCode", pluCode.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // The route nests under Membership, so the id lookup and the PLU lookup differ only by
            // the Plu segment and the query name.
            var path = _ApiRoot + $"/Membership/Plu?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Always sent while caching is off.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // A JSON null body returns null; a 404 does not reach this line.
                    output = JsonConvert.DeserializeObject<WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // The fixed connection message is thrown for any 404, including an unknown
                        // code if the server signals it that way.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The parsed Membership or null.
            return output;
        }//endmethodd

        /// <summary>
        /// Get PersonMembership record
        /// </summary>
        /// <param name="fk_PersonMembership">fk_PersonMembership</param>
        /// <returns>PersonMembership</returns>
        public async Task<WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembership> Get_PersonMembership(int fk_PersonMembership)
        {
            // Fetches one PersonMembership by id with GET on the PersonMembership route.
            // Put_PersonMembership sends a PUT to the same route with a JSON body, so the HTTP
            // method alone decides whether the server reads or updates.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembership output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // The id is sent as fk_PersonMembership, matching the name Get_PersonCards,
            // Get_Dataset_PersonMembership and Get_Membership_PersonMembership use for the same
            // key.
            parsedQueryString.Add("fk_PersonMembership", fk_PersonMembership.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Same base route as the PUT in Put_PersonMembership; only the verb and the query
            // differ.
            var path = _ApiRoot + $"/PersonMembership?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Reached on each call while cacheDuration is 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Returns the single PersonMembership the server sends, or null for a JSON
                    // null body.
                    output = JsonConvert.DeserializeObject<WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembership>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // A 404 is mapped to the fixed connection message, not to a missing-record
                        // result.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The parsed record or null.
            return output;
        }//endmethodd


        /// <summary>
        /// Get PersonMembershipPerson record
        /// </summary>
        /// <param name="fk_PersonMembershipPerson">fk_PersonMembershipPerson</param>
        /// <returns>PersonMembershipPerson</returns>
        public async Task<WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembershipPerson> Get_PersonMembershipPerson(int fk_PersonMembershipPerson)
        {
            // Fetches one PersonMembershipPerson by id with GET on the PersonMembershipPerson
            // route, the same route Put_PersonMembershipPerson sends its PUT to.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembershipPerson output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // Example: fk_PersonMembershipPerson 77 gives fk_PersonMembershipPerson=77 before the
            // ApiVer pair.
            parsedQueryString.Add("fk_PersonMembershipPerson", fk_PersonMembershipPerson.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // The GET and the PUT share this route, so renaming it on the server affects both
            // methods.
            var path = _ApiRoot + $"/PersonMembershipPerson?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent whenever the cache condition passes, which is always at 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized into the same type that Put_MembershipAdd, Put_MembershipInvite
                    // and Put_PersonMembershipPerson return.
                    output = JsonConvert.DeserializeObject<WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembershipPerson>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // Any 404 becomes the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The parsed record or null.
            return output;
        }//endmethodd


        /// <summary>
        /// Get a Membership for a PersonMembership ID
        /// </summary>
        /// <param name="fk_PersonMembership">fk_PersonMembership</param>
        /// <returns>Membership</returns>
        public async Task<WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership> Get_Membership_PersonMembership(int fk_PersonMembership)
        {//fk_MembershipLevel, fk_Membership, vchName, vchPLU, dtEffectiveFrom, dtEffectiveTo, numCost
            // Fetches the Membership that a given person-membership id points at, through
            // Membership/PersonMembership, so a caller holding only a PersonMembership id can get
            // the plan details without first loading that record.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // The key is a PersonMembership id, not a Membership id; passing a Membership id here
            // would look up the wrong row.
            parsedQueryString.Add("fk_PersonMembership", fk_PersonMembership.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Shares the Membership prefix with the id and PLU lookups; the last segment picks
            // which key the server reads.
            var path = _ApiRoot + $"/Membership/PersonMembership?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent on every call while caching is off.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // A single Membership, or null for a JSON null body.
                    output = JsonConvert.DeserializeObject<WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // The fixed connection message covers every 404.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The parsed Membership or null.
            return output;
        }//endmethodd


        /// <summary>
        /// Gets list of PersonCards for specific PersonMembership
        /// </summary>
        /// <param name="fk_PersonMembership">Existing PersonMembershipID from tblPersonMemberships</param>
        /// <returns>List<PersonCard> Only active cards</returns>
        public async Task<List<PersonCard>> Get_PersonCards(int fk_PersonMembership)
        {
            // Fetches the cards attached to one person-membership from the personCard route; the
            // route is written in lower camel case, unlike most routes here.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<PersonCard> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // The person-membership id is the only filter; any filtering to active cards is done
            // by the server, since nothing here checks card state.
            parsedQueryString.Add("fk_PersonMembership", fk_PersonMembership.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Example: fk_PersonMembership 34 gives
            // api/app/Membership/personCard?fk_PersonMembership=34&ApiVer= and the version.
            var path = _ApiRoot + $"/personCard?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Always reached at cacheDuration 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty array, meaning no cards, gives an empty list rather than null.
                    output = JsonConvert.DeserializeObject<List<PersonCard>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // A 404 throws the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The card list or null.
            return output;
        }//endmethodd


        /// <summary>
        /// Gets list of PersonCards by barcode
        /// </summary>
        /// <param name="cardRef">Barcode from frxCard</param>
        /// <returns>List<PersonCard></returns>
        public async Task<List<PersonCard>> Get_PersonCards_Search(string cardRef)
        {
            // Looks up cards by a reference string through personCard/search, returning every
            // match as a list.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<PersonCard> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // A null reference is sent as an empty value, so the request still carries cardRef=
            // and the server, not this method, decides what an empty search returns. Spaces are
            // encoded as plus signs, so a reference of AB 12 goes out as cardRef=AB+12.
            parsedQueryString.Add("cardRef", cardRef ?? "");
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Lives under the same personCard prefix as Get_PersonCards; the search segment
            // switches the server from an id lookup to a text match.
            var path = _ApiRoot + $"/personCard/search?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent on every call while caching is off.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty list means no card matched.
                    output = JsonConvert.DeserializeObject<List<PersonCard>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // The fixed connection message covers every 404.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The matches, or null for a JSON null body.
            return output;
        }//endmethodd

        /// <summary>
        /// Gets dataset of Person, Email, Phone, Image, appId for specific PersonMembershipPerson
        /// </summary>
        /// <param name="fk_PersonMembershipPerson">Existing PersonMembershipPersonId from tblPersonMemberships</param>
        /// <returns>Dataset</returns>
        public async Task<Dataset> Get_Dataset_PersonMembershipPerson(int fk_PersonMembershipPerson)
        {
            // Fetches a Dataset keyed by a PersonMembershipPerson id from
            // Dataset/PersonMembershipPerson. This is one of three Dataset lookups that share the
            // type and differ only in which id they take.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            Dataset output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // This key names a person's membership link, not the person; Get_Dataset_Person takes
            // the person id instead.
            parsedQueryString.Add("fk_PersonMembershipPerson", fk_PersonMembershipPerson.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Example: fk_PersonMembershipPerson 77 gives
            // Dataset/PersonMembershipPerson?fk_PersonMembershipPerson=77&ApiVer= and the version.
            var path = _ApiRoot + $"/Dataset/PersonMembershipPerson?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent whenever the cache is skipped.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized whole into Dataset; fields the type does not declare are
                    // dropped by JsonConvert's default settings.
                    output = JsonConvert.DeserializeObject<Dataset>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // Any 404 becomes the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The Dataset or null.
            return output;
        }//endmethodd

        /// <summary>
        /// Gets dataset of Person, Email, Phone, Image, appId for specific PersonMembership
        /// </summary>
        /// <param name="fk_PersonMembership">Existing PersonMembership from tblPersonMemberships</param>
        /// <returns>Dataset</returns>
        public async Task<Dataset> Get_Dataset_PersonMembership(int fk_PersonMembership)
        {
            // Fetches the same Dataset type keyed by a PersonMembership id, through
            // Dataset/PersonMembership.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            Dataset output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // A person-membership id, the same key used by Get_PersonMembership and
            // Get_PersonCards.
            parsedQueryString.Add("fk_PersonMembership", fk_PersonMembership.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Differs from the PersonMembershipPerson variant only in the last route segment and
            // the query name, so the two are easy to confuse.
            var path = _ApiRoot + $"/Dataset/PersonMembership?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Always sent while cacheDuration is 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Same Dataset type as the other two lookups.
                    output = JsonConvert.DeserializeObject<Dataset>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // A 404 throws the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The Dataset or null.
            return output;
        }//endmethodd


        /// <summary>
        /// Gets dataset of Person, Email, Phone, Image, appId for specific Person
        /// </summary>
        /// <param name="fk_Person">Existing Person from tblMember</param>
        /// <returns>Dataset</returns>
        public async Task<Dataset> Get_Dataset_Person(int fk_Person)
        {
            // Fetches the Dataset keyed directly by a person id through Dataset/Person, the third
            // of the Dataset lookups.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            Dataset output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // A person id, the same key Get_Memberships(int) and Get_PromoCodes use.
            parsedQueryString.Add("fk_Person", fk_Person.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Example: fk_Person 12 gives Dataset/Person?fk_Person=12&ApiVer= and the version.
            var path = _ApiRoot + $"/Dataset/Person?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent on every call at cacheDuration 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into the same Dataset type as the person-membership lookups.
                    output = JsonConvert.DeserializeObject<Dataset>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // Any 404 becomes the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The Dataset or null.
            return output;
        }//endmethodd


        /// <summary>
        /// Gets list of Memberships for specific Person
        /// </summary>
        /// <param name="fk_Person">Existing Person identifier from tblMember</param>
        /// <returns>List<Membership> Both active memberships and Owned by this person</returns>
        public async Task<List<Membership>> Get_Memberships(int fk_Person)
        {
            // Overload of Get_Memberships that filters by person. It uses the same Memberships
            // route as the parameterless version and adds fk_Person to the query.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            // Declared with the short name Membership, which the static import of MembershipBO
            // brings into scope.
            List<Membership> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // The presence of this value is all that separates this request from the parameterless
            // overload; fk_Person 12 gives Memberships?fk_Person=12&ApiVer= and the version.
            parsedQueryString.Add("fk_Person", fk_Person.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Same route string as the parameterless Get_Memberships; a route change must be made
            // in both places.
            var path = _ApiRoot + $"/Memberships?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Always reached while caching is off.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty list means the person has no memberships the server returns for
                    // this query.
                    output = JsonConvert.DeserializeObject<List<Membership>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // A 404 throws the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The list or null.
            return output;
        }//endmethodd

        /// <summary>
        /// Search memberships by email address. Only good for matching multiple-membership ownership situations.
        /// </summary>
        /// <param name="emailAddress"></param>
        /// <returns>List<Search> - no personMembershipPerson record so cannot be used for adding memberships. Just checking to see if the email has been captured for multiple people. An email is presumed unique to a Member</returns>
        public async Task<List<Search>> Get_Search_Email(string emailAddress)
        {
            // Searches by email address through Search/Email and returns Search rows. The
            // parameter doc notes these rows cannot be used to add memberships.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<Search> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // A null address is sent as an empty value. The address is URL-encoded, so its @ goes
            // out as %40 and a plus sign as %2b, and the server receives the original text after
            // decoding.
            parsedQueryString.Add("emailAddress", emailAddress ?? "");
            parsedQueryString.Add("ApiVer", ApiVersion);
            // The full path, including the encoded address, is written by the Log call below, so
            // addresses appear in the log.
            var path = _ApiRoot + $"/Search/Email?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent on every call while cacheDuration is 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Deserialized into the same Search type returned by the card and
                    // person-membership searches.
                    output = JsonConvert.DeserializeObject<List<Search>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // Any 404 becomes the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The matches or null.
            return output;
        }//endmethodd

        /// <summary>
        /// Returns status of a Membership Validation process.
        /// </summary>
        /// <param name="loginHash">64-byte alphanumeric ID of login row in tblUserLogin</param>
        /// <param name="fk_PersonMembership">Existing PersonMembershipID from tblPersonMemberships</param>
        /// <returns>MembershipValidation</returns>
        public async Task<MembershipValidation> Get_MembershipValidation(string loginHash, int fk_PersonMembership)
        {
            // Fetches the validation status for a person-membership, identified together with a
            // login hash, from the MembershipValidation route.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            // The return type is written in short form in the signature and in full here; both
            // name the same nested type.
            WelraRix.Server.Database.BusinessObjects.MembershipBO.MembershipValidation output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // A null hash is sent as an empty value, so the server decides what an empty hash
            // means; both values are needed because the query carries them together.
            parsedQueryString.Add("loginHash", loginHash ?? "");
            parsedQueryString.Add("fk_PersonMembership", fk_PersonMembership.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Example: a hash h and fk_PersonMembership 34 give
            // MembershipValidation?loginHash=h&fk_PersonMembership=34&ApiVer= and the version.
            var path = _ApiRoot + $"/MembershipValidation?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Always sent while caching is off.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Same MembershipValidation type that Put_MembershipInviteResult returns, so a
                    // caller can compare the state read here with the result of that PUT.
                    output = JsonConvert.DeserializeObject<WelraRix.Server.Database.BusinessObjects.MembershipBO.MembershipValidation>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // A 404 throws the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The validation object or null.
            return output;
        }//endmethodd


        /// <summary>
        /// API - GET - Returns a list of items available from retail to be used for a membership
        /// </summary>
        /// <returns>List<RetailItem></returns>
        public async Task<List<RetailItem>> Get_RetailItems()
        {
            // Fetches the retail items offered for memberships from the RetailItems route, taking
            // no arguments besides ApiVer.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            // Declared in full here while the signature uses the short RetailItem name; both are
            // the same type.
            List<WelraRix.Server.Database.BusinessObjects.MembershipBO.RetailItem> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            parsedQueryString.Add("ApiVer", ApiVersion);
            // A fixed path on every call, so a nonzero cacheDuration would give all callers one
            // shared entry.
            var path = _ApiRoot + $"/RetailItems?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent every call at cacheDuration 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty array means no items and gives an empty list.
                    output = JsonConvert.DeserializeObject<List<WelraRix.Server.Database.BusinessObjects.MembershipBO.RetailItem>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // Any 404 becomes the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The items or null.
            return output;
        }//endmethodd


        /// <summary>
        /// Search memberships with results separated by card and relationship
        /// </summary>
        /// <param name="cardRef"></param>
        /// <param name="includeRelated"></param>
        /// <returns></returns>
        public async Task<List<Search>> Get_Search_Card(string cardRef, bool includeRelated)
        {
            // Searches by card reference through search/card and returns Search rows;
            // includeRelated is passed through as True or False for the server to use.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<Search> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // A null reference is sent as an empty value, so cardRef= is always present.
            parsedQueryString.Add("cardRef", cardRef ?? "");
            // Sent as True or False; includeRelated true gives includeRelated=True.
            parsedQueryString.Add("includeRelated", includeRelated.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Get_Search_CardPerson takes the same two arguments and only adds a person segment to
            // this route.
            var path = _ApiRoot + $"/search/card?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Always reached while caching is off.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Same Search row type as the email and person-membership searches.
                    output = JsonConvert.DeserializeObject<List<Search>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // A 404 throws the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The rows or null.
            return output;
        }//endmethodd



        /// <summary>
        /// API - (Search) - Returns a list of valid promocodes from the RetailItems table for a specific person, checking purchases in the last year against Person, and if no PLUS
        /// match, it returns ANY item from RetailItems, presuming that the action is for signing up for a membership.
        /// </summary>
        /// <param name="fk_Person">Existing Person identifier from tblMember</param>
        /// <returns>string</returns>
        public async Task<string> Get_PromoCodes(int fk_Person)
        {
            // Fetches promo codes for a person from the promoCodes route and returns them as one
            // string rather than a list; any splitting is up to the caller.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            // Stays null on a JSON null body, so callers should check before splitting or
            // comparing.
            string output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // Keyed by person id; Get_PromoCodes_Login does the same lookup by login hash instead.
            parsedQueryString.Add("fk_Person", fk_Person.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Example: fk_Person 12 gives promoCodes?fk_Person=12&ApiVer= and the version.
            var path = _ApiRoot + $"/promoCodes?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent on every call while cacheDuration is 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The body must be a JSON string literal in double quotes, which is returned
                    // without its quotes; a body that is plain unquoted text is not valid JSON for
                    // this call.
                    output = JsonConvert.DeserializeObject<string>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // Any 404 becomes the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The code string or null.
            return output;
        }//endmethodd


        /// <summary>
        /// API - (Search) - Returns a list of valid promocodes from the RetailItems table for a specific person, checking purchases in the last year against Person, and if no PLUS
        /// match, it returns ANY item from RetailItems, presuming that the action is for signing up for a membership.
        /// </summary>
        /// <param name="loginHash">Login-hash of logged in user</param>
        /// <returns>string</returns>
        public async Task<string> Get_PromoCodes_Login(string loginHash)
        {
            // The same promo-code lookup as Get_PromoCodes, but keyed by a login hash on
            // promoCodes/Login; the person is found by the server from the hash.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            // Null on a JSON null body, as in the person-keyed variant.
            string output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // A null hash is sent as an empty value rather than left out of the query.
            parsedQueryString.Add("loginHash", loginHash ?? "");
            parsedQueryString.Add("ApiVer", ApiVersion);
            // The Login segment is what routes this call to the hash-based lookup instead of the
            // person-based one.
            var path = _ApiRoot + $"/promoCodes/Login?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Always sent while caching is off.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Expects a quoted JSON string body, exactly like Get_PromoCodes.
                    output = JsonConvert.DeserializeObject<string>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // A 404 throws the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The code string or null.
            return output;
        }//endmethodd



        /// <summary>
        /// Search memberships with results separated by cardand person and relationship
        /// </summary>
        /// <param name="cardRef"></param>
        /// <param name="includeRelated"></param>
        /// <returns></returns>
        public async Task<List<Search>> Get_Search_CardPerson(string cardRef, bool includeRelated)
        {
            // Card search through search/card/person. It takes the same arguments as
            // Get_Search_Card and returns the same Search type, so the route segment alone selects
            // the person-oriented grouping on the server.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<Search> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // A null reference is sent as an empty value, as in the other card searches.
            parsedQueryString.Add("cardRef", cardRef ?? "");
            // Sent as True or False.
            parsedQueryString.Add("includeRelated", includeRelated.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Example: cardRef AB1 with includeRelated false gives
            // search/card/person?cardRef=AB1&includeRelated=False&ApiVer= and the version.
            var path = _ApiRoot + $"/search/card/person?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent on every call at cacheDuration 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into the shared Search type.
                    output = JsonConvert.DeserializeObject<List<Search>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // Any 404 becomes the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The rows or null.
            return output;
        }//endmethodd


        /// <summary>
        /// API - (Search) - Return a list of Search personal membership for an explicit list of fk_PersonMembership
        /// </summary>
        /// <param name="fk_PersonMembershipCSV">CSV string of PersonMembershipID's to search for</param>
        /// <returns>List<Search></returns>
        public async Task<List<Search>> Get_Search_PersonMembership(string fk_PersonMembershipCSV)
        {
            // Fetches Search rows for a given set of person-membership ids, passed as a single
            // comma-separated string through search/personMembership.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<Search> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // The whole list travels as one value, and URL encoding turns each comma into %2c, so
            // 12,34 is sent as fk_PersonMembershipCSV=12%2c34 and reaches the server as 12,34
            // after decoding. A null list becomes an empty value, and nothing here checks that the
            // entries are numbers.
            parsedQueryString.Add("fk_PersonMembershipCSV", fk_PersonMembershipCSV ?? "");
            parsedQueryString.Add("ApiVer", ApiVersion);

            // A long id list makes a long URL, and the entire query is also written to the log.
            var path = _ApiRoot + $"/search/personMembership?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Always reached while caching is off.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Same Search type as the other searches.
                    output = JsonConvert.DeserializeObject<List<Search>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // A 404 throws the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The rows or null.
            return output;
        }//endmethodd


        /// <summary>
        /// API - (Search) - Search for memberships with a Status CSV, such as "1,2", for active and expiring installments (status id = 1 and status id = 2).
        /// </summary>
        /// <param name="fk_Membership">PLU Member for the membership, from tblMembership</param>
        /// <param name="status">1 = Active, 2 = Expiring, 0 = Expired, -1 = Lapsed</param>
        /// <param name="personSearchString">Assumes personal details of owning member, with fields "firstName", "lastName", "dob_day", "dob_month", "dob_year", "mobile", "emailAddress", "email_opt_in", "mobile_opt_in", "thirdParty_opt_in", "referringFacility"</param>
        /// <returns>List<PersonMembershipEx></returns>
        public async Task<List<PersonMembershipEx>> Get_Search_Owners(int fk_Membership, int status, string personSearchString)
        {
            // Searches for membership owners by membership id, status code and a free-text person
            // search string through search/owners, returning extended PersonMembershipEx rows.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            List<PersonMembershipEx> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // The membership id and status are sent as decimal integers; a status of -1 goes out
            // as status=-1.
            parsedQueryString.Add("fk_Membership", fk_Membership.ToString());
            parsedQueryString.Add("status", status.ToString());
            // Passed through as one encoded value with no parsing here; null becomes an empty
            // value, so its expected layout is checked only by the server.
            parsedQueryString.Add("personSearchString", personSearchString ?? "");
            parsedQueryString.Add("ApiVer", ApiVersion);

            // Example: fk_Membership 5, status 1 and an empty search string give
            // search/owners?fk_Membership=5&status=1&personSearchString=&ApiVer= and the version.
            var path = _ApiRoot + $"/search/owners?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent on every call at cacheDuration 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // PersonMembershipEx is a different type from the Search rows returned by the
                    // other searches.
                    output = JsonConvert.DeserializeObject<List<PersonMembershipEx>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // Any 404 becomes the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The rows or null.
            return output;
        }//endmethodd


        /// <summary>
        /// API - PUT - add new membership
        /// </summary>
        /// <param name="model">MembershipInvite</param>
        /// <returns>PersonMembershipPerson</returns>
        public async Task<WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembershipPerson> Put_MembershipAdd(WelraRix.Server.Database.BusinessObjects.MembershipBO.MembershipInvite model)
        {
            // Creates a membership by sending a MembershipInvite as the JSON body of a PUT to
            // membershipAdd, and returns the PersonMembershipPerson the server produces.
            // CacheReset runs first, even if the request then fails.
            CacheReset();
            var startDateTime = DateTime.Now;
            // Only ApiVer goes in the query; everything else travels in the body.
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Example: api/app/Membership/membershipAdd?ApiVer= and the version.
            var path = _ApiRoot + $"/membershipAdd?{parsedQueryString.ToString()}";
            Log("API_PUT " + path);
            // PutAsJsonAsync serializes the model into the request body; the reply is read with
            // JsonConvert, so a field rename has to stay in step on both sides.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            // Measured after the send returns, as in the read methods.
            var tsRequest = DateTime.Now - startDateTime;
            var responseContent = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // Deserialized into the same type Get_PersonMembershipPerson returns, so the
                // result can be used anywhere that method's result is used.
                var output = JsonConvert.DeserializeObject<WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembershipPerson>(responseContent);
                Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds));
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                // Returns from inside the success branch; the else branch always throws, so no
                // return is needed after the if.
                return output;
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    // A 404 throws the fixed connection message; the write may not have reached
                    // its handler.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                // The error body is parsed only for non-404 failures.
                var message = JsonErrorMsg.Read(responseContent, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                LogCritical("API_ERROR: " + path, msg);
                // The method ends here on failure, with the server's message as the exception
                // text.
                throw new NxApiException(message.Message);
            }
        }//endmethodd


        /// <summary>
        /// API - PUT - add third party initiated membership
        /// </summary>
        /// <param name="model">MembershipInvite</param>
        /// <returns>PersonMembershipPerson</returns>
        public async Task<WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembershipPerson> Put_MembershipInvite(WelraRix.Server.Database.BusinessObjects.MembershipBO.MembershipInvite model)
        {
            // Sends the same MembershipInvite body as Put_MembershipAdd, but to membershipInvite,
            // and returns the same PersonMembershipPerson type; only the route chooses invite
            // handling over direct add.
            CacheReset();
            var startDateTime = DateTime.Now;
            // As with the add call, ApiVer is the only query value.
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Swapping this route with membershipAdd would silently change which server action
            // runs, since the body and return types are identical.
            var path = _ApiRoot + $"/membershipInvite?{parsedQueryString.ToString()}";
            Log("API_PUT " + path);
            // The invite model is serialized as the JSON body.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            var responseContent = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The created or updated link as the server returns it.
                var output = JsonConvert.DeserializeObject<WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembershipPerson>(responseContent);
                Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds));
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                // Returns from the success branch; failure always throws below.
                return output;
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    // Any 404 becomes the fixed connection message.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                var message = JsonErrorMsg.Read(responseContent, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                LogCritical("API_ERROR: " + path, msg);
                // The server's message becomes the exception text.
                throw new NxApiException(message.Message);
            }
        }//endmethodd


        /// <summary>
        /// API - PUT - Validates an invitation against third party membership policies and payment
        /// </summary>
        /// <param name="loginHash">64-byte alphanumeric ID of login row in tblUserLogin</param>
        /// <param name="fk_PersonMembershipPerson">Updated PersonMembershipPerson ID from tblPersonMembershipsPeople</param>
        /// <returns>MembershipValidation</returns>
        public async Task<WelraRix.Server.Database.BusinessObjects.MembershipBO.MembershipValidation> Put_MembershipInviteResult(string loginHash, int fk_PersonMembershipPerson)
        {
            // Asks the server to validate an invitation for a login hash and a
            // PersonMembershipPerson id, with a PUT that has no body, and returns the resulting
            // MembershipValidation. CacheReset runs first.
            CacheReset();
            var startDateTime = DateTime.Now;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // A null hash is sent as an empty value.
            parsedQueryString.Add("loginHash", loginHash ?? "");
            parsedQueryString.Add("fk_PersonMembershipPerson", fk_PersonMembershipPerson.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Example: a hash h and id 77 give
            // MembershipInviteResult?loginHash=h&fk_PersonMembershipPerson=77&ApiVer= and the
            // version.
            var path = _ApiRoot + $"/MembershipInviteResult?{parsedQueryString.ToString()}";
            Log("API_PUT " + path);
            // PutAsync with null content sends a PUT with no body, so the server can only use the
            // query values.
            var response = await _httpClient.PutAsync(path, null);
            var tsRequest = DateTime.Now - startDateTime;
            var responseContent = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // Same type as Get_MembershipValidation returns, so the result of this PUT can be
                // compared with a later read.
                var output = JsonConvert.DeserializeObject<WelraRix.Server.Database.BusinessObjects.MembershipBO.MembershipValidation>(responseContent);
                Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds));
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                // Returns from inside the success branch; the else branch always throws.
                return output;
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    // A 404 throws the fixed connection message.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                var message = JsonErrorMsg.Read(responseContent, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                LogCritical("API_ERROR: " + path, msg);
                // The server's message becomes the exception text.
                throw new NxApiException(message.Message);
            }
        }//endmethodd

        /// <summary>
        /// API - PUT - Updates a PersonMembership relationship
        /// </summary>
        /// <param name="model">PersonMembershipPerson</param>
        /// <returns>PersonMembershipPerson</returns>
        public async Task<WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembershipPerson> Put_PersonMembershipPerson(WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembershipPerson model)
        {
            // Updates a PersonMembershipPerson by sending the whole object as the JSON body of a
            // PUT to PersonMembershipPerson, the route Get_PersonMembershipPerson reads with GET,
            // and returns the server's copy. CacheReset runs first.
            CacheReset();
            var startDateTime = DateTime.Now;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // The record's id travels inside the body, not in the query.
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Same route as the GET; only the verb separates read from update.
            var path = _ApiRoot + $"/PersonMembershipPerson?{parsedQueryString.ToString()}";
            Log("API_PUT " + path);
            // The full model is serialized, so fields the caller left at default values are sent
            // as well.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            var responseContent = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The returned object is what the server holds after the update; callers should
                // use it rather than the model they sent.
                var output = JsonConvert.DeserializeObject<WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonMembershipPerson>(responseContent);
                Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds));
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                // Returns from the success branch; failure always throws below.
                return output;
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    // Any 404 becomes the fixed connection message.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                var message = JsonErrorMsg.Read(responseContent, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                LogCritical("API_ERROR: " + path, msg);
                // The server's message becomes the exception text.
                throw new NxApiException(message.Message);
            }
        }//endmethodd


        /// <summary>
        /// API - PUT - Updates a relationship
        /// </summary>
        /// <param name="fk_Person">Existing Person identifier from tblMember</param>
        /// <param name="fk_PersonMembership">Existing PersonMembership identifier from tblPersonMemberships</param>
        /// <param name="isChild">true == kid member, false == normal family member</param>
        /// <returns>Number of rows affected (1 == success)</returns>
        public async Task<int> Put_Relationship(int fk_Person, int fk_PersonMembership, bool isChild = false)
        {
            // Creates or updates the link between a person and a person-membership with a bodyless
            // PUT on the Relationship route, the same route Delete_Relationship uses with DELETE,
            // and returns the integer count the server sends. CacheReset runs first.
            CacheReset();
            var startDateTime = DateTime.Now;
            // Overwritten on success; failure always throws, so this 0 is never returned.
            var output = 0;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            parsedQueryString.Add("fk_Person", fk_Person.ToString());
            parsedQueryString.Add("fk_PersonMembership", fk_PersonMembership.ToString());
            // Always sent, so when the default is left in place the query still carries
            // isChild=False.
            parsedQueryString.Add("isChild", isChild.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Example: fk_Person 12, fk_PersonMembership 34 and the default give
            // Relationship?fk_Person=12&fk_PersonMembership=34&isChild=False&ApiVer= and the
            // version.
            var path = _ApiRoot + $"/Relationship?{parsedQueryString.ToString()}";
            Log("API_PUT " + path);
            // No body is sent; the server works from the query values alone.
            var response = await _httpClient.PutAsync(path, null);
            var tsRequest = DateTime.Now - startDateTime;
            var responseContent = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // The body must be a bare JSON number; 1 is success, and 0 means no rows changed
                // but does not throw.
                output = JsonConvert.DeserializeObject<int>(responseContent);
                Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds));
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    // A 404 throws the fixed connection message.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                var message = JsonErrorMsg.Read(responseContent, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                LogCritical("API_ERROR: " + path, msg);
                // The server's message becomes the exception text.
                throw new NxApiException(message.Message);
            }
            // Reached only on success.
            return output;
        }//endmethodd






        /// <summary>
        /// Update the status on a PersonMembership row
        /// </summary>
        /// <param name="items">PatchData[]</param>
        /// <returns>int</returns>
        public async Task<int> Put_PersonMembership(List<PatchData> items)
        {
            // Sends a list of PatchData items as the JSON body of a PUT to PersonMembership and
            // returns the integer the server sends back. The GET counterpart on that route is
            // Get_PersonMembership. CacheReset runs first.
            CacheReset();
            var startDateTime = DateTime.Now;
            // Overwritten on success; failure always throws.
            var output = 0;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // ApiVer is the only query value; which rows to change must be carried by the
            // PatchData items themselves.
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Same route as Get_PersonMembership; the PUT verb and the body select the update.
            var path = _ApiRoot + $"/PersonMembership?{parsedQueryString.ToString()}";
            Log("API_PUT " + path);
            // The list is serialized as a JSON array, so an empty list still sends a request, with
            // a body of [].
            var response = await _httpClient.PutAsJsonAsync(path, items);
            var tsRequest = DateTime.Now - startDateTime;
            var responseContent = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // Expects a bare JSON number in the body.
                output = JsonConvert.DeserializeObject<int>(responseContent);
                Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds));
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    // A 404 throws the fixed connection message.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                var message = JsonErrorMsg.Read(responseContent, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                LogCritical("API_ERROR: " + path, msg);
                // The server's message becomes the exception text.
                throw new NxApiException(message.Message);
            }
            // Reached only on success.
            return output;
        }//endmethodd

        /// <summary>
        /// API - Post - Check the status on a PersonMembership row, and update fields as necessary
        /// </summary>
        /// <param name="fk_PersonMembership">PersonMembershipID</param>
        /// <returns>number of rows affected. 1 = updated</returns>
        public async Task<int> Post_Check_PersonMembership(int fk_PersonMembership)
        {
            // Asks the server to recheck one person-membership and update its fields, using a
            // bodyless POST to Check/PersonMembership, and returns the affected-row count. It is
            // the only POST in this class. CacheReset runs first.
            CacheReset();
            var startDateTime = DateTime.Now;
            // Overwritten on success; failure always throws.
            var output = 0;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // Example: fk_PersonMembership 34 gives
            // Check/PersonMembership?fk_PersonMembership=34&ApiVer= and the version.
            parsedQueryString.Add("fk_PersonMembership", fk_PersonMembership.ToString());
            parsedQueryString.Add("ApiVer", ApiVersion);
            // The Check segment keeps this route apart from the PersonMembership route that the
            // GET and PUT methods use.
            var path = _ApiRoot + $"/Check/PersonMembership?{parsedQueryString.ToString()}";
            Log("API_POST " + path);
            // PostAsync with null content sends no body; the id is read from the query.
            var response = await _httpClient.PostAsync(path, null);
            var tsRequest = DateTime.Now - startDateTime;
            var responseContent = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // Expects a bare JSON number; 1 means the row was updated, and 0 means it was left
                // as it was.
                output = JsonConvert.DeserializeObject<int>(responseContent);
                Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds));
                var tsTotal = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    // A 404 throws the fixed connection message.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                var message = JsonErrorMsg.Read(responseContent, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                LogCritical("API_ERROR: " + path, msg);
                // The server's message becomes the exception text.
                throw new NxApiException(message.Message);
            }
            // Reached only on success.
            return output;
        }//endmethodd

        #endregion
        #region Ancillary Methods


        /// <summary>
        /// Gets a set of enumeration values from the DB
        /// </summary>
        /// <returns>Enumerations</returns>
        public async Task<WelraRix.Server.Database.BusinessObjects.MembershipBO.Enumerations> Get_Enumerations()
        {
            // Fetches the Enumerations object from the Enumerations route. Like the other reads,
            // it has no arguments besides ApiVer and skips caching while cacheDuration is 0.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            // Null until parsed; a JSON null body returns null.
            WelraRix.Server.Database.BusinessObjects.MembershipBO.Enumerations output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            parsedQueryString.Add("ApiVer", ApiVersion);
            // A fixed path, so a nonzero cacheDuration would give every caller one shared entry,
            // cleared by CacheReset when a write method runs.
            var path = _ApiRoot + $"/Enumerations?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Sent on every call at cacheDuration 0.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into a single Enumerations object, not a list.
                    output = JsonConvert.DeserializeObject<WelraRix.Server.Database.BusinessObjects.MembershipBO.Enumerations>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // Any 404 becomes the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The object or null.
            return output;
        }//endmethodd


        /// <summary>
        /// Gets a reduced summary of membership info connected by LoginHash - to reduce the need to dive into member info
        /// </summary>
        /// <param name="loginHash">64-byte alphanumeric ID of login row in tblUserLogin</param>
        /// <returns>List<Summary></returns>
        public async Task<List<Summary>> Get_LoginSumary(string loginHash)
        {
            // Fetches a list of Summary rows for a login hash from login/summary, without the
            // caller loading full member records.
            var startDateTime = DateTime.Now;
            var cacheDuration = 0;
            // Null until parsed; an empty array gives an empty list.
            List<Summary> output = null;
            var parsedQueryString = HttpUtility.ParseQueryString(string.Empty);
            // A null hash is sent as an empty value, so the server decides what an empty hash
            // returns.
            parsedQueryString.Add("loginHash", loginHash ?? "");
            parsedQueryString.Add("ApiVer", ApiVersion);
            // Example: a hash h gives api/app/Membership/login/summary?loginHash=h&ApiVer= and the
            // version; the hash appears in the path that Log writes.
            var path = _ApiRoot + $"/login/summary?{parsedQueryString.ToString()}";
            Log("API_GET " + path);
            //cache...
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // Always reached while caching is off.
                var response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Parsed into a list of Summary rows.
                    output = JsonConvert.DeserializeObject<List<Summary>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s) >> MemCache: ", responseContent.Length, tsRequest.TotalSeconds) + path);
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var tsTotal = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // A 404 throws the fixed connection message.
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    var message = JsonErrorMsg.Read(responseContent, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {message.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(message.Message);
                }
            }
            // The summary list or null.
            return output;
        }//endmethodd






        #endregion
    }//endclass
}//endnamespace
