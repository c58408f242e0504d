/*
 * Runs the booking scheduler screen. The constructor builds the controls, resets the side panel,
 * hides layout parts for the chosen screen mode, and hooks up timers and tree events.
 * SetFormEvents detaches the calendar and storage handlers, then reattaches them if asked, so the
 * code can move the calendar without those handlers reacting. Looking up a booking number fetches
 * the booking, moves the calendar to its start, reloads the bookings and selects the matching
 * appointment. Context-menu actions read the SchedulerItem from the target appointment's
 * RowHandle, call the scheduler API, copy the returned values back into that item and redraw the
 * calendar.
 */
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors; 
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using WelraRix.App.Session;
using DevExpress.XtraBars;
using WelraRix.App.Forms.Shell;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.App.Forms.Booking;
using DevExpress.XtraReports.Native;
using WelraRix.Server.Database;
using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;
using Product = WelraRix.Server.Database.BusinessObjects.SchedulerBO.Product;
using Account = WelraRix.Server.Database.BusinessObjects.SchedulerBO.Account;
using System.Linq;
using DevExpress.XtraVerticalGrid.Helpers;
using System.Drawing;
using DevExpress.XtraScheduler.Localization;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Internal;
using System.Diagnostics;
using WelraRix.Components.Classes;
using HtmlAgilityPack;
using Newtonsoft.Json;
using DevExpress.XtraEditors.Repository;
using WelraRix.Definitions;
using static WelraRix.App.Forms.Booking.DeparturesForm;
using DevExpress.XtraGrid.Views.Layout;
using WelraRix.Eftpos;
using WelraRix.InternalAPI;
using WelraRix.Components;

namespace WelraRix.App.Forms.Scheduler
{
    public partial class SchedulerForm : NxForm
    {
        /// <summary>
        /// Built on the session's shared HTTP client. All server calls in this form go through this
        /// one instance.
        /// </summary>
        readonly InternalAPI.SchedulerAPI _SchedulerAPI = new InternalAPI.SchedulerAPI(App_Session.HttpClientApi);
        /// <summary>
        /// Set by FindBooking from the found booking's status via BookingIsXld, before the bookings
        /// are reloaded.
        /// </summary>
        bool _ShowXld;

        private bool _ScrollTime = true;
        /// <summary>
        /// SetFormForScreen forces this to Resource for the Activity and Hire modes. Appointment
        /// mode leaves it at the enum's default value.
        /// </summary>
        private eColumnMode _columnMode;

        /// <summary>
        /// FindBooking replaces this with a new empty list, so no earlier highlights carry over to
        /// the reloaded bookings.
        /// </summary>
        private List<int> _highlightAppointments;
        private List<TimeAvailability> _highlightProductTimes = new List<TimeAvailability>();
        /// <summary>
        /// FindBooking clears this to null, together with the appointment highlights.
        /// </summary>
        private string _CheckinCode_Highlight;

        /// <summary>
        /// The constructor overwrites this through SetFormForScreen. The Appointment initialiser
        /// only holds until that call.
        /// </summary>
        private eScreenMode _screenMode = eScreenMode.Appointment;

        /// <summary>
        /// Set by the Reschedule menu action to the booking under the clicked appointment, even
        /// when no matching product node is found.
        /// </summary>
        private SchedulerItem _focusAppointment;
        /// <summary>
        /// Set only when Reschedule finds the booking's product in the product tree.
        /// SetScreenToDefault clears it back to null.
        /// </summary>
        private SchedulerItem _bookingToReschedule = null;

        private List<Product> _productsAll;
        private List<WelraRix.Server.Database.BusinessObjects.SchedulerBO.Resource> _resourcesAll;
        private List<Manager> _managersAll;
        private List<ManagerTime> _managersTimes;
        private List<ManagersStatus> _managerStatus;
        private List<ResourceAvailability> _ResourceAvailability;
        private List<Account> _accounts;

