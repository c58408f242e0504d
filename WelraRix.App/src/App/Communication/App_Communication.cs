using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Serialization;
using Newtonsoft.Json;
using WelraRix.App.Communication.UrlTemplates;
using WelraRix.App.Data.OnlineBooking;
using WelraRix.App.Exceptions;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;
using WelraRix.DTO.Public;
using WelraRix.DTO.System;

namespace WelraRix.App.Communication
{
    /// <summary>
    /// The client's requests to its server and to the Director. A DTO request is POSTed as JSON
    /// to "&lt;address&gt;/&lt;route name with _ made /&gt;" and the reply is the same DTO type, its
    /// Error set when the server refused.
    /// </summary>
    public class App_Communication
    {
        public enum HttpRequestContentTypeE
        {
            [Description("application/x-www-form-urlencoded")]
            UrlEncoded,
            [Description("application/xml")]
            ApplicationXml,
            [Description("application/json")]
            ApplicationJson,
        }

        /// <summary>
        /// One timed API or DTO request, kept until the Director upload takes it.
        /// </summary>
        public class ApiRequestLogItem
        {
            public string Path { get; set; }
            public double ServerSeconds { get; set; }
            public double NetworkSeconds { get; set; }
            public double WaitSeconds { get; set; }
            public int SendBytes { get; set; }
            public int ReceiveBytes { get; set; }
        }

        private readonly List<ApiRequestLogItem> _requestLog = new List<ApiRequestLogItem>();
        private static readonly HttpClient _directorClient = new HttpClient();

        /// <summary>
        /// Cookies of every request the session's HTTP clients make, and of the embedded browser
        /// where no system cookie store is there.
        /// </summary>
        public CookieContainer ApplicationCookieContainer { get; } = new CookieContainer();

        #region Sign-in pair
        /// <summary>
        /// Query name and value that name the logged-on session to the server in a page address.
        /// </summary>
        public string IbisAuth_Name
        {
            get { return "logon-guid"; }
        }

        public string IbisAuth_Value
        {
            get { return App.Session?.LogonGuid ?? ""; }
        }

        /// <summary>
        /// This client's key at the BookIt API: [BookIt] ClientApiKey of the server's ini file.
        /// </summary>
        public string ClientApiKey_Bookit
        {
            get { return App.Session.Settings.GetValue("BookIt", "ClientApiKey", ""); }
        }

        public Cookie CreateIbisAuthCookie(string url, OnlineAuthObj authData)
        {
            var values = HttpUtility.ParseQueryString(string.Empty);
            values["ApiKey"] = authData.ApiKey;
            values["Salt"] = authData.Salt;
            values["Signature"] = authData.Signature;
            values["ClientKey"] = authData.ClientKey;
            return new Cookie("ibis-auth", values.ToString(), "/", new Uri(url).Host);
        }
        #endregion

        #region Populate DTOs
        /// <summary>
        /// Fills the client part of a DTO: server and user code, machine, till, version, time zone
        /// and the logon GUID the server knows the session by.
        /// </summary>
        public BaseDTO PopulateBaseDTO(BaseDTO dto)
        {
            if (dto.Base == null)
            {
                dto.Base = new BaseDTO.BaseData() { Log = new List<string>() };
            }
            dto.IbisServerCode = App.CurrentIbisServerCode;
            dto.UserCode = App.CurrentUserCode;
            dto.Base.ClientTimeZoneInfoID = TimeZoneInfo.Local.Id;
            dto.Base.ClientMachineName = App.Root?.UniqueMachineName2;
            dto.Base.TillName = App.Root?.Settings?.TillName;
            dto.Base.ClientAppVersion = App.Version;
            dto.Base.ClientDateTime = DateTime.Now;
            dto.Base.LogonGuid = App.Session?.LogonGuid;
            return dto;
        }

        /// <summary>
        /// PopulateBaseDTO, then the user and the cache's tracking key.
        /// </summary>
        public AppBaseDTO PopulateAppDTO(AppBaseDTO dto)
        {
            PopulateBaseDTO(dto);
            if (App.Session?.UserSessionData != null)
            {
                dto.UserID = App.Session.UserSessionData.UserID;
                dto.SessionToken = App.Session.SessionGuid;
            }
            if (App.Cache != null)
            {
                App.Cache.PopulateAppDTO(dto);
            }
            return dto;
        }
        #endregion

        #region DTO requests
        /// <summary>
        /// Sends the DTO to the app route. A failed connection throws NxCommunicationException with
        /// throwExceptions, else comes back as the sent DTO with its Error set; a refusal (reply
        /// Error) throws NxServerException with throwServerErrors. timeoutSeconds 0 keeps the
        /// client's timeout.
        /// </summary>
        public HttpRequest DoAppRequest(BaseDTO dto, AppRoutes route, bool throwExceptions = false, bool throwServerErrors = false, int timeoutSeconds = 0)
        {
            var urlbuilder = new UrlBuilder(App.Session.NxConnectionURL);
            urlbuilder.AddPath(route.ToString().Replace("_", "/"));
            return DoDtoRequest(App_Session.HttpClientApi, dto, urlbuilder.Url, throwExceptions, throwServerErrors, timeoutSeconds);
        }

