/*
 * Drives the till's sales, refunds, holds, no-sales, Z-offs, vouchers, charges, commissions and
 * receipts end to end against an HttpHost that the constructor starts on a free loopback port,
 * serving a Store loaded from the test output's data folder. xUnit builds a new instance for each
 * test, so each test gets its own Store, host, ini file and logged-on App.Session, and Dispose
 * tears them down. Helpers read seeded items and pay types from the client cache by reflection.
 * Tests build sales with PosTransactionObj, save them with Complete, then check them through
 * Controller, the API classes, report text from Report and rows read straight from Store.
 */
extern alias welrarixapp;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using welrarixapp::WelraRix.App.Communication.UrlTemplates;
using welrarixapp::WelraRix.App.Data.POS;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.App.Session.Login;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.Server.Database;
using WelraRix.Tests.GateController;
using Xunit;
using App = welrarixapp::WelraRix.App.App;
using AppRoutes = WelraRix.DTO.Application.AppRoutes;
using CustomerObj = welrarixapp::WelraRix.App.Data.Customer.CustomerObj;
using EmailDTO = WelraRix.DTO.Application.EmailDTO;
using ImportBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.ImportBO;
using SaleBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.SaleBO;

namespace WelraRix.Tests.Pos
{
    /// <summary>
    /// The till's jobs through the classes the till screen joins (PosTransactionObj for the sale,
    /// PosTransactionController to save and load it, the POS API classes and the report templates),
    /// logged on to the server stand-in with its shipped seed (TILL1, its items and pay types).
    /// </summary>
    [Collection("ClientSession")]
    public class PosTests : IDisposable
    {
        /// <summary>
        /// Serves Store over HTTP on the port picked in the constructor and is stopped in Dispose.
        /// </summary>
        private readonly HttpHost _Host;
        /// <summary>
        /// The host reads and writes this same object, so tests can add rows to it directly (pay
        /// types, transactions, customers, persons) and expect later API and report calls to see
        /// them.
        /// </summary>
        private readonly Store Store = new Store();
        /// <summary>
        /// Holds the connection settings written for this instance's session and is deleted in
        /// Dispose.
        /// </summary>
        private readonly string _IniFile;
        /// <summary>
        /// Saves and loads transactions and gift vouchers through the session opened in the
        /// constructor, so it is usable only after logon.
        /// </summary>
        private readonly PosTransactionController Controller = new PosTransactionController();

        public PosTests()
        {
            // Binding to port 0 makes the OS pick a free loopback port, and the listener is
            // stopped at once so HttpHost can take that number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Every PLU, pay code and account the tests look up must be in this seed, because the
            // lookups use Single and throw on a missing row.
            Store.LoadSeed(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            // The routes come from RouteTable.Discover, and the host shares the Store instance the
            // tests later query and extend.
            _Host = new HttpHost(port, Store, RouteTable.Discover());
            _Host.Start();

            var appType = typeof(App);
            var rootType = appType.Assembly.GetType("WelraRix.App.Root.App_Root");
            // The true argument lets Activator use a non-public constructor.
            var root = Activator.CreateInstance(rootType, true);
            // The root is stored in App's static Root before InitialiseAutoMapper and the
            // SettingsPath read below use it.
            appType.GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, root);
            // The object maps Program.Main makes (App.Root.Initialise), without the root's timers.
            ClientServer.InitialiseAutoMapper(root);
            // The code is POSTEST plus the first six hex digits of a new Guid, so each test
            // instance gets its own server code and ini file.
            string serverCode = "POSTEST" + Guid.NewGuid().ToString("N").Substring(0, 6);
            _IniFile = Path.Combine((string)rootType.GetProperty("SettingsPath").GetValue(root), serverCode + ".ini");
            // The file is written before CreateSession is called, and its NxConnectionURL points
            // the Nx connection at this instance's port.
            File.WriteAllLines(_IniFile, new[] { "[WelraRix-05]", "NxConnectionURL=http://127.0.0.1:" + port });
            string error;
            // If the session cannot be created, the test fails with the error text that
            // CreateSession returns.
            Assert.True(App.CreateSession(serverCode, App_Session.ConnectionMethodE.Nx, out error), error);
            var login = new NxLogin();
            login.Logon(null, App.Session.Settings, "admin", "welrarix", null, false);
            // This runs after Logon on the same session settings; the helpers below expect
            // App.Cache to hold the seeded items and pay types once the constructor returns.
            login.SystemInitialize(null, App.Session.Settings, false);
        }

