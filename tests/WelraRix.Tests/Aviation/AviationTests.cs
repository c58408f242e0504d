/*
 * Drives the aviation API classes and several WinForms screens against a fresh AviationServer.
 * xUnit builds a new instance for every test and disposes it afterwards, so each test starts from
 * the seed. AddCheckedInTandem adds booking 701's manifest lines and PlanFlightWithTandem then
 * creates flight 1 and seats them; tests that plan a flight call the two in that order. Screen
 * tests run inside UiQueue and wait with GateUi.PumpUntil on conditions that first run the queue's
 * posted work, and OnPlanner opens the flight planner inside the main window for the planner
 * tests.
 */
extern alias welrarixapp;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using welrarixapp::WelraRix.App.App_API;
using welrarixapp::WelraRix.App.Data.Booking;
using welrarixapp::WelraRix.App.Printing;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.Server.Database;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using Xunit;
using WelraRix.Tests.Departures;
using WelraRix.Tests.GateController;
using static welrarixapp::WelraRix.Server.Database.BusinessObjects.AviationBO;
using Flight = welrarixapp::WelraRix.Server.Database.BusinessObjects.AviationBO.Flight;
using Aircraft = welrarixapp::WelraRix.Server.Database.Aircraft;
using App = welrarixapp::WelraRix.App.App;

namespace WelraRix.Tests.Aviation
{
    /// <summary>
    /// The aviation jobs through the API classes the flight planner, product delivery and
    /// pre-flight check-in screens call, against the server stand-in.
    /// </summary>
    [Collection("ClientSession")]
    public class AviationTests : IDisposable
    {
        /// <summary>
        /// Created per test instance, so the store changes one test makes are gone by the next;
        /// Dispose releases it.
        /// </summary>
        private readonly AviationServer Server = new AviationServer();
        /// <summary>
        /// Uses the shared App_Session.HttpClientApi; the Collection attribute keeps these tests
        /// from running in parallel with the others in that collection.
        /// </summary>
        private readonly AviationAPI Aviation = new AviationAPI(App_Session.HttpClientApi);

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>
        /// A booking checked in with its tandem: the traveller (LoadOrder 2, 80 kg) and Guide 1 who
        /// needs a TANDEM certificate.
        /// </summary>
        private void AddCheckedInTandem()
        {
            // Both lines share booking 701 and GroupName, so Get_People_UnAssigned returns them as
            // one group. That group takes its CertsRequired from this guide line and its 80 kg
            // from the traveller line, as the first test asserts.
            Server.Store["aviationBookGuides"].Add(JObject.Parse("{ Fk_TourBookGuide: 11, Fk_TourBooking: 701, GroupName: 'Ana Rua', PersonName: 'Guide 1', ListOrder: 1, IsGuide: true, CertsRequired: 'TANDEM', DeliveryStatusE: 1 }"));
            Server.Store["aviationBookGuides"].Add(JObject.Parse("{ Fk_TourBookGuide: 12, Fk_TourBooking: 701, GroupName: 'Ana Rua', PersonName: 'Ana Rua', ListOrder: 2, IsGuide: false, PersonWeight: 80, Options: 'TAN12', DeliveryStatusE: 1 }"));
        }

        /// <summary>
        /// The flight planner's "add flight" (popSetupFlight on the template) and its allocation of
        /// the unallocated group: seats in the left column, Guide 1 flown by Tia.
        /// </summary>
        private async Task<Flight> PlanFlightWithTandem()
        {
            // The template for location 1 has no aircraft or pilot; both are set before
            // Put_Flight, because the first test shows a save without a pilot being refused.
            var flight = await Aviation.Get_FlightTemplate(1, Server.Day);
            flight.Fk_Aircraft = 1;
            flight.Fk_Staff_Pilot = 1;
            flight = await Aviation.Put_Flight(flight);

            // Single() needs exactly one unassigned group for 3, the seeded location's Fk_Contact
            // and the booking's OperatorID, so callers must add the manifest lines first.
            var group = (await Aviation.Get_People_UnAssigned(Server.Day, 3)).Single();
            // The five left-hand seats, row 1 first.
            var seats = (await Aviation.Get_FlightConfigs(flight.Fk_Flight)).Where(p => p.LateralPos == "L").OrderBy(p => p.RowNum).ToList();
            int i = 0;
            // People take left seats in ascending LoadOrder: the guide goes to row 1 and the
            // traveller to row 2. A group larger than five would run past the seat list.
            foreach (var person in group.Details.OrderBy(p => p.LoadOrder))
            {
                person.Fk_FlightConfig = seats[i++].Fk_FlightConfig;
            }
            // Staff 2 holds the TANDEM certificate the group requires and flies the guide's place.
            group.Details.Single(p => p.IsGuide).Fk_Staff = 2;
            group.Fk_Flight = flight.Fk_Flight;
            // One call saves the seats, the staff member and the flight for the whole group.
            await Aviation.Put_FlightConfig(group);
            return flight;
        }

