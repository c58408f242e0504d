namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Base of the InternalAPI classes that hold their own HttpClient: the date formatting,
    /// response check, ApiVersion and API timing log of the App_API base.
    /// </summary>
    public class _ApiBASE : WelraRix.App.App_API._Api_BASE
    {
    }
}
