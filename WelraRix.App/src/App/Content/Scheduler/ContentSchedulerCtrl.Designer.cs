namespace WelraRix.App.Content.Scheduler
{
    partial class ContentSchedulerCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.SchedulerColorSchema schedulerColorSchema1 = new DevExpress.XtraScheduler.SchedulerColorSchema();
            DevExpress.XtraScheduler.SchedulerColorSchema schedulerColorSchema2 = new DevExpress.XtraScheduler.SchedulerColorSchema();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler3 = new DevExpress.XtraScheduler.TimeRuler();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnInterval10 = new DevExpress.XtraEditors.CheckButton();
            this.btnInterval15 = new DevExpress.XtraEditors.CheckButton();
            this.btnInterval30 = new DevExpress.XtraEditors.CheckButton();
            this.btnInterval60 = new DevExpress.XtraEditors.CheckButton();
            this.lblSelection = new System.Windows.Forms.Label();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.Scheduler = new DevExpress.XtraScheduler.SchedulerControl();
            this.schedulerStorage = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.schedulerTooltipController = new DevExpress.Utils.ToolTipController(this.components);
            this.btnNewCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.btnFunctions = new DevExpress.XtraEditors.DropDownButton();
            this.tabCtrl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnToday = new System.Windows.Forms.LinkLabel();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrev = new DevExpress.XtraEditors.SimpleButton();
            this.btnTomorrow = new System.Windows.Forms.LinkLabel();
            this.dateEx = new WelraRix.App.UiControls.DateEx();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.colPrimaryKey2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Reservation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPriceInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLinePriceInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResourceEventSummary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Scheduler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrl)).BeginInit();
            this.tabCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEx.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.btnInterval10);
            this.layoutControl1.Controls.Add(this.btnInterval15);
            this.layoutControl1.Controls.Add(this.btnInterval30);
            this.layoutControl1.Controls.Add(this.btnInterval60);
            this.layoutControl1.Controls.Add(this.lblSelection);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.btnNewCustomer);
            this.layoutControl1.Controls.Add(this.btnFunctions);
            this.layoutControl1.Controls.Add(this.tabCtrl);
            this.layoutControl1.Controls.Add(this.btnNext);
            this.layoutControl1.Controls.Add(this.btnToday);
            this.layoutControl1.Controls.Add(this.btnRefresh);
            this.layoutControl1.Controls.Add(this.btnPrint);
            this.layoutControl1.Controls.Add(this.btnPrev);
            this.layoutControl1.Controls.Add(this.btnTomorrow);
            this.layoutControl1.Controls.Add(this.dateEx);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(632, 332, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(968, 599);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl1
            // 
            this.labelControl1.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl1.Location = new System.Drawing.Point(326, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 22);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 43;
            this.labelControl1.Text = "Time Interval :";
            // 
            // btnInterval10
            // 
            this.btnInterval10.GroupIndex = 1;
            this.btnInterval10.Location = new System.Drawing.Point(550, 2);
            this.btnInterval10.Name = "btnInterval10";
            this.btnInterval10.Size = new System.Drawing.Size(46, 22);
            this.btnInterval10.StyleController = this.layoutControl1;
            this.btnInterval10.TabIndex = 42;
            this.btnInterval10.TabStop = false;
            this.btnInterval10.Text = "10 mins";
            // 
            // btnInterval15
            // 
            this.btnInterval15.GroupIndex = 1;
            this.btnInterval15.Location = new System.Drawing.Point(500, 2);
            this.btnInterval15.Name = "btnInterval15";
            this.btnInterval15.Size = new System.Drawing.Size(46, 22);
            this.btnInterval15.StyleController = this.layoutControl1;
            this.btnInterval15.TabIndex = 41;
            this.btnInterval15.TabStop = false;
            this.btnInterval15.Text = "15 mins";
            // 
            // btnInterval30
            // 
            this.btnInterval30.GroupIndex = 1;
            this.btnInterval30.Location = new System.Drawing.Point(450, 2);
            this.btnInterval30.Name = "btnInterval30";
            this.btnInterval30.Size = new System.Drawing.Size(46, 22);
            this.btnInterval30.StyleController = this.layoutControl1;
            this.btnInterval30.TabIndex = 40;
            this.btnInterval30.TabStop = false;
            this.btnInterval30.Text = "30 mins";
            // 
            // btnInterval60
            // 
            this.btnInterval60.GroupIndex = 1;
            this.btnInterval60.Location = new System.Drawing.Point(400, 2);
            this.btnInterval60.Name = "btnInterval60";
            this.btnInterval60.Size = new System.Drawing.Size(46, 22);
            this.btnInterval60.StyleController = this.layoutControl1;
            this.btnInterval60.TabIndex = 39;
            this.btnInterval60.TabStop = false;
            this.btnInterval60.Text = "60 mins";
            // 
            // lblSelection
            // 
            this.lblSelection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelection.Location = new System.Drawing.Point(203, 28);
            this.lblSelection.Name = "lblSelection";
            this.lblSelection.Size = new System.Drawing.Size(763, 20);
            this.lblSelection.TabIndex = 35;
            this.lblSelection.Text = "label1";
            this.lblSelection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.Scheduler);
            this.panelControl1.Location = new System.Drawing.Point(2, 52);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(964, 545);
            this.panelControl1.TabIndex = 34;
            // 
            // Scheduler
            // 
            this.Scheduler.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Scheduler.DataStorage = this.schedulerStorage;
            this.Scheduler.DateNavigationBar.Visible = false;
            this.Scheduler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Scheduler.GroupType = DevExpress.XtraScheduler.SchedulerGroupType.Date;
            this.Scheduler.Location = new System.Drawing.Point(2, 2);
            this.Scheduler.Name = "Scheduler";
            this.Scheduler.OptionsBehavior.SelectOnRightClick = true;
            this.Scheduler.OptionsCustomization.AllowAppointmentCopy = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.Scheduler.OptionsCustomization.AllowAppointmentCreate = DevExpress.XtraScheduler.UsedAppointmentType.Custom;
            this.Scheduler.OptionsCustomization.AllowAppointmentEdit = DevExpress.XtraScheduler.UsedAppointmentType.Custom;
            this.Scheduler.OptionsCustomization.AllowAppointmentMultiSelect = false;
            this.Scheduler.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.Scheduler.OptionsView.NavigationButtons.Visibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            this.Scheduler.OptionsView.ShowOnlyResourceAppointments = true;
            this.Scheduler.OptionsView.ToolTipVisibility = DevExpress.XtraScheduler.ToolTipVisibility.Always;
            schedulerColorSchema1.Cell = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            schedulerColorSchema1.CellBorder = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            schedulerColorSchema1.CellBorderDark = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            schedulerColorSchema1.CellLight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            schedulerColorSchema1.CellLightBorder = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            schedulerColorSchema1.CellLightBorderDark = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            schedulerColorSchema2.Cell = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(245)))));
            schedulerColorSchema2.CellBorder = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            schedulerColorSchema2.CellBorderDark = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            schedulerColorSchema2.CellLight = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            schedulerColorSchema2.CellLightBorder = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            schedulerColorSchema2.CellLightBorderDark = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.Scheduler.ResourceColorSchemas.Add(schedulerColorSchema1);
            this.Scheduler.ResourceColorSchemas.Add(schedulerColorSchema2);
            this.Scheduler.ResourceNavigator.Visibility = DevExpress.XtraScheduler.ResourceNavigatorVisibility.Always;
            this.Scheduler.Size = new System.Drawing.Size(960, 541);
            this.Scheduler.Start = new System.DateTime(2010, 8, 4, 0, 0, 0, 0);
            this.Scheduler.TabIndex = 6;
            this.Scheduler.Text = "schedulerControl";
            this.Scheduler.ToolTipController = this.schedulerTooltipController;
            this.Scheduler.Views.AgendaView.Enabled = false;
            this.Scheduler.Views.DayView.Appearance.Appointment.Font = new System.Drawing.Font("Tahoma", 7F);
            this.Scheduler.Views.DayView.Appearance.Appointment.Options.UseFont = true;
            this.Scheduler.Views.DayView.Appearance.TimeRuler.BackColor = System.Drawing.Color.Silver;
            this.Scheduler.Views.DayView.Appearance.TimeRuler.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Scheduler.Views.DayView.Appearance.TimeRuler.Options.UseBackColor = true;
            this.Scheduler.Views.DayView.Appearance.TimeRuler.Options.UseFont = true;
            this.Scheduler.Views.DayView.Appearance.TimeRuler.Options.UseTextOptions = true;
            this.Scheduler.Views.DayView.Appearance.TimeRulerHourLine.Font = new System.Drawing.Font("Tahoma", 6F);
            this.Scheduler.Views.DayView.Appearance.TimeRulerHourLine.Options.UseFont = true;
            this.Scheduler.Views.DayView.Appearance.TimeRulerLine.Font = new System.Drawing.Font("Tahoma", 5.25F);
            this.Scheduler.Views.DayView.Appearance.TimeRulerLine.Options.UseFont = true;
            this.Scheduler.Views.DayView.Appearance.TimeRulerNowArea.Font = new System.Drawing.Font("Tahoma", 5.5F);
            this.Scheduler.Views.DayView.Appearance.TimeRulerNowArea.Options.UseFont = true;
            this.Scheduler.Views.DayView.Appearance.TimeRulerNowLine.Font = new System.Drawing.Font("Tahoma", 5.5F);
            this.Scheduler.Views.DayView.Appearance.TimeRulerNowLine.Options.UseFont = true;
            this.Scheduler.Views.DayView.AppointmentDisplayOptions.EndTimeVisibility = DevExpress.XtraScheduler.AppointmentTimeVisibility.Never;
            this.Scheduler.Views.DayView.AppointmentDisplayOptions.SnapToCellsMode = DevExpress.XtraScheduler.AppointmentSnapToCellsMode.Never;
            this.Scheduler.Views.DayView.AppointmentDisplayOptions.StartTimeVisibility = DevExpress.XtraScheduler.AppointmentTimeVisibility.Never;
            this.Scheduler.Views.DayView.AppointmentDisplayOptions.StatusDisplayType = DevExpress.XtraScheduler.AppointmentStatusDisplayType.Never;
            this.Scheduler.Views.DayView.NavigationButtonVisibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            this.Scheduler.Views.DayView.RowHeight = 28;
            this.Scheduler.Views.DayView.ShowDayHeaders = false;
            this.Scheduler.Views.DayView.StatusLineWidth = 1;
            timeRuler1.AlwaysShowTopRowTime = true;
            timeRuler1.ShowCurrentTime = DevExpress.XtraScheduler.CurrentTimeVisibility.Auto;
            timeRuler1.ShowMinutes = true;
            timeRuler1.TimeMarkerVisibility = DevExpress.XtraScheduler.TimeMarkerVisibility.TodayView;
            timeRuler2.AlwaysShowTopRowTime = true;
            timeRuler2.HorizontalAlignment = DevExpress.XtraScheduler.TimeRulerHorizontalAlignment.Far;
            timeRuler2.ShowCurrentTime = DevExpress.XtraScheduler.CurrentTimeVisibility.Auto;
            timeRuler2.ShowMinutes = true;
            timeRuler2.TimeMarkerVisibility = DevExpress.XtraScheduler.TimeMarkerVisibility.TodayView;
            this.Scheduler.Views.DayView.TimeRulers.Add(timeRuler1);
            this.Scheduler.Views.DayView.TimeRulers.Add(timeRuler2);
            this.Scheduler.Views.DayView.TimeSlots.Add(new DevExpress.XtraScheduler.TimeSlot(System.TimeSpan.Parse("01:00:00"), "60 Minutes", "6&0 Minutes"));
            this.Scheduler.Views.DayView.TimeSlots.Add(new DevExpress.XtraScheduler.TimeSlot(System.TimeSpan.Parse("00:30:00"), "30 Minutes", "&30 Minutes"));
            this.Scheduler.Views.DayView.TimeSlots.Add(new DevExpress.XtraScheduler.TimeSlot(System.TimeSpan.Parse("00:15:00"), "15 Minutes", "&15 Minutes"));
            this.Scheduler.Views.DayView.TimeSlots.Add(new DevExpress.XtraScheduler.TimeSlot(System.TimeSpan.Parse("00:10:00"), "10 Minutes", "10 &Minutes"));
            this.Scheduler.Views.DayView.TimeSlots.Add(new DevExpress.XtraScheduler.TimeSlot(System.TimeSpan.Parse("00:05:00"), "5 Minutes", "&5 Minutes"));
            this.Scheduler.Views.DayView.VisibleTime = new DevExpress.XtraScheduler.TimeOfDayInterval(System.TimeSpan.Parse("07:00:00"), System.TimeSpan.Parse("18:00:00"));
            this.Scheduler.Views.DayView.WorkTime = new DevExpress.XtraScheduler.WorkTimeInterval(System.TimeSpan.Parse("07:30:00"), System.TimeSpan.Parse("18:00:00"));
            this.Scheduler.Views.GanttView.Enabled = false;
            this.Scheduler.Views.MonthView.Enabled = false;
            this.Scheduler.Views.TimelineView.Enabled = false;
            this.Scheduler.Views.WeekView.Enabled = false;
            this.Scheduler.Views.WorkWeekView.Enabled = false;
            this.Scheduler.Views.WorkWeekView.TimeRulers.Add(timeRuler3);
            // 
            // schedulerStorage
            // 
            this.schedulerStorage.Appointments.Mappings.AllDay = "AllDay";
            this.schedulerStorage.Appointments.Mappings.Description = "Description";
            this.schedulerStorage.Appointments.Mappings.End = "EndDate";
            this.schedulerStorage.Appointments.Mappings.Label = "Label";
            this.schedulerStorage.Appointments.Mappings.Location = "Location";
            this.schedulerStorage.Appointments.Mappings.ResourceId = "ResourceID";
            this.schedulerStorage.Appointments.Mappings.Start = "StartDate";
            this.schedulerStorage.Appointments.Mappings.Status = "Status";
            this.schedulerStorage.Appointments.Mappings.Subject = "Subject";
            this.schedulerStorage.Appointments.Mappings.Type = "Type";
            this.schedulerStorage.Resources.AutoReload = false;
            this.schedulerStorage.Resources.Mappings.Caption = "ResourceName";
            this.schedulerStorage.Resources.Mappings.Color = "Image";
            this.schedulerStorage.Resources.Mappings.Id = "PrimaryKey";
            // 
            // schedulerTooltipController
            // 
            this.schedulerTooltipController.Rounded = true;
            this.schedulerTooltipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.schedulerTooltipController.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.schedulerTooltipController_BeforeShow);
            // 
            // btnNewCustomer
            // 
            this.btnNewCustomer.Location = new System.Drawing.Point(704, 2);
            this.btnNewCustomer.Name = "btnNewCustomer";
            this.btnNewCustomer.Size = new System.Drawing.Size(79, 22);
            this.btnNewCustomer.StyleController = this.layoutControl1;
            this.btnNewCustomer.TabIndex = 31;
            this.btnNewCustomer.Text = "New customer";
            this.btnNewCustomer.Click += new System.EventHandler(this.btnNewCustomer_Click);
            // 
            // btnFunctions
            // 
            this.btnFunctions.Location = new System.Drawing.Point(787, 2);
            this.btnFunctions.Name = "btnFunctions";
            this.btnFunctions.Size = new System.Drawing.Size(66, 22);
            this.btnFunctions.StyleController = this.layoutControl1;
            this.btnFunctions.TabIndex = 27;
            this.btnFunctions.Text = "More...";
            this.btnFunctions.ArrowButtonClick += new System.EventHandler(this.btnFunctions_Click);
            this.btnFunctions.Click += new System.EventHandler(this.btnFunctions_Click);
            // 
            // tabCtrl
            // 
            this.tabCtrl.Location = new System.Drawing.Point(0, 26);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedTabPage = this.xtraTabPage1;
            this.tabCtrl.Size = new System.Drawing.Size(201, 24);
            this.tabCtrl.TabIndex = 25;
            this.tabCtrl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(195, 0);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(195, 0);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // btnNext
            // 
            this.btnNext.ImageOptions.Image = global::WelraRix.App.Properties.Resources.arrow_right_16;
            this.btnNext.Location = new System.Drawing.Point(182, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(26, 22);
            this.btnNext.StyleController = this.layoutControl1;
            this.btnNext.TabIndex = 22;
            this.btnNext.Click += new System.EventHandler(this.btnDateChange_Click);
            // 
            // btnToday
            // 
            this.btnToday.Location = new System.Drawing.Point(210, 2);
            this.btnToday.Margin = new System.Windows.Forms.Padding(0);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(40, 22);
            this.btnToday.TabIndex = 20;
            this.btnToday.TabStop = true;
            this.btnToday.Text = "Today";
            this.btnToday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnToday.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnDayChange_LinkClicked);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageOptions.Image = global::WelraRix.App.Properties.Resources.External_Recurrence;
            this.btnRefresh.Location = new System.Drawing.Point(900, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(66, 22);
            this.btnRefresh.StyleController = this.layoutControl1;
            this.btnRefresh.TabIndex = 19;
            this.btnRefresh.Text = "Refresh";
            // 
            // btnPrint
            // 
            this.btnPrint.ImageOptions.Image = global::WelraRix.App.Properties.Resources.BtnPrint;
            this.btnPrint.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPrint.Location = new System.Drawing.Point(857, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 22);
            this.btnPrint.StyleController = this.layoutControl1;
            this.btnPrint.TabIndex = 18;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.ImageOptions.Image = global::WelraRix.App.Properties.Resources.arrow_left_16;
            this.btnPrev.Location = new System.Drawing.Point(2, 2);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(26, 22);
            this.btnPrev.StyleController = this.layoutControl1;
            this.btnPrev.TabIndex = 16;
            this.btnPrev.Click += new System.EventHandler(this.btnDateChange_Click);
            // 
            // btnTomorrow
            // 
            this.btnTomorrow.Location = new System.Drawing.Point(250, 2);
            this.btnTomorrow.Margin = new System.Windows.Forms.Padding(0);
            this.btnTomorrow.Name = "btnTomorrow";
            this.btnTomorrow.Size = new System.Drawing.Size(55, 22);
            this.btnTomorrow.TabIndex = 21;
            this.btnTomorrow.TabStop = true;
            this.btnTomorrow.Text = "Tomorrow";
            this.btnTomorrow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTomorrow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnDayChange_LinkClicked);
            // 
            // dateEx
            // 
            this.dateEx.EditValue = null;
            this.dateEx.HighlightIfFocused = true;
            this.dateEx.Location = new System.Drawing.Point(32, 3);
            this.dateEx.Name = "dateEx";
            this.dateEx.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEx.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEx.Properties.DisplayFormat.FormatString = "ddd  d MMM yyyy";
            this.dateEx.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEx.SetInvalidAndNullToToday = false;
            this.dateEx.Size = new System.Drawing.Size(146, 20);
            this.dateEx.StyleController = this.layoutControl1;
            this.dateEx.TabIndex = 15;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem5,
            this.layoutControlItem12,
            this.layoutControlItem2,
            this.emptySpaceItem2,
            this.layoutControlItem16,
            this.layoutControlItem1,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(968, 599);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.dateEx;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(30, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(150, 25);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 3, 2);
            this.layoutControlItem3.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnPrev;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnPrint;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(855, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(43, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(43, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(43, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnRefresh;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(898, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(70, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(70, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(70, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnToday;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(210, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(40, 0);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(40, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.layoutControlItem8.Size = new System.Drawing.Size(40, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.btnTomorrow;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(250, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(55, 0);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(55, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.layoutControlItem9.Size = new System.Drawing.Size(55, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnNext;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(180, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.tabCtrl;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(201, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem5.Size = new System.Drawing.Size(201, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btnFunctions;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(785, 0);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(70, 40);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(70, 26);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(70, 26);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnNewCustomer;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(702, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(83, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(83, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(83, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(598, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(104, 26);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.panelControl1;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(968, 549);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblSelection;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(201, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(767, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.btnInterval60;
            this.layoutControlItem18.Location = new System.Drawing.Point(398, 0);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(50, 26);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.btnInterval30;
            this.layoutControlItem19.Location = new System.Drawing.Point(448, 0);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(50, 26);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btnInterval15;
            this.layoutControlItem11.Location = new System.Drawing.Point(498, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(50, 26);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.btnInterval10;
            this.layoutControlItem13.Location = new System.Drawing.Point(548, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(50, 26);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem14.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem14.Control = this.labelControl1;
            this.layoutControlItem14.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem14.Location = new System.Drawing.Point(324, 0);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(74, 26);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(74, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(74, 26);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(305, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(19, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(19, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(19, 26);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // colPrimaryKey2
            // 
            this.colPrimaryKey2.Caption = "Key";
            this.colPrimaryKey2.FieldName = "PrimaryKey";
            this.colPrimaryKey2.Name = "colPrimaryKey2";
            this.colPrimaryKey2.OptionsColumn.FixedWidth = true;
            this.colPrimaryKey2.Visible = true;
            this.colPrimaryKey2.VisibleIndex = 0;
            this.colPrimaryKey2.Width = 76;
            // 
            // colFk_Reservation
            // 
            this.colFk_Reservation.Caption = "Reservation";
            this.colFk_Reservation.CustomizationCaption = "Reservation #";
            this.colFk_Reservation.FieldName = "Fk_Reservation";
            this.colFk_Reservation.Name = "colFk_Reservation";
            this.colFk_Reservation.OptionsColumn.FixedWidth = true;
            this.colFk_Reservation.Visible = true;
            this.colFk_Reservation.VisibleIndex = 1;
            this.colFk_Reservation.Width = 89;
            // 
            // colItemName
            // 
            this.colItemName.FieldName = "ItemName";
            this.colItemName.Name = "colItemName";
            this.colItemName.Visible = true;
            this.colItemName.VisibleIndex = 2;
            this.colItemName.Width = 121;
            // 
            // colUnitPriceInc
            // 
            this.colUnitPriceInc.FieldName = "UnitPriceInc";
            this.colUnitPriceInc.Name = "colUnitPriceInc";
            this.colUnitPriceInc.OptionsColumn.FixedWidth = true;
            this.colUnitPriceInc.Visible = true;
            this.colUnitPriceInc.VisibleIndex = 3;
            this.colUnitPriceInc.Width = 88;
            // 
            // colUnits
            // 
            this.colUnits.FieldName = "Units";
            this.colUnits.Name = "colUnits";
            this.colUnits.OptionsColumn.FixedWidth = true;
            this.colUnits.Visible = true;
            this.colUnits.VisibleIndex = 4;
            this.colUnits.Width = 66;
            // 
            // colLinePriceInc
            // 
            this.colLinePriceInc.FieldName = "LinePriceInc";
            this.colLinePriceInc.Name = "colLinePriceInc";
            this.colLinePriceInc.OptionsColumn.FixedWidth = true;
            this.colLinePriceInc.Visible = true;
            this.colLinePriceInc.VisibleIndex = 5;
            this.colLinePriceInc.Width = 86;
            // 
            // colResourceEventSummary
            // 
            this.colResourceEventSummary.Caption = "Events";
            this.colResourceEventSummary.FieldName = "ResourceEventSummary";
            this.colResourceEventSummary.Name = "colResourceEventSummary";
            this.colResourceEventSummary.Visible = true;
            this.colResourceEventSummary.VisibleIndex = 6;
            this.colResourceEventSummary.Width = 251;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Key";
            this.gridColumn1.FieldName = "PrimaryKey";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 76;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Reservation";
            this.gridColumn2.CustomizationCaption = "Reservation #";
            this.gridColumn2.FieldName = "Fk_Reservation";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 89;
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "ItemName";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 121;
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "UnitPriceInc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 88;
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "Units";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 66;
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "LinePriceInc";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 86;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Events";
            this.gridColumn7.FieldName = "ResourceEventSummary";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 251;
            // 
            // ContentSchedulerCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "ContentSchedulerCtrl";
            this.Size = new System.Drawing.Size(968, 599);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Scheduler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrl)).EndInit();
            this.tabCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEx.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryKey2;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Reservation;
        private DevExpress.XtraGrid.Columns.GridColumn colItemName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPriceInc;
        private DevExpress.XtraGrid.Columns.GridColumn colUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colLinePriceInc;
        private DevExpress.XtraGrid.Columns.GridColumn colResourceEventSummary;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private WelraRix.App.UiControls.DateEx dateEx;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private System.Windows.Forms.LinkLabel btnTomorrow;
        private System.Windows.Forms.LinkLabel btnToday;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnPrev;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraTab.XtraTabControl tabCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.DropDownButton btnFunctions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.Utils.ToolTipController schedulerTooltipController;
        private DevExpress.XtraEditors.SimpleButton btnNewCustomer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.Windows.Forms.Timer tmrRefresh;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraScheduler.SchedulerControl Scheduler;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private System.Windows.Forms.Label lblSelection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckButton btnInterval10;
        private DevExpress.XtraEditors.CheckButton btnInterval15;
        private DevExpress.XtraEditors.CheckButton btnInterval30;
        private DevExpress.XtraEditors.CheckButton btnInterval60;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