        public void Dispose()
        {
            // The session is destroyed before the host stops. Because App.Session is static, the
            // class sits in the ClientSession collection so that its tests never run in parallel
            // with each other.
            App.DestroySession();
            _Host.Stop();
            File.Delete(_IniFile);
        }

        /// <summary>
        /// A table of the client's local cache (App.Cache.DB, internal to the client), as the till
        /// reads its items and pay types.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<T> CacheTable<T>(string table)
        {
            // Cache is found with both public and non-public static flags. DB and the named table
            // are then read as instance properties, and a wrong name makes GetProperty return null
            // so the call throws.
            var cache = typeof(App).GetProperty("Cache", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
            var db = cache.GetType().GetProperty("DB").GetValue(cache);
            // The cast throws InvalidCastException unless the table's type implements IEnumerable
            // of the requested T.
            return (System.Collections.Generic.IEnumerable<T>)db.GetType().GetProperty(table).GetValue(db);
        }

        private static RetailItem Item(int plu)
        {
            // Single throws unless exactly one cached item has this PLU code.
            return CacheTable<RetailItem>("RetailItem").Single(p => p.PLUcode == plu);
        }

        private static PosPayType PayType(string payCode)
        {
            // Single throws unless exactly one cached pay type has this code.
            return CacheTable<PosPayType>("PosPayType").Single(p => p.PayCode == payCode);
        }

        /// <summary>
        /// A sale of coffee ($5.00) and a muffin ($4.00) as the till builds it.
        /// </summary>
        private static PosTransactionObj CoffeeAndMuffin()
        {
            var sale = new PosTransactionObj(PosTransaction.eTransactionType.Sale);
            // PLU 100 at 5.00 plus PLU 101 at 4.00 gives 9.00, and with no payment yet the balance
            // equals the total.
            sale.AddItem(Item(100), 1);
            sale.AddItem(Item(101), 1);
            return sale;
        }

        private PosTransactionObj Complete(PosTransactionObj sale)
        {
            // Status is forced to Completed before saving, so every sale passed in here is stored
            // as finished; the returned object carries the new Pk_PosTransaction.
            sale.Status = PosTransaction.eStatus.Completed;
            return Controller.SaveTransaction(sale, false);
        }

        private static string Report(UrlTemplateBase url)
        {
            // The report comes back as text, and the tests only search it for substrings.
            return App.Communication.DoReportRequest(url);
        }

        [Fact]
        public void CashSale_OfTwoItems_GivesChangeAndIsStored()
        {
            var sale = CoffeeAndMuffin();
            // The total is the sum of the two lines: 5.00 + 4.00 = 9.00.
            Assert.Equal(9.00m, Math.Round(sale.TotalValue, 2));

            sale.AddPayment(PayType("Cash"), 20m, "");
            // Balance is the total minus payments: 9.00 - 20.00 = -11.00, and a negative balance
            // means change is owed.
            Assert.Equal(-11.00m, Math.Round(sale.Balance, 2));
            // As the till closes a cash sale: the change goes back as a cash payment.
            sale.AddPayment(PayType("Cash"), Math.Round(sale.Balance, 2), "Change returned");
            // The payments now net to 20.00 - 11.00 = 9.00, which leaves 0.
            Assert.Equal(0m, Math.Round(sale.Balance, 2));
            var saved = Complete(sale);

            // A positive key shows the server assigned one on save.
            Assert.True(saved.Pk_PosTransaction > 0);
            Assert.False(saved.SaveHadErrors);
            var loaded = Controller.GetTransaction(saved.Pk_PosTransaction);
            Assert.Equal(PosTransaction.eStatus.Completed, loaded.Status);
            // Lines are sorted by SequenceNum because the order in which they load is not
            // asserted.
            Assert.Equal(new[] { "Coffee", "Muffin" }, loaded.Items.OrderBy(p => p.SequenceNum).Select(p => p.Description).ToArray());
            // The reversal test relies on each loaded line being linked back to its RetailItem
            // when it re-adds line.RetailItem.
            Assert.All(loaded.Items, p => Assert.NotNull(p.RetailItem));
            Assert.Equal(9.00m, Math.Round(loaded.TotalValue, 2));
            // The change is stored as a separate negative cash payment, not netted off the
            // tendered amount.
            Assert.Equal(new[] { 20m, -11m }, loaded.Payments.OrderBy(p => p.SequenceNum).Select(p => p.Amount).ToArray());

            // What the gate controller reads: the sale, shaped as PosTransactionDTO with its items.
            var stored = Store["posTransactions"].Find("Pk_PosTransaction", saved.Pk_PosTransaction);
            // TillName is the machine's till name, which is TILL1 here.
            Assert.Equal("TILL1", (string)stored["TillName"]);
            Assert.Equal(2, ((JArray)stored["Items"]).Count);
        }

        [Fact]
        public void EftposSale_IsPaidInFullAndTotalledByPayType()
        {
            var cash = CoffeeAndMuffin();
            // Cash 9.00 for the 9.00 sale, so the X-off below shows a cash total of 9.00.
            cash.AddPayment(PayType("Cash"), 9m, "");
            Complete(cash);
            var card = new PosTransactionObj(PosTransaction.eTransactionType.Sale);
            // Two of PLU 200 come to 60.00, which is 30.00 each.
            card.AddItem(Item(200), 2);
            // Paying exactly the rounded balance leaves nothing owing, and the reference text is
            // read back after saving.
            var payment = card.AddPayment(PayType("Eftpos"), Math.Round(card.Balance, 2), "TXN-0042");
            Assert.Equal(PosPayType.eBehaviour.Eftpos, payment.PayBehaviour);
            Assert.Equal(0m, Math.Round(card.Balance, 2));
            var saved = Complete(card);

            Assert.Equal("TXN-0042", Controller.GetTransaction(saved.Pk_PosTransaction).Payments.Single().Reference);
            // The X-off for TILL1 covers both completed sales and totals each pay type: 60.00
            // under Eftpos and 9.00 under Cash.
            string xoff = Report(new ReportsUrl_Xoff("TILL1"));
            Assert.Contains("Eftpos", xoff);
            Assert.Contains("60.00", xoff);
            Assert.Contains("Cash", xoff);
            Assert.Contains("9.00", xoff);
        }

        [Fact]
        public void LineDiscount_TakesThePercentageOffThatLineOnly()
        {
            var sale = CoffeeAndMuffin();
            var coffee = sale.Items.First();
            // Item 900's ExtraInfo supplies the rate text, and the same item is recorded on the
            // line as its discount item.
            sale.ApplyDiscountToItem(coffee, Item(900).ExtraInfo, Item(900));

            // Only the coffee changes, from 5.00 to 4.50 (10% off). The muffin stays at 4.00, so
            // the total is 8.50.
            Assert.Equal(4.50m, Math.Round(coffee.LineTotalInc, 2));
            Assert.Equal(4.00m, Math.Round(sale.Items.Last().LineTotalInc, 2));
            Assert.Equal(8.50m, Math.Round(sale.TotalValue, 2));
            Assert.Equal(Item(900).PrimaryKey, coffee.Pk_Item_Discount);

            // An item that allows no discount keeps its price.
            var voucher = sale.AddItem(Item(500), 1, 10m);
            sale.ApplyDiscountToItem(voucher, "10%", Item(900));
            // The line's discount stays 0 even though a 10% rate and a discount item were given.
            Assert.Equal(0m, voucher.LineDiscountEx);
            // An empty rate clears the discount.
            sale.ApplyDiscountToItem(coffee, "");
            // An empty rate with no discount item returns the coffee to its 5.00 price.
            Assert.Equal(5.00m, Math.Round(coffee.LineTotalInc, 2));
        }

        [Fact]
        public void ReverseSale_RefundsEachLineWithItsDiscount()
        {
            var original = CoffeeAndMuffin();
            // The rate is given as "10" without a percent sign, and the test only needs the
            // reversal to mirror whatever discount results.
            original.ApplyDiscountToItem(original.Items.First(), "10", Item(900));
            original.AddPayment(PayType("Cash"), Math.Round(original.Balance, 2), "");
            var saved = Complete(original);

            // As the till reverses a sale: each line again with the units and discount negated.
            var sold = Controller.GetTransaction(saved.Pk_PosTransaction);
            // Typed as a refund and flagged as a reverse sale; the original's key is stored and
            // checked after saving.
            var reversal = new PosTransactionObj(PosTransaction.eTransactionType.Refund) { IsReverseSale = true, Pk_PosTransaction_ReversalOf = sold.Pk_PosTransaction };
            foreach (var line in sold.Items)
            {
                // The units are negated, and the sold line's UnitListPriceEx is passed so the
                // item's price is not taken again.
                var item = reversal.AddItem(line.RetailItem, -line.Units, line.UnitListPriceEx, 1);
                // The negated discount amount, with the original discount item and note, cancels
                // each line's discount, so the reversal total is exactly minus the sale total, as
                // asserted next.
                reversal.ApplyDiscountToItem(item, -line.LineDiscountEx, line.Pk_Item_Discount, line.DiscountNote);
            }
            Assert.Equal(-Math.Round(sold.TotalValue, 2), Math.Round(reversal.TotalValue, 2));
            // The refund is paid out as a negative cash amount equal to the negative balance.
            reversal.AddPayment(PayType("Cash"), Math.Round(reversal.Balance, 2), "Refund");
            var refunded = Complete(reversal);

            Assert.Equal(sold.Pk_PosTransaction, Controller.GetTransaction(refunded.Pk_PosTransaction).Pk_PosTransaction_ReversalOf);
            // Day sales count both the sale and its reversal, which net to 0.00.
            Assert.Contains("Total (2)", Report(new ReportsUrl_DaySales(DateTime.Today)));
            Assert.Contains("0.00", Report(new ReportsUrl_DaySales(DateTime.Today)));
        }

        [Fact]
        public void NoSale_WithAReason_IsCountedOnTheXoff()
        {
            // A no-sale has no items or payments, and its Note is stored with it.
            var noSale = new PosTransactionObj(PosTransaction.eTransactionType.NoSale) { Note = "Change for the float" };
            var saved = Complete(noSale);

            Assert.Equal("Change for the float", Controller.GetTransaction(saved.Pk_PosTransaction).Note);
            // The X-off counts it on the no-sales line.
            Assert.Contains("No sales (1)", Report(new ReportsUrl_Xoff("TILL1")));
        }

        [Fact]
        public async System.Threading.Tasks.Task HeldSale_IsListedAndBroughtBack()
        {
            var sale = CoffeeAndMuffin();
            // The status is Hold and the sale is saved without Complete, so it stays open.
            sale.Status = PosTransaction.eStatus.Hold;
            var held = Controller.SaveTransaction(sale, false);
            // A completed sale alongside it, which the held list must leave out.
            Complete(CoffeeAndMuffin());

            // FindSaleForm's list of held sales (selection 2) for the day.
            var list = await new PosAPI(App_Session.HttpClientApi).Get_TransactionSummaries(2, DateTime.Today);
            // Exactly one summary comes back, and it is the held sale.
            Assert.Equal(held.Pk_PosTransaction, Assert.Single(list).PK_PosTransaction);
            var back = Controller.GetTransaction(held.Pk_PosTransaction);
            Assert.Equal(PosTransaction.eStatus.Hold, back.Status);
            // The loaded sale carries this machine's till name.
            Assert.Equal(App.Session.SettingsMachine.TillName, back.TillName);
            Assert.Equal(2, back.Items.Count);
        }

        [Fact]
        public async System.Threading.Tasks.Task FindSale_EachTabListsItsOwnSales()
        {
            var settled = Complete(CoffeeAndMuffin());
            var held = CoffeeAndMuffin();
            held.Status = PosTransaction.eStatus.Hold;
            held = Controller.SaveTransaction(held, false);
            var voided = CoffeeAndMuffin();
            // IsVoid is set before completion, so tab 4 lists the sale and tab 1 does not.
            voided.IsVoid = true;
            voided = Complete(voided);
            var noSale = Complete(new PosTransactionObj(PosTransaction.eTransactionType.NoSale));
            // A sale held yesterday, and a sale paid online (a pay type of the online behaviour).
            Store["PosPayType"].Add(JObject.Parse("{ PaymentTypeID: 7, PrimaryKey: 7, Active: true, PayBehaviourE: 55, PayCode: 'Web' }"));
            // Row 90 is dated yesterday, so only a tab that ignores the date can list it.
            Store["posTransactions"].Add(JObject.Parse("{ Pk_PosTransaction: 90, PosStatusE: 30, PosTransE: 10, TransDateTime: '" + DateTime.Today.AddDays(-1).ToString("s") + "' }"));
            // Row 91 is dated now and paid through the Web pay type, so it is listed on both tab 1
            // and tab 3.
            Store["posTransactions"].Add(JObject.Parse("{ Pk_PosTransaction: 91, PosStatusE: 50, PosTransE: 10, TransDateTime: '" + DateTime.Now.ToString("s") + "', Payments: [ { PayCode: 'Web', Amount: 9 } ] }"));

            // FindSaleForm's tabs: Settled 1, Held (all dates) 2, Online 3, Voids + no sale 4.
            var api = new PosAPI(App_Session.HttpClientApi);
            // Each tab's keys come back sorted ascending, so the expected arrays are written in
            // ascending order. Tab 2's expected keys are sorted because the held sale's key may
            // fall on either side of 90.
            Func<int, System.Threading.Tasks.Task<int[]>> tab = async selection => (await api.Get_TransactionSummaries(selection, DateTime.Today)).Select(p => p.PK_PosTransaction).OrderBy(p => p).ToArray();
            Assert.Equal(new[] { settled.Pk_PosTransaction, 91 }, await tab(1));
            Assert.Equal(new[] { 90, held.Pk_PosTransaction }.OrderBy(p => p), await tab(2));
            Assert.Equal(new[] { 91 }, await tab(3));
            // The void and the no-sale were completed too, yet they appear only here and not on
            // tab 1.
            Assert.Equal(new[] { voided.Pk_PosTransaction, noSale.Pk_PosTransaction }, await tab(4));
        }

        [Fact]
        public void ACustomerLinkedToAFinishedSale_HasItInTheirHistory()
        {
            // The sale is completed before the customer row exists, and the link is made
            // afterwards.
            var saved = Complete(CoffeeAndMuffin());
            Store["customers"].Add(JObject.Parse("{ ID: 7, FirstName: 'Mere', LastName: 'Tane', Active: true }"));

            // As the till's SetCustomerForPosTransaction asks, when the customer is linked to its finished sale.
            var reply = (EmailDTO)App.Communication.DoAppRequest(new EmailDTO { ID = saved.Pk_PosTransaction, Pk_Customer = 7 }, AppRoutes.Email_SetCustomerForPosTransaction, true, true).ResponseDTO;
            // Fails with the reply's Error text if HasErrors is set.
            Assert.False(reply.HasErrors, reply.Error);
            // The customer's History tab, as ManageCustomersForm reads it (CustomerController is internal to the client).
            var controller = typeof(App).Assembly.GetType("WelraRix.App.Data.Customer.CustomerController");
            // GetCustomer runs on an instance made through the non-public constructor, with
            // customer key 7.
            var customer = (CustomerObj)controller.GetMethod("GetCustomer").Invoke(Activator.CreateInstance(controller, true), new object[] { 7 });
            // The history holds exactly the linked sale, matched on its ID.
            Assert.Equal(saved.Pk_PosTransaction, Assert.Single(customer.HistoryItems).ID);
        }

        [Fact]
        public void Zoff_ClosesTheTillsSales()
        {
            var sale = CoffeeAndMuffin();
            sale.AddPayment(PayType("Cash"), 9m, "");
            var sold = Complete(sale);
            // As the till's DoZoff saves it: as it starts, status New; it comes back closed.
            // Made yesterday evening, its report (as Find sale reprints it) is dated then.
            var closedAt = DateTime.Today.AddDays(-1).AddHours(17.5);
            // Saved directly rather than through Complete, which would set Completed itself and
            // hide the status the server returns.
            var zoff = Controller.SaveTransaction(new PosTransactionObj(PosTransaction.eTransactionType.Zoff) { TransDateTime = closedAt }, false);
            Assert.Equal(PosTransaction.eStatus.Completed, zoff.Status);

            string report = Report(new ReportsUrl_Zoff(zoff.Pk_PosTransaction));
            // The header's time format turns closedAt, 17.5 hours after midnight, into 17:30.
            Assert.Contains($"Z-OFF till TILL1   {closedAt:d MMM yyyy HH:mm}", report);
            Assert.Contains("9.00", report);
            // The Z-off moves the till's earlier completed sale to Zoff status.
            Assert.Equal(PosTransaction.eStatus.Zoff, Controller.GetTransaction(sold.Pk_PosTransaction).Status);
            // The next X-off starts from nothing.
            Assert.DoesNotContain("9.00", Report(new ReportsUrl_Xoff("TILL1")));
        }

        [Fact]
        public void SalesReports_ByUserAndTour()
        {
            var sale = CoffeeAndMuffin();
            sale.TourCode = "BUS1";
            sale.AddPayment(PayType("Cash"), 9m, "");
            Complete(sale);

            // Grouped by user code; ADM has one sale.
            Assert.Contains("ADM (1)", Report(new ReportsUrl_UserSales(DateTime.Today)));
            Assert.Contains("BUS1 (1)", Report(new ReportsUrl_TourSales(DateTime.Today)));
            // Yesterday's tour report leaves out today's sale.
            Assert.DoesNotContain("BUS1", Report(new ReportsUrl_TourSales(DateTime.Today.AddDays(-1))));
        }

        /// <summary>
        /// A gift voucher imported in Setup > Import > Import data was sold in another system: the
        /// day's and the user's sales count only the till's own.
        /// </summary>
        [Fact]
        public async System.Threading.Tasks.Task SalesReports_LeaveOutAnImportedGiftVoucher()
        {
            var sale = CoffeeAndMuffin();
            sale.AddPayment(PayType("Cash"), 9m, "");
            Complete(sale);
            // The imported voucher has PLU 500 and a value of 50.00. The two reports below count
            // only the one till sale.
            await new ImportAPI(App_Session.HttpClientApi).Put_GiftVoucher(new ImportBO.GiftVoucher { VoucherReference = "GV-30001", RetailPlu = 500, PurchaserLastName = "Hill", ValueInc = 50m, ExpiryDate = DateTime.Today.AddYears(1) });

            Assert.Contains("Total (1)", Report(new ReportsUrl_DaySales(DateTime.Today)));
            Assert.Contains("Total (1)", Report(new ReportsUrl_UserSales(DateTime.Today)));
        }

        [Fact]
        public async System.Threading.Tasks.Task GiftVoucher_IsSoldListedAndRedeemed()
        {
            var sale = new PosTransactionObj(PosTransaction.eTransactionType.Sale);
            // The unit price is given ex tax as RemoveTax(50) rounded to four places, so with tax
            // added back the line and the voucher come to 50.00.
            var voucherLine = sale.AddItem(Item(500), 1, Math.Round(App.Session.TaxCalculator.RemoveTax(50m), 4));
            voucherLine.VoucherToFirstName = "Kiri";
            voucherLine.VoucherToLast = "Ngata";
            sale.AddPayment(PayType("Cash"), Math.Round(sale.Balance, 2), "");
            Complete(sale);

            // The search by the recipient's first name finds the one voucher sold, at its full
            // value.
            var listed = Assert.Single(await new GiftVoucherAPI(App_Session.HttpClientApi).Get_VoucherSearch("Kiri"));
            Assert.Equal(50.00m, Math.Round(listed.Balance, 2));
            var voucher = Controller.GetGiftVoucher(listed.VoucherReference);
            // The voucher's name is the recipient's first and last names joined by a space.
            Assert.Equal("Kiri Ngata", voucher.VoucherForName);

            Assert.Equal(50.00m, Math.Round(voucher.VoucherBalance, 2));
            // The voucher is redeemed through the same PLU 500 item it was sold as.
            Assert.Equal(Item(500).PrimaryKey, voucher.Fk_RetailItemGVRedeem);

            // Redeemed at the till as RedeemGV adds it: the voucher's balance as a line below zero
            // pays for two T-shirts, with 10.00 in cash.
            var redeem = new PosTransactionObj(PosTransaction.eTransactionType.Sale);
            redeem.AddItem(Item(200), 2);
            // Minus one unit at the voucher's balance ex tax makes a -50.00 line, so 60.00 for the
            // two T-shirts less 50.00 leaves 10.00.
            var use = redeem.AddItem(Item(500), -1, App.Session.TaxCalculator.RemoveTax(voucher.VoucherBalance), 1, false);
            // The reference ties the negative line to the voucher, whose balance is 0 after
            // saving.
            use.VoucherReference = voucher.VoucherReference;
            Assert.Equal(10.00m, Math.Round(redeem.Balance, 2));
            redeem.AddPayment(PayType("Cash"), 10m, "");
            Complete(redeem);

            Assert.Equal(0m, Assert.Single(await new GiftVoucherAPI(App_Session.HttpClientApi).Get_VoucherSearch("Kiri")).Balance);
        }

        [Fact]
        public async System.Threading.Tasks.Task GiftVoucher_SoldAtTheTill_PrintsItsVoucher()
        {
            var sale = new PosTransactionObj(PosTransaction.eTransactionType.Sale);
            var voucherLine = sale.AddItem(Item(500), 1, Math.Round(App.Session.TaxCalculator.RemoveTax(50m), 4));
            voucherLine.VoucherToFirstName = "Kiri";
            sale.AddPayment(PayType("Cash"), Math.Round(sale.Balance, 2), "");
            var saved = Complete(sale);

            // As the till's TryPrintGiftVouchers prints each voucher line (GiftVoucherHelper is internal to the
            // client), to the default printer: Mono takes no other name where no printer is installed.
            var started = DateTime.Now.AddSeconds(-1);
            var helper = typeof(App).Assembly.GetType("WelraRix.App.Helpers.GiftVoucherHelper");
            // The returned Task is awaited, so the file is written before the folder is searched;
            // the line key comes from saved.Items.Single().
            await (System.Threading.Tasks.Task)helper.GetMethod("PrintGiftVoucher2").Invoke(null, new object[] { 0, "", "", saved.Items.Single().Pk_PosTransItem, true });

            // The newest matching PDF by write time is taken, and Last throws if none was written.
            string file = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "WelraRix-print")).GetFiles("-*.pdf").Where(p => p.LastWriteTime >= started).OrderBy(p => p.LastWriteTime).Last().FullName;
            string pdf = File.ReadAllText(file);
            File.Delete(file);
            // The assertions search the raw file text: the header and the voucher strings.
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("To Kiri", pdf);
            Assert.Contains("Value   50.00", pdf);
        }

