extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using welrarixapp::WelraRix.App.Session;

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
    }
}
