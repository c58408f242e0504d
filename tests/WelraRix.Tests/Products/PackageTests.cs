/*
 * Covers package setup in two ways: through the client APIs (PackageAPI, PackageSetupAPI,
 * GroupingAPI) and through the Packages and Packaging screens driven on the main-window queue. The
 * API tests build a package from a priced activity, build its options from the product's prices,
 * and then check discounts, retail items and group membership by writing and reading back. The UI
 * tests seed rows first with blocking waits, open a screen and pump posted work until the form's
 * private _PrepareFormTask is done. Then they switch tabs and answer popups by registering
 * handlers before the click that raises them. Each test gets its own ProductServer, and Dispose
 * disposes it.
 */
extern alias welrarixapp;
using System;
using System.Linq;
using System.Threading.Tasks;
using welrarixapp::WelraRix.App.App_API.DynamicForms;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.Server.Database;
using Xunit;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using WelraRix.Tests.Departures;
using WelraRix.Tests.GateController;
using welrarixapp::WelraRix.App.Forms.Dynamic.Helpers;
using welrarixapp::WelraRix.App.Forms.Shell;
using ListItemModel = welrarixapp::WelraRix.App.App_API.DynamicForms.ListItemModel;
using PackageSetupBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.PackageSetupBO;
using PackageBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.PackageBO;

namespace WelraRix.Tests.Products
{
    /// <summary>
    /// Package setup (PackageForm, PackagingForm, PackageGroupForm): a package of an operator's
    /// product, its options priced from the product's season and discounted, a retail item added to
    /// it, and the package put in a group.
    /// </summary>
    [Collection("ClientSession")]
    public class PackageTests : IDisposable
    {
        private readonly ProductServer Server = new ProductServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>The package JETPACK (Jet ride package, two adults), as the Packages screen adds it.</summary>
        private Task<int> AddJetPackage()
        {
            // Returns the new package's key, which the component, option and group rows below
            // reference.
            return Server.AddRow(DynamicFormAPI.TableNames.Package, ("Code", "JETPACK"), ("Name", "Jet ride package"), ("PackageTypeE", 0), ("Adults", 2), ("Children", 0), ("Active", true));
        }

        [Fact]
        public async Task APackageOfAProduct_PricedDiscountedAndGrouped()
        {
            // The operator's product with this season's adult and child prices.
            int fk_Product = (await Server.AddPricedActivity("Jet Boats Ltd", "Jet ride", 99m, 59m)).ProductID;

            // The package, its component (the product) and its options.
            int fk_Package = await AddJetPackage();
            // Units 1 and DayOffset 0: one of the product, on the package's own day.
            await Server.AddRow(DynamicFormAPI.TableNames.PackageComponent, ("Fk_Package", fk_Package), ("Fk_Product", fk_Product), ("Units", 1), ("DayOffset", 0), ("Group", 0), ("Active", true));
            // ListOrder puts ADULT before CHILD, and the price arrays below follow that order.
            await Server.AddRow(DynamicFormAPI.TableNames.PackageOption, ("Fk_Package", fk_Package), ("Code", "ADULT"), ("Places", 1), ("ListOrder", 0), ("Active", true));
            await Server.AddRow(DynamicFormAPI.TableNames.PackageOption, ("Fk_Package", fk_Package), ("Code", "CHILD"), ("Places", 1), ("ListOrder", 1), ("Active", true));

            // The pricing tab: options built from the component's prices, the adult discounted.
            var packages = new PackageAPI(App_Session.HttpClientApi);
            Assert.Equal("Jet ride package", (await packages.Get_List("")).Single(p => p.Fk_Package == fk_Package).Name);
            // Builds the options from the component's prices, so Get_Options returns 99 and 59 as
            // the adult and child retail prices.
            await packages.Method_BuildOptions(fk_Package);
            var options = await packages.Get_Options(fk_Package);
            Assert.Equal(new[] { 99m, 59m }, options.Select(p => p.RetailPrice.Value));
            // The discount is taken off the adult option. After a rebuild, its unit price is 99 -
            // 10 = 89, and the child stays at 59.
            options[0].Discount = 10m;
            Assert.Equal(1, await packages.Put_Options(fk_Package, options));
            // The unit prices are read again only after another build, so the discount is expected
            // to take effect on rebuild.
            await packages.Method_BuildOptions(fk_Package);
            Assert.Equal(new[] { 89m, 59m }, (await packages.Get_Options(fk_Package)).Select(p => p.UnitPrice));

            // The packaging screen: the package's make-up, a retail item added, and its prices.
            var setup = new PackageSetupAPI(App_Session.HttpClientApi);
            var config = await setup.Get_Config(fk_Package);
            Assert.Equal("Jet ride", config.ProductComponents.Single().Name);
            Assert.Equal(new[] { "ADULT", "CHILD" }, config.Options.Select(p => p.Code));
            // Retail item 3 is added to the package's make-up beside the product component. The
            // assert after the read-back expects it at a unit price of 30.
            config.ReailComponents.Add(new PackageSetupBO.ReailComponent { Fk_Package = fk_Package, Fk_RetailItem = 3, Units = 1 });
            Assert.Equal(4, await setup.Put_Config(config));
            Assert.Equal(30m, (await setup.Get_Config(fk_Package)).ReailComponents.Single().UnitPrice);
            var prices = await setup.Get_ProductPriceOptions(fk_Package);
            Assert.Equal(new[] { 89m, 59m }, prices.Select(p => p.UnitPrice));
            // The second entry is the child: 59 - 9 = 50, which the read-back checks.
            prices[1].Discount = 9m;
            await setup.Put_ProductPriceOptions(fk_Package, prices);
            Assert.Equal(50m, (await setup.Get_ProductPriceOptions(fk_Package))[1].UnitPrice);

            // The package group.
            int fk_Group = await Server.AddRow(DynamicFormAPI.TableNames.PackageGroup, ("Code", "WATER"), ("Name", "On the water"), ("Active", true));
            var grouping = new GroupingAPI(App_Session.HttpClientApi);
            // A new group already lists the package, but as inactive. The test activates it and
            // confirms the change persists.
            var member = (await grouping.Get_PackageGroupPackage(fk_Group)).Single(p => p.Fk_Package == fk_Package);
            Assert.False(member.Active);
            member.Active = true;
            await grouping.Put_PackageGroupPackage(member);
            Assert.True((await grouping.Get_PackageGroupPackage(fk_Group)).Single(p => p.Fk_Package == fk_Package).Active);
        }

