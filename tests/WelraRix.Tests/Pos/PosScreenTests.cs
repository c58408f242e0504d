extern alias welrarixapp;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WelraRix.Tests.Departures;
using WelraRix.Tests.GateController;
using welrarixapp::WelraRix.App.Data.POS;
using Xunit;
using App = welrarixapp::WelraRix.App.App;
using PosForm = welrarixapp::WelraRix.App.Forms.Pos.PosForm;
using PosForms = welrarixapp::WelraRix.App.Forms.Pos;

namespace WelraRix.Tests.Pos
{
    /// <summary>
    /// The till screen as the cashier uses it: opened from the main window after logon, items
    /// typed into its entry box by PLU.
    /// </summary>
    [Collection("ClientSession")]
    public class PosScreenTests : IDisposable
    {
        private class Server : ClientServer
        {
            public Server() : base("POSSCREEN")
            {
            }

            protected override void Seed()
            {
                Store["RetailItem"].Add(JObject.Parse("{ ItemID: 81, PrimaryKey: 81, Active: true, AllowDiscount: true, ItemDesc: 'Postcard', ItemGroup: 'Shop', ItemTypeE: 50, PLUcode: 810, PriceEx: 1.7391, PriceInc: 2.00, PriceTypeE: 0, CostEx: 0.50 }"));
                Store["RetailItem"].Add(JObject.Parse("{ ItemID: 82, PrimaryKey: 82, Active: true, AllowDiscount: true, ItemDesc: 'Town map', ItemGroup: 'Shop', ItemTypeE: 50, PLUcode: 811, PriceEx: 3.4783, PriceInc: 4.00, PriceTypeE: 0, CostEx: 1.00 }"));
                Store["RetailItem"].Add(JObject.Parse("{ ItemID: 83, PrimaryKey: 83, Active: true, ItemDesc: 'Ticket', ItemGroup: 'Events', ItemTypeE: 200, PLUcode: 830, PriceEx: 0, PriceInc: 0, PriceTypeE: 0 }"));
                Store["posTransactions"].Add(JObject.Parse("{ Pk_PosTransaction: 1, TillName: 'TILL1', PosStatusE: 30, PosTransE: 10, TransDateTime: '" + DateTime.Now.ToString("s") + "', Items: [{ Description: 'Postcard', Units: 1, UnitListPriceEx: 2 }] }"));
                Store["giftVouchers"].Add(JObject.Parse("{ Fk_GiftVoucher: 1, VoucherReference: 'GV1', RecipientFirstName: 'Kiri', Balance: 50 }"));
                Store["persons"].Add(JObject.Parse("{ Fk_Person: 41, FirstName: 'Ana', LastName: 'Reyes' }"));
                Store["PosPayType"].Add(JObject.Parse("{ PaymentTypeID: 7, PrimaryKey: 7, Active: true, DisplayOrder: 7, EditOrder: 7, MenuCode: 'Card', PayBehaviourE: 40, PayCode: 'Card', ReportGroup: 'Card' }"));
                Store["PosMenu"].Add(JObject.Parse("{ PrimaryKey: 37, MenuCaption: 'Credit card', MenuCode: 'Card', MenuTypeE: 20, RowPosition: 3, ColumnPosition: 2, SizeE: 0, IconID: -1, Color: 0, sk_Parent: 1 }"));
                Store["PosMenu"].Add(JObject.Parse("{ PrimaryKey: 38, MenuCaption: 'Exchange tender', MenuCode: '14', MenuTypeE: 40, RowPosition: 3, ColumnPosition: 3, SizeE: 0, IconID: -1, Color: 0, sk_Parent: 1 }"));
                Store["personMemberships"].Add(JObject.Parse("{ Fk_PersonMembership: 1, Fk_Person: 41, Fk_Membership: 1, CardRef: 'AP-9', StatusE: 1, EndDate: '" + DateTime.Today.AddYears(1).ToString("s") + "' }"));
            }

            /// <summary>The till looks up its customer through AutoMapper's maps, which the program makes at its start.</summary>
            protected override void Connected(object root)
            {
                ClientServer.InitialiseAutoMapper(root);
                base.Connected(root);
            }
        }

        private readonly Server _Server = new Server();

        public void Dispose()
        {
            _Server.Dispose();
        }

        private static object Member(PosForm form, string name)
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            var field = typeof(PosForm).GetField(name, flags);
            return field != null ? field.GetValue(form) : typeof(PosForm).GetProperty(name, flags).GetValue(form);
        }

