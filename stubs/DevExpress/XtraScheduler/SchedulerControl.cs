// Stand-in for DevExpress.XtraScheduler (not served here): SchedulerControl as a painted day view of time
// slots by resource, drawing the appointments of its storage; selection, hit test, context menu,
// drag to move, drag of the bottom edge to resize, and the customising events the screens handle.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Services;
using DevExpress.XtraScheduler.Services.Implementation;

namespace DevExpress.XtraScheduler
{
    public class SchedulerControl : Control, ISupportInitialize, ISchedulerStorageBase
    {
        private const int HeaderHeight = 24;
        internal const int RulerWidth = 56;
        private SchedulerDataStorage _storage;
        private DateTime _start = DateTime.Today;
        private int _updateCount;
        private TimeInterval _selectedInterval;
        private SchedulerResource _selectedResource = SchedulerResource.Empty;
        private readonly ServiceContainer _services = new ServiceContainer();
        private enum DragMode { None, Select, Move, Resize }
        private DragMode _drag;
        private Point _dragFrom;
        private AppointmentViewInfo _dragInfo;
        private TimeCell _dragCell;
        private TimeCell _dragTarget;
        private bool _dragStarted;
        private DayViewInfo _dragLayout;

        public SchedulerControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            Views = new SchedulerViewRepository(this);
            Painter = new DayViewPainter(this);
            _selectedInterval = new TimeInterval(_start.Date.AddHours(9), TimeSpan.FromMinutes(30));
            _services.AddService(typeof(ITimeRulerFormatStringService), new TimeRulerFormatStringService());
            LookAndFeel = new UserLookAndFeel(this);
            ScrollBar.Dock = DockStyle.Right;
            ScrollBar.Visible = false;
            ScrollBar.ValueChanged += (s, e) =>
            {
                if (!SyncingScroll)
                {
                    var scale = DayView.TimeScale.Ticks > 0 ? DayView.TimeScale : TimeSpan.FromMinutes(30);
                    DayView.TopRowTime = DayView.ShownTime.Start + TimeSpan.FromTicks(scale.Ticks * ScrollBar.Value);
                }
            };
            Controls.Add(ScrollBar);
        }

        internal readonly VScrollBar ScrollBar = new VScrollBar();
        internal bool SyncingScroll;

        internal DayViewPainter Painter { get; }

        public SchedulerViewRepository Views { get; }
        public DayView DayView { get { return Views.DayView; } }
        public WeekView WeekView { get { return Views.WeekView; } }
        public WorkWeekView WorkWeekView { get { return Views.WorkWeekView; } }
        public FullWeekView FullWeekView { get { return Views.FullWeekView; } }
        public MonthView MonthView { get { return Views.MonthView; } }
        public TimelineView TimelineView { get { return Views.TimelineView; } }
        public GanttView GanttView { get { return Views.GanttView; } }
        public AgendaView AgendaView { get { return Views.AgendaView; } }
        /// <summary>
        /// ActiveView is always the day view, and ActiveViewType is fixed at Day with no setter in
        /// this stub. DevExpress lets ActiveViewType switch the displayed view. The other views
        /// here only hold settings.
        /// </summary>
        public SchedulerViewBase ActiveView { get { return Views.DayView; } }
        public SchedulerViewType ActiveViewType { get { return SchedulerViewType.Day; } }

        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public SchedulerOptionsBehavior OptionsBehavior { get; } = new SchedulerOptionsBehavior();
        public SchedulerColorSchemaCollection ResourceColorSchemas { get; } = new SchedulerColorSchemaCollection();
        public DateNavigationBar DateNavigationBar { get; } = new DateNavigationBar();
        public ResourceNavigator ResourceNavigator { get; } = new ResourceNavigator();
        public WorkDaysCollection WorkDays { get; } = new WorkDaysCollection();
        public UserLookAndFeel LookAndFeel { get; }
        public SchedulerGroupType GroupType { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public ToolTipController ToolTipController { get; set; }

        public AppointmentBaseCollection SelectedAppointments { get; } = new AppointmentBaseCollection();
        public TimeInterval SelectedInterval { get { return _selectedInterval; } }
        public SchedulerResource SelectedResource { get { return _selectedResource; } }

        public DateTime Start
        {
            get { return _start; }
            set
            {
                var day = value.Date;
                if (day == _start)
                {
                    return;
                }
                _start = day;
                _selectedInterval = new TimeInterval(day + _selectedInterval.Start.TimeOfDay, _selectedInterval.Duration);
                SelectedAppointments.Clear();
                VisibleIntervalMoved();
            }
        }

        internal void VisibleIntervalMoved()
        {
            Invalidate();
            VisibleIntervalChanged?.Invoke(this, EventArgs.Empty);
        }

        public SchedulerDataStorage DataStorage
        {
            get { return _storage; }
            set
            {
                if (_storage != null)
                {
                    _storage.DataChanged -= Storage_DataChanged;
                }
                _storage = value;
                if (_storage != null)
                {
                    _storage.DataChanged += Storage_DataChanged;
                }
                Invalidate();
            }
        }

        public event AppointmentViewInfoCustomizingEventHandler AppointmentViewInfoCustomizing;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomDrawObjectEventHandler CustomDrawAppointmentBackground;
        public event CustomDrawObjectEventHandler CustomDrawTimeCell;
        public event CustomDrawObjectEventHandler CustomDrawResourceHeader;
        public event EventHandler VisibleIntervalChanged;
        public event EventHandler SelectionChanged;
        public event AppointmentDragEventHandler AppointmentDrop;
        public event AppointmentResizeEventHandler AppointmentResized;
        public event AppointmentFlyoutShowingEventHandler AppointmentFlyoutShowing;
        public event AppointmentDisplayTextEventHandler InitAppointmentDisplayText;
        public event AppointmentImagesEventHandler InitAppointmentImages;
        public event AppointmentOperationEventHandler AllowInplaceEditor;
        public event AppointmentFormEventHandler EditAppointmentFormShowing;

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>
        /// In this stub the counter only decides when EndUpdate repaints. Changes made between
        /// BeginUpdate and EndUpdate still invalidate at once, whereas DevExpress holds back visual
        /// updates until the last EndUpdate.
        /// </summary>
        public void BeginUpdate() { _updateCount++; }

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
            {
                Invalidate();
            }
        }