        [Fact]
        public async System.Threading.Tasks.Task ChargeToPerson_ThenSettleTheirBalance()
        {
            // A person row with key 77 is added straight to Store.
            Store["persons"].Add(new JObject { ["Fk_Person"] = 77, ["FirstName"] = "Ana", ["LastName"] = "Rua" });
            var sale = CoffeeAndMuffin();
            // Charge payment of 9.00 against person key 77.
            sale.AddPayment(PayType("Charge"), 9m, "Ana Rua", null, 77, null);
            Complete(sale);
            var api = new PosAPI(App_Session.HttpClientApi);
            // The settlement list shows 9.00 owed.
            Assert.Equal(9.00m, Math.Round((await api.Get_PersonSettlement(77)).First().Balance, 2));
            // What popChargePerson weighs a charge by: the person's balance and the debt allowed.
            Assert.Equal(-9.00m, Assert.Single(await new PersonAPI(App_Session.HttpClientApi).Get_SearchCC("Ana")).Balance);
            // The debt limit of 100 comes from the seeded system settings.
            Assert.Equal(100, App.Session.SysSettings.POS_MaxPersonDebt);

            // PersonSettlementForm's settlement: the person's balance paid off at the till.
            var settle = new PosTransactionObj(PosTransaction.eTransactionType.Sale) { Pk_Person = 77 };
            // A charge of -9.00 clears the debt and 9.00 cash pays it, so this settlement sale has
            // no items and nets to zero.
            settle.AddPayment(PayType("Charge"), -9m, "Settlement", null, 77, null);
            settle.AddPayment(PayType("Cash"), 9m, "");
            Complete(settle);

            api.CacheReset();
            var rows = await api.Get_PersonSettlement(77);
            // There are two rows now, the charge and its settlement, and the first has a zero
            // balance.
            Assert.Equal(2, rows.Count);
            Assert.Equal(0m, rows.First().Balance);
            // A person with no charges gets an empty list rather than an error.
            Assert.Empty(await api.Get_PersonSettlement(78));
        }

