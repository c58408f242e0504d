/*
 * These tests drive retail item setup, stock counting and data import through the client's API
 * classes and its cache, then read the resulting rows back from a ProductServer. Each test
 * instance creates its own ProductServer and disposes it, while ImportAPI and StockAPI share
 * App_Session.HttpClientApi. NewSupplier imports a supplier and then refreshes the cache before
 * looking it up. SaveItems runs the duplicate-PLU request before saving and pushing, and
 * CountAndPost takes one stock-take adjustment from creation through counts to posting. The UI
 * tests run their forms inside UiQueue.Run and wait on posted work with GateUi.PumpUntil.
 */
extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using welrarixapp::WelraRix.App.Data.POS;
using welrarixapp::WelraRix.App.Forms.Import;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.App.Utility;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.Server.Database;
using WelraRix.DTO.Application;
using WelraRix.Tests.Departures;
using WelraRix.Tests.GateController;
using WelraRix.Tests.Products;
using Xunit;
using App = welrarixapp::WelraRix.App.App;
using ImportBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.ImportBO;
using StockBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.StockBO;

namespace WelraRix.Tests.Stock
{
    /// <summary>
    /// The retail item, stock count and import jobs through the classes their screens call
    /// (ItemForm: the cache and the PLU check; StockCountForm: StockAPI; ImportDataForm:
    /// ImportAPI), against the server stand-in.
    /// </summary>
    [Collection("ClientSession")]
    public class StockTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test starts with a fresh
        /// server, which Dispose releases.
        /// </summary>
        private readonly ProductServer Server = new ProductServer();
        /// <summary>
        /// Both API clients share the session's HttpClientApi. The ClientSession collection keeps
        /// these tests from running in parallel with the other tests in that collection.
        /// </summary>
        private readonly ImportAPI Import = new ImportAPI(App_Session.HttpClientApi);
        private readonly StockAPI Stock = new StockAPI(App_Session.HttpClientApi);

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>The client's cache brought up to the server (App.Cache.UpdateCache).</summary>
        private void Refresh()
        {
            // Cache is a static, non-public property, hence the Static and NonPublic flags and
            // GetValue(null). If it were renamed, GetProperty would return null and this line
            // would throw a NullReferenceException.
            var cache = typeof(App).GetProperty("Cache", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            // UpdateCache is looked up on the cache's runtime type and invoked with the single
            // argument false. The tests call Refresh after writes through the import API and
            // before reading rows back.
            cache.GetType().GetMethod("UpdateCache").Invoke(cache, new object[] { false });
        }

        private async Task<Contact> NewSupplier(string name)
        {
            // Only the company name is sent, so every other supplier field takes whatever the
            // import gives it.
            await Import.Put_RetailSupplier(new ImportBO.RetailSupplier { CompanyName = name });
            Refresh();
            // Single throws if no contact, or more than one, has this name, so each test uses a
            // supplier name of its own.
            return Server.Rows<Contact>().Single(p => p.ContactName == name);
        }

        /// <summary>ItemForm's save: its PLU check, then the new rows through the cache.</summary>
        private List<PLUCheckDTO.ItemCheck> SaveItems(params RetailItem[] items)
        {
            var check = new PLUCheckDTO();
            // Each item is marked YourChange, and all items go in one request, so a batch is
            // checked as a whole.
            check.ItemsToCheck.AddRange(items.Select(p => new PLUCheckDTO.ItemCheck { RetailItemID = p.ItemID, PLUCode = p.PLUcode, ItemDesc = p.ItemDesc, YourChange = true }));
            var reply = (PLUCheckDTO)App.Communication.DoAppRequest(check, AppRoutes.Application_CheckDuplicatePLUCodes, true, true).ResponseDTO;
            // If any duplicate is reported, the method returns before anything is saved. A batch
            // is therefore saved completely or not at all.
            if (reply.DuplicatePLUs.Any())
                return reply.DuplicatePLUs;
            // Each row is saved, and then a single Push sends the whole batch. On this path
            // DuplicatePLUs is empty, which is why callers assert Empty on the result.
            foreach (var item in items)
                Server.Save(null, item);
            Server.Push();
            return reply.DuplicatePLUs;
        }

        private RetailItem NewItem(Contact supplier, string name, int plu, decimal priceInc)
        {
            // One temporary key serves as both ItemID and PrimaryKey. The first test asserts that
            // every saved ItemID is positive.
            int key = Server.TempKey;
            return new RetailItem { ItemID = key, PrimaryKey = key, Fk_Contact = supplier.ContactID, ItemDesc = name, PLUcode = plu, PriceInc = priceInc, ItemTypeE = (int)RetailItem.eItemType.StockItem, Active = true };
        }

        [Fact]
        public async Task SetUpTwoRetailItems_ThenADuplicatePluIsRefused()
        {
            var supplier = await NewSupplier("Alpine Outfitters");
            // A supplier imported with only a name is expected to come back as NonConsignment.
            Assert.Equal((int)Contact.eRetailType.NonConsignment, supplier.RetailTypeE);

            // Both items go through one SaveItems call, so one check and one push cover them both.
            Assert.Empty(SaveItems(NewItem(supplier, "Wool beanie", 3101, 29.90m), NewItem(supplier, "Trail map", 3102, 12.50m)));
            // Ordering by PLU puts 3101, the beanie, before 3102, the map, which fixes the order
            // the next two assertions expect.
            var saved = Server.Rows<RetailItem>().Where(p => p.Fk_Contact == supplier.ContactID).OrderBy(p => p.PLUcode).ToList();
            Assert.Equal(new[] { "Wool beanie", "Trail map" }, saved.Select(p => p.ItemDesc));
            Assert.Equal(new[] { 29.90m, 12.50m }, saved.Select(p => p.PriceInc));
            Assert.True(saved.All(p => p.ItemID > 0));

            // A third item on the beanie's PLU: the check names both and nothing is saved.
            var duplicates = SaveItems(NewItem(supplier, "Fleece gloves", 3101, 24m));
            // The expected order is the new item first, then the existing item it clashes with.
            Assert.Equal(new[] { "Fleece gloves", "Wool beanie" }, duplicates.Select(p => p.ItemDesc));
            Assert.DoesNotContain(Server.Rows<RetailItem>(), p => p.ItemDesc == "Fleece gloves");
        }

        /// <summary>ItemForm's boxes beyond the grid's columns: saved, pushed and read back into the cache.</summary>
        [Fact]
        public async Task AnItemsOwnFieldsAreSavedAndReadBack()
        {
            var supplier = await NewSupplier("Summit Supplies");
            var item = NewItem(supplier, "Ski wax", 3201, 18m);
            // These fields are set on top of NewItem's defaults so that each one must survive the
            // save, the push and the refresh.
            item.MinUnits = 4; item.GlCodeSale = "4100"; item.GlCodePurchase = "5100"; item.BuildItemPLU = "3202"; item.AllowCommission = true;
            item.SellOnline = true; item.OnlineName = "Wax"; item.OnlineDescription = "Warm snow wax"; item.VoucherTemplateID = 7; item.VoucherDescription = "One tin";
            Assert.Empty(SaveItems(item));
            Refresh();

            var saved = Server.Rows<RetailItem>().Single(p => p.PLUcode == 3201);
            Assert.Equal(new object[] { 4, "4100", "5100", "3202", true, true, "Wax", "Warm snow wax", 7, "One tin" },
                new object[] { saved.MinUnits, saved.GlCodeSale, saved.GlCodePurchase, saved.BuildItemPLU, saved.AllowCommission, saved.SellOnline, saved.OnlineName, saved.OnlineDescription, saved.VoucherTemplateID, saved.VoucherDescription });
        }

        /// <summary>An imported item at the till (PosTransactionObj.AddItem prices it from its ex-tax price).</summary>
        [Fact]
        public async Task AnImportedItemSellsAtItsPrice()
        {
            // The item has no ContactName, so it is imported without a supplier.
            await Import.Put_RetailItem(new ImportBO.RetailItem { ItemName = "Alpine mug", PluCode = 5301, PriceInc = 23m, ItemType = "StockItem" });
            Refresh();
            var sale = new PosTransactionObj(PosTransaction.eTransactionType.Sale);
            sale.AddItem(Server.Rows<RetailItem>().Single(p => p.PLUcode == 5301));
            // The till recomputes the inc-tax total from the ex-tax price. Rounding to two places
            // absorbs the extra decimals that this recomputation can leave.
            Assert.Equal(23m, Math.Round(sale.TotalValue, 2));
        }

        /// <summary>An imported item reaches the client's cache, with no new logon, by the app timer's sync (App_Root.AppTimer_Tick) once the main window is open.</summary>
        [Fact]
        public async Task AnImportedItemReachesTheCacheByTheAppTimer()
        {
            // No Refresh follows this import, so only the timer tick below can bring the item into
            // the cache.
            await Import.Put_RetailItem(new ImportBO.RetailItem { ItemName = "Alpine bowl", PluCode = 5303, PriceInc = 12m, ItemType = "StockItem" });
            App.CreateForms(null);
            // The lookup includes both Public and NonPublic, so Root is found whichever way it is
            // declared.
            var root = typeof(App).GetProperty("Root", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(null);
            // The handler is called with a null sender and EventArgs.Empty, just as one timer tick
            // would call it.
            root.GetType().GetMethod("AppTimer_Tick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(root, new object[] { null, EventArgs.Empty });
            Assert.Contains(Server.Rows<RetailItem>(), p => p.PLUcode == 5303);
        }

        /// <summary>ImportDataForm's item columns beyond the till's: the sale GL code and how the item sells online.</summary>
        [Fact]
        public async Task AnImportedItemKeepsItsGlCodeAndOnlineName()
        {
            // Besides the till's columns, the sale GL code and the three online fields are
            // imported and read back.
            await Import.Put_RetailItem(new ImportBO.RetailItem { ItemName = "Alpine cup", PluCode = 5302, PriceInc = 19m, ItemType = "StockItem", SaleGlCode = "4100", SellOnline = true, OnlineName = "Cup", OnlineDescription = "An enamel cup" });
            Refresh();
            var item = Server.Rows<RetailItem>().Single(p => p.PLUcode == 5302);
            Assert.Equal(new object[] { "4100", true, "Cup", "An enamel cup" }, new object[] { item.GlCodeSale, item.SellOnline, item.OnlineName, item.OnlineDescription });
        }

        [Fact]
        public async Task CountStock_ThenPostTheVarianceAsAnAdjustment()
        {
            var supplier = await NewSupplier("Glacier Gifts Ltd");
            Assert.Empty(SaveItems(NewItem(supplier, "Postcard set", 4101, 8m), NewItem(supplier, "Fridge magnet", 4102, 6m)));
            var items = Server.Rows<RetailItem>().Where(p => p.Fk_Contact == supplier.ContactID).OrderBy(p => p.PLUcode).ToList();

            // Two stock takes of the same shop: the first finds 5 and 3 where none were on hand,
            // the second finds 4 postcards of the 5 now on hand.
            var firstChange = await CountAndPost(items, new[] { new[] { 3, 3 }, new[] { 2, 0 } });
            // A person's count is summed per item: postcards come to 3 + 2 = 5, and magnets come
            // to 3 + 0 = 3. Against nothing on hand, the changes are +5 and +3.
            Assert.Equal(new[] { 5, 3 }, firstChange);
            // Posting the first adjustment left 5 postcards on hand, so a single count of 4 gives
            // a change of 4 − 5 = −1.
            var secondChange = await CountAndPost(items.Take(1).ToList(), new[] { new[] { 4 } });
            Assert.Equal(new[] { -1 }, secondChange);
        }

        /// <summary>
        /// A stock-take adjustment of the items at location 1, one count per person (counts[person]
        /// [item], 0 left uncounted), the counts taken into the adjustment and the adjustment posted.
        /// Returns each item's change; a posted adjustment takes no more counts.
        /// </summary>
        private async Task<int[]> CountAndPost(List<RetailItem> items, int[][] counts)
        {
            // Every adjustment here is a stock take at location 1 under the user code "admin".
            var adjustment = new StockBO.RetailAdjustment { Fk_Location = 1, AdjustmentTypeE = (int)RetailAdjustment.eType.Stocktake, UserCode = "admin" };
            // Each line carries only the item key; the counts fill in the units later.
            adjustment.Items.AddRange(items.Select(p => new StockBO.RetailAdjustItem { Fk_RetailItem = p.ItemID }));
            // The returned id ties together every later call: the counts, the fold of counts into
            // the adjustment, the read of its lines and the posting.
            int id = await Stock.Put_RetailAdjustment(adjustment);
            foreach (var personCounts in counts)
            {
                // Array.IndexOf compares references, so each person's row yields its own index and
                // user code, such as U0 or U1.
                var count = new StockCount { Fk_RetailAdjustment = id, UserCode = "U" + Array.IndexOf(counts, personCounts) };
                await Stock.Put_StockCount(count);
                // Fk_StockCount is read from the same object after the put, so this relies on the
                // put filling it in.
                var lines = await Stock.Get_StockCountItems(count.Fk_StockCount);
                // Each new count must list the adjustment's items in the order they were passed,
                // which callers keep by PLU.
                Assert.Equal(items.Select(p => p.ItemDesc), lines.Select(p => p.ItemDesc));
                for (int i = 0; i < items.Count; i++)
                {
                    // A zero is skipped rather than sent, so this helper cannot record a true
                    // count of zero.
                    if (personCounts[i] != 0)
                        await Stock.Put_StockCountItem(new StockCountItem { Fk_StockCount = count.Fk_StockCount, Fk_RetailItem = items[i].ItemID, Count = personCounts[i] });
                }
            }
            // There must be exactly one StockCount per person.
            Assert.Equal(counts.Length, (await Stock.Get_StockCounts(id)).Count);
            await Stock.Put_UpdateStockTakeFromCounts(id);
            // The changes are read before posting and ordered by PLU to match the item order
            // callers pass in.
            var changes = (await Stock.Get_RetailAdjustment_Items(id)).OrderBy(p => p.PluCode).Select(p => p.UnitsChange).ToArray();
            await Stock.Put_RetailAdjustment_SetStatus(id, (int)RetailAdjustment.eStatus.Posted);
            // Once the adjustment is posted, any further count must fail.
            await Assert.ThrowsAnyAsync<Exception>(() => Stock.Put_StockCount(new StockCount { Fk_RetailAdjustment = id, UserCode = "LATE" }));
            return changes;
        }

        [Fact]
        public async Task ImportSuppliersItemsAgentsVouchersAndBookings()
        {
            // Every import call returns a message that starts with "Added" for a new row.
            Assert.StartsWith("Added", await Import.Put_RetailSupplier(new ImportBO.RetailSupplier { CompanyName = "Coastal Crafts", City = "Nelson", Email = "sales@coastal.example" }));
            // The item is linked to the supplier imported just before it through ContactName.
            Assert.StartsWith("Added", await Import.Put_RetailItem(new ImportBO.RetailItem { ItemName = "Driftwood frame", PluCode = 5101, PriceInc = 45m, CostEx = 18m, ContactName = "Coastal Crafts", ItemType = "StockItem", ItemGroup = "Gifts" }));
            Assert.StartsWith("Added", await Import.Put_RetailItem(new ImportBO.RetailItem { ItemName = "Voucher $50", PluCode = 5190, ItemType = "GiftVoucher" }));
            Assert.StartsWith("Added", await Import.Put_ContactAccount(new ImportBO.ContactAccount { AccountCode = "TRAVELCO", CompanyName = "TravelCo Agency", SaleType = "Agent All", BookingCommission = "15%" }));
            // The voucher refers to PLU 5190, so the voucher item must be imported first.
            Assert.StartsWith("Added", await Import.Put_GiftVoucher(new ImportBO.GiftVoucher { VoucherReference = "GV-20001", RetailPlu = 5190, PurchaserLastName = "Ngata", ValueInc = 50m, ExpiryDate = DateTime.Today.AddYears(1) }));
            // Company and product are created directly, because the booking needs the ProdCode of
            // a product that exists.
            int fk_Contact = Server.AddEntity("AddCompany", "Harbour Cruises");
            int fk_Product = Server.AddEntity("AddProduct", Server.Rows<Contact>().Single(p => p.ContactID == fk_Contact), "Harbour Cruise", Product.eType.Activity);
            string prodCode = Server.Rows<Product>().Single(p => p.ProductID == fk_Product).ProdCode;
            // The booking names the product by its code and the agent by its company name, with
            // the product time set three days ahead at 10:00.
            Assert.StartsWith("Added", await Import.Put_Booking(new ImportBO.Booking { UniqueReference = "TC-778", BookName = "Smith x2", ProdCode = prodCode, ProdDateTime = DateTime.Today.AddDays(3).AddHours(10), AccountCodeOrName = "TravelCo Agency", BookingValue = 180m, AmountPaid = 50m }));

            Refresh();
            var supplier = Server.Rows<Contact>().Single(p => p.ContactName == "Coastal Crafts");
            var frame = Server.Rows<RetailItem>().Single(p => p.PLUcode == 5101);
            Assert.Equal(supplier.ContactID, frame.Fk_Contact);
            Assert.Equal(45m, frame.PriceInc);
            // Offered among Departures' agents: the cache's active accounts of type Debtor.
            var agent = Server.Rows<Account>().Single(p => p.AccountCode == "TRAVELCO");
            // The commission is kept as the text "15%", and the account is imported active and of
            // the Debtor type.
            Assert.Equal(new object[] { "15%", true, (int)Account.eType.Debtor }, new object[] { agent.Commission, agent.Active, agent.AccountTypeE });

            // A row already there is refused unless "update existing" is ticked.
            var ex = await Assert.ThrowsAnyAsync<Exception>(() => Import.Put_RetailItem(new ImportBO.RetailItem { ItemName = "Driftwood frame large", PluCode = 5101, PriceInc = 55m, ItemType = "StockItem" }));
            Assert.Contains("already exists", ex.Message);
            // With UpdateExisting set, the same row is updated, and the result starts with
            // "Updated".
            Assert.StartsWith("Updated", await Import.Put_RetailItem(new ImportBO.RetailItem { ItemName = "Driftwood frame large", PluCode = 5101, PriceInc = 55m, ItemType = "StockItem", UpdateExisting = true }));
            // A booking whose UniqueReference already exists is refused; the Booking import is not
            // given UpdateExisting here.
            await Assert.ThrowsAnyAsync<Exception>(() => Import.Put_Booking(new ImportBO.Booking { UniqueReference = "TC-778", ProdCode = prodCode }));
            Refresh();
            // The refresh shows that the update replaced the price, 45 with 55.
            Assert.Equal(55m, Server.Rows<RetailItem>().Single(p => p.PLUcode == 5101).PriceInc);
        }

        /// <summary>
        /// Setup > Import > Import data at the main window's own size: Load file, Clean data and
        /// Import lie side by side above the message line, each as tall as its layout item lets it be.
        /// </summary>
        [Fact]
        public void ImportData_at_the_main_windows_own_size_shows_its_three_buttons_side_by_side()
        {
            UiQueue.Run(context =>
            {
                var main = new welrarixapp::WelraRix.App.Forms.Shell.MainForm();
                App.CreateForms(main);
                main.Show();
                // The menu dictionary is filled from posted work, so the pump waits until it has
                // entries before the form is opened by its key.
                var menu = GateUi.Field<System.Collections.IDictionary>(main, "_dynamicMenuItems");
                GateUi.PumpUntil(() => context.RunPosted() && menu.Count > 0);
                var form = main.ShowForm("welrarix.importdata");
                GateUi.PumpUntil(() => context.RunPosted() && form.Visible);

                var layout = GateUi.Field<DevExpress.XtraLayout.LayoutControl>(form, "layoutControl1");
                // The layout items are listed in the left-to-right order the test expects: Load
                // file, Clean data, Import.
                var buttons = new[] { "layoutControlItem4", "layoutControlItem1", "layoutControlItem5" }.Select(p => GateUi.Field<DevExpress.XtraLayout.LayoutControlItem>(form, p)).ToList();
                var message = GateUi.Field<Control>(form, "txtMsg");
                for (int k = 0; k < buttons.Count; k++)
                {
                    var button = buttons[k].Control;
                    // The control must keep at least its layout item's minimum height less the
                    // vertical padding. For example, a MinSize height of 40 with 2 at the top and
                    // 2 at the bottom requires 36.
                    Assert.True(button.Height >= buttons[k].MinSize.Height - buttons[k].Padding.Top - buttons[k].Padding.Bottom, button.Text + " keeps its height.");
                    // The button must end above the message line and lie wholly inside the
                    // layout's client area.
                    Assert.True(button.Bottom <= message.Top && layout.ClientRectangle.Contains(button.Bounds), button.Text + " lies above the message line, in sight.");
                    // The first button has nothing before it. Each later button must start at or
                    // to the right of the right edge of the button before it.
                    Assert.True(k == 0 || buttons[k - 1].Control.Right <= button.Left, button.Text + " lies beside the button before it.");
                }
                // The main window is closed and the remaining posted work is pumped, so nothing is
                // left running after the test.
                main.DoClose(true);
                GateUi.PumpUntil(() => context.RunPosted());
            });
        }

        /// <summary>
        /// ImportDataForm's Import button imports again once an import has finished: it stops only
        /// an import that is running (the report offered at the end is declined here).
        /// </summary>
        [Fact]
        public void Import_imports_again_once_an_import_has_finished()
        {
            // The supplier is created outside the UI queue so its Result can be checked after
            // UiQueue.Run returns.
            var supplier = new ImportBO.RetailSupplier { CompanyName = "Harbour Knits" };
            UiQueue.Run(context =>
            {
                using (var form = new ImportDataForm())
                using (var decline = new Timer { Interval = 100 })
                {
                    form.Show();
                    // Selecting the suppliers tab makes Import act on BsRetailSupplier.
                    GateUi.Field<DevExpress.XtraLayout.TabbedControlGroup>(form, "TabsImport").SelectedTabPage = GateUi.Field<DevExpress.XtraLayout.LayoutControlGroup>(form, "TabRetailSuppliers");
                    var import = GateUi.Field<DevExpress.XtraEditors.SimpleButton>(form, "BtnImport");
                    import.PerformClick();
                    GateUi.PumpUntil(() => context.RunPosted());
                    GateUi.Field<BindingSource>(form, "BsRetailSupplier").DataSource = new List<ImportBO.RetailSupplier> { supplier };
                    // Every 100 ms, any modal form other than the import form is cancelled, which
                    // declines the report offered at the end.
                    decline.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.Cancel);
                    decline.Start();
                    import.PerformClick();
                    // The pump waits, with the limit of 5000, until the import has written the
                    // supplier's Result.
                    GateUi.PumpUntil(() => context.RunPosted() && !string.IsNullOrEmpty(supplier.Result), 5000);
                }
            });
            // An "Added" result shows that the second click ran a new import instead of stopping
            // one.
            Assert.StartsWith("Added", supplier.Result);
        }

        /// <summary>
        /// ImportDataForm's Raw data grid draws a sheet with fewer than 11 columns: its first four
        /// rows merge column 0 across the columns there are.
        /// </summary>
        [Fact]
        public void ImportData_draws_a_sheet_with_fewer_columns_than_its_merged_rows_span()
        {
            // A GUID in the name keeps the temporary CSV from clashing with other runs.
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "impcols-" + Guid.NewGuid().ToString("N") + ".csv");
            // The sheet has a header row and two data rows across only two columns, fewer than the
            // 11 that the merged rows span.
            System.IO.File.WriteAllText(file, "CompanyName,City\r\nSuppliers,\r\nHarbour Knits,Nelson\r\n");
            try
            {
                UiQueue.Run(context =>
                {
                    using (var form = new ImportDataForm())
                    {
                        form.Show();
                        GateUi.PumpUntil(() => context.RunPosted());
                        var source = new DevExpress.DataAccess.Excel.ExcelDataSource { FileName = file };
                        // The first row becomes the column headers, leaving two data rows.
                        source.SourceOptions = new DevExpress.DataAccess.Excel.ExcelSourceOptions(new DevExpress.DataAccess.Excel.ExcelWorksheetSettings("Sheet1")) { UseFirstRowAsHeader = true };
                        source.Fill();
                        GateUi.Field<BindingSource>(form, "BsRawData").DataSource = source;
                        var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "GridRawData").Controls.OfType<DataGridView>().Single();
                        using (var bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
                            grid.DrawToBitmap(bitmap, grid.ClientRectangle);
                    }
                });
            }
            finally
            {
                // The finally block deletes the CSV even when the UI run fails.
                System.IO.File.Delete(file);
            }
        }
    }
}
