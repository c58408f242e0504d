extern alias welrarixapp;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using WelraRix.Tests.GateController;
using welrarixapp::WelraRix.App.Data.Booking;
using welrarixapp::WelraRix.App.Forms.Dynamic;
using WelraRix.DTO.Application;
using Xunit;

namespace WelraRix.Tests.Departures
{
    /// <summary>
    /// The operational status board: today's runs of a service, a seat a cell, and how many of
    /// the places are checked in.
    /// </summary>
    [Collection("ClientSession")]
    public class OperationalStatusTests : IDisposable
    {
        private readonly DeparturesServer Server = new DeparturesServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>
        /// Runs what is posted to it when the test's pump asks.
        /// </summary>
        private class QueueContext : SynchronizationContext
        {
            private readonly ConcurrentQueue<Tuple<SendOrPostCallback, object>> _Posted = new ConcurrentQueue<Tuple<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback d, object state)
            {
                _Posted.Enqueue(Tuple.Create(d, state));
            }

            public bool RunPosted()
            {
                Tuple<SendOrPostCallback, object> item;
                while (_Posted.TryDequeue(out item))
                {
                    item.Item1(item.Item2);
                }
                return true;
            }
        }

        [Fact]
        public void Board_ShowsTodaysSeatsAndTheCheckedIn()
        {
            GateUi.EnsureDisplay();
            Server.Store["services"].Add(JObject.Parse("{ Fk_Service: 7, Code: 'JET', Name: 'Jet boat', Active: true, Fk_Contact: 3 }"));
            Server.Store["serviceAvail"].Update(p => Json.Int(p, "Pk_ServiceAvail") == 1, p => p["ServiceDateTime"] = DateTime.Today.AddHours(9));
            new BookingController().UpdateBooking(new BookingCheckinDTO.CheckinClass { Pk_TourBooking = 502, BookStatusE = 15 });

            string pax = null;
            GateUi.Run(() =>
            {
                // Mono posts every WinForms continuation to the first UI thread of the process,
                // which another test may have ended: this thread runs its own.
                var context = new QueueContext();
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(context);
                try
                {
                    using (var form = new OperationalStatusForm())
                    {
                        form.Show();
                        var label = form.Controls.Find("LblPax", true).Single();
                        GateUi.PumpUntil(() => context.RunPosted() && label.Text.Length > 0);
                        pax = label.Text;
                    }
                }
                finally
                {
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                }
            });

            // Ana's 3 places and Ben's 2 (checked in); the cancelled booking holds none.
            Assert.Equal("2 of 5 checked in", pax);
        }
    }
}
