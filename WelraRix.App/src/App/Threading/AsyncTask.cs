namespace WelraRix.App.Threading
{
    /// <summary>
    /// The work of a task that App_Threading runs off the UI thread, and its completion.
    /// </summary>
    public delegate void DoAsyncTask(AsyncTask asyncTask);

    /// <summary>
    /// What a background task was given, what it produced and why it failed (Error, or null).
    /// </summary>
    public class AsyncTask
    {
        public object RequestObject { get; set; }
        public object ResponseObject { get; set; }
        public string Error { get; set; }
        public string ExtraInfo { get; set; }
    }
}
