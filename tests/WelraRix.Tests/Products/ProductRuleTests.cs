extern alias welrarixapp;
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json.Linq;
using WelraRix.Tests.GateController;
using WelraRix.Tests.Departures;
using welrarixapp::WelraRix.App.Data.Agent;
using welrarixapp::WelraRix.App.Forms.Agent;
using welrarixapp::WelraRix.App.Forms.Dynamic;
using welrarixapp::WelraRix.App.Forms.Shell;
using welrarixapp::WelraRix.Server.Database;
using Xunit;
using OperatorSetupBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.OperatorSetupBO;

namespace WelraRix.Tests.Products
{
    /// <summary>
    /// The rules the product setup jobs rest on: the pricing grid's commission when a price is
    /// retyped, and the product setup screen's save of the price groups of the component shown.
    /// </summary>
    [Collection("ClientSession")]
    public class ProductRuleTests : IDisposable
    {
        private readonly ProductServer Server = new ProductServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public void ARetypedPrice_KeepsTheCommissionRate_UnlessOnlyCostsAreEdited()
        {
            var line = new PriceLineObj { OptionCode = "Adult", PlacesPerUnit = 1, PriceDisplayEx = 100m };
            line.CommissionRateDisplay = 20m;
            Assert.Equal(80m, line.CostEx);

            line.PriceDisplayEx = 200m;
            Assert.Equal(160m, line.CostEx);
            Assert.Equal(20m, line.CommissionRatePercent);

            line.EditCostsOnly = true;
            line.PriceDisplayEx = 250m;
            Assert.Equal(160m, line.CostEx);
            Assert.Equal(36m, line.CommissionRatePercent);
        }

        /// <summary>An operator's product, with its component as the server keeps it; returns the component's key.</summary>
        private long AddLakeCruise()
        {
            int fk_Contact = Server.AddEntity("AddCompany", "Lake Cruises");
            int fk_Product = Server.AddEntity("AddProduct", Server.Rows<Contact>().Single(p => p.ContactID == fk_Contact), "Lake cruise", Product.eType.Activity);
            var component = Server.Store["ProductComponent"].Add(new JObject { ["ProductID"] = fk_Product, ["ComponentName"] = "Lake cruise", ["ProdComp"] = "LAKECRUI", ["gkPriceCode"] = "LAKECRUI", ["Priority"] = 0, ["ServiceUnits"] = 0 }, "ProdCompID");
            long prodCompID = (long)component["ProdCompID"];
            Server.Store["ProductComponent"].Update(p => (long)p["ProdCompID"] == prodCompID, p => p["PrimaryKey"] = prodCompID);
            return prodCompID;
        }

        [Fact]
        public void TheProductSetupScreen_OpensOnItsFirstComponentsPriceGroups_AndTheSeasonStartedToday()
        {
            long prodCompID = AddLakeCruise();
            // The operator's current season, started today, with the component's adult price.
            Server.Save(null, new PriceSeason { PriceSeasonID = Server.TempKey, Fk_Contact = Server.Rows<Product>().Single(p => p.ProdName == "Lake cruise").Fk_Contact, SeasonStart = DateTime.Today, SeasonCode = "NOW" });
            Server.Push();
            int season = Server.Rows<PriceSeason>().Single(p => p.SeasonStart == DateTime.Today).PriceSeasonID;
            Server.Store["PriceSeasonOption"].Add(new JObject { ["PriceSeasonID"] = season, ["GkPriceCode"] = "LAKECRUI", ["OptionCode"] = "ADULT", ["PlacesPU"] = 1, ["UnitPriceInc"] = 120m }, "PriceSeasonOptionID");

            var prepared = typeof(NxForm).GetField("_PrepareFormTask", BindingFlags.Instance | BindingFlags.NonPublic);
            var current = typeof(ProductSetupForm).GetField("_CurrentProdCompID", BindingFlags.Instance | BindingFlags.NonPublic);
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.productsetup");
                GateUi.PumpUntil(() => context.RunPosted() && ((Task)prepared.GetValue(form)).IsCompleted);
                Assert.False(((Task)prepared.GetValue(form)).IsFaulted);
                // Save sends the price groups shown, and refuses when they are not the current row's.
                Assert.Equal(prodCompID, (int)current.GetValue(form));
                Assert.Equal(season, GateUi.Field<welrarixapp::WelraRix.App.UiControls.DropListEx>(form, "lstPriceSeason").EditValue);

                // The product picked in the tree, which shows each product once, in its one column of captions, shows the season's price.
                var tree = GateUi.Field<DevExpress.XtraTreeList.TreeList>(form, "treeProducts");
                Assert.Equal(new[] { "Caption" }, Enumerable.Range(0, tree.Columns.Count).Select(i => tree.Columns[i]).Where(p => p.Visible).Select(p => p.FieldName));
                tree.FocusedNode = tree.GetNodeList().Single(n => n.ParentNode != null);
                var pivot = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "gridPriceOption");
                GateUi.PumpUntil(() => context.RunPosted() && (pivot.DataSource as System.Data.DataTable)?.Rows.Count > 0);
                Assert.Equal(120m, ((System.Data.DataTable)pivot.DataSource).Rows[0]["LAKECRUI"]);