        public void RefreshData()
        {
            if (_storage != null)
            {
                _storage.Resources.Reload();
                _storage.Appointments.Reload();
            }
            Invalidate();
        }

        public void AddService(Type serviceType, object service) { _services.AddService(serviceType, service); Invalidate(); }
        public void RemoveService(Type serviceType) { _services.RemoveService(serviceType); }
        public new object GetService(Type serviceType) { return _services.GetService(serviceType) ?? base.GetService(serviceType); }

        /// <summary>
        /// This stub only raises EditAppointmentFormShowing and never opens a form of its own,
        /// whereas DevExpress shows its appointment edit form unless a handler sets Handled. The
        /// double-click and Open menu paths end here too.
        /// </summary>
        public void ShowEditAppointmentForm(Appointment apt) { RaiseEditForm(apt, CommandSourceType.Unknown); }

        public void ShowPrintOptionsForm()
        {
            using (var form = new DevExpress.XtraScheduler.Forms.PageSetupForm(this))
            {
                form.ShowDialog(FindForm());
            }
        }

        internal void SetSelection(TimeInterval interval, SchedulerResource resource)
        {
            _selectedInterval = interval;
            _selectedResource = resource ?? SchedulerResource.Empty;
            Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void SelectAppointment(Appointment apt, bool raiseSelectionChanged = true)
        {
            SelectedAppointments.Clear();
            if (apt != null)
            {
                SelectedAppointments.Add(apt);
                _selectedInterval = new TimeInterval(apt.Start, apt.End);
                if (_storage != null)
                {
                    _selectedResource = _storage.Resources.GetResourceById(apt.ResourceId);
                }
            }
            Invalidate();
            if (raiseSelectionChanged)
                SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal List<SchedulerResource> VisibleResources()
        {
            var list = _storage == null ? new List<SchedulerResource>() : _storage.Resources.Items.ToList();
            // Only the first ResourcesPerPage resources are shown and no resource navigator is
            // drawn, so the rest cannot be reached in this stub; DevExpress pages through them
            // with its resource navigator. With no resources, the empty resource gives one column
            // and no resource headers.
            if (DayView.ResourcesPerPage > 0 && list.Count > DayView.ResourcesPerPage)
            {
                list = list.Take(DayView.ResourcesPerPage).ToList();
            }
            if (list.Count == 0)
            {
                list.Add(SchedulerResource.Empty);
            }
            return list;
        }

        internal IEnumerable<Appointment> Appointments()
        {
            return _storage == null ? Enumerable.Empty<Appointment>() : _storage.Appointments.Items;
        }

        internal string TimeFormat(TimeRuler ruler, bool hourStart)
        {
            var service = GetService(typeof(ITimeRulerFormatStringService)) as ITimeRulerFormatStringService ?? new TimeRulerFormatStringService();
            return hourStart || ruler.ShowMinutes ? service.GetHourFormat(ruler) : service.GetMinutesOnlyFormat(ruler);
        }

        internal AppointmentViewInfo CustomizeAppointment(AppointmentViewInfo info)
        {
            var apt = info.Appointment;
            // Colours come from the day view appearance or fixed defaults, and Status keeps the
            // default set by AppointmentViewInfo unless a handler changes it. DevExpress instead
            // colours each appointment by its own label and status.
            info.StatusDisplayType = DayView.AppointmentDisplayOptions.StatusDisplayType;
            info.Appearance.BackColor = DayView.Appearance.Appointment.Options.UseBackColor ? DayView.Appearance.Appointment.BackColor : Color.FromArgb(198, 222, 250);
            info.Appearance.ForeColor = DayView.Appearance.Appointment.Options.UseForeColor ? DayView.Appearance.Appointment.ForeColor : Color.Black;
            var text = new AppointmentDisplayTextEventArgs(apt, apt.Subject, apt.Description);
            InitAppointmentDisplayText?.Invoke(this, text);
            info.DisplayText = text.Text;
            info.Description = text.Description;
            var images = new AppointmentImagesEventArgs(apt);
            InitAppointmentImages?.Invoke(this, images);
            info.Images.AddRange(images.ImageInfoList.Where(i => i.Image != null).Select(i => i.Image));
            AppointmentViewInfoCustomizing?.Invoke(this, new AppointmentViewInfoCustomizingEventArgs(info));
            return info;
        }

        internal bool RaiseCustomDraw(CustomDrawObjectEventHandler handler, GraphicsCache cache, object info, Rectangle bounds, Action drawDefault)
        {
            if (handler == null)
            {
                return false;
            }
            var e = new CustomDrawObjectEventArgs(cache, info, bounds, drawDefault);
            handler(this, e);
            return e.Handled;
        }

        internal bool DrawTimeCellHandled(GraphicsCache c, TimeCell cell, Action d) { return RaiseCustomDraw(CustomDrawTimeCell, c, cell, cell.Bounds, d); }
        internal bool DrawHeaderHandled(GraphicsCache c, ResourceHeader h, Action d) { return RaiseCustomDraw(CustomDrawResourceHeader, c, h, h.Bounds, d); }
        internal bool DrawAppointmentHandled(GraphicsCache c, AppointmentViewInfo a, Action d) { return RaiseCustomDraw(CustomDrawAppointmentBackground, c, a, a.Bounds, d); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Painter.Paint(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            var step = DayView.TimeScale.Ticks > 0 ? DayView.TimeScale : TimeSpan.FromMinutes(30);
            var shown = DayView.ShownTime;
            var top = Painter.ViewInfo.TopRowTime + (e.Delta > 0 ? -step : step);
            if (top < shown.Start)
            {
                top = shown.Start;
            }
            if (top >= shown.End)
            {
                top = shown.End - step;
            }
            DayView.TopRowTime = top;
            base.OnMouseWheel(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            _dragLayout = Painter.ViewInfo;
            var hit = _dragLayout.CalcHitInfo(e.Location, false);
            _drag = DragMode.None;
            _dragStarted = false;
            if (hit.HitTest == SchedulerHitTest.AppointmentContent)
            {
                var info = (AppointmentViewInfo)hit.ViewInfo;
                if ((ModifierKeys & Keys.Control) != 0 && OptionsCustomization.AllowAppointmentMultiSelect)
                {
                    if (!SelectedAppointments.Remove(info.Appointment))
                    {
                        SelectedAppointments.Add(info.Appointment);
                    }
                    Invalidate();
                    SelectionChanged?.Invoke(this, EventArgs.Empty);
                }
                else if (!SelectedAppointments.Contains(info.Appointment) || SelectedAppointments.Count > 1)
                {
                    SelectAppointment(info.Appointment);
                }
                if (e.Button == MouseButtons.Left)
                {
                    _dragInfo = info;
                    _dragFrom = e.Location;
                    _dragCell = _dragLayout.Cells.FirstOrDefault(c => c.Bounds.Contains(e.Location));
                    // Only the bottom 5 pixels start a resize in this stub, while DevExpress also
                    // resizes from an appointment's top edge. For example, bounds ending at y 200
                    // give a resize for a press at y 195 to 199 and a move above that.
                    _drag = e.Y >= info.Bounds.Bottom - 5 ? DragMode.Resize : DragMode.Move;
                }
            }
            else if (hit.ViewInfo is TimeCell cell)
            {
                var keep = e.Button == MouseButtons.Right && !OptionsBehavior.SelectOnRightClick
                    && SelectedResource == cell.Resource && SelectedInterval.IntersectsWithExcludingBounds(cell.Interval);
                if (!keep)
                {
                    SelectedAppointments.Clear();
                    SetSelection(cell.Interval, cell.Resource);
                }
                if (e.Button == MouseButtons.Left)
                {
                    _drag = DragMode.Select;
                    _dragCell = cell;
                }
            }
            else if (hit.ViewInfo is ResourceHeader header)
            {
                _selectedResource = header.Resource;
            }
            base.OnMouseDown(e);
        }

        private object _hintObject;
        private ToolTipController _ownHints;

        private void UpdateHint(Point location)
        {
            var layout = Painter.LastPainted;
            if (layout == null || OptionsView.ToolTipVisibility == ToolTipVisibility.Never)
            {
                return;
            }
            var controller = ToolTipController ?? (_ownHints ?? (_ownHints = new ToolTipController()));
            var hit = layout.CalcHitInfo(location, false);
            object target = null;
            string text = null;
            if (hit.ViewInfo is AppointmentViewInfo apt)
            {
                target = apt.Appointment;
                text = apt.DisplayText;
            }
            else if (hit.ViewInfo is TimeCell cell && !string.IsNullOrEmpty(cell.ToolTipText))
            {
                target = cell.ToolTipText;
                text = cell.ToolTipText;
            }
            if (Equals(target, _hintObject))
            {
                return;
            }
            _hintObject = target;
            if (target == null)
            {
                controller.HideHint();
                return;
            }
            controller.ShowFor(this, hit.ViewInfo, text, null, null, new Point(location.X + 12, location.Y + 18));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hintObject = null;
            (ToolTipController ?? _ownHints)?.HideHint();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
            {
                UpdateHint(e.Location);
            }
            if (_drag != DragMode.None && e.Button == MouseButtons.Left && _dragLayout != null)
            {
                var target = _dragLayout.Cells.FirstOrDefault(c => c.Bounds.Contains(e.Location) && !c.AllDayArea);
                if (!_dragStarted && (Math.Abs(e.X - _dragFrom.X) > 3 || Math.Abs(e.Y - _dragFrom.Y) > 3))
                {
                    _dragStarted = true;
                }
                if (target != null && _drag == DragMode.Select && _dragCell != null && target.Resource == _dragCell.Resource)
                {
                    var start = target.Interval.Start < _dragCell.Interval.Start ? target.Interval.Start : _dragCell.Interval.Start;
                    var end = target.Interval.End > _dragCell.Interval.End ? target.Interval.End : _dragCell.Interval.End;
                    _selectedInterval = new TimeInterval(start, end);
                    Invalidate();
                }
                else if (target != null && _dragStarted && (_drag == DragMode.Move || _drag == DragMode.Resize))
                {
                    _dragTarget = target;
                    Invalidate();
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_drag == DragMode.Select)
                {
                    SelectionChanged?.Invoke(this, EventArgs.Empty);
                }
                else if (_dragStarted && _dragTarget != null && _dragInfo != null)
                {
                    FinishDrag();
                }
                _drag = DragMode.None;
                _dragTarget = null;
                _dragInfo = null;
            }
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                ShowMenu(e.Location);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            var hit = Painter.ViewInfo.CalcHitInfo(e.Location, false);
            if (e.Button == MouseButtons.Left && OptionsCustomization.AllowDisplayAppointmentForm != AllowDisplayAppointmentForm.Never)
            {
                if (hit.ViewInfo is AppointmentViewInfo info)
                {
                    RaiseEditForm(info.Appointment, CommandSourceType.Mouse);
                }
                else if (hit.ViewInfo is TimeCell && OptionsCustomization.AllowAppointmentCreate != UsedAppointmentType.None)
                {
                    RaiseEditForm(NewAppointmentFromSelection(), CommandSourceType.Mouse);
                }
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            var hit = Painter.ViewInfo.CalcHitInfo(PointToClient(MousePosition), false);
            if (hit.ViewInfo is AppointmentViewInfo info && OptionsView.ToolTipVisibility != ToolTipVisibility.Never)
            {
                // The event is raised, but no flyout is shown and Cancel is never read in this
                // stub. DevExpress shows an appointment flyout unless a handler cancels it.
                AppointmentFlyoutShowing?.Invoke(this, new AppointmentFlyoutShowingEventArgs(info.Appointment));
            }
            base.OnMouseHover(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var apt = SelectedAppointments.FirstOrDefault();
            if (apt != null && !char.IsControl(e.KeyChar) && OptionsCustomization.AllowInplaceEditor != UsedAppointmentType.None)
            {
                // Typing only raises AllowInplaceEditor here: no in-place editor opens and Allow
                // is not read. DevExpress opens its in-place editor when Allow stays true.
                AllowInplaceEditor?.Invoke(this, new AppointmentOperationEventArgs(apt));
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Only None blocks the delete in this stub. Recurring and NonRecurring are not matched
            // against each appointment, and Custom raises no AllowAppointmentDelete event, unlike
            // DevExpress, which uses these modes to decide per appointment.
            if (e.KeyCode == Keys.Delete && OptionsCustomization.AllowAppointmentDelete != UsedAppointmentType.None && _storage != null)
            {
                foreach (var apt in SelectedAppointments.ToList())
                {
                    _storage.Appointments.Remove(apt);
                }
                SelectedAppointments.Clear();
                Invalidate();
            }
            base.OnKeyDown(e);
        }

        private Appointment NewAppointmentFromSelection()
        {
            var apt = _storage != null ? _storage.CreateAppointment(AppointmentType.Normal) : new Appointment();
            apt.Start = SelectedInterval.Start;
            apt.End = SelectedInterval.End;
            apt.ResourceId = SelectedResource.Id;
            return apt;
        }

        private void RaiseEditForm(Appointment apt, CommandSourceType source)
        {
            EditAppointmentFormShowing?.Invoke(this, new AppointmentFormEventArgs(apt, source));
        }

        private void FinishDrag()
        {
            var source = _dragInfo.Appointment;
            var edited = new Appointment(source.Type) { RowHandle = source.RowHandle, Id = source.Id, AllDay = source.AllDay };
            edited.Start = source.Start;
            edited.End = source.End;
            edited.ResourceId = source.ResourceId;
            edited.Subject = source.Subject;
            edited.Description = source.Description;
            if (_drag == DragMode.Move)
            {
                // Only None stops a move here; Recurring, NonRecurring and Custom all let it
                // through. DevExpress checks each appointment's type against these modes and
                // raises its AllowAppointmentDrag event for Custom.
                if (OptionsCustomization.AllowAppointmentDrag == UsedAppointmentType.None)
                {
                    return;
                }
                var offset = _dragCell != null ? _dragTarget.Interval.Start - _dragCell.Interval.Start : _dragTarget.Interval.Start - source.Start;
                edited.Start = source.Start + offset;
                if (!Equals(_dragTarget.Resource.Id, source.ResourceId) && _dragTarget.Resource != SchedulerResource.Empty)
                {
                    if (OptionsCustomization.AllowAppointmentDragBetweenResources == UsedAppointmentType.None)
                    {
                        return;
                    }
                    edited.ResourceId = _dragTarget.Resource.Id;
                }
                // Custom conflict mode acts like Allowed in this stub, while DevExpress raises its
                // AllowAppointmentConflicts event in that mode. Under Forbidden, an overlap means
                // another appointment of the same resource starts before the edited end and ends
                // after the edited start, so one ending exactly where the other begins is no
                // conflict.
                if (OptionsCustomization.AllowAppointmentConflicts == AppointmentConflictsMode.Forbidden && Conflicts(source, edited))
                {
                    return;
                }
                var drop = new AppointmentDragEventArgs(source, edited);
                AppointmentDrop?.Invoke(this, drop);
                if (!drop.Allow)
                {
                    return;
                }
            }
            else
            {
                // As with moves, only None blocks a resize here. DevExpress matches Recurring and
                // NonRecurring against the appointment and raises its AllowAppointmentResize event
                // for Custom.
                if (OptionsCustomization.AllowAppointmentResize == UsedAppointmentType.None || _dragTarget.Interval.End <= source.Start)
                {
                    return;
                }
                edited.End = _dragTarget.Interval.End;
                if (OptionsCustomization.AllowAppointmentConflicts == AppointmentConflictsMode.Forbidden && Conflicts(source, edited))
                {
                    return;
                }
                var resize = new AppointmentResizeEventArgs(source, edited);
                AppointmentResized?.Invoke(this, resize);
                if (!resize.Allow)
                {
                    return;
                }
            }
            if (_storage != null && !_storage.OnChanging(edited))
            {
                Invalidate();
                return;
            }
            source.Start = edited.Start;
            source.End = edited.End;
            source.ResourceId = edited.ResourceId;
            _selectedInterval = new TimeInterval(source.Start, source.End);
            _storage?.OnChanged(source);
            Invalidate();
        }

        private bool Conflicts(Appointment source, Appointment edited)
        {
            return Appointments().Any(a => a != source && Equals(a.ResourceId, edited.ResourceId) && a.Start < edited.End && edited.Start < a.End);
        }

        private void ShowMenu(Point location)
        {
            var hit = Painter.ViewInfo.CalcHitInfo(location, false);
            SchedulerPopupMenu menu;
            if (hit.HitTest == SchedulerHitTest.AppointmentContent)
            {
                menu = new SchedulerPopupMenu(SchedulerMenuItemId.AppointmentMenu);
                menu.Items.Add(new SchedulerMenuItem("Open", (s, a) => RaiseEditForm(SelectedAppointments.FirstOrDefault(), CommandSourceType.Menu), SchedulerMenuItemId.OpenAppointment));
                menu.Items.Add(new SchedulerMenuItem("Print", (s, a) => ShowPrintOptionsForm(), SchedulerMenuItemId.PrintAppointment));
                // These sub-menu items get no child items and no click action in this stub,
                // whereas DevExpress fills them with the statuses and labels to choose from.
                menu.Items.Add(new SchedulerMenuItem("Show Time As", null, SchedulerMenuItemId.StatusSubMenu));
                menu.Items.Add(new SchedulerMenuItem("Label As", null, SchedulerMenuItemId.LabelSubMenu));
                if (OptionsCustomization.AllowAppointmentDelete != UsedAppointmentType.None)
                {
                    menu.Items.Add(new SchedulerMenuItem("Delete", (s, a) => OnKeyDown(new KeyEventArgs(Keys.Delete)), SchedulerMenuItemId.DeleteAppointment));
                }
            }
            else if (hit.HitTest == SchedulerHitTest.TimeRuler)
            {
                // The ruler menu stays empty here, while DevExpress lists the time scales to pick
                // from in it.
                menu = new SchedulerPopupMenu(SchedulerMenuItemId.RulerMenu);
            }
            else
            {
                menu = new SchedulerPopupMenu(SchedulerMenuItemId.DefaultMenu);
                if (OptionsCustomization.AllowAppointmentCreate != UsedAppointmentType.None)
                {
                    menu.Items.Add(new SchedulerMenuItem("New Appointment", (s, a) => RaiseEditForm(NewAppointmentFromSelection(), CommandSourceType.Menu), SchedulerMenuItemId.NewAppointment));
                    menu.Items.Add(new SchedulerMenuItem("New All Day Event", (s, a) =>
                    {
                        var apt = NewAppointmentFromSelection();
                        apt.AllDay = true;
                        RaiseEditForm(apt, CommandSourceType.Menu);
                    }, SchedulerMenuItemId.NewAllDayEvent));
                }
                menu.Items.Add(new SchedulerMenuItem("Go to Today", (s, a) => Start = DateTime.Today, SchedulerMenuItemId.GotoToday));
                // This item has no sub-items and does nothing when clicked, since this stub always
                // shows the day view, whereas DevExpress lists the views to switch to.
                menu.Items.Add(new SchedulerMenuItem("Change View To", null, SchedulerMenuItemId.SwitchViewMenu));
            }
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(menu));
            menu.ShowPopup(this, location);
        }

        private void Storage_DataChanged(object sender, EventArgs e)
        {
            var current = Appointments().ToList();
            var kept = SelectedAppointments.Select(a => current.Contains(a) ? a : current.FirstOrDefault(c => c.RowHandle != null && c.RowHandle == a.RowHandle || c.Id != null && Equals(c.Id, a.Id)))
                .Where(a => a != null).Distinct().ToList();
            SelectedAppointments.Clear();
            kept.ForEach(SelectedAppointments.Add);
            if (_storage != null && _selectedResource != SchedulerResource.Empty && !_storage.Resources.Items.Contains(_selectedResource))
            {
                _selectedResource = _storage.Resources.GetResourceById(_selectedResource.Id);
            }
            Invalidate();
        }

        internal TimeCell DragTarget { get { return _dragStarted && (_drag == DragMode.Move || _drag == DragMode.Resize) ? _dragTarget : null; } }
    }

    internal class DayViewPainter
    {
        private readonly SchedulerControl _owner;

        private string _rulerLabelsKey;
        private int _rulerLabelWidth;

        public DayViewPainter(SchedulerControl owner) { _owner = owner; }

        public DayViewInfo LastPainted { get; private set; }

        public DayViewInfo ViewInfo
        {
            get { return Calculate(_owner.ClientRectangle); }
        }

        private DayViewInfo Calculate(Rectangle bounds)
        {
            var view = _owner.DayView;
            var info = new DayViewInfo();
            if (_owner.ScrollBar.Visible)
            {
                bounds.Width -= _owner.ScrollBar.Width;
            }
            var resources = _owner.VisibleResources();
            var days = Math.Max(1, view.DayCount);
            var scale = view.TimeScale.Ticks > 0 ? view.TimeScale : TimeSpan.FromMinutes(30);
            var shown = view.ShownTime;
            var rulers = Math.Max(1, view.TimeRulers.Count(r => r.Visible));
            var rulerWidth = RulerWidthFor(rulers);
            var rowHeight = view.RowHeight > 0 ? view.RowHeight : Math.Max(18, _owner.Font.Height + 6);
            var top = bounds.Top;
            var showHeaders = resources.Count > 1 || resources[0] != SchedulerResource.Empty;
            var headerTop = top;
            if (showHeaders)
            {
                top += 24;
            }
            var dayHeaderTop = top;
            if (view.ShowDayHeaders)
            {
                top += 20;
            }
            var allDayTop = top;
            if (view.ShowAllDayArea)
            {
                top += 24;
            }
            info.RulerBounds = new Rectangle(bounds.Left, top, rulerWidth, bounds.Bottom - top);

            var rowStart = view.TopRowTime < shown.Start ? shown.Start : view.TopRowTime;
            var firstRow = (int)((rowStart - shown.Start).Ticks / scale.Ticks);
            // A top row past the last page (the scheduler scrolls to an hour ago, late in the day)
            // shows the last page.
            firstRow = Math.Max(0, Math.Min(firstRow, (int)Math.Ceiling((double)shown.Duration.Ticks / scale.Ticks) - (bounds.Bottom - top) / rowHeight));
            rowStart = shown.Start + TimeSpan.FromTicks(scale.Ticks * firstRow);
            info.TopRowTime = rowStart;
            for (var t = rowStart; t < shown.End && top + (info.VisibleRows.Count + 1) * rowHeight <= bounds.Bottom + rowHeight - 1; t += scale)
            {
                info.VisibleRows.Add(new DayViewRow { Time = t, Bounds = new Rectangle(bounds.Left, top + info.VisibleRows.Count * rowHeight, rulerWidth, rowHeight) });
            }

            var columnCount = resources.Count * days;
            var width = Math.Max(1, (bounds.Width - rulerWidth) / Math.Max(1, columnCount));
            var x = bounds.Left + rulerWidth;
            var groupByDate = _owner.GroupType == SchedulerGroupType.Date;
            for (int outer = 0; outer < (groupByDate ? days : resources.Count); outer++)
            {
                for (int inner = 0; inner < (groupByDate ? resources.Count : days); inner++)
                {
                    var resource = resources[groupByDate ? inner : outer];
                    var day = _owner.Start.Date.AddDays(groupByDate ? outer : inner);
                    var colBounds = new Rectangle(x, top, width, bounds.Bottom - top);
                    info.Columns.Add(new DayViewColumn
                    {
                        Resource = resource,
                        Interval = new TimeInterval(day, day.AddDays(1)),
                        Bounds = colBounds,
                        StatusLineBounds = new Rectangle(x, top, Math.Max(1, view.StatusLineWidth), bounds.Bottom - top)
                    });
                    if (showHeaders)
                    {
                        info.ResourceHeaders.Add(new ResourceHeader
                        {
                            Resource = resource,
                            Caption = resource.Caption,
                            Interval = new TimeInterval(day, day.AddDays(1)),
                            Bounds = new Rectangle(x, headerTop, width, 24)
                        });
                    }
                    if (view.ShowAllDayArea)
                    {
                        info.Cells.Add(new TimeCell { AllDayArea = true, Resource = resource, Interval = new TimeInterval(day, day.AddDays(1)), Bounds = new Rectangle(x, allDayTop, width, 24) });
                    }
                    foreach (var row in info.VisibleRows)
                    {
                        info.Cells.Add(new TimeCell
                        {
                            Resource = resource,
                            Interval = new TimeInterval(day + row.Time, scale),
                            Bounds = new Rectangle(x, row.Bounds.Top, width, rowHeight)
                        });
                    }
                    x += width;
                }
            }

            foreach (var column in info.Columns)
            {
                LayoutAppointments(info, column, rowStart, scale, rowHeight, top, view.ShowAllDayArea ? allDayTop : -1);
            }
            return info;
        }

        // Each ruler's column is as wide as its widest hour label (e.g. "10:00 p.m."), never under RulerWidth.
        // The view info is worked out on every paint and mouse move, so the labels are measured again
        // only when the font, the rulers' formats or the culture change.
        private int RulerWidthFor(int rulers)
        {
            var view = _owner.DayView;
            var font = view.Appearance.TimeRuler.Options.UseFont ? view.Appearance.TimeRuler.Font : _owner.Font;
            var formats = view.TimeRulers.Where(r => r.Visible).DefaultIfEmpty(new TimeRuler()).Select(r => _owner.TimeFormat(r, true)).Distinct().ToList();
            var key = $"{font}|{System.Globalization.CultureInfo.CurrentCulture.Name}|{string.Join("|", formats)}";
            if (key != _rulerLabelsKey)
            {
                _rulerLabelsKey = key;
                _rulerLabelWidth = formats.SelectMany(f => Enumerable.Range(0, 24).Select(h => DateTime.Today.AddHours(h).ToString(f)))
                    .Select(t => TextRenderer.MeasureText(t, font).Width + 4).Concat(new[] { SchedulerControl.RulerWidth }).Max();
            }
            return rulers * _rulerLabelWidth;
        }

        private void LayoutAppointments(DayViewInfo info, DayViewColumn column, TimeSpan rowStart, TimeSpan scale, int rowHeight, int top, int allDayTop)
        {
            var rowsEnd = rowStart + TimeSpan.FromTicks(scale.Ticks * info.VisibleRows.Count);
            var dayStart = column.Interval.Start;
            var items = _owner.Appointments()
                .Where(a => column.Resource == SchedulerResource.Empty || Equals(a.ResourceId, column.Resource.Id) || Convert.ToString(a.ResourceId) == Convert.ToString(column.Resource.Id))
                .Where(a => a.Start < column.Interval.End && a.End > column.Interval.Start || a.Start == a.End && column.Interval.Contains(a.Start))
                .OrderBy(a => a.Start).ThenByDescending(a => a.End).ToList();
            var lanes = new List<DateTime>();
            var placed = new List<Tuple<Appointment, int>>();
            foreach (var apt in items)
            {
                if (apt.AllDay || apt.Duration >= TimeSpan.FromDays(1))
                {
                    if (allDayTop >= 0)
                    {
                        var b = new Rectangle(column.Bounds.Left + 2, allDayTop + 2, column.Bounds.Width - 4, 20);
                        info.AppointmentViewInfos.Add(_owner.CustomizeAppointment(new AppointmentViewInfo(apt) { Bounds = b, Resource = column.Resource, Interval = new TimeInterval(apt.Start, apt.End) }));
                    }
                    continue;
                }
                var lane = lanes.FindIndex(end => end <= apt.Start);
                if (lane < 0)
                {
                    lanes.Add(apt.End);
                    lane = lanes.Count - 1;
                }
                else
                {
                    lanes[lane] = apt.End;
                }
                placed.Add(Tuple.Create(apt, lane));
            }
            var laneCount = Math.Max(1, lanes.Count);
            var laneWidth = Math.Max(8, (column.Bounds.Width - 8) / laneCount);
            foreach (var p in placed)
            {
                var apt = p.Item1;
                var from = apt.Start < dayStart + rowStart ? rowStart : apt.Start - dayStart;
                var to = apt.End > dayStart + rowsEnd ? rowsEnd : apt.End - dayStart;
                if (to <= rowStart || from >= rowsEnd)
                {
                    continue;
                }
                var y1 = top + (int)((from - rowStart).Ticks * rowHeight / scale.Ticks);
                var y2 = top + (int)((to - rowStart).Ticks * rowHeight / scale.Ticks);
                var b = new Rectangle(column.Bounds.Left + 6 + p.Item2 * laneWidth, y1 + 1, laneWidth - 2, Math.Max(8, y2 - y1 - 2));
                info.AppointmentViewInfos.Add(_owner.CustomizeAppointment(new AppointmentViewInfo(apt) { Bounds = b, Resource = column.Resource, Interval = new TimeInterval(apt.Start, apt.End) }));
            }
        }

        public void Paint(Graphics g, Rectangle bounds)
        {
            var info = Calculate(bounds);
            LastPainted = info;
            var view = _owner.DayView;
            SyncScrollBar(info, view);
            var font = _owner.Font;
            using (var cache = new GraphicsCache(g))
            {
                g.Clear(_owner.BackColor);
                // Every resource is painted with the first colour schema in this stub, whereas
                // DevExpress gives each resource the schema at its position in the collection,
                // wrapping round when there are more resources than schemas.
                var schema = _owner.ResourceColorSchemas.Count > 0 ? _owner.ResourceColorSchemas[0] : new SchedulerColorSchema();
                var work = view.WorkTime;
                foreach (var cell in info.Cells)
                {
                    var inWork = cell.AllDayArea || cell.Interval.Start.TimeOfDay >= work.Start && cell.Interval.End.TimeOfDay <= work.End || cell.Interval.End.TimeOfDay == TimeSpan.Zero && work.End >= TimeSpan.FromDays(1);
                    cell.Appearance.BackColor = cell.AllDayArea ? Color.FromArgb(235, 235, 235) : inWork ? schema.CellLight : Color.FromArgb(245, 240, 220);
                    cell.Selected = !cell.AllDayArea && _owner.SelectedAppointments.Count == 0 && _owner.SelectedResource == cell.Resource
                        && _owner.SelectedInterval.Start <= cell.Interval.Start && cell.Interval.End <= _owner.SelectedInterval.End;
                    var c = cell;
                    Action draw = () => DrawCell(cache, c, schema);
                    if (!_owner.DrawTimeCellHandled(cache, cell, draw))
                    {
                        draw();
                    }
                }
                foreach (var header in info.ResourceHeaders)
                {
                    var h = header;
                    Action draw = () => DrawHeader(cache, h, font);
                    if (!_owner.DrawHeaderHandled(cache, header, draw))
                    {
                        draw();
                    }
                }
                if (view.ShowDayHeaders)
                {
                    var y = info.ResourceHeaders.Count > 0 ? bounds.Top + 24 : bounds.Top;
                    foreach (var column in info.Columns)
                    {
                        var r = new Rectangle(column.Bounds.Left, y, column.Bounds.Width, 20);
                        g.FillRectangle(Brushes.WhiteSmoke, r);
                        g.DrawRectangle(Pens.Silver, r);
                        TextRenderer.DrawText(g, column.Interval.Start.ToString("dddd d MMMM"), font, r, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                }
                DrawRuler(g, info, view, font);
                foreach (var apt in info.AppointmentViewInfos)
                {
                    var a = apt;
                    Action draw = () => DrawAppointmentBackground(cache, a);
                    if (!_owner.DrawAppointmentHandled(cache, apt, draw))
                    {
                        draw();
                    }
                    DrawAppointmentContent(g, apt, font);
                }
                var target = _owner.DragTarget;
                if (target != null)
                {
                    using (var pen = new Pen(Color.RoyalBlue, 2) { DashStyle = DashStyle.Dash })
                    {
                        g.DrawRectangle(pen, target.Bounds);
                    }
                }
            }
        }

        private void SyncScrollBar(DayViewInfo info, DayView view)
        {
            var scale = view.TimeScale.Ticks > 0 ? view.TimeScale : TimeSpan.FromMinutes(30);
            var shown = view.ShownTime;
            var total = (int)Math.Ceiling((double)shown.Duration.Ticks / scale.Ticks);
            var visible = Math.Max(1, info.VisibleRows.Count);
            var bar = _owner.ScrollBar;
            _owner.SyncingScroll = true;
            bar.Minimum = 0;
            bar.Maximum = Math.Max(0, total - 1);
            bar.LargeChange = visible;
            bar.SmallChange = 1;
            bar.Value = Math.Max(0, Math.Min((int)((info.TopRowTime - shown.Start).Ticks / scale.Ticks), Math.Max(0, total - visible)));
            _owner.SyncingScroll = false;
            var need = total > visible;
            if (bar.Visible != need)
            {
                bar.Visible = need;
            }
        }

        private void DrawCell(GraphicsCache cache, TimeCell cell, SchedulerColorSchema schema)
        {
            var back = cell.Selected ? Color.FromArgb(51, 153, 255) : cell.Appearance.BackColor;
            cache.FillRectangle(back, cell.Bounds);
            cache.DrawLine(cell.Bounds.Left, cell.Bounds.Bottom - 1, cell.Bounds.Right, cell.Bounds.Bottom - 1,
                cell.Interval.End.Minute == 0 ? schema.CellBorderDark : schema.CellBorder, 1);
            cache.DrawLine(cell.Bounds.Right - 1, cell.Bounds.Top, cell.Bounds.Right - 1, cell.Bounds.Bottom, schema.CellBorderDark, 1);
        }

        private static void DrawHeader(GraphicsCache cache, ResourceHeader header, Font font)
        {
            cache.FillRectangle(Color.FromArgb(240, 240, 240), header.Bounds);
            cache.DrawRectangle(Pens.Silver, header.Bounds);
            var text = string.IsNullOrEmpty(header.AdditionalCaption) ? header.Caption : header.Caption + " " + header.AdditionalCaption;
            TextRenderer.DrawText(cache.Graphics, text ?? "", font, header.Bounds, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        private void DrawRuler(Graphics g, DayViewInfo info, DayView view, Font font)
        {
            var rulers = view.TimeRulers.Where(r => r.Visible).DefaultIfEmpty(new TimeRuler()).ToList();
            var appearance = view.Appearance.TimeRuler;
            var back = appearance.Options.UseBackColor ? appearance.BackColor : Color.FromArgb(245, 245, 245);
            var fore = appearance.Options.UseForeColor ? appearance.ForeColor : Color.Black;
            g.FillRectangle(new SolidBrush(back), info.RulerBounds);
            var width = info.RulerBounds.Width / rulers.Count;
            for (int i = 0; i < rulers.Count; i++)
            {
                foreach (var row in info.VisibleRows)
                {
                    var r = new Rectangle(info.RulerBounds.Left + i * width, row.Bounds.Top, width, row.Bounds.Height);
                    var onHour = row.Time.Minutes == 0;
                    var time = DateTime.Today + row.Time;
                    if (onHour || rulers[i].ShowMinutes)
                    {
                        var text = time.ToString(_owner.TimeFormat(rulers[i], onHour));
                        var flags = TextFormatFlags.Top | (rulers[i].HorizontalAlignment == TimeRulerHorizontalAlignment.Left || rulers[i].HorizontalAlignment == TimeRulerHorizontalAlignment.Near ? TextFormatFlags.Left : TextFormatFlags.Right);
                        TextRenderer.DrawText(g, text, appearance.Options.UseFont ? appearance.Font : font, r, fore, flags);
                    }
                    g.DrawLine(onHour ? Pens.Gray : Pens.Gainsboro, r.Left + (onHour ? 4 : 30), r.Top, r.Right - 2, r.Top);
                }
            }
            g.DrawLine(Pens.Silver, info.RulerBounds.Right - 1, info.RulerBounds.Top, info.RulerBounds.Right - 1, info.RulerBounds.Bottom);
        }

        private void DrawAppointmentBackground(GraphicsCache cache, AppointmentViewInfo apt)
        {
            var back = apt.Appearance.BackColor.IsEmpty ? Color.FromArgb(198, 222, 250) : apt.Appearance.BackColor;
            cache.FillRectangle(back, apt.Bounds);
            var status = apt.Status?.Brush;
            if (status != null && apt.StatusDisplayType != AppointmentStatusDisplayType.Never)
            {
                var strip = new Rectangle(apt.Bounds.Left, apt.Bounds.Top, 5, apt.Bounds.Height);
                cache.FillRectangle(status, apt.StatusDisplayType == AppointmentStatusDisplayType.Solid ? apt.Bounds : strip);
                if (apt.StatusDisplayType == AppointmentStatusDisplayType.Solid)
                {
                    cache.FillRectangle(new SolidBrush(Color.FromArgb(150, back)), Rectangle.Inflate(apt.Bounds, -5, -3));
                }
            }
            var selected = _owner.SelectedAppointments.Contains(apt.Appointment);
            using (var pen = new Pen(selected ? Color.Black : Color.Gray, selected ? 2 : 1))
            {
                cache.DrawRectangle(pen, apt.Bounds);
            }
        }

        private static void DrawAppointmentContent(Graphics g, AppointmentViewInfo apt, Font font)
        {
            var r = Rectangle.Inflate(apt.Bounds, -4, -2);
            r.X += 3;
            r.Width -= 3;
            foreach (var image in apt.Images)
            {
                g.DrawImage(image, new Rectangle(r.Left, r.Top, 16, 16));
                r.X += 18;
                r.Width -= 18;
            }
            var text = apt.DisplayText;
            if (!string.IsNullOrEmpty(apt.Description))
            {
                text = string.IsNullOrEmpty(text) ? apt.Description : text + Environment.NewLine + apt.Description;
            }
            var fore = apt.Appearance.ForeColor.IsEmpty ? Color.Black : apt.Appearance.ForeColor;
            TextRenderer.DrawText(g, text ?? "", apt.Appearance.Options.UseFont ? apt.Appearance.Font : font, r, fore, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.Left | TextFormatFlags.Top);
        }
    }
}
