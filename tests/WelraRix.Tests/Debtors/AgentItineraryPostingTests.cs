/*
 * Posts an agent's itinerary booking to its account through PostToInvoiceForm, driving the
 * screen's private loader and Save handler by reflection. The first test calls the form directly
 * and checks the day's debtor items before and after. The second opens the form from
 * ItineraryForm's booking functions menu, answers the account-update prompt, and checks that the
 * account survives the itinerary's own Save. Each test makes its own server and disposes of it, so
 * no store rows carry over between tests.
 */
extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WelraRix.Tests.GateController;
using WelraRix.Tests.Itinerary;
using welrarixapp::WelraRix.App.Forms.Itinerary;
using welrarixapp::WelraRix.App.Forms.Operations;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using Xunit;
using BookingBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.BookingBO;

namespace WelraRix.Tests.Debtors
{
    /// <summary>
    /// An itinerary's booking on an agent's account: what its account owes comes from posting it
    /// (the post-to-invoice screen), while the booking keeps its own balance.
    /// </summary>
    [Collection("ClientSession")]
    public class AgentItineraryPostingTests : IDisposable
    {
        /// <summary>The itinerary server's departure, with the agent's account of DebtorsServer and an itinerary.</summary>
        private class AgentItineraryServer : ItineraryServer
        {
            /// <summary>
            /// Runs the base seed first so the departure exists, then adds KIWI at 15% commission
            /// and the itinerary row that the bookings below name by NxID.
            /// </summary>
            protected override void Seed()
            {
                base.Seed();
                Store["Account"].Add(JObject.Parse("{ AccountID: 11, PrimaryKey: 11, AccountCode: 'KIWI', AccountName: 'Kiwi Tours Ltd', AccountTypeE: 10, AccountUseE: 1, Active: true, Commission: '15', AccountGroup: 'Agents' }"));
                Store["itineraries"].Add(JObject.Parse("{ Fk_Itinerary: 9, NxID: 'ITN:agent', Fk_Person: 41 }"));
            }
        }

