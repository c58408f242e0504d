extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using welrarixapp::WelraRix.App.App_API.DynamicForms;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.Server.Database;
using PriceSeasonOption = welrarixapp::WelraRix.Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption;

namespace WelraRix.Tests.Products
{
    /// <summary>
    /// The server stand-in on a free port with its shipped seed, the client logged on to it with
    /// its cache built (as the client's start and logon make them), and the cache calls the setup
    /// screens make (App.Cache is the client's own, reached here by reflection).
    /// </summary>
    public class ProductServer : ClientServer
    {
        public ProductServer() : base("PRODTEST")
        {
        }

        /// <summary>The operators, products and prices are each test's own: other areas' seeded products go.</summary>
        protected override void Seed()
        {
            Store["Product"].Remove(p => true);
            Store["ProductComponent"].Remove(p => true);
        }

        /// <summary>The rows of the cache's table of that type (App.Cache.DB.&lt;table&gt;).</summary>
        public List<T> Rows<T>() => CacheRows<T>();

        public int TempKey => (int)Cache.GetType().GetProperty("NextTemporaryKey").GetValue(Cache);

        public void Save(object original, object current)
        {
            Cache.GetType().GetMethod("SaveObjectChange").Invoke(Cache, new[] { original, current });
        }

        public void Push()
        {
            Cache.GetType().GetMethod("PushChangesToServer").Invoke(Cache, null);
        }

        /// <summary>
        /// A dynamic form's save as DynamicEventHelper.DoSave makes it: the table's changes queued
        /// in the cache and pushed to the server.
        /// </summary>
        public void SaveTable(System.Data.DataTable table)
        {
            Cache.GetType().GetMethod("SaveDataTableChanges").Invoke(Cache, new object[] { table });
            Cache.GetType().GetMethod("PushChangesToServer2").Invoke(Cache, null);
        }

        /// <summary>A call of the client's AddEntityHelper (AddCompany, AddProduct).</summary>
        public int AddEntity(string method, params object[] args)
        {
            var helper = typeof(welrarixapp::WelraRix.App.App).Assembly.GetType("WelraRix.App.Helpers.AddEntityHelper");
            try
            {
                return (int)helper.GetMethod(method).Invoke(null, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Adds a row to the dynamic form's table and saves it; returns its key.</summary>
        public async Task<int> AddRow(DynamicFormAPI.TableNames form, params (string Field, object Value)[] values)
        {
            var api = new DynamicFormAPI();
            var layout = await api.Get_TableLayout(form);
            var table = await api.Get_TableData(layout, "PrimaryKey=0");
            var row = table.NewRow();
            row["PrimaryKey"] = TempKey;
            foreach (var value in values) row[value.Field] = value.Value;
            table.Rows.Add(row);
            SaveTable(table);
            return (await api.Get_TableData(layout, "")).Rows.Cast<System.Data.DataRow>().Select(p => (int)p["PrimaryKey"]).Max();
        }

        /// <summary>A new operator's activity with this season's adult and child prices.</summary>
        public async Task<Product> AddPricedActivity(string operatorName, string name, decimal adult, decimal child)
        {
            int fk_Contact = AddEntity("AddCompany", operatorName);
            int fk_Product = AddEntity("AddProduct", Rows<Contact>().Single(p => p.ContactID == fk_Contact), name, Product.eType.Activity);
            var product = Rows<Product>().Single(p => p.ProductID == fk_Product);
            Save(null, new PriceSeason { PriceSeasonID = TempKey, Fk_Contact = fk_Contact, SeasonStart = DateTime.Today.AddDays(-30), SeasonCode = "NOW" });
            Push();
            int season = Rows<PriceSeason>().Single(p => p.Fk_Contact == fk_Contact).PriceSeasonID;
            await new ProductSetupAPI(App_Session.HttpClientApi).Put_PriceSeasonOptionForCodes(new[] { ("ADULT", adult), ("CHILD", child) }.Select((p, i) => new PriceSeasonOption
            {
                PriceSeasonOptionID = TempKey, PriceSeasonID = season, GkPriceCode = product.GkProdCode, OptionCode = p.Item1, OrderNum = i, PlacesPU = 1, UnitPriceInc = p.Item2,
            }).ToList());
            return product;
        }
    }
}
