/*
 * Drives the debtors screen, the option analysis, the locker window and the report designer
 * against a fresh server in each test, reading results through each screen's private binding
 * sources and the API classes. Most tests write rows straight into the server's stores with
 * AddBooking or AddTillSaleChargedToKiwi. They then invoke the screen's private loaders with
 * DebtorsServer.RunPrivate, which blocks until each async load ends, because MakeForm built the
 * screen with no WinForms context. Invoices are made through InvoicingAPI.Put_Invoices, and the
 * screens are loaded again afterwards to see the change. Screens that need a message loop are
 * waited on through GateUi helpers or WinForms timers.
 */
extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;
using Newtonsoft.Json.Linq;
using WelraRix.Tests.GateController;
using welrarixapp::WelraRix.App.Forms.AccountsAndContacts;
using welrarixapp::WelraRix.App.Forms.Analysis;
using welrarixapp::WelraRix.App.Forms.Reporting;
using welrarixapp::WelraRix.App.Forms.ThirdParty;
using welrarixapp::WelraRix.App.Reports;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using Xunit;
using InvoicingBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.InvoicingBO;
using LockerBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.LockerBO;
using ReportBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.ReportBO;

namespace WelraRix.Tests.Debtors
{
    /// <summary>
    /// Debtors and invoicing, the option analysis, lockers and report layouts, through the screens
    /// and API classes the client joins for them, logged on to the server stand-in. The bookings
    /// and the locker bank are the server's and the locker system's own data, put in their stores.
    /// </summary>
    [Collection("ClientSession")]
    public class DebtorsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own server, session and
        /// stores; the ClientSession collection keeps these tests from running in parallel with the
        /// others in it.
        /// </summary>
        private readonly DebtorsServer Server = new DebtorsServer();

        /// <summary>
        /// Ends the client session and the server after each test, and removes the session's ini
        /// file.
        /// </summary>
        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>
        /// Writes a booking row straight into the server's tourBookings store, bypassing the
        /// client. The row is always on product JET1, with voucher "V" plus its key. Amount and
        /// balance are set separately, so a paid account booking can show a balance of 0.
        /// </summary>
        private void AddBooking(int pk, string accountCode, DateTime when, int places, decimal amount, decimal balance)
        {
            Server.Store["tourBookings"].Add(new JObject
            {
                ["Pk_TourBooking"] = pk, ["AccountCode"] = accountCode, ["ProdCode"] = "JET1", ["ProductName"] = "Jet boat",
                ["ProductDateTime"] = when, ["BookingName"] = "Rua, Ana", ["Voucher"] = "V" + pk, ["SaleTypeE"] = 10,
                ["Places"] = places, ["AmountInc"] = amount, ["BalanceInc"] = balance,
            });
        }

