extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.App.Session.Login;

namespace WelraRix.Tests.Products
{
    /// <summary>
    /// The server stand-in on a free port with its shipped seed, the client logged on to it with
    /// its cache built (as the client's start and logon make them), and the cache calls the setup
    /// screens make (App.Cache is the client's own, reached here by reflection).
    /// </summary>
    public class ProductServer : IDisposable
    {
        public readonly Store Store = new Store();
        private readonly HttpHost _Host;
        private readonly string _ServerCode = "PRODTEST" + Guid.NewGuid().ToString("N").Substring(0, 6);
        private readonly string _IniFile;

        public ProductServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Store.LoadSeed(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            _Host = new HttpHost(port, Store, RouteTable.Discover());
            _Host.Start();

            var appType = typeof(welrarixapp::WelraRix.App.App);
            var rootType = appType.Assembly.GetType("WelraRix.App.Root.App_Root");
            var root = Activator.CreateInstance(rootType, true);
            appType.GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, root);
            _IniFile = Path.Combine((string)rootType.GetProperty("SettingsPath").GetValue(root), _ServerCode + ".ini");
            File.WriteAllLines(_IniFile, new[] { "[WelraRix-05]", "NxConnectionURL=http://127.0.0.1:" + port });
            string error;
            if (!welrarixapp::WelraRix.App.App.CreateSession(_ServerCode, App_Session.ConnectionMethodE.Nx, out error))
            {
                throw new InvalidOperationException("The client session did not start: " + error);
            }
            var login = new NxLogin();
            login.Logon(null, welrarixapp::WelraRix.App.App.Session.Settings, "admin", "welrarix", null, false);
            login.SystemInitialize(null, welrarixapp::WelraRix.App.App.Session.Settings, false);
        }

        private static object Cache => typeof(welrarixapp::WelraRix.App.App).GetProperty("Cache", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

        /// <summary>The rows of the cache's table of that type (App.Cache.DB.&lt;table&gt;).</summary>
        public List<T> Rows<T>()
        {
            var db = Cache.GetType().GetProperty("DB").GetValue(Cache);
            return ((IEnumerable<T>)db.GetType().GetProperty(typeof(T).Name).GetValue(db)).ToList();
        }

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

        public void Dispose()
        {
            welrarixapp::WelraRix.App.App.DestroySession();
            _Host.Stop();
            if (File.Exists(_IniFile)) File.Delete(_IniFile);
        }
    }
}
