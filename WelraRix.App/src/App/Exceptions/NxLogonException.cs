using System;

namespace WelraRix.App.Exceptions
{
    /// <summary>
    /// A logon that did not succeed; the message is shown to the user.
    /// </summary>
    public class NxLogonException : Exception
    {
        public NxLogonException(string message) : base(message)
        {
        }
    }
}
