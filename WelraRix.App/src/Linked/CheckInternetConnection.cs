/*
 * Offers three separate ways to test network reachability: a Windows wininet call, an HTTP GET
 * request that must answer 200, and a raw TCP connect to port 80 with a timeout. The methods share
 * no state, so they can be called in any order on one instance.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;


namespace WelraRix.Linked
{
    public class CheckInternetConnection
    {
        #region Enumerations

        [Flags]
        enum InternetConnectionState : int
        {
            INTERNET_CONNECTION_MODEM = 0x1,
            INTERNET_CONNECTION_LAN = 0x2,
            INTERNET_CONNECTION_PROXY = 0x4,
            INTERNET_RAS_INSTALLED = 0x10,
            INTERNET_CONNECTION_OFFLINE = 0x20,
            INTERNET_CONNECTION_CONFIGURED = 0x40
        }

        #endregion
        #region Methods

        /// <summary>The InternetCheckConnection function tries to 
        /// establish a connection with a remote address
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true)]
        private static extern bool InternetCheckConnection(
         string lpszUrl,
         int dwFlags,
         int dwReserved);

        public bool IsInternetConnected(String url)
        {
            bool connected = false;

            // Connection test
            if (InternetCheckConnection(url, (int)InternetConnectionState.INTERNET_CONNECTION_MODEM, 0))
                connected = true;

            return connected;
        }

        public bool WebRequestCheck(string URL, out string errMessage)
        {
            errMessage = "";
            System.Net.HttpWebResponse response = null;
            bool result = false;
            try
            {
                var request = (
                    (System.Net.HttpWebRequest)
                    System.Net.WebRequest.Create(URL));
                // The timeout is in milliseconds, so the request waits at most five seconds for a
                // response. The current user's default network credentials are sent to servers
                // that ask for authentication.
                request.Timeout = 5000;
                request.Credentials =
                    System.Net.CredentialCache.DefaultNetworkCredentials;
                response = (System.Net.HttpWebResponse)
                           request.GetResponse();
                // Only status 200 counts as success; any other status that GetResponse returns
                // leaves the result false.
                if (response.StatusCode ==
                    System.Net.HttpStatusCode.OK) result = true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a timeout, a DNS error or an error status raised as
                // WebException, is reported through the innermost exception's message instead of
                // being thrown.
                errMessage = ex.GetBaseException().Message;
                result = false;
            }
            finally
            {
                // Closing the response in finally releases the connection on both the success and
                // the failure path.
                if (response != null) response.Close();
            }
            return result;
        }
        public bool WebRequestCheck(string URL)
        {
            string s;
            // Discards the error text and keeps only the boolean.
            return WebRequestCheck(URL, out s);
        }
        public bool CheckSocketConnection(string url)
        {
            var socket = new Socket(AddressFamily.InterNetwork,
                               SocketType.Stream,
                               ProtocolType.Tcp);
            var connected = false;

            try
            {
                var asyncResult = socket
                    .BeginConnect(url, 80, null, null);
                // Waits up to three seconds for the connect. Connected is read afterwards, so a
                // connect still pending at the timeout counts as false. Errors thrown by
                // BeginConnect itself are not caught; they propagate after the socket is closed.
                asyncResult.AsyncWaitHandle.WaitOne(3000, true);
                connected = socket.Connected;
            }
            finally
            {
                socket.Close();
            }

            return connected;
        }
        #endregion

    }
}