        private readonly AgentItineraryServer Server = new AgentItineraryServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public void AnAgentsItineraryBooking_IsADebtorItemOnlyOnceItIsPosted_ForThePostedAmount()
        {
            GateUi.EnsureDisplay();
            // The booking goes in through the client's API under user code ADM: two adults at 99
            // on KIWI, 198 in all. Put_Booking returns the booking's key, which the checks below
            // use to find it.
            int id = new BookingAPI(App_Session.HttpClientApi).Put_Booking(new BookingBO.Booking
            {
                DepartureCode = Server.JetKey, NxID_Itinerary = "ITN:agent", BookName = "Ana Rua", Fk_Account = 11, SaleTypeE = 10, BookStatusE = 10,
                Items = new List<BookingBO.BookItem> { new BookingBO.BookItem { Code = "ADULT", Name = "ADULT", PlacesPerUnit = 1, UnitPriceInc = 99m, Units = 2 } },
            }, "ADM").GetAwaiter().GetResult();
            var invoicing = new InvoicingAPI(App_Session.HttpClientApi);
            // Before posting, no debtor item for the day points at the booking, even though the
            // booking names an agent's account.
            Assert.DoesNotContain(invoicing.Get_DebtorItems2(Server.Day, "").GetAwaiter().GetResult(), p => p.Fk_Tourbooking == id);

            using (var form = DebtorsServer.MakeForm(() => new PostToInvoiceForm()))
            {
                // Pk_TourBooking is set straight on the form, in place of opening it from a
                // booking, before LoadBooking reads that booking; the second test passes KIWI as
                // LoadBooking's first argument to pick the account.
                form.GetType().GetField("Pk_TourBooking", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, id);
                DebtorsServer.RunPrivate(form, "LoadBooking", "", "", true);
                // Save runs through its click handler; an OK dialog result shows that the post
                // went through.
                form.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // The agent owes 2 x 99 less its 15%, once; the customer owes nothing more.
            Assert.Equal(168.30m, invoicing.Get_DebtorItems2(Server.Day, "").GetAwaiter().GetResult().Where(p => p.Fk_Tourbooking == id).Sum(p => p.Amount));
            // The booking's own balance is 0 once it is posted, so the 168.30 is owed only as a
            // debtor item and not again by the customer.
            Assert.Equal(0m, new welrarixapp::WelraRix.App.Data.Booking.BookingController().BookingSearch(Server.Day, 1, null, "JET1", 0).Single().BalanceInc);
        }

        [Fact]
        public void ADirectBookingPostedToAnAccount_StaysOnItWhenTheItinerarySavesItAgain()
        {
            GateUi.EnsureDisplay();
            var bookings = new BookingAPI(App_Session.HttpClientApi);
            // The Itinerary's new booking: on the default account, Direct sales (the seed's DIRECT, 4).
            int id = bookings.Put_Booking(new BookingBO.Booking
            {
                DepartureCode = Server.JetKey, NxID_Itinerary = "ITN:agent", BookName = "Ana Rua", Fk_Account = 4, SaleTypeE = 10, BookStatusE = 10,
                Items = new List<BookingBO.BookItem> { new BookingBO.BookItem { Code = "ADULT", Name = "ADULT", PlacesPerUnit = 1, UnitPriceInc = 99m, Units = 2 } },
            }, "ADM").GetAwaiter().GetResult();

            object shown = null;
            // The booking is opened and posted from within the itinerary screen, so the screen's
            // bound booking is the one that must pick up the new account.
            ItineraryServer.OnScreen(async form =>
            {
                await form.PokeAsync(null, new ItineraryForm.Poke_EditBooking { Fk_TourBooking = id }, null);
                // Functions > Post to invoice: the agent's account picked, Save, and Yes to "Update the booking to account".
                GateUi.WhenShown<PostToInvoiceForm>(post =>
                {
                    post.GetType().GetMethod("LoadBooking", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(post, new object[] { "KIWI", "", true });
                    // A WinForms timer ticks on this thread inside the message loop of the Save
                    // handler's prompt, so it can set Yes on the "Update booking account" dialog;
                    // the timer is stopped once Save returns.
                    var answer = new Timer { Interval = 50 };
                    answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(p => p.Visible && p.Text == "Update booking account").ToList().ForEach(p => p.DialogResult = DialogResult.Yes);
                    answer.Start();
                    post.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(post, new object[] { null, EventArgs.Empty });
                    answer.Stop();
                    // The seconds a user takes over the popup: the client keeps a booking it read for two.
                    bookings.CacheReset();
                });
                typeof(ItineraryForm).GetMethod("BookingFunctionsMenu_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { new DevExpress.Utils.Menu.DXMenuItem { Tag = (int)ItineraryForm.eBookingFunctionsMenu.PostToInvoice }, EventArgs.Empty });
                var booking = ItineraryServer.Field<BindingSource>(form, "BsBooking");
                // Waits up to 500 x 20 ms, about 10 s, for the screen's bound booking to show
                // account 11 after the post returns.
                for (int i = 0; i < 500 && ((BookingBO.Booking)booking.DataSource).Fk_Account != 11; i++)
                    await System.Threading.Tasks.Task.Delay(20);
                // The booking tab shows the account at once, and the booking's Save keeps it there.
                shown = ItineraryServer.Field<DevExpress.XtraEditors.BaseEdit>(form, "ListAccount").EditValue;
                // SaveBooking writes the itinerary's copy of the booking back; the last assert
                // checks that it did not put account 4 back on the server's row.
                await ItineraryServer.Call<string>(form, "SaveBooking");
            });

            // shown holds the account editor's boxed value, so it must equal the int 11.
            Assert.Equal(11, shown);
            Assert.Equal("KIWI", (string)Server.Store["tourBookings"].Find("Pk_TourBooking", id)["AccountCode"]);
        }
    }
}
