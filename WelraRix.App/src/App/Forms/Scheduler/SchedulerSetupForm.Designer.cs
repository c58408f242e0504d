namespace WelraRix.App.Forms.Scheduler
{
    partial class SchedulerSetupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler3 = new DevExpress.XtraScheduler.TimeRuler();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.txtCaption = new DevExpress.XtraEditors.LabelControl();
            this.btnCopyResources = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopyManager = new DevExpress.XtraEditors.SimpleButton();
            this.lstResources = new DevExpress.XtraEditors.ListBoxControl();
            this.lstManagers = new DevExpress.XtraEditors.ListBoxControl();
            this.dateNavigator1 = new DevExpress.XtraScheduler.DateNavigator();
            this.SchedulerControl = new DevExpress.XtraScheduler.SchedulerControl();
            this.schedulerDataStorage = new DevExpress.XtraScheduler.SchedulerDataStorage(this.components);
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabLHS = new DevExpress.XtraLayout.TabbedControlGroup();
            this.tabResources = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabManager = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstManagers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabLHS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.txtCaption);
            this.layoutControl1.Controls.Add(this.btnCopyResources);
            this.layoutControl1.Controls.Add(this.btnCopyManager);
            this.layoutControl1.Controls.Add(this.lstResources);
            this.layoutControl1.Controls.Add(this.lstManagers);
            this.layoutControl1.Controls.Add(this.dateNavigator1);
            this.layoutControl1.Controls.Add(this.SchedulerControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(777, 572);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // txtCaption
            // 
            this.txtCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCaption.Appearance.Options.UseFont = true;
            this.txtCaption.Location = new System.Drawing.Point(271, 9);
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Size = new System.Drawing.Size(110, 19);
            this.txtCaption.StyleController = this.layoutControl1;
            this.txtCaption.TabIndex = 32;
            this.txtCaption.Text = "labelControl1";
            // 
            // btnCopyResources
            // 
            this.btnCopyResources.Location = new System.Drawing.Point(175, 534);
            this.btnCopyResources.Name = "btnCopyResources";
            this.btnCopyResources.Size = new System.Drawing.Size(63, 22);
            this.btnCopyResources.StyleController = this.layoutControl1;
            this.btnCopyResources.TabIndex = 11;
            this.btnCopyResources.Text = "Copy";
            this.btnCopyResources.Click += new System.EventHandler(this.btnCopyResources_Click);
            // 
            // btnCopyManager
            // 
            this.btnCopyManager.Location = new System.Drawing.Point(175, 534);
            this.btnCopyManager.Name = "btnCopyManager";
            this.btnCopyManager.Size = new System.Drawing.Size(63, 22);
            this.btnCopyManager.StyleController = this.layoutControl1;
            this.btnCopyManager.TabIndex = 10;
            this.btnCopyManager.Text = "Copy";
            this.btnCopyManager.Click += new System.EventHandler(this.btnCopyManager_Click);
            // 
            // lstResources
            // 
            this.lstResources.ItemHeight = 23;
            this.lstResources.Location = new System.Drawing.Point(16, 281);
            this.lstResources.Name = "lstResources";
            this.lstResources.Size = new System.Drawing.Size(222, 249);
            this.lstResources.StyleController = this.layoutControl1;
            this.lstResources.TabIndex = 9;
            // 
            // lstManagers
            // 
            this.lstManagers.ItemHeight = 23;
            this.lstManagers.Location = new System.Drawing.Point(16, 281);
            this.lstManagers.Name = "lstManagers";
            this.lstManagers.Size = new System.Drawing.Size(222, 249);
            this.lstManagers.StyleController = this.layoutControl1;
            this.lstManagers.TabIndex = 6;
            // 
            // dateNavigator1
            // 
            this.dateNavigator1.CalendarAppearance.DayCellSpecial.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.dateNavigator1.CalendarAppearance.DayCellSpecial.Options.UseFont = true;
            this.dateNavigator1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNavigator1.DateTime = new System.DateTime(2019, 7, 30, 0, 0, 0, 0);
            this.dateNavigator1.EditValue = new System.DateTime(2019, 7, 30, 0, 0, 0, 0);
            this.dateNavigator1.FirstDayOfWeek = System.DayOfWeek.Sunday;
            this.dateNavigator1.Location = new System.Drawing.Point(7, 7);
            this.dateNavigator1.Name = "dateNavigator1";
            this.dateNavigator1.CellPadding = new System.Windows.Forms.Padding(2);
            this.dateNavigator1.SchedulerControl = this.SchedulerControl;
            this.dateNavigator1.Size = new System.Drawing.Size(240, 240);
            this.dateNavigator1.StyleController = this.layoutControl1;
            this.dateNavigator1.TabIndex = 5;
            // 
            // SchedulerControl
            // 
            this.SchedulerControl.DataStorage = this.schedulerDataStorage;
            this.SchedulerControl.Location = new System.Drawing.Point(251, 34);
            this.SchedulerControl.Name = "SchedulerControl";
            this.SchedulerControl.Size = new System.Drawing.Size(519, 531);
            this.SchedulerControl.Start = new System.DateTime(2019, 6, 18, 0, 0, 0, 0);
            this.SchedulerControl.TabIndex = 4;
            this.SchedulerControl.Text = "schedulerControl1";
            this.SchedulerControl.Views.AgendaView.Enabled = false;
            this.SchedulerControl.Views.DayView.TimeRulers.Add(timeRuler1);
            this.SchedulerControl.Views.FullWeekView.TimeRulers.Add(timeRuler2);
            this.SchedulerControl.Views.GanttView.Enabled = false;
            this.SchedulerControl.Views.MonthView.Enabled = false;
            this.SchedulerControl.Views.TimelineView.Enabled = false;
            this.SchedulerControl.Views.WeekView.Enabled = false;
            this.SchedulerControl.Views.WorkWeekView.Enabled = false;
            this.SchedulerControl.Views.WorkWeekView.TimeRulers.Add(timeRuler3);
            // 
            // schedulerDataStorage
            // 
            this.schedulerDataStorage.AppointmentDependencies.AutoReload = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.tabLHS,
            this.layoutControlItem9,
            this.emptySpaceItem5});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(777, 572);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.SchedulerControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(244, 27);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(523, 535);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dateNavigator1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(244, 244);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(244, 244);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(244, 244);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // tabLHS
            // 
            this.tabLHS.Location = new System.Drawing.Point(0, 244);
            this.tabLHS.Name = "tabLHS";
            this.tabLHS.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.tabLHS.SelectedTabPage = this.tabResources;
            this.tabLHS.Size = new System.Drawing.Size(244, 318);
            this.tabLHS.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabManager,
            this.tabResources});
            // 
            // tabResources
            // 
            this.tabResources.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.emptySpaceItem4});
            this.tabResources.Location = new System.Drawing.Point(0, 0);
            this.tabResources.Name = "tabResources";
            this.tabResources.Size = new System.Drawing.Size(226, 279);
            this.tabResources.Text = "Resources";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lstResources;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(226, 253);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnCopyResources;
            this.layoutControlItem8.Location = new System.Drawing.Point(159, 253);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(67, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(67, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(67, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 253);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(159, 26);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabManager
            // 
            this.tabManager.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem7,
            this.emptySpaceItem3});
            this.tabManager.Location = new System.Drawing.Point(0, 0);
            this.tabManager.Name = "tabManager";
            this.tabManager.Size = new System.Drawing.Size(226, 279);
            this.tabManager.Text = "Staff";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lstManagers;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(226, 253);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnCopyManager;
            this.layoutControlItem7.Location = new System.Drawing.Point(159, 253);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(67, 26);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(67, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(67, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 253);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(159, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.txtCaption;
            this.layoutControlItem9.Location = new System.Drawing.Point(244, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(136, 27);
            this.layoutControlItem9.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(380, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(387, 27);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SchedulerSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 572);
            this.Controls.Add(this.layoutControl1);
            this.Name = "SchedulerSetupForm";
            this.Text = "SchedulerSetupForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstManagers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabLHS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraScheduler.SchedulerControl SchedulerControl;
        private DevExpress.XtraScheduler.SchedulerDataStorage schedulerDataStorage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraScheduler.DateNavigator dateNavigator1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ListBoxControl lstResources;
        private DevExpress.XtraEditors.ListBoxControl lstManagers;
        private DevExpress.XtraLayout.TabbedControlGroup tabLHS;
        private DevExpress.XtraLayout.LayoutControlGroup tabManager;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup tabResources;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton btnCopyManager;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton btnCopyResources;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.LabelControl txtCaption;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
    }
}
