/*
 * Base for the API client classes: it formats dates for requests, turns failed HTTP replies into
 * ApiException, exposes the executing assembly's version and logs request timings. Subclasses send
 * a request through the session's HttpClient, then pass the reply to CheckHttpResponse before
 * reading its body. A success status returns at once; otherwise the error text comes from the
 * server's JsonResponse body or, failing that, from the status code. ApiVersion is built once and
 * cached in a static field shared by all instances.
 */
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Public;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace WelraRix.App.App_API
{
    public class _Api_BASE
    {
        #region Formatting methods
        public string FormatIsoDate(DateTime dateTime)
        {
            // Invariant culture keeps the digits and separators fixed on any machine, e.g. 2-digit
            // month and day with hyphens.
            return dateTime.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        }

        public string FormatIsoDateTime(DateTime dateTime)
        {
            // HH is a 24-hour clock, so an afternoon time never needs an AM/PM marker.
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region API Error Handling
        public async Task CheckHttpResponse(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                return;
            }
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                // Only the path is reported; a query such as ?bookID=5 is not part of
                // AbsolutePath.
                throw new ApiException("Could not find URL: '{0}'".FormatEx(response.RequestMessage.RequestUri.AbsolutePath));
            }
            JsonResponse error = null;
            // Content is disposed when this block ends, so the caller cannot read the body again
            // after the exception.
            using (response.Content)
            {
                // The body is read as a JsonResponse; one that holds none, such as a gateway's
                // error page, leaves error null, so the status code is reported.
                try { error = await response.Content.ReadAsAsync<JsonResponse>(); }
                catch (Exception ex) when (ex is UnsupportedMediaTypeException || ex is Newtonsoft.Json.JsonException) { }
            }
            if (error == null)
            {
                throw new ApiException("Unexpected error from server. Code:" + response.StatusCode.ToString());
            }
            // If the body parsed but had no Message, the exception gets null and Exception then
            // supplies its default text.
            throw new ApiException(error.Message);
        }

        /// <summary>
        /// Runs the same steps as CheckHttpResponse and also returns a Task, so callers await it
        /// too.
        /// </summary>
        public async Task CheckHttpResponse_Sync(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                return;
            }
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new ApiException("Could not find URL: '{0}'".FormatEx(response.RequestMessage.RequestUri.AbsolutePath));
            }
            JsonResponse error = null;
            using (response.Content)
            {
                try { error = await response.Content.ReadAsAsync<JsonResponse>(); }
                catch (Exception ex) when (ex is UnsupportedMediaTypeException || ex is Newtonsoft.Json.JsonException) { }
            }
            if (error == null)
            {
                throw new ApiException("Unexpected error from server. Code:" + response.StatusCode.ToString());
            }
            throw new ApiException(error.Message);
        }
        #endregion


        public static string ApiVersion
        {
            get
            {
                // Built on first read and cached; the version is that of the assembly holding this
                // class, e.g. 1.4.0.12.
                if (_ApiVersion == null)
                {
                    System.Reflection.AssemblyName v = System.Reflection.Assembly.GetExecutingAssembly().GetName();

                    _ApiVersion = string.Format("{0}.{1}.{2}.{3}", v.Version.Major, v.Version.Minor, v.Version.Build, v.Version.Revision);
                }
                return _ApiVersion;
            }
        }
        private static string _ApiVersion = null;


        /// <summary>
        /// MUST be called AFTER Response received; can't get these on the fly, it seems (yet)
        /// </summary>        
        public void LogApi(HttpResponseMessage response, string path, TimeSpan durQueryService, TimeSpan durProcessTotal, int sizeReq, int sizeResp)
        {
            // serverExecution stays 0 when the ibis-server-timing header is absent, so all query
            // time then counts as network; when the header is present, its first value is parsed
            // as seconds.
            double serverExecution = 0;
            IEnumerable<string> values;
            if (response.Headers.TryGetValues("ibis-server-timing", out values))
            {
                serverExecution = double.Parse(values.First());
            }                  
            // Example: durQueryService 0.80 s and a header of 0.30 give 0.50 s of network time;
            // with durProcessTotal 1.00 s, taskWait is 0.20 s.
            double responseNetwork = durQueryService.TotalSeconds - serverExecution; // approx network based on dummy action
            double taskWait = durProcessTotal.TotalSeconds - durQueryService.TotalSeconds; // Merely feedback, not indicative of real load - for latency, we go by serverExecution
            App.Communication.LogApiRequest(path, serverExecution, responseNetwork, taskWait, sizeReq, sizeResp);
        }
    }
}