        /// <summary> Types the text into the till's entry box and ends it with Enter. </summary>
        private static void Type(PosForm form, string text)
        {
            ((Control)Member(form, "txtAction")).Text = text;
            try
            {
                typeof(PosForm).GetMethod("txtAction_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { Member(form, "txtAction"), new KeyPressEventArgs('\r') });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary> Presses the till's menu button of that caption, as the cashier's click does. </summary>
        private static void Press(PosForm pos, string caption)
        {
            var cache = typeof(App).GetProperty("Cache", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
            var db = cache.GetType().GetProperty("DB").GetValue(cache);
            var button = ((System.Collections.Generic.IEnumerable<welrarixapp::WelraRix.Server.Database.PosMenu>)db.GetType().GetProperty("PosMenu").GetValue(db)).Single(p => p.MenuCaption == caption);
            typeof(PosForm).GetMethod("ProcessMenuEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pos, new object[] { Member(pos, "buttonPanelBottom"), button, "", "" });
        }

        /// <summary> Presses OK on the till's "Discount" message once it shows, then runs answered. </summary>
        private static void AnswerDiscountBox(Action answered)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.OfType<Form>().LastOrDefault(f => f.Visible && f.Text == "Discount");
                if (box == null) return;
                timer.Stop();
                GateUi.Click(box, "OK");
                answered();
            };
            timer.Start();
        }

        /// <summary> The till opened from the main window, as the cashier opens it. </summary>
        private static void OnTill(Action<PosForm, UiQueue> act)
        {
            UiQueue.OnMainWindow((main, context) =>
            {
                var pos = (PosForm)main.ShowForm("welrarix.NxPos");
                GateUi.PumpUntil(() => context.RunPosted() && pos.Visible);
                act(pos, context);
            });
        }

        [Fact]
        public void TwoTypedPlus_AreLinedUpInTypedOrder_WithTheLastOneSelected()
        {
            string[] lines = null;
            bool lastSelected = false;
            DataGridViewCellStyle focusedCell = null;
            OnTill((pos, context) =>
            {
                Type(pos, "810");
                Type(pos, "811");
                GateUi.PumpUntil(() => context.RunPosted());

                var sale = (PosTransactionObj)Member(pos, "Transaction");
                lines = sale.Items.OrderBy(p => p.SequenceNum).Select(p => p.Description).ToArray();
                lastSelected = ReferenceEquals(Member(pos, "SelectedItem"), sale.Items.Single(p => p.PluCode == 811));

                // The focused line is drawn as the till colours it, light grey, in the line's own text colour.
                var grid = ((Control)Member(pos, "gridPos")).Controls.OfType<DataGridView>().Single();
                grid.CellFormatting += (s, e) => { if (e.RowIndex == grid.CurrentCell?.RowIndex) focusedCell = e.CellStyle.Clone(); };
                grid.DrawToBitmap(new System.Drawing.Bitmap(grid.Width, grid.Height), new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
            });

            Assert.Equal(new[] { "Postcard", "Town map" }, lines);
            Assert.True(lastSelected, "The line of the item typed last is the selected line.");
            Assert.Equal(System.Drawing.Color.Gainsboro, focusedCell.SelectionBackColor);
            Assert.Equal(focusedCell.ForeColor, focusedCell.SelectionForeColor);
        }

        /// <summary>
        /// A customer's loyalty discount put on the sale from Customers, with the till behind it: the
        /// till's grid is redrawn, and keeps the sale's lines and totals; the till comes forward at
        /// the size it opened with (Mono restored it, maximised, to a bare title bar behind Customers).
        /// </summary>
        [Fact]
        public void ALoyaltyDiscountFromCustomers_KeepsTheTillsTotalsAndSize()
        {
            _Server.Store["customers"].Add(JObject.Parse("{ ID: 1, FirstName: 'Mere', LastName: 'Tane', Active: true }"));
            int rows = 0;
            System.Drawing.Size opened = default(System.Drawing.Size), handed = default(System.Drawing.Size);
            OnTill((pos, context) =>
            {
                opened = pos.Size;
                Type(pos, "810");
                Type(pos, "811");
                Type(pos, "810");
                GateUi.PumpUntil(() => context.RunPosted());
                var main = (welrarixapp::WelraRix.App.Forms.Shell.MainForm)pos.MdiParent;
                var customers = (welrarixapp::WelraRix.App.Forms.Customer.ManageCustomersForm)main.ShowForm("welrarix.ManageCustomers");
                GateUi.PumpUntil(() => context.RunPosted() && customers.Visible);
                GateUi.Field<BindingSource>(customers, "bsCustomer").DataSource = new welrarixapp::WelraRix.App.Data.Customer.CustomerObj { ID = 1, LastName = "Tane" };
                var friends = new welrarixapp::WelraRix.App.Data.Customer.CustomerObj.LoyaltyProgram { ID = 1, DiscountPluCode = 900, Active = true, ExpiryDate = DateTime.Today };
                typeof(welrarixapp::WelraRix.App.Forms.Customer.ManageCustomersForm).GetMethod("UseLoyaltyDiscount", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(customers, new object[] { friends });
                GateUi.PumpUntil(() => context.RunPosted());
                rows = ((Control)Member(pos, "gridPos")).Controls.OfType<DataGridView>().Single().RowCount;
                handed = pos.Size;
            });

            Assert.Equal(5, rows);
            Assert.Equal(opened, handed);
        }

        /// <summary>
        /// A loyalty card's promotion put on the sale from Customers (a click on its card, then
        /// Apply promotion): the promotion its code names comes off the till's lines, where the
        /// till was told of an error, and the till comes forward at the size it opened with (Mono
        /// restored it, maximised, to a bare title bar).
        /// </summary>
        [Fact]
        public void ALoyaltyCardsPromotion_ComesOffTheSale_WithTheTillInFront()
        {
            _Server.Store["customers"].Add(JObject.Parse("{ ID: 1, FirstName: 'Mere', LastName: 'Tane', Active: true }"));
            decimal total = 0;
            string[] notes = null;
            System.Drawing.Size opened = default(System.Drawing.Size), handed = default(System.Drawing.Size);
            OnTill((pos, context) =>
            {
                opened = pos.Size;
                Type(pos, "810");
                Type(pos, "811");
                var main = (welrarixapp::WelraRix.App.Forms.Shell.MainForm)pos.MdiParent;
                var customers = (welrarixapp::WelraRix.App.Forms.Customer.ManageCustomersForm)main.ShowForm("welrarix.ManageCustomers");
                GateUi.PumpUntil(() => context.RunPosted() && customers.Visible);
                var customer = new welrarixapp::WelraRix.App.Data.Customer.CustomerObj { ID = 1, LastName = "Tane" };
                customer.LoyaltyPrograms.Add(new welrarixapp::WelraRix.App.Data.Customer.CustomerObj.LoyaltyProgram { ID = 1, CardNumber = "5001", PromoCodes = "EARLY10", Active = true, ExpiryDate = DateTime.Today });
                GateUi.Field<BindingSource>(customers, "bsCustomer").DataSource = customer;
                var cards = GateUi.Field<DevExpress.XtraGrid.GridControl>(customers, "grdLoyaltyPrograms").Controls.OfType<DataGridView>().Single();
                GateUi.PumpUntil(() => context.RunPosted() && cards.RowCount == 1);
                var cell = cards.GetCellDisplayRectangle(cards.Columns.Cast<DataGridViewColumn>().Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "CardNumber").Index, 0, false);
                GateUi.WhenShown<welrarixapp::WelraRix.App.Forms.Customer.CustomerLoyaltyLookupForm>(lookup =>
                {
                    AnswerDiscountBox(() => { });
                    GateUi.Click(lookup, "Apply promotion");
                });
                typeof(welrarixapp::WelraRix.App.Forms.Customer.ManageCustomersForm).GetMethod("gridViewLoyaltyProgram_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(customers, new object[] { GateUi.Field<object>(customers, "gridViewLoyaltyProgram"), new MouseEventArgs(MouseButtons.Left, 1, cards.Left + cell.X + 5, cards.Top + cell.Y + 5, 0) });
                GateUi.PumpUntil(() => context.RunPosted());
                var sale = (PosTransactionObj)Member(pos, "Transaction");
                total = sale.TotalValue;
                notes = sale.Items.Select(p => p.DiscountNote).ToArray();
                handed = pos.Size;
            });

            Assert.Equal(5.40m, Math.Round(total, 2));
            Assert.Equal(new[] { "Early booking", "Early booking" }, notes);
            Assert.Equal(opened, handed);
        }

        /// <summary>
        /// The Promotion button of the till's person panel, for a person whose plan (the seed's
        /// Annual pass) names no promo codes: no error, and the sale keeps its price.
        /// </summary>
        [Fact]
        public void PromotionButton_ForAPersonWhosePlanHasNoPromoCodes_LeavesTheSale()
        {
            decimal total = 0;
            OnTill((pos, context) =>
            {
                Type(pos, "810");
                pos.Poke(pos.MdiParent, new PosForm.Poke_SetPerson { Fk_Person = 41 }, null);
                GateUi.PumpUntil(() => context.RunPosted());
                bool answered = false;
                AnswerDiscountBox(() => answered = true);
                GateUi.Click(pos, "Promotion");
                GateUi.PumpUntil(() => context.RunPosted() && answered);
                total = ((PosTransactionObj)Member(pos, "Transaction")).TotalValue;
            });

            Assert.Equal(2.00m, Math.Round(total, 2));
        }

        /// <summary>
        /// The membership card lookup is the till's dialog: a card typed at the till (/M=card)
        /// opens it on the card's holder and its Close closes it; the main menu offers no lookup.
        /// </summary>
        [Fact]
        public void AMembershipCardTypedAtTheTill_OpensTheLookupThatItsCloseCloses()
        {
            string holder = null;
            bool onMenu = true;
            OnTill((pos, context) =>
            {
                var menu = GateUi.Field<System.Collections.IDictionary>(pos.MdiParent, "_dynamicMenuItems");
                GateUi.PumpUntil(() => context.RunPosted() && menu.Count > 0);
                onMenu = menu.Contains("welrarix.membershiplookup");
                GateUi.WhenShown<welrarixapp::WelraRix.App.Forms.Membership.MembershipLookupForm>(lookup =>
                {
                    var cards = GateUi.Field<BindingSource>(lookup, "BsPersonCard");
                    GateUi.PumpUntil(() => context.RunPosted() && cards.Count > 0);
                    holder = ((welrarixapp::WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonCard)cards.Current).FullName;
                    GateUi.Click(lookup, "Close");
                });
                Type(pos, "/M=AP-9");
            });

            Assert.False(onMenu, "The main menu offers no membership card lookup of its own.");
            Assert.Equal("Ana Reyes", holder);
        }

        /// <summary>
        /// The seed's USD cash button pays in the foreign currency: it opens the till's foreign
        /// cash dialog, where a pay type of that behaviour put on the menu itself is refused.
        /// </summary>
        [Fact]
        public void UsdCashButton_OpensTheForeignCashDialog()
        {
            string opened = null;
            OnTill((pos, context) =>
            {
                Type(pos, "810");
                using (var timer = new Timer { Interval = 300 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(p => p.Visible && p.Modal).ToList().ForEach(p => { opened = opened ?? p.GetType().Name; p.Close(); });
                    timer.Start();
                    Press(pos, "USD cash");
                }
            });

            Assert.Equal("popForExAmount", opened);
        }

        /// <summary>
        /// Three of an item typed at the till ($4.00 each, kept as $3.4783 before tax) and paid in
        /// full on the EFTPOS terminal finish the sale: a line's total comes to whole cents, so the
        /// terminal's amount leaves nothing owing.
        /// </summary>
        [Fact]
        public void ThreeOfAnItemPaidInFullByEftpos_FinishesTheSale()
        {
            string status = null;
            OnTill((pos, context) =>
            {
                Type(pos, "811");
                Type(pos, "3*");
                using (var timer = new Timer { Interval = 300 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(p => p.Visible && p.Modal).ToList().ForEach(p => GateUi.Click(p, "Accept"));
                    timer.Start();
                    Press(pos, "Eftpos");
                }
                status = ((PosTransactionObj)Member(pos, "Transaction")).Status.ToString();
            });

            Assert.Equal("Completed", status);
        }

        /// <summary>
        /// A sale paid in cash opens the till's cash drawer (the shipped machine's drawer 1, on its
        /// receipt printer): the opening is a line in the print folder's cashdrawer.log.
        /// </summary>
        [Fact]
        public void ASalePaidInCash_OpensTheCashDrawer()
        {
            GateUi.PrintingTo("posdrawer", folder =>
            {
                OnTill((pos, context) =>
                {
                    Type(pos, "810");
                    GateUi.WhenShown<Form>(box => GateUi.Click(box, "OK"), box => box.Modal);
                    Press(pos, "Cash");
                });
                Assert.Contains("drawer 1", File.ReadAllText(Path.Combine(folder, "cashdrawer.log")));
            });
        }

        /// <summary>
        /// Cash's Cash tendered box shows the balance by its currency mask, in dollars and cents, as
        /// the cashier edits it; an amount typed over it is what the customer pays, the change
        /// handed back.
        /// </summary>
        [Fact]
        public void CashTendered_ShowsTheBalanceInDollarsAndCents_AndPaysTheAmountTyped()
        {
            string shown = null, expected = null;
            decimal[] paid = null;
            OnTill((pos, context) =>
            {
                Type(pos, "811");
                expected = 4m.ToString("c");
                GateUi.WhenShown<Form>(box =>
                {
                    var amount = GateUi.Find<TextBox>(box);
                    shown = amount.Text;
                    amount.Text = "50";
                    GateUi.WhenShown<PosForms.popReturnChange>(change => change.DialogResult = DialogResult.OK);
                    GateUi.Click(box, "OK");
                }, box => box.Modal);
                Press(pos, "Cash");
                paid = ((PosTransactionObj)Member(pos, "Transaction")).Payments.OrderBy(p => p.SequenceNum).Select(p => p.Amount).ToArray();
            });

            Assert.Equal(expected, shown);
            Assert.Equal(new[] { 50m, -46m }, paid);
        }

        /// <summary>
        /// A credit card payment that the cashier answers No to (the terminal declined the card)
        /// adds no payment, so nothing is paid on the sale.
        /// </summary>
        [Fact]
        public void ACreditCardAnsweredNo_AddsNoPayment()
        {
            int paid = -1;
            OnTill((pos, context) =>
            {
                Type(pos, "810");
                GateUi.WhenShown<Form>(box =>
                {
                    GateUi.WhenShown<welrarixapp::WelraRix.App.Forms.Shell.popMessage>(question => GateUi.Click(question, "No"));
                    GateUi.Click(box, "OK");
                }, box => box.Modal);
                Press(pos, "Credit card");
                paid = ((PosTransactionObj)Member(pos, "Transaction")).Payments.Count;
            });

            Assert.Equal(0, paid);
        }

        /// <summary>
        /// A tender exchange asked for while a sale is part paid, its void declined, leaves that
        /// sale as it was: no exchange payment is put on it and it is not finished.
        /// </summary>
        [Fact]
        public void ATenderExchange_WithASalePartPaid_LeavesTheSale()
        {
            PosTransactionObj sale = null;
            OnTill((pos, context) =>
            {
                Type(pos, "811");
                GateUi.WhenShown<Form>(box =>
                {
                    GateUi.Find<TextBox>(box).Text = "1";
                    GateUi.Click(box, "OK");
                }, box => box.Modal);
                Press(pos, "Cash");
                GateUi.WhenShown<PosForms.popPayTypeExchange>(box =>
                {
                    GateUi.Field<ComboBox>(box, "cboSource").SelectedIndex = 0;
                    GateUi.Field<ComboBox>(box, "cboDest").SelectedIndex = 1;
                    GateUi.Find<TextBox>(box).Text = "20";
                    GateUi.WhenShown<Form>(question => GateUi.Click(question, "No"), question => question.Text == "Void ?");
                    GateUi.Click(box, "OK");
                });
                Press(pos, "Exchange tender");
                sale = (PosTransactionObj)Member(pos, "Transaction");
            });

            Assert.Equal(new[] { 1m }, sale.Payments.Select(p => p.Amount).ToArray());
            Assert.Equal("AddingPayments", sale.Status.ToString());
        }

        /// <summary>
        /// On the shipped setup a retail item is typed in (Stock > Retail items: a supplier picked
        /// in its filter, then a new row, saved) and sold at the till by its PLU.
        /// </summary>
        [Fact]
        public void ARetailItemTypedIn_IsSoldAtTheTillByItsPlu()
        {
            string sold = null;
            OnTill((pos, context) =>
            {
                var items = ((welrarixapp::WelraRix.App.Forms.Shell.MainForm)pos.MdiParent).ShowForm("welrarix.itemsetup");
                GateUi.PumpUntil(() => context.RunPosted() && items.Visible);
                var supplier = GateUi.Field<welrarixapp::WelraRix.App.UiControls.DropListEx>(items, "dlbSupplier");
                supplier._Selected = ((System.Collections.IEnumerable)supplier.Properties.DataSource).Cast<object>().First();
                var item = (welrarixapp::WelraRix.Server.Database.RetailItem)GateUi.Field<BindingSource>(items, "bsRetailItem").AddNew();
                item.ItemDesc = "Sun hat";
                item.PriceInc = 25m;
                GateUi.Click(items, "Save");
                GateUi.PumpUntil(() => context.RunPosted());
                Type(pos, item.PLUcode.ToString());
                sold = ((PosTransactionObj)Member(pos, "Transaction")).Items.Single().Description;
            });

            Assert.Equal("Sun hat", sold);
        }

        /// <summary>
        /// A booking's two lines sent to the till by the Itinerary's To POS are both put on the sale.
        /// </summary>
        [Fact]
        public void TwoLinesOfOneBookingSentToTheTill_AreBothOnTheSale()
        {
            string[] lines = null;
            OnTill((pos, context) =>
            {
                pos.Poke(null, new PosForm.Poke_Items { Items = { new PosForm.Poke_Items.Item { PluCode = 810, Units = 1, PriceInc = 2, Fk_TourBooking = 700 }, new PosForm.Poke_Items.Item { PluCode = 811, Units = 1, PriceInc = 4, Fk_TourBooking = 700 } } }, null);
                lines = ((PosTransactionObj)Member(pos, "Transaction")).Items.Where(p => p.Pk_TourBooking == 700).Select(p => p.RetailItem.ItemDesc).ToArray();
            });

            Assert.Equal(new[] { "Postcard", "Town map" }, lines.OrderBy(p => p));
        }

        /// <summary>
        /// A gift voucher imported in Setup > Import > Import data is redeemed at the till (/GV= in its
        /// entry box): its balance pays for the sale, as for a voucher the till sold.
        /// </summary>
        [Fact]
        public void AnImportedGiftVoucher_IsRedeemedAtTheTill()
        {
            decimal balance = 0;
            OnTill((pos, context) =>
            {
                ImportVoucher("GV-30001", 5m);
                Type(pos, "811");
                Type(pos, "/GV=GV-30001");
                balance = ((PosTransactionObj)Member(pos, "Transaction")).Balance;
            });

            Assert.Equal(-1.00m, Math.Round(balance, 2));
        }

        /// <summary>A gift voucher of the till's voucher item (PLU 500) imported as Setup > Import > Import data does.</summary>
        private static void ImportVoucher(string reference, decimal value)
        {
            var import = new welrarixapp::WelraRix.InternalAPI.ImportAPI(welrarixapp::WelraRix.App.Session.App_Session.HttpClientApi);
            System.Threading.Tasks.Task.Run(() => import.Put_GiftVoucher(new welrarixapp::WelraRix.Server.Database.BusinessObjects.ImportBO.GiftVoucher { VoucherReference = reference, RetailPlu = 500, PurchaserLastName = "Hill", ValueInc = value, ExpiryDate = DateTime.Today.AddYears(1) })).Wait();
        }

        /// <summary>
        /// A voucher that pays the whole sale leaves $0 to pay: Cash asks whether to complete the sale
        /// without a payment, a question longer than a line, shown whole.
        /// </summary>
        [Fact]
        public void ASalePaidByAVoucher_AsksToCompleteIt_InAQuestionShownWhole()
        {
            Label question = null;
            OnTill((pos, context) =>
            {
                ImportVoucher("GV-30002", 4m);
                Type(pos, "811");
                Type(pos, "/GV=GV-30002");
                GateUi.WhenShown<Form>(box =>
                {
                    question = box.Controls.OfType<Label>().Single();
                    GateUi.Click(box, "Complete Sale");
                }, box => box.Modal);
                Press(pos, "Cash");
            });

            Assert.StartsWith("The balance of the sale is $0", question.Text);
            Assert.True(question.Height >= question.GetPreferredSize(new System.Drawing.Size(question.Width, 0)).Height, $"{question.Size} shows one line of the question");
        }

        /// <summary>
        /// A promotion scanned at the till (/PV= in its entry box) takes its discount off the sale:
        /// the shipped Early booking (EARLY10) takes 10% off each line, once, though it is scanned
        /// twice.
        /// </summary>
        [Fact]
        public void APromotionScannedAtTheTill_TakesItsDiscountOffTheSale()
        {
            decimal total = 0;
            OnTill((pos, context) =>
            {
                Type(pos, "811");
                using (var answer = new Timer { Interval = 200 })
                {
                    // The till tells what the promotion took off in a dialog of its own.
                    answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(p => p.Visible && p.Modal).ToList().ForEach(p => p.DialogResult = DialogResult.OK);
                    answer.Start();
                    Type(pos, "/PV=EARLY10");
                    Type(pos, "/PV=EARLY10");
                }
                total = ((PosTransactionObj)Member(pos, "Transaction")).TotalValue;
            });

            Assert.Equal(3.60m, Math.Round(total, 2));
        }

        /// <summary>
        /// A reversal voided at the till leaves a new sale, whose empty grid is white again, not in
        /// the refund's blue.
        /// </summary>
        [Fact]
        public void AVoidedReversal_LeavesTheNewSaleWhite()
        {
            System.Drawing.Color refund = default, after = default;
            _Server.Store["posTransactions"].Add(JObject.Parse("{ Pk_PosTransaction: 5, NxGuid: 'a5', TillName: 'TILL1', PosStatusE: 50, PosTransE: 10, TransDateTime: '" + DateTime.Now.ToString("s") + "', Items: [{ Pk_PosTransItem: 50, Pk_RetailItem: 81, PluCode: 810, Description: 'Postcard', Units: 1, UnitListPriceEx: 1.7391, SequenceNum: 1 }] }"));
            OnTill((pos, context) =>
            {
                var grid = ((Control)Member(pos, "gridPos")).Controls.OfType<DataGridView>().Single();
                using (var answer = new Timer { Interval = 200 })
                {
                    // The sale id typed into Reverse sale's box.
                    answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(p => p.Visible && p.Modal).ToList().ForEach(p =>
                    {
                        p.Controls.OfType<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.OfType<Control>())).OfType<DevExpress.XtraEditors.TextEdit>().Single().Text = "5";
                        p.DialogResult = DialogResult.OK;
                    });
                    answer.Start();
                    Press(pos, "Reverse sale");
                }
                refund = grid.BackgroundColor;
                Press(pos, "Void");
                after = grid.BackgroundColor;
            });

            Assert.Equal(System.Drawing.Color.LightBlue, refund);
            Assert.Equal(System.Drawing.Color.White, after);
        }

        /// <summary>
        /// A tour code set (More > Tour code) on a finished sale opened from Find sale is kept with the
        /// sale, so the tour's commission is reckoned from it.
        /// </summary>
        [Fact]
        public void ATourCodeSetOnAFinishedSale_IsKeptWithTheSale()
        {
            _Server.Store["posTransactions"].Add(JObject.Parse("{ Pk_PosTransaction: 6, NxGuid: 'a6', TillName: 'TILL1', PosStatusE: 50, PosTransE: 10, TransDateTime: '" + DateTime.Now.ToString("s") + "', Items: [{ Pk_PosTransItem: 60, Pk_RetailItem: 81, PluCode: 810, Description: 'Postcard', Units: 1, UnitListPriceEx: 1.7391, SequenceNum: 1 }] }"));
            Func<string> kept = () => (string)_Server.Store["posTransactions"].Find("Pk_PosTransaction", 6)["TourCode"];
            OnTill((pos, context) =>
            {
                pos.Poke(null, new PosForm.Poke_OpenSale { PK_PosTransaction = 6 }, null);
                GateUi.WhenShown<PosForms.popTourCode>(pop =>
                {
                    GateUi.Find<TextBox>(pop).Text = "BUS1";
                    GateUi.Click(pop, "OK");
                    // The dialog closes once the server has the code.
                    GateUi.PumpUntil(() => context.RunPosted() && pop.DialogResult == DialogResult.OK);
                });
                Press(pos, "Tour code");
            });

            Assert.Equal("BUS1", kept());
        }

        /// <summary>
        /// A booking's account sent to the till over a finished sale, on a machine whose till name is
        /// no device, puts no refund line on the till: the new sale could not be started.
        /// </summary>
        [Fact]
        public void ABookingsAccountSentOverAFinishedSale_WithAnUnknownTill_AddsNoLine()
        {
            _Server.Store["posTransactions"].Add(JObject.Parse("{ Pk_PosTransaction: 8, NxGuid: 'a8', TillName: 'TILL1', PosStatusE: 50, PosTransE: 10, TransDateTime: '" + DateTime.Now.ToString("s") + "', Items: [{ Pk_PosTransItem: 80, Pk_RetailItem: 81, PluCode: 810, Description: 'Postcard', Units: 1, UnitListPriceEx: 1.7391, SequenceNum: 1 }] }"));
            var machine = App.Session.SettingsMachine;
            string tillName = machine.TillName;
            string refused = null;
            int lines = -1;
            try
            {
                OnTill((pos, context) =>
                {
                    pos.Poke(null, new PosForm.Poke_OpenSale { PK_PosTransaction = 8 }, null);
                    machine.TillName = "TILL9";
                    GateUi.WhenShown<Form>(box => { refused = box.Text; GateUi.Click(box, "OK"); }, box => box.Modal);
                    pos.Poke(null, new PosForm.Poke_TourBookAccount { TourBookAccountRecords = new System.Collections.Generic.List<PosForm.Poke_TourBookAccount.TourBookAccount> { new PosForm.Poke_TourBookAccount.TourBookAccount { Pk_TourBooking = 700, Pk_TourBookAccount = 1, AmountInc = 20 } } }, null);
                    lines = ((PosTransactionObj)Member(pos, "Transaction")).Items.Count;
                });
            }
            finally
            {
                machine.TillName = tillName;
            }

            Assert.Equal("Till name cannot be found", refused);
            Assert.Equal(0, lines);
        }

        /// <summary>
        /// An event ticket typed in at the till is sold for the event picked among the active events
        /// (Products > Events), at the price its Pricing tab gives the ticket, and the sale's event
        /// tickets print with the code the gate reads, with no blank voucher page beside them.
        /// </summary>
        [Fact]
        public void AnEventTicket_IsSoldAtItsEventsPrice_AndItsTicketsPrint()
        {
            _Server.Store["Event"].Add(JObject.Parse("{ PrimaryKey: 5, Code: 'JAZZ', Name: 'Jazz on the wharf', StartDateTime: '2027-02-06T19:30:00', Active: true }"));
            _Server.Store["EventItem"].Add(JObject.Parse("{ PrimaryKey: 7, fk_Event: 5, fk_RetailItem: 83, PriceEx: 20, CheckinRuleE: 0, Active: true }"));
            PosTransactionObj.Item line = null;
            OnTill((pos, context) =>
            {
                GateUi.WhenShown<PosForms.popEvent>(pop =>
                {
                    var grid = GateUi.Find<DataGridView>(pop);
                    GateUi.PumpUntil(() => context.RunPosted() && grid.Rows.Count > 0);
                    ((PosForms.popEvent.EventSelection)grid.Rows[0].DataBoundItem).Units = 2;
                    // The till asks whether to link a customer to the sale.
                    GateUi.WhenShown<Form>(box => GateUi.Click(box, "No"), box => box.Modal && !(box is PosForms.popEvent));
                    GateUi.Click(pop, "OK");
                });
                Type(pos, "830");
                line = ((PosTransactionObj)Member(pos, "Transaction")).Items.Single();
            });

            Assert.Equal(new object[] { "Ticket (Jazz on the wharf)", 2, 20m, 7 }, new object[] { line.Description, line.Units, line.UnitListPriceEx, line.Pk_EventItem });
            _Server.Store["posTransactions"].Add(JObject.Parse("{ Pk_PosTransaction: 9, PosStatusE: 50, TransDateTime: '" + DateTime.Now.ToString("s") + "', Items: [{ Pk_PosTransItem: 90, ItemTypeE: 200, Description: 'Ticket (Jazz on the wharf)', Units: 2, SequenceNum: 1 }] }"));
            // Printed as the till prints a finished sale's tickets on a thermal voucher printer: its
            // vouchers' page and its event tickets' page, both fetched in the background; this sale
            // has no voucher lines, so only the event tickets print.
            App.Session.SettingsMachine.VoucherPrinter = "Voucher";
            App.Session.SettingsMachine.Pos_VoucherLayoutType = welrarixapp::WelraRix.App.Session.SettingsMachine.VoucherLayoutType.ThermalVoucher;
            var sale = new PosTransactionController().GetTransaction(9);
            GateUi.PrintingTo("eventtickets", folder => UiQueue.Run(context =>
            {
                new welrarixapp::WelraRix.App.Printing.VoucherPrintingHelper().PrintTickets(sale, false);
                GateUi.PumpUntil(() => context.RunPosted() && context.Ran == 2);
                string tickets = File.ReadAllText(Directory.GetFiles(folder).Single());
                Assert.Contains("Ticket 2 of 2", tickets);
                Assert.Contains("pti=90", tickets);
            }));
        }

        [Fact]
        public void UnknownPlu_IsShownInTheTillsFooter()
        {
            string shown = null;
            OnTill((pos, context) =>
            {
                Type(pos, "777");
                var footer = ((Control)Member(pos, "gridPos")).Controls.OfType<Panel>().Single(p => p.Dock == DockStyle.Bottom);
                var message = Member(pos, "ScreenMsg");
                shown = footer.Visible ? (string)message.GetType().GetProperty("Message").GetValue(message) : null;
            });

            Assert.Contains("777", shown);
        }

        /// <summary> The escape slash typed alone is ignored: the till goes on selling. </summary>
        [Fact]
        public void EscapeSlashAlone_IsIgnored()
        {
            int lines = 0;
            OnTill((pos, context) =>
            {
                Type(pos, "/");
                Type(pos, "810");
                lines = ((PosTransactionObj)Member(pos, "Transaction")).Items.Count;
            });

            Assert.Equal(1, lines);
        }

        [Fact]
        public void VoucherLookupAndReceiptEmail_AwaitTheServer()
        {
            string found = null, message = null;
            var run = System.Threading.Tasks.Task.Run(() => UiQueue.Run(context =>
            {
                using (var lookup = new PosForms.popVoucherLookup())
                {
                    lookup.SetScanData("pti=GV1");
                    lookup.Show();
                    typeof(PosForms.popVoucherLookup).GetMethod("ValidateInput", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lookup, null);
                    GateUi.PumpUntil(() => context.RunPosted() && (found = GateUi.Field<TextBox>(lookup, "txtResult").Text).Length > 0);
                }
                using (var email = new PosForms.EmailerForm())
                {
                    email.Poke(null, new PosForms.EmailerForm.Poke_SaleReceipt { PK_PosTransaction = 1, SendToEmail = "ana@example.com" });
                    email.Show();
                    GateUi.PumpUntil(() => context.RunPosted() && (message = GateUi.Field<TextBox>(email, "txtMessage").Text).Length > 0);
                    GateUi.Click(email, "Send");
                    GateUi.PumpUntil(() => context.RunPosted() && _Server.Store["emailsSent"].All().Any());
                }
            }));

            Assert.True(run.Wait(60000), "The till's dialogs waited for the server on their own thread.");
            Assert.Contains("Kiri  balance", found);
            Assert.Contains("Postcard", message);
            Assert.DoesNotContain("<br", message);
            Assert.DoesNotContain("&nbsp;", message);
            Assert.Contains("Postcard", (string)_Server.Store["emailsSent"].All().Single()["Html"]);
            Assert.Contains("<br", (string)_Server.Store["emailsSent"].All().Single()["Html"]);
        }

        /// <summary>
        /// The till's Find held sale lists the held sales (the seed's sale 1 and one more), not the
        /// day's settled ones, which are many here, so their list comes back last.
        /// </summary>
        [Fact]
        public void FindHeldSale_ListsTheHeldSales()
        {
            _Server.Store["posTransactions"].Add(JObject.Parse("{ Pk_PosTransaction: 7, TillName: 'TILL1', PosStatusE: 30, PosTransE: 10, TransDateTime: '" + DateTime.Now.ToString("s") + "', Items: [] }"));
            for (int pk = 100; pk < 1600; pk++)
            {
                _Server.Store["posTransactions"].Add(JObject.Parse("{ Pk_PosTransaction: " + pk + ", TillName: 'TILL1', PosStatusE: 50, PosTransE: 10, TransDateTime: '" + DateTime.Now.ToString("s") + "', Items: [{ Description: 'Postcard', Units: 1, UnitListPriceEx: 2 }] }"));
            }
            int[] listed = null;
            OnTill((pos, context) =>
            {
                Press(pos, "Find held sale");
                var find = Application.OpenForms.OfType<PosForms.FindSaleForm>().Single();
                var watch = System.Diagnostics.Stopwatch.StartNew();
                GateUi.PumpUntil(() => context.RunPosted() && watch.ElapsedMilliseconds > 3000);
                listed = GateUi.Field<BindingSource>(find, "bsSales").List.Cast<welrarixapp::WelraRix.Server.Database.BusinessObjects.PosBO.TransactionSummary>().Select(p => p.PK_PosTransaction).ToArray();
            });

            Assert.Equal(new[] { 7, 1 }, listed);
        }

        [Fact]
        public void FindHeldSale_OpensTheHeldTab()
        {
            string tab = null;
            UiQueue.Run(context =>
            {
                using (var form = new PosForms.FindSaleForm())
                {
                    form.Show();
                    var poke = form.PokeAsync(null, new PosForms.FindSaleForm.Poke_Find { SearchFor = welrarixapp::WelraRix.Server.Database.BusinessObjects.PosBO.eTransactionSelection.Held }, null);
                    GateUi.PumpUntil(() => context.RunPosted() && poke.IsCompleted);
                    tab = ((DevExpress.XtraTab.XtraTabControl)GateUi.Field<object>(form, "tabControl")).SelectedTabPage.Name;
                }
            });

            Assert.Equal("tabHeld", tab);
        }

        /// <summary>
        /// The till's lines sorted by a click on a column header, then lines put on the sale by
        /// another screen (the Itinerary's To POS) while the till is behind it, and the till left and
        /// come back to: the grid shows every row of the sale, the new line focused.
        /// </summary>
        [Fact]
        public void ASortedLineGrid_ShowsEveryRow_AfterToPosFromAnotherScreen_AndOnComingBack()
        {
            int rows = 0, shown = 0, back = 0, focused = -1;
            bool[] selected = null;
            OnTill((pos, context) =>
            {
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Member(pos, "gridView3");
                var grid = ((Control)Member(pos, "gridPos")).Controls.OfType<DataGridView>().Single();
                view.SortInfo.ClearAndAddRange(new[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(view.Columns["Discount"], DevExpress.Data.ColumnSortOrder.Ascending) });
                var main = (welrarixapp::WelraRix.App.Forms.Shell.MainForm)pos.MdiParent;
                var other = main.ShowForm("welrarix.departures");
                GateUi.PumpUntil(() => context.RunPosted() && other.Visible);
                App.Forms.PokeForm(other, welrarixapp::WelraRix.App.Forms.eNxForms.NxPos, new PosForm.Poke_Items { Items = { new PosForm.Poke_Items.Item { PluCode = 810, Units = 1, PriceInc = 2 } } }, null, true, true);
                GateUi.PumpUntil(() => context.RunPosted());
                rows = grid.RowCount;
                shown = grid.DisplayedRowCount(false);
                focused = view.FocusedRowHandle;
                selected = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Selected).ToArray();
                other.Activate();
                GateUi.PumpUntil(() => context.RunPosted());
                pos.Activate();
                GateUi.PumpUntil(() => context.RunPosted());
                back = grid.DisplayedRowCount(false);
            });

            // The line, the Total and the Balance, the line last: an empty Discount sorts after none.
            Assert.Equal(3, rows);
            Assert.Equal(2, focused);
            Assert.Equal(new[] { false, false, true }, selected);
            Assert.Equal(3, shown);
            Assert.Equal(3, back);
        }
    }
}