        [Fact]
        public async Task PlanADaysFlight_SetUpAllocateAndBalanceByZone()
        {
            AddCheckedInTandem();
            var template = await Aviation.Get_FlightTemplate(1, Server.Day);
            Assert.Equal(1, template.FlightNum);
            // FlightDuration 20 in aviationSettings sets the gap between the template's take-off
            // and landing.
            Assert.Equal(20, (template.LandingDateTime - template.TakeOffDateTime).TotalMinutes);
            template.Fk_Aircraft = 1;
            // The refused save leaves nothing stored, so PlanFlightWithTandem below still creates
            // flight number 1.
            var refused = await Assert.ThrowsAsync<ApiException>(() => Aviation.Put_Flight(template));
            Assert.Contains("pilot", refused.Message);

            var group = Assert.Single(await Aviation.Get_People_UnAssigned(Server.Day, 3));
            // The group's weight is the traveller's 80 kg alone; the guide line carries none.
            Assert.Equal(80, group.Weight);
            Assert.Equal("Ana Rua", group.PersonName);
            Assert.Equal("TANDEM", group.CertsRequired);

            var flight = await PlanFlightWithTandem();
            // Once seated, the group is no longer listed as unassigned.
            Assert.Empty(await Aviation.Get_People_UnAssigned(Server.Day, 3));
            // The seat map's Detail beside a seated passenger shows her booking.
            var ana = (await Aviation.Get_FlightConfigs(flight.Fk_Flight)).Single(p => p.PersonName == "Ana Rua");
            // L_Detail joins the booking key and the product name, so 701 and Tandem 12000ft give
            // the expected text.
            Assert.Equal("701 Tandem 12000ft", new welrarixapp::WelraRix.App.Forms.Aviation.FlightConfigRow { LH_FlightConfig = ana }.L_Detail);
            // The staff list counts the day's work: Pat flew flight 1, Tia guided Ana's tandem.
            var staff = await Aviation.Get_StaffWorking(Server.Day, 1);
            // For staff 1 and then staff 2, each has exactly one activity, written as
            // Action|FlightNum: PILOT for the pilot, and the option code TAN12 for the guide, both
            // on flight 1.
            Assert.Equal(new[] { "PILOT|1", "TAN12|1" }, new[] { 1, 2 }.Select(id => staff.Single(p => p.Fk_Staff == id).Activity.Single()).Select(a => a.Action + "|" + a.FlightNum).ToArray());
            var listed = Assert.Single(await Aviation.Get_Flights(1, Server.Day));
            Assert.Equal("ZK-SKY", listed.CallSign);
            Assert.Equal("Pat Pilot", listed.Pilot);

            // No fuel yet: the balance (2200 tare, pilot 80+5, Tia 75+15, Ana 80) is refused.
            var summary = await Aviation.Get_FlightSummary(flight.Fk_Flight);
            // 2200 + 85 + 90 + 80 = 2455; Passengers counts only the traveller, not the guide.
            Assert.Equal(2455m, summary.TotalWeight);
            Assert.Equal(1, summary.Passengers);
            // Zone A is rows 1 and 2: the guide's 90 plus the traveller's 80 gives 170.
            Assert.Equal(170m, summary.ZoneItems.Single(p => p.Zone == "A").CarriedWeight);
            Assert.Contains("Fuel weight has not been set.", summary.FlightValidText());

            // The flight is read back first so the save that adds FuelWeight keeps its aircraft
            // and pilot.
            flight = await Aviation.Get_Flight(flight.Fk_Flight);
            flight.FuelWeight = 300;
            await Aviation.Put_Flight(flight);
            summary = await Aviation.Get_FlightSummary(flight.Fk_Flight);
            // FlightValidText returns null once nothing is left to report.
            Assert.Null(summary.FlightValidText());
            Assert.InRange(summary.COG, summary.COG_Min, summary.COG_Max);

            // Tom in the free seat of row 1 puts zone A over its 250 kg.
            var seat = (await Aviation.Get_FlightConfigs(flight.Fk_Flight)).Single(p => p.RowNum == 1 && p.LateralPos == "R");
            // Row 1 R is in zone A; the expected 260 is 170 plus staff 3's seeded 90 kg, with no
            // gear weight added for a staff seat set this way.
            await Aviation.Put_FlightConfig_Staff(flight.Fk_Flight, seat.Fk_FlightConfig, 3);
            summary = await Aviation.Get_FlightSummary(flight.Fk_Flight);
            Assert.Contains("Zone A carries 260 kg, over its limit of 250 kg.", summary.FlightValidText());

            // A seated group dragged onto row 3 sits from there in the same order.
            var configs = await Aviation.Get_FlightConfigs(flight.Fk_Flight);
            var row3 = configs.Single(p => p.RowNum == 3 && p.LateralPos == "L");
            // The move names a target seat and the Grouping of the group now in rows 1 and 2 on
            // the left.
            var moved = await Aviation.Post_MoveFlightConfig(new MoveFlightConfig { Fk_Flight = flight.Fk_Flight, Fk_FlightConfig = row3.Fk_FlightConfig, Grouping = configs.Single(p => p.RowNum == 1 && p.LateralPos == "L").Grouping });
            // Rows 1 and 2 are now empty, and from row 3 the group keeps its order: the guide's
            // staff public name, then the traveller.
            Assert.Equal(new[] { null, null, "Tia", "Ana Rua" }, moved.Where(p => p.LateralPos == "L").OrderBy(p => p.RowNum).Take(4).Select(p => p.PersonName).ToArray());
        }

        [Fact]
        public async Task ProductDelivery_OfTheFlightsPeople()
        {
            AddCheckedInTandem();
            var flight = await PlanFlightWithTandem();
            // The flight is set InProgress before any delivery result is recorded.
            await Aviation.Post_SetFlightStatus(flight.Fk_Flight, (int)welrarixapp::WelraRix.Server.Database.Flight.eFlightStatus.InProgress);

            var settings = await Aviation.Get_Settings();
            // The comma list from aviationSettings splits into the three result words the delivery
            // screen offers.
            Assert.Equal(new[] { "OK", "DNJ", "RWA" }, settings.DeliveryResultList.SplitCsv(false));

            var people = await Aviation.Get_PeopleFlight(flight.Fk_Flight);
            // Lists the traveller and, under the staff member's public name, the guide; both lists
            // are sorted so the check does not rely on the order returned.
            Assert.Equal(new[] { "Ana Rua", "Tia" }, people.Select(p => p.PersonName).OrderBy(p => p).ToArray());
            var ana = people.Single(p => p.PersonName == "Ana Rua");
            // Only the seat's key and the result word are sent.
            await Aviation.Put_DeliveryStatus(new DeliveryStatus { Fk_FlightConfig = ana.Fk_FlightConfig, DeliveryResult = "DNJ" });

            ana = (await Aviation.Get_PeopleFlight(flight.Fk_Flight)).Single(p => p.PersonName == "Ana Rua");
            Assert.Equal("DNJ", ana.DeliveryResult);
            // Recording a result also moves the person's delivery status to Completed.
            Assert.Equal((int)Aircraft.eDeliveryStatus.Completed, ana.DeliveryStatusE);
            // A seat key with no manifest line, 999, is refused with an ApiException.
            await Assert.ThrowsAsync<ApiException>(() => Aviation.Put_DeliveryStatus(new DeliveryStatus { Fk_FlightConfig = 999, DeliveryResult = "OK" }));
        }

