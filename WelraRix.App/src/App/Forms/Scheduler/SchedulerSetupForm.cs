/*
 * Lets the user view and edit availability slots for either staff (managers) or resources in a
 * day-view scheduler, with one column per manager or resource. On first show the form loads both
 * left-hand lists and caches both sets. It then picks a tab, which sets the column mode, binds the
 * column headers and loads the appointments for the visible dates. Only after that are the
 * scheduler and storage events wired. From then on every inserted, changed or deleted appointment
 * is pushed to the API one at a time, and a failed save shows a single error and reloads the data
 * on a short timer. The context menu, the list selection and the copy buttons all read or change
 * the same selected appointment, the current column mode and the storage's data sources.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using WelraRix.App.App_API.SchedulerSetup;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using static WelraRix.Server.Database.BusinessObjects.SchedulerSetupBO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Resource = WelraRix.Server.Database.BusinessObjects.SchedulerSetupBO.Resource;

namespace WelraRix.App.Forms.Scheduler
{
    public partial class SchedulerSetupForm : WelraRix.Components.GUI.FormEx
    {
        /// <summary>
        /// One API client shared by every load, save, delete and copy call on this form.
        /// </summary>
        private SchedulerSetupAPI _api = new SchedulerSetupAPI();
        /// <summary>
        /// Decides what the scheduler columns and appointments stand for: manager availability
        /// bound by Fk_SysUser, or resource availability bound by Fk_Resource.
        /// </summary>
        private enum eColumnMode
        {
            Manager,
            Resource
        }
        /// <summary>
        /// Set only by SetPageToTab from the selected tab. Read by LoadColumnsHeaders,
        /// RefreshAvailabilityAsync, the popup menu builder and SetCaption, so all of them follow
        /// the same mode.
        /// </summary>
        private eColumnMode _columnMode;
        /// <summary>
        /// Set by ShowApiSaveException and cleared in the timer tick's finally block. While it is
        /// true, further save or delete failures show no new dialog, so a burst of failing storage
        /// events produces one message and one reload.
        /// </summary>
        private bool _refreshingAppointmentsAfterError = false;
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread and the reload it starts can
        /// touch the scheduler directly.
        /// </summary>
        private Timer _refreshAfterErrorTimer = new Timer();
        /// <summary>
        /// Cached sorted resource list, filled in the Shown handler before any events are wired. It
        /// feeds the "Dedicated resource" submenu, the resource-mode columns and the display-text
        /// lookup.
        /// </summary>
        private List<Resource> _resources;
        /// <summary>
        /// Cached manager list, filled in the Shown handler. It feeds the "Dedicated manager"
        /// submenu and the display-text lookup for resource availability.
        /// </summary>
        private List<Manager> _managers;

        public SchedulerSetupForm()
        {
            // The designer sets a fixed start date. The next line replaces it so the view always
            // opens on the current day.
            InitializeComponent();
            SchedulerControl.Start = DateTime.Today;
            // Data loading is async, so it is deferred to the Shown event rather than done in the
            // constructor.
            this.Shown += SchedulerSetupForm_Shown;
        }

        /// <summary>
        /// Date part of the end of the visible range. In a one-day view starting at midnight on the
        /// 5th, the range ends at midnight on the 6th, so this gives the 6th and SetCaption sees a
        /// one-day difference.
        /// </summary>
        private DateTime CalendarEndDate { get => SchedulerControl.ActiveView.GetVisibleIntervals().End.Date; }
        private DateTime CalendarStartDate { get => SchedulerControl.Start; }

        /// <summary>
        /// Creates an appointment from the cell range the user selected, in the selected column.
        /// Adding it to the storage raises AppointmentsInserted, which saves it through the API.
        /// </summary>
        private void AddAppointment()
        {
            Appointment newApt = schedulerDataStorage.CreateAppointment(AppointmentType.Normal);
            newApt.Start = SchedulerControl.SelectedInterval.Start;
            newApt.End = SchedulerControl.SelectedInterval.End;
            newApt.ResourceId = SchedulerControl.SelectedResource.Id;
            // Anything of 20 minutes or less is dropped. A click on a single 10- or 15-minute slot
            // therefore adds nothing, while dragging across three 10-minute slots (30 minutes)
            // creates a slot.
            var slotDurationMinutes = (newApt.End - newApt.Start).TotalMinutes;
            if (slotDurationMinutes > 20)
            {
                schedulerDataStorage.Appointments.Add(newApt);
            }
        }

        /// <summary>
        /// Adds one checkable status entry to the appointment menu. The Tag stores the status as an
        /// int, which SchedulerMenu_ManagerStatus_Click casts back and writes to StatusE. The tick
        /// marks the appointment's current status, and newGroup starts a separator before the
        /// entry.
        /// </summary>
        private void AddManagerStatusToMenu(SchedulerPopupMenu menu, eResourceManagerStatus status, eResourceManagerStatus currentStatus, bool newGroup = false)
        {
            var statusItem = new DevExpress.Utils.Menu.DXMenuCheckItem();
            statusItem.Caption = status.GetDescription();
            statusItem.Tag = (int)status;
            statusItem.BeginGroup = newGroup;
            statusItem.Checked = status.Equals(currentStatus);
            statusItem.Click += SchedulerMenu_ManagerStatus_Click;
            menu.Items.Add(statusItem);
        }

        /// <summary>
        /// Same as AddManagerStatusToMenu, but the click is routed to
        /// SchedulerMenu_ResourceStatus_Click so the change is saved as resource availability.
        /// </summary>
        private void AddResourceStatusToMenu(SchedulerPopupMenu menu, eResourceManagerStatus status, eResourceManagerStatus currentStatus, bool newGroup = false)
        {
            var statusItem = new DevExpress.Utils.Menu.DXMenuCheckItem();
            statusItem.Caption = status.GetDescription();
            statusItem.Tag = (int)status;
            statusItem.BeginGroup = newGroup;
            statusItem.Checked = status.Equals(currentStatus);
            statusItem.Click += SchedulerMenu_ResourceStatus_Click;
            menu.Items.Add(statusItem);
        }

        /// <summary>
        /// Prepares a copy request from the first visible date and shows it in the copy dialog. If
        /// the user confirms, the possibly edited model from the dialog is sent to the manager copy
        /// endpoint and the copied and duplicate counts are reported.
        /// </summary>
        private async void btnCopyManager_Click(object sender, EventArgs e)
        {
            var copyData = new CopyAvailability();
            copyData.SourceDate = CalendarStartDate;
            string copyForText;
            var lstManager = lstManagers.SelectedItem as Manager;
            // A selected entry with no positive user id means day mode: copy the source day to the
            // next day for every manager currently bound as a column. For example, source Tue 6
            // gives destination Wed 7 to Wed 7.
            if (lstManager.Fk_SysUser <= 0)
            {
                copyData.DestinationStartDate = copyData.SourceDate.AddDays(1);
                copyData.DestinationEndDate = copyData.DestinationStartDate;
                // The ids come from the storage's current column source, which LoadColumnsHeaders
                // sets to the full manager list in manager mode.
                var allManagers = schedulerDataStorage.Resources.DataSource as List<Manager>;
                copyData.Fk_SysUser_ToCopy = allManagers.Select(p => p.Fk_SysUser).ToList();
                copyForText = "Copy availability for <b>All Managers</b> from day <b>{0:ddd d MMM yyyy}</b>".FormatEx(copyData.SourceDate);
            }
            else
            {
                // Week mode for a single manager: the destination is the following seven days. For
                // example, source Tue 6 gives destination Tue 13 to Mon 19.
                copyData.WeekMode = true;
                copyData.DestinationStartDate = copyData.SourceDate.AddDays(7);
                copyData.DestinationEndDate = copyData.DestinationStartDate.AddDays(6);
                copyData.Fk_SysUser_ToCopy = new List<int> { lstManager.Fk_SysUser };
                copyForText = "Copy availability for manager <b>{0}</b> from week starting <b>{1:ddd d MMM yyyy}</b>".FormatEx(lstManager.Name, copyData.SourceDate);
            }
            using (var frm = new popCopySchedulerAvailability(copyData, copyForText))
            {
                frm.ShowAsDialogue();
                if (frm.DialogResult == DialogResult.OK)
                {
                    // The copy result gives the number copied and the number rejected as
                    // duplicates. The duplicate line is added only when that count is above zero.
                    var result = await _api.Put_ManagerAvailability_Copy(frm.Model);
                    string message = $"{result.CopyCount} items copied";
                    if (result.FailDuplicateCount > 0)
                    {
                        message += $"\r\n \r\n {result.FailDuplicateCount} items were not copied because of duplicates";
                    }
                    NxDialogExtra.Info(this, message, "Copy result");
                }
            }
        }

        /// <summary>
        /// Resource counterpart of btnCopyManager_Click. It uses Fk_Resource and the resource copy
        /// endpoint, and its result message always states both counts.
        /// </summary>
        private async void btnCopyResources_Click(object sender, EventArgs e)
        {
            var copyData = new CopyAvailability();
            copyData.SourceDate = CalendarStartDate;
            string copyForText;
            var lstResource = lstResources.SelectedItem as Resource;
            // A non-positive resource id means day mode over all resource columns. Otherwise one
            // resource is copied a full week ahead, as in the manager handler.
            if (lstResource.Fk_Resource <= 0)
            {
                copyData.DestinationStartDate = copyData.SourceDate.AddDays(1);
                copyData.DestinationEndDate = copyData.DestinationStartDate;
                var allResources = schedulerDataStorage.Resources.DataSource as List<Resource>;
                copyData.Fk_Resources_ToCopy = allResources.Select(p => p.Fk_Resource).ToList();
                copyForText = "Copy availability for <b>All Resources</b> from day <b>{0:ddd d MMM yyyy}</b>".FormatEx(copyData.SourceDate);
            }
            else
            {
                copyData.WeekMode = true;
                copyData.DestinationStartDate = copyData.SourceDate.AddDays(7);
                copyData.DestinationEndDate = copyData.DestinationStartDate.AddDays(6);
                copyData.Fk_Resources_ToCopy = new List<int> { lstResource.Fk_Resource };
                copyForText = "Copy availability for resource <b>{0}</b> from week starting <b>{1:ddd d MMM yyyy}</b>".FormatEx(lstResource.Name, copyData.SourceDate);
            }
            using (var frm = new popCopySchedulerAvailability(copyData, copyForText))
            {
                frm.ShowAsDialogue();
                if (frm.DialogResult == DialogResult.OK)
                {
                    var result = await _api.Put_ResourceAvailability_Copy(frm.Model);
                    string message = "{0} items copied{//}{1} items not copied because of duplicates".FormatEx(result.CopyCount, result.FailDuplicateCount);
                    NxDialogExtra.Info(this, message, "Copy result");
                }
            }
        }

        /// <summary>
        /// Deletes the single removed appointment's source row through the API, choosing the call
        /// by the row's type. Any exception, including the count check, reaches
        /// SchedulerDataStorage_AppointmentsDeleted and ends in ShowApiSaveException.
        /// </summary>
        private async Task DeleteResourceAvailabilityAsync(PersistentObjectsEventArgs e)
        {
            var apts = e.Objects as AppointmentBaseCollection;
            int aptsCount = apts.Count;
            if (aptsCount != 1)
                throw new Exception($"The number of appointments being deleted is {aptsCount}. " +
                      "Expecting only one appointment !");
            // GetSourceObject returns the bound list item behind the appointment. That is a
            // ManagerAvailability or a ResourceAvailability depending on which Show…Appointments
            // call last bound the storage.
            object apiObject = apts[0].GetSourceObject(schedulerDataStorage);
            if (apiObject is ManagerAvailability)
            {
                ManagerAvailability apiManager = apiObject as ManagerAvailability;
                await _api.Delete_ManagerAvailability(apiManager);
            }
            else if (apiObject is ResourceAvailability)
            {
                ResourceAvailability apiResource = apiObject as ResourceAvailability;
                await _api.Delete_ResourcceAvailability(apiResource);
            }
        }

        /// <summary>
        /// Binds the scheduler columns for the current mode. Each column's Id comes from Fk_SysUser
        /// or Fk_Resource, matching the ResourceId mapping used later for appointments. Manager
        /// mode fetches a fresh manager list from the API each time, while resource mode reuses the
        /// cached _resources.
        /// </summary>
        private async Task LoadColumnsHeaders()
        {
            this.SchedulerControl.SuspendLayout();
            if (_columnMode == eColumnMode.Manager)
            {
                var managersList = await _api.Get_Managers();
                new Manager();
                schedulerDataStorage.Resources.Mappings.Id = "Fk_SysUser";
                schedulerDataStorage.Resources.Mappings.Caption = "Name";
                schedulerDataStorage.Resources.DataSource = managersList;
            }
            else
            {
                new Resource();
                schedulerDataStorage.Resources.Mappings.Id = "Fk_Resource";
                schedulerDataStorage.Resources.Mappings.Caption = "Name";
                // Depends on _resources already being filled. The Shown handler fills it before
                // its first call to SetPageToTab.
                schedulerDataStorage.Resources.DataSource = _resources;
            }
            schedulerDataStorage.Resources.ColorSaving = DXColorSavingType.OleColor;
            this.SchedulerControl.ResumeLayout();
        }

        /// <summary>
        /// Rebinds the staff list with an " --- ALL --- " entry at index 0. The selection handler
        /// is detached while the data source is replaced, so rebinding does not trigger a column
        /// reload, and it is reattached afterwards.
        /// </summary>
        private async Task LoadManagersList()
        {
            lstManagers.SelectedIndexChanged -= lstManagers_SelectedIndexChanged;
            var dsManagers = await _api.Get_Managers();
            var managersList = dsManagers.ToList();
            // Only Name is set on this entry, so its Code stays unset.
            // lstManagers_SelectedIndexChanged and SetCaption rely on that to recognise "all".
            var adminItem = new Manager
            {
                Name = " --- ALL --- "
            };
            lstManagers.DisplayMember = nameof(Manager.Name);
            managersList.Insert(0, adminItem);
            lstManagers.DataSource = managersList;
            lstManagers.SelectedIndexChanged += lstManagers_SelectedIndexChanged;
        }

        /// <summary>
        /// Rebinds the resource list, sorted by GetResourcesAsync, with an " --- ALL --- " entry
        /// first. The selection handler is detached while the source changes.
        /// </summary>
        private async Task LoadResourcesList()
        {
            lstResources.SelectedIndexChanged -= lstResources_SelectedIndexChanged;
            var dsResource = await GetResourcesAsync();
            var resourcesList = dsResource.ToList();
            var adminItem = new Resource
            {
                Name = " --- ALL --- "
            };
            lstResources.DisplayMember = nameof(Resource.Name);
            resourcesList.Insert(0, adminItem);
            lstResources.DataSource = resourcesList;
            lstResources.SelectedIndexChanged += lstResources_SelectedIndexChanged;
        }

        /// <summary>
        /// The "all" entry (empty Code) shows every manager column for one day. A single manager is
        /// shown alone across seven days by replacing the column source with a one-item list.
        /// </summary>
        private async void lstManagers_SelectedIndexChanged(object sender, EventArgs e)
        {
            var manager = lstManagers.SelectedItem as Manager;
            if (manager.Code.Empty())
            {
                this.SchedulerControl.DayView.DayCount = 1;
                await LoadColumnsHeaders();
            }
            else
            {
                this.SchedulerControl.DayView.DayCount = 7;
                schedulerDataStorage.Resources.DataSource = new List<Manager> { manager };
            }
            SetCaption();
        }

        /// <summary>
        /// Same switch for resources, except "all" is recognised by a resource id of 0 rather than
        /// by Code.
        /// </summary>
        private async void lstResources_SelectedIndexChanged(object sender, EventArgs e)
        {
            var resource = lstResources.SelectedItem as Resource;
            if (resource.Fk_Resource == 0)
            {
                this.SchedulerControl.DayView.DayCount = 1;
                await LoadColumnsHeaders();
            }
            else
            {
                this.SchedulerControl.DayView.DayCount = 7;
                schedulerDataStorage.Resources.DataSource = new List<Resource> { resource };
            }
            SetCaption();
        }

        /// <summary>
        /// One-shot reload after a save error. The timer is disabled first so it does not tick
        /// again. The finally block clears the guard even if the reload throws, so later failures
        /// can report again.
        /// </summary>
        private async void RefreshAfterErrorTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _refreshAfterErrorTimer.Enabled = false;
                await RefreshAvailabilityAsync();
            }
            finally
            {
                _refreshingAppointmentsAfterError = false;
            }
        }

        /// <summary>
        /// Reloads the appointments for the visible dates using the loader that matches the current
        /// column mode.
        /// </summary>
        private async Task RefreshAvailabilityAsync()
        {
            switch (_columnMode)
            {
                case eColumnMode.Manager:
                    await ShowManagerAppointments();
                    break;
                case eColumnMode.Resource:
                    await ShowResourceAppointments();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Saves the single inserted or changed appointment through the API. More than one
        /// appointment at a time is rejected with an exception, which the calling storage handler
        /// turns into the error dialog and reload.
        /// </summary>
        private async Task SaveResourceAvailabilityAsync(PersistentObjectsEventArgs e, bool isInsert)
        {
            var apts = e.Objects as AppointmentBaseCollection;
            int aptsCount = apts.Count;
            if (aptsCount != 1)
                throw new Exception($"The number of appointments being inserted/updated is {aptsCount}. " +
                      "Expecting only one appointment !");
            object apiObject = apts[0].GetSourceObject(schedulerDataStorage);
            if (apiObject is ManagerAvailability)
            {
                ManagerAvailability apiManager = apiObject as ManagerAvailability;
                // A key of 0 marks a row that has not been saved yet. Such a row gets an NxID
                // before its first Put, unless it already has one.
                if (apiManager.Fk_ManagerAvailability == 0 && apiManager.NxID._NullOrEmpty())
                {
                    apiManager.NxID = App.NewNxID(allowNull: false);
                }
                var newManager = await _api.Put_ManagerAvailability(apiManager);
                // The key returned by the API is written back into the bound object. Later edits
                // and deletes of the same slot then address the saved row instead of inserting it
                // again.
                apiManager.Fk_ManagerAvailability = newManager.Fk_ManagerAvailability;
                SchedulerControl.RefreshData();
            }
            else if (apiObject is ResourceAvailability)
            {
                ResourceAvailability apiResource = apiObject as ResourceAvailability;
                if (apiResource.Fk_ResourceAvailability == 0 && apiResource.NxID._NullOrEmpty())
                {
                    apiResource.NxID = App.NewNxID(allowNull: false);
                }
                var newResource = await _api.Put_ResourceAvailability(apiResource);
                apiResource.Fk_ResourceAvailability = newResource.Fk_ResourceAvailability;
                SchedulerControl.RefreshData();
            }
        }

        /// <summary>
        /// Colours each appointment by its status, using a fixed colour string per status and gray
        /// for any status without a case. In manager mode Sick_leave, which the menu offers, has no
        /// case and shows gray.
        /// </summary>
        private void SchedulerAvailability_AppointmentViewInfoCustomizing(object sender, AppointmentViewInfoCustomizingEventArgs e)
        {
            object apiObject = e.ViewInfo.Appointment.GetSourceObject(schedulerDataStorage);
            if (apiObject is ManagerAvailability)
            {
                ManagerAvailability apiManager = apiObject as ManagerAvailability;
                switch (apiManager.Status)
                {
                    case eResourceManagerStatus.Available_online:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFC1F49C");
                        break;
                    case eResourceManagerStatus.Available_internal:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFCFDB98");
                        break;
                    case eResourceManagerStatus.Break:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFFFC2BE");
                        break;
                    case eResourceManagerStatus.On_call:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFFFF7A5");
                        break;
                    case eResourceManagerStatus.Reserve:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFF3E4C7");
                        break;
                    case eResourceManagerStatus.Training:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFE0CFE9");
                        break;
                    case eResourceManagerStatus.AnnualLeave:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFB380");
                        break;
                    default:
                        e.ViewInfo.Appearance.BackColor = Color.Gray;
                        break;
                }
                // If a resource is set, then we should clearly see an effect
                if (apiManager.Fk_Resource > 0)
                {
                    e.ViewInfo.StatusDisplayType = AppointmentStatusDisplayType.Time;
                    e.ViewInfo.Status.SetBrush(new SolidBrush(Color.Red));
                }
            }
            else if (apiObject is ResourceAvailability)
            {
                // Resource slot colours: Break and Maintenance use the same colour string, and
                // Transit and Cleaning have their own.
                ResourceAvailability apiManager = apiObject as ResourceAvailability;
                switch (apiManager.Status)
                {
                    case eResourceManagerStatus.Available_online:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFC1F49C");
                        break;
                    case eResourceManagerStatus.Available_internal:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFCFDB98");
                        break;
                    case eResourceManagerStatus.Break:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFFFC2BE");
                        break;
                    case eResourceManagerStatus.Maintenance:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFFFC2BE");
                        break;
                    case eResourceManagerStatus.Reserve:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFF3E4C7");
                        break;
                    case eResourceManagerStatus.Transit:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFA8D5FF");
                        break;
                    case eResourceManagerStatus.Cleaning:
                        e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml("#FFE0CFE9");
                        break;
                    default:
                        e.ViewInfo.Appearance.BackColor = Color.Gray;
                        break;
                }
                // If a manager is set, then we should clearly see an effect
                if (apiManager.Fk_SysUser > 0)
                {
                    e.ViewInfo.StatusDisplayType = AppointmentStatusDisplayType.Time;
                    e.ViewInfo.Status.SetBrush(new SolidBrush(Color.Red));
                }
            }
        }

        /// <summary>
        /// Hit-tests the release point. Only a left-button release on an empty time cell, with no
        /// appointment selected, tries to create a new slot.
        /// </summary>
        private void SchedulerAvailability_MouseUp(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            SchedulerHitInfo hitInfo = SchedulerControl.ActiveView.ViewInfo.CalcHitInfo(point, false);
            if ((hitInfo.HitTest == SchedulerHitTest.Cell) &&
                (e.Button == MouseButtons.Left) &&
                SchedulerControl.SelectedAppointments.FirstOrDefault() == null)
            {
                AddAppointment();
            }
        }

        /// <summary>
        /// Removes every built-in menu entry, so only appointment menus get any items and all other
        /// scheduler menus open empty. The items added depend on the column mode: a submenu to link
        /// the other kind of record, the status choices for that mode, and a Note entry.
        /// </summary>
        private void SchedulerAvailability_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            e.Menu.Items.Clear();
            if (e.Menu.Id == SchedulerMenuItemId.AppointmentMenu)
            {
                if (_columnMode == eColumnMode.Manager)
                {
                    var resourceItem = new DevExpress.Utils.Menu.DXPopupMenu();
                    resourceItem.Caption = "Dedicated resource";
                    e.Menu.Items.Add(resourceItem);

                    // One submenu entry per cached resource. The Resource object itself goes in
                    // the Tag, and SchedulerMenu_SetManagerResource branches on the Tag's type.
                    foreach (var p in _resources)
                    {
                        var menuItemSub = new DevExpress.Utils.Menu.DXMenuItem(p.Name, SchedulerMenu_SetManagerResource);
                        menuItemSub.Tag = p;
                        resourceItem.Items.Add(menuItemSub);
                    }

                    var clearItem = new DevExpress.Utils.Menu.DXMenuItem("Clear", SchedulerMenu_SetManagerResource);
                    // A fresh Resource in the Tag makes "Clear" write that object's default
                    // Fk_Resource onto the slot, removing the link.
                    clearItem.Tag = new Resource();
                    clearItem.BeginGroup = true;
                    resourceItem.Items.Add(clearItem);

                    var aptSelected = SchedulerControl.SelectedAppointments.FirstOrDefault();
                    // RowHandle is read as the bound row so the current status can be ticked in
                    // the menu.
                    ManagerAvailability availApt = aptSelected.RowHandle as ManagerAvailability;
                    AddManagerStatusToMenu(e.Menu, eResourceManagerStatus.Available_online, availApt.Status);
                    AddManagerStatusToMenu(e.Menu, eResourceManagerStatus.Available_internal, availApt.Status);
                    AddManagerStatusToMenu(e.Menu, eResourceManagerStatus.Break, availApt.Status, true);
                    AddManagerStatusToMenu(e.Menu, eResourceManagerStatus.On_call, availApt.Status);
                    AddManagerStatusToMenu(e.Menu, eResourceManagerStatus.Reserve, availApt.Status);
                    AddManagerStatusToMenu(e.Menu, eResourceManagerStatus.Training, availApt.Status);
                    AddManagerStatusToMenu(e.Menu, eResourceManagerStatus.Sick_leave, availApt.Status);
                    AddManagerStatusToMenu(e.Menu, eResourceManagerStatus.AnnualLeave, availApt.Status);

                    var noteManager = new DevExpress.Utils.Menu.DXMenuItem()
                    {
                        Caption = "Note",
                        BeginGroup = true
                    };
                    noteManager.Click += new EventHandler(SchedulerMenu_ManagerNote_Click);
                    e.Menu.Items.Add(noteManager);
                }
                else if (_columnMode == eColumnMode.Resource)
                {
                    var managerItem = new DevExpress.Utils.Menu.DXPopupMenu();
                    managerItem.Caption = "Dedicated manager";
                    e.Menu.Items.Add(managerItem);

                    foreach (var p in _managers)
                    {
                        // Manager counterparts of the resource entries. Each Tag is a Manager,
                        // which sends the click down the resource-availability branch of
                        // SchedulerMenu_SetManagerResource.
                        var menuItemSub = new DevExpress.Utils.Menu.DXMenuItem(p.Name, SchedulerMenu_SetManagerResource);
                        menuItemSub.Tag = p;
                        managerItem.Items.Add(menuItemSub);
                    }

                    var clearItem = new DevExpress.Utils.Menu.DXMenuItem("Clear", SchedulerMenu_SetManagerResource);
                    clearItem.Tag = new Manager();
                    clearItem.BeginGroup = true;
                    managerItem.Items.Add(clearItem);

                    var aptSelected = SchedulerControl.SelectedAppointments.FirstOrDefault();
                    ResourceAvailability availApt = aptSelected.RowHandle as ResourceAvailability;
                    AddResourceStatusToMenu(e.Menu, eResourceManagerStatus.Available_online, availApt.Status);
                    AddResourceStatusToMenu(e.Menu, eResourceManagerStatus.Available_internal, availApt.Status);
                    AddResourceStatusToMenu(e.Menu, eResourceManagerStatus.Break, availApt.Status, true);
                    AddResourceStatusToMenu(e.Menu, eResourceManagerStatus.Reserve, availApt.Status);
                    AddResourceStatusToMenu(e.Menu, eResourceManagerStatus.Maintenance, availApt.Status);
                    AddResourceStatusToMenu(e.Menu, eResourceManagerStatus.Transit, availApt.Status);
                    AddResourceStatusToMenu(e.Menu, eResourceManagerStatus.Cleaning, availApt.Status);

                    var noteRes = new DevExpress.Utils.Menu.DXMenuItem()
                    {
                        Caption = "Note",
                        BeginGroup = true
                    };
                    noteRes.Click += new EventHandler(SchedulerMenu_ResourceNote_Click);
                    e.Menu.Items.Add(noteRes);
                }
            }
        }

        /// <summary>
        /// Changes the apt availability resource
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void SchedulerMenu_SetManagerResource(object sender, EventArgs e)
        {
            // The Tag's type decides which side is edited. A Resource tag updates a manager slot's
            // Fk_Resource, and a Manager tag updates a resource slot's Fk_SysUser. The change is
            // saved, then RefreshData redraws so the colours, red bar and description update.
            DevExpress.Utils.Menu.DXMenuItem menuItem = (DevExpress.Utils.Menu.DXMenuItem)sender;
            var aptSelected = SchedulerControl.SelectedAppointments.FirstOrDefault();
            if (aptSelected == null)
                return;
            if (menuItem.Tag is Resource)
            {
                var resource = (Resource)menuItem.Tag;
                var availManager = aptSelected.GetSourceObject(schedulerDataStorage) as ManagerAvailability;
                availManager.Fk_Resource = resource.Fk_Resource;
                await _api.Put_ManagerAvailability(availManager);
                SchedulerControl.RefreshData();
            }
            else if (menuItem.Tag is Manager)
            {
                var manager = (Manager)menuItem.Tag;
                var availRes = aptSelected.GetSourceObject(schedulerDataStorage) as ResourceAvailability;
                availRes.Fk_SysUser = manager.Fk_SysUser;
                await _api.Put_ResourceAvailability(availRes);
                SchedulerControl.RefreshData();
            }
        }

        /// <summary>
        /// Availability is fetched only for the visible date range, so each scroll or day-count
        /// change reloads it.
        /// </summary>
        private async void SchedulerAvailability_VisibleIntervalChanged(object sender, EventArgs e)
        {
            await RefreshAvailabilityAsync();
        }

        /// <summary>
        /// Start-up sequence. The order matters because SetPageToTab needs the cached lists and the
        /// selected tab. Events are wired last, so none of the save, menu or tab handlers run while
        /// the first data is bound.
        /// </summary>
        private async void SchedulerSetupForm_Shown(object sender, EventArgs e)
        {
            // The tab change handler is not wired yet, so this selection does not trigger a load
            // on its own.
            tabLHS.SelectedTabPage = tabManager;
            // Applies the view settings. SetTimeScale inside it throws if the time-slot setting is
            // neither ten nor fifteen minutes, which stops the rest of this handler.
            SetSchedulerProperties();
            await LoadManagersList();
            await LoadResourcesList();
            // The caches are fetched separately from the list boxes, so they hold no " --- ALL ---
            // " entry.
            _resources = (await GetResourcesAsync()).ToList();
            _managers = (await _api.Get_Managers()).ToList();
            // Auto select resources tab if there are no managers
            if (_managers.Count <= 0)
            {
                tabLHS.SelectedTabPage = tabResources;
            }
            await SetPageToTab();
            SetFormEvents(true);
        }

        /// <summary>
        /// Orders resources by UseOrder, then by Name. Two resources with UseOrder 1 therefore
        /// appear alphabetically, ahead of any with UseOrder 2.
        /// </summary>
        private async Task<List<Resource>> GetResourcesAsync()
        {
            var resourcesResult = await _api.Get_Resources();
            return resourcesResult.OrderBy(p => p.UseOrder).ThenBy(p => p.Name).ToList();
        }

        /// <summary>
        /// Storage event for an edited slot. The handler is async void, so every exception is
        /// caught here instead of escaping onto the UI thread's context.
        /// </summary>
        private async void SchedulerDataStorage_AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            try
            {
                await SaveResourceAvailabilityAsync(e, false);
            }
            catch (Exception)
            {
                ShowApiSaveException();
            }
        }

        /// <summary>
        /// Storage event for a removed slot. Any failure falls through to the same one-time error
        /// dialog and reload as failed saves.
        /// </summary>
        private async void SchedulerDataStorage_AppointmentsDeleted(object sender, PersistentObjectsEventArgs e)
        {
            try
            {
                await DeleteResourceAvailabilityAsync(e);
            }
            catch (Exception)
            {
                ShowApiSaveException();
            }
        }

        /// <summary>
        /// Storage event for a newly added slot, such as one created by AddAppointment. The
        /// isInsert flag is passed, but the save path decides insert or update by the row's key.
        /// </summary>
        private async void SchedulerDataStorage_AppointmentsInserted(object sender, PersistentObjectsEventArgs e)
        {
            try
            {
                await SaveResourceAvailabilityAsync(e, true);
            }
            catch (Exception)
            {
                ShowApiSaveException();
            }
        }

        /// <summary>
        /// Opens the note editor with the selected manager slot's current note. The API is called
        /// only when the user confirms, and Cancel leaves the row untouched.
        /// </summary>
        private async void SchedulerMenu_ManagerNote_Click(object sender, EventArgs e)
        {
            var aptSelected = SchedulerControl.SelectedAppointments.FirstOrDefault();
            var apiAvail = aptSelected.GetSourceObject(schedulerDataStorage) as ManagerAvailability;
            using (var frm = new WelraRix.App.Forms.Shell.popNote())
            {
                frm.ShowAsDialog(apiAvail.Note);
                if (frm.DialogResult == DialogResult.OK)
                {
                    apiAvail.Note = frm.Note;
                    await _api.Put_ManagerAvailability(apiAvail);
                    SchedulerControl.RefreshData();
                }
            }
        }

        /// <summary>
        /// The menu item's Tag holds the status as an int, put there by AddManagerStatusToMenu. It
        /// is written to StatusE, saved, and the redraw applies the new colour.
        /// </summary>
        private async void SchedulerMenu_ManagerStatus_Click(object sender, EventArgs e)
        {
            var toolStripButton = (DevExpress.Utils.Menu.DXMenuItem)sender;
            var aptSelected = SchedulerControl.SelectedAppointments.FirstOrDefault();
            var apiAvail = aptSelected.GetSourceObject(schedulerDataStorage) as ManagerAvailability;
            apiAvail.StatusE = (int)toolStripButton.Tag;
            await _api.Put_ManagerAvailability(apiAvail);
            SchedulerControl.RefreshData();
        }

        /// <summary>
        /// Resource counterpart of SchedulerMenu_ManagerNote_Click. It saves through the resource
        /// availability endpoint.
        /// </summary>
        private async void SchedulerMenu_ResourceNote_Click(object sender, EventArgs e)
        {
            var aptSelected = SchedulerControl.SelectedAppointments.FirstOrDefault();
            var apiAvail = aptSelected.GetSourceObject(schedulerDataStorage) as ResourceAvailability;
            using (var frm = new WelraRix.App.Forms.Shell.popNote())
            {
                frm.ShowAsDialog(apiAvail.Note);
                if (frm.DialogResult == DialogResult.OK)
                {
                    apiAvail.Note = frm.Note;
                    await _api.Put_ResourceAvailability(apiAvail);
                    SchedulerControl.RefreshData();
                }
            }
        }

        /// <summary>
        /// Resource counterpart of SchedulerMenu_ManagerStatus_Click. It takes its Tag from
        /// AddResourceStatusToMenu.
        /// </summary>
        private async void SchedulerMenu_ResourceStatus_Click(object sender, EventArgs e)
        {
            var toolStripButton = (DevExpress.Utils.Menu.DXMenuItem)sender;
            var aptSelected = SchedulerControl.SelectedAppointments.FirstOrDefault();
            var apiAvail = aptSelected.GetSourceObject(schedulerDataStorage) as ResourceAvailability;
            apiAvail.StatusE = (int)toolStripButton.Tag;
            await _api.Put_ResourceAvailability(apiAvail);
            SchedulerControl.RefreshData();
        }

        private void SchedulerControl_CustomDrawAppointmentBackground(object sender, CustomDrawObjectEventArgs e)
        {
            //  The first drawing pass paints the background.
            e.DrawDefault();
            e.DrawDefault();
            // After default painting, draws a 4-pixel dark-gray border around the appointment
            // bounds. Setting Handled stops the control from painting the background again over
            // it.
            using (Pen pen = new Pen(Color.DarkGray, 4))
            {
                e.Cache.DrawRectangle(pen, e.Bounds);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Always detaches every handler first, so calling with true more than once never
        /// subscribes anything twice. Calling with false leaves all of them detached.
        /// </summary>
        private void SetFormEvents(bool wireUp)
        {
            this.SchedulerControl.MouseUp -= SchedulerAvailability_MouseUp;
            SchedulerControl.PopupMenuShowing -= SchedulerAvailability_PopupMenuShowing;
            SchedulerControl.VisibleIntervalChanged -= SchedulerAvailability_VisibleIntervalChanged;
            SchedulerControl.AppointmentViewInfoCustomizing -= SchedulerAvailability_AppointmentViewInfoCustomizing;
            SchedulerControl.InitAppointmentDisplayText -= SchedulerControl_InitAppointmentDisplayText;
            SchedulerControl.CustomDrawAppointmentBackground -= SchedulerControl_CustomDrawAppointmentBackground;
            schedulerDataStorage.AppointmentsInserted -= SchedulerDataStorage_AppointmentsInserted;
            schedulerDataStorage.AppointmentsChanged -= SchedulerDataStorage_AppointmentsChanged;
            schedulerDataStorage.AppointmentsDeleted -= SchedulerDataStorage_AppointmentsDeleted;
            tabLHS.SelectedPageChanged -= tabLHS_SelectedPageChanged;
            if (wireUp)
            {
                this.SchedulerControl.MouseUp += SchedulerAvailability_MouseUp;
                SchedulerControl.PopupMenuShowing += SchedulerAvailability_PopupMenuShowing;
                SchedulerControl.VisibleIntervalChanged += SchedulerAvailability_VisibleIntervalChanged;
                SchedulerControl.AppointmentViewInfoCustomizing += SchedulerAvailability_AppointmentViewInfoCustomizing;
                SchedulerControl.InitAppointmentDisplayText += SchedulerControl_InitAppointmentDisplayText;
                SchedulerControl.CustomDrawAppointmentBackground += SchedulerControl_CustomDrawAppointmentBackground;
                schedulerDataStorage.AppointmentsInserted += SchedulerDataStorage_AppointmentsInserted;
                schedulerDataStorage.AppointmentsChanged += SchedulerDataStorage_AppointmentsChanged;
                schedulerDataStorage.AppointmentsDeleted += SchedulerDataStorage_AppointmentsDeleted;
                tabLHS.SelectedPageChanged += tabLHS_SelectedPageChanged;
            }
        }

        /// <summary>
        /// At most one of the two casts succeeds, matching the current mode. A linked name found in
        /// the cache replaces the description, which is otherwise mapped from Note. An id missing
        /// from the cache leaves the description unchanged.
        /// </summary>
        private void SchedulerControl_InitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e)
        {
            var mngrAvail = e.Appointment.RowHandle as ManagerAvailability;
            var resAvail = e.Appointment.RowHandle as ResourceAvailability;
            if (mngrAvail != null && mngrAvail.Fk_Resource > 0)
            {
                var resource = (from p in _resources
                                where p.Fk_Resource == mngrAvail.Fk_Resource
                                select p).FirstOrDefault();
                if (resource != null)
                {
                    e.Description = "Resource: " + resource.Name;
                }
            }
            if (resAvail != null && resAvail.Fk_SysUser > 0)
            {
                var manager = (from p in _managers
                               where p.Fk_SysUser == resAvail.Fk_SysUser
                               select p).FirstOrDefault();
                if (manager != null)
                {
                    e.Description = "Manager: " + manager.Name;
                }
            }
        }

        /// <summary>
        /// Derives the column mode from the selected tab, then binds the columns before loading the
        /// appointments that refer to them by ResourceId. Layout is suspended around both so the
        /// control is not laid out in a half-bound state.
        /// </summary>
        private async Task SetPageToTab()
        {
            this.SchedulerControl.SuspendLayout();
            if (tabLHS.SelectedTabPage == tabManager)
            {
                _columnMode = eColumnMode.Manager;
            }
            else
            {
                _columnMode = eColumnMode.Resource;
            }
            await LoadColumnsHeaders();
            await RefreshAvailabilityAsync();
            this.SchedulerControl.ResumeLayout();
        }

        /// <summary>
        /// Configures the day view once, inside BeginUpdate/EndUpdate. ShowDayHeaders is set
        /// several times, and the last assignment (false) is the one that takes effect.
        /// </summary>
        private void SetSchedulerProperties()
        {
            SchedulerControl.BeginUpdate();
            SchedulerControl.LookAndFeel.SkinName = "Default";
            SchedulerControl.LookAndFeel.SetStyle(DevExpress.LookAndFeel.LookAndFeelStyle.Skin, false, false);
            SchedulerControl.OptionsView.NavigationButtons.Visibility = NavigationButtonVisibility.Never;
            SchedulerControl.OptionsCustomization.AllowAppointmentConflicts = AppointmentConflictsMode.Allowed;
            SchedulerControl.OptionsCustomization.AllowDisplayAppointmentForm = AllowDisplayAppointmentForm.Always;
            SchedulerControl.GroupType = SchedulerGroupType.Resource;
            SchedulerControl.DateNavigationBar.Visible = false;
            // Up to 100 columns on one page, so the "all" mode normally shows every manager or
            // resource side by side.
            SchedulerControl.DayView.ResourcesPerPage = 100;
            SchedulerControl.ResourceNavigator.Visibility = ResourceNavigatorVisibility.Always;
            this.SchedulerControl.DayView.ResourcesPerPage = 100;
            this.SchedulerControl.DayView.DayCount = 1;
            this.SchedulerControl.DayView.ShowDayHeaders = false;
            SchedulerControl.DayView.ShowAllDayArea = false;
            SchedulerControl.DayView.ShowDayHeaders = true;
            SchedulerControl.DayView.ShowWorkTimeOnly = true;
            SchedulerControl.DayView.AppointmentDisplayOptions.StatusDisplayType = AppointmentStatusDisplayType.Never;
            SchedulerControl.DayView.TimeMarkerVisibility = TimeMarkerVisibility.Never;
            SchedulerControl.DayView.TimeIndicatorDisplayOptions.Visibility = TimeIndicatorVisibility.Always;
            SchedulerControl.DayView.TimeRulers[0].ShowMinutes = true;
            SchedulerControl.DayView.ShowDayHeaders = false;
            // A second ruler with minutes, aligned to the right, added next to the designer's
            // ruler.
            var timescale15Ruler = new TimeRuler
            {
                HorizontalAlignment = TimeRulerHorizontalAlignment.Right,
                ShowMinutes = true
            };
            SchedulerControl.DayView.TimeRulers.Add(timescale15Ruler);
            SetTimeScale();
            // The configured start and end hours are passed through BetweenRange with limits 0–23
            // and 1–24 before use.
            int startTime = App.Session.SettingsIbis.Scheduler_DayStartHour.BetweenRange(0, 23);
            int endTime = App.Session.SettingsIbis.Scheduler_DayEndHour.BetweenRange(1, 24);
            SchedulerControl.DayView.VisibleTime = new TimeOfDayInterval(TimeSpan.FromHours(startTime), TimeSpan.FromHours(endTime));
            // Work time is set to the same window as the visible time, so ShowWorkTimeOnly shows
            // exactly the configured hours. For example, 8 and 18 give 08:00–18:00.
            SchedulerControl.DayView.WorkTime = SchedulerControl.DayView.VisibleTime;
            SchedulerControl.EndUpdate();
        }

        /// <summary>
        /// Applies the configured slot length and trims the view's time-slot choices to match. It
        /// runs at start-up and after every appointment reload.
        /// </summary>
        private void SetTimeScale()
        {
            int timeScaleMinutes;
            switch (App.Session.SettingsIbis.Scheduler_TimeSlot)
            {
                case SettingsIbis.SchedulerTimeSlot.Ten_minutes:
                    SchedulerControl.DayView.TimeScale = new TimeSpan(0, 10, 0);
                    break;
                case SettingsIbis.SchedulerTimeSlot.Fifteen_minutes:
                    SchedulerControl.DayView.TimeScale = new TimeSpan(0, 15, 0);
                    break;
                default:
                    throw new Exception($"Scheduler timeslot not set. Goto Setting/ibis/scheduler");
            }
            SchedulerControl.DayView.TimeRulers[0].ShowMinutes = true;
            // Fix minute display
            SchedulerControl.DayView.RowHeight = 0;
            timeScaleMinutes = SchedulerControl.DayView.TimeScale.Minutes;
            // Walks backwards so RemoveAt never shifts an index still to be visited. With a
            // 15-minute scale, a 10-minute slot goes (10 % 15 = 10), while 30 stays. A 60-minute
            // slot also stays, because its Minutes component is 0.
            for (var i = SchedulerControl.DayView.TimeSlots.Count - 1; i >= 0; i--)
            {
                if (SchedulerControl.DayView.TimeSlots[i].Value.Minutes % timeScaleMinutes != 0)
                    SchedulerControl.DayView.TimeSlots.RemoveAt(i);
            }
        }

        /// <summary>
        /// Reports a failed save once, then schedules a reload from the server 200 ms later. The
        /// Tick handler is detached before it is reattached, so repeated calls keep a single
        /// subscription.
        /// </summary>
        private void ShowApiSaveException()
        {
            if (_refreshingAppointmentsAfterError)
                return;

            _refreshingAppointmentsAfterError = true;
            string msg = $"One or more errors have occurred saving the availability.{Environment.NewLine}" +
                          "The screen will be refreshed from the last time data was saved, so you may lose some data.";
            NxDialogExtra.Critical(this, msg, "Error saving availability");
            //  Start a timer that will refresh the appointments.
            _refreshAfterErrorTimer.Tick -= RefreshAfterErrorTimer_Tick;
            _refreshAfterErrorTimer.Enabled = false;
            _refreshAfterErrorTimer.Interval = 200;
            _refreshAfterErrorTimer.Enabled = true;
            _refreshAfterErrorTimer.Tick += RefreshAfterErrorTimer_Tick;
        }

        /// <summary>
        /// Loads manager availability for the visible dates and binds it. ResourceId is mapped to
        /// Fk_SysUser so each slot lands in the column whose Id mapping is also Fk_SysUser. The
        /// filter argument is not read.
        /// </summary>
        private async Task ShowManagerAppointments(int managerFilterID = 0)
        {
            var dsAvail = await _api.Get_ManagerAvailability(CalendarStartDate, CalendarEndDate);
            var availabilityAppointments = dsAvail.ToList();
            new ManagerAvailability();
            schedulerDataStorage.Appointments.Mappings.End = "EndDateTime";                   // Maps Appointment.End to the EndDateTime field. 
            schedulerDataStorage.Appointments.Mappings.Start = "StartDateTime";               // Maps Appointment.Start to the StartDateTime field. 
            schedulerDataStorage.Appointments.Mappings.AppointmentId = "Fk_ManagerAvailability";        // Maps Appointment.AppointmentId to the Fk_ManagerAvailability field. 
            schedulerDataStorage.Appointments.Mappings.Subject = "Subject";         // Maps Appointment.Subject to the Subject field. 
            schedulerDataStorage.Appointments.Mappings.Description = "Note";    // Maps Appointment.Description to the Note field. 
            schedulerDataStorage.Appointments.Mappings.ResourceId = "Fk_SysUser";
            schedulerDataStorage.Appointments.DataSource = availabilityAppointments;
            SetTimeScale();
            SetCaption();
        }

        /// <summary>
        /// Resource counterpart. Slots are keyed by Fk_ResourceAvailability and placed in columns
        /// by Fk_Resource.
        /// </summary>
        private async Task ShowResourceAppointments(int resourceFilterID = 0)
        {
            var dsAvail = await _api.Get_ResourceAvailability(CalendarStartDate, CalendarEndDate);
            var availabilityAppointments = dsAvail.ToList();
            new ResourceAvailability();
            schedulerDataStorage.Appointments.Mappings.End = "EndDateTime";                   // Maps Appointment.End to the EndDateTime field. 
            schedulerDataStorage.Appointments.Mappings.Start = "StartDateTime";               // Maps Appointment.Start to the StartDateTime field. 
            schedulerDataStorage.Appointments.Mappings.AppointmentId = "Fk_ResourceAvailability";        // Maps Appointment.AppointmentId to the Fk_ResourceAvailability field. 
            schedulerDataStorage.Appointments.Mappings.Subject = "Subject";         // Maps Appointment.Subject to the Subject field. 
            schedulerDataStorage.Appointments.Mappings.Description = "Note";    // Maps Appointment.Description to the Note field. 
            schedulerDataStorage.Appointments.Mappings.ResourceId = "Fk_Resource";
            schedulerDataStorage.Appointments.DataSource = availabilityAppointments;
            SetTimeScale();
            SetCaption();
        }

        /// <summary>
        /// Writes the header label. A one-day view, where the end date is exactly one day after the
        /// start, shows a single date. Any longer view shows a start and end date.
        /// </summary>
        private void SetCaption()
        {
            string captionFormat;
            if ((CalendarEndDate - CalendarStartDate).Days == 1)
            {
                captionFormat = "{0}    {1:dddd d MMMM yyyy}";
            }
            else
            {
                captionFormat = "{0}    {1:ddddd d MMMM yyyy}" + "   >>   {2:ddddd d MMMM yyyy}";
            }
            string managerText = "";
            if (_columnMode == eColumnMode.Manager)
            {
                var manager = lstManagers.SelectedItem as Manager;
                managerText = manager.Code.HasValue() ? $"Manager: {manager.Name}" : "All managers";
            }
            else
            {
                var resource = lstResources.SelectedItem as Resource;
                managerText = resource.Name.HasValue() ? $"Resource: {resource.Name}" : "All resources";
            }
            // FormatExNoTrim is used so the spacing built into the format string is kept.
            this.txtCaption.Text = captionFormat.FormatExNoTrim(managerText, CalendarStartDate, CalendarEndDate);
        }

        /// <summary>
        /// Switching between the Staff and Resources tabs changes the column mode and reloads the
        /// columns and appointments.
        /// </summary>
        private async void tabLHS_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            await SetPageToTab();
        }
    }
}
