using System;

namespace WelraRix.App.Exceptions
{
    /// <summary>
    /// The server or the Director could not be reached, or did not answer the request.
    /// </summary>
    public class NxCommunicationException : Exception
    {
        public NxCommunicationException(string message) : base(message)
        {
        }

        public NxCommunicationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
