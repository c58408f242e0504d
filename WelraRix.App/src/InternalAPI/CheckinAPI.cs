/*
 * Wraps a web API rooted at api/app/Checkin in typed async methods that share one injected
 * HttpClient and the cache and log helpers of _ApiBASE2. Each method builds a relative path whose
 * query string carries its arguments plus ApiVer, sends one request, and turns a success body into
 * its declared type with Json.NET. Read methods look up an in-memory cache keyed by that exact
 * path and store fresh results under a per-method duration, where zero turns caching off. Write
 * methods call CacheReset before sending and never store what they get back. In every method a 404
 * becomes a fixed NxApiException, and any other failure status becomes an NxApiException carrying
 * the server's error message after a critical log entry.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using static WelraRix.Server.Database.BusinessObjects.CheckinBO;
using Newtonsoft.Json;
using WelraRix.InternalAPI;
using Newtonsoft.Json.Linq;




namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Declares no state of its own besides the route constant: the client field and the cache and
    /// log helpers come from _ApiBASE2. No method here calls another, so they can be used in any
    /// order. The only link between them is the shared cache, which reads fill and writes clear
    /// through CacheReset.
    /// </summary>
    public class CheckinAPI : _ApiBASE2
    {
        /// <summary>
        /// Relative prefix with no leading slash, so each request resolves against the client's
        /// BaseAddress by standard URI rules. A base ending in /svc/ gives
        /// /svc/api/app/Checkin/..., while a base ending in /svc without the slash has that last
        /// segment replaced.
        /// </summary>
        private const string _ApiRoot = "api/app/Checkin";

        /// <summary>
        /// Stores the caller's client without configuring it. Every request path is relative, so
        /// the client needs a BaseAddress before the first call; otherwise HttpClient rejects the
        /// relative URI with InvalidOperationException.
        /// </summary>
        public CheckinAPI(HttpClient httpClient) : base()
        {
            _httpClient = httpClient;
        }
        /// <summary>
        /// Fetches one booking by numeric ID and sets the pattern every read repeats: log, try the
        /// cache by path, otherwise request, deserialize, store and log. A successful result for
        /// the same bookID is reused under a duration of 10.
        /// </summary>
        public async Task<Booking> Get_Booking(int bookID)
        {
            // Start time for both spans that LogApi receives. It is taken before the path is
            // built, so both spans also include query formatting and the cache lookup.
            DateTime startDateTime = DateTime.Now;
            // A local literal, not configuration. Zero disables both the cache lookup and the
            // store; any positive value is handed to CacheAdd as the entry's lifetime.
            int cacheDuration = 10; /*default*/ 
            Booking output = null;
            // ParseQueryString on an empty string gives an empty collection whose ToString
            // URL-encodes names and values and joins them with & in insertion order. The order of
            // the Add calls therefore fixes the path text, and with it the cache key.
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("bookID", bookID.ToString()); /*int32*/
            // Every method adds ApiVer last. The key therefore includes the current ApiVersion,
            // and an entry stored under one value is not returned under another.
            parms.Add("ApiVer", ApiVersion);
            // For bookID 42 the path reads api/app/Checkin/booking?bookID=42&ApiVer= followed by
            // the encoded ApiVersion. This exact string is both the request URI and the cache key.
            var path = $"{_ApiRoot}/booking?{parms}";
            // Written before the cache lookup, so cache hits also produce this line. LogApi
            // further down runs only when a request was actually sent.
            Log($"API_GET {path}");
            
            // The order of the two tests matters. With a zero duration CacheGet is never called
            // and output stays null until the request fills it. On a hit, CacheGet supplies output
            // through its out argument and the method returns without any network call.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                // GetAsync with its default completion option buffers the whole body before it
                // completes, so tsRequest covers the download as well as the round trip. Transport
                // failures surface from here as exceptions that pass straight through, with no log
                // entry and nothing cached.
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                // The body is read before the status is checked because the success branch
                // deserializes it and the error branch parses a message out of it.
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Json.NET throws on malformed JSON, and that exception escapes before
                    // CacheAdd and LogApi run. A body of JSON null yields a null Booking, and that
                    // null is what gets stored and returned.
                    output = JsonConvert.DeserializeObject<Booking>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    // The guard lets the same block serve a zero duration, as Get_Pdf_Base64 uses,
                    // without storing anything.
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    // Measured from the same start as tsRequest, so tsProcess equals tsRequest
                    // plus deserialization and caching time. The difference between the two is the
                    // local cost.
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    // Receives the path length and body length as sizes, together with both spans.
                    // Only the success branch calls it, so failed requests reach the logs only
                    // through LogCritical or not at all.
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    // Any 404 becomes this fixed text whatever its body says. The status and body
                    // are not logged and nothing is cached, so the next call with the same
                    // arguments asks the server again.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    // Every other failure status is expected to carry a JSON error body whose
                    // Message becomes the exception text. A body that is empty or not JSON gives
                    // a message naming the status instead.
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    // Puts BaseAddress directly in front of the relative path and adds the numeric
                    // status. The thrown exception does not carry that status.
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    // The caller gets only the server's message, because the exception is built
                    // from that single string. The status code and URL stay in the critical log.
                    throw new NxApiException(errMsg.Message);
                }
            }

            // Reached with output set either by a cache hit or by the success branch, since both
            // failure branches throw.
            return output;
        }        
        /// <summary>
        /// Reads a booking summary by a string id and keeps it for 10, the same duration as
        /// Get_Booking. The two use different routes, so their cache entries never overlap.
        /// </summary>
        public async Task<BookingSummary> Get_Booking_Summary(string id)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 10; /*default*/ 
            BookingSummary output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            // A null id is sent as an empty value. Null and "" therefore produce the same path,
            // the same request and the same cache entry, with the query starting id=&ApiVer=.
            parms.Add("id", id ?? ""); /*string*/
            parms.Add("ApiVer", ApiVersion);
            // Encoding happens in the collection's ToString. An id of "A B" travels as id=A+B, and
            // the key holds that encoded form.
            var path = $"{_ApiRoot}/booking/summary?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // A JSON null body gives a null summary, which is passed to CacheAdd and
                    // returned like any other value.
                    output = JsonConvert.DeserializeObject<BookingSummary>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Returns the list the server sends for one fk_TourBooking. It keeps the list for 5, half
        /// the lifetime of the summary read.
        /// </summary>
        public async Task<List<PersonCheckin>> Get_Booking_PersonsCheckedin(int fk_TourBooking)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 5; /*default*/ 
            List<PersonCheckin> output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("fk_TourBooking", fk_TourBooking.ToString()); /*int32*/
            parms.Add("ApiVer", ApiVersion);
            // The segment is written Booking with a capital B. The cache key is the exact string,
            // so changing its case here would also change which entries are found.
            var path = $"{_ApiRoot}/Booking/PersonsCheckedin?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty JSON array becomes an empty list, which is cached as a valid
                    // result. JSON null gives a null list.
                    output = JsonConvert.DeserializeObject<List<PersonCheckin>>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Reads the record for one fk_TourBookPerson from the OnsiteCheckin route.
        /// Put_OnsiteCheckin and Method_SetSOLRINIACheckinCode send PUTs to that same route.
        /// </summary>
        public async Task<OnsiteCheckin> Get_OnsiteCheckin(int fk_TourBookPerson)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 5; /*default*/ 
            OnsiteCheckin output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            // The integer is sent as typed, including 0 or negatives; there is no range check on
            // the client side.
            parms.Add("fk_TourBookPerson", fk_TourBookPerson.ToString()); /*int32*/
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/OnsiteCheckin?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The object comes only from the response body. On a cache hit, whatever
                    // CacheGet hands back is returned instead.
                    output = JsonConvert.DeserializeObject<OnsiteCheckin>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Looks up a Booking by its nxID string rather than the numeric bookID. It stores under a
        /// different path than Get_Booking, so one booking can sit in the cache twice, once with
        /// lifetime 5 and once with 10.
        /// </summary>
        public async Task<Booking> Get_BookingNxID(string nxID)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 5; /*default*/ 
            Booking output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            // A null nxID becomes an empty value, so a null lookup still goes to the server as
            // nxID= with no value.
            parms.Add("nxID", nxID ?? ""); /*string*/
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/booking/NxID?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<Booking>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Lists booking summaries for a date filtered by selection, prodContactID and nameLike.
        /// All four parameters are always present in the query, even when zero or empty, and what
        /// selection's values mean is decided by the server.
        /// </summary>
        public async Task<List<BookingSummary>> Get_Bookings(DateTime date, int selection, int prodContactID, string nameLike)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 5; /*default*/ 
            List<BookingSummary> output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            // FormatIsoDate from the base class turns the date into text, and only that text
            // reaches the server and the cache key. Two DateTime values that format alike
            // therefore share one entry.
            parms.Add("date", FormatIsoDate(date)); /*date*/
            parms.Add("selection", selection.ToString()); /*int32*/
            parms.Add("prodContactID", prodContactID.ToString()); /*int32*/
            // The key holds the exact nameLike text. Smith and smith make two requests and two
            // entries, and a null nameLike matches an empty one.
            parms.Add("nameLike", nameLike ?? ""); /*string*/
            parms.Add("ApiVer", ApiVersion);
            // For selection 1, prodContactID 0 and a null nameLike, the query reads
            // date=...&selection=1&prodContactID=0&nameLike=&ApiVer=..., in the order the
            // parameters were added.
            var path = $"{_ApiRoot}/bookings?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<BookingSummary>>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Reads a Checkin by its own nxID. withAgreement defaults to true, and each setting of it
        /// is cached as a separate entry.
        /// </summary>
        public async Task<Checkin> Get_Checkin(string checkinNxID, bool withAgreement = true)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 5; /*default*/ 
            Checkin output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("checkinNxID", checkinNxID ?? ""); /*string*/
            // bool.ToString gives True or False with a capital letter, so the server receives
            // withAgreement=True rather than lowercase.
            parms.Add("withAgreement", withAgreement.ToString()); /*boolean*/
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Checkin?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The server decides whether agreement data is included; the same Checkin type
                    // is deserialized either way.
                    output = JsonConvert.DeserializeObject<Checkin>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Takes no arguments, so its path holds only ApiVer. One cache entry with lifetime 60
        /// serves every caller.
        /// </summary>
        public async Task<CheckinMeta> Get_CheckinMeta()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; /*default*/ 
            CheckinMeta output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/CheckinMeta?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // A failed call caches nothing, so the next call tries the server again
                    // instead of reusing the failure.
                    output = JsonConvert.DeserializeObject<CheckinMeta>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Lists agreements for one fk_Person. Its duration of 3 is the shortest positive one among
        /// these reads, shared with Get_SignedAgreement, Get_Signature and Get_Search.
        /// </summary>
        public async Task<List<Agreement>> Get_AgreementsForPerson(int fk_Person)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 3; /*default*/ 
            List<Agreement> output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("fk_Person", fk_Person.ToString()); /*int32*/
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/AgreementsForPerson?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty array means the server returned no agreements and is cached as such
                    // for the short lifetime.
                    output = JsonConvert.DeserializeObject<List<Agreement>>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Reads one SignedAgreement by fk_SignedAgreement. Put_SignedAgreement sends the same type
        /// to the same route and calls CacheReset before sending.
        /// </summary>
        public async Task<SignedAgreement> Get_SignedAgreement(int fk_SignedAgreement)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 3; /*default*/ 
            SignedAgreement output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("fk_SignedAgreement", fk_SignedAgreement.ToString()); /*int32*/
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/SignedAgreement?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The returned object is rebuilt from JSON on each cache miss; nothing here
                    // ties it to an instance a caller passed to Put_SignedAgreement.
                    output = JsonConvert.DeserializeObject<SignedAgreement>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Returns text taken from a JSON string body. DeserializeObject&lt;string&gt; removes the
        /// surrounding quotes and unescapes, so a body of "abc" including its quotes yields abc,
        /// and a JSON null body yields null.
        /// </summary>
        public async Task<string> Get_Signature(int fk_SignerAgreement)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 3; /*default*/ 
            string output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            // The query name is sent exactly as fk_SignerAgreement, matching the parameter name of
            // this method.
            parms.Add("fk_SignerAgreement", fk_SignerAgreement.ToString()); /*int32*/
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Signature?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<string>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Has the longest duration here, 300, and no arguments. The single entry stored by the
        /// first success is reused by later calls, subject to CacheAdd's lifetime and to any
        /// CacheReset from a write.
        /// </summary>
        public async Task<Enumerations> Get_Enumerations()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 300; /*default*/ 
            Enumerations output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/enumerations?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Any shape change on the server side shows up as properties Json.NET leaves
                    // unset or ignores. It does not cause an error unless the JSON itself is
                    // malformed.
                    output = JsonConvert.DeserializeObject<Enumerations>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Fetches event people for an nxID and password. The password travels in the query string,
        /// so it is part of both the request URI and the cache key; only the lines this method logs
        /// itself mask it.
        /// </summary>
        public async Task<List<EventPerson>> Get_EventPeople(string nxID, string password)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 5; /*default*/ 
            List<EventPerson> output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("nxID", nxID ?? ""); /*string*/
            // A null password is sent as an empty value, and it shares a cache entry with an empty
            // string for the same nxID.
            parms.Add("password", password ?? ""); /*string*/
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/EventPeople?{parms}";
            // Reparsing the encoded query gives an independent collection, so masking it leaves
            // parms, and therefore path, unchanged. Set replaces every password value with the
            // three asterisks.
            var logParms = HttpUtility.ParseQueryString(parms.ToString());
            logParms.Set("password", "***");
            // Every log and error text in this method uses logPath, while path is what gets sent
            // and cached. Logging path in any of those places would put the password into the
            // logs.
            var logPath = $"{_ApiRoot}/EventPeople?{logParms}";
            Log($"API_GET {logPath}");
            
            // Because the key includes the password, a call with a different password never reuses
            // an entry made with another one.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<EventPerson>>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + logPath);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    // The size passed is the real path's length, so it matches what was sent even
                    // though the logged text is the masked one.
                    LogApi(response, logPath, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    // The URL in this message is the masked one as well, so the critical log entry
                    // carries asterisks instead of the password.
                    var msg = $"Request to '{_httpClient.BaseAddress}{logPath}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + logPath, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Reads the event list with no arguments and keeps it for 30.
        /// </summary>
        public async Task<List<Event>> Get_Events()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 30; /*default*/ 
            List<Event> output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Events?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // A null body from the server becomes a null list rather than an empty one;
                    // callers that iterate the result directly need to allow for that.
                    output = JsonConvert.DeserializeObject<List<Event>>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Fetches the whole guest list as one entry for 10. There are no paging or filter
        /// parameters, so every caller gets the same full list.
        /// </summary>
        public async Task<List<Guest>> Get_GuestList()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 10; /*default*/ 
            List<Guest> output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/GuestList?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<Guest>>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Reads manifest locations with no arguments and keeps them for 60, as with the other
        /// reference lists here.
        /// </summary>
        public async Task<List<ManifestLocation>> Get_ManifestLocations()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; /*default*/ 
            List<ManifestLocation> output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/ManifestLocations?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<ManifestLocation>>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Reads the operator contacts with no arguments. The lifetime of 60 matches
        /// Get_ManifestLocations and Get_OperatorForBooking.
        /// </summary>
        public async Task<List<Contact>> Get_Operators()
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; /*default*/ 
            List<Contact> output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Operators?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<Contact>>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Takes the booking id as a string, like Get_Booking_Summary, and keeps the resulting
        /// Contact for 60. That is longer than the bookings themselves are cached.
        /// </summary>
        public async Task<Contact> Get_OperatorForBooking(string id)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 60; /*default*/ 
            Contact output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("id", id ?? ""); /*string*/
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/OperatorForBooking?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // A JSON null body gives a null Contact, which is cached and returned for that
                    // id.
                    output = JsonConvert.DeserializeObject<Contact>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Either argument can identify the person, and both are always sent. With the defaults the
        /// query is id=&amp;fk_Person=0. An explicit null fk_Person prints as an empty value,
        /// because Nullable&lt;int&gt;.ToString returns an empty string without a value, so
        /// fk_Person= is sent and cached separately from 0.
        /// </summary>
        public async Task<Person> Get_Person(string id = null, int? fk_Person = 0)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 10; /*default*/ 
            Person output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("id", id ?? ""); /*string*/
            parms.Add("fk_Person", fk_Person.ToString()); /*int32*/
            parms.Add("ApiVer", ApiVersion);
            // Get_Person("p1") requests api/app/Checkin/person?id=p1&fk_Person=0&ApiVer=..., while
            // Get_Person(fk_Person: 7) requests person?id=&fk_Person=7&ApiVer=....
            var path = $"{_ApiRoot}/person?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<Person>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Sends all IDs as one string in a single parameter. The client does not split, sort or
        /// trim it, so the same IDs in another order make a new request and a new cache entry.
        /// </summary>
        public async Task<List<Person>> Get_Persons(string personIDs)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 10; /*default*/ 
            List<Person> output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            // The separator inside personIDs is left to the caller and the server. Characters such
            // as commas are URL-encoded by the collection before sending.
            parms.Add("personIDs", personIDs ?? ""); /*string*/
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/persons?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<Person>>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// Searches by date and nameLike with an optional brand, and keeps results for 3. A null
        /// brand is sent as brand= and shares a cache entry with an empty one.
        /// </summary>
        public async Task<List<Search>> Get_Search(DateTime date, string nameLike, string brand = null)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 3; /*default*/ 
            List<Search> output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            // The date goes through FormatIsoDate exactly as in Get_Bookings, so only its
            // formatted text affects the key.
            parms.Add("date", FormatIsoDate(date)); /*date*/
            parms.Add("nameLike", nameLike ?? ""); /*string*/
            parms.Add("brand", brand ?? ""); /*string*/
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/search?{parms}";
            Log($"API_GET {path}");
            
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = JsonConvert.DeserializeObject<List<Search>>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
        /// <summary>
        /// The only POST here. It sends no body, carries bookID in the query, and returns the
        /// integer from the response.
        /// </summary>
        public async Task<int> Post_ResetCheckin(int bookID)
        {
            // Runs before the path is built or the request is sent, so the reset happens even when
            // the request later fails or throws.
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            // Starts at 0 and is replaced only on success. Both failure branches throw, so a
            // failed call never returns this 0.
            int output = default(int);
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("bookID", bookID.ToString());
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/method/ResetCheckin?{parms}";
            Log($"API_POST {path}");
            
            // A null content argument sends the POST without a body; everything the server needs
            // is in the query.
            var response = await _httpClient.PostAsync(path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // A body that is not a JSON number makes Json.NET throw here. That escapes after
                // the cache has already been reset.
                output = JsonConvert.DeserializeObject<int>(
                    content);
                // No cache mention and no CacheAdd follow: results of writes are never stored.
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                TimeSpan tsProcess = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            }
            else
            {
                var errMsg =
                    JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errMsg.Message);
            }

            return output;
        }        
        /// <summary>
        /// Sends the whole Checkin as a JSON body and returns the Checkin built from the response.
        /// That is a new object; model itself is not updated by this method.
        /// </summary>
        public async Task<Checkin> Put_Checkin(Checkin model)
        {
            // Clearing happens first, so it takes effect even if the PUT is rejected.
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Checkin?{parms}";
            Log($"API_PUT {path}");
            
            // The body is written by the PutAsJsonAsync extension, not by JsonConvert, so
            // JsonConvert settings play no part in how model is sent.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            // Declared without a value. Definite assignment still holds because both non-success
            // branches throw.
            Checkin output;
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<Checkin>(
                    content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                TimeSpan tsProcess = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            }
            else
            {
                var errMsg =
                    JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errMsg.Message);
            }

            return output;
        }        
        /// <summary>
        /// Requests a booking's status through a PUT with no body and returns the server's string.
        /// Like every write here it resets the cache first, though it sends nothing but the query.
        /// </summary>
        public async Task<string> Method_CheckBookingStatus(int fk_TourBooking)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("fk_TourBooking", fk_TourBooking.ToString());
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/CheckBookingStatus?{parms}";
            // Logged as API_PUT because that is the verb used, even though the method name begins
            // with Method_.
            Log($"API_PUT {path}");
            
            // PutAsync with null content sends no body; the server gets fk_TourBooking from the
            // query alone.
            var response = await _httpClient.PutAsync(path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            string output;
            if (response.IsSuccessStatusCode)
            {
                // The string comes out of a JSON string body, so a reply of JSON null gives null
                // rather than empty text.
                output = JsonConvert.DeserializeObject<string>(
                    content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                TimeSpan tsProcess = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            }
            else
            {
                var errMsg =
                    JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errMsg.Message);
            }

            return output;
        }
        /// <summary>
        /// Sends an EventCheckin as the body and returns the reply decoded from a JSON string. No
        /// query parameter besides ApiVer is added.
        /// </summary>
        public async Task<string> Put_EventCheckin(EventCheckin model)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/EventCheckin?{parms}";
            Log($"API_PUT {path}");
            
            // The model is handed over as is; there is no null check before the body is written.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            string output;
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<string>(
                    content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                TimeSpan tsProcess = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            }
            else
            {
                var errMsg =
                    JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errMsg.Message);
            }

            return output;
        }
        /// <summary>
        /// Sends an AdmissionScan to the Admission route. Apart from the payload type and route it
        /// follows Put_EventCheckin step for step, including the string reply.
        /// </summary>
        public async Task<string> Put_Admission(AdmissionScan model)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Admission?{parms}";
            Log($"API_PUT {path}");
            
            var response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            string output;
            if (response.IsSuccessStatusCode)
            {
                // A reply that is a JSON object rather than a string cannot become a string, and
                // Json.NET throws here.
                output = JsonConvert.DeserializeObject<string>(
                    content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                TimeSpan tsProcess = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            }
            else
            {
                var errMsg =
                    JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errMsg.Message);
            }

            return output;
        }
        /// <summary>
        /// Sends a list of BookingPerson with the booking id in the query and gets back a list of
        /// BookingPersonEx, a different type. This method does not match returned items to the ones
        /// sent.
        /// </summary>
        public async Task<List<BookingPersonEx>> Put_TourBookPersons(List<BookingPerson> bookPersons, int fk_TourBooking)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("fk_TourBooking", fk_TourBooking.ToString());
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/booking/BookPersons?{parms}";
            Log($"API_PUT {path}");
            
            // The whole list goes out as one JSON array in a single request; an empty list is sent
            // as an empty array.
            var response = await _httpClient.PutAsJsonAsync(path, bookPersons);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            List<BookingPersonEx> output;
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<List<BookingPersonEx>>(
                    content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                TimeSpan tsProcess = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            }
            else
            {
                var errMsg =
                    JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errMsg.Message);
            }

            return output;
        }
        /// <summary>
        /// Writes an OnsiteCheckin with an optional historyUserCode in the query. Both the default
        /// and a null send historyUserCode= with no value.
        /// </summary>
        public async Task<OnsiteCheckin> Put_OnsiteCheckin(OnsiteCheckin model, string historyUserCode = "")
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("historyUserCode", historyUserCode ?? ""); /*string*/
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/OnsiteCheckin?{parms}";
            Log($"API_PUT {path}");
            
            var response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            OnsiteCheckin output;
            if (response.IsSuccessStatusCode)
            {
                // The result is a separate object rebuilt from the response; callers keep their
                // own model unchanged.
                output = JsonConvert.DeserializeObject<OnsiteCheckin>(
                    content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                TimeSpan tsProcess = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            }
            else
            {
                var errMsg =
                    JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errMsg.Message);
            }

            return output;
        }
        /// <summary>
        /// Writes a SignedAgreement and returns an int from the response. The same route serves
        /// Get_SignedAgreement, whose argument is an int fk_SignedAgreement.
        /// </summary>
        public async Task<int> Put_SignedAgreement(SignedAgreement model)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            // Stays 0 unless the success branch replaces it, and every other path throws.
            int output = default(int);
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/SignedAgreement?{parms}";
            Log($"API_PUT {path}");
            
            var response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(
                    content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                TimeSpan tsProcess = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            }
            else
            {
                var errMsg =
                    JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errMsg.Message);
            }

            return output;
        }        
        /// <summary>
        /// Sends a body-less PUT to the OnsiteCheckin route, the same route as Put_OnsiteCheckin.
        /// It differs only in having no body and a Fk_TourBookPerson query value, and it returns
        /// the server's string reply.
        /// </summary>
        public async Task<string> Method_SetSOLRINIACheckinCode(int Fk_TourBookPerson)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            // The query name keeps the capital F of the parameter, so the server receives
            // Fk_TourBookPerson, not the fk_TourBookPerson that Get_OnsiteCheckin sends.
            parms.Add("Fk_TourBookPerson", Fk_TourBookPerson.ToString());
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/OnsiteCheckin?{parms}";
            Log($"API_PUT {path}");
            
            // Without a body, the single query value is all this request carries, apart from
            // ApiVer.
            var response = await _httpClient.PutAsync(path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            string output;
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<string>(
                    content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                TimeSpan tsProcess = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            }
            else
            {
                var errMsg =
                    JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errMsg.Message);
            }

            return output;
        }
        /// <summary>
        /// Body-less PUT for one fk_TourBooking that returns an int. What the number means is set
        /// by the server.
        /// </summary>
        public async Task<int> Method_ExpandTourBookPerson(int fk_TourBooking)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = default(int);
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("fk_TourBooking", fk_TourBooking.ToString());
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/ExpandTourBookPerson?{parms}";
            Log($"API_PUT {path}");
            
            // Any failure after CacheReset leaves the cache cleared while nothing was changed on
            // this side.
            var response = await _httpClient.PutAsync(path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(
                    content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                TimeSpan tsProcess = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            }
            else
            {
                var errMsg =
                    JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errMsg.Message);
            }

            return output;
        }        
        /// <summary>
        /// Same shape as Method_ExpandTourBookPerson on the UpdatePersonsInCheckin route.
        /// CacheReset runs before the request, so it applies whether or not the update succeeds.
        /// </summary>
        public async Task<int> Method_UpdatePersonsInCheckin(int fk_TourBooking)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = default(int);
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("fk_TourBooking", fk_TourBooking.ToString());
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/UpdatePersonsInCheckin?{parms}";
            Log($"API_PUT {path}");
            
            var response = await _httpClient.PutAsync(path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string content = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // Json.NET reads the body as an integer. A non-numeric or non-JSON body throws
                // after the reset has already happened.
                output = JsonConvert.DeserializeObject<int>(
                    content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
                TimeSpan tsProcess = DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            }
            else
            {
                var errMsg =
                    JsonErrorMsg.Read(content, response);
                var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                LogCritical("API_ERROR: " + path, msg);
                throw new NxApiException(errMsg.Message);
            }

            return output;
        }        
        /// <summary>
        /// Fetches the PDF for one signed agreement as the value of a JSON string body. The text is
        /// returned as is; no conversion to bytes happens here.
        /// </summary>
        public async Task<string> Get_Pdf_Base64(int fk_SignedAgreement, string viewName = "default")
        {
            DateTime startDateTime = DateTime.Now;
            // Zero turns caching off entirely. The check below skips CacheGet and the guard
            // further on skips CacheAdd, so every call downloads the document again.
            int cacheDuration = 0; /*default*/ 
            string output = null;
            var parms = HttpUtility.ParseQueryString(string.Empty);
            parms.Add("fk_SignedAgreement", fk_SignedAgreement.ToString()); /*int32*/
            // viewName defaults to "default". An explicit null is sent as an empty value instead,
            // which is a different request from the default.
            parms.Add("viewName", viewName ?? ""); /*string*/
            parms.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Pdf?{parms}";
            Log($"API_GET {path}");
            
            // With the duration fixed at 0 this condition is always true.
            if (cacheDuration == 0 || !CacheGet(path, out output))
            {
                var response = await _httpClient.GetAsync(path);
                TimeSpan tsRequest = DateTime.Now - startDateTime;
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Large bodies are held in full twice, as content and as the decoded output,
                    // until the method returns.
                    output = JsonConvert.DeserializeObject<string>(
                        content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
                    // Never true while the duration is 0, so nothing is stored.
                    if (cacheDuration > 0)
                        CacheAdd(path, cacheDuration, output);
                    TimeSpan tsProcess = DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsProcess, path.Length, content.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var errMsg =
                        JsonErrorMsg.Read(content, response);
                    var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errMsg.Message}";
                    LogCritical("API_ERROR: " + path, msg);
                    throw new NxApiException(errMsg.Message);
                }
            }

            return output;
        }        
    }
}
