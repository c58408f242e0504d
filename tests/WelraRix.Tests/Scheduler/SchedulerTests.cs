extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using welrarixapp::WelraRix.App.App_API;
using welrarixapp::WelraRix.App.App_API.Scheduler;
using welrarixapp::WelraRix.App.App_API.SchedulerSetup;
using welrarixapp::WelraRix.App.App_API.TextMessage;
using welrarixapp::WelraRix.App.Data.Scheduler;
using welrarixapp::WelraRix.App.Forms.Scheduler;
using welrarixapp::WelraRix.App.UiControls;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.Server.Database;
using Newtonsoft.Json.Linq;
using WelraRix.Base.Helpers;
using Xunit;
using WelraRix.Tests.GateController;
using WelraRix.Tests.Departures;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using static welrarixapp::WelraRix.Server.Database.BusinessObjects.SchedulerBO;
using Setup = welrarixapp::WelraRix.Server.Database.BusinessObjects.SchedulerSetupBO;
using TextBO = welrarixapp::WelraRix.App.App_API.TextMessage.TextMessageBO;
using PosForm = welrarixapp::WelraRix.App.Forms.Pos.PosForm;
using PosTransactionObj = welrarixapp::WelraRix.App.Data.POS.PosTransactionObj;

namespace WelraRix.Tests.Scheduler
{
    /// <summary>
    /// The scheduler's jobs through the API classes and controller its screens call (SchedulerForm,
    /// BookingPopup, popHire, SchedulerSetupForm, ProductRelationshipForm, ManageSchedulerNotes),
    /// against the server stand-in.
    /// </summary>
    [Collection("ClientSession")]
    public class SchedulerTests : IDisposable
    {
        private const int Massage = 1, Kayak = 3, Room1 = 1, Room2 = 2, KayakA = 3, KayakB = 4, Jo = 2;
        private readonly SchedulerServer Server = new SchedulerServer();
        private readonly SchedulerAPI Api = new SchedulerAPI();

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>
        /// What BookingPopup.SaveBooking sends for a new booking: the product, times, resource and
        /// manager, the default account, the customer typed in and the priced units (its lines without their places per unit).
        /// </summary>
        private async Task<BookingDataset> Book(int fk_Product, string prodCode, int fk_Resource, int fk_SysUser, int hour, int minutes, Customer customer, int units = 1)
        {
            var meta = await Api.Get_Booking_Meta();
            var prices = await Api.Get_Pricing(prodCode, Server.Day, meta.Defaults.Fk_Account);
            prices[0].Units = units;
            var data = new BookingDataset();
            data.Booking = new SchedulerBooking
            {
                Fk_Product = fk_Product,
                StartDateTime = Server.Day.AddHours(hour),
                EndDateTime = Server.Day.AddHours(hour).AddMinutes(minutes),
                Fk_Resource = fk_Resource,
                Fk_SysUser = fk_SysUser,
                Fk_Account = meta.Defaults.Fk_Account,
                BookName = (customer.FirstName + " " + customer.LastName).Trim(),
                NxID_Person = customer.NxID,
                Status = TourBooking.eStatus.Active,
            };
            data.Customer = customer;
            data.Items = prices.Where(p => p.Units > 0).Select(p => new BookingItem { OptionCode = p.OptionCode, OptionName = p.OptionName, Units = p.Units, UnitPriceInc = p.UnitPriceInc, IsPriceEditable = p.IsPriceEditable }).ToList();
            data.UserCode = "ADM";
            return await Api.Put_Booking(data);
        }

        private Task<BookingDataset> BookWalkIn(int hour, int fk_Resource = Room1)
        {
            return Book(Massage, "MASSAGE60", fk_Resource, Jo, hour, 60, new Customer { FirstName = "Wiremu", LastName = "Hona", PhoneNumber = "027 444 1234" });
        }

        [Fact]
        public async Task DayView_ShowsTheDaysBookingsUnderTheirResources()
        {
            await BookWalkIn(10, Room2);
            var scheduler = new welrarixapp::WelraRix.InternalAPI.SchedulerAPI(App_Session.HttpClientApi);

            var columns = await scheduler.Get_Resources_Appointment();
            var bookings = await scheduler.Get_Bookings_Appointment(Server.Day, Server.Day.AddDays(1));

            Assert.Equal(new[] { "Treatment Room 1", "Treatment Room 2" }, columns.Select(p => p.Name).ToArray());
            var item = Assert.Single(bookings);
            Assert.Equal(Room2, item.Fk_Resource);
            Assert.Equal("Treatment Room 2", item.Resource);
            Assert.Equal(Server.Day.AddHours(10), item.Start);
            Assert.Equal("Wiremu Hona", item.FullName);
            Assert.Equal(120m, item.BalanceInc);
            Assert.Empty(await scheduler.Get_Bookings_Appointment(Server.Day.AddDays(1), Server.Day.AddDays(2)));
        }

        [Fact]
        public async Task BookAppointment_ForAnExistingCustomer()
        {
            var customer = Assert.Single(await Api.Get_PersonSearch("ngata"));

            var saved = await Book(Massage, "MASSAGE60", Room1, Jo, 9, 60, customer);

            Assert.True(saved.Booking.Fk_Booking > 0);
            Assert.Equal(customer.Fk_Customer, saved.Customer.Fk_Customer);
            var reloaded = await Api.Get_Booking_Dataset(saved.Booking.Fk_Booking);
            Assert.Equal("Aroha Ngata", reloaded.Booking.BookName);
            Assert.Equal(TourBooking.eStatus.Active, reloaded.Booking.Status);
            Assert.Equal("Direct sales", reloaded.Account.Name);
            Assert.Equal(120m, Assert.Single(reloaded.Items).LineTotal);
            // The customer was kept, not added again.
            Assert.Single(await Api.Get_PersonSearch("Aroha"));
        }

