using System;

namespace WelraRix.App.Exceptions
{
    /// <summary>
    /// The server answered a request with an error (the reply's Error, or no usable reply).
    /// </summary>
    public class NxServerException : Exception
    {
        public NxServerException(string message) : base(message)
        {
        }
    }
}
