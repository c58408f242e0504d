/*
 * Extends the shared client-server test base with departures data. LoadSeed first runs the base
 * seed and then empties five collections, after which Seed adds two service runs dated tomorrow,
 * three departures on them, four tour bookings and two booked people. Connected resets the service
 * API's cache before handing over to the base, so each session reads this server's data and not
 * answers cached earlier.
 */
extern alias welrarixapp;
using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using welrarixapp::WelraRix.App.Session;

namespace WelraRix.Tests.Departures
{
    /// <summary>
    /// The server stand-in on a free port with its seed data and a day of departures, and the
    /// client's session (App.Root from the test's folder, App.CreateSession on a server ini that
    /// points at it, the seeded user's logon), as the client's start makes them.
    /// </summary>
    public class DeparturesServer : ClientServer
    {
        /// <summary>
        /// Tomorrow at midnight, fixed when the server is built. Every seeded date and every test
        /// query goes through this value, so a test run across midnight still stays consistent with
        /// itself.
        /// </summary>
        public readonly DateTime Day = DateTime.Today.AddDays(1);

        public DeparturesServer() : base("DEPTEST")
        {
        }

        /// <summary>The shipped seed without the operators, services, resources and day template the server's routes read, as the tests bring their own.</summary>
        protected override void LoadSeed()
        {
            // The base seed must run first; clearing before it would leave the shipped rows in
            // place.
            base.LoadSeed();
            foreach (var name in new[] { "operators", "services", "serviceResources", "serviceTemplates", "serviceAvail" })
            {
                // A predicate that always returns true removes every row of the named collection.
                Store[name].Remove(p => true);
            }
        }

        protected override void Seed()
        {
            // Formatted as yyyy-MM-dd so it joins with "T09:00:00" into a full date-time string
            // within the JSON text.
            string d = Day.ToString("yyyy-MM-dd");
            // Run 1 (JET, service 7) has 10 places and is confirmed. Run 2 (RAFT, service 8) has 6
            // places and no Confirmed flag.
            Store["serviceAvail"].Add(JObject.Parse($"{{ Pk_ServiceAvail: 1, Fk_Service: 7, ServiceCode: 'JET', ServiceName: 'Jet boat', ServiceDateTime: '{d}T09:00:00', MaxPlaces: 10, CheckinRequired: true, OperatorID: 3, Confirmed: true }}"));
            Store["serviceAvail"].Add(JObject.Parse($"{{ Pk_ServiceAvail: 2, Fk_Service: 8, ServiceCode: 'RAFT', ServiceName: 'Rafting', ServiceDateTime: '{d}T13:00:00', MaxPlaces: 6, CheckinRequired: true, OperatorID: 4 }}"));
            // JET-0900 and JETL-0900 both point at run 1, so bookings on either departure draw on
            // the same 10 places.
            Store["departures"].Add(JObject.Parse($"{{ DepartureCode: 'JET-0900', Fk_ServiceAvail: 1, Fk_Product: 70, ProductCode: 'JET1', ProductName: 'Jet boat 09:00', ProductTypeE: 10, GkContactCode: 'OPJET', ProductDateTime: '{d}T09:00:00' }}"));
            Store["departures"].Add(JObject.Parse($"{{ DepartureCode: 'JETL-0900', Fk_ServiceAvail: 1, Fk_Product: 71, ProductCode: 'JETLUNCH', ProductName: 'Jet boat and lunch', ProductTypeE: 10, GkContactCode: 'OPJET', ProductDateTime: '{d}T09:00:00' }}"));
            Store["departures"].Add(JObject.Parse($"{{ DepartureCode: 'RAFT-1300', Fk_ServiceAvail: 2, Fk_Product: 80, ProductCode: 'RAFT1', ProductName: 'Rafting 13:00', ProductTypeE: 10, GkContactCode: 'OPRAFT', ProductDateTime: '{d}T13:00:00' }}"));
            // Bookings 501 (3 places, AGENTA, 300 owing), 502 (2 places, paid) and 503 (4 places,
            // status 20) sit on run 1; booking 504 (1 place, AGENTB) sits on run 2.
            Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 501, DepartureCode: 'JET-0900', ProdCode: 'JET1', ProductName: 'Jet boat 09:00', ProductTypeE: 10, ProductDateTime: '{d}T09:00:00', OperatorID: 3, AccountCode: 'AGENTA', SaleTypeE: 10, BookStatusE: 10, FirstName: 'Ana', LastName: 'Rua', Places: 3, AmountInc: 300, BalanceInc: 300 }}"));
            Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 502, DepartureCode: 'JETL-0900', ProdCode: 'JETLUNCH', ProductName: 'Jet boat and lunch', ProductTypeE: 10, ProductDateTime: '{d}T09:00:00', OperatorID: 3, SaleTypeE: 40, BookStatusE: 10, FirstName: 'Ben', LastName: 'Tui', Places: 2, AmountInc: 260, BalanceInc: 0 }}"));
            Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 503, DepartureCode: 'JET-0900', ProdCode: 'JET1', ProductName: 'Jet boat 09:00', ProductTypeE: 10, ProductDateTime: '{d}T09:00:00', OperatorID: 3, SaleTypeE: 40, BookStatusE: 20, FirstName: 'Cal', LastName: 'Moa', Places: 4, AmountInc: 0, BalanceInc: 0 }}"));
            Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 504, DepartureCode: 'RAFT-1300', ProdCode: 'RAFT1', ProductName: 'Rafting 13:00', ProductTypeE: 10, ProductDateTime: '{d}T13:00:00', OperatorID: 4, AccountCode: 'AGENTB', SaleTypeE: 10, BookStatusE: 10, FirstName: 'Dee', LastName: 'Kahu', Places: 1, AmountInc: 120, BalanceInc: 120 }}"));
            // Both people belong to booking 501 and start with ServiceResAvailID 0, meaning no
            // queue yet.
            Store["bookPersons"].Add(JObject.Parse("{ TourBookPersonID: 9001, TourBookID: 501, PersonName: 'Ana Rua', ProdComp: 'JET', OptionCode: 'ADULT', ServiceResAvailID: 0 }"));
            Store["bookPersons"].Add(JObject.Parse("{ TourBookPersonID: 9002, TourBookID: 501, PersonName: 'Mia Rua', ProdComp: 'JET', OptionCode: 'CHILD', ServiceResAvailID: 0 }"));
        }

        /// <summary>
        /// Makes the base's CacheRows public to the tests.
        /// </summary>
        public static System.Collections.Generic.List<T> Rows<T>() => CacheRows<T>();

        protected override void Connected(object root)
        {
            // The API classes' answers are cached across sessions; another test's server left its own.
            new welrarixapp::WelraRix.InternalAPI.ServiceAPI(App_Session.HttpClientApi).CacheReset();
            // Runs after the reset, so the base sees an empty cache.
            base.Connected(root);
        }
    }
}
