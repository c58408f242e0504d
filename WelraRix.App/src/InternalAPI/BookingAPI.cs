/*
 * Turns the booking endpoints of a remote HTTP service into typed async calls. Every method fills
 * a query-string collection with its arguments and the inherited ApiVersion, appends it to
 * _ApiRoot to form a relative path, logs that path and sends it through the one HttpClient given
 * to the constructor. GET methods with a positive cacheDuration first ask the inherited CacheGet
 * for that exact path; on a miss they store a successful result with CacheAdd. PUT methods call
 * CacheReset before sending and never read or write cache entries. Success bodies become the
 * return type through Newtonsoft.Json and are timed through LogApi. A 404 raises NxApiException
 * with a fixed text; any other failure status is parsed by JsonErrorMsg, logged as critical and
 * raised as NxApiException.
 */
using static WelraRix.Server.Database.BusinessObjects.BookingBO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Declares no fields of its own. The client, ApiVersion, FormatIsoDate, the Log methods and
    /// the cache methods all come from _ApiBASE2, so how long cache entries live and whether
    /// instances share them is decided there. The methods do not call each other and can be used in
    /// any order once the instance exists.
    /// </summary>
    public class BookingAPI : _ApiBASE2
    {
        /// <summary>
        /// Every request path starts with this root and has no leading slash, so it is resolved
        /// against the client's BaseAddress by standard relative URI rules. A base address that
        /// ends in '/' keeps its last segment; one without the slash has that segment replaced.
        /// </summary>
        private const string _ApiRoot = "api/app/Booking";

        /// <summary>
        /// Takes the client that every method in this class sends through, so its BaseAddress,
        /// default headers and timeout apply to all booking calls made by this instance.
        /// </summary>
        public BookingAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }


        // GET api/app/Booking/booking?fk_TourBooking=n
        public async Task<Booking> Get_Booking(int fk_TourBooking)
        {
            // The start time is taken before the query is built and before the cache lookup, so
            // both measured spans include that work. DateTime.Now follows the local wall clock, so
            // a clock adjustment during a call skews both spans.
            DateTime startDateTime = DateTime.Now;
            // The number is a local per method. It is only compared with zero and passed to
            // CacheAdd, whose unit the base class decides.
            int cacheDuration = 2; // Slight optimization to cut down on duplicate calls when all sections Leave.
            Booking output = null;
            // ParseQueryString with an empty string returns an empty collection whose ToString
            // URL-encodes each name and value and joins the pairs with '&'. For fk_TourBooking 42
            // the text begins "fk_TourBooking=42&ApiVer=" and is followed by the encoded
            // ApiVersion.
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            // ApiVer is added last in every method of this class, so it always ends the query
            // string.
            qsi.Add("ApiVer", ApiVersion);
            // Path is both the request URI and the cache key, so every argument and the API
            // version are part of the key. Changing the order of the Add calls changes the key
            // text. Entries stored under one ApiVersion are never found under another.
            string Path = $"{_ApiRoot}/booking?{qsi.ToString()}";
            // The path is logged before the cache lookup, so a cache hit still writes this API_GET
            // line but none of the timing or LogApi entries below.
            Log("API_GET " + Path, null, GetType());
            // The && short-circuits, so CacheGet is consulted only while cacheDuration is
            // positive. On a hit the cached value is returned at once and no request is sent.
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            // GetAsync with its default completion option waits until the whole body is buffered.
            // tsRequest therefore covers the round trip including the download, and the read that
            // follows comes from memory.
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            // The body is read before the status is checked because both branches need it: the
            // success branch deserializes it and the failure branch hands it to JsonErrorMsg.Read.
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // A body of JSON null yields a null Booking, which then goes through CacheAdd and
                // is returned like any other result. Malformed JSON throws from Newtonsoft here,
                // before anything is cached.
                output = JsonConvert.DeserializeObject<Booking>(Json);
                // This line is written only on a cache miss that succeeded. Its size figure is
                // Json.Length, the length of the decoded string in characters.
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                // Only successful results reach the cache. Every failure path throws before this
                // point, so a failed lookup is sent to the server again on the next call.
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                // ts runs from the start time to after deserialization and caching, so ts minus
                // tsRequest is the time spent on the client side. The two sizes passed here are
                // string lengths in characters.
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                // This check comes before the body is parsed, so every 404 ends with this fixed
                // text. Its response body is neither parsed nor written to the critical log.
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                // The full URL, base address plus relative path, goes only into the critical log.
                // The thrown exception carries just the server's message, or the status when the body has none.
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                // Only non-success statuses become NxApiException. A failure inside GetAsync, such
                // as an unreachable host or a timeout, and a deserialization error escape as their
                // own exception types.
                throw new NxApiException(error.Message);
            }

            // Reached only from the success branch, with output holding the booking that was just
            // deserialized.
            return output;
        }


        // GET api/app/Booking/bookHeader?fk_TourBooking=n


        public async Task<BookHeader> Get_BookHeader(int fk_TourBooking)
        {
            DateTime startDateTime = DateTime.Now;
            // A hit needs exactly the same fk_TourBooking and ApiVersion, since both are part of
            // the key.
            int cacheDuration = 2; // Slight optimization to cut down on duplicate calls when all sections Leave.
            BookHeader output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            qsi.Add("ApiVer", ApiVersion);
            // Shares the bookHeader route with Get_TourCodes. The two never collide in the cache
            // because this query carries fk_TourBooking and that one carries date.
            string Path = $"{_ApiRoot}/bookHeader?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // Deserialized as a single BookHeader, while Get_TourCodes reads a list from the
                // same route.
                output = JsonConvert.DeserializeObject<BookHeader>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                // String.Format joins BaseAddress and Path with nothing between them, so the
                // logged URL is exactly those two texts run together. The status is cast to int,
                // so the log shows a number such as 500 rather than the enum name.
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                // The 404 branch throws the same exception type, so callers can tell the two cases
                // apart only by the message, not by the type.
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // GET api/app/Booking/bookHeader?date={Date}
        public async Task<List<BookHeader>> Get_TourCodes(DateTime date)
        {
            DateTime startDateTime = DateTime.Now;
            // Each distinct date gives its own cache key, so lookups for different days do not
            // share entries.
            int cacheDuration = 2; // Slight optimization to cut down on duplicate calls when all sections Leave.
            List<BookHeader> output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // The date text comes from the inherited FormatIsoDate and becomes part of the cache
            // key. Two DateTime values that format to the same text therefore share one entry.
            qsi.Add("date", FormatIsoDate(date));
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/bookHeader?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // An empty JSON array yields an empty list, which is cached and returned. A JSON
                // null yields a null list instead.
                output = JsonConvert.DeserializeObject<List<BookHeader>>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // GET api/app/Booking/search/Activities?nameLike=X&fromDate=Y&days=D
        public async Task<List<Search>> Get_Search_Activities(string nameLike = "", DateTime? fromDate = null, int days=1, int fk_BusinessUnit=1000)
        {
            DateTime startDateTime = DateTime.Now;
            // The key covers all four search arguments, so changing any one of them misses the
            // cache.
            int cacheDuration = 5; // Slight optimization to cut down on duplicate calls when all sections Leave.
            List<Search> output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // With every default the query reads
            // "nameLike=&fromDate=&days=1&fk_BusinessUnit=1000&ApiVer=" followed by the version. A
            // nameLike of "bus tour" is sent as "bus+tour", and a null nameLike becomes an empty
            // value instead of being left out.
            qsi.Add("nameLike", nameLike ?? "");
            // A null fromDate is sent as an empty string. A set value goes through FormatIsoDate
            // like the other date parameters, so its text does not depend on the current
            // culture.
            qsi.Add("fromDate", fromDate.HasValue ? FormatIsoDate(fromDate.Value) : "");
            // days is sent as given. Zero or negative values are not checked here and reach the
            // server unchanged.
            qsi.Add("days", days.ToString());
            // This defaults to 1000, while Get_Meta, Get_Packages and Get_Products default
            // fk_BusinessUnit to 0. Either way the value is always sent, never omitted.
            qsi.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/search/Activities?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // An empty array means no match and is cached in the same way as a non-empty one.
                output = JsonConvert.DeserializeObject<List<Search>>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // GET api/app/Booking/booking/summaries?startDate=X&endDate=Y
        public async Task<List<BookingSummary>> Get_BookingSummaries(DateTime startDate, DateTime endDate)
        {
            DateTime startDateTime = DateTime.Now;
            // Ten, the same as Get_Meta, Get_Packages and Get_Products. Each distinct pair of
            // dates is a separate key.
            int cacheDuration = 10; // Slight optimization to cut down on duplicate calls when all sections Leave.
            List<BookingSummary> output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // Both ends go through FormatIsoDate. Nothing checks that startDate comes before
            // endDate, so a reversed range is sent as it is and the result is left to the server.
            qsi.Add("startDate", FormatIsoDate(startDate));
            qsi.Add("endDate", FormatIsoDate(endDate));
            qsi.Add("ApiVer", ApiVersion);
            // The key holds both formatted dates, so moving either end of the range creates a new
            // entry.
            string Path = $"{_ApiRoot}/booking/summaries?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<List<BookingSummary>>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // GET api/app/Booking/departure/Meta?departureKey=6100/20220218 {&excludeBookingID=123} {&priceGroup=ADUL} ...
        public async Task<DepartureMeta> Get_DepartureMeta(string departureKey, int excludeBookingID = 0, string priceGroup = "")
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 2; // Slight optimization to cut down on duplicate calls when all sections Leave.
            DepartureMeta output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // A null key is sent as an empty value. Characters outside the URL-safe set are
            // percent-encoded, so a slash like the one in the example above travels inside the
            // value rather than as a path separator.
            qsi.Add("departureKey", departureKey ?? "");
            // The default 0 is still sent as excludeBookingID=0. Calls that omit the argument and
            // calls that pass 0 therefore share a cache key.
            qsi.Add("excludeBookingID", excludeBookingID.ToString());
            // An empty priceGroup and a null one produce the same query text, and so the same
            // cache entry.
            qsi.Add("priceGroup", priceGroup ?? "");
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/departure/Meta?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<DepartureMeta>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // GET api/app/Booking/history?fk_TourBooking=X&fk_Booking=Y
        public async Task<List<History>> Get_History(int fk_TourBooking=0, int fk_Booking=0)
        {
            DateTime startDateTime = DateTime.Now;
            // Zero turns caching off here: the short-circuit skips CacheGet, the CacheAdd below
            // never runs, and every call goes to the server.
            int cacheDuration = 0; // Slight optimization to cut down on duplicate calls when all sections Leave.
            List<History> output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // Both keys default to 0 and both are always sent. A call that filters by only one of
            // them still sends the other as 0.
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            qsi.Add("fk_Booking", fk_Booking.ToString());
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/history?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<List<History>>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }
        

        // GET api/app/Booking/InvoicePostingTemplate?fk_TourBooking=n&fk_Account=n&commRate=n
        public async Task<List<InvoicePosting>> Get_InvoicePostingTemplate(int fk_TourBooking, int fk_Account, string commRate="")
        {
            DateTime startDateTime = DateTime.Now;
            // Not cached, so every call for a booking and account pair asks the server again.
            int cacheDuration = 0; // Slight optimization to cut down on duplicate calls when all sections Leave.
            List<InvoicePosting> output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            qsi.Add("fk_Account", fk_Account.ToString());
            // commRate is passed as text without any parsing or formatting, so a value such as
            // "12.5" reaches the server exactly as written. A null becomes an empty value.
            qsi.Add("commRate", commRate ?? "");
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/InvoicePostingTemplate?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The element type matches the list that Put_InvoicePostings accepts as its body.
                output = JsonConvert.DeserializeObject<List<InvoicePosting>>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // GET api/app/Booking/itineraryID?fk_TourBooking=X
          public async Task<int> Get_ItineraryID(int fk_TourBooking)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 2; // Slight optimization to cut down on duplicate calls when all sections Leave.
            // An int result starts at 0 and can never be null, so a successful call cannot signal
            // "not found" with null the way the object-returning lookups can.
            int output = 0;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/itineraryID?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            // On a hit the stored number comes back through the out parameter. On a miss, whatever
            // CacheGet assigns is overwritten by the success branch or left behind when the method
            // throws.
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The body must be a bare JSON integer such as 17. Any other content makes
                // Newtonsoft throw, and that exception escapes without being wrapped in
                // NxApiException.
                output = JsonConvert.DeserializeObject<int>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                // A value type is stored here, so a successful 0 goes to CacheAdd just like any
                // other id.
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // GET api/app/Booking/InvoicePostings?fk_TourBooking=n
        public async Task<List<InvoicePosting>> Get_InvoicePostings(int fk_TourBooking)
        {
            DateTime startDateTime = DateTime.Now;
            // Zero disables the cache. Reads made after Put_InvoicePostings or
            // Put_ResetInvoicePostings therefore always go to the server.
            int cacheDuration = 0; // Slight optimization to cut down on duplicate calls when all sections Leave.
            List<InvoicePosting> output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/InvoicePostings?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The postings are read fresh on each call and are never passed to CacheAdd,
                // because cacheDuration is zero.
                output = JsonConvert.DeserializeObject<List<InvoicePosting>>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }
        
        // GET api/app/Booking/DriverGuide?fk_TourBooking=N
        public async Task<List<DriverGuide>> Get_TourDriverGuide(int fk_TourBooking)
        {
            DateTime startDateTime = DateTime.Now;
            // Zero, so every call is sent to the server.
            int cacheDuration = 0;
            List<DriverGuide> output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            qsi.Add("ApiVer", ApiVersion);
            // Uses the same route as Put_TourDriverGuide. The GET returns a list of DriverGuide,
            // while the PUT sends a single one.
            string Path = $"{_ApiRoot}/DriverGuide?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<List<DriverGuide>>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // PUT api/app/Booking/DriverGuide?fk_TourBooking=N
        public async Task<int> Put_TourDriverGuide(int fk_TourBooking, DriverGuide model)
        {
            // CacheReset runs first, before the request is even built. It therefore takes effect
            // whether the PUT later succeeds, fails with a status, or throws.
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            // Starts at 0 and is replaced by the deserialized number on success. On failure the
            // method throws, so 0 is never returned as an error signal.
            int output = 0;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/DriverGuide?{qsi.ToString()}";
            Log("API_PUT " + Path, null, GetType());
            // PutAsJsonAsync serializes the model with the JSON media formatter from
            // System.Net.Http.Formatting, while responses are read with JsonConvert. The
            // serializer settings used in the two directions can differ.
            var response = await _httpClient.PutAsJsonAsync(Path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The success body is read as a JSON integer and returned. Unlike the GETs, the
                // result is not cached and the log line has no MemCache suffix.
                output = JsonConvert.DeserializeObject<int>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }

        // GET api/app/Booking/meta
        public async Task<BookingMeta> Get_Meta(int fk_BusinessUnit = 0)
        {
            DateTime startDateTime = DateTime.Now;
            // Each fk_BusinessUnit value, including the default 0, gets its own cache entry.
            int cacheDuration = 10; // Slight optimization to cut down on duplicate calls when all sections Leave.
            BookingMeta output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // The default 0 is sent explicitly, so omitting the argument and passing 0 give the
            // same request and the same key.
            qsi.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/meta?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<BookingMeta>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }

        // GET api/app/Booking/package/instance?PackageInstanceNxID=EPD:2:186:3242
        public async Task<PackageInstance> Get_PackageInstance(string packageInstanceNxID)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 2; // Slight optimization to cut down on duplicate calls when all sections Leave.
            PackageInstance output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // Compound ids like the example above contain ':' characters, which the query
            // collection percent-encodes, so the whole id travels as one value. A null id is sent
            // as an empty value.
            qsi.Add("packageInstanceNxID", packageInstanceNxID ?? "");
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/package/instance?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The same PackageInstance type that Get_PackageTemplate returns and Put_Package
                // accepts.
                output = JsonConvert.DeserializeObject<PackageInstance>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }

        // GET api/app/Booking/package/instanceSummary?fk_ItineraryPackage=X
        public async Task<List<ItineraryComponent>> Get_PackageInstanceSummary(int fk_ItineraryPackage)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 10; // Slight optimization to cut down on duplicate calls when all sections Leave.
            List<ItineraryComponent> output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // The key holds only the itinerary package number and ApiVer.
            qsi.Add("fk_ItineraryPackage", fk_ItineraryPackage.ToString());
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/package/instanceSummary?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // Deserialized as a flat list of ItineraryComponent. An empty array is cached like
                // any other list.
                output = JsonConvert.DeserializeObject<List<ItineraryComponent>>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }

        // GET api/app/Booking/packages?fk_BusinessUnit=X
        public async Task<List<Product>> Get_Packages(int fk_BusinessUnit = 0)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 10; // Slight optimization to cut down on duplicate calls when all sections Leave.
            List<Product> output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
            qsi.Add("ApiVer", ApiVersion);
            // Packages and products are separate routes that return the same List<Product> type.
            // Their cache entries never mix, even for the same business unit.
            string Path = $"{_ApiRoot}/packages?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<List<Product>>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }

        // GET api/app/Booking/package/template?availCode=s
        public async Task<PackageInstance> Get_PackageTemplate(string availCode, int appointmentPax=2, bool incInternal=true)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 2; // Slight optimization to cut down on duplicate calls when all sections Leave.
            PackageInstance output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // A null availCode becomes an empty value. The code is sent as text and is not checked
            // here.
            qsi.Add("availCode", availCode ?? "");
            qsi.Add("appointmentPax", appointmentPax.ToString());
            // bool.ToString gives "True" or "False", so the defaults put
            // "appointmentPax=2&incInternal=True" into both the query and the cache key.
            qsi.Add("incInternal", incInternal.ToString());
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/package/template?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // A template comes back as a PackageInstance, the same type that
                // Get_PackageInstance returns and Put_Package accepts.
                output = JsonConvert.DeserializeObject<PackageInstance>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // GET api/app/Booking/products?fk_BusinessUnit=X
        public async Task<List<Product>> Get_Products(int fk_BusinessUnit = 0)
        {
            DateTime startDateTime = DateTime.Now;
            int cacheDuration = 10; // Slight optimization to cut down on duplicate calls when all sections Leave.
            List<Product> output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
            qsi.Add("ApiVer", ApiVersion);
            // Differs from Get_Packages only in the route segment, which keeps the two results
            // under separate keys.
            string Path = $"{_ApiRoot}/products?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<List<Product>>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // GET api/app/Booking/Product?codeOrID=s
        public async Task<Product> Get_Product(string codeOrID)
        {
            DateTime startDateTime = DateTime.Now;
            // Thirty, the longest of the per-item lookups. A product fetched by code and the same
            // product fetched by id land under two different keys because the query text differs.
            int cacheDuration = 30; // Slight optimization to cut down on duplicate calls when all sections Leave.
            Product output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // One text field carries either a code or an id. A null value becomes an empty one.
            qsi.Add("codeOrID", codeOrID ?? "");
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/Product?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<Product>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // GET api/app/Booking/Ticketing/Operators
        public async Task<List<TicketOperator>> Get_TicketingOperators()
        {
            DateTime startDateTime = DateTime.Now;
            // Three hundred, the largest duration in this class.
            int cacheDuration = 300; // Slight optimization to cut down on duplicate calls when all sections Leave.
            List <TicketOperator> output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // ApiVer is the only parameter, so every caller shares one cache key and one cached
            // list.
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/Ticketing/Operators?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<List<TicketOperator>>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // GET api/app/Booking/Ticketing/Products?fk_Contact=n
        public async Task<List<Product>> Get_TicketingProducts(int fk_Contact)
        {
            DateTime startDateTime = DateTime.Now;
            // One hundred twenty, with one entry per fk_Contact.
            int cacheDuration = 120; // Slight optimization to cut down on duplicate calls when all sections Leave.
            List<Product> output = null;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_Contact", fk_Contact.ToString());
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/Ticketing/Products?{qsi.ToString()}";
            Log("API_GET " + Path, null, GetType());
            if (cacheDuration > 0 && this.CacheGet(Path, out output))
                return output;
            
            var response = await _httpClient.GetAsync(Path);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The list has the same element type as Get_Products and Get_Packages but is
                // cached under the Ticketing path.
                output = JsonConvert.DeserializeObject<List<Product>>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + Path, null, GetType());
                if (cacheDuration > 0)
                    CacheAdd(Path, cacheDuration, output);
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }
        

        // PUT api/app/Booking/InvoicePostings?fk_TourBooking=n&userCode=s
        public async Task<string> Put_InvoicePostings(List<InvoicePosting> model, int fk_TourBooking, string userCode = "")
        {
            // The cache is reset before the list is sent. Get_InvoicePostings is not cached, so it
            // reads from the server either way.
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            // An omitted or null userCode is sent as an empty value and is never left out of the
            // query.
            qsi.Add("userCode", userCode ?? "");
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/InvoicePostings?{qsi.ToString()}";
            Log("API_PUT " + Path, null, GetType());
            // The whole list goes in the JSON body, while the booking number and user code travel
            // in the query string. An empty list is sent as an empty JSON array.
            var response = await _httpClient.PutAsJsonAsync(Path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The success body must be a JSON string, quotes included. A JSON null gives a
                // null return, and an unquoted text body makes Newtonsoft throw.
                string output = JsonConvert.DeserializeObject<string>(Json);
                // PUT log lines end after the timing, with no cache marker, since nothing is
                // stored.
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);

                // The return sits inside the success branch. The else branch always throws, so no
                // code runs after the if.
                return output;
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }
        }


        // PUT api/app/Booking/CostOfSaleCommission?userCode=s
        public async Task<string> Put_CostOfSaleCommission(InvoicePosting model, string userCode = "")
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("userCode", userCode ?? "");
            qsi.Add("ApiVer", ApiVersion);
            // Only userCode and ApiVer go in the query. Everything about the posting travels in
            // the JSON body.
            string Path = $"{_ApiRoot}/CostOfSaleCommission?{qsi.ToString()}";
            Log("API_PUT " + Path, null, GetType());
            var response = await _httpClient.PutAsJsonAsync(Path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // Read as a JSON string, as in Put_InvoicePostings, and returned without caching.
                string output = JsonConvert.DeserializeObject<string>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);

                return output;
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }
        }

        // PUT api/app/Booking/booking?userCode=s
        public async Task<int> Put_Booking(Booking model, string userCode = "")
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("userCode", userCode ?? "");
            qsi.Add("ApiVer", ApiVersion);
            // Uses the same booking route as Get_Booking, but the query carries no fk_TourBooking.
            // Only the Booking body and userCode are sent.
            string Path = $"{_ApiRoot}/booking?{qsi.ToString()}";
            Log("API_PUT " + Path, null, GetType());
            var response = await _httpClient.PutAsJsonAsync(Path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The success branch always overwrites the initial value, so a returned 0 means
                // the server sent 0.
                output = JsonConvert.DeserializeObject<int>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // PUT api/app/Booking/Cancelled?fk_TourBooking=n&fk_CancelReason=n
        public async Task<int> Put_Cancelled(int fk_TourBooking, int fk_CancelReason, string userCode = "")
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            // The reason is sent as a raw number. This method does not check whether it is valid.
            qsi.Add("fk_CancelReason", fk_CancelReason.ToString());
            qsi.Add("userCode", userCode ?? "");
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/Cancelled?{qsi.ToString()}";
            Log("API_PUT " + Path, null, GetType());
            // PutAsync with null content sends a PUT with no body, so every input travels in the
            // query string.
            var response = await _httpClient.PutAsync(Path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }

        // PUT api/app/Booking/booking/Cancelled?bookID=X&fk_CancelReason=Y
        public async Task<int> Put_BookingCancelled(int bookID, int fk_CancelReason, string userCode="")
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // Keyed by bookID on the booking/Cancelled route, while Put_Cancelled uses
            // fk_TourBooking on the Cancelled route. The two are different requests.
            qsi.Add("bookID", bookID.ToString());
            qsi.Add("fk_CancelReason", fk_CancelReason.ToString());
            qsi.Add("userCode", userCode ?? "");
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/booking/Cancelled?{qsi.ToString()}";
            Log("API_PUT " + Path, null, GetType());
            // No body. The two ids and the user code in the query are everything the server
            // receives.
            var response = await _httpClient.PutAsync(Path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }

        // PUT api/app/Booking/Activate?fk_TourBooking=n
        public async Task<int> Put_Activate(int fk_TourBooking, string userCode = "")
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // fk_TourBooking is always sent; the default userCode is an empty string.
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            qsi.Add("userCode", userCode ?? "");
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/Activate?{qsi.ToString()}";
            Log("API_PUT " + Path, null, GetType());
            // Like the cancel calls, activation sends no content and relies entirely on the query
            // string.
            var response = await _httpClient.PutAsync(Path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        //PUT api/app/Booking/TourCode?fk_TourBooking=n&tourCode=s
        public async Task<int> Put_TourCode(int fk_TourBooking, string tourCode)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            // A null tourCode is sent as "tourCode=" with an empty value. Spaces in the code are
            // encoded as '+'.
            qsi.Add("tourCode", tourCode ?? "");
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/TourCode?{qsi.ToString()}";
            Log("API_PUT " + Path, null, GetType());
            var response = await _httpClient.PutAsync(Path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }

        
        // PUT api/app/Booking/package?userCode=s
        public async Task<int> Put_Package(PackageInstance model, string userCode = "")
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("userCode", userCode ?? "");
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/package?{qsi.ToString()}";
            Log("API_PUT " + Path, null, GetType());
            // The whole PackageInstance forms the JSON body, for example one obtained from
            // Get_PackageTemplate or Get_PackageInstance.
            var response = await _httpClient.PutAsJsonAsync(Path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }

        // PUT api/app/Booking/package/Cancelled?packageInstanceNxID=E:2:0:0&fk_CancelReason=2
        public async Task<int> Put_PackageCancelled(string packageInstanceNxID, int fk_CancelReason, string userCode = "")
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            int output = 0;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            // The compound package id is percent-encoded as in Get_PackageInstance. A null id
            // becomes an empty value.
            qsi.Add("packageInstanceNxID", packageInstanceNxID ?? "");
            qsi.Add("fk_CancelReason", fk_CancelReason.ToString());
            qsi.Add("userCode", userCode ?? "");
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/package/Cancelled?{qsi.ToString()}";
            Log("API_PUT " + Path, null, GetType());
            // Sent without a body. The id, the reason and the user code all travel in the query.
            var response = await _httpClient.PutAsync(Path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                output = JsonConvert.DeserializeObject<int>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }

            return output;
        }


        // PUT api/app/Booking/ResetInvoicePostings?fk_TourBooking=n
        public async Task<string> Put_ResetInvoicePostings(int fk_TourBooking, string userCode = "")
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            var qsi = HttpUtility.ParseQueryString(string.Empty);
            qsi.Add("fk_TourBooking", fk_TourBooking.ToString());
            qsi.Add("userCode", userCode ?? "");
            qsi.Add("ApiVer", ApiVersion);
            string Path = $"{_ApiRoot}/ResetInvoicePostings?{qsi.ToString()}";
            Log("API_PUT " + Path, null, GetType());
            // No body. The booking number and user code in the query are all the server receives.
            var response = await _httpClient.PutAsync(Path, null);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string Json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The result is a JSON string, read the same way as in Put_InvoicePostings. An
                // unquoted body throws from Newtonsoft before anything is logged.
                string output = JsonConvert.DeserializeObject<string>(Json);
                Log($"API {Json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                TimeSpan ts = DateTime.Now - startDateTime;
                LogApi(response, Path, tsRequest, ts, Path.Length, Json.Length);

                return output;
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                JsonErrorMsg error = JsonErrorMsg.Read(Json, response);
                string err = String.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, Path, (int)response.StatusCode, error.Message);
                LogCritical("API_ERROR: " + Path, err, GetType());
                throw new NxApiException(error.Message);
            }
        }
    }
}
