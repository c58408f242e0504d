/*
 * Starts a DeparturesServer for each test and connects real SignalRClients to the session's
 * connection address, so calls pass through the server's hub from one client to another. Events
 * arrive on other threads, so handlers add to BlockingCollections and the tests wait on them with
 * TryTake timeouts. Each connected client is kept in a ConcurrentBag so that Dispose can close
 * them all before the server stops.
 */
extern alias welrarixapp;
using System;
using System.Collections.Concurrent;
using WelraRix.DTO.Application;
using WelraRix.SignalR;
using WelraRix.Tests.Departures;
using welrarixapp::WelraRix.App.Data.Booking;
using Xunit;
using App = welrarixapp::WelraRix.App.App;

namespace WelraRix.Tests.SignalR
{
    /// <summary>
    /// The server's hub WelraRixHub, joined by 012's client as the status board and the Gate
    /// Controller join it: at the session's server address, with a server code.
    /// </summary>
    [Collection("ClientSession")]
    public class WelraRixHubTests : IDisposable
    {
        private readonly DeparturesServer Server = new DeparturesServer();
        private readonly ConcurrentBag<SignalRClient> Clients = new ConcurrentBag<SignalRClient>();

        public void Dispose()
        {
            foreach (var client in Clients) client.CloseConnection();
            Server.Dispose();
        }

        private SignalRClient Connect(string serverCode)
        {
            var client = new SignalRClient();
            Clients.Add(client);
            // The connection must succeed here; otherwise a failure would only show later as a
            // timed-out wait.
            Assert.True(client.ConnectToHubAsync(App.Session.NxConnectionURL, serverCode).Result);
            return client;
        }

        [Fact]
        public void GateCallIsPassedOnToTheClientsOfTheSameServerCode()
        {
            var gates = new BlockingCollection<string>();
            var otherServer = new BlockingCollection<string>();
            var gate = Connect("WLG");
            var other = Connect("SYD");
            gate.ReceivedOpenCloseGate += (s, e) => gates.Add(e.GateName);
            other.SignalRecieved += (s, e) => otherServer.Add(e.MessageData);

            // A third WLG client sends the call, so the gate client receives a call it did not
            // make.
            Connect("WLG").SendOpenAndClose("North");
            // The SYD client is the only one with its server code, so the call it sends comes back
            // to it alone.
            other.SendOpenAndClose("South");

            Assert.True(gates.TryTake(out string gateName, 10000));
            Assert.Equal("North", gateName);
            Assert.True(otherServer.TryTake(out string signal, 10000));
            Assert.Equal("ibisServerCode=SYD gateName=South ", signal);
            // No second signal within 500 ms shows that WLG's North call never reached the SYD
            // client.
            Assert.False(otherServer.TryTake(out signal, 500));
        }

        [Fact]
        public void CheckInPushesTheBookingToTheBoard()
        {
            var changed = new BlockingCollection<int>();
            var board = Connect(App.Session.IbisServerCode);
            board.BookingChanged += (s, e) => changed.Add(e.TourBookID);

            // Saving the check-in through the app's controller is what makes the server push
            // BookingChanged with the booking's id to the board.
            new BookingController().UpdateBooking(new BookingCheckinDTO.CheckinClass { Pk_TourBooking = 502, BookStatusE = 15 });

            Assert.True(changed.TryTake(out int bookingId, 10000));
            Assert.Equal(502, bookingId);
        }
    }
}