        /// <summary>
        /// Sends the DTO to the Director route, under the Director address of ibis.ini.
        /// </summary>
        public HttpRequest DoDirectorRequest(BaseDTO dto, DirectorRoutes route, bool throwExceptions = false, bool throwServerErrors = false)
        {
            var urlbuilder = new UrlBuilder(App.Root.Settings.DirectorURL);
            urlbuilder.AddPath(route.ToString().Replace("_", "/"));
            return DoDtoRequest(_directorClient, dto, urlbuilder.Url, throwExceptions, throwServerErrors, 0);
        }

        /// <summary>
        /// Async form of DoAppRequest for the background threads of App_Threading.
        /// </summary>
        public Task<HttpRequest> DoAppRequestAsync(BaseDTO dto, AppRoutes route)
        {
            return Task.Run(() => DoAppRequest(dto, route));
        }

        private HttpRequest DoDtoRequest(HttpClient client, BaseDTO dto, string url, bool throwExceptions, bool throwServerErrors, int timeoutSeconds)
        {
            var request = new HttpRequest() { Url = url, RequestDTO = dto };
            string content = JsonConvert.SerializeObject(dto);
            request.SendBytes = content.Length;
            var watch = Stopwatch.StartNew();
            try
            {
                using (var message = new HttpRequestMessage(HttpMethod.Post, url))
                using (var cancel = new System.Threading.CancellationTokenSource())
                {
                    message.Content = new StringContent(content, Encoding.UTF8, "application/json");
                    if (dto.Base?.LogonGuid != null)
                    {
                        message.Headers.Add("logon-guid", dto.Base.LogonGuid);
                    }
                    if (timeoutSeconds > 0)
                    {
                        cancel.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
                    }
                    // Run off the caller's thread so a UI caller's context is not needed to finish.
                    using (var response = Task.Run(() => client.SendAsync(message, cancel.Token)).GetAwaiter().GetResult())
                    {
                        request.StatusCode = response.StatusCode;
                        request.ResponseXML = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                        request.ReceiveBytes = request.ResponseXML.Length;
                        request.Duration = watch.Elapsed;
                        LogTiming(response, url, request);
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new NxCommunicationException($"Request to '{url}' returned error code {(int)response.StatusCode}: {ReadServerMessage(request.ResponseXML)}");
                        }
                        request.ResponseDTO = (BaseDTO)JsonConvert.DeserializeObject(request.ResponseXML, dto.GetType());
                        if (request.ResponseDTO == null)
                        {
                            throw new NxCommunicationException($"Request to '{url}' returned no data");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var error = ex is NxCommunicationException ? ex : new NxCommunicationException($"Request to '{url}' failed: {ex.GetBaseException().Message}", ex);
                request.Error = error.Message;
                if (throwExceptions)
                {
                    throw error;
                }
                dto.AppendError(error.Message);
                request.ResponseDTO = dto;
                return request;
            }
            // A reply can carry the server's table changes since the cache's tracking key.
            var appReply = request.ResponseDTO as AppBaseDTO;
            if (App.Cache != null && appReply?.ServerDataChanges?.Count > 0)
            {
                App.Cache.ApplyServerChanges(appReply);
            }
            if (throwServerErrors && request.ResponseDTO.HasErrors)
            {
                throw new NxServerException(request.ResponseDTO.Error);
            }
            return request;
        }

        private static string ReadServerMessage(string body)
        {
            try
            {
                var message = JsonConvert.DeserializeObject<WelraRix.App.App_API.JsonResponse>(body);
                if (message?.Message != null)
                {
                    return message.Message;
                }
            }
            catch (JsonException)
            {
            }
            return body;
        }

        private void LogTiming(HttpResponseMessage response, string url, HttpRequest request)
        {
            double serverExecution = 0;
            IEnumerable<string> values;
            if (response.Headers.TryGetValues("ibis-server-timing", out values))
            {
                double.TryParse(values.First(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out serverExecution);
            }
            double total = request.Duration.TotalSeconds;
            LogApiRequest(new Uri(url).AbsolutePath, serverExecution, total - serverExecution, 0, request.SendBytes, request.ReceiveBytes);
        }
        #endregion

        #region Other requests
        /// <summary>
        /// GETs the page a template names (a report) and gives its text.
        /// </summary>
        public string DoReportRequest(UrlTemplateBase url)
        {
            string address = url.ToString();
            var watch = Stopwatch.StartNew();
            using (var response = Task.Run(() => App_Session.HttpClientApi.GetAsync(address)).GetAwaiter().GetResult())
            {
                string html = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                LogApiRequest(new Uri(address).AbsolutePath, 0, watch.Elapsed.TotalSeconds, 0, address.Length, html.Length);
                if (!response.IsSuccessStatusCode)
                {
                    throw new NxCommunicationException($"Request to '{address}' returned error code {(int)response.StatusCode}: {ReadServerMessage(html)}");
                }
                return html;
            }
        }

        /// <summary>
        /// POSTs the DTO as XML, encoded for the content type, to an outside address with the
        /// cookie; the reply is read back as XML of the same DTO type. throwExceptions throws a
        /// failed request, else the reply is null and Error says why.
        /// </summary>
        public HttpRequest DoCustomRequest(object dto, string url, HttpRequestContentTypeE contentTypeE, Cookie cookie, bool throwExceptions, bool logRequest = true)
        {
            var request = new HttpRequest() { Url = url, RequestDTO = dto as BaseDTO };
            var serializer = new XmlSerializer(dto.GetType());
            string content;
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, dto);
                content = EncodePostContent(contentTypeE, writer.ToString());
            }
            request.SendBytes = content.Length;
            var watch = Stopwatch.StartNew();
            try
            {
                var cookies = new CookieContainer();
                if (cookie != null)
                {
                    cookies.Add(new Uri(url), cookie);
                }
                using (var handler = new HttpClientHandler() { CookieContainer = cookies })
                using (var client = new HttpClient(handler))
                {
                    var body = new StringContent(content, Encoding.UTF8);
                    body.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(ResolveRequestContentType(contentTypeE));
                    using (var response = Task.Run(() => client.PostAsync(url, body)).GetAwaiter().GetResult())
                    {
                        request.StatusCode = response.StatusCode;
                        request.ResponseXML = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                        request.ReceiveBytes = request.ResponseXML.Length;
                        request.Duration = watch.Elapsed;
                        if (logRequest)
                        {
                            LogApiRequest(new Uri(url).AbsolutePath, 0, request.Duration.TotalSeconds, 0, request.SendBytes, request.ReceiveBytes);
                        }
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new NxCommunicationException($"Request to '{url}' returned error code {(int)response.StatusCode}");
                        }
                        using (var reader = new StringReader(request.ResponseXML))
                        {
                            request.ResponseDTO = (BaseDTO)serializer.Deserialize(reader);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                request.Error = ex.GetBaseException().Message;
                if (throwExceptions)
                {
                    throw ex is NxCommunicationException ? ex : new NxCommunicationException(request.Error, ex);
                }
            }
            return request;
        }

        public string ResolveRequestContentType(HttpRequestContentTypeE contentTypeE)
        {
            return EnumEx.GetDescription(contentTypeE);
        }

        /// <summary>
        /// The body text for the content type: URL-encoded as the form value "data" for UrlEncoded,
        /// else as it is.
        /// </summary>
        public string EncodePostContent(HttpRequestContentTypeE contentTypeE, string content)
        {
            if (contentTypeE == HttpRequestContentTypeE.UrlEncoded)
            {
                return "data=" + HttpUtility.UrlEncode(content ?? "");
            }
            return content ?? "";
        }
        #endregion

        #region Cookies
        [DllImport("wininet.dll", EntryPoint = "InternetSetCookieW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool NativeInternetSetCookie(string url, string cookieName, string cookieData);

        /// <summary>
        /// Sets a cookie for the url in the system's browser store (wininet); where there is none,
        /// in ApplicationCookieContainer, which the session's HTTP clients send.
        /// </summary>
        public static bool InternetSetCookie(string url, string cookieName, string cookieData)
        {
            try
            {
                return NativeInternetSetCookie(url, cookieName, cookieData);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                App.Communication.ApplicationCookieContainer.Add(new Uri(url), new Cookie(cookieName, cookieData.Replace(",", "%2C").Replace(";", "%3B")));
                return true;
            }
        }

        /// <summary>
        /// The error code of the last failed system call of this thread.
        /// </summary>
        public static uint GetLastError()
        {
            return (uint)Marshal.GetLastWin32Error();
        }

        public void SetBrowserCookie(string url, Cookie cookie)
        {
            if (!InternetSetCookie(url, cookie.Name, cookie.Value))
            {
                throw new Exception("Error setting cookie for `{0}`{/}Error code returned:{1}".FormatEx(url, GetLastError()));
            }
        }
        #endregion

        #region Request timing
        /// <summary>
        /// Keeps the timing of one request for the Director's performance record.
        /// </summary>
        public void LogApiRequest(string path, double serverExecution, double responseNetwork, double taskWait, int sendBytes, int receiveBytes)
        {
            lock (_requestLog)
            {
                _requestLog.Add(new ApiRequestLogItem() { Path = path, ServerSeconds = serverExecution, NetworkSeconds = responseNetwork, WaitSeconds = taskWait, SendBytes = sendBytes, ReceiveBytes = receiveBytes });
            }
        }

        /// <summary>
        /// The timings kept since the last call, and the log emptied.
        /// </summary>
        public List<ApiRequestLogItem> TakeRequestLog()
        {
            lock (_requestLog)
            {
                var items = _requestLog.ToList();
                _requestLog.Clear();
                return items;
            }
        }
        #endregion
    }
}
