/*
 * Tests the stock management screen and the stock screens around it, each test against a fresh
 * StockServer seeded with one supplier and one stock item. API-only tests build documents with
 * StockAPI, post them through PostPurchase or the SetStatus calls, and read the resulting units
 * back with UnitsAt. Screen tests run a form on UiQueue, wait with GateUi.PumpUntil while the work
 * the form posts runs, and reach private fields and handlers by reflection. Dispose runs after
 * each test and tears down its server.
 */
extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using welrarixapp::WelraRix.App.Data.POS;
using welrarixapp::WelraRix.App.Forms.Setup;
using welrarixapp::WelraRix.App.Forms.Stock;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.Server.Database;
using WelraRix.Tests.Departures;
using WelraRix.Tests.GateController;
using Xunit;
using StockBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.StockBO;

namespace WelraRix.Tests.Stock
{
    /// <summary>
    /// The stock management screen's jobs (purchases and credits, transfers, adjustments, labels)
    /// through StockAPI, the class the screen saves and loads with, against the server stand-in.
    /// </summary>
    [Collection("ClientSession")]
    public class StockManagementTests : IDisposable
    {
        /// <summary>
        /// Shop and Store are location ids, listed in that order by Get_Locations; Supplier and
        /// Beanie are the ids the seed gives the contact and the item.
        /// </summary>
        private const int Shop = 1, Store = 2, Supplier = 71, Beanie = 81;

        /// <summary>
        /// Seeds the rows the stock tests build on and sets up AutoMapper as it connects.
        /// </summary>
        private class StockServer : ClientServer
        {
            public StockServer() : base("STOCKTEST")
            {
            }

            protected override void Seed()
            {
                // The supplier, named Alpine Outfitters, whose name the search box test finds by
                // typing part of it.
                Store["Contact"].Add(new JObject { ["ContactID"] = Supplier, ["PrimaryKey"] = Supplier, ["ContactName"] = "Alpine Outfitters", ["RetailTypeE"] = 10, ["Active"] = true });
                // The beanie links to Supplier through Fk_Contact; its PLU 3101 and its barcode
                // are what the picking, scanning and label tests enter. PostPurchase lines carry
                // the same 11.50 unit cost.
                Store["RetailItem"].Add(new JObject { ["ItemID"] = Beanie, ["PrimaryKey"] = Beanie, ["ItemDesc"] = "Wool beanie", ["PLUcode"] = 3101, ["BarCode"] = "9400000031016", ["ItemTypeE"] = 30, ["Fk_Contact"] = Supplier, ["CostEx"] = 11.50m, ["PriceInc"] = 29.90m, ["Active"] = true });
            }

            /// <summary>
            /// Reads the item from the client's cached rows, the form in which a till sale takes
            /// it; Single throws unless exactly one cached row has the id.
            /// </summary>
            public static RetailItem Cached(int id) => CacheRows<RetailItem>().Single(p => p.ItemID == id);

            /// <summary>
            /// AutoMapper is set up for the connected root before the base class finishes
            /// connecting.
            /// </summary>
            protected override void Connected(object root)
            {
                ClientServer.InitialiseAutoMapper(root);
                base.Connected(root);
            }
        }

        /// <summary>
        /// Field initialisers run in order, so each test instance starts its own server before the
        /// API object below is made.
        /// </summary>
        private readonly StockServer Server = new StockServer();
        private readonly StockAPI Stock = new StockAPI(App_Session.HttpClientApi);

        public void Dispose()
        {
            // The month's list a screen read stays cached for a while; the next test's server holds none of its documents.
            Stock.CacheReset();
            Server.Dispose();
        }

        /// <summary>
        /// Returns the beanie's units at the location. A location that never held the beanie still
        /// lists it, with null units (the till sale test expects null at Store), and Single throws
        /// if the beanie is missing.
        /// </summary>
        private async Task<int?> UnitsAt(int location)
        {
            return (await Stock.Get_StockForLocation(location)).Single(p => p.Fk_RetailItem == Beanie).UnitsAtLocation;
        }

