/*
 * Seeds a fully paid tour booking on the seeded agent account and drives the post-to-invoice form
 * through its private members. Reflection sets the booking key, runs LoadBooking, reads the debit,
 * commission and total boxes, and calls the Save handler. The first test then lists the day's
 * debtor items through the invoicing API, invoices the booking and checks the stored invoice
 * amount. The second switches the sale type to deposit and checks how the amounts shift. The third
 * reads the app keys of the login menu.
 */
extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WelraRix.Tests.GateController;
using welrarixapp::WelraRix.App.Forms.Operations;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.App.UiControls;
using welrarixapp::WelraRix.InternalAPI;
using Xunit;
using FinancialDetail = welrarixapp::WelraRix.Server.Database.BusinessObjects.ManageBookingBO.FinancialDetail;
using InvoicingBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.InvoicingBO;
using TourBooking = welrarixapp::WelraRix.Server.Database.TourBooking;

namespace WelraRix.Tests.Debtors
{
    /// <summary>
    /// Posting an agent's booking to its account through the post-to-invoice screen, then
    /// invoicing the account, logged on to the server stand-in.
    /// </summary>
    [Collection("ClientSession")]
    public class PostToInvoiceTests : IDisposable
    {
        private readonly DebtorsServer Server = new DebtorsServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public void PostToInvoice_TheAgentsShareIsPostedAndInvoiced()
        {
            GateUi.EnsureDisplay();
            // The agent's account (DebtorsServer's seed) takes bookings at 15% commission.
            Server.Store["tourBookings"].Add(new JObject
            {
                ["Pk_TourBooking"] = 701, ["AccountCode"] = "KIWI", ["ProdCode"] = "JET1", ["ProductName"] = "Jet boat",
                ["ProductDateTime"] = DateTime.Today.AddHours(9), ["BookingName"] = "Rua, Ana", ["Voucher"] = "V701", ["SaleTypeE"] = 10,
                ["Places"] = 2, ["AmountInc"] = 500m, ["BalanceInc"] = 0m,
            });

            using (var form = DebtorsServer.MakeForm(() => new PostToInvoiceForm()))
            {
                // The form takes its booking key from a private field, so the field is set before
                // LoadBooking runs. The last LoadBooking argument is true on this first load and
                // false on the reload after saving.
                form.GetType().GetField("Pk_TourBooking", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, 701);
                DebtorsServer.RunPrivate(form, "LoadBooking", "", "", true);
                Assert.Equal(500m, DebtorsServer.Field<TextEx>(form, "numDebit").Value);
                Assert.Equal(-75m, DebtorsServer.Field<TextEx>(form, "numCommission").Value);
                Assert.Equal(425m, DebtorsServer.Field<TextEx>(form, "numTotal").Value);

                // Calls the Save handler with a null sender. A DialogResult of OK is how the test
                // knows the posting was accepted.
                form.GetType().GetMethod("btnSave_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, form.DialogResult);

                // Posted once, nothing is left to post; the grid shows the product and the invoice
                // line, not the header or commission postings.
                DebtorsServer.RunPrivate(form, "LoadBooking", "", "", false);
                Assert.Equal(0m, DebtorsServer.Field<TextEx>(form, "numDebit").Value);
                var rows = (List<FinancialDetail>)DebtorsServer.Field<BindingSource>(form, "bsTourBookDetail").DataSource;
                // Only detail types 0 and 20 stay in the grid after posting, and the type-20 line
                // carries the full 500 debtor amount.
                Assert.Equal(new[] { 0, 20 }, rows.Select(p => p.AccDetailTypeE).OrderBy(p => p));
                Assert.Equal(500m, rows.Single(p => p.AccDetailTypeE == 20).Debtor);
            }

            var api = new InvoicingAPI(App_Session.HttpClientApi);
            // Today's debtor items, filtered to this booking. Their amounts must add up to the net
            // 425, not the gross 500.
            var items = api.Get_DebtorItems2(DateTime.Today, "").GetAwaiter().GetResult().Where(p => p.Fk_Tourbooking == 701).ToList();
            Assert.Equal(425m, items.Sum(p => p.Amount));
            var batch = new InvoicingBO.InvoiceBatch { InvoiceDate = DateTime.Today, DueDate = DateTime.Today.AddDays(20), Fk_BusinessUnit = 1 };
            // The request invoices only booking 701, on the account of the first item. items[0]
            // would throw on an empty list, but the sum assert just before would already have
            // failed.
            batch.InvoiceRequests.Add(new InvoicingBO.InvoiceRequest { Fk_Account = items[0].Fk_Account, Fk_TourBookIDs = new List<int> { 701 }, Fk_PosTransactions = new List<int>() });
            // A positive return from Put_Invoices is taken as success.
            Assert.True(api.Put_Invoices(batch).GetAwaiter().GetResult() > 0);
            // Single requires the store to hold exactly one invoice, and that invoice carries the
            // net 425.
            Assert.Equal(425m, (decimal)Server.Store["invoices"].All().Single()["Amount"]);
        }

        [Fact]
        public void PostToInvoice_ADepositTakesOnlyTheAgentsCommission()
        {
            GateUi.EnsureDisplay();
            // Same booking as the first test under key 702. Each test has its own server, so the
            // two keys never meet.
            Server.Store["tourBookings"].Add(new JObject
            {
                ["Pk_TourBooking"] = 702, ["AccountCode"] = "KIWI", ["ProdCode"] = "JET1", ["ProductName"] = "Jet boat",
                ["ProductDateTime"] = DateTime.Today.AddHours(9), ["BookingName"] = "Rua, Ana", ["Voucher"] = "V702", ["SaleTypeE"] = 10,
                ["Places"] = 2, ["AmountInc"] = 500m, ["BalanceInc"] = 0m,
            });

            using (var form = DebtorsServer.MakeForm(() => new PostToInvoiceForm()))
            {
                form.GetType().GetField("Pk_TourBooking", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, 702);
                DebtorsServer.RunPrivate(form, "LoadBooking", "", "", true);
                // On a deposit the agent keeps the commission it took: the debtor line gives it back.
                DebtorsServer.Field<DropListEx>(form, "dlbSaleType").EditValue = (int)TourBooking.eSaleType.Deposit;
                // With the sale type set to deposit, debit 75 plus commission −75 gives a total of
                // 0.
                Assert.Equal(75m, DebtorsServer.Field<TextEx>(form, "numDebit").Value);
                Assert.Equal(-75m, DebtorsServer.Field<TextEx>(form, "numCommission").Value);
                Assert.Equal(0m, DebtorsServer.Field<TextEx>(form, "numTotal").Value);
            }
        }

        [Fact]
        public void PostToAccount_IsOnNoMenu_AsOnlyABookingOpensIt()
        {
            // The main window's menu: screens opened only with what another screen hands them (a booking, an adjustment) are not on it.
            var keys = new welrarixapp::WelraRix.App.App_API.AppConfig.AppConfigAPI().Get_MenuForLogin().GetAwaiter().GetResult().Select(p => p.AppKey).ToList();
            // The debtors key must be present, so the absence checks below cannot pass merely
            // because the menu came back empty.
            Assert.Contains("welrarix.managedebtors", keys);
            Assert.DoesNotContain("welrarix.posttoaccount", keys);
            Assert.DoesNotContain("welrarix.stockcount", keys);
        }
    }
}
