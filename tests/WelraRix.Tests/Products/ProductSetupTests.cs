extern alias welrarixapp;
using System;
using System.Linq;
using System.Threading.Tasks;
using welrarixapp::WelraRix.App.App_API.DynamicForms;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.Server.Database;
using Xunit;
using OperatorSetupBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.OperatorSetupBO;
using PriceSeasonOption = welrarixapp::WelraRix.Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption;

namespace WelraRix.Tests.Products
{
    /// <summary>
    /// Product setup (ProductSetupForm): a product's pricing by component price code and option,
    /// edited, given a price group of its own and copied to another season.
    /// </summary>
    [Collection("ClientSession")]
    public class ProductSetupTests : IDisposable
    {
        private readonly ProductServer Server = new ProductServer();
        /// <summary>
        /// Field initializers run in textual order, so the session's HTTP client is read only after
        /// the ProductServer constructor has run.
        /// </summary>
        private readonly OperatorSetupAPI Api = new OperatorSetupAPI(App_Session.HttpClientApi);

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public async Task ThePriceGroupList_OffersTheShippedAccountsPriceGroups()
        {
            // The price groups come from the shipped seed, which Seed leaves alone, and
            // Assert.Equal compares the sequences in order, so both the keys and their order are
            // checked.
            Assert.Equal(new[] { "AGENTS", "HOTELS" }, (await Api.Get_PriceGroups()).Select(p => p.Key));
        }

