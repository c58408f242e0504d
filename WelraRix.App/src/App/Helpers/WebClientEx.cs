using System.Net;

namespace WelraRix.App.Helpers
{
    /// <summary>
    /// A WebClient that reads a page signed in with a user name and password.
    /// </summary>
    public class WebClientEx : WebClient
    {
        public string SecureGet(string url, string userName, string password)
        {
            Credentials = new NetworkCredential(userName, password);
            return DownloadString(url);
        }
    }
}
