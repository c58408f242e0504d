using System;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// A failed InternalAPI call: the server's message, or the text of a bad connection.
    /// </summary>
    public class NxApiException : WelraRix.App.App_API.ApiException
    {
        public NxApiException(string description) : base(description)
        {
        }
    }
}