        /// <summary>A package's retail item is priced in its options at the item's price, beside its product's price.</summary>
        [Fact]
        public async Task APackagesRetailItem_IsPricedInItsOptions()
        {
            int fk_Product = (await Server.AddPricedActivity("Jet Boats Ltd", "Jet ride", 99m, 59m)).ProductID;
            int fk_Package = await AddJetPackage();
            await Server.AddRow(DynamicFormAPI.TableNames.PackageComponent, ("Fk_Package", fk_Package), ("Fk_Product", fk_Product), ("Units", 1), ("DayOffset", 0), ("Group", 0), ("Active", true));
            // A second component, retail item 3, is added beside the product. The options should
            // then price both.
            await Server.AddRow(DynamicFormAPI.TableNames.PackageComponent, ("Fk_Package", fk_Package), ("Fk_RetailItem", 3), ("Units", 1), ("DayOffset", 0), ("Group", 0), ("Active", true));
            await Server.AddRow(DynamicFormAPI.TableNames.PackageOption, ("Fk_Package", fk_Package), ("Code", "ADULT"), ("Places", 1), ("ListOrder", 0), ("Active", true));

            var packages = new PackageAPI(App_Session.HttpClientApi);
            await packages.Method_BuildOptions(fk_Package);
            // Sorted so the check does not depend on the order options are returned in: 30 for the
            // retail item and 99 for the adult product price.
            Assert.Equal(new[] { 30m, 99m }, (await packages.Get_Options(fk_Package)).Select(p => p.UnitPrice).OrderBy(p => p));
        }

        /// <summary>A package price put on an option whose product is free is saved.</summary>
        [Fact]
        public async Task APackagesPriceOnAFreeOption_IsSaved()
        {
            // The child price is 0, so the only option, CHILD, is built free.
            int fk_Product = (await Server.AddPricedActivity("Jet Boats Ltd", "Jet ride", 99m, 0m)).ProductID;
            int fk_Package = await AddJetPackage();
            await Server.AddRow(DynamicFormAPI.TableNames.PackageComponent, ("Fk_Package", fk_Package), ("Fk_Product", fk_Product), ("Units", 1), ("DayOffset", 0), ("Group", 0), ("Active", true));
            await Server.AddRow(DynamicFormAPI.TableNames.PackageOption, ("Fk_Package", fk_Package), ("Code", "CHILD"), ("Places", 1), ("ListOrder", 0), ("Active", true));

            var packages = new PackageAPI(App_Session.HttpClientApi);
            await packages.Method_BuildOptions(fk_Package);
            var options = await packages.Get_Options(fk_Package);
            // A price typed onto the free option must survive Put_Options and the read-back.
            options.Single().UnitPrice = 5m;
            Assert.Equal(1, await packages.Put_Options(fk_Package, options));
            Assert.Equal(5m, (await packages.Get_Options(fk_Package)).Single().UnitPrice);
        }

