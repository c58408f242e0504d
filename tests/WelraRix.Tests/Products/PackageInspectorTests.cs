extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.Data;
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
using PriceSeasonOption = welrarixapp::WelraRix.Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption;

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
        private readonly DynamicFormAPI Api = new DynamicFormAPI();

        public void Dispose()
        {
            Server.Dispose();
        }

        private async Task<int> AddRow(DynamicFormAPI.TableNames form, params (string Field, object Value)[] values)
        {
            var layout = await Api.Get_TableLayout(form);
            var table = await Api.Get_TableData(layout, "PrimaryKey=0");
            var row = table.NewRow();
            row["PrimaryKey"] = Server.TempKey;
            foreach (var value in values) row[value.Field] = value.Value;
            table.Rows.Add(row);
            Server.SaveTable(table);
            return (await Api.Get_TableData(layout, "")).Rows.Cast<DataRow>().Select(p => (int)p["PrimaryKey"]).Max();
        }

        [Fact]
        public async Task APackageTemplate_ShowsItsPricesComponentsAndDeparture()
        {
            int fk_Contact = Server.AddEntity("AddCompany", "Heli Co");
            int fk_Product = Server.AddEntity("AddProduct", Server.Rows<Contact>().Single(p => p.ContactID == fk_Contact), "Heli hike", Product.eType.Activity);
            var product = Server.Rows<Product>().Single(p => p.ProductID == fk_Product);
            Server.Save(null, new PriceSeason { PriceSeasonID = Server.TempKey, Fk_Contact = fk_Contact, SeasonStart = DateTime.Today.AddDays(-30), SeasonCode = "NOW" });
            Server.Push();
            int season = Server.Rows<PriceSeason>().Single(p => p.Fk_Contact == fk_Contact).PriceSeasonID;
            await new ProductSetupAPI(App_Session.HttpClientApi).Put_PriceSeasonOptionForCodes(new[] { ("ADULT", 250m), ("CHILD", 125m) }.Select((p, i) => new PriceSeasonOption
            {
                PriceSeasonOptionID = Server.TempKey, PriceSeasonID = season, GkPriceCode = product.GkProdCode, OptionCode = p.Item1, OrderNum = i, PlacesPU = 1, UnitPriceInc = p.Item2,
            }).ToList());
            int fk_Package = await AddRow(DynamicFormAPI.TableNames.Package, ("Code", "HELIPACK"), ("Name", "Heli package"), ("PackageTypeE", 0), ("Adults", 2), ("Children", 1), ("Active", true));
            int fk_Component = await AddRow(DynamicFormAPI.TableNames.PackageComponent, ("Fk_Package", fk_Package), ("Fk_Product", fk_Product), ("Units", 1), ("DayOffset", 1), ("Group", 0), ("Active", true));
            await AddRow(DynamicFormAPI.TableNames.PackageOption, ("Fk_Package", fk_Package), ("Code", "ADULT"), ("Places", 1), ("ListOrder", 0), ("Active", true));
            await AddRow(DynamicFormAPI.TableNames.PackageOption, ("Fk_Package", fk_Package), ("Code", "CHILD"), ("Places", 1), ("ListOrder", 1), ("Active", true));
            await new PackageAPI(App_Session.HttpClientApi).Method_BuildOptions(fk_Package);

            using (var form = DebtorsServer.MakeForm(() => new PackageInspectorForm()))
            {
                await form.ShowForm("package(HELIPACK).20270206T0900");
                var source = (BindingSource)typeof(PackageInspectorForm).GetField("BsPackage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                var nodes = ((IEnumerable<ItineraryTreeNode>)source.DataSource).ToDictionary(p => p.ID, p => p.Caption);
                Assert.Equal($"Package: Heli package  ({fk_Package})", nodes["PackageName"]);
                Assert.Equal($"Adult: {250m:c}  Child:{125m:c}", nodes["AdultPriceInc"]);
                Assert.Equal($"Heli hike ({fk_Component})", nodes[fk_Component.ToString()]);
                // The component's item: the product a day after the package's departure.
                Assert.StartsWith($"AvailCode:20270207T0900.{product.ProdCode}", nodes.Single(p => p.Key != fk_Component.ToString() && p.Value.StartsWith("AvailCode:2")).Value);
            }
        }
    }
}