        [Fact]
        public async Task PricingByComponent_EditedPriceGroupedAndCopied()
        {
            int fk_Contact = Server.AddEntity("AddCompany", "Lake Cruises");
            int fk_Product = Server.AddEntity("AddProduct", Server.Rows<Contact>().Single(p => p.ContactID == fk_Contact), "Lake cruise", Product.eType.Activity);
            var product = Server.Rows<Product>().Single(p => p.ProductID == fk_Product);
            // The agents' price code is the product's own code with "-AG" appended, e.g. a code X
            // gives X-AG; its key is found again by this value after the push.
            string agentCode = product.GkProdCode + "-AG";
            // The product's component with its own price code, an agents' price code and two seasons.
            Server.Save(null, new PriceCode { PriceCodeID = Server.TempKey, GkPriceCode = product.GkProdCode, PriceCode1 = product.ProdCode, GkContactCode = product.GkContactCode, LastUpdated = DateTime.Now });
            // Each Save draws a fresh TempKey and only queues the row in the cache until Push.
            // That is why keys needed later are read back from the cache rather than reused from
            // the temporary ones.
            Server.Save(null, new PriceCode { PriceCodeID = Server.TempKey, GkPriceCode = agentCode, PriceCode1 = product.ProdCode + "-AG", GkContactCode = product.GkContactCode, LastUpdated = DateTime.Now });
            Server.Save(null, new ProductComponent { ProdCompID = Server.TempKey, ProductID = fk_Product, ComponentName = product.ProdName, GkPriceCode = product.GkProdCode, ProdComp = product.ProdCode });
            Server.Save(null, new PriceSeason { PriceSeasonID = Server.TempKey, Fk_Contact = fk_Contact, SeasonStart = new DateTime(2027, 1, 1), SeasonCode = "S1" });
            Server.Save(null, new PriceSeason { PriceSeasonID = Server.TempKey, Fk_Contact = fk_Contact, SeasonStart = new DateTime(2027, 7, 1), SeasonCode = "S2" });
            Server.Push();
            var seasons = await Api.Get_PriceSeasons(fk_Contact);
            // Later steps treat seasons[0] as the season holding the prices and seasons[1] as the
            // copy target.
            Assert.Equal(2, seasons.Count);
            int prodCompID = Server.Rows<ProductComponent>().Single(p => p.ProductID == fk_Product).ProdCompID;
            int agentCodeID = Server.Rows<PriceCode>().Single(p => p.GkPriceCode == agentCode).PriceCodeID;
            // Select's index sets OrderNum 0, 1 and 2. The first two options sit on the product's
            // own code and the third, at 140, on the agents' code, all in the first season.
            await new ProductSetupAPI(App_Session.HttpClientApi).Put_PriceSeasonOptionForCodes(new[] { (product.GkProdCode, "ADULT", 150m), (product.GkProdCode, "CHILD", 75m), (agentCode, "ADULT", 140m) }.Select((p, i) => new PriceSeasonOption
            {
                PriceSeasonOptionID = Server.TempKey, PriceSeasonID = seasons[0].Fk_PriceSeason, GkPriceCode = p.Item1, OptionCode = p.Item2, OrderNum = i, PlacesPU = 1, UnitPriceInc = p.Item3,
            }).ToList());

            // The pricing pivot: the adult price edited and saved.
            var pricing = await Api.Get_ProductPricing(fk_Product, seasons[0].Fk_PriceSeason);
            // With no account given, the pivot shows only the product's own code, so the agents'
            // 140 is absent and the two lines come in OrderNum order.
            Assert.Equal(new[] { 150m, 75m }, pricing.Select(p => p.UnitSellInc.Value));
            var adult = pricing.Single(p => p.OptionCode == "ADULT");
            adult.UnitSellInc = 160m;
            await Api.Put_ProductPricing(new[] { adult }.ToList());
            Assert.Equal(160m, (await Api.Get_ProductPricing(fk_Product, seasons[0].Fk_PriceSeason)).Single(p => p.OptionCode == "ADULT").UnitSellInc);

            // A price group: the agents' account priced by its own code.
            await Api.Put_ProductAccountPriceCode(prodCompID, new[] { new OperatorSetupBO.PriceGroup { ProdCompID = prodCompID, AccountCode = "TOURCO", Fk_PriceCode = agentCodeID } }.ToList());
            Assert.Equal("TOURCO", (await Api.Get_AllProductAccountPriceCode(fk_Product)).Single().AccountCode);
            // Asking for TOURCO's pricing yields the single line from the agents' code, flagged
            // custom and carrying its 140 rather than the edited 160.
            var group = (await Api.Get_ProductPricing(fk_Product, seasons[0].Fk_PriceSeason, "TOURCO")).Single();
            Assert.True(group.IsCustom);
            Assert.Equal(140m, group.UnitSellInc);

            // The season's pricing copied into the next season.
            await Api.Put_CopyPricing(seasons[0].Fk_PriceSeason, seasons[1].Fk_PriceSeason, adult.Fk_PriceCode);
            // The copy is limited to the price code the adult line carries, the product's own. The
            // second season then shows the edited 160, not the original 150.
            Assert.Equal(new[] { 160m, 75m }, (await Api.Get_ProductPricing(fk_Product, seasons[1].Fk_PriceSeason)).Select(p => p.UnitSellInc.Value));
        }

        [Fact]
        public async Task CopyProduct_GivesTheDestinationTheSourcesComponents()
        {
            int fk_Contact = Server.AddEntity("AddCompany", "Lake Cruises");
            var contact = Server.Rows<Contact>().Single(p => p.ContactID == fk_Contact);
            int source = Server.AddEntity("AddProduct", contact, "Lake cruise", Product.eType.Activity);
            int destination = Server.AddEntity("AddProduct", contact, "Sunset cruise", Product.eType.Activity);
            Server.Save(null, new ProductComponent { ProdCompID = Server.TempKey, ProductID = source, ComponentName = "Lake cruise", GkPriceCode = "LAKE", ProdComp = "LAKE", Priority = 1 });
            Server.Push();

            // The result counts the components copied: one, the single LAKE component saved on the
            // source.
            Assert.Equal(1, await Api.Put_CopyProductComponents(source, destination));
            var components = await new DynamicFormAPI().Get_TableData(await new DynamicFormAPI().Get_TableLayout(DynamicFormAPI.TableNames.ProductComponent), $"ProductID = {destination}");
            Assert.Equal("LAKE", components.Rows.Cast<System.Data.DataRow>().Single()["gkPriceCode"]);
        }
    }
}