        [Fact]
        public async System.Threading.Tasks.Task ChargeToAccount_IsOnTheAccountPayment()
        {
            var sale = CoffeeAndMuffin();
            var account = CacheTable<Account>("Account").Single(p => p.AccountCode == "HOTEL");
            // The seeded HOTEL account must allow use as a POS account.
            Assert.True(account.AccountUse(Account.eAccUse.PosAccount));
            // Both the account code and its key are passed, and both are read back from the stored
            // payment.
            sale.AddPayment(PayType("Account"), 9m, "Charge to: HOTEL", account.AccountCode, null, account.PrimaryKey);
            var saved = Complete(sale);

            var payment = Controller.GetTransaction(saved.Pk_PosTransaction).Payments.Single();
            Assert.Equal("HOTEL", payment.AccountCode);
            Assert.Equal(account.PrimaryKey, payment.Fk_Account);
            Assert.Contains("Account", Report(new ReportsUrl_Xoff("TILL1")));
            await System.Threading.Tasks.Task.CompletedTask;
        }

        [Fact]
        public async System.Threading.Tasks.Task TourCommission_IsCalculatedAndSettled()
        {
            var sale = new PosTransactionObj(PosTransaction.eTransactionType.Sale) { TourCode = "BUS1" };
            sale.AddItem(Item(200), 2);
            // 60.00 cash pays for two of PLU 200.
            sale.AddPayment(PayType("Cash"), 60m, "");
            Complete(sale);
            var api = new PosAPI(App_Session.HttpClientApi);

            // popTourCommission's list of the day's tours.
            Assert.Equal("BUS1", Assert.Single(await new BookingAPI(App_Session.HttpClientApi).Get_TourCodes(DateTime.Today)).TourCode);
            // The commission is calculated first, and only then is it listed. For the 60.00 BUS1
            // sale it comes to 6.00, a tenth.
            await api.Method_CalculateTourCommissions(DateTime.Today, "BUS1");
            var commission = Assert.Single(await api.Get_TourCommissions(DateTime.Today, "BUS1"));
            Assert.Equal(6.00m, commission.Amount);
            Assert.Equal(6.00m, commission.Unsettled);

            // Returns the key of a till transaction that pays the commission out.
            int pk = await new SaleAPI(App_Session.HttpClientApi).Put_CommissionSettlement(new SaleBO.CommissionSettlement { Fk_Account = 1, UserCode = "ADM", TillName = "TILL1", Fk_PosCommissions = new System.Collections.Generic.List<int> { commission.Fk_PosCommission } });
            // The till loads the sale that pays the commission out.
            Assert.Equal(-6.00m, Math.Round(Controller.GetTransaction(pk).Balance, 2));
            // Unsettled becomes null once the commission is settled.
            Assert.Null(Assert.Single(await api.Get_TourCommissions(DateTime.Today, "BUS1")).Unsettled);
            // Settled once only.
            await Assert.ThrowsAnyAsync<Exception>(() => new SaleAPI(App_Session.HttpClientApi).Put_CommissionSettlement(new SaleBO.CommissionSettlement { Fk_PosCommissions = new System.Collections.Generic.List<int> { commission.Fk_PosCommission } }));
        }

