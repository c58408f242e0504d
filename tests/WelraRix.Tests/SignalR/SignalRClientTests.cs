/*
 * Tests SignalRClient with no hub running: each test connects to a loopback port that nothing
 * listens on, so the connection fails and only the client's own handling is exercised. The failed
 * connection still leaves the client's HubProxy in place. The later tests therefore raise hub
 * calls on it directly with InvokeEvent and collect what the client's events pass on, subscribing
 * before connecting so nothing is missed.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNet.SignalR.Client.Hubs;
using Newtonsoft.Json.Linq;
using WelraRix.SignalR;
using Xunit;

namespace WelraRix.Tests.SignalR
{
    // The Gate Controller and the client join the server's hub through SignalRClient.
    public class SignalRClientTests
    {
        /// <summary>
        /// Binding port 0 lets the system choose a free port, and stopping the listener leaves that
        /// port closed, so a connection to the returned address is refused rather than answered.
        /// </summary>
        private static string UnusedLocalUrl()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        [Fact]
        public void UnreachableHubIsReportedAsAnErrorStatus()
        {
            var client = new SignalRClient();
            var statuses = new List<SignalRClient.HubStatusEventArgs>();
            client.HubStatus += (s, e) => statuses.Add(e);
            string url = UnusedLocalUrl();

            // Result blocks until the attempt ends; the failure comes back as false, with its
            // reason sent through HubStatus rather than thrown.
            bool connected = client.ConnectToHubAsync(url, "WLG").Result;

            Assert.False(connected);
            Assert.False(client.Connected);
            Assert.Equal(url.TrimEnd('/') + "/SignalR", client.FullHubURL);
            Assert.Contains(statuses, e => e.IsError && e.Message.StartsWith("Unable to connect to hub at " + client.FullHubURL));
        }

        [Fact]
        public void MissingHubAddressOrServerCodeIsRefused()
        {
            var client = new SignalRClient();

            // GetAwaiter().GetResult() rethrows the exception itself rather than an
            // AggregateException around it, so its Message can be compared; a blank address counts
            // as not set.
            Assert.Equal("Server Hub URI not set for SignalR", Assert.ThrowsAny<Exception>(() => client.ConnectToHubAsync(" ", "WLG").GetAwaiter().GetResult()).Message);
            Assert.Equal("Ibis Server code not set for SignalR", Assert.ThrowsAny<Exception>(() => client.ConnectToHubAsync("http://127.0.0.1/", null).GetAwaiter().GetResult()).Message);
        }

        [Fact]
        public void GateCommandsForThisServerOnlyOpenTheGate()
        {
            var client = new SignalRClient();
            var opened = new List<string>();
            var signals = new List<string>();
            client.ReceivedOpenGate += (s, e) => opened.Add(e.GateName);
            client.SignalRecieved += (s, e) => signals.Add(e.FunctionName + ":" + e.MessageData);
            // The connection fails, but the proxy it made still carries the client's handlers.
            client.ConnectToHubAsync(UnusedLocalUrl(), "WLG").Wait();
            var hub = (HubProxy)client.HubProxy;

            // InvokeEvent runs the client's handler as if the hub had sent the call; "wlg" matches
            // the client's "WLG" despite its case, while "SYD" does not.
            hub.InvokeEvent("OpenGate", new List<JToken> { "wlg", "North" });
            hub.InvokeEvent("OpenGate", new List<JToken> { "SYD", "South" });

            Assert.Equal(new[] { "North" }, opened);
            // The signal text lists each argument as name=value followed by a space, the last one
            // included.
            Assert.Equal("OpenGate:ibisServerCode=wlg gateName=North ", signals[0]);
            // Both calls raise SignalRecieved, the other server's too; only ReceivedOpenGate is
            // held back by the server code.
            Assert.Equal(2, signals.Count);
        }

        [Fact]
        public void BookingAndTableNoticesNeedAnIdOrATableList()
        {
            var client = new SignalRClient();
            var bookings = new List<int>();
            var tables = new List<string>();
            client.BookingChanged += (s, e) => bookings.Add(e.TourBookID);
            client.CacheTablesChanged += (s, e) => tables.Add(e.TableList);
            client.ConnectToHubAsync(UnusedLocalUrl(), "WLG").Wait();
            var hub = (HubProxy)client.HubProxy;

            // "4521" becomes booking 4521; "x" is not a number and raises no BookingChanged, and a
            // blank table list raises no CacheTablesChanged.
            hub.InvokeEvent("BookingChanged", new List<JToken> { "WLG", "4521", "moved" });
            hub.InvokeEvent("BookingChanged", new List<JToken> { "WLG", "x", "moved" });
            hub.InvokeEvent("CacheTablesChanged", new List<JToken> { "WLG", "RetailItem,Product" });
            hub.InvokeEvent("CacheTablesChanged", new List<JToken> { "WLG", " " });

            Assert.Equal(new[] { 4521 }, bookings);
            Assert.Equal(new[] { "RetailItem,Product" }, tables);
        }
    }
}
