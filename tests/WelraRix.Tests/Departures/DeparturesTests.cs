/*
 * Exercises the departures screen's booking controller and forms against the seeded departures
 * server. The areas covered are availability by day and filter, operator and product lists, the
 * date and days arrows, booking search, charters, check-in and its undo, the check-in summary,
 * blank-name bookings, unknown keys, queues with boarding passes, and a till sale's ticket.
 * Controller calls go straight to the server, while the form tests run a form through UiQueue and
 * reach its private fields with GateUi.Field. The constructor builds a fresh server for every
 * test, so changes made by one test never reach another.
 */
extern alias welrarixapp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using welrarixapp::WelraRix.App.Communication.UrlTemplates;
using welrarixapp::WelraRix.App.Data.Booking;
using welrarixapp::WelraRix.App.Data.POS;
using welrarixapp::WelraRix.App.Helpers;
using welrarixapp::WelraRix.App.Printing;
using welrarixapp::WelraRix.App.UiControls;
using WelraRix.Tests.GateController;
using WelraRix.DTO.Application;
using welrarixapp::WelraRix.Server.Database;
using Xunit;
using App = welrarixapp::WelraRix.App.App;

namespace WelraRix.Tests.Departures
{
    /// <summary>
    /// The departures screen's jobs through its controller, as DeparturesForm calls it, against the
    /// server stand-in.
    /// </summary>
    [Collection("ClientSession")]
    public class DeparturesTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from Seed's rows and
        /// Dispose releases that server.
        /// </summary>
        private readonly DeparturesServer Server = new DeparturesServer();
        private readonly BookingController Controller = new BookingController();

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public void DayView_ShowsEachDepartureWithThePlacesLeftOnItsRun()
        {
            // No product or other filter is given. The last flag set to true leaves charters out,
            // as CharterDeparture_IsCreatedAndOffered shows.
            var departures = Controller.GetAvailability(Server.Day, 1, null, null, null, true);

            Assert.Equal(new[] { "JET-0900", "JETL-0900", "RAFT-1300" }, departures.Select(p => p.DepartureCode).OrderBy(p => p).ToArray());
            var jet = departures.Single(p => p.DepartureCode == "JET-0900");
            // 3 + 2 active places on the run of 10; the cancelled booking does not count.
            Assert.Equal(10, jet.TotalPlaces);
            // Booking 502 is on JETL-0900 yet counts here, because both departures share run 1.
            // The result is 10 − 5 = 5 available.
            Assert.Equal(5, jet.TakenPlaces);
            Assert.Equal(5, jet.AvailPlaces);
            Assert.True(jet.Confirmed);
            Assert.Equal(Server.Day.Date, jet.ProdDate);

            // Filtering by product code RAFT1 leaves only the rafting departure.
            var filtered = Controller.GetAvailability(Server.Day, 1, "RAFT1", null, null, true);
            Assert.Equal("RAFT-1300", Assert.Single(filtered).DepartureCode);
            // Nothing is seeded for the day after Server.Day, so the result is empty.
            Assert.Empty(Controller.GetAvailability(Server.Day.AddDays(1), 1, null, null, null, true));
        }