        [Fact]
        public async System.Threading.Tasks.Task Receipt_IsPrintedAndEmailed()
        {
            var sale = CoffeeAndMuffin();
            // 10.00 is tendered, and the next line gives 1.00 back as change, a net of 9.00.
            sale.AddPayment(PayType("Cash"), 10m, "");
            sale.AddPayment(PayType("Cash"), -1m, "Change returned");
            var saved = Complete(sale);

            // The receipt HTML lists each line as units x description, with the 9.00 total.
            string html = await new ReceiptAPI(App_Session.HttpClientApi).Get_SalesReceiptHTML(saved.Pk_PosTransaction);
            Assert.Contains("1 x Coffee", html);
            Assert.Contains("9.00", html);

            // Print output goes into the folder handed to the block, and Single requires exactly
            // one file there.
            GateUi.PrintingTo("posprint", folder =>
            {
                // The receipt URL carries the footer text, and Print must return true.
                Assert.True(welrarixapp::WelraRix.App.Printing.ThermalReport.Print(new ReportsUrl_SaleReceipt(saved.Pk_PosTransaction, "", "Thank you, it's yours"), false, "Thermal.txt"));
                string printed = File.ReadAllText(Directory.GetFiles(folder).Single());
                Assert.Contains("Muffin", printed);
                Assert.Contains("Thank you, it's yours", printed);
                // The amounts stand in the receipt's right-hand column, 40 characters wide.
                Assert.Contains("TOTAL" + new string(' ', 31) + "9.00", printed);
            });

            var documents = new DocumentAPI(App_Session.HttpClientApi);
            // The receipt HTML is the message body, and the host records the sent email in the
            // emailsSent table of Store.
            await documents.Post_Email(new welrarixapp::WelraRix.Server.Database.BusinessObjects.DocumentBO.Email { ToAddress = "ana@example.com", Subject = "Your receipt", Message = html });
            Assert.Equal("ana@example.com", (string)Assert.Single(Store["emailsSent"].All())["To"]);
            // A malformed address must make Post_Email throw.
            await Assert.ThrowsAnyAsync<Exception>(() => documents.Post_Email(new welrarixapp::WelraRix.Server.Database.BusinessObjects.DocumentBO.Email { ToAddress = "not an address", Message = html }));
        }
    }
}
