/*
 * Shows service departure availability in a grid bound to bsServiceAvail and lets the user edit
 * it, either for a date range (day mode) or for one day type (template mode). The constructor
 * starts PrepareForm, which restores the saved grid layout, loads the operator and service lists
 * and the first day, and only then attaches the date, service-check and grid handlers. Tab, date,
 * day-count, service-check, operator and Active changes all go through RefreshServiceAvail, which
 * asks CheckFormChanges before it calls LoadDay or LoadTemplate. Grid edits are tracked by the
 * IsEdited and IsDeleted flags on each row, and Save sends only flagged rows. Add, apply template
 * and copy template write straight to the server and then reload, while a legacy import merges
 * rows into the grid locally. Day notes for the shown range are loaded through a short timer into
 * a date-grouped tree.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using WelraRix.App.Forms.Itinerary;
using WelraRix.App.Forms.Shell;
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.ItineraryBO;
using static WelraRix.Server.Database.BusinessObjects.PosBO;
using static WelraRix.Server.Database.BusinessObjects.ResourceBO;
using static WelraRix.Server.Database.BusinessObjects.ServiceBO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.Components.Classes;
using WelraRix.App.Helpers;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Properties;
using WelraRix.App.Session;
using WelraRix.App.UiControls;

namespace WelraRix.App.Forms.Service
{
    /// <summary>
    /// One grid serves both modes, because its DataSource is swapped between day rows and template
    /// rows. Two flags, _suppressEvents and _updatingControls, keep bulk check changes and linked
    /// date edits from each starting their own reload.
    /// </summary>
    public class ServiceAvailForm : NxForm
    {
        /// <summary>
        /// All four API clients share the session's HttpClientApi.
        /// </summary>
        public ServiceAPI _ServiceAPI = new ServiceAPI(App_Session.HttpClientApi);
        private ResourceAPI _ResourceAPI = new ResourceAPI(App_Session.HttpClientApi);
        private ItineraryAPI _ItineraryAPI = new ItineraryAPI(App_Session.HttpClientApi);
        private PosAPI _PosAPI = new PosAPI(App_Session.HttpClientApi);
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
        /// <summary>
        /// Set from the selected tab. It decides whether RefreshServiceAvail calls LoadDay or
        /// LoadTemplate, and which columns, buttons and Functions menu items are enabled.
        /// </summary>
        private ServiceAvailForm.eScreenMode _ScreenMode;
        private List<Template> _TemplateDays;
        /// <summary>
        /// Holds the operator's whole service list as fetched. The check list and the grid's
        /// service lookup get only its active entries, while popAddServiceAvail receives this full
        /// list.
        /// </summary>
        private List<WelraRix.Server.Database.BusinessObjects.ServiceBO.Service> _Services;
        private BindingList<ServiceAvail> _ServiceAvailList = new BindingList<ServiceAvail>();
        /// <summary>
        /// True only while CheckAll or UnCheckAll runs in code. ServicesCheckList_ItemCheck then
        /// returns at once, and the caller reloads once afterwards.
        /// </summary>
        private bool _suppressEvents;
        /// <summary>
        /// Re-entrancy guard shared by DateCtrl_EditValueChanged and TxtDays_EditValueChanged,
        /// because each handler writes to the control the other one listens to.
        /// </summary>
        private bool _updatingControls;

        public ServiceAvailForm()
        {
            InitializeComponent();

            // The Day page is selected before the tab handlers are attached, so this assignment
            // starts no reload.
            TabScreenMode.SelectedTabPage = TabDayMode;
            TabScreenMode.SelectedPageChanging += TabScreenMode_SelectedPageChanging;
            TabScreenMode.SelectedPageChanged += TabScreenMode_SelectedPageChanged;

            _ScreenMode = eScreenMode.Day;

            // DateStart's EditValueChanged handler is not attached yet, so setting both dates to
            // today starts no reload.
            DateStart.DateTime = DateTime.Today;
            DateEnd.DateTime = DateTime.Today;

            DynamicGridHelper.Stylise(grid, false);
            // This setting chooses between the single Policy column and the three Allow columns,
            // so exactly one of the two sets stays visible.
            if (App.Session.SettingsIbis.Web_ActivityAvailV2)
            {
                colOnlinePolicyE.Visible = false;
            }
            else
            {
                ColAllowAgent.Visible = false;
                ColAllowPartner.Visible = false;
                ColAllowWeb.Visible = false;
            }

            // The constructor cannot await, so the task is kept in a field. Poke chains onto it so
            // that poked data is applied only after the first load.
            _PrepareFormTask = PrepareForm();
            // The continuation runs on the UI synchronisation context because CheckPrepareFormTask
            // may touch controls.
            _PrepareFormTask.ContinueWith(x =>
            {
                CheckPrepareFormTask();
            }, TaskScheduler.FromCurrentSynchronizationContext());

            // The check list shows each service's FullName, and each item's check state is bound
            // to that service's Checked property.
            ServicesCheckList.DisplayMember = "FullName";
            ServicesCheckList.CheckMember = "Checked";
        }

        private async Task PrepareForm()
        {
            await DynamicGridHelper.CheckSavedLayout(gridViewServiceAvail, "ServiceAvail");

            // LoadLists must finish first. It fills and fully checks ServicesCheckList, which
            // GetServiceList reads inside LoadDay. If LoadDay ran first, it would send "0" and
            // fetch no service rows.
            await LoadLists();
            await LoadDay();

            // These handlers are attached only after the first LoadLists and LoadDay have
            // finished. This keeps the initial operator, service and date assignments from firing
            // their own reloads while the form is still loading.
            ServicesCheckList.ItemCheck += ServicesCheckList_ItemCheck;

            DateStart.EditValueChanged += DateCtrl_EditValueChanged;
            DateEnd.EditValueChanged += DateCtrl_EditValueChanged;

            // The grid handlers are attached as lambdas, so they stay attached for the life of the
            // form.
            gridViewServiceAvail.RowStyle += (sender, e) => GridViewServiceAvail_RowStyle(sender, e);
            gridViewServiceAvail.CustomRowCellEdit += (sender, e) => GridViewServiceAvail_CustomRowCellEdit(sender, e);
            gridViewServiceAvail.ShowingEditor += (sender, e) => GridViewServiceAvail_ShowingEditor(sender, e);
            gridViewServiceAvail.CellValueChanged += (sender, e) => GridViewServiceAvail_CellValueChanged(sender, e);
        }

        /// <summary>
        /// Any cell edit marks the row as edited, and that flag is what both HasChanges and Save
        /// look for.
        /// </summary>
        private void GridViewServiceAvail_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            ServiceAvail serviceAvail = gridViewServiceAvail.GetRow(e.RowHandle) as ServiceAvail;
            if (serviceAvail != null)
            {
                serviceAvail.IsEdited = true;
            }
        }

        /// <summary>
        /// Switching tabs is cancelled if the user declines to abandon unsaved changes.
        /// </summary>
        private void TabScreenMode_SelectedPageChanging(object sender, DevExpress.XtraLayout.LayoutTabPageChangingEventArgs e)
        {
            if (!CheckFormChanges())
            {
                e.Cancel = true;
            }
        }

        private async void TabScreenMode_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            // The date column, taken and held counts, add, and day notes apply only to day mode.
            // The date column is shown only when multi-day is on, since a single-day view would
            // repeat one date.
            _ScreenMode = (TabScreenMode.SelectedTabPage == TabDayMode ? eScreenMode.Day : eScreenMode.Template);
            // The mode is stored before the refresh, so RefreshServiceAvail picks the loader that
            // matches the newly selected tab.
            await RefreshServiceAvail();

            colServiceDate.Visible = _ScreenMode == eScreenMode.Day && MultiDayChk.Checked;
            colTakenPlaces.Visible = colHeld.Visible = _ScreenMode == eScreenMode.Day;
            AddButton.Enabled = BtnAddDayNote.Enabled = _ScreenMode == eScreenMode.Day;
            TreeDayNotes.Enabled = DbObjectSummary.Enabled = _ScreenMode == eScreenMode.Day;
        }

        private void GridViewServiceAvail_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            try
            {
                // Only the delete column gets a per-row editor. Every other column keeps the
                // editor set for it in InitializeComponent.
                if (e.Column != colDelete)
                {
                    return;
                }

                object value = gridViewServiceAvail.GetRowCellValue(e.RowHandle, colTakenPlaces);
                // A null or DBNull taken count counts as 0. The delete button is shown only on
                // rows with no places taken; rows with bookings keep the default editor.
                int takenPlaces = (value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value));
                if (takenPlaces < 1)
                {
                    // riDeleteButton's ButtonClick is the only place that toggles IsDeleted for a
                    // single row. A row that does not get this editor therefore cannot be flagged
                    // for deletion from the grid.
                    e.RepositoryItem = riDeleteButton;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are caught here and shown as a critical dialog with the handler's
                // name as a prefix, so none escapes from the grid event.
                NxDialogExtra.Critical(this, "Error in GridViewServiceAvail_CustomRowCellEdit: " + ex.Message, "Error");
            }
        }

        private void GridViewServiceAvail_ShowingEditor(object sender, CancelEventArgs e)
        {
            try
            {
                // The service and time of a departure cannot be edited once any places are taken,
                // because the opening editor is cancelled.
                if (gridViewServiceAvail.FocusedColumn == colServiceDateTime || gridViewServiceAvail.FocusedColumn == colFk_Service)
                {
                    // ShowingEditor concerns the focused cell, so the taken count is read from the
                    // focused row. For example, a row with 2 taken refuses edits to Time and
                    // Service, but Max and Note stay editable.
                    object value = gridViewServiceAvail.GetFocusedRowCellValue(colTakenPlaces);
                    int takenPlaces = (value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value));
                    if (takenPlaces > 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, "Error in GridViewServiceAvail_ShowingEditor: " + ex.Message, "Error");
            }
        }

        private void GridViewServiceAvail_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                // This handler is attached only to gridViewServiceAvail, so the sender is always
                // that view.
                DevExpress.XtraGrid.Views.Grid.GridView grid = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                // Negative row handles are group or special rows and carry no ServiceAvail, so
                // they are skipped.
                if (e.RowHandle < 0 || grid.RowCount < 1)
                {
                    return;
                }
                ServiceAvail serviceAvail = grid.GetRow(e.RowHandle) as ServiceAvail;
                // Rows flagged for deletion stay visible, greyed and struck through, until Save
                // sends them.
                if (serviceAvail.IsDeleted)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Gray;
                    // The font is rebuilt from the row's current font with the Strikeout style.
                    e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Strikeout);
                }
                // Overbooked rows, where taken is greater than max, are highlighted. For example,
                // 12 taken against a max of 10 is shown in light coral.
                if (serviceAvail.TakenPlaces > serviceAvail.MaxPlaces)
                {
                    // UseBackColor must be set for the back colour to replace the view's default.
                    // A deleted row that is also overbooked shows grey struck-through text on the
                    // coral background.
                    e.Appearance.BackColor = System.Drawing.Color.LightCoral;
                    e.Appearance.Options.UseBackColor = true;
                }
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, "Error in GridViewServiceAvail_RowStyle: " + ex.Message, "Error");
                return;
            }
        }

        /// <summary>
        /// Reloads the grid for the current mode, but only after the user has agreed to drop
        /// unsaved edits. If CheckFormChanges returns false, the grid is left as it is and nothing
        /// is fetched.
        /// </summary>
        private async Task RefreshServiceAvail()
        {
            using (new HourGlassII())
            {
                // If the user declines, neither loader runs, and the rows and their edit flags
                // stay as they are.
                if (CheckFormChanges())
                {
                    if (_ScreenMode == eScreenMode.Day)
                    {
                        await LoadDay();
                    }
                    else
                    {
                        await LoadTemplate();
                    }
                }
            }
        }

        public override async void Poke(Form sender, object data, object result)
        {
            // Poke data is applied only after PrepareForm completes, so the date and operator it
            // sets are not overwritten by the initial load. It also runs on the UI thread.
            await _PrepareFormTask.ContinueWith(x =>
            {
                DoPokeData(data);
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void DoPokeData(object data)
        {
            // Only Poke_Day data is acted on, and any other data is ignored.
            if (data is Poke_Day)
            {
                using (new HourGlassII())
                {
                    Poke_Day poke_Day = (Poke_Day)data;
                    // The handlers attached in PrepareForm are live by now, so the date change and
                    // the operator change each start their own reload.
                    DateStart.DateTime = poke_Day.Day;
                    drpLstOperator.EditValue = poke_Day.fk_Operator;
                    // Turning multi-day off brings the end date back in line with the poked day.
                    MultiDayChk.Checked = false;
                }
            }
        }

        private async Task LoadLists()
        {
            List<Operator> _Operators = await this._ResourceAPI.Get_OperatorCodes();
            List<Operator> operators = _Operators.OrderBy(p => p.Name).ToList<Operator>();
            this.drpLstOperator._SetLookup(operators, "Fk_Contact", "Name");
            // The till is looked up by this machine's configured till name. Its Fk_Contact is
            // matched against the operators below.
            Device till = await this._PosAPI.Get_Till(App.Session.SettingsMachine.TillName);
            // Prefers the operator linked to this machine's till. If there is no till or no match,
            // it falls back to the first operator by name.
            Operator firstOperator = operators.FirstOrDefault(p => p.Fk_Contact == till?.Fk_Contact) ?? operators.FirstOrDefault();
            this.drpLstOperator.EditValue = firstOperator.Fk_Contact;
            // Services are fetched for the operator just chosen. Both lists below are filtered to
            // active services and sorted by FullName.
            this._Services = await this._ServiceAPI.Get_Services(true, firstOperator.Fk_Contact);
            ServicesCheckList.DataSource = _Services
                .Where(p => p.Active)
                .OrderBy(p => p.FullName)
                .ToList<WelraRix.Server.Database.BusinessObjects.ServiceBO.Service>();
            this.ServicesCheckList.CheckAll();
            // InitializeComponent sets the lookup's DisplayMember to Name, so a grid cell shows
            // Name while the drop-down column lists FullName.
            this.riLookUpEditService.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName"));
            this.riLookUpEditService.DataSource = _Services
                .Where(p => p.Active)
                .OrderBy(p => p.FullName)
                .ToList<WelraRix.Server.Database.BusinessObjects.ServiceBO.Service>();
            // The lookup is fed int and string pairs from the eOnlinePolicy enum. Its int Key
            // matches the int OnlinePolicyE stored on each row.
            this.riLookupEditPolicy.DataSource = EnumEx.ToDictionary<Server.Database.ServiceAvail.eOnlinePolicy>().ToList<KeyValuePair<int, string>>();
            this.riLookupEditPolicy.ValueMember = "Key";
            this.riLookupEditPolicy.DisplayMember = "Value";

        }

        /// <summary>
        /// Loads day-mode rows for the range [dayStart, dayEnd), where dayEnd is excluded. For
        /// example, a start on the 8th with 3 days gives an end on the 11th, so rows for the 8th,
        /// 9th and 10th are fetched.
        /// </summary>
        private async Task LoadDay()
        {
            DateTime dayStart = DateStart.DateStart;
            // An empty or zero day count is treated as one day, so the range never has zero length
            // and the single-day view still shows the start date.
            int days = TxtDays.Text._Int();
            if (days == 0)
            {
                days = 1;
            }
            // dayEnd is the exclusive upper bound of the range passed to Get_ServiceAvail.
            DateTime dayEnd = dayStart.AddDays(days);
            string serviceList = GetServiceList();

            // The server is given the range and the checked service keys. The Active filter below
            // is then applied to the result on the client.
            List<ServiceAvail> list = await _ServiceAPI.Get_ServiceAvail(dayStart, dayEnd, serviceList);
            // The Active box splits rows by OnlinePolicyE. When checked, only rows with a non-zero
            // policy are shown; when unchecked, only rows with policy 0 are shown. No view shows
            // both at once.
            if (this.chkActive.Checked)
            {
                list = list.Where(p => p.OnlinePolicyE != (int)Server.Database.ServiceAvail.eOnlinePolicy.Inactive).ToList<ServiceAvail>();
            }
            else
            {
                list = list.Where(p => p.OnlinePolicyE == (int)Server.Database.ServiceAvail.eOnlinePolicy.Inactive).ToList<ServiceAvail>();
            }
            // A new List replaces the DataSource, and rows carrying unsaved IsEdited or IsDeleted
            // flags go with the old list. This is why RefreshServiceAvail asks CheckFormChanges
            // first. HasChanges and Save cast this list back to List<ServiceAvail>.
            this.bsServiceAvail.DataSource = list;

            // Day notes depend on the same date range, so their reload is queued on the timer
            // rather than fetched inline.
            StartDayNoteTimer();
        }

        /// <summary>
        /// The grid is cleared first, so with no day type selected it stays empty and Add is
        /// disabled.
        /// </summary>
        private async Task LoadTemplate()
        {
            this.bsServiceAvail.DataSource = null;
            Template selectedTemplate = this.lstServiceTemplates._Selected as Template;
            // When a tab switch reaches this line, TabScreenMode_SelectedPageChanged sets
            // AddButton.Enabled again after this method returns. The value set here therefore
            // lasts only when LoadTemplate is reached through a day-type change.
            AddButton.Enabled = selectedTemplate != null;
            if (selectedTemplate == null)
            {
                return;
            }
            string serviceList = GetServiceList();

            // Template rows are fetched by template key and the checked services, with no date
            // range.
            List<ServiceAvail> list = await this._ServiceAPI.Get_ServiceTemplate(selectedTemplate.Fk_ServiceTemplate, serviceList);
            this.bsServiceAvail.DataSource = list;
        }

        /// <summary>
        /// Builds the comma-separated list of checked service keys sent to the server, such as
        /// "12,15,31". With nothing checked it returns "0", which keeps the parameter non-empty.
        /// </summary>
        private string GetServiceList()
        {
            if (this.ServicesCheckList.CheckedItems.Count == 0)
            {
                return "0";
            }
            string serviceList = "";

            foreach (var item in this.ServicesCheckList.CheckedItems)
            {
                // Each checked item is one of the Service objects bound as the check list's
                // DataSource.
                WelraRix.Server.Database.BusinessObjects.ServiceBO.Service service = item as WelraRix.Server.Database.BusinessObjects.ServiceBO.Service;
                serviceList = serviceList._Append(service.Fk_Service.ToString(), ",");

            }

            return serviceList;
        }

        private async void MultiDayChk_CheckedChanged(object sender, EventArgs e)
        {
            // The date column is moved next to the delete column so multi-day rows can be told
            // apart.
            if (MultiDayChk.Checked)
            {
                TxtDays.Enabled = DateEnd.Enabled = true;
                colServiceDate.VisibleIndex = 1;
                // Turning multi-day on changes neither date, so the reload uses the day count that
                // TxtDays already holds.
                await RefreshServiceAvail();
            }
            else
            {
                TxtDays.Enabled = DateEnd.Enabled = false;
                colServiceDate.Visible = false;
                // Leaving multi-day snaps the end date back to the start date. That change goes
                // through DateCtrl_EditValueChanged, which reloads the grid.
                DateEnd.EditValue = DateStart.EditValue;
            }
        }

        /// <summary>
        /// DateStart, DateEnd and TxtDays each update the others. The _updatingControls flag stops
        /// the change that this handler makes from re-entering here or TxtDays_EditValueChanged.
        /// The flag is cleared in finally before the refresh so that later user edits still get
        /// through.
        /// </summary>
        private async void DateCtrl_EditValueChanged(object sender, EventArgs e)
        {
            if (_updatingControls)
            {
                return;
            }
            int days;
            try
            {
                _updatingControls = true;
                // With multi-day off, the end date follows the start date, so a single day is
                // always shown.
                if (!MultiDayChk.Checked)
                {
                    // With multi-day off, DateEnd is written while the guard flag is set. Its own
                    // EditValueChanged event therefore returns at once instead of reloading a
                    // second time.
                    DateEnd.EditValue = DateStart.EditValue;
                }
                // The day count is taken from the whole days between the two date edits and
                // written back only when it differs, which avoids a redundant change event.
                days = (DateEnd.DateEnd - DateStart.DateStart).Days;
                // With multi-day off, both edits hold the same day, so days is 0 and TxtDays shows
                // 0, which LoadDay turns into one day. Start on the 8th and end on the 11th give
                // 3, which matches LoadDay fetching the 8th, 9th and 10th.
                if (TxtDays.Text._Int() != days)
                {
                    TxtDays.EditValue = days;
                }
            }
            finally
            {
                _updatingControls = false;
            }

            await RefreshServiceAvail();
        }

        /// <summary>
        /// The reverse of DateCtrl_EditValueChanged: a typed day count moves the end date to start
        /// plus that many days. For example, start on the 8th with "4" gives an end on the 12th.
        /// </summary>
        private async void TxtDays_EditValueChanged(object sender, EventArgs e)
        {
            if (_updatingControls)
            {
                return;
            }
            int days;
            DateTime dayEnd;

            try
            {
                _updatingControls = true;
                days = TxtDays.Text._Int();
                dayEnd = DateStart.DateStart.AddDays(days);
                // Even when DateEnd is written, DateCtrl_EditValueChanged returns early because
                // the flag is still set, so only the refresh below runs.
                if (DateEnd.DateEnd != dayEnd)
                {
                    DateEnd.EditValue = dayEnd;
                }
            }
            finally
            {
                _updatingControls = false;
            }
            await RefreshServiceAvail();
        }

        private async void ServicesCheckList_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            await RefreshServiceAvail();
        }

        /// <summary>
        /// The menu is rebuilt on every click so each item's enabled state reflects the current
        /// mode and multi-day setting.
        /// </summary>
        private void btnFunctions_ArrowButtonClick(object sender, EventArgs e)
        {
            // A new popup is built on each click of btnFunctions, because this handler is attached
            // to the button's Click event in InitializeComponent.
            DevExpress.Utils.Menu.DXPopupMenu functionsSubMenu = new DevExpress.Utils.Menu.DXPopupMenu();
            foreach (var item in EnumEx.ToDictionary<eFunctionsMenu>())
            {
                // The captions and int keys come from EnumEx.ToDictionary over eFunctionsMenu.
                // Every item routes to FunctionsMenu_Click, which reads the key back from the Tag.
                DevExpress.Utils.Menu.DXMenuItem menuOption = new DevExpress.Utils.Menu.DXMenuItem(item.Value, FunctionsMenu_Click) { Tag = item.Key };
                if (item.Key == (int)eFunctionsMenu.DeleteEmpty)
                {
                    // Delete empty needs day rows that carry taken counts.
                    menuOption.Enabled = _ScreenMode == eScreenMode.Day;
                }
                if (item.Key == (int)eFunctionsMenu.ApplyTemplate)
                {
                    // A template can be applied only to a single day in day mode, since it is
                    // applied to DateStart alone.
                    menuOption.Enabled = _ScreenMode == eScreenMode.Day && !MultiDayChk.Checked;
                }
                // History opens for DateStart, which exists only in day mode.
                if (item.Key == (int)eFunctionsMenu.History)
                {
                    menuOption.Enabled = _ScreenMode == eScreenMode.Day;
                }
                // Copy and import both write into the selected day type, so they need template
                // mode.
                if (item.Key == (int)eFunctionsMenu.CopyTemplate)
                {
                    menuOption.Enabled = _ScreenMode == eScreenMode.Template;
                }
                if (item.Key == (int)eFunctionsMenu.ImportTemplate)
                {
                    menuOption.Enabled = _ScreenMode == eScreenMode.Template;
                }
                functionsSubMenu.Items.Add(menuOption);
            }
            // DayType has no condition above, so it stays enabled in both modes.
            this.btnFunctions.DropDownControl = functionsSubMenu;
        }

        private void FunctionsMenu_Click(object sender, EventArgs e)
        {
            // The Tag holds the enum value as an int from EnumEx.ToDictionary and is cast back
            // here.
            eFunctionsMenu eMenuItem = (eFunctionsMenu)((DevExpress.Utils.Menu.DXMenuItem)sender).Tag;
            switch (eMenuItem)
            {
                case eFunctionsMenu.History:
                    ShowHistory();
                    break;
                case eFunctionsMenu.DeleteEmpty:
                    DeleteEmptyServices();
                    break;
                case eFunctionsMenu.ApplyTemplate:
                    ApplyTemplateDay();
                    break;
                case eFunctionsMenu.DayType:
                    OpenTemplateDay();
                    break;
                case eFunctionsMenu.CopyTemplate:
                    CopyTemplate();
                    break;
                case eFunctionsMenu.ImportTemplate:
                    ImportTemplate();
                    break;
                default:
                    break;
            }
        }

        private void ShowHistory()
        {
            using (popHistory frm = new popHistory())
            {
                // Only the start date is passed, even when multi-day is on.
                frm.ShowAsDialog(DateStart.DateStart);
            }
        }

        /// <summary>
        /// Only marks rows with no places taken. Nothing is removed on the server until Save is
        /// pressed.
        /// </summary>
        private void DeleteEmptyServices()
        {
            // The cast gives null when no list is bound, for example in template mode with no day
            // type selected. In that case nothing is flagged.
            List<ServiceAvail> avails = this.bsServiceAvail.DataSource as List<ServiceAvail>;
            if (avails != null)
            {
                // Only rows with exactly zero places taken are flagged, which matches the rule for
                // showing the delete button.
                foreach (ServiceAvail item in avails.Where(p => p.TakenPlaces == 0).ToList())
                {
                    item.IsDeleted = true;
                }
            }
            // The bindings are reset so the row style repaints the newly flagged rows.
            this.bsServiceAvail.ResetBindings(false);
        }

        private async Task ApplyTemplateDay()
        {
            Operator selOp = this.drpLstOperator._Selected as Operator;
            // Day types are fetched for the operator currently selected.
            List<Template> dayTemplates = await this._ServiceAPI.Get_Templates(selOp.Fk_Contact);
            List<string> templateNames = dayTemplates.OrderBy(p => p.Name).Select(p => p.Name).ToList<string>();
            using (popList frm = new popList())
            {
                // The dialog title shows the start date as a short day name, the day number, the
                // short month and the year.
                frm.ShowAsDialogue(string.Format("Apply template to: {0}", DateStart.DateStart.ToString("ddd d MMM yyyy")), templateNames, 0, "", true);
                if (frm.DialogResult == DialogResult.OK)
                {
                    using (new HourGlassII())
                    {
                        // The chosen template is matched back by name, so it relies on template
                        // names being distinct within the operator.
                        Template templateSelected = dayTemplates.Where<Template>(p => p.Name == frm.SelectedItem).FirstOrDefault<Template>();
                        // The template is applied on the server to DateStart alone.
                        await this._ServiceAPI.Put_ApplyTemplate(templateSelected.Fk_ServiceTemplate, DateStart.DateStart);
                        // The reload goes through CheckFormChanges. If unsaved grid edits exist
                        // and the user declines to drop them, the grid does not show the applied
                        // rows.
                        await this.RefreshServiceAvail();
                    }
                }
            }
        }

        private void OpenTemplateDay()
        {
            // Hands eNxForms.ServiceDay to App.Forms.PokeForm with null data and a null result.
            App.Forms.PokeForm(this, eNxForms.ServiceDay, null, null, true, false);
        }

        private async Task CopyTemplate()
        {
            // The selected day type is the copy destination. Without one the function returns
            // without asking anything.
            Template destinationTemplate = this.lstServiceTemplates._Selected as Template;

            if (destinationTemplate == null)
            {
                return;
            }
            Operator selOp = this.drpLstOperator._Selected as Operator;
            List<Template> dayTemplates = await this._ServiceAPI.Get_Templates(selOp.Fk_Contact);
            // The destination template is left out of the source choices, so a template cannot be
            // copied onto itself.
            List<string> templateNames = dayTemplates.Where(p => p.Fk_ServiceTemplate != destinationTemplate.Fk_ServiceTemplate).OrderBy(p => p.Name).Select(p => p.Name).ToList<string>();
            using (popList frm = new popList())
            {
                frm.ShowAsDialogue(string.Format("Copying template to: {0}", destinationTemplate.Name), templateNames, 0, "", true);
                if (frm.DialogResult == DialogResult.OK)
                {
                    Template templateSelected = dayTemplates.Where<Template>(p => p.Name == frm.SelectedItem).FirstOrDefault<Template>();
                    // Only an explicit No cancels the copy.
                    if (NxDialogExtra.YesNo(this, string.Format("Copy template day from <b>{0}</b> to <b>{1}</b>", templateSelected.Name, destinationTemplate.Name), "Confirm pickup copy", true) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }

                    using (new HourGlassII())
                    {
                        // The source key comes first and the destination key second.
                        await this._ServiceAPI.Put_CopyTemplate(templateSelected.Fk_ServiceTemplate, destinationTemplate.Fk_ServiceTemplate);
                        await this.RefreshServiceAvail();
                    }
                }
            }

        }

        private async Task ImportTemplate()
        {
            Template destinationTemplate = this.lstServiceTemplates._Selected as Template;

            if (destinationTemplate == null)
            {
                return;
            }
            // Legacy templates are fetched without an operator key. The operator is supplied only
            // when a legacy template's rows are requested below.
            List<Template> dayTemplates = await this._ServiceAPI.Get_LegacyTemplates();
            List<string> templateNames = dayTemplates.OrderBy(p => p.Name).Select(p => p.Name).ToList<string>();
            Operator selOp = this.drpLstOperator._Selected as Operator;

            if (selOp == null)
            {
                return;
            }
            using (popList frm = new popList())
            {
                frm.ShowAsDialogue("Copy legacy template", templateNames, 0, "", true);
                if (frm.DialogResult == DialogResult.OK)
                {
                    Template templateSelected = dayTemplates.Where<Template>(p => p.Name == frm.SelectedItem).FirstOrDefault<Template>();
                    using (new HourGlassII())
                    {
                        // The server returns the legacy rows shaped for the destination day type
                        // and operator.
                        List<ServiceAvail> legacyServices = await this._ServiceAPI.Get_LegacyTemplate(templateSelected.Fk_ServiceTemplate, destinationTemplate.Fk_ServiceTemplate, selOp.Fk_Contact);
                        // Legacy rows are merged into the grid locally and are not saved here. A
                        // row is skipped when the grid already has one with the same service and
                        // date-time, so repeated imports do not duplicate departures.
                        List<ServiceAvail> destinationList = this.bsServiceAvail.DataSource as List<ServiceAvail> ?? new List<ServiceAvail>();
                        foreach (ServiceAvail item in legacyServices)
                        {
                            // For example, if the grid already holds service 12 at 09:30, an
                            // imported row for service 12 at 09:30 is dropped, while one at 10:00
                            // is added.
                            if (!destinationList.Any(p => p.Fk_Service == item.Fk_Service && p.ServiceDateTime == item.ServiceDateTime))
                            {
                                destinationList.Add(item);
                            }
                        }

                        // When a list was already bound, this is the same object with rows
                        // appended. ResetBindings makes the grid show the new rows.
                        this.bsServiceAvail.DataSource = destinationList;
                        this.bsServiceAvail.ResetBindings(false);
                    }

                }
            }
        }
        private async void drpLstOperator_EditValueChanged(object sender, EventArgs e)
        {
            Operator selOp = this.drpLstOperator._Selected as Operator;
            if (selOp == null)
            {
                return;
            }
            // The service list is rebuilt for the newly chosen operator in the same way LoadLists
            // builds it.
            this._Services = await this._ServiceAPI.Get_Services(true, selOp.Fk_Contact);
            ServicesCheckList.DataSource = _Services
                .Where(p => p.Active)
                .OrderBy(p => p.FullName)
                .ToList<WelraRix.Server.Database.BusinessObjects.ServiceBO.Service>();
            // CheckAll would raise ItemCheck once per item and trigger a refresh each time.
            // Suppressing it here leaves the single RefreshServiceAvail below to do the reload.
            _suppressEvents = true;
            // Re-checks the select-all box so it matches the list, which is fully checked after an
            // operator change.
            checkEdit1.Checked = true;
            ServicesCheckList.CheckAll();
            _suppressEvents = false;
            await RefreshServiceAvail();

            // The grid's service lookup is refreshed only after the reload, so the new rows are
            // first drawn against the previous operator's service lookup.
            this.riLookUpEditService.DataSource = _Services
                .Where(p => p.Active)
                .OrderBy(p => p.FullName)
                .ToList<WelraRix.Server.Database.BusinessObjects.ServiceBO.Service>();


            // Day types are per operator, so the template list is rebuilt. Clearing the selection
            // afterwards means the template view starts empty until a day type is picked.
            List<Template> dayTemplates = await this._ServiceAPI.Get_Templates(selOp.Fk_Contact);
            this.lstServiceTemplates._SetLookup(dayTemplates, "Fk_ServiceTemplate", "Name", "---   Select day type   ---");

            // Clearing the value raises lstServiceTemplates_EditValueChanged. In template mode
            // that calls LoadTemplate, which empties the grid and disables Add.
            this.lstServiceTemplates.EditValue = null;
        }

        private async void lstServiceTemplates_EditValueChanged(object sender, EventArgs e)
        {
            // In day mode the grid holds date rows, so a day-type change must not replace them.
            if (_ScreenMode != eScreenMode.Template)
            {
                return;
            }
            using (new HourGlassII())
            {
                await LoadTemplate();
            }
        }

        private async void SaveButton_Click(object sender, EventArgs e)
        {
            using (new HourGlassII())
            {
                // Any pending grid edit is committed before the changed rows are collected.
                bsServiceAvail.EndEdit();
                List<ServiceAvail> serviceAvails = bsServiceAvail.DataSource as List<ServiceAvail>;
                if (serviceAvails == null)
                {
                    return;
                }
                // Only rows flagged as edited or deleted are sent. Nothing is sent when no rows
                // are flagged.
                List<ServiceAvail> changedRows = serviceAvails.Where(p => p.IsEdited || p.IsDeleted).ToList();
                if (!changedRows.Any())
                {
                    return;
                }
                // Edited rows and rows flagged for deletion go to the server together in one call.
                await _ServiceAPI.Put_ServiceAvail(changedRows);
                // The edited flags are cleared before the reload, so CheckFormChanges inside
                // RefreshServiceAvail does not ask about rows that were just saved.
                changedRows.ForEach(x => x.IsEdited = false);
                await RefreshServiceAvail();
            }
        }

        private void riDeleteButton_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // ButtonClick comes from the editor of the focused cell, so the focused row is the row
            // whose button was pressed.
            ServiceAvail serviceAvail = gridViewServiceAvail.GetFocusedRow() as ServiceAvail;
            // The delete button toggles the flag, so a second click restores the row.
            serviceAvail.IsDeleted = !serviceAvail.IsDeleted;
            bsServiceAvail.EndEdit();
            // The editor is closed and the row refreshed so the strikeout style shows straight
            // away.
            gridViewServiceAvail.CloseEditor();
            gridViewServiceAvail.RefreshRow(gridViewServiceAvail.FocusedRowHandle);
        }

        private void gridViewServiceAvail_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ServiceAvail serviceAvail = gridViewServiceAvail.GetFocusedRow() as ServiceAvail;
            if (serviceAvail == null)
            {
                return;
            }
            // The summary panel is given the type name and key of the focused row.
            DbObjectSummary.ShowSummary("ServiceAvail", serviceAvail.Fk_ServiceAvail);
        }

        private async void AddButton_Click(object sender, EventArgs e)
        {
            // Adding saves the new row and then reloads the grid, which would discard any unsaved
            // grid edits, so adding is blocked until those are saved or abandoned.
            if (HasChanges())
            {
                NxDialogExtra.Warning(this, "Please save or abandon your changes before adding a new service.", "Unsaved Changes");
                return;
            }
            // The dialog receives the operator's full service list, inactive services included.
            using (popAddServiceAvail frm = new popAddServiceAvail(_Services))
            {
                ServiceAvail serviceAvail = new ServiceAvail();
                // New rows start with a non-zero policy, so they appear under the Active filter
                // after the reload.
                serviceAvail.OnlinePolicyE = (int)Server.Database.ServiceAvail.eOnlinePolicy.Internal;
                if (this._ScreenMode == eScreenMode.Day)
                {
                    // In day mode the new departure starts on the start date. In multi-day mode it
                    // does not take the end date.
                    serviceAvail.ServiceDateTime = DateStart.DateStart;
                    frm.ShowAsDialogue(serviceAvail, null);
                }
                else
                {
                    // In template mode, Add is enabled only after LoadTemplate finds a selected
                    // day type, so a template is expected here.
                    Template selectedTemplate = this.lstServiceTemplates._Selected as Template;
                    // In template mode, the new row takes its date from the template and is tied
                    // to that template.
                    serviceAvail.ServiceDateTime = selectedTemplate.ServiceDate;
                    serviceAvail.Fk_ServiceTemplate = selectedTemplate.Fk_ServiceTemplate;
                    frm.ShowAsDialogue(serviceAvail, selectedTemplate.Name);
                }
                if (frm.DialogResult == DialogResult.OK)
                {
                    using (new HourGlassII())
                    {
                        // The new row goes through the same Put_ServiceAvail call that Save uses,
                        // as a one-row list.
                        List<ServiceAvail> list = new List<ServiceAvail> { serviceAvail };
                        await this._ServiceAPI.Put_ServiceAvail(list);
                    }
                    // HasChanges was false on entry, so CheckFormChanges inside the refresh does
                    // not prompt.
                    await RefreshServiceAvail();
                }
            }
        }

        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            // The server rebalances the start date before the grid is reloaded, so the counts
            // shown reflect the rebalance.
            await this._ServiceAPI.Method_RebalanceServiceAvail(DateStart.DateStart);
            await RefreshServiceAvail();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // The form closes only when there are no edits or the user agrees to drop them.
            if (CheckFormChanges())
            {
                Close();
            }
        }
        /// <summary>
        /// Returns true when it is fine to discard the grid data, either because there are no edits
        /// or because the user confirmed abandoning them.
        /// </summary>
        private bool CheckFormChanges()
        {
            if (bsServiceAvail == null)
            {
                return true;
            }
            bool hasChanges = HasChanges();

            if (hasChanges)
            {
                // Any answer other than No counts as agreeing to abandon the edits.
                if (NxDialogExtra.YesNo(this
                , "Abandon changes"
                , "Warning"
                , true) == DialogResult.No)
                {
                    return false;
                }
            }

            return true;
        }

        private bool HasChanges()
        {
            // The cast also gives null while the DataSource is still the type set in
            // InitializeComponent, so no changes are reported before the first load.
            List<ServiceAvail> serviceAvails = bsServiceAvail.DataSource as List<ServiceAvail>;
            // Only rows flagged IsEdited count as changes here.
            return serviceAvails != null && serviceAvails.Any(p => p.IsEdited);
        }

        private void TreeDayNotes_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            DayNoteTreeNode rowData = TreeDayNotes.GetDataRecordByNode(e.Node) as DayNoteTreeNode;
            if (rowData != null && rowData.NodeType == DayNoteTreeNode.eType.Date)
            {
                // Date rows are drawn in bold monospaced Consolas at 1.1 times the tree's font
                // size, so a 10 pt tree font gives 11 pt. The fixed width lets the padding from
                // FixedWidthDate line the dates up.
                e.Appearance.Font = new System.Drawing.Font("Consolas", TreeDayNotes.Font.Size * 1.1f, System.Drawing.FontStyle.Bold);
            }
        }

        private async void chkActive_CheckedChanged(object sender, EventArgs e)
        {
            // Flipping Active switches the grid between rows with policy 0 and rows with any other
            // policy.
            await RefreshServiceAvail();
        }

        private void TreeDayNotes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = TreeDayNotes.CalcHitInfo(e.Location);
            DayNoteTreeNode rowData = TreeDayNotes.GetDataRecordByNode(hitInfo.Node) as DayNoteTreeNode;
            // Only detail nodes carry a DayNote in Tag. Date nodes are built with a null Tag, so
            // double-clicking a date does nothing.
            if (rowData != null && rowData.Tag is DayNote)
            {
                using (popDayNote frm = new popDayNote())
                {
                    frm.ShowAsDialogue(rowData.Tag as DayNote);
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        // A saved edit reloads the whole note tree through the timer.
                        StartDayNoteTimer();
                    }
                }
            }
        }

        /// <summary>
        /// The timer is stopped first so each StartDayNoteTimer call causes a single load. The 200
        /// ms interval also merges bursts of calls into one fetch.
        /// </summary>
        private async void TimerDayNotes_Tick(object sender, EventArgs e)
        {
            timerDayNotes.Enabled = false;
            // Notes are requested by the start date, and the filter below keeps only those inside
            // the shown range.
            List<DayNote> daynotes = await _ItineraryAPI.Get_DayNotes(DateStart.DateStart);
            List<DayNoteTreeNode> treeNodes = new List<DayNoteTreeNode>();
            // The counter is not reset per date, so child ids keep rising across groups.
            int id = 1;
            // Notes are limited to the shown date range and grouped one node per date, with the
            // notes as child nodes.
            foreach (IGrouping<DateTime, DayNote> grp in daynotes.Where(p => p.DateTime >= DateStart.DateStart && p.DateTime < DateEnd.DateEnd).GroupBy(p => p.Date))
            {
                string dateId = grp.Key._ToIsoFormatDateOnly();
                // Date nodes pass an empty second argument and detail nodes pass dateId there,
                // which places each note under its own date node.
                treeNodes.Add(new DayNoteTreeNode(dateId, "", FixedWidthDate(grp.Key), DayNoteTreeNode.eType.Date, null));
                foreach (DayNote note in grp)
                {
                    // Child ids combine the date id with a running counter, such as dateId + "|1",
                    // so they stay unique across all dates in the tree.
                    string childId = dateId + string.Format("|{0}", id++);
                    treeNodes.Add(new DayNoteTreeNode(childId, dateId, note.Note, DayNoteTreeNode.eType.Detail, note));
                }
            }
            // TreeDayNotes is bound to bsDayNotes, so replacing this DataSource rebuilds the tree.
            bsDayNotes.DataSource = treeNodes;
            if (treeNodes.Any())
            {
                // Only the first date node is expanded.
                TreeDayNotes.Nodes.FirstNode.ExpandAll();
            }
        }

        /// <summary>
        /// Single-digit days get an extra space so dates line up in the fixed-width font: "Mon  5
        /// Aug 2024" against "Mon 15 Aug 2024".
        /// </summary>
        private string FixedWidthDate(DateTime date)
        {
            if (date.Day <= 9)
            {
                return date.ToString("ddd  d MMM yyyy");
            }
            return date.ToString("ddd d MMM yyyy");
        }

        private void BtnAddDayNote_Click(object sender, EventArgs e)
        {
            // New notes are dated on the start date, even when multi-day is on.
            DayNote note = new DayNote { DateTime = DateStart.DateStart };
            using (popDayNote frm = new popDayNote())
            {
                frm.ShowAsDialogue(note);
                if (frm.DialogResult == DialogResult.OK)
                {
                    StartDayNoteTimer();
                }
            }
        }

        /// <summary>
        /// Called from LoadDay and from both note dialogs. The load runs later in
        /// TimerDayNotes_Tick on the UI thread, because this is a Windows Forms timer.
        /// </summary>
        private void StartDayNoteTimer()
        {
            timerDayNotes.Interval = 200;
            timerDayNotes.Enabled = true;
        }

        /// <summary>
        /// The select-all box checks or unchecks every service. Events are suppressed during the
        /// bulk change so only one reload follows.
        /// </summary>
        private async void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            _suppressEvents = true;
            if (!checkEdit1.Checked)
            {
                ServicesCheckList.UnCheckAll();
            }
            else
            {
                ServicesCheckList.CheckAll();
            }
            _suppressEvents = false;
            await RefreshServiceAvail();
        }

        private void Email_Click(object sender, EventArgs e)
        {
            // Both report buttons work only on the rows selected in the grid, and do nothing when
            // none are selected.
            List<ServiceAvail> serviceAvails = SelectedServiceAvails();
            if (serviceAvails.Count == 0)
            {
                return;
            }
            // Builds a label such as "ABC@09:30, XYZ@14:00" for the report window caption.
            string serviceTimes = serviceAvails.Select(p => string.Format("{0}@{1:HH:mm}", p.ServiceCode, p.ServiceDateTime)).ToList()._Join(", ");
            // Email uses the Customer report type with the true flag. BtnManifests_Click uses the
            // Operational type with false.
            ServiceAvailReportForm frm = new ServiceAvailReportForm(serviceAvails.Select(p => p.Fk_ServiceAvail).Distinct().ToList<int>(), true, Server.Database.SysReport.eReportType.Customer, string.Format("Send boarding pass email for:   {0}", serviceTimes))
            {
                MdiParent = App.Forms.MdiParent
            };
            frm.Show();
        }

        private void BtnManifests_Click(object sender, EventArgs e)
        {
            List<ServiceAvail> serviceAvails = SelectedServiceAvails();
            if (serviceAvails.Count == 0)
            {
                return;
            }
            string serviceTimes = serviceAvails.Select(p => string.Format("{0}@{1:HH:mm}", p.ServiceCode, p.ServiceDateTime)).ToList()._Join(", ");
            // The service label is built the same way as in Email_Click, and only the flag, report
            // type and caption text differ.
            ServiceAvailReportForm frm = new ServiceAvailReportForm(serviceAvails.Select(p => p.Fk_ServiceAvail).Distinct().ToList<int>(), false, Server.Database.SysReport.eReportType.Operational, string.Format("Operational manifests for:   {0}", serviceTimes))
            {
                MdiParent = App.Forms.MdiParent
            };
            frm.Show();
        }

        /// <summary>
        /// Returns the grid's selected rows with duplicates removed; the result is empty when
        /// nothing is selected.
        /// </summary>
        private List<ServiceAvail> SelectedServiceAvails()
        {
            List<ServiceAvail> serviceAvails = new List<ServiceAvail>();

            // With MultiSelect on, GetSelectedRows returns the handle of every selected row.
            foreach (var rowIndex in gridViewServiceAvail.GetSelectedRows())
            {
                ServiceAvail serviceAvail = gridViewServiceAvail.GetRow(rowIndex) as ServiceAvail;
                serviceAvails.Add(serviceAvail);
            }
            // Distinct relies on ServiceAvail's equality, so a row selected twice is passed once.
            return serviceAvails.Distinct().ToList<ServiceAvail>();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The binding sources, the behaviour manager and the day-note timer were all
                // created with this container, so disposing it also disposes the timer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceAvailForm));
            this.layoutParent = new DevExpress.XtraLayout.LayoutControl();
            this.BtnManifests = new DevExpress.XtraEditors.SimpleButton();
            this.BtnEmailCustomers = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.chkActive = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.BtnAddDayNote = new DevExpress.XtraEditors.SimpleButton();
            this.TreeDayNotes = new DevExpress.XtraTreeList.TreeList();
            this.colDayNoteTxt = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bsDayNotes = new System.Windows.Forms.BindingSource(this.components);
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.lstServiceTemplates = new WelraRix.App.UiControls.DropListEx();
            this.drpLstOperator = new WelraRix.App.UiControls.DropListEx();
            this.btnFunctions = new DevExpress.XtraEditors.DropDownButton();
            this.searchControl1 = new DevExpress.XtraEditors.SearchControl();
            this.ServicesCheckList = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.TxtDays = new WelraRix.App.UiControls.TextEx();
            this.MultiDayChk = new System.Windows.Forms.CheckBox();
            this.DateEnd = new WelraRix.App.UiControls.DateEx();
            this.DateStart = new WelraRix.App.UiControls.DateEx();
            this.DbObjectSummary = new WelraRix.App.UiControls.DbObjectSummary();
            this.AddButton = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.BtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.bsServiceAvail = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewServiceAvail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colServiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_ServiceAvail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Service = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLookUpEditService = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colServiceDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riTimeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.colTakenPlaces = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxPlaces = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOnlinePolicyE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLookupEditPolicy = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colResGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDriver = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartureNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHeld = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColAllowAgent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColAllowPartner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColAllowWeb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riDeleteButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlSummary = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabScreenMode = new DevExpress.XtraLayout.TabbedControlGroup();
            this.TabDayMode = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabTemplates = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutcontrolitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.xpBindingSource1 = new DevExpress.Xpo.XPBindingSource(this.components);
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.timerDayNotes = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutParent)).BeginInit();
            this.layoutParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeDayNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDayNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstServiceTemplates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpLstOperator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServicesCheckList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsServiceAvail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewServiceAvail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookUpEditService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTimeEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupEditPolicy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDeleteButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabScreenMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabDayMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutcontrolitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutParent
            // 
            this.layoutParent.Controls.Add(this.BtnManifests);
            this.layoutParent.Controls.Add(this.BtnEmailCustomers);
            this.layoutParent.Controls.Add(this.labelControl2);
            this.layoutParent.Controls.Add(this.checkEdit1);
            this.layoutParent.Controls.Add(this.chkActive);
            this.layoutParent.Controls.Add(this.labelControl1);
            this.layoutParent.Controls.Add(this.BtnAddDayNote);
            this.layoutParent.Controls.Add(this.TreeDayNotes);
            this.layoutParent.Controls.Add(this.BtnRefresh);
            this.layoutParent.Controls.Add(this.lstServiceTemplates);
            this.layoutParent.Controls.Add(this.drpLstOperator);
            this.layoutParent.Controls.Add(this.btnFunctions);
            this.layoutParent.Controls.Add(this.searchControl1);
            this.layoutParent.Controls.Add(this.TxtDays);
            this.layoutParent.Controls.Add(this.MultiDayChk);
            this.layoutParent.Controls.Add(this.DateEnd);
            this.layoutParent.Controls.Add(this.DateStart);
            this.layoutParent.Controls.Add(this.DbObjectSummary);
            this.layoutParent.Controls.Add(this.ServicesCheckList);
            this.layoutParent.Controls.Add(this.AddButton);
            this.layoutParent.Controls.Add(this.SaveButton);
            this.layoutParent.Controls.Add(this.BtnClose);
            this.layoutParent.Controls.Add(this.grid);
            this.layoutParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutParent.Location = new System.Drawing.Point(5, 5);
            this.layoutParent.Name = "layoutParent";
            this.layoutParent.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1270, 152, 650, 400);
            this.layoutParent.Padding = new System.Windows.Forms.Padding(3);
            this.layoutParent.Root = this.Root;
            this.layoutParent.Size = new System.Drawing.Size(1121, 612);
            this.layoutParent.TabIndex = 0;
            this.layoutParent.Text = "layoutControl1";
            // 
            // BtnManifests
            // 
            this.BtnManifests.ImageOptions.Image = global::WelraRix.App.Properties.Resources.CustomerFile16;
            this.BtnManifests.Location = new System.Drawing.Point(446, 576);
            this.BtnManifests.Name = "BtnManifests";
            this.BtnManifests.Size = new System.Drawing.Size(116, 32);
            this.BtnManifests.StyleController = this.layoutParent;
            this.BtnManifests.TabIndex = 181;
            this.BtnManifests.Text = "Manifests";
            this.BtnManifests.Click += BtnManifests_Click;
            // 
            // BtnEmailCustomers
            // 
            this.BtnEmailCustomers.ImageOptions.Image = global::WelraRix.App.Properties.Resources.CustomerFile16;
            this.BtnEmailCustomers.Location = new System.Drawing.Point(576, 576);
            this.BtnEmailCustomers.Name = "BtnEmailCustomers";
            this.BtnEmailCustomers.Size = new System.Drawing.Size(116, 32);
            this.BtnEmailCustomers.StyleController = this.layoutParent;
            this.BtnEmailCustomers.TabIndex = 180;
            this.BtnEmailCustomers.Text = "Email customers";
            this.BtnEmailCustomers.Click += Email_Click;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(4, 147);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.labelControl2.Size = new System.Drawing.Size(250, 16);
            this.labelControl2.StyleController = this.layoutParent;
            this.labelControl2.TabIndex = 179;
            this.labelControl2.Text = "Services";
            // 
            // checkEdit1
            // 
            this.checkEdit1.EditValue = true;
            this.checkEdit1.Location = new System.Drawing.Point(6, 167);
            this.checkEdit1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "";
            this.checkEdit1.Size = new System.Drawing.Size(20, 20);
            this.checkEdit1.StyleController = this.layoutParent;
            this.checkEdit1.TabIndex = 178;
            this.checkEdit1.CheckedChanged += checkEdit1_CheckedChanged;
            // 
            // chkActive
            // 
            this.chkActive.EditValue = true;
            this.chkActive.Location = new System.Drawing.Point(868, 582);
            this.chkActive.Name = "chkActive";
            this.chkActive.Properties.Caption = "Active";
            this.chkActive.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox;
            this.chkActive.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkActive.Size = new System.Drawing.Size(57, 20);
            this.chkActive.StyleController = this.layoutParent;
            this.chkActive.TabIndex = 177;
            this.chkActive.CheckedChanged += chkActive_CheckedChanged;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(4, 455);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.labelControl1.Size = new System.Drawing.Size(184, 21);
            this.labelControl1.StyleController = this.layoutParent;
            this.labelControl1.TabIndex = 176;
            this.labelControl1.Text = "Day Note";
            // 
            // BtnAddDayNote
            // 
            this.BtnAddDayNote.Location = new System.Drawing.Point(192, 455);
            this.BtnAddDayNote.Name = "BtnAddDayNote";
            this.BtnAddDayNote.Size = new System.Drawing.Size(62, 21);
            this.BtnAddDayNote.StyleController = this.layoutParent;
            this.BtnAddDayNote.TabIndex = 175;
            this.BtnAddDayNote.Text = "Note";
            this.BtnAddDayNote.Click += BtnAddDayNote_Click;
            // 
            // TreeDayNotes
            // 
            this.TreeDayNotes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDayNoteTxt});
            this.TreeDayNotes.DataSource = this.bsDayNotes;
            this.TreeDayNotes.Location = new System.Drawing.Point(4, 480);
            this.TreeDayNotes.Name = "TreeDayNotes";
            this.TreeDayNotes.Size = new System.Drawing.Size(250, 92);
            this.TreeDayNotes.TabIndex = 174;
            this.TreeDayNotes.TreeLevelWidth = 12;
            this.TreeDayNotes.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeView;
            this.TreeDayNotes.CustomDrawNodeCell += TreeDayNotes_CustomDrawNodeCell;
            this.TreeDayNotes.MouseDoubleClick += TreeDayNotes_MouseDoubleClick;
            // 
            // colDayNoteTxt
            // 
            this.colDayNoteTxt.FieldName = "Caption";
            this.colDayNoteTxt.Name = "colDayNoteTxt";
            this.colDayNoteTxt.OptionsColumn.AllowEdit = false;
            this.colDayNoteTxt.OptionsColumn.ReadOnly = true;
            this.colDayNoteTxt.Visible = true;
            this.colDayNoteTxt.VisibleIndex = 0;
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh_16x16;
            this.BtnRefresh.Location = new System.Drawing.Point(781, 576);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(76, 32);
            this.BtnRefresh.StyleController = this.layoutParent;
            this.BtnRefresh.TabIndex = 173;
            this.BtnRefresh.Text = "Refresh";
            this.BtnRefresh.Click += BtnRefresh_Click;
            // 
            // lstServiceTemplates
            // 
            this.lstServiceTemplates._AddButton = false;
            this.lstServiceTemplates._ClearButton = false;
            this.lstServiceTemplates._MoreButton = false;
            this.lstServiceTemplates._ValidateOnCloseup = false;
            this.lstServiceTemplates.HighlightIfFocused = true;
            this.lstServiceTemplates.Location = new System.Drawing.Point(11, 80);
            this.lstServiceTemplates.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lstServiceTemplates.Name = "lstServiceTemplates";
            this.lstServiceTemplates.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstServiceTemplates.Size = new System.Drawing.Size(236, 20);
            this.lstServiceTemplates.StyleController = this.layoutParent;
            this.lstServiceTemplates.TabIndex = 172;
            this.lstServiceTemplates.EditValueChanged += lstServiceTemplates_EditValueChanged;
            // 
            // drpLstOperator
            // 
            this.drpLstOperator._AddButton = false;
            this.drpLstOperator._ClearButton = false;
            this.drpLstOperator._MoreButton = false;
            this.drpLstOperator._ValidateOnCloseup = false;
            this.drpLstOperator.HighlightIfFocused = true;
            this.drpLstOperator.Location = new System.Drawing.Point(70, 5);
            this.drpLstOperator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.drpLstOperator.Name = "drpLstOperator";
            this.drpLstOperator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.drpLstOperator.Size = new System.Drawing.Size(183, 20);
            this.drpLstOperator.StyleController = this.layoutParent;
            this.drpLstOperator.TabIndex = 171;
            this.drpLstOperator.EditValueChanged += drpLstOperator_EditValueChanged;
            // 
            // btnFunctions
            // 
            this.btnFunctions.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnFunctions.Location = new System.Drawing.Point(4, 576);
            this.btnFunctions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFunctions.Name = "btnFunctions";
            this.btnFunctions.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnFunctions.Size = new System.Drawing.Size(90, 32);
            this.btnFunctions.StyleController = this.layoutParent;
            this.btnFunctions.TabIndex = 167;
            this.btnFunctions.Text = "Functions";
            this.btnFunctions.Click += btnFunctions_ArrowButtonClick;
            // 
            // searchControl1
            // 
            this.searchControl1.Client = this.ServicesCheckList;
            this.searchControl1.Location = new System.Drawing.Point(30, 167);
            this.searchControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.searchControl1.Name = "searchControl1";
            this.searchControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.searchControl1.Properties.Client = this.ServicesCheckList;
            this.searchControl1.Size = new System.Drawing.Size(223, 20);
            this.searchControl1.StyleController = this.layoutParent;
            this.searchControl1.TabIndex = 75;
            // 
            // ServicesCheckList
            // 
            this.ServicesCheckList.CheckOnClick = true;
            this.ServicesCheckList.ItemHeight = 22;
            this.ServicesCheckList.Location = new System.Drawing.Point(4, 191);
            this.ServicesCheckList.Name = "ServicesCheckList";
            this.ServicesCheckList.Size = new System.Drawing.Size(250, 260);
            this.ServicesCheckList.StyleController = this.layoutParent;
            this.ServicesCheckList.TabIndex = 49;
            // 
            // TxtDays
            // 
            this.TxtDays._NoHighLight = false;
            this.TxtDays._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtDays.EditValue = "1";
            this.TxtDays.Enabled = false;
            this.TxtDays.Location = new System.Drawing.Point(191, 116);
            this.TxtDays.MaximumSize = new System.Drawing.Size(69, 19);
            this.TxtDays.MinimumSize = new System.Drawing.Size(60, 19);
            this.TxtDays.Name = "TxtDays";
            this.TxtDays.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TxtDays.Properties.Appearance.Options.UseFont = true;
            this.TxtDays.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtDays.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TxtDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Decrease value", "-", null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Increase value", "+", null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.TxtDays.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtDays.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.TxtDays.Properties.MaskSettings.Set("allowBlankInput", true);
            this.TxtDays.Properties.MaskSettings.Set("mask", "[0-9][0-9]*");
            this.TxtDays.Size = new System.Drawing.Size(60, 19);
            this.TxtDays.StyleController = this.layoutParent;
            this.TxtDays.TabIndex = 72;
            this.TxtDays.EditValueChanged += TxtDays_EditValueChanged;
            // 
            // MultiDayChk
            // 
            this.MultiDayChk.Location = new System.Drawing.Point(67, 116);
            this.MultiDayChk.Name = "MultiDayChk";
            this.MultiDayChk.Size = new System.Drawing.Size(44, 20);
            this.MultiDayChk.TabIndex = 70;
            this.MultiDayChk.UseVisualStyleBackColor = true;
            this.MultiDayChk.CheckedChanged += MultiDayChk_CheckedChanged;
            // 
            // DateEnd
            // 
            this.DateEnd.EditValue = new System.DateTime(2025, 8, 8, 0, 0, 0, 0);
            this.DateEnd.Enabled = false;
            this.DateEnd.HighlightIfFocused = true;
            this.DateEnd.Location = new System.Drawing.Point(110, 90);
            this.DateEnd.Name = "DateEnd";
            this.DateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.DateEnd.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.DateTimeMaskManager));
            this.DateEnd.Properties.MaskSettings.Set("useAdvancingCaret", true);
            this.DateEnd.SetInvalidAndNullToToday = false;
            this.DateEnd.Size = new System.Drawing.Size(137, 20);
            this.DateEnd.StyleController = this.layoutParent;
            this.DateEnd.TabIndex = 69;
            // 
            // DateStart
            // 
            this.DateStart.EditValue = new System.DateTime(2025, 8, 8, 0, 0, 0, 0);
            this.DateStart.HighlightIfFocused = true;
            this.DateStart.Location = new System.Drawing.Point(110, 64);
            this.DateStart.Name = "DateStart";
            this.DateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.DateStart.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.DateTimeMaskManager));
            this.DateStart.Properties.MaskSettings.Set("useAdvancingCaret", true);
            this.DateStart.SetInvalidAndNullToToday = false;
            this.DateStart.Size = new System.Drawing.Size(137, 20);
            this.DateStart.StyleController = this.layoutParent;
            this.DateStart.TabIndex = 68;
            // 
            // DbObjectSummary
            // 
            this.DbObjectSummary.AutoScroll = true;
            this.DbObjectSummary.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.DbObjectSummary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DbObjectSummary.Location = new System.Drawing.Point(936, 4);
            this.DbObjectSummary.Margin = new System.Windows.Forms.Padding(2);
            this.DbObjectSummary.Name = "DbObjectSummary";
            this.DbObjectSummary.Padding = new System.Windows.Forms.Padding(4, 2, 2, 2);
            this.DbObjectSummary.Size = new System.Drawing.Size(181, 568);
            this.DbObjectSummary.TabIndex = 67;
            // 
            // AddButton
            // 
            this.AddButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.addfile_16x16;
            this.AddButton.Location = new System.Drawing.Point(258, 576);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(76, 32);
            this.AddButton.StyleController = this.layoutParent;
            this.AddButton.TabIndex = 5;
            this.AddButton.Text = "Add";
            this.AddButton.Click += AddButton_Click;
            // 
            // SaveButton
            // 
            this.SaveButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.SaveButton.Location = new System.Drawing.Point(961, 576);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(76, 32);
            this.SaveButton.StyleController = this.layoutParent;
            this.SaveButton.TabIndex = 2;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += SaveButton_Click;
            // 
            // BtnClose
            // 
            this.BtnClose.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.BtnClose.Location = new System.Drawing.Point(1041, 576);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(76, 32);
            this.BtnClose.StyleController = this.layoutParent;
            this.BtnClose.TabIndex = 3;
            this.BtnClose.Text = "Close";
            this.BtnClose.Click += BtnClose_Click;
            // 
            // grid
            // 
            this.grid.DataSource = this.bsServiceAvail;
            this.grid.Location = new System.Drawing.Point(258, 4);
            this.grid.MainView = this.gridViewServiceAvail;
            this.grid.Name = "grid";
            this.grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLookUpEditService,
            this.riDeleteButton,
            this.riTimeEdit,
            this.riLookupEditPolicy});
            this.grid.Size = new System.Drawing.Size(674, 568);
            this.grid.TabIndex = 4;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewServiceAvail});
            // 
            // bsServiceAvail
            // 
            this.bsServiceAvail.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.ServiceBO.ServiceAvail);
            // 
            // gridViewServiceAvail
            // 
            this.gridViewServiceAvail.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(225)))), ((int)(((byte)(161)))));
            this.gridViewServiceAvail.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewServiceAvail.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewServiceAvail.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewServiceAvail.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridViewServiceAvail.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewServiceAvail.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewServiceAvail.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewServiceAvail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colServiceDate,
            this.colFk_ServiceAvail,
            this.colFk_Service,
            this.colServiceDateTime,
            this.colTakenPlaces,
            this.colMaxPlaces,
            this.colOnlinePolicyE,
            this.colResGroup,
            this.colDriver,
            this.colDepartureNote,
            this.colDelete,
            this.colResource,
            this.colHeld,
            this.ColAllowAgent,
            this.ColAllowPartner,
            this.ColAllowWeb});
            this.gridViewServiceAvail.CustomizationFormBounds = new System.Drawing.Rectangle(0, 466, 279, 231);
            this.gridViewServiceAvail.GridControl = this.grid;
            this.gridViewServiceAvail.Name = "gridViewServiceAvail";
            this.gridViewServiceAvail.OptionsSelection.MultiSelect = true;
            this.gridViewServiceAvail.OptionsView.ShowIndicator = false;
            this.gridViewServiceAvail.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colServiceDateTime, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewServiceAvail.FocusedRowChanged += gridViewServiceAvail_FocusedRowChanged;
            // 
            // colServiceDate
            // 
            this.colServiceDate.Caption = "Date";
            this.colServiceDate.DisplayFormat.FormatString = "dd MMM yyyy";
            this.colServiceDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colServiceDate.FieldName = "ServiceDateTime";
            this.colServiceDate.MinWidth = 21;
            this.colServiceDate.Name = "colServiceDate";
            this.colServiceDate.OptionsColumn.AllowEdit = false;
            this.colServiceDate.OptionsColumn.ReadOnly = true;
            this.colServiceDate.Width = 79;
            // 
            // colFk_ServiceAvail
            // 
            this.colFk_ServiceAvail.Caption = "#";
            this.colFk_ServiceAvail.FieldName = "Fk_ServiceAvail";
            this.colFk_ServiceAvail.MinWidth = 21;
            this.colFk_ServiceAvail.Name = "colFk_ServiceAvail";
            this.colFk_ServiceAvail.OptionsColumn.ReadOnly = true;
            this.colFk_ServiceAvail.Width = 81;
            // 
            // colFk_Service
            // 
            this.colFk_Service.Caption = "Service";
            this.colFk_Service.ColumnEdit = this.riLookUpEditService;
            this.colFk_Service.FieldName = "Fk_Service";
            this.colFk_Service.MinWidth = 21;
            this.colFk_Service.Name = "colFk_Service";
            this.colFk_Service.Visible = true;
            this.colFk_Service.VisibleIndex = 2;
            this.colFk_Service.Width = 107;
            // 
            // riLookUpEditService
            // 
            this.riLookUpEditService.AutoHeight = false;
            this.riLookUpEditService.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookUpEditService.DisplayMember = "Name";
            this.riLookUpEditService.Name = "riLookUpEditService";
            this.riLookUpEditService.NullText = "";
            this.riLookUpEditService.ValueMember = "Fk_Service";
            // 
            // colServiceDateTime
            // 
            this.colServiceDateTime.Caption = "Time";
            this.colServiceDateTime.ColumnEdit = this.riTimeEdit;
            this.colServiceDateTime.DisplayFormat.FormatString = "HH:mm";
            this.colServiceDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colServiceDateTime.FieldName = "ServiceDateTime";
            this.colServiceDateTime.MinWidth = 21;
            this.colServiceDateTime.Name = "colServiceDateTime";
            this.colServiceDateTime.Visible = true;
            this.colServiceDateTime.VisibleIndex = 1;
            this.colServiceDateTime.Width = 59;
            // 
            // riTimeEdit
            // 
            this.riTimeEdit.AutoHeight = false;
            this.riTimeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riTimeEdit.DisplayFormat.FormatString = "HH:mm";
            this.riTimeEdit.MaskSettings.Set("mask", "HH:mm");
            this.riTimeEdit.Name = "riTimeEdit";
            // 
            // colTakenPlaces
            // 
            this.colTakenPlaces.AppearanceCell.Options.UseTextOptions = true;
            this.colTakenPlaces.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTakenPlaces.AppearanceHeader.Options.UseTextOptions = true;
            this.colTakenPlaces.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTakenPlaces.Caption = "Taken";
            this.colTakenPlaces.DisplayFormat.FormatString = "#;-#;;";
            this.colTakenPlaces.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTakenPlaces.FieldName = "TakenPlaces";
            this.colTakenPlaces.MaxWidth = 50;
            this.colTakenPlaces.MinWidth = 50;
            this.colTakenPlaces.Name = "colTakenPlaces";
            this.colTakenPlaces.OptionsColumn.AllowEdit = false;
            this.colTakenPlaces.OptionsColumn.ReadOnly = true;
            this.colTakenPlaces.Visible = true;
            this.colTakenPlaces.VisibleIndex = 3;
            this.colTakenPlaces.Width = 50;
            // 
            // colMaxPlaces
            // 
            this.colMaxPlaces.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(246)))), ((int)(((byte)(250)))));
            this.colMaxPlaces.AppearanceCell.Options.UseBackColor = true;
            this.colMaxPlaces.AppearanceCell.Options.UseTextOptions = true;
            this.colMaxPlaces.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaxPlaces.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaxPlaces.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaxPlaces.Caption = "Max";
            this.colMaxPlaces.FieldName = "MaxPlaces";
            this.colMaxPlaces.MaxWidth = 50;
            this.colMaxPlaces.MinWidth = 50;
            this.colMaxPlaces.Name = "colMaxPlaces";
            this.colMaxPlaces.Visible = true;
            this.colMaxPlaces.VisibleIndex = 4;
            this.colMaxPlaces.Width = 50;
            // 
            // colOnlinePolicyE
            // 
            this.colOnlinePolicyE.Caption = "Policy";
            this.colOnlinePolicyE.ColumnEdit = this.riLookupEditPolicy;
            this.colOnlinePolicyE.FieldName = "OnlinePolicyE";
            this.colOnlinePolicyE.MinWidth = 21;
            this.colOnlinePolicyE.Name = "colOnlinePolicyE";
            this.colOnlinePolicyE.Visible = true;
            this.colOnlinePolicyE.VisibleIndex = 6;
            this.colOnlinePolicyE.Width = 62;
            // 
            // riLookupEditPolicy
            // 
            this.riLookupEditPolicy.AutoHeight = false;
            this.riLookupEditPolicy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookupEditPolicy.Name = "riLookupEditPolicy";
            this.riLookupEditPolicy.NullText = "";
            // 
            // colResGroup
            // 
            this.colResGroup.FieldName = "ResGroup";
            this.colResGroup.MinWidth = 21;
            this.colResGroup.Name = "colResGroup";
            this.colResGroup.Visible = true;
            this.colResGroup.VisibleIndex = 7;
            this.colResGroup.Width = 81;
            // 
            // colDriver
            // 
            this.colDriver.FieldName = "Driver";
            this.colDriver.MinWidth = 21;
            this.colDriver.Name = "colDriver";
            this.colDriver.Width = 81;
            // 
            // colDepartureNote
            // 
            this.colDepartureNote.Caption = "Note";
            this.colDepartureNote.FieldName = "DepartureNote";
            this.colDepartureNote.MinWidth = 21;
            this.colDepartureNote.Name = "colDepartureNote";
            this.colDepartureNote.Visible = true;
            this.colDepartureNote.VisibleIndex = 8;
            this.colDepartureNote.Width = 150;
            // 
            // colDelete
            // 
            this.colDelete.MaxWidth = 26;
            this.colDelete.MinWidth = 26;
            this.colDelete.Name = "colDelete";
            this.colDelete.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDelete.Visible = true;
            this.colDelete.VisibleIndex = 0;
            this.colDelete.Width = 26;
            // 
            // colResource
            // 
            this.colResource.Caption = "Resource";
            this.colResource.FieldName = "Resource";
            this.colResource.MinWidth = 21;
            this.colResource.Name = "colResource";
            this.colResource.Width = 81;
            // 
            // colHeld
            // 
            this.colHeld.AppearanceCell.Options.UseTextOptions = true;
            this.colHeld.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHeld.AppearanceHeader.Options.UseTextOptions = true;
            this.colHeld.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHeld.Caption = "Held";
            this.colHeld.DisplayFormat.FormatString = "#;-#;;";
            this.colHeld.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHeld.FieldName = "HeldPlaces";
            this.colHeld.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHeld.MaxWidth = 50;
            this.colHeld.MinWidth = 50;
            this.colHeld.Name = "colHeld";
            this.colHeld.OptionsColumn.AllowEdit = false;
            this.colHeld.OptionsColumn.ReadOnly = true;
            this.colHeld.Visible = true;
            this.colHeld.VisibleIndex = 5;
            this.colHeld.Width = 50;
            // 
            // ColAllowAgent
            // 
            this.ColAllowAgent.AppearanceHeader.Options.UseTextOptions = true;
            this.ColAllowAgent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColAllowAgent.Caption = "Agnt";
            this.ColAllowAgent.FieldName = "AllowAgent";
            this.ColAllowAgent.MaxWidth = 40;
            this.ColAllowAgent.MinWidth = 40;
            this.ColAllowAgent.Name = "ColAllowAgent";
            this.ColAllowAgent.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ColAllowAgent.OptionsFilter.AllowFilter = false;
            this.ColAllowAgent.Visible = true;
            this.ColAllowAgent.VisibleIndex = 10;
            this.ColAllowAgent.Width = 40;
            // 
            // ColAllowPartner
            // 
            this.ColAllowPartner.AppearanceHeader.Options.UseTextOptions = true;
            this.ColAllowPartner.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColAllowPartner.Caption = "Ptnr";
            this.ColAllowPartner.FieldName = "AllowPartner";
            this.ColAllowPartner.MaxWidth = 40;
            this.ColAllowPartner.MinWidth = 40;
            this.ColAllowPartner.Name = "ColAllowPartner";
            this.ColAllowPartner.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ColAllowPartner.OptionsFilter.AllowFilter = false;
            this.ColAllowPartner.Visible = true;
            this.ColAllowPartner.VisibleIndex = 11;
            this.ColAllowPartner.Width = 40;
            // 
            // ColAllowWeb
            // 
            this.ColAllowWeb.AppearanceHeader.Options.UseTextOptions = true;
            this.ColAllowWeb.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColAllowWeb.Caption = "Web";
            this.ColAllowWeb.FieldName = "AllowWeb";
            this.ColAllowWeb.MaxWidth = 40;
            this.ColAllowWeb.MinWidth = 40;
            this.ColAllowWeb.Name = "ColAllowWeb";
            this.ColAllowWeb.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ColAllowWeb.OptionsFilter.AllowFilter = false;
            this.ColAllowWeb.Visible = true;
            this.ColAllowWeb.VisibleIndex = 9;
            this.ColAllowWeb.Width = 40;
            // 
            // riDeleteButton
            // 
            this.riDeleteButton.AutoHeight = false;
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            this.riDeleteButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, serializableAppearanceObject13, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.riDeleteButton.Name = "riDeleteButton";
            this.riDeleteButton.ButtonClick += riDeleteButton_ButtonClick;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlSummary,
            this.TabScreenMode,
            this.emptySpaceItem2,
            this.emptySpaceItem4,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem9,
            this.layoutControlItem15,
            this.layoutcontrolitem,
            this.layoutControlItem14,
            this.layoutControlItem17,
            this.layoutControlItem6,
            this.layoutControlItem18,
            this.emptySpaceItem3,
            this.layoutControlItem2,
            this.layoutControlItem8,
            this.layoutControlItem19,
            this.layoutControlItem7,
            this.layoutControlItem20,
            this.emptySpaceItem1,
            this.layoutControlItem21,
            this.emptySpaceItem6});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1121, 612);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.SaveButton;
            this.layoutControlItem5.Location = new System.Drawing.Point(957, 572);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.BtnClose;
            this.layoutControlItem4.Location = new System.Drawing.Point(1037, 572);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlSummary
            // 
            this.layoutControlSummary.Control = this.DbObjectSummary;
            this.layoutControlSummary.Location = new System.Drawing.Point(932, 0);
            this.layoutControlSummary.Name = "layoutControlSummary";
            this.layoutControlSummary.Size = new System.Drawing.Size(185, 572);
            this.layoutControlSummary.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlSummary.TextVisible = false;
            // 
            // TabScreenMode
            // 
            this.TabScreenMode.Location = new System.Drawing.Point(0, 26);
            this.TabScreenMode.Name = "TabScreenMode";
            this.TabScreenMode.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
            this.TabScreenMode.SelectedTabPage = this.TabDayMode;
            this.TabScreenMode.Size = new System.Drawing.Size(254, 117);
            this.TabScreenMode.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabDayMode,
            this.TabTemplates});
            // 
            // TabDayMode
            // 
            this.TabDayMode.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13});
            this.TabDayMode.Location = new System.Drawing.Point(0, 0);
            this.TabDayMode.Name = "TabDayMode";
            this.TabDayMode.Size = new System.Drawing.Size(242, 78);
            this.TabDayMode.Text = "Day";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.DateStart;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
            this.layoutControlItem10.Size = new System.Drawing.Size(242, 26);
            this.layoutControlItem10.Text = "Start date";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(94, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.DateEnd;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
            this.layoutControlItem11.Size = new System.Drawing.Size(242, 26);
            this.layoutControlItem11.Text = "End date";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(94, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.MultiDayChk;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
            this.layoutControlItem12.Size = new System.Drawing.Size(106, 26);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Multi day";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(51, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem13.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem13.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem13.Control = this.TxtDays;
            this.layoutControlItem13.Location = new System.Drawing.Point(106, 52);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(147, 26);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(133, 26);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
            this.layoutControlItem13.Size = new System.Drawing.Size(136, 26);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Days";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(69, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // TabTemplates
            // 
            this.TabTemplates.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16});
            this.TabTemplates.Location = new System.Drawing.Point(0, 0);
            this.TabTemplates.Name = "TabTemplates";
            this.TabTemplates.Size = new System.Drawing.Size(242, 78);
            this.TabTemplates.Text = "Templates";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.lstServiceTemplates;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(102, 37);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
            this.layoutControlItem16.Size = new System.Drawing.Size(242, 78);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "Day type";
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(55, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(932, 572);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(25, 36);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(692, 572);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(85, 36);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnFunctions;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 572);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(94, 36);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(94, 36);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(94, 36);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grid;
            this.layoutControlItem1.Location = new System.Drawing.Point(254, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(678, 572);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.ServicesCheckList;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 187);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(254, 264);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem15.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem15.Control = this.searchControl1;
            this.layoutControlItem15.Location = new System.Drawing.Point(26, 163);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 2, 2);
            this.layoutControlItem15.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem15.Text = "Services";
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutcontrolitem
            // 
            this.layoutcontrolitem.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.layoutcontrolitem.AppearanceItemCaption.Options.UseFont = true;
            this.layoutcontrolitem.Control = this.drpLstOperator;
            this.layoutcontrolitem.Location = new System.Drawing.Point(0, 0);
            this.layoutcontrolitem.Name = "layoutcontrolitem";
            this.layoutcontrolitem.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
            this.layoutcontrolitem.Size = new System.Drawing.Size(254, 26);
            this.layoutcontrolitem.Text = "Operator";
            this.layoutcontrolitem.TextSize = new System.Drawing.Size(55, 14);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.BtnRefresh;
            this.layoutControlItem14.Location = new System.Drawing.Point(777, 572);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.TreeDayNotes;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 476);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(254, 96);
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.BtnAddDayNote;
            this.layoutControlItem6.Location = new System.Drawing.Point(188, 451);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(66, 25);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(66, 25);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(66, 25);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.labelControl1;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 451);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(68, 16);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(188, 25);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(94, 572);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(160, 36);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.AddButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(254, 572);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.ContentVertAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.layoutControlItem8.Control = this.checkEdit1;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 163);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(32, 38);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 2, 2, 2);
            this.layoutControlItem8.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.labelControl2;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 143);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(68, 16);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(254, 20);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.chkActive;
            this.layoutControlItem7.Location = new System.Drawing.Point(857, 572);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(75, 36);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(75, 36);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.OptionsPrint.AppearanceItemControl.Options.UseTextOptions = true;
            this.layoutControlItem7.OptionsPrint.AppearanceItemControl.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem7.Size = new System.Drawing.Size(75, 36);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(7, 7, 6, 6);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.BtnEmailCustomers;
            this.layoutControlItem20.Location = new System.Drawing.Point(572, 572);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(120, 36);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(120, 36);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(120, 36);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(334, 572);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(108, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.BtnManifests;
            this.layoutControlItem21.Location = new System.Drawing.Point(442, 572);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(140, 44);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(120, 36);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(120, 36);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(562, 572);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(10, 36);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // timerDayNotes
            // 
            this.timerDayNotes.Tick += TimerDayNotes_Tick;
            // 
            // ServiceAvailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1131, 622);
            this.Controls.Add(this.layoutParent);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ServiceAvailForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ServiceAvailForm";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Service avail";
            ((System.ComponentModel.ISupportInitialize)(this.layoutParent)).EndInit();
            this.layoutParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeDayNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDayNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstServiceTemplates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpLstOperator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServicesCheckList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsServiceAvail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewServiceAvail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookUpEditService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTimeEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupEditPolicy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDeleteButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabScreenMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabDayMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutcontrolitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Owns the non-visual components created in InitializeComponent, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutParent;
        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewServiceAvail;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraEditors.SimpleButton BtnClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton AddButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Its checked items are the only source of the service keys sent to the server.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl ServicesCheckList;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private WelraRix.App.UiControls.DbObjectSummary DbObjectSummary;
        /// <summary>
        /// The mask allows only digits or a blank, so the day count cannot be negative.
        /// </summary>
        private WelraRix.App.UiControls.TextEx TxtDays;
        /// <summary>
        /// A plain Windows Forms check box whose CheckedChanged is wired in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.CheckBox MultiDayChk;
        /// <summary>
        /// Disabled in InitializeComponent and enabled only while multi-day is on.
        /// </summary>
        private WelraRix.App.UiControls.DateEx DateEnd;
        private WelraRix.App.UiControls.DateEx DateStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlSummary;
        private DevExpress.XtraLayout.TabbedControlGroup TabScreenMode;
        private DevExpress.XtraLayout.LayoutControlGroup TabDayMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup TabTemplates;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SearchControl searchControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.DropDownButton btnFunctions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Starts with the ServiceAvail type as its DataSource and is later given a
        /// List&lt;ServiceAvail&gt; by each loader.
        /// </summary>
        private System.Windows.Forms.BindingSource bsServiceAvail;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_ServiceAvail;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Service;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceDateTime;
        /// <summary>
        /// The display format shows zero as a blank cell.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colTakenPlaces;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxPlaces;
        /// <summary>
        /// Hidden when the Web_ActivityAvailV2 setting is on.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colOnlinePolicyE;
        private DevExpress.XtraGrid.Columns.GridColumn colResGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colDriver;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartureNote;
        /// <summary>
        /// Its values are operator Fk_Contact keys, as set by _SetLookup in LoadLists.
        /// </summary>
        private WelraRix.App.UiControls.DropListEx drpLstOperator;
        private DevExpress.XtraLayout.LayoutControlItem layoutcontrolitem;
        /// <summary>
        /// Its values are Fk_ServiceTemplate keys, and its list is rebuilt on each operator change.
        /// </summary>
        private WelraRix.App.UiControls.DropListEx lstServiceTemplates;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookUpEditService;
        private DevExpress.Xpo.XPBindingSource xpBindingSource1;
        /// <summary>
        /// Has no FieldName, because its editor is assigned per row in
        /// GridViewServiceAvail_CustomRowCellEdit.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riDeleteButton;
        private DevExpress.XtraEditors.SimpleButton BtnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit riTimeEdit;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraTreeList.TreeList TreeDayNotes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDayNoteTxt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton BtnAddDayNote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private System.Windows.Forms.BindingSource bsDayNotes;
        /// <summary>
        /// Its Interval is set in StartDayNoteTimer rather than in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Timer timerDayNotes;
        /// <summary>
        /// Bound in LoadLists to the eOnlinePolicy key and name pairs.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupEditPolicy;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraGrid.Columns.GridColumn colResource;
        /// <summary>
        /// Starts checked in InitializeComponent, so the first load shows rows with a non-zero
        /// policy.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkActive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Bound to HeldPlaces and shown only in day mode.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colHeld;
        private DevExpress.XtraGrid.Columns.GridColumn ColAllowAgent;
        private DevExpress.XtraGrid.Columns.GridColumn ColAllowPartner;
        private DevExpress.XtraGrid.Columns.GridColumn ColAllowWeb;
        /// <summary>
        /// Starts checked, which matches the CheckAll done in LoadLists.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SimpleButton BtnEmailCustomers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton BtnManifests;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;

        /// <summary>
        /// Data passed through Poke to open the form on a given day for a given operator.
        /// </summary>
        public class Poke_Day
        {
            /// <summary>
            /// Assigned to drpLstOperator.EditValue, so it must hold an operator's Fk_Contact.
            /// </summary>
            public int fk_Operator { get; set; }

            /// <summary>
            /// Becomes DateStart, and multi-day is turned off with it.
            /// </summary>
            public DateTime Day { get; set; }
        }
        private class ViewTagInfo
        {
            public string DefaultXmlFormat { get; set; }

            public string ProfileName { get; set; }
        }

        /// <summary>
        /// Day matches the TabDayMode page, and Template matches any other page.
        /// </summary>
        private enum eScreenMode
        {
            Day,
            Template
        }

        /// <summary>
        /// Menu items come from these values through EnumEx.ToDictionary, and the int key of each
        /// is stored in the menu item's Tag.
        /// </summary>
        public enum eFunctionsMenu
        {
            History,
            [Description("Apply template")]
            ApplyTemplate,
            [Description("Delete empty services")]
            DeleteEmpty,
            /// <summary>
            /// The only item that stays enabled in both modes.
            /// </summary>
            [Description("New day type")]
            DayType,
            [Description("Copy template")]
            CopyTemplate,
            [Description("Import legacy template")]
            ImportTemplate,
        }
    }
}