        [Fact]
        public void Screen_OffersTheOperatorsAndTheirProducts()
        {
            string[] operators = null, products = null, operatorsProducts = null;
            UiQueue.Show(() => new welrarixapp::WelraRix.App.Forms.Booking.DeparturesForm(), f => true, f =>
            {
                // Activated, as the window manager raises it when the screen is first focused.
                f.GetType().GetMethod("AvailabilityForm_Activated", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
                // Reads the shown text of each list item: the value of a key-value pair, or a
                // Contact's ContactName. Any other item type makes the cast throw.
                Func<string, string[]> offered = name => ((IEnumerable)GateUi.Field<DropListEx>(f, name).Properties.DataSource).Cast<object>()
                    .Select(p => p is KeyValuePair<string, string> kv ? kv.Value : ((welrarixapp::WelraRix.Server.Database.Contact)p).ContactName).ToArray();
                operators = offered("dlbOperators");
                products = offered("dlbAvailProduct");
                // Choosing operator code "OPS" narrows the product list, which is then read again.
                GateUi.Field<DropListEx>(f, "dlbOperators").EditValue = "OPS";
                operatorsProducts = offered("dlbAvailProduct");
            });

            // The seed's company, Day operations, is the operator of the boat trip and the kayak hire.
            Assert.Equal(new[] { "Day operations" }, operators);
            Assert.Contains("Boat trip", products);
            Assert.Contains("Kayaks", operatorsProducts);
            Assert.Contains("Kayak hire 2 hours", operatorsProducts);
        }

        /// <summary> Opens the screen, clicks the arrow buttons of its date or days boxes, and reads the day, the days and the departures shown. </summary>
        private static Tuple<DateTime, decimal, string[]> AfterArrows(params Tuple<string, DevExpress.XtraEditors.Controls.ButtonPredefines>[] clicks)
        {
            Tuple<DateTime, decimal, string[]> result = null;
            // The form is built, shown and disposed inside the run, so the results are copied into
            // the captured tuple before the form goes away.
            UiQueue.Run(context =>
            {
                using (var f = new welrarixapp::WelraRix.App.Forms.Booking.DeparturesForm())
                {
                    f.Show();
                    foreach (var click in clicks)
                    {
                        var box = GateUi.Field<DevExpress.XtraEditors.ButtonEdit>(f, click.Item1);
                        // Single picks the box's one button of the requested kind, and throws if
                        // there is none or more than one.
                        box.PerformClick(box.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Single(p => p.Kind == click.Item2));
                    }
                    // A null data source reads as an empty list, so a grid that has not loaded
                    // gives an empty array rather than an exception.
                    Func<string[]> shown = () => ((IEnumerable)GateUi.Field<DevExpress.XtraGrid.GridControl>(f, "gridAvail").DataSource ?? new object[0]).Cast<DepartureObj>().Select(p => p.DepartureCode).OrderBy(p => p).ToArray();
                    try
                    {
                        // Waits up to 5000 ms until RunPosted returns true and the grid shows
                        // departures. A timeout is swallowed, so the state at that moment is still
                        // read and checked by the caller.
                        GateUi.PumpUntil(() => context.RunPosted() && shown().Length > 0, 5000);
                    }
                    catch (TimeoutException)
                    {
                    }
                    result = Tuple.Create(GateUi.Field<DateEx>(f, "dateAvail").DateStart, GateUi.Field<TextEx>(f, "txtAvailDays").Value, shown());
                }
            });
            return result;
        }

        [Fact]
        public void DateAndDaysArrows_ShowTheNextDaysDepartures()
        {
            var up = DevExpress.XtraEditors.Controls.ButtonPredefines.Up;
            // Up on the date box moves the day from today to tomorrow, which is Server.Day.
            var nextDay = AfterArrows(Tuple.Create("dateAvail", up));
            Assert.Equal(Server.Day, nextDay.Item1);
            Assert.Equal(new[] { "JET-0900", "JETL-0900", "RAFT-1300" }, nextDay.Item3);

            // From today, two days take in tomorrow's departures.
            var twoDays = AfterArrows(Tuple.Create("txtAvailDays", up));
            Assert.Equal(DateTime.Today, twoDays.Item1);
            Assert.Equal(2m, twoDays.Item2);
            Assert.Equal(new[] { "JET-0900", "JETL-0900", "RAFT-1300" }, twoDays.Item3);
        }

        [Fact]
        public void SearchBookings_ByAgentAndProduct()
        {
            // Four bookings on the day across both runs, including cancelled 503.
            var all = Controller.BookingSearch(Server.Day, 1, null, null, 0);
            Assert.Equal(4, all.Count);

            // Filtering by account AGENTA leaves only booking 501.
            var agent = Controller.BookingSearch(Server.Day, 1, "AGENTA", null, 0);
            var booking = Assert.Single(agent);
            Assert.Equal(501, booking.Pk_TourBooking);
            Assert.Equal("Ana Rua", booking.BookingName);
            Assert.Equal(TourBooking.eStatus.Active, booking.Status);
            Assert.Equal(300m, booking.BalanceInc);

            // Product codes are passed as one comma-separated string: JETLUNCH matches 502 and
            // RAFT1 matches 504.
            var products = Controller.BookingSearch(Server.Day, 1, null, "JETLUNCH,RAFT1", 0);
            Assert.Equal(new[] { 502, 504 }, products.Select(p => p.Pk_TourBooking).OrderBy(p => p).ToArray());
            // Nothing is booked the day before Server.Day.
            Assert.Empty(Controller.BookingSearch(Server.Day.AddDays(-1), 1, null, null, 0));
        }

        [Fact]
        public void CharterDeparture_IsCreatedAndOffered()
        {
            var when = Server.Day.AddHours(15);
            // Service 7 is the jet run's service. The charter has 4 places at 15:00, and the call
            // returns the new departure's code.
            string code = Controller.CreateCharterService(7, when, 4, "Private group", "JET1", false);

            Assert.False(string.IsNullOrEmpty(code));
            // The last flag is false so that charters are included.
            var departure = Controller.GetAvailability(Server.Day, 1, "JET1", null, null, false).Single(p => p.DepartureCode == code);
            Assert.Equal(when, departure.ProductDateTime);
            // A new charter has no bookings, so all 4 places are available.
            Assert.Equal(4, departure.AvailPlaces);
            // Hidden where charters are not shown.
            Assert.DoesNotContain(Controller.GetAvailability(Server.Day, 1, "JET1", null, null, true), p => p.DepartureCode == code);
        }

        [Fact]
        public void CheckIn_APassengerOfTheDaysService()
        {
            var services = Controller.GetServiceAvailList(Server.Day, false, true, 0);
            Assert.Equal(2, services.Count);
            // The first key is run 1; the jet run must come first.
            int jetRun = services.First().Key;
            Assert.Equal(1, jetRun);

            var list = Controller.GetCheckinList(jetRun, false);
            // The check-in list of run 1 holds the bookings of both departures on it, cancelled
            // 503 among them.
            Assert.Equal(new[] { 501, 502, 503 }, list.Select(p => p.Pk_TourBooking).OrderBy(p => p).ToArray());

            var data = Controller.GetBookingCheckin(502);
            Assert.Equal("Ben", data.FirstName);
            data.Phone = "021 555 0102";
            data.BookStatusE = (int)TourBooking.eStatus.CheckedIn;
            // Sends the whole loaded record, so the new phone and status are saved together.
            Controller.UpdateBooking(data);

            var after = Controller.GetCheckinList(jetRun, false).Single(p => p.Pk_TourBooking == 502);
            Assert.Equal(TourBooking.eStatus.CheckedIn, after.Status);
            Assert.Equal("021 555 0102", after.Phone);

            // Undoing the check-in (the menu's "Make Active") sends only the key and the status.
            Controller.UpdateBooking(new BookingCheckinDTO.CheckinClass { Pk_TourBooking = 502, BookStatusE = (int)TourBooking.eStatus.Active });
            after = Controller.GetCheckinList(jetRun, false).Single(p => p.Pk_TourBooking == 502);
            Assert.Equal(TourBooking.eStatus.Active, after.Status);
            // The phone saved earlier survives, so the key-and-status update leaves the fields it
            // does not carry unchanged.
            Assert.Equal("021 555 0102", after.Phone);
        }

        [Fact]
        public void CheckInTab_CountsTheActivePlacesLeftToCheckIn_NotACancelledBookings()
        {
            string before = null, after = null;
            UiQueue.Show(() => new welrarixapp::WelraRix.App.Forms.Booking.DeparturesForm(), f => true, f =>
            {
                var refresh = f.GetType().GetMethod("RefreshCheckin", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // The form is refreshed three times: once after the day is set, again after run 1
                // is chosen, and again after the check-in.
                GateUi.Field<DateEx>(f, "dateAvail").DateTime = Server.Day;
                refresh.Invoke(f, new object[] { false });
                GateUi.Field<DropListEx>(f, "dlbCheckinService").EditValue = 1;
                refresh.Invoke(f, new object[] { false });
                before = GateUi.Field<DevExpress.XtraEditors.LabelControl>(f, "lblCheckinSummary").Text;
                // Checking in booking 502 (2 places) changes the remaining count from 5 to 5 − 2 =
                // 3, out of the same total.
                Controller.UpdateBooking(new BookingCheckinDTO.CheckinClass { Pk_TourBooking = 502, BookStatusE = (int)TourBooking.eStatus.CheckedIn });
                refresh.Invoke(f, new object[] { false });
                after = GateUi.Field<DevExpress.XtraEditors.LabelControl>(f, "lblCheckinSummary").Text;
            });

            // The jet run: 501 (3) and 502 (2) active, 503 (4) cancelled.
            Assert.Equal("5 remaining of 5", before);
            Assert.Equal("3 remaining of 5", after);
        }

        [Fact]
        public void CheckIn_OfABookingSavedWithABlankName_ListsItUnderTheNameCheckedIn()
        {
            // The Itinerary saves a booking with no customer under the blank name its hidden name box holds.
            Server.Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: 505, DepartureCode: 'JET-0900', ProdCode: 'JET1', ProductName: 'Jet boat 09:00', ProductDateTime: '{Server.Day:yyyy-MM-dd}T09:00:00', SaleTypeE: 40, BookStatusE: 10, BookingName: '', Places: 2 }}"));
            // Until then the check-in footer's summary has no name to lead it.
            Assert.Equal("2 place(s) on Jet boat 09:00", Controller.GetCheckinList(1, false).Single(p => p.Pk_TourBooking == 505).BookingSummary);
            // The check-in data now carries a first and last name, which become the booking's name
            // and lead its summary.
            var data = Controller.GetBookingCheckin(505);
            data.FirstName = "Ann";
            data.LastName = "Smith";
            data.BookStatusE = (int)TourBooking.eStatus.CheckedIn;
            Controller.UpdateBooking(data);

            var after = Controller.GetCheckinList(1, false).Single(p => p.Pk_TourBooking == 505);
            Assert.Equal("Ann Smith", after.BookingName);
            Assert.Equal("Ann Smith, 2 place(s) on Jet boat 09:00", after.BookingSummary);
        }