        readonly global::System.Windows.Forms.Timer _searchTimer = new global::System.Windows.Forms.Timer();
        readonly global::System.Windows.Forms.Timer _timer_FlyoutResource = new global::System.Windows.Forms.Timer();
        readonly global::System.Windows.Forms.Timer _timer_FlyoutAppointment = new global::System.Windows.Forms.Timer();
        /// <summary>
        /// Set up in the constructor with a 100 ms interval and left disabled. Ticks go to
        /// RefreshBookingsTimer_Tick.
        /// </summary>
        readonly global::System.Windows.Forms.Timer _refreshTimer = new global::System.Windows.Forms.Timer();

        private readonly List<SchedulerBooking> _recentCustomers = new List<SchedulerBooking>();
        private readonly List<string> _recentCustomerNxID = new List<string>();
        private string _currentUserCode = "";

        /// <summary>
        /// Starts one year before the form is built, so an elapsed-time comparison against it
        /// begins far in the past.
        /// </summary>
        private DateTime _previousPinPromptCheck = DateTime.Now.AddYears(-1);
       
        bool _NoProductDisplayOnRefresh;

        private object _PokeData;

        private global::System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl LayoutControl;
        private DevExpress.XtraScheduler.SchedulerControl SchedulerControl;
        private DevExpress.XtraScheduler.SchedulerDataStorage SchedulerData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.TabbedControlGroup tabLHS;
        private DevExpress.XtraLayout.LayoutControlGroup tabBooking;
        private DevExpress.XtraLayout.LayoutControlGroup tabNewBooking;
        private DevExpress.XtraEditors.CheckButton btnByResource;
        private DevExpress.XtraEditors.CheckButton btnByManager;
        private DevExpress.XtraLayout.LayoutControlItem btnByManagerLayout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.LabelControl txtDateTime;
        private DevExpress.XtraEditors.LabelControl txtProduct;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraScheduler.DateNavigator dateNavigator1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl txtCaption;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SimpleButton btnToPos;
        private DevExpress.XtraLayout.LayoutControlItem btnToPosContainer;
        private DevExpress.XtraEditors.SimpleButton btnPrintSchedule;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.ListBoxControl BookingsTree;
        private DevExpress.XtraLayout.LayoutControlGroup tabExistingBookings;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.DropDownButton btnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.SimpleButton btnInvoice;
        private DevExpress.XtraLayout.LayoutControlItem btnInvoiceContainer;
        private DevExpress.XtraEditors.LabelControl txtBookingData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControl_txtBookingData;
        private DevExpress.XtraTreeList.TreeList ProductsTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraTreeList.TreeList SearchTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraTreeList.TreeList BookingDetailsTree;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControl_TreeDetails;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColDescription;
        private DevExpress.Utils.ToolTipController ToolTipController;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.TextEdit BookNumText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.RadioGroup ResourceRadioGroup;
        private DevExpress.XtraLayout.LayoutControlItem ResourceRadioGroupContainer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
       
        /// <summary>
        /// Order matters: InitializeComponent creates every control used below, so it must run
        /// first. SetScreenToDefault then disables the layout, and SetFormForScreen applies the
        /// mode.
        /// </summary>
        public SchedulerForm(eScreenMode screenMode)
        {

            InitializeComponent();
            SetScreenToDefault();
            SetFormForScreen(screenMode);
            CreateFunctionsMenu();
            this.SavePosition += SchedulerForm_SavePosition;
            // The calendar handlers are not attached yet (the constructor never calls
            // SetFormEvents), so setting Start here does not trigger VisibleIntervalChanged.
            this.SchedulerControl.Start = DateTime.Today;
            this.tabLHS.SelectedTabPage = tabBooking;

            Shown += SchedulerForm_Shown;

            SetSchedulerProperties();

            _currentUserCode = App.Session.User.UserCode;

            _refreshTimer.Interval = 100;
            _refreshTimer.Enabled = false;
            _refreshTimer.Tick += RefreshBookingsTimer_Tick;
            txtSearch.KeyPress += TxtSearch_KeyPress;
            _searchTimer.Tick += _searchTimer_Tick;
            _timer_FlyoutAppointment.Tick += _timer_FlyoutAppointment_Tick;
            _timer_FlyoutResource.Tick += _timer_FlyoutResource_Tick;

            SearchTree.CustomDrawNodeCell += TreeSearch_CustomDrawNodeCell;

            // The built-in tooltips are turned off. Hover details come from the flyout timers
            // wired above.
            SchedulerControl.OptionsView.ToolTipVisibility = ToolTipVisibility.Never;

            ProductsTree.DoubleClick += ProductsTree_DoubleClick;
        }

