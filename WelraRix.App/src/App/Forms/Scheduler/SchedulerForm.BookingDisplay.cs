/*
 * Loads the bookings for the visible calendar range into the DevExpress scheduler, sets up its
 * single-day view, and shows booking details in a side tree and in hover tooltips. ShowBookings
 * picks an API call from the cancelled flag and the screen mode. It maps appointment fields to
 * SchedulerItem property names and switches the resource mapping by column mode.
 * SchedulerControl_VisibleIntervalChanged calls it on every range change and then re-highlights
 * free times while a booking is being rescheduled. ShowBookingDetails fills BookingDetailsTree and
 * enables buttons by account type, then appends related bookings after a second server call. The
 * methods share form state such as _ShowXld, _ScrollTime, _focusAppointment,
 * _highlightAppointments and the manager and resource status fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using WelraRix.Base.Extensions;
using WelraRix.Base.Helpers;
using WelraRix.InternalAPI;
using BO = WelraRix.Server.Database.BusinessObjects.SchedulerBO;

namespace WelraRix.App.Forms.Scheduler
{
    public partial class SchedulerForm : Shell.NxForm
    {
        private async Task ShowBookingDetails(BO.SchedulerItem booking)
        {
            // The dataset is fetched before any UI change, and its Person, Booking and Account
            // parts are read below without null checks.
            var dataset = await _SchedulerAPI.Get_Booking_Dataset(booking.Fk_Booking);
            _focusAppointment = booking;
            // Replacing the list drops highlights from an earlier selection before the scheduler
            // is refreshed further down.
            _highlightAppointments = new List<int>();

            // Begin/EndUnboundLoad batches the node additions; every row is a root node (parent
            // null) holding a label and a value.
            BookingDetailsTree.BeginUnboundLoad();
            BookingDetailsTree.Nodes.Clear();
            BookingDetailsTree.AppendNode(new object[] { "Book#", $"{booking.Fk_Booking}" }, null);
            BookingDetailsTree.AppendNode(new object[] { "Name", booking.FullName }, null);
            BookingDetailsTree.AppendNode(new object[] { "Phone", dataset.Person.PhoneNumber }, null);
            BookingDetailsTree.AppendNode(new object[] { "Email", dataset.Person.EmailAddress }, null);
            BookingDetailsTree.AppendNode(new object[] { "Resource", booking.Resource }, null);
            BookingDetailsTree.AppendNode(new object[] { "Manager", booking.Manager }, null);
            BookingDetailsTree.AppendNode(new object[] { "Note", dataset.Booking.PublicNote }, null);
            BookingDetailsTree.AppendNode(new object[] { "Account", dataset.Account.Name }, null);
            BookingDetailsTree.AppendNode(new object[] { "Acc note", dataset.Account.Note }, null);
            // In this custom format "$" is a literal, so a balance of 12.5 shows as "$12.50"
            // whatever the culture's currency symbol.
            BookingDetailsTree.AppendNode(new object[] { "Balance", $"{booking.BalanceInc:$0.00}" }, null);
            BookingDetailsTree.ExpandAll();
            BookingDetailsTree.EndUnboundLoad();

            BookingDetailsTree.Columns[0].Width = 70;
            // The nodes carry only two values, so the third column is hidden.
            BookingDetailsTree.Columns[2].Visible = false;

            var product = _productsAll.Where(p => p.Fk_Product == booking.Fk_Product).FirstOrDefault();
            // If the product is not in _productsAll, product is null and the text box is set to
            // null.
            txtProduct.Text = product?.Name;
            txtDateTime.Text = "{0:t}  TO  {1:t}".FormatEx(booking.Start, booking.End);
            tabBooking.Enabled = true;
            // POS is allowed for every account type except Deposit, while invoicing is limited to
            // Debtor, Creditor and Deposit, so a Deposit account can be invoiced but not sent to
            // POS.
            btnToPosContainer.Enabled = dataset.Account.AccountType != WelraRix.Server.Database.Account.eType.Deposit;
            btnInvoiceContainer.Enabled = dataset.Account.AccountType == WelraRix.Server.Database.Account.eType.Debtor ||
                                          dataset.Account.AccountType == WelraRix.Server.Database.Account.eType.Creditor ||
                                          dataset.Account.AccountType == WelraRix.Server.Database.Account.eType.Deposit;
            // Swaps the left panel from the plain text view to the details tree.
            layoutControl_TreeDetails.Visibility = LayoutVisibility.Always;
            layoutControl_txtBookingData.Visibility = LayoutVisibility.Never;

            tabLHS.SelectedTabPage = tabBooking;
            // The refresh runs before the related-bookings call, so the details appear without
            // waiting for that second round trip.
            SchedulerControl.Refresh();

            var relatedBookings = await _SchedulerAPI.Get_Bookings_Related(booking.Fk_Booking);
            int count = 0;
            // The current booking is skipped, and these rows are appended after EndUnboundLoad.
            // Only the first gets the header, so three related bookings give labels "Related
            // bookings", "" and "".
            foreach (var b in relatedBookings.Where(p => p.Fk_Booking != booking.Fk_Booking))
            {
                var Header = count == 0 ? "Related bookings" : "";
                BookingDetailsTree.AppendNode(new object[] { Header, "{0}  {1}".FormatEx(b.Fk_Booking, b.StartDateTime) }, null);
                count++;
            }
        }

        /// <summary>
        /// This async void handler reloads bookings for the new range with layout suspended until
        /// the reload and any highlighting finish.
        /// </summary>
        private async void SchedulerControl_VisibleIntervalChanged(object sender, EventArgs e)
        {
            SchedulerControl.SuspendLayout();
            await ShowBookings();

            // While a booking is being rescheduled, free times for its product are highlighted
            // again in the new range; this is skipped when the product is not found.
            if (_bookingToReschedule != null)
            {
                var product = _productsAll.Where(p => p.Fk_Product == _bookingToReschedule.Fk_Product).FirstOrDefault();

                if (product != null)
                    await HighlightAvailableTimes(product.Code);
            }
            SchedulerControl.ResumeLayout();
        }

        /// <summary>
        /// Needs at least one selected appointment. Copies subject, label, status and description
        /// from the first selected one into a new one-hour appointment that starts now.
        /// </summary>
        private SchedulerDragData SchedulerDragData()
        {
            var apts = new AppointmentBaseCollection();
            Appointment appSource = SchedulerControl.SelectedAppointments.FirstOrDefault();
            Appointment apt = SchedulerData.CreateAppointment(AppointmentType.Normal);
            apt.Subject = appSource.Subject;
            apt.LabelKey = appSource.LabelKey;
            apt.StatusKey = appSource.StatusKey;
            apt.Start = DateTime.Now;
            apt.Duration = TimeSpan.FromHours(1);
            apt.Description = appSource.Description;
            apts.Add(apt);
            return new SchedulerDragData(apts, 0);
        }

        private BO.Product SelectedTreeProduct()
        {
            // With an empty selection the method returns null; otherwise the first selected node's
            // Tag is returned as a Product, or null when the Tag holds something else.
            if (ProductsTree.Selection.Count == 0)
            {
                return null;
            }

            var treeNode = ProductsTree.Selection.FirstOrDefault();
            var td = ProductsTree.GetDataRecordByNode(treeNode) as TreeData;
            return td.Tag as BO.Product;
        }

        private void SetSchedulerProperties()
        {
            // Sets up a one-day, resource-grouped day view with every other view disabled.
            // Creating, deleting and in-place editing are turned off, and overlapping appointments
            // are forbidden.
            SchedulerControl.BeginUpdate();
            SchedulerControl.LookAndFeel.SkinName = "Default";
            SchedulerControl.LookAndFeel.SetStyle(DevExpress.LookAndFeel.LookAndFeelStyle.Skin, false, false);
            SchedulerControl.GanttView.Enabled = false;
            SchedulerControl.WeekView.Enabled = false;
            SchedulerControl.WorkWeekView.Enabled = false;
            SchedulerControl.MonthView.Enabled = false;
            SchedulerControl.TimelineView.Enabled = false;
            SchedulerControl.AgendaView.Enabled = false;
            SchedulerControl.FullWeekView.Enabled = false;
            SchedulerControl.ResourceNavigator.Visibility = ResourceNavigatorVisibility.Always;
            SchedulerControl.OptionsView.NavigationButtons.Visibility = NavigationButtonVisibility.Never;
            SchedulerControl.OptionsCustomization.AllowAppointmentConflicts = AppointmentConflictsMode.Forbidden;
            SchedulerControl.GroupType = SchedulerGroupType.Resource;
            SchedulerControl.DateNavigationBar.Visible = false;
            SchedulerControl.OptionsCustomization.AllowInplaceEditor = UsedAppointmentType.None;
            SchedulerControl.OptionsCustomization.AllowAppointmentDelete = UsedAppointmentType.None;
            SchedulerControl.OptionsCustomization.AllowDisplayAppointmentForm = AllowDisplayAppointmentForm.Always;
            SchedulerControl.OptionsCustomization.AllowAppointmentCreate = UsedAppointmentType.None;
            SchedulerControl.DayView.ResourcesPerPage = 100;
            SchedulerControl.DayView.DayCount = 1;
            SchedulerControl.DayView.ShowDayHeaders = false;
            SchedulerControl.DayView.ShowAllDayArea = false;
            // ShowDayHeaders is set three times in this block; the last assignment, false, is the
            // one that stays.
            SchedulerControl.DayView.ShowDayHeaders = true;
            SchedulerControl.DayView.ShowWorkTimeOnly = true;
            SchedulerControl.DayView.AppointmentDisplayOptions.StatusDisplayType = AppointmentStatusDisplayType.Never;
            SchedulerControl.DayView.TimeMarkerVisibility = TimeMarkerVisibility.Never;
            SchedulerControl.DayView.TimeIndicatorDisplayOptions.Visibility = TimeIndicatorVisibility.Never;
            SchedulerControl.DayView.AppointmentDisplayOptions.ShowReminder = true;
            SchedulerControl.DayView.TimeRulers[0].ShowMinutes = true;
            SchedulerControl.DayView.ShowDayHeaders = false;
            // Adds a second time ruler on the right edge next to the default one at index 0.
            var newRuler = new TimeRuler() {HorizontalAlignment = TimeRulerHorizontalAlignment.Right, ShowMinutes = true};
            SchedulerControl.DayView.TimeRulers.Add(newRuler);

            // The time scale is applied before the visible time range is set.
            SetTimeScale();

            // The bounds passed are 0..23 for the start hour and 1..24 for the end hour, so an end
            // of 24 reaches midnight.
            var dayStart = App.Session.SettingsIbis.Scheduler_DayStartHour.BetweenRange(0, 23);
            var dayEnd = App.Session.SettingsIbis.Scheduler_DayEndHour.BetweenRange(1, 24);

            SchedulerControl.DayView.VisibleTime = new TimeOfDayInterval(TimeSpan.FromHours(dayStart),
                TimeSpan.FromHours(dayEnd));
            // Work time equals visible time, so ShowWorkTimeOnly displays exactly the configured
            // hours.
            SchedulerControl.DayView.WorkTime = SchedulerControl.DayView.VisibleTime;
            RulerTo24hrFormat();


            SchedulerControl.EndUpdate();
        }

        private void SetTimeScale()
        {
            // Only 10- and 15-minute slots are supported; any other setting throws and stops the
            // scheduler setup.
            switch (App.Session.SettingsIbis.Scheduler_TimeSlot)
            {
                case WelraRix.App.Session.SettingsIbis.SchedulerTimeSlot.Ten_minutes:
                    SchedulerControl.DayView.TimeScale = new TimeSpan(0, 10, 0);
                    break;
                case WelraRix.App.Session.SettingsIbis.SchedulerTimeSlot.Fifteen_minutes:
                    SchedulerControl.DayView.TimeScale = new TimeSpan(0, 15, 0);
                    break;
                default:
                    throw new Exception("Scheduler timeslot not set. Goto Setting/ibis/scheduler");
            }

            SchedulerControl.DayView.TimeRulers[0].ShowMinutes = true;
            SchedulerControl.DayView.RowHeight = 0;


            int minutes = SchedulerControl.DayView.TimeScale.Minutes;
            // Drops slots whose minutes component is not a multiple of the scale, iterating
            // backwards so removals don't shift unvisited indices. With a 15-minute scale a
            // 10-minute slot goes (10 % 15 = 10) and a 30-minute slot stays; a 1-hour slot has
            // Minutes 0 and stays.
            for (int i = SchedulerControl.DayView.TimeSlots.Count - 1; i >= 0; i--)
            {
                if (SchedulerControl.DayView.TimeSlots[i].Value.Minutes%minutes != 0)
                    SchedulerControl.DayView.TimeSlots.RemoveAt(i);
            }
        }

        private async Task ShowBookings(bool maintainShowCancelled = false)
        {
            // Unless the caller asks to keep it, the cancelled view is turned off, so a range
            // change returns to normal bookings.
            if (!maintainShowCancelled)
            {
                _ShowXld = false;
            }

            List<BO.SchedulerItem> all = null;

            // In manager mode the columns are the managers active in the range, reloaded each time
            // and ordered by name.
            if (_columnMode == eColumnMode.Manager)
            {
                var managers = await _SchedulerAPI.Get_ManagersActive(CalendarStartDate, CalendarEndDate);
                SchedulerData.Resources.DataSource = managers.OrderBy(p => p.Name);
            }

            if (_ShowXld)
            {
                all = await _SchedulerAPI.Get_Bookings_Cancelled(CalendarStartDate, CalendarEndDate);
                txtCaption.Text = $"CANCELLED bookings      {CalendarStartDate:ddd d MMM yyyy}";
            }
            else
            {
                // For a screen mode not listed here, all stays null, the caption is unchanged and
                // the appointment source is cleared.
                switch (_screenMode)
                {
                    case eScreenMode.Activity:
                        all = await _SchedulerAPI.Get_Bookings_Activity(CalendarStartDate, CalendarEndDate);
                        txtCaption.Text = $"Activity bookings      {CalendarStartDate:ddd d MMM yyyy}";
                        break;
                    case eScreenMode.Appointment:
                        all = await _SchedulerAPI.Get_Bookings_Appointment(CalendarStartDate, CalendarEndDate);
                        txtCaption.Text = $"Appointments      {CalendarStartDate:ddd d MMM yyyy}";
                        break;
                    case eScreenMode.Hire:
                        all = await _SchedulerAPI.Get_Bookings_Hire(CalendarStartDate, CalendarEndDate);
                        txtCaption.Text = $"Hire bookings      {CalendarStartDate:ddd d MMM yyyy}";
                        break;
                }

            }

            SchedulerControl.SuspendLayout();
            // This instance is used only so nameof can supply the property names the mappings bind
            // to.
            var source = new BO.SchedulerItem();
            SchedulerData.Appointments.Mappings.AppointmentId = nameof(source.AppointmentId);
            SchedulerData.Appointments.Mappings.End = nameof(source.End);
            SchedulerData.Appointments.Mappings.Start = nameof(source.Start);
            SchedulerData.Appointments.Mappings.Description = nameof(source.Description);
            SchedulerData.Appointments.Mappings.Subject = nameof(source.Subject);

            // In manager mode columns are users, so ResourceId binds to Fk_SysUser and the
            // resource name goes to Location; otherwise columns are resources and the manager name
            // goes to Location.
            if (_columnMode == eColumnMode.Manager)
            {
                SchedulerData.Appointments.Mappings.ResourceId = nameof(source.Fk_SysUser);
                SchedulerData.Appointments.Mappings.Location = nameof(source.Resource);
            }
            else
            {
                SchedulerData.Appointments.Mappings.ResourceId = nameof(source.Fk_Resource);
                SchedulerData.Appointments.Mappings.Location = nameof(source.Manager);
            }

            SchedulerData.Appointments.DataSource = all;
            SchedulerControl.ResumeLayout();

            // Appointment mode also loads manager status and working times; resource status is
            // loaded in every mode.
            if (_screenMode == eScreenMode.Appointment)
            {
                _managerStatus = await _SchedulerAPI.Get_ManagersStatus(CalendarStartDate);
                _managersTimes = await _SchedulerAPI.Get_ManagersTime(CalendarStartDate);
                _ResourceAvailability = await _SchedulerAPI.Get_ResourceStatus(CalendarStartDate);
            }
            else
                _ResourceAvailability = await _SchedulerAPI.Get_ResourceStatus(CalendarStartDate);



            SchedulerControl.Refresh();
            // Scrolls only once, when today is shown and _ScrollTime is still set. At 14:20 the
            // top row becomes 13:20, while at 00:30 the hour back falls on the previous day and
            // the row becomes 23:30.
            if (CalendarStartDate.Date == DateTime.Today && _ScrollTime)
            {
                var now = DateTime.Now.AddHours(-1);
                SchedulerControl.DayView.TopRowTime = now.TimeOfDay;
                _ScrollTime = false;
            }

        }

        private async void _timer_FlyoutAppointment_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so each start yields at most one tooltip.
            _timer_FlyoutAppointment.Enabled = false;

            SchedulerHitInfo hitInfo = SchedulerControl.ActiveView.ViewInfo.CalcHitInfo(
                SchedulerControl.PointToClient(MousePosition), false);
            // The tooltip is built only when the mouse is over an appointment's content area.
            if (hitInfo.HitTest != DevExpress.XtraScheduler.SchedulerHitTest.AppointmentContent) return;

            var appointment = ((AppointmentViewInfo)hitInfo.ViewInfo).Appointment;

            var booking = appointment.GetSourceObject(SchedulerData) as BO.SchedulerItem;
            if (booking == null) return;

            var SuperTip = new SuperToolTip();
            var tip = new SuperToolTipSetupArgs();

            // Items with a positive Fk_Booking are real bookings and get the full dataset; other
            // items show only their times and description.
            if (booking.Fk_Booking > 0)
            {
                var dataset = await _SchedulerAPI.Get_Booking_Dataset(booking.Fk_Booking);
                tip.Title.Text = booking.FullName;

                var accountName = dataset.Account.Name;

                var contents = $"{booking.ProdName}~{booking.Start:d ddd MMM yyyy}~{booking.Start:t} " +
                               $"=>> {booking.End:t}~{booking.Manager} @ {booking.Resource}~Balance: {booking.BalanceInc:c}~" +
                               $"Account: {accountName}~Book #{booking.Fk_Booking}";

                // "~" serves as the line separator, so any "~" inside the product, manager or
                // account text also becomes a line break.
                tip.Contents.Text = contents.Replace("~", Environment.NewLine);
                tip.ShowFooterSeparator = true;

                // The footer collects the customer note and the booking note that have a value; it
                // stays null when neither does.
                string footer = null;
                if (dataset.Person.Note._HasValue())
                {
                    footer = footer._AppendNewLine($"Customer note: {dataset.Person.Note}");
                }

                if (dataset.Booking.PublicNote._HasValue())
                {
                    footer = footer._AppendNewLine($"Booking note: {dataset.Booking.PublicNote}");
                }

                tip.Footer.Text = footer;
            }
            else
            {

                tip.Title.Text = booking.FullName;
                tip.Contents.Text = $"{booking.Start:t} =>> {booking.End:t}\r\n" + booking.Description;
                tip.ShowFooterSeparator = false;
            }
            SuperTip.Setup(tip);

            var args = new ToolTipControllerShowEventArgs();
            args.SuperTip = SuperTip;
            args.ToolTipType = ToolTipType.SuperTip;
            // MousePosition is read again here, after the await, so the hint appears where the
            // mouse is now, not where the hit test ran.
            ToolTipController.ShowHint(args, MousePosition);


        }

        private async void TreeProducts_Click(object sender, EventArgs e)
        {
            var treeNode = ProductsTree.Selection.FirstOrDefault();
            if (treeNode == null) return;
            var td = ProductsTree.GetDataRecordByNode(treeNode) as TreeData;
            // For a group node the first child's record is used, so clicking a group highlights
            // times for its first product only.
            if (treeNode.HasChildren)
            {
                td = ProductsTree.GetDataRecordByNode(treeNode.FirstNode) as TreeData;
            }

            // Nodes whose Tag is not a product, for example a first child that is itself a group,
            // trigger no highlighting.
            if (td.Tag is BO.Product)
            {
                var product = td.Tag as BO.Product;
                await HighlightAvailableTimes(product.Code);
            }
        }

    }
}
