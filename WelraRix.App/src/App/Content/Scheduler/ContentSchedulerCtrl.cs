/*
 * Shows one day of bookings and notes as scheduler appointments, with one column per resource and
 * a tab for each resource grouping. Initialise loads the scheduler metadata once, builds the tabs
 * and resource columns, and then RefreshData loads the items for the date in the editor and binds
 * them to the storage. Date-changing events go through a 200 ms timer, so a burst of them causes a
 * single reload. Drags, resizes and deletes are checked against the work time and then saved
 * through the controller. The context menu, double-clicks and popups create or edit notes and
 * start reservations, and two modes last across clicks: copying a note and moving a booking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Forms;

using WelraRix.App.Forms.Scheduler;
using WelraRix.App.Data.Scheduler;
using WelraRix.Base.Extensions;
using WelraRix.Components.GUI;

namespace WelraRix.App.Content.Scheduler
{
    public partial class ContentSchedulerCtrl : ContentBase
    {
        /// <summary>
        /// Metadata with the resources, products and their groupings. It is loaded in Initialise,
        /// and the tab bar, resource columns, menus and colouring all read it, so none of them may
        /// run before Initialise.
        /// </summary>
        private SchedulerMeta _meta;
        /// <summary>
        /// Compared with a booking's Fk_Itinerary to decide whether the "Move reservation" menu
        /// item is enabled.
        /// </summary>
        private int _currentItineraryID = 0;
        /// <summary>
        /// Caption of the extra tab that shows every resource. CurrentResources compares the
        /// selected tab's text against it to decide whether to filter.
        /// </summary>
        private const string Const_TabPageAllCaption = "All";
        /// <summary>
        /// Current time ruler step. SetTimeRulerInterval turns it into the day view's TimeScale by
        /// reading its integer value as minutes.
        /// </summary>
        public TimeRulerInterval RulerInterval { get; private set; } = TimeRulerInterval.IntervalDefault;

        /// <summary>
        /// Booking picked up by "Move reservation". While it is set, the context menus offer a
        /// "Drop reservation" item. DropReservation_MenuClick clears it after saving.
        /// </summary>
        private SchedulerBookingObj _bookingBeingMoved = null;
        /// <summary>
        /// Note picked up by "Copy note". While it is set, each mouse-up on a cell places another
        /// copy. RefreshData_Event and ParentFormKeyDown clear it.
        /// </summary>
        private SchedulerNoteObj _noteToCopy = null;
        /// <summary>
        /// Items from the last RefreshData, both bookings and notes. It stays null until the first
        /// load, so SetVisibleTime does nothing before then.
        /// </summary>
        private List<ISchedulerItem> _currentItems;

        /// <summary>
        /// Customer name recorded by SetWorkingCustomer. PopupMenu_NewReservation offers to attach
        /// the next reservation to this customer and then forgets it.
        /// </summary>
        private string _workingCustomer = null;

        /// <summary>
        /// Win32 import that loads a cursor from a .cur file and returns its handle.
        /// SetPickedUpCursor uses it for the "booking picked up" cursor.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LoadCursorFromFile")]
        public static extern IntPtr LoadCursorFromFile(string fileName);

        /// <summary>
        /// Data access for scheduler items, notes and bookings. Every save and load in this control
        /// goes through it, except reservation creation and "use selected".
        /// </summary>
        private readonly SchedulerController _controller = new SchedulerController();
        /// <summary>
        /// Carries out reservation creation and the "use selected times" action for the parent
        /// form.
        /// </summary>
        private readonly SchedulerLegacy _legacyFunctions = new SchedulerLegacy();

        #region Set up
        /// <summary>
        /// Builds the designer controls and then applies runtime settings and event subscriptions.
        /// Initialise must still be called before any data is shown.
        /// </summary>
        public ContentSchedulerCtrl()
        {
            InitializeComponent();

            // Clears the designer placeholder text, so the label stays empty until a selection is
            // made.
            lblSelection.Text = "";

            // Brackets the work-day and skin changes in one update, so the control redraws once
            // instead of after each change.
            Scheduler.BeginUpdate();

            // Adds the weekend days to the work days, so Saturday and Sunday are styled like
            // weekdays.
            Scheduler.WorkDays.Add(WeekDays.WeekendDays);

            Scheduler.LookAndFeel.SkinName = "iMaginary";
            Scheduler.LookAndFeel.SetStyle(DevExpress.LookAndFeel.LookAndFeelStyle.Skin, false, false);

            Scheduler.EndUpdate();

            // Sets the scheduler start and the date editor to the same moment, so both begin on
            // today.
            dateEx.EditValue = Scheduler.Start = DateTime.Now;
            // Shows a single day column per resource, with the all-day strip visible and the full
            // visible time rather than only the work time.
            Scheduler.DayView.DayCount = 1;
            Scheduler.DayView.ShowAllDayArea = true;
            Scheduler.DayView.ShowDayHeaders = false;
            Scheduler.DayView.ShowWorkTimeOnly = false;

            #region Event handlers

            // The edit form, view info and popup menu events carry most of the custom behaviour:
            // bookings open the customer form, notes open the note popup, and menus are rebuilt
            // per hit.
            Scheduler.EditAppointmentFormShowing += Scheduler_EditAppointmentFormShowing;
            Scheduler.AppointmentViewInfoCustomizing += Scheduler_AppointmentViewInfoCustomizing;
            Scheduler.PopupMenuShowing += Scheduler_PopupMenuShowing;

            // The in-place editor is switched on for every appointment type, replacing the
            // designer's None. This makes its handler run for every appointment, and the handler
            // always refuses the inline editor and opens the edit form instead.
            Scheduler.AllowInplaceEditor += Scheduler_AllowInplaceEditor;
            Scheduler.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.All;

            // Mouse events keep the selection label up to date and place copied notes.
            Scheduler.MouseUp += Scheduler_MouseUp;
            Scheduler.MouseMove += Scheduler_MouseMove;

            // Storage events check and save drags, resizes and deletes, so edits made directly on
            // the grid reach the controller.
            schedulerStorage.AppointmentChanging += schedulerStorage_AppointmentChanging;
            schedulerStorage.AppointmentsChanged += schedulerStorage_AppointmentsChanged;
            schedulerStorage.AppointmentDeleting += schedulerStorage_AppointmentDeleting;

            schedulerTooltipController.BeforeShow += schedulerTooltipController_BeforeShow;

            // Every date-changing input goes to RefreshData_Event. For btnPrev and btnNext, the
            // designer already wired btnDateChange_Click, so the date moves first and the reload
            // is scheduled after it.
            dateEx.Leave += RefreshData_Event;
            dateEx.CloseUp += dateEx_CloseUp;

            btnRefresh.Click += RefreshData_Event;
            btnPrev.Click += RefreshData_Event;
            btnNext.Click += RefreshData_Event;
            // All four interval buttons share one handler, which works out the interval from the
            // sender.
            btnInterval10.Click += btnInterval_Click;
            btnInterval15.Click += btnInterval_Click;
            btnInterval30.Click += btnInterval_Click;
            btnInterval60.Click += btnInterval_Click;

            #endregion
        }

        /// <summary>
        /// Updates the selection text only while the left button is held, that is, while a range of
        /// cells is being dragged out.
        /// </summary>
        private void Scheduler_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ShowSelectedTime();
            }
        }

        /// <summary>
        /// Writes the selected range and its length to the label. For example, 10:00 to 10:30 gives
        /// "Selected: 10:00 AM -&gt; 10:30 AM (30 mins)".
        /// </summary>
        private void ShowSelectedTime()
        {
            var selected = Scheduler.SelectedInterval;
            var duration = selected.End - selected.Start;

            lblSelection.Text = $"Selected: {selected.Start:h:mm tt} -> {selected.End:h:mm tt} ({duration.TotalMinutes} mins)";
        }

        /// <summary>
        /// Closing the calendar drop-down counts as a date change and schedules a reload. Null is
        /// passed because the event arguments are not read.
        /// </summary>
        private void dateEx_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            RefreshData_Event(sender, null);
        }

        /// <summary>
        /// Makes the timer fire once: it disables itself before reloading, so one RefreshData_Event
        /// leads to exactly one RefreshData.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            tmrRefresh.Enabled = false;
            RefreshData();
        }

        /// <summary>
        /// Debounced reload. Each call restarts a 200 ms countdown, so three events 50 ms apart
        /// give a single reload 200 ms after the last one. Detaching the tick handler before
        /// attaching it again keeps it attached only once. The call also ends note-copy mode and
        /// resets the cursor.
        /// </summary>
        private void RefreshData_Event(object sender, EventArgs e)
        {
            tmrRefresh.Tick -= tmrRefresh_Tick;
            _noteToCopy = null;
            Cursor = Cursors.Default;

            // This does a data refresh which adds delays for every keystroke while a date is being typed in.
            // Costs more to setup and destroy the timer than to just a run a simple DateTime query each time.
            tmrRefresh.Enabled = false;
            // 200 ms is the quiet period that must pass after the last date event before the
            // reload runs.
            tmrRefresh.Interval = 200;
            tmrRefresh.Enabled = true;
            tmrRefresh.Tick += tmrRefresh_Tick;
        }

        /// <summary>
        /// Public hook for the parent form's key presses. Any key cancels note-copy mode and
        /// restores the normal cursor.
        /// </summary>
        public void ParentFormKeyDown(object sender, KeyPressEventArgs e)
        {
            _noteToCopy = null;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Refreshes the selection label after every mouse-up. In note-copy mode it also places a
        /// copy of the held note on the cell under the pointer.
        /// </summary>
        private void Scheduler_MouseUp(object sender, MouseEventArgs e)
        {
            ShowSelectedTime();
            if (_noteToCopy == null)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                return;
            }

            // Hit-tests at the current pointer position rather than the event coordinates, so the
            // target cell is whatever is under the mouse when the button is released.
            var pt = Scheduler.PointToClient(Control.MousePosition);
            var hitInfo = Scheduler.ActiveView.ViewInfo.CalcHitInfo(pt, false);

            var cell = hitInfo.ViewInfo as SelectableIntervalViewInfo;

            // Only a cell is a valid target. A release on an appointment, header or ruler places
            // nothing, and copy mode stays active.
            if (hitInfo.ViewInfo.HitTestType == SchedulerHitTest.Cell)
            {
                // Moves the selection to the clicked cell unless it is already on that resource
                // and overlaps that cell. This way a multi-cell selection that includes the cell
                // keeps its start.
                if ((Scheduler.DayView.SelectedResource != cell.Resource) ||
                    (!Scheduler.DayView.SelectedInterval.IntersectsWithExcludingBounds(cell.Interval)))
                    Scheduler.DayView.SetSelection(cell.Interval, cell.Resource);

                // The copy starts at the selection start and keeps the source note's length. For
                // example, a 45-minute note released on 14:00 becomes 14:00–14:45 on the clicked
                // resource. Subject and online group are copied as well.
                var note = new SchedulerNoteObj();
                note.StartDateTime = Scheduler.SelectedInterval.Start;
                note.EndDateTime = Scheduler.SelectedInterval.Start.Add(_noteToCopy.Duration);
                note.Fk_Resource = (int)cell.Resource.Id;
                note.AllDay = Scheduler.SelectedInterval.LongerThanADay;
                note.Subject = _noteToCopy.Subject;
                note.Fk_ProductOnlineGroup = _noteToCopy.Fk_ProductOnlineGroup;

                // Saved straight away and reloaded. _noteToCopy is not cleared here, so each later
                // mouse-up places another copy.
                _controller.SetNote(note);
                RefreshData();
            }
        }

        /// <summary>
        /// Loading order matters: the metadata is read first, then the tabs are built, and the
        /// resource columns read the selected tab before the items are loaded for the current date.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();

            _meta = _controller.GetSchedulerMeta();

            InitialiseTabBar();
            RefreshDisplayedResourceColumns();
            RefreshData();
        }

        /// <summary>
        /// Builds one tab for each distinct resource grouping, in order of first appearance, and
        /// appends the "All" tab at the end. With no resources, only "All" is shown.
        /// </summary>
        private void InitialiseTabBar()
        {
            // The page-changed handler is detached while the pages are cleared and re-added, so
            // the rebuild does not reload columns partway through. Initialise reloads them right
            // after.
            tabCtrl.SelectedPageChanged -= tabCtrl_SelectedPageChanged;

            tabCtrl.TabPages.Clear();

            var tabs = _meta.Resources
                .Select(p => p.Grouping)
                .Distinct()
                .ToList();

            tabs.Add(Const_TabPageAllCaption);

            foreach (var tabName in tabs)
            {
                tabCtrl.TabPages.Add(tabName);
            }

            tabCtrl.SelectedPageChanged += tabCtrl_SelectedPageChanged;
        }

        /// <summary>
        /// Rebinds the resource columns to the current tab and then recomputes the work time and
        /// visible time, which depend on which resources are shown.
        /// </summary>
        private void RefreshDisplayedResourceColumns()
        {
            Scheduler.SuspendLayout();

            var list = CurrentResources();
            schedulerStorage.Resources.DataSource = list;

            // Work time must be set before visible time, because SetVisibleTime starts from the
            // work time and only widens it.
            SetWorkTime();
            SetVisibleTime();

            Scheduler.ResumeLayout();
        }

        /// <summary>
        /// Returns the resources for the selected tab, ordered by ListOrder. The "All" tab returns
        /// every resource, and any other tab returns those whose Grouping equals the tab text.
        /// </summary>
        private List<SchedulerMeta.Resource> CurrentResources()
        {
            var tabCaption = tabCtrl.SelectedTabPage.Text;

            var list = _meta.Resources.OrderBy(p => p.ListOrder).ToList();

            if (tabCaption !=  Const_TabPageAllCaption)
                list = _meta.Resources.Where(p => p.Grouping == tabCaption).OrderBy(p => p.ListOrder).ToList();

            return list;
        }

        /// <summary>
        /// Switching tabs changes which resources are shown, and with them the work and visible
        /// time.
        /// </summary>
        private void tabCtrl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            RefreshDisplayedResourceColumns();
        }

        /// <summary>
        /// Replaces the tooltip with a super tip for bookings only. Notes and empty cells keep the
        /// controller's default tip.
        /// </summary>
        private void schedulerTooltipController_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            var controller = (ToolTipController)sender;
            if (controller.ActiveObject == null)
                return;

            if (controller.ActiveObject is AppointmentViewInfo)
            {
                var aptViewInfo = (AppointmentViewInfo)controller.ActiveObject;
                // GetBooking returns null for notes, so the custom tip is built only when the
                // hovered appointment comes from a booking.
                var booking = GetBooking(aptViewInfo.Appointment.GetSourceObject(schedulerStorage));
                if (booking != null)
                {
                    var superTip = new SuperToolTip();

                    var args = new SuperToolTipSetupArgs();
                    // The title is the booking name. The body is the booking id and its times in
                    // 24-hour form, for example "B# 42" then "9:00 - 10:30", and any operator note
                    // after a blank line.
                    args.Title.Text = booking.Name;
                    args.Contents.Text += "B# " + booking.ID.ToString() + "\n";
                    args.Contents.Text += booking.StartDateTime.ToString("H:mm") + " - ";
                    args.Contents.Text += booking.EndDateTime.ToString("H:mm");

                    if (booking.OperatorNote != null)
                    {
                        args.Contents.Text += "\n\nNotes:\n" + booking.OperatorNote;
                    }

                    superTip.Setup(args);
                    e.SuperTip = superTip;
                }
            }

        }

        /// <summary>
        /// Styles each appointment before it is drawn. Bookings get their product colour and a red
        /// bar when a balance is owing; notes are yellow, or gold with a red bar when tied to an
        /// online group.
        /// </summary>
        private void Scheduler_AppointmentViewInfoCustomizing(object sender, AppointmentViewInfoCustomizingEventArgs e)
        {
            // Insets the drawn box by 2 px on the left, 1 px at the top and 2 px in height, and
            // widens it by 2 px.
            e.ViewInfo.Bounds = new System.Drawing.Rectangle(e.ViewInfo.Bounds.X + 2, e.ViewInfo.Bounds.Y + 1, e.ViewInfo.Bounds.Width + 2, e.ViewInfo.Bounds.Height - 2);
            var item = e.ViewInfo.Appointment.GetSourceObject(schedulerStorage);
            if (item == null)
                return;

            if (item is SchedulerBookingObj)
            {
                var booking = (SchedulerBookingObj)item;

                // Any non-zero balance, including a negative one, draws a red status bar around
                // the booking. A zero balance hides the bar.
                if (booking.BalanceInc != 0)
                {
                    e.ViewInfo.StatusDisplayType = AppointmentStatusDisplayType.Bounds;

                    var status = schedulerStorage.Appointments.Statuses.CreateNewStatus("");
                    status.SetBrush(new SolidBrush(System.Drawing.Color.Red));
                    status.Type = AppointmentStatusType.Tentative;
                    e.ViewInfo.Status = status;
                }
                else
                {
                    e.ViewInfo.StatusDisplayType = AppointmentStatusDisplayType.Never;
                }

                // The product is matched by ProdCode using _Same. If no product matches, the
                // booking keeps the default colours.
                var prod = _meta.Products.Where(p => p.ProdCode._Same(booking.ProdCode, true)).FirstOrDefault();

                if (prod != null)
                {
                    var color = prod.Color;

                    e.ViewInfo.Appearance.BackColor = color;

                    // For dark colours, display a light foreground
                    if (((0.2126 * color.R) + (0.7152 * color.G) + (0.0722 * color.B)) < 150)
                    {
                        e.ViewInfo.Appearance.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        e.ViewInfo.Appearance.ForeColor = System.Drawing.Color.Black;
                    }

                }
            }
            else if (item is SchedulerNoteObj)
            {
                // A positive Fk_ProductOnlineGroup marks a note created from the Online menu. It
                // is drawn in gold with a red status bar, and other notes are drawn in plain
                // yellow.
                if (((SchedulerNoteObj)item).Fk_ProductOnlineGroup > 0)
                {
                    e.ViewInfo.Appearance.BackColor = System.Drawing.Color.Gold;
                    e.ViewInfo.StatusDisplayType = AppointmentStatusDisplayType.Bounds;

                    var status = schedulerStorage.Appointments.Statuses.CreateNewStatus("");
                    status.SetBrush(new SolidBrush(System.Drawing.Color.Red));
                    status.Type = AppointmentStatusType.OutOfOffice;
                    e.ViewInfo.Status = status;
                }
                else
                {
                    e.ViewInfo.Appearance.BackColor = System.Drawing.Color.Yellow;
                }
            }
        }

        /// <summary>
        /// The inline editor is never allowed. For an existing appointment, the full edit form is
        /// requested instead, and Scheduler_EditAppointmentFormShowing takes over from there.
        /// </summary>
        private void Scheduler_AllowInplaceEditor(object sender, AppointmentOperationEventArgs e)
        {
            if (e.Appointment != null)
            {
                Scheduler.ShowEditAppointmentForm(e.Appointment);
            }

            e.Allow = false;
            
        }

        /// <summary>
        /// Handles every request for the appointment form, so the built-in form never appears.
        /// Empty cells create notes or zoom, bookings open the customer form, and notes open the
        /// note popup.
        /// </summary>
        private void Scheduler_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            e.Handled = true;

            // A null source object means the request came from an empty slot rather than an
            // existing item.
            var item = e.Appointment.GetSourceObject(schedulerStorage);
            if (item == null)
            {
                // From the menu, "New Note" opens the note popup for the selected resource and
                // interval, and the note is saved only if the popup returns OK.
                if (e.CommandSourceType == DevExpress.Utils.Commands.CommandSourceType.Menu)
                {
                    var selected = (SchedulerMeta.Resource)Scheduler.SelectedResource.GetRow(schedulerStorage);

                    var newNote = new SchedulerNoteObj();
                    newNote.StartDateTime = Scheduler.SelectedInterval.Start;
                    newNote.EndDateTime = Scheduler.SelectedInterval.End;
                    newNote.Fk_Resource = selected.PrimaryKey;
                    newNote.AllDay = Scheduler.SelectedInterval.LongerThanADay;

                    var popup = new SchedulerAppointmentNotePopup(newNote, _meta);
                    popup.ShowDialog();

                    if (popup.DialogResult == DialogResult.OK)
                    {
                        _controller.SetNote(newNote);
                        RefreshData();
                    }
                }
                else if (e.CommandSourceType == DevExpress.Utils.Commands.CommandSourceType.Mouse)
                {
                    var view = Scheduler.ActiveView as DayView;

                    if (view !=  null && !view.SelectedInterval.AllDay)
                        ToggleZoom();

                    e.Handled = true;
                }
                return;
            }

            if (item is SchedulerBookingObj)
            {
                // Bookings are not edited here. The customer form is shown, given up to 5 to
                // appear, and then told to load the booking's gkCustomerCode.
                var parentForm = (FormEx)FindForm();

                var booking = (SchedulerBookingObj)item;

                string tabName = "ibistour.customertour_tour";

                App.Forms.MdiParent.ShowForm(tabName, true, false);
                App.Forms.MdiParent.WaitForFormToShow(tabName, 5);
                App.Forms.MdiParent.Execute(parentForm, tabName, "gkCustomerCode", booking.gkCustomerCode);
            }
            else if (item is SchedulerNoteObj)
            {
                // The popup edits the note object in place and the controller saves it only on OK.
                // RefreshData runs either way and reloads the items from the controller.
                var note = (SchedulerNoteObj)item;
                var popup = new SchedulerAppointmentNotePopup(note, _meta);
                popup.ShowDialog();

                if (popup.DialogResult == DialogResult.OK)
                {
                    _controller.SetNote(note);
                }

                RefreshData();

                popup.Dispose();
            }

        }

        /// <summary>
        /// Switches between the default scale and ten-minute rows, and scrolls so that the
        /// selection stays at about the same fraction of the visible height. For example, with 12
        /// rows and the selection 4 rows down, a switch to 36 rows puts it floor(4 × 36/12) = 12
        /// rows down.
        /// </summary>
        private void ToggleZoom()
        {
            try
            {
                Scheduler.BeginUpdate();

                // Work out what the visible top time as a fraction of the visible time range
                TimeSpan originalTopRowTime = Scheduler.DayView.ViewInfo.TopRowTime;
                TimeSpan originalSelectedTime = Scheduler.SelectedInterval.Start.TimeOfDay;
                TimeSpan visibleTimeRange = Scheduler.SelectedInterval.Duration;
                TimeSpan originalScale = Scheduler.DayView.TimeScale;

                // Height of one row as a fraction of the visible area, for example 1/12 when 12
                // rows are visible.
                decimal originalVisibleRowHeight = decimal.One / Scheduler.DayView.ViewInfo.VisibleRows.Count;
                // How many selection-lengths the selection start lies below the top row. Integer
                // division drops any part row, so 10:00 with a top of 8:00 and a 30-minute
                // selection gives 4.
                long selectedOffsetFromTop = (originalSelectedTime.Subtract(originalTopRowTime).Ticks / visibleTimeRange.Ticks);
                bool alreadyLocked = false;

                // When every row of the visible time already fits on screen, the update lock is
                // released around the scale change and taken again after it.
                if(Scheduler.DayView.ViewInfo.VisibleRows.Count >= (Scheduler.DayView.VisibleTime.Duration.Ticks / Scheduler.DayView.TimeScale.Ticks))
                {
                    alreadyLocked = true;
                    Scheduler.EndUpdate();
                }

                // Toggles between the two scales: default becomes ten minutes, and any other
                // interval returns to default.
                if (RulerInterval == TimeRulerInterval.IntervalDefault)
                {
                    SetTimeRulerInterval(TimeRulerInterval.TenMins);
                }
                else
                {
                    SetTimeRulerInterval(TimeRulerInterval.IntervalDefault);
                }

                if (alreadyLocked)
                    Scheduler.BeginUpdate();

                // Find out how to reach the target number of visible 
                TimeSpan test = Scheduler.SelectedInterval.Start.TimeOfDay;
                TimeSpan newVisibleTimeRange = Scheduler.SelectedInterval.Duration;
                TimeSpan newScale = Scheduler.DayView.TimeScale;

                // Row fraction after the scale change. The ratio of old to new row fraction
                // converts the old offset into new rows.
                decimal newVisibleRowHeight = decimal.One / Scheduler.DayView.ViewInfo.VisibleRows.Count;
                long newAdjust = (long)Math.Floor(selectedOffsetFromTop * originalVisibleRowHeight / newVisibleRowHeight);

                // Places the top row that many new rows above the new selection start.
                Scheduler.DayView.TopRowTime = test.Subtract(TimeSpan.FromTicks(newScale.Ticks * newAdjust));

                // Keeps the selection in view: the top row is never allowed to fall after the
                // selection start.
                if (Scheduler.DayView.TopRowTime > Scheduler.SelectedInterval.Start.TimeOfDay)
                {
                    Scheduler.DayView.TopRowTime = Scheduler.SelectedInterval.Start.TimeOfDay;
                }
            }
            finally
            {
                // The finally block always releases the update lock, even if the scale change
                // throws.
                Scheduler.EndUpdate();
            }
           

        }

        /// <summary>
        /// Rebuilds the context menu for each right-click according to what was hit: an appointment
        /// gets move, copy and drop items, the ruler gets an empty menu, and an empty cell gets
        /// notes, online services and new-reservation submenus.
        /// </summary>
        private void Scheduler_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var pt = Scheduler.PointToClient(Control.MousePosition);
            var hitInfo = Scheduler.ActiveView.ViewInfo.CalcHitInfo(pt, false);

            e.Menu.RemoveMenuItem(SchedulerMenuItemId.SwitchViewMenu);

            #region Cell

            // A right-click on a cell first moves the selection there, with the same rule as note
            // copying, so menu actions use the clicked cell.
            if (hitInfo.HitTest == SchedulerHitTest.Cell)
            {
                var cell = hitInfo.ViewInfo as SelectableIntervalViewInfo;

                if ((Scheduler.DayView.SelectedResource != cell.Resource) ||
                    (!Scheduler.DayView.SelectedInterval.IntersectsWithExcludingBounds(cell.Interval)))
                    Scheduler.DayView.SetSelection(cell.Interval, cell.Resource);
            }

            #endregion

            #region Appointment
            if (e.Menu.Id == SchedulerMenuItemId.AppointmentMenu)
            {
                if (e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAppointment) != null)
                {
                    e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAppointment).Caption = "New Note";
                }

                var appt = Scheduler.SelectedAppointments.FirstOrDefault();
                if (appt != null)
                {
                    var item = appt.GetSourceObject(schedulerStorage);

                    if (item != null)
                    {
                        #region Item is booking

                        if (item is SchedulerBookingObj)
                        {
                            var booking = (SchedulerBookingObj)item;


                            e.Menu.RemoveMenuItem(SchedulerMenuItemId.PrintAppointment);


                            var moveBooking = new DevExpress.Utils.Menu.DXMenuItem();
                            moveBooking.Caption = "Move reservation to different day";
                            moveBooking.Click += MoveReservation_MenuClick;
                            // Moving is enabled only when the booking's itinerary equals
                            // _currentItineraryID.
                            moveBooking.Enabled = booking.Fk_Itinerary == _currentItineraryID;
                            // Index 1 places the new item directly after the first built-in item.
                            // A drop item, when present, goes at index 2, right below it.
                            e.Menu.Items.Insert(1, moveBooking);
                            

                            var sendMsg = new DevExpress.Utils.Menu.DXSubMenuItem("Send text message");
                            sendMsg.BeginGroup = true;
                            sendMsg.Click += PopupMenu_SendTextMessage;
                            e.Menu.Items.Add(sendMsg);
                        }
                        #endregion

                        #region Item is not a booking
                        else
                        {
                            var copyTool = new DevExpress.Utils.Menu.DXSubMenuItem("Copy note");
                            copyTool.Click += CopyNote_MenuClick;
                            e.Menu.Items.Insert(1, copyTool);
                        }
                        #endregion

                        #region Second option inserted only if a reservation has been selected to be moved
                        // Lets a picked-up booking be dropped while right-clicking another
                        // appointment. The drop uses the current selection and resource.
                        if (_bookingBeingMoved != null)
                        {
                            var btnDropBooking = new DevExpress.Utils.Menu.DXMenuItem();
                            btnDropBooking.Caption = $"Drop reservation #{_bookingBeingMoved.BookNum}";
                            btnDropBooking.Click += DropReservation_MenuClick;
                            e.Menu.Items.Insert(2, btnDropBooking);
                        }
                        #endregion

                        e.Menu.RemoveMenuItem(SchedulerMenuItemId.StatusSubMenu);
                        e.Menu.RemoveMenuItem(SchedulerMenuItemId.LabelSubMenu);
                    }
                }
            }
            #endregion

            #region Time ruler
            else if (e.Menu.Id == SchedulerMenuItemId.RulerMenu)
            {
                // Remove all menu items. They're not required for the time ruler.
                e.Menu.Items.Clear();
            }
            #endregion

            #region Cell
            else if (e.Menu.Id == SchedulerMenuItemId.DefaultMenu)
            {
                if (e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAppointment) != null)
                {
                    e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAppointment).Caption = "New Note";
                }

                // A null resource id becomes 0. A resource is then looked up by UniqueID, and if
                // none matches, the menu keeps only the built-in items.
                var RsrcID = hitInfo.ViewInfo.Resource.Id == null ? 0 : (int)(hitInfo.ViewInfo.Resource.Id);

                var selectedCell = _meta.Resources.Where(p => p.UniqueID == RsrcID).FirstOrDefault();

                if(selectedCell == null)
                {
                    return;
                }

                // If the selection starts before the resource opens or ends after it closes, the
                // menu stops here. Notes, online items and reservations are then not offered for
                // that slot.
                if(Scheduler.SelectedInterval.Start.TimeOfDay < selectedCell.OpeningTime)
                {
                    return;
                }

                if (Scheduler.SelectedInterval.End.TimeOfDay > selectedCell.ClosingTime)
                {
                    return;
                }

                if (e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAppointment) != null)
                {
                    e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAppointment).Caption = "New Note";
                }


                // All-day events are not offered from this menu.
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewAllDayEvent);

                #region Second option inserted only if a reservation has been selected to be moved
                if (_bookingBeingMoved != null)
                {
                    var btnDropBooking = new DevExpress.Utils.Menu.DXMenuItem();
                    btnDropBooking.Caption = $"Drop reservation #{_bookingBeingMoved.BookNum}";
                    btnDropBooking.Click += DropReservation_MenuClick;
                    e.Menu.Items.Insert(2, btnDropBooking);
                }
                #endregion

                // "Use selected" and every creation item are disabled when the control is
                // read-only, although they still appear.
                var useSelected = new DevExpress.Utils.Menu.DXSubMenuItem("Use selected");
                useSelected.BeginGroup = true;
                useSelected.Click += PopupMenu_UseSelected;
                useSelected.Enabled = !ReadOnly;
                e.Menu.Items.Add(useSelected);

                // Online services
                var onlines = App.Cache.DB.ProductOnlineGroup.Where(p => p.Active).OrderBy(p => p.InternalName).ToList();
                if(onlines.Any())
                {
                    var onlineSub = new DevExpress.Utils.Menu.DXSubMenuItem("Online");
                    onlineSub.BeginGroup = true;
                    e.Menu.Items.Add(onlineSub);

                    foreach (var online in onlines)
                    {
                        var onlineTool = new DevExpress.Utils.Menu.DXMenuItem($"{online.InternalName} ({online.OnlineName})", PopupMenu_ProductOnline);
                        onlineTool.Tag = online.PrimaryKey;
                        onlineTool.Enabled = !ReadOnly;
                        onlineSub.Items.Add(onlineTool);
                    }
                }

                // New reservation
                var grpIndex = 0;
                // One submenu per product Grouping1, in sorted order, each listing its products by
                // name. Only the first submenu starts a separator group.
                var grps = _meta.Products.Select(p => p.Grouping1).Distinct().OrderBy(p => p).ToList();
                foreach (var grp1 in grps)
                {
                    var grp1Item = new DevExpress.Utils.Menu.DXSubMenuItem(grp1);
                    grp1Item.BeginGroup = (grpIndex == 0);
                    // The submenu item shares the reservation handler but has no Tag, so clicking
                    // it does nothing. Only product items, which carry the product key, create a
                    // reservation.
                    grp1Item.Click += PopupMenu_NewReservation;
                    grp1Item.Enabled = !ReadOnly;
                    e.Menu.Items.Add(grp1Item);

                    grpIndex++;

                    foreach (var prd in _meta.Products.Where(p => p.Grouping1 == grp1).OrderBy(p => p.ProdName))
                    {
                        var prdTool = new DevExpress.Utils.Menu.DXMenuItem(prd.ProdName, PopupMenu_NewReservation);
                        prdTool.Tag = prd.PrimaryKey;
                        prdTool.Enabled = !ReadOnly;
                        grp1Item.Items.Add(prdTool);
                    }
                }
            }
            #endregion

        }

        /// <summary>
        /// Picks up the selected booking for moving and changes the cursor. Notes are not picked
        /// up, because GetBooking returns null for them.
        /// </summary>
        private void MoveReservation_MenuClick(object sender, EventArgs e)
        {
            var item = Scheduler.SelectedAppointments.FirstOrDefault().GetSourceObject(schedulerStorage);
            _bookingBeingMoved = GetBooking(item);

            if (_bookingBeingMoved != null)
            {
                SetPickedUpCursor();                
            }
        }

        /// <summary>
        /// Places the picked-up booking at the selection start on the selected resource and keeps
        /// its length. For example, a 9:00–10:30 booking dropped on 14:00 becomes 14:00–15:30.
        /// Calling this without a picked-up booking throws.
        /// </summary>
        private void DropReservation_MenuClick(object sender, EventArgs e)
        {
            if (_bookingBeingMoved == null)
                throw new Exception("No reservation set to move");

            // Set the appointment start and duration to the selected interval
            var newStart = Scheduler.SelectedInterval.Start;
            var selectedResource = (SchedulerMeta.Resource)Scheduler.SelectedResource.GetRow(schedulerStorage);
            var duration = _bookingBeingMoved.Duration;

            // Update the appointment record
            _bookingBeingMoved.StartDateTime = newStart;
            _bookingBeingMoved.EndDateTime = newStart.Add(duration);
            _bookingBeingMoved.Fk_Resource = selectedResource.PrimaryKey;

            // The new resource and times are saved before the pickup is cleared and the view
            // reloaded.
            _controller.SetBookingResourceAndTime(_bookingBeingMoved);

            _bookingBeingMoved = null;
            SetDefaultCursor();

            RefreshData();
        }

        /// <summary>
        /// Enters note-copy mode for the selected appointment. If the appointment is a booking,
        /// _noteToCopy stays null and nothing changes.
        /// </summary>
        private void CopyNote_MenuClick(object sender, EventArgs e)
        {
            var item = Scheduler.SelectedAppointments.FirstOrDefault().GetSourceObject(schedulerStorage);
            _noteToCopy = GetSchedulerNote(item);

            if (_noteToCopy != null)
            {
                // The drag cursor marks copy mode. The next mouse-up on a cell places the copy,
                // and a key press or date change cancels it. Where the build holds no DragPage icon,
                // the hand cursor marks it.
                Cursor = Properties.Resources.DragPage == null ? Cursors.Hand : new Cursor(Properties.Resources.DragPage.Handle);
            }
        }

        /// <summary>
        /// Returns true with the cast booking when item is a booking. Otherwise it returns false
        /// and sets booking to null.
        /// </summary>
        private bool IsBooking(object item, out SchedulerBookingObj booking)
        {
            if (item is SchedulerBookingObj)
            {
                booking = (SchedulerBookingObj)item;
                return true;
            }

            booking = null;
            return false;
        }

        /// <summary>
        /// Null for null input or for anything that is not a note.
        /// </summary>
        private SchedulerNoteObj GetSchedulerNote(object item)
        {
            return item is SchedulerNoteObj ? (SchedulerNoteObj)item : null;
        }

        /// <summary>
        /// Null for null input or for anything that is not a booking.
        /// </summary>
        private SchedulerBookingObj GetBooking(object item)
        {
            return item is SchedulerBookingObj ? (SchedulerBookingObj)item : null;
        }

        /// <summary>
        /// Marshals to the UI thread first. It then loads the cursor file from the application
        /// folder and writes that handle into a new Cursor's private handle field through
        /// reflection, because Cursor has no public handle setter. If the file is missing, the form
        /// cursor does not change.
        /// </summary>
        public void SetPickedUpCursor()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(SetPickedUpCursor));
                return;
            }

            string cursorFile = "res_cursor_aero.cur";
            var pickedUpCursor = new Cursor(System.Windows.Forms.Cursor.Current.Handle);

            if (System.IO.File.Exists(Application.StartupPath + "\\" + cursorFile))
            {
                IntPtr handle = LoadCursorFromFile(Application.StartupPath + "\\" + cursorFile);
                pickedUpCursor.GetType().InvokeMember("handle",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetField,
                    null, pickedUpCursor, new object[] { handle });
                // Set on the whole form rather than this control, so the cursor stays while the
                // pointer is over other parts of the form.
                FindForm().Cursor = pickedUpCursor;
            }
        }

        /// <summary>
        /// Restores the form's normal cursor, marshalling to the UI thread first when called from
        /// another thread.
        /// </summary>
        public void SetDefaultCursor()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(SetDefaultCursor));
                return;
            }

            FindForm().Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the text message popup only when the selected appointment is a booking. The popup
        /// is passed 0 and disposed when it closes.
        /// </summary>
        private void PopupMenu_SendTextMessage(object sender, EventArgs e)
        {
            var item = Scheduler.SelectedAppointments.FirstOrDefault().GetSourceObject(schedulerStorage);
            var booking = GetBooking(item);

            if (booking != null)
            {
                var txt = new WelraRix.App.Forms.Scheduler.SendTextMessagePopup(0);
                txt.ShowDialog();
                txt.Dispose();
            }
        }

        /// <summary>
        /// Passes the selected interval and the resource id to the legacy "use selected times"
        /// action. The parent control is cast to FormEx for it.
        /// </summary>
        private void PopupMenu_UseSelected(object sender, EventArgs e)
        {
            var start = Scheduler.SelectedInterval.Start;
            var end = Scheduler.SelectedInterval.End;
            var resourceID = (int)Scheduler.SelectedResource.Id;
            var parentForm = (FormEx)Parent;

            _legacyFunctions.UseSelectedTimes(parentForm, start, end, resourceID);
        }

        /// <summary>
        /// Creates an online-service note on the selected slot, lasting at least the group's
        /// duration. A 10:00–10:15 selection with a 30-minute group becomes 10:00–10:30, while a
        /// 10:00–11:00 selection keeps 11:00.
        /// </summary>
        private void PopupMenu_ProductOnline(object sender, EventArgs e)
        {
            var item = (DevExpress.Utils.Menu.DXMenuItem)sender;
            if (item.Tag is int)
            {
                var id = (int)item.Tag;

                var onlineGroup = App.Cache.DB.ProductOnlineGroup.Where(p => p.PrimaryKey == id).FirstOrDefault();
                var selected = (SchedulerMeta.Resource)Scheduler.SelectedResource.GetRow(schedulerStorage);

                var onlineDuration = onlineGroup.Duration._ToTimeSpan2();
                var note = new SchedulerNoteObj();
                note.StartDateTime = Scheduler.SelectedInterval.Start;
                note.EndDateTime = Scheduler.SelectedInterval.End;

                if (note.StartDateTime.Add(onlineDuration) > note.EndDateTime)
                {
                    note.EndDateTime = note.StartDateTime.Add(onlineDuration);
                }
                   
                note.Fk_Resource = selected.PrimaryKey;
                note.AllDay = Scheduler.SelectedInterval.LongerThanADay;
                note.Fk_ProductOnlineGroup = onlineGroup.PrimaryKey;
                // The subject joins the internal and online names, for example "Online - Name
                // (Online name)". Scheduler_AppointmentViewInfoCustomizing colours it gold through
                // the group key.
                note.Subject = "Online - " + $"{onlineGroup.InternalName} ({onlineGroup.OnlineName})";

                _controller.SetNote(note);
                RefreshData();
            }
        }

        /// <summary>
        /// Starts a reservation for the clicked product on the selected slot and resource. The
        /// booking object and product go to the legacy CreateReservation.
        /// </summary>
        private void PopupMenu_NewReservation(object sender, EventArgs e)
        {
            // Received from new reservation button - is called with prod id
            var item = (DevExpress.Utils.Menu.DXMenuItem)sender;
            if (item.Tag is int)
            {
                // Create booking or booking part
                var id = (int)item.Tag;

                var product = _meta.Products.Where(p => p.PrimaryKey == id).FirstOrDefault();
                var selected = (SchedulerMeta.Resource)Scheduler.SelectedResource.GetRow(schedulerStorage);

                var booking = new SchedulerBookingObj();
                booking.StartDateTime = Scheduler.SelectedInterval.Start;
                booking.EndDateTime = Scheduler.SelectedInterval.End;
                booking.Fk_Resource = selected.PrimaryKey;

                var useCustomer = true;

                // When a working customer is set, the user is asked first. Cancel stops. Yes
                // passes useCustomer false and No passes true, and either answer clears the
                // working customer. With no working customer, true is passed.
                if (_workingCustomer._HasValue())
                {
                    var response = MessageBox.Show($"Add booking to current customer ({_workingCustomer})", "Use current customer ?", MessageBoxButtons.YesNoCancel);
                    if (response == DialogResult.Cancel)
                        return;

                    useCustomer = response == DialogResult.No;
                    _workingCustomer = null;
                }

                var parentForm = (FormEx)Parent;
                _legacyFunctions.CreateReservation(parentForm, booking, product, useCustomer);
            }
        }

        #endregion

        #region Control events

        /// <summary>
        /// Bookings cannot be deleted here: the delete is cancelled with a message. A deleted note
        /// is saved with an empty subject and description, and a debounced reload follows.
        /// </summary>
        private void schedulerStorage_AppointmentDeleting(object sender, PersistentObjectCancelEventArgs e)
        {
            var item = ((DevExpress.XtraScheduler.Appointment)e.Object).GetSourceObject(schedulerStorage);
            var note = GetSchedulerNote(item);

            if (GetBooking(item) != null)
            {
                MessageBox.Show("Reservations can not be deleted form the scheduler. They must be cancelled.");
                e.Cancel = true;
                return;
            }

            if (note != null)
            {
                note.Subject = "";
                note.Description = "";
                _controller.SetNote(note);

                RefreshData_Event(sender, e);
            }
        }

        /// <summary>
        /// Runs before the storage applies a drag or resize. A change is refused if a non-all-day
        /// item would start before the work time or end after it. Bookings also need confirmation
        /// for a new start or, with the same start, a new end.
        /// </summary>
        private void schedulerStorage_AppointmentChanging(object sender, PersistentObjectCancelEventArgs e)
        {
            var appt = (Appointment)e.Object;
            var item = appt.GetSourceObject(schedulerStorage);
            var booking = GetBooking(item);
            var note = GetSchedulerNote(item);

            // The work time is the span from the earliest opening to the latest closing among the
            // shown resources, as set by SetWorkTime.
            if (appt.Start.TimeOfDay < Scheduler.DayView.WorkTime.Start && !appt.AllDay)
            {
                MessageBox.Show("You are trying to change the time of a booking or note so that it starts before the opening time ", "Change not acceptable", MessageBoxButtons.OK);
                e.Cancel = true;
                return;
            }

            if (appt.End.TimeOfDay > Scheduler.DayView.WorkTime.End && !appt.AllDay)
            {
                MessageBox.Show("You are trying to change the time of a booking or note so that it ends after the closing time ", "Change not acceptable", MessageBoxButtons.OK);
                e.Cancel = true;
                return;
            }

            if (booking != null)
            {
                // Compares the proposed times with the booking's stored times. Dragging 9:00 to
                // 9:30 changes the start and prompts about the start time, while stretching only
                // the end prompts about the duration.
                if (appt.Start != booking.StartDateTime)
                {
                    if (MessageBox.Show("Change start time of reservation ", "Reservation change", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (appt.End != booking.EndDateTime)
                {
                    if (MessageBox.Show("Change duration of reservation ", "Reservation change", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {   
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Saves every appointment that has changed. Bookings save their resource and times, notes
        /// save the whole note, and anything else is ignored.
        /// </summary>
        private void schedulerStorage_AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            foreach (Appointment appt in e.Objects)
            {
                var item = appt.GetSourceObject(schedulerStorage);

                if (item is SchedulerBookingObj)
                {
                    var booking = (SchedulerBookingObj)item;
                    _controller.SetBookingResourceAndTime(booking);
                }
                else if (item is SchedulerNoteObj)
                {
                    var note = (SchedulerNoteObj)item;
                    _controller.SetNote(note);
                }
            }
        }

        /// <summary>
        /// Moves the date editor one day back or forward from its current day. The reload follows
        /// from the separate RefreshData_Event subscription on the same buttons.
        /// </summary>
        private void btnDateChange_Click(object sender, EventArgs e)
        {
            if (sender == btnPrev)
            {
                dateEx.EditValue = dateEx.DateStart.AddDays(-1);
            }
            else if (sender == btnNext)
            {
                dateEx.EditValue = dateEx.DateStart.AddDays(1);
            }   
        }

        /// <summary>
        /// Jumps to today or tomorrow by the local clock and schedules a reload.
        /// </summary>
        private void btnDayChange_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (sender == btnToday)
            {
                dateEx.EditValue = System.DateTime.Now.Date;
            }
            else if (sender == btnTomorrow)
            {
                dateEx.EditValue = System.DateTime.Now.Date.AddDays(1);
            }

            RefreshData_Event(sender, null);
        }

        /// <summary>
        /// Opens the scheduler's page setup dialog, from which printing is done.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            var frm = new PageSetupForm(Scheduler);
            frm.ShowDialog();
        }

        internal override void DoRefreshUI()
        {
            RefreshData();
        }


        /// <summary>
        /// Shows a countdown on the refresh button, for example "Refresh 30" for 30.
        /// </summary>
        internal void RefreshUI_TimerButton(int pSeconds)
        {
            btnRefresh.Text = "Refresh " + pSeconds;
        }

        /// <summary>
        /// Loads the items for the editor's date and binds them to the storage. The visible time is
        /// recomputed first, so early or late items are not cut off. The cursor is restored in the
        /// finally block even if loading throws.
        /// </summary>
        public override void RefreshData()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                Scheduler.Start = dateEx.DateStart;
                _currentItems = _controller.GetSchedulerItems(dateEx.DateStart);

                SetVisibleTime();

                // Get the description (Product name) for the booking
                foreach (var item in _currentItems)
                {
                    // Fills in each booking's Description with the name of the product matched by
                    // ProdCode. Bookings with no matching product keep the description they were
                    // loaded with.
                    if (item is SchedulerBookingObj)
                    {
                        var booking = (SchedulerBookingObj)item;

                        var product = _meta.Products.Where(p => p.ProdCode._Same(booking.ProdCode, true)).FirstOrDefault();
                        if (product != null)
                        {
                            booking.Description = product.ProdName;
                        }
                    }
                }

                // Binding comes last, after descriptions are filled in, so the drawn appointments
                // already show the product names.
                schedulerStorage.Appointments.DataSource = _currentItems;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Sets the work time from the earliest opening to the latest closing of the shown
        /// resources. For example, resources open 8:00–17:00 and 9:00–18:00 give 8:00–18:00. With
        /// no resources, the default interval is used.
        /// </summary>
        private void SetWorkTime()
        {
            var list = CurrentResources();
            var openFirst = list.OrderBy(p => p.OpeningTime).FirstOrDefault();
            var closeLast = list.OrderBy(p => p.ClosingTime).LastOrDefault();

            if (openFirst != null && closeLast != null)
            {
                
                Scheduler.DayView.WorkTime = new TimeOfDayInterval(openFirst.OpeningTime, closeLast.ClosingTime);
            }
            else
            {
                Scheduler.DayView.WorkTime = new TimeOfDayInterval();
            }
        }

        /// <summary>
        /// Starts from the work time and widens it to cover every timed item on the shown
        /// resources. For example, work time 8:00–17:00 with items from 7:30 to 18:15 shows
        /// 7:30–18:15. With no such items, it shows exactly the work time.
        /// </summary>
        private void SetVisibleTime()
        {
            if (_currentItems == null)
                return;

            var resourceIDs = CurrentResources().Select(p => p.UniqueID).ToList();
            var items = _currentItems.Where(p => p.AllDay == false && resourceIDs.Contains(p.ResourceID)).ToList();

            if (items.Any())
            {
                var firstItem = items.OrderBy(p => p.StartDate).First();
                var lastItem = items.OrderBy(p => p.EndDate).Last();

                var currentStart = Scheduler.DayView.WorkTime.Start;
                var currentEnd = Scheduler.DayView.WorkTime.End;

                if (firstItem.StartDate.TimeOfDay < currentStart)
                    currentStart = firstItem.StartDate.TimeOfDay;

                if (lastItem.EndDate.TimeOfDay > currentEnd)
                    currentEnd = lastItem.EndDate.TimeOfDay;

                Scheduler.DayView.VisibleTime = new TimeOfDayInterval(currentStart, currentEnd);
            }
            else
            {
                Scheduler.DayView.VisibleTime = Scheduler.DayView.WorkTime;
            }
        }

        /// <summary>
        /// Builds the "More..." menu from the functions enum and adds copy and edit submenus with
        /// one entry per template day. The template days are 1 to 7 January 2000, and each is
        /// labelled with its weekday name.
        /// </summary>
        private void btnFunctions_Click(object sender, EventArgs e)
        {
            var menu = WelraRix.Base.Extensions.EnumEx.Menu<ContentResource_FunctionsMenu>(new EventHandler(Functions_MenuClick));

            #region Popup menu

            MenuItem copyMenu = new MenuItem("Copy Template day");
            menu.MenuItems.Add(copyMenu);

            MenuItem editMenu = new MenuItem("Edit template day");
            menu.MenuItems.Add(editMenu);

            for (int day = 1; day <= 7; day++)
            {
                var dt = new System.DateTime(2000, 1, day);

                MenuItem copyDayItem = new MenuItem(dt.ToString("dddd"), new System.EventHandler(mnuCopyTemplateDay_Click));
                copyDayItem.Tag = day;
                copyMenu.MenuItems.Add(copyDayItem);

                MenuItem editDayItem = new MenuItem(dt.ToString("dddd"), new System.EventHandler(mnuEditTemplateDay_Click));
                editDayItem.Tag = day;
                editMenu.MenuItems.Add(editDayItem);
            }

            // Tag 8 is outside the template days and stands for "Specified date", which asks the
            // user for a source date.
            var copyDate = new MenuItem("Specified date", new EventHandler(mnuCopyTemplateDay_Click));
            copyDate.Tag = 8;

            copyMenu.MenuItems.Add(copyDate);
            #endregion

            menu.Show(btnFunctions, new System.Drawing.Point(0, btnFunctions.Height));
        }

        /// <summary>
        /// Copies the notes of a template day, or of a date the user types in, into the date shown.
        /// For example, Tag 3 copies 3 January 2000. A date that cannot be parsed, or a cancel,
        /// stops before anything is copied.
        /// </summary>
        private void mnuCopyTemplateDay_Click(object sender, EventArgs e)
        {
            int day = (int)((MenuItem)sender).Tag;
            var fromDate = new System.DateTime(2000, 1, day);

            if (day == 8)
            {
                string originalDate = System.DateTime.Now.ToString("d MMM yyyy");

                var dateInput = WelraRix.Components.GUI.InputBox.Show("Enter date to copy from", "Copy from date", originalDate, null);

                if (!dateInput.OK)
                {
                    return;
                }

                if (DateTime.TryParse(dateInput.Text, out fromDate))
                {
                    if (MessageBox.Show("Copy from " + fromDate.ToString("d MMM yyyy"), "Source date", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Could not interpret date");
                    return;
                }
            }

            _controller.CopySchedulerNotes(fromDate, dateEx.DateStart);
            RefreshData();
        }

        /// <summary>
        /// Switches the date editor to the template day so its notes can be edited like any other
        /// day.
        /// </summary>
        private void mnuEditTemplateDay_Click(object sender, EventArgs e)
        {
            int day = (int)((MenuItem)sender).Tag;
            var dt = new System.DateTime(2000, 1, day);

            dateEx.EditValue = dt;
        }

        /// <summary>
        /// Only Delete_notes is acted on; other entries of the functions menu do nothing here.
        /// </summary>
        private void Functions_MenuClick(object sender, EventArgs e)
        {
            MenuItem item = (MenuItem)sender;


            if ((ContentResource_FunctionsMenu)item.Tag == ContentResource_FunctionsMenu.Delete_notes)
            {
                DeleteNotes();
                RefreshData();
            }
        }

        /// <summary>
        /// Deletes timed notes on the shown resources for the current date, after listing them for
        /// confirmation. A blank filter matches all. A leading "*" matches text anywhere, so
        /// "*lunch" matches "Staff lunch". Otherwise the note must start with the filter, so
        /// "lunch" matches "Lunch break". Matching ignores case.
        /// </summary>
        private void DeleteNotes()
        {
            var result = WelraRix.Components.GUI.InputBox.Show("Enter filter to select notes, leave blank for all notes.", "Delete filter");


            if (!result.OK)
            {
                return;
            }

            var notes = _controller.GetSchedulerNotes(dateEx.DateTime);

            var resourceIDs = CurrentResources().Select(p => p.UniqueID).ToList();
            var items = notes.Where(p => p.AllDay == false).ToList();
            items = items.Where(p => resourceIDs.Contains(p.ResourceID)).ToList();

            if (result.Text.HasValue())
            {
                if (result.Text.StartsWith("*"))
                {
                    string searchText = result.Text.ToLower().Substring(1);
                    items = items.Where(p => p.Note.ToLower().Contains(searchText)).ToList();
                }
                else
                {
                    string searchText = result.Text.ToLower();
                    items = items.Where(p => p.Note.ToLower().StartsWith(searchText)).ToList();
                }
            }

            if (items.Count > 0)
            {
                if (MessageBox.Show("Delete the following notes: \r\n\r\n" + items.Select(p => p.Note).ToList().JoinAsLinesNoBlanks(), "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _controller.DeleteNotes(items);
                }
            }
            else
            {
                MessageBox.Show("No notes to delete");
            }
        }

        #endregion

        /// <summary>
        /// Keeps the date editor on the scheduler's start date.
        /// </summary>
        private void Scheduler_VisibleIntervalChanged(object sender, EventArgs e)
        {
            dateEx.EditValue = Scheduler.Start.Date;
        }

        /// <summary>
        /// Stops the timer that raised the event, so it fires only once.
        /// </summary>
        private void checkEventInitTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            var timer = (sender as System.Timers.Timer);
            timer.Stop();
        }

        /// <summary>
        /// Paints over the status line strip of each day column with the first colour scheme's cell
        /// border colour, so the strip matches the grid lines.
        /// </summary>
        private void Scheduler_Paint(object sender, PaintEventArgs e)
        {
            var drawingArea = new SolidBrush(Scheduler.ResourceColorSchemas[0].CellBorder);

            // Repaint the status line area of each day column
            if (Scheduler.ActiveViewType == SchedulerViewType.Day)
            {
                for (int i = 0; i < ((DevExpress.XtraScheduler.Drawing.DayViewInfo)Scheduler.ActiveView.ViewInfo).Columns.Count; i++)
                {
                    e.Graphics.FillRectangle(drawingArea, ((DevExpress.XtraScheduler.Drawing.DayViewColumn)((DevExpress.XtraScheduler.Drawing.DayViewInfo)Scheduler.ActiveView.ViewInfo).Columns[i]).StatusLineBounds);
                }
            }
        }

        /// <summary>
        /// Besides storing the flag, the setter turns the functions button and all scheduler
        /// create, edit, drag, resize, delete and form permissions on or off together. When
        /// editable, creation and editing use Custom and the rest use NonRecurring.
        /// </summary>
        internal override Boolean ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                base.ReadOnly = value;

                btnFunctions.Enabled = !ReadOnly;

                Scheduler.OptionsCustomization.AllowAppointmentCreate = (ReadOnly ? DevExpress.XtraScheduler.UsedAppointmentType.None : DevExpress.XtraScheduler.UsedAppointmentType.Custom);
                Scheduler.OptionsCustomization.AllowAppointmentDelete = (ReadOnly ? DevExpress.XtraScheduler.UsedAppointmentType.None : DevExpress.XtraScheduler.UsedAppointmentType.NonRecurring);
                Scheduler.OptionsCustomization.AllowAppointmentDrag = (ReadOnly ? DevExpress.XtraScheduler.UsedAppointmentType.None : DevExpress.XtraScheduler.UsedAppointmentType.NonRecurring);
                Scheduler.OptionsCustomization.AllowAppointmentDragBetweenResources = (ReadOnly ? DevExpress.XtraScheduler.UsedAppointmentType.None : DevExpress.XtraScheduler.UsedAppointmentType.NonRecurring);
                Scheduler.OptionsCustomization.AllowAppointmentEdit = (ReadOnly ? DevExpress.XtraScheduler.UsedAppointmentType.None : DevExpress.XtraScheduler.UsedAppointmentType.Custom);
                Scheduler.OptionsCustomization.AllowAppointmentResize = (ReadOnly ? DevExpress.XtraScheduler.UsedAppointmentType.None : DevExpress.XtraScheduler.UsedAppointmentType.NonRecurring);
                Scheduler.OptionsCustomization.AllowDisplayAppointmentForm = (ReadOnly ? DevExpress.XtraScheduler.AllowDisplayAppointmentForm.Never : DevExpress.XtraScheduler.AllowDisplayAppointmentForm.Auto);
            }
        }

        /// <summary>
        /// Redraws the scheduler on every selection change.
        /// </summary>
        private void Scheduler_SelectionChanged(object sender, EventArgs e)
        {
            var item = Scheduler.SelectedAppointments.FirstOrDefault()?.GetSourceObject(schedulerStorage);
            var booking = GetBooking(item);
            var note = GetSchedulerNote(item);

            if (booking != null)
            {
                var bookingItinerary = booking.Fk_Itinerary;
                var currentItinerary = _currentItineraryID;
            }

            Scheduler.Refresh();
        }

        #region TimeRuleerTimeChange

        /// <summary>
        /// Handler for various UI buttons that allow the time ruler interval to be changed.
        /// </summary>
        private void btnInterval_Click(object sender, EventArgs e)
        {
            // The "30 mins" button maps to IntervalDefault; the others map to their own named
            // interval.
            if (sender == btnInterval10)
            {
                RulerInterval = TimeRulerInterval.TenMins;
            }
            else if (sender == btnInterval15)
            {
                RulerInterval = TimeRulerInterval.FifteenMins;
            }
            else if (sender == btnInterval30)
            {
                RulerInterval = TimeRulerInterval.IntervalDefault;
            }
            else if (sender == btnInterval60)
            {
                RulerInterval = TimeRulerInterval.SixtyMins;
            }

            SetTimeRulerInterval(RulerInterval);
        }

        /// <summary>
        /// Stores the interval, checks the matching button and sets the time scale. The buttons
        /// share GroupIndex 1, so checking one unchecks the others. Any interval other than ten,
        /// fifteen or sixty checks the 30-minute button.
        /// </summary>
        public void SetTimeRulerInterval(TimeRulerInterval interval)
        {
            RulerInterval = interval;

            // Set the appropriate check button visibility state
            switch (interval)
            {
                case TimeRulerInterval.TenMins:
                    btnInterval10.Checked = true;
                    break;
                case TimeRulerInterval.FifteenMins:
                    btnInterval15.Checked = true;
                    break;
                case TimeRulerInterval.SixtyMins:
                    btnInterval60.Checked = true;
                    break;
                default:
                    btnInterval30.Checked = true;
                    break;
            }

            // Set the time scale
            Scheduler.DayView.TimeScale = new TimeSpan(0, (int)RulerInterval, 0);
        }
        #endregion

        /// <summary>
        /// Opens the customer form and tells it to start a new customer, passing 0.
        /// </summary>
        private void btnNewCustomer_Click(object sender, EventArgs e)
        {
            var parentForm = (FormEx)FindForm();

            App.Forms.MdiParent.ShowForm("ibistour.customertour_tour", true, false);
            App.Forms.MdiParent.Execute(parentForm, "ibistour.customertour_tour", "New Customer", 0);
        }

        /// <summary>
        /// Only the name is kept. PopupMenu_NewReservation shows it in its prompt and clears it
        /// once answered.
        /// </summary>
        public void SetWorkingCustomer(string gkCustomerCode, int customerID, string customerName)
        {
            _workingCustomer = customerName;
        }
    }

}