        /// <summary>Opens the screen and runs the steps once it has prepared.</summary>
        private static void OnScreen(Action<StockManagementForm, UiQueue> steps)
        {
            // UiQueue.Run hosts the steps with a context whose posted work is run on each pump.
            // The form is shown, and NxForm's private _PrepareFormTask is read so that the steps
            // start only once the form has finished preparing; the using block disposes the form
            // after the steps.
            UiQueue.Run(context =>
            {
                using (var form = new StockManagementForm())
                {
                    form.Show();
                    var prepared = (Task)typeof(welrarixapp::WelraRix.App.Forms.Shell.NxForm).GetField("_PrepareFormTask", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    GateUi.PumpUntil(() => context.RunPosted() && prepared.IsCompleted);
                    steps(form, context);
                }
            });
        }

        /// <summary>
        /// Saves a one-line beanie purchase or credit at the shop, then posts it. Ordered units
        /// default to the units delivered, so PostPurchase(false, 7, 10) makes a line ordered 10
        /// and delivered 7.
        /// </summary>
        private async Task<int> PostPurchase(bool isCredit, int units, int? ordered = null)
        {
            var purchase = new StockBO.RetailPurchase { IsCredit = isCredit, Fk_Contact = Supplier, Fk_Location = Shop, OrderDate = DateTime.Today, UserCode = "ADM" };
            purchase.Items.Add(new StockBO.RetailPurchaseItem { Fk_RetailItem = Beanie, UnitsOrdered = ordered ?? units, UnitsDelivered = units, UnitCostEx = 11.50m });
            // Put_RetailPurchase returns the new document's id, which both the status call and the
            // caller need.
            int id = await Stock.Put_RetailPurchase(purchase);
            await Stock.Put_RetailPurchase_SetStatus(id, (int)welrarixapp::WelraRix.Server.Database.RetailPurchase.eStatus.Posted);
            return id;
        }

        [Fact]
        public async Task A_posted_purchase_adds_its_units_and_a_posted_credit_takes_them_off()
        {
            // A posted purchase of 12 puts 12 at the shop; the posted credit of 2 then leaves 12 -
            // 2 = 10.
            int purchaseID = await PostPurchase(false, 12);
            Assert.Equal(12, await UnitsAt(Shop));
            int creditID = await PostPurchase(true, 2);
            Assert.Equal(10, await UnitsAt(Shop));

            // The month key is Year * 12 + Month, so consecutive months differ by one even across
            // a year end: December of year Y gives Y * 12 + 12, and January of Y + 1 gives Y * 12
            // + 13.
            var month = await Stock.Get_RetailSummary(DateTime.Today.Year * 12 + DateTime.Today.Month);
            // Each document shows in the month's summary, typed by whether it is a credit.
            Assert.Equal(StockBO.StockProcessE.Purchase, month.Single(p => p.Fk_RetailPurchase == purchaseID).ItemType);
            Assert.Equal(StockBO.StockProcessE.Credit, month.Single(p => p.Fk_RetailPurchase == creditID).ItemType);
            Assert.Equal("Wool beanie", (await Stock.Get_RetailPurchase_Items(purchaseID)).Single().ItemName);
        }

        [Fact]
        public async Task A_posted_transfer_moves_its_units_between_locations()
        {
            // The shipped locations, as the transfer screen lists them.
            Assert.Equal(new[] { Shop, Store }, (await Stock.Get_Locations()).Select(p => p.Fk_Location));
            // 8 at the shop to move from.
            await PostPurchase(false, 8);
            var transfer = new StockBO.RetailTransfer { Fk_Location_From = Shop, Fk_Location_To = Store, TransferDate = DateTime.Today };
            // The header is saved first to get its id, then its lines, then it is posted. The post
            // moves 3 units, leaving 8 - 3 = 5 at the shop and 0 + 3 = 3 at the store.
            int id = await Stock.Put_RetailTransfer(transfer);
            await Stock.Put_RetailTransfer_Items(id, new List<StockBO.RetailTransferItem> { new StockBO.RetailTransferItem { Fk_RetailItem = Beanie, Units = 3 } });
            await Stock.Put_RetailTransfer_SetStatus(id, (int)welrarixapp::WelraRix.Server.Database.RetailTransfer.eStatus.Posted);

            Assert.Equal(5, await UnitsAt(Shop));
            Assert.Equal(3, await UnitsAt(Store));
        }

        /// <summary>
        /// A transfer line's item picked in its PLU code cell: the line shows the item's stock at
        /// the source and at the destination.
        /// </summary>
        [Fact]
        public async Task A_transfer_lines_picked_item_shows_its_stock_at_the_destination()
        {
            GateUi.EnsureDisplay();
            // This posted transfer leaves the shop at 5 and the store at 3, the units the picked
            // line is expected to show.
            await PostPurchase(false, 8);
            var moved = new StockBO.RetailTransfer { Fk_Location_From = Shop, Fk_Location_To = Store, TransferDate = DateTime.Today };
            int movedID = await Stock.Put_RetailTransfer(moved);
            await Stock.Put_RetailTransfer_Items(movedID, new List<StockBO.RetailTransferItem> { new StockBO.RetailTransferItem { Fk_RetailItem = Beanie, Units = 3 } });
            await Stock.Put_RetailTransfer_SetStatus(movedID, (int)welrarixapp::WelraRix.Server.Database.RetailTransfer.eStatus.Posted);
            // A second, unposted transfer whose one line starts on item id 3, so picking PLU 3101
            // must replace the line's item.
            int id = await Stock.Put_RetailTransfer(new StockBO.RetailTransfer { Fk_Location_From = Shop, Fk_Location_To = Store, TransferDate = DateTime.Today });
            await Stock.Put_RetailTransfer_Items(id, new List<StockBO.RetailTransferItem> { new StockBO.RetailTransferItem { Fk_RetailItem = 3, Units = 1 } });

            StockBO.RetailTransferItem line = null;
            OnScreen((form, context) =>
            {
                // LoadTransfer is private, so it is called by reflection with the second
                // transfer's id.
                typeof(StockManagementForm).GetMethod("LoadTransfer", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { id });
                var items = GateUi.Field<BindingSource>(form, "bsTransferItems");
                // The load is done once the transfer's single line is in the binding source.
                GateUi.PumpUntil(() => context.RunPosted() && items.Count == 1);
                line = (StockBO.RetailTransferItem)items[0];
                var view = GateUi.Field<GridView>(form, "gridViewTransfer");
                // Focusing row 0's PluCode column and opening its editor is what puts the item
                // list on screen.
                view.FocusedRowHandle = 0;
                view.FocusedColumn = view.Columns["PluCode"];
                view.ShowEditor();
                // The cell's list lies over the grid.
                ComboBox list = null;
                // The list is a ComboBox one level below the grid control's child controls; the
                // wait ends once one exists.
                GateUi.PumpUntil(() => (list = view.GridControl.Controls.Cast<Control>().SelectMany(p => p.Controls.OfType<ComboBox>()).FirstOrDefault()) != null);
                // Choosing the entry whose text is the beanie's PLU is the pick; the wait then
                // lasts until the line has looked up its units at the destination.
                list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(p => p.ToString() == "3101");
                GateUi.PumpUntil(() => context.RunPosted() && line.UnitsOriginalTo != null);
            });

            // 5 and 3 are the shop and store units left by the first transfer: 8 - 3 and 0 + 3.
            Assert.Equal("Wool beanie", line.ItemName);
            Assert.Equal(5, line.UnitsOriginalFrom);
            Assert.Equal(3, line.UnitsOriginalTo);
        }

        /// <summary>
        /// A PLU typed into a transfer's add-new row that is not among the source location's items
        /// puts no item on the line: only the whole PLU of an item picks it.
        /// </summary>
        [Fact]
        public async Task A_PLU_typed_into_a_transfers_new_row_picks_only_the_item_it_names()
        {
            GateUi.EnsureDisplay();
            // A transfer with no lines, so the only row its grid offers is the add-new row.
            int id = await Stock.Put_RetailTransfer(new StockBO.RetailTransfer { Fk_Location_From = Shop, Fk_Location_To = Store, TransferDate = DateTime.Today });

            string[] typedOther = null, typedWhole = null;
            OnScreen((form, context) =>
            {
                // The month's only document, which the screen opens as it loads the month's list.
                var items = GateUi.Field<BindingSource>(form, "bsTransferItems");
                GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<BindingSource>(form, "bsTransfer").Current is StockBO.RetailTransfer t && t.Fk_RetailTransfer == id);
                // The cells are reached through the DataGridView that the grid control holds, so
                // cell editing can be driven directly.
                var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "gridControlTransfer").Controls.OfType<DataGridView>().Single();
                // Types a PLU into row 0's PLU cell. It opens the cell's editor, waits for the
                // editor's visible list, and feeds each character to the list's protected
                // OnKeyPress. It then closes the editor, waits for the list to go, and returns
                // each line as its PLU and name.
                Func<string, string[]> type = plu =>
                {
                    grid.CurrentCell = grid["colPluCodeT", 0];
                    grid.BeginEdit(true);
                    GateUi.PumpUntil(() => context.RunPosted() && grid.Controls.OfType<ComboBox>().Any(c => c.Visible));
                    var list = grid.Controls.OfType<ComboBox>().Single();
                    var keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                    foreach (char key in plu)
                        keyPress.Invoke(list, new object[] { new KeyPressEventArgs(key) });
                    GateUi.Field<GridView>(form, "gridViewTransfer").CloseEditor();
                    GateUi.PumpUntil(() => context.RunPosted() && !grid.Controls.OfType<ComboBox>().Any());
                    // A line reads as PluCode, a space and ItemName, so a line with PLU 0 and a
                    // null name reads "0 ".
                    return items.Cast<StockBO.RetailTransferItem>().Select(p => p.PluCode + " " + p.ItemName).ToArray();
                };
                // Into the add-new row, then into the line it made.
                typedOther = type("3999");
                type("3101");
                // The item's name arrives through posted work, so the read waits until every line
                // has one.
                GateUi.PumpUntil(() => context.RunPosted() && items.Cast<StockBO.RetailTransferItem>().All(p => p.ItemName != null));
                typedWhole = items.Cast<StockBO.RetailTransferItem>().Select(p => p.PluCode + " " + p.ItemName).ToArray();
            });

