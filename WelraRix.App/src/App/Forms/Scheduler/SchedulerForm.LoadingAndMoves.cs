/*
 * Loads the scheduler's data and turns user actions into bookings and saved changes. When the form
 * is first shown, LoadAllData runs the column-header, product-tree and lookup-list loads in order,
 * shows the bookings, and then handles any pending poke data. New bookings open either in a
 * booking popup or in the itinerary form, depending on a system setting. Dragging or resizing a
 * booking is checked, validated and saved through the scheduler API. Whenever an action is
 * refused, _refreshTimer is enabled so the schedule reloads. _screenMode picks which API calls
 * run, and _columnMode decides whether an appointment's ResourceId is a manager key or a resource
 * key.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraScheduler;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using WelraRix.App.Forms.Itinerary;
using WelraRix.App.Forms.Shell;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Server.Database;
using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;
using Resource = WelraRix.Server.Database.BusinessObjects.SchedulerBO.Resource;
using WelraRix.DTO;
using WelraRix.InternalAPI;
using WelraRix.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Scheduler
{
    public partial class SchedulerForm : NxForm
    {
        /// <summary>
        /// Rebuilds the search tree from bookings matching txt, with one group node per start date.
        /// The search starts from the earlier of the calendar start and today, so a calendar
        /// scrolled into the future still finds bookings from today onward.
        /// </summary>
        private async Task DoBookingSearch(string txt)
        {
            // Form events stay off while the tree is cleared and refilled, and are turned back on
            // at the end.
            this.SetFormEvents(false);

            List<BookingSearch> recs = null;
            // Appointment and Hire modes have their own searches; any other mode, such as
            // Activity, uses the general search.
            if (_screenMode == eScreenMode.Appointment)
                recs = await this._SchedulerAPI.Get_BookingSearch_Appointment(txt, DateTimeEx.MinOf(this.CalendarStartDate, DateTime.Today));   // sp_tsp_BookingsSearch_Appointments
            else if (_screenMode == eScreenMode.Hire)
                recs = await this._SchedulerAPI.Get_BookingSearch_Hire(txt, DateTimeEx.MinOf(this.CalendarStartDate, DateTime.Today));        // sp_tsp_BookingsSearch_Hire
            else
                recs = await this._SchedulerAPI.Get_BookingSearch(txt, DateTimeEx.MinOf(this.CalendarStartDate, DateTime.Today));
            // Batches the node appends so the tree does not update after each one; it is closed by
            // EndUnboundLoad below.
            this.SearchTree.BeginUnboundLoad();
            this.SearchTree.Nodes.Clear();
           
            // Records are sorted by start time before grouping, so the groups come out in date
            // order. Within a day, bookings are listed by name rather than by time.
            foreach (var group in recs.OrderBy(p => p.StartDateTime).GroupBy(p => p.StartDateTime.Date))
            {
                var gNode = this.SearchTree.AppendNode(new object[] { group.Key.ToString("d ddd MMM yyyy") }, null);
 
                foreach (var rec in group.OrderBy(p => p.BookingName))
                {
                    var node = this.SearchTree.AppendNode(new object[] { rec.BookingName }, gNode);
                    // Only booking nodes carry a tag, so the draw handler can tell them apart from
                    // date group nodes.
                    node.Tag = rec;
                }
            }

            this.SearchTree.ExpandAll();
            this.SearchTree.EndUnboundLoad();

            this.SetFormEvents(true);
        }

        /// <summary>
        /// Draws cancelled bookings in the search tree struck through; date group nodes have no tag
        /// and keep their normal look.
        /// </summary>
        private void TreeSearch_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            var t = e.Node.Tag as BookingSearch;
            if (t == null)
                return;

            // Builds a strikeout copy of the cell's current font, keeping its family and size.
            if (BookingIsXld(t.BookStatusE))
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
        }

        /// <summary>
        /// Fetches availability for one product across the visible calendar range, stores it in
        /// _highlightProductTimes, and repaints the scheduler.
        /// </summary>
        private async Task HighlightAvailableTimes(string prodCode)
        {
            this._highlightProductTimes = await this._SchedulerAPI.Get_TimeAvailability(CalendarStartDate, CalendarEndDate, prodCode); //sp_tsp_TimeAvailability_SingleProduct
            this.SchedulerControl.Refresh();
        }

        /// <summary>
        /// Fills the scheduler's columns with managers or resources, depending on _columnMode. The
        /// Id mapping names the key field that an appointment's ResourceId must match, which the
        /// drop and resize handlers rely on when they cast ResourceId to int.
        /// </summary>
        private async Task LoadColumnsHeaders()
        {
            this.SchedulerControl.SuspendLayout();
            // Load the user info column headings:
            if (this._columnMode == eColumnMode.Manager)
            {
                List<Manager> _Managers = null;
                switch (this._screenMode)
                {
                    case eScreenMode.Appointment:
                        // In Appointment mode, only managers active in the visible date range get
                        // a column; Hire and Activity show every manager.
                        _Managers = await this._SchedulerAPI.Get_ManagersActive(this.CalendarStartDate, this.CalendarEndDate );     
                        break;
                    case eScreenMode.Hire:
                        _Managers = await this._SchedulerAPI.Get_Managers();                                                        
                        break;
                    case eScreenMode.Activity:
                        _Managers = await this._SchedulerAPI.Get_Managers();                                                       
                        break;
                }

                Manager nilRow = new Manager();
                this.SchedulerData.Resources.Mappings.Id = "Fk_SysUser";
                this.SchedulerData.Resources.Mappings.Caption = "Name";
                // Manager columns are ordered by name.
                this.SchedulerData.Resources.DataSource = _Managers.OrderBy(p => p.Name);
            }
            // Load the Resource column headings:
            else
            {
                List<Resource> _Resources = null;
                switch (this._screenMode)
                {
                    case eScreenMode.Appointment:
                        _Resources = await this._SchedulerAPI.Get_Resources_Appointment();                                          // sp_tsp_Resource_All_Appointment
                        break;
                    case eScreenMode.Hire:
                        _Resources = await this._SchedulerAPI.Get_Resources_Hire();                                                 // sp_tsp_Resource_All_Hire
                        break;
                    case eScreenMode.Activity:
                        _Resources = await this._SchedulerAPI.Get_Resources_Activity();                                            // sp_tsp_Resource_All_Activity
                        break;
                }

                // Only resources from the resource group the user selected
                var ind = Math.Max(ResourceRadioGroup.SelectedIndex, 0);
                // SelectedIndex is -1 when nothing is chosen; the clamp above makes that fall back
                // to the first radio item.
                RadioGroupItem sel = ResourceRadioGroup.Properties.Items[ind];
                var resourceGroup = (string)sel.Value;
                // An item whose value has no text keeps every resource; otherwise only resources
                // in that group get a column.
                if (resourceGroup._HasValue())
                {
                    _Resources = _Resources.Where(p => p.Group._Same(resourceGroup, true)).ToList();
                }

                Resource nilRow = new Resource();
                this.SchedulerData.Resources.Mappings.Id = "Fk_Resource";
                this.SchedulerData.Resources.Mappings.Caption = "Name";
                // Columns sort by UseOrder, with Name breaking ties. For example, two resources
                // with UseOrder 1 appear alphabetically, ahead of any resource with UseOrder 2.
                this.SchedulerData.Resources.DataSource = _Resources.OrderBy(p => p.UseOrder).ThenBy(p => p.Name);
            }
            
            this.SchedulerData.Resources.ColorSaving = DXColorSavingType.Disabled;                      // Bah. Only way to get Scheduler to use our resource.Color.
            this.SchedulerControl.ResumeLayout();
        }

        private async Task LoadProductTree()
        {
            // A bound tree means it was already filled, so later calls do nothing.
            if (this.ProductsTree.DataSource != null) // we've done it. don't repeat
                return;

            this.ProductsTree.MouseDown -= TreeProducts_Click;
            // Groups the products for the current screen mode.
            await SchedulerHelpers.PopulateProductTreeByGroup2(this.ProductsTree, _screenMode, _SchedulerAPI);
            this.ProductsTree.Click += TreeProducts_Click;
        }

        private async Task NewBooking(NewBookingData newBookingData)
        {
            // A booking that fails the editability check or the user timeout check is not opened.
            // The refresh timer then reloads the schedule instead.
            if (!this.CheckingBookingEditabilityIsOk(newBookingData.StartDateTime) || !CheckUserTimeout(true))
            {
                _refreshTimer.Enabled = true; // means we remove bookings from the scheduler link if too far past
                return;
            }

            // continue opening the tour for edit from the scheduler
            var bundle = this._recentCustomerNxID._Join(",");

            // The system setting "Scheduler Editor" names the screen that books: the scheduler's
            // own popups (BookingPopup, popHire for hire), or the itinerary screen below.
            if (App.Session.SysSettings.Res_SchedulerEditor == Server.Database.Settings.SettingsSystem.eSchedulerEditor.SchedulerBooking)
            {
                // In popup mode, the itinerary form below is never poked.
                await this.BookInPopup(newBookingData, bundle);
                return;
            }

            // Missing resource or manager becomes 0. IsHire tells the itinerary form which screen
            // mode the slot came from.
            Forms.Itinerary.ItineraryForm.Poke_New_Scheduler poke = new Forms.Itinerary.ItineraryForm.Poke_New_Scheduler()
            {
                ProdCode = newBookingData.Product.Code,
                Fk_Product = newBookingData.Product.Fk_Product,
                Fk_Resource = (newBookingData.Resource != null ? newBookingData.Resource.Fk_Resource : 0),
                Fk_Manager = (newBookingData.Manager != null ? newBookingData.Manager.Fk_SysUser : 0),
                StartDateTime = newBookingData.StartDateTime,
                EndDateTime = newBookingData.EndDateTime,
                IsHire = (this._screenMode == eScreenMode.Hire),
            };

            App.Forms.PokeForm(this, eNxForms.Itinerary, poke, null, true, true);
        }

        /// <summary>
        /// Hire mode opens the hire popup with only the start date (the time is dropped) and the
        /// product. Other modes prepare the booking popup from the full new-booking data and the
        /// current user code.
        /// </summary>
        private async Task BookInPopup(NewBookingData newBookingData, string nxPersonID)
        {
            if (this._screenMode == eScreenMode.Hire)
            {
                using (var frm = new popHire())
                {
                    await frm.ShowAsDialogue(newBookingData.StartDateTime.Date, newBookingData.Product.Fk_Product);
                }
            }
            else
            {
                using (var frm = new BookingPopup())
                {
                    await frm.NewBooking(newBookingData, nxPersonID, this._currentUserCode);
                    frm.ShowAsDialogue();
                    ToPos(frm);
                }
            }
            // Set after either popup so the scheduler reloads and shows whatever was booked.
            _refreshTimer.Enabled = true;
        }

        /// <summary>
        /// Set only when LoadAllData reaches its end; the Shown handler checks it so the load is
        /// not started again.
        /// </summary>
        bool _DataLoaded { get; set; }
        /// <summary>
        /// btnByManager is checked before its CheckedChanged handlers are attached further down.
        /// That way, neither choosing manager columns nor the first load triggers a column-mode
        /// reload. Each step writes its progress to txtCaption.
        /// </summary>
        public async Task LoadAllData()
        {
            btnByManager.Checked = true;
            txtCaption.Text = "Loading column headers";
            await LoadColumnsHeaders();

            txtCaption.Text = "Loading product tree";
            await LoadProductTree();

            txtCaption.Text = "Loading resources";

            // The full resource, manager, product and account lists are kept in fields, unlike the
            // filtered column lists loaded above.
            this._resourcesAll = await this._SchedulerAPI.Get_Resources();  // sp_tsp_Resource_All

            txtCaption.Text = "Loading managers";
            this._managersAll = await this._SchedulerAPI.Get_Managers();     // sp_tsp_Manager_All

            txtCaption.Text = "Loading product list";
            this._productsAll = await this._SchedulerAPI.Get_Products(true, "");   // sp_tsp_Products_All_ByCategory_NxID


            txtCaption.Text = "Loading accounts";
            this._accounts = await this._SchedulerAPI.Get_Accounts();

            txtCaption.Text = "Showing bookings";
            FormatResourceSelection();

            // Form events are enabled before the first ShowBookings, whereas the search turns them
            // off only while it rebuilds its tree.
            SetFormEvents(true);
            await ShowBookings(false);

            btnByManager.CheckedChanged += this.btnColumnSelection_CheckedChanged;
            btnByResource.CheckedChanged += this.btnColumnSelection_CheckedChanged;

            // The layout stays disabled until every list is loaded.
            LayoutControl.Enabled = true;

            this._DataLoaded = true;
            // Pending poke data is handled last, once the lists and bookings it may need are in
            // place.
            await this.ProcessPokeData(_PokeData);
        }

        /// <summary>
        /// An async void event handler, so any exception from LoadAllData surfaces on the UI thread
        /// rather than to a caller.
        /// </summary>
        private async void SchedulerForm_Shown(object sender, EventArgs e)
        {
            if (!_DataLoaded)
            {
                await LoadAllData();
            }
        }

        private async void SchedulerDataStorage_AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            // Only the first changed object is looked at.
            var appointment = e.Objects[0] as Appointment;
            var row = ((IPersistentObject)e.Objects[0]).GetRow(SchedulerData) as SchedulerItem;
            if (row == null)
                return;

            // Rows with an id of zero or less are manager availability blocks, not bookings. Their
            // new start and end are saved straight away, while booking moves are saved by the drop
            // and resize handlers.
            if (row.AppointmentId <= 0)
            {
                // user moves these rows...
                var toSave = new ManagerAvailability()
                {
                    NxID = row.NxID,
                    StartDateTime = appointment.Start,
                    EndDateTime = appointment.End
                };
                
                await this._SchedulerAPI.Put_ManagerAvailability(toSave); // sp_tsp_SetManagerAvailablility
            }
        }

        /// <summary>
        /// Saves a dragged booking only after the editability check, the user timeout check, a
        /// server save check and ValidateBookingChange all succeed. Otherwise the refresh timer
        /// redraws the booking in its old place.
        /// </summary>
        private async void SchedulerControl_AppointmentDrop(object sender, AppointmentDragEventArgs e)
        {
            var booking = ((IPersistentObject)e.EditedAppointment).GetRow(SchedulerData) as SchedulerItem;

            if (booking == null) // row isn't bundled
                return;
            // Zero or less is a non-booking row, as in the availability handler.
            if (booking.AppointmentId <= 0) // row isn't booking
                return;

            if (!this.CheckingBookingEditabilityIsOk(booking.Start) || !CheckUserTimeout(false))
            {
                _refreshTimer.Enabled = true; // means we remove bookings from the scheduler link if too far past
                return;
            }

            // check the booking is saveable
            var saveTestObj = new BookingSaveTest()
            {
                StartDateTime = e.EditedAppointment.Start,
                EndDateTime = e.EditedAppointment.End,
                Fk_Booking_Existing = booking.Fk_Booking,
                Fk_Product = booking.Fk_Product,
                Fk_SysUser = booking.Fk_SysUser,
                Fk_Resource = booking.Fk_Resource
            };

            // The dropped column's ResourceId replaces only the key for the current column mode;
            // the other key keeps the booking's value.
            if (_columnMode == eColumnMode.Manager)
                saveTestObj.Fk_SysUser = (int)e.EditedAppointment.ResourceId;

            if (_columnMode == eColumnMode.Resource)
                saveTestObj.Fk_Resource = (int)e.EditedAppointment.ResourceId;

            // Cancelled bookings skip the server save check, so the dragged values themselves go
            // on to validation.
            var res = saveTestObj;

            var bookingOriginal = booking._Clone(); // before any edits
            if (bookingOriginal.BookStatus != TourBooking.eStatus.Cancelled)
            {
                // Null means the user declined to save despite reported problems;
                // IsBookingSaveable has already enabled the refresh timer.
                res = await this.IsBookingSaveable(saveTestObj);
                if (res == null)
                    return;
            }

            // Making the change ok...
            if (this.ValidateBookingChange(bookingOriginal, res.StartDateTime, res.Fk_SysUser, res.Fk_Resource, 0))
            {
                // Times and keys come from the save check's returned object, not directly from the
                // drag.
                var toSave = new BookServiceResourceTime()
                {
                    Fk_TourBookService = booking.Fk_TourBookService,
                    Fk_SysUser = res.Fk_SysUser,
                    Fk_Resource = res.Fk_Resource,
                    StartDateTime = res.StartDateTime,
                    EndDateTime = res.EndDateTime,
                    UserCode_ChangedBy = _currentUserCode,
                };

                // User is making this change
                await this._SchedulerAPI.Put_BookServiceResourceTime(toSave); // sp_tsp_BookServiceResourceTime
            }
            else // setting this will refresh the schedule but only allow 1 in flight at a time
            {
                _refreshTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Asks the server whether the change can be saved. Text in Response lists problems, and
        /// the user can still choose to save. Answering anything but Yes enables a refresh and
        /// returns null; otherwise the server's object is returned.
        /// </summary>
        private async Task<BookingSaveTest> IsBookingSaveable(BookingSaveTest saveTestObj)
        {
            var res = await _SchedulerAPI.Put_CheckBookingSaveable(saveTestObj); // sp_tsp_BookingSaveable
            if (res.Response._HasValue())
            {
                var doIt = NxDialogExtra.YesNo(this, $"There were problems with the booking change {Environment.NewLine}{res.Response}{Environment.NewLine}{Environment.NewLine} Do you want to save the change anyway?", "Save changes ?");
                if (doIt != DialogResult.Yes)
                {
                    _refreshTimer.Enabled = true;
                    return null;
                }
            }

            return res;
        }

        /// <summary>
        /// Saves a booking's new start, end and column after a resize, using the same editability,
        /// timeout and validation gate as a drop, but without the server save check.
        /// </summary>
        private async void SchedulerControl_AppointmentResized(object sender, AppointmentResizeEventArgs e)
        {
            var row = ((IPersistentObject)e.EditedAppointment).GetRow(SchedulerData) as SchedulerItem;
            if (row == null)
                return;

            if (!this.CheckingBookingEditabilityIsOk(row.Start) || !CheckUserTimeout(false))
            {
                _refreshTimer.Enabled = true; // means we remove bookings from the scheduler link if too far past
                return;
            }

            // Non-booking rows, with an id of zero or less, are not saved here; the
            // AppointmentsChanged handler saves their times.
            if (row != null && row.AppointmentId > 0)
            {
                // The key for the column type not on screen is passed as 0. Unlike the drop
                // handler, validation also gets the new end time.
                var resourceId_Fk_Manager = 0; if (_columnMode == eColumnMode.Manager) resourceId_Fk_Manager = (int)e.EditedAppointment.ResourceId;
                var resourceId_Fk_Resource = 0; if (_columnMode == eColumnMode.Resource) resourceId_Fk_Resource = (int)e.EditedAppointment.ResourceId;

                if (this.ValidateBookingChange(row, e.EditedAppointment.Start, resourceId_Fk_Manager, resourceId_Fk_Resource, 0, e.EditedAppointment.End))
                {
                    // Only the key for the current column mode is set on the save object below.
                    var save = new BookServiceResourceTime()
                    {
                        Fk_TourBookService = row.Fk_TourBookService,
                        StartDateTime = e.EditedAppointment.Start,
                        EndDateTime = e.EditedAppointment.End,
                        UserCode_ChangedBy = _currentUserCode,
                    };

                    if (this._columnMode == eColumnMode.Manager)
                    {
                        save.Fk_SysUser = (int)e.EditedAppointment.ResourceId;
                    }

                    if (this._columnMode == eColumnMode.Resource)
                    {
                        save.Fk_Resource = (int)e.EditedAppointment.ResourceId;
                    }

                    await _SchedulerAPI.Put_BookServiceResourceTime(save); // sp_tsp_BookServiceResourceTime
                }
                else // setting this will refresh the schedule but only allow 1 in flight at a time
                {
                    // A refused resize enables the refresh timer, which reloads the schedule and
                    // puts the booking back at its saved length.
                    _refreshTimer.Enabled = true;
                }
            }
        }
    }
}
