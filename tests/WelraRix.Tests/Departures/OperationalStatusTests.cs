/*
 * Tests the operational status board against a departures server. Most tests add service 7 to the
 * store and move service run 1 to 09:00 today so that the board counts it as today's. They then
 * open the form through UiQueue.Show and wait until LblPax has text, which shows that the load has
 * finished. The tests cover the checked-in count, falling back from a saved service that no longer
 * exists, the seat tooltip, the refresh highlight after a hub booking change, and listing a run
 * that has no bookings.
 */
extern alias welrarixapp;
using System;
using System.Linq;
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
        /// <summary>
        /// Each test gets its own server, because xUnit creates one instance per test.
        /// </summary>
        private readonly DeparturesServer Server = new DeparturesServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public void Board_ShowsTodaysSeatsAndTheCheckedIn()
        {
            GateUi.EnsureDisplay();
            Server.Store["services"].Add(JObject.Parse("{ Fk_Service: 7, Code: 'JET', Name: 'Jet boat', Active: true, Fk_Contact: 3 }"));
            // The predicate picks the run with Pk_ServiceAvail 1, and its time becomes today at
            // 09:00. Without this the run would not fall on today's board.
            Server.Store["serviceAvail"].Update(p => Json.Int(p, "Pk_ServiceAvail") == 1, p => p["ServiceDateTime"] = DateTime.Today.AddHours(9));
            // Booking 502 is set to status 15 through the app's controller before the form opens.
            // According to the assert, its 2 places are the ones counted as checked in.
            new BookingController().UpdateBooking(new BookingCheckinDTO.CheckinClass { Pk_TourBooking = 502, BookStatusE = 15 });

            string pax = null;
            // UiQueue.Show takes a factory, a readiness check and an action. The action runs only
            // once the pax label has been filled.
            UiQueue.Show(() => new OperationalStatusForm(), form => form.Controls.Find("LblPax", true).Single().Text.Length > 0, form =>
            {
                pax = form.Controls.Find("LblPax", true).Single().Text;
            });

            // Ana's 3 places and Ben's 2 (checked in); the cancelled booking holds none.
            Assert.Equal("2 of 5 checked in", pax);
        }

        [Fact]
        public void Board_WhoseSavedServiceIsGone_OpensOnTheFirstService()
        {
            GateUi.EnsureDisplay();
            Server.Store["services"].Add(JObject.Parse("{ Fk_Service: 7, Code: 'JET', Name: 'Jet boat', Active: true, Fk_Contact: 3 }"));
            Server.Store["serviceAvail"].Update(p => Json.Int(p, "Pk_ServiceAvail") == 1, p => p["ServiceDateTime"] = DateTime.Today.AddHours(9));
            var session = welrarixapp::WelraRix.App.App.Session;
            // The saved defaults name service 99, which the store does not have, so the form must
            // choose a service by itself.
            session.SaveFormDefaults(new OperationalStatusForm.Defaults { SelectedServiceID = 99 }, false);

            string pax = null;
            try
            {
                UiQueue.Show(() => new OperationalStatusForm(), form => form.Controls.Find("LblPax", true).Single().Text.Length > 0, form =>
                {
                    pax = form.Controls.Find("LblPax", true).Single().Text;
                });
            }
            finally
            {
                // The defaults are stored on the shared session, so they are reset even on
                // failure; otherwise service 99 would steer later tests.
                session.SaveFormDefaults(new OperationalStatusForm.Defaults(), false);
            }

            // The same 5 places as in the first test, but no booking was checked in here, so the
            // count is 0.
            Assert.Equal("0 of 5 checked in", pax);
        }

        [Fact]
        public void Board_NamesTheBookingAndProductOfTheSeatTheMouseRestsOn()
        {
            GateUi.EnsureDisplay();
            Server.Store["services"].Add(JObject.Parse("{ Fk_Service: 7, Code: 'JET', Name: 'Jet boat', Active: true, Fk_Contact: 3 }"));
            Server.Store["serviceAvail"].Update(p => Json.Int(p, "Pk_ServiceAvail") == 1, p => p["ServiceDateTime"] = DateTime.Today.AddHours(9));

            string hint = null;
            UiQueue.Show(() => new OperationalStatusForm(), form => form.Controls.Find("LblPax", true).Single().Text.Length > 0, form =>
            {
                // The BeforeShow hook is attached before the mouse move, so it records the text
                // the tooltip is about to show.
                GateUi.Field<DevExpress.Utils.ToolTipController>(form, "toolTipController1").BeforeShow += (s, e) => hint = e.ToolTip;
                // The seats are drawn by a DataGridView inside the grid control; Single also
                // checks that there is exactly one.
                var seats = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "gridServiceAvail").Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                // Column 1 of row 0 is the first seat of the first run. cutOverflow false returns
                // the full cell rectangle.
                var seat = seats.GetCellDisplayRectangle(1, 0, false);
                // OnMouseMove is protected, so it is invoked by reflection at 5 px inside the
                // cell, without a real cursor.
                typeof(System.Windows.Forms.Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(seats, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, seat.X + 5, seat.Y + 5, 0) });
            });

            Assert.Equal("Ana Rua - Jet boat 09:00", hint);
        }

        [Fact]
        public void Board_AfterABookingChange_RefreshesAndTakesTheRefreshButtonsHighlightOff()
        {
            GateUi.EnsureDisplay();
            Server.Store["services"].Add(JObject.Parse("{ Fk_Service: 7, Code: 'JET', Name: 'Jet boat', Active: true, Fk_Contact: 3 }"));
            // Both colours are captured inside the UI run and asserted after the form has been
            // disposed.
            System.Drawing.Color whenChanged = default(System.Drawing.Color), afterRefresh = default(System.Drawing.Color);
            UiQueue.Run(context =>
            {
                using (var form = new OperationalStatusForm())
                {
                    form.Show();
                    var pax = form.Controls.Find("LblPax", true).Single();
                    // PumpUntil keeps pumping; RunPosted runs the continuations posted to the
                    // queue's context until the first load fills the label.
                    GateUi.PumpUntil(() => context.RunPosted() && pax.Text.Length > 0);
                    var refresh = GateUi.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnRefresh");
                    // The hub's BookingChanged, as a booking is saved elsewhere.
                    form.GetType().GetMethod("SignalRClient_BookingChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
                    // The colour is read straight after the handler, before any posted refresh can
                    // run.
                    whenChanged = refresh.BackColor;
                    // Wait up to 5000 ms for the colour to change. A timeout is swallowed so that
                    // the assert reports the colour instead of a timeout.
                    try
                    {
                        GateUi.PumpUntil(() => context.RunPosted() && refresh.BackColor != whenChanged, 5000);
                    }
                    catch (TimeoutException)
                    {
                    }
                    afterRefresh = refresh.BackColor;
                }
            });

            // A booking change highlights Refresh in LightGreen, and the refresh that follows
            // removes the highlight.
            Assert.Equal(System.Drawing.Color.LightGreen, whenChanged);
            Assert.NotEqual(System.Drawing.Color.LightGreen, afterRefresh);
        }

        [Fact]
        public void Board_ListsTodaysRunWithNoBookingsAsAnEmptyRow()
        {
            GateUi.EnsureDisplay();
            Server.Store["services"].Add(JObject.Parse("{ Fk_Service: 7, Code: 'JET', Name: 'Jet boat', Active: true, Fk_Contact: 3 }"));
            Server.Store["serviceAvail"].Update(p => Json.Int(p, "Pk_ServiceAvail") == 1, p => p["ServiceDateTime"] = DateTime.Today.AddHours(9));
            // A second run at 15:00 today, with 10 places and no bookings.
            Server.Store["serviceAvail"].Add(JObject.Parse($"{{ Pk_ServiceAvail: 3, Fk_Service: 7, ServiceCode: 'JET', ServiceName: 'Jet boat', ServiceDateTime: '{DateTime.Today:yyyy-MM-dd}T15:00:00', MaxPlaces: 10 }}"));

            string[] slots = null;
            UiQueue.Show(() => new OperationalStatusForm(), form => form.Controls.Find("LblPax", true).Single().Text.Length > 0, form =>
            {
                // The grid's data source is a DataTable, and each row's TimeSlot is the run's
                // start time as shown.
                var seats = (System.Data.DataTable)GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "gridServiceAvail").DataSource;
                slots = seats.Rows.Cast<System.Data.DataRow>().Select(p => (string)p["TimeSlot"]).ToArray();
            });

            // Not condensed: the 15:00 run is listed though no one has booked it.
            Assert.Equal(new[] { "9:00", "15:00" }, slots);
        }
    }
}
