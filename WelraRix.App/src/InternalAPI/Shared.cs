namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Values the API clients share with other server connections.
    /// </summary>
    public static class Shared
    {
        /// <summary>
        /// The token that names this logon to the server: the LogonGuid of the session, or null
        /// before logon.
        /// </summary>
        public static string GetToken()
        {
            return WelraRix.App.App.Session?.LogonGuid;
        }
    }
}
