/*
 * Exercises the event and booking-list tables in two ways. Some tests go through DynamicFormAPI:
 * they load a table's layout, fetch its rows with a filter, add rows, save them with
 * ProductServer.SaveTable, and read them back. Others seed ProductServer.Store directly and drive
 * the events screen on the main-window queue, pumping posted work until the form's state is ready.
 * Each test gets its own ProductServer, and Dispose disposes it.
 */
extern alias welrarixapp;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Newtonsoft.Json.Linq;
using welrarixapp::WelraRix.App.App_API.DynamicForms;
using welrarixapp::WelraRix.App.Forms.Dynamic.Helpers;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using WelraRix.Tests.Departures;
using WelraRix.Tests.GateController;
using Xunit;

namespace WelraRix.Tests.Products
{
    /// <summary>
    /// The event and booking-list setup (EventForm, TourInfoDefForm): their dynamic form
    /// definitions, rows added and saved as the screens' save does, and read back.
    /// </summary>
    [Collection("ClientSession")]
    public class EventTests : IDisposable
    {
        private readonly ProductServer Server = new ProductServer();
        private readonly DynamicFormAPI Api = new DynamicFormAPI();

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public async Task AnEventWithItsTicketPricing_AndABookingListEntry()
        {
            // The layout fetched here is passed to every Get_TableData call on this table, both
            // for loading rows and for reading them back.
            var events = await Api.Get_TableLayout(DynamicFormAPI.TableNames.Event);
            var table = await Api.Get_TableData(events, "Active=1");
            var row = table.NewRow();
            // The key read back after the save, not this one, is what the pricing rows below
            // reference.
            row["PrimaryKey"] = Server.TempKey;
            row["Code"] = "JAZZ";
            row["Name"] = "Jazz on the wharf";
            row["StartDateTime"] = new DateTime(2027, 2, 6, 19, 30, 0);
            row["Active"] = true;
            table.Rows.Add(row);
            // Single() on the read-back requires this to be the only active event in a fresh
            // server.
            Server.SaveTable(table);

            var saved = (await Api.Get_TableData(events, "Active=1")).Rows.Cast<DataRow>().Single();
            Assert.Equal("Jazz on the wharf", saved["Name"]);
            Assert.Equal(new DateTime(2027, 2, 6, 19, 30, 0), saved["StartDateTime"]);
            // Later filters are built from this saved key, e.g. "fk_Event=7" if the server stored
            // the event as 7.
            int fk_Event = (int)saved["PrimaryKey"];
            Assert.True(fk_Event > 0);

            // The pricing tab: a ticket's price for this event.
            var pricing = await Api.Get_TableLayout(DynamicFormAPI.TableNames.EventItem);
            var items = await Api.Get_TableData(pricing, $"fk_Event={fk_Event}");
            // A new event starts with no pricing rows, so after the save, Single() finds exactly
            // the one added below.
            Assert.Equal(0, items.Rows.Count);
            var item = items.NewRow();
            item["PrimaryKey"] = Server.TempKey;
            item["fk_Event"] = fk_Event;
            item["fk_RetailItem"] = 3;
            item["PriceEx"] = 26.087m;
            item["CheckinRuleE"] = 0;
            item["Active"] = true;
            items.Rows.Add(item);
            Server.SaveTable(items);
            Assert.Equal(26.087m, (await Api.Get_TableData(pricing, $"fk_Event={fk_Event}")).Rows.Cast<DataRow>().Single()["PriceEx"]);
            // Shows that the filter limits rows to one event: the next key up matches nothing.
            Assert.Equal(0, (await Api.Get_TableData(pricing, $"fk_Event={fk_Event + 1}")).Rows.Count);

            // A booking-list entry (a country offered on bookings).
            var lists = await Api.Get_TableLayout(DynamicFormAPI.TableNames.TourInfoDef);
            // InfoTypeE 1 is used both as the filter and as the new row's type, so the read-back
            // finds exactly this entry.
            var entries = await Api.Get_TableData(lists, "InfoTypeE=1");
            var entry = entries.NewRow();
            entry["PrimaryKey"] = Server.TempKey;
            entry["InfoTypeE"] = 1;
            entry["DisplayTxt"] = "New Zealand";
            entry["OnlinePolicyE"] = 0;
            entry["UseInternal"] = false;
            entries.Rows.Add(entry);
            Server.SaveTable(entries);
            Assert.Equal("New Zealand", (await Api.Get_TableData(lists, "InfoTypeE=1")).Rows.Cast<DataRow>().Single()["DisplayTxt"]);
        }

