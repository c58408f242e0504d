extern alias welrarixapp;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using NxServer.Server;
using welrarixapp::WelraRix.App.Session;

namespace WelraRix.Tests.Scheduler
{
    /// <summary>
    /// The server stand-in on a free port with its seed data (the scheduler's resources, managers,
    /// products, accounts and a customer), and the client's session on it as the client's start
    /// makes it (App.Root with its AutoMapper maps, App.CreateSession on a server ini that points
    /// at the server).
    /// </summary>
    public class SchedulerServer : IDisposable
    {
        public readonly Store Store = new Store();
        public readonly DateTime Day = DateTime.Today.AddDays(2);
        private readonly HttpHost _Host;
        private readonly string _ServerCode = "SCHTEST" + Guid.NewGuid().ToString("N").Substring(0, 6);
        private string _IniFile;

        public SchedulerServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Store.LoadSeed(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            _Host = new HttpHost(port, Store, RouteTable.Discover());
            _Host.Start();
            StartClient("http://127.0.0.1:" + port);
        }

        private void StartClient(string url)
        {
            var appType = typeof(welrarixapp::WelraRix.App.App);
            var rootType = appType.Assembly.GetType("WelraRix.App.Root.App_Root");
            var root = Activator.CreateInstance(rootType, true);
            appType.GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, root);
            // The maps SchedulerController reads its notes through, as Root.Initialise makes them.
            // AutoMapper takes one initialisation a process; another test's session may have made them.
            try
            {
                rootType.GetMethod("InitialiseAutoMapper", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(root, null);
            }
            catch (TargetInvocationException ex) when (ex.InnerException is InvalidOperationException)
            {
            }
            var settingsPath = (string)rootType.GetProperty("SettingsPath").GetValue(root);
            _IniFile = Path.Combine(settingsPath, _ServerCode + ".ini");
            File.WriteAllLines(_IniFile, new[] { "[WelraRix-05]", "NxConnectionURL=" + url });
            string error;
            if (!welrarixapp::WelraRix.App.App.CreateSession(_ServerCode, App_Session.ConnectionMethodE.Nx, out error))
            {
                throw new InvalidOperationException("The client session did not start: " + error);
            }
        }

        public void Dispose()
        {
            welrarixapp::WelraRix.App.App.DestroySession();
            _Host.Stop();
            if (_IniFile != null && File.Exists(_IniFile)) File.Delete(_IniFile);
        }
    }
}