            Assert.Equal(new[] { "0 " }, typedOther);
            Assert.Equal(new[] { "3101 Wool beanie" }, typedWhole);
        }

        /// <summary>
        /// The screen, as it loads the month's list, opens the document of the row it highlights;
        /// the row shows a purchase delivered short at the total the purchase itself shows (its
        /// units delivered, not those ordered).
        /// </summary>
        [Fact]
        public async Task The_screen_opens_the_highlighted_document_of_the_months_list()
        {
            GateUi.EnsureDisplay();
            // Two purchases delivered short: 4 of 5 ordered, and 6 of 10 ordered.
            await PostPurchase(false, 4, ordered: 5);
            await PostPurchase(false, 6, ordered: 10);

            object highlighted = null, opened = null;
            OnScreen((form, context) =>
            {
                var purchase = GateUi.Field<BindingSource>(form, "bsPurchase");
                // The screen opens the highlighted row's purchase as the list loads; the wait ends
                // once a purchase is current.
                GateUi.PumpUntil(() => context.RunPosted() && purchase.Current is StockBO.RetailPurchase);
                var row = (StockBO.RetailSummary)GateUi.Field<BindingSource>(form, "bsSummary").Current;
                // The highlighted row's document id and amount, compared element by element with
                // the opened purchase's id and subtotal.
                highlighted = new object[] { row.Fk_RetailPurchase, row.Amount };
                opened = new object[] { ((StockBO.RetailPurchase)purchase.Current).Fk_RetailPurchase, ((StockBO.RetailPurchase)purchase.Current).ItemSubTotalNoTax };
            });

            // A matching id shows the highlighted row was opened. A matching amount shows the row
            // counts delivered units: 4 * 11.50 = 46.00 or 6 * 11.50 = 69.00, not 57.50 or 115.00
            // from the units ordered.
            Assert.Equal(highlighted, opened);
        }

        /// <summary>
        /// Text typed in the screen's search box keeps only the month's documents that show it (a
        /// purchase's supplier here, not the transfer's locations) and opens their groups.
        /// </summary>
        [Fact]
        public async Task The_search_box_keeps_the_months_documents_that_show_its_text()
        {
            GateUi.EnsureDisplay();
            int purchaseID = await PostPurchase(false, 4);
            // An unposted transfer beside the posted purchase, so the month's list starts with two
            // rows.
            await Stock.Put_RetailTransfer(new StockBO.RetailTransfer { Fk_Location_From = Shop, Fk_Location_To = Store, TransferDate = DateTime.Today });

            int? found = null;
            bool opened = false;
            OnScreen((form, context) =>
            {
                var view = GateUi.Field<GridView>(form, "gridViewSummary");
                GateUi.PumpUntil(() => context.RunPosted() && view.DataRowCount == 2);
                // "Alpine" appears in the supplier's name, Alpine Outfitters, and in nothing the
                // transfer shows.
                GateUi.Field<DevExpress.XtraEditors.SearchControl>(form, "TxtSearch").Text = "Alpine";
                // The second argument lets this wait run up to 5000 while the filter leaves one
                // row.
                GateUi.PumpUntil(() => context.RunPosted() && view.DataRowCount == 1, 5000);
                found = ((StockBO.RetailSummary)view.GetRow(0)).Fk_RetailPurchase;
                // Row handle -1 is the view's first group row; the search is expected to have
                // expanded it.
                opened = view.GetRowExpanded(-1);
            });

            Assert.Equal(purchaseID, found);
            Assert.True(opened);
        }

        /// <summary>
        /// Text typed in the search box hides its grey Search... hint, also once the box has been left.
        /// </summary>
        [Fact]
        public void Text_typed_in_the_search_box_hides_its_hint()
        {
            GateUi.EnsureDisplay();
            bool before = false, after = true;
            OnScreen((form, context) =>
            {
                // The SearchControl's own text box, and the hint label inside it.
                var box = GateUi.Find<TextBox>(GateUi.Field<DevExpress.XtraEditors.SearchControl>(form, "TxtSearch"));
                var hint = GateUi.Find<Label>(box);
                // Focus moves on, as Mono's activation of the opened screen runs Leave after the click's Enter.
                box.Focus();
                GateUi.Field<DevExpress.XtraEditors.TextEdit>(form, "txtSearchID").Focus();
                // The hint is judged only once the box has really lost focus.
                GateUi.PumpUntil(() => context.RunPosted() && !box.Focused);
                // With the box empty and unfocused, the hint shows.
                before = hint.Visible;
                // Text set from code, with the box unfocused, must still hide the hint.
                box.Text = "Alpine";
                after = hint.Visible;
            });

            Assert.True(before);
            Assert.False(after);
        }

