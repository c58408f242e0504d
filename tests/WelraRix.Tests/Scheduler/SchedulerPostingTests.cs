extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using welrarixapp::WelraRix.App.Forms.Scheduler;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WelraRix.Tests.Debtors;
using WelraRix.Tests.Departures;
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
        private readonly welrarixapp::WelraRix.App.App_API.Scheduler.SchedulerAPI Api = new welrarixapp::WelraRix.App.App_API.Scheduler.SchedulerAPI();

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>
        /// A massage booked in the booking popup on the agent's account (DebtorsServer's KIWI, 15%
        /// commission), as BookingPopup saves it.
        /// </summary>
        private int BookOnKiwi(DateTime day)
        {
            Server.Store["schedulerProducts"].Add(JObject.Parse("{Fk_Product: 1, Code: 'MASSAGE60', Name: 'Massage 60 min', Duration: '60', ProdTypeE: 80, Prices: [{OptionCode: 'AD', OptionName: 'Adult', UnitPriceInc: 120.0, PlacesPerUnit: 1}]}"));
            var kiwi = Api.Get_Booking_Meta().GetAwaiter().GetResult().Accounts.Single(p => p.Code == "KIWI");
            var items = Api.Get_Pricing("MASSAGE60", day, kiwi.Fk_Account).GetAwaiter().GetResult();
            items[0].Units = 1;
            return Api.Put_Booking(new BookingDataset
            {
                Booking = new SchedulerBooking { Fk_Product = 1, StartDateTime = day.AddHours(10), EndDateTime = day.AddHours(11), Fk_Account = kiwi.Fk_Account, BookName = "Mere Parata", SaleType = TourBooking.eSaleType.AgentAll, Status = TourBooking.eStatus.Active },
                Customer = new Customer { FirstName = "Mere", LastName = "Parata" },
                Items = items,
                UserCode = "ADM",
            }).GetAwaiter().GetResult().Booking.Fk_Booking;
        }

        [Fact]
        public void SchedulerBooking_IsPostedToItsAgentsAccount()
        {
            GateUi.EnsureDisplay();
            var day = DateTime.Today.AddDays(1);
            int bookID = BookOnKiwi(day);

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
            var items = new InvoicingAPI(App_Session.HttpClientApi).Get_DebtorItems2(day, "").GetAwaiter().GetResult().Where(p => p.Fk_Tourbooking == bookID);
            Assert.Equal(102m, items.Sum(p => p.Amount));
            Assert.Equal("Kiwi Tours Ltd", Api.Get_Booking_Dataset(bookID).GetAwaiter().GetResult().Account.Name);
        }

        /// <summary>
        /// The booking popup's Functions > Post to invoice: once the posting is applied the popup
        /// lists it among the booking's transactions and shows what its customer still owes.
        /// </summary>
        [Fact]
        public void BookingPopup_PostToInvoice_ShowsThePostingAndTheBalance()
        {
            GateUi.EnsureDisplay();
            int bookID = BookOnKiwi(DateTime.Today.AddDays(1));
            InBookingPopup(bookID, (popup, context) =>
            {
                GateUi.WhenShown<PostToInvoiceForm>(form =>
                {
                    // Saved once the screen has loaded: its amounts and the booking's financial detail.
                    GateUi.PumpUntil(() => context.RunPosted() && DebtorsServer.Field<TextEx>(form, "numDebit").Value == 120m && DebtorsServer.Field<BindingSource>(form, "bsTourBookDetail").Count > 0);
                    // The user takes longer over it than the client keeps the booking it read (5 s).
                    welrarixapp::WelraRix.App.App_API.NxHttpClient.ResetCache();
                    form.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                });

                Pump(context, popup, "PostToInvoice");

                Assert.Equal(-120m, Assert.Single((List<BookTransaction>)DebtorsServer.Field<GridEx>(popup, "gridTransactions").DataSource).Amount);
                Assert.Equal(0m.ToString("c"), DebtorsServer.Field<LabelControl>(popup, "BalanceLabel").Text);
            });
        }

        /// <summary>
        /// The booking popup's Functions > Clear/reverse invoice postings: once the posting is
        /// cleared the popup shows what the customer owes again.
        /// </summary>
        [Fact]
        public void BookingPopup_ClearPostings_ShowsTheBalanceOwedAgain()
        {
            GateUi.EnsureDisplay();
            int bookID = BookOnKiwi(DateTime.Today.AddDays(1));
            using (var form = DebtorsServer.MakeForm(() => new PostToInvoiceForm()))
            {
                form.GetType().GetField("Pk_TourBooking", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, bookID);
                DebtorsServer.RunPrivate(form, "LoadBooking", "", "", true);
                form.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            InBookingPopup(bookID, (popup, context) =>
            {
                Assert.Equal(0m.ToString("c"), DebtorsServer.Field<LabelControl>(popup, "BalanceLabel").Text);
                welrarixapp::WelraRix.App.App_API.NxHttpClient.ResetCache();
                Pump(context, popup, "ClearPostings");
                Assert.Equal(120m.ToString("c"), DebtorsServer.Field<LabelControl>(popup, "BalanceLabel").Text);
            });
        }

        /// <summary>
        /// A booking paid at the till (its sale saved completed, as the till saves it): its popup
        /// lists the payment and shows that nothing is owed.
        /// </summary>
        [Fact]
        public void BookingPopup_PaidAtTheTill_ShowsThePaymentAndTheBalance()
        {
            GateUi.EnsureDisplay();
            int bookID = BookOnKiwi(DateTime.Today.AddDays(1));
            var sold = new WelraRix.DTO.Application.PosTransactionDTO { PosStatusE = (int)PosTransaction.eStatus.Completed, Items = { new WelraRix.DTO.Application.PosTransactionDTO.Item { Pk_TourBooking = bookID, Units = 1, UnitListPriceEx = 120m } } };
            welrarixapp::WelraRix.App.App.Communication.DoAppRequest(sold, WelraRix.DTO.Application.AppRoutes.Application_SaveTransaction, true);

            InBookingPopup(bookID, (popup, context) =>
            {
                Assert.Equal(-120m, Assert.Single((List<BookTransaction>)DebtorsServer.Field<GridEx>(popup, "gridTransactions").DataSource).Amount);
                Assert.Equal(0m.ToString("c"), DebtorsServer.Field<LabelControl>(popup, "BalanceLabel").Text);
            });
        }

        /// <summary>
        /// The booking opened in the booking popup, as the scheduler opens it, on a UI thread whose
        /// context runs the popup's continuations there when the test pumps, as WinForms' own does.
        /// </summary>
        private void InBookingPopup(int bookID, Action<BookingPopup, UiQueue> use)
        {
            var product = Api.Get_Products_Appointment().GetAwaiter().GetResult().First(p => p.Fk_Product == 1);
            UiQueue.Run(context =>
            {
                using (var popup = new BookingPopup())
                {
                    Pump(context, popup.EditBooking(bookID, product, "ADM"));
                    use(popup, context);
                }
            });
        }

        /// <summary> Runs the popup's own async method, pumping its UI thread till it ends. </summary>
        private static void Pump(UiQueue context, BookingPopup popup, string method)
        {
            Pump(context, (Task)typeof(BookingPopup).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(popup, null));
        }

        private static void Pump(UiQueue context, Task task)
        {
            GateUi.PumpUntil(() => context.RunPosted() && task.IsCompleted);
            task.GetAwaiter().GetResult();
        }
    }
}
