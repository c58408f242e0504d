namespace WelraRix.Server.Database.Settings
{
    /// <summary>
    /// Which Australian Parachute Federation integration API check-in uses.
    /// </summary>
    public enum APFversion
    {
        Not_Used = 0,
    }
}