        /// <summary>
        /// The caption shows the enum member's name. Activity hides the new-booking tab, the
        /// manager button and the resource radio group. Hire hides the existing-bookings tab and
        /// the manager button. Appointment hides only the existing-bookings tab. Any other value
        /// changes only the caption and the stored mode.
        /// </summary>
        private void SetFormForScreen(eScreenMode screenMode)
        {
            _screenMode = screenMode;
            txtCaption.Text = screenMode.ToString();
            switch (screenMode)
            {
                case eScreenMode.Activity:
                    tabNewBooking.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    btnByManagerLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    ResourceRadioGroupContainer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    _columnMode = eColumnMode.Resource;
                    break;

                case eScreenMode.Hire:
                    tabExistingBookings.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    btnByManagerLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    _columnMode = eColumnMode.Resource;
                    break;

                case eScreenMode.Appointment:
                    tabExistingBookings.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
            }
        }

        /// <summary>
        /// Every handler is removed first, so calling this with true again never subscribes a
        /// handler twice. Calling it with false leaves them all detached until a later call with
        /// true.
        /// </summary>
        private void SetFormEvents(bool wireUp = true)
        {
            SchedulerControl.CustomDrawTimeCell -= SchedulerControl_CustomDrawTimeCell;
            SchedulerControl.VisibleIntervalChanged -= SchedulerControl_VisibleIntervalChanged;
            SchedulerControl.AppointmentDrop -= SchedulerControl_AppointmentDrop;
            SchedulerControl.SelectionChanged -= SchedulerControl_SelectionChanged;
            SchedulerControl.AppointmentViewInfoCustomizing -= SchedulerControl_AppointmentViewInfoCustomizing;
            SchedulerControl.CustomDrawAppointmentBackground -= SchedulerControl_CustomDrawAppointmentBackground;
            SchedulerControl.PopupMenuShowing -= SchedulerControl_PopupMenuShowing;
            SchedulerControl.AppointmentFlyoutShowing -= SchedulerControl_AppointmentFlyoutShowing;
            SchedulerControl.AppointmentResized -= SchedulerControl_AppointmentResized;
            SchedulerControl.CustomDrawResourceHeader -= SchedulerControl_CustomDrawResourceHeader;
            SchedulerControl.MouseDown -= SchedulerControl_MouseDown;
            SchedulerControl.MouseDoubleClick -= SchedulerControl_MouseDoubleClick;
            SchedulerControl.InitAppointmentImages -= SchedulerControl_InitAppointmentImages;

            SchedulerData.AppointmentsChanged -= SchedulerDataStorage_AppointmentsChanged;

            txtBookingData.HyperlinkClick  -= TxtBookingData_HyperlinkClick;
            SearchTree.Click -= TreeSearch_Click;
            SearchTree.DoubleClick -= SearchTree_DoubleClick;
            BookNumText.KeyPress -= BookNumText_KeyPress;
            ResourceRadioGroup.SelectedIndexChanged -= ResourceRadioGroup_SelectedIndexChanged;

            if (wireUp)
            {
                SchedulerControl.CustomDrawTimeCell += SchedulerControl_CustomDrawTimeCell;
                SchedulerControl.VisibleIntervalChanged += SchedulerControl_VisibleIntervalChanged;
                SchedulerControl.AppointmentDrop += SchedulerControl_AppointmentDrop;
                SchedulerControl.SelectionChanged += SchedulerControl_SelectionChanged;
                SchedulerControl.AppointmentViewInfoCustomizing += SchedulerControl_AppointmentViewInfoCustomizing;
                SchedulerControl.CustomDrawAppointmentBackground += SchedulerControl_CustomDrawAppointmentBackground;
                SchedulerControl.PopupMenuShowing += SchedulerControl_PopupMenuShowing;
                SchedulerControl.AppointmentFlyoutShowing += SchedulerControl_AppointmentFlyoutShowing;
                SchedulerControl.AppointmentResized += SchedulerControl_AppointmentResized;
                SchedulerControl.CustomDrawResourceHeader += SchedulerControl_CustomDrawResourceHeader;
                SchedulerControl.MouseDown += SchedulerControl_MouseDown;
                SchedulerControl.MouseDoubleClick += SchedulerControl_MouseDoubleClick;
                SchedulerControl.InitAppointmentImages += SchedulerControl_InitAppointmentImages;

                SchedulerData.AppointmentsChanged += SchedulerDataStorage_AppointmentsChanged;

                txtBookingData.HyperlinkClick += TxtBookingData_HyperlinkClick;
                SearchTree.Click += TreeSearch_Click;
                SearchTree.DoubleClick += SearchTree_DoubleClick;
                BookNumText.KeyPress += BookNumText_KeyPress;

                //So that the resources change correctly
                ResourceRadioGroup.SelectedIndexChanged += ResourceRadioGroup_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Async void because it is an event handler. Each selection change rebuilds the column
        /// headers through LoadColumnsHeaders.
        /// </summary>
        private async void ResourceRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            await LoadColumnsHeaders();
        }

        void SchedulerForm_SavePosition(object sender, EventArgs e)
        {
            App.Session.SaveFormPosition(this, true);
        }

        /// <summary>
        /// Looks up a booking number from start to finish. It fetches the dataset and reports when
        /// it is not found. If found, it clears highlights, moves the calendar to the booking's
        /// start date, reloads the bookings and selects the appointment whose ID equals the booking
        /// number.
        /// </summary>
        private async Task FindBooking(int bookID)
        {
            BookingDataset booking = null;

            // Any exception from the fetch is swallowed, so a failed request ends the same way as
            // a null result: the not-found dialog.
            try
            {
                booking = await _SchedulerAPI.Get_Booking_Dataset(bookID);
            }
            catch
            {
            }
            if (booking == null)
            {
                NxDialogExtra.Critical(this, $"Booking #{bookID} could not be found.{Environment.NewLine}Please check the Id and try again", "Not Found!");
                return;
            }

            _highlightAppointments = new List<int>();
            _CheckinCode_Highlight = null;

            // Handlers are detached while Start changes, so VisibleIntervalChanged does not react
            // to this move. ShowBookings is then called directly below.
            SetFormEvents(false);
            _ShowXld = BookingIsXld(booking.Booking.BookStatusE);
            SchedulerControl.Start = booking.Booking.StartDateTime;
            SetFormEvents(true);

            // Must finish before selecting, because SelectDevExAppointment looks the appointment
            // up in the storage that this call fills.
            await ShowBookings(true);
            await SelectDevExAppointment(bookID);
            // Clears the booking-number box once the lookup has finished, whether or not the
            // appointment was on the calendar.
            BookNumText.EditValue = null;
        }

        /// <summary>
        /// Uses the booking number as the appointment ID in SchedulerData. If no loaded appointment
        /// has that ID, nothing is selected and no error is shown.
        /// </summary>
        private async Task SelectDevExAppointment(int bookID)
        {
            var devAppointment = SchedulerData.Appointments.GetAppointmentById(bookID);
            if (devAppointment != null)
            {
                SchedulerControl.ActiveView.SelectAppointment(devAppointment);
                await SelectSingleAppointment();
            }
        }

        private async void BookNumText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 13 is the Enter key. Other keys just type into the box.
            if (e.KeyChar == 13)
            {
                var bookID = BookNumText.Text._Int();
                // Values of zero or below from the parsed text skip the lookup, so no not-found
                // dialog appears for them.
                if (bookID > 0)
                {
                    await FindBooking(bookID);
                }
            }
        }

