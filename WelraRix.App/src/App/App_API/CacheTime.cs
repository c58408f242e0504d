namespace WelraRix.App.App_API
{
    /// <summary>
    /// How long (seconds) NxHttpClient keeps a GET response, by how often its data changes: for
    /// the next action, for a form's life, a default, or data that very rarely changes.
    /// </summary>
    public enum CacheTime
    {
        ACTION = 5,
        DEFAULT = 30,
        FORM = 300,
        VERYRARELY = 3600,
    }
}
