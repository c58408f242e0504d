using System;
using System.Net;

namespace WelraRix.App.Communication
{
    /// <summary>
    /// One request made through App_Communication: where it went, how it went and what came back.
    /// </summary>
    public class HttpRequest : NxBaseResponse
    {
        public string Url { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        /// <summary>
        /// The reply's body as text (XML or JSON, as the reply was sent).
        /// </summary>
        public string ResponseXML { get; set; }
        public int SendBytes { get; set; }
        public int ReceiveBytes { get; set; }
        public TimeSpan Duration { get; set; }
        /// <summary>
        /// Why the request failed, or null.
        /// </summary>
        public string Error { get; set; }
    }
}