        /// <summary>
        /// A new purchase made with Purchase while a posted one is shown offers its add-new row at
        /// once, and a PLU typed in it adds the line: the posted one's lines are read-only, the new
        /// one's editable again.
        /// </summary>
        [Fact]
        public async Task A_new_purchase_made_after_a_posted_one_adds_a_PLU_typed_in_its_add_new_row()
        {
            GateUi.EnsureDisplay();
            int posted = await PostPurchase(false, 4);

            int rows = 0;
            string[] shown = null;
            OnScreen((form, context) =>
            {
                var purchase = GateUi.Field<BindingSource>(form, "bsPurchase");
                // Waits until the posted purchase is the one shown.
                GateUi.PumpUntil(() => context.RunPosted() && (purchase.Current as StockBO.RetailPurchase)?.Fk_RetailPurchase == posted);
                // Purchase makes a new document whose id is larger than the posted one's, which is
                // how the wait below recognises it.
                GateUi.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnAddPurchase").PerformClick();
                GateUi.PumpUntil(() => context.RunPosted() && ((StockBO.RetailPurchase)purchase.Current).Fk_RetailPurchase > posted);
                var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "gridControlPurchase").Controls.OfType<DataGridView>().Single();
                // The new purchase has no lines yet, so its only row is the add-new row.
                rows = grid.RowCount;
                grid.CurrentCell = grid["colPluCode", 0];
                grid.BeginEdit(true);
                // The PLU cell's list must show within 3000, which needs the new purchase's grid
                // to be editable again.
                GateUi.PumpUntil(() => context.RunPosted() && grid.Controls.OfType<ComboBox>().Any(c => c.Visible), 3000);
                var list = grid.Controls.OfType<ComboBox>().Single();
                // Picks the beanie's PLU, then closes the editor to commit it; row 0's formatted
                // cells then include the item's name.
                list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(p => p.ToString() == "3101");
                GateUi.Field<GridView>(form, "gridViewPurchase").CloseEditor();
                shown = grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue?.ToString()).ToArray();
            });

            Assert.Equal(1, rows);
            Assert.Contains("Wool beanie", shown);
        }

        /// <summary>
        /// Functions > Create credit note on a posted purchase opens a new credit on the credit tab
        /// with the purchase's lines, their PLU code, name and the units delivered; a line's units
        /// changed change its amount.
        /// </summary>
        [Fact]
        public async Task Create_credit_note_credits_a_posted_purchases_lines()
        {
            GateUi.EnsureDisplay();
            int posted = await PostPurchase(false, 4);
            string[] shown = null;
            string amount = null;
            OnScreen((form, context) =>
            {
                var purchase = GateUi.Field<BindingSource>(form, "bsPurchase");
                GateUi.PumpUntil(() => context.RunPosted() && (purchase.Current as StockBO.RetailPurchase)?.Fk_RetailPurchase == posted);
                // A menu item carrying the Create credit note command in its Tag, passed as the
                // sender to the private Functions menu handler, as a click on the menu would.
                var create = new DevExpress.Utils.Menu.DXMenuItem("Create credit note") { Tag = (int)StockManagementForm.eFunctionsMenu.CreateCreditNote };
                typeof(StockManagementForm).GetMethod("FunctionsMenu_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { create, EventArgs.Empty });
                var credit = GateUi.Field<BindingSource>(form, "bsCreditNote");
                // The new credit's id is larger than the posted purchase's.
                GateUi.PumpUntil(() => context.RunPosted() && (credit.Current as StockBO.RetailPurchase)?.Fk_RetailPurchase > posted);
                var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "gridControlCreditNote").Controls.OfType<DataGridView>().Single();
                // Row 0's cells are read before the units change, so they show the 4 units
                // delivered.
                shown = grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue?.ToString()).ToArray();
                // Setting the line's units to 2 makes its amount 2 * 11.50 = 23.00.
                GateUi.Field<GridView>(form, "gridViewCreditNote").SetRowCellValue(0, "UnitsDelivered", 2);
                amount = GateUi.Field<GridView>(form, "gridViewCreditNote").GetRowCellDisplayText(0, "CostExEdit");
            });

            Assert.Contains("3101", shown);
            Assert.Contains("Wool beanie", shown);
            Assert.Contains("4", shown);
            // The Amount column is bound to the line's CostExEdit (units credited times unit cost).
            Assert.EndsWith("23.00", amount);
        }

        /// <summary>
        /// Functions > Reorder undelivered items on a posted purchase of 10 delivered 7 opens a new
        /// purchase of the 3 to come; the posted one's line is marked reordered and keeps its units
        /// and stock.
        /// </summary>
        [Fact]
        public async Task Reorder_undelivered_items_orders_a_posted_purchases_missing_units()
        {
            GateUi.EnsureDisplay();
            // Ordered 10 and delivered 7, so 3 are still to come.
            int posted = await PostPurchase(false, 7, 10);
            int reorder = 0;
            OnScreen((form, context) =>
            {
                var purchase = GateUi.Field<BindingSource>(form, "bsPurchase");
                GateUi.PumpUntil(() => context.RunPosted() && (purchase.Current as StockBO.RetailPurchase)?.Fk_RetailPurchase == posted);
                // The reorder command's Tag value, sent through the same private handler.
                var item = new DevExpress.Utils.Menu.DXMenuItem("Reorder") { Tag = (int)StockManagementForm.eFunctionsMenu.fmCheckItemsOnOrder };
                typeof(StockManagementForm).GetMethod("FunctionsMenu_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { item, EventArgs.Empty });
                // The reorder opens as a new purchase with a larger id.
                GateUi.PumpUntil(() => context.RunPosted() && ((StockBO.RetailPurchase)purchase.Current).Fk_RetailPurchase > posted);
                reorder = ((StockBO.RetailPurchase)purchase.Current).Fk_RetailPurchase;
            });

            var line = (await Stock.Get_RetailPurchase_Items(reorder)).Single();
            // The new line orders the 10 - 7 = 3 missing units, none of them delivered yet.
            Assert.Equal(new[] { 3, 0 }, new[] { line.UnitsOrdered, line.UnitsDelivered });
            var old = (await Stock.Get_RetailPurchase_Items(posted)).Single();
            Assert.Equal(new[] { 10, 7 }, new[] { old.UnitsOrdered, old.UnitsDelivered });
            Assert.True(old.ReOrdered);
            // The reorder adds no stock: the shop keeps the 7 delivered.
            Assert.Equal(7, await UnitsAt(Shop));
        }

        /// <summary>
        /// A new purchase (made by Purchase with no supplier) whose supplier is then picked shows a
        /// scanned item's line with its PLU code and name before it is saved.
        /// </summary>
        [Fact]
        public void A_supplier_picked_on_a_new_purchase_shows_its_scanned_line()
        {
            GateUi.EnsureDisplay();
            string[] shown = null;
            OnScreen((form, context) =>
            {
                // A new purchase made with no supplier.
                GateUi.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnAddPurchase").PerformClick();
                var purchase = GateUi.Field<BindingSource>(form, "bsPurchase");
                GateUi.PumpUntil(() => context.RunPosted() && (purchase.Current as StockBO.RetailPurchase)?.Fk_RetailPurchase > 0);
                var supplier = GateUi.Field<welrarixapp::WelraRix.App.UiControls.DropListEx>(form, "supplierList");
                // Binding.WriteValue pushes the picked supplier into the bound purchase at once,
                // without waiting for the editor to be validated.
                supplier.EditValue = Supplier;
                supplier.DataBindings[0].WriteValue();
                var scan = GateUi.Field<welrarixapp::WelraRix.App.UiControls.TextEx>(form, "TxtScanPurchase");
                // The beanie's barcode, entered as a scanner would enter it: the text, then an
                // Enter key press through the private key handler.
                scan.Text = "9400000031016";
                typeof(StockManagementForm).GetMethod("TxtScan_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { scan, new KeyPressEventArgs('\r') });
                var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "gridControlPurchase").Controls.OfType<DataGridView>().Single();
                // The scan is done when the box has been cleared and the grid holds the scanned
                // line plus the add-new row.
                GateUi.PumpUntil(() => context.RunPosted() && scan.Text == "" && grid.RowCount == 2);
                shown = grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue?.ToString()).ToArray();
            });

            Assert.Contains("3101", shown);
            Assert.Contains("Wool beanie", shown);
        }

        /// <summary>The till's sale as PosForm completes it: the stock item's units go off its till's location (TILL1's shop).</summary>
        [Fact]
        public async Task A_till_sale_takes_its_units_off_the_tills_location()
        {
            // 5 at the shop before the sale.
            await PostPurchase(false, 5);
            // A completed sale of 2 beanies, built from the cached item and saved through the
            // controller a till uses.
            var sale = new PosTransactionObj(PosTransaction.eTransactionType.Sale);
            sale.AddItem(StockServer.Cached(Beanie), 2);
            sale.Status = PosTransaction.eStatus.Completed;
            new PosTransactionController().SaveTransaction(sale, false);

            // 5 - 2 = 3 at the shop; the store, never stocked, still lists the beanie with null
            // units.
            Assert.Equal(3, await UnitsAt(Shop));
            Assert.Null(await UnitsAt(Store));
        }

        /// <summary>The count grid is styled and its counts typed in (StockCountForm's constructor and GridHelper_EditableColumns).</summary>
        [Fact]
        public void The_stock_count_grid_takes_typed_counts()
        {
            bool editable = false;
            UiQueue.Run(context =>
            {
                // The form is only constructed, not shown, so the Editable flag read is the one
                // construction set.
                using (var form = new StockCountForm())
                {
                    editable = GateUi.Field<GridView>(form, "gridViewStockCountItem").OptionsBehavior.Editable;
                }
            });
            Assert.True(editable);
        }

        /// <summary>
        /// Counts typed into the rows of one person's count, each row left with Enter, are each saved
        /// (StockCountForm saves in RowUpdated) and all show in the variance review; the count lists
        /// the lines its stock take has now, those added after it began too.
        /// </summary>
        [Fact]
        public async Task Counts_typed_in_several_rows_are_all_saved_and_reviewed()
        {
            GateUi.EnsureDisplay();
            // Two more items are put in the store, to be added to the adjustment only after its
            // count has begun.
            Server.Store["RetailItem"].Add(new JObject { ["ItemID"] = 82, ["PrimaryKey"] = 82, ["ItemDesc"] = "Wool scarf", ["PLUcode"] = 3102, ["ItemTypeE"] = 30, ["Active"] = true });
            Server.Store["RetailItem"].Add(new JObject { ["ItemID"] = 83, ["PrimaryKey"] = 83, ["ItemDesc"] = "Wool gloves", ["PLUcode"] = 3103, ["ItemTypeE"] = 30, ["Active"] = true });
            var adjustment = new StockBO.RetailAdjustment { Fk_Location = Shop, AdjustmentDate = DateTime.Today };
            adjustment.Items.Add(new StockBO.RetailAdjustItem { Fk_RetailItem = Beanie });
            int id = await Stock.Put_RetailAdjustment(adjustment);
            // The count belongs to one person, ANN; its returned id also names its column in the
            // variance report.
            int count = await Stock.Put_StockCount(new welrarixapp::WelraRix.App.Utility.StockCount { Fk_RetailAdjustment = id, UserCode = "ANN" });
            // Lines added after the count began, which the count must still list.
            await Stock.Put_RetailAdjustment_Items(id, new[] { 82, 83 }.Select(item => new StockBO.RetailAdjustItem { Fk_RetailItem = item }).ToList());

            string[] reviewed = null;
            UiQueue.Run(context =>
            {
                using (var form = new StockCountForm())
                {
                    form.Show();
                    // Poke loads the adjustment's count into the open form.
                    form.Poke(null, id, null);
                    var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "GridStockCountItem").Controls.OfType<DataGridView>().Single();
                    // Three rows: the beanie line and the two lines added later.
                    GateUi.PumpUntil(() => context.RunPosted() && grid.RowCount == 3);
                    // The Count column is found through each column's Tag, which holds the grid
                    // column whose FieldName is "Count".
                    int column = grid.Columns.Cast<DataGridViewColumn>().Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "Count").Index;
                    for (int row = 0; row < 3; row++)
                    {
                        grid.CurrentCell = grid[column, row];
                        grid.BeginEdit(true);
                        // The rows get 4, 5 and 6 in turn (row + 4).
                        grid.EditingControl.Text = (row + 4).ToString();
                        // Enter, sent through the protected ProcessDialogKey, commits the cell and
                        // leaves the row, which raises RowUpdated and its save; the pump lets that
                        // save run before the next row is edited.
                        typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { Keys.Enter });
                        GateUi.PumpUntil(() => context.RunPosted());
                    }
                    var tabs = GateUi.Field<DevExpress.XtraLayout.TabbedControlGroup>(form, "TabControlPanel");
                    // Selecting the report tab builds the variance review as a DataTable.
                    tabs.SelectedTabPage = GateUi.Field<DevExpress.XtraLayout.LayoutControlGroup>(form, "ReportTab");
                    var report = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "gridStockReport");
                    GateUi.PumpUntil(() => context.RunPosted() && report.DataSource is DataTable);
                    // Each report row gives the item's name and its value in the column named by
                    // the count's id; for a count with id 7, that is column "7".
                    reviewed = ((DataTable)report.DataSource).Rows.Cast<DataRow>().Select(r => r["ItemName"] + " " + r[count.ToString()]).ToArray();
                }
            });

            // Each typed count comes back beside its own item, in row order.
            Assert.Equal(new[] { "Wool beanie 4", "Wool scarf 5", "Wool gloves 6" }, reviewed);
        }

        /// <summary>A stock take with no lines, poked after one with lines, shows its count with none of the other's.</summary>
        [Fact]
        public async Task A_count_with_no_lines_shows_none_of_the_count_before()
        {
            GateUi.EnsureDisplay();
            var lined = new StockBO.RetailAdjustment { Fk_Location = Shop, AdjustmentDate = DateTime.Today };
            lined.Items.Add(new StockBO.RetailAdjustItem { Fk_RetailItem = Beanie });
            // The first stock take has a beanie line and ANN's count; the second, below, has no
            // lines and BEN's count.
            int first = await Stock.Put_RetailAdjustment(lined);
            await Stock.Put_StockCount(new welrarixapp::WelraRix.App.Utility.StockCount { Fk_RetailAdjustment = first, UserCode = "ANN" });
            int empty = await Stock.Put_RetailAdjustment(new StockBO.RetailAdjustment { Fk_Location = Shop, AdjustmentDate = DateTime.Today });
            await Stock.Put_StockCount(new welrarixapp::WelraRix.App.Utility.StockCount { Fk_RetailAdjustment = empty, UserCode = "BEN" });

            UiQueue.Run(context =>
            {
                using (var form = new StockCountForm())
                {
                    form.Show();
                    var items = GateUi.Field<BindingSource>(form, "_StockCountItemBS");
                    form.Poke(null, first, null);
                    // Poking the stock take with a line first fills the item list with that one
                    // line.
                    GateUi.PumpUntil(() => context.RunPosted() && items.Count == 1);
                    form.Poke(null, empty, null);
                    // Poking the empty one must empty the list; reaching zero in this wait is the
                    // test's check.
                    GateUi.PumpUntil(() => context.RunPosted() && items.Count == 0);
                }
            });
        }

        /// <summary>
        /// A press on a row's indicator in Retail items focuses that row, so the detail panel shows
        /// (and edits) that item.
        /// </summary>
        [Fact]
        public void Retail_items_show_the_item_whose_row_indicator_is_pressed()
        {
            GateUi.EnsureDisplay();
            bool pressedRowShown = false;
            // UiQueue.Show builds the form, waits for more than one item so that a row other than
            // the first can be pressed, then runs the steps.
            UiQueue.Show(() => new ItemForm(), form => GateUi.Field<BindingSource>(form, "bsRetailItem").Count > 1, form =>
            {
                var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "gridItem").Controls.OfType<DataGridView>().Single();
                var bs = GateUi.Field<BindingSource>(form, "bsRetailItem");
                // The last item's row, which differs from the first whenever there are two or
                // more.
                int row = bs.Count - 1;
                var bounds = grid.GetRowDisplayRectangle(row, false);
                // x = 4 lies at the grid's left edge, in the row indicator; y is the middle of the
                // row's rectangle.
                var press = new MouseEventArgs(MouseButtons.Left, 1, 4, bounds.Top + bounds.Height / 2, 0);
                // The protected mouse handlers are called directly, down then up, as one left
                // click.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { press });
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { press });
                // Lets the work the click posted run before the current row is read.
                Application.DoEvents();
                // The binding source's current item, which the detail panel shows, must be the
                // pressed row's item.
                pressedRowShown = ReferenceEquals(bs.Current, bs[row]);
            });
            Assert.True(pressedRowShown);
        }

        [Fact]
        public async Task A_posted_adjustment_changes_the_units_at_its_location()
        {
            // 6 at the shop.
            await PostPurchase(false, 6);
            // A line taking 2 units off; AdjustmentTypeE is set to the value given.
            var adjustment = new StockBO.RetailAdjustment { Fk_Location = Shop, AdjustmentDate = DateTime.Today, AdjustmentTypeE = 20 };
            adjustment.Items.Add(new StockBO.RetailAdjustItem { Fk_RetailItem = Beanie, UnitsChange = -2 });
            int id = await Stock.Put_RetailAdjustment(adjustment);
            await Stock.Put_RetailAdjustment_SetStatus(id, (int)welrarixapp::WelraRix.Server.Database.RetailAdjustment.eStatus.Posted);

            // 6 - 2 = 4 at the shop, and the line records 4 as the units it left.
            Assert.Equal(4, await UnitsAt(Shop));
            Assert.Equal(4, (await Stock.Get_RetailAdjustment_Items(id)).Single().UnitsResult);
        }

        /// <summary>
        /// Units typed in an adjustment's add-new row, with no item picked, make a line that Save
        /// drops: the grid then shows the saved lines, where it drew a red cross and the save ended
        /// in "Object reference not set".
        /// </summary>
        [Fact]
        public async Task Save_drops_a_line_with_no_item_and_shows_the_saved_lines()
        {
            GateUi.EnsureDisplay();
            var adjustment = new StockBO.RetailAdjustment { Fk_Location = Shop, AdjustmentDate = DateTime.Today };
            adjustment.Items.Add(new StockBO.RetailAdjustItem { Fk_RetailItem = Beanie, UnitsChange = -2 });
            // A saved, unposted adjustment with one line of -2.
            int id = await Stock.Put_RetailAdjustment(adjustment);

            string[] shown = null;
            OnScreen((form, context) =>
            {
                var items = GateUi.Field<BindingSource>(form, "bsAdjustmentItems");
                // Waits until this adjustment is shown with its one line.
                GateUi.PumpUntil(() => context.RunPosted() && (GateUi.Field<BindingSource>(form, "bsAdjustment").Current as StockBO.RetailAdjustment)?.Fk_RetailAdjustment == id && items.Count == 1);
                var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "gridControlAdjustment").Controls.OfType<DataGridView>().Single();
                int units = grid.Columns.Cast<DataGridViewColumn>().Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "UnitsChange").Index;
                // Row 1 is the add-new row below the saved line.
                grid.CurrentCell = grid[units, 1];
                grid.BeginEdit(true);
                GateUi.PumpUntil(() => context.RunPosted() && grid.EditingControl != null);
                // Units, with no item picked.
                grid.EditingControl.Text = "1";
                typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { Keys.Enter });
                // Enter commits the row, so the binding source holds a second line with no item.
                GateUi.PumpUntil(() => context.RunPosted() && items.Count == 2);
                // Save replaces the binding source's data; the old data is kept to tell when that
                // has happened.
                object before = items.DataSource;
                GateUi.Field<DevExpress.XtraEditors.SimpleButton>(form, "BtnSaveAdjustment").PerformClick();
                GateUi.PumpUntil(() => context.RunPosted() && items.DataSource != before);
                // Drawing the grid into a bitmap makes it paint against the reloaded lines, the
                // step that drew the red cross.
                using (var bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
                    grid.DrawToBitmap(bitmap, grid.ClientRectangle);
                // Take(items.Count) reads only the bound lines and skips the add-new row.
                shown = grid.Rows.Cast<DataGridViewRow>().Take(items.Count).Select(r => r.Cells[units].FormattedValue?.ToString()).ToArray();
            });

            // Only the saved -2 line remains; the line with no item was dropped.
            Assert.Equal(new[] { "-2" }, shown);
        }

        [Fact]
        public async Task Stock_labels_print_one_label_a_unit_to_a_file()
        {
            // The label list for PLU 3101, with a single row for the beanie.
            var labels = await Stock.Get_StockLabels("3101");
            // 3 units ask for three labels.
            labels.Single().Units = 3;
            GateUi.PrintingTo("stocklabels", folder =>
            {
                using (var report = new StockLabelReport { DataSource = labels })
                {
                    // PrintToFile returns the file's path; its text is read so the labels can be
                    // counted.
                    string text = File.ReadAllText(report.PrintToFile());
                    // One line starting with the item name per label: 3.
                    Assert.Equal(3, text.Split('\n').Count(p => p.StartsWith("Wool beanie")));
                    // The barcode is printed on the labels.
                    Assert.Contains("9400000031016", text);
                }
            });
        }

        /// <summary>
        /// The stock count sends its adjustment's id back when its counts are applied: the screen,
        /// open since before the counts were applied, shows that adjustment with its lines and its
        /// month's summary at the adjustment's new total.
        /// </summary>
        [Fact]
        public async Task The_screen_shows_the_adjustment_the_stock_count_sends_back()
        {
            GateUi.EnsureDisplay();
            var adjustment = new StockBO.RetailAdjustment { Fk_Location = Shop, AdjustmentDate = DateTime.Today };
            // A line adding 3 at 11.50, a total of 3 * 11.50 = 34.50 before the counts are
            // applied.
            adjustment.Items.Add(new StockBO.RetailAdjustItem { Fk_RetailItem = Beanie, UnitsChange = 3, UnitCostEx = 11.50m });
            int id = await Stock.Put_RetailAdjustment(adjustment);
            int count = await Stock.Put_StockCount(new welrarixapp::WelraRix.App.Utility.StockCount { Fk_RetailAdjustment = id, UserCode = "ANN" });
            // ANN counts 5 beanies.
            await Stock.Put_StockCountItem(new welrarixapp::WelraRix.App.Utility.StockCountItem { Fk_StockCount = count, Fk_RetailItem = Beanie, Count = 5 });

            string caption = null;
            int lines = 0, summaryRows = 0;
            object[] totals = null;
            UiQueue.Run(context =>
            {
                using (var form = new StockManagementForm())
                {
                    form.Show();
                    var summary = GateUi.Field<BindingSource>(form, "bsSummary");
                    // The month's list is loaded with its one adjustment before the counts are
                    // applied.
                    GateUi.PumpUntil(() => context.RunPosted() && summary.Count == 1);
                    // Task.Run keeps the call's continuations off the UI context, which this
                    // thread is blocking while it waits.
                    Task.Run(() => Stock.Put_UpdateStockTakeFromCounts(id)).Wait();
                    // Poke passes the adjustment's id, as the stock count sends it back.
                    form.Poke(null, id, null);
                    var label = form.Controls.Find("lblSelectedTab", true).Single();
                    // The screen has shown the adjustment once the selected tab's caption names
                    // it.
                    GateUi.PumpUntil(() => context.RunPosted() && label.Text == "Adjustment " + id);
                    caption = label.Text;
                    lines = ((IList)GateUi.Field<BindingSource>(form, "bsAdjustmentItems").DataSource).Count;
                    summaryRows = ((IList)summary.DataSource).Count;
                    // The summary row's amount beside the adjustment's own total.
                    totals = new object[] { ((StockBO.RetailSummary)summary[0]).Amount, ((StockBO.RetailAdjustment)GateUi.Field<BindingSource>(form, "bsAdjustment").Current).TotalCost };
                }
            });

            Assert.Equal("Adjustment " + id, caption);
            Assert.Equal(1, lines);
            Assert.Equal(1, summaryRows);
            // After the counts are applied, both totals are 5 * 11.50 = 57.50, not the 34.50 of
            // the original 3 units.
            Assert.Equal(new object[] { 57.50m, 57.50m }, totals);
        }

        /// <summary>
        /// Retail items opened and closed untouched: the editors the close validates (all of them
        /// under Mono) change no item, so the screen has no unsaved changes to ask about.
        /// </summary>
        [Fact]
        public void Retail_items_closed_untouched_have_no_changes_to_save()
        {
            // A job that does nothing, so the form is opened and then closed.
            Assert.False(ChangesMadeOnClose(form => { }));
        }

        /// <summary>Whether Retail items, once the job is done on it, has changes to save when the close validates its editors.</summary>
        private static bool ChangesMadeOnClose(Action<ItemForm> job)
        {
            GateUi.EnsureDisplay();
            // Starts as true, so a form that never becomes ready leaves the answer as changes made
            // and the calling test fails.
            bool changed = true;
            // The job runs once at least one item has loaded.
            UiQueue.Show(() => new ItemForm(), form => GateUi.Field<BindingSource>(form, "bsRetailItem").Count > 0, form =>
            {
                job(form);
                // ValidateChildren runs each editor's validation, as closing the form does, before
                // ChangesMade is read by reflection.
                form.ValidateChildren();
                changed = (bool)typeof(ItemForm).GetProperty("ChangesMade", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            });
            return changed;
        }

        /// <summary>
        /// Retail items: a price typed in Price inc and left, then saved: the editors the close
        /// validates change no item, so the screen has no unsaved changes to ask about.
        /// </summary>
        [Fact]
        public void Retail_items_closed_after_a_saved_price_have_no_changes_to_save()
        {
            Assert.False(ChangesMadeOnClose(form =>
            {
                var priceInc = GateUi.Field<DevExpress.XtraEditors.TextEdit>(form, "txtPriceInc");
                // Focus goes to the price first, so that moving focus to Save leaves the price
                // editor and validates it before Save stores the 26.
                priceInc.Focus();
                GateUi.PumpUntil(() => priceInc.ContainsFocus);
                priceInc.EditValue = 26m;
                GateUi.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnSave").Focus();
                GateUi.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnSave").PerformClick();
            }));
        }

        /// <summary>
        /// Retail items: a supplier picked while a row further down than its item count is focused
        /// lists its items, with the add-new row.
        /// </summary>
        [Fact]
        public void Retail_items_list_a_picked_suppliers_items_whatever_row_is_focused()
        {
            GateUi.EnsureDisplay();
            UiQueue.Show(() => new ItemForm(), form => GateUi.Field<BindingSource>(form, "bsRetailItem").Count > 1, form =>
            {
                var view = GateUi.Field<GridView>(form, "gridView1");
                // The last row, further down than the supplier's items reach once they are
                // filtered.
                view.FocusedRowHandle = view.RowCount - 1;
                // Picking the supplier filters the list by Fk_Contact, which links the seeded
                // beanie to Supplier.
                GateUi.Field<DevExpress.XtraEditors.LookUpEdit>(form, "dlbSupplier").EditValue = Supplier;
                Assert.Equal(new[] { "Wool beanie" }, GateUi.Field<BindingSource>(form, "bsRetailItem").List.Cast<RetailItem>().Select(p => p.ItemDesc));
                // The add-new row stays at the bottom.
                Assert.Equal(DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom, view.OptionsView.NewItemRowPosition);
            });
        }

        [Fact]
        public async Task A_posted_document_cannot_be_changed_or_deleted()
        {
            // A posted purchase of 4; changing its lines and deleting it must both throw, and the
            // shop keeps its 4.
            int id = await PostPurchase(false, 4);
            // The changed line would deliver 5, and the change is refused.
            await Assert.ThrowsAnyAsync<Exception>(() => Stock.Put_RetailPurchase_Items(id, new List<StockBO.RetailPurchaseItem> { new StockBO.RetailPurchaseItem { Fk_RetailItem = Beanie, UnitsOrdered = 4, UnitsDelivered = 5 } }));
            await Assert.ThrowsAnyAsync<Exception>(() => Stock.Delete_RetailPurchase(id));
            Assert.Equal(4, await UnitsAt(Shop));
        }

        [Fact]
        public async Task A_line_reads_back_with_the_units_delivered_it_was_saved_with()
        {
            // An unposted credit ordered 6 and delivered 2, at 9.
            var credit = new StockBO.RetailPurchase { IsCredit = true, Fk_Contact = Supplier, Fk_Location = Shop, OrderDate = DateTime.Today };
            credit.Items.Add(new StockBO.RetailPurchaseItem { Fk_RetailItem = Beanie, UnitsOrdered = 6, UnitsDelivered = 2, UnitCostEx = 9m });
            int id = await Stock.Put_RetailPurchase(credit);

            var line = (await Stock.Get_RetailPurchase_Items(id)).Single();
            // CostExEdit follows the units delivered: 2 * 9 = 18, not 6 * 9 = 54.
            Assert.Equal(2, line.UnitsDelivered);
            Assert.Equal(18m, line.CostExEdit);
        }

        [Fact]
        public async Task A_transfer_to_its_own_location_is_refused()
        {
            // A transfer from and to the same location throws when it is saved.
            await Assert.ThrowsAnyAsync<Exception>(() => Stock.Put_RetailTransfer(new StockBO.RetailTransfer { Fk_Location_From = Shop, Fk_Location_To = Shop, TransferDate = DateTime.Today }));
        }

        [Fact]
        public async Task A_number_finds_its_document_and_its_month()
        {
            // A posted credit of 1, to be found by its number.
            int id = await PostPurchase(true, 1);
            var query = await Stock.Get_NumberQuery(id);
            // The number query names the document as a purchase and marks it as a credit.
            Assert.Equal(id, query.Fk_Purchase);
            Assert.True(query.Purchase_IsCredit);
            // Its month comes back as today's date, the purchase's OrderDate.
            Assert.Equal(DateTime.Today, await Stock.Get_FindMonth(id, 0, 0));
        }
    }
}