        [Fact]
        public void Debtors_AccountBookingsAreInvoicedAndListed()
        {
            GateUi.EnsureDisplay();
            // Of these three, only 601 has a posting to its account (DetailTypeE 20, 240). 602 has
            // no account and 603 names HOTEL without a posting, so neither may reach the pending
            // tree.
            AddBooking(601, "KIWI", DateTime.Today.AddHours(9), 2, 240m, 0m);
            Server.Store["tourBookAccounts"].Add(JObject.Parse("{ pk_TourBookAccount: 1, Fk_TourBooking: 601, AccountCode: 'KIWI', DetailTypeE: 20, Amount: 240 }"));
            AddBooking(602, null, DateTime.Today.AddHours(9), 1, 120m, 120m);
            AddBooking(603, "HOTEL", DateTime.Today.AddHours(9), 1, 120m, 0m);

            using (var form = DebtorsServer.MakeForm(() => new ManageDebtorsForm()))
            {
                // Runs the screen's async loader and blocks until it ends; the form was made with
                // no WinForms context, so its awaits resume here instead of waiting on a message
                // loop.
                DebtorsServer.RunPrivate(form, "LoadPendingTree");
                // The tree is one flat list of nodes linked by ParentID: here group Grp:Agents,
                // then account Acc:KIWI, then the booking.
                var pending = (List<DebtorTreeNode>)DebtorsServer.Field<BindingSource>(form, "bsDebtorTree").DataSource;
                // Only the booking posted to an account and not yet invoiced is listed, under its account.
                var booking = pending.Single(p => p.NodeType == DebtorTreeNode.eNodeType.Booking);
                Assert.Equal(601, booking.Fk_TourBooking);
                Assert.Equal(240m, booking.DebtorAmount);
                Assert.Equal("Acc:KIWI", booking.ParentID);
                // The account caption is the account's name, three spaces, and its code in
                // parentheses.
                Assert.Equal("Kiwi Tours Ltd   (KIWI)", pending.Single(p => p.ID == "Acc:KIWI").Caption);
                Assert.Equal("Grp:Agents", pending.Single(p => p.ID == "Acc:KIWI").ParentID);

                // The batch is due 20 days after its invoice date, in business unit 1, the Head
                // Office unit set on the session. Each request names an account and the booking
                // and till sale keys to invoice for it.
                var batch = new InvoicingBO.InvoiceBatch { InvoiceDate = DateTime.Today, DueDate = DateTime.Today.AddDays(20), Fk_BusinessUnit = 1 };
                batch.InvoiceRequests.Add(new InvoicingBO.InvoiceRequest { Fk_Account = booking.Fk_Account, Fk_TourBookIDs = new List<int> { booking.Fk_TourBooking }, Fk_PosTransactions = new List<int>() });
                int batchId = new InvoicingAPI(App_Session.HttpClientApi).Put_Invoices(batch).GetAwaiter().GetResult();
                // Put_Invoices returns the new batch's key, so a positive value shows that the
                // batch was made.
                Assert.True(batchId > 0);

                DebtorsServer.RunPrivate(form, "LoadInvoiceList");
                var invoices = (List<InvoiceTreeNode>)DebtorsServer.Field<BindingSource>(form, "bsInvoice").DataSource;
                // The invoice list is a tree too, with the batch node Batch:<key> above its
                // invoices; here the batch node carries the same 240 as its one invoice.
                var invoice = invoices.Single(p => p.Fk_Invoice > 0);
                Assert.Equal("Kiwi Tours Ltd", invoice.AccountName);
                // The email address comes from the KIWI account that this server seeds.
                Assert.Equal("accounts@kiwitours.example", invoice.EmailAddress);
                Assert.Equal(240m, invoice.Amount);
                Assert.Equal("Batch:" + batchId, invoice.ParentID);
                Assert.Equal(240m, invoices.Single(p => p.ID == "Batch:" + batchId).Amount);

                // Once invoiced, its posting is on the invoice and the booking leaves the pending tree.
                DebtorsServer.RunPrivate(form, "LoadPendingTree");
                pending = (List<DebtorTreeNode>)DebtorsServer.Field<BindingSource>(form, "bsDebtorTree").DataSource;
                Assert.DoesNotContain(pending, p => p.NodeType == DebtorTreeNode.eNodeType.Booking);
            }
        }

