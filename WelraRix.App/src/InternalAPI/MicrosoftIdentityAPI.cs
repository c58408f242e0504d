/*
 * Sends a logon request to the server's Validate endpoint as a JSON PUT, tagged with the API
 * version, and returns the parsed LogonResult. Failures become NxApiException, and request timing
 * and size go to the base class logs. The HttpClient passed to the constructor supplies the base
 * address for every call.
 */
using static WelraRix.Server.Database.BusinessObjects.MicrosoftIdentityBO;
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.InternalAPI
{
    public class MicrosoftIdentityAPI : _ApiBASE2
    {
        #region Api Root
        /// <summary>
        /// Relative path, resolved against the HttpClient's BaseAddress.
        /// </summary>
        const string _ApiRoot = "api/app/MicrosoftIdentity";
        #endregion

        /// <summary>
        /// Creation of internal Microsoft Identity API
        /// </summary>
        /// <param name="httpClient"></param>
        public MicrosoftIdentityAPI(HttpClient httpClient) => this._httpClient = httpClient;

        /// <summary>
        /// Validate Microsoft Identity User
        /// </summary>
        public async Task<LogonResult> Put_Validate(LogonRequest model)
        {
            CacheReset();
            var startDateTime = DateTime.Now;
            // Parsing an empty string gives a collection whose ToString URL-encodes its pairs,
            // producing a path such as "api/app/MicrosoftIdentity/Validate?ApiVer=…".
            NameValueCollection nvc = HttpUtility.ParseQueryString(string.Empty);
            nvc.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Validate?" + nvc.ToString();
            Log("API_PUT " + path, null, this.GetType(), nameof(Put_Validate));
            var response = await this._httpClient.PutAsJsonAsync(path, model);
            // Taken before the body is read into a string, so it times only the PUT round trip.
            TimeSpan tsRequest = DateTime.Now - startDateTime;
            var jsonResponse = await response.Content.ReadAsStringAsync();
            LogonResult output;
            if (!response.IsSuccessStatusCode)
            {
                // A 404 is reported as a client and server mismatch, thrown before any error body
                // is parsed and without a critical log entry.
                if(response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException($"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                var jsonMsg = JsonErrorMsg.Read(jsonResponse, response);
                var sFailMsg = $@"Request to '{this._httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonMsg.Message}";
                LogCritical("API_ERROR: " + path, sFailMsg, this.GetType(), nameof(Put_Validate));
                // The caller sees only the server's message (or the status code when none was
                // returned); the full URL and status code go to the critical log.
                throw new NxApiException(jsonMsg.Message);
            }
            else
            {
                output = JsonConvert.DeserializeObject<LogonResult>(jsonResponse);
                Log($"API {jsonResponse.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, this.GetType(), nameof(Put_Validate));
                // Unlike tsRequest, this also covers reading and deserializing the body.
                TimeSpan tsEntireFunction = DateTime.Now - startDateTime;
                // The path length is logged as the request size, not the JSON body length.
                LogApi(response, path, tsRequest, tsEntireFunction, path.Length, jsonResponse.Length);
            }
            return output;
        }

    }

}
