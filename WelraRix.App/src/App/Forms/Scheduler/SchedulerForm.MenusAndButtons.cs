/*
 * Handles mouse input on the scheduler control and the toolbar buttons. A mouse-down is
 * hit-tested: on a manager column header it arms a short timer that later shows that manager's
 * status tooltip; a right-click on a booking builds a status and actions menu; a click on an empty
 * cell offers either to place the booking marked in _bookingToReschedule or to create a new
 * booking for the tree's selected product. The control's built-in popup menu is emptied so only
 * these menus appear. Most actions don't reload the view directly: they enable _refreshTimer,
 * whose tick disables it and calls ShowBookings once.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using WelraRix.App.Forms.Booking;
using WelraRix.App.Forms.Itinerary;
using WelraRix.App.Forms.Shell;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;
using static WelraRix.Server.Database.TourBooking;
using WelraRix.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Scheduler
{
    public partial class SchedulerForm : NxForm
    {
        /// <summary>
        /// Opens the editor only for a hit on appointment content whose first selected appointment
        /// carries a SchedulerItem with a positive Fk_Booking; items with Fk_Booking of 0 or less
        /// are ignored, and the null product makes EditBooking look the product up itself.
        /// </summary>
        private async void SchedulerControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            DevExpress.XtraScheduler.Drawing.SchedulerViewInfoBase viewInfo = this.SchedulerControl.ActiveView.ViewInfo;

            DevExpress.XtraScheduler.Drawing.SchedulerHitInfo hitInfo = viewInfo.CalcHitInfo(point, false);

            if (hitInfo.HitTest == SchedulerHitTest.AppointmentContent)
            {
                if (this.SchedulerControl.SelectedAppointments.FirstOrDefault() is Appointment appt && appt.RowHandle is SchedulerItem itm)
                {
                    if (itm.Fk_Booking > 0)
                    {
                        await EditBooking(itm, null);
                    }
                }
            }
        }
        #region Share option events

        /// <summary>
        /// A null status returns without a tooltip, which happens when the header's manager has no
        /// entry in _managerStatus, since MouseDown looks it up with FirstOrDefault.
        /// </summary>
        private void ShowManagerStatus(ManagersStatus status)
        {
            if (status == null)
            {
                return;
            }

            // Create a SuperToolTip.
            DevExpress.Utils.SuperToolTip stt = new DevExpress.Utils.SuperToolTip();

            //Fill out arguments.
            DevExpress.Utils.SuperToolTipSetupArgs args = new DevExpress.Utils.SuperToolTipSetupArgs();

            args.Title.Text = "Manager status";
            args.Contents.Text = status.Details._Join(Environment.NewLine);
            // TotalTime is formatted by turning its ticks into a DateTime, so it reads as a clock
            // time with the day part dropped: 5h30m shows 05:30, while 25h shows 01:00.
            args.Footer.Text = $"{status.BookingCount} bookings   Time " + new DateTime(status.TotalTime.Ticks).ToString("HH:mm");
            args.ShowFooterSeparator = true;

            stt.Setup(args);
            var tt = new DevExpress.Utils.ToolTipControllerShowEventArgs();
            tt.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            tt.SuperTip = stt;

            // Shown at the current cursor position, not at the point of the original click.
            ToolTipController.ShowHint(tt, MousePosition);
        }

        /// <summary>
        /// One-shot: the timer disables itself before showing, so each arming from MouseDown gives
        /// one tooltip; a null Tag fails the type pattern and shows nothing.
        /// </summary>
        private void _timer_FlyoutResource_Tick(object sender, EventArgs e)
        {
            _timer_FlyoutResource.Enabled = false;
            if (_timer_FlyoutResource.Tag is ManagersStatus status)
            {
                ShowManagerStatus(status);
            }
        }

        private async void SchedulerControl_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = e.Location;
            SchedulerViewInfoBase viewInfo = this.SchedulerControl.ActiveView.ViewInfo;

            DevExpress.XtraScheduler.Drawing.SchedulerHitInfo hitInfo = viewInfo.CalcHitInfo(point, false);

            // Header hits are only acted on once _managerStatus has been loaded.
            if ((hitInfo.HitTest == SchedulerHitTest.ResourceHeader || hitInfo.HitTest == SchedulerHitTest.ResourceNavigatorImage) && _managerStatus != null)
            {
                if (hitInfo.ViewInfo.Resource.RowHandle is Manager manager)
                {
                    var status = _managerStatus.Where(p => p.Fk_Manager == manager.Fk_SysUser).FirstOrDefault();
                    // Arms the 200 ms delay instead of showing at once; the Tag may be null when
                    // the manager has no status entry.
                    _timer_FlyoutResource.Enabled = true;
                    _timer_FlyoutResource.Interval = 200;
                    _timer_FlyoutResource.Tag = status;
                }
            }
            // This branch needs a right-click on appointment content; the cell branch below checks
            // only the hit test, not the button.
            if (hitInfo.HitTest == SchedulerHitTest.AppointmentContent && e.Button == MouseButtons.Right)
            {
                // Right-clicking any booking abandons a booking previously marked for
                // rescheduling.
                _bookingToReschedule = null;

                // Relies on the clicked appointment already being selected, and on its RowHandle
                // being a SchedulerItem.
                Appointment appt = this.SchedulerControl.SelectedAppointments.FirstOrDefault();
                SchedulerItem bk = appt.RowHandle as SchedulerItem;

                if (bk.Fk_Booking > 0)
                {
                    DXPopupMenu menu = new DXPopupMenu();

                    // The submenu is disabled unless BookStatus_IsActive accepts the booking's
                    // status; the check marks mirror the current status and each item carries its
                    // target status in Tag for the shared handler.
                    var statusMenu = new DXSubMenuItem("Status")
                    {
                        Enabled = BookStatus_IsActive(bk.BookStatusE),
                    };
                    menu.Items.Add(statusMenu);
                    statusMenu.Items.Add(new DXMenuCheckItem("Active", bk.BookStatus == eStatus.Active, null, SchedulerMenu_SetStatus) { Tag = eStatus.Active });
                    statusMenu.Items.Add(new DXMenuCheckItem("Checked-in", bk.BookStatus == eStatus.CheckedIn, null, SchedulerMenu_SetStatus) { Tag = eStatus.CheckedIn });
                    statusMenu.Items.Add(new DXMenuCheckItem("Completed", bk.BookStatus == eStatus.Completed, null, SchedulerMenu_SetStatus) { Tag = eStatus.Completed });
                    // Attention is a separate on/off toggle, set apart from the status choices by
                    // a group separator.
                    statusMenu.Items.Add(new DXMenuCheckItem("Attention", bk.Attention, null, SchedulerMenu_ToggleAttention) { BeginGroup = true });

                    // The reschedule, product, edit and reservation actions exist only in
                    // appointment screen mode, and each item carries the Appointment in its Tag.
                    if (_screenMode == eScreenMode.Appointment)
                    {
                        menu.Items.Add(new DXMenuItem("Reschedule", SchedulerMenu_Reschedule) { BeginGroup = true, Tag = appt });
                        menu.Items.Add(new DXMenuItem("Change product", SchedulerMenu_ChangeProduct) { Tag = appt });
                        menu.Items.Add(new DXMenuItem("Edit", SchedulerMenu_EditBooking) { BeginGroup = true, Tag = appt });
                        menu.Items.Add(new DXMenuItem("Add reservation to this customer", SchedulerMenu_AddReservation) { BeginGroup = true, Tag = appt });
                    }
                    menu.ShowPopup(this.SchedulerControl, e.Location);

                    // Highlighting is requested after the popup call and skipped when the
                    // booking's product is not in _productsAll.
                    var product = _productsAll.Where(p => p.Fk_Product == bk.Fk_Product).FirstOrDefault();
                    if (product != null)
                    {
                        await HighlightAvailableTimes(product.Code);
                    }
                }
            }
            else if (hitInfo.HitTest == SchedulerHitTest.Cell)
            {
                DXPopupMenu menu = new DXPopupMenu();

                // A pending reschedule takes precedence: the cell menu then offers only placing or
                // cancelling it.
                if (_bookingToReschedule != null)
                {
                    DXMenuItem itmReRes = new DXMenuItem();
                    itmReRes.Caption = $"Reschedule: {_bookingToReschedule.FullName} #{_bookingToReschedule.Fk_Booking}";
                    itmReRes.BeginGroup = true;
                    itmReRes.Click += SchedulerMenu_Reschedule_Click;
                    menu.Items.Add(itmReRes);

                    DXMenuItem itmCancelReRes = new DXMenuItem("Cancel reschedule");
                    // Cancelling just clears the marker; nothing is saved.
                    itmCancelReRes.Click += (x, y) => { _bookingToReschedule = null; };
                    menu.Items.Add(itmCancelReRes);
                }
                else
                {
                    // With no product selected in the tree no menu is shown at all.
                    var product = SelectedTreeProduct();

                    if (product == null)
                    {
                        return;
                    }

                    var bkData = new NewBookingData(product, this.SchedulerControl.SelectedInterval.Start, this.SchedulerControl.SelectedInterval.End);
                    // The cell's start must equal a StartDateTime in _highlightProductTimes
                    // exactly; with no match, or no list, the menu stays empty and is still passed
                    // to ShowPopup.
                    var av = _highlightProductTimes?.Where(p => p.StartDateTime == bkData.StartDateTime).FirstOrDefault();

                    if (av != null)
                    {
                        // The column key is a manager's Fk_SysUser in manager mode and an
                        // Fk_Resource in resource mode, matching the lookups below.
                        var colResID = (int)this.SchedulerControl.SelectedResource.Id;
                        bool first = true;

                        // Manager mode: the default item books the column's manager with no
                        // resource, then one item per resource free in that slot pairs the manager
                        // with that resource; the first of these begins a group, giving a
                        // separator after the default.
                        if (_columnMode == eColumnMode.Manager)
                        {
                            var man = _managersAll.Where(p => p.Fk_SysUser == colResID).FirstOrDefault();

                            // Default (by column)
                            var itmDef = new DXMenuItem();
                            itmDef.Caption = $"{product.Name} @ {this.SchedulerControl.SelectedInterval.Start:t}";
                            itmDef.Tag = new NewBookingData(bkData, man, null);
                            itmDef.Click += SchedulerMenu_NewBooking_Click;
                            menu.Items.Add(itmDef);


                            foreach (var resID in av.Fk_Resources)
                            {
                                // Single throws if a resource ID listed as available is missing
                                // from _resourcesAll or appears there twice.
                                var res = _resourcesAll.Where(p => p.Fk_Resource == resID).Single();
                                DXMenuItem item = new DXMenuItem(res.Name, SchedulerMenu_NewBooking_Click);
                                item.Tag = new NewBookingData(bkData, man, res);
                                item.BeginGroup = first;
                                menu.Items.Add(item);
                                first = false;
                            }
                        }
                        else // Resource mode
                        {
                            // Resource mode mirrors manager mode: the default item books the
                            // column's resource with no manager, then one item per available
                            // manager.
                            var res = _resourcesAll.Where(p => p.Fk_Resource == colResID).FirstOrDefault();
                            // Default (by column)
                            var itmDef = new DXMenuItem();
                            itmDef.Caption = $"{product.Name} @ {this.SchedulerControl.SelectedInterval.Start:t}";
                            itmDef.Tag = new NewBookingData(bkData, null, res);
                            itmDef.Click += SchedulerMenu_NewBooking_Click;
                            menu.Items.Add(itmDef);


                            foreach (var managerID in av.Fk_Managers)
                            {
                                var man = _managersAll.Where(p => p.Fk_SysUser == managerID).Single();
                                DXMenuItem item = new DXMenuItem(man.Name, SchedulerMenu_NewBooking_Click);
                                item.Tag = new NewBookingData(bkData, man, res);
                                item.BeginGroup = first;
                                menu.Items.Add(item);
                                first = false;
                            }
                        }

                        // Cancel
                        menu.Items.Add(new DXMenuItem() { Caption = "Cancel", BeginGroup = true });
                    }
                }

                menu.ShowPopup(this.SchedulerControl, e.Location);
            }
        }

        private void SchedulerControl_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // All menus are added and shown in Mouse Down,
            // so the default items are cleared here
            e.Menu.Items.Clear();
        }

        /// <summary>
        /// Items whose Tag is not NewBookingData are ignored.
        /// </summary>
        private async void SchedulerMenu_NewBooking_Click(object sender, EventArgs e)
        {
            if (!(((DXMenuItem)sender).Tag is NewBookingData bk))
            {
                return;
            }

            await NewBooking(bk);
        }

        private async void SchedulerMenu_Reschedule_Click(object sender, EventArgs e)
        {
            // The target time and column are the cell the right-click selected, as for a new
            // booking (the cursor is on the menu item now, below that cell).
            DateTime newTime = SchedulerControl.SelectedInterval.Start;
            // The column key means manager or resource according to _columnMode, as in the cell
            // menu.
            int newColID = (int)SchedulerControl.SelectedResource.Id;
            var prod = SelectedTreeProduct();
            // A different product selected in the tree turns the reschedule into a product change
            // as well. With no product selected, the booking keeps its own.
            bool productChanged = (prod != null && prod.Fk_Product != _bookingToReschedule.Fk_Product);

            // Only the ID for the current column mode is filled; the other stays 0, as does the
            // product ID when the tree has no selection, when passed to ValidateBookingChange.
            int newDirector = 0;
            int newResource = 0;
            if (_columnMode == eColumnMode.Manager)
            {
                newDirector = newColID;
            }
            if (_columnMode == eColumnMode.Resource)
            {
                newResource = newColID;
            }
            // A failed validation returns with _bookingToReschedule still set, so another cell can
            // be chosen.
            if (ValidateBookingChange(_bookingToReschedule, newTime, newDirector, newResource, prod?.Fk_Product ?? 0))
            {
                // We'll test this.
                BookingSaveTest toSave = new BookingSaveTest
                {
                    StartDateTime = newTime,
                    EndDateTime = SchedulerControl.SelectedInterval.End,
                    Fk_Booking_Existing = _bookingToReschedule.Fk_Booking,
                    Fk_Product = prod?.Fk_Product ?? _bookingToReschedule.Fk_Product,
                    Fk_SysUser = _bookingToReschedule.Fk_SysUser,
                    Fk_Resource = _bookingToReschedule.Fk_Resource
                };
                // The test keeps the booking's own manager and resource and overrides only the one
                // the column represents; the end time comes from the selected interval.
                if (_columnMode == eColumnMode.Manager)
                {
                    toSave.Fk_SysUser = newColID;
                }
                else
                {
                    toSave.Fk_Resource = newColID;
                }

                var result = await this.IsBookingSaveable(toSave);

                // A null result stops here and also leaves the booking marked.
                if (result == null)
                {
                    return;
                }
                // When BookingIsXld holds for the status, the whole dataset is fetched, set back
                // to Active, moved to the new start and column, and saved; the other column's ID
                // is zeroed on this path.
                if (BookingIsXld(_bookingToReschedule.BookStatusE))
                {
                    // Get whole booking dataset
                    // For XLD, we can simply change the schedule and status, which we do with the entire booking dataset
                    var dataset = await this._SchedulerAPI.Get_Booking_Dataset(_bookingToReschedule.Fk_Booking);
                    dataset.Booking.Status = eStatus.Active;
                    dataset.Booking.StartDateTime = newTime;
                    if (_columnMode == eColumnMode.Manager)
                    {
                        dataset.Booking.Fk_SysUser = newColID;
                        dataset.Booking.Fk_Resource = 0;
                    }
                    else
                    {
                        dataset.Booking.Fk_Resource = newColID;
                        dataset.Booking.Fk_SysUser = 0;
                    }

                    await this._SchedulerAPI.Put_Booking(dataset);

                    _refreshTimer.Enabled = true;
                }
                else
                {
                    // Otherwise only the booked service's start and one of manager or resource are
                    // updated, stamped with the current user code.
                    var update = new BookServiceResourceTime();
                    update.Fk_TourBookService = _bookingToReschedule.Fk_TourBookService;
                    update.StartDateTime = newTime;
                    update.UserCode_ChangedBy = _currentUserCode;
                    if (_columnMode == eColumnMode.Manager)
                    {
                        update.Fk_SysUser = newColID;
                    }
                    else
                    {
                        update.Fk_Resource = newColID;
                    }

                    await this._SchedulerAPI.Put_BookServiceResourceTime(update);
                    // A changed product sends the booking to the editor with the new product and
                    // productChange set, rather than refreshing here.
                    if (productChanged)
                    {
                        await this.EditBooking(_bookingToReschedule, prod, true);
                    }
                    else
                    {
                        _refreshTimer.Enabled = true;
                    }
                }

                // Cleared only after the change has been sent.
                _bookingToReschedule = null;
            }
        }
        #endregion
        #region Calendar dates
        private DateTime CalendarEndDate
        {
            // The date part of the end of the visible intervals, whereas CalendarStartDate returns
            // the control's Start unchanged.
            get { return SchedulerControl.ActiveView.GetVisibleIntervals().End.Date; }
        }

        private DateTime CalendarStartDate
        {
            get { return SchedulerControl.Start; }
        }

        #endregion
        #region Bookings timer is used to refresh bookings after searching

        private async void RefreshBookingsTimer_Tick(object sender, EventArgs e)
        {
            // Disabling first means several enablings of _refreshTimer before a tick produce a
            // single ShowBookings(false).
            _refreshTimer.Enabled = false; ;
            await ShowBookings(false);
        }
        #endregion

        #region Customer Search

        private async void _searchTimer_Tick(object sender, EventArgs e)
        {
            // Each enabling gives one search using the box's text at the moment the timer fires.
            _searchTimer.Enabled = false;
            await DoBookingSearch(txtSearch.Text);
        }
        #endregion
        #region Menu actions

        /// <summary>
        /// Editability by start time is checked before the user timeout; either failing still
        /// schedules a refresh. The layout is disabled while the editor is prepared and re-enabled
        /// in finally, also when the product lookup's Single throws because the product is missing.
        /// </summary>
        private async Task EditBooking(SchedulerItem booking, Product product, bool productChange = false)
        {
            if (!CheckingBookingEditabilityIsOk(booking.Start))
            {
                _refreshTimer.Enabled = true;
                return;
            }
            if (!CheckUserTimeout(false))
            {
                _refreshTimer.Enabled = true;
                return;
            }
            try
            {
                LayoutControl.Enabled = false;

                if (product == null)
                {
                    product = _productsAll.Where(p => p.Fk_Product == booking.Fk_Product).Single();
                }

                // The "Scheduler Editor" setting names the editor, as for a new booking.
                if (App.Session.SysSettings.Res_SchedulerEditor == Server.Database.Settings.SettingsSystem.eSchedulerEditor.SchedulerBooking)
                {
                    // The popup runs modally; ToPos(frm) afterwards forwards the saved booking to
                    // the till if asked, and the refresh is scheduled before returning through
                    // finally.
                    using (var frm = new BookingPopup())
                    {
                        await frm.EditBooking(booking.Fk_Booking, product, _currentUserCode);
                        frm.ShowAsDialogue();
                        ToPos(frm);
                    }
                    _refreshTimer.Enabled = true;
                    return;
                }

                // Otherwise the itinerary form is poked with the booking ID, and with a product ID
                // only when productChange is set; this path schedules no refresh.
                WelraRix.App.Forms.Itinerary.ItineraryForm.Poke_EditBooking poke = new WelraRix.App.Forms.Itinerary.ItineraryForm.Poke_EditBooking
                {
                    Fk_TourBooking = booking.Fk_Booking,
                };
                if (productChange)
                {
                    poke.Fk_Product = product?.Fk_Product ?? 0;
                }
                App.Forms.PokeForm(this, eNxForms.Itinerary, poke, null, true, toForeGround: true);
            }
            finally
            {
                LayoutControl.Enabled = true;
            }
        }
        #endregion

        #region Button events

        /// <summary>
        /// Only the button that became checked acts, so the other button's uncheck does nothing.
        /// btnByManager selects manager mode and any other button resource mode; headers are
        /// reloaded before bookings.
        /// </summary>
        private async void btnColumnSelection_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckButton btn && btn.Checked)
            {
                _columnMode = btn == btnByManager ? eColumnMode.Manager : eColumnMode.Resource;
                await LoadColumnsHeaders();
                await ShowBookings(false);
            }
        }

        private void btnInvoice_Click(object sender, EventArgs e)
        {
            var appt = this.SchedulerControl.SelectedAppointments.FirstOrDefault();
            if (appt == null)
            {
                return;
            }
            // The row is resolved through SchedulerData; a non-SchedulerItem row stops here.
            var itm = appt.GetRow(this.SchedulerData) as SchedulerItem;
            if (itm == null)
            {
                return;
            }
            using (var form = new WelraRix.App.Forms.Operations.PostToInvoiceForm())
            {
                form.ExecuteMethod(this, "welrarix.posttoaccount", "LoadBooking", itm.Fk_Booking);
                form.ShowAsDialogue();
                // A refresh is scheduled only when the invoice dialog ends with OK.
                if (form.DialogResult == DialogResult.OK)
                {
                    _refreshTimer.Enabled = true;
                }
            }
        }

        private void btnPrintSchedule_Click(object sender, EventArgs e)
        {
            this.SchedulerControl.ShowPrintOptionsForm();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Clears the cached highlight and manager times and sets both flags before enabling
            // the timer, so they are in place when the tick reloads.
            _highlightProductTimes = null;
            _managersTimes = null;

            _NoProductDisplayOnRefresh = true;
            _ScrollTime = true;
            _refreshTimer.Enabled = true;

        }

        private void btnToPos_Click(object sender, EventArgs e)
        {
            ToPos();
        }

        /// <summary>
        /// Every selected appointment is sent to POS, cast without a null check; nothing happens
        /// when none is selected.
        /// </summary>
        private void ToPos()
        {
            var bks = new List<SchedulerItem>();
            var poke = new WelraRix.App.Forms.Pos.PosForm.Poke_Bookings();
            foreach (var appt in this.SchedulerControl.SelectedAppointments)
            {
                var itm = appt.GetRow(this.SchedulerData) as SchedulerItem;
                poke.PK_TourBookings.Add(itm.Fk_Booking);
                bks.Add(itm);
            }
            if (bks.Count == 0)
            {
                return;
            }
            // We don't add non-debtor accounts to the booking
            // But if they are proceeding to Pos, with a Debtor account, we add them, by deefault
            // (Non-debtor are normal quote, LBD, Payable)
            int accountID = bks.First().Fk_Account;
            var account = this._accounts.Where(p => p.Fk_Account == accountID).Single();
            if (account.AccountType == Server.Database.Account.eType.Debtor)
            {
                var q = "This booking is on DEBTOR account '{0}'.{//} " +
                    "These bookings are normally invoiced. Do you want to continue to Point of Sale";
                // For a Debtor account the user must confirm; No cancels without poking the POS
                // form.
                if (NxDialogExtra.YesNo(this, q.FormatEx(account.Name), "To Point of Sale", true) == DialogResult.No)
                {
                    return;
                }
            }
            poke.ReturnFocus = true;
            App.Forms.PokeForm(this, eNxForms.NxPos, poke, null, true, toForeGround: true);

        }

        /// <summary>The booking popup's To POS: the booking it saved goes to the till once it closes.</summary>
        private void ToPos(BookingPopup frm)
        {
            // Nothing is sent unless the popup asked for POS and closed with OK.
            if (frm.ToPosOnClose && frm.DialogResult == DialogResult.OK)
            {
                var poke = new WelraRix.App.Forms.Pos.PosForm.Poke_Bookings();
                poke.PK_TourBookings.Add(frm.BookID);
                App.Forms.PokeForm(this, eNxForms.NxPos, poke, null, true, toForeGround: true);
            }
        }
        #endregion Button events

    }
}