        /// <summary>A booking posted to an agent at a commission rate lists its value, the agent's commission and what is left to invoice.</summary>
        [Fact]
        public void Debtors_ABookingsCommissionIsListedApartFromItsAmount()
        {
            GateUi.EnsureDisplay();
            AddBooking(604, "KIWI", DateTime.Today.AddHours(9), 2, 240m, 0m);
            Server.Store["tourBookAccounts"].Add(JObject.Parse("{ pk_TourBookAccount: 1, Fk_TourBooking: 604, AccountCode: 'KIWI', DetailTypeE: 20, Amount: 240 }"));
            // The commission is a second posting, DetailTypeE 80, held as -24 against the 240.
            Server.Store["tourBookAccounts"].Add(JObject.Parse("{ pk_TourBookAccount: 2, Fk_TourBooking: 604, AccountCode: 'KIWI', DetailTypeE: 80, Amount: -24 }"));

            using (var form = DebtorsServer.MakeForm(() => new ManageDebtorsForm()))
            {
                DebtorsServer.RunPrivate(form, "LoadPendingTree");
                var booking = ((List<DebtorTreeNode>)DebtorsServer.Field<BindingSource>(form, "bsDebtorTree").DataSource).Single(p => p.NodeType == DebtorTreeNode.eNodeType.Booking);
                // Worked: DebtorAmount is 240 and Commission is 24 with its sign turned. Pending
                // is 240 - 24 = 216, and PercentComm is 24 / 240 = 0.1, taken from the postings
                // rather than the account's 15%.
                Assert.Equal(new decimal?[] { 240m, 24m, 216m, 0.1m }, new[] { booking.DebtorAmount, booking.Commission, booking.Pending, booking.PercentComm });
            }
        }

        /// <summary>A finished till sale of Coffee, paid by the till's Account payment to KIWI.</summary>
        private void AddTillSaleChargedToKiwi(int pk, int units, decimal amount)
        {
            // A till sale goes into the server's posTransactions store with status 50, one Coffee
            // item and one payment that names KIWI both by code and by key 11.
            Server.Store["posTransactions"].Add(new JObject
            {
                ["Pk_PosTransaction"] = pk, ["PosStatusE"] = 50, ["TransDateTime"] = DateTime.Today.AddHours(10),
                ["Items"] = new JArray(new JObject { ["Description"] = "Coffee", ["Units"] = units }),
                ["Payments"] = new JArray(new JObject { ["PayCode"] = "Account", ["Amount"] = amount, ["AccountCode"] = "KIWI", ["Fk_Account"] = 11 }),
            });
        }

        /// <summary>A till sale charged to an account (the till's Account payment) is the account's debtor until it is invoiced.</summary>
        [Fact]
        public void Debtors_ATillSaleChargedToAnAccountIsInvoiced()
        {
            GateUi.EnsureDisplay();
            AddTillSaleChargedToKiwi(71, 2, 9.5m);

            using (var form = DebtorsServer.MakeForm(() => new ManageDebtorsForm()))
            {
                DebtorsServer.RunPrivate(form, "LoadPendingTree");
                var sale = ((List<DebtorTreeNode>)DebtorsServer.Field<BindingSource>(form, "bsDebtorTree").DataSource).Single(p => p.NodeType == DebtorTreeNode.eNodeType.Booking);
                // A till sale shows as a Booking node with its key in Fk_PosTransaction. The
                // object arrays compare by boxed Equals, so 71 must stay an int and 9.5m a
                // decimal.
                Assert.Equal(new object[] { 71, 9.5m, "Acc:KIWI" }, new object[] { sale.Fk_PosTransaction, sale.DebtorAmount, sale.ParentID });

                var batch = new InvoicingBO.InvoiceBatch { InvoiceDate = DateTime.Today, DueDate = DateTime.Today.AddDays(20), Fk_BusinessUnit = 1 };
                // The request lists no bookings, only the till sale's key.
                batch.InvoiceRequests.Add(new InvoicingBO.InvoiceRequest { Fk_Account = sale.Fk_Account, Fk_TourBookIDs = new List<int>(), Fk_PosTransactions = new List<int> { sale.Fk_PosTransaction } });
                Assert.True(new InvoicingAPI(App_Session.HttpClientApi).Put_Invoices(batch).GetAwaiter().GetResult() > 0);

                DebtorsServer.RunPrivate(form, "LoadInvoiceList");
                Assert.Equal(9.5m, ((List<InvoiceTreeNode>)DebtorsServer.Field<BindingSource>(form, "bsInvoice").DataSource).Single(p => p.Fk_Invoice > 0).Amount);
                DebtorsServer.RunPrivate(form, "LoadPendingTree");
                Assert.DoesNotContain((List<DebtorTreeNode>)DebtorsServer.Field<BindingSource>(form, "bsDebtorTree").DataSource, p => p.NodeType == DebtorTreeNode.eNodeType.Booking);
            }
        }