        [Fact]
        public async Task DepartureBooking_ReachesPreFlightCheckin_AndItsCheckinShowsInDepartures()
        {
            string d = Server.Day.ToString("yyyy-MM-dd");
            // A service availability of 8 places, linked to the seeded booking through the
            // departure row below, which shares its DepartureCode.
            Server.Store["serviceAvail"].Add(JObject.Parse($"{{ Pk_ServiceAvail: 1, Fk_Service: 9, ServiceCode: 'TAN', ServiceName: 'Tandem', ServiceDateTime: '{d}T09:00:00', MaxPlaces: 8, CheckinRequired: true, OperatorID: 3 }}"));
            Server.Store["departures"].Add(JObject.Parse($"{{ DepartureCode: 'TAN12-0900', Fk_ServiceAvail: 1, Fk_Product: 90, ProductCode: 'TAN12', ProductName: 'Tandem 12000ft', ProductTypeE: 10, ProductDateTime: '{d}T09:00:00' }}"));
            var departures = new BookingController();
            // The departures search on product code TAN12 finds booking 701 through that departure
            // row.
            Assert.Equal(701, Assert.Single(departures.BookingSearch(Server.Day, 1, null, "TAN12", 0)).Pk_TourBooking);

            var checkin = new CheckinAPI(App_Session.HttpClientApi);
            // The lower-case search text "rua" still finds the booking; Pax is its Places value of
            // 2.
            var summary = Assert.Single(await checkin.Get_Bookings(Server.Day, 0, 3, "rua"));
            Assert.Equal("Ana Rua", summary.BookName);
            Assert.Equal(2, summary.Pax);
            // Adds the second traveller, so the loop below covers both.
            await checkin.Method_ExpandTourBookPerson(701);
            var persons = (await Aviation.Get_Booking(701)).BookingPersons;
            // Each traveller gets a weight and a signed agreement, which the status check then
            // reports as CheckedIn.
            persons.ForEach(p => { p.PersonWeight = 70; p.Fk_SignedAgreement = 41; });
            await Aviation.Put_TourBookPerson(new Booking { Fk_TourBooking = 701, BookingPersons = persons });
            Assert.Equal("CheckedIn", await checkin.Method_CheckBookingStatus(701));
            // PopulateAppDTO fills the request's common fields before WorkingDate is set; the
            // answer comes back as ResponseDTO.
            var queue = (CheckinListDTO)App.Communication.PopulateAppDTO(new CheckinListDTO());
            queue.WorkingDate = Server.Day;
            queue = (CheckinListDTO)App.Communication.DoAppRequest(queue, AppRoutes.Application_GetCheckinList, true, true).ResponseDTO;
            // Both travellers are in the check-in queue.
            Assert.Equal(2, queue.BookPersonList.Count);

            var listed = Assert.Single(departures.GetCheckinList(1, false));
            Assert.Equal(TourBooking.eStatus.CheckedIn, listed.Status);
            // 8 places less the booking's 2 leaves 6.
            Assert.Equal(6, departures.GetAvailability(Server.Day, 1, "TAN12", null, null, true).Single().AvailPlaces);
        }