        /// <summary>
        /// The scheduler's booking popup as the scheduler opens it for a massage dropped on Room 2
        /// at 10, with a new customer typed in and saved.
        /// </summary>
        [Fact]
        public void BookAppointment_InTheBookingPopup_ForANewCustomer()
        {
            var massage = Pump(Api.Get_Products_Appointment()).Single(p => p.Code == "MASSAGE60");
            var room2 = Pump(Api.Get_Resources_Appointment()).Single(p => p.Fk_Resource == Room2);
            OnScreenThread(() =>
            {
                using (var popup = new BookingPopup())
                {
                    Pump(popup.NewBooking(new NewBookingData(massage, Server.Day.AddHours(10), Server.Day.AddHours(11)) { Resource = room2 }, "", "ADM"));
                    Field<TextEx>(popup, "TxtFirstName").Text = "Mere";
                    Field<TextEx>(popup, "TxtLastName").Text = "Parata";

                    int bookID = Pump((Task<int>)typeof(BookingPopup).GetMethod("SaveBooking", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(popup, null));

                    var saved = Pump(Api.Get_Booking_Dataset(bookID));
                    Assert.Equal("Mere Parata", saved.Booking.BookName);
                    Assert.Equal(Room2, saved.Booking.Fk_Resource);
                    Assert.Equal("Direct sales", saved.Account.Name);
                    Assert.Equal(120m, Assert.Single(saved.Items).LineTotal);
                }
            });
        }

        /// <summary>
        /// The booking popup's Save with its account cleared: as Save + close does, it marks the
        /// account as missing and saves nothing, instead of failing on the missing account.
        /// </summary>
        [Fact]
        public void BookingPopup_SaveWithTheAccountCleared_AsksForAnAccount()
        {
            var massage = Pump(Api.Get_Products_Appointment()).Single(p => p.Code == "MASSAGE60");
            string failure = null;
            UiQueue.Run(context =>
            {
                using (var popup = new BookingPopup())
                {
                    var opened = popup.NewBooking(new NewBookingData(massage, Server.Day.AddHours(10), Server.Day.AddHours(11)), "", "ADM");
                    GateUi.PumpUntil(() => context.RunPosted() && opened.IsCompleted);
                    popup.Show();
                    Field<DevExpress.XtraLayout.TabbedControlGroup>(popup, "tabbedControlGroup").SelectedTabPage = Field<DevExpress.XtraLayout.LayoutControlGroup>(popup, "tabEditBooking");
                    Field<TextEx>(popup, "TxtLastName").Text = "Parata";
                    var account = Field<DropListEx>(popup, "AccountList");
                    account.EditValue = null;
                    context.RunPosted();
                    GateUi.WhenShown<Form>(box => { failure = box.Controls.OfType<Label>().Single().Text; box.Close(); }, box => box.Text == "Problem saving booking");
                    Call(popup, "btnSave_Click", null, EventArgs.Empty);
                    context.RunPosted();
                    Assert.Contains(account, Field<DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider>(popup, "dxValidationProvider1").GetInvalidControls());
                    Assert.Equal(0, popup.BookID);
                }
            });
            Assert.Null(failure);
        }

        /// <summary>
        /// The booking popup's To POS on a new massage, as the scheduler opens the popup: the popup
        /// saves the booking and closes, and the till takes it at the massage's till item (PLU 310)
        /// for what it owes.
        /// </summary>
        [Fact]
        public void BookingPopup_ToPos_PutsTheNewBookingOnTheTill()
        {
            var massage = Pump(Api.Get_Products_Appointment()).Single(p => p.Code == "MASSAGE60");
            PosTransactionObj sale = null;
            UiQueue.OnMainWindow((main, context) =>
            {
                using (var form = new SchedulerForm(SchedulerForm.eScreenMode.Appointment))
                {
                    var loaded = form.LoadAllData();
                    GateUi.PumpUntil(() => context.RunPosted() && loaded.IsCompleted);
                    GateUi.WhenShown<BookingPopup>(popup =>
                    {
                        Field<TextEx>(popup, "TxtFirstName").Text = "Mere";
                        Call(popup, "btnToPos_Click", null, EventArgs.Empty);
                        GateUi.PumpUntil(() => context.RunPosted() && popup.DialogResult == DialogResult.OK);
                    });
                    var booked = (Task)Call(form, "BookInPopup", new NewBookingData(massage, Server.Day.AddHours(10), Server.Day.AddHours(11)), "");
                    GateUi.PumpUntil(() => context.RunPosted() && booked.IsCompleted);
                }
                var pos = Application.OpenForms.OfType<PosForm>().Single();
                sale = (PosTransactionObj)typeof(PosForm).GetProperty("Transaction", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pos);
            });

            var line = Assert.Single(sale.Items);
            Assert.Equal(310, line.PluCode);
            Assert.Equal(120m, Math.Round(line.LineTotalInc, 2));
        }

        /// <summary>
        /// A booking double-clicked, Save + close in its popup, then the Booking tab's To POS at once
        /// (the view has reloaded the bookings): the till takes the booking still shown selected.
        /// </summary>
        [Fact]
        public void ToPos_RightAfterTheBookingPopupsSaveAndClose_PutsTheBookingOnTheTill()
        {
            var booked = BookWalkIn(10).GetAwaiter().GetResult();
            PosTransactionObj sale = null;
            UiQueue.OnMainWindow((main, context) =>
            {
                using (var form = new SchedulerForm(SchedulerForm.eScreenMode.Appointment))
                {
                    var loaded = form.LoadAllData();
                    GateUi.PumpUntil(() => context.RunPosted() && loaded.IsCompleted);
                    var scheduler = Field<DevExpress.XtraScheduler.SchedulerControl>(form, "SchedulerControl");
                    var data = Field<DevExpress.XtraScheduler.SchedulerDataStorage>(form, "SchedulerData");
                    var found = (Task)Call(form, "FindBooking", booked.Booking.Fk_Booking);
                    GateUi.PumpUntil(() => context.RunPosted() && found.IsCompleted);
                    var shown = scheduler.SelectedAppointments.Single();
                    GateUi.WhenShown<welrarixapp::WelraRix.App.Forms.Shell.popPassword>(pin =>
                    {
                        pin.Controls.Find("txtPassword", true).Single().Text = "1234";
                        GateUi.Click(pin, "OK");
                    });
                    GateUi.WhenShown<BookingPopup>(popup =>
                    {
                        Call(popup, "btnSaveClose_Click", null, EventArgs.Empty);
                        GateUi.PumpUntil(() => context.RunPosted() && popup.DialogResult == DialogResult.OK);
                    });
                    var edited = (Task)Call(form, "EditBooking", shown.RowHandle, null, false);
                    GateUi.PumpUntil(() => context.RunPosted() && edited.IsCompleted
                        && data.Appointments.GetAppointmentById(booked.Booking.Fk_Booking)?.RowHandle != shown.RowHandle);
                    GateUi.PumpUntil(() => context.RunPosted() && !Field<System.Windows.Forms.Timer>(form, "_refreshTimer").Enabled);
                    Call(form, "btnToPos_Click", null, EventArgs.Empty);
                    GateUi.PumpUntil(() => context.RunPosted() && Application.OpenForms.OfType<PosForm>().Any(), 5000);
                }
                var pos = Application.OpenForms.OfType<PosForm>().Single();
                sale = (PosTransactionObj)typeof(PosForm).GetProperty("Transaction", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pos);
            });

            Assert.Equal(310, Assert.Single(sale.Items).PluCode);
        }

        /// <summary>
        /// A second click on the product picked in the scheduler's product tree keeps it a pick
        /// list: no editor opens over its name, which would take the double-click that opens the
        /// hire popup.
        /// </summary>
        [Fact]
        public void ProductTree_ClickedAgain_OpensNoEditor()
        {
            UiQueue.OnMainWindow((main, context) =>
            {
                using (var form = new SchedulerForm(SchedulerForm.eScreenMode.Hire))
                {
                    form.Show();
                    var loaded = form.LoadAllData();
                    GateUi.PumpUntil(() => context.RunPosted() && loaded.IsCompleted);
                    var tree = Field<TreeList>(form, "ProductsTree");
                    ClickTwice(tree, "Kayak hire 2 hours");

                    Assert.Null(tree.ActiveEditor);
                }
            });
        }

        /// <summary>
        /// A booking found by the activity view's search and clicked again (the double-click that
        /// opens it, once its PIN popup is shut) opens no editor over its name, which would take
        /// the next double-click.
        /// </summary>
        [Fact]
        public void ActivityView_AFoundBookingClickedAgain_OpensNoEditor()
        {
            Pump(BookWalkIn(9));
            UiQueue.OnMainWindow((main, context) =>
            {
                using (var form = new SchedulerForm(SchedulerForm.eScreenMode.Activity))
                {
                    form.Show();
                    var found = (Task)Call(form, "DoBookingSearch", "Hona");
                    GateUi.PumpUntil(() => context.RunPosted() && found.IsCompleted);
                    var tree = Field<TreeList>(form, "SearchTree");
                    ClickTwice(tree, "Wiremu Hona");

                    Assert.Null(tree.ActiveEditor);
                }
            });
        }

        /// <summary>Clicks a tree's node showing the text twice, as a user's two clicks on it.</summary>
        private static void ClickTwice(TreeList tree, string text)
        {
            var at = Enumerable.Range(0, tree.Height).Select(y => new System.Drawing.Point(tree.Width / 2, y))
                .First(p => tree.CalcHitInfo(p).Node?.GetValue(0) as string == text);
            var click = new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0);
            for (int i = 0; i < 2; i++)
            {
                Call(tree, "OnMouseDown", click);
                Call(tree, "OnMouseUp", click);
            }
        }

