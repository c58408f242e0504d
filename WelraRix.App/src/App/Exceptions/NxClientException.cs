using System;

namespace WelraRix.App.Exceptions
{
    /// <summary>
    /// A step of the client that the user did not complete (e.g. no business unit chosen).
    /// </summary>
    public class NxClientException : Exception
    {
        public NxClientException(string message) : base(message)
        {
        }
    }
}
