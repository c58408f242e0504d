// Stand-in for the client's server (NxServer): its SignalR hub WelraRixHub at <server URL>/SignalR,
// hosted by the served SignalR 2 server (Microsoft.AspNet.SignalR.Core) through OWIN on HttpListener,
// on the port of the stand-in's own listener. It passes the gate and chat calls of 012's
// SignalRClient on to the clients of the caller's server code, and pushes what the clients listen
// for when the store changes: BookingChanged when a booking is saved, OpenAndCloseGate to the gates
// of a till's location when a scan at that till is accepted.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Microsoft.AspNet.SignalR.Infrastructure;
using Microsoft.Owin.Hosting;
using Newtonsoft.Json.Linq;
using Owin;

namespace NxServer.Server
{
    public class WelraRixHub : Hub
    {
        // The cookie that SignalRClient.MakeSecurityCookie attaches: its "target-db" is the server code.
        private const string SignalR_CookieName = "ibis-signalr";

        private readonly HubHost _host;

        public WelraRixHub(HubHost host)
        {
            _host = host;
        }

        /// <summary> The clients of the caller's server code, the caller among them. </summary>
        private dynamic SameServer => Clients.Group(_host.ServerCodeOf(Context.ConnectionId));

        public void OpenGate(string ibisServerCode, string gateName)
        {
            SameServer.OpenGate(ibisServerCode, gateName);
        }

        public void CloseGate(string ibisServerCode, string gateName)
        {
            SameServer.CloseGate(ibisServerCode, gateName);
        }

        public void OpenAndCloseGate(string ibisServerCode, string gateName)
        {
            SameServer.OpenAndCloseGate(ibisServerCode, gateName);
        }

        public void SendToggleGate(string ibisServerCode, string gateName)
        {
            SameServer.SendToggleGate(ibisServerCode, gateName);
        }

        public void SendMessage(string from, string msg)
        {
            SameServer.rcvSendMessage(from, msg);
        }

        public override Task OnConnected()
        {
            Cookie cookie;
            string code = Context.RequestCookies.TryGetValue(SignalR_CookieName, out cookie) ? Request.CookieField(cookie.Value, "target-db") : null;
            if (string.IsNullOrEmpty(code)) return base.OnConnected();
            _host.Join(Context.ConnectionId, code);
            return Groups.Add(Context.ConnectionId, code);
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            _host.Leave(Context.ConnectionId);
            return base.OnDisconnected(stopCalled);
        }
    }

    /// <summary>
    /// The hub's host beside the HttpHost of the same port, and the pushes it makes when the
    /// store changes, to each server code that has clients.
    /// </summary>
    public class HubHost
    {
        private const int Till = 1, Gate = 2;

        private readonly string _url;
        private readonly Store _store;
        private readonly DefaultDependencyResolver _resolver = new DefaultDependencyResolver();
        private readonly ConcurrentDictionary<string, string> _serverCodes = new ConcurrentDictionary<string, string>();
        private IDisposable _app;

        public HubHost(int port, Store store)
        {
            _url = $"http://127.0.0.1:{port}/SignalR/";
            _store = store;
            _resolver.Register(typeof(WelraRixHub), () => new WelraRixHub(this));
        }

        public void Start()
        {
            _app = WebApp.Start(_url, app => app.RunSignalR(new HubConfiguration { Resolver = _resolver }));
            _store.Changed += StoreChanged;
        }

        public void Stop()
        {
            _store.Changed -= StoreChanged;
            _app?.Dispose();
        }

        internal void Join(string connectionId, string serverCode) => _serverCodes[connectionId] = serverCode;

        internal void Leave(string connectionId) => _serverCodes.TryRemove(connectionId, out _);

        internal string ServerCodeOf(string connectionId) => _serverCodes.TryGetValue(connectionId, out var code) ? code : "";

        private void StoreChanged(string collection, List<JObject> items)
        {
            if (collection.Equals("tourBookings", StringComparison.OrdinalIgnoreCase))
            {
                foreach (var booking in items)
                {
                    Push("BookingChanged", Json.Str(booking, "Pk_TourBooking"), "Booking saved");
                }
            }
            else if (collection.Equals("itemUsages", StringComparison.OrdinalIgnoreCase))
            {
                var devices = _store["Device"].All();
                foreach (var usage in items)
                {
                    var till = devices.FirstOrDefault(p => Json.Int(p, "DeviceTypeE") == Till && Json.Same(p, "DeviceName", Json.Str(usage, "DeviceName")));
                    foreach (var gate in devices.Where(p => till != null && Json.Int(p, "DeviceTypeE") == Gate && Json.Long(p, "fk_Location") == Json.Long(till, "fk_Location")))
                    {
                        Push("OpenAndCloseGate", Json.Str(gate, "DeviceName"));
                    }
                }
            }
        }

        /// <summary> Calls the clients' method for each server code, with the code as its first argument. </summary>
        private void Push(string method, params object[] args)
        {
            var clients = _resolver.Resolve<IConnectionManager>().GetHubContext<WelraRixHub>().Clients;
            foreach (var code in _serverCodes.Values.Distinct(StringComparer.OrdinalIgnoreCase))
            {
                ((IClientProxy)clients.Group(code)).Invoke(method, new object[] { code }.Concat(args).ToArray());
            }
        }
    }
}
