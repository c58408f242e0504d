using WelraRix.App.UiControls;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace WelraRix.App.Forms.Aviation
{
    public partial class FlightPlannerForm
    {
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlightPlannerForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.TxtFlightChange = new DevExpress.XtraEditors.TextEdit();
            this.StaffButton = new DevExpress.XtraEditors.SimpleButton();
            this.LocationList = new DropListEx();
            this.FlightStatusRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.CogSummaryButton = new DevExpress.XtraEditors.SimpleButton();
            this.StaffGrid = new WelraRix.App.UiControls.GridEx();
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
            this.AddFlightButton = new DevExpress.XtraEditors.SimpleButton();
            this.RefreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.WorkingDate = new DateEx();
            this.FlightsGrid = new WelraRix.App.UiControls.GridEx();
            this.FlightsBS = new System.Windows.Forms.BindingSource(this.components);
            this.FlightsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_Flight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Aircraft = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlightNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCallSign = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPilot = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTakeOffDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLandingDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEditFlight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FlightsGridViewEditFlightButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.FuelCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.FlightConfigGrid = new WelraRix.App.UiControls.GridEx();
            this.FlightConfigBS = new System.Windows.Forms.BindingSource(this.components);
            this.FlightConfigGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colL_Seat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colL_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colL_Detail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colL_Remove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colL_Weigth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colR_Seat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colR_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colR_Detail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colR_Remove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colR_Weigth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colC_Seat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colC_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colC_Detail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colC_Remove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colC_Weight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FlightConfigGridLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_Staff = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPublicName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeight2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCertifications1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActivityCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FlightConfigGridViewRemoveButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.UnAllocatedGrid = new WelraRix.App.UiControls.GridEx();
            this.UnAllocatedBS = new System.Windows.Forms.BindingSource(this.components);
            this.UnAllocatedGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_TourBooking = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Flight1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrouping = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCertsRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnAllocatedSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnAllocatedSelectEditor = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colUnAllocNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.FlightConfigCaption = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutTxtFlightChange = new DevExpress.XtraLayout.LayoutControlItem();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.dragDropEvents1 = new DevExpress.Utils.DragDrop.DragDropEvents(this.components);
            this.adornerUIManager1 = new DevExpress.Utils.VisualEffects.AdornerUIManager(this.components);
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFlightChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightStatusRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightsGridViewEditFlightButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightConfigGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightConfigBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightConfigGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightConfigGridLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightConfigGridViewRemoveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnAllocatedGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnAllocatedBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnAllocatedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colUnAllocatedSelectEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightConfigCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutTxtFlightChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adornerUIManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.TxtFlightChange);
            this.layoutControl1.Controls.Add(this.StaffButton);
            this.layoutControl1.Controls.Add(this.LocationList);
            this.layoutControl1.Controls.Add(this.FlightStatusRadioGroup);
            this.layoutControl1.Controls.Add(this.CogSummaryButton);
            this.layoutControl1.Controls.Add(this.StaffGrid);
            this.layoutControl1.Controls.Add(this.AddFlightButton);
            this.layoutControl1.Controls.Add(this.RefreshButton);
            this.layoutControl1.Controls.Add(this.WorkingDate);
            this.layoutControl1.Controls.Add(this.FlightsGrid);
            this.layoutControl1.Controls.Add(this.FlightConfigGrid);
            this.layoutControl1.Controls.Add(this.UnAllocatedGrid);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(833, 176, 802, 592);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1784, 848);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // TxtFlightChange
            // 
            this.TxtFlightChange.EditValue = "Flight changed";
            this.TxtFlightChange.Location = new System.Drawing.Point(395, 393);
            this.TxtFlightChange.Margin = new System.Windows.Forms.Padding(4);
            this.TxtFlightChange.Name = "TxtFlightChange";
            this.TxtFlightChange.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.TxtFlightChange.Properties.Appearance.Options.UseBackColor = true;
            this.TxtFlightChange.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtFlightChange.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TxtFlightChange.Properties.ReadOnly = true;
            this.TxtFlightChange.Size = new System.Drawing.Size(1025, 22);
            this.TxtFlightChange.StyleController = this.layoutControl1;
            this.TxtFlightChange.TabIndex = 160;
            // 
            // StaffButton
            // 
            this.StaffButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.walking_16x16;
            this.StaffButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.StaffButton.Location = new System.Drawing.Point(395, 419);
            this.StaffButton.Margin = new System.Windows.Forms.Padding(4);
            this.StaffButton.Name = "StaffButton";
            this.StaffButton.Size = new System.Drawing.Size(40, 43);
            this.StaffButton.StyleController = this.layoutControl1;
            this.StaffButton.TabIndex = 30;
            this.StaffButton.ToolTip = "Staff at work";
            this.StaffButton.Click += new System.EventHandler(this.StaffButton_Click);
            // 
            // LocationList
            // 
            this.LocationList.HighlightIfFocused = true;
            this.LocationList._AddButton = false;
            this.LocationList._ClearButton = false;
            this.LocationList._MoreButton = false;
            this.LocationList._ValidateOnCloseup = false;
            this.LocationList.Location = new System.Drawing.Point(8, 8);
            this.LocationList.Margin = new System.Windows.Forms.Padding(4);
            this.LocationList.Name = "LocationList";
            this.LocationList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LocationList.Size = new System.Drawing.Size(209, 22);
            this.LocationList.StyleController = this.layoutControl1;
            this.LocationList.TabIndex = 26;
            // 
            // FlightStatusRadioGroup
            // 
            this.FlightStatusRadioGroup.Location = new System.Drawing.Point(439, 419);
            this.FlightStatusRadioGroup.Margin = new System.Windows.Forms.Padding(4);
            this.FlightStatusRadioGroup.Name = "FlightStatusRadioGroup";
            this.FlightStatusRadioGroup.Properties.AllowMouseWheel = false;
            this.FlightStatusRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.FlightStatusRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.FlightStatusRadioGroup.Properties.Columns = 6;
            this.FlightStatusRadioGroup.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Center;
            this.FlightStatusRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Status")});
            this.FlightStatusRadioGroup.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.FlightStatusRadioGroup.Size = new System.Drawing.Size(681, 43);
            this.FlightStatusRadioGroup.StyleController = this.layoutControl1;
            this.FlightStatusRadioGroup.TabIndex = 25;
            // 
            // CogSummaryButton
            // 
            this.CogSummaryButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.CogSummaryButton.Appearance.BackColor = System.Drawing.Color.Salmon;
            this.CogSummaryButton.Appearance.Options.UseBackColor = true;
            this.CogSummaryButton.Appearance.Options.UseTextOptions = true;
            this.CogSummaryButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CogSummaryButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.CogSummaryButton.Location = new System.Drawing.Point(1124, 419);
            this.CogSummaryButton.Margin = new System.Windows.Forms.Padding(4);
            this.CogSummaryButton.Name = "CogSummaryButton";
            this.CogSummaryButton.Size = new System.Drawing.Size(296, 40);
            this.CogSummaryButton.StyleController = this.layoutControl1;
            this.CogSummaryButton.TabIndex = 29;
            this.CogSummaryButton.Text = "`";
            this.CogSummaryButton.Click += new System.EventHandler(this.CogSummaryButton_Click);
            // 
            // StaffGrid
            // 
            this.StaffGrid._AllowColorOverride = false;
            this.StaffGrid._AllowDelete = false;
            this.StaffGrid._AllowFillSelected = true;
            this.StaffGrid._AllowMerge = true;
            this.StaffGrid._CheckBoxSelectorFieldName = "";
            this.StaffGrid._Editable = true;
            this.StaffGrid._EditableWhite = true;
            this.StaffGrid._HideGroupCaptionHeader = null;
            this.StaffGrid._HightlightEditableColumns = false;
            this.StaffGrid._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.StaffGrid._IncludeGroupRowsInMultiSelect = true;
            this.StaffGrid._ShowExpandButton = false;
            this.StaffGrid._SummariesInGroupingRow = false;
            this.StaffGrid._ViewExpanded = false;
            this.StaffGrid.DataSource = this.StaffBS;
            this.StaffGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.StaffGrid.HighlightIfFocused = false;
            this.StaffGrid.Location = new System.Drawing.Point(395, 466);
            this.StaffGrid.MainView = this.StaffGridView;
            this.StaffGrid.Margin = new System.Windows.Forms.Padding(4);
            this.StaffGrid.Name = "StaffGrid";
            this.StaffGrid.Size = new System.Drawing.Size(1381, 380);
            this.StaffGrid.TabIndex = 16;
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
            this.StaffGridView.DetailHeight = 431;
            this.StaffGridView.GridControl = this.StaffGrid;
            this.StaffGridView.Name = "StaffGridView";
            this.StaffGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.StaffGridView.OptionsDetail.ShowDetailTabs = false;
            this.StaffGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.StaffGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.StaffGridView.OptionsView.ShowGroupPanel = false;
            this.StaffGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.StaffGridView.OptionsView.ShowIndicator = false;
            this.StaffGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.StaffGridView.RowHeight = 0;
            this.StaffGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colMaxFlight, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.StaffGridView.ViewCaption = "Staff";
            // 
            // colFk_Staff1
            // 
            this.colFk_Staff1.FieldName = "Fk_Staff";
            this.colFk_Staff1.MinWidth = 23;
            this.colFk_Staff1.Name = "colFk_Staff1";
            this.colFk_Staff1.OptionsColumn.AllowEdit = false;
            this.colFk_Staff1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFk_Staff1.OptionsFilter.AllowFilter = false;
            this.colFk_Staff1.Width = 87;
            // 
            // colUserCode
            // 
            this.colUserCode.FieldName = "UserCode";
            this.colUserCode.MinWidth = 23;
            this.colUserCode.Name = "colUserCode";
            this.colUserCode.OptionsColumn.AllowEdit = false;
            this.colUserCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colUserCode.OptionsFilter.AllowFilter = false;
            this.colUserCode.Width = 87;
            // 
            // colFullName
            // 
            this.colFullName.FieldName = "FullName";
            this.colFullName.MinWidth = 23;
            this.colFullName.Name = "colFullName";
            this.colFullName.OptionsColumn.AllowEdit = false;
            this.colFullName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFullName.OptionsFilter.AllowFilter = false;
            this.colFullName.Width = 87;
            // 
            // colPublicName1
            // 
            this.colPublicName1.FieldName = "PublicName";
            this.colPublicName1.MinWidth = 23;
            this.colPublicName1.Name = "colPublicName1";
            this.colPublicName1.OptionsColumn.AllowEdit = false;
            this.colPublicName1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPublicName1.OptionsFilter.AllowFilter = false;
            this.colPublicName1.Visible = true;
            this.colPublicName1.VisibleIndex = 0;
            this.colPublicName1.Width = 119;
            // 
            // colWeight1
            // 
            this.colWeight1.AppearanceCell.Options.UseTextOptions = true;
            this.colWeight1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeight1.AppearanceHeader.Options.UseTextOptions = true;
            this.colWeight1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeight1.FieldName = "Weight";
            this.colWeight1.MaxWidth = 70;
            this.colWeight1.MinWidth = 70;
            this.colWeight1.Name = "colWeight1";
            this.colWeight1.OptionsColumn.AllowEdit = false;
            this.colWeight1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colWeight1.OptionsFilter.AllowFilter = false;
            this.colWeight1.Visible = true;
            this.colWeight1.VisibleIndex = 3;
            this.colWeight1.Width = 70;
            // 
            // colCertifications
            // 
            this.colCertifications.FieldName = "Certifications";
            this.colCertifications.MinWidth = 23;
            this.colCertifications.Name = "colCertifications";
            this.colCertifications.OptionsColumn.AllowEdit = false;
            this.colCertifications.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCertifications.Visible = true;
            this.colCertifications.VisibleIndex = 2;
            this.colCertifications.Width = 196;
            // 
            // colNote2
            // 
            this.colNote2.FieldName = "WorkNote";
            this.colNote2.MinWidth = 23;
            this.colNote2.Name = "colNote2";
            this.colNote2.OptionsColumn.AllowEdit = false;
            this.colNote2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colNote2.OptionsFilter.AllowFilter = false;
            this.colNote2.Visible = true;
            this.colNote2.VisibleIndex = 4;
            this.colNote2.Width = 309;
            // 
            // colActivityCount1
            // 
            this.colActivityCount1.AppearanceCell.Options.UseTextOptions = true;
            this.colActivityCount1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colActivityCount1.AppearanceHeader.Options.UseTextOptions = true;
            this.colActivityCount1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colActivityCount1.Caption = "Activity";
            this.colActivityCount1.FieldName = "ActivityCount";
            this.colActivityCount1.MaxWidth = 70;
            this.colActivityCount1.MinWidth = 70;
            this.colActivityCount1.Name = "colActivityCount1";
            this.colActivityCount1.OptionsColumn.AllowEdit = false;
            this.colActivityCount1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colActivityCount1.OptionsColumn.ReadOnly = true;
            this.colActivityCount1.OptionsFilter.AllowFilter = false;
            this.colActivityCount1.Visible = true;
            this.colActivityCount1.VisibleIndex = 5;
            this.colActivityCount1.Width = 70;
            // 
            // colTandems
            // 
            this.colTandems.AppearanceCell.Options.UseTextOptions = true;
            this.colTandems.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTandems.AppearanceHeader.Options.UseTextOptions = true;
            this.colTandems.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTandems.Caption = "TI";
            this.colTandems.FieldName = "Tandems";
            this.colTandems.MaxWidth = 70;
            this.colTandems.MinWidth = 70;
            this.colTandems.Name = "colTandems";
            this.colTandems.OptionsColumn.AllowEdit = false;
            this.colTandems.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTandems.OptionsFilter.AllowFilter = false;
            this.colTandems.Visible = true;
            this.colTandems.VisibleIndex = 6;
            this.colTandems.Width = 70;
            // 
            // colHandyCams
            // 
            this.colHandyCams.AppearanceCell.Options.UseTextOptions = true;
            this.colHandyCams.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHandyCams.AppearanceHeader.Options.UseTextOptions = true;
            this.colHandyCams.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHandyCams.Caption = "HCAM";
            this.colHandyCams.FieldName = "HandyCams";
            this.colHandyCams.MaxWidth = 70;
            this.colHandyCams.MinWidth = 70;
            this.colHandyCams.Name = "colHandyCams";
            this.colHandyCams.OptionsColumn.AllowEdit = false;
            this.colHandyCams.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colHandyCams.OptionsFilter.AllowFilter = false;
            this.colHandyCams.Visible = true;
            this.colHandyCams.VisibleIndex = 7;
            this.colHandyCams.Width = 70;
            // 
            // colOutdoorCameras
            // 
            this.colOutdoorCameras.AppearanceCell.Options.UseTextOptions = true;
            this.colOutdoorCameras.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutdoorCameras.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutdoorCameras.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutdoorCameras.Caption = "OCR";
            this.colOutdoorCameras.FieldName = "OutdoorCameras";
            this.colOutdoorCameras.MaxWidth = 70;
            this.colOutdoorCameras.MinWidth = 70;
            this.colOutdoorCameras.Name = "colOutdoorCameras";
            this.colOutdoorCameras.OptionsColumn.AllowEdit = false;
            this.colOutdoorCameras.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutdoorCameras.OptionsFilter.AllowFilter = false;
            this.colOutdoorCameras.Visible = true;
            this.colOutdoorCameras.VisibleIndex = 8;
            this.colOutdoorCameras.Width = 70;
            // 
            // colWeightCharges
            // 
            this.colWeightCharges.AppearanceCell.Options.UseTextOptions = true;
            this.colWeightCharges.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeightCharges.AppearanceHeader.Options.UseTextOptions = true;
            this.colWeightCharges.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeightCharges.Caption = "WC";
            this.colWeightCharges.FieldName = "WeightCharges";
            this.colWeightCharges.MaxWidth = 70;
            this.colWeightCharges.MinWidth = 70;
            this.colWeightCharges.Name = "colWeightCharges";
            this.colWeightCharges.OptionsColumn.AllowEdit = false;
            this.colWeightCharges.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colWeightCharges.OptionsFilter.AllowFilter = false;
            this.colWeightCharges.Visible = true;
            this.colWeightCharges.VisibleIndex = 9;
            this.colWeightCharges.Width = 70;
            // 
            // colOther
            // 
            this.colOther.AppearanceCell.Options.UseTextOptions = true;
            this.colOther.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOther.AppearanceHeader.Options.UseTextOptions = true;
            this.colOther.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOther.Caption = "Other";
            this.colOther.FieldName = "Other";
            this.colOther.MaxWidth = 70;
            this.colOther.MinWidth = 70;
            this.colOther.Name = "colOther";
            this.colOther.OptionsColumn.AllowEdit = false;
            this.colOther.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOther.OptionsFilter.AllowFilter = false;
            this.colOther.Visible = true;
            this.colOther.VisibleIndex = 10;
            this.colOther.Width = 70;
            // 
            // colMaxFlight
            // 
            this.colMaxFlight.AppearanceCell.Options.UseTextOptions = true;
            this.colMaxFlight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaxFlight.Caption = "last flight";
            this.colMaxFlight.FieldName = "MaxFlight";
            this.colMaxFlight.MinWidth = 23;
            this.colMaxFlight.Name = "colMaxFlight";
            this.colMaxFlight.OptionsColumn.AllowEdit = false;
            this.colMaxFlight.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colMaxFlight.OptionsFilter.AllowFilter = false;
            this.colMaxFlight.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colMaxFlight.Visible = true;
            this.colMaxFlight.VisibleIndex = 1;
            this.colMaxFlight.Width = 87;
            // 
            // AddFlightButton
            // 
            this.AddFlightButton.Location = new System.Drawing.Point(1718, 8);
            this.AddFlightButton.Margin = new System.Windows.Forms.Padding(4);
            this.AddFlightButton.Name = "AddFlightButton";
            this.AddFlightButton.Size = new System.Drawing.Size(58, 28);
            this.AddFlightButton.StyleController = this.layoutControl1;
            this.AddFlightButton.TabIndex = 9;
            this.AddFlightButton.Text = "Add";
            this.AddFlightButton.Click += new System.EventHandler(this.AddFlightButton_Click);
            // 
            // RefreshButton
            // 
            this.RefreshButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh_16x16;
            this.RefreshButton.Location = new System.Drawing.Point(365, 8);
            this.RefreshButton.Margin = new System.Windows.Forms.Padding(4);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(26, 28);
            this.RefreshButton.StyleController = this.layoutControl1;
            this.RefreshButton.TabIndex = 8;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // WorkingDate
            // 
            this.WorkingDate.HighlightIfFocused = true;
            this.WorkingDate.EditValue = null;
            this.WorkingDate.Location = new System.Drawing.Point(221, 8);
            this.WorkingDate.Margin = new System.Windows.Forms.Padding(4);
            this.WorkingDate.Name = "WorkingDate";
            this.WorkingDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.WorkingDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.WorkingDate.Properties.DisplayFormat.FormatString = "ddd  d MMM yyyy";
            this.WorkingDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.WorkingDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.WorkingDate.SetInvalidAndNullToToday = false;
            this.WorkingDate.Size = new System.Drawing.Size(140, 22);
            this.WorkingDate.StyleController = this.layoutControl1;
            this.WorkingDate.TabIndex = 7;
            // 
            // FlightsGrid
            // 
            this.FlightsGrid._AllowColorOverride = false;
            this.FlightsGrid._AllowDelete = false;
            this.FlightsGrid._AllowFillSelected = true;
            this.FlightsGrid._AllowMerge = true;
            this.FlightsGrid._CheckBoxSelectorFieldName = "";
            this.FlightsGrid._Editable = true;
            this.FlightsGrid._EditableWhite = true;
            this.FlightsGrid._HideGroupCaptionHeader = null;
            this.FlightsGrid._HightlightEditableColumns = false;
            this.FlightsGrid._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.FlightsGrid._IncludeGroupRowsInMultiSelect = true;
            this.FlightsGrid._ShowExpandButton = false;
            this.FlightsGrid._SummariesInGroupingRow = false;
            this.FlightsGrid._ViewExpanded = false;
            this.FlightsGrid.DataSource = this.FlightsBS;
            this.FlightsGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.FlightsGrid.HighlightIfFocused = false;
            this.FlightsGrid.Location = new System.Drawing.Point(1424, 40);
            this.FlightsGrid.MainView = this.FlightsGridView;
            this.FlightsGrid.Margin = new System.Windows.Forms.Padding(4);
            this.FlightsGrid.Name = "FlightsGrid";
            this.FlightsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoExEdit,
            this.FlightsGridViewEditFlightButton});
            this.FlightsGrid.Size = new System.Drawing.Size(352, 422);
            this.FlightsGrid.TabIndex = 6;
            this.FlightsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.FlightsGridView});
            // 
            // FlightsBS
            // 
            this.FlightsBS.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.AviationBO.FlightListItem);
            // 
            // FlightsGridView
            // 
            this.FlightsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_Flight,
            this.colFk_Aircraft,
            this.colFlightNum,
            this.colCallSign,
            this.colPilot,
            this.colStatus,
            this.colTakeOffDateTime,
            this.colLandingDateTime,
            this.colNote,
            this.colEditFlight,
            this.FuelCol});
            this.FlightsGridView.DetailHeight = 431;
            this.FlightsGridView.GridControl = this.FlightsGrid;
            this.FlightsGridView.Name = "FlightsGridView";
            this.FlightsGridView.OptionsBehavior.ReadOnly = true;
            this.FlightsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.FlightsGridView.OptionsView.AutoCalcPreviewLineCount = true;
            this.FlightsGridView.OptionsView.ShowGroupPanel = false;
            this.FlightsGridView.OptionsView.ShowIndicator = false;
            this.FlightsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.FlightsGridView.RowHeight = 31;
            this.FlightsGridView.ViewCaption = "Flights";
            // 
            // colFk_Flight
            // 
            this.colFk_Flight.FieldName = "Fk_Flight";
            this.colFk_Flight.MinWidth = 23;
            this.colFk_Flight.Name = "colFk_Flight";
            this.colFk_Flight.OptionsColumn.AllowEdit = false;
            this.colFk_Flight.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFk_Flight.OptionsFilter.AllowFilter = false;
            this.colFk_Flight.Width = 87;
            // 
            // colFk_Aircraft
            // 
            this.colFk_Aircraft.FieldName = "Fk_Aircraft";
            this.colFk_Aircraft.MinWidth = 23;
            this.colFk_Aircraft.Name = "colFk_Aircraft";
            this.colFk_Aircraft.OptionsColumn.AllowEdit = false;
            this.colFk_Aircraft.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFk_Aircraft.OptionsFilter.AllowFilter = false;
            this.colFk_Aircraft.Width = 87;
            // 
            // colFlightNum
            // 
            this.colFlightNum.Caption = "#";
            this.colFlightNum.FieldName = "FlightNum";
            this.colFlightNum.MaxWidth = 29;
            this.colFlightNum.MinWidth = 29;
            this.colFlightNum.Name = "colFlightNum";
            this.colFlightNum.OptionsColumn.AllowEdit = false;
            this.colFlightNum.OptionsColumn.AllowMove = false;
            this.colFlightNum.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFlightNum.OptionsFilter.AllowAutoFilter = false;
            this.colFlightNum.OptionsFilter.AllowFilter = false;
            this.colFlightNum.Visible = true;
            this.colFlightNum.VisibleIndex = 0;
            this.colFlightNum.Width = 29;
            // 
            // colCallSign
            // 
            this.colCallSign.Caption = "Sign";
            this.colCallSign.FieldName = "CallSign";
            this.colCallSign.MaxWidth = 58;
            this.colCallSign.MinWidth = 58;
            this.colCallSign.Name = "colCallSign";
            this.colCallSign.OptionsColumn.AllowEdit = false;
            this.colCallSign.OptionsColumn.AllowMove = false;
            this.colCallSign.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCallSign.OptionsFilter.AllowFilter = false;
            this.colCallSign.Visible = true;
            this.colCallSign.VisibleIndex = 2;
            this.colCallSign.Width = 58;
            // 
            // colPilot
            // 
            this.colPilot.FieldName = "Pilot";
            this.colPilot.MinWidth = 23;
            this.colPilot.Name = "colPilot";
            this.colPilot.OptionsColumn.AllowEdit = false;
            this.colPilot.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPilot.OptionsFilter.AllowFilter = false;
            this.colPilot.Width = 87;
            // 
            // colStatus
            // 
            this.colStatus.FieldName = "Status";
            this.colStatus.MaxWidth = 70;
            this.colStatus.MinWidth = 70;
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowEdit = false;
            this.colStatus.OptionsColumn.AllowMove = false;
            this.colStatus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colStatus.OptionsFilter.AllowFilter = false;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 3;
            this.colStatus.Width = 70;
            // 
            // colTakeOffDateTime
            // 
            this.colTakeOffDateTime.Caption = "Time";
            this.colTakeOffDateTime.DisplayFormat.FormatString = "HH:mm";
            this.colTakeOffDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTakeOffDateTime.FieldName = "TakeOffDateTime";
            this.colTakeOffDateTime.MaxWidth = 58;
            this.colTakeOffDateTime.MinWidth = 58;
            this.colTakeOffDateTime.Name = "colTakeOffDateTime";
            this.colTakeOffDateTime.OptionsColumn.AllowEdit = false;
            this.colTakeOffDateTime.OptionsColumn.AllowMove = false;
            this.colTakeOffDateTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTakeOffDateTime.OptionsFilter.AllowFilter = false;
            this.colTakeOffDateTime.Visible = true;
            this.colTakeOffDateTime.VisibleIndex = 1;
            this.colTakeOffDateTime.Width = 58;
            // 
            // colLandingDateTime
            // 
            this.colLandingDateTime.FieldName = "LandingDateTime";
            this.colLandingDateTime.MinWidth = 23;
            this.colLandingDateTime.Name = "colLandingDateTime";
            this.colLandingDateTime.OptionsColumn.AllowEdit = false;
            this.colLandingDateTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLandingDateTime.OptionsFilter.AllowFilter = false;
            this.colLandingDateTime.Width = 87;
            // 
            // colNote
            // 
            this.colNote.FieldName = "Note";
            this.colNote.MinWidth = 23;
            this.colNote.Name = "colNote";
            this.colNote.OptionsColumn.AllowEdit = false;
            this.colNote.OptionsColumn.AllowMove = false;
            this.colNote.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colNote.OptionsFilter.AllowFilter = false;
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 4;
            this.colNote.Width = 66;
            // 
            // colEditFlight
            // 
            this.colEditFlight.ColumnEdit = this.FlightsGridViewEditFlightButton;
            this.colEditFlight.MaxWidth = 29;
            this.colEditFlight.MinWidth = 29;
            this.colEditFlight.Name = "colEditFlight";
            this.colEditFlight.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colEditFlight.OptionsColumn.FixedWidth = true;
            this.colEditFlight.OptionsColumn.ShowCaption = false;
            this.colEditFlight.OptionsFilter.AllowFilter = false;
            this.colEditFlight.Visible = true;
            this.colEditFlight.VisibleIndex = 6;
            this.colEditFlight.Width = 29;
            // 
            // FlightsGridViewEditFlightButton
            // 
            this.FlightsGridViewEditFlightButton.AutoHeight = false;
            editorButtonImageOptions1.Image = global::WelraRix.App.Properties.Resources.edit_16x16;
            this.FlightsGridViewEditFlightButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.FlightsGridViewEditFlightButton.Name = "FlightsGridViewEditFlightButton";
            this.FlightsGridViewEditFlightButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // FuelCol
            // 
            this.FuelCol.Caption = "Fuel";
            this.FuelCol.DisplayFormat.FormatString = "0";
            this.FuelCol.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FuelCol.FieldName = "FuelWeightLbs";
            this.FuelCol.MinWidth = 23;
            this.FuelCol.Name = "FuelCol";
            this.FuelCol.Visible = true;
            this.FuelCol.VisibleIndex = 5;
            this.FuelCol.Width = 37;
            // 
            // repositoryItemMemoExEdit
            // 
            this.repositoryItemMemoExEdit.AutoHeight = false;
            this.repositoryItemMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemMemoExEdit.Name = "repositoryItemMemoExEdit";
            // 
            // FlightConfigGrid
            // 
            this.FlightConfigGrid._AllowColorOverride = false;
            this.FlightConfigGrid._AllowDelete = false;
            this.FlightConfigGrid._AllowFillSelected = true;
            this.FlightConfigGrid._AllowMerge = true;
            this.FlightConfigGrid._CheckBoxSelectorFieldName = "";
            this.FlightConfigGrid._Editable = true;
            this.FlightConfigGrid._EditableWhite = true;
            this.FlightConfigGrid._HideGroupCaptionHeader = null;
            this.FlightConfigGrid._HightlightEditableColumns = false;
            this.FlightConfigGrid._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.FlightConfigGrid._IncludeGroupRowsInMultiSelect = true;
            this.FlightConfigGrid._ShowExpandButton = false;
            this.FlightConfigGrid._SummariesInGroupingRow = false;
            this.FlightConfigGrid._ViewExpanded = false;
            this.FlightConfigGrid.DataSource = this.FlightConfigBS;
            this.FlightConfigGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.FlightConfigGrid.HighlightIfFocused = false;
            this.FlightConfigGrid.Location = new System.Drawing.Point(395, 40);
            this.FlightConfigGrid.MainView = this.FlightConfigGridView;
            this.FlightConfigGrid.Margin = new System.Windows.Forms.Padding(4);
            this.FlightConfigGrid.Name = "FlightConfigGrid";
            this.FlightConfigGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.FlightConfigGridLookUpEdit,
            this.FlightConfigGridViewRemoveButton});
            this.FlightConfigGrid.Size = new System.Drawing.Size(1025, 349);
            this.FlightConfigGrid.TabIndex = 5;
            this.FlightConfigGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.FlightConfigGridView});
            // 
            // FlightConfigBS
            // 
            this.FlightConfigBS.DataSource = typeof(FlightConfigRow);
            // 
            // FlightConfigGridView
            // 
            this.FlightConfigGridView.Appearance.ViewCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.FlightConfigGridView.Appearance.ViewCaption.Options.UseBackColor = true;
            this.behaviorManager1.SetBehaviors(this.FlightConfigGridView, new DevExpress.Utils.Behaviors.Behavior[] {
            DevExpress.Utils.DragDrop.DragDropBehavior.Create(typeof(DevExpress.XtraGrid.Extensions.ColumnViewDragDropSource), true, true, true, true, this.dragDropEvents1)});
            this.FlightConfigGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colL_Seat,
            this.colL_Name,
            this.colL_Detail,
            this.colL_Remove,
            this.colL_Weigth,
            this.colR_Seat,
            this.colR_Name,
            this.colR_Detail,
            this.colR_Remove,
            this.colR_Weigth,
            this.colC_Seat,
            this.colC_Name,
            this.colC_Detail,
            this.colC_Remove,
            this.colC_Weight});
            this.FlightConfigGridView.DetailHeight = 431;
            this.FlightConfigGridView.GridControl = this.FlightConfigGrid;
            this.FlightConfigGridView.Name = "FlightConfigGridView";
            this.FlightConfigGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.FlightConfigGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.FlightConfigGridView.OptionsView.ShowGroupPanel = false;
            this.FlightConfigGridView.OptionsView.ShowIndicator = false;
            this.FlightConfigGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.FlightConfigGridView.RowHeight = 31;
            // 
            // colL_Seat
            // 
            this.colL_Seat.Caption = "Seat";
            this.colL_Seat.FieldName = "L_Seat";
            this.colL_Seat.MaxWidth = 47;
            this.colL_Seat.MinWidth = 47;
            this.colL_Seat.Name = "colL_Seat";
            this.colL_Seat.OptionsColumn.AllowEdit = false;
            this.colL_Seat.OptionsFilter.AllowFilter = false;
            this.colL_Seat.Visible = true;
            this.colL_Seat.VisibleIndex = 0;
            this.colL_Seat.Width = 47;
            // 
            // colL_Name
            // 
            this.colL_Name.Caption = "Person";
            this.colL_Name.FieldName = "L_Name";
            this.colL_Name.MinWidth = 23;
            this.colL_Name.Name = "colL_Name";
            this.colL_Name.OptionsColumn.AllowEdit = false;
            this.colL_Name.OptionsFilter.AllowFilter = false;
            this.colL_Name.Visible = true;
            this.colL_Name.VisibleIndex = 1;
            this.colL_Name.Width = 89;
            // 
            // colL_Detail
            // 
            this.colL_Detail.Caption = "Detail";
            this.colL_Detail.FieldName = "L_Detail";
            this.colL_Detail.MinWidth = 23;
            this.colL_Detail.Name = "colL_Detail";
            this.colL_Detail.OptionsColumn.AllowEdit = false;
            this.colL_Detail.OptionsFilter.AllowFilter = false;
            this.colL_Detail.Visible = true;
            this.colL_Detail.VisibleIndex = 2;
            this.colL_Detail.Width = 132;
            // 
            // colL_Remove
            // 
            this.colL_Remove.MaxWidth = 29;
            this.colL_Remove.MinWidth = 29;
            this.colL_Remove.Name = "colL_Remove";
            this.colL_Remove.OptionsColumn.AllowMove = false;
            this.colL_Remove.OptionsColumn.AllowSize = false;
            this.colL_Remove.OptionsColumn.ShowCaption = false;
            this.colL_Remove.OptionsFilter.AllowFilter = false;
            this.colL_Remove.Visible = true;
            this.colL_Remove.VisibleIndex = 3;
            this.colL_Remove.Width = 29;
            // 
            // colL_Weigth
            // 
            this.colL_Weigth.AppearanceCell.Options.UseTextOptions = true;
            this.colL_Weigth.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colL_Weigth.AppearanceHeader.Options.UseTextOptions = true;
            this.colL_Weigth.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colL_Weigth.Caption = "Weight";
            this.colL_Weigth.FieldName = "L_Weigth";
            this.colL_Weigth.MaxWidth = 58;
            this.colL_Weigth.MinWidth = 58;
            this.colL_Weigth.Name = "colL_Weigth";
            this.colL_Weigth.OptionsColumn.AllowEdit = false;
            this.colL_Weigth.OptionsFilter.AllowFilter = false;
            this.colL_Weigth.Visible = true;
            this.colL_Weigth.VisibleIndex = 4;
            this.colL_Weigth.Width = 58;
            // 
            // colR_Seat
            // 
            this.colR_Seat.Caption = "Seat";
            this.colR_Seat.FieldName = "R_Seat";
            this.colR_Seat.MaxWidth = 47;
            this.colR_Seat.MinWidth = 47;
            this.colR_Seat.Name = "colR_Seat";
            this.colR_Seat.OptionsColumn.AllowEdit = false;
            this.colR_Seat.OptionsFilter.AllowFilter = false;
            this.colR_Seat.Visible = true;
            this.colR_Seat.VisibleIndex = 10;
            this.colR_Seat.Width = 47;
            // 
            // colR_Name
            // 
            this.colR_Name.Caption = "Person";
            this.colR_Name.FieldName = "R_Name";
            this.colR_Name.MinWidth = 23;
            this.colR_Name.Name = "colR_Name";
            this.colR_Name.OptionsColumn.AllowEdit = false;
            this.colR_Name.OptionsFilter.AllowFilter = false;
            this.colR_Name.Visible = true;
            this.colR_Name.VisibleIndex = 11;
            // 
            // colR_Detail
            // 
            this.colR_Detail.Caption = "Detail";
            this.colR_Detail.FieldName = "R_Detail";
            this.colR_Detail.MinWidth = 23;
            this.colR_Detail.Name = "colR_Detail";
            this.colR_Detail.OptionsColumn.AllowEdit = false;
            this.colR_Detail.OptionsFilter.AllowFilter = false;
            this.colR_Detail.Visible = true;
            this.colR_Detail.VisibleIndex = 12;
            this.colR_Detail.Width = 63;
            // 
            // colR_Remove
            // 
            this.colR_Remove.MaxWidth = 29;
            this.colR_Remove.MinWidth = 29;
            this.colR_Remove.Name = "colR_Remove";
            this.colR_Remove.OptionsColumn.AllowMove = false;
            this.colR_Remove.OptionsColumn.AllowSize = false;
            this.colR_Remove.OptionsColumn.ShowCaption = false;
            this.colR_Remove.OptionsFilter.AllowFilter = false;
            this.colR_Remove.Visible = true;
            this.colR_Remove.VisibleIndex = 13;
            this.colR_Remove.Width = 29;
            // 
            // colR_Weigth
            // 
            this.colR_Weigth.AppearanceCell.Options.UseTextOptions = true;
            this.colR_Weigth.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colR_Weigth.AppearanceHeader.Options.UseTextOptions = true;
            this.colR_Weigth.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colR_Weigth.Caption = "Weight";
            this.colR_Weigth.FieldName = "R_Weigth";
            this.colR_Weigth.MaxWidth = 58;
            this.colR_Weigth.MinWidth = 58;
            this.colR_Weigth.Name = "colR_Weigth";
            this.colR_Weigth.OptionsColumn.AllowEdit = false;
            this.colR_Weigth.OptionsFilter.AllowFilter = false;
            this.colR_Weigth.Visible = true;
            this.colR_Weigth.VisibleIndex = 14;
            this.colR_Weigth.Width = 58;
            // 
            // colC_Seat
            // 
            this.colC_Seat.Caption = "Seat";
            this.colC_Seat.FieldName = "C_Seat";
            this.colC_Seat.MaxWidth = 47;
            this.colC_Seat.MinWidth = 47;
            this.colC_Seat.Name = "colC_Seat";
            this.colC_Seat.OptionsColumn.AllowEdit = false;
            this.colC_Seat.OptionsFilter.AllowFilter = false;
            this.colC_Seat.Visible = true;
            this.colC_Seat.VisibleIndex = 5;
            this.colC_Seat.Width = 47;
            // 
            // colC_Name
            // 
            this.colC_Name.Caption = "Person";
            this.colC_Name.FieldName = "C_Name";
            this.colC_Name.MinWidth = 23;
            this.colC_Name.Name = "colC_Name";
            this.colC_Name.OptionsColumn.AllowEdit = false;
            this.colC_Name.OptionsFilter.AllowFilter = false;
            this.colC_Name.Visible = true;
            this.colC_Name.VisibleIndex = 6;
            this.colC_Name.Width = 78;
            // 
            // colC_Detail
            // 
            this.colC_Detail.Caption = "Detail";
            this.colC_Detail.FieldName = "C_Detail";
            this.colC_Detail.MinWidth = 23;
            this.colC_Detail.Name = "colC_Detail";
            this.colC_Detail.OptionsColumn.AllowEdit = false;
            this.colC_Detail.OptionsFilter.AllowFilter = false;
            this.colC_Detail.Visible = true;
            this.colC_Detail.VisibleIndex = 7;
            this.colC_Detail.Width = 146;
            // 
            // colC_Remove
            // 
            this.colC_Remove.MinWidth = 23;
            this.colC_Remove.Name = "colC_Remove";
            this.colC_Remove.OptionsColumn.AllowMove = false;
            this.colC_Remove.OptionsColumn.AllowSize = false;
            this.colC_Remove.OptionsColumn.ShowCaption = false;
            this.colC_Remove.OptionsFilter.AllowFilter = false;
            this.colC_Remove.Visible = true;
            this.colC_Remove.VisibleIndex = 8;
            this.colC_Remove.Width = 66;
            // 
            // colC_Weight
            // 
            this.colC_Weight.Caption = "Weight";
            this.colC_Weight.FieldName = "C_Weigth";
            this.colC_Weight.MaxWidth = 58;
            this.colC_Weight.MinWidth = 58;
            this.colC_Weight.Name = "colC_Weight";
            this.colC_Weight.OptionsColumn.AllowEdit = false;
            this.colC_Weight.OptionsFilter.AllowFilter = false;
            this.colC_Weight.Visible = true;
            this.colC_Weight.VisibleIndex = 9;
            this.colC_Weight.Width = 58;
            // 
            // FlightConfigGridLookUpEdit
            // 
            this.FlightConfigGridLookUpEdit.AutoHeight = false;
            this.FlightConfigGridLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FlightConfigGridLookUpEdit.Name = "FlightConfigGridLookUpEdit";
            this.FlightConfigGridLookUpEdit.PopupView = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_Staff,
            this.colUserCode1,
            this.colFullName1,
            this.colPublicName,
            this.colWeight2,
            this.colCertifications1,
            this.colNote1,
            this.colActivityCount});
            this.repositoryItemGridLookUpEdit1View.DetailHeight = 431;
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colFk_Staff
            // 
            this.colFk_Staff.FieldName = "Fk_Staff";
            this.colFk_Staff.MinWidth = 23;
            this.colFk_Staff.Name = "colFk_Staff";
            this.colFk_Staff.OptionsFilter.AllowFilter = false;
            this.colFk_Staff.Width = 87;
            // 
            // colUserCode1
            // 
            this.colUserCode1.FieldName = "UserCode";
            this.colUserCode1.MinWidth = 23;
            this.colUserCode1.Name = "colUserCode1";
            this.colUserCode1.OptionsFilter.AllowFilter = false;
            this.colUserCode1.Width = 87;
            // 
            // colFullName1
            // 
            this.colFullName1.FieldName = "FullName";
            this.colFullName1.MinWidth = 23;
            this.colFullName1.Name = "colFullName1";
            this.colFullName1.OptionsFilter.AllowFilter = false;
            this.colFullName1.Width = 87;
            // 
            // colPublicName
            // 
            this.colPublicName.FieldName = "PublicName";
            this.colPublicName.MinWidth = 23;
            this.colPublicName.Name = "colPublicName";
            this.colPublicName.OptionsFilter.AllowFilter = false;
            this.colPublicName.Visible = true;
            this.colPublicName.VisibleIndex = 0;
            this.colPublicName.Width = 87;
            // 
            // colWeight2
            // 
            this.colWeight2.FieldName = "Weight";
            this.colWeight2.MinWidth = 23;
            this.colWeight2.Name = "colWeight2";
            this.colWeight2.OptionsFilter.AllowFilter = false;
            this.colWeight2.Visible = true;
            this.colWeight2.VisibleIndex = 2;
            this.colWeight2.Width = 87;
            // 
            // colCertifications1
            // 
            this.colCertifications1.FieldName = "Certifications";
            this.colCertifications1.MinWidth = 23;
            this.colCertifications1.Name = "colCertifications1";
            this.colCertifications1.OptionsFilter.AllowFilter = false;
            this.colCertifications1.Width = 87;
            // 
            // colNote1
            // 
            this.colNote1.FieldName = "Note";
            this.colNote1.MinWidth = 23;
            this.colNote1.Name = "colNote1";
            this.colNote1.OptionsFilter.AllowFilter = false;
            this.colNote1.Visible = true;
            this.colNote1.VisibleIndex = 1;
            this.colNote1.Width = 87;
            // 
            // colActivityCount
            // 
            this.colActivityCount.FieldName = "ActivityCount";
            this.colActivityCount.MinWidth = 23;
            this.colActivityCount.Name = "colActivityCount";
            this.colActivityCount.OptionsColumn.ReadOnly = true;
            this.colActivityCount.OptionsFilter.AllowFilter = false;
            this.colActivityCount.Visible = true;
            this.colActivityCount.VisibleIndex = 3;
            this.colActivityCount.Width = 87;
            // 
            // FlightConfigGridViewRemoveButton
            // 
            this.FlightConfigGridViewRemoveButton.AutoHeight = false;
            editorButtonImageOptions2.Image = global::WelraRix.App.Properties.Resources.prev_16x162;
            this.FlightConfigGridViewRemoveButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.FlightConfigGridViewRemoveButton.Name = "FlightConfigGridViewRemoveButton";
            this.FlightConfigGridViewRemoveButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // UnAllocatedGrid
            // 
            this.UnAllocatedGrid._AllowColorOverride = false;
            this.UnAllocatedGrid._AllowDelete = false;
            this.UnAllocatedGrid._AllowFillSelected = true;
            this.UnAllocatedGrid._AllowMerge = true;
            this.UnAllocatedGrid._CheckBoxSelectorFieldName = "";
            this.UnAllocatedGrid._Editable = true;
            this.UnAllocatedGrid._EditableWhite = true;
            this.UnAllocatedGrid._HideGroupCaptionHeader = null;
            this.UnAllocatedGrid._HightlightEditableColumns = false;
            this.UnAllocatedGrid._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.UnAllocatedGrid._IncludeGroupRowsInMultiSelect = true;
            this.UnAllocatedGrid._ShowExpandButton = false;
            this.UnAllocatedGrid._SummariesInGroupingRow = false;
            this.UnAllocatedGrid._ViewExpanded = false;
            this.UnAllocatedGrid.DataSource = this.UnAllocatedBS;
            this.UnAllocatedGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.UnAllocatedGrid.HighlightIfFocused = false;
            this.UnAllocatedGrid.Location = new System.Drawing.Point(8, 40);
            this.UnAllocatedGrid.MainView = this.UnAllocatedGridView;
            this.UnAllocatedGrid.Margin = new System.Windows.Forms.Padding(4);
            this.UnAllocatedGrid.Name = "UnAllocatedGrid";
            this.UnAllocatedGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.colUnAllocatedSelectEditor});
            this.UnAllocatedGrid.Size = new System.Drawing.Size(383, 806);
            this.UnAllocatedGrid.TabIndex = 4;
            this.UnAllocatedGrid.ToolTipController = this.ToolTipController;
            this.UnAllocatedGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.UnAllocatedGridView});
            // 
            // UnAllocatedBS
            // 
            this.UnAllocatedBS.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.AviationBO.PassengerGroup);
            // 
            // UnAllocatedGridView
            // 
            this.UnAllocatedGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_TourBooking,
            this.colFk_Flight1,
            this.colGrouping,
            this.colProdCode,
            this.colProdDateTime,
            this.colOptionCode,
            this.colPersonName,
            this.colWeight,
            this.colCertsRequired,
            this.colUnAllocatedSelect,
            this.colUnAllocNotes});
            this.UnAllocatedGridView.DetailHeight = 431;
            this.UnAllocatedGridView.GridControl = this.UnAllocatedGrid;
            this.UnAllocatedGridView.GroupCount = 1;
            this.UnAllocatedGridView.Name = "UnAllocatedGridView";
            this.UnAllocatedGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.UnAllocatedGridView.OptionsDetail.EnableMasterViewMode = false;
            this.UnAllocatedGridView.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.False;
            this.UnAllocatedGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.UnAllocatedGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.UnAllocatedGridView.OptionsView.AutoCalcPreviewLineCount = true;
            this.UnAllocatedGridView.OptionsView.ShowGroupPanel = false;
            this.UnAllocatedGridView.OptionsView.ShowIndicator = false;
            this.UnAllocatedGridView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.UnAllocatedGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.UnAllocatedGridView.PreviewFieldName = "Notes";
            this.UnAllocatedGridView.PreviewIndent = 2;
            this.UnAllocatedGridView.RowHeight = 31;
            this.UnAllocatedGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colProdDateTime, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.UnAllocatedGridView.ViewCaption = "Passengers";
            // 
            // colFk_TourBooking
            // 
            this.colFk_TourBooking.Caption = "Book #";
            this.colFk_TourBooking.FieldName = "Fk_TourBooking";
            this.colFk_TourBooking.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
            this.colFk_TourBooking.MinWidth = 23;
            this.colFk_TourBooking.Name = "colFk_TourBooking";
            this.colFk_TourBooking.OptionsColumn.AllowEdit = false;
            this.colFk_TourBooking.Visible = true;
            this.colFk_TourBooking.VisibleIndex = 1;
            this.colFk_TourBooking.Width = 78;
            // 
            // colFk_Flight1
            // 
            this.colFk_Flight1.FieldName = "Fk_Flight";
            this.colFk_Flight1.MinWidth = 23;
            this.colFk_Flight1.Name = "colFk_Flight1";
            this.colFk_Flight1.OptionsColumn.AllowEdit = false;
            this.colFk_Flight1.Width = 87;
            // 
            // colGrouping
            // 
            this.colGrouping.FieldName = "GroupName";
            this.colGrouping.MinWidth = 23;
            this.colGrouping.Name = "colGrouping";
            this.colGrouping.OptionsColumn.AllowEdit = false;
            this.colGrouping.Width = 87;
            // 
            // colProdCode
            // 
            this.colProdCode.Caption = "Product";
            this.colProdCode.FieldName = "ProductName";
            this.colProdCode.MinWidth = 23;
            this.colProdCode.Name = "colProdCode";
            this.colProdCode.OptionsColumn.AllowEdit = false;
            this.colProdCode.Visible = true;
            this.colProdCode.VisibleIndex = 0;
            this.colProdCode.Width = 147;
            // 
            // colProdDateTime
            // 
            this.colProdDateTime.Caption = "Time";
            this.colProdDateTime.DisplayFormat.FormatString = "HH:mm";
            this.colProdDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colProdDateTime.FieldName = "ProdDateTime";
            this.colProdDateTime.GroupFormat.FormatString = "HH:mm";
            this.colProdDateTime.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colProdDateTime.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
            this.colProdDateTime.MinWidth = 23;
            this.colProdDateTime.Name = "colProdDateTime";
            this.colProdDateTime.OptionsColumn.AllowEdit = false;
            this.colProdDateTime.Visible = true;
            this.colProdDateTime.VisibleIndex = 1;
            // 
            // colOptionCode
            // 
            this.colOptionCode.FieldName = "OptionCode";
            this.colOptionCode.MinWidth = 23;
            this.colOptionCode.Name = "colOptionCode";
            this.colOptionCode.OptionsColumn.AllowEdit = false;
            this.colOptionCode.Width = 87;
            // 
            // colPersonName
            // 
            this.colPersonName.Caption = "Name";
            this.colPersonName.FieldName = "PersonName";
            this.colPersonName.MinWidth = 23;
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.OptionsColumn.AllowEdit = false;
            this.colPersonName.Visible = true;
            this.colPersonName.VisibleIndex = 2;
            this.colPersonName.Width = 104;
            // 
            // colWeight
            // 
            this.colWeight.AppearanceCell.Options.UseTextOptions = true;
            this.colWeight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeight.AppearanceHeader.Options.UseTextOptions = true;
            this.colWeight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeight.FieldName = "Weight";
            this.colWeight.MaxWidth = 58;
            this.colWeight.MinWidth = 58;
            this.colWeight.Name = "colWeight";
            this.colWeight.OptionsColumn.AllowEdit = false;
            this.colWeight.OptionsColumn.ReadOnly = true;
            this.colWeight.Visible = true;
            this.colWeight.VisibleIndex = 3;
            this.colWeight.Width = 58;
            // 
            // colCertsRequired
            // 
            this.colCertsRequired.FieldName = "CertsRequired";
            this.colCertsRequired.MinWidth = 23;
            this.colCertsRequired.Name = "colCertsRequired";
            this.colCertsRequired.OptionsColumn.AllowEdit = false;
            this.colCertsRequired.OptionsColumn.ReadOnly = true;
            this.colCertsRequired.Visible = true;
            this.colCertsRequired.VisibleIndex = 5;
            this.colCertsRequired.Width = 156;
            // 
            // colUnAllocatedSelect
            // 
            this.colUnAllocatedSelect.ColumnEdit = this.colUnAllocatedSelectEditor;
            this.colUnAllocatedSelect.MaxWidth = 29;
            this.colUnAllocatedSelect.MinWidth = 29;
            this.colUnAllocatedSelect.Name = "colUnAllocatedSelect";
            this.colUnAllocatedSelect.OptionsColumn.AllowMove = false;
            this.colUnAllocatedSelect.OptionsColumn.ShowCaption = false;
            this.colUnAllocatedSelect.OptionsFilter.AllowFilter = false;
            this.colUnAllocatedSelect.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colUnAllocatedSelect.Visible = true;
            this.colUnAllocatedSelect.VisibleIndex = 6;
            this.colUnAllocatedSelect.Width = 29;
            // 
            // colUnAllocatedSelectEditor
            // 
            this.colUnAllocatedSelectEditor.AutoHeight = false;
            editorButtonImageOptions3.Image = global::WelraRix.App.Properties.Resources.next_16x161;
            this.colUnAllocatedSelectEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.colUnAllocatedSelectEditor.Name = "colUnAllocatedSelectEditor";
            this.colUnAllocatedSelectEditor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colUnAllocNotes
            // 
            this.colUnAllocNotes.Caption = "Note";
            this.colUnAllocNotes.FieldName = "Notes";
            this.colUnAllocNotes.MinWidth = 23;
            this.colUnAllocNotes.Name = "colUnAllocNotes";
            this.colUnAllocNotes.Visible = true;
            this.colUnAllocNotes.VisibleIndex = 4;
            this.colUnAllocNotes.Width = 87;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.FlightConfigCaption,
            this.emptySpaceItem6,
            this.layoutControlItem6,
            this.layoutControlItem12,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.LayoutTxtFlightChange});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1784, 848);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem1.Control = this.UnAllocatedGrid;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(387, 810);
            this.layoutControlItem1.Text = "Unallocated passengers";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem2.Control = this.FlightConfigGrid;
            this.layoutControlItem2.Location = new System.Drawing.Point(387, 32);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1029, 353);
            this.layoutControlItem2.Text = "Flight configuration";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem3.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem3.Control = this.FlightsGrid;
            this.layoutControlItem3.Location = new System.Drawing.Point(1416, 32);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(356, 426);
            this.layoutControlItem3.Text = "Flights";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // FlightConfigCaption
            // 
            this.FlightConfigCaption.AllowHotTrack = false;
            this.FlightConfigCaption.AllowHtmlStringInCaption = true;
            this.FlightConfigCaption.AppearanceItemCaption.Options.UseTextOptions = true;
            this.FlightConfigCaption.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FlightConfigCaption.Location = new System.Drawing.Point(387, 0);
            this.FlightConfigCaption.Name = "FlightConfigCaption";
            this.FlightConfigCaption.Size = new System.Drawing.Size(1029, 32);
            this.FlightConfigCaption.Text = "Flight configuration";
            this.FlightConfigCaption.TextSize = new System.Drawing.Size(0, 0);
            this.FlightConfigCaption.TextVisible = true;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.emptySpaceItem6.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem6.AppearanceItemCaption.Options.UseTextOptions = true;
            this.emptySpaceItem6.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.emptySpaceItem6.Location = new System.Drawing.Point(1416, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(294, 32);
            this.emptySpaceItem6.Text = "Flights";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem6.TextVisible = true;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.AddFlightButton;
            this.layoutControlItem6.Location = new System.Drawing.Point(1710, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(62, 32);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(62, 32);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(62, 32);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem12.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem12.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem12.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem12.Control = this.StaffGrid;
            this.layoutControlItem12.Location = new System.Drawing.Point(387, 458);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(1385, 384);
            this.layoutControlItem12.Text = "Staff";
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.WorkingDate;
            this.layoutControlItem4.Location = new System.Drawing.Point(213, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(144, 32);
            this.layoutControlItem4.Text = "Date";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.RefreshButton;
            this.layoutControlItem5.Location = new System.Drawing.Point(357, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(30, 32);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(30, 32);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(30, 32);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.FlightStatusRadioGroup;
            this.layoutControlItem7.Location = new System.Drawing.Point(431, 411);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(443, 47);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(685, 47);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.CogSummaryButton;
            this.layoutControlItem8.Location = new System.Drawing.Point(1116, 411);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(300, 44);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(300, 44);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(300, 47);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.LocationList;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(213, 32);
            this.layoutControlItem9.Text = "Location";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.StaffButton;
            this.layoutControlItem10.Location = new System.Drawing.Point(387, 411);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(44, 47);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(44, 47);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(44, 47);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // LayoutTxtFlightChange
            // 
            this.LayoutTxtFlightChange.Control = this.TxtFlightChange;
            this.LayoutTxtFlightChange.Location = new System.Drawing.Point(387, 385);
            this.LayoutTxtFlightChange.Name = "LayoutTxtFlightChange";
            this.LayoutTxtFlightChange.Size = new System.Drawing.Size(1029, 26);
            this.LayoutTxtFlightChange.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutTxtFlightChange.TextVisible = false;
            // 
            // adornerUIManager1
            // 
            this.adornerUIManager1.Owner = this;
            // 
            // Timer1
            // 
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // FlightPlannerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1784, 854);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FlightPlannerForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FlightPlannerForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.Text = "Flight planner";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtFlightChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightStatusRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StaffGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightsGridViewEditFlightButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightConfigGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightConfigBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightConfigGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightConfigGridLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightConfigGridViewRemoveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnAllocatedGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnAllocatedBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnAllocatedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colUnAllocatedSelectEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightConfigCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutTxtFlightChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adornerUIManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