                // The focused product's caption stands out from the light colour the screen gives the focused node.
                DevExpress.Utils.AppearanceObject drawn = null;
                tree.CustomDrawNodeCell += (s, e) => { if (e.Node == tree.FocusedNode) drawn = e.Appearance; };
                tree.DrawToBitmap(new System.Drawing.Bitmap(tree.Width, tree.Height), new System.Drawing.Rectangle(0, 0, tree.Width, tree.Height));
                Assert.True(drawn.BackColor.GetBrightness() - drawn.ForeColor.GetBrightness() > 0.5f, $"{drawn.ForeColor} on {drawn.BackColor}");
            });
        }

        [Fact]
        public void APriceGroupTypedInTheNewRow_IsAddedOnceAndSaved_ForAProductWithoutASeason()
        {
            long prodCompID = AddLakeCruise();

            var prepared = typeof(NxForm).GetField("_PrepareFormTask", BindingFlags.Instance | BindingFlags.NonPublic);
            UiQueue.Show(() => new ProductSetupForm(), f => ((Task)prepared.GetValue(f)).IsCompleted, f =>
            {
                var queue = (UiQueue)SynchronizationContext.Current;
                GateUi.Field<DevExpress.XtraLayout.TabbedControlGroup>(f, "tabbedControlGroup1").SelectedTabPage = GateUi.Field<DevExpress.XtraLayout.LayoutControlGroup>(f, "pricegroupTab");
                var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(f, "gridPriceGroup").Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                var bs = GateUi.Field<System.Windows.Forms.BindingSource>(f, "bsPriceGroups");
                // The component's price groups come after the form is prepared, and replace the grid's list.
                GateUi.PumpUntil(() => queue.RunPosted() && grid.IsHandleCreated && bs.DataSource is List<OperatorSetupBO.PriceGroup>);
                // A click on the new item row starts its edit twice: on the press, then on the click.
                grid.CurrentCell = grid[grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().First(c => c.Visible).Index, grid.RowCount - 1];
                grid.BeginEdit(true);
                grid.BeginEdit(true);
                GateUi.PumpUntil(() => queue.RunPosted() && bs.Count > 0);
                System.Windows.Forms.Application.DoEvents();
                var row = (OperatorSetupBO.PriceGroup)bs.List.Cast<object>().Single();
                row.AccountCode = "AGENTS";

                // Save with no season (so no pricing pivot) keeps the price group, shown again under the server's key.
                typeof(ProductSetupForm).GetMethod("SaveButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                GateUi.PumpUntil(() => queue.RunPosted() && bs.List.Cast<OperatorSetupBO.PriceGroup>().Any(p => p.Fk_ProdAccPriceCode > 0));
                Assert.Equal("AGENTS", (string)Server.Store["ProductAccPrice"].Where(p => (long)p["ProdCompID"] == prodCompID).Single()["AccountCode"]);
            });
        }

        [Fact]
        public void ThePriceGroupsGrid_ShowsThePriceCodesName()
        {
            long prodCompID = AddLakeCruise();
            Server.Store["PriceCode"].Add(new JObject { ["PriceCodeID"] = 902, ["PrimaryKey"] = 902, ["gkPriceCode"] = "LAKECRUI-AG", ["PriceCode"] = "LAKECRUI-AG" });
            Server.Store["ProductAccPrice"].Add(new JObject { ["Fk_ProdAccPriceCode"] = 1, ["ProdCompID"] = prodCompID, ["AccountCode"] = "AGENTS", ["Fk_PriceCode"] = 902 });
            // The price code list is cached across sessions; another test's server left its own.
            new welrarixapp::WelraRix.InternalAPI.OperatorSetupAPI(welrarixapp::WelraRix.App.Session.App_Session.HttpClientApi).CacheReset();

            var prepared = typeof(NxForm).GetField("_PrepareFormTask", BindingFlags.Instance | BindingFlags.NonPublic);
            UiQueue.Show(() => new ProductSetupForm(), f => ((Task)prepared.GetValue(f)).IsCompleted, f =>
            {
                var queue = (UiQueue)SynchronizationContext.Current;
                GateUi.Field<DevExpress.XtraLayout.TabbedControlGroup>(f, "tabbedControlGroup1").SelectedTabPage = GateUi.Field<DevExpress.XtraLayout.LayoutControlGroup>(f, "pricegroupTab");
                var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(f, "gridPriceGroup").Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                GateUi.PumpUntil(() => queue.RunPosted() && grid.IsHandleCreated && grid.RowCount > 1);
                var cell = grid[GateUi.Field<DevExpress.XtraGrid.Columns.GridColumn>(f, "colFk_PriceCode").Name, 0];
                Assert.Equal("LAKECRUI-AG", cell.FormattedValue);

                // The code picked again in the cell's list, and the list closed: the cell shows its name again.
                grid.CurrentCell = cell;
                grid.BeginEdit(true);
                GateUi.PumpUntil(() => queue.RunPosted() && grid.Controls.OfType<System.Windows.Forms.ComboBox>().Any());
                var list = grid.Controls.OfType<System.Windows.Forms.ComboBox>().Single();
                list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(p => p.ToString() == "LAKECRUI-AG");
                GateUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridPriceGroupView").CloseEditor();
                Assert.Equal("LAKECRUI-AG", cell.FormattedValue);
            });
        }

        [Fact]
        public void TheCloseButtons_CloseProductSetupAndPackaging()
        {
            var prepared = typeof(NxForm).GetField("_PrepareFormTask", BindingFlags.Instance | BindingFlags.NonPublic);
            UiQueue.OnMainWindow((main, context) =>
            {
                foreach (var key in new[] { "welrarix.productsetup", "welrarix.packaging" })
                {
                    var form = main.ShowForm(key);
                    GateUi.PumpUntil(() => context.RunPosted() && ((Task)prepared.GetValue(form)).IsCompleted);
                    GateUi.Field<DevExpress.XtraEditors.SimpleButton>(form, "CloseButton").PerformClick();
                    Assert.True(form.IsDisposed, key);
                }
            });
        }

        [Fact]
        public void ThePackagesPricingGrid_TakesATypedPackagePrice()
        {
            var prepared = typeof(NxForm).GetField("_PrepareFormTask", BindingFlags.Instance | BindingFlags.NonPublic);
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.package");
                GateUi.PumpUntil(() => context.RunPosted() && ((Task)prepared.GetValue(form)).IsCompleted);
                Assert.True(GateUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "GridViewComponentOption").OptionsBehavior.Editable);
            });
        }

        private static List<Account> Accounts(ManageProductForm form) => (List<Account>)typeof(ManageProductForm).GetField("_Accounts", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        [Fact]
        public void OperatorsAndProducts_FromTheMenu_OpensAnExistingCompany_WithNoNewProduct()
        {
            int fk_Contact = Server.AddEntity("AddCompany", "Glacier Heli Tours");
            Server.AddEntity("AddProduct", Server.Rows<Contact>().Single(p => p.ContactID == fk_Contact), "Heli hike", Product.eType.Activity);
            string refused = null;
            UiQueue.Show(() =>
            {
                // The popup the menu's open asks with: the company picked, no product named, OK. A
                // message that refuses it is noted and closes the popup.
                GateUi.WhenShown<popAddOperatorProduct>(pop =>
                {
                    var box = GateUi.Field<DevExpress.XtraEditors.ComboBoxEdit>(pop, "cboCompany");
                    box.SelectedItem = box.Properties.Items.Cast<object>().Single(p => p.ToString() == "Glacier Heli Tours");
                    var timer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
                    timer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(p => p.Modal && p != pop).ToList().ForEach(p => { refused = p.Text; p.Close(); pop.Close(); });
                    pop.FormClosed += (s, e) => timer.Dispose();
                    GateUi.Click(pop, "OK");
                });
                return new ManageProductForm();
            }, f => Accounts(f)?.Count == 1 || refused != null, f => Assert.Null(refused));
        }

        [Fact]
        public void AnOperatorsSave_SendsItsAccountToTheServer()
        {
            int fk_Contact = Server.AddEntity("AddCompany", "Glacier Heli Tours");
            var contact = Server.Rows<Contact>().Single(p => p.ContactID == fk_Contact);
            int fk_Product = Server.AddEntity("AddProduct", contact, "Heli hike", Product.eType.Activity);
            int fk_Account = Server.Rows<Product>().Single(p => p.ProductID == fk_Product).Fk_Account.Value;

            // The screen opened for the company, as a screen that hands it a company code opens it.
            UiQueue.Show(() =>
            {
                var form = new ManageProductForm();
                form.ExecuteMethod(new welrarixapp::WelraRix.Components.GUI.FormEx(), "welrarix.manageproduct", "gkcontactCode", contact.GkContactCode);
                // Its timer's tick, run here: the screen's WinForms timer does not tick on a later test's UI thread.
                typeof(ManageProductForm).GetMethod("TimerExecuteMethod_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                return form;
            }, f => Accounts(f)?.Count == 1, f =>
            {
                Accounts(f).Single().Commission = "25%";
                typeof(ManageProductForm).GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                var queue = (UiQueue)SynchronizationContext.Current;
                GateUi.PumpUntil(() => queue.RunPosted() && Server.Store["Account"].Find("AccountID", fk_Account)?["Commission"]?.ToString() == "25%", 5000);
            });
        }

        /// <summary>The price lines Manage pricing's grid shows.</summary>
        private static List<PriceLineObj> PricingLines(ManageProductForm f)
        {
            return GateUi.Field<System.Windows.Forms.BindingSource>(f, "bsPricing").DataSource as List<PriceLineObj>;
        }

        /// <summary>The areas Manage pricing asks to save before it closes or reloads, once the pricing grid is read: null when none.</summary>
        private static object UnsavedChanges(ManageProductForm f)
        {
            typeof(ManageProductForm).GetMethod("ReadPricingFromUI", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
            return typeof(ManageProductForm).GetMethod("GetDataChanges", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
        }

        /// <summary>A retyped price is an unsaved change, which the screen asks about before it closes or reloads, until it is saved.</summary>
        [Fact]
        public void ARetypedPrice_IsAnUnsavedChange_UntilSaved()
        {
            var product = HeliHike(false);
            // The screen opened for the company on the main window, whose forms a save tells of its product.
            OnManagePricing(product, (f, queue) =>
            {
                GateUi.PumpUntil(() => queue.RunPosted() && PricingLines(f)?.Count == 2);
                var shown = PricingLines(f);
                shown.Single(p => p.OptionCode == "ADULT").PriceDisplayInc = 320m;
                Assert.Equal("Pricing", UnsavedChanges(f));

                typeof(ManageProductForm).GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                GateUi.PumpUntil(() => queue.RunPosted() && PricingLines(f) != shown && PricingLines(f)?.Count == 2, 5000);
                Assert.Equal(320m, PricingLines(f).Single(p => p.OptionCode == "ADULT").PriceInc);
                Assert.Null(UnsavedChanges(f));
            });
        }

        /// <summary>A product renamed and saved is still the one shown, ahead of the company's other product.</summary>
        [Fact]
        public void ARenamedProduct_IsStillTheOneShownAfterSave()
        {
            var product = HeliHike(false);
            Server.AddEntity("AddProduct", Server.Rows<Contact>().Single(p => p.ContactID == product.Fk_Contact), "Glacier walk", Product.eType.Activity);
            OnManagePricing(product, (f, queue) =>
            {
                var bsProduct = GateUi.Field<System.Windows.Forms.BindingSource>(f, "bsProduct");
                GateUi.PumpUntil(() => queue.RunPosted() && bsProduct.Count == 2 && PricingLines(f)?.Count == 2);
                var shown = (Product)bsProduct.Current;
                Assert.Equal(product.ProductID, shown.ProductID);
                shown.ProdName = "Heli hike and glacier";

                typeof(ManageProductForm).GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                GateUi.PumpUntil(() => queue.RunPosted() && bsProduct.Current != shown && bsProduct.Count == 2, 5000);
                Assert.Equal("Heli hike and glacier", ((Product)bsProduct.Current).ProdName);
            });
        }

        /// <summary>Prices changed in Product setup's pivot show in Manage pricing, which opens on them with no unsaved change.</summary>
        [Fact]
        public void PricesChangedInProductSetup_OpenInManagePricingWithNoUnsavedChange()
        {
            var product = HeliHike(false);
            int season = Server.Rows<PriceSeason>().Single(p => p.Fk_Contact == product.Fk_Contact).PriceSeasonID;
            // The pivot's save: each option's new price, through the client's pricing service.
            var api = new welrarixapp::WelraRix.InternalAPI.OperatorSetupAPI(welrarixapp::WelraRix.App.Session.App_Session.HttpClientApi);
            api.CacheReset();
            var pricing = api.Get_ProductPricing(product.ProductID, season).GetAwaiter().GetResult();
            pricing.ForEach(p => p.UnitSellInc += 20m);
            api.Put_ProductPricing(pricing).GetAwaiter().GetResult();
            OnManagePricing(product, (f, queue) =>
            {
                GateUi.PumpUntil(() => queue.RunPosted() && PricingLines(f)?.Count == 2);
                Assert.Equal(new[] { 320m, 170m }, PricingLines(f).Select(p => p.PriceInc));
                Assert.Null(UnsavedChanges(f));
            });
        }

        /// <summary>A season's prices copied into another season show in it at once, without the screen being opened again.</summary>
        [Fact]
        public void ACopiedSeason_ShowsItsPricesInTheTargetSeasonAtOnce()
        {
            var product = HeliHike(true);
            var seasons = Server.Rows<PriceSeason>().Where(p => p.Fk_Contact == product.Fk_Contact).OrderBy(p => p.SeasonStart).ToList();
            OnManagePricing(product, (f, queue) =>
            {
                var bsPriceSeason = GateUi.Field<System.Windows.Forms.BindingSource>(f, "bsPriceSeason");
                GateUi.PumpUntil(() => queue.RunPosted() && bsPriceSeason.Count == 2);

                // The copy the popup's OK starts, from the priced season into the new one, which is listed first and shown.
                var copy = (Task)typeof(ManageProductForm).GetMethod("CopySeason", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(int), typeof(int), typeof(bool) }, null)
                    .Invoke(f, new object[] { seasons[0].PriceSeasonID, seasons[1].PriceSeasonID, false });
                GateUi.PumpUntil(() => queue.RunPosted() && copy.IsCompleted, 5000);
                Assert.False(copy.IsFaulted);
                Assert.Equal(seasons[1].PriceSeasonID, ((PriceSeason)bsPriceSeason.Current).PriceSeasonID);
                Assert.Equal(new[] { 300m, 150m }, PricingLines(f).Select(p => p.PriceInc));
            });
        }

        /// <summary>Manage pricing's Delete season, answered Yes, deletes the season shown and its prices.</summary>
        [Fact]
        public void DeleteSeason_DeletesTheSeasonAndItsPrices()
        {
            var product = HeliHike(false);
            int season = Server.Rows<PriceSeason>().Single(p => p.Fk_Contact == product.Fk_Contact).PriceSeasonID;
            OnManagePricing(product, (f, queue) =>
            {
                var bsPriceSeason = GateUi.Field<System.Windows.Forms.BindingSource>(f, "bsPriceSeason");
                GateUi.PumpUntil(() => queue.RunPosted() && bsPriceSeason.Count == 1 && (GateUi.Field<System.Windows.Forms.BindingSource>(f, "bsPricing").DataSource as List<PriceLineObj>)?.Count == 2);

                // Each question the delete asks is answered Yes.
                var timer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
                timer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(p => p.Modal && p != f).ToList()
                    .ForEach(p => p.DialogResult = System.Windows.Forms.DialogResult.Yes);
                var delete = (Task)typeof(ManageProductForm).GetMethod("DeleteCurrentSeason", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
                GateUi.PumpUntil(() => queue.RunPosted() && delete.IsCompleted, 5000);
                timer.Dispose();
                Assert.Null(delete.Exception);
                GateUi.PumpUntil(() => queue.RunPosted() && bsPriceSeason.Count == 0, 5000);
            });
            Assert.Null(Server.Store["PriceSeason"].Find("PriceSeasonID", season));
            Assert.Empty(Server.Store["PriceSeasonOption"].Where(p => (int)p["PriceSeasonID"] == season));
        }

        /// <summary>Manage pricing's Copy price season: its "Copy pricing from" drop-down shows every season of the company, each row whole.</summary>
        [Fact]
        public void TheCopySeasonPopup_ShowsEverySeasonInItsDropDown()
        {
            var product = HeliHike(true);
            OnManagePricing(product, (f, queue) =>
            {
                var bsPriceSeason = GateUi.Field<System.Windows.Forms.BindingSource>(f, "bsPriceSeason");
                GateUi.PumpUntil(() => queue.RunPosted() && bsPriceSeason.Count == 2 && GateUi.Field<System.Windows.Forms.Control>(f, "gridProdPrice").Tag != null);

                int rows = 0, height = 0, rowHeight = 0;
                GateUi.WhenShown<popCopyPriceSeason>(pop =>
                {
                    var from = GateUi.Field<DevExpress.XtraEditors.ComboBoxEdit>(pop, "cboFrom");
                    from.ShowPopup();
                    var list = (System.Windows.Forms.ListBox)typeof(DevExpress.XtraEditors.PopupBaseEdit).GetField("popupContent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(from);
                    rows = list.Items.Count;
                    height = list.ClientSize.Height;
                    rowHeight = list.ItemHeight;
                    from.CancelPopup();
                    pop.Close();
                });
                var copy = (Task)typeof(ManageProductForm).GetMethod("CopySeason", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(f, null);
                GateUi.PumpUntil(() => queue.RunPosted() && copy.IsCompleted, 5000);
                Assert.Equal(2, rows);
                Assert.True(height >= 2 * rowHeight, $"{height} px for rows of {rowHeight} px");
            });
        }

        /// <summary>The Details tab's Category drop-down opens on the categories in use, a product with none among them.</summary>
        [Fact]
        public void TheCategoryDropDown_OpensWithTheEmptyCategoryOfAProductWithNone()
        {
            var product = HeliHike(false);
            OnManagePricing(product, (f, queue) =>
            {
                var category = GateUi.Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "dlbProdGroup1");
                GateUi.PumpUntil(() => queue.RunPosted() && category.Properties.Items.Count == 1 && category.Enabled);
                category.ShowPopup();
                var list = (System.Windows.Forms.ListBox)typeof(DevExpress.XtraEditors.PopupBaseEdit).GetField("popupContent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(category);
                Assert.Equal(new object[] { "" }, list.Items.Cast<object>());
                category.CancelPopup();
            });
        }

        /// <summary>Glacier Heli Tours' Heli hike priced 300 and 150 with its component, and a second season from 30 days on where asked.</summary>
        private Product HeliHike(bool nextSeason)
        {
            var product = Server.AddPricedActivity("Glacier Heli Tours", "Heli hike", 300m, 150m).GetAwaiter().GetResult();
            Server.Save(null, new ProductComponent { ProdCompID = Server.TempKey, ProductID = product.ProductID, ComponentName = "Heli hike", GkPriceCode = product.GkProdCode, ProdComp = product.ProdCode });
            if (nextSeason)
                Server.Save(null, new PriceSeason { PriceSeasonID = Server.TempKey, Fk_Contact = product.Fk_Contact, SeasonStart = DateTime.Today.AddDays(30), SeasonCode = "NEXT" });
            Server.Push();
            return product;
        }

        /// <summary>Manage pricing opened for the product's company on the main window, as a screen that hands it a company code opens it.</summary>
        private static void OnManagePricing(Product product, Action<ManageProductForm, UiQueue> use)
        {
            UiQueue.OnMainWindow((main, queue) =>
            {
                using (var f = new ManageProductForm())
                {
                    f.ExecuteMethod(new welrarixapp::WelraRix.Components.GUI.FormEx(), "welrarix.manageproduct", "gkcontactCode", product.GkContactCode);
                    typeof(ManageProductForm).GetMethod("TimerExecuteMethod_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                    f.Show();
                    use(f, queue);
                }
            });
        }
    }
}
