extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WelraRix.Tests.GateController;
using welrarixapp::WelraRix.App.Forms.Itinerary;
using Xunit;
using Booking = welrarixapp::WelraRix.Server.Database.BusinessObjects.BookingBO.Booking;
using PackageInstance = welrarixapp::WelraRix.Server.Database.BusinessObjects.BookingBO.PackageInstance;
using PosStatus = welrarixapp::WelraRix.Server.Database.PosTransaction.eStatus;
using PosItems = welrarixapp::WelraRix.App.Forms.Pos.PosForm.Poke_Items;
using PosForm = welrarixapp::WelraRix.App.Forms.Pos.PosForm;
using PosTransactionObj = welrarixapp::WelraRix.App.Data.POS.PosTransactionObj;
using App = welrarixapp::WelraRix.App.App;
using WelraRix.DTO.Application;
using WelraRix.DTO.System;
using WelraRix.Tests.Departures;
using static WelraRix.Tests.Itinerary.ItineraryServer;

namespace WelraRix.Tests.Itinerary
{
    /// <summary>
    /// The Itinerary screen: a customer's itinerary built from a departure and a package, with a
    /// day note, and what it sends to the till; the bookings other screens hand it.
    /// </summary>
    [Collection("ClientSession")]
    public class ItineraryTests : IDisposable
    {
        /// <summary>
        /// A new server for each test, built with the test class and ended in Dispose. The
        /// ClientSession collection keeps these tests from running alongside others in that
        /// collection.
        /// </summary>
        private readonly ItineraryServer Server = new ItineraryServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>
        /// Reads the itinerary tree's bound list directly. The cast throws if the tree is bound to
        /// anything other than a List&lt;ItineraryTreeNode&gt;.
        /// </summary>
        private static List<ItineraryTreeNode> Tree(ItineraryForm form)
        {
            return (List<ItineraryTreeNode>)Field<DevExpress.XtraTreeList.TreeList>(form, "TreeItinerary").DataSource;
        }

