#region

using System.Security.Cryptography;

#endregion

namespace WelraRix.App
{
    /// <summary>
    /// The different modes that this application could be in.
    /// </summary>
    public enum AppMode
    {
        /// <summary>
        /// The app is running normally.
        /// </summary>
        Running,
        /// <summary>
        /// The app is cleaning up for data files for exit.
        /// </summary>
        Exiting,
        /// <summary>
        /// The app is trying to save current user activity and data. It needs to restart to log in as a different user.
        /// </summary>
        LoggingOff
    }
}
