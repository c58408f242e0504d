/*
 * Declares a callback taking a result string and the URL it came from.
 */
#region

#endregion

namespace WelraRix.App.Forms.Scheduler
{
    public delegate void ProcessMessageSent( string pResults, string pURL );
}