        /// <summary>A till refund to an account is listed under Creditors, and its credit invoice is for the amount owed to the account.</summary>
        [Fact]
        public void Debtors_ATillRefundToAnAccountIsCreditedAsOwedToIt()
        {
            GateUi.EnsureDisplay();
            // Negative units and a negative amount make this a refund of 9.50 to KIWI.
            AddTillSaleChargedToKiwi(72, -2, -9.5m);

            using (var form = DebtorsServer.MakeForm(() => new ManageDebtorsForm()))
            {
                // The toggle's own handler loads the creditors' tree; a second load beside it would race it.
                DebtorsServer.Field<DevExpress.XtraEditors.ToggleSwitch>(form, "ChkCreditors").IsOn = true;
                // The data source is read again on each call, since a load replaces the list.
                // Before the first load the as-cast gives null, which ?. and == true turn into
                // false.
                Func<List<DebtorTreeNode>> tree = () => DebtorsServer.Field<BindingSource>(form, "bsDebtorTree").DataSource as List<DebtorTreeNode>;
                GateUi.PumpUntil(() => tree()?.Any(p => p.NodeType == DebtorTreeNode.eNodeType.Booking) == true);
                var refund = tree().Single(p => p.NodeType == DebtorTreeNode.eNodeType.Booking);
                // The refund's amount stays negative in the creditors' tree.
                Assert.Equal(-9.5m, refund.DebtorAmount);

                // AsCreditInvoice makes the batch a credit invoice, whose amount keeps the
                // refund's -9.50.
                var batch = new InvoicingBO.InvoiceBatch { InvoiceDate = DateTime.Today, DueDate = DateTime.Today.AddDays(20), Fk_BusinessUnit = 1, AsCreditInvoice = true };
                batch.InvoiceRequests.Add(new InvoicingBO.InvoiceRequest { Fk_Account = refund.Fk_Account, Fk_TourBookIDs = new List<int>(), Fk_PosTransactions = new List<int> { refund.Fk_PosTransaction } });
                new InvoicingAPI(App_Session.HttpClientApi).Put_Invoices(batch).GetAwaiter().GetResult();

                DebtorsServer.RunPrivate(form, "LoadInvoiceList");
                Assert.Equal(-9.5m, ((List<InvoiceTreeNode>)DebtorsServer.Field<BindingSource>(form, "bsInvoice").DataSource).Single(p => p.Fk_Invoice > 0).Amount);
            }
        }

