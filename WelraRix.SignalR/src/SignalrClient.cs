/*
 * Wraps a SignalR 2 hub connection for one server code. ConnectToHubAsync checks its inputs,
 * builds the hub URL and drops any earlier connection. It then attaches a signed cookie from
 * MakeSecurityCookie, registers the server callbacks through WireUpHubProxyOn and starts the
 * connection in ConnectAsync. Each incoming hub call is first reported as a generic SignalRecieved
 * event, then passed to a Raise method that raises the typed event only when the message's server
 * code passes a _SameTim check against the stored IbisServerCode. The Send methods invoke hub
 * methods with that stored code, so they need a prior ConnectToHubAsync, and HubStatus reports
 * connect attempts, sends and close errors.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using WelraRix.Base.Extensions;
using Microsoft.AspNet.SignalR.Client;

namespace WelraRix.SignalR
{
    /// <summary>
    /// Holds one connection at a time; ServerURI, IbisServerCode, Connection and HubProxy are
    /// replaced on each ConnectToHubAsync call and shared by the receive filters and the Send
    /// methods.
    /// </summary>
    public class SignalRClient
    {
        /// <summary>
        /// Name of the cookie that ConnectToHubAsync attaches to the hub connection.
        /// </summary>
        private const string SignalR_CookieName = "ibis-signalr";
        /// <summary>
        /// Hub name given to CreateHubProxy; it must match the server's hub for any callback to
        /// arrive.
        /// </summary>
        private const string WelraRixHubName = "WelraRixHub";
        /// <summary>
        /// Path appended to the server URI with BuildUrl; because the connection is built with
        /// useDefaultUrl false, this path is used instead of the library default.
        /// </summary>
        private const string SignalRControllerName = "/SignalR";

        /// <summary>
        /// Raised for connect attempts, successes and failures, each outgoing send and errors on
        /// stop; IsError marks the failures.
        /// </summary>
        public event EventHandler<HubStatusEventArgs> HubStatus;
        /// <summary>
        /// Raised for every registered hub callback before any server-code filtering, so
        /// subscribers also see messages meant for other server codes.
        /// </summary>
        public event EventHandler<SignalRecievedEventArgs> SignalRecieved;

        public event EventHandler<GateEventArgs> ReceivedOpenGate;
        public event EventHandler<GateEventArgs> ReceivedCloseGate;
        public event EventHandler<GateEventArgs> ReceivedOpenCloseGate;
        public event EventHandler<GateEventArgs> ReceivedToggleGate;
        /// <summary>
        /// TourBookID arrives from the hub as a string and is converted; the event is skipped
        /// unless the result is above zero.
        /// </summary>
        public event EventHandler<BookingEventArgs> BookingChanged;
        /// <summary>
        /// Both table events need a matching server code and a table list for which HasValue is
        /// true.
        /// </summary>
        public event EventHandler<TablesChangedEventArgs> CacheTablesChanged;
        public event EventHandler<TablesChangedEventArgs> SecondaryTablesChanged;

        public event EventHandler<MesageEventArgs> ReceivedSendMessage;
        public event EventHandler<MesageEventArgs> ReceivedShowMessage;

        public class GateEventArgs : EventArgs
        {
            public string GateName { get; set; }
        }

        public class MesageEventArgs : EventArgs
        {
            public string FromName { get; set; }
            public string MessageBody { get; set; }
        }

        public class SignalRecievedEventArgs : EventArgs
        {
            public string FunctionName { get; set; }
            public string MessageData { get; set; }
        }


        public class HubStatusEventArgs : EventArgs
        {
            public string Message { get; set; }
            public bool IsError { get; set; }
        }

        public class BookingEventArgs : EventArgs
        {
            public int TourBookID { get; set; }
            public string Message { get; set; }
        }

        public class TablesChangedEventArgs : EventArgs
        {
            public string TableList { get; set; }
        }

        /// <summary>
        /// Null until ConnectToHubAsync runs; the Send methods call Invoke on it directly.
        /// </summary>
        public IHubProxy HubProxy { get; set; }
        private string ServerURI { get; set; }
        private string IbisServerCode { get; set; }
        private HubConnection Connection { get; set; }
        private bool Initialised { get; set; }

        /// <summary>
        /// Set true only after Connection.Start completes without an exception, and false after
        /// CloseConnection stops the connection normally.
        /// </summary>
        public bool Connected { get; private set; } = false;

        /// <summary>
        /// Full hub address built from ServerURI; it is also quoted in the HubStatus messages.
        /// </summary>
        public string FullHubURL { get; private set; }


        /// <summary>
        /// Builds the security cookie carrying a signature; the host decides how to use it.
        /// </summary>
        /// <param name="url">Signalr target</param>
        /// <param name="cookieName">Cookie Name</param>
        /// <param name="urlEncode">Do we need to encode the security cookie signature, we do for signalr, but not for client side signing</param>
        /// <returns></returns>
        public CookieContainer MakeSecurityCookie(string url, string cookieName, bool urlEncode)
        {
            // Only the host of this URI is used, as the cookie domain; a malformed URI throws
            // UriFormatException here.
            Uri baseUri = new Uri(url);
            // ParseQueryString on an empty string gives an empty collection whose ToString renders
            // its entries as a URL-encoded query string, which becomes the cookie value.
            NameValueCollection  secParameters = HttpUtility.ParseQueryString(string.Empty);
            AssemblyName exeAssembly = Assembly.GetExecutingAssembly().GetName();
            secParameters = HttpUtility.ParseQueryString(string.Empty);
            // Reads the IbisServerCode property, which ConnectToHubAsync sets before it calls this
            // method.
            string toDb = IbisServerCode;
            // A fresh GUID per call, so two cookies built in the same millisecond still carry
            // different salts and signatures.
            string salt = Guid.NewGuid().ToString();
            // The same timestamp string goes into creation-utc and into the signed text, so a
            // receiver can recompute the signature from the cookie fields.
            string utcDateTime = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff");
            secParameters["creation-utc"] = utcDateTime;
            // Name and four-part version come from the assembly containing this class, as returned
            // by GetExecutingAssembly.
            secParameters["app"] = exeAssembly.Name;
            secParameters["version"] = string.Format("{0}.{1}.{2}.{3}",
                exeAssembly.Version.Major, exeAssembly.Version.Minor,
                exeAssembly.Version.Build, exeAssembly.Version.Revision);
            secParameters["target-db"] = toDb;
            secParameters["logon-guid"] = "";
            secParameters["session-guid"] = "";
            secParameters["salt"] = salt;
            // The signed text is the timestamp followed by the server code in square brackets,
            // e.g. "<timestamp>[ABC]" for server code ABC, hashed together with the salt.
            string signature = StringEx.CreateHashSignature(utcDateTime + "[" + toDb + "]", salt);

            // When urlEncode is true the signature is encoded before it is stored; the
            // collection's ToString then applies its own URL encoding when building the cookie
            // text.
            if (urlEncode)
            {
                signature = HttpUtility.UrlEncode(signature);
            }
            secParameters["signature"] = signature;

            CookieContainer cookieContainer = new CookieContainer();
            // The cookie is scoped to the host of url, so it is sent only with requests to that
            // host.
            cookieContainer.Add(new Cookie(cookieName, secParameters.ToString()) { Domain = baseUri.Host});
            return cookieContainer;
        }
        /// <summary>
        /// Throws for a blank URI or server code rather than returning false; false comes back only
        /// when starting the connection fails.
        /// </summary>
        public async Task<bool> ConnectToHubAsync(string serverURI, string ibisServerCode)
        {
            if (string.IsNullOrWhiteSpace(serverURI))
            {
                throw new Exception("Server Hub URI not set for SignalR");
            }

            if (string.IsNullOrWhiteSpace(ibisServerCode))
            {
                throw new Exception("Ibis Server code not set for SignalR");
            }

            // Both values are stored before anything is built, since MakeSecurityCookie, the
            // receive filters and the Send methods all read them.
            this.ServerURI = serverURI;
            this.IbisServerCode = ibisServerCode;

            //1. Generate Hub Url
            this.FullHubURL = ServerURI.BuildUrl(SignalRControllerName);

            //2. Close existing connection (if present)
            CloseConnection();

            //3. Connect to hub URL
            Connection = new HubConnection(FullHubURL, false);

            // The cookie container must be attached before Start so it goes with the connection's
            // requests; ServerURI gives the same host as the full hub URL.
            Connection.CookieContainer = MakeSecurityCookie(ServerURI, SignalR_CookieName, true);
            // The proxy and its handlers are set up before ConnectAsync, as the SignalR 2 client
            // expects hub proxies to exist before the connection starts.
            HubProxy = Connection.CreateHubProxy(WelraRixHubName);
            this.Initialised = true;
            WireUpHubProxyOn();
            return await ConnectAsync();
        }

        /// <summary>
        /// Registers one handler per hub method name; each reports the raw call through
        /// RaiseSignalReceived, then hands the arguments to the matching filtered Raise method.
        /// These names must match the methods the server invokes on clients.
        /// </summary>
        private void WireUpHubProxyOn()
        {
            HubProxy.On<string, string>("OpenGate", (ibisServerCode, gateName) =>
                {
                    // The array alternates a label and its value and binds directly as the params
                    // array; RaiseSignalReceived joins the pairs into MessageData.
                    RaiseSignalReceived("OpenGate", new object[] { "ibisServerCode", ibisServerCode, "gateName", gateName });
                    RaiseOpenGate(ibisServerCode, gateName);
                }
            );

            HubProxy.On<string, string>("CloseGate", (ibisServerCode, gateName) =>
                {
                    RaiseSignalReceived("CloseGate", new object[] { "ibisServerCode", ibisServerCode, "gateName", gateName });
                    RaiseCloseGate(ibisServerCode, gateName);
                }
            );
            HubProxy.On<string, string>("OpenAndCloseGate", (ibisServerCode, gateName) =>
                {
                    RaiseSignalReceived("OpenAndCloseGate", new object[] { "ibisServerCode", ibisServerCode, "gateName", gateName });
                    RaiseOpenCloseGate(ibisServerCode, gateName);
                }
            );
            HubProxy.On<string, string>("SendToggleGate", (ibisServerCode, gateName) =>
                {
                    RaiseSignalReceived("SendToggleGate", new object[] { "ibisServerCode", ibisServerCode, "gateName", gateName });
                    RaiseToggleGate(ibisServerCode, gateName);
                });

            //chat
            HubProxy.On<string, string>("rcvSendMessage", (from, msg) =>
            {
                RaiseSignalReceived("rcvSendMessage", new object[] { "From", from, "Message", msg });
                // The first argument passed to RaiseSendMessage is the server-code filter, not the
                // sender. Chat messages carry no server code, so the connected code is passed.
                RaiseSendMessage(IbisServerCode, from, msg);
            });

            // The first argument serves as the server code for filtering and also becomes
            // FromName, so ShowMessage is raised only when that value passes the _SameTim check.
            HubProxy.On<string, string>("ShowMessage", (from, msg) =>
            {
                RaiseSignalReceived("ShowMessage", new object[] { "From", from, "Message", msg });
                RaiseShowMessage(from, msg);
            });

            HubProxy.On<string, string, string>("BookingChanged", (from, tourBookID, msg) =>
            {
                // The generic event reports this call under the name BookingChange, while the hub
                // method name is BookingChanged.
                RaiseSignalReceived("BookingChange", new object[] { "From", from, "TourBookID", tourBookID, "Message", msg });
                RaiseBookingChangedMessage(from, tourBookID, msg);
            });

            HubProxy.On<string, string>("CacheTablesChanged", (from, tableList) =>
                {
                    RaiseSignalReceived("CacheTablesChanged", new object[] { "From", from, "tableList", tableList });
                    RaiseCacheTablesChanged(from, tableList);
                });

            HubProxy.On<string, string>("SecondaryTablesChanged", (from, tableList) =>
            {
                RaiseSignalReceived("SecondaryTablesChanged", new object[] { "From", from, "tableList", tableList });
                RaiseSecondaryTablesChanged(from, tableList);
            });
        }

        /// <summary>
        /// Returns at once when nobody subscribes. Otherwise each parameter becomes text, with null
        /// giving an empty string, followed by "=" or a space chosen by i.IsOdd(), producing one
        /// line of label/value text.
        /// </summary>
        private void RaiseSignalReceived(string functionName, params object[] parameters)
        {
            if (SignalRecieved == null)
            {
                return;
            }

            int i = 0;
            string buildMessage = "";
            foreach (object param in parameters)
            {
                string s = "";
                if (param != null)
                {
                    s = param.ToString();
                }
                // With labels at even indexes, {"From","A","Message","Hi"} gives "From=A
                // Message=Hi " when IsOdd is true for odd numbers, trailing space included.
                buildMessage += i.IsOdd() ? s + " " : s + "=";
                i++;
            }

            SignalRecievedEventArgs e = new SignalRecievedEventArgs()
            {
                FunctionName = functionName,
                MessageData = buildMessage
            };
            SignalRecieved(this, e);
        }

        /// <summary>
        /// Each gate Raise method builds its args only after the server-code check and raises only
        /// if someone subscribes; a message for another server code is dropped without notice.
        /// </summary>
        private void RaiseOpenGate(string ibisServerCode, string gateName)
        {
            if (ibisServerCode._SameTim(IbisServerCode))
            {
                GateEventArgs e = new GateEventArgs { GateName = gateName };
                if (ReceivedOpenGate != null)
                {
                    ReceivedOpenGate(this, e);
                }
            }
        }

        private void RaiseCloseGate(string ibisServerCode, string gateName)
        {
            if (ibisServerCode._SameTim(IbisServerCode))
            {
                GateEventArgs e = new GateEventArgs { GateName = gateName };
                if (ReceivedCloseGate != null)
                {
                    ReceivedCloseGate(this, e);
                }
            }
        }

        private void RaiseOpenCloseGate(string ibisServerCode, string gateName)
        {
            if (ibisServerCode._SameTim(IbisServerCode))
            {
                GateEventArgs e = new GateEventArgs { GateName = gateName };
                if (ReceivedOpenCloseGate != null)
                {
                    ReceivedOpenCloseGate(this, e);
                }
            }
        }

        private void RaiseToggleGate(string ibisServerCode, string gateName)
        {
            if (ibisServerCode._SameTim(IbisServerCode))
            {
                GateEventArgs e = new GateEventArgs { GateName = gateName };
                if (ReceivedToggleGate != null)
                {
                    ReceivedToggleGate(this, e);
                }
            }
        }

        /// <summary>
        /// The parameter filtered on is the value the hub sent as the sender, and it is also what
        /// ends up in FromName.
        /// </summary>
        private void RaiseShowMessage(string ibisServerCode, string msg)
        {
            if (ibisServerCode._SameTim(IbisServerCode))
            {
                MesageEventArgs e = new MesageEventArgs
                {
                    FromName = ibisServerCode,
                    MessageBody = msg
                };
                if (ReceivedShowMessage != null)
                {
                    ReceivedShowMessage(this, e);
                }
            }
        }

        /// <summary>
        /// Unlike the other Raise methods this has no server-code check; it only reports local
        /// status.
        /// </summary>
        private void RaiseHubStatusMessage(string message, bool isError = false)
        {
            HubStatusEventArgs e = new HubStatusEventArgs { Message = message, IsError = isError };
            if (HubStatus != null)
            {
                HubStatus(this, e);
            }
        }

        private void RaiseSendMessage(string ibisServerCode, string fromUser, string message)
        {
            if (ibisServerCode._SameTim(IbisServerCode))
            {
                MesageEventArgs e = new MesageEventArgs
                {
                    FromName = fromUser,
                    MessageBody = message
                };
                if (ReceivedSendMessage != null)
                {
                    ReceivedSendMessage(this, e);
                }
            }
        }

        /// <summary>
        /// The booking ID is converted before the check, so a value that converts to zero or less
        /// drops the event even for the matching server code.
        /// </summary>
        private void RaiseBookingChangedMessage(string ibisServerCode, string tourBookID, string msg)
        {
            int bookID = tourBookID._Int();
            if (ibisServerCode._SameTim(IbisServerCode) && bookID > 0)
            {
                BookingEventArgs e = new BookingEventArgs
                {
                    TourBookID = bookID,
                    Message = msg
                };
                if (BookingChanged != null)
                {
                    BookingChanged(this, e);
                }
            }
        }

        private void RaiseCacheTablesChanged(string ibisServerCode, string tableList)
        {
            if (ibisServerCode._SameTim(IbisServerCode) && tableList.HasValue())
            {
                TablesChangedEventArgs e = new TablesChangedEventArgs
                {
                    TableList = tableList
                };
                if (CacheTablesChanged != null)
                {
                    CacheTablesChanged(this, e);
                }
            }
        }

        private void RaiseSecondaryTablesChanged(string ibisServerCode, string tableList)
        {
            if (ibisServerCode._SameTim(IbisServerCode) && tableList.HasValue())
            {
                TablesChangedEventArgs e = new TablesChangedEventArgs
                {
                    TableList = tableList
                };
                if (SecondaryTablesChanged != null)
                {
                    SecondaryTablesChanged(this, e);
                }
            }
        }

        /// <summary>
        /// Expects Connection built by ConnectToHubAsync. Any exception from Start is caught and
        /// reported through HubStatus with the innermost exception's message, so callers get false
        /// instead of an exception and Connected is left unchanged.
        /// </summary>
        private async Task<bool> ConnectAsync()
        {
            try
            {
                RaiseHubStatusMessage($"Attempting to connect to hub at {FullHubURL}");
                await Connection.Start();
                RaiseHubStatusMessage($"Connected to hub at {FullHubURL}");
                Connected = true;
                return true;
            }
            catch (Exception ex)
            {
                RaiseHubStatusMessage($"Unable to connect to hub at {FullHubURL}{Environment.NewLine}{ex.GetBaseException().Message}", isError: true);
                return false;
            }
        }

        /// <summary>
        /// The stored server code is sent ahead of the gate name so receiving clients can filter on
        /// it; the task returned by Invoke is not awaited, so this returns once the call is
        /// started.
        /// </summary>
        public void SendOpenGate(string gateName)
        {
            RaiseHubStatusMessage($"Send message 'OpenGate' to: {gateName}");
            HubProxy.Invoke("OpenGate", IbisServerCode, gateName);
        }

        public void SendCloseGate(string gateName)
        {
            RaiseHubStatusMessage($"Send message 'CloseGate' to: {gateName}");
            HubProxy.Invoke("CloseGate", IbisServerCode, gateName);
        }

        public void SendOpenAndClose(string gateName)
        {
            RaiseHubStatusMessage($"Send message 'OpenAndCloseGate' to : {gateName}");
            HubProxy.Invoke("OpenAndCloseGate", IbisServerCode, gateName);
        }

        public void SendToggleGate(string gateName)
        {
            RaiseHubStatusMessage($"Send message 'SendToggleGate' to : {gateName}");
            HubProxy.Invoke("SendToggleGate", IbisServerCode, gateName);
        }

        /// <summary>
        /// No server code is sent here; the status text names addNewMessageToPage while the hub
        /// method invoked is SendMessage.
        /// </summary>
        public void SendMessage(string from, string msg)
        {
            RaiseHubStatusMessage($"Send message 'addNewMessageToPage' from:{from} Msg:{msg}");
            HubProxy.Invoke("SendMessage", from, msg);
        }

        /// <summary>
        /// Runs the synchronous CloseConnection on a thread-pool thread so the caller is not
        /// blocked while Stop runs.
        /// </summary>
        async public Task CloseConnectionAsync()
        {
            await Task.Run(() => { CloseConnection(); });
        }

        /// <summary>
        /// ConnectToHubAsync calls this before creating a new connection. With no connection only
        /// Connected is reset; if Stop throws, Connection is cleared and the error goes to
        /// HubStatus while Connected keeps its previous value.
        /// </summary>
        public void CloseConnection()
        {
            try
            {
                if (Connection != null)
                {
                    Connection.Stop();
                }
                Connected = false;
            }
            catch (Exception ex)
            {
                Connection = null;
                RaiseHubStatusMessage($"Error calling Connection.Stop: {ex.ToString()}", isError: true);
            }
        }
    }
}
