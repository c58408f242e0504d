/*
 * Shows scheduler notes from the controller in an editable grid, bound through a BindingSource,
 * for a span set by two date editors and two time editors, keeping only notes whose subject
 * contains the filter text. The constructor sets the editors, hooks the handlers, sets up the
 * resource lookup and loads once. RefreshData builds the two bounds, queries the controller,
 * filters and rebinds the list through RefreshUI. The two date handlers keep the start date no
 * later than the end date. The refresh button counts the list's unsaved notes before reloading.
 */
using System;
using System.Collections.Generic;
using WelraRix.App.Data.Scheduler;
using WelraRix.App.UiControls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Windows.Forms;
using System.ComponentModel;
using WelraRix.Components.Classes;
using System.Linq;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Forms.Scheduler
{
    /// <summary>
    /// Popup that lists scheduler notes for a chosen date range in an editable grid, with the
    /// resource column shown as a lookup into the scheduler's resources.
    /// </summary>
    public class ManageSchedulerNotes : Ibis.App.Components.PopupForm
    {
        /// <summary>
        /// Set once in the constructor and used by every RefreshData call to fetch notes.
        /// </summary>
        private SchedulerController _controller;
        /// <summary>
        /// The list the grid is bound to. Grid edits change the objects in it, which is why the
        /// refresh button checks their IsDirty flags. Each RefreshData call swaps in a new list.
        /// </summary>
        private List<SchedulerNoteObj> _SchedulerAppointments = new List<SchedulerNoteObj>();

        /// <summary>
        /// Holds the BindingSource created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private GridEx gridEx1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DateEx dteStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DateEx dteEnd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private TimeEx tmeEnd;
        private TimeEx tmeStart;
        private TextEx txtContains;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private BindingSource bsSchedulerAppointment;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryKey;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Resource;
        private DevExpress.XtraGrid.Columns.GridColumn colAppointmentType;
        private DevExpress.XtraGrid.Columns.GridColumn colAllDay;
        private DevExpress.XtraGrid.Columns.GridColumn colSubject;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colAppointmentStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colLabel;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colStartTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Columns.GridColumn colDuration_Edit;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colEndTime;
        private CheckBoxEx checkBoxEx1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// The form uses the controller it is given to load notes and the meta object's resources
        /// to fill the resource lookup. Both dates start on the date passed in.
        /// </summary>
        public ManageSchedulerNotes(DateTime pDate, SchedulerMeta schedulerMeta, SchedulerController controller) : base()
        {

            // Must run first, because it creates every control that the lines below use.
            InitializeComponent();

            _controller = controller;

            dteStart.EditValue = dteEnd.EditValue = pDate;
            // The time editors start out spanning the whole day, from midnight to the end of the
            // day, so all of a date's notes are covered by default.
            tmeStart.EditValue = DateTime.Now.Date;
            tmeEnd.EditValue = DateTime.Now.DayEnd();

            // Enter in the filter box reloads the list. Typing alone filters nothing, because the
            // filter text is applied only when the list is loaded.
            txtContains._EnterKeyPress += txtContains__EnterKeyPress;
            gridView1.CustomDrawGroupRow += gridView1_CustomDrawGroupRow;
            // The resource column becomes a drop list keyed on resource primary keys, showing each
            // resource's Name, so cells show names instead of key values.
            gridEx1._SetDropListPrimaryKey(colFk_Resource, schedulerMeta.Resources, "Name");
            gridEx1._Initialise();

            // The first load uses whatever the editors hold at this point, so its results cover
            // the date passed in.
            RefreshData();

            // These handlers are attached only after the initial values are set and the first load
            // is done, so setting both dates in the constructor does not trigger the start/end
            // adjustment.
            dteStart.EditValueChanged += dteStart_EditValueChanged;
            dteEnd.EditValueChanged += dteEnd_EditValueChanged;
         
        }

        /// <summary>
        /// The view starts grouped by one column with the AllDay sort, so AllDay group rows are
        /// drawn from the first load.
        /// </summary>
        private void gridView1_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            var info = (e.Info as GridGroupRowInfo);
            var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            // Only grouping by the AllDay column gets its header text replaced. Any other grouping
            // the user drags in keeps the grid's default text.
            if(info.Column.FieldName == "AllDay")
            {

                // Only a boxed true counts as all day. A false or null cell value gets the
                // "Standard appointments" heading.
                if (true.Equals(gridView.GetRowCellValue(e.RowHandle, info.Column)))
                {
                    info.GroupText = "All day appointments";
                } else
                {
                    info.GroupText = "Standard appointments";
                }

            }

        }

        private void txtContains__EnterKeyPress(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void dteEnd_EditValueChanged(object sender, EventArgs e)
        {
            // Full DateTime values are compared, so the adjustment runs only when the end is
            // strictly earlier than the start.
            if(dteEnd.DateTime < dteStart.DateTime)
            {
                // Detaching the start handler first keeps the two date handlers from firing each
                // other back and forth while the start date is moved back to the end date.
                dteStart.EditValueChanged -= dteStart_EditValueChanged;
                // Only the date part is copied. For example, if the start is 5 May and the end is
                // changed to 3 May, the start becomes 3 May.
                dteStart.EditValue = dteEnd.DateTime.Date;
                dteStart.EditValueChanged += dteStart_EditValueChanged;
            }
        }

        private void dteStart_EditValueChanged(object sender, EventArgs e)
        {
            if (dteEnd.DateTime < dteStart.DateTime)
            {
                // Detaching the end handler first keeps the two date handlers from firing each
                // other while the end date is moved forward to the start date.
                dteEnd.EditValueChanged -= dteEnd_EditValueChanged;
                // For example, if the end is 3 May and the start is changed to 5 May, the end
                // becomes 5 May.
                dteEnd.EditValue = dteStart.DateTime.Date;
                dteEnd.EditValueChanged += dteEnd_EditValueChanged;
            }
        }

        private void RefreshData()
        {

            // Each bound joins the date from a date editor with the time from its time editor.
            var pStartDate = dteStart.DateStart.CombineDateTime(tmeStart._DateTime);
            // For example, a start of 5 Mar with 09:00 and an end of 6 Mar with 17:00 gives a
            // query from 5 Mar 09:00 to 6 Mar 17:00.
            var pEndDate = dteEnd.DateStart.CombineDateTime(tmeEnd._DateTime);

            // The loaded list replaces the previous one, so any edits held in the old objects are
            // dropped. Only notes whose subject contains the filter text, in any case, are kept.
            _SchedulerAppointments = _controller.GetSchedulerNotes(pStartDate, pEndDate).Where(n => (n.Subject ?? "")._Contains(txtContains.Text)).ToList();

            RefreshUI();
        }

        private void RefreshUI()
        {
            // Rebinding makes the grid show the newly loaded list in place of the old rows.
            bsSchedulerAppointment.DataSource = _SchedulerAppointments;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
           // If there are no unsaved edits, the list reloads straight away. If there are edits, it
           // reloads only when the user answers Yes. Otherwise the current list and its edits stay
           // as they are.
           int pChanges = _SchedulerAppointments.Count(n => n.IsDirty == true);
           // IsDirty is compared with true explicitly, so only notes whose flag is exactly true
           // are counted as changed.
           if(pChanges > 0)
            {
                // The count goes into the prompt, so two edited notes read "discard changes in 2
                // notes". Any answer other than Yes leaves the list and its edits untouched.
                if(NxDialogExtra.YesNo(this, $"Refreshing will discard changes in {pChanges} notes.  Are you sure you want to proceed?", "Warning", false,null,null, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    RefreshData();
                    return;
                }
            }
            else
            {
                        RefreshData();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container holds the BindingSource, so it is disposed here before the
            // base form's own disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Click handlers for the OK and Refresh buttons. The grid
        /// is bound to bsSchedulerAppointment, sorted by AllDay ascending, with all groups
        /// expanded. The start date and end columns are read-only, while the time and duration
        /// columns can be edited.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            gridEx1 = new GridEx();
            bsSchedulerAppointment = new BindingSource(components);
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colPrimaryKey = new DevExpress.XtraGrid.Columns.GridColumn();
            colFk_Resource = new DevExpress.XtraGrid.Columns.GridColumn();
            colAppointmentType = new DevExpress.XtraGrid.Columns.GridColumn();
            colAllDay = new DevExpress.XtraGrid.Columns.GridColumn();
            colSubject = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colAppointmentStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            colLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
            colDuration_Edit = new DevExpress.XtraGrid.Columns.GridColumn();
            colEndDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            colEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            dteStart = new DateEx();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            dteEnd = new DateEx();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            txtContains = new TextEx();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            tmeStart = new TimeEx();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            tmeEnd = new TimeEx();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            checkBoxEx1 = new CheckBoxEx();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)LayoutControl).BeginInit();
            LayoutControl.SuspendLayout();
            ((ISupportInitialize)LayoutMain).BeginInit();
            ((ISupportInitialize)LayoutClose).BeginInit();
            ((ISupportInitialize)LayoutOK).BeginInit();
            ((ISupportInitialize)gridEx1).BeginInit();
            ((ISupportInitialize)bsSchedulerAppointment).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)dteStart.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)dteStart.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)dteEnd.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)dteEnd.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)txtContains.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)tmeStart.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)tmeEnd.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            ((ISupportInitialize)checkBoxEx1.Properties).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // LayoutControl
            // 
            LayoutControl.Controls.Add(btnRefresh);
            LayoutControl.Controls.Add(tmeEnd);
            LayoutControl.Controls.Add(tmeStart);
            LayoutControl.Controls.Add(txtContains);
            LayoutControl.Controls.Add(dteEnd);
            LayoutControl.Controls.Add(dteStart);
            LayoutControl.Controls.Add(gridEx1);
            LayoutControl.Size = new System.Drawing.Size(834, 431);
            LayoutControl.Controls.SetChildIndex(gridEx1, 0);
            LayoutControl.Controls.SetChildIndex(dteStart, 0);
            LayoutControl.Controls.SetChildIndex(dteEnd, 0);
            LayoutControl.Controls.SetChildIndex(txtContains, 0);
            LayoutControl.Controls.SetChildIndex(tmeStart, 0);
            LayoutControl.Controls.SetChildIndex(tmeEnd, 0);
            LayoutControl.Controls.SetChildIndex(btnRefresh, 0);
            LayoutControl.Controls.SetChildIndex(btnOK, 0);
            LayoutControl.Controls.SetChildIndex(btnClose, 0);
            // 
            // LayoutMain
            // 
            LayoutMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem2,
                layoutControlItem3,
                layoutControlItem4,
                layoutControlItem5,
                layoutControlItem6,
                layoutControlItem7,
                emptySpaceItem1,
                layoutControlItem1});
            LayoutMain.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            LayoutMain.Size = new System.Drawing.Size(834, 431);
            // 
            // LayoutClose
            // 
            LayoutClose.Location = new System.Drawing.Point(743, 392);
            LayoutClose.Size = new System.Drawing.Size(85, 33);
            // 
            // LayoutOK
            // 
            LayoutOK.Location = new System.Drawing.Point(659, 392);
            LayoutOK.Size = new System.Drawing.Size(84, 33);
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(748, 397);
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(664, 397);
            btnOK.Click += btnOK_Click;
            // 
            // gridEx1
            // 
            gridEx1._AllowDelete = false;
            gridEx1._AllowFillSelected = true;
            gridEx1._AllowMerge = true;
            gridEx1._Editable = true;
            gridEx1._EditableWhite = true;
            gridEx1._HightlightEditableColumns = false;
            gridEx1._IbisLayout = IbisLayouts.Select;
            gridEx1._ShowExpandButton = false;
            gridEx1._SummariesInGroupingRow = false;
            gridEx1._ViewExpanded = false;
            gridEx1.DataSource = bsSchedulerAppointment;
            gridEx1.HighlightIfFocused = false;
            gridEx1.Location = new System.Drawing.Point(5, 31);
            gridEx1.MainView = gridView1;
            gridEx1.Name = "gridEx1";
            gridEx1.Size = new System.Drawing.Size(824, 362);
            gridEx1.TabIndex = 4;
            gridEx1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                gridView1});
            // 
            // bsSchedulerAppointment
            // 
            bsSchedulerAppointment.DataSource = typeof(SchedulerNoteObj);
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colPrimaryKey,
                colFk_Resource,
                colAppointmentType,
                colAllDay,
                colSubject,
                colDescription,
                colAppointmentStatus,
                colLabel,
                colStartDate,
                colStartTime,
                colDuration_Edit,
                colEndDateTime,
                colEndTime});
            gridView1.GridControl = gridEx1;
            gridView1.GroupCount = 1;
            gridView1.GroupFormat = " [#image]{1} {2}";
            gridView1.GroupPanelText = "Drag column here for grouping";
            gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.AutoExpandAllGroups = true;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.ShowDetailButtons = false;
            gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colAllDay, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colPrimaryKey
            // 
            colPrimaryKey.Caption = "Key";
            colPrimaryKey.FieldName = "PrimaryKey";
            colPrimaryKey.Name = "colPrimaryKey";
            // 
            // colFk_Resource
            // 
            colFk_Resource.Caption = "Resource";
            colFk_Resource.FieldName = "Fk_Resource";
            colFk_Resource.Name = "colFk_Resource";
            colFk_Resource.Visible = true;
            colFk_Resource.VisibleIndex = 3;
            colFk_Resource.Width = 111;
            // 
            // colAppointmentType
            // 
            colAppointmentType.Caption = "Appt type";
            colAppointmentType.FieldName = "AppointmentType";
            colAppointmentType.Name = "colAppointmentType";
            // 
            // colAllDay
            // 
            colAllDay.Caption = "All day";
            colAllDay.FieldName = "AllDay";
            colAllDay.GroupFormat.FormatString = "True;False";
            colAllDay.GroupFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colAllDay.Name = "colAllDay";
            colAllDay.OptionsColumn.FixedWidth = true;
            colAllDay.Visible = true;
            colAllDay.VisibleIndex = 6;
            colAllDay.Width = 55;
            // 
            // colSubject
            // 
            colSubject.Caption = "Subject";
            colSubject.FieldName = "Subject";
            colSubject.Name = "colSubject";
            colSubject.Visible = true;
            colSubject.VisibleIndex = 4;
            colSubject.Width = 146;
            // 
            // colDescription
            // 
            colDescription.Caption = "Details";
            colDescription.FieldName = "Description";
            colDescription.Name = "colDescription";
            colDescription.Visible = true;
            colDescription.VisibleIndex = 5;
            colDescription.Width = 212;
            // 
            // colAppointmentStatus
            // 
            colAppointmentStatus.Caption = "Status";
            colAppointmentStatus.FieldName = "AppointmentStatus";
            colAppointmentStatus.Name = "colAppointmentStatus";
            // 
            // colLabel
            // 
            colLabel.Caption = "Label";
            colLabel.FieldName = "Label";
            colLabel.Name = "colLabel";
            // 
            // colStartDate
            // 
            colStartDate.DisplayFormat.FormatString = "ddd  d MMM yy";
            colStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colStartDate.FieldName = "StartDate";
            colStartDate.Name = "colStartDate";
            colStartDate.OptionsColumn.AllowEdit = false;
            colStartDate.OptionsColumn.FixedWidth = true;
            colStartDate.OptionsColumn.ReadOnly = true;
            colStartDate.Visible = true;
            colStartDate.VisibleIndex = 0;
            colStartDate.Width = 100;
            // 
            // colStartTime
            // 
            colStartTime.Caption = "Time";
            colStartTime.FieldName = "StartTime_Edit";
            colStartTime.Name = "colStartTime";
            colStartTime.OptionsColumn.FixedWidth = true;
            colStartTime.Visible = true;
            colStartTime.VisibleIndex = 1;
            colStartTime.Width = 91;
            // 
            // colDuration_Edit
            // 
            colDuration_Edit.Caption = "Duration";
            colDuration_Edit.FieldName = "Duration_Edit";
            colDuration_Edit.Name = "colDuration_Edit";
            colDuration_Edit.OptionsColumn.FixedWidth = true;
            colDuration_Edit.Visible = true;
            colDuration_Edit.VisibleIndex = 2;
            colDuration_Edit.Width = 88;
            // 
            // colEndDateTime
            // 
            colEndDateTime.DisplayFormat.FormatString = "ddd  d MMM yy";
            colEndDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colEndDateTime.FieldName = "EndDateTime";
            colEndDateTime.Name = "colEndDateTime";
            colEndDateTime.OptionsColumn.AllowEdit = false;
            colEndDateTime.OptionsColumn.ReadOnly = true;
            // 
            // colEndTime
            // 
            colEndTime.DisplayFormat.FormatString = "t";
            colEndTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colEndTime.FieldName = "EndTime";
            colEndTime.Name = "colEndTime";
            colEndTime.OptionsColumn.AllowEdit = false;
            colEndTime.OptionsColumn.ReadOnly = true;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridEx1;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(828, 366);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // dteStart
            // 
            dteStart.EditValue = null;
            dteStart.HighlightIfFocused = true;
            dteStart.Location = new System.Drawing.Point(33, 5);
            dteStart.Name = "dteStart";
            dteStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dteStart.Properties.DisplayFormat.FormatString = "ddd  d MMM yyyy";
            dteStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            dteStart.Size = new System.Drawing.Size(168, 20);
            dteStart.StyleController = LayoutControl;
            dteStart.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = dteStart;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.MaxSize = new System.Drawing.Size(200, 24);
            layoutControlItem2.MinSize = new System.Drawing.Size(200, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(200, 26);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "Start";
            layoutControlItem2.TextSize = new System.Drawing.Size(24, 13);
            // 
            // dteEnd
            // 
            dteEnd.EditValue = null;
            dteEnd.HighlightIfFocused = true;
            dteEnd.Location = new System.Drawing.Point(321, 5);
            dteEnd.Name = "dteEnd";
            dteEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dteEnd.Properties.DisplayFormat.FormatString = "ddd  d MMM yyyy";
            dteEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            dteEnd.Size = new System.Drawing.Size(170, 20);
            dteEnd.StyleController = LayoutControl;
            dteEnd.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = dteEnd;
            layoutControlItem3.CustomizationFormText = "Until";
            layoutControlItem3.Location = new System.Drawing.Point(280, 0);
            layoutControlItem3.MaxSize = new System.Drawing.Size(210, 24);
            layoutControlItem3.MinSize = new System.Drawing.Size(210, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            layoutControlItem3.Size = new System.Drawing.Size(210, 26);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "Until";
            layoutControlItem3.TextSize = new System.Drawing.Size(24, 13);
            // 
            // txtContains
            // 
            txtContains.Location = new System.Drawing.Point(630, 5);
            txtContains.Name = "txtContains";
            txtContains.Properties.NullValuePrompt = "Enter filter text...";
            txtContains.Properties.NullValuePromptShowForEmptyValue = true;
            txtContains.Size = new System.Drawing.Size(130, 20);
            txtContains.StyleController = LayoutControl;
            txtContains.TabIndex = 7;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = txtContains;
            layoutControlItem4.CustomizationFormText = "Subject containing";
            layoutControlItem4.Location = new System.Drawing.Point(570, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            layoutControlItem4.Size = new System.Drawing.Size(189, 26);
            layoutControlItem4.Text = "Contains";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem4.TextSize = new System.Drawing.Size(42, 13);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // tmeStart
            // 
            tmeStart._DateTime = new DateTime(2010, 8, 3, 12, 32, 8, 875);
            tmeStart._TimeFormat = "t";
            tmeStart.EditValue = new DateTime(2010, 8, 3, 12, 32, 8, 875);
            tmeStart.HighlightIfFocused = true;
            tmeStart.Location = new System.Drawing.Point(205, 5);
            tmeStart.Name = "tmeStart";
            tmeStart.Properties.DisplayFormat.FormatString = "t";
            tmeStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            tmeStart.Properties.EditFormat.FormatString = "t";
            tmeStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            tmeStart.Size = new System.Drawing.Size(76, 20);
            tmeStart.StyleController = LayoutControl;
            tmeStart.TabIndex = 8;
            tmeStart.TimeSpan = TimeSpan.Parse("12:32:00");
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = tmeStart;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new System.Drawing.Point(200, 0);
            layoutControlItem5.MaxSize = new System.Drawing.Size(80, 24);
            layoutControlItem5.MinSize = new System.Drawing.Size(80, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(80, 26);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "layoutControlItem5";
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextToControlDistance = 0;
            layoutControlItem5.TextVisible = false;
            // 
            // tmeEnd
            // 
            tmeEnd._DateTime = new DateTime(2010, 8, 3, 12, 32, 8, 843);
            tmeEnd._TimeFormat = "t";
            tmeEnd.EditValue = new DateTime(2010, 8, 3, 12, 32, 8, 843);
            tmeEnd.HighlightIfFocused = true;
            tmeEnd.Location = new System.Drawing.Point(495, 5);
            tmeEnd.Name = "tmeEnd";
            tmeEnd.Properties.DisplayFormat.FormatString = "t";
            tmeEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            tmeEnd.Properties.EditFormat.FormatString = "t";
            tmeEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            tmeEnd.Size = new System.Drawing.Size(76, 20);
            tmeEnd.StyleController = LayoutControl;
            tmeEnd.TabIndex = 9;
            tmeEnd.TimeSpan = TimeSpan.Parse("12:32:00");
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = tmeEnd;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new System.Drawing.Point(490, 0);
            layoutControlItem6.MaxSize = new System.Drawing.Size(80, 24);
            layoutControlItem6.MinSize = new System.Drawing.Size(80, 24);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(80, 26);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.Text = "layoutControlItem6";
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextToControlDistance = 0;
            layoutControlItem6.TextVisible = false;
            // 
            // btnRefresh
            // 
            btnRefresh.Image = WelraRix.App.Properties.Resources.CustomReccurence;
            btnRefresh.Location = new System.Drawing.Point(764, 5);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(65, 22);
            btnRefresh.StyleController = LayoutControl;
            btnRefresh.TabIndex = 10;
            btnRefresh.Text = "Refresh";
            btnRefresh.Click += btnRefresh_Click;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = btnRefresh;
            layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            layoutControlItem7.Location = new System.Drawing.Point(759, 0);
            layoutControlItem7.MaxSize = new System.Drawing.Size(69, 26);
            layoutControlItem7.MinSize = new System.Drawing.Size(69, 26);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(69, 26);
            layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.Text = "layoutControlItem7";
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextToControlDistance = 0;
            layoutControlItem7.TextVisible = false;
            // 
            // checkBoxEx1
            // 
            checkBoxEx1.HighlightIfFocused = true;
            checkBoxEx1.Location = new System.Drawing.Point(592, 0);
            checkBoxEx1.Name = "checkBoxEx1";
            checkBoxEx1.Properties.Caption = "checkBoxEx1";
            checkBoxEx1.Size = new System.Drawing.Size(75, 19);
            checkBoxEx1.TabIndex = 1;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 392);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(659, 33);
            emptySpaceItem1.Text = "emptySpaceItem1";
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ManageSchedulerNotes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(834, 431);
            Controls.Add(checkBoxEx1);
            Name = "ManageSchedulerNotes";
            Controls.SetChildIndex(checkBoxEx1, 0);
            Controls.SetChildIndex(LayoutControl, 0);
            ((ISupportInitialize)LayoutControl).EndInit();
            LayoutControl.ResumeLayout(false);
            ((ISupportInitialize)LayoutMain).EndInit();
            ((ISupportInitialize)LayoutClose).EndInit();
            ((ISupportInitialize)LayoutOK).EndInit();
            ((ISupportInitialize)gridEx1).EndInit();
            ((ISupportInitialize)bsSchedulerAppointment).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)dteStart.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)dteStart.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)dteEnd.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)dteEnd.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)txtContains.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)tmeStart.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)tmeEnd.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ((ISupportInitialize)checkBoxEx1.Properties).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }
    }
}