        /// <summary>Runs a screen's job on this thread with the screen thread's context, as the screen's awaits need.</summary>
        private static void OnScreenThread(Action job)
        {
            var previous = SynchronizationContext.Current;
            bool autoInstall = System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall;
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new ScreenThreadContext());
            try
            {
                job();
            }
            finally
            {
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        private static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        [Fact]
        public void ActivityView_Search_ListsTheMatchingBookings()
        {
            var saved = Pump(BookWalkIn(9));
            OnScreenThread(() =>
            {
                using (var form = new SchedulerForm(SchedulerForm.eScreenMode.Activity))
                {
                    Pump((Task)Call(form, "DoBookingSearch", "Hona"));

                    var day = Assert.Single(Field<TreeList>(form, "SearchTree").Nodes);
                    Assert.Equal(saved.Booking.Fk_Booking, ((BookingSearch)Assert.Single(day.Nodes).Tag).Fk_Booking);
                }
            });
        }

        /// <summary>
        /// The appointment view's highlight of a product's start times (HighlightAvailableTimes,
        /// then HighlightProductCell as each cell is drawn): Room 1 free from 9:00 marks the 9:00
        /// cell and leaves the 8:50 cell before it grey, as its right-click offers no booking.
        /// </summary>
        [Fact]
        public void HighlightedTimes_MarkTheCellsABookingCanStartIn()
        {
            Server.Store["resourceAvailability"].Add(JObject.FromObject(new { NxID = Guid.NewGuid().ToString("N"), Fk_Resource = Room1, StartDateTime = Server.Day.AddHours(9), EndDateTime = Server.Day.AddHours(12), StatusE = 0 }));
            var room1 = Pump(Api.Get_Resources_Appointment()).Single(p => p.Fk_Resource == Room1);
            OnScreenThread(() =>
            {
                using (var form = new SchedulerForm(SchedulerForm.eScreenMode.Appointment))
                {
                    form.GetType().GetField("_highlightProductTimes", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, Pump(Api.Get_TimeAvailability(Server.Day, Server.Day, "MASSAGE60")));
                    var before = new DevExpress.XtraScheduler.Drawing.TimeCell { Interval = new DevExpress.XtraScheduler.TimeInterval(Server.Day.AddHours(8).AddMinutes(50), TimeSpan.FromMinutes(10)) };
                    var first = new DevExpress.XtraScheduler.Drawing.TimeCell { Interval = new DevExpress.XtraScheduler.TimeInterval(Server.Day.AddHours(9), TimeSpan.FromMinutes(10)) };

                    Call(form, "HighlightProductCell", before, room1, true);
                    Call(form, "HighlightProductCell", first, room1, true);

                    Assert.Equal(System.Drawing.ColorTranslator.FromHtml("#DDDDDD"), before.Appearance.BackColor);
                    Assert.Equal(System.Drawing.Color.White, first.Appearance.BackColor);
                }
            });
        }

        /// <summary>
        /// The first cell of a room's available time, drawn with its separator line, is drawn grey
        /// like the cells after it when a booking there leaves the product no start in it.
        /// </summary>
        [Fact]
        public async Task HighlightedTimes_TheFirstCellOfTheAvailableTime_IsGreyWhenBooked()
        {
            Server.Store["resourceAvailability"].Add(JObject.FromObject(new { NxID = Guid.NewGuid().ToString("N"), Fk_Resource = Room1, StartDateTime = Server.Day.AddHours(9), EndDateTime = Server.Day.AddHours(12), StatusE = 0 }));
            await BookWalkIn(9, Room1);
            var room1 = (await Api.Get_Resources_Appointment()).Single(p => p.Fk_Resource == Room1);
            var times = await Api.Get_TimeAvailability(Server.Day, Server.Day, "MASSAGE60");
            OnScreenThread(() =>
            {
                using (var form = new SchedulerForm(SchedulerForm.eScreenMode.Appointment))
                using (var bitmap = new System.Drawing.Bitmap(100, 20))
                using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                {
                    form.GetType().GetField("_highlightProductTimes", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, times);
                    form.GetType().GetField("_ResourceAvailability", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new List<ResourceAvailability> { new ResourceAvailability { Fk_Resource = Room1, StartDateTime = Server.Day.AddHours(9), EndDateTime = Server.Day.AddHours(12) } });
                    var column = new DevExpress.XtraScheduler.SchedulerResource();
                    typeof(DevExpress.XtraScheduler.SchedulerResource).GetProperty("RowHandle").SetValue(column, room1);
                    var first = new DevExpress.XtraScheduler.Drawing.TimeCell { Resource = column, Interval = new DevExpress.XtraScheduler.TimeInterval(Server.Day.AddHours(9), TimeSpan.FromMinutes(10)), Bounds = new System.Drawing.Rectangle(0, 0, 100, 20) };
                    var drawn = System.Drawing.Color.Empty;

                    Call(form, "SchedulerControl_CustomDrawTimeCell", null, new DevExpress.XtraScheduler.CustomDrawObjectEventArgs(new DevExpress.Utils.Drawing.GraphicsCache(graphics), first, first.Bounds, () => drawn = first.Appearance.BackColor));

                    Assert.Equal(System.Drawing.ColorTranslator.FromHtml("#DDDDDD"), drawn);
                }
            });
        }

        /// <summary>
        /// Opened late in the day, the board scrolls to an hour ago, past its last hour (20:00 by
        /// default): it shows its last rows, up to the day's end, where it showed none, and the
        /// mouse wheel scrolls up from there at once.
        /// </summary>
        [Fact]
        public void DayView_ScrolledPastTheDaysEnd_ShowsItsLastRows()
        {
            OnScreenThread(() =>
            {
                using (var form = new SchedulerForm(SchedulerForm.eScreenMode.Appointment))
                {
                    var board = Field<DevExpress.XtraScheduler.SchedulerControl>(form, "SchedulerControl");
                    var view = board.DayView;
                    view.TopRowTime = TimeSpan.FromHours(21.5);

                    Assert.Equal(view.VisibleTime.End - view.TimeScale, view.ViewInfo.VisibleRows.Last().Time);
                    var lastPage = view.ViewInfo.TopRowTime;
                    Call(board, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                    Assert.Equal(lastPage - view.TimeScale, view.ViewInfo.TopRowTime);
                }
            });
        }

        [Fact]
        public void MoveBooking_WithNoResource_OntoARoom_AsksFirst()
        {
            Pump(Book(Massage, "MASSAGE60", 0, Jo, 9, 60, new Customer { FirstName = "Wiremu", LastName = "Hona" }));
            var item = Pump(Api.Get_Bookings_Appointment(Server.Day, Server.Day.AddDays(1))).Single();
            OnScreenThread(() =>
            {
                using (var form = new SchedulerForm(SchedulerForm.eScreenMode.Appointment))
                {
                    Pump(form.LoadAllData());
                    string asked = null;
                    GateUi.WhenShown<Form>(box => { asked = GateUi.Find<Label>(box).Text; GateUi.Click(box, "No"); });

                    Assert.False((bool)Call(form, "ValidateBookingChange", item, item.Start, Jo, Room1, 0, null));
                    Assert.Contains("=>  Treatment Room 1", asked);
                }
            });
        }

        /// <summary>
        /// SchedulerForm's reschedule onto the 10:30 cell (its end the cell's, 10:40) of a 9:00 hour
        /// booking, with another booking of the room at 11:00: the move keeps the hour, so it clashes.
        /// </summary>
        [Fact]
        public async Task Reschedule_OntoACellBeforeAnotherBooking_IsTestedOverItsOwnLength()
        {
            var moved = await BookWalkIn(9);
            await BookWalkIn(11);
            var scheduler = new welrarixapp::WelraRix.InternalAPI.SchedulerAPI(App_Session.HttpClientApi);

            var test = await scheduler.Put_CheckBookingSaveable(new BookingSaveTest
            {
                StartDateTime = Server.Day.AddHours(10.5),
                EndDateTime = Server.Day.AddHours(10.5).AddMinutes(10),
                Fk_Booking_Existing = moved.Booking.Fk_Booking,
                Fk_Product = Massage,
                Fk_SysUser = Jo,
                Fk_Resource = Room1,
            });

            Assert.Contains("The resource is already booked", test.Response);
            Assert.Equal(Server.Day.AddHours(11.5), test.EndDateTime);
        }

        /// <summary>
        /// SchedulerForm's Reschedule of a 9:00 booking, then a right-click on Jo's 10:30 cell near
        /// its foot and a click on the menu's Reschedule item, which lies below that cell: the
        /// booking moves to 10:30, the cell right-clicked, not 10:40, the cell under the item; also
        /// when no product is left selected in the tree, as the booking keeps its own.
        /// </summary>
        [Theory, InlineData(false), InlineData(true)]
        public void Reschedule_MovesTheBookingToTheCellRightClicked(bool noProductSelected)
        {
            var booked = Pump(BookWalkIn(9));
            UiQueue.OnMainWindow((main, context) =>
            {
                // At the screen's corner: Mono places each new window 22 pixels below and right of
                // the last, so after the suite's earlier windows the cell could lie off the screen,
                // where the pointer cannot go.
                using (var form = new SchedulerForm(SchedulerForm.eScreenMode.Appointment) { StartPosition = FormStartPosition.Manual, Location = System.Drawing.Point.Empty })
                {
                    form.Show();
                    var loaded = form.LoadAllData();
                    GateUi.PumpUntil(() => context.RunPosted() && loaded.IsCompleted);
                    var found = (Task)Call(form, "FindBooking", booked.Booking.Fk_Booking);
                    GateUi.PumpUntil(() => context.RunPosted() && found.IsCompleted);
                    var board = Field<DevExpress.XtraScheduler.SchedulerControl>(form, "SchedulerControl");
                    Call(form, "SchedulerMenu_Reschedule", new DevExpress.Utils.Menu.DXMenuItem("Reschedule") { Tag = board.SelectedAppointments.Single() }, EventArgs.Empty);
                    if (noProductSelected)
                        Field<TreeList>(form, "ProductsTree").Selection.Clear();

                    var cell = board.ActiveView.ViewInfo.Cells.Single(c => c.HitTestType == DevExpress.XtraScheduler.SchedulerHitTest.Cell && c.Interval.Start == Server.Day.AddHours(10.5) && Equals(c.Resource.Id, Jo)).Bounds;
                    var rightClick = new System.Drawing.Point(cell.X + cell.Width / 2, cell.Bottom - 3);
                    Call(board, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, rightClick.X, rightClick.Y, 0));
                    var onItem = new System.Drawing.Point(rightClick.X + 20, rightClick.Y + 10);
                    Cursor.Position = board.PointToScreen(onItem);
                    GateUi.PumpUntil(() => board.PointToClient(Control.MousePosition) == onItem);
                    GateUi.WhenShown<Form>(box => GateUi.Click(box, "Yes"), box => box.Text == "Change the booking ?");
                    Call(form, "SchedulerMenu_Reschedule_Click", null, EventArgs.Empty);
                    GateUi.PumpUntil(() => context.RunPosted() && Field<SchedulerItem>(form, "_bookingToReschedule") == null);
                }
            });

            Assert.Equal(Server.Day.AddHours(10.5), Pump(Api.Get_Bookings_Appointment(Server.Day, Server.Day.AddDays(1))).Single().Start);
        }

        [Fact]
        public void FindBooking_ListsItsRelatedBookingsOnce()
        {
            var customer = Assert.Single(Pump(Api.Get_PersonSearch("ngata")));
            Pump(Book(Massage, "MASSAGE60", Room1, Jo, 9, 60, customer));
            var second = Pump(Book(Massage, "MASSAGE60", Room1, Jo, 11, 60, customer));
            OnScreenThread(() =>
            {
                using (var form = new SchedulerForm(SchedulerForm.eScreenMode.Appointment))
                {
                    Pump(form.LoadAllData());
                    Pump((Task)Call(form, "FindBooking", second.Booking.Fk_Booking));
                    Pump(Task.Delay(1000));

                    Assert.Single(Field<TreeList>(form, "BookingDetailsTree").Nodes.Where(p => "Related bookings".Equals(p.GetValue(0))));
                }
            });
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The screen thread's context: what a form's awaits post runs on the thread that made the
        /// form, in Pump. (Mono's WindowsFormsSynchronizationContext posts to the thread that made
        /// its first instance in the process, which may be another test's.)
        /// </summary>
        private sealed class ScreenThreadContext : SynchronizationContext
        {
            private readonly System.Collections.Concurrent.ConcurrentQueue<Action> _posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                _posted.Enqueue(() => d(state));
            }

            public void RunPosted()
            {
                Action posted;
                while (_posted.TryDequeue(out posted))
                {
                    posted();
                }
            }
        }

        /// <summary>
        /// Runs this thread's message loop and what the screen's awaits posted until the task ends,
        /// as the screen's own thread does. Gives up after 30 seconds.
        /// </summary>
        private static void Pump(Task task)
        {
            var until = DateTime.Now.AddSeconds(30);
            while (!task.IsCompleted && DateTime.Now < until)
            {
                (SynchronizationContext.Current as ScreenThreadContext)?.RunPosted();
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(5);
            }
            if (!task.IsCompleted)
            {
                throw new TimeoutException("The screen's task did not end");
            }
            task.GetAwaiter().GetResult();
        }

        private static T Pump<T>(Task<T> task)
        {
            Pump((Task)task);
            return task.Result;
        }

        [Fact]
        public async Task BookAppointment_WithoutACustomerName_IsRefused()
        {
            var ex = await Assert.ThrowsAsync<ApiException>(() => Book(Massage, "MASSAGE60", Room1, Jo, 9, 60, new Customer { PhoneNumber = "021 1" }));
            Assert.Contains("name", ex.Message);
        }

        [Fact]
        public async Task BookHire_TakesTheNextFreeKayakUntilNoneIsLeft()
        {
            // Both kayaks are out for hire from 9 to 1; the hire runs two hours.
            foreach (var kayak in new[] { KayakA, KayakB })
                Server.Store["resourceAvailability"].Add(JObject.FromObject(new { NxID = Guid.NewGuid().ToString("N"), Fk_Resource = kayak, StartDateTime = Server.Day.AddHours(9), EndDateTime = Server.Day.AddHours(13), StatusE = 0 }));
            var slots = await Api.Get_HireAvailability("KAYAK2H", Server.Day, Server.Day.AddDays(6), null);
            Assert.Equal(new[] { Server.Day.AddHours(9), Server.Day.AddHours(11) }, new[] { slots.First().StartDateTime, slots.Last().StartDateTime });
            Assert.All(slots, p => Assert.Equal(2, p.Units));

            // What popHire books for the slot picked: the hire's product and time, no resource.
            var key = new DepartureKeyHelper(slots[0].DepartureCode);
            var first = await Book(Kayak, key.ProdCode, 0, 0, key.ProductDateTime.Hour, 120, new Customer { FirstName = "Sam", LastName = "Reed", PhoneNumber = "021 999 888" });
            var second = await Book(Kayak, key.ProdCode, 0, 0, key.ProductDateTime.Hour, 120, new Customer { FirstName = "Ana", LastName = "Rua", PhoneNumber = "021 777 666" });

            Assert.Equal(KayakA, first.Booking.Fk_Resource);
            Assert.Equal(KayakB, second.Booking.Fk_Resource);
            Assert.Equal(0, (await Api.Get_HireAvailability("KAYAK2H", Server.Day, Server.Day.AddDays(1), null))[0].Units);
            await Assert.ThrowsAsync<ApiException>(() => Book(Kayak, key.ProdCode, 0, 0, 9, 120, new Customer { FirstName = "Late", LastName = "Comer" }));
            Assert.Equal(2, (await Api.Get_Bookings_Hire(Server.Day, Server.Day.AddDays(1))).Count);
            Assert.Empty(await Api.Get_Bookings_Appointment(Server.Day, Server.Day.AddDays(1)));
        }

        [Fact]
        public async Task MoveBooking_ToAnotherTimeAndResource_AfterTheClashCheck()
        {
            var first = await BookWalkIn(9, Room1);
            var second = await BookWalkIn(11, Room2);
            var item = (await Api.Get_Bookings_Appointment(Server.Day, Server.Day.AddDays(1))).Single(p => p.Fk_Booking == second.Booking.Fk_Booking);

            // Dragging the second booking onto the first one's room and hour is reported.
            var clash = await Api.Put_CheckBookingSaveable(new BookingSaveTest { Fk_Booking_Existing = item.Fk_Booking, Fk_Product = Massage, Fk_Resource = Room1, StartDateTime = Server.Day.AddHours(9).AddMinutes(30), EndDateTime = Server.Day.AddHours(10).AddMinutes(30) });
            Assert.Contains("booking " + first.Booking.Fk_Booking, clash.Response);
            var free = await Api.Put_CheckBookingSaveable(new BookingSaveTest { Fk_Booking_Existing = item.Fk_Booking, Fk_Product = Massage, Fk_Resource = Room1, StartDateTime = Server.Day.AddHours(14), EndDateTime = Server.Day.AddHours(15) });
            Assert.True(string.IsNullOrEmpty(free.Response));

            var moved = await Api.Put_BookServiceResourceTime(new BookServiceResourceTime { Fk_TourBookService = item.Fk_TourBookService, Fk_Resource = Room1, Fk_SysUser = Jo, StartDateTime = free.StartDateTime, EndDateTime = free.EndDateTime, UserCode_ChangedBy = "ADM" });

            Assert.Equal(Room1, moved.Booking.Fk_Resource);
            var after = (await Api.Get_Bookings_Appointment(Server.Day, Server.Day.AddDays(1))).Single(p => p.Fk_Booking == second.Booking.Fk_Booking);
            Assert.Equal(Server.Day.AddHours(14), after.Start);
            Assert.Equal("Treatment Room 1", after.Resource);
        }

        [Fact]
        public async Task MoveBooking_InTheManagerView_KeepsItsRoom()
        {
            await BookWalkIn(9, Room2);
            var item = (await Api.Get_Bookings_Appointment(Server.Day, Server.Day.AddDays(1))).Single();

            await Api.Put_BookServiceResourceTime(new BookServiceResourceTime { Fk_TourBookService = item.Fk_TourBookService, Fk_SysUser = Jo, StartDateTime = Server.Day.AddHours(14), UserCode_ChangedBy = "ADM" });

            var after = (await Api.Get_Bookings_Appointment(Server.Day, Server.Day.AddDays(1))).Single();
            Assert.Equal(Server.Day.AddHours(14), after.Start);
            Assert.Equal("Treatment Room 2", after.Resource);
        }

        [Fact]
        public async Task NewBooking_LastsItsProductsLength()
        {
            // The calendar sends the 10 minutes of the cell it was booked from.
            var saved = await Book(Massage, "MASSAGE60", Room1, Jo, 9, 10, new Customer { FirstName = "Wiremu", LastName = "Hona" });

            Assert.Equal(Server.Day.AddHours(10), saved.Booking.EndDateTime);
        }

        [Fact]
        public async Task ChangeStatus_ChecksTheBookingIn()
        {
            var saved = await BookWalkIn(9);
            var scheduler = new welrarixapp::WelraRix.InternalAPI.SchedulerAPI(App_Session.HttpClientApi);

            var item = await scheduler.Put_Booking_ActiveStatus(saved.Booking.Fk_Booking, (int)TourBooking.eStatus.CheckedIn);

            Assert.Equal(TourBooking.eStatus.CheckedIn, item.BookStatus);
            Assert.True(BookStatus_IsActive(item.BookStatusE));
            Assert.Equal(TourBooking.eStatus.CheckedIn, (await Api.Get_Booking_Dataset(saved.Booking.Fk_Booking)).Booking.Status);
        }

        [Fact]
        public async Task CancelBooking_WithAReason_MovesItToTheCancelledList()
        {
            var saved = await BookWalkIn(9);

            await Assert.ThrowsAsync<ApiException>(() => Api.Put_BookingCancelled(saved.Booking.Fk_Booking, 0));
            var cancelled = await Api.Put_BookingCancelled(saved.Booking.Fk_Booking, 3);

            Assert.True(BookingIsXld(cancelled.Booking.BookStatusE));
            Assert.Empty(await Api.Get_Bookings_Appointment(Server.Day, Server.Day.AddDays(1)));
            var xld = Assert.Single(await Api.Get_Bookings_Cancelled(Server.Day, Server.Day.AddDays(1)));
            Assert.Equal(0m, xld.BalanceInc);
        }

        /// <summary>
        /// The booking popup's Functions > Apply promotion (PromotionsForm), the booking saved in
        /// between as the popup saves its lines back: the second time replaces the promotion's line.
        /// </summary>
        [Fact]
        public async Task ApplyPromotion_AgainAfterASave_ReplacesItsLine()
        {
            int bookID = (await BookWalkIn(9)).Booking.Fk_Booking;
            var promotions = new welrarixapp::WelraRix.InternalAPI.PromotionAPI(App_Session.HttpClientApi);
            await promotions.Put_ApplyTobooking(bookID, 901);
            var read = await Api.Get_Booking_Dataset(bookID);
            read.UserCode = "ADM";
            await Api.Put_Booking(read);

            await promotions.Put_ApplyTobooking(bookID, 901);

            // The popup reads the booking again after the client's 5 s hold on what it read.
            welrarixapp::WelraRix.App.App_API.NxHttpClient.ResetCache();
            var items = (await Api.Get_Booking_Dataset(bookID)).Items;
            Assert.Equal("Early booking", Assert.Single(items, p => p.UnitPriceInc < 0).OptionName);
            Assert.Equal(108m, items.Sum(p => p.LineTotal));
            Assert.Equal(108m, (await Api.Get_Bookings_Appointment(Server.Day, Server.Day.AddDays(1))).Single().BalanceInc);
        }

        /// <summary>
        /// A promotion for four or more (Family day out) on a booking of four units: each unit holds its option's places.
        /// </summary>
        [Fact]
        public async Task ApplyPromotion_ForFourOrMore_TakesABookingOfFourUnits()
        {
            int bookID = (await Book(Massage, "MASSAGE60", Room1, Jo, 9, 60, new Customer { FirstName = "Aroha", LastName = "Ngata" }, 4)).Booking.Fk_Booking;

            await new welrarixapp::WelraRix.InternalAPI.PromotionAPI(App_Session.HttpClientApi).Put_ApplyTobooking(bookID, 902);

            Assert.Equal(460m, (await Api.Get_Booking_Dataset(bookID)).Items.Sum(p => p.LineTotal));
        }

        [Fact]
        public void Notes_AreAddedEditedAndDeleted()
        {
            var controller = new SchedulerController();
            controller.SetNote(new SchedulerNoteObj { StartDateTime = Server.Day.AddHours(8), EndDateTime = Server.Day.AddHours(9), Fk_Resource = Room1, Note = "Room 1 deep clean" });

            var note = Assert.Single(controller.GetSchedulerNotes(Server.Day));
            Assert.Equal("Room 1 deep clean", note.Subject);
            Assert.Equal(Room1, note.ResourceID);
            note.Note = "Room 1 closed";
            controller.SetNote(note);

            var edited = Assert.Single(controller.GetSchedulerNotes(Server.Day));
            Assert.Equal(note.ID, edited.ID);
            Assert.Equal("Room 1 closed", edited.Subject);
            controller.DeleteNotes(new List<SchedulerNoteObj> { edited });
            Assert.Empty(controller.GetSchedulerNotes(Server.Day));
        }

        /// <summary>
        /// Manage scheduler notes' Refresh lists the notes from its Start to its Until whose subject
        /// holds its Contains text.
        /// </summary>
        [Fact]
        public void ManageNotes_Refresh_ListsTheNotesOfItsDatesThatHoldItsText()
        {
            var controller = new SchedulerController();
            foreach (var day in new[] { 0, 1, 2 })
                controller.SetNote(new SchedulerNoteObj { StartDateTime = Server.Day.AddDays(day).AddHours(9), EndDateTime = Server.Day.AddDays(day).AddHours(10), Fk_Resource = Room1, Note = day == 0 ? "Room 1 closed" : "Kayak check" });
            UiQueue.Show(() => new ManageSchedulerNotes(Server.Day, new welrarixapp::WelraRix.App.Data.Scheduler.SchedulerMeta(), controller), form => true, form =>
            {
                Field<DateEx>(form, "dteEnd").EditValue = Server.Day.AddDays(1);
                Field<TextEx>(form, "txtContains").Text = "kayak";
                Call(form, "btnRefresh_Click", null, EventArgs.Empty);

                var listed = (List<SchedulerNoteObj>)Field<System.Windows.Forms.BindingSource>(form, "bsSchedulerAppointment").DataSource;
                Assert.Equal(new[] { Server.Day.AddDays(1).AddHours(9) }, listed.Select(p => p.StartDateTime));
            });
        }

        /// <summary>
        /// Manage scheduler notes, grouped by All day as it opens: the all-day notes' group is
        /// headed "All day appointments", the others' "Standard appointments".
        /// </summary>
        [Fact]
        public void ManageNotes_GroupsAreHeadedByWhetherTheirNotesAreAllDay()
        {
            var controller = new SchedulerController();
            controller.SetNote(new SchedulerNoteObj { StartDateTime = Server.Day.AddHours(9), EndDateTime = Server.Day.AddHours(10), Fk_Resource = Room1, Note = "Room 1 closed" });
            controller.SetNote(new SchedulerNoteObj { StartDateTime = Server.Day, EndDateTime = Server.Day.AddDays(1), Fk_Resource = Room1, Note = "Kayaks out", AllDay = true });
            UiQueue.Show(() => new ManageSchedulerNotes(Server.Day, new welrarixapp::WelraRix.App.Data.Scheduler.SchedulerMeta(), controller), form => true, form =>
            {
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView1");
                var headers = new List<string>();
                view.CustomDrawGroupRow += (s, e) => headers.Add(view.GetRowCellValue(e.RowHandle, "AllDay") + ": " + ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo)e.Info).GroupText);
                var rows = GateUi.Find<DataGridView>(Field<GridEx>(form, "gridEx1"));
                rows.DrawToBitmap(new System.Drawing.Bitmap(rows.Width, rows.Height), rows.ClientRectangle);

                Assert.Equal(new[] { "False: Standard appointments", "True: All day appointments" }, headers);
            });
        }

