extern alias welrarixapp;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using NxServer.Server;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.App.Session.Login;
using welrarixapp::WelraRix.Server.Database.BusinessObjects;
using App = welrarixapp::WelraRix.App.App;

namespace WelraRix.Tests.Debtors
{
    /// <summary>
    /// The server stand-in on a free port with its shipped seed, and the client logged on to it in
    /// the Head Office unit, as the client's start and logon make them.
    /// </summary>
    public class DebtorsServer : IDisposable
    {
        public readonly Store Store = new Store();
        private readonly HttpHost _Host;
        private readonly string _IniFile;

        public DebtorsServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Store.LoadSeed(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            _Host = new HttpHost(port, Store, RouteTable.Discover());
            _Host.Start();

            var appType = typeof(App);
            var rootType = appType.Assembly.GetType("WelraRix.App.Root.App_Root");
            var root = Activator.CreateInstance(rootType, true);
            appType.GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, root);
            string serverCode = "DEBTEST" + Guid.NewGuid().ToString("N").Substring(0, 6);
            _IniFile = Path.Combine((string)rootType.GetProperty("SettingsPath").GetValue(root), serverCode + ".ini");
            File.WriteAllLines(_IniFile, new[] { "[WelraRix-05]", "NxConnectionURL=http://127.0.0.1:" + port });
            string error;
            if (!App.CreateSession(serverCode, App_Session.ConnectionMethodE.Nx, out error))
            {
                throw new InvalidOperationException("The client session did not start: " + error);
            }
            var login = new NxLogin();
            login.Logon(null, App.Session.Settings, "admin", "welrarix", null, false);
            login.SystemInitialize(null, App.Session.Settings, false);
            App.Session.BusinessUnit = new BusinessUnitBO.BusinessUnit { Fk_BusinessUnit = 1, Code = "HO", Name = "Head Office" };
        }

        /// <summary>
        /// Runs a screen's own async method to its end on this thread, with no UI context, so that
        /// its awaits resume here without a message loop.
        /// </summary>
        public static void RunPrivate(object owner, string method, params object[] args)
        {
            var task = (Task)owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
            task.GetAwaiter().GetResult();
        }

        /// <summary>The rows of the client's cache table of that type (App.Cache.DB.&lt;table&gt;, internal to the client).</summary>
        public static System.Collections.Generic.List<T> Rows<T>()
        {
            var cache = typeof(App).GetProperty("Cache", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var db = cache.GetType().GetProperty("DB").GetValue(cache);
            return System.Linq.Enumerable.ToList((System.Collections.Generic.IEnumerable<T>)db.GetType().GetProperty(typeof(T).Name).GetValue(db));
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Makes a screen with WinForms' own context left out, so the test thread can wait on it.
        /// </summary>
        public static T MakeForm<T>(Func<T> create)
        {
            bool auto = System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall;
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                SynchronizationContext.SetSynchronizationContext(null);
                return create();
            }
            finally
            {
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = auto;
            }
        }

        public void Dispose()
        {
            App.DestroySession();
            _Host.Stop();
            if (File.Exists(_IniFile)) File.Delete(_IniFile);
        }
    }
}
