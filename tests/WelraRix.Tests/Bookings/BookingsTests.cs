/*
 * Drives booking-level operations through the client's API classes and app requests against a
 * freshly seeded BookingsServer, then checks the answers and the server's store. The tests split
 * the family booking by person, apply or refuse a promotion, and reverse, clear or re-post the
 * agent booking's account postings. They check that itinerary lines, balances and postings move
 * together. Wait makes each async call blocking, and Postings and Balance read the store behind
 * the API so no further request is needed. PostToAccount repeats the two requests the post screen
 * sends.
 */
extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using WelraRix.DTO.Application;
using WelraRix.DTO.System;
using Xunit;
using WelraRix.Tests.Departures;
using WelraRix.Tests.GateController;
using static WelraRix.Tests.Bookings.BookingsServer;
using App = welrarixapp::WelraRix.App.App;
using InvoicingBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.InvoicingBO;
using Promotion = welrarixapp::WelraRix.Server.Database.BusinessObjects.PromotionBO.Promotion;
using ReservationBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.ReservationBO;

namespace WelraRix.Tests.Bookings
{
    /// <summary>
    /// What the booking screens' menus do to a whole booking: split it by person, apply a
    /// promotion, reverse or clear its account postings, through the client's API classes.
    /// </summary>
    [Collection("ClientSession")]
    public class BookingsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts from the seed, and Dispose
        /// ends that server.
        /// </summary>
        private readonly BookingsServer Server = new BookingsServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>
        /// GetAwaiter().GetResult() rethrows the task's own exception rather than an
        /// AggregateException, which lets Assert.Throws&lt;NxApiException&gt; match it.
        /// </summary>
        private static T Wait<T>(System.Threading.Tasks.Task<T> task)
        {
            return task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Reads the stored postings directly, so reversals and clears are counted as the server
        /// holds them.
        /// </summary>
        private List<JObject> Postings(int fk_TourBooking)
        {
            return Server.Store["tourBookAccounts"].Where(p => (int)p["Fk_TourBooking"] == fk_TourBooking);
        }

        /// <summary>
        /// Gives the booking's balance as stored, not as the API reports it.
        /// </summary>
        private decimal Balance(int fk_TourBooking)
        {
            return (decimal)Server.Store["tourBookings"].Find("Pk_TourBooking", fk_TourBooking)["BalanceInc"];
        }

        [Fact]
        public void SplittingOffADultAndAChild_MovesTheirPlacesUnitsAndValue_ToANewBookingOnTheItinerary()
        {
            // Moves Tama (an adult) and Mere (a child) off the booking and leaves Aroha; the call
            // returns the new booking's key.
            int newId = Wait(new ReservationAPI(App_Session.HttpClientApi).Post_SplitBookingByPerson(new ReservationBO.SplitByPerson { Fk_TourBooking = FamilyBooking, Fk_TourBookPersons = new List<int> { 902, 903 } }));

            var bookings = new BookingAPI(App_Session.HttpClientApi);
            var left = Wait(bookings.Get_Booking(FamilyBooking));
            var split = Wait(bookings.Get_Booking(newId));
            // The units follow the people: the original keeps one adult and no child, and the new
            // booking gets one of each.
            Assert.Equal(new[] { "ADULT 1", "CHILD 0" }, left.Items.Select(p => $"{p.Code} {p.Units}"));
            Assert.Equal(new[] { "ADULT 1", "CHILD 1" }, split.Items.Select(p => $"{p.Code} {p.Units}"));
            Assert.Equal("Ngata, Tama", split.BookName);
            var people = Wait(new AviationAPI(App_Session.HttpClientApi).Get_Booking(newId)).BookingPersons;
            Assert.Equal(new[] { 902, 903 }, people.Select(p => p.Fk_TourBookPerson).OrderBy(p => p));

            // The lines are ordered by booking key, so the original booking's line comes before
            // the new booking's.
            var lines = Wait(new ItineraryAPI(App_Session.HttpClientApi).Get(FamilyItinerary)).Items.OrderBy(p => p.Fk_TourBooking).ToList();
            Assert.Equal(new int?[] { FamilyBooking, newId }, lines.Select(p => p.Fk_TourBooking));
            Assert.Equal(new[] { 1, 2 }, lines.Select(p => p.Pax));
            // The value splits as 99 for the remaining adult and 99 + 59 = 158 for the moved pair,
            // still 257 in all.
            Assert.Equal(new decimal?[] { 99m, 158m }, lines.Select(p => p.ValueInc));
            Assert.Equal(new decimal?[] { 99m, 158m }, lines.Select(p => p.BalanceInc));
        }

        [Fact]
        public void SplittingOffEveryone_IsRefused_AndTheBookingKeepsItsPeople()
        {
            var api = new ReservationAPI(App_Session.HttpClientApi);
            // Moving all three persons would leave the booking with nobody, and the server refuses
            // with a message containing "must stay".
            var ex = Assert.Throws<NxApiException>(() => Wait(api.Post_SplitBookingByPerson(new ReservationBO.SplitByPerson { Fk_TourBooking = FamilyBooking, Fk_TourBookPersons = new List<int> { 901, 902, 903 } })));
            Assert.Contains("must stay", ex.Message);
            // Nothing moved and no booking was made: the booking still has three persons and the
            // store still has the two seeded bookings.
            Assert.Equal(3, Server.Store["bookPersons"].Where(p => (int)p["TourBookID"] == FamilyBooking).Count);
            Assert.Equal(2, Server.Store["tourBookings"].All().Count);
        }

        [Fact]
        public void APromotionFromTheList_TakesItsShareOffTheBooking_AsItsPromoLine()
        {
            var api = new PromotionAPI(App_Session.HttpClientApi);
            // Picks the promotion by code from the list, not by its seeded key.
            var early = Wait(api.Get_List()).Single(p => p.Code == "EARLY");
            Wait(api.Put_ApplyTobooking(FamilyBooking, early.Fk_Promotion));

            var booking = Wait(new BookingAPI(App_Session.HttpClientApi).Get_Booking(FamilyBooking));
            // 10% of 257 is 25.70, added as a negative PROMO line. The lines then total 257 −
            // 25.70 = 231.30, and the itinerary line takes that value.
            Assert.Equal(-25.70m, booking.Items.Single(p => p.Code == "PROMO").LineTotal);
            Assert.Equal(231.30m, booking.Items.Sum(p => p.LineTotal));
            Assert.Equal(231.30m, Wait(new ItineraryAPI(App_Session.HttpClientApi).Get(FamilyItinerary)).Items.Single().ValueInc);
        }

        [Fact]
        public void ApplyPromotion_OffersTheShippedPromotions()
        {
            UiQueue.Show(() =>
            {
                var form = new welrarixapp::WelraRix.App.Forms.Scheduler.PromotionsForm();
                form.LoadPromosForBooking(FamilyBooking, false);
                return form;
            }, f => true, f =>
            {
                var offered = (IEnumerable<Promotion>)GateUi.Field<DevExpress.XtraEditors.ListBoxControl>(f, "lstPromotions").DataSource;
                Assert.Contains(offered, p => p.Name == "Early booking");
                Assert.Contains(offered, p => p.Name == "Family day out");
            });
        }

        [Fact]
        public void APromotionForMorePlacesThanBooked_IsRefused_AndTheBookingKeepsItsPrice()
        {
            var api = new PromotionAPI(App_Session.HttpClientApi);
            // Promotion 2 is FAM4, which needs four places, and the booking has three.
            var ex = Assert.Throws<NxApiException>(() => Wait(api.Put_ApplyTobooking(FamilyBooking, 2)));
            Assert.Contains("at least 4 places", ex.Message);
            Assert.DoesNotContain(Wait(new BookingAPI(App_Session.HttpClientApi).Get_Booking(FamilyBooking)).Items, p => p.Code == "PROMO");
            // The stored balance is still the seeded 257.
            Assert.Equal(257m, Balance(FamilyBooking));
        }

        [Fact]
        public void ReversingAnAgentsPostings_UndoesWhatItsAccountOwes_AndKeepsThePostings()
        {
            var invoicing = new InvoicingAPI(App_Session.HttpClientApi);
            // The account owes 500 less the 75 commission, so the agent booking's debtor items
            // come to 425.
            Assert.Equal(425m, Wait(invoicing.Get_DebtorItems2(DateTime.Today.AddDays(1), "")).Where(p => p.Fk_Tourbooking == AgentBooking).Sum(p => p.Amount));

            // The reversal goes through the app request route, not an API class, with the booking
            // key as the DTO's ID.
            var reply = App.Communication.DoAppRequest(new AppBaseDTO { ID = AgentBooking }, AppRoutes.Application_ReverseBookAccPosting, true, true).ResponseDTO;

            Assert.False(reply.HasErrors);
            Assert.DoesNotContain(Wait(invoicing.Get_DebtorItems2(DateTime.Today.AddDays(1), "")), p => p.Fk_Tourbooking == AgentBooking);
            // The reversal keeps the three postings and adds to them, five in all. The DetailTypeE
            // 20 lines net to zero, and the customer owes the 500 again.
            Assert.Equal(5, Postings(AgentBooking).Count);
            Assert.Equal(0m, Postings(AgentBooking).Where(p => (int)p["DetailTypeE"] == 20).Sum(p => (decimal)p["Amount"]));
            Assert.Equal(500m, Balance(AgentBooking));
        }

        [Fact]
        public void ClearingAnAgentsPostings_RemovesThem_AndTheCustomerOwesTheBookingAgain()
        {
            // The clear is made as user ADM, and the reply counts the postings it removed.
            string reply = Wait(new BookingAPI(App_Session.HttpClientApi).Put_ResetInvoicePostings(AgentBooking, "ADM"));

            Assert.Contains("3 posting(s)", reply);
            Assert.Empty(Postings(AgentBooking));
            // With the postings gone, the customer owes the whole 500 again.
            Assert.Equal(500m, Balance(AgentBooking));
        }

        [Fact]
        public void ClearingThePostingsOfAnInvoicedBooking_IsRefused_TillReversedAndPostedAgain_ThenOnlyTheNewOnesGo()
        {
            // Invoices the agent booking alone, with no till transactions, dated today and due in
            // 20 days.
            var batch = new InvoicingBO.InvoiceBatch { InvoiceDate = DateTime.Today, DueDate = DateTime.Today.AddDays(20) };
            batch.InvoiceRequests.Add(new InvoicingBO.InvoiceRequest { Fk_TourBookIDs = new List<int> { AgentBooking }, Fk_PosTransactions = new List<int>() });
            Wait(new InvoicingAPI(App_Session.HttpClientApi).Put_Invoices(batch));
            var bookings = new BookingAPI(App_Session.HttpClientApi);

            // Once the booking is invoiced, clearing is refused with a message naming the invoice,
            // and the three postings stay.
            var ex = Assert.Throws<NxApiException>(() => Wait(bookings.Put_ResetInvoicePostings(AgentBooking, "ADM")));
            Assert.Contains("invoice 1", ex.Message);
            Assert.Equal(3, Postings(AgentBooking).Count);

            // Reversing takes the postings from three to five, and posting again takes them to
            // eight with a balance of 0. The clear then removes only the three new postings and
            // leaves the earlier five.
            App.Communication.DoAppRequest(new AppBaseDTO { ID = AgentBooking }, AppRoutes.Application_ReverseBookAccPosting, true, true);
            PostToAccount(AgentBooking, "KIWI");
            Assert.Equal(0m, Balance(AgentBooking));
            Assert.Contains("3 posting(s)", Wait(bookings.Put_ResetInvoicePostings(AgentBooking, "ADM")));
            Assert.Equal(5, Postings(AgentBooking).Count);
            // The balance is back to 500 once the new postings are cleared.
            Assert.Equal(500m, Balance(AgentBooking));
        }

        [Fact]
        public void SplittingAPostedBooking_MovesItsShareOfThePostings_SoEachClearedBookingOwesItsOwnShare()
        {
            // Posts the whole 257 to the account before the split, so the split has to carry part
            // of the postings to the new booking.
            PostToAccount(FamilyBooking, "KIWI");
            int newId = Wait(new ReservationAPI(App_Session.HttpClientApi).Post_SplitBookingByPerson(new ReservationBO.SplitByPerson { Fk_TourBooking = FamilyBooking, Fk_TourBookPersons = new List<int> { 902, 903 } }));

            var bookings = new BookingAPI(App_Session.HttpClientApi);
            // Each booking is cleared on its own, so its balance comes back from its own share of
            // the postings.
            Wait(bookings.Put_ResetInvoicePostings(FamilyBooking, "ADM"));
            Wait(bookings.Put_ResetInvoicePostings(newId, "ADM"));

            var lines = Wait(new ItineraryAPI(App_Session.HttpClientApi).Get(FamilyItinerary)).Items.OrderBy(p => p.Fk_TourBooking).ToList();
            // The balances are 99 and 158, as in the unposted split, so each booking got back
            // exactly its own value.
            Assert.Equal(new decimal?[] { 99m, 158m }, lines.Select(p => p.BalanceInc));
        }

        /// <summary>What the Post to invoice screen sends for the booking: all it still needs, to the account.</summary>
        private static void PostToAccount(int fk_TourBooking, string accountCode)
        {
            // Asks the server what the booking still needs posted to the account.
            var post = (BookAccountDTO)App.Communication.DoAppRequest(new BookAccountDTO { Pk_TourBooking = fk_TourBooking, AccountCode = accountCode }, AppRoutes.Application_GetBookAccountPostings, true, true).ResponseDTO;
            // Sends those postings back with the sale type the server proposed.
            App.Communication.DoAppRequest(new BookAccountDTO { Pk_TourBooking = fk_TourBooking, SaleTypeE = post.SaleTypeE, Postings = post.Postings }, AppRoutes.Application_SetBookAccountPostings, true, true);
        }
    }
}
