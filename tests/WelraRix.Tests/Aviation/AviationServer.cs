/*
 * Builds a test server, derived from ClientServer, whose JSON store is filled in two steps.
 * LoadSeed copies the shipped data files but skips every file whose name starts with "aviation".
 * Seed then adds one drop zone, one aircraft with ten seats in three zones and limits on two of
 * them, three staff, the settings and one tandem booking with a single traveller. Every seeded
 * date falls on Day, so the tests pass Day to the API calls, and a few of them move the booking to
 * today instead.
 */
extern alias welrarixapp;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using welrarixapp::WelraRix.App.Session;

namespace WelraRix.Tests.Aviation
{
    /// <summary>
    /// The server stand-in on a free port with a drop zone, an aircraft of ten seats in three
    /// zones, its staff and a day's tandem bookings, and the client logged on to it (as the
    /// client's start and logon make it).
    /// </summary>
    public class AviationServer : ClientServer
    {
        /// <summary>
        /// The booking's ProductDateTime in Seed is formatted from this value, so any query for the
        /// seeded data has to use this day.
        /// </summary>
        public readonly DateTime Day = DateTime.Today.AddDays(1);

        public AviationServer() : base("AVTEST")
        {
        }

        /// <summary>The shipped seed (its user to log on with, settings, tax code), without its aviation data.</summary>
        protected override void LoadSeed()
        {
            // Reads each *.json file under the data folder next to the test binaries. The Where
            // clause drops the shipped aviation tables so that Seed's rows are the only aviation
            // data at start; the shipped locations file is still loaded by hand in one test.
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), "*.json").Where(f => !Path.GetFileName(f).StartsWith("aviation")))
            {
                // OfType keeps only the object items of each array, so any other item in a file is
                // ignored rather than added.
                foreach (var item in JArray.Parse(File.ReadAllText(file)).OfType<JObject>())
                {
                    // The file name without its extension names the table, so for example a
                    // settings.json file fills Store["settings"].
                    Store[Path.GetFileNameWithoutExtension(file)].Add(item);
                }
            }
        }

        /// <summary>
        /// The fixture rows the aviation tests assert against. Their keys tie the rows together:
        /// location 1 with contact 3, aircraft 1, staff 1 to 3, and booking 701 with OperatorID 3.
        /// </summary>
        protected override void Seed()
        {
            string d = Day.ToString("yyyy-MM-dd");
            Store["aviationLocations"].Add(JObject.Parse("{ Fk_Location: 1, Fk_Contact: 3, LocationCode: 'DZ1', LocationName: 'Main drop zone', ContactName: 'Sky operator' }"));
            Store["aviationAircraft"].Add(JObject.Parse("{ Fk_Aircraft: 1, CallSign: 'ZK-SKY', TareWeight: 2200, COG: 4.6, MinCOG: 4.45, MaxCOG: 4.85, MaxWeight: 3600, FuelArm: 4.7, PilotArm: 3.6, FuelUnitOfMeasureE: 2 }"));
            // Five rows, each with an L and an R seat, make the ten seats.
            for (int row = 1; row <= 5; row++)
            {
                foreach (string side in new[] { "L", "R" })
                {
                    string zone = row <= 2 ? "A" : row <= 4 ? "B" : "C";
                    // CogArm grows 0.5 per row, from 4.4 at row 1 to 6.4 at row 5; rows 1 and 2
                    // are zone A, rows 3 and 4 zone B, row 5 zone C.
                    Store["aviationSeats"].Add(JObject.Parse($"{{ Fk_Aircraft: 1, ItemTypeE: 1, CogArm: {3.9 + 0.5 * row}, Zone: '{zone}', RowNum: {row}, LateralPos: '{side}' }}"), "Fk_AircraftConfig");
                }
            }
            // Only zones A and B get a weight limit here; zone C has none.
            Store["aviationZones"].Add(JObject.Parse("{ Fk_Aircraft: 1, Zone: 'A', MaxWeight: 250 }"));
            Store["aviationZones"].Add(JObject.Parse("{ Fk_Aircraft: 1, Zone: 'B', MaxWeight: 400 }"));
            Store["aviationStaff"].Add(JObject.Parse("{ Fk_Staff: 1, FullName: 'Pat Pilot', PublicName: 'Pat', Weight: 80, Certifications: 'PILOT', Fk_Location: 1, AtWork: true }"));
            Store["aviationStaff"].Add(JObject.Parse("{ Fk_Staff: 2, FullName: 'Tia Tandem', PublicName: 'Tia', Weight: 75, Certifications: 'TANDEM', Fk_Location: 1, AtWork: true }"));
            Store["aviationStaff"].Add(JObject.Parse("{ Fk_Staff: 3, FullName: 'Tom Tandem', PublicName: 'Tom', Weight: 90, Certifications: 'TANDEM', Fk_Location: 1, AtWork: true }"));
            // The machine's settings: its till and its label (voucher) printer for boarding passes.
            Store["settings"].Add(JObject.Parse("{ Scope: 'Machine', Key: 'default', Name: 'TillName', Value: 'TILL1' }"));
            Store["settings"].Add(JObject.Parse("{ Scope: 'Machine', Key: 'default', Name: 'VoucherPrinter', Value: 'PassPrinter' }"));
            Store["settings"].Add(JObject.Parse("{ Scope: 'System', Key: '', Name: 'Printing_BoardingPassLayoutType', Value: '1' }"));
            // The two gear weights are added to the pilot's and the tandem guide's own weights in
            // the flight totals the tests check.
            Store["aviationSettings"].Add(JObject.Parse("{ FlightDuration: 20, PilotGearWeight: 5, TandemGearWeight: 15, DeliveryResultList: 'OK,DNJ,RWA' }"));
            // Places 2 against the single bookPersons row below means check-in has one traveller
            // left to add.
            Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 701, DepartureCode: 'TAN12-0900', OperatorID: 3, FirstName: 'Ana', LastName: 'Rua', ProductName: 'Tandem 12000ft', ProdCode: 'TAN12', ProductDateTime: '{d}T09:00:00', Places: 2, BookStatusE: 10 }}"));
            Store["bookPersons"].Add(JObject.Parse("{ TourBookPersonID: 1, TourBookID: 701, PersonName: 'Ana Rua', Weight: 0, Places: 1, OptionCode: 'TAN12', CertsRequired: 'G1=TANDEM' }"));
        }
    }
}