        /// <summary>
        /// Adds a status icon only to items linked to a booking (Fk_Booking above zero). CheckedIn
        /// gets the users image and Completed gets the tick. Every other status gets no image.
        /// </summary>
        private void SchedulerControl_InitAppointmentImages(object sender, AppointmentImagesEventArgs e)
        {
            var item = e.Appointment.RowHandle as SchedulerItem;
            if (item != null && item.Fk_Booking > 0)
            {
                if (item.BookStatus == TourBooking.eStatus.CheckedIn)
                {
                    var img = new DevExpress.XtraScheduler.Drawing.AppointmentImageInfo();
                    img.Image = Properties.Resources.BO_Users;
                    e.ImageInfoList.Add(img);
                }
                else if (item.BookStatus == TourBooking.eStatus.Completed)
                {
                    var img = new DevExpress.XtraScheduler.Drawing.AppointmentImageInfo();
                    img.Image = Properties.Resources.Grid_Tick;
                    e.ImageInfoList.Add(img);
                }
            }
        }
        

        /// <summary>
        /// Each guard returns silently, leaving the header's default caption. A caption is added
        /// only when the header's RowHandle is a Manager, statuses are loaded, and a status row's
        /// Fk_Manager matches the manager's Fk_SysUser.
        /// </summary>
        private void SchedulerControl_CustomDrawResourceHeader(object sender, CustomDrawObjectEventArgs e)
        {
            if (e.ObjectInfo is not ResourceHeader header)
            {
                return;
            }

            if (header.Resource.RowHandle is not Manager r)
            {
                return;
            }

            if (_managerStatus == null)
            {
                return;
            }

            ManagersStatus? ms = _managerStatus.Where(p => p.Fk_Manager == r.Fk_SysUser).FirstOrDefault();
            if (ms == null)
            {
                return;
            }

            // Managers with no bookings keep their header unchanged.
            if (ms.BookingCount > 0)
            {
                // The TimeSpan's ticks become a clock time, which is formatted as HH:mm with
                // leading zeros trimmed. For example, 1 h 30 m gives "01:30", which becomes
                // "1:30".
                var time = new DateTime(ms.TotalTime.Ticks).ToString("HH:mm").TrimStart('0');
                // Fills the placeholders in order: the booking count, the constrained count in
                // brackets, then the time. For example, 3 bookings with 1 constrained and 1 h 30 m
                // gives "3 [1] 1:30".
                header.AdditionalCaption = "{0} [{1}] {2}".FormatEx(ms.BookingCount, ms.BookingCountConstrained, time);
            }
        }

