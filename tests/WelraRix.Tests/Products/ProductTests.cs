/*
 * Follows an operator's setup as the product management screen performs it. A company and product
 * are added through AddEntityHelper, the account is edited and two seasons are pushed from the
 * cache, priced options are saved through ProductSetupAPI, and the first season is copied into the
 * second by an app request. The final assertions read the second season back, checking both the
 * pricing arithmetic and the copy.
 */
extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using welrarixapp::WelraRix.App.Data.Agent;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.Server.Database;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using Xunit;
using App = welrarixapp::WelraRix.App.App;
using PriceSeasonOption = welrarixapp::WelraRix.Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption;

namespace WelraRix.Tests.Products
{
    /// <summary>
    /// The operator, product and package setup jobs through the classes their screens call
    /// (ManageProductForm: AddEntityHelper, the cache, ProductSetupAPI, the season copy request),
    /// against the server stand-in.
    /// </summary>
    [Collection("ClientSession")]
    public class ProductTests : IDisposable
    {
        private readonly ProductServer Server = new ProductServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public async Task SetUpAnOperatorWithProductsAndSeasons_ThenCopyASeason()
        {
            // A new company and its first product (ManageProductForm's add company and add product).
            int fk_Contact = Server.AddEntity("AddCompany", "Glacier Heli Tours");
            var contact = Server.Rows<Contact>().Single(p => p.ContactID == fk_Contact);
            int fk_Product = Server.AddEntity("AddProduct", contact, "Heli Hike", Product.eType.Activity);
            var product = Server.Rows<Product>().Single(p => p.ProductID == fk_Product);
            Assert.Equal("Heli Hike", product.ProdName);
            // AddProduct also leaves an account in the cache, reached through the product's
            // Fk_Account and tied to the new company.
            var account = Server.Rows<Account>().Single(p => p.PrimaryKey == product.Fk_Account);
            Assert.Equal(fk_Contact, account.Fk_Contact);

            // The account tab: its commission and price group; then two price seasons.
            var original = account._Clone();
            // The clone taken just above gives Save the before and after states of the account,
            // where the new seasons below pass null as the original.
            account.Commission = "20%";
            account.PriceGroup = "RETAIL";
            Server.Save(original, account);
            foreach (var start in new[] { new DateTime(2027, 4, 1), new DateTime(2027, 10, 1) })
            {
                // The season code is the start date as ddMM, so 1 April 2027 becomes 0104 and 1
                // October becomes 0110.
                Server.Save(null, new PriceSeason { PriceSeasonID = Server.TempKey, Fk_Contact = fk_Contact, SeasonStart = start, SeasonCode = start.ToString("ddMM") });
            }
            Server.Push();
            account = Server.Rows<Account>().Single(p => p.PrimaryKey == product.Fk_Account);
            Assert.Equal("RETAIL", account.PriceGroup);
            // Ordered by start so seasons[0] is the April season, the copy's source.
            var seasons = Server.Rows<PriceSeason>().Where(p => p.Fk_Contact == fk_Contact).OrderBy(p => p.SeasonStart).ToList();
            Assert.Equal(2, seasons.Count);

            // The pricing grid: prices typed in, the cost following the account's commission, and
            // the lines saved as the screen's save sends them.
            var lines = new List<PriceLineObj>
            {
                new PriceLineObj { OptionCode = "Adult", ListOrder = 1, PlacesPerUnit = 1, PriceDisplayInc = 230m },
                new PriceLineObj { OptionCode = "Child", ListOrder = 2, PlacesPerUnit = 1, PriceDisplayInc = 115m },
            };
            // SetCommissionRate applies the account's 20% to each line, so 230 inclusive gives a
            // cost of 184 and 115 gives 92.
            lines.ForEach(p => p.SetCommissionRate(account.Commission));
            var api = new ProductSetupAPI(App_Session.HttpClientApi);
            // Only the inclusive cost and price are rounded to two places; ListOrder 1 and 2
            // become OrderNum.
            await api.Put_PriceSeasonOptionForCodes(lines.Select(p => new PriceSeasonOption
            {
                PriceSeasonOptionID = Server.TempKey,
                PriceSeasonID = seasons[0].PriceSeasonID,
                GkPriceCode = product.GkProdCode,
                OptionCode = p.OptionCode,
                OrderNum = p.ListOrder,
                PlacesPU = p.PlacesPerUnit,
                UnitCostEx = p.CostEx,
                UnitCostInc = Math.Round(p.CostInc, 2),
                UnitPriceEx = p.PriceEx,
                UnitPriceInc = Math.Round(p.PriceInc, 2),
            }).ToList());

            // Copy the first season's pricing into the second.
            App.Communication.DoAppRequest(new PriceSeasonCopyDTO
            {
                CopyFromPriceSeasonID = seasons[0].PriceSeasonID,
                CopyToPriceSeasonID = seasons[1].PriceSeasonID,
                GkPriceCode = product.GkProdCode,
                OverwritePricing = false,
            }, AppRoutes.Application_CopyPriceSeason, true, true);

            // Sorted by OrderNum so the assertions do not rest on the order the API returns.
            var copied = (await api.Get_PriceSeasonOptionForSeasons(seasons[1].PriceSeasonID)).OrderBy(p => p.OrderNum).ToList();
            Assert.Equal(new[] { "Adult", "Child" }, copied.Select(p => p.OptionCode));
            Assert.Equal(230m, copied[0].UnitPriceInc);
            // 184 and 92 are the prices less the 20% commission, showing costs were copied with
            // the prices.
            Assert.Equal(184m, copied[0].UnitCostInc);
            Assert.Equal(92m, copied[1].UnitCostInc);
        }
    }
}
