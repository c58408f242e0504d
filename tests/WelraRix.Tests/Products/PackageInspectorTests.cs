/*
 * Shows a package template in the inspector form and checks the tree of captions it builds. The
 * test sets up the data through ProductServer: a priced activity, a package with one component of
 * that product and adult and child options. It then builds the options and opens the form with a
 * departure-coded key. The form's private binding source is read by reflection, and its nodes are
 * keyed by ID for the asserts.
 */
extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.Tests.Debtors;
using welrarixapp::WelraRix.App.App_API.DynamicForms;
using welrarixapp::WelraRix.App.Forms.Itinerary;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.Server.Database;
using Xunit;

namespace WelraRix.Tests.Products
{
    /// <summary>
    /// Inspecting a package template (PackageInspectorForm): a package of a priced product, shown
    /// for a departure as the itinerary's inspector button shows it.
    /// </summary>
    [Collection("ClientSession")]
    public class PackageInspectorTests : IDisposable
    {
        private readonly ProductServer Server = new ProductServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public async Task APackageTemplate_ShowsItsPricesComponentsAndDeparture()
        {
            // The activity is priced at 250 for an adult and 125 for a child. These are the prices
            // the AdultPriceInc node shows.
            var product = await Server.AddPricedActivity("Heli Co", "Heli hike", 250m, 125m);
            int fk_Product = product.ProductID;
            int fk_Package = await Server.AddRow(DynamicFormAPI.TableNames.Package, ("Code", "HELIPACK"), ("Name", "Heli package"), ("PackageTypeE", 0), ("Adults", 2), ("Children", 1), ("Active", true));
            // DayOffset 1 puts this component one day after the package's departure, which the
            // last assert checks.
            int fk_Component = await Server.AddRow(DynamicFormAPI.TableNames.PackageComponent, ("Fk_Package", fk_Package), ("Fk_Product", fk_Product), ("Units", 1), ("DayOffset", 1), ("Group", 0), ("Active", true));
            await Server.AddRow(DynamicFormAPI.TableNames.PackageOption, ("Fk_Package", fk_Package), ("Code", "ADULT"), ("Places", 1), ("ListOrder", 0), ("Active", true));
            await Server.AddRow(DynamicFormAPI.TableNames.PackageOption, ("Fk_Package", fk_Package), ("Code", "CHILD"), ("Places", 1), ("ListOrder", 1), ("Active", true));
            // The options are built before the form opens, so the inspector has prices to show.
            await new PackageAPI(App_Session.HttpClientApi).Method_BuildOptions(fk_Package);

            using (var form = DebtorsServer.MakeForm(() => new PackageInspectorForm()))
            {
                // The key names the package by code, HELIPACK, and a departure time, 2027-02-06
                // 09:00.
                await form.ShowForm("package(HELIPACK).20270206T0900");
                // BsPackage is private, so it is read by reflection. Its DataSource is the list of
                // tree nodes.
                var source = (BindingSource)typeof(PackageInspectorForm).GetField("BsPackage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                var nodes = ((IEnumerable<ItineraryTreeNode>)source.DataSource).ToDictionary(p => p.ID, p => p.Caption);
                Assert.Equal($"Package: Heli package  ({fk_Package})", nodes["PackageName"]);
                // The :c format uses the current culture's currency format, so the test matches
                // whatever culture it runs under. The spacing, with two spaces before "Child:" and
                // none after it, is compared exactly.
                Assert.Equal($"Adult: {250m:c}  Child:{125m:c}", nodes["AdultPriceInc"]);
                Assert.Equal($"Heli hike ({fk_Component})", nodes[fk_Component.ToString()]);
                // The component's item: the product a day after the package's departure.
                Assert.StartsWith($"AvailCode:20270207T0900.{product.ProdCode}", nodes.Single(p => p.Key != fk_Component.ToString() && p.Value.StartsWith("AvailCode:2")).Value);
            }
        }
    }
}
