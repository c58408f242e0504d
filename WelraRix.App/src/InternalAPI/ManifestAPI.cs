/*
 * Client-side wrappers send manifest requests to the server over a shared HttpClient and turn the
 * JSON replies into strings, an Email or a list of Booking objects. Each public method follows the
 * same sequence. It calls CacheReset, builds a query string that always carries ApiVer, and issues
 * an HTTP PUT under api/app/Manifest. It then times the call, logs it and returns the deserialized
 * body. A 404 becomes a fixed connection/version message, and any other failure status is logged
 * as critical and rethrown as NxApiException carrying the server's error message.
 */
using static WelraRix.Server.Database.BusinessObjects.ManifestBO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using WelraRix.Utility;
using static System.Web.HttpUtility;
using WelraRix.DTO.System;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Logging helpers, CacheReset, ApiVersion and the _httpClient field come from _ApiBASE2, so
    /// every method here depends on that base state being set by the constructor first.
    /// </summary>
    public class ManifestAPI : _ApiBASE2
    {

        #region Init & Dispose
        private const string _ApiRoot = "api/app/Manifest";
        /// <summary>
        /// The supplied HttpClient is stored rather than created, so its BaseAddress decides which
        /// server the relative paths below resolve against; a client with no BaseAddress cannot
        /// resolve them.
        /// </summary>
        public ManifestAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }
        #endregion

        #region Members

        #region BookingList_PDF

        /// <summary>
        /// Sends the filter as the JSON body and returns the server's reply deserialized as a JSON
        /// string, so the caller receives whatever text the server encoded for the PDF route,
        /// unquoted.
        /// </summary>
        public async Task<string> BookingList_PDF(BookingListFilter model)
        {
            // Called before the request in every method here, so any state it clears is cleared
            // even when the request later fails.
            CacheReset();
            // Start of the timing window shared by tsRequest and tsTotal below.
            DateTime startDateTime = System.DateTime.Now;
            // ParseQueryString(string.Empty) yields an empty HttpValueCollection whose ToString
            // URL-encodes each value, so later values need no manual escaping.
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", _ApiBASE2.ApiVersion);
            // With only ApiVer added, the query is ApiVer=<version>, giving e.g.
            // api/app/Manifest/BookingList/PDF?ApiVer=<version>; the path is relative to the
            // client's BaseAddress.
            var path = "api/app/Manifest/BookingList/PDF" + "?" + query.ToString();
            Log("API_PUT " + path, null, GetType());
            // The using block disposes the response on both the return and the throw paths;
            // PutAsJsonAsync serializes the filter as the request body.
            using (var response = await _httpClient.PutAsJsonAsync(path, model))
            {
                // tsRequest covers the time until the PUT call returns, before the body is read as
                // a string; tsTotal later adds reading, deserializing and logging.
                var tsRequest = System.DateTime.Now - startDateTime;
                // The body is read before the status check because both branches need it, the
                // success branch to deserialize and the error branch to extract the message.
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // The server replies with a JSON string literal, so a body such as "\"abc\""
                    // yields abc; a body that is not a JSON string makes DeserializeObject throw
                    // rather than return.
                    var result = JsonConvert.DeserializeObject<string>(responseContent);
                    // Length counts characters of the decoded response string, not raw bytes on
                    // the wire, despite the word bytes in the message; seconds are printed with
                    // three decimals, e.g. 1.234s.
                    Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds), null, GetType());
                    var tsTotal = System.DateTime.Now - startDateTime;
                    // The request size passed here is the path length only, since the JSON body is
                    // not measured.
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                    return result;
                }
                else
                {
                    // A 404 is treated as a mismatch between client and server, not a missing
                    // record, so this check runs before the error body is parsed and replaces the
                    // server's message.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound) throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    // For any other failure status, the body and response go to JsonErrorMsg.Read,
                    // and only its Message is used below.
                    var error = JsonErrorMsg.Read(responseContent, response);
                    var text = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, error.Message);
                    LogCritical("API_ERROR: " + path, text, GetType());
                    // Callers see only the server message; the full URL and status code go to the
                    // critical log, not into the exception.
                    throw new NxApiException(error.Message);
                }
            }
        }
        #endregion


        #region BookingList_HTML
        /// <summary>
        /// Same exchange as the PDF method but against the HTML route, returning the decoded string
        /// reply.
        /// </summary>
        public async Task<string> BookingList_HTML(BookingListFilter model)
        {
            CacheReset();
            DateTime startDateTime = System.DateTime.Now;
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", _ApiBASE2.ApiVersion);
            var path = "api/app/Manifest/BookingList/HTML" + "?" + query.ToString();
            Log("API_PUT " + path, null, GetType());
            using (var response = await _httpClient.PutAsJsonAsync(path, model))
            {
                var tsRequest = System.DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<string>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds), null, GetType());
                    var tsTotal = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                    return result;
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound) throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var error = JsonErrorMsg.Read(responseContent, response);
                    var text = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, error.Message);
                    LogCritical("API_ERROR: " + path, text, GetType());
                    throw new NxApiException(error.Message);
                }
            }
        }
        #endregion

        #region BookingList_Email
        /// <summary>
        /// Returns the filtered booking list as an Email
        /// </summary>
        public async Task<Email> BookingList_Email(BookingListFilter model)
        {
            // The filter goes to the Email route, and the reply is deserialized into an Email
            // object rather than a string.
            CacheReset();
            DateTime startDateTime = System.DateTime.Now;
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", _ApiBASE2.ApiVersion);
            var path = "api/app/Manifest/BookingList/Email" + "?" + query.ToString();
            Log("API_PUT " + path, null, GetType());
            using (var response = await _httpClient.PutAsJsonAsync(path, model))
            {
                var tsRequest = System.DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Newtonsoft maps the JSON object onto Email by property name, so fields the
                    // server adds or renames are silently skipped or left at defaults.
                    var result = JsonConvert.DeserializeObject<Email>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds), null, GetType());
                    var tsTotal = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                    return result;
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound) throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var error = JsonErrorMsg.Read(responseContent, response);
                    var text = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, error.Message);
                    LogCritical("API_ERROR: " + path, text, GetType());
                    throw new NxApiException(error.Message);
                }
            }
        }
        #endregion

        #region BookingList
        /// <summary>
        /// Search for a list of Bookings matching the filter
        /// </summary>
        public async Task<List<Booking>> BookingList(BookingListFilter model)
        {
            // Search route without a format suffix; the same filter type is used by the PDF, HTML
            // and Email variants above.
            CacheReset();
            DateTime startDateTime = System.DateTime.Now;
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", _ApiBASE2.ApiVersion);
            var path = "api/app/Manifest/BookingList" + "?" + query.ToString();
            Log("API_PUT " + path, null, GetType());
            using (var response = await _httpClient.PutAsJsonAsync(path, model))
            {
                var tsRequest = System.DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // A JSON array becomes a List<Booking>, and an empty array gives an empty list
                    // rather than null.
                    var result = JsonConvert.DeserializeObject<List<Booking>>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds), null, GetType());
                    var tsTotal = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                    return result;
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound) throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var error = JsonErrorMsg.Read(responseContent, response);
                    var text = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, error.Message);
                    LogCritical("API_ERROR: " + path, text, GetType());
                    throw new NxApiException(error.Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// Sends emails according to the filter
        /// </summary>
        public async Task<string> SendBookingEmails(BoardingPassFilter model)
        {
            // Takes a BoardingPassFilter rather than a BookingListFilter and returns the server's
            // string reply after the send.
            CacheReset();
            DateTime startDateTime = System.DateTime.Now;
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", _ApiBASE2.ApiVersion);
            // This is the same route as BookingEmail below; the two calls differ only in sending a
            // JSON body here versus query parameters with no body there.
            var path = "api/app/Manifest/BookingEmail" + "?" + query.ToString();
            Log("API_PUT " + path, null, GetType());
            using (var response = await _httpClient.PutAsJsonAsync(path, model))
            {
                var tsRequest = System.DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Whatever string the server returns for the send is passed straight to the
                    // caller, with no interpretation here.
                    var result = JsonConvert.DeserializeObject<string>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds), null, GetType());
                    var tsTotal = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                    return result;
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound) throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var error = JsonErrorMsg.Read(responseContent, response);
                    var text = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, error.Message);
                    LogCritical("API_ERROR: " + path, text, GetType());
                    throw new NxApiException(error.Message);
                }
            }
        }

        /// <summary>
        /// Gets the email for a single tour booking
        /// </summary>
        public async Task<string> BookingEmail(int fk_ServiceAvail, int fk_TourBooking, string viewName)
        {
            // Identifies one booking by its service-availability key and tour-booking key, and
            // optionally names a view; the reply is the email content as a string.
            CacheReset();
            DateTime startDateTime = System.DateTime.Now;

            // Unlike the other methods, all inputs travel in the query string rather than the
            // body.
            var query = HttpUtility.ParseQueryString(string.Empty);
            // Example: 12 and 34 with viewName null give
            // fk_ServiceAvail=12&fk_TourBooking=34&viewName=&ApiVer=<version>.
            query.Add("fk_ServiceAvail", fk_ServiceAvail.ToString());
            query.Add("fk_TourBooking", fk_TourBooking.ToString());
            // A null viewName is sent as an empty value so the parameter is always present; a
            // non-null string is passed unchanged, since ToString on a string returns itself.
            query.Add("viewName", viewName == null ? "" : viewName.ToString());
            query.Add("ApiVer", _ApiBASE2.ApiVersion);
            var path = "api/app/Manifest/BookingEmail" + "?" + query.ToString();
            Log("API_PUT " + path, null, GetType());
            // PutAsync with null content sends a PUT with no body, which is why the parameters
            // above must be complete.
            using (var response = await _httpClient.PutAsync(path, null))
            {
                var tsRequest = System.DateTime.Now - startDateTime;
                var responseContent = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // Same decoding as the other string methods: the JSON string literal is
                    // unquoted and returned as the email text.
                    var result = JsonConvert.DeserializeObject<string>(responseContent);
                    Log(string.Format("API {0} bytes ({1:0.000}s)", responseContent.Length, tsRequest.TotalSeconds), null, GetType());
                    var tsTotal = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, tsTotal, path.Length, responseContent.Length);
                    return result;
                }
                else
                {
                    // A wrong booking key that the server answers with 404 surfaces here as the
                    // generic connection/version message, not as a not-found error.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound) throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    var error = JsonErrorMsg.Read(responseContent, response);
                    var text = string.Format("Request to '{0}{1}' returned error code {2}: {3}", _httpClient.BaseAddress, path, (int)response.StatusCode, error.Message);
                    LogCritical("API_ERROR: " + path, text, GetType());
                    throw new NxApiException(error.Message);
                }
            }
        }
        #endregion

    }
}