        /// <summary>
        /// Cancels the built-in flyout and starts the appointment flyout timer instead, so its tick
        /// handler shows the flyout after the delay.
        /// </summary>
        private void SchedulerControl_AppointmentFlyoutShowing(object sender, AppointmentFlyoutShowingEventArgs e)
        {
            e.Cancel = true;

            //Delay so that 'MouseDoubleClick' does not trigger the flyout
            _timer_FlyoutAppointment.Enabled = true;
            // The interval is assigned after Enabled. It still sets the 100 ms delay that lets a
            // double-click arrive before the flyout shows.
            _timer_FlyoutAppointment.Interval = 100;
        }

        /// <summary>
        /// Puts the side panel back to its idle state. It shows the help text instead of the
        /// details tree, disables the POS and invoice items, blanks the product and time labels,
        /// drops any pending reschedule and disables the layout control.
        /// </summary>
        private void SetScreenToDefault()
        {
            // The href markup in this text becomes a hyperlink handled by
            // TxtBookingData_HyperlinkClick, which SetFormEvents wires up.
            txtBookingData.Text = "To create a new booking go to the 'New' tab and drag a product onto the calendar control" +
                                  $"<br><br>For training on how to use this screen <href='https://www.scheduler-training.example/?now={DateTime.Now:hhnn}&a=b'>click here</href>";

            btnToPosContainer.Enabled = false;
            btnInvoiceContainer.Enabled = false;
            txtProduct.Text = txtDateTime.Text = "";
            layoutControl_TreeDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControl_txtBookingData.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            _bookingToReschedule = null;
            // Disabling the layout control also disables every control it hosts.
            LayoutControl.Enabled = false;
        }

