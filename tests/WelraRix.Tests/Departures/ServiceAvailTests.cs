/*
 * Exercises the service availability API and its screens against a DeparturesServer whose Store
 * each test fills with JSON rows. The constructor seeds services 7 and 8 for contacts 3 and 4, and
 * one day template for contact 3. Each test adds its own rows, saves runs through
 * ServiceAPI.Put_ServiceAvail, and reads them back through Day, through BookingController
 * availability, or through a form opened on a UI thread by UiQueue.Show. Every async API call is
 * waited on with GetAwaiter().GetResult(), so a failing call throws its own exception in the test
 * rather than an AggregateException.
 */
extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using welrarixapp::WelraRix.App.Data.Booking;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.App.Forms.Service;
using welrarixapp::WelraRix.App.UiControls;
using DevExpress.XtraEditors;
using WelraRix.Base.Helpers;
using WelraRix.Tests.GateController;
using Xunit;
using static welrarixapp::WelraRix.Server.Database.BusinessObjects.ServiceBO;

namespace WelraRix.Tests.Departures
{
    /// <summary>
    /// The service availability screen's job through its API class, as ServiceAvailForm calls it:
    /// add services to a day, take them off, and fill a day from a day template.
    /// </summary>
    [Collection("ClientSession")]
    public class ServiceAvailTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of this class for each fact, so each test gets its own server
        /// and a Store holding only the constructor's rows plus its own.
        /// </summary>
        private readonly DeparturesServer Server = new DeparturesServer();
        /// <summary>
        /// The client rides the session's shared HttpClientApi; the ClientSession collection keeps
        /// tests that share that session from running in parallel.
        /// </summary>
        private readonly ServiceAPI Api = new ServiceAPI(App_Session.HttpClientApi);

        public ServiceAvailTests()
        {
            // Service 7 (JET) belongs to contact 3 and service 8 (RAFT) to contact 4, so any
            // lookup filtered to contact 3 should find JET alone.
            Server.Store["services"].Add(JObject.Parse("{ Fk_Service: 7, Code: 'JET', Name: 'Jet boat', Active: true, Fk_Contact: 3 }"));
            Server.Store["services"].Add(JObject.Parse("{ Fk_Service: 8, Code: 'RAFT', Name: 'Rafting', Active: true, Fk_Contact: 4 }"));
            // Template 20 belongs to contact 3; its ServiceDate is the day that template rows are
            // placed on, offset by hours.
            Server.Store["serviceTemplates"].Add(JObject.Parse("{ Fk_ServiceTemplate: 20, Name: 'Summer weekday', Active: true, Fk_Contact: 3, ServiceDate: '2000-01-03T00:00:00' }"));
        }

        public void Dispose()
        {
            Server.Dispose();
        }

        private List<ServiceAvail> Day(DateTime day)
        {
            // Asks for the runs from midnight of day to midnight of the next day, passing an empty
            // string as the third filter.
            return Api.Get_ServiceAvail(day, day.AddDays(1), "").GetAwaiter().GetResult();
        }

        /// <summary>A run of the shipped boat trip's service 1 (the service added), saved as Service availability saves a new row, read back.</summary>
        private ServiceAvail BoatRun(DateTime at, int places)
        {
            // Service 1 under contact 1 is seeded only when a test asks for a run, so the other
            // tests see services 7 and 8 alone.
            Server.Store["services"].Add(JObject.Parse("{ Fk_Service: 1, Code: 'BOAT', Name: 'Boat trip', Active: true, Fk_Contact: 1 }"));
            // A row with neither IsEdited nor IsDeleted set is saved as a new run. OnlinePolicyE
            // 10 is the value every open run here is saved with; the closed-run test below sets 0.
            Api.Put_ServiceAvail(new List<ServiceAvail> { new ServiceAvail { Fk_Service = 1, ServiceDateTime = at, MaxPlaces = places, OnlinePolicyE = 10 } }).GetAwaiter().GetResult();
            // Assert.Single fails unless the day holds exactly one run, so callers must pick a day
            // with no other runs; the row returned is the one read back, which callers edit and
            // save again.
            return Assert.Single(Day(at.Date));
        }

