/*
 * Offers three independent checks of whether a host or address can be reached: the wininet
 * InternetCheckConnection call, an HTTP request that must return 200, and a plain TCP connect to
 * port 80. The methods share no state, so they can be called in any order.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace WelraRix.Linked
{
    public class CheckInternetConnection
    {
        /// <summary>
        /// Imported from wininet. Because SetLastError is true, Marshal.GetLastWin32Error can be
        /// read after a false return.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true)]
        private static extern bool InternetCheckConnection(string lpszUrl, int dwFlags, int dwReserved);

        [Flags]
        private enum InternetConnectionState : int
        {
            INTERNET_CONNECTION_MODEM = 0x1,
            INTERNET_CONNECTION_LAN = 0x2,
            INTERNET_CONNECTION_PROXY = 0x4,
            INTERNET_RAS_INSTALLED = 0x10,
            INTERNET_CONNECTION_OFFLINE = 0x20,
            INTERNET_CONNECTION_CONFIGURED = 0x40
        }

        public bool IsInternetConnected(string url)
        {
            bool ret = false;
            // Passes a flag value of 1 and a reserved value of 0, and returns the API's own true
            // or false unchanged.
            if (InternetCheckConnection(url, 1, 0))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Returns true only for status 200 OK; any other outcome returns false with the reason
        /// placed in errMessage.
        /// </summary>
        public bool WebRequestCheck(string URL, out string errMessage)
        {
            errMessage = "";
            HttpWebResponse webResponse = null;
            bool ret = false;
            try
            {
                //Creating the HttpWebRequest   
                HttpWebRequest request = WebRequest.Create(URL) as HttpWebRequest;
                // The 5000 ms timeout bounds GetResponse, so an unreachable server fails after
                // about five seconds instead of the default wait.
                request.Timeout = 5000;
                //Setting the Credentials   
                request.Credentials = CredentialCache.DefaultNetworkCredentials;
                //Getting the Web Response.   
                webResponse = request.GetResponse() as System.Net.HttpWebResponse;
                //Returns TRUE if the Status code == 200   
                if (webResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    ret = true;
                }
                    
            }
            catch (Exception e)
            {
                //This exception will be raised if the server didn't return 200 - OK   
                //Try to retrieve more information about the network error   
                errMessage = e.GetBaseException().Message;
                // HttpWebRequest throws WebException for error statuses such as 404, so those
                // arrive here too, and the message is taken from the innermost exception.
                ret = false;
            }
            finally
            {
                //Releasing the resources of the response.   
                if (webResponse != null)
                    webResponse.Close();
            }
            return ret;
        }

        /// <summary>
        /// Convenience overload that discards the error text.
        /// </summary>
        public bool WebRequestCheck(string URL)
        {
            string strerrMessage;
            return WebRequestCheck(URL, out strerrMessage);
        }

        /// <summary>
        /// Treats the url argument as a host name and connects to port 80. It waits up to 3000 ms;
        /// if the connect has not finished by then, Connected is still false. Exceptions from
        /// BeginConnect, such as a failed name lookup, propagate after the socket is closed.
        /// </summary>
        public bool CheckSocketConnection(string url)
        {
            //Code to simply check url:80 is running.
            Socket tempSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            bool connVerify = false;
            try
            {
                tempSocket.BeginConnect(url, 80, null, null).AsyncWaitHandle.WaitOne(3000, true);
                connVerify = tempSocket.Connected;
            }
            finally
            {
                tempSocket.Close();
            }
            return connVerify;
        }
    }
}