        /// <summary>
        /// Scheduler notes, as the main window opens it: Copy note on a note of the day takes it up
        /// (the build holds no DragPage icon for its cursor), a cell clicked then gets one copy, and
        /// after a key press on the board a further click places none.
        /// </summary>
        [Fact]
        public void SchedulerNotes_CopyNote_PlacesACopyUntilAKeyIsPressed()
        {
            var controller = new SchedulerController();
            controller.SetNote(new SchedulerNoteObj { StartDateTime = DateTime.Today.AddHours(9), EndDateTime = DateTime.Today.AddHours(10), Fk_Resource = Room1, Note = "Fuel check" });
            UiQueue.OnMainWindow((main, context) =>
            {
                var board = GateUi.Find<welrarixapp::WelraRix.App.Content.Scheduler.ContentSchedulerCtrl>(main.ShowForm("welrarix.schedulernotes"));
                var scheduler = GateUi.Field<DevExpress.XtraScheduler.SchedulerControl>(board, "Scheduler");
                scheduler.SelectedAppointments.Add(scheduler.DataStorage.Appointments.Single());
                Call(board, "CopyNote_MenuClick", null, EventArgs.Empty);
                Assert.Equal("Fuel check", GateUi.Field<SchedulerNoteObj>(board, "_noteToCopy").Subject);

                var cells = scheduler.ActiveView.ViewInfo.Cells.Where(c => c.HitTestType == DevExpress.XtraScheduler.SchedulerHitTest.Cell && scheduler.ClientRectangle.Contains(c.Bounds)).ToList();
                Action<System.Drawing.Rectangle> click = cell =>
                {
                    var at = new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
                    Cursor.Position = scheduler.PointToScreen(at);
                    GateUi.PumpUntil(() => scheduler.PointToClient(Control.MousePosition) == at);
                    Call(scheduler, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                };
                click(cells.First().Bounds);
                Assert.Equal(2, controller.GetSchedulerNotes(DateTime.Today).Count);

                Call(scheduler, "WndProc", Message.Create(scheduler.Handle, 0x102 /* WM_CHAR */, (IntPtr)Keys.Escape, IntPtr.Zero));
                click(cells.Last().Bounds);
                Assert.Equal(2, controller.GetSchedulerNotes(DateTime.Today).Count);
            });
        }

        /// <summary>
        /// Scheduler notes opened from the menu shows the whole board: its last Time Interval
        /// button lies inside the window.
        /// </summary>
        [Fact]
        public void SchedulerNotes_OpenedFromTheMenu_ShowsItsTimeIntervalButtons()
        {
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.schedulernotes");
                var button = GateUi.Field<DevExpress.XtraEditors.CheckButton>(GateUi.Find<welrarixapp::WelraRix.App.Content.Scheduler.ContentSchedulerCtrl>(form), "btnInterval10");
                GateUi.PumpUntil(() => context.RunPosted() && button.IsHandleCreated);
                Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(button.RectangleToScreen(button.ClientRectangle))), $"{form.ClientSize}");
            });
        }

        /// <summary>
        /// Scheduler notes: a Time Interval button (15) redraws the board in rows of its minutes.
        /// </summary>
        [Fact]
        public void SchedulerNotes_ATimeIntervalButton_RedrawsTheBoardInItsRows()
        {
            UiQueue.OnMainWindow((main, context) =>
            {
                var board = GateUi.Find<welrarixapp::WelraRix.App.Content.Scheduler.ContentSchedulerCtrl>(main.ShowForm("welrarix.schedulernotes"));
                var scheduler = GateUi.Field<DevExpress.XtraScheduler.SchedulerControl>(board, "Scheduler");
                var painter = typeof(DevExpress.XtraScheduler.SchedulerControl).GetProperty("Painter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scheduler);
                Func<TimeSpan> drawnRow = () =>
                {
                    var rows = ((DevExpress.XtraScheduler.Drawing.DayViewInfo)painter.GetType().GetProperty("LastPainted").GetValue(painter))?.VisibleRows;
                    return rows == null || rows.Count < 2 ? TimeSpan.Zero : rows[1].Time - rows[0].Time;
                };
                GateUi.PumpUntil(() => context.RunPosted() && drawnRow() == TimeSpan.FromMinutes(30));

                Call(GateUi.Field<DevExpress.XtraEditors.CheckButton>(board, "btnInterval15"), "OnClick", EventArgs.Empty);

                GateUi.PumpUntil(() => context.RunPosted() && drawnRow() == TimeSpan.FromMinutes(15), 3000);
            });
        }

        /// <summary>
        /// Scheduler notes draws a booking of the seeded kayak hire on its product's colour, opaque,
        /// with its text in a contrasting colour (not white on the board's white).
        /// </summary>
        [Fact]
        public void SchedulerNotes_ABookingOfASeededProduct_IsDrawnReadablyOnItsProductsColour()
        {
            Pump(Book(Kayak, "KAYAK2H", KayakA, 0, 9, 120, new Customer { FirstName = "Sam", LastName = "Reed", PhoneNumber = "021 999 888" }));
            OnScreenThread(() =>
            {
                using (var board = new welrarixapp::WelraRix.App.Content.Scheduler.ContentSchedulerCtrl())
                {
                    GateUi.Field<DateEx>(board, "dateEx").EditValue = Server.Day;
                    board.Initialise();
                    var scheduler = GateUi.Field<DevExpress.XtraScheduler.SchedulerControl>(board, "Scheduler");
                    var info = new DevExpress.XtraScheduler.Drawing.AppointmentViewInfo(scheduler.DataStorage.Appointments.Single());

                    Call(board, "Scheduler_AppointmentViewInfoCustomizing", scheduler, new DevExpress.XtraScheduler.AppointmentViewInfoCustomizingEventArgs(info));

                    Assert.Equal(255, info.Appearance.BackColor.A);
                    Assert.True(Math.Abs(info.Appearance.BackColor.GetBrightness() - info.Appearance.ForeColor.GetBrightness()) > 0.5f);
                }
            });
        }

        [Fact]
        public async Task TextMessage_ForABooking_IsSentToItsCustomer()
        {
            var saved = await BookWalkIn(9);
            var api = new TextMessageApi();

            var message = Assert.Single(await api.Get_MessagesForBookingConfirmation(saved.Booking.Fk_Booking));
            Assert.Equal("027 444 1234", message.PhoneNumber);
            Assert.StartsWith("Hi Wiremu Hona", message.Text);

            var sent = await api.Put_SendTextMessage(message);
            Assert.Equal(TextBO.eMessageStatus.Pending, sent.MessageStatus);
            Assert.Equal("64274441234", sent.InternationalPhoneNumber);

            message.PhoneNumber = "";
            Assert.Equal(TextBO.eMessageStatus.Failed, (await api.Put_SendTextMessage(message)).MessageStatus);
        }

        /// <summary>
        /// The hire popup's date calendar draws its days, also after the message box of a past slot
        /// has disabled the popup and enabled it again: Mono's MonthCalendar leaves out a day whose
        /// line is taller than its font's height.
        /// </summary>
        [Fact]
        public void HirePopup_CalendarDrawsItsDays_AlsoAfterAMessageBox()
        {
            GateUi.EnsureDisplay();
            UiQueue.Show(() => new popHire(), form => true, form =>
            {
                var calendar = GateUi.Field<DevExpress.XtraEditors.Controls.CalendarControl>(form, "CalendarControl").Controls.OfType<MonthCalendar>().Single();
                Action fits = () =>
                {
                    using (var graphics = calendar.CreateGraphics())
                    {
                        float line = graphics.MeasureString("28", calendar.Font).Height;
                        Assert.True(line <= calendar.Font.Height, $"a day's line is {line} high in a cell {calendar.Font.Height} high");
                    }
                };
                fits();
                GateUi.WhenShown<Form>(box => GateUi.Click(box, "No"));
                var slot = "1|" + new DepartureKeyHelper(DateTime.Today.AddDays(-1).AddHours(9), "HIRE");
                Call(form, "DeparturesGridView_RowCellClick", null, new DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), 0, new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "d0" }, slot));
                fits();
            });
        }

        /// <summary>
        /// Scheduler setup's Copy availability (its From and To) and the scheduler note editor (its
        /// Start and End) open calendars that draw their days, so a day can be picked on them.
        /// </summary>
        [Fact]
        public void CopyAvailabilityAndNoteEditor_CalendarsDrawTheirDays()
        {
            UiQueue.Show(() => new popCopySchedulerAvailability(new Setup.CopyAvailability { DestinationStartDate = Server.Day, DestinationEndDate = Server.Day }, "Copy"), form => true, form => GateUi.AssertCalendarsDrawTheirDays(form, "dtFrom", "dtTo"));
            UiQueue.Show(() => new welrarixapp::WelraRix.App.Content.Scheduler.SchedulerAppointmentNotePopup(new SchedulerNoteObj { StartDateTime = Server.Day.AddHours(9), EndDateTime = Server.Day.AddHours(10) }, null), form => true, form => GateUi.AssertCalendarsDrawTheirDays(form, "dtStart", "dtEnd"));
        }

        /// <summary>
        /// Scheduler setup: a staff member picked in its list shows their week, with the
        /// availability set on each of its days, not only on the day shown before.
        /// </summary>
        [Fact]
        public void Setup_AStaffMemberPicked_ShowsTheirAvailabilityOnEachDayOfTheWeek()
        {
            foreach (var day in new[] { DateTime.Today, DateTime.Today.AddDays(3) })
                Server.Store["managerAvailability"].Add(JObject.FromObject(new { NxID = Guid.NewGuid().ToString("N"), Fk_SysUser = Jo, StartDateTime = day.AddHours(9), EndDateTime = day.AddHours(12), StatusE = 0 }));
            Func<SchedulerSetupForm, int> shown = form => ((System.Collections.IList)Field<DevExpress.XtraScheduler.SchedulerDataStorage>(form, "schedulerDataStorage").Appointments.DataSource)?.Count ?? 0;
            UiQueue.Run(context =>
            {
                using (var form = new SchedulerSetupForm())
                {
                    form.Show();
                    var staff = Field<DevExpress.XtraEditors.ListBoxControl>(form, "lstManagers");
                    GateUi.PumpUntil(() => context.RunPosted() && staff.ItemCount == 3 && shown(form) == 1);
                    staff.SelectedIndex = 2;

                    GateUi.PumpUntil(() => context.RunPosted() && shown(form) == 2);
                }
            });
        }

        /// <summary>
        /// Scheduler setup's day shows the designer's time ruler, with its minutes, and the one the
        /// screen adds on the right: two rulers, as its code means, and no third of hours only; each
        /// ruler's column holds an evening label whole ("10:00 p.m." under en-NZ), not cut to "10:00".
        /// </summary>
        [Fact]
        public void Setup_DayView_ShowsTheDesignersRulerAndTheRightOne_EachWideEnoughForItsLabels()
        {
            UiQueue.Run(context =>
            {
                var culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-NZ");
                try
                {
                    using (var form = new SchedulerSetupForm())
                    {
                        form.Show();
                        context.RunPosted();
                        var control = Field<DevExpress.XtraScheduler.SchedulerControl>(form, "SchedulerControl");
                        var rulers = control.DayView.TimeRulers;
                        Assert.Equal(new[] { "True|Left", "True|Right" }, rulers.Select(p => p.ShowMinutes + "|" + p.HorizontalAlignment).ToArray());
                        var format = ((DevExpress.XtraScheduler.Services.ITimeRulerFormatStringService)control.GetService(typeof(DevExpress.XtraScheduler.Services.ITimeRulerFormatStringService))).GetHourFormat(rulers[0]);
                        var appearance = control.DayView.Appearance.TimeRuler;
                        var label = TextRenderer.MeasureText(DateTime.Today.AddHours(22).ToString(format), appearance.Options.UseFont ? appearance.Font : control.Font).Width;
                        Assert.True(control.DayView.ViewInfo.RulerBounds.Width / 2 >= label, control.DayView.ViewInfo.RulerBounds.Width / 2 + " px column, " + label + " px label");
                    }
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            });
        }

        /// <summary>
        /// The hire popup with Transport ticked keeps the hire times at which a product of the code
        /// "transport" departs: of the kayaks' starts from 9:00 to 11:00, the 11:00 of a run of the boat, whose
        /// service the seed's Transport product departs on.
        /// </summary>
        [Fact]
        public void HirePopup_Transport_KeepsTheTimesATransportDepartsAt()
        {
            foreach (var kayak in new[] { KayakA, KayakB })
                Server.Store["resourceAvailability"].Add(JObject.FromObject(new { NxID = Guid.NewGuid().ToString("N"), Fk_Resource = kayak, StartDateTime = Server.Day.AddHours(9), EndDateTime = Server.Day.AddHours(13), StatusE = 0 }));
            Server.Store["serviceAvail"].Add(JObject.FromObject(new { Pk_ServiceAvail = 95, Fk_Service = 1, ServiceDateTime = Server.Day.AddHours(11), MaxPlaces = 10 }));

            Assert.Equal(new[] { "11:00|2" }, HirePopupWeek(transport: true));
        }

        /// <summary>
        /// The hire popup opened on a day whose eighth day has the kayaks' times too (their week
        /// copied onto the next in Scheduler setup) shows the times of its own week, [day, day + 7).
        /// </summary>
        [Fact]
        public void HirePopup_TheNextWeekAvailableToo_ShowsItsOwnWeeksTimes()
        {
            foreach (var day in new[] { Server.Day, Server.Day.AddDays(7) })
                foreach (var kayak in new[] { KayakA, KayakB })
                    Server.Store["resourceAvailability"].Add(JObject.FromObject(new { NxID = Guid.NewGuid().ToString("N"), Fk_Resource = kayak, StartDateTime = day.AddHours(9), EndDateTime = day.AddHours(13), StatusE = 0 }));

            Assert.Equal(Enumerable.Range(0, 13).Select(i => Server.Day.AddHours(9).AddMinutes(10 * i).ToString("HH:mm") + "|2"), HirePopupWeek(transport: false));
        }

        /// <summary>
        /// The hire popup's save of a hire whose prices have no child option, with its default of
        /// one adult: the booking is saved with its adult line.
        /// </summary>
        [Fact]
        public void HirePopup_SavesAHireWhosePricesHaveNoChildOption()
        {
            Server.Store["schedulerProducts"].Update(p => p.Value<int>("Fk_Product") == Kayak, p => ((JArray)p["Prices"]).RemoveAt(1));
            Server.Store["resourceAvailability"].Add(JObject.FromObject(new { NxID = Guid.NewGuid().ToString("N"), Fk_Resource = KayakA, StartDateTime = Server.Day.AddHours(9), EndDateTime = Server.Day.AddHours(13), StatusE = 0 }));
            int bookID = 0;
            OnScreenThread(() =>
            {
                using (var popup = new popHire())
                {
                    typeof(popHire).GetField("_bookingMeta", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(popup, Pump(Api.Get_Booking_Meta()));
                    Pump((Task)Call(popup, "LoadLists", Kayak));
                    Pump((Task)Call(popup, "NewBooking", new DepartureKeyHelper(Server.Day.AddHours(9), "KAYAK2H")));
                    Field<TextEx>(popup, "TxtLastName").Text = "Reed";
                    bookID = Pump((Task<int>)Call(popup, "SaveBooking"));
                }
            });

            Assert.Equal(new[] { "AD|1" }, Pump(Api.Get_Booking_Dataset(bookID)).Items.Select(p => p.OptionCode + "|" + p.Units));
        }

        /// <summary>
        /// The hire popup with its existing customer picked on the Person tab before a slot is
        /// clicked: the booking is saved for that customer.
        /// </summary>
        [Fact]
        public void HirePopup_ACustomerPickedBeforeTheSlot_IsTheBookingsCustomer()
        {
            Server.Store["resourceAvailability"].Add(JObject.FromObject(new { NxID = Guid.NewGuid().ToString("N"), Fk_Resource = KayakA, StartDateTime = Server.Day.AddHours(9), EndDateTime = Server.Day.AddHours(13), StatusE = 0 }));
            var customer = Assert.Single(Pump(Api.Get_PersonSearch("ngata")));
            int bookID = 0;
            OnScreenThread(() =>
            {
                using (var popup = new popHire())
                {
                    typeof(popHire).GetField("_bookingMeta", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(popup, Pump(Api.Get_Booking_Meta()));
                    Pump((Task)Call(popup, "LoadLists", Kayak));
                    Call(popup, "SetSelectedPerson", customer);
                    Pump((Task)Call(popup, "NewBooking", new DepartureKeyHelper(Server.Day.AddHours(9), "KAYAK2H")));
                    bookID = Pump((Task<int>)Call(popup, "SaveBooking"));
                }
            });

            Assert.Equal(customer.NxID, Pump(Api.Get_Booking_Dataset(bookID)).Customer.NxID);
        }

        /// <summary>
        /// The kayak hire's week in the hire popup from Server.Day, as its ShowAsDialogue fills it
        /// short of showing it: each row's time and the units of its first day.
        /// </summary>
        private string[] HirePopupWeek(bool transport)
        {
            string[] week = null;
            OnScreenThread(() =>
            {
                using (var popup = new popHire())
                {
                    Field<DevExpress.XtraEditors.Controls.CalendarControl>(popup, "CalendarControl").EditValue = Server.Day;
                    typeof(popHire).GetField("_bookingMeta", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(popup, Pump(Api.Get_Booking_Meta()));
                    Pump((Task)Call(popup, "LoadLists", Kayak));
                    Field<DevExpress.XtraEditors.CheckEdit>(popup, "TransportCheckbox").Checked = transport;
                    Pump((Task)Call(popup, "RefreshGrid"));

                    var rows = (System.Data.DataTable)Field<DevExpress.XtraGrid.GridControl>(popup, "DeparturesGrid").DataSource;
                    week = rows.Rows.Cast<System.Data.DataRow>().Select(p => p["time"] + "|" + (p["d0"] as string)?.Split('|')[0]).ToArray();
                }
            });
            return week;
        }

        [Fact]
        public async Task Setup_AvailabilityCopyAndProductLinks_GiveTheBookableTimes()
        {
            var setup = new SchedulerSetupAPI();
            var monday = Server.Day.AddDays(((int)DayOfWeek.Monday - (int)Server.Day.DayOfWeek + 7) % 7);
            await setup.Put_ProductResource(new Setup.ResourceProduct { Fk_Product = Massage, Fk_Resource = Room2, Active = true });
            await setup.Put_ResourceAvailability(new Setup.ResourceAvailability { NxID = Guid.NewGuid().ToString("N"), Fk_Resource = Room2, StartDateTime = monday.AddHours(9), EndDateTime = monday.AddHours(12), Status = Setup.eResourceManagerStatus.Available_internal });

            // Copying Monday onto the rest of the week, weekdays only; Monday itself is a duplicate.
            var copy = new Setup.CopyAvailability { SourceDate = monday, DestinationStartDate = monday, DestinationEndDate = monday.AddDays(6), Fk_Resources_ToCopy = new List<int> { Room2 }, CopyMonday = true, CopyTuesday = true, CopyWednesday = true, CopyThursday = true, CopyFriday = true };
            var result = await setup.Put_ResourceAvailability_Copy(copy);

            Assert.Equal(4, result.CopyCount);
            Assert.Equal(1, result.FailDuplicateCount);
            Assert.Equal(5, (await setup.Get_ResourceAvailability(monday, monday.AddDays(6))).Count);
            Assert.Equal(Room2, Assert.Single(await setup.Get_Relationship_ProductResource(Massage)).Fk_Resource);
            // The hour's massage can start every 10 minutes from 9:00 to 11:00 in Room 2 only.
            var times = await Api.Get_TimeAvailability(monday.AddDays(1), monday.AddDays(1), "MASSAGE60");
            Assert.Equal(13, times.Count);
            Assert.Equal(monday.AddDays(1).AddHours(9), times.First().StartDateTime);
            Assert.Equal(monday.AddDays(1).AddHours(11), times.Last().StartDateTime);
            Assert.All(times, p => Assert.Equal(new List<int> { Room2 }, p.Fk_Resources));
        }

        /// <summary>
        /// Scheduler setup with one manager picked: Copy offers the week shown's next week, and OK
        /// copies each day of the week onto it.
        /// </summary>
        [Fact]
        public void Setup_CopyOneManager_CopiesTheWeekOntoTheNext()
        {
            var setup = new SchedulerSetupAPI();
            foreach (int day in new[] { 0, 1 })
                Pump(setup.Put_ManagerAvailability(new Setup.ManagerAvailability { NxID = Guid.NewGuid().ToString("N"), Fk_SysUser = Jo, StartDateTime = DateTime.Today.AddDays(day).AddHours(9), EndDateTime = DateTime.Today.AddDays(day).AddHours(12) }));
            bool copied = false;
            UiQueue.Run(context =>
            {
                using (var form = new SchedulerSetupForm())
                {
                    form.Show();
                    var managers = Field<DevExpress.XtraEditors.ListBoxControl>(form, "lstManagers");
                    GateUi.PumpUntil(() => context.RunPosted() && managers.ItemCount == 3);
                    managers.SelectedIndex = 2;
                    GateUi.WhenShown<popCopySchedulerAvailability>(popup => GateUi.Click(popup, "OK"));
                    GateUi.WhenShown<Form>(box => { copied = true; GateUi.Click(box, "OK"); }, box => box.Text == "Copy result");
                    Call(form, "btnCopyManager_Click", null, EventArgs.Empty);
                    GateUi.PumpUntil(() => context.RunPosted() && copied);
                }
            });

            var week = Pump(setup.Get_ManagerAvailability(DateTime.Today.AddDays(7), DateTime.Today.AddDays(13)));
            Assert.Equal(new[] { 7, 8 }, week.Select(p => (p.StartDateTime.Date - DateTime.Today).Days).OrderBy(p => p).ToArray());
        }

        /// <summary>
        /// Scheduler setup: a block made while the server cannot be reached is not saved, and the
        /// screen says so, as for a changed or deleted block.
        /// </summary>
        [Fact]
        public void Setup_ABlockMadeWhileTheServerIsDown_ShowsTheSaveError()
        {
            bool told = false;
            UiQueue.Run(context =>
            {
                using (var form = new SchedulerSetupForm())
                {
                    form.Show();
                    var storage = Field<DevExpress.XtraScheduler.SchedulerDataStorage>(form, "schedulerDataStorage");
                    var inserted = typeof(DevExpress.XtraScheduler.SchedulerDataStorage).GetField("AppointmentsInserted", BindingFlags.Instance | BindingFlags.NonPublic);
                    GateUi.PumpUntil(() => context.RunPosted() && inserted.GetValue(storage) != null);
                    ((NxServer.Server.HttpHost)typeof(ClientServer).GetField("_Host", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Server)).Stop();
                    var block = storage.CreateAppointment(DevExpress.XtraScheduler.AppointmentType.Normal);
                    block.Start = DateTime.Today.AddHours(9);
                    block.End = DateTime.Today.AddHours(12);
                    block.ResourceId = Jo;
                    GateUi.WhenShown<Form>(box => { told = true; box.Close(); }, box => box.Text == "Error saving availability");
                    storage.Appointments.Add(block);
                    GateUi.PumpUntil(() => context.RunPosted() && told);
                }
            });
        }

        /// <summary>
        /// Product resources and managers: a manager ticked for a product is still ticked when the
        /// product is picked again after another, as its links are read again from the server (also
        /// when the other is reached with the arrow keys), and the picked product's caption can be
        /// read on the focused cell's colour.
        /// </summary>
        [Fact]
        public void ProductLinks_ATickedManagerShowsWhenItsProductIsPickedAgain()
        {
            UiQueue.Run(context =>
            {
                using (var form = new ProductRelationshipForm())
                {
                    form.Show();
                    var tree = Field<TreeList>(form, "ProductsTree");
                    var managers = Field<DevExpress.XtraEditors.CheckedListBoxControl>(form, "ManagerCheckList");
                    var resources = Field<DevExpress.XtraLayout.LayoutControlItem>(form, "layoutControlResources");
                    GateUi.PumpUntil(() => context.RunPosted() && managers.ItemCount == 2 && tree.Nodes.Count > 0);
                    Action<string> pick = name =>
                    {
                        var at = Enumerable.Range(0, tree.Height).Select(y => new System.Drawing.Point(tree.Width / 2, y))
                            .First(p => tree.CalcHitInfo(p).Node?.GetValue(0) as string == name);
                        Call(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                        Call(tree, "OnClick", EventArgs.Empty);
                        GateUi.PumpUntil(() => context.RunPosted() && resources.Enabled);
                    };
                    Action<string> keyTo = name =>
                    {
                        GateUi.PressKey(tree, Keys.Home);
                        for (int i = 0; i < 20 && tree.FocusedNode?.GetValue(0) as string != name; i++)
                            GateUi.PressKey(tree, Keys.Down);
                        GateUi.PumpUntil(() => context.RunPosted() && resources.Enabled);
                    };

                    pick("Massage 60 min");
                    managers.SelectedIndex = 1;
                    managers.SetItemChecked(1, true);
                    GateUi.PumpUntil(() => context.RunPosted() && Server.Store["managerProducts"].All().Count == 1);
                    pick("Kayak hire 2 hours");
                    Assert.False(managers.GetItemChecked(1));
                    pick("Massage 60 min");

                    Assert.True(managers.GetItemChecked(1));
                    // A product reached with the arrow keys shows its own ticks, not those of the one before.
                    keyTo("Kayak hire 2 hours");
                    Assert.False(managers.GetItemChecked(1));

                    // The picked product's caption stands out from the light green the screen gives the focused cell.
                    DevExpress.Utils.AppearanceObject drawn = null;
                    tree.CustomDrawNodeCell += (s, e) => { if (e.Node == tree.FocusedNode) drawn = e.Appearance; };
                    tree.DrawToBitmap(new System.Drawing.Bitmap(tree.Width, tree.Height), new System.Drawing.Rectangle(0, 0, tree.Width, tree.Height));
                    Assert.True(drawn.BackColor.GetBrightness() - drawn.ForeColor.GetBrightness() > 0.5f, $"{drawn.ForeColor} on {drawn.BackColor}");
                }
            });
        }
    }
}
