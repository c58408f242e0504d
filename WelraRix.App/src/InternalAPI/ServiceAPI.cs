/*
 * Client-side wrappers for the "api/app/Service" endpoints, sent through one shared HttpClient
 * with the JSON handled by Newtonsoft. Each public method builds a relative URL from its arguments
 * plus an ApiVer value, logs it, sends a GET or PUT, and turns the JSON reply into the declared
 * type. The first seven GET methods first look in a base-class cache keyed by the full URL and
 * store a successful reply there for a method-specific duration. The PUT-style methods and
 * Method_RebalanceServiceAvail call CacheReset before sending, so cached reads made before a write
 * are not served after it. The methods below Put_ApplyTemplate hand the reply to ReadResponse,
 * which keeps the same error rules but has no cache or timing.
 */
using static WelraRix.Server.Database.BusinessObjects.ServiceBO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Depends on the base class for _httpClient, ApiVersion, FormatIsoDate, the cache calls
    /// (CacheGet, CacheAdd, CacheReset) and the logging calls; this class only builds requests and
    /// reads replies.
    /// </summary>
    public class ServiceAPI : _ApiBASE2
    {
        /// <summary>
        /// The client is stored, not created here, so its BaseAddress, headers and lifetime belong
        /// to the caller, and every request below resolves its relative path against that
        /// BaseAddress.
        /// </summary>
        public ServiceAPI(HttpClient httpClient)
        {
            this._httpClient = httpClient;
        }

        /// <summary>
        /// Relative root with no leading slash; under standard URI resolution it is appended to a
        /// BaseAddress ending in "/", but replaces the last segment of one that does not.
        /// </summary>
        const string _ApiRoot = "api/app/Service";
        /// <summary>
        /// Defaults ask for all services (activeOnly false) and fk_Contact 0, and both defaults are
        /// still sent in the query. For example, Get_Services(true, 12) requests
        /// "api/app/Service/Services?activeOnly=True&amp;fk_Contact=12&amp;ApiVer=" followed by
        /// ApiVersion, because bool.ToString gives "True".
        /// </summary>
        public async Task<List<Service>> Get_Services(bool activeOnly = false, int fk_Contact = 0)
        {
            // Taken before the cache lookup and logging, so both measured spans below include that
            // local work as well as the network time.
            DateTime startDateTime = DateTime.Now;
            // Passed to CacheAdd as the lifetime of this method's entries. A value of 0 skips both
            // the cache read and the cache add, so every call goes to the server.
            int cacheDuration = 30;
            List<Service> output = null;
            //Build URL and Querystring
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            // nameof keeps the query key equal to the parameter name, so renaming the parameter
            // also renames what the server receives.
            qsb.Add(nameof(activeOnly), activeOnly.ToString());
            qsb.Add(nameof(fk_Contact), fk_Contact.ToString());
            // ApiVer is added last and is part of the cache key, so entries cached under one
            // ApiVersion value are never returned for another.
            qsb.Add("ApiVer", ApiVersion);
            // The collection from ParseQueryString(string.Empty) URL-encodes its values in
            // ToString. The whole path, query included, is both the request URI and the cache key,
            // so any change in argument values or their order gives a separate cache entry.
            var path = _ApiRoot + $"/Services?" + qsb.ToString();
            // Logged on every call, including cache hits, so this line alone does not show whether
            // the server was contacted.
            this.Log("API_GET " + path, null, this.GetType(), nameof(Get_Services));
            //get from server if no cache value found or cache is disabled
            if (cacheDuration == 0 || !CacheGet<List<Service>>(path, out output))
            {
                //Make Request
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                // Measured once GetAsync has returned. With the default completion option that
                // includes reading the body into memory, so this is network time before parsing.
                var tsRequest = DateTime.Now - startDateTime;
                // The body is read even on failure because the error branch parses it for the
                // server's message.
                var jsonString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // A cache hit fills output through the out parameter and skips this block.
                    // Only here, on a success code, is output set from the server.
                    output = JsonConvert.DeserializeObject<List<Service>>(jsonString);
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), nameof(Get_Services));
                    // Only the parsed list is cached, so later hits return that object rather than
                    // parsing the JSON again.
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    //Indicate more info, duration and status
                    var tsCompleteRequest = DateTime.Now - startDateTime;
                    // The second span adds deserialization and the cache add to tsRequest. For
                    // example, 0.120 s for the request and 0.135 s in total means 15 ms of local
                    // work.
                    LogApi(response, path, tsRequest, tsCompleteRequest, path.Length, jsonString.Length);
                }
                else
                {
                    // A 404 is checked before any error body is parsed. It raises the fixed
                    // wrong-server/version message and is not logged critical, unlike the other
                    // failures.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    // Builds the message from the body and the response; the code relies on
                    // error.Message being usable for both the log and the exception.
                    JsonErrorMsg error = JsonErrorMsg.Read(jsonString, response);
                    // The logged text joins BaseAddress and path directly, giving the full URL
                    // plus the numeric status, which the thrown exception does not carry.
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, this.GetType(), nameof(Get_Services));
                    // Callers get only the server's message; status code and URL reach the
                    // critical log line alone.
                    throw new NxApiException(error.Message);
                }
            }

            // Either the cached list or the freshly parsed one; a failed request never reaches
            // this line because both failure paths throw.
            return output;
        }
        /// <summary>
        /// Same cache-then-request flow as Get_Services, keyed on the CSV string exactly as given,
        /// so "3,5" and "5,3" are cached as different entries.
        /// </summary>
        public async Task<List<Booking>> Get_Bookings(string fk_ServiceAvail_CSV)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 30;
            List<Booking> output = null;
            //Build URL and Querystring
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            // A null CSV is sent as an empty value, so the parameter is always in the query and in
            // the cache key.
            qsb.Add(nameof(fk_ServiceAvail_CSV), fk_ServiceAvail_CSV ?? "");
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/Bookings?" + qsb.ToString();
            this.Log("API_GET " + path, null, this.GetType(), nameof(Get_Bookings));
            //get from server if no cache value found or cache is disabled
            if (cacheDuration == 0 || !CacheGet<List<Booking>>(path, out output))
            {
                //Make Request
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var jsonString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<Booking>>(jsonString);
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), nameof(Get_Bookings));
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    //Indicate more info, duration and status
                    var tsCompleteRequest = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleteRequest, path.Length, jsonString.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    JsonErrorMsg error = JsonErrorMsg.Read(jsonString, response);
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, this.GetType(), nameof(Get_Bookings));
                    throw new NxApiException(error.Message);
                }
            }

            return output;
        }
        /// <summary>
        /// Date-ranged availability for the listed services, cached for a shorter time than the
        /// service and booking lists.
        /// </summary>
        public async Task<List<ServiceAvail>> Get_ServiceAvail(DateTime startDate, DateTime endDate, string fk_Service_CSV)
        {
            DateTime startDateTime = DateTime.Now;
            // Shorter lifetime than Get_Services, so availability read from the cache can be out
            // of date for at most this long before the server is asked again.
            int cacheDuration = 5;
            List<ServiceAvail> output = null;
            //Build URL and Querystring
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            // Both dates go through FormatIsoDate rather than DateTime.ToString, so the query and
            // cache key do not depend on the current culture.
            qsb.Add(nameof(startDate), FormatIsoDate(startDate));
            qsb.Add(nameof(endDate), FormatIsoDate(endDate));
            // A null service list becomes an empty value; what the server returns for an empty
            // list is decided there.
            qsb.Add(nameof(fk_Service_CSV), fk_Service_CSV ?? "");
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/ServiceAvail?" + qsb.ToString();
            this.Log("API_GET " + path, null, this.GetType(), nameof(Get_ServiceAvail));
            //get from server if no cache value found or cache is disabled
            if (cacheDuration == 0 || !CacheGet<List<ServiceAvail>>(path, out output))
            {
                //Make Request
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var jsonString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<ServiceAvail>>(jsonString);
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), nameof(Get_ServiceAvail));
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    //Indicate more info, duration and status
                    var tsCompleteRequest = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleteRequest, path.Length, jsonString.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    JsonErrorMsg error = JsonErrorMsg.Read(jsonString, response);
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, this.GetType(), nameof(Get_ServiceAvail));
                    throw new NxApiException(error.Message);
                }
            }

            return output;
        }
        /// <summary>
        /// Looks up the booking services of one service on one date, using the same short cache
        /// lifetime as Get_ServiceAvail.
        /// </summary>
        public async Task<List<BookService>> Get_BookingServices(int fk_Service, DateTime date)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 5;
            List<BookService> output = null;
            //Build URL and Querystring
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            qsb.Add(nameof(fk_Service), fk_Service.ToString());
            // The date is formatted the same way as in the other date queries, so equal dates give
            // the same cache key here as elsewhere.
            qsb.Add(nameof(date), FormatIsoDate(date));
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/BookingServices?" + qsb.ToString();
            this.Log("API_GET " + path, null, this.GetType(), nameof(Get_BookingServices));
            //get from server if no cache value found or cache is disabled
            if (cacheDuration == 0 || !CacheGet<List<BookService>>(path, out output))
            {
                //Make Request
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var jsonString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<BookService>>(jsonString);
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), nameof(Get_BookingServices));
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    //Indicate more info, duration and status
                    var tsCompleteRequest = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleteRequest, path.Length, jsonString.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    JsonErrorMsg error = JsonErrorMsg.Read(jsonString, response);
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, this.GetType(), nameof(Get_BookingServices));
                    throw new NxApiException(error.Message);
                }
            }

            return output;
        }
        /// <summary>
        /// Calendar days for one operator from an optional start date, cached like the service
        /// lists.
        /// </summary>
        public async Task<List<CalendarDay>> Get_Calendar(int fk_Operator, DateTime? startDate)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 30; //Note: Watch how often this gets cleared, user don't impace on availability
            List<CalendarDay> output = null;
            //Build URL and Querystring
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            qsb.Add(nameof(fk_Operator), fk_Operator.ToString());
            // A null startDate is sent as an empty value; a set one goes through FormatIsoDate, so
            // the query and cache key do not depend on the current culture.
            qsb.Add(nameof(startDate), startDate.HasValue ? FormatIsoDate(startDate.Value) : "");
            // ApiVer follows startDate even when startDate is empty, so a null and a set start
            // date produce different cache keys.
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/Calendar?" + qsb.ToString();
            this.Log("API_GET " + path, null, this.GetType(), nameof(Get_Calendar));
            //get from server if no cache value found or cache is disabled
            if (cacheDuration == 0 || !CacheGet<List<CalendarDay>>(path, out output))
            {
                //Make Request
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var jsonString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<CalendarDay>>(jsonString);
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), nameof(Get_Calendar));
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    //Indicate more info, duration and status
                    var tsCompleteRequest = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleteRequest, path.Length, jsonString.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    JsonErrorMsg error = JsonErrorMsg.Read(jsonString, response);
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, this.GetType(), nameof(Get_Calendar));
                    throw new NxApiException(error.Message);
                }
            }

            return output;
        }
        /// <summary>
        /// Template list for one operator; the cached result can lag a template saved elsewhere
        /// until it expires or a local write resets the cache.
        /// </summary>
        public async Task<List<Template>> Get_Templates(int fk_Operator)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 30; //Note: Watch how often this gets cleared, user don't impace on availability
            List<Template> output = null;
            //Build URL and Querystring
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            qsb.Add(nameof(fk_Operator), fk_Operator.ToString());
            qsb.Add("ApiVer", ApiVersion);
            // Shares the "api/app/Service" root but uses its own resource name, so its cache keys
            // never collide with those of the ServiceTemplate or LegacyTemplates requests.
            var path = _ApiRoot + $"/Templates?" + qsb.ToString();
            this.Log("API_GET " + path, null, this.GetType(), nameof(Get_Templates));
            //get from server if no cache value found or cache is disabled
            if (cacheDuration == 0 || !CacheGet<List<Template>>(path, out output))
            {
                //Make Request
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var jsonString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<Template>>(jsonString);
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), nameof(Get_Templates));
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    //Indicate more info, duration and status
                    var tsCompleteRequest = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleteRequest, path.Length, jsonString.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    JsonErrorMsg error = JsonErrorMsg.Read(jsonString, response);
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, this.GetType(), nameof(Get_Templates));
                    throw new NxApiException(error.Message);
                }
            }

            return output;
        }
        /// <summary>
        /// Returns a template's rows as ServiceAvail items, the same type that Put_ServiceTemplate
        /// sends back for that template.
        /// </summary>
        public async Task<List<ServiceAvail>> Get_ServiceTemplate(int fk_ServiceTemplate, string fk_Service_CSV)
        {
            DateTime startDateTime = DateTime.Now;
            // Cached between the 5 used for availability and the 30 used for the lists.
            int cacheDuration = 20;
            List<ServiceAvail> output = null;
            //Build URL and Querystring
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            qsb.Add(nameof(fk_ServiceTemplate), fk_ServiceTemplate.ToString());
            // A null filter becomes an empty value, as in the other CSV queries.
            qsb.Add(nameof(fk_Service_CSV), fk_Service_CSV ?? "");
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/ServiceTemplate?" + qsb.ToString();
            this.Log("API_GET " + path, null, this.GetType(), nameof(Get_ServiceTemplate));
            //get from server if no cache value found or cache is disabled
            if (cacheDuration == 0 || !CacheGet<List<ServiceAvail>>(path, out output))
            {
                //Make Request
                HttpResponseMessage response = await _httpClient.GetAsync(path);
                var tsRequest = DateTime.Now - startDateTime;
                var jsonString = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<ServiceAvail>>(jsonString);
                    Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, this.GetType(), nameof(Get_ServiceTemplate));
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    //Indicate more info, duration and status
                    var tsCompleteRequest = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsCompleteRequest, path.Length, jsonString.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                    JsonErrorMsg error = JsonErrorMsg.Read(jsonString, response);
                    var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                    LogCritical("API_ERROR: " + path, errorMessage, this.GetType(), nameof(Get_ServiceTemplate));
                    throw new NxApiException(error.Message);
                }
            }

            return output;
        }

        /// <summary>
        /// Sends the edited availability rows as the JSON body and returns the server's reply read
        /// as a string.
        /// </summary>
        public async Task<string> Put_ServiceAvail(List<ServiceAvail> model)
        {
            // Runs before the request, so the cache is reset even when the PUT then fails or
            // throws.
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            //Build URL and Querystring
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/ServiceAvail?" + qsb.ToString();
            this.Log("API_PUT " + path, null, this.GetType(), nameof(Put_ServiceAvail));
            //Make Request
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            var jsonString = await response.Content.ReadAsStringAsync();
            // Stays null unless the reply has a success code.
            var output = default(string);

            if (response.IsSuccessStatusCode)
            {
                // The body is parsed as JSON, so the server must send a quoted JSON string; for
                // example a body of "\"OK\"" returns OK, while unquoted text makes JsonConvert
                // throw.
                output = JsonConvert.DeserializeObject<string>(jsonString);
                // Unlike the cached GETs, this log line has no cache marker because a PUT result
                // is never cached.
                Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, this.GetType(), nameof(Put_ServiceAvail));
                //Indicate more info, duration and status
                var tsCompleteRequest = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsCompleteRequest, path.Length, jsonString.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                JsonErrorMsg error = JsonErrorMsg.Read(jsonString, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, errorMessage, this.GetType(), nameof(Put_ServiceAvail));
                throw new NxApiException(error.Message);
            }

            return output;
        }
        /// <summary>
        /// Saves the rows for one template; the template id goes in the query while the rows travel
        /// as the JSON body.
        /// </summary>
        public async Task<string> Put_ServiceTemplate(int fk_ServiceTemplate, List<ServiceAvail> model)
        {
            // Resets before sending, so a later Get_ServiceTemplate call for this template goes
            // back to the server.
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            //Build URL and Querystring
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            // Only the template id is in the query; the rows are not part of the URL.
            qsb.Add(nameof(fk_ServiceTemplate), fk_ServiceTemplate.ToString());
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/ServiceTemplate?" + qsb.ToString();
            this.Log("API_PUT " + path, null, this.GetType(), nameof(Put_ServiceTemplate));
            //Make Request
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - startDateTime;
            var jsonString = await response.Content.ReadAsStringAsync();
            var output = default(string);

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<string>(jsonString);
                Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, this.GetType(), nameof(Put_ServiceTemplate));
                //Indicate more info, duration and status
                var tsCompleteRequest = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsCompleteRequest, path.Length, jsonString.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                JsonErrorMsg error = JsonErrorMsg.Read(jsonString, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, errorMessage, this.GetType(), nameof(Put_ServiceTemplate));
                throw new NxApiException(error.Message);
            }

            return output;
        }
        /// <summary>
        /// Applies a template to one date on the server. The PUT carries no body, and every input
        /// is in the query.
        /// </summary>
        public async Task<string> Put_ApplyTemplate(int fk_ServiceTemplate, DateTime date)
        {
            // Resets first, as this call changes the availability that Get_ServiceAvail and
            // Get_Calendar may hold in the cache.
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            //Build URL and Querystring
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            qsb.Add(nameof(fk_ServiceTemplate), fk_ServiceTemplate.ToString());
            // The date uses the same ISO formatting as the reads, so the server sees the same date
            // form for writes as for reads.
            qsb.Add(nameof(date), FormatIsoDate(date));
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/ApplyTemplate?" + qsb.ToString();
            this.Log("API_PUT " + path, null, this.GetType(), nameof(Put_ApplyTemplate));
            //Make Request
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            // A null content argument sends the PUT with no body.
            var tsRequest = DateTime.Now - startDateTime;
            var jsonString = await response.Content.ReadAsStringAsync();
            var output = default(string);

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<string>(jsonString);
                Log($"API {jsonString.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, this.GetType(), nameof(Put_ApplyTemplate));
                //Indicate more info, duration and status
                var tsCompleteRequest = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsCompleteRequest, path.Length, jsonString.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                JsonErrorMsg error = JsonErrorMsg.Read(jsonString, response);
                var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, errorMessage, this.GetType(), nameof(Put_ApplyTemplate));
                throw new NxApiException(error.Message);
            }

            return output;
        }

        /// <summary>
        /// Copies the services of one day template onto another on the server.
        /// </summary>
        public async Task<string> Put_CopyTemplate(int fk_ServiceTemplateFrom, int fk_ServiceTemplateTo)
        {
            // Resets before the copy because the target template's cached rows would otherwise be
            // returned after it changed.
            CacheReset();
            // Source and target ids are both sent in the query, and the request carries no body.
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            qsb.Add(nameof(fk_ServiceTemplateFrom), fk_ServiceTemplateFrom.ToString());
            qsb.Add(nameof(fk_ServiceTemplateTo), fk_ServiceTemplateTo.ToString());
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/CopyTemplate?" + qsb.ToString();
            this.Log("API_PUT " + path, null, this.GetType(), nameof(Put_CopyTemplate));
            // No timing is taken here; ReadResponse logs only the byte count and has no LogApi
            // call.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            return await ReadResponse<string>(response, path, nameof(Put_CopyTemplate));
        }

        /// <summary>
        /// The day templates of the legacy system, which can be imported into a template.
        /// </summary>
        public async Task<List<Template>> Get_LegacyTemplates()
        {
            // The query holds only ApiVer, and nothing is cached, so every call reaches the
            // server.
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/LegacyTemplates?" + qsb.ToString();
            this.Log("API_GET " + path, null, this.GetType(), nameof(Get_LegacyTemplates));
            // The reply is read and, on failure, thrown by ReadResponse, with the same 404 rule as
            // the inline methods.
            HttpResponseMessage response = await _httpClient.GetAsync(path);
            return await ReadResponse<List<Template>>(response, path, nameof(Get_LegacyTemplates));
        }

        /// <summary>
        /// The services of a legacy day template of the operator, as rows of the template
        /// fk_ServiceTemplate (not saved).
        /// </summary>
        public async Task<List<ServiceAvail>> Get_LegacyTemplate(int fk_LegacyTemplate, int fk_ServiceTemplate, int fk_Contact)
        {
            // Three ids go in the query; the rows come back as ServiceAvail items for
            // fk_ServiceTemplate, in the same form that Put_ServiceTemplate accepts.
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            qsb.Add(nameof(fk_LegacyTemplate), fk_LegacyTemplate.ToString());
            qsb.Add(nameof(fk_ServiceTemplate), fk_ServiceTemplate.ToString());
            qsb.Add(nameof(fk_Contact), fk_Contact.ToString());
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/LegacyTemplate?" + qsb.ToString();
            this.Log("API_GET " + path, null, this.GetType(), nameof(Get_LegacyTemplate));
            // Not cached, so repeating the call always fetches the rows again.
            HttpResponseMessage response = await _httpClient.GetAsync(path);
            return await ReadResponse<List<ServiceAvail>>(response, path, nameof(Get_LegacyTemplate));
        }

        /// <summary>
        /// Has the server recount the taken places of the services of the date.
        /// </summary>
        public async Task<string> Method_RebalanceServiceAvail(DateTime date)
        {
            // Resets before asking the server to recount, because the recount can change
            // availability already held in the cache.
            CacheReset();
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            qsb.Add(nameof(date), FormatIsoDate(date));
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/RebalanceServiceAvail?" + qsb.ToString();
            this.Log("API_PUT " + path, null, this.GetType(), nameof(Method_RebalanceServiceAvail));
            // Sent as a PUT with no body and logged as API_PUT, like the other write calls.
            HttpResponseMessage response = await _httpClient.PutAsync(path, null);
            return await ReadResponse<string>(response, path, nameof(Method_RebalanceServiceAvail));
        }

        /// <summary>
        /// The logged changes to the services of the date.
        /// </summary>
        public async Task<List<History>> Get_History(DateTime date)
        {
            // Not cached, so every call fetches the history for that date from the server.
            var qsb = HttpUtility.ParseQueryString(string.Empty);
            qsb.Add(nameof(date), FormatIsoDate(date));
            qsb.Add("ApiVer", ApiVersion);
            var path = _ApiRoot + $"/History?" + qsb.ToString();
            this.Log("API_GET " + path, null, this.GetType(), nameof(Get_History));
            // Any status other than success ends in NxApiException from ReadResponse.
            HttpResponseMessage response = await _httpClient.GetAsync(path);
            return await ReadResponse<List<History>>(response, path, nameof(Get_History));
        }

        /// <summary>
        /// The reply's JSON as T; a failure is logged and thrown as NxApiException, a 404 as the
        /// wrong server or version.
        /// </summary>
        private async Task<T> ReadResponse<T>(HttpResponseMessage response, string path, string methodName)
        {
            // The body is read before the status check because both the success path and the error
            // path need it.
            var jsonString = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // Logged before parsing, so a reply whose JSON does not fit T still leaves this
                // line in the log ahead of the parse exception.
                Log($"API {jsonString.Length} bytes", null, this.GetType(), methodName);
                // No result is cached here, which is why the methods that use this helper never
                // read the cache.
                return JsonConvert.DeserializeObject<T>(jsonString);
            }
            // The same fixed 404 exception as the inline methods, raised before the body is parsed
            // and without a critical log.
            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            // Other failures are parsed, logged critical under the caller's method name, and
            // thrown with only the server's message.
            JsonErrorMsg error = JsonErrorMsg.Read(jsonString, response);
            var errorMessage = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
            LogCritical("API_ERROR: " + path, errorMessage, this.GetType(), methodName);
            throw new NxApiException(error.Message);
        }
    }
}