        /// <summary>The Departures screen's booking of the jet boat run (Server.JetKey), with its first option's units.</summary>
        private async Task BookJet(ItineraryForm form, int units)
        {
            // The sender is null, as the tests use throughout. Row 0 of the booking tree is ADULT,
            // because it has the lowest OrderNum, so the units set after the poke are adult units.
            await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = Server.JetKey }, null);
            ((List<BookingTreeNode>)Field<BindingSource>(form, "BsBookTree").DataSource)[0].Units = units;
        }

        /// <summary>A jet boat run at 13:00 beside the 9:00 one: its departure key.</summary>
        private string AddJetRunAt13()
        {
            // A second run, serviceAvail 2, of the same service 7 with its own ten places. Places
            // booked on it come out of a pool separate from run 1's.
            Server.Store["serviceAvail"].Add(JObject.Parse($"{{ Pk_ServiceAvail: 2, Fk_Service: 7, ServiceCode: 'JET', ServiceName: 'Jet boat', ServiceDateTime: '{Server.Day:yyyy-MM-dd}T13:00:00', MaxPlaces: 10 }}"));
            // Built the same way as JetKey, but with 13 hours, so the time part is T1300.
            string key13 = "departure." + Server.Day.AddHours(13).ToString("yyyyMMddTHHmm") + ".JET1";
            Server.Store["departures"].Add(JObject.Parse($"{{ DepartureCode: '{key13}', Fk_ServiceAvail: 2, Fk_Product: 70, ProductCode: 'JET1', ProductName: 'Jet boat ride', ProductTypeE: 10, ProductDateTime: '{Server.Day:yyyy-MM-dd}T13:00:00' }}"));
            return key13;
        }

        /// <summary>The jet boat booked for two and saved, then its Edit > Reschedule: the booking's number.</summary>
        private async Task<int> BookJetAndReschedule(ItineraryForm form)
        {
            await BookJet(form, 2);
            // SaveBooking returns null on success and a refusal message otherwise, so Assert.Null
            // also shows the message when the save fails.
            Assert.Null(await Call<string>(form, "SaveBooking"));
            int number = ((Booking)Field<BindingSource>(form, "BsBooking").DataSource).Fk_TourBooking;
            // The menu handler is called with a menu item whose Tag holds the ReSchedule value
            // cast to int, standing in for a click on Edit > Reschedule.
            typeof(ItineraryForm).GetMethod("BookingEditMenu_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { new DevExpress.Utils.Menu.DXMenuItem { Tag = (int)ItineraryForm.eBookingEditMenu.ReSchedule }, EventArgs.Empty });
            return number;
        }

        /// <summary>
        /// Polls up to 500 times at 20 ms, about 10 s, and returns quietly if the condition never
        /// holds. The asserts that follow must catch a wait that ran out.
        /// </summary>
        private static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
                await Task.Delay(20);
        }

        [Fact]
        public void ACustomersItinerary_OfABookingAPackageAndADayNote_GoesToTheTill()
        {
            // These are filled inside the screen run and checked after it ends, once the form is
            // disposed.
            PosItems till = null;
            List<ItineraryTreeNode> tree = null, notes = null;
            OnScreen(async form =>
            {
                // The People screen's "New itinerary", then the Departures screen's booking.
                await form.PokeAsync(null, new ItineraryForm.Poke_Person { Fk_Person = 41, FirstName = "Aroha", LastName = "Ngata" }, null);
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = Server.JetKey }, null);
                var rows = (List<BookingTreeNode>)Field<BindingSource>(form, "BsBookTree").DataSource;
                // The options come in OrderNum order, and their prices come from the seeded
                // season: 99 for ADULT and 59 for CHILD.
                Assert.Equal(new[] { "ADULT", "CHILD" }, rows.Select(p => p.Code));
                Assert.Equal(new decimal?[] { 99m, 59m }, rows.Select(p => p.Price));
                rows[0].Units = 2;
                rows[1].Units = 1;
                Assert.Null(await Call<string>(form, "SaveBooking"));
                // The booking takes the name of the person poked in first.
                Assert.Equal("Aroha Ngata", ((Booking)Field<BindingSource>(form, "BsBooking").DataSource).BookName);
                // Saved again, the booking keeps its two lines, not four.
                Assert.Null(await Call<string>(form, "SaveBooking"));
                // The store keeps one tourBookings row, and its Items array must still hold the
                // two lines after the second save.
                Assert.Equal(2, ((JArray)Server.Store["tourBookings"].All().Single()["Items"]).Count);

                // A package departure: its template, two adults by default, then saved.
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = Server.PackageKey }, null);
                var package = (PackageInstance)Field<BindingSource>(form, "BsPackage").DataSource;
                // The package template's component names, in their order. The ride comes first,
                // which the till line later depends on.
                Assert.Equal(new[] { "Jet boat ride", "Souvenir T-shirt" }, package.Components.Select(p => p.Name));
                // Two units, from the package's default of two adults.
                Assert.Equal(2, package.Options.Single().Units);
                Assert.Null(await Call<string>(form, "SavePackage"));
                // Saved again, the package is updated, not made twice.
                Assert.Null(await Call<string>(form, "SavePackage"));
                tree = Tree(form);

                // The day note, through its button and popup.
                GateUi.WhenShown<welrarixapp::WelraRix.App.Forms.Service.popDayNote>(pop =>
                {
                    pop.Controls.Find("txtNote", true).Single().Text = "Jet boats leave from the north wharf";
                    GateUi.Click(pop, "OK");
                });
                // The popup watcher is set up before the click, so its timer is already running
                // when the button shows the popup.
                Field<DevExpress.XtraEditors.SimpleButton>(form, "BtnAddDayNote").PerformClick();
                // The note reaches BsDayNotes only after the popup closes, so the list is polled,
                // not read straight away.
                await Until(() => ((List<ItineraryTreeNode>)Field<BindingSource>(form, "BsDayNotes").DataSource).Count > 0);
                notes = (List<ItineraryTreeNode>)Field<BindingSource>(form, "BsDayNotes").DataSource;

                // Asks the form for the till's items directly, rather than through the To POS
                // button.
                till = await Call<PosItems>(form, "PosItems", false, null);
            });

            // The booking (2 x 99 + 59) and the package (2 x (89 + 25)) under tomorrow's date.
            var booking = tree.Single(p => p.Fk_TourBooking > 0);
            // 2 × 99 + 1 × 59 = 257 for the booking's two adults and one child.
            Assert.Equal(257m, booking.ValueInc);
            // Places: 2 adults plus 1 child makes 3.
            Assert.Equal(3, booking.PaxUnits);
            Assert.Equal("Aroha Ngata", tree.Single(p => p.NodeType == ItineraryTreeNode.eNodeType.Person).Caption);
            Assert.Equal("Jet and shirt", tree.Single(p => p.NodeType == ItineraryTreeNode.eNodeType.Package).Caption);
            // The booking's 257 plus the package's 2 × (89 + 25) = 228 gives 485. Nodes with no
            // value count as 0.
            Assert.Equal(257m + 228m, tree.Sum(p => p.ValueInc ?? 0));
            Assert.Contains(notes, p => p.Caption.StartsWith("Jet boats leave from the north wharf"));

            // The package goes at the till item of its first component's product, as a booking of the ride.
            Assert.Equal(new[] { 700, 700 }, till.Items.Select(p => p.PluCode));
            var ride = till.Items.Single(p => p.Fk_TourBooking > 0);
            // The booking's line may be split into a unit price and units, so their product is
            // compared with 257.
            Assert.Equal(257m, ride.PriceInc * ride.Units);
            Assert.Equal(booking.Fk_TourBooking, ride.Fk_TourBooking);
            Assert.Equal(Server.Day.AddHours(9), ride.BookingDateTime);
            // The package's line has no tour booking (0) and carries the whole 228.
            Assert.Equal(228m, till.Items.Single(p => p.Fk_TourBooking == 0).PriceInc);

            // The booking is one of the Departures screen's: its search finds it, with its places and balance.
            var found = Assert.Single(new welrarixapp::WelraRix.App.Data.Booking.BookingController().BookingSearch(Server.Day, 1, null, "JET1", 0));
            Assert.Equal(booking.Fk_TourBooking, found.Pk_TourBooking);
            Assert.Equal("Aroha Ngata", found.BookingName);
            // Places and balance are those saved from the Itinerary: 3 places, with 257 still
            // owed.
            Assert.Equal(3, found.Places);
            Assert.Equal(257m, found.BalanceInc);
        }

        [Fact]
        public void ADeparturesBooking_SentForEditing_IsShownOnAnItineraryOfItsOwn_WithItsPlaces()
        {
            // A booking made on the Departures screen, with no itinerary: 3 places at 99 each, 297
            // in all, none of it paid.
            Server.Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 501, DepartureCode: '{Server.JetKey}', ProdCode: 'JET1', ProductName: 'Jet boat ride', ProductDateTime: '{Server.Day:yyyy-MM-dd}T09:00:00', OperatorID: 3, BookStatusE: 10, FirstName: 'Ana', LastName: 'Rua', Places: 3, AmountInc: 297, BalanceInc: 297 }}"));

            Booking booking = null;
            List<ItineraryTreeNode> tree = null;
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_EditBooking { Fk_TourBooking = 501 }, null);
                booking = (Booking)Field<BindingSource>(form, "BsBooking").DataSource;
                tree = Tree(form);
            });

            Assert.Equal("Ana Rua", booking.BookName);
            // The booking's 3 places come back as 3 units of ADULT.
            Assert.Equal(3, booking.Items.Single(p => p.Code == "ADULT").Units);
            // Editing it gives it an itinerary of its own, so its NxID_Itinerary is set.
            Assert.False(string.IsNullOrEmpty(booking.NxID_Itinerary));
            Assert.Equal(297m, tree.Single(p => p.Fk_TourBooking == 501).ValueInc);
        }

        [Fact]
        public void EditingASavedBooking_KeepsItsTimeAndChargedExtras_AndDropsWhatTheDepartureNoLongerSells()
        {
            // 10:30 is not the run's 9:00, so the assertion on ProdDateTime shows that the saved
            // time is kept and not replaced by the departure's.
            string when = Server.Day.ToString("yyyy-MM-dd") + "T10:30:00";
            Server.Store["itineraries"].Add(JObject.Parse("{ Fk_Itinerary: 7, NxID: 'ITN:7', Fk_Person: 41 }"));
            Server.Store["itineraryPersons"].Add(JObject.Parse("{ Fk_ItineraryPerson: 1, Fk_Itinerary: 7, Fk_Person: 41 }"));
            // The live component: one place worth 89, all of it owing.
            Server.Store["itineraryComponents"].Add(JObject.Parse($"{{ Fk_ItineraryComponent: 70, Fk_Itinerary: 7, Fk_TourBooking: 900, DateTime: '{when}', ProdName: 'Jet boat ride', ValueInc: 89, BalanceInc: 89, Pax: 1 }}"));
            // A cancelled component worth 50, which must neither count toward the total nor sit
            // under the itinerary.
            Server.Store["itineraryComponents"].Add(JObject.Parse($"{{ Fk_ItineraryComponent: 71, Fk_Itinerary: 7, Fk_TourBooking: 901, DateTime: '{when}', ProdName: 'Jet boat ride', ValueInc: 50, BalanceInc: 0, Pax: 1, IsCancelled: true }}"));
            // The saved lines: ADULT at 99, PROMO at −10 (not one of the departure's options, but
            // charged), CANCEL with 0 units, and SENIOR, which the season no longer prices.
            Server.Store["tourBookings"].Add(JObject.Parse($@"{{ Pk_TourBooking: 900, Fk_TourBooking: 900, NxID: 'TB:900', NxID_Itinerary: 'ITN:7', DepartureCode: '{Server.JetKey}', ProdDateTime: '{when}', StartDateTime: '{when}', BookStatusE: 10,
                Items: [ {{ Code: 'ADULT', Name: 'ADULT', Units: 1, UnitPriceInc: 99, PlacesPerUnit: 1 }}, {{ Code: 'PROMO', Name: 'Promotion', Units: 1, UnitPriceInc: -10 }},
                         {{ Code: 'CANCEL', Name: 'Cancellation', Units: 0, UnitPriceInc: 20 }}, {{ Code: 'SENIOR', Name: 'SENIOR', Units: 1, UnitPriceInc: 70 }} ] }}"));

            Booking booking = null;
            List<ItineraryTreeNode> tree = null;
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_EditBooking { Fk_TourBooking = 900 }, null);
                // The form may bind the booking after the poke returns, so the test waits up to
                // about 10 s for a Booking.
                await Until(() => Field<BindingSource>(form, "BsBooking").DataSource is Booking);
                booking = (Booking)Field<BindingSource>(form, "BsBooking").DataSource;
                tree = Tree(form);
            });

            Assert.Equal(Server.Day.AddHours(10.5), booking.ProdDateTime);
            // Sorted by code: ADULT and the departure's CHILD are offered, charged PROMO stays,
            // and SENIOR and zero-unit CANCEL are gone.
            Assert.Equal(new[] { "ADULT", "CHILD", "PROMO" }, booking.Items.Select(p => p.Code).OrderBy(p => p));
            Assert.Equal(1, booking.Items.Single(p => p.Code == "ADULT").Units);
            // The cancelled booking is listed apart and is not in the itinerary's value.
            Assert.Equal("X", tree.Single(p => p.Fk_TourBooking == 901).ParentID);
            // Only the live component's 89 counts. Adding the cancelled 50 would give 139.
            Assert.Equal(89m, tree.Sum(p => p.ValueInc ?? 0));
        }

        /// <summary>
        /// Itinerary 7 of person 41 with booking 900 of two adults on the jet boat run at when, at
        /// the unit price given, owing balance.
        /// </summary>
        private void AddItineraryWithABookingOfTwo(string when, decimal unitPrice, decimal balance)
        {
            Server.Store["itineraries"].Add(JObject.Parse("{ Fk_Itinerary: 7, NxID: 'ITN:7', Fk_Person: 41 }"));
            // Formatted with the invariant culture, so decimals are written with a point whatever
            // the test machine's culture, as JSON needs. With unitPrice 120, ValueInc is 2 × 120 =
            // 240.
            Server.Store["itineraryComponents"].Add(JObject.Parse(FormattableString.Invariant($"{{ Fk_ItineraryComponent: 70, Fk_Itinerary: 7, Fk_TourBooking: 900, DateTime: '{when}', ProdName: 'Jet boat ride', ValueInc: {2 * unitPrice}, BalanceInc: {balance}, Pax: 2 }}")));
            Server.Store["tourBookings"].Add(JObject.Parse(FormattableString.Invariant($@"{{ Pk_TourBooking: 900, Fk_TourBooking: 900, NxID: 'TB:900', NxID_Itinerary: 'ITN:7', DepartureCode: '{Server.JetKey}', ProdDateTime: '{when}', StartDateTime: '{when}', BookStatusE: 10,
                Places: 2, AmountInc: {2 * unitPrice}, BalanceInc: {balance}, Items: [ {{ Code: 'ADULT', Name: 'ADULT', Units: 2, UnitPriceInc: {unitPrice}, PlacesPerUnit: 1 }} ] }}")));
        }

        /// <summary>
        /// A booking's Functions > Clear postings: the itinerary shows what the booking owes again.
        /// </summary>
        [Fact]
        public void ClearingABookingsPostings_ShowsWhatItOwesAgain()
        {
            string when = Server.Day.ToString("yyyy-MM-dd") + "T10:30:00";
            // Two adults at 120 each, 240 in all, with a balance of 0, as if fully paid.
            AddItineraryWithABookingOfTwo(when, 120m, 0m);
            // The posting of 240 to the TOURCO account is what leaves the balance at 0. Clearing
            // it must bring the 240 back.
            Server.Store["tourBookAccounts"].Add(JObject.Parse("{ Fk_TourBooking: 900, AccountCode: 'TOURCO', DetailTypeE: 20, Amount: 240 }"));

            decimal? balance = null;
            OnScreen(async form =>
            {
                // The message that tells what was cleared is closed as it shows.
                var timer = new Timer { Interval = 50, Enabled = true };
                // A WinForms timer, so it ticks on this UI thread and closes every open form other
                // than the Itinerary, including the message the clear shows.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(p => p != form).ToList().ForEach(p => p.Close());
                await form.PokeAsync(null, new ItineraryForm.Poke_EditBooking { Fk_TourBooking = 900 }, null);
                await Until(() => Field<BindingSource>(form, "BsBooking").DataSource is Booking);
                // Called with a menu item whose Tag holds the ClearPostings value, as a click on
                // Functions > Clear postings would be.
                typeof(ItineraryForm).GetMethod("BookingFunctionsMenu_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { new DevExpress.Utils.Menu.DXMenuItem { Tag = (int)ItineraryForm.eBookingFunctionsMenu.ClearPostings }, EventArgs.Empty });
                // Waits for the balance to leave 0, since the clear and the tree's refresh
                // complete some time after the handler returns.
                await Until(() => Tree(form).Single(p => p.Fk_TourBooking == 900).BalanceInc != 0m);
                // Disposed before reading the balance, so the timer closes no more forms.
                timer.Dispose();
                balance = Tree(form).Single(p => p.Fk_TourBooking == 900).BalanceInc;
            });

            // The cleared posting's 240 is owed again: 2 × 120.
            Assert.Equal(240m, balance);
        }

        [Fact]
        public void ASchedulerSlot_StartsABookingOfItsProductAtThatTime()
        {
            Booking booking = null;
            List<BookingTreeNode> rows = null;
            OnScreen(async form =>
            {
                // The slot from 14:00 to 15:00 for product 70. Its start must become the booking's
                // time.
                await form.PokeAsync(null, new ItineraryForm.Poke_New_Scheduler { Fk_Product = 70, ProdCode = "JET1", StartDateTime = Server.Day.AddHours(14), EndDateTime = Server.Day.AddHours(15) }, null);
                booking = (Booking)Field<BindingSource>(form, "BsBooking").DataSource;
                rows = (List<BookingTreeNode>)Field<BindingSource>(form, "BsBookTree").DataSource;
            });

            Assert.Equal(Server.Day.AddHours(14), booking.ProdDateTime);
            Assert.Equal(70, booking.Fk_Product);
            // The product's own season options are offered, just as they are for a departure.
            Assert.Equal(new[] { "ADULT", "CHILD" }, rows.Select(p => p.Code));
        }

        [Fact]
        public void ANewBookingOfADeparture_ShowsTheDeparturesDate()
        {
            object shown = null;
            OnScreen(async form =>
            {
                // The second booking is shown on the booking tab the first one bound.
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = Server.JetKey }, null);
                // The second poke of the same departure reuses the booking tab the first one
                // bound, and DateProd must still show the departure's date.
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = Server.JetKey }, null);
                shown = Field<DevExpress.XtraEditors.BaseEdit>(form, "DateProd").EditValue;
            });

            // EditValue is boxed, so it must be a DateTime equal to the midnight of Day.
            Assert.Equal(Server.Day, shown);
        }

        [Fact]
        public void ABookingSavedOnANewItinerary_IsListedInTheSearchOfItsDate()
        {
            List<ItineraryTreeNode> found = null;
            OnScreen(async form =>
            {
                // Sets the search to the run's date before booking, so the search tree the save
                // refreshes is of that date.
                Field<DevExpress.XtraEditors.BaseEdit>(form, "DateWorking").EditValue = Server.Day;
                await BookJet(form, 2);
                await Call<string>(form, "SaveBooking");
                found = (List<ItineraryTreeNode>)Field<BindingSource>(form, "BsSearchTree").DataSource;
            });

            // Exactly one node in the search tree carries a tour booking.
            Assert.Single(found, p => p.Fk_TourBooking > 0);
        }

        /// <summary>
        /// A package created on a new itinerary: the search of its date (as Refresh runs it) lists
        /// the itinerary, under Active and not under Cancelled.
        /// </summary>
        [Fact]
        public void APackageCreatedOnANewItinerary_IsListedInTheSearchOfItsDate()
        {
            List<ItineraryTreeNode> active = null, cancelled = null;
            OnScreen(async form =>
            {
                Field<DevExpress.XtraEditors.BaseEdit>(form, "DateWorking").EditValue = Server.Day;
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = Server.PackageKey }, null);
                Assert.Null(await Call<string>(form, "SavePackage"));
                // RunSearch is the search Refresh runs. The first pass uses the default filter,
                // which here lists active itineraries.
                await Call(form, "RunSearch");
                active = (List<ItineraryTreeNode>)Field<BindingSource>(form, "BsSearchTree").DataSource;
                // The Cancelled filter, with the search run again on the same date.
                Field<RadioButton>(form, "RadioBtnXld").Checked = true;
                await Call(form, "RunSearch");
                cancelled = (List<ItineraryTreeNode>)Field<BindingSource>(form, "BsSearchTree").DataSource;
            });

            // The new itinerary shows once under Active and not at all under Cancelled.
            Assert.Single(active, p => p.NodeType == ItineraryTreeNode.eNodeType.Itinerary);
            Assert.Empty(cancelled);
        }

        /// <summary>
        /// A booking's Functions > Booking history and Tour driver guide: the server answers with
        /// what was done to it, and with no driver or guide where none is set.
        /// </summary>
        [Fact]
        public void ASavedBookingsHistoryTellsWhoBookedAndChangedIt_AndItsDriverGuideListsNone()
        {
            int id = 0;
            OnScreen(async form =>
            {
                await BookJet(form, 2);
                await Call<string>(form, "SaveBooking");
                // Two saves, so the history holds a "Booked by" row followed by a "Changed by"
                // row.
                await Call<string>(form, "SaveBooking");
                id = ((Booking)Field<BindingSource>(form, "BsBooking").DataSource).Fk_TourBooking;
            });

            var api = new welrarixapp::WelraRix.InternalAPI.BookingAPI(welrarixapp::WelraRix.App.Session.App_Session.HttpClientApi);
            var history = api.Get_History(id).GetAwaiter().GetResult();
            // Compares the first two words of each history line. A line of fewer than two words
            // would throw an IndexOutOfRangeException.
            Assert.Equal(new[] { "Booked by", "Changed by" }, history.Select(p => p.HistoryTxt.Split(' ')[0] + " " + p.HistoryTxt.Split(' ')[1]));
            Assert.Empty(api.Get_TourDriverGuide(id).GetAwaiter().GetResult());
        }

        /// <summary>
        /// A booking saved, then saved again with the status Cancelled: the pre-flight check-in's
        /// list of the day shows it owing nothing, where it kept its price as owing.
        /// </summary>
        [Fact]
        public void ABookingCancelledUnpaid_OwesNothingOnTheCheckinList()
        {
            int id = 0;
            OnScreen(async form =>
            {
                await BookJet(form, 2);
                var booking = (Booking)Field<BindingSource>(form, "BsBooking").DataSource;
                await Call<string>(form, "SaveBooking");
                // The status is set on the bound booking object itself, so the second save sends
                // it.
                booking.BookStatusE = 20;
                Assert.Null(await Call<string>(form, "SaveBooking"));
                id = booking.Fk_TourBooking;
            });

            var checkin = new welrarixapp::WelraRix.InternalAPI.CheckinAPI(welrarixapp::WelraRix.App.Session.App_Session.HttpClientApi);
            // The day's check-in list for the run's date, narrowed to this booking.
            var listed = checkin.Get_Bookings(Server.Day, 0, 0, "").GetAwaiter().GetResult().Single(p => p.Fk_TourBooking == id);
            // The check-in list shows a balance of 0 for the cancelled booking, not its price.
            Assert.Equal(0m, listed.BalanceInc);
        }

        [Fact]
        public void ASavedBooking_ShowsThePlacesLeftBesideItsOwn()
        {
            string saved = null, reopened = null;
            OnScreen(async form =>
            {
                // Three adults on the ten-place run.
                await BookJet(form, 3);
                await Call<string>(form, "SaveBooking");
                saved = Field<DevExpress.XtraEditors.LabelControl>(form, "lblRhsLower").Text;
                await form.PokeAsync(null, new ItineraryForm.Poke_EditBooking { Fk_TourBooking = ((Booking)Field<BindingSource>(form, "BsBooking").DataSource).Fk_TourBooking }, null);
                reopened = Field<DevExpress.XtraEditors.LabelControl>(form, "lblRhsLower").Text;
            });

            // 10 − 3 = 7, both right after the save and when the booking is opened again.
            Assert.Equal("7 places left", saved);
            Assert.Equal("7 places left", reopened);
        }

        /// <summary>
        /// A booking of two lines saved with its second line focused, then a departure of one
        /// option: the booking tab shows the new departure's header, no booking number, and its places.
        /// </summary>
        [Fact]
        public void AOneOptionDeparture_AfterABookingSavedOnItsSecondLine_ShowsItsOwnHeaderAndPlaces()
        {
            Server.Store["Product"].Add(JObject.Parse("{ ProductID: 71, ProdCode: 'SHUTTLE', ProdName: 'Shuttle', fk_Contact: 3, gkProdCode: 'SHUTTLE', Active: true, PLUcode: 701 }"));
            Server.Store["PriceSeasonOption"].Add(JObject.Parse("{ PriceSeasonOptionID: 13, PriceSeasonID: 1, GkPriceCode: 'SHUTTLE', OptionCode: 'ADULT', OrderNum: 0, PlacesPU: 1, UnitPriceInc: 10 }"));
            string shuttleKey = "departure." + Server.Day.AddHours(9).ToString("yyyyMMddTHHmm") + ".SHUTTLE";
            Server.Store["departures"].Add(JObject.Parse($"{{ DepartureCode: '{shuttleKey}', Fk_ServiceAvail: 1, Fk_Product: 71, ProductCode: 'SHUTTLE', ProductName: 'Shuttle', ProductTypeE: 30, ProductDateTime: '{Server.Day:yyyy-MM-dd}T09:00:00' }}"));

            string header = null, places = null;
            object number = null;
            OnScreen(async form =>
            {
                // A message the screen shows is closed as it shows.
                var timer = new Timer { Interval = 50, Enabled = true };
                // As in the posting test, this timer closes any form the screen shows besides the
                // Itinerary.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(p => p != form).ToList().ForEach(p => p.Close());
                // One ADULT, then one CHILD on row 1, so the booking takes 2 places of run 1.
                await BookJet(form, 1);
                var tree = Field<DevExpress.XtraTreeList.TreeList>(form, "TreeBooking");
                ((List<BookingTreeNode>)Field<BindingSource>(form, "BsBookTree").DataSource)[1].Units = 1;
                // The save runs with the second line focused, which is the case this test checks.
                tree.FocusedNode = tree.Nodes[1];
                Assert.Null(await Call<string>(form, "SaveBooking"));
                // The shuttle's departure also points at service run 1, so it shares the ten
                // places the jet boat booking drew on.
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = shuttleKey }, null);
                timer.Dispose();
                header = Field<DevExpress.XtraEditors.LabelControl>(form, "lblRhsTop").Text;
                // Read after the poke, while the form still shows the new departure.
                number = Field<DevExpress.XtraEditors.BaseEdit>(form, "TxtBookID").EditValue;
                places = Field<DevExpress.XtraEditors.LabelControl>(form, "lblRhsLower").Text;
            });

            Assert.StartsWith("Shuttle", header);
            // No number is shown, because the shuttle is a new booking, not the one just saved.
            Assert.Null(number);
            // 10 − 2 = 8, with the saved booking's two places taken off the shared run.
            Assert.Equal("8 places left", places);
        }

        /// <summary>
        /// Units typed into the booking's option lines one after the other, as a user does: ADULT's
        /// Units cell clicked and 2 typed, then CHILD's cell clicked, or Enter and Down pressed, and
        /// 1 typed: both lines keep their units.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UnitsTypedIntoTwoOptionLines_OneAfterTheOther_AreBothKept(bool byKeyboard)
        {
            List<BookingTreeNode> lines = null;
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = Server.JetKey }, null);
                var tree = Field<DevExpress.XtraTreeList.TreeList>(form, "TreeBooking");
                lines = (List<BookingTreeNode>)Field<BindingSource>(form, "BsBookTree").DataSource;
                // Calls a protected Control method such as OnMouseDown by reflection, the way the
                // control's own input would.
                void Raise(Control control, string handler, EventArgs args) =>
                    typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { args });
                void ClickUnits(int line)
                {
                    // Scans every pixel of the tree, column by column, for the first point whose
                    // hit info is the line's node and the Units column. First throws if the cell
                    // is not visible.
                    var at = Enumerable.Range(0, tree.Width).SelectMany(x => Enumerable.Range(0, tree.Height).Select(y => new System.Drawing.Point(x, y)))
                        .First(p => tree.CalcHitInfo(p).Node == tree.Nodes[line] && tree.CalcHitInfo(p).Column?.FieldName == "Units");
                    // A press and a release at the found point, which clicks the cell as the mouse
                    // would.
                    Raise(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                    Raise(tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                }
                // A key goes to the cell's editor while one is open, else to the tree.
                void Key(Keys key)
                {
                    // An open cell editor gets the key through its inner key handler. Without one,
                    // the key goes to the tree's own OnKeyDown.
                    if (tree.ActiveEditor != null)
                        typeof(DevExpress.XtraEditors.BaseEdit).GetMethod("OnInnerKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(tree.ActiveEditor, new object[] { new KeyEventArgs(key) });
                    else
                        Raise(tree, "OnKeyDown", new KeyEventArgs(key));
                }
                void Type(char units)
                {
                    // An open editor has its text set, as typing into it does. Otherwise the
                    // character goes to the tree as a key press, which can open the editor itself.
                    if (tree.ActiveEditor != null)
                        tree.ActiveEditor.Text = units.ToString();
                    else
                        Raise(tree, "OnKeyPress", new KeyPressEventArgs(units));
                }

                ClickUnits(0);
                // ADULT's cell is clicked, and 2 is typed into it.
                Type('2');
                if (byKeyboard)
                {
                    // Enter, then Down, moves to CHILD's line with the keyboard.
                    Key(Keys.Enter);
                    Key(Keys.Down);
                }
                else
                {
                    ClickUnits(1);
                    // The click on the second line must leave an editor open for the 1 that
                    // follows.
                    Assert.NotNull(tree.ActiveEditor);
                }
                Type('1');
            });

            // Both paths must leave ADULT at 2 and CHILD at 1. A move that loses the first edit
            // would show ADULT empty.
            Assert.Equal(new int?[] { 2, 1 }, lines.Select(p => p.Units));
        }

        /// <summary>
        /// A saved booking's Edit > Reschedule opens Departures; the run picked there, sent back as
        /// Departures sends it, becomes the booking's: the same booking at the new time, its places
        /// taken off the old run and on the new one.
        /// </summary>
        [Fact]
        public void ABookingRescheduled_MovesToTheRunPickedInDepartures_WithItsPlaces()
        {
            string key13 = AddJetRunAt13();

            int number = 0;
            bool departuresOpened = false;
            string header = null, places = null;
            List<ItineraryTreeNode> tree = null;
            // Runs under the main window, so ShowForm can open the Itinerary and the reschedule
            // can open Departures beside it.
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = (ItineraryForm)main.ShowForm("welrarix.itinerary");
                // Waits until the form is visible before the steps start.
                GateUi.PumpUntil(() => context.RunPosted() && form.Visible);
                Func<Task> steps = async () =>
                {
                    number = await BookJetAndReschedule(form);
                    // Recorded at this point, after the reschedule handler and before the pick, to
                    // check that it opened Departures.
                    departuresOpened = Application.OpenForms.OfType<welrarixapp::WelraRix.App.Forms.Booking.DeparturesForm>().Any();
                    // The pick of the 13:00 run, sent back the way Departures sends it, with a
                    // null sender.
                    await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = key13 }, null);
                    header = Field<DevExpress.XtraEditors.LabelControl>(form, "lblRhsTop").Text;
                    places = Field<DevExpress.XtraEditors.LabelControl>(form, "lblRhsLower").Text;
                    tree = Tree(form);
                };
                var run = steps();
                // Pumps the UI until the steps' task completes, within 30 s. GetResult then
                // rethrows any failure unwrapped.
                GateUi.PumpUntil(() => context.RunPosted() && run.IsCompleted, 30000);
                run.GetAwaiter().GetResult();
            });

            Assert.True(departuresOpened);
            // Still a single booking in the store: the same booking moved, not a second one made.
            var booking = Assert.Single(Server.Store["tourBookings"].All());
            Assert.Equal(number, (int)booking["Pk_TourBooking"]);
            Assert.Equal(key13, (string)booking["DepartureCode"]);
            Assert.Equal(Server.Day.AddHours(13), (DateTime)booking["ProductDateTime"]);
            // The booking keeps its 2 places on the new run.
            Assert.Equal(2, (int)booking["Places"]);
            Assert.EndsWith("13:00", header);
            // 10 − 2 = 8 left on the 13:00 run.
            Assert.Equal("8 places left", places);
            Assert.StartsWith("13:00 ", tree.Single(p => p.Fk_TourBooking == number).Caption);
            var bookingAPI = new welrarixapp::WelraRix.InternalAPI.BookingAPI(welrarixapp::WelraRix.App.Session.App_Session.HttpClientApi);
            // The old 9:00 run has all 10 places back.
            Assert.Equal(10, bookingAPI.Get_DepartureMeta(Server.JetKey).GetAwaiter().GetResult().AvailPlaces);
        }

        /// <summary>
        /// A saved package's Reschedule on the package tab opens Departures; the package departure
        /// picked there becomes the package's: the same package, with its people, on the new run,
        /// its places taken off the old run.
        /// </summary>
        [Fact]
        public void APackageRescheduled_MovesToTheRunPickedInDepartures_WithItsPeople()
        {
            // Ties product 70 to service 7, so the package has departures on that service's runs,
            // including the new one at 13:00.
            Server.Store["ProductComponent"].Add(JObject.Parse("{ ProductID: 70, fk_Service: 7, ProdComp: 'JET' }"));
            Server.Store["serviceAvail"].Add(JObject.Parse($"{{ Pk_ServiceAvail: 2, Fk_Service: 7, ServiceCode: 'JET', ServiceName: 'Jet boat', ServiceDateTime: '{Server.Day:yyyy-MM-dd}T13:00:00', MaxPlaces: 10 }}"));
            // A package key for 13:00, built like PackageKey, on the serviceAvail 2 added above.
            string key13 = "package(JETPACK)." + Server.Day.AddHours(13).ToString("yyyyMMddTHHmm") + ".JET1";

            string nxID = null, shownAs = null;
            PackageInstance shown = null;
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = (ItineraryForm)main.ShowForm("welrarix.itinerary");
                GateUi.PumpUntil(() => context.RunPosted() && form.Visible);
                Func<Task> steps = async () =>
                {
                    await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = Server.PackageKey }, null);
                    ((PackageInstance)Field<BindingSource>(form, "BsPackage").DataSource).Options[0].Units = 3;
                    Assert.Null(await Call<string>(form, "SavePackage"));
                    nxID = ((PackageInstance)Field<BindingSource>(form, "BsPackage").DataSource).NxID;
                    // The package tab's Reschedule button, called by reflection with a null
                    // sender.
                    typeof(ItineraryForm).GetMethod("BtnPackageReschedule_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = key13 }, null);
                    shown = (PackageInstance)Field<BindingSource>(form, "BsPackage").DataSource;
                    shownAs = Field<DevExpress.XtraEditors.LabelControl>(form, "lblRhsLower").Text;
                };
                var run = steps();
                GateUi.PumpUntil(() => context.RunPosted() && run.IsCompleted, 30000);
                run.GetAwaiter().GetResult();
            });

            // Still a single package instance, with the same NxID, now on the 13:00 key.
            var package = Assert.Single(Server.Store["packageInstances"].All());
            Assert.Equal(nxID, (string)package["NxID"]);
            Assert.Equal(key13, (string)package["AvailCode"]);
            // The label shows the package's NxID after the move.
            Assert.Equal(nxID, shownAs);
            // 10 − 3 = 7 left on the 13:00 run with the package's three people on it.
            Assert.Equal(7, shown.Components[0].Items[0].SpaceAvail);
            // Every itinerary component moved to the new time.
            Assert.All(Server.Store["itineraryComponents"].All(), p => Assert.Equal(Server.Day.AddHours(13), (DateTime)p["DateTime"]));
            var departures = new welrarixapp::WelraRix.App.Data.Booking.BookingController().GetAvailability(Server.Day, 1, null, null, null, true);
            // The old 9:00 run has its 10 places back.
            Assert.Equal(10, departures.Single(p => p.DepartureCode == Server.JetKey).AvailPlaces);
        }

        /// <summary>
        /// A booking's Reschedule left without a pick, its Departures screen closed (then opened
        /// again) or a new itinerary started: the departure picked next is a new booking, and the
        /// saved booking stays on its run.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ARescheduleLeft_ByClosingDeparturesOrANewItinerary_LeavesTheNextDepartureANewBooking(bool closeDepartures)
        {
            string key13 = AddJetRunAt13();
            object shownNumber = null;
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = (ItineraryForm)main.ShowForm("welrarix.itinerary");
                GateUi.PumpUntil(() => context.RunPosted() && form.Visible);
                Func<Task> steps = async () =>
                {
                    await BookJetAndReschedule(form);
                    var departures = Application.OpenForms.OfType<welrarixapp::WelraRix.App.Forms.Booking.DeparturesForm>().Single();
                    // The first case closes Departures and opens it again from the main window.
                    // The second starts a new itinerary instead.
                    if (closeDepartures)
                    {
                        departures.Close();
                        GateUi.PumpUntil(() => context.RunPosted());
                        departures = (welrarixapp::WelraRix.App.Forms.Booking.DeparturesForm)main.ShowForm("welrarix.departures");
                        GateUi.PumpUntil(() => context.RunPosted());
                    }
                    else
                    {
                        var itinerary = Field<DevExpress.XtraEditors.BaseEdit>(form, "TxtItineraryNum");
                        object first = itinerary.EditValue;
                        typeof(ItineraryForm).GetMethod("BtnNewItinerary_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                        // Pumps until the itinerary number shown changes, which shows the new
                        // itinerary is in place.
                        GateUi.PumpUntil(() => context.RunPosted() && !Equals(first, itinerary.EditValue));
                    }
                    // Sent with the Departures form as sender, as if picked there after the
                    // reschedule was left.
                    await form.PokeAsync(departures, new ItineraryForm.Poke_Departure { DepartureKey = key13 }, null);
                    shownNumber = Field<DevExpress.XtraEditors.BaseEdit>(form, "TxtBookID").EditValue;
                };
                var run = steps();
                GateUi.PumpUntil(() => context.RunPosted() && run.IsCompleted, 30000);
                run.GetAwaiter().GetResult();
            });
            // Only the first booking is in the store, and it is still on the 9:00 run.
            var booking = Assert.Single(Server.Store["tourBookings"].All());
            Assert.Equal(Server.JetKey, (string)booking["DepartureCode"]);
            // No booking number is shown, so the pick became a new booking.
            Assert.Null(shownNumber);
        }

        [Fact]
        public void ACustomerPickedForASavedBooking_NamesItAndItsPlaces()
        {
            // A second person, who is added to the itinerary below.
            Server.Store["persons"].Add(JObject.Parse("{ Fk_Person: 42, FirstName: 'Ben', LastName: 'Smith' }"));
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_Person { Fk_Person = 41 }, null);
                // The second person is joined to the itinerary in the store directly. The refresh
                // poke that follows makes the form read the change.
                Server.Store["itineraryPersons"].Add(new JObject { ["Fk_Itinerary"] = Server.Store["itineraries"].All().Single()["Fk_Itinerary"], ["Fk_Person"] = 42 }, "Fk_ItineraryPerson");
                await form.PokeAsync(null, new ItineraryForm.Poke_Refresh(), null);
                await BookJet(form, 2);
                await Call<string>(form, "SaveBooking");
                // Picks the second person as the booking's customer, then saves again.
                Field<DevExpress.XtraEditors.BaseEdit>(form, "ListBookPerson").EditValue = 42;
                await Call<string>(form, "SaveBooking");
            });

            // The booking is renamed after the picked person.
            Assert.Equal("Ben Smith", (string)Server.Store["tourBookings"].All().Single()["BookingName"]);
            // Both of the booking's place rows carry the picked person's name.
            Assert.Equal(new[] { "Ben Smith", "Ben Smith" }, Server.Store["bookPersons"].All().Select(p => (string)p["PersonName"]));
        }

        [Fact]
        public void AnAddOnOfNoPlaces_TakesNoPlaceAndNoTraveller()
        {
            // A PHOTO add-on with PlacesPU 0 at 20: it is charged but takes no place.
            Server.Store["PriceSeasonOption"].Add(JObject.Parse("{ PriceSeasonOptionID: 13, PriceSeasonID: 1, GkPriceCode: 'JET1', OptionCode: 'PHOTO', OrderNum: 2, PlacesPU: 0, UnitPriceInc: 20 }"));
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = Server.JetKey }, null);
                var rows = (List<BookingTreeNode>)Field<BindingSource>(form, "BsBookTree").DataSource;
                rows.Single(p => p.Code == "ADULT").Units = 1;
                rows.Single(p => p.Code == "PHOTO").Units = 1;
                Assert.Null(await Call<string>(form, "SaveBooking"));
            });

            // ADULT 1 plus PHOTO 1 gives 1 place, since PHOTO adds 0.
            Assert.Equal(1, (int)Server.Store["tourBookings"].All().Single()["Places"]);
            // A traveller row is made only for the ADULT.
            Assert.Equal(new[] { "ADULT" }, Server.Store["bookPersons"].All().Select(p => (string)p["OptionCode"]));
        }

        [Fact]
        public void ABookingOfTwoCheckedInAtTheDeparturesScreen_PrintsTwoNamedBoardingPasses()
        {
            OnScreen(async form =>
            {
                await BookJet(form, 2);
                Assert.Null(await Call<string>(form, "SaveBooking"));
            });
            // The Departures screen's check-in (MenuDoCheckin_Click) under the name given at the desk.
            var controller = new welrarixapp::WelraRix.App.Data.Booking.BookingController();
            // Check-in data for the single saved booking, changed as the desk would.
            var data = controller.GetBookingCheckin((int)Server.Store["tourBookings"].All().Single()["Pk_TourBooking"]);
            data.FirstName = "Mere";
            data.LastName = "Tane";
            data.BookStatusE = (int)welrarixapp::WelraRix.Server.Database.TourBooking.eStatus.CheckedIn;
            controller.UpdateBooking(data);

            // Both places on a check-in queue, and its boarding passes.
            var queue = (CheckinServiceResourceDTO)App.Communication.PopulateAppDTO(new CheckinServiceResourceDTO());
            // Puts every traveller row of the store on the queue. Here those are the booking's
            // two.
            queue.BookPersonList = Server.Store["bookPersons"].All().Select(p => new CheckinServiceResourceDTO.BookPerson { TourBookPersonID = (int)p["TourBookPersonID"] }).ToList();
            queue.StartDateTime = Server.Day.AddHours(9);
            // The server answers with the queue's ServiceResAvailID, which selects the boarding
            // pass report.
            queue = (CheckinServiceResourceDTO)App.Communication.DoAppRequest(queue, AppRoutes.Application_SetCheckinServiceResAvail, true, true).ResponseDTO;
            string passes = App.Communication.DoReportRequest(new welrarixapp::WelraRix.App.Communication.UrlTemplates.ReportsUrl_BoardingPassByService(queue.ServiceResAvailID));
            // The name given at the desk appears once on each of the two passes.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(passes, "Mere Tane").Count);
        }

        [Fact]
        public void ABookingOnAnAgentsAccount_IsSettledByTheDeparturesCheckinTabsAutoSettle()
        {
            OnScreen(async form =>
            {
                await BookJet(form, 2);
                // The seed's Tour Co Ltd, a debtor (agent) account.
                Field<DevExpress.XtraEditors.BaseEdit>(form, "ListAccount").EditValue = 1;
                Assert.Null(await Call<string>(form, "SaveBooking"));
            });

            // Auto settle (btnAutoPost) posts the balance of the run's agent bookings to their accounts.
            var settled = Assert.Single(new welrarixapp::WelraRix.App.Data.Booking.BookingController().GetCheckinList(1, true));
            Assert.Equal(0m, settled.BalanceInc);
        }

        /// <summary>
        /// A booking opened again (the search list's, the Departures Check-in tab's or pre-flight
        /// check-in's Edit booking) on the itinerary shown, after pre-flight check-in split a
        /// traveller off the first booking and Auto settle posted the second's balance: its lines
        /// and balances are read again.
        /// </summary>
        [Fact]
        public void ABookingOpenedAgain_ShowsItsItinerarySplitAndSettledByOtherScreens()
        {
            List<ItineraryTreeNode> tree = null;
            OnScreen(async form =>
            {
                await BookJet(form, 2);
                ((List<BookingTreeNode>)Field<BindingSource>(form, "BsBookTree").DataSource)[1].Units = 1;
                // The first booking: 2 ADULT and 1 CHILD, worth 198 + 59.
                Assert.Null(await Call<string>(form, "SaveBooking"));
                await BookJet(form, 2);
                // The second booking: 2 ADULT on account 1, to be settled below.
                Field<DevExpress.XtraEditors.BaseEdit>(form, "ListAccount").EditValue = 1;
                Assert.Null(await Call<string>(form, "SaveBooking"));

                // The last traveller row of booking 1 is the CHILD, which is split off into a
                // booking of its own.
                int child = (int)Server.Store["bookPersons"].Where(p => (int)p["TourBookID"] == 1).Last()["TourBookPersonID"];
                await new welrarixapp::WelraRix.InternalAPI.ReservationAPI(welrarixapp::WelraRix.App.Session.App_Session.HttpClientApi).Post_SplitBookingByPerson(new welrarixapp::WelraRix.Server.Database.BusinessObjects.ReservationBO.SplitByPerson { Fk_TourBooking = 1, Fk_TourBookPersons = new List<int> { child } });
                // Run off the UI thread, so the synchronous settle call does not block the pump.
                await Task.Run(() => new welrarixapp::WelraRix.App.Data.Booking.BookingController().GetCheckinList(1, true));
                // Booking 2 is opened again on the itinerary already shown, so the tree is read
                // again.
                await form.PokeAsync(null, new ItineraryForm.Poke_EditBooking { Fk_TourBooking = 2 }, null);
                tree = Tree(form);
            });

            // Booking 1 keeps 2 ADULT at 198, all owed. Booking 2 is 198 with 0 owed after the
            // settle. The split child is a line of its own: 59 owed.
            Assert.Equal(new[] { "09:00 Jet boat ride: 2 ADULT 198 198", "09:00 Jet boat ride: 2 ADULT 198 0", "09:00 Jet boat ride: 1 CHILD 59 59" }, tree.Where(p => p.Fk_TourBooking > 0).Select(p => $"{p.Caption} {p.ValueInc:0} {p.BalanceInc:0}"));
        }

        /// <summary>
        /// Service availability's Add: a run of the shipped boat service at 15:00, whose service
        /// needs a check-in, and the departure key of the shipped product on it, whose ADULT this
        /// season is 95 under the price code of its first component, as Products keys a price.
        /// </summary>
        private string PricedRunAt15(int fk_Product, string prodCode)
        {
            var when = Server.Day.AddHours(15);
            // The price code of the product's lowest-Priority component, read from the client's
            // cache.
            string code = Rows<welrarixapp::WelraRix.Server.Database.ProductComponent>().Where(p => p.ProductID == fk_Product).OrderBy(p => p.Priority).First().GkPriceCode;
            // A second season from today, for contact 1, so the 95 applies to the run tomorrow.
            Server.Store["PriceSeason"].Add(JObject.Parse($"{{ PriceSeasonID: 2, fk_Contact: 1, SeasonStart: '{DateTime.Today:yyyy-MM-dd}' }}"));
            Server.Store["PriceSeasonOption"].Add(new JObject { ["PriceSeasonOptionID"] = 21, ["PriceSeasonID"] = 2, ["GkPriceCode"] = code, ["OptionCode"] = "ADULT", ["PlacesPU"] = 1, ["UnitPriceInc"] = 95 });
            new welrarixapp::WelraRix.InternalAPI.ServiceAPI(welrarixapp::WelraRix.App.Session.App_Session.HttpClientApi).Put_ServiceAvail(new List<welrarixapp::WelraRix.Server.Database.BusinessObjects.ServiceBO.ServiceAvail>
            {
                // The new run of service 1 at 15:00, with 12 places.
                new welrarixapp::WelraRix.Server.Database.BusinessObjects.ServiceBO.ServiceAvail { Fk_Service = 1, ServiceDateTime = when, MaxPlaces = 12, OnlinePolicyE = 10 },
            }).GetAwaiter().GetResult();
            // Single throws unless exactly one departure of the product falls at 15:00.
            return new welrarixapp::WelraRix.App.Data.Booking.BookingController().GetAvailability(Server.Day, 1, prodCode, null, null, true).Single(p => p.ProductDateTime == when).DepartureCode;
        }

        [Fact]
        public void ABookingOfARunAddedByHand_IsListedOnTheDeparturesCheckinTab()
        {
            var controller = new welrarixapp::WelraRix.App.Data.Booking.BookingController();
            // Product 901 is the boat trip used here.
            string key = PricedRunAt15(901, "BOAT1");
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = key }, null);
                ((List<BookingTreeNode>)Field<BindingSource>(form, "BsBookTree").DataSource)[0].Units = 1;
                Assert.Null(await Call<string>(form, "SaveBooking"));
            });

            // The Check-in tab's services (dlbCheckinService) and the bookings of the one picked.
            var run = Assert.Single(controller.GetServiceAvailList(Server.Day, false, true, 0));
            Assert.Equal((int)Server.Store["tourBookings"].All().Single()["Pk_TourBooking"], Assert.Single(controller.GetCheckinList(run.Key, false)).Pk_TourBooking);
        }

        /// <summary>
        /// The shipped Transport booked for two on a boat run: the Itinerary's To POS and the
        /// Departures Check-in tab's Take to Point of Sale sell it at its own till item.
        /// </summary>
        [Fact]
        public void AShippedTransportBookingForTwo_IsSoldAtItsOwnTillItem()
        {
            // Product 902 with code TRANSPORT on the same kind of run.
            string key = PricedRunAt15(902, "TRANSPORT");
            PosItems toPos = null;
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = key }, null);
                ((List<BookingTreeNode>)Field<BindingSource>(form, "BsBookTree").DataSource)[0].Units = 2;
                Assert.Null(await Call<string>(form, "SaveBooking"));
                toPos = await Call<PosItems>(form, "PosItems", false, null);
            });
            var item = Assert.Single(toPos.Items);
            // Sold at its own till item, PLU 301, not the jet boat's 700.
            Assert.Equal(301, item.PluCode);
            // 2 × 95 = 190.
            Assert.Equal(190m, item.PriceInc * item.Units);

            PosTransactionObj sale = null;
            UiQueue.OnMainWindow((main, context) =>
            {
                var pos = (PosForm)main.ShowForm("welrarix.NxPos");
                GateUi.PumpUntil(() => context.RunPosted() && pos.Visible);
                // The till is handed the booking the way Take to Point of Sale does.
                pos.Poke(null, new PosForm.Poke_Bookings { PK_TourBookings = { item.Fk_TourBooking } }, null);
                // Transaction is a non-public property, read by reflection.
                sale = (PosTransactionObj)typeof(PosForm).GetProperty("Transaction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(pos);
            });
            var line = Assert.Single(sale.Items);
            Assert.Equal(301, line.PluCode);
            // Rounded, because the till works out the line from the ex-tax price.
            Assert.Equal(190m, Math.Round(line.LineTotalInc, 2));
        }

        [Fact]
        public void APackageWhoseProductRunsThatDay_IsOfferedByDepartures_AndOpensOnThePackageTab_AndOnceCreatedTakesItsPeopleOffTheRun_AsItShowsSavedAndOpenedAgain()
        {
            // The jet boat ride is sold on the runs of the jet boat service.
            Server.Store["ProductComponent"].Add(JObject.Parse("{ ProductID: 70, fk_Service: 7, ProdComp: 'JET' }"));
            var departures = new welrarixapp::WelraRix.App.Data.Booking.BookingController();
            // Departures offers the package by name on that day's run.
            var departure = departures.GetAvailability(Server.Day, 1, null, null, null, true).Single(p => p.ProductName == "Jet and shirt");
            Assert.Equal(Server.PackageKey, departure.DepartureCode);
            // All 10 places are free before anything is booked.
            Assert.Equal(10, departure.AvailPlaces);

            PackageInstance package = null, saved = null, opened = null;
            string refusal = null, packageRefusal = null;
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = departure.DepartureCode }, null);
                package = (PackageInstance)Field<BindingSource>(form, "BsPackage").DataSource;
                // Before the save, the package's first item shows the whole run free: 10.
                Assert.Equal(10, package.Components[0].Items[0].SpaceAvail);
                Assert.Null(await Call<string>(form, "SavePackage"));
                saved = (PackageInstance)Field<BindingSource>(form, "BsPackage").DataSource;
                // Saved, and opened again from the itinerary, it shows the places its run has left now; a package of nine more is refused.
                var tree = Field<DevExpress.XtraTreeList.TreeList>(form, "TreeItinerary");
                // Focusing the package node opens it again from the itinerary. The wait below ends
                // once a new PackageInstance is bound.
                tree.FocusedNode = tree.GetNodeList().Single(n => tree.GetDataRecordByNode(n) is ItineraryTreeNode p && p.NodeType == ItineraryTreeNode.eNodeType.Package);
                await Until(() => Field<BindingSource>(form, "BsPackage").DataSource != saved);
                opened = (PackageInstance)Field<BindingSource>(form, "BsPackage").DataSource;
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = departure.DepartureCode }, null);
                ((PackageInstance)Field<BindingSource>(form, "BsPackage").DataSource).Options[0].Units = 9;
                // Nine more is refused: 10 − 2 leaves only 8.
                packageRefusal = await Call<string>(form, "SavePackage");
                // A booking of the ride on the same run has the places the package's two adults left.
                await BookJet(form, 9);
                refusal = await Call<string>(form, "SaveBooking");
            });
            Assert.Equal("Jet and shirt", package.PackageName);
            Assert.Equal(departure.DepartureCode, package.AvailCode);
            // 10 − 2 = 8, from the package's two default adults.
            Assert.Equal(8, saved.Components[0].Items[0].SpaceAvail);
            Assert.Equal(8, opened.Components[0].Items[0].SpaceAvail);
            Assert.Equal("Only 8 places are left on this departure.", packageRefusal);
            Assert.Equal("Only 8 places are left on this departure.", refusal);
            // Every departure of the day shows 8, since they all draw on run 1.
            Assert.All(departures.GetAvailability(Server.Day, 1, null, null, null, true), p => Assert.Equal(8, p.AvailPlaces));
        }

        /// <summary>
        /// A created package cancelled (the call of the package tab's Cancel package) gives its run
        /// its places back; its Update package then is refused and books nothing again.
        /// </summary>
        [Fact]
        public void APackageCancelled_GivesItsPlacesBack_AndAnUpdateOfItIsRefused()
        {
            Server.Store["ProductComponent"].Add(JObject.Parse("{ ProductID: 70, fk_Service: 7, ProdComp: 'JET' }"));
            var departures = new welrarixapp::WelraRix.App.Data.Booking.BookingController();
            var bookings = new welrarixapp::WelraRix.InternalAPI.BookingAPI(welrarixapp::WelraRix.App.Session.App_Session.HttpClientApi);
            string refusal = null;
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = Server.PackageKey }, null);
                Assert.Null(await Call<string>(form, "SavePackage"));
                Assert.All(departures.GetAvailability(Server.Day, 1, null, null, null, true), p => Assert.Equal(8, p.AvailPlaces));
                // The call the package tab's Cancel package makes, with the package's NxID.
                await bookings.Put_PackageCancelled(((PackageInstance)Field<BindingSource>(form, "BsPackage").DataSource).NxID, 1);
                // After the cancel, the run is back to 10.
                Assert.All(departures.GetAvailability(Server.Day, 1, null, null, null, true), p => Assert.Equal(10, p.AvailPlaces));
                refusal = await Call<string>(form, "SavePackage");
            });
            // The update is refused, and the run still has 10 places, so nothing was booked again.
            Assert.Equal("The package is cancelled.", refusal);
            Assert.All(departures.GetAvailability(Server.Day, 1, null, null, null, true), p => Assert.Equal(10, p.AvailPlaces));
        }

        /// <summary>
        /// The Itinerary's To POS with a package created, while the till still shows a finished sale:
        /// the till charges its price on a new sale, and once paid it owes nothing; updated then to a
        /// third adult, after another itinerary's booking, it owes only that adult's price, its
        /// Payments still list the sale, and that price paid leaves it owing nothing.
        /// </summary>
        [Fact]
        public void APackageSentToTheTillByToPos_IsChargedItsPriceOnANewSale_AndOncePaidOwesNothing()
        {
            PosTransactionObj sale = null;
            // A sale saved completed before the package exists: one unit at 5 ex tax. The till is
            // opened on it below.
            var finished = (PosTransactionDTO)App.Communication.DoAppRequest(new PosTransactionDTO { PosStatusE = (int)PosStatus.Completed, Items = { new PosTransactionDTO.Item { Units = 1, UnitListPriceEx = 5m } } }, AppRoutes.Application_SaveTransaction, true).ResponseDTO;
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = (ItineraryForm)main.ShowForm("welrarix.itinerary");
                GateUi.PumpUntil(() => context.RunPosted() && form.Visible);
                Func<Task<string>> create = async () =>
                {
                    await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = Server.PackageKey }, null);
                    return await Call<string>(form, "SavePackage");
                };
                var created = create();
                GateUi.PumpUntil(() => context.RunPosted() && created.IsCompleted, 30000);
                // Result is safe to read here because the pump waited for the task to complete.
                Assert.Null(created.Result);
                var pos = (PosForm)main.ShowForm("welrarix.NxPos");
                // The till shows the finished sale when To POS is pressed.
                pos.Poke(null, new PosForm.Poke_OpenSale { PK_PosTransaction = finished.Pk_PosTransaction }, null);
                Field<DevExpress.XtraEditors.DropDownButton>(form, "BtnItineraryToPos").PerformClick();
                Func<PosTransactionObj> till = () => (PosTransactionObj)typeof(PosForm).GetProperty("Transaction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(pos);
                // Waits until the till's sale holds the package's PLU 700 line, which shows To POS
                // went through to it.
                GateUi.PumpUntil(() => context.RunPosted() && till().Items.Any(p => p.PluCode == 700), 30000);
                sale = till();
            });

            // A single line, so the package went onto a new sale, not the finished one.
            var line = Assert.Single(sale.Items);
            Assert.Equal(700, line.PluCode);
            // 2 × (89 + 25) = 228.
            Assert.Equal(228m, Math.Round(line.LineTotalInc, 2));
            // The till saves the sale completed.
            var sold = new PosTransactionDTO { PosStatusE = (int)PosStatus.Completed, Items = { new PosTransactionDTO.Item { Pk_ItineraryComponent = line.Pk_ItineraryComponent, Units = 1, UnitListPriceEx = line.UnitListPriceEx, LineTax = line.LineTax } } };
            sold = (PosTransactionDTO)App.Communication.DoAppRequest(sold, AppRoutes.Application_SaveTransaction, true).ResponseDTO;
            var itineraries = new welrarixapp::WelraRix.InternalAPI.ItineraryAPI(welrarixapp::WelraRix.App.Session.App_Session.HttpClientApi);
            int fk_Itinerary = (int)Server.Store["itineraries"].All().Single()["Fk_Itinerary"];
            // Nothing is left to send to the till once it is paid.
            Assert.Empty(itineraries.Get_ToPosItems(fk_Itinerary).GetAwaiter().GetResult());

            List<ItineraryTreeNode> nodes = null;
            OnScreen(async form =>
            {
                // A booking made on another screen run, which starts another itinerary.
                await BookJet(form, 2);
                Assert.Null(await Call<string>(form, "SaveBooking"));
            });
            OnScreen(async form =>
            {
                // LoadItinerary reopens the package's itinerary by its key.
                await Call(form, "LoadItinerary", fk_Itinerary);
                var tree = Field<DevExpress.XtraTreeList.TreeList>(form, "TreeItinerary");
                tree.FocusedNode = tree.GetNodeList().Single(n => tree.GetDataRecordByNode(n) is ItineraryTreeNode p && p.NodeType == ItineraryTreeNode.eNodeType.Package);
                await Until(() => Field<BindingSource>(form, "BsPackage").DataSource is PackageInstance);
                ((PackageInstance)Field<BindingSource>(form, "BsPackage").DataSource).Options[0].Units = 3;
                Assert.Null(await Call<string>(form, "SavePackage"));
                await Call(form, "LoadItinerary", fk_Itinerary);
                nodes = Tree(form);
            });
            var owed = Assert.Single(itineraries.Get_ToPosItems(fk_Itinerary).GetAwaiter().GetResult());
            // 342 − 228 already paid = 114, one adult's price.
            Assert.Equal(114m, owed.ToPosAmount);
            // The itinerary's Payments still list the first sale.
            Assert.Equal(sold.Pk_PosTransaction, ((SettlementWrapper)Assert.Single(nodes, p => p.NodeType == ItineraryTreeNode.eNodeType.Settlement).Tag).Settlement.Fk_PosTransaction);
            App.Communication.DoAppRequest(new PosTransactionDTO { PosStatusE = (int)PosStatus.Completed, Items = { new PosTransactionDTO.Item { Pk_ItineraryComponent = owed.Fk_ItineraryComponent, Units = 1, UnitListPriceEx = 114m } } }, AppRoutes.Application_SaveTransaction, true);
            // Paying the 114 leaves the customer owing nothing.
            Assert.Equal(0m, itineraries.Get(fk_Itinerary).GetAwaiter().GetResult().CustomerBalance);
        }

        [Fact]
        public void ABookingOfMorePlacesThanAreLeft_IsRefused_AndTheItineraryKeepsNoLineOfIt()
        {
            string refusal = null;
            List<ItineraryTreeNode> tree = null;
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_Person { Fk_Person = 41 }, null);
                // 11 places asked on a run of 10.
                await BookJet(form, 11);
                refusal = await Call<string>(form, "SaveBooking");
                tree = Tree(form);
            });

            // The refusal names the 10 places left, and neither the tree nor the store keeps the
            // booking.
            Assert.Equal("Only 10 places are left on this departure.", refusal);
            Assert.DoesNotContain(tree, p => p.Fk_TourBooking > 0);
            Assert.Empty(Server.Store["tourBookings"].All());
        }

        private void AddBooking(int places, decimal balance)
        {
            // AmountInc and BalanceInc both take the balance, so the whole amount is owed.
            Server.Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 501, DepartureCode: '{Server.JetKey}', ProdCode: 'JET1', ProductName: 'Jet boat ride', ProductDateTime: '{Server.Day:yyyy-MM-dd}T09:00:00', BookStatusE: 10, FirstName: 'Ana', LastName: 'Rua', Places: {places}, AmountInc: {balance}, BalanceInc: {balance} }}"));
        }

        [Fact]
        public void APriceTypedForTheShippedBoatTrip_IsOfferedOnItsDeparture()
        {
            // Products keys a price by the price code of the product's first component.
            string code = Rows<welrarixapp::WelraRix.Server.Database.ProductComponent>().Where(p => p.ProductID == 901).OrderBy(p => p.Priority).First().GkPriceCode;
            Server.Store["PriceSeason"].Add(JObject.Parse($"{{ PriceSeasonID: 2, fk_Contact: 1, SeasonStart: '{DateTime.Today:yyyy-MM-dd}' }}"));
            Server.Store["PriceSeasonOption"].Add(new JObject { ["PriceSeasonOptionID"] = 21, ["PriceSeasonID"] = 2, ["GkPriceCode"] = code, ["OptionCode"] = "ADULT", ["PlacesPU"] = 1, ["UnitPriceInc"] = 95 });
            string key = "departure." + Server.Day.AddHours(9).ToString("yyyyMMddTHHmm") + ".BOAT1";
            // A departure of the boat trip on run 1 at 9:00.
            Server.Store["departures"].Add(JObject.Parse($"{{ DepartureCode: '{key}', Fk_ServiceAvail: 1, Fk_Product: 901, ProductCode: 'BOAT1', ProductName: 'Boat trip', ProductDateTime: '{Server.Day:yyyy-MM-dd}T09:00:00' }}"));

            List<BookingTreeNode> rows = null;
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_Departure { DepartureKey = key }, null);
                rows = (List<BookingTreeNode>)Field<BindingSource>(form, "BsBookTree").DataSource;
            });

            // Only the ADULT option, at the 95 typed.
            Assert.Equal(95m, Assert.Single(rows).Price);
        }

        [Fact]
        public void ABookingSentToTheTill_IsChargedWhatItOwes_AndOnceSoldOwesNothing()
        {
            // 2 places at 99 each: 198 owed.
            AddBooking(2, 198);
            PosTransactionObj sale = null;
            UiQueue.OnMainWindow((main, context) =>
            {
                var pos = (PosForm)main.ShowForm("welrarix.NxPos");
                GateUi.PumpUntil(() => context.RunPosted() && pos.Visible);
                // The till is handed booking 501, as the Departures screen sends it.
                pos.Poke(null, new PosForm.Poke_Bookings { PK_TourBookings = { 501 } }, null);
                sale = (PosTransactionObj)typeof(PosForm).GetProperty("Transaction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(pos);
            });

            var line = Assert.Single(sale.Items);
            Assert.Equal(700, line.PluCode);
            Assert.Equal(501, line.Pk_TourBooking);
            // The line charges the 198 owed.
            Assert.Equal(198m, Math.Round(line.LineTotalInc, 2));

            // The till saves the sale completed.
            var sold = new PosTransactionDTO { PosStatusE = (int)PosStatus.Completed, Items = { new PosTransactionDTO.Item { Pk_TourBooking = 501, Units = 1, UnitListPriceEx = line.UnitListPriceEx, LineTax = line.LineTax } } };
            sold = (PosTransactionDTO)App.Communication.DoAppRequest(sold, AppRoutes.Application_SaveTransaction, true).ResponseDTO;
            // The completed sale leaves the booking owing 0.
            Assert.Equal(0m, new welrarixapp::WelraRix.App.Data.Booking.BookingController().BookingSearch(Server.Day, 1, null, "JET1", 0).Single().BalanceInc);
            // The till asks for the sale's ticket count once its tickets are printed.
            var ticket = (AppBaseDTO)App.Communication.DoAppRequest(new AppBaseDTO { ID = sold.Pk_PosTransaction }, AppRoutes.Application_GetTicket).ResponseDTO;
            // The ticket count saved with the sale is 1.
            Assert.Equal("1", ticket.Key);
        }

        [Fact]
        public void ABookingPaidAtTheTill_IsListedUnderItsItinerarysPayments()
        {
            string when = Server.Day.ToString("yyyy-MM-dd") + "T09:00:00";
            // Booking 900 with two adults at 99, 198 all owed.
            AddItineraryWithABookingOfTwo(when, 99m, 198m);
            // A completed sale paying the 198 on booking 900.
            var sold = new PosTransactionDTO { PosStatusE = (int)PosStatus.Completed, Items = { new PosTransactionDTO.Item { Pk_TourBooking = 900, Units = 1, UnitListPriceEx = 198m } } };
            sold = (PosTransactionDTO)App.Communication.DoAppRequest(sold, AppRoutes.Application_SaveTransaction, true).ResponseDTO;

            List<ItineraryTreeNode> tree = null;
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_EditBooking { Fk_TourBooking = 900 }, null);
                await Until(() => Field<BindingSource>(form, "BsBooking").DataSource is Booking);
                tree = Tree(form);
            });

            // The paid booking shows 0 owed.
            Assert.Equal(0m, tree.Single(p => p.Fk_TourBooking == 900).BalanceInc);
            var payment = Assert.Single(tree, p => p.NodeType == ItineraryTreeNode.eNodeType.Settlement);
            Assert.Equal(sold.Pk_PosTransaction, ((SettlementWrapper)payment.Tag).Settlement.Fk_PosTransaction);
            // The payment's caption ends with 198 formatted as currency in the current culture.
            Assert.EndsWith(198m.ToString("c"), payment.Caption);
        }

        [Fact]
        public void ANameChangedOnThePersonTab_IsSaved_AndTheItineraryShowsIt()
        {
            string caption = null;
            OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_Person { Fk_Person = 41 }, null);
                var tree = Field<DevExpress.XtraTreeList.TreeList>(form, "TreeItinerary");
                tree.FocusedNode = tree.GetNodeList().Single(n => tree.GetDataRecordByNode(n) is ItineraryTreeNode p && p.NodeType == ItineraryTreeNode.eNodeType.Person);
                // The grid is a field of PersonCtrl, which the form holds, so GateUi.Field reads
                // it by the control's own type.
                var grid = GateUi.Field<DevExpress.XtraVerticalGrid.VGridControl>(Field<welrarixapp::WelraRix.App.UiControls.PersonCtrl>(form, "PersonCtrl"), "VGridPerson");
                Func<IEnumerable<DevExpress.XtraVerticalGrid.Rows.BaseRow>, IEnumerable<DevExpress.XtraVerticalGrid.Rows.BaseRow>> all = null;
                // Flattens the grid's rows and all their children into one sequence, recursively.
                all = rows => rows.SelectMany(p => new[] { p }.Concat(all(p.ChildRows)));
                // Waits until the person's last name has loaded into the grid.
                await Until(() => all(grid.Rows).Any(p => p.Properties.FieldName == "LastName" && "Ngata".Equals(p.Properties.Value)));
                // The value typed in the LastName cell, as its editor posts it.
                all(grid.Rows).Single(p => p.Properties.FieldName == "LastName").Properties.Value = "Ngata-Smith";
                Field<DevExpress.XtraEditors.SimpleButton>(form, "BtnSavePerson").PerformClick();
                // Waits until the tree's caption shows the new name.
                await Until(() => Tree(form).Any(p => p.Caption == "Aroha Ngata-Smith"));
                caption = Tree(form).Single(p => p.NodeType == ItineraryTreeNode.eNodeType.Person).Caption;
            });

            Assert.Equal("Aroha Ngata-Smith", caption);
            // The new last name reached the persons row in the store.
            Assert.Equal("Ngata-Smith", (string)Server.Store["persons"].Find("Fk_Person", 41)["LastName"]);
        }

        [Fact]
        public void ABookingsTicket_NamesItsTripAndPlaces()
        {
            AddBooking(2, 198);

            // The ticket report for booking 501, as the till prints it.
            string ticket = App.Communication.DoReportRequest(new welrarixapp::WelraRix.App.Communication.UrlTemplates.ReportsUrl_Ticket(501, false));

            Assert.Contains("Jet boat ride", ticket);
            // The booking's name, followed by two spaces and its place count.
            Assert.Contains("Ana Rua  2 place(s)", ticket);
        }
    }
}
