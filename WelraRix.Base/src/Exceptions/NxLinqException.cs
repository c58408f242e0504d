using System;


namespace WelraRix.Base.Exceptions
{
    /// <summary>
    /// The message is the given text, three line breaks, then "Occurred in function" and the
    /// function name. The caught exception becomes InnerException.
    /// </summary>
    public class NxLinqException : Exception
    {
        /// <summary>
        /// General Exception class for all unexpected exceptions.
        /// </summary>
        /// <param name="originalException"></param>
        /// <param name="linqFunction"></param>
        /// <param name="message"></param>
        public NxLinqException(Exception originalException, string linqFunction, string message)
            : base(String.Format("{0}{1}{1}{1}Occurred in function {2}", message, Environment.NewLine, linqFunction), originalException)
        {
        }
    }

}
