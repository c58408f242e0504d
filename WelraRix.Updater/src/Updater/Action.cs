namespace WelraRix.Updater
{
    /// <summary>
    /// What the updater's timer does on its next tick. Declared in the form's own namespace so that
    /// it wins over System.Action in UpdaterForm.
    /// </summary>
    internal enum Action
    {
        Nothing,
        RunUpdate,
        Shutdown
    }
}