        [Fact]
        public void DayServices_AreAddedAndTakenOff()
        {
            var day = Server.Day.AddDays(2);
            // Filtering active services by contact 3 must leave only JET of the two seeded
            // services.
            var jet = Api.Get_Services(true, 3).GetAwaiter().GetResult();
            Assert.Equal("JET", Assert.Single(jet).Code);

            // The new run is at 10:00 on that day with 12 places.
            Api.Put_ServiceAvail(new List<ServiceAvail> { new ServiceAvail { Fk_Service = 7, ServiceDateTime = day.AddHours(10), MaxPlaces = 12, OnlinePolicyE = 10 } }).GetAwaiter().GetResult();
            var added = Assert.Single(Day(day));
            Assert.Equal("JET", added.ServiceCode);
            Assert.Equal(12, added.MaxPlaces);
            // Nothing is booked on the new run, so no places are taken.
            Assert.Equal(0, added.TakenPlaces);

            // Marking the row read back as deleted and putting it again removes the run; the same
            // day then reads back empty.
            added.IsDeleted = true;
            Api.Put_ServiceAvail(new List<ServiceAvail> { added }).GetAwaiter().GetResult();
            Assert.Empty(Day(day));
        }

        [Fact]
        public void ADayServiceMovedOrTakenOff_TakesItsDeparturesWithIt()
        {
            // The shipped boat trip product rides service 1: Departures offers it at each run.
            var day = Server.Day.AddDays(2);
            // GetAvailability(day, 1, "BOAT1", …) lists the BOAT1 product's departures, and these
            // follow the runs of service 1.
            var departures = new BookingController();
            var run = BoatRun(day.AddHours(20), 6);
            Assert.Equal(day.AddHours(20), Assert.Single(departures.GetAvailability(day, 1, "BOAT1", null, null, true)).ProductDateTime);

            // Without IsEdited the row would be saved as another new run; with it, the run moves
            // from 20:00 to 20:30 and its departure moves too.
            run.ServiceDateTime = day.AddHours(20.5);
            run.IsEdited = true;
            Api.Put_ServiceAvail(new List<ServiceAvail> { run }).GetAwaiter().GetResult();
            Assert.Equal(day.AddHours(20.5), Assert.Single(departures.GetAvailability(day, 1, "BOAT1", null, null, true)).ProductDateTime);

            // Deleting the run leaves the product no departure that day.
            run.IsDeleted = true;
            Api.Put_ServiceAvail(new List<ServiceAvail> { run }).GetAwaiter().GetResult();
            Assert.Empty(departures.GetAvailability(day, 1, "BOAT1", null, null, true));
        }

        [Fact]
        public void ARunClosedWithTheInactivePolicy_OffersNoPlacesToBook()
        {
            var day = Server.Day.AddDays(2);
            var run = BoatRun(day.AddHours(14), 12);
            // Switching the policy to 0 closes the run, which still has 12 places.
            run.OnlinePolicyE = 0;
            run.IsEdited = true;
            // Both availability and the departure's own metadata must then offer 0 places, not 12.
            Api.Put_ServiceAvail(new List<ServiceAvail> { run }).GetAwaiter().GetResult();

            var departure = Assert.Single(new BookingController().GetAvailability(day, 1, "BOAT1", null, null, true));
            Assert.Equal(0, departure.AvailPlaces);
            Assert.Equal(0, new BookingAPI(App_Session.HttpClientApi).Get_DepartureMeta(departure.DepartureCode).GetAwaiter().GetResult().AvailPlaces);

            // Departures' Search tab heads a booking of the closed run with the places left on it.
            Server.Store["tourBookings"].Add(new JObject { ["Pk_TourBooking"] = 600, ["DepartureCode"] = departure.DepartureCode, ["ProductDateTime"] = day.AddHours(14), ["BookStatusE"] = 10, ["Places"] = 3 });
            // The booking holds 3 places, yet the summary must still show 0 places available
            // rather than 12 − 3 = 9.
            Assert.Equal(0, Assert.Single(new BookingAPI(App_Session.HttpClientApi).Get_BookingSummaries(day, day).GetAwaiter().GetResult()).PlacesAvail);
        }

        [Fact]
        public void Screen_OpensOnTheOperatorOfThisMachinesTill()
        {
            // Contact 3 owns JET and contact 4 owns RAFT, so the operator the form chooses decides
            // which services it lists.
            Server.Store["operators"].Add(JObject.Parse("{ Fk_Contact: 3, Code: 'OPJET', Name: 'Jet boats', Active: true }"));
            Server.Store["operators"].Add(JObject.Parse("{ Fk_Contact: 4, Code: 'OPRAFT', Name: 'Aardvark rafting', Active: true }"));
            // TILL1 stands in the shop, whose operator is the jet boat company.
            Server.Store["Location"].Update(p => p.Value<int>("PrimaryKey") == 1, p => p["fk_Contact"] = 3);
            var machine = welrarixapp::WelraRix.App.App.Session.SettingsMachine;
            // The machine settings belong to the shared session, so the till name is kept here and
            // put back in the finally block even if the form fails.
            string tillName = machine.TillName;
            machine.TillName = "TILL1";
            object chosen = null;
            List<string> services = null;
            try
            {
                // The form is read only once ServicesCheckList has a DataSource, meaning the
                // services for the chosen operator have loaded.
                UiQueue.Show(() => new ServiceAvailForm(), form => GateUi.Field<CheckedListBoxControl>(form, "ServicesCheckList").DataSource != null, form =>
                {
                    chosen = GateUi.Field<DropListEx>(form, "drpLstOperator").EditValue;
                    services = ((IEnumerable<Service>)GateUi.Field<CheckedListBoxControl>(form, "ServicesCheckList").DataSource).Select(p => p.Code).ToList();
                });
            }
            finally
            {
                machine.TillName = tillName;
            }

            // EditValue is an object, so the comparison with 3 is on the boxed value.
            Assert.Equal(3, chosen);
            // RAFT is active but belongs to contact 4, so it stays off the list.
            Assert.Equal(new[] { "JET" }, services);
        }

