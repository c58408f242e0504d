namespace WelraRix.App.Session
{
    /// <summary>
    /// Facts of the logged-on user that code without the session reads.
    /// </summary>
    public static class StaticData
    {
        /// <summary>
        /// True when the user may edit profiles (LogonDTO.IsProfileEditor).
        /// </summary>
        public static bool IsProfileEditor { get; set; }
    }
}
