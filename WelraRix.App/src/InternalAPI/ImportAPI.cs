/*
 * Sends import records to the server as JSON PUT requests, with one public method per record type,
 * each returning the string the server sends back. Every method follows the same sequence: call
 * the inherited CacheReset, build a path under api/app/Import that carries an ApiVer query value,
 * log it, PUT the model, and time the call. On success the body is decoded as a JSON string; on
 * failure it becomes an NxApiException. The HttpClient given to the constructor is the only
 * transport, and its BaseAddress is where every relative path resolves.
 */
using WelraRix.Server.Database.BusinessObjects;
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.InternalAPI
{
    public class ImportAPI : _ApiBASE2
    {
        /// <summary>
        /// The path has no leading slash, so HttpClient resolves it against BaseAddress; when
        /// BaseAddress ends in a slash, these segments are appended after it.
        /// </summary>
        const string _ApiRoot = "api/app/Import";

        /// <summary>
        /// Stores the client in the inherited _httpClient field that every Put method uses; the
        /// constructor does no null check of its own.
        /// </summary>
        public ImportAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Sends a GiftVoucher and returns the server's decoded string reply; on any non-success
        /// status it logs and throws instead of returning.
        /// </summary>
        public async Task<string> Put_GiftVoucher(ImportBO.GiftVoucher model)
        {
            // Runs before the request is sent, so it takes effect even when the PUT later fails.
            CacheReset();
            // This one start time feeds two durations: tsRequest stops once the PUT call returns,
            // while the one passed to LogApi also covers reading and decoding the body.
            DateTime startDateTime = DateTime.Now;
            // ParseQueryString on an empty string gives an empty collection whose ToString
            // URL-encodes its pairs, so with an ApiVersion of 3 the path becomes
            // api/app/Import/GiftVoucher?ApiVer=3.
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/GiftVoucher?{query}";
            Log($"API_PUT {path}", null, GetType());
            // Serializes the model as the JSON request body; a non-success status does not throw
            // here, which is why the status is checked below.
            var response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            // The body is read before the status check so that both the success value and the
            // error details come from the same text.
            var json = await response.Content.ReadAsStringAsync();
            string result;
            if (response.IsSuccessStatusCode)
            {
                // The success body must itself be a JSON string literal: a body of "ok" with its
                // quotes yields ok without them.
                result = JsonConvert.DeserializeObject<string>(json);
                // Logs the response length and request time, then hands both durations and the
                // path and body lengths to LogApi.
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                LogApi(response, path, tsRequest, DateTime.Now - startDateTime, path.Length, json.Length);
            }
            else
            {
                // A 404 gets a fixed message and skips both the error-body parsing and the
                // critical log, so a missing route is reported as a connection or version
                // mismatch.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                // Every other failure status reads the error message out of the response body.
                JsonErrorMsg resultError = JsonErrorMsg.Read(json, response);
                // The logged message joins BaseAddress and the relative path to show the full URL,
                // plus the numeric status, for example 500.
                string message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {resultError.Message}";
                LogCritical($"API_ERROR: {path}", message, GetType());
                // Only the server's message travels in the exception; the URL and status code
                // appear only in the critical log.
                throw new NxApiException(resultError.Message);
            }
            // Reached only on success, since every failure branch throws.
            return result;
        }

        /// <summary>
        /// Same sequence as Put_GiftVoucher, sent to the RetailSupplier route with a RetailSupplier
        /// body.
        /// </summary>
        public async Task<string> Put_RetailSupplier(ImportBO.RetailSupplier model)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            // With an ApiVersion of 3 this gives api/app/Import/RetailSupplier?ApiVer=3.
            string path = $"{_ApiRoot}/RetailSupplier?{query}";
            Log($"API_PUT {path}", null, GetType());
            var response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string json = await response.Content.ReadAsStringAsync();
            string result;
            if (response.IsSuccessStatusCode)
            {
                result = JsonConvert.DeserializeObject<string>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                LogApi(response, path, tsRequest, DateTime.Now - startDateTime, path.Length, json.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg resultError = JsonErrorMsg.Read(json, response);
                string message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {resultError.Message}";
                LogCritical($"API_ERROR: {path}", message, GetType());
                throw new NxApiException(resultError.Message);
            }
            return result;
        }

        /// <summary>
        /// Same sequence as Put_GiftVoucher, sent to the ContactAccount route; the returned string
        /// is whatever JSON string the server sends on success.
        /// </summary>
        public async Task<string> Put_ContactAccount(ImportBO.ContactAccount model)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/ContactAccount?{query}";
            Log($"API_PUT {path}", null, GetType());
            var response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string json = await response.Content.ReadAsStringAsync();
            string result;
            if (response.IsSuccessStatusCode)
            {
                result = JsonConvert.DeserializeObject<string>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                LogApi(response, path, tsRequest, DateTime.Now - startDateTime, path.Length, json.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg resultError = JsonErrorMsg.Read(json, response);
                string message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {resultError.Message}";
                LogCritical($"API_ERROR: {path}", message, GetType());
                throw new NxApiException(resultError.Message);
            }
            return result;
        }

        /// <summary>
        /// Same sequence as Put_GiftVoucher, sent to the RetailItem route with a RetailItem body.
        /// </summary>
        public async Task<string> Put_RetailItem(ImportBO.RetailItem model)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/RetailItem?{query}";
            Log($"API_PUT {path}", null, GetType());
            var response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string json = await response.Content.ReadAsStringAsync();
            string result;
            if (response.IsSuccessStatusCode)
            {
                result = JsonConvert.DeserializeObject<string>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                LogApi(response, path, tsRequest, DateTime.Now - startDateTime, path.Length, json.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg resultError = JsonErrorMsg.Read(json, response);
                string message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {resultError.Message}";
                LogCritical($"API_ERROR: {path}", message, GetType());
                throw new NxApiException(resultError.Message);
            }
            return result;
        }

        /// <summary>
        /// Same sequence as Put_GiftVoucher, sent to the Booking route; a 404 here produces the
        /// same fixed message as in the other methods.
        /// </summary>
        public async Task<string> Put_Booking(ImportBO.Booking model)
        {
            CacheReset();
            DateTime startDateTime = DateTime.Now;
            NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/Booking?{query}";
            Log($"API_PUT {path}", null, GetType());
            var response = await _httpClient.PutAsJsonAsync(path, model);
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            string json = await response.Content.ReadAsStringAsync();
            string result;
            if (response.IsSuccessStatusCode)
            {
                result = JsonConvert.DeserializeObject<string>(json);
                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                LogApi(response, path, tsRequest, DateTime.Now - startDateTime, path.Length, json.Length);
            }
            else
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                JsonErrorMsg resultError = JsonErrorMsg.Read(json, response);
                string message = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {resultError.Message}";
                LogCritical($"API_ERROR: {path}", message, GetType());
                throw new NxApiException(resultError.Message);
            }
            return result;
        }
    }
}