        /// <summary>
        /// A run's Time cell whose editor is shut with Escape shows the run's time again, not the
        /// date and time the editor showed: the key goes the way Mono sends a key to the cell's editor.
        /// </summary>
        [Fact]
        public void TimeCell_EditorShutWithEscape_ShowsTheTimeAgain()
        {
            Server.Store["operators"].Add(JObject.Parse("{ Fk_Contact: 3, Code: 'OPJET', Name: 'Jet boats', Active: true }"));
            // The only run is today at 09:00, the day the form opens on.
            Api.Put_ServiceAvail(new List<ServiceAvail> { new ServiceAvail { Fk_Service = 7, ServiceDateTime = DateTime.Today.AddHours(9), MaxPlaces = 12, OnlinePolicyE = 10 } }).GetAwaiter().GetResult();
            string shown = null;
            // The test waits until the grid's hosted DataGridView shows that one row, then drives
            // the DataGridView directly.
            UiQueue.Show(() => new ServiceAvailForm(), form => GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "grid").Controls.OfType<DataGridView>().Single().RowCount == 1, form =>
            {
                var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "grid").Controls.OfType<DataGridView>().Single();
                // Picks row 0's cell in the column headed Time.
                grid.CurrentCell = grid[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Time").Index, 0];
                // BeginEdit(true) opens the cell's editor with its text selected.
                grid.BeginEdit(true);
                GateUi.PressKey(grid.EditingControl, Keys.Escape);
                shown = Convert.ToString(grid.CurrentCell.FormattedValue);
            });