        /// <summary>
        /// The invoice printed lists each booking's and till sale's amount and the commission taken
        /// off, which add up to its total, and the invoice note typed for its batch.
        /// </summary>
        [Fact]
        public void Debtors_TheInvoicePdfListsEachAmountTheCommissionAndTheNote()
        {
            // No screen is opened here, so no display is needed; the invoice is made and printed
            // only through the API.
            AddBooking(607, "KIWI", DateTime.Today.AddHours(9), 2, 198m, 0m);
            AddBooking(608, "KIWI", DateTime.Today.AddHours(9), 1, 99m, 0m);
            Server.Store["tourBookAccounts"].Add(JObject.Parse("{ pk_TourBookAccount: 1, Fk_TourBooking: 607, AccountCode: 'KIWI', DetailTypeE: 20, Amount: 198 }"));
            // Each booking has its amount posted and a 10% commission posted against it: -19.8 on
            // 198 and -9.9 on 99.
            Server.Store["tourBookAccounts"].Add(JObject.Parse("{ pk_TourBookAccount: 2, Fk_TourBooking: 607, AccountCode: 'KIWI', DetailTypeE: 80, Amount: -19.8 }"));
            Server.Store["tourBookAccounts"].Add(JObject.Parse("{ pk_TourBookAccount: 3, Fk_TourBooking: 608, AccountCode: 'KIWI', DetailTypeE: 20, Amount: 99 }"));
            Server.Store["tourBookAccounts"].Add(JObject.Parse("{ pk_TourBookAccount: 4, Fk_TourBooking: 608, AccountCode: 'KIWI', DetailTypeE: 80, Amount: -9.9 }"));
            AddTillSaleChargedToKiwi(73, 2, 9.5m);
            var api = new InvoicingAPI(App_Session.HttpClientApi);
            var batch = new InvoicingBO.InvoiceBatch { InvoiceDate = DateTime.Today, DueDate = DateTime.Today.AddDays(20), Fk_BusinessUnit = 1, InvoiceNote = "Thank you for the December groups" };
            batch.InvoiceRequests.Add(new InvoicingBO.InvoiceRequest { Fk_Account = 11, Fk_TourBookIDs = new List<int> { 607, 608 }, Fk_PosTransactions = new List<int> { 73 } });
            api.Put_Invoices(batch).GetAwaiter().GetResult();

            // The batch had one request, so the store holds exactly one invoice, and the PDF call
            // takes that invoice's key.
            int fk_Invoice = (int)Server.Store["invoices"].All().Single()["Fk_Invoice"];
            // The PDF comes back as base64 and is read as ASCII text, so the checks below find
            // only text that the PDF writes uncompressed.
            var pdf = Encoding.ASCII.GetString(Convert.FromBase64String(api.Get_InvoicePDF(fk_Invoice).GetAwaiter().GetResult().PDF_Base64));
            // Worked: 198 + 99 + 9.50 = 306.50, and commission of 19.80 + 9.90 = 29.70 comes off
            // it, leaving the total of 276.80. Each piece includes a parenthesis, because PDF text
            // strings sit between parentheses.
            foreach (var line in new[] { "V607  198.00)", "V608  99.00)", "(Till sale #73  9.50)", "(Commission -29.70)", "(Total 276.80)", "(Thank you for the December groups)" })
                Assert.Contains(line, pdf);
        }

        /// <summary>Show detail, ticked on the pending tree, shows each booking's summary below it at once.</summary>
        [Fact]
        public void Debtors_ShowDetailOpensEachBookingsSummaryBelowIt()
        {
            GateUi.EnsureDisplay();
            // Two account bookings posted at 240 each, each posting keyed the same as its booking;
            // the doubled braces in the interpolated string give the JSON its own braces.
            foreach (int pk in new[] { 605, 606 })
            {
                AddBooking(pk, "KIWI", DateTime.Today.AddHours(9), 2, 240m, 0m);
                Server.Store["tourBookAccounts"].Add(JObject.Parse($"{{ pk_TourBookAccount: {pk}, Fk_TourBooking: {pk}, AccountCode: 'KIWI', DetailTypeE: 20, Amount: 240 }}"));
            }

            using (var form = DebtorsServer.MakeForm(() => new ManageDebtorsForm()))
            {
                DebtorsServer.RunPrivate(form, "LoadPendingTree");
                var tree = DebtorsServer.Field<DevExpress.XtraTreeList.TreeList>(form, "TreeGenerateInvoices");
                // Expands every node so that the booking rows are laid out and can be hit.
                tree.ExpandAll();
                // Maps a pixel row at x 60 to the key of the booking under it, or null where no
                // booking node lies there.
                Func<int, int?> bookingAt = p => (tree.GetDataRecordByNode(tree.CalcHitInfo(new System.Drawing.Point(60, p)).Node) as DebtorTreeNode)?.Fk_TourBooking;
                // The top of the second booking's row, as the tree first lays it out.
                int y = Enumerable.Range(0, tree.Height).First(p => bookingAt(p) == 606);

                // Ticking Show detail alone must open the summaries, with no further call.
                DebtorsServer.Field<DevExpress.XtraEditors.CheckEdit>(form, "ChkShowDetail").Checked = true;
                // The row where 606 began now falls on 605, since 605's summary opened below it
                // and pushed 606 down.
                Assert.Equal(605, bookingAt(y));
            }
        }

