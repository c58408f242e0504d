extern alias welrarixapp;
using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using welrarixapp::WelraRix.App.Session;

namespace WelraRix.Tests.Scheduler
{
    /// <summary>
    /// The server stand-in on a free port with the scheduler's resources, managers, products,
    /// accounts and a customer (Seed), and the client's session on it as the client's start
    /// makes it (App.Root with its AutoMapper maps, App.CreateSession on a server ini that points
    /// at the server).
    /// </summary>
    public class SchedulerServer : ClientServer
    {
        public readonly DateTime Day = DateTime.Today.AddDays(2);

        public SchedulerServer() : base("SCHTEST")
        {
        }

        /// <summary>
        /// The site's scheduler as its server holds it: two treatment rooms and two kayaks, the
        /// staff, an hour's massage and a two-hour kayak hire and one customer; the accounts are the
        /// shipped ones (Account.json: Direct sales, the default, and Tour Co, an agent).
        /// </summary>
        protected override void Seed()
        {
            // The tests' own site in place of the shipped scheduler setup.
            foreach (var shipped in new[] { "schedulerResources", "schedulerManagers", "schedulerProducts" })
            {
                Store[shipped].Remove(p => true);
            }
            Store["schedulerResources"].Add(JObject.Parse("{Fk_Resource: 1, Name: 'Treatment Room 1', Group: 'Rooms', Description: 'Massage and facial room', MaxPlaces: 1, UseOrder: 1, Kind: 'Appointment'}"));
            Store["schedulerResources"].Add(JObject.Parse("{Fk_Resource: 2, Name: 'Treatment Room 2', Group: 'Rooms', Description: 'Massage room', MaxPlaces: 1, UseOrder: 2, Kind: 'Appointment'}"));
            Store["schedulerResources"].Add(JObject.Parse("{Fk_Resource: 3, Name: 'Kayak A', Group: 'Kayaks', Description: 'Double kayak', MaxPlaces: 2, UseOrder: 3, Kind: 'Hire'}"));
            Store["schedulerResources"].Add(JObject.Parse("{Fk_Resource: 4, Name: 'Kayak B', Group: 'Kayaks', Description: 'Double kayak', MaxPlaces: 2, UseOrder: 4, Kind: 'Hire'}"));
            Store["schedulerManagers"].Add(JObject.Parse("{Fk_SysUser: 1, Code: 'ADM', Name: 'Admin', Description: 'Site administrator'}"));
            Store["schedulerManagers"].Add(JObject.Parse("{Fk_SysUser: 2, Code: 'JT', Name: 'Jo Therapist', Description: 'Massage therapist'}"));
            Store["schedulerProducts"].Add(JObject.Parse("{Fk_Product: 1, Code: 'MASSAGE60', PLUcode: 310, Name: 'Massage 60 min', Group: 'Spa', Group2: 'Treatments', Duration: '60', KeyWords: '', ProdTypeE: 80, Prices: [{OptionCode: 'AD', OptionName: 'Adult', UnitPriceInc: 120.0, PlacesPerUnit: 1}]}"));
            Store["schedulerProducts"].Add(JObject.Parse("{Fk_Product: 3, Code: 'KAYAK2H', Name: 'Kayak hire 2 hours', Group: 'Hire', Group2: 'Kayaks', Duration: '120', KeyWords: '', ProdTypeE: 40, Prices: [{OptionCode: 'AD', OptionName: 'Adult', UnitPriceInc: 40.0, PlacesPerUnit: 1}, {OptionCode: 'CH', OptionName: 'Child', UnitPriceInc: 20.0, PlacesPerUnit: 1}]}"));
            Store["schedulerCustomers"].Add(JObject.Parse("{Fk_Customer: 1, Fk_Person: 1, NxID: 'c0000000000000000000000000000001', FirstName: 'Aroha', LastName: 'Ngata', PhoneNumber: '021 555 0101', EmailAddress: 'aroha@example.com', Note: '', MarketingRegion: 'Local', Balance: 0}"));
        }

        /// <summary>The session logged on (the scheduler's screen takes its user from it), and the maps SchedulerController reads its notes through.</summary>
        protected override void Connected(object root)
        {
            base.Connected(root);
            // The client keeps what it read for a while across sessions; another test's server gave that.
            welrarixapp::WelraRix.App.App_API.NxHttpClient.ResetCache();
            new welrarixapp::WelraRix.InternalAPI.SchedulerAPI(App_Session.HttpClientApi).CacheReset();
            // As Root.Initialise makes them. AutoMapper takes one initialisation a process; another
            // test's session may have made them.
            ClientServer.InitialiseAutoMapper(root);
        }
    }
}