            // The cell must show only the time, "09:00", and not a whole date and time.
            Assert.Equal("09:00", shown);
        }

        /// <summary>The screen's day lists that day's runs only: the next day's run is not among them.</summary>
        [Fact]
        public void DayView_ListsTheRunsOfItsDayOnly()
        {
            Server.Store["operators"].Add(JObject.Parse("{ Fk_Contact: 3, Code: 'OPJET', Name: 'Jet boats', Active: true }"));
            Api.Put_ServiceAvail(new List<ServiceAvail>
            {
                new ServiceAvail { Fk_Service = 7, ServiceDateTime = DateTime.Today.AddHours(9), MaxPlaces = 12, OnlinePolicyE = 10 },
                new ServiceAvail { Fk_Service = 7, ServiceDateTime = DateTime.Today.AddDays(1).AddHours(9), MaxPlaces = 12, OnlinePolicyE = 10 },
            }).GetAwaiter().GetResult();
            List<DateTime> shown = null;
            // The form is read once its binding source holds a List<ServiceAvail>, meaning the
            // day's runs have loaded.
            UiQueue.Show(() => new ServiceAvailForm(), form => GateUi.Field<BindingSource>(form, "bsServiceAvail").DataSource is List<ServiceAvail>,
                form => shown = ((List<ServiceAvail>)GateUi.Field<BindingSource>(form, "bsServiceAvail").DataSource).Select(p => p.ServiceDateTime).ToList());

            // Of today's 09:00 run and tomorrow's 09:00 run, only today's is listed.
            Assert.Equal(new[] { DateTime.Today.AddHours(9) }, shown);
        }

        [Fact]
        public void Manifest_ListsTheActiveBookingsOfTheChosenRuns()
        {
            // The run keys are passed as a string; "1" names run 1.
            var manifest = Api.Get_Bookings("1").GetAwaiter().GetResult();
            // Ana (JET-0900) and Ben (JETL-0900) share run 1; Cal's cancelled booking is left off.
            Assert.Equal(new[] { "Ana Rua", "Ben Tui" }, manifest.Select(p => p.BookName).OrderBy(p => p).ToArray());
            // Both lists are sorted first, so the order in which the manifest returns its rows
            // does not matter.
            Assert.Equal(new[] { 70, 71 }, manifest.Select(p => p.Fk_Product).OrderBy(p => p).ToArray());
        }

        /// <summary>
        /// The Manifests screen names each booking by its number, so a booking of no customer is
        /// told apart from the others on its run.
        /// </summary>
        [Fact]
        public void ManifestScreen_ShowsEachBookingsNumber_AlsoForABookingOfNoCustomer()
        {
            // Booking 505 has no customer fields. Its ProductDateTime is 09:00 on Server.Day,
            // matching JET-0900, and the doubled braces are literal braces inside the interpolated
            // string.
            Server.Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 505, DepartureCode: 'JET-0900', ProdCode: 'JET1', ProductName: 'Jet boat 09:00', ProductTypeE: 10, ProductDateTime: '{Server.Day:yyyy-MM-dd}T09:00:00', OperatorID: 3, SaleTypeE: 40, BookStatusE: 10, Places: 1 }}"));
            string[] shown = null;
            // The report form opens on run key 1 as an Operational report, and is read once its
            // list holds three bookings.
            UiQueue.Show(() => new ServiceAvailReportForm(new List<int> { 1 }, false, welrarixapp::WelraRix.Server.Database.SysReport.eReportType.Operational, "Operational manifests"),
                form => GateUi.Field<ListView>(form, "lstBookings").Items.Count == 3,
                form => shown = GateUi.Field<ListView>(form, "lstBookings").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).OrderBy(t => t).ToArray());

            // The third column reads number then name, so booking 505, with no name, shows its
            // number alone; the texts are sorted before they are compared.
            Assert.Equal(new[] { "501 Ana Rua", "502 Ben Tui", "505" }, shown);
        }

        [Fact]
        public void DayTemplate_FillsADayOnce()
        {
            // Template 20 is the only template seeded for contact 3.
            var template = Api.Get_Templates(3).GetAwaiter().GetResult().Single();
            // A row added in template mode takes the template's date and key.
            Api.Put_ServiceAvail(new List<ServiceAvail>
            {
                new ServiceAvail { Fk_Service = 7, Fk_ServiceTemplate = template.Fk_ServiceTemplate, ServiceDateTime = template.ServiceDate.AddHours(9), MaxPlaces = 10 },
                new ServiceAvail { Fk_Service = 7, Fk_ServiceTemplate = template.Fk_ServiceTemplate, ServiceDateTime = template.ServiceDate.AddHours(14), MaxPlaces = 10 },
            }).GetAwaiter().GetResult();
            // Both rows saved with the template's key are read back as that template's rows.
            Assert.Equal(2, Api.Get_ServiceTemplate(template.Fk_ServiceTemplate, "").GetAwaiter().GetResult().Count);

            var day = Server.Day.AddDays(3);
            // The template is applied twice to the same day, yet the day ends up with two runs,
            // not four.
            Api.Put_ApplyTemplate(template.Fk_ServiceTemplate, day).GetAwaiter().GetResult();
            Api.Put_ApplyTemplate(template.Fk_ServiceTemplate, day).GetAwaiter().GetResult();

            // The runs are expected in time order, at 09:00 and 14:00, copied from the template's
            // hours onto the new day.
            Assert.Equal(new[] { day.AddHours(9), day.AddHours(14) }, Day(day).Select(p => p.ServiceDateTime).ToArray());
        }

        [Fact]
        public void ShippedDayTemplate_AppliedToADay_OffersItsProductsDepartures()
        {
            // Loads the data files copied beside the test binaries into the store collections of
            // the same names.
            foreach (var name in new[] { "services", "serviceTemplates", "serviceAvail" })
            {
                // OfType<JObject> keeps only the objects in each file's array.
                foreach (var item in JArray.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name + ".json"))).OfType<JObject>())
                {
                    Server.Store[name].Add(item);
                }
            }
            var day = Server.Day.AddDays(4);
            // Applies contact 1's single template to a day four days on.
            Api.Put_ApplyTemplate(Api.Get_Templates(1).GetAwaiter().GetResult().Single().Fk_ServiceTemplate, day).GetAwaiter().GetResult();

            // The boat trip and the transport products ride the boat service: a departure of each on each of the day's runs.
            var departures = new BookingController().GetAvailability(day, 1, null, null, null, true);
            // Each departure code is parsed for its product code; 2 products × 2 runs give 4
            // departures, and sorting takes away any dependence on their order.
            Assert.Equal(new[] { "09:00 BOAT1", "09:00 TRANSPORT", "13:00 BOAT1", "13:00 TRANSPORT" }, departures.Select(p => $"{p.ProductDateTime:HH:mm} {new DepartureKeyHelper(p.DepartureCode).ProdCode}").OrderBy(p => p).ToArray());
            // Every departure offers the 12 places of the run it rides.
            Assert.All(departures, p => Assert.Equal(12, p.AvailPlaces));
        }
    }
}
