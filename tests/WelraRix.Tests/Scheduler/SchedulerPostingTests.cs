extern alias welrarixapp;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WelraRix.Tests.Debtors;
using WelraRix.Tests.GateController;
using welrarixapp::WelraRix.App.Forms.Operations;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.App.UiControls;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.Server.Database;
using Xunit;
using static welrarixapp::WelraRix.Server.Database.BusinessObjects.SchedulerBO;

namespace WelraRix.Tests.Scheduler
{
    /// <summary>
    /// A scheduler booking posted to its account through the post-to-invoice screen, as the
    /// booking popup's Invoice opens it, logged on to the server stand-in.
    /// </summary>
    [Collection("ClientSession")]
    public class SchedulerPostingTests : IDisposable
    {
        private readonly DebtorsServer Server = new DebtorsServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public void SchedulerBooking_IsPostedToItsAgentsAccount()
        {
            GateUi.EnsureDisplay();
            var day = DateTime.Today.AddDays(1);
            Server.Store["schedulerProducts"].Add(JObject.Parse("{Fk_Product: 1, Code: 'MASSAGE60', Name: 'Massage 60 min', Duration: '60', ProdTypeE: 80, Prices: [{OptionCode: 'AD', OptionName: 'Adult', UnitPriceInc: 120.0, PlacesPerUnit: 1}]}"));
            // What BookingPopup saves for a massage booked on the agent's account (DebtorsServer's
            // KIWI, 15% commission).
            var api = new welrarixapp::WelraRix.App.App_API.Scheduler.SchedulerAPI();
            var kiwi = api.Get_Booking_Meta().GetAwaiter().GetResult().Accounts.Single(p => p.Code == "KIWI");
            var items = api.Get_Pricing("MASSAGE60", day, kiwi.Fk_Account).GetAwaiter().GetResult();
            items[0].Units = 1;
            var saved = api.Put_Booking(new BookingDataset
            {
                Booking = new SchedulerBooking { Fk_Product = 1, StartDateTime = day.AddHours(10), EndDateTime = day.AddHours(11), Fk_Account = kiwi.Fk_Account, BookName = "Mere Parata", SaleType = TourBooking.eSaleType.AgentAll, Status = TourBooking.eStatus.Active },
                Customer = new Customer { FirstName = "Mere", LastName = "Parata" },
                Items = items,
                UserCode = "ADM",
            }).GetAwaiter().GetResult();
            int bookID = saved.Booking.Fk_Booking;

            using (var form = DebtorsServer.MakeForm(() => new PostToInvoiceForm()))
            {
                form.GetType().GetField("Pk_TourBooking", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, bookID);
                DebtorsServer.RunPrivate(form, "LoadBooking", "", "", true);
                Assert.Equal(120m, DebtorsServer.Field<TextEx>(form, "numDebit").Value);
                Assert.Equal(-18m, DebtorsServer.Field<TextEx>(form, "numCommission").Value);
                form.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // The agent owes the booking less its commission; the popup's reload shows the booking on its account.
            var item = new InvoicingAPI(App_Session.HttpClientApi).Get_DebtorItems2(day, "").GetAwaiter().GetResult().Single(p => p.Fk_Tourbooking == bookID);
            Assert.Equal(102m, item.Amount);
            Assert.Equal("Kiwi Tours Ltd", api.Get_Booking_Dataset(bookID).GetAwaiter().GetResult().Account.Name);
        }
    }
}
