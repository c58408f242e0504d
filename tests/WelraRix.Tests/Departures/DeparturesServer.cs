extern alias welrarixapp;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.App.Session.Login;

namespace WelraRix.Tests.Departures
{
    /// <summary>
    /// The server stand-in on a free port with its seed data and a day of departures, and the
    /// client's session (App.Root from the test's folder, App.CreateSession on a server ini that
    /// points at it, the seeded user's logon), as the client's start makes them.
    /// </summary>
    public class DeparturesServer : IDisposable
    {
        public readonly Store Store = new Store();
        public readonly DateTime Day = DateTime.Today.AddDays(1);
        private readonly HttpHost _Host;
        private readonly string _ServerCode = "DEPTEST" + Guid.NewGuid().ToString("N").Substring(0, 6);
        private string _IniFile;

        public DeparturesServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Store.LoadSeed(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            Seed();
            _Host = new HttpHost(port, Store, RouteTable.Discover());
            _Host.Start();
            StartClient("http://127.0.0.1:" + port);
        }

        private void Seed()
        {
            string d = Day.ToString("yyyy-MM-dd");
            Store["serviceAvail"].Add(JObject.Parse($"{{ Pk_ServiceAvail: 1, Fk_Service: 7, ServiceCode: 'JET', ServiceName: 'Jet boat', ServiceDateTime: '{d}T09:00:00', MaxPlaces: 10, CheckinRequired: true, OperatorID: 3, Confirmed: true }}"));
            Store["serviceAvail"].Add(JObject.Parse($"{{ Pk_ServiceAvail: 2, Fk_Service: 8, ServiceCode: 'RAFT', ServiceName: 'Rafting', ServiceDateTime: '{d}T13:00:00', MaxPlaces: 6, CheckinRequired: true, OperatorID: 4 }}"));
            Store["departures"].Add(JObject.Parse($"{{ DepartureCode: 'JET-0900', Fk_ServiceAvail: 1, Fk_Product: 70, ProductCode: 'JET1', ProductName: 'Jet boat 09:00', ProductTypeE: 10, GkContactCode: 'OPJET', ProductDateTime: '{d}T09:00:00' }}"));
            Store["departures"].Add(JObject.Parse($"{{ DepartureCode: 'JETL-0900', Fk_ServiceAvail: 1, Fk_Product: 71, ProductCode: 'JETLUNCH', ProductName: 'Jet boat and lunch', ProductTypeE: 10, GkContactCode: 'OPJET', ProductDateTime: '{d}T09:00:00' }}"));
            Store["departures"].Add(JObject.Parse($"{{ DepartureCode: 'RAFT-1300', Fk_ServiceAvail: 2, Fk_Product: 80, ProductCode: 'RAFT1', ProductName: 'Rafting 13:00', ProductTypeE: 10, GkContactCode: 'OPRAFT', ProductDateTime: '{d}T13:00:00' }}"));
            Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 501, DepartureCode: 'JET-0900', ProdCode: 'JET1', ProductName: 'Jet boat 09:00', ProductTypeE: 10, ProductDateTime: '{d}T09:00:00', OperatorID: 3, AccountCode: 'AGENTA', SaleTypeE: 10, BookStatusE: 10, FirstName: 'Ana', LastName: 'Rua', Places: 3, AmountInc: 300, BalanceInc: 300 }}"));
            Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 502, DepartureCode: 'JETL-0900', ProdCode: 'JETLUNCH', ProductName: 'Jet boat and lunch', ProductTypeE: 10, ProductDateTime: '{d}T09:00:00', OperatorID: 3, SaleTypeE: 40, BookStatusE: 10, FirstName: 'Ben', LastName: 'Tui', Places: 2, AmountInc: 260, BalanceInc: 0 }}"));
            Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 503, DepartureCode: 'JET-0900', ProdCode: 'JET1', ProductName: 'Jet boat 09:00', ProductTypeE: 10, ProductDateTime: '{d}T09:00:00', OperatorID: 3, SaleTypeE: 40, BookStatusE: 20, FirstName: 'Cal', LastName: 'Moa', Places: 4, AmountInc: 0, BalanceInc: 0 }}"));
            Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 504, DepartureCode: 'RAFT-1300', ProdCode: 'RAFT1', ProductName: 'Rafting 13:00', ProductTypeE: 10, ProductDateTime: '{d}T13:00:00', OperatorID: 4, AccountCode: 'AGENTB', SaleTypeE: 10, BookStatusE: 10, FirstName: 'Dee', LastName: 'Kahu', Places: 1, AmountInc: 120, BalanceInc: 120 }}"));
            Store["bookPersons"].Add(JObject.Parse("{ TourBookPersonID: 9001, TourBookID: 501, PersonName: 'Ana Rua', ProdComp: 'JET', OptionCode: 'ADULT', ServiceResAvailID: 0 }"));
            Store["bookPersons"].Add(JObject.Parse("{ TourBookPersonID: 9002, TourBookID: 501, PersonName: 'Mia Rua', ProdComp: 'JET', OptionCode: 'CHILD', ServiceResAvailID: 0 }"));
        }

        /// <summary>
        /// What Program.Main and the logon form do before a screen opens: the settings root, then a
        /// session on the server code whose ini names the server's address.
        /// </summary>
        private void StartClient(string url)
        {
            var appType = typeof(welrarixapp::WelraRix.App.App);
            var rootType = appType.Assembly.GetType("WelraRix.App.Root.App_Root");
            var root = Activator.CreateInstance(rootType, true);
            appType.GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, root);
            var settingsPath = (string)rootType.GetProperty("SettingsPath").GetValue(root);
            _IniFile = Path.Combine(settingsPath, _ServerCode + ".ini");
            File.WriteAllLines(_IniFile, new[] { "[WelraRix-05]", "NxConnectionURL=" + url });
            string error;
            if (!welrarixapp::WelraRix.App.App.CreateSession(_ServerCode, App_Session.ConnectionMethodE.Nx, out error))
            {
                throw new InvalidOperationException("The client session did not start: " + error);
            }
            // The API classes' answers are cached across sessions; another test's server left its own.
            new welrarixapp::WelraRix.InternalAPI.ServiceAPI(App_Session.HttpClientApi).CacheReset();
            var login = new NxLogin();
            login.Logon(null, welrarixapp::WelraRix.App.App.Session.Settings, "admin", "welrarix", null, false);
            login.SystemInitialize(null, welrarixapp::WelraRix.App.App.Session.Settings, false);
        }

        public void Dispose()
        {
            welrarixapp::WelraRix.App.App.DestroySession();
            _Host.Stop();
            if (_IniFile != null && File.Exists(_IniFile)) File.Delete(_IniFile);
        }
    }
}
