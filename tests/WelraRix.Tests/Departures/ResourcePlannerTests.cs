/*
 * Tests two planner forms against a departures server. The ResourcePlannerForm tests seed operator
 * 3 with a run, a departure and bookings, then read the TreeUnSet and TreeAllocated trees by node
 * display text. The ResourcePlanner2 tests seed check-in queues and booked persons, then read the
 * form's binding sources and its Aircraft. ResourceLoadsSaveTests adds an aircraft queue in Seed,
 * saves through the form's handlers, then checks either the store or a second form opened
 * afterwards. One test converts an imperial aircraft setup without any UI.
 */
extern alias welrarixapp;
using System;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Newtonsoft.Json.Linq;
using welrarixapp::WelraRix.App.Data.Operations;
using welrarixapp::WelraRix.App.Forms.Operations;
using WelraRix.Tests.GateController;
using Xunit;

namespace WelraRix.Tests.Departures
{
    /// <summary>
    /// The resource planner opened on today for the first operator: the day's booked services not
    /// on a resource wait in the left tree, each resource run lists the bookings loaded on it.
    /// </summary>
    [Collection("ClientSession")]
    public class ResourcePlannerTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own server, so rows added to the store do not carry over.
        /// </summary>
        private readonly DeparturesServer Server = new DeparturesServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>
        /// Find searches child controls at every depth. Single throws on zero or several matches,
        /// and the cast throws if the control is not a TreeList.
        /// </summary>
        private static TreeList Tree(Form form, string name)
        {
            return (TreeList)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void Planner_ShowsUnloadedBookingsAndTheLoadsOfEachResource()
        {
            // All seeded rows share this sortable 09:00-today timestamp, so they line up on one
            // run.
            string t = DateTime.Today.AddHours(9).ToString("s");
            Server.Store["operators"].Add(JObject.Parse("{ Fk_Contact: 3, Code: 'OPJET', Name: 'Jet boats', Active: true }"));
            // Resource run 40 belongs to operator 3; booking 512 below is loaded on it.
            Server.Store["resourceAvail"].Add(JObject.Parse($"{{ Fk_ServiceResAvail: 40, Fk_ServiceResource: 4, MaxSpace: 8, DateTime: '{t}', Manager: 'Kim', ResourceName: 'Boat 1', Fk_Contact: 3 }}"));
            // Today's jet boat run: a booking waiting, one on Boat 1, another operator's.
            Server.Store["serviceAvail"].Add(JObject.Parse($"{{ Pk_ServiceAvail: 3, Fk_Service: 7, ServiceCode: 'JET', ServiceName: 'Jet boat', ServiceDateTime: '{t}', MaxPlaces: 10 }}"));
            Server.Store["departures"].Add(JObject.Parse($"{{ DepartureCode: 'JET-TODAY', Fk_ServiceAvail: 3, Fk_Product: 70, ProductCode: 'JET1', ProductName: 'Jet boat', ProductDateTime: '{t}' }}"));
            // 511 has no resource run, so it waits in TreeUnSet.
            Server.Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 511, DepartureCode: 'JET-TODAY', ProdCode: 'JET1', ProductDateTime: '{t}', OperatorID: 3, BookStatusE: 10, BookingName: 'Ana Rua', Places: 3, Items: [ {{ Code: 'ADULT', Units: 3, PlacesPerUnit: 1 }} ] }}"));
            // 512 carries Fk_ServiceResAvail 40, so it sits under Boat 1.
            Server.Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 512, DepartureCode: 'JET-TODAY', ProdCode: 'JET1', ProductDateTime: '{t}', OperatorID: 3, BookStatusE: 10, BookingName: 'Ben Tui', Places: 2, Fk_ServiceResAvail: 40 }}"));
            // 513 belongs to operator 4, so it appears in neither tree for operator 3.
            Server.Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 513, DepartureCode: 'JET-TODAY', ProdCode: 'JET1', ProductDateTime: '{t}', OperatorID: 4, BookStatusE: 10, BookingName: 'Other operator', Places: 1 }}"));

            string[] unloaded = null;
            string[] boat = null;
            // The form is ready once TreeAllocated has a node, meaning the load has come back.
            UiQueue.Show(() => new ResourcePlannerForm(), form => Tree(form, "TreeAllocated").Nodes.Count > 0, form =>
            {
                // time > service > booking
                unloaded = Tree(form, "TreeUnSet").Nodes[0].Nodes[0].Nodes.Select(p => p.GetDisplayText(0)).ToArray();
                // The run node's own caption comes first, followed by the captions of the bookings
                // under it.
                var run = Tree(form, "TreeAllocated").Nodes[0];
                boat = new[] { run.GetDisplayText(0) }.Concat(run.Nodes.Select(p => p.GetDisplayText(0))).ToArray();
            });

            // The booking caption is "#" plus the id, three spaces, and the booking name.
            Assert.Equal(new[] { "#511   Ana Rua" }, unloaded);
            // The run caption is the resource name, two spaces, the time, then " - " and the
            // manager.
            Assert.Equal(new[] { "Boat 1  09:00 - Kim", "#512   Ben Tui" }, boat);
        }

        /// <summary>Option grouping ticked and Refresh: a booking whose options have no grouping code keeps its caption.</summary>
        [Fact]
        public void OptionGrouping_WithNoGroupingCode_KeepsTheBookingsCaption()
        {
            string t = DateTime.Today.AddHours(9).ToString("s");
            Server.Store["operators"].Add(JObject.Parse("{ Fk_Contact: 3, Code: 'OPJET', Name: 'Jet boats', Active: true }"));
            Server.Store["serviceAvail"].Add(JObject.Parse($"{{ Pk_ServiceAvail: 3, Fk_Service: 7, ServiceCode: 'JET', ServiceName: 'Jet boat', ServiceDateTime: '{t}', MaxPlaces: 10 }}"));
            Server.Store["departures"].Add(JObject.Parse($"{{ DepartureCode: 'JET-TODAY', Fk_ServiceAvail: 3, Fk_Product: 70, ProductCode: 'JET1', ProductName: 'Jet boat', ProductDateTime: '{t}' }}"));
            Server.Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 511, DepartureCode: 'JET-TODAY', ProdCode: 'JET1', ProductDateTime: '{t}', OperatorID: 3, BookStatusE: 10, BookingName: 'Ana Rua', Places: 3, Items: [ {{ Code: 'ADULT', Units: 3, PlacesPerUnit: 1 }} ] }}"));

            string caption = null;
            UiQueue.Run(context =>
            {
                using (var form = new ResourcePlannerForm())
                {
                    form.Show();
                    // Four columns is the ungrouped layout; waiting for it means the first load
                    // has finished before grouping is ticked.
                    GateUi.PumpUntil(() => context.RunPosted() && Tree(form, "TreeUnSet").Columns.Count == 4);
                    GateUi.Field<DevExpress.XtraEditors.CheckEdit>(form, "ChkUseOptionGrouping").Checked = true;
                    GateUi.Field<Button>(form, "BtnRefresh").PerformClick();
                    // With grouping on, no option has a column.
                    GateUi.PumpUntil(() => context.RunPosted() && Tree(form, "TreeUnSet").Columns.Count == 3 && Tree(form, "TreeUnSet").Nodes.Count > 0);
                    // This follows the same time > service > booking path as the first test.
                    caption = Tree(form, "TreeUnSet").Nodes[0].Nodes[0].Nodes[0].GetDisplayText(0);
                }
            });

            Assert.Equal("#511   Ana Rua", caption);
        }

        [Fact]
        public void AResourceAdded_ShowsInTheResourceTree_WithoutARefresh()
        {
            Server.Store["operators"].Add(JObject.Parse("{ Fk_Contact: 3, Code: 'OPJET', Name: 'Jet boats', Active: true }"));
            // A resource with no run yet, so the allocated tree starts empty.
            Server.Store["serviceResources"].Add(JObject.Parse("{ Fk_ServiceResource: 4, ResourceName: 'Boat 1', Group: 'Boats' }"));

            string[] runs = null;
            UiQueue.Run(context =>
            {
                using (var form = new ResourcePlannerForm())
                {
                    form.Show();
                    // There are no nodes to wait for yet, so the wait is for the tree's columns,
                    // which show that the form has prepared.
                    GateUi.PumpUntil(() => context.RunPosted() && Tree(form, "TreeAllocated").Columns.Count > 0);
                    // Add resource: Boat 1 picked, its time and places as the popup offers them, OK.
                    GateUi.WhenShown<popServiceResAvail>(pop =>
                    {
                        // Resource 4 is Boat 1; the other popup fields keep what the popup offers.
                        GateUi.Field<DevExpress.XtraEditors.LookUpEdit>(pop, "dlbResource").EditValue = 4;
                        pop.AcceptButton.PerformClick();
                    });
                    // The popup is modal, so its handler has to be registered before the click
                    // that opens it.
                    GateUi.Field<Button>(form, "BtnAddResource").PerformClick();
                    GateUi.PumpUntil(() => context.RunPosted() && Tree(form, "TreeAllocated").Nodes.Count > 0);
                    runs = Tree(form, "TreeAllocated").Nodes.Select(p => p.GetDisplayText(0)).ToArray();
                }
            });

            // The run shows 00:00 and an empty manager, since the popup's time and manager were
            // left untouched.
            Assert.Equal(new[] { "Boat 1  00:00 - " }, runs);
        }

        /// <summary>Show allocated ticked on a planner with no operator to load leaves it empty.</summary>
        [Fact]
        public void ShowAllocated_WithNoOperator_LeavesThePlannerEmpty()
        {
            // Nothing appears in the trees, so the check waits for NxForm's private
            // _PrepareFormTask. GetField is called on typeof(NxForm) because reflection on the
            // derived type does not return a base class's private fields.
            UiQueue.Show(() => new ResourcePlannerForm(), form => ((System.Threading.Tasks.Task)typeof(welrarixapp::WelraRix.App.Forms.Shell.NxForm).GetField("_PrepareFormTask", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).IsCompleted, form =>
            {
                GateUi.Field<DevExpress.XtraEditors.CheckEdit>(form, "ChkShowAllocated").Checked = true;
                // The assert runs inside the action, while the form is still open.
                Assert.Empty(Tree(form, "TreeUnSet").Nodes);
            });
        }

        [Fact]
        public void ResourceLoads_ADepartureAddedForAnAircraftWithNoPilotYet_OpensOnTheAircraftPanel()
        {
            // The day's check-in queue, on the shipped aircraft: the planner has had its reply once it lists it.
            Server.Store["serviceResAvail"].Add(JObject.Parse($"{{ ServiceResAvailID: 60, ServiceResourceID: 2, StartDateTime: '{DateTime.Today:s}', CheckinNum: 1 }}"));

            Aircraft shown = null;
            // ResourcePlanner2 is ready once the queue seeded on resource 2 is in
            // bsServiceResAvail.
            UiQueue.Show(() => new ResourcePlanner2(), form => GateUi.Field<BindingSource>(form, "bsServiceResAvail").Count > 0, form =>
            {
                // Add departure: Aircraft 1 picked, its pilot left to be given later.
                GateUi.WhenShown<popAddResource>(pop =>
                {
                    GateUi.Field<welrarixapp::WelraRix.App.UiControls.DropListEx>(pop, "dlbResource").EditValue = 2;
                    // Setting DialogResult closes the modal popup as if OK had been pressed.
                    pop.DialogResult = DialogResult.OK;
                });
                form.GetType().GetMethod("btnSetPlane_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                // _AirCraft is the aircraft panel's private model, read after the handler returns.
                shown = GateUi.Field<Aircraft>(form, "_AirCraft");
            });

            Assert.Equal(2, shown.ServiceResAvail.Pk_ServiceResource);
            // The added departure has key -1, not one from the store, and resource 2.
            Assert.Equal(-1, shown.ServiceResAvail.Pk_ServiceResAvail);
        }

        /// <summary>An aircraft set up in pounds and inches is weighed and balanced in kg and metres.</summary>
        [Fact]
        public void ResourceLoads_AnAircraftSetUpInImperialUnitsIsConvertedToMetric()
        {
            var aircraft = new Aircraft();
            // Initialise is private. Its setup string is comma-separated Key=Value pairs, and
            // Unit=imperial marks pounds and inches.
            typeof(Aircraft).GetMethod("Initialise", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(aircraft, new object[] { "Unit=imperial,Weight=4410,COG=138.6,MaxWeight=6614,MinFuel=441,MinCOG=92.7,MaxCOG=206.1,FuelCOG=137.8,Z0=55.1", DateTime.Today });

            // 4410 lb × 0.4536 ≈ 2000 kg.
            Assert.Equal(2000, aircraft.PlaneWeight);
            // 138.6 in × 0.0254 = 3.52 m, compared to 2 decimal places.
            Assert.Equal(3.52, GateUi.Field<double>(aircraft, "Plane_COG"), 2);
            // There is one zone, from Z0; 55.1 in × 0.0254 ≈ 1.40 m.
            Assert.Equal(1.4, aircraft.Zones.Single().ArmLength, 2);
        }

        [Fact]
        public void ResourceLoads_OfADepartedAircraftAreExported_AndNotTheDaysBoatQueue()
        {
            // Today's flight on the shipped aircraft (its setup in the resource's notes), already
            // left, with one passenger and her staff member loaded in zone 1; the day's check-in
            // queue on Boat 1 is no aircraft.
            string t = DateTime.Today.ToString("s");
            // Queue 50 is on resource 1, which the form must leave out of the departures.
            Server.Store["serviceResAvail"].Add(JObject.Parse($"{{ ServiceResAvailID: 50, ServiceResourceID: 1, StartDateTime: '{t}', CheckinNum: 2 }}"));
            // Queue 60 on resource 2 carries a pilot with a weight and a fuel setup.
            Server.Store["serviceResAvail"].Add(JObject.Parse($"{{ ServiceResAvailID: 60, ServiceResourceID: 2, ResourceManager: 'Pilot 1, 80kg', ResourceConfig: 'Fuel=300', StartDateTime: '{t}', CheckinNum: 1 }}"));
            Server.Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 601, ProdCode: 'FLY', ProductName: 'Scenic flight', ProductDateTime: '{t}', BookStatusE: 10, FirstName: 'Kim', LastName: 'Ora', Places: 2 }}"));
            // 9101 is loaded on queue 60 with reference 1-1; 9102's ServiceResAvailID of 0 leaves
            // her unloaded.
            Server.Store["bookPersons"].Add(JObject.Parse("{ TourBookPersonID: 9101, TourBookID: 601, PersonName: 'Kim Ora', OptionCode: 'FLY', ServiceResAvailID: 60, Note: '75kg, Z#1', BookPersonRef: '1-1', ResManager: 'Tia, 70kg' }"));
            Server.Store["bookPersons"].Add(JObject.Parse("{ TourBookPersonID: 9102, TourBookID: 601, PersonName: 'Tui Ora', OptionCode: 'FLY', ServiceResAvailID: 0 }"));
            // A GUID in the name keeps runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "loads-" + Guid.NewGuid().ToString("N") + ".csv");

            string[] unloaded = null;
            int[] departures = null;
            UiQueue.Show(() => new ResourcePlanner2(), form => GateUi.Field<BindingSource>(form, "bsUnAllocated").Count > 0, form =>
            {
                departures = GateUi.Field<BindingSource>(form, "bsServiceResAvail").Cast<ServiceResAvail>().Select(p => p.Pk_ServiceResAvail).ToArray();
                unloaded = GateUi.Field<BindingSource>(form, "bsUnAllocated").Cast<BookPersonObj>().Select(p => p.PersonName).ToArray();
                // DoExport is private and writes the CSV to the given path. The file is read after
                // the form closes.
                form.GetType().GetMethod("DoExport", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file });
            });

            Assert.Equal(new[] { 60 }, departures);
            Assert.Equal(new[] { "Tui Ora" }, unloaded);
            var lines = File.ReadAllLines(file);
            File.Delete(file);
            // Only the loaded person is exported, and her ResManager 'Tia, 70kg' is written as
            // 'Tia' without the weight.
            Assert.Equal(new[] { "Reference,ResManager,ItemCode", "1-1,Tia,FLY" }, lines);
        }
    }

    /// <summary>
    /// The resource loads saved by the seeded admin: the planner saves only for a user whose
    /// e-mail address names edit-manifest, as the shipped admin's does.
    /// </summary>
    [Collection("ClientSession")]
    public class ResourceLoadsSaveTests : IDisposable
    {
        /// <summary>
        /// The server subclass seeds the aircraft queue in Seed, so every test in this class starts
        /// with it.
        /// </summary>
        private readonly ManifestServer Server = new ManifestServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>
        /// Seed calls base first and then adds to the store it has filled.
        /// </summary>
        private class ManifestServer : DeparturesServer
        {
            /// <summary>Also today's check-in queue on the shipped aircraft, one passenger on it in zone 1.</summary>
            protected override void Seed()
            {
                base.Seed();
                string t = DateTime.Today.ToString("s");
                // Queue 60 has no ResourceConfig, so the save tests start with an empty setup.
                Store["serviceResAvail"].Add(JObject.Parse($"{{ ServiceResAvailID: 60, ServiceResourceID: 2, ResourceManager: 'Pilot 1, 80kg', StartDateTime: '{t}', CheckinNum: 1 }}"));
                Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 601, ProdCode: 'FLY', ProductName: 'Scenic flight', ProductDateTime: '{t}', BookStatusE: 10, Places: 1 }}"));
                Store["bookPersons"].Add(JObject.Parse("{ TourBookPersonID: 9101, TourBookID: 601, PersonName: 'Kim Ora', OptionCode: 'FLY', ServiceResAvailID: 60, Note: '75kg, Z#1' }"));
            }
        }

        [Fact]
        public void ResourceLoads_AStaffMemberPutOnAPassengerAndSaved_IsOnHerSeatWhenTheLoadsOpenAgain()
        {
            // The seat is the single zone item that holds a booked person; Single fails if there
            // is none or more than one.
            Func<ResourcePlanner2, ZoneItem> seat = form => GateUi.Field<BindingSource>(form, "bsAircraft").Cast<ZoneItem>().Single(p => p.BookPersonObj != null);
            string refused = null;
            UiQueue.Show(() => new ResourcePlanner2(), form => GateUi.Field<BindingSource>(form, "bsAircraft").Count > 0, form =>
            {
                // Pilot 1 dropped from the staff list on her seat (as grid_DragDrop does), then Save;
                // a refusal's message box is closed and kept.
                seat(form).SetService(GateUi.Field<BindingSource>(form, "bsServiceResource").Cast<welrarixapp::WelraRix.Server.Database.ServiceResource>().Single(p => p.ResName == "Pilot 1"));
                // Only modal forms are caught. The refusal's title is kept, so Assert.Null fails
                // if the save was refused.
                GateUi.WhenShown<Form>(box => { refused = box.Text; box.Close(); }, box => box.Modal);
                form.GetType().GetMethod("btnSaveAircraftConfig_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            });

            string staff = null;
            double weight = 0;
            // A second form loads from the store again, so the staff member shows only if the save
            // reached the server.
            UiQueue.Show(() => new ResourcePlanner2(), form => GateUi.Field<BindingSource>(form, "bsAircraft").Count > 0, form =>
            {
                staff = seat(form).ResourceName;
                weight = seat(form).JumpMasterWeight;
            });
            Assert.Null(refused);
            Assert.Equal("Pilot 1", staff);
            // 80 comes from the weight in the pilot entry 'Pilot 1, 80kg'.
            Assert.Equal(80, weight);
        }

        [Fact]
        public void ResourceLoads_ADepartureAddedAndSaved_IsStored()
        {
            UiQueue.Show(() => new ResourcePlanner2(), form => GateUi.Field<BindingSource>(form, "bsAircraft").Count > 0, form =>
            {
                // Add departure: Aircraft 1 picked, then Save.
                GateUi.WhenShown<popAddResource>(pop =>
                {
                    GateUi.Field<welrarixapp::WelraRix.App.UiControls.DropListEx>(pop, "dlbResource").EditValue = 2;
                    pop.DialogResult = DialogResult.OK;
                });
                // The departure is added and then saved in the same form, so the save covers the
                // new aircraft.
                form.GetType().GetMethod("btnSetPlane_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                form.GetType().GetMethod("btnSaveAircraftConfig_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            });

            // Exactly 2 rows for resource 2: the seeded queue 60 and the departure just saved.
            Assert.Equal(2, Server.Store["serviceResAvail"].All().Count(p => (int)p["ServiceResourceID"] == 2));
        }

        [Fact]
        public void ResourceLoads_ADepartureSaved_KeepsItsCheckinQueuesNumberAndStatus()
        {
            // The queue was marked Manifested at check-in; the loads give its aircraft fuel and save.
            Server.Store["serviceResAvail"].Update(p => true, p => p["DeliveryStatus"] = 5);
            UiQueue.Show(() => new ResourcePlanner2(), form => GateUi.Field<BindingSource>(form, "bsAircraft").Count > 0, form =>
            {
                // A fuel weight of 300 is saved as the setup string "Fuel=300".
                GateUi.Field<Aircraft>(form, "_AirCraft").Fuel_Weight = 300;
                form.GetType().GetMethod("btnSaveAircraftConfig_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            });

            // Single also checks that saving updated the queue rather than adding a row.
            var queue = Server.Store["serviceResAvail"].All().Single();
            Assert.Equal("Fuel=300", (string)queue["ResourceConfig"]);
            // CheckinNum and DeliveryStatus keep their seeded values through the save.
            Assert.Equal(1, (int)queue["CheckinNum"]);
            Assert.Equal(5, (int)queue["DeliveryStatus"]);

            // Saved with no co-pilot, the aircraft opens again with none: the pilot and Kim are its Pax.
            string pax = null;
            string coPilot = null;
            UiQueue.Show(() => new ResourcePlanner2(), form => GateUi.Field<BindingSource>(form, "bsAircraft").Count > 0, form =>
            {
                var aircraft = GateUi.Field<Aircraft>(form, "_AirCraft");
                coPilot = aircraft.ServiceResAvail.CoPilot;
                pax = aircraft.CalculateSafetyChecks().Check_Pax;
            });
            // With no co-pilot, CoPilot reads back as an empty string, not null.
            Assert.Equal("", coPilot);
            // The pax check starts with "OK 2 ": the pilot and Kim.
            Assert.StartsWith("OK 2 ", pax);
        }
    }
}