        [Fact]
        public async Task ShippedManifestLocation_SeesTheShippedOperatorsBookings()
        {
            // Drops the seeded location so that only the shipped file's rows remain.
            Server.Store["aviationLocations"].Remove(p => true);
            // This file is the one LoadSeed skipped because of its aviation prefix.
            foreach (JObject p in JArray.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "aviationLocations.json")))) Server.Store["aviationLocations"].Add(p);
            // Points every booking at the shipped operator; Single() requires exactly one operator
            // in the shipped data.
            Server.Store["tourBookings"].Update(b => true, b => b["OperatorID"] = Server.Store["operators"].All().Single()["Fk_Contact"]);
            var location = Assert.Single(await Aviation.Get_ManifestLocations());
            // The location's Fk_Contact is used as the contact argument of the bookings search.
            Assert.Equal(701, Assert.Single(await new CheckinAPI(App_Session.HttpClientApi).Get_Bookings(Server.Day, 0, location.Fk_Contact, "")).Fk_TourBooking);
        }

        [Fact]
        public async Task PreFlightCheckin_NewTravellersTakeTheBookedOptions()
        {
            // Gives every booking three items, each of one unit.
            Server.Store["tourBookings"].Update(b => true, b => b["Items"] = JArray.Parse("[{ Code: 'TAN12', Units: 1 }, { Code: 'TANVID', Units: 1 }, { Code: 'PROMO', Units: 1 }]"));
            // The screen asks twice at once as it opens the booking: the travellers it lacks are added once.
            var checkin = new CheckinAPI(App_Session.HttpClientApi);
            // Runs two calls at once for the same booking; the assert below shows only one
            // traveller was added.
            await Task.WhenAll(checkin.Method_ExpandTourBookPerson(701), checkin.Method_ExpandTourBookPerson(701));
            // The seeded traveller keeps TAN12 and the one added takes TANVID; PROMO adds no
            // traveller.
            Assert.Equal(new[] { "TAN12", "TANVID" }, (await Aviation.Get_Booking(701)).BookingPersons.Select(p => p.OptionCode).ToArray());
        }

        [Fact]
        public async Task PreFlightCheckin_WeightsAgreementsAndBoardingPasses()
        {
            var checkin = new CheckinAPI(App_Session.HttpClientApi);
            // With 1 as the second argument the booking is listed now, and no longer once its
            // manifest lines are saved.
            var summary = Assert.Single(await checkin.Get_Bookings(Server.Day, 1, 3, ""));
            Assert.Equal(701, summary.Fk_TourBooking);

            // Returns 1, the traveller added to reach the booking's 2 places.
            Assert.Equal(1, await checkin.Method_ExpandTourBookPerson(701));
            var booking = await Aviation.Get_Booking(701);
            Assert.Equal(2, booking.BookingPersons.Count);
            var ana = booking.BookingPersons[0];
            var mia = booking.BookingPersons[1];
            // The seeded Weight of 0 reads back as a null PersonWeight.
            Assert.Null(ana.PersonWeight);
            // The Person cell's + search names a traveller by the id of the person it found.
            Server.Store["persons"].Add(JObject.Parse("{ Fk_Person: 77, FirstName: 'Tia', LastName: 'Moana' }"));
            // The search key is the person id as text, and FullName joins FirstName and LastName.
            Assert.Equal("Tia Moana", (await checkin.Get_Person("77")).FullName);
            ana.PersonWeight = 70;
            ana.Fk_SignedAgreement = 41;
            mia.PersonName = "Mia Rua";
            mia.PersonWeight = 55;
            booking = await Aviation.Put_TourBookPerson(new Booking { Fk_TourBooking = 701, BookingPersons = booking.BookingPersons });
            // Weights come back in traveller order.
            Assert.Equal(new int?[] { 70, 55 }, booking.BookingPersons.Select(p => p.PersonWeight).ToArray());
            // Mia has not signed her agreement yet.
            Assert.Equal("Active", await checkin.Method_CheckBookingStatus(701));

            // Works on the booking the save returned, so the next save sends what the server
            // stored.
            mia = booking.BookingPersons[1];
            mia.Fk_SignedAgreement = 42;
            await Aviation.Put_TourBookPerson(new Booking { Fk_TourBooking = 701, BookingPersons = booking.BookingPersons });
            Assert.Equal("CheckedIn", await checkin.Method_CheckBookingStatus(701));

            // The manifest lines the check-in saves are what the flight planner then allocates.
            var guides = booking.BookingPersons.Select(p => new BookingGuide { GroupName = p.PersonName, PersonName = p.PersonName, ListOrder = 2, PersonWeight = p.Weight, DeliveryStatusE = 1 }).ToList();
            await Aviation.Put_TourBookGuide(new Booking { Fk_TourBooking = 701, BookingGuide = guides });
            // The Load grid's Status column shows them pending.
            Assert.All((await Aviation.Get_Booking(701)).BookingGuide, p => Assert.Equal("Pending", p.DeliveryStatus));
            // Two groups, of 55 and 70 kg, sorted for the comparison.
            Assert.Equal(new[] { 55, 70 }, (await Aviation.Get_People_UnAssigned(Server.Day, 3)).Select(p => p.Weight.Value).OrderBy(p => p).ToArray());
            // With manifest lines saved, the booking leaves the list asked for with 1.
            Assert.Empty(await checkin.Get_Bookings(Server.Day, 1, 3, ""));

            // Its boarding passes go to the voucher (label) printer.
            GateUi.PrintingTo("avpasses", folder =>
            {
                // A BookingObj built in the test, with a TAN12 item of 2 units and a VIDEO item of
                // 0 units.
                var passBooking = new BookingObj { FirstName = "Ana", LastName = "Rua", ProductName = "Tandem 12000ft" };
                passBooking.Items = new[] { new BookingObj.Item { Name = "TAN12", Units = 2 }, new BookingObj.Item { Name = "VIDEO", Units = 0 } }.ToList();
                new BoardingPassPrintingHelper().PrintPasses(passBooking);
                // The output file is named after the VoucherPrinter setting PassPrinter; Single()
                // requires exactly one .prn file.
                string pass = File.ReadAllText(Directory.GetFiles(folder, "PassPrinter*.prn").Single());
                Assert.Contains("Ana Rua", pass);
                Assert.Contains("TAN12", pass);
            });
        }

        /// <summary>
        /// The people the Person cell lists and the one it picks, with the e-mail the person screens keep,
        /// and the medical conditions answered on the person panel (the travellers grid's Medical column).
        /// </summary>
        [Fact]
        public async Task PreFlightCheckin_ATravellersEmailAndMedicalConditionsComeWithHer()
        {
            // Person 77 carries the e-mail address the check-in searches return.
            Server.Store["persons"].Add(JObject.Parse("{ Fk_Person: 77, FirstName: 'Ana', LastName: 'Rua', Email: 'ana@rua.example' }"));
            // A single patch sets PersonDetail's Medical field for key 77.
            await new PersonAPI(App_Session.HttpClientApi).Put_Patch(new System.Collections.Generic.List<welrarixapp::WelraRix.Server.Database.BusinessObjects.PersonBO.PatchData> { new welrarixapp::WelraRix.Server.Database.BusinessObjects.PersonBO.PatchData { TableName = "PersonDetail", PrimaryKey = 77, FieldName = "Medical", NewValue = "Asthma" } });
            var checkin = new CheckinAPI(App_Session.HttpClientApi);
            // The list search and the single-person read both return the stored e-mail.
            Assert.Equal("ana@rua.example", (await checkin.Get_Persons("77")).Single().EmailAddress);
            Assert.Equal("ana@rua.example", (await checkin.Get_Person("77")).EmailAddress);
            // MedicalSummary returns the patched value.
            Assert.Equal("Asthma", (await checkin.Get_Person("77")).MedicalSummary);
        }

        /// <summary>The History tab of pre-flight check-in lists the booking's check-in.</summary>
        [Fact]
        public async Task PreFlightCheckin_HistoryListsTheCheckIn()
        {
            var persons = (await Aviation.Get_Booking(701)).BookingPersons;
            // Every traveller gets a weight and an agreement, enough to reach CheckedIn.
            persons.ForEach(p => { p.PersonWeight = 70; p.Fk_SignedAgreement = 41; });
            await Aviation.Put_TourBookPerson(new Booking { Fk_TourBooking = 701, BookingPersons = persons });
            Assert.Equal("CheckedIn", await new CheckinAPI(App_Session.HttpClientApi).Method_CheckBookingStatus(701));
            // Single() checks the status change wrote exactly one history line.
            var history = Assert.Single(await new BookingAPI(App_Session.HttpClientApi).Get_History(701));
            Assert.Equal("Status set to CheckedIn", history.HistoryTxt);
        }

        /// <summary>
        /// A booking checked in at the Departures desk stays checked in through a pre-flight save
        /// (the save's status check), and its History tab lists the check-in.
        /// </summary>
        [Fact]
        public async Task DepartureCheckin_StaysCheckedInThroughAPreFlightSave_AndIsInItsHistory()
        {
            // Sets CheckedIn through the departures controller, with no traveller weighed or
            // signed.
            new BookingController().UpdateBooking(new BookingCheckinDTO.CheckinClass { Pk_TourBooking = 701, BookStatusE = (int)TourBooking.eStatus.CheckedIn });

            // The pre-flight status check keeps the status set at the desk even though the seeded
            // traveller has no weight or agreement.
            Assert.Equal("CheckedIn", await new CheckinAPI(App_Session.HttpClientApi).Method_CheckBookingStatus(701));
            var history = Assert.Single(await new BookingAPI(App_Session.HttpClientApi).Get_History(701));
            Assert.Equal("Status set to CheckedIn", history.HistoryTxt);
        }

        /// <summary>Pre-flight check-in's Duplicate: a new booking with the stored booking's travellers, Active and owing its own amount, the original kept.</summary>
        [Fact]
        public async Task PreFlightCheckin_DuplicateCopiesTheBookingAndItsTravellers()
        {
            // The original is paid and checked in.
            Server.Store["tourBookings"].Update(b => true, b => { b["AmountInc"] = 300m; b["BalanceInc"] = 0m; b["BookStatusE"] = (int)TourBooking.eStatus.CheckedIn; });
            // Duplicates the paid, checked-in booking under a new key.
            var copy = await Aviation.Post_BookingDuplicate(701);
            Assert.NotEqual(701, copy.Fk_TourBooking);
            Assert.Equal("Ana Rua", Assert.Single(copy.BookingPersons).PersonName);
            // The original keeps its single traveller.
            Assert.Equal("Ana Rua", Assert.Single((await Aviation.Get_Booking(701)).BookingPersons).PersonName);
            var listed = await new CheckinAPI(App_Session.HttpClientApi).Get_Bookings(Server.Day, 0, 3, "");
            // The copy owes the original's AmountInc of 300 and is Active, while the original's
            // balance stays 0.
            Assert.Equal(300m, listed.Single(p => p.Fk_TourBooking == copy.Fk_TourBooking).BalanceInc);
            Assert.Equal((int)TourBooking.eStatus.Active, listed.Single(p => p.Fk_TourBooking == copy.Fk_TourBooking).BookStatusE);
            Assert.Equal(0m, listed.Single(p => p.Fk_TourBooking == 701).BalanceInc);
        }

        /// <summary>Pre-flight check-in's Split after its manifest is saved: the traveller split off takes her manifest line to the new booking.</summary>
        [Fact]
        public async Task PreFlightCheckin_SplitMovesTheTravellersManifestLineToTheNewBooking()
        {
            // A second traveller, key 2, on the same booking.
            Server.Store["bookPersons"].Add(JObject.Parse("{ TourBookPersonID: 2, TourBookID: 701, PersonName: 'Mia Rua', Weight: 55, Places: 1, OptionCode: 'TAN12' }"));
            // BookPersonRef is "TBP." plus the traveller's key, which ties each manifest line to
            // its traveller.
            var guides = (await Aviation.Get_Booking(701)).BookingPersons.Select(p => new BookingGuide { GroupName = p.PersonName, PersonName = p.PersonName, BookPersonRef = "TBP." + p.Fk_TourBookPerson, ListOrder = 2, DeliveryStatusE = 1 }).ToList();
            await Aviation.Put_TourBookGuide(new Booking { Fk_TourBooking = 701, BookingGuide = guides });

            // Splits traveller 2 off into a new booking and returns that booking's key.
            int newId = await new ReservationAPI(App_Session.HttpClientApi).Post_SplitBookingByPerson(new welrarixapp::WelraRix.Server.Database.BusinessObjects.ReservationBO.SplitByPerson { Fk_TourBooking = 701, Fk_TourBookPersons = new System.Collections.Generic.List<int> { 2 } });
            // Each booking ends with exactly one manifest line: its own traveller's.
            Assert.Equal("Ana Rua", Assert.Single((await Aviation.Get_Booking(701)).BookingGuide).PersonName);
            Assert.Equal("Mia Rua", Assert.Single((await Aviation.Get_Booking(newId)).BookingGuide).PersonName);
        }

        /// <summary>A traveller weighed at pre-flight check-in: her check-in queue's certificate prints her weight.</summary>
        [Fact]
        public async Task PreFlightWeight_IsPrintedOnTheCheckinQueuesCertificate()
        {
            var persons = (await Aviation.Get_Booking(701)).BookingPersons;
            // Only weights are set; no agreement is needed for the certificate.
            persons.ForEach(p => p.PersonWeight = 70);
            await Aviation.Put_TourBookPerson(new Booking { Fk_TourBooking = 701, BookingPersons = persons });
            GateUi.PrintingTo("avcertificate", folder =>
            {
                // TourBookPersonID 1 is the seeded traveller.
                var people = new[] { new CheckinListDTO.BookPerson { TourBookPersonID = 1 } }.ToList();
                // The form opens, its ready check passes at once, and its Certificate button is
                // clicked.
                UiQueue.Show(() => new welrarixapp::WelraRix.App.Forms.Operations.CreateServiceResAvailForm(people), f => true, f => GateUi.Click(f, "Certificate"));
                // Single() requires exactly one printed file in the folder.
                Assert.Contains("Weight: 70", File.ReadAllText(Directory.GetFiles(folder).Single()));
            });
        }

        [Fact]
        public void PreFlightCheckin_ANamedTravellerShowsWhenHerBookingOpens()
        {
            // Moves the booking to today at 09:00.
            Server.Store["tourBookings"].Update(b => true, b => b["ProductDateTime"] = DateTime.Today.AddHours(9));
            // Every traveller is linked to person 77, added below.
            Server.Store["bookPersons"].Update(p => true, p => p["Fk_Person"] = 77);
            Server.Store["persons"].Add(JObject.Parse("{ Fk_Person: 77, FirstName: 'Ana', LastName: 'Rua' }"));
            // What the Person cell shows when the grid last painted (its list of people comes after the rows).
            string shown = null;
            // Hooks Invalidated before the form is shown, so every repaint updates shown and the
            // final value is the last one painted.
            welrarixapp::WelraRix.App.Forms.Aviation.FlightCheckinForm Create()
            {
                var form = new welrarixapp::WelraRix.App.Forms.Aviation.FlightCheckinForm();
                GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "PersonGrid").Controls.OfType<System.Windows.Forms.DataGridView>().Single().Invalidated += (s, e) =>
                    shown = GateUi.Field<DevExpress.XtraGrid.Columns.GridColumn>(form, "colFk_Person1").ColumnEdit?.GetDisplayText(77);
                return form;
            }
            // Waits until the Person lookup has its list of people; nothing more is done on the
            // form.
            UiQueue.Show(Create, form => (GateUi.Field<DevExpress.XtraGrid.Columns.GridColumn>(form, "colFk_Person1").ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)?.DataSource != null, form => { });
            Assert.Equal("Ana Rua", shown);
        }

        /// <summary>
        /// A traveller's person picked in the travellers grid's Person list: the cell shows her name,
        /// not her key, once the list closes.
        /// </summary>
        [Fact]
        public void PreFlightCheckin_APickedPersonShowsByName()
        {
            Server.Store["tourBookings"].Update(b => true, b => b["ProductDateTime"] = DateTime.Today.AddHours(9));
            Server.Store["bookPersons"].Update(p => true, p => p["Fk_Person"] = 77);
            Server.Store["bookPersons"].Add(JObject.Parse("{ TourBookPersonID: 2, TourBookID: 701, PersonName: 'Ben Rua', Fk_Person: 78, Weight: 0, Places: 1, OptionCode: 'TAN12' }"));
            Server.Store["persons"].Add(JObject.Parse("{ Fk_Person: 77, FirstName: 'Ana', LastName: 'Rua' }"));
            Server.Store["persons"].Add(JObject.Parse("{ Fk_Person: 78, FirstName: 'Ben', LastName: 'Rua' }"));
            // picked is the name chosen below, and shown is the cell's text once the edit has
            // landed.
            string picked = null, shown = null;
            UiQueue.Show(() => new welrarixapp::WelraRix.App.Forms.Aviation.FlightCheckinForm(),
                form => (GateUi.Field<DevExpress.XtraGrid.Columns.GridColumn>(form, "colFk_Person1").ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)?.DataSource != null, form =>
            {
                // The current synchronization context is the UiQueue, whose posted work the waits
                // below run.
                var queue = (UiQueue)System.Threading.SynchronizationContext.Current;
                var view = GateUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "PersonGridView");
                var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "PersonGrid").Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                // The DataGridView column whose Tag is the Person lookup column.
                var column = grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Single(c => c.Tag == GateUi.Field<DevExpress.XtraGrid.Columns.GridColumn>(form, "colFk_Person1")).Index;
                // Picks whichever of the two names the first row does not already show, so the
                // edit always changes the value.
                picked = System.Convert.ToString(grid[column, 0].FormattedValue) == "Ana Rua" ? "Ben Rua" : "Ana Rua";
                grid.CurrentCell = grid[column, 0];
                grid.BeginEdit(true);
                System.Windows.Forms.ComboBox list = null;
                // Waits until the grid's editing ComboBox exists.
                GateUi.PumpUntil(() => queue.RunPosted() && (list = grid.Controls.OfType<System.Windows.Forms.ComboBox>().FirstOrDefault()) != null);
                // Selects the entry whose text is the picked name.
                list.SelectedIndex = list.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(picked);
                // Raises SelectionChangeCommitted through its protected method, as a user's choice
                // would.
                typeof(System.Windows.Forms.ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                // Enter commits the edit.
                typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter) });
                var traveller = view.GetRow(0);
                // Waits until the bound row's PersonName is the picked name.
                GateUi.PumpUntil(() => queue.RunPosted() && (string)traveller.GetType().GetProperty("PersonName").GetValue(traveller) == picked);
                shown = System.Convert.ToString(grid[column, 0].FormattedValue);
            });
            // The cell shows the name rather than the key 77 or 78.
            Assert.Equal(picked, shown);
        }

        /// <summary>
        /// The flight planner, wider than a 1600 x 1000 main window, opened from the menu as the main
        /// window opens it: its Add button lies inside the window's free area and the layout's own.
        /// </summary>
        [Fact]
        public void FlightPlanner_OpensWithItsAddButtonInSight()
        {
            OnPlanner((main, planner, context) =>
            {
                var add = GateUi.Field<DevExpress.XtraEditors.SimpleButton>(planner, "AddFlightButton");
                // Compares screen rectangles, so the button must lie wholly inside both areas.
                var button = add.RectangleToScreen(add.ClientRectangle);
                // The MdiClient is the main window's free area for child windows.
                var area = main.Controls.OfType<System.Windows.Forms.MdiClient>().Single();
                var layout = GateUi.Field<DevExpress.XtraLayout.LayoutControl>(planner, "layoutControl1");
                Assert.True(area.RectangleToScreen(area.ClientRectangle).Contains(button), "Add lies in the main window's free area.");
                Assert.True(layout.RectangleToScreen(layout.ClientRectangle).Contains(button), "Add lies in the layout's visible area.");
            });
        }

        /// <summary>
        /// The planner's Add flight on a day whose last flight lands after midnight: the template's
        /// take-off stays on the planner's day, so the times typed (23:40 to 23:55) make a flight
        /// of that day.
        /// </summary>
        [Fact]
        public async Task FlightPlanner_AddFlightLateInTheDayKeepsItOnThatDay()
        {
            var late = await Aviation.Get_FlightTemplate(1, Server.Day);
            late.Fk_Aircraft = 1;
            late.Fk_Staff_Pilot = 1;
            // An existing flight from 23:30 to 00:10 the next day.
            late.TakeOffDateTime = Server.Day.AddHours(23.5);
            late.LandingDateTime = Server.Day.AddDays(1).AddMinutes(10);
            await Aviation.Put_Flight(late);

            OnPlanner((main, planner, context) =>
            {
                var flights = GateUi.Field<System.Windows.Forms.BindingSource>(planner, "FlightsBS");
                // Waits for the first load before setting the day, then waits until that flight is
                // listed.
                GateUi.PumpUntil(() => context.RunPosted() && flights.DataSource != null);
                GateUi.Field<welrarixapp::WelraRix.App.UiControls.DateEx>(planner, "WorkingDate").EditValue = Server.Day;
                GateUi.PumpUntil(() => context.RunPosted() && flights.Count == 1);
                // Registered before the click that opens the popup.
                GateUi.WhenShown<welrarixapp::WelraRix.App.Forms.Aviation.popSetupFlight>(pop =>
                {
                    // Waits until the popup is bound to a Flight.
                    GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<System.Windows.Forms.BindingSource>(pop, "FlightBS").DataSource is Flight);
                    foreach (string list in new[] { "AircraftList", "PilotList" })
                    {
                        var box = GateUi.Field<welrarixapp::WelraRix.App.UiControls.DropListEx>(pop, list);
                        // Aircraft 1 and pilot 1; WriteValue pushes each value into the bound
                        // Flight.
                        box.EditValue = 1;
                        box.DataBindings[0].WriteValue();
                    }
                    GateUi.Field<DevExpress.XtraEditors.TextEdit>(pop, "TimeTakeoffText").Text = "23:40";
                    GateUi.Field<DevExpress.XtraEditors.TextEdit>(pop, "TimeLandingText").Text = "23:55";
                    // Both times are typed on the planner's day.
                    GateUi.Field<DevExpress.XtraEditors.SimpleButton>(pop, "btnSave").PerformClick();
                });
                GateUi.Field<DevExpress.XtraEditors.SimpleButton>(planner, "AddFlightButton").PerformClick();
                // Waits until the store holds the two flights.
                GateUi.PumpUntil(() => context.RunPosted() && Server.Store["aviationFlights"].All().Count() == 2);
            });

            // The new flight is number 2 and both of its times fall on Server.Day.
            var added = Assert.Single(await Aviation.Get_Flights(1, Server.Day), f => f.FlightNum == 2);
            Assert.Equal(Server.Day.AddHours(23).AddMinutes(40), added.TakeOffDateTime);
            Assert.Equal(Server.Day.AddHours(23).AddMinutes(55), added.LandingDateTime);
        }

        /// <summary>
        /// The planner moved from the day of a flight to a day with none shows no seat plan: the
        /// flight of the day before is no longer on the screen to be acted on.
        /// </summary>
        [Fact]
        public async Task FlightPlanner_ADayWithNoFlightsShowsNoSeatPlan()
        {
            var flight = await Aviation.Get_FlightTemplate(1, Server.Day);
            flight.Fk_Aircraft = 1;
            flight.Fk_Staff_Pilot = 1;
            // One flight on Server.Day, so that day shows a seat plan.
            await Aviation.Put_Flight(flight);

            OnPlanner((main, planner, context) =>
            {
                var flights = GateUi.Field<System.Windows.Forms.BindingSource>(planner, "FlightsBS");
                var seats = GateUi.Field<System.Windows.Forms.BindingSource>(planner, "FlightConfigBS");
                var day = GateUi.Field<welrarixapp::WelraRix.App.UiControls.DateEx>(planner, "WorkingDate");
                GateUi.PumpUntil(() => context.RunPosted() && flights.DataSource != null);
                day.EditValue = Server.Day;
                GateUi.PumpUntil(() => context.RunPosted() && seats.Count > 0);
                // Keeps the list shown for that day, so the wait below can see it replaced.
                var shown = flights.DataSource;
                day.EditValue = Server.Day.AddDays(1);
                GateUi.PumpUntil(() => context.RunPosted() && flights.DataSource != shown);
                // No seat rows remain for the day with no flights.
                Assert.Equal(0, seats.Count);
            });
        }

        /// <summary>
        /// Remove on a staff member's seat in the planner frees that seat alone: another staff
        /// member's seat, of no passenger group either, keeps her.
        /// </summary>
        [Fact]
        public async Task FlightPlanner_RemoveOnAStaffSeatFreesThatSeatAlone()
        {
            var flight = await Aviation.Get_FlightTemplate(1, Server.Day);
            flight.Fk_Aircraft = 1;
            flight.Fk_Staff_Pilot = 1;
            flight = await Aviation.Put_Flight(flight);
            var seats = (await Aviation.Get_FlightConfigs(flight.Fk_Flight)).Where(p => p.LateralPos == "L").OrderBy(p => p.RowNum).ToList();
            // Staff 2 in left row 1 and staff 3 in left row 2, neither tied to a passenger group.
            await Aviation.Put_FlightConfig_Staff(flight.Fk_Flight, seats[0].Fk_FlightConfig, 2);
            await Aviation.Put_FlightConfig_Staff(flight.Fk_Flight, seats[1].Fk_FlightConfig, 3);

            OnPlanner((main, planner, context) =>
            {
                var rows = GateUi.Field<System.Windows.Forms.BindingSource>(planner, "FlightConfigBS");
                GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<System.Windows.Forms.BindingSource>(planner, "FlightsBS").DataSource != null);
                GateUi.Field<welrarixapp::WelraRix.App.UiControls.DateEx>(planner, "WorkingDate").EditValue = Server.Day;
                GateUi.PumpUntil(() => context.RunPosted() && rows.Count > 0);
                // Tom's seat focused in its Remove column, then its button pressed.
                var view = GateUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(planner, "FlightConfigGridView");
                // Focuses the row whose left seat is staff 3's.
                view.FocusedRowHandle = Enumerable.Range(0, rows.Count).Single(i => ((welrarixapp::WelraRix.App.Forms.Aviation.FlightConfigRow)rows[i]).LH_FlightConfig?.Fk_FlightConfig == seats[1].Fk_FlightConfig);
                view.FocusedColumn = GateUi.Field<DevExpress.XtraGrid.Columns.GridColumn>(planner, "colL_Remove");
                // Calls the private Remove handler with no sender or arguments, after focusing the
                // row and the column it acts on.
                planner.GetType().GetMethod("FlightConfigGridViewRemoveButton_ButtonClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(planner, new object[] { null, null });
                // Waits until no stored seat holds staff 3.
                GateUi.PumpUntil(() => context.RunPosted() && Server.Store["aviationFlightConfigs"].All().All(c => (int)c["Fk_Staff"] != 3));
            });

            var left = (await Aviation.Get_FlightConfigs(flight.Fk_Flight)).Where(p => p.LateralPos == "L").OrderBy(p => p.RowNum);
            // Row 1 still shows staff 2's public name and row 2 is empty.
            Assert.Equal(new[] { "Tia", null }, left.Take(2).Select(p => p.PersonName).ToArray());
        }

        /// <summary>
        /// Runs steps on the flight planner, opened from the menu of a 1600 x 1000 main window as the
        /// main window opens it, then closes the main window.
        /// </summary>
        private static void OnPlanner(Action<welrarixapp::WelraRix.App.Forms.Shell.MainForm, System.Windows.Forms.Form, UiQueue> steps)
        {
            // Everything below runs inside UiQueue, and each wait runs its posted work.
            UiQueue.Run(context =>
            {
                var main = new welrarixapp::WelraRix.App.Forms.Shell.MainForm();
                // The main window's forms are created before it is shown.
                App.CreateForms(main);
                main.Show();
                main.Bounds = new System.Drawing.Rectangle(0, 0, 1600, 1000);
                var menu = GateUi.Field<System.Collections.IDictionary>(main, "_dynamicMenuItems");
                // Waits until the dynamic menu has loaded, because ShowForm opens the planner by
                // its menu key.
                GateUi.PumpUntil(() => context.RunPosted() && menu.Count > 0);
                var planner = main.ShowForm("welrarix.FlightPlanner");
                GateUi.PumpUntil(() => context.RunPosted() && planner.Visible);
                steps(main, planner, context);
                // Closes the main window, then runs the queue's remaining posted work.
                main.DoClose(true);
                GateUi.PumpUntil(() => context.RunPosted());
            });
        }

        /// <summary>
        /// Product delivery's result columns each show their word's radio; a click on a person's DNJ
        /// radio gives them that result.
        /// </summary>
        [Fact]
        public async Task ProductDelivery_AClickOnAResultsRadioGivesThePersonThatResult()
        {
            AddCheckedInTandem();
            var flight = await PlanFlightWithTandem();
            await Aviation.Post_SetFlightStatus(flight.Fk_Flight, (int)welrarixapp::WelraRix.Server.Database.Flight.eFlightStatus.InProgress);

            UiQueue.Run(context =>
            {
                using (var form = new welrarixapp::WelraRix.App.Forms.Aviation.ProductDeliveryStatusForm())
                {
                    // Sets the private flight key before Show so the form loads that flight's
                    // people.
                    typeof(welrarixapp::WelraRix.App.Forms.Aviation.ProductDeliveryStatusForm).GetField("_Fk_Flight", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, flight.Fk_Flight);
                    form.Show();
                    var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "PeopleGrid").Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                    GateUi.PumpUntil(() => context.RunPosted() && grid.RowCount > 0);
                    // Grid columns map to grid fields through their Tag.
                    int name = grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "PersonName").Index;
                    int row = Enumerable.Range(0, grid.RowCount).Single(r => (string)grid[name, r].Value == "Ana Rua");
                    int column = grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Single(c => c.Name == "col_DeliveryStatus_DNJ").Index;
                    var cell = grid.GetCellDisplayRectangle(column, row, false);
                    // Aims at the centre of the DNJ cell, both relative to the cell and in grid
                    // coordinates.
                    var click = new System.Windows.Forms.DataGridViewCellMouseEventArgs(column, row, cell.Width / 2, cell.Height / 2, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
                    // Raises the click through the grid's protected method, as a mouse click
                    // would.
                    typeof(System.Windows.Forms.DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grid, new object[] { click });
                    // Waits until the store records the DNJ result.
                    GateUi.PumpUntil(() => context.RunPosted() && Server.Store["aviationBookGuides"].All().Any(p => (string)p["DeliveryResult"] == "DNJ"));
                }
            });

            Assert.Equal("DNJ", (await Aviation.Get_PeopleFlight(flight.Fk_Flight)).Single(p => p.PersonName == "Ana Rua").DeliveryResult);
        }

        [Fact]
        public void OptionAnalysis_ShowsTheBookedOptionPickedFromItsFieldList()
        {
            // Moves the booking to today.
            Server.Store["tourBookings"].Update(b => true, b => b["ProductDateTime"] = DateTime.Today.AddHours(9));
            GateUi.EnsureDisplay();
            // The form comes from the debtors tests' MakeForm helper.
            using (var form = Debtors.DebtorsServer.MakeForm(() => new welrarixapp::WelraRix.App.Forms.Analysis.DrateLorOptionAnalysis(new welrarixapp::WelraRix.VbForms.Controller(), null)))
            {
                // Loads the pivot data through the Refresh handler.
                form.GetType().GetMethod("btnRefresh_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                var view = GateUi.Field<DevExpress.XtraPivotGrid.PivotGridControl>(form, "grid").Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                view.ContextMenuStrip.Show(view, System.Drawing.Point.Empty);
                // Picks the Option name field from the grid's context menu.
                view.ContextMenuStrip.Items.Cast<System.Windows.Forms.ToolStripItem>().Single(p => p.Text == "Option name").PerformClick();
                // The first row's second cell shows the booked option TAN12.
                Assert.Equal("TAN12", view.Rows[0].Cells[1].Value);
            }
        }
    }
}