        /// <summary>
        /// Acts on the first selected appointment and sends the opposite of its current Attention
        /// flag. The server's reply is copied into the existing SchedulerItem, so the appointment
        /// bound to it shows the new state after Refresh.
        /// </summary>
        private async void SchedulerMenu_ToggleAttention(object sender, EventArgs e)
        {
            var menuItem = (DevExpress.Utils.Menu.DXMenuItem)sender;
            var appointment = SchedulerControl.SelectedAppointments.FirstOrDefault();
            var booking = appointment.RowHandle as SchedulerItem;
            var updatedBooking = await _SchedulerAPI.Put_BookingAttention(booking.Fk_Booking, !booking.Attention);

            booking._CopyPropertiesFrom(updatedBooking);
            SchedulerControl.Refresh();
        }

        /// <summary>
        /// The clicked menu item's Tag holds the status level as an int. The updated booking from
        /// the server is copied into the bound item, and the calendar is redrawn.
        /// </summary>
        private async void SchedulerMenu_SetStatus(object sender, EventArgs e)
        {
            var menuItem = (DevExpress.Utils.Menu.DXMenuItem)sender;
            var appointment = SchedulerControl.SelectedAppointments.FirstOrDefault();
            var booking = appointment.RowHandle as SchedulerItem;
            var level = (int)menuItem.Tag;
            var updatedBooking = await _SchedulerAPI.Put_Booking_ActiveStatus(booking.Fk_Booking, level);
            booking._CopyPropertiesFrom(updatedBooking);
            SchedulerControl.Refresh();
        }

        /// <summary>
        /// The menu item's Tag carries the target appointment. EditBooking gets a null product, so
        /// the booking's current product is passed unchanged.
        /// </summary>
        private async void SchedulerMenu_EditBooking(object sender, EventArgs e)
        {
            var appointment = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as Appointment;
            var booking = appointment.RowHandle as SchedulerItem;
            await EditBooking(booking, null);
        }

        /// <summary>
        /// Opens the Departures form with a poke that carries the booking's customer key, so a new
        /// reservation can be added for that customer.
        /// </summary>
        private void SchedulerMenu_AddReservation(object sender, EventArgs e)
        {
            var appointment = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as Appointment;
            var booking = appointment.RowHandle as SchedulerItem;

            var poke = new Forms.Booking.DeparturesForm.Poke_AddBookingToCustomer();
            poke.Pk_Customer = booking.Fk_Customer;
            App.Forms.PokeForm(this, eNxForms.Departures, poke, true, true, false);
        }

        /// <summary>
        /// Fills a modal popup with products grouped for the current screen mode. Only when the
        /// user closes it with OK is the booking edited with the chosen product. Cancelling leaves
        /// the booking as it was.
        /// </summary>
        private async void SchedulerMenu_ChangeProduct(object sender, EventArgs e)
        {
            var appointment = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as Appointment;
            var booking = appointment.RowHandle as SchedulerItem;
            using (var f = new ProductPopup())
            {
                await SchedulerHelpers.PopulateProductTreeByGroup2(f.ProductTreeList, _screenMode, _SchedulerAPI);
                f.ShowAsDialogue();

                if (f.DialogResult == DialogResult.OK)
                {
                    await EditBooking(booking, f.Product, true);
                }
            }
        }

        /// <summary>
        /// Prepares a reschedule. It records the clicked booking, then scans the product tree for
        /// the first node whose product matches the booking's product. On a match it switches to
        /// the New tab, focuses that node and marks the booking as the one to reschedule.
        /// </summary>
        private void SchedulerMenu_Reschedule(object sender, EventArgs e)
        {
            var appointment = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as Appointment;
            _focusAppointment = appointment.RowHandle as SchedulerItem;

            //Select the product in TreeViewProducts
            var nodes = ProductsTree.GetNodeList();
            foreach (var node in nodes)
            {
                var d = (WelraRix.Base.Helpers.TreeData)ProductsTree.GetDataRecordByNode(node);    //else are 'TreeStrings' ie, neither a Category nor a Product
                // Nodes without a Product tag are category or text rows and cannot match.
                if (d.Tag is not Product p)
                {
                    continue;
                }

                if (p.Fk_Product == _focusAppointment.Fk_Product)
                {
                    tabLHS.SelectedTabPage = tabNewBooking;
                    ProductsTree.SetFocusedNode(node);
                    _bookingToReschedule = _focusAppointment;
                    break;
                }
            }
        }
    }
}