        /// <summary>
        /// Products > Packaging: the Package detail tab shows the package's fields, in sight, below
        /// the space its designer left for them.
        /// </summary>
        [Fact]
        public void ThePackagingScreensDetailTab_ShowsThePackagesFieldsInSight()
        {
            // The package is added with a blocking wait, because the screen must find it when it
            // opens.
            AddJetPackage().GetAwaiter().GetResult();
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.packaging");
                // Besides preparation, this waits for the Code box to show JETPACK, so the package
                // is bound before the layout is measured.
                GateUi.PumpUntil(() => context.RunPosted() && ((Task)Prepared.GetValue(form)).IsCompleted && form.Controls.Find("ui_Code", true).Any(c => c.Text == "JETPACK"));
                var code = form.Controls.Find("ui_Code", true).Single();
                var layout = GateUi.Field<LayoutControl>(form, "LayoutParent1");
                Assert.True(code.Visible && code.Height > 0, "The Code box is shown.");
                // Both rectangles are converted to screen coordinates, so the box counts as in
                // sight only if it lies fully inside the layout's visible client area.
                Assert.True(layout.RectangleToScreen(layout.ClientRectangle).Contains(code.RectangleToScreen(code.ClientRectangle)), "The Code box lies in the screen's visible area.");
            });
        }

        /// <summary>
        /// Products > Packaging: the Product pricing tab totals each option code in dollars and
        /// cents, as the client shows money elsewhere, whatever decimals the price came with.
        /// </summary>
        [Fact]
        public void ThePackagingScreensTotals_ShowDollarsAndCents()
        {
            int fk_Product = Server.AddPricedActivity("Jet Boats Ltd", "Jet ride", 99m, 59m).GetAwaiter().GetResult().ProductID;
            int fk_Package = AddJetPackage().GetAwaiter().GetResult();
            Server.AddRow(DynamicFormAPI.TableNames.PackageComponent, ("Fk_Package", fk_Package), ("Fk_Product", fk_Product), ("Units", 1), ("DayOffset", 0), ("Group", 0), ("Active", true)).GetAwaiter().GetResult();
            Server.AddRow(DynamicFormAPI.TableNames.PackageOption, ("Fk_Package", fk_Package), ("Code", "ADULT"), ("Places", 1), ("ListOrder", 0), ("Active", true)).GetAwaiter().GetResult();
            // The label text is captured inside the UI lambda and asserted after it.
            string totals = null;
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.packaging");
                GateUi.PumpUntil(() => context.RunPosted() && ((Task)Prepared.GetValue(form)).IsCompleted);
                GateUi.Field<TabbedControlGroup>(form, "TabGroup").SelectedTabPage = GateUi.Field<LayoutControlGroup>(form, "TabPricing");
                var label = GateUi.Field<LabelControl>(form, "lblTotals");
                GateUi.PumpUntil(() => context.RunPosted() && !string.IsNullOrEmpty(label.Text));
                totals = label.Text.Trim();
            });
            // The total is expected to show the 99 price with a dollar sign and two decimals.
            Assert.Equal("ADULT - $99.00", totals);
        }

        /// <summary>
        /// Products > Packages: a package's name changed in its Details panel is saved by Save.
        /// </summary>
        [Fact]
        public void APackagesNameChangedInItsDetails_IsSavedBySave()
        {
            int fk_Package = AddJetPackage().GetAwaiter().GetResult();
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.package");
                GateUi.PumpUntil(() => context.RunPosted() && ((Task)Prepared.GetValue(form)).IsCompleted && form.Controls.Find("ui_Name", true).Any(c => c.Text == "Jet ride package"));
                // GateUi.Find gets the text box behind the ui_Name control, which is the one that
                // takes focus and text.
                var name = GateUi.Find<TextBox>(form.Controls.Find("ui_Name", true).Single());
                var save = GateUi.Field<SimpleButton>(form, "SaveButton");
                // Focus is placed on the name box before the edit and then moved to Save before
                // the click, as a user's click would move it.
                name.Focus();
                GateUi.PumpUntil(() => name.Focused);
                name.Text = "Jet ride day";
                save.Focus();
                GateUi.PumpUntil(() => save.Focused);
                // Both handlers are registered before the click: the confirm popup gets Save, and
                // any form whose type is named MessageBoxForm gets OK.
                GateUi.WhenShown<ConfirmSaveForm>(pop => GateUi.Click(pop, "Save"));
                GateUi.WhenShown<Form>(box => GateUi.Click(box, "OK"), box => box.GetType().Name == "MessageBoxForm");
                save.PerformClick();
                // The save is treated as finished once no MessageBoxForm is left open.
                GateUi.PumpUntil(() => context.RunPosted() && !Application.OpenForms.OfType<Form>().Any(f => f.GetType().Name == "MessageBoxForm"));
            });
            // The new name is checked in the server's store, not on screen.
            Assert.Equal("Jet ride day", (string)Server.Store["Package"].Find("PrimaryKey", fk_Package)["Name"]);
        }

        /// <summary>
        /// Products > Packages: the Package setup tab, opening on its Pricing sub-tab, lists the
        /// package's option prices.
        /// </summary>
        [Fact]
        public void APackagesSetupTab_OpensOnItsPrices()
        {
            int fk_Product = Server.AddPricedActivity("Jet Boats Ltd", "Jet ride", 99m, 59m).GetAwaiter().GetResult().ProductID;
            int fk_Package = AddJetPackage().GetAwaiter().GetResult();
            Server.AddRow(DynamicFormAPI.TableNames.PackageComponent, ("Fk_Package", fk_Package), ("Fk_Product", fk_Product), ("Units", 1), ("DayOffset", 0), ("Group", 0), ("Active", true)).GetAwaiter().GetResult();
            Server.AddRow(DynamicFormAPI.TableNames.PackageOption, ("Fk_Package", fk_Package), ("Code", "ADULT"), ("Places", 1), ("ListOrder", 0), ("Active", true)).GetAwaiter().GetResult();
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.package");
                GateUi.PumpUntil(() => context.RunPosted() && ((Task)Prepared.GetValue(form)).IsCompleted);
                GateUi.Field<TabbedControlGroup>(form, "TabGroup").SelectedTabPage = GateUi.Field<LayoutControlGroup>(form, "TabSetup");
                var pricing = GateUi.Field<BindingSource>(form, "BsPricing");
                GateUi.PumpUntil(() => context.RunPosted() && pricing.Count > 0);
                // The first option is ADULT, priced from the product's 99 adult price.
                Assert.Equal(99m, ((PackageBO.PackageOption)pricing[0]).RetailPrice);
            });
        }

        /// <summary>
        /// _PrepareFormTask is private to NxForm. This shared FieldInfo lets the UI tests read it
        /// from the forms they open.
        /// </summary>
        private static readonly FieldInfo Prepared = typeof(NxForm).GetField("_PrepareFormTask", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Packages > Setup > Components: the Add popup offers the products as the component's
        /// Product list, and the product picked there is the new component's.
        /// </summary>
        [Fact]
        public void APackagesAddComponentPopup_PicksTheProductFromItsList()
        {
            int fk_Product = Server.AddPricedActivity("Jet Boats Ltd", "Jet ride", 99m, 59m).GetAwaiter().GetResult().ProductID;
            AddJetPackage().GetAwaiter().GetResult();
            object picked = null;
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.package");
                GateUi.PumpUntil(() => context.RunPosted() && ((Task)Prepared.GetValue(form)).IsCompleted);
                GateUi.Field<TabbedControlGroup>(form, "TabGroup").SelectedTabPage = GateUi.Field<LayoutControlGroup>(form, "TabSetup");
                // The Components list sits in a sub-tab of the Setup tab, so both tab groups are
                // switched.
                GateUi.Field<TabbedControlGroup>(form, "TabGroupSetup").SelectedTabPage = GateUi.Field<LayoutControlGroup>(form, "TabSetupComponents");
                var components = GateUi.Field<BindingSource>(form, "_BindingSource_Component");
                GateUi.PumpUntil(() => context.RunPosted() && components.DataSource != null);
                // Registered before Add is clicked. In the popup it waits for the Product list to
                // load, then picks the key whose text is "Jet ride".
                GateUi.WhenShown<NewRecordForm>(pop =>
                {
                    var product = (LookUpEdit)pop.Controls.Find("Fk_Product", true).Single();
                    GateUi.PumpUntil(() => context.RunPosted() && product.Properties.DataSource != null);
                    product.EditValue = ((List<ListItemModel>)product.Properties.DataSource).Single(p => p.Value == "Jet ride").Key;
                    GateUi.Click(pop, "OK");
                });
                GateUi.Field<SimpleButton>(form, "AddButtonComponent").PerformClick();
                // After the popup closes, the binding source's current row is the new component,
                // holding the product picked.
                picked = ((DataRowView)components.Current)["Fk_Product"];
            });
            // The cell is read as an object, so it is converted before being compared with the
            // product's key.
            Assert.Equal(fk_Product, Convert.ToInt32(picked));
        }
    }
}
