namespace WelraRix.App.Forms.Aviation
{
    partial class popSelectStaff
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private UiControls.GridEx StaffGrid;
        private System.Windows.Forms.BindingSource StaffBS;
        private DevExpress.XtraGrid.Views.Grid.GridView StaffGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Staff1;
        private DevExpress.XtraGrid.Columns.GridColumn colUserCode;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colPublicName1;
        private DevExpress.XtraGrid.Columns.GridColumn colWeight1;
        private DevExpress.XtraGrid.Columns.GridColumn colCertifications;
        private DevExpress.XtraGrid.Columns.GridColumn colNote2;
        private DevExpress.XtraGrid.Columns.GridColumn colActivityCount1;
        private DevExpress.XtraGrid.Columns.GridColumn colTandems;
        private DevExpress.XtraGrid.Columns.GridColumn colHandyCams;
        private DevExpress.XtraGrid.Columns.GridColumn colOutdoorCameras;
        private DevExpress.XtraGrid.Columns.GridColumn colWeightCharges;
        private DevExpress.XtraGrid.Columns.GridColumn colOther;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxFlight;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl PersonGroupGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView PersonGroupGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private System.Windows.Forms.BindingSource StaffRequiredBS;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_TourBookGuide;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_FlightConfig;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Staff;
        private DevExpress.XtraGrid.Columns.GridColumn colCertsRequired;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colLoadOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colIsGuide;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(popSelectStaff));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.PersonGroupGrid = new DevExpress.XtraGrid.GridControl();
            this.StaffRequiredBS = new System.Windows.Forms.BindingSource(this.components);
            this.PersonGroupGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_TourBookGuide = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_FlightConfig = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Staff = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCertsRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoadOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsGuide = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StaffGrid = new UiControls.GridEx();
            this.StaffBS = new System.Windows.Forms.BindingSource(this.components);
            this.StaffGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_Staff1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPublicName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeight1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCertifications = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActivityCount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTandems = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHandyCams = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOutdoorCameras = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeightCharges = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOther = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxFlight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PersonGroupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffRequiredBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonGroupGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.PersonGroupGrid);
            this.layoutControl1.Controls.Add(this.StaffGrid);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(897, 445);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // PersonGroupGrid
            // 
            this.PersonGroupGrid.DataSource = this.StaffRequiredBS;
            this.PersonGroupGrid.Location = new System.Drawing.Point(12, 12);
            this.PersonGroupGrid.MainView = this.PersonGroupGridView;
            this.PersonGroupGrid.Name = "PersonGroupGrid";
            this.PersonGroupGrid.Size = new System.Drawing.Size(873, 119);
            this.PersonGroupGrid.TabIndex = 18;
            this.PersonGroupGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.PersonGroupGridView});
            // 
            // StaffRequiredBS
            // 
            this.StaffRequiredBS.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.AviationBO.PersonDetail);
            // 
            // PersonGroupGridView
            // 
            this.PersonGroupGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_TourBookGuide,
            this.colFk_FlightConfig,
            this.colFk_Staff,
            this.colCertsRequired,
            this.colPersonName,
            this.colPersonWeight,
            this.colLoadOrder,
            this.colNote,
            this.colIsGuide});
            this.PersonGroupGridView.GridControl = this.PersonGroupGrid;
            this.PersonGroupGridView.Name = "PersonGroupGridView";
            this.PersonGroupGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.PersonGroupGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.PersonGroupGridView.OptionsView.ShowGroupPanel = false;
            this.PersonGroupGridView.OptionsView.ShowIndicator = false;
            this.PersonGroupGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.PersonGroupGridView.RowHeight = 30;
            // 
            // colFk_TourBookGuide
            // 
            this.colFk_TourBookGuide.FieldName = "Fk_TourBookGuide";
            this.colFk_TourBookGuide.Name = "colFk_TourBookGuide";
            // 
            // colFk_FlightConfig
            // 
            this.colFk_FlightConfig.FieldName = "Fk_FlightConfig";
            this.colFk_FlightConfig.Name = "colFk_FlightConfig";
            // 
            // colFk_Staff
            // 
            this.colFk_Staff.FieldName = "Fk_Staff";
            this.colFk_Staff.Name = "colFk_Staff";
            this.colFk_Staff.Width = 218;
            // 
            // colCertsRequired
            // 
            this.colCertsRequired.FieldName = "CertsRequired";
            this.colCertsRequired.Name = "colCertsRequired";
            this.colCertsRequired.Visible = true;
            this.colCertsRequired.VisibleIndex = 0;
            this.colCertsRequired.Width = 174;
            // 
            // colPersonName
            // 
            this.colPersonName.FieldName = "PersonName";
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.Visible = true;
            this.colPersonName.VisibleIndex = 1;
            this.colPersonName.Width = 174;
            // 
            // colPersonWeight
            // 
            this.colPersonWeight.Caption = "Weight";
            this.colPersonWeight.FieldName = "PersonWeight";
            this.colPersonWeight.Name = "colPersonWeight";
            this.colPersonWeight.Width = 90;
            // 
            // colLoadOrder
            // 
            this.colLoadOrder.FieldName = "LoadOrder";
            this.colLoadOrder.Name = "colLoadOrder";
            // 
            // colNote
            // 
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.Width = 215;
            // 
            // colIsGuide
            // 
            this.colIsGuide.FieldName = "IsGuide";
            this.colIsGuide.Name = "colIsGuide";
            // 
            // StaffGrid
            // 
            this.StaffGrid._AllowDelete = false;
            this.StaffGrid._AllowFillSelected = true;
            this.StaffGrid._AllowMerge = true;
            this.StaffGrid._Editable = true;
            this.StaffGrid._EditableWhite = true;
            this.StaffGrid._HideGroupCaptionHeader = null;
            this.StaffGrid._HightlightEditableColumns = false;
            this.StaffGrid._IbisLayout = UiControls.IbisLayouts.Select;
            this.StaffGrid._IncludeGroupRowsInMultiSelect = true;
            this.StaffGrid._ShowExpandButton = false;
            this.StaffGrid._SummariesInGroupingRow = false;
            this.StaffGrid._ViewExpanded = false;
            this.StaffGrid.DataSource = this.StaffBS;
            this.StaffGrid.HighlightIfFocused = false;
            this.StaffGrid.Location = new System.Drawing.Point(12, 135);
            this.StaffGrid.MainView = this.StaffGridView;
            this.StaffGrid.Name = "StaffGrid";
            this.StaffGrid.Size = new System.Drawing.Size(873, 298);
            this.StaffGrid.TabIndex = 17;
            this.StaffGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.StaffGridView});
            // 
            // StaffBS
            // 
            this.StaffBS.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.AviationBO.Staff);
            // 
            // StaffGridView
            // 
            this.StaffGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_Staff1,
            this.colUserCode,
            this.colFullName,
            this.colPublicName1,
            this.colWeight1,
            this.colCertifications,
            this.colNote2,
            this.colActivityCount1,
            this.colTandems,
            this.colHandyCams,
            this.colOutdoorCameras,
            this.colWeightCharges,
            this.colOther,
            this.colMaxFlight});
            this.StaffGridView.GridControl = this.StaffGrid;
            this.StaffGridView.Name = "StaffGridView";
            this.StaffGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.StaffGridView.OptionsDetail.ShowDetailTabs = false;
            this.StaffGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.StaffGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.StaffGridView.OptionsView.ShowGroupPanel = false;
            this.StaffGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.StaffGridView.OptionsView.ShowIndicator = false;
            this.StaffGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.StaffGridView.RowHeight = 25;
            this.StaffGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colMaxFlight, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.StaffGridView.ViewCaption = "Staff";
            // 
            // colFk_Staff1
            // 
            this.colFk_Staff1.FieldName = "Fk_Staff";
            this.colFk_Staff1.Name = "colFk_Staff1";
            this.colFk_Staff1.OptionsColumn.AllowEdit = false;
            this.colFk_Staff1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFk_Staff1.OptionsFilter.AllowFilter = false;
            // 
            // colUserCode
            // 
            this.colUserCode.FieldName = "UserCode";
            this.colUserCode.Name = "colUserCode";
            this.colUserCode.OptionsColumn.AllowEdit = false;
            this.colUserCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colUserCode.OptionsFilter.AllowFilter = false;
            // 
            // colFullName
            // 
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.OptionsColumn.AllowEdit = false;
            this.colFullName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFullName.OptionsFilter.AllowFilter = false;
            // 
            // colPublicName1
            // 
            this.colPublicName1.FieldName = "PublicName";
            this.colPublicName1.Name = "colPublicName1";
            this.colPublicName1.OptionsColumn.AllowEdit = false;
            this.colPublicName1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPublicName1.OptionsFilter.AllowFilter = false;
            this.colPublicName1.Visible = true;
            this.colPublicName1.VisibleIndex = 0;
            this.colPublicName1.Width = 102;
            // 
            // colWeight1
            // 
            this.colWeight1.AppearanceCell.Options.UseTextOptions = true;
            this.colWeight1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeight1.AppearanceHeader.Options.UseTextOptions = true;
            this.colWeight1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeight1.FieldName = "Weight";
            this.colWeight1.MaxWidth = 60;
            this.colWeight1.MinWidth = 60;
            this.colWeight1.Name = "colWeight1";
            this.colWeight1.OptionsColumn.AllowEdit = false;
            this.colWeight1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colWeight1.OptionsFilter.AllowFilter = false;
            this.colWeight1.Visible = true;
            this.colWeight1.VisibleIndex = 3;
            this.colWeight1.Width = 60;
            // 
            // colCertifications
            // 
            this.colCertifications.FieldName = "Certifications";
            this.colCertifications.Name = "colCertifications";
            this.colCertifications.OptionsColumn.AllowEdit = false;
            this.colCertifications.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCertifications.Visible = true;
            this.colCertifications.VisibleIndex = 2;
            this.colCertifications.Width = 168;
            // 
            // colNote2
            // 
            this.colNote2.FieldName = "WorkNote";
            this.colNote2.Name = "colNote2";
            this.colNote2.OptionsColumn.AllowEdit = false;
            this.colNote2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colNote2.OptionsFilter.AllowFilter = false;
            this.colNote2.Visible = true;
            this.colNote2.VisibleIndex = 4;
            this.colNote2.Width = 265;
            // 
            // colActivityCount1
            // 
            this.colActivityCount1.AppearanceCell.Options.UseTextOptions = true;
            this.colActivityCount1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colActivityCount1.AppearanceHeader.Options.UseTextOptions = true;
            this.colActivityCount1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colActivityCount1.Caption = "Activity";
            this.colActivityCount1.FieldName = "ActivityCount";
            this.colActivityCount1.MaxWidth = 60;
            this.colActivityCount1.MinWidth = 60;
            this.colActivityCount1.Name = "colActivityCount1";
            this.colActivityCount1.OptionsColumn.AllowEdit = false;
            this.colActivityCount1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colActivityCount1.OptionsColumn.ReadOnly = true;
            this.colActivityCount1.OptionsFilter.AllowFilter = false;
            this.colActivityCount1.Visible = true;
            this.colActivityCount1.VisibleIndex = 5;
            this.colActivityCount1.Width = 60;
            // 
            // colTandems
            // 
            this.colTandems.AppearanceCell.Options.UseTextOptions = true;
            this.colTandems.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTandems.AppearanceHeader.Options.UseTextOptions = true;
            this.colTandems.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTandems.Caption = "TI";
            this.colTandems.FieldName = "Tandems";
            this.colTandems.MaxWidth = 60;
            this.colTandems.MinWidth = 60;
            this.colTandems.Name = "colTandems";
            this.colTandems.OptionsColumn.AllowEdit = false;
            this.colTandems.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTandems.OptionsFilter.AllowFilter = false;
            this.colTandems.Visible = true;
            this.colTandems.VisibleIndex = 6;
            this.colTandems.Width = 60;
            // 
            // colHandyCams
            // 
            this.colHandyCams.AppearanceCell.Options.UseTextOptions = true;
            this.colHandyCams.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHandyCams.AppearanceHeader.Options.UseTextOptions = true;
            this.colHandyCams.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHandyCams.Caption = "HCAM";
            this.colHandyCams.FieldName = "HandyCams";
            this.colHandyCams.MaxWidth = 60;
            this.colHandyCams.MinWidth = 60;
            this.colHandyCams.Name = "colHandyCams";
            this.colHandyCams.OptionsColumn.AllowEdit = false;
            this.colHandyCams.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colHandyCams.OptionsFilter.AllowFilter = false;
            this.colHandyCams.Visible = true;
            this.colHandyCams.VisibleIndex = 7;
            this.colHandyCams.Width = 60;
            // 
            // colOutdoorCameras
            // 
            this.colOutdoorCameras.AppearanceCell.Options.UseTextOptions = true;
            this.colOutdoorCameras.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutdoorCameras.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutdoorCameras.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutdoorCameras.Caption = "OCR";
            this.colOutdoorCameras.FieldName = "OutdoorCameras";
            this.colOutdoorCameras.MaxWidth = 60;
            this.colOutdoorCameras.MinWidth = 60;
            this.colOutdoorCameras.Name = "colOutdoorCameras";
            this.colOutdoorCameras.OptionsColumn.AllowEdit = false;
            this.colOutdoorCameras.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutdoorCameras.OptionsFilter.AllowFilter = false;
            this.colOutdoorCameras.Visible = true;
            this.colOutdoorCameras.VisibleIndex = 8;
            this.colOutdoorCameras.Width = 60;
            // 
            // colWeightCharges
            // 
            this.colWeightCharges.AppearanceCell.Options.UseTextOptions = true;
            this.colWeightCharges.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeightCharges.AppearanceHeader.Options.UseTextOptions = true;
            this.colWeightCharges.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeightCharges.Caption = "WC";
            this.colWeightCharges.FieldName = "WeightCharges";
            this.colWeightCharges.MaxWidth = 60;
            this.colWeightCharges.MinWidth = 60;
            this.colWeightCharges.Name = "colWeightCharges";
            this.colWeightCharges.OptionsColumn.AllowEdit = false;
            this.colWeightCharges.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colWeightCharges.OptionsFilter.AllowFilter = false;
            this.colWeightCharges.Visible = true;
            this.colWeightCharges.VisibleIndex = 9;
            this.colWeightCharges.Width = 60;
            // 
            // colOther
            // 
            this.colOther.AppearanceCell.Options.UseTextOptions = true;
            this.colOther.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOther.AppearanceHeader.Options.UseTextOptions = true;
            this.colOther.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOther.Caption = "Other";
            this.colOther.FieldName = "Other";
            this.colOther.MaxWidth = 60;
            this.colOther.MinWidth = 60;
            this.colOther.Name = "colOther";
            this.colOther.OptionsColumn.AllowEdit = false;
            this.colOther.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOther.OptionsFilter.AllowFilter = false;
            this.colOther.Visible = true;
            this.colOther.VisibleIndex = 10;
            this.colOther.Width = 60;
            // 
            // colMaxFlight
            // 
            this.colMaxFlight.AppearanceCell.Options.UseTextOptions = true;
            this.colMaxFlight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaxFlight.Caption = "last flight";
            this.colMaxFlight.FieldName = "MaxFlight";
            this.colMaxFlight.Name = "colMaxFlight";
            this.colMaxFlight.OptionsColumn.AllowEdit = false;
            this.colMaxFlight.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colMaxFlight.OptionsFilter.AllowFilter = false;
            this.colMaxFlight.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colMaxFlight.Visible = true;
            this.colMaxFlight.VisibleIndex = 1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(897, 445);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.StaffGrid;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 123);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(877, 302);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.PersonGroupGrid;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(877, 123);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // popSelectStaff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 445);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("popSelectStaff.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.Name = "popSelectStaff";
            this.Text = "Select staff";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PersonGroupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffRequiredBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonGroupGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
