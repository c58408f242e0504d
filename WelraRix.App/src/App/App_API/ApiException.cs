/*
 * Exception thrown by the API client classes when a server call fails; the format overloads build
 * the message with string.Format.
 */
using System;

namespace WelraRix.App.App_API
{
    public class ApiException : Exception
    {
        public ApiException() : base() { }
        public ApiException(string message) : base(message) { }
        /// <summary>
        /// string.Format throws FormatException when the format names an argument index beyond
        /// args, e.g. "{1}" with one argument.
        /// </summary>
        public ApiException(string format, params object[] args) : base(string.Format(format, args)) { }
        public ApiException(string message, Exception innerException) : base(message, innerException) { }
        public ApiException(string format, Exception innerException, params object[] args) : base(string.Format(format, args), innerException) { }
    }
}
