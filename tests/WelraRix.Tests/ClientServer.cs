extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using NxServer.Server;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.App.Session.Login;
using App = welrarixapp::WelraRix.App.App;

namespace WelraRix.Tests
{
    /// <summary>
    /// The server stand-in on a free port with its seed, and the client's session on it as
    /// Program.Main and the logon form make them: the settings root, a session on a server code
    /// whose ini names the server's address, and (unless an area says otherwise) the seeded user's
    /// logon with its cache built.
    /// </summary>
    public abstract class ClientServer : IDisposable
    {
        public readonly Store Store = new Store();
        private readonly HttpHost _Host;
        private readonly string _IniFile;

        protected ClientServer(string serverCodePrefix)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            LoadSeed();
            Seed();
            _Host = new HttpHost(port, Store, RouteTable.Discover());
            _Host.Start();

            var appType = typeof(App);
            var rootType = appType.Assembly.GetType("WelraRix.App.Root.App_Root");
            var root = Activator.CreateInstance(rootType, true);
            appType.GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, root);
            string serverCode = serverCodePrefix + Guid.NewGuid().ToString("N").Substring(0, 6);
            _IniFile = Path.Combine((string)rootType.GetProperty("SettingsPath").GetValue(root), serverCode + ".ini");
            File.WriteAllLines(_IniFile, new[] { "[WelraRix-05]", "NxConnectionURL=http://127.0.0.1:" + port });
            string error;
            if (!App.CreateSession(serverCode, App_Session.ConnectionMethodE.Nx, out error))
            {
                throw new InvalidOperationException("The client session did not start: " + error);
            }
            Connected(root);
        }

        /// <summary>The shipped seed of the server stand-in.</summary>
        protected virtual void LoadSeed()
        {
            Store.LoadSeed(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
        }

        /// <summary>What an area adds to the store before the server starts.</summary>
        protected virtual void Seed()
        {
        }

        /// <summary>After the session starts: the seeded user's logon and the cache it builds.</summary>
        protected virtual void Connected(object root)
        {
            var login = new NxLogin();
            login.Logon(null, App.Session.Settings, "admin", "welrarix", null, false);
            login.SystemInitialize(null, App.Session.Settings, false);
        }

        /// <summary>
        /// The object maps the program makes at its start (Root.Initialise), through which the screens
        /// read their data. AutoMapper takes its maps once a process; an earlier test may have given it the same ones.
        /// </summary>
        internal static void InitialiseAutoMapper(object root)
        {
            try
            {
                root.GetType().GetMethod("InitialiseAutoMapper", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(root, null);
            }
            catch (TargetInvocationException ex) when (ex.InnerException is InvalidOperationException)
            {
            }
        }

        protected static object Cache => typeof(App).GetProperty("Cache", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

        /// <summary>The rows of the client's cache table of that type (App.Cache.DB.&lt;table&gt;, internal to the client).</summary>
        protected static List<T> CacheRows<T>()
        {
            var db = Cache.GetType().GetProperty("DB").GetValue(Cache);
            return ((IEnumerable<T>)db.GetType().GetProperty(typeof(T).Name).GetValue(db)).ToList();
        }

        public void Dispose()
        {
            App.DestroySession();
            _Host.Stop();
            if (File.Exists(_IniFile)) File.Delete(_IniFile);
        }
    }
}