        [Fact]
        public async Task ACountryAndAnExtraInfoLineOfTheBookingLists_AreOfferedOnBookings()
        {
            var lists = await Api.Get_TableLayout(DynamicFormAPI.TableNames.TourInfoDef);
            // The filter only decides which rows are loaded. Rows of any type can still be added
            // to this table and saved, as the loop does with type 40.
            var entries = await Api.Get_TableData(lists, "InfoTypeE=10");
            // Each tuple is (InfoTypeE, DisplayTxt, OnlinePolicyE). The asserts show that type 10
            // goes to MarketingRegions and type 40 to ExtraInfo, and that Atlantis, with
            // OnlinePolicyE 0, is left out.
            foreach (var line in new[] { (10, "Australia", 10), (40, "Wheelchair access", 10), (10, "Atlantis", 0) })
            {
                var entry = entries.NewRow();
                entry["PrimaryKey"] = Server.TempKey;
                entry["InfoTypeE"] = line.Item1;
                entry["DisplayTxt"] = line.Item2;
                entry["OnlinePolicyE"] = line.Item3;
                entry["UseInternal"] = false;
                entries.Rows.Add(entry);
            }
            Server.SaveTable(entries);

            var bookings = new BookingAPI(App_Session.HttpClientApi);
            // The cache is reset before Get_Meta, so the meta read comes after the rows saved
            // above.
            bookings.CacheReset();
            var meta = await bookings.Get_Meta();
            // An entry set Inactive (Online 0) is not offered.
            Assert.Equal(new[] { "Australia" }, meta.MarketingRegions.Select(p => p.Name));
            Assert.Equal(new[] { "Wheelchair access" }, meta.ExtraInfo.Select(p => p.Name));
        }

        /// <summary>
        /// A ticket priced on the events screen's Pricing tab and saved stays listed there, under the
        /// key the server gave it.
        /// </summary>
        [Fact]
        public void ATicketPricedOnThePricingTab_StaysListedAfterSave()
        {
            // The event is seeded straight into the store with key 5, without going through the
            // screen.
            Server.Store["Event"].Add(new JObject { ["PrimaryKey"] = 5, ["Code"] = "JAZZ", ["Name"] = "Jazz on the wharf", ["StartDateTime"] = new DateTime(2027, 2, 6, 19, 30, 0), ["Active"] = true });
            // The pricing tab is expected to hold exactly one row for retail item 3 (see the
            // Single below). This item is updated before the screen opens.
            Server.Store["RetailItem"].Update(p => (int)p["PrimaryKey"] == 3, p => p["ItemTypeE"] = 200);
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.event");
                // Waits until posted UI work has run and the form's private preparation task has
                // finished, before touching the tabs.
                GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<Task>(form, "_PrepareFormTask").IsCompleted);
                GateUi.Field<TabbedControlGroup>(form, "TabGroup").SelectedTabPage = GateUi.Field<LayoutControlGroup>(form, "PricingTab");
                var pricing = GateUi.Field<BindingSource>(form, "_BindingSource_Pricing");
                // Selecting the tab loads its data asynchronously, so this waits for the binding
                // source to receive a table.
                GateUi.PumpUntil(() => context.RunPosted() && pricing.DataSource != null);
                var table = (DataTable)pricing.DataSource;
                var ticket = table.Rows.Cast<DataRow>().Single(p => (int)p["fk_RetailItem"] == 3);
                ticket["PriceEx"] = 26.087m;
                ticket["Active"] = true;

                // Registered before the click, because the confirm-save popup appears during the
                // click and must be answered then.
                GateUi.WhenShown<ConfirmSaveForm>(pop => GateUi.Click(pop, "Save"));
                GateUi.Field<SimpleButton>(form, "SaveButton").PerformClick();
                // Saving is done once every row in the bound table carries a positive key.
                GateUi.PumpUntil(() => context.RunPosted() && table.Rows.Cast<DataRow>().All(p => (int)p["PrimaryKey"] > 0));
                var saved = table.Rows.Cast<DataRow>().Single(p => (int)p["fk_RetailItem"] == 3);
                // The row on screen must hold the key of the single EventItem that reached the
                // store.
                Assert.Equal((int)Server.Store["EventItem"].All().Single()["PrimaryKey"], (int)saved["PrimaryKey"]);
                Assert.Equal(26.087m, saved["PriceEx"]);
            });
        }

        /// <summary>
        /// An event's name changed in the events screen's panel and abandoned with Refresh ("Abandon
        /// changes", Yes): the panel shows the saved name again, as the list does.
        /// </summary>
        [Fact]
        public void AnEditAbandonedWithRefresh_LeavesThePanelShowingTheSavedEvent()
        {
            Server.Store["Event"].Add(new JObject { ["PrimaryKey"] = 5, ["Code"] = "JAZZ", ["Name"] = "Jazz on the wharf", ["StartDateTime"] = new DateTime(2027, 2, 6, 19, 30, 0), ["Active"] = true });
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.event");
                GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<Task>(form, "_PrepareFormTask").IsCompleted);
                var name = (TextEdit)form.Controls.Find("ui_Name", true).Single();
                name.EditValue = "Blues night";
                // Writes the editor's value into the bound row at once, so the row view below
                // already holds the edit before Refresh.
                name.DataBindings[0].WriteValue();
                Assert.Equal("Blues night", ((DataRowView)GateUi.Field<BindingSource>(form, "_BindingSource_Events").Current)["Name"]);

                // Answers the abandon-changes prompt that Refresh raises with Yes.
                GateUi.WhenShown<Form>(box => GateUi.Click(box, "Yes"));
                GateUi.Field<SimpleButton>(form, "RefreshButton").PerformClick();
                GateUi.PumpUntil(() => context.RunPosted());
                // After abandoning the edit, the name box shows the stored name again, not "Blues
                // night".
                Assert.Equal("Jazz on the wharf", name.Text);
            });
        }
    }
}