        [Fact]
        public void CheckIn_OfAnUnknownBookingIsRefused()
        {
            // ThrowsAny accepts any exception type, but its message must name the key that was
            // asked for.
            var ex = Assert.ThrowsAny<Exception>(() => Controller.GetBookingCheckin(999));
            Assert.Contains("999", ex.Message);
        }

        [Fact]
        public void CheckinQueue_PeopleAreQueuedAndTheirBoardingPassesPrint()
        {
            // CheckinManagerForm2's "create service" → CreateServiceResAvailForm saves a queue of
            // the ticked people.
            var dto = (CheckinServiceResourceDTO)App.Communication.PopulateAppDTO(new CheckinServiceResourceDTO());
            dto.BookPersonList = new[] { 9001, 9002 }.Select(p => new CheckinServiceResourceDTO.BookPerson { TourBookPersonID = p }).ToList();
            dto.StartDateTime = Server.Day.AddHours(9);
            // The response carries the new queue's key and its count of activities, one per
            // person.
            dto = (CheckinServiceResourceDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_SetCheckinServiceResAvail, true, true).ResponseDTO;
            Assert.True(dto.ServiceResAvailID > 0);
            Assert.Equal(2, dto.ActivityCount);

            var listDto = (CheckinListDTO)App.Communication.PopulateAppDTO(new CheckinListDTO());
            listDto.WorkingDate = Server.Day;
            listDto = (CheckinListDTO)App.Communication.DoAppRequest(listDto, AppRoutes.Application_GetCheckinList, true, true).ResponseDTO;
            // Every booked person on the day now carries the new queue's key.
            Assert.All(listDto.BookPersonList, p => Assert.Equal(dto.ServiceResAvailID, p.ServiceResAvailID));
            Assert.Equal(2, listDto.ServiceResourceAvailList.Single().ActivityCount);

            // The boarding passes for the queue come back as HTML from the reports route.
            string passes = App.Communication.DoReportRequest(new ReportsUrl_BoardingPassByService(dto.ServiceResAvailID));
            Assert.Contains("Ana Rua", passes);
            Assert.Contains("Mia Rua", passes);
            // Printed as App.Session prints it: a pass a page, a line each.
            var pages = new HtmlToThermalReport(passes).ToString().Split(new[] { new HtmlToThermalReport().ThermalCut() }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, pages.Length);
            Assert.Contains("Ana Rua" + Environment.NewLine + "Booking 501", pages[0]);
        }

        [Fact]
        public void EntryTicket_OfABookingPaidAtTheTill_SaysNoAdmitsCountWhenSingle()
        {
            // A sale built locally with 2 of PLU 300. Its line key 42 is set by hand so that the
            // ticket's code can be checked.
            var sale = new PosTransactionObj(PosTransaction.eTransactionType.Sale);
            sale.AddItem(DeparturesServer.Rows<RetailItem>().Single(p => p.PLUcode == 300), 2);
            sale.Items[0].Pk_PosTransItem = 42;
            GateUi.PrintingTo("tickets", folder =>
            {
                // PosForm's PrintVouchers: a single ticket where group tickets are not asked for.
                new VoucherPrintingHelper().PrintTickets(sale, false);
                string printed = File.ReadAllText(Directory.GetFiles(folder).Single());
                Assert.Contains("Boat trip", printed);
                // With group tickets off, the ticket shows no Admits count even though the line is
                // for 2.
                Assert.DoesNotContain("Admits", printed);
                // The code the gate reads (GateRoutes' CheckGateScan takes "pti=<sale line>").
                Assert.Contains("TICKET pti=42", printed);
            });
        }
    }
}