        [Fact]
        public void OptionAnalysis_PivotsTheOptionsOfTheDaysBookings()
        {
            GateUi.EnsureDisplay();
            // 612 lies ten days back, before the day analysed, so none of its options may appear.
            AddBooking(611, "KIWI", DateTime.Today.AddHours(9), 3, 307m, 307m);
            AddBooking(612, "KIWI", DateTime.Today.AddDays(-10).AddHours(9), 1, 100m, 100m);
            // The Itinerary's booking: its items, and a person a unit of each (the photo add-on takes no place).
            Server.Store["tourBookings"].Update(p => (int)p["Pk_TourBooking"] == 611, p => p["Items"] = JArray.Parse("[ { Code: 'ADULT', Units: 2, PlacesPerUnit: 1, UnitPriceInc: 99 }, { Code: 'CHILD', Units: 1, PlacesPerUnit: 1, UnitPriceInc: 60 }, { Code: 'PHOTO', Units: 1, PlacesPerUnit: 0, UnitPriceInc: 49 }, { Code: 'FAMILY', Units: 0, PlacesPerUnit: 4, UnitPriceInc: 300 } ]"));
            // One person per unit of each item that has units: two ADULT, one CHILD and one PHOTO;
            // FAMILY has 0 units and gets none.
            foreach (var option in new[] { "ADULT", "ADULT", "CHILD", "PHOTO" })
            {
                Server.Store["bookPersons"].Add(new JObject { ["TourBookID"] = 611, ["OptionCode"] = option });
            }
            // A booking of the day cancelled in the Itinerary keeps its items; it sold nothing.
            AddBooking(613, "KIWI", DateTime.Today.AddHours(13), 1, 50m, 0m);
            // BookStatusE 20 marks 613 as cancelled, so its SENIOR item must not appear among the
            // rows.
            Server.Store["tourBookings"].Update(p => (int)p["Pk_TourBooking"] == 613, p => { p["BookStatusE"] = 20; p["Items"] = JArray.Parse("[ { Code: 'SENIOR', Units: 1, PlacesPerUnit: 1, UnitPriceInc: 50 } ]"); });

            using (var form = DebtorsServer.MakeForm(() => new DrateLorOptionAnalysis(new welrarixapp::WelraRix.VbForms.Controller(), null)))
            {
                // The date range starts on today.
                form.GetType().GetMethod("btnRefresh_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                var rows = (List<DrateLorAnalysisDataWrapper>)DebtorsServer.Field<BindingSource>(form, "BsDrateLorDataWrapper").DataSource;

                // Rows come in the order ADULT, CHILD, PHOTO; FAMILY (0 units) and SENIOR (on a
                // cancelled booking) are left out.
                Assert.Equal(new[] { "ADULT", "CHILD", "PHOTO" }, rows.Select(p => p.OptionName));
                var adult = rows.Single(p => p.OptionName == "ADULT");
                Assert.Equal(2, adult.Units);
                // Worked: 2 units at 99 gives 198, and the hour of 9 is the booking's time, today
                // plus 9 hours.
                Assert.Equal(198m, adult.Amount);
                Assert.Equal(9, adult.Hour);
                Assert.Equal("Kiwi Tours Ltd", adult.AccountName);
                Assert.Equal(60m, rows.Single(p => p.OptionName == "CHILD").Amount);
                var photo = rows.Single(p => p.OptionName == "PHOTO");
                // PHOTO takes no place, since its PlacesPerUnit is 0, so its places are 0 though
                // it sold 1 unit for 49. The array holds an int, an int and a decimal, so boxed
                // Equals matches.
                Assert.Equal(new object[] { 1, 0, 49m }, new object[] { photo.Units, photo.Places, photo.Amount });

                // Print draws the pivot as the screen shows it: its rows' text, dark on the grid's white
                // cells, lies below the column headers of the printed image.
                form.Show();
                System.Drawing.Bitmap printed = null;
                // When the preview dialog shows, the form's print image is copied first. The modal
                // forms are then closed in reverse of their open-forms order, so that
                // BtnPrint_Click returns.
                GateUi.WhenShown<PrintPreviewDialog>(preview =>
                {
                    printed = new System.Drawing.Bitmap((System.Drawing.Image)typeof(PivotAnalysisFormEx).GetField("_printImage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form));
                    foreach (var open in Application.OpenForms.OfType<Form>().Where(f => f.Modal).Reverse().ToList())
                        open.Close();
                });
                typeof(PivotAnalysisFormEx).GetMethod("BtnPrint_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                // Looks for any dark pixel, with brightness under 0.3, in rows 30 to 69 and
                // columns 2 to 201 of the printed image.
                Assert.Contains(Enumerable.Range(30, 40).SelectMany(y => Enumerable.Range(2, 200).Select(x => printed.GetPixel(x, y))), p => p.GetBrightness() < 0.3f);
            }
        }

        [Fact]
        public void Lockers_APersonIsGivenAFreeLockerOfTheGroup()
        {
            GateUi.EnsureDisplay();
            // The shipped locker bank: a group of four free lockers.
            var api = new LockerAPI(App_Session.HttpClientApi);

            // The locker window lists the groups; the group's Select link gives the person a locker
            // and the window closes once the allocation is confirmed.
            var messages = new List<string>();
            // The window is shown modally inside GateUi.Run, so everything that happens while it
            // is open is driven by the two timers.
            GateUi.Run(() =>
            {
                // The window's continuations run when the test pumps them (Departures.UiQueue says why).
                var context = new Departures.UiQueue();
                // Turning AutoInstall off keeps WinForms from putting its own context over the
                // queue when the window is made; the finally block turns it back on.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(context);
                bool selected = false;
                // Every 100 ms this timer runs the continuations posted to the queue. Once the
                // window's group list has loaded, it clicks the Select column of the only group,
                // and the selected flag keeps that to a single click.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    context.RunPosted();
                    var open = Application.OpenForms.OfType<popLockerIntegration>().FirstOrDefault(p => p.Visible);
                    var groups = open == null ? null : GateUi.Field<BindingSource>(open, "BsLockers").DataSource as List<LockerBO.GroupInfo>;
                    if (selected || groups == null) return;
                    selected = true;
                    // The row-hit handler is given only a hit on the Select column, in place of a
                    // click on that group's link.
                    var hit = new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo { Column = GateUi.Field<DevExpress.XtraGrid.Columns.GridColumn>(open, "_SelectColumn") };
                    open.GetType().GetMethod("Grid__RowColumnHit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(open, new object[] { groups.Single(), hit });
                };
                // A second timer answers the message boxes, as the first is held while a message box
                // that a continuation it ran shows is open.
                var answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    // Each visible form other than the locker window is treated as a message box:
                    // its title is kept and it is closed with OK.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(p => p.Visible && !(p is popLockerIntegration)).ToList())
                    {
                        messages.Add(open.Text);
                        open.DialogResult = DialogResult.OK;
                        open.Close();
                    }
                };
                timer.Start();
                answer.Start();
                try
                {
                    using (var window = new popLockerIntegration())
                    {
                        // ShowDialog blocks until the window closes; it gives person 5 a locker
                        // with the identifier CARD5.
                        window.ShowDialog(null, new LockerBO.Person { Fk_Person = 5 }, "CARD5");
                    }
                }
                finally
                {
                    timer.Stop();
                    answer.Stop();
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                }
            });
            // Only one message box showed, the allocation's confirmation.
            Assert.Equal(new[] { "Locker allocated" }, messages);
            var given = Server.Store["lockers"].Find("LockerID", "L11");
            Assert.Equal(5, (int)given["Fk_Person"]);
            Assert.Equal("CARD5", (string)given["Identifier"]);
            // Worked: the group's four free lockers, less L11, leave 3 free.
            Assert.Equal(3, api.Get_LockerGroups().GetAwaiter().GetResult().Single().NumAvailableLockers);

            // The group is full: the refusal comes back in _Message, as the locker window shows it.
            Server.Store["lockers"].Update(p => (int)p["Fk_Person"] == 0, p => p["Fk_Person"] = 99);
            // Every free locker now belongs to person 99, so taking one from group G1 for person 6
            // is refused.
            var refused = api.Put_TakeLockerFromGroup(new LockerBO.PersonLocker { Fk_Person = 6, LockerGroupID = "G1", Identifier = "CARD6" }).GetAwaiter().GetResult();
            Assert.True(refused.HasError);

            api.Put_ReleaseLocker(5, true).GetAwaiter().GetResult();
            // Releasing person 5's locker frees L11 only; the other three stay with person 99, so
            // 1 locker is free.
            Assert.Equal(1, api.Get_LockerGroups().GetAwaiter().GetResult().Single().NumAvailableLockers);
        }

        [Fact]
        public void ReportLayouts_AreEditedAndSavedThroughTheDesignerCommands()
        {
            // The layout text that each save below must give back unchanged.
            const string edited = "<XtraReportsLayoutSerializer><Band Name=\"Detail\" HeightF=\"42\" /></XtraReportsLayoutSerializer>";

            // A report's own layout (ReportEx): none saved yet, then saved by the designer's save command.
            Assert.False(new ReportEx().LoadCustomisation("default"));
            // The report is loaded from the edited layout and opened in a designer panel made with
            // no WinForms context.
            var report = new ReportEx();
            report.LoadLayout(new MemoryStream(Encoding.UTF8.GetBytes(edited)));
            var panel = DebtorsServer.MakeForm(() => new XRDesignPanel());
            panel.OpenReport(report);
            // SaveCommandHandler takes over the panel's save command and stores the layout under
            // the name default; after the save, the panel reports the report as Saved.
            panel.AddCommandHandler(new SaveCommandHandler(panel, "default"));
            panel.ExecCommand(ReportCommand.SaveFile);
            Assert.Equal(ReportState.Saved, panel.ReportState);

            var reopened = new ReportEx();
            // A new report reads that customisation back, and the layout it writes out must match
            // the edited text exactly.
            Assert.True(reopened.LoadCustomisation("default"));
            var saved = new MemoryStream();
            reopened.SaveLayout(saved);
            Assert.Equal(edited, Encoding.UTF8.GetString(saved.ToArray()));

            // A report view (DxReportCommandHandler): uploaded under its template and view name.
            var done = new ManualResetEventSlim();
            var viewPanel = DebtorsServer.MakeForm(() => new XRDesignPanel());
            viewPanel.OpenReport(reopened);
            var handler = new DxReportCommandHandler(viewPanel, new ReportBO.ReportSummary { TemplateName = "Invoice", ViewName = "Plain" });
            // The handler's save completes later, raising SaveCompleted_Event, and the test waits
            // on that event for at most 15 s.
            handler.SaveCompleted_Event += (s, e) => done.Set();
            viewPanel.AddCommandHandler(handler);
            // With no context here, the save's continuations do not need a message loop to resume.
            SynchronizationContext.SetSynchronizationContext(null);
            viewPanel.ExecCommand(ReportCommand.Save);
            Assert.True(done.Wait(15000));

            var api = new ReportAPI(App_Session.HttpClientApi);
            // The uploaded view is found in the server's report list by its view name, and it must
            // carry its template name and the edited layout.
            var summary = api.Get_ReportList().GetAwaiter().GetResult().Single(p => p.ViewName == "Plain");
            Assert.Equal("Invoice", summary.TemplateName);
            Assert.Equal(edited, api.Get_ReportTemplate(summary.Fk_SysReport).GetAwaiter().GetResult().ReportLayoutXML);
        }
    }
}
