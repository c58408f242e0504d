namespace WelraRix.App.Helpers
{
    /// <summary>
    /// File extensions of the error logs in App.Root.ExceptionLogPath: the client's own (XML, written by
    /// ErrorHelper) and the VB6 components' (delimited text).
    /// </summary>
    public static class ErrorLogHelper
    {
        public const string NxLogExtension = ".xml";
        public const string VB6LogExtension = ".log";
    }
}
