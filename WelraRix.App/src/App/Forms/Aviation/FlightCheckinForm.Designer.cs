namespace WelraRix.App.Forms.Aviation
{
    partial class FlightCheckinForm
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlightCheckinForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ViewAgreementButton = new DevExpress.XtraEditors.SimpleButton();
            this.TxtSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.GridHistory = new WelraRix.App.UiControls.GridEx();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colHistoryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PersonCtrl = new WelraRix.App.UiControls.PersonCtrl();
            this.DuplicateButton = new DevExpress.XtraEditors.SimpleButton();
            this.SplitButton = new DevExpress.XtraEditors.SimpleButton();
            this.WorkingDate = new WelraRix.App.UiControls.DateEx();
            this.LocationList = new WelraRix.App.UiControls.DropListEx();
            this.BookingSelectionRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.RefreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.BuildCheckinButton = new DevExpress.XtraEditors.SimpleButton();
            this.PersonGrid = new WelraRix.App.UiControls.GridEx();
            this.BookPersonPlacesBS = new System.Windows.Forms.BindingSource(this.components);
            this.PersonGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_TourBookPerson1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookPersonRef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResManager = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCertsRequired1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionDetail1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlaces = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhoneNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmailAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMedical = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlert = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Person1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColLastNameButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ColAlertTrue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ColAlertFalse = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ColCheckinCodeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.BookingsGrid = new DevExpress.XtraGrid.GridControl();
            this.BookingsBS = new System.Windows.Forms.BindingSource(this.components);
            this.BookingsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_TourBooking = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BookingPaxCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColBookingSummary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.BookGuideGrid = new DevExpress.XtraGrid.GridControl();
            this.BookGuideBS = new System.Windows.Forms.BindingSource(this.components);
            this.BookGuideGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_TourBookGuide = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCertsRequired2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliveryStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlightNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGuideNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColDeliveryStatusButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.AddonGrid = new DevExpress.XtraGrid.GridControl();
            this.BookPersonAddonBS = new System.Windows.Forms.BindingSource(this.components);
            this.GridViewAddons = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_TourBookPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCertsRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Person2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LayoutControlRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.TabsCentre = new DevExpress.XtraLayout.TabbedControlGroup();
            this.TabPeople = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.BookGuideGridContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.BookGuideCaptionContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabHistory = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SearchTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingSelectionRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookPersonPlacesBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColLastNameButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColAlertTrue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColAlertFalse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColCheckinCodeEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookGuideGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookGuideBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookGuideGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColDeliveryStatusButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddonGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookPersonAddonBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewAddons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabsCentre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabPeople)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookGuideGridContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookGuideCaptionContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ViewAgreementButton);
            this.layoutControl1.Controls.Add(this.TxtSearch);
            this.layoutControl1.Controls.Add(this.GridHistory);
            this.layoutControl1.Controls.Add(this.PersonCtrl);
            this.layoutControl1.Controls.Add(this.DuplicateButton);
            this.layoutControl1.Controls.Add(this.SplitButton);
            this.layoutControl1.Controls.Add(this.WorkingDate);
            this.layoutControl1.Controls.Add(this.LocationList);
            this.layoutControl1.Controls.Add(this.BookingSelectionRadioGroup);
            this.layoutControl1.Controls.Add(this.RefreshButton);
            this.layoutControl1.Controls.Add(this.labelControl3);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.BuildCheckinButton);
            this.layoutControl1.Controls.Add(this.PersonGrid);
            this.layoutControl1.Controls.Add(this.BookingsGrid);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.btnClose);
            this.layoutControl1.Controls.Add(this.BookGuideGrid);
            this.layoutControl1.Controls.Add(this.AddonGrid);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2445, 559, 650, 400);
            this.layoutControl1.Root = this.LayoutControlRoot;
            this.layoutControl1.Size = new System.Drawing.Size(1302, 665);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ViewAgreementButton
            // 
            this.ViewAgreementButton.Location = new System.Drawing.Point(476, 623);
            this.ViewAgreementButton.Margin = new System.Windows.Forms.Padding(4);
            this.ViewAgreementButton.Name = "ViewAgreementButton";
            this.ViewAgreementButton.Size = new System.Drawing.Size(113, 40);
            this.ViewAgreementButton.StyleController = this.layoutControl1;
            this.ViewAgreementButton.TabIndex = 73;
            this.ViewAgreementButton.Text = "View agreements";
            this.ViewAgreementButton.Click += new System.EventHandler(this.ViewAgreementButton_Click);
            // 
            // TxtSearch
            // 
            this.TxtSearch.Location = new System.Drawing.Point(8, 36);
            this.TxtSearch.Margin = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.Properties.NullValuePrompt = "Search by name";
            this.TxtSearch.Size = new System.Drawing.Size(311, 22);
            this.TxtSearch.StyleController = this.layoutControl1;
            this.TxtSearch.TabIndex = 72;
            this.TxtSearch.EditValueChanged += new System.EventHandler(this.TxtSearch_EditValueChanged);
            // 
            // GridHistory
            // 
            this.GridHistory._AllowColorOverride = false;
            this.GridHistory._AllowDelete = false;
            this.GridHistory._AllowFillSelected = false;
            this.GridHistory._AllowMerge = false;
            this.GridHistory._CheckBoxSelectorFieldName = "";
            this.GridHistory._Editable = true;
            this.GridHistory._EditableWhite = true;
            this.GridHistory._HideGroupCaptionHeader = null;
            this.GridHistory._HightlightEditableColumns = false;
            this.GridHistory._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.GridHistory._IncludeGroupRowsInMultiSelect = true;
            this.GridHistory._ShowExpandButton = false;
            this.GridHistory._SummariesInGroupingRow = false;
            this.GridHistory._ViewExpanded = false;
            this.GridHistory.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.GridHistory.HighlightIfFocused = false;
            this.GridHistory.Location = new System.Drawing.Point(338, 43);
            this.GridHistory.MainView = this.gridView1;
            this.GridHistory.Margin = new System.Windows.Forms.Padding(4);
            this.GridHistory.Name = "GridHistory";
            this.GridHistory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit2});
            this.GridHistory.Size = new System.Drawing.Size(731, 573);
            this.GridHistory.TabIndex = 71;
            this.GridHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.colHistoryDate});
            this.gridView1.DetailHeight = 431;
            this.gridView1.GridControl = this.GridHistory;
            this.gridView1.GroupCount = 1;
            this.gridView1.GroupPanelText = "Drag column here for grouping";
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView1.OptionsEditForm.PopupEditFormWidth = 933;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.RowHeight = 49;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colHistoryDate, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.ViewCaptionHeight = 25;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "DateTime";
            this.gridColumn1.DisplayFormat.FormatString = "t";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "DateTime";
            this.gridColumn1.MinWidth = 23;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 117;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "History";
            this.gridColumn2.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumn2.FieldName = "HistoryTxt";
            this.gridColumn2.MinWidth = 23;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 553;
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // colHistoryDate
            // 
            this.colHistoryDate.Caption = "Date";
            this.colHistoryDate.DisplayFormat.FormatString = "dddd   d MMM yyyy";
            this.colHistoryDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colHistoryDate.FieldName = "Date";
            this.colHistoryDate.GroupFormat.FormatString = "dddd   d MMM yyyy";
            this.colHistoryDate.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colHistoryDate.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Date;
            this.colHistoryDate.MinWidth = 23;
            this.colHistoryDate.Name = "colHistoryDate";
            this.colHistoryDate.Visible = true;
            this.colHistoryDate.VisibleIndex = 0;
            this.colHistoryDate.Width = 87;
            // 
            // PersonCtrl
            // 
            this.PersonCtrl._CheckPersonAlerts = true;
            this.PersonCtrl.Location = new System.Drawing.Point(1086, 6);
            this.PersonCtrl.Margin = new System.Windows.Forms.Padding(5);
            this.PersonCtrl.Name = "PersonCtrl";
            this.PersonCtrl.Size = new System.Drawing.Size(210, 615);
            this.PersonCtrl.TabIndex = 28;
            // 
            // DuplicateButton
            // 
            this.DuplicateButton.Location = new System.Drawing.Point(863, 623);
            this.DuplicateButton.Margin = new System.Windows.Forms.Padding(4);
            this.DuplicateButton.Name = "DuplicateButton";
            this.DuplicateButton.Size = new System.Drawing.Size(68, 40);
            this.DuplicateButton.StyleController = this.layoutControl1;
            this.DuplicateButton.TabIndex = 27;
            this.DuplicateButton.Text = "Duplicate";
            this.DuplicateButton.Click += new System.EventHandler(this.DuplicateButton_Click);
            // 
            // SplitButton
            // 
            this.SplitButton.Location = new System.Drawing.Point(772, 623);
            this.SplitButton.Margin = new System.Windows.Forms.Padding(4);
            this.SplitButton.Name = "SplitButton";
            this.SplitButton.Size = new System.Drawing.Size(66, 40);
            this.SplitButton.StyleController = this.layoutControl1;
            this.SplitButton.TabIndex = 26;
            this.SplitButton.Text = "Split";
            this.SplitButton.Click += new System.EventHandler(this.SplitButton_Click);
            // 
            // WorkingDate
            // 
            this.WorkingDate.EditValue = null;
            this.WorkingDate.HighlightIfFocused = true;
            this.WorkingDate.Location = new System.Drawing.Point(159, 8);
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
            this.WorkingDate.Size = new System.Drawing.Size(131, 22);
            this.WorkingDate.StyleController = this.layoutControl1;
            this.WorkingDate.TabIndex = 8;
            // 
            // LocationList
            // 
            this.LocationList._AddButton = false;
            this.LocationList._ClearButton = false;
            this.LocationList._MoreButton = false;
            this.LocationList._ValidateOnCloseup = false;
            this.LocationList.HighlightIfFocused = true;
            this.LocationList.Location = new System.Drawing.Point(8, 8);
            this.LocationList.Margin = new System.Windows.Forms.Padding(4);
            this.LocationList.Name = "LocationList";
            this.LocationList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LocationList.Size = new System.Drawing.Size(150, 22);
            this.LocationList.StyleController = this.layoutControl1;
            this.LocationList.TabIndex = 25;
            // 
            // BookingSelectionRadioGroup
            // 
            this.BookingSelectionRadioGroup.Location = new System.Drawing.Point(8, 621);
            this.BookingSelectionRadioGroup.Margin = new System.Windows.Forms.Padding(4);
            this.BookingSelectionRadioGroup.Name = "BookingSelectionRadioGroup";
            this.BookingSelectionRadioGroup.Properties.AllowMouseWheel = false;
            this.BookingSelectionRadioGroup.Properties.Columns = 6;
            this.BookingSelectionRadioGroup.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Far;
            this.BookingSelectionRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Selection")});
            this.BookingSelectionRadioGroup.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.BookingSelectionRadioGroup.Size = new System.Drawing.Size(311, 42);
            this.BookingSelectionRadioGroup.StyleController = this.layoutControl1;
            this.BookingSelectionRadioGroup.TabIndex = 24;
            this.BookingSelectionRadioGroup.SelectedIndexChanged += new System.EventHandler(this.BookingSelectionRadioGroup_SelectedIndexChanged);
            // 
            // RefreshButton
            // 
            this.RefreshButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh16;
            this.RefreshButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.RefreshButton.Location = new System.Drawing.Point(291, 8);
            this.RefreshButton.Margin = new System.Windows.Forms.Padding(4);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(28, 26);
            this.RefreshButton.StyleController = this.layoutControl1;
            this.RefreshButton.TabIndex = 23;
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl3.LineVisible = true;
            this.labelControl3.Location = new System.Drawing.Point(338, 241);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(731, 16);
            this.labelControl3.StyleController = this.layoutControl1;
            this.labelControl3.TabIndex = 19;
            this.labelControl3.Text = "   Add-ons";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl2.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new System.Drawing.Point(338, 395);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(731, 16);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 18;
            this.labelControl2.Text = "   Load";
            // 
            // BuildCheckinButton
            // 
            this.BuildCheckinButton.Location = new System.Drawing.Point(335, 623);
            this.BuildCheckinButton.Margin = new System.Windows.Forms.Padding(4);
            this.BuildCheckinButton.Name = "BuildCheckinButton";
            this.BuildCheckinButton.Size = new System.Drawing.Size(113, 40);
            this.BuildCheckinButton.StyleController = this.layoutControl1;
            this.BuildCheckinButton.TabIndex = 16;
            this.BuildCheckinButton.Text = "Check in / Rebuild";
            this.BuildCheckinButton.Click += new System.EventHandler(this.BuildCheckinButton_Click);
            // 
            // PersonGrid
            // 
            this.PersonGrid._AllowColorOverride = false;
            this.PersonGrid._AllowDelete = false;
            this.PersonGrid._AllowFillSelected = false;
            this.PersonGrid._AllowMerge = false;
            this.PersonGrid._CheckBoxSelectorFieldName = "";
            this.PersonGrid._Editable = true;
            this.PersonGrid._EditableWhite = true;
            this.PersonGrid._HideGroupCaptionHeader = null;
            this.PersonGrid._HightlightEditableColumns = false;
            this.PersonGrid._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.PersonGrid._IncludeGroupRowsInMultiSelect = true;
            this.PersonGrid._ShowExpandButton = false;
            this.PersonGrid._SummariesInGroupingRow = false;
            this.PersonGrid._ViewExpanded = false;
            this.PersonGrid.DataSource = this.BookPersonPlacesBS;
            this.PersonGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.PersonGrid.HighlightIfFocused = false;
            this.PersonGrid.Location = new System.Drawing.Point(336, 43);
            this.PersonGrid.MainView = this.PersonGridView;
            this.PersonGrid.Margin = new System.Windows.Forms.Padding(4);
            this.PersonGrid.Name = "PersonGrid";
            this.PersonGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ColLastNameButtonEdit,
            this.ColAlertTrue,
            this.ColAlertFalse,
            this.ColCheckinCodeEdit});
            this.PersonGrid.Size = new System.Drawing.Size(735, 194);
            this.PersonGrid.TabIndex = 15;
            this.PersonGrid.ToolTipController = this.ToolTipController;
            this.PersonGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.PersonGridView});
            // 
            // BookPersonPlacesBS
            // 
            this.BookPersonPlacesBS.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.AviationBO.BookingPerson);
            // 
            // PersonGridView
            // 
            this.PersonGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_TourBookPerson1,
            this.colBookPersonRef,
            this.colResManager,
            this.colWeight,
            this.colCertsRequired1,
            this.colOptionCode1,
            this.colOptionDetail1,
            this.colPlaces,
            this.colPhoneNumber,
            this.colEmailAddress,
            this.colMedical,
            this.colNote,
            this.colAge,
            this.colAlert,
            this.colFk_Person1,
            this.colPersonName1});
            this.PersonGridView.CustomizationFormBounds = new System.Drawing.Rectangle(974, 398, 292, 345);
            this.PersonGridView.DetailHeight = 431;
            this.PersonGridView.GridControl = this.PersonGrid;
            this.PersonGridView.Name = "PersonGridView";
            this.PersonGridView.OptionsEditForm.PopupEditFormWidth = 933;
            this.PersonGridView.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.PersonGridView.OptionsView.ShowGroupPanel = false;
            this.PersonGridView.OptionsView.ShowIndicator = false;
            this.PersonGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.PersonGridView.RowHeight = 31;
            // 
            // colFk_TourBookPerson1
            // 
            this.colFk_TourBookPerson1.FieldName = "Fk_TourBookPerson";
            this.colFk_TourBookPerson1.MinWidth = 23;
            this.colFk_TourBookPerson1.Name = "colFk_TourBookPerson1";
            this.colFk_TourBookPerson1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFk_TourBookPerson1.OptionsFilter.AllowFilter = false;
            this.colFk_TourBookPerson1.Width = 87;
            // 
            // colBookPersonRef
            // 
            this.colBookPersonRef.FieldName = "BookPersonRef";
            this.colBookPersonRef.MinWidth = 23;
            this.colBookPersonRef.Name = "colBookPersonRef";
            this.colBookPersonRef.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colBookPersonRef.OptionsFilter.AllowFilter = false;
            this.colBookPersonRef.Width = 87;
            // 
            // colResManager
            // 
            this.colResManager.FieldName = "ResManager";
            this.colResManager.MinWidth = 23;
            this.colResManager.Name = "colResManager";
            this.colResManager.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colResManager.OptionsFilter.AllowFilter = false;
            this.colResManager.Width = 87;
            // 
            // colWeight
            // 
            this.colWeight.AppearanceCell.Options.UseTextOptions = true;
            this.colWeight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeight.AppearanceHeader.Options.UseTextOptions = true;
            this.colWeight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeight.Caption = "Weight";
            this.colWeight.DisplayFormat.FormatString = "#";
            this.colWeight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWeight.FieldName = "PersonWeight";
            this.colWeight.MaxWidth = 58;
            this.colWeight.MinWidth = 58;
            this.colWeight.Name = "colWeight";
            this.colWeight.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colWeight.OptionsFilter.AllowFilter = false;
            this.colWeight.Visible = true;
            this.colWeight.VisibleIndex = 6;
            this.colWeight.Width = 58;
            // 
            // colCertsRequired1
            // 
            this.colCertsRequired1.FieldName = "CertsRequired";
            this.colCertsRequired1.MinWidth = 23;
            this.colCertsRequired1.Name = "colCertsRequired1";
            this.colCertsRequired1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCertsRequired1.OptionsFilter.AllowFilter = false;
            this.colCertsRequired1.Width = 87;
            // 
            // colOptionCode1
            // 
            this.colOptionCode1.Caption = "Option";
            this.colOptionCode1.FieldName = "OptionCode";
            this.colOptionCode1.MinWidth = 23;
            this.colOptionCode1.Name = "colOptionCode1";
            this.colOptionCode1.OptionsColumn.AllowEdit = false;
            this.colOptionCode1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOptionCode1.OptionsFilter.AllowFilter = false;
            this.colOptionCode1.Visible = true;
            this.colOptionCode1.VisibleIndex = 2;
            this.colOptionCode1.Width = 104;
            // 
            // colOptionDetail1
            // 
            this.colOptionDetail1.FieldName = "OptionDetail";
            this.colOptionDetail1.MinWidth = 23;
            this.colOptionDetail1.Name = "colOptionDetail1";
            this.colOptionDetail1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOptionDetail1.OptionsFilter.AllowFilter = false;
            this.colOptionDetail1.Width = 87;
            // 
            // colPlaces
            // 
            this.colPlaces.FieldName = "Places";
            this.colPlaces.MinWidth = 23;
            this.colPlaces.Name = "colPlaces";
            this.colPlaces.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPlaces.OptionsFilter.AllowFilter = false;
            this.colPlaces.Width = 87;
            // 
            // colPhoneNumber
            // 
            this.colPhoneNumber.Caption = "Phone";
            this.colPhoneNumber.FieldName = "PhoneNumber";
            this.colPhoneNumber.MinWidth = 23;
            this.colPhoneNumber.Name = "colPhoneNumber";
            this.colPhoneNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPhoneNumber.OptionsFilter.AllowFilter = false;
            this.colPhoneNumber.Width = 87;
            // 
            // colEmailAddress
            // 
            this.colEmailAddress.Caption = "Email";
            this.colEmailAddress.FieldName = "EmailAddress";
            this.colEmailAddress.MinWidth = 23;
            this.colEmailAddress.Name = "colEmailAddress";
            this.colEmailAddress.Visible = true;
            this.colEmailAddress.VisibleIndex = 1;
            this.colEmailAddress.Width = 119;
            // 
            // colMedical
            // 
            this.colMedical.Caption = "Medical";
            this.colMedical.FieldName = "Medical";
            this.colMedical.MaxWidth = 70;
            this.colMedical.MinWidth = 70;
            this.colMedical.Name = "colMedical";
            this.colMedical.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colMedical.OptionsColumn.ReadOnly = true;
            this.colMedical.OptionsFilter.AllowFilter = false;
            this.colMedical.Visible = true;
            this.colMedical.VisibleIndex = 5;
            this.colMedical.Width = 70;
            // 
            // colNote
            // 
            this.colNote.Caption = "Note";
            this.colNote.FieldName = "Note";
            this.colNote.MinWidth = 23;
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 3;
            this.colNote.Width = 136;
            // 
            // colAge
            // 
            this.colAge.Caption = "Age";
            this.colAge.FieldName = "Age";
            this.colAge.MaxWidth = 47;
            this.colAge.MinWidth = 47;
            this.colAge.Name = "colAge";
            this.colAge.Visible = true;
            this.colAge.VisibleIndex = 4;
            this.colAge.Width = 47;
            // 
            // colAlert
            // 
            this.colAlert.Caption = "Alert";
            this.colAlert.MaxWidth = 58;
            this.colAlert.MinWidth = 58;
            this.colAlert.Name = "colAlert";
            this.colAlert.Visible = true;
            this.colAlert.VisibleIndex = 7;
            this.colAlert.Width = 58;
            // 
            // colFk_Person1
            // 
            this.colFk_Person1.Caption = "Person";
            this.colFk_Person1.FieldName = "Fk_Person";
            this.colFk_Person1.MinWidth = 140;
            this.colFk_Person1.Name = "colFk_Person1";
            this.colFk_Person1.Visible = true;
            this.colFk_Person1.VisibleIndex = 0;
            this.colFk_Person1.Width = 140;
            // 
            // colPersonName1
            // 
            this.colPersonName1.Caption = "Person name";
            this.colPersonName1.FieldName = "PersonName";
            this.colPersonName1.MinWidth = 23;
            this.colPersonName1.Name = "colPersonName1";
            this.colPersonName1.Width = 87;
            // 
            // ColLastNameButtonEdit
            // 
            this.ColLastNameButtonEdit.AutoHeight = false;
            editorButtonImageOptions1.Image = global::WelraRix.App.Properties.Resources.find_16x16;
            this.ColLastNameButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.ColLastNameButtonEdit.Name = "ColLastNameButtonEdit";
            // 
            // ColAlertTrue
            // 
            this.ColAlertTrue.AutoHeight = false;
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.ColAlertTrue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.ColAlertTrue.Name = "ColAlertTrue";
            this.ColAlertTrue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ColAlertFalse
            // 
            this.ColAlertFalse.AutoHeight = false;
            editorButtonImageOptions3.Image = global::WelraRix.App.Properties.Resources.iconsetsigns3_16x16;
            this.ColAlertFalse.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.ColAlertFalse.Name = "ColAlertFalse";
            this.ColAlertFalse.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ColCheckinCodeEdit
            // 
            this.ColCheckinCodeEdit.AutoHeight = false;
            this.ColCheckinCodeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ColCheckinCodeEdit.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.ColCheckinCodeEdit.Name = "ColCheckinCodeEdit";
            this.ColCheckinCodeEdit.ReadOnly = true;
            // 
            // BookingsGrid
            // 
            this.BookingsGrid.DataSource = this.BookingsBS;
            this.BookingsGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.BookingsGrid.Location = new System.Drawing.Point(8, 61);
            this.BookingsGrid.MainView = this.BookingsGridView;
            this.BookingsGrid.Margin = new System.Windows.Forms.Padding(4);
            this.BookingsGrid.Name = "BookingsGrid";
            this.BookingsGrid.Size = new System.Drawing.Size(311, 560);
            this.BookingsGrid.TabIndex = 14;
            this.BookingsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BookingsGridView});
            // 
            // BookingsBS
            // 
            this.BookingsBS.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.CheckinBO.Booking);
            // 
            // BookingsGridView
            // 
            this.BookingsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_TourBooking,
            this.colBookName,
            this.colProdName,
            this.colProdCode,
            this.colProdDateTime,
            this.BookingPaxCol,
            this.ColBookingSummary});
            this.BookingsGridView.DetailHeight = 431;
            this.BookingsGridView.GridControl = this.BookingsGrid;
            this.BookingsGridView.GroupCount = 1;
            this.BookingsGridView.GroupFormat = "{1} {2}";
            this.BookingsGridView.Name = "BookingsGridView";
            this.BookingsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.BookingsGridView.OptionsCustomization.CustomizationFormSearchBoxVisible = true;
            this.BookingsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.BookingsGridView.OptionsEditForm.PopupEditFormWidth = 933;
            this.BookingsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.BookingsGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.BookingsGridView.OptionsView.ShowGroupPanel = false;
            this.BookingsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.BookingsGridView.OptionsView.ShowIndicator = false;
            this.BookingsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.BookingsGridView.RowHeight = 31;
            this.BookingsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colProdDateTime, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colFk_TourBooking
            // 
            this.colFk_TourBooking.AppearanceCell.Options.UseTextOptions = true;
            this.colFk_TourBooking.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFk_TourBooking.Caption = "  #";
            this.colFk_TourBooking.FieldName = "Fk_TourBooking";
            this.colFk_TourBooking.MaxWidth = 70;
            this.colFk_TourBooking.MinWidth = 70;
            this.colFk_TourBooking.Name = "colFk_TourBooking";
            this.colFk_TourBooking.OptionsColumn.AllowEdit = false;
            this.colFk_TourBooking.Visible = true;
            this.colFk_TourBooking.VisibleIndex = 0;
            this.colFk_TourBooking.Width = 70;
            // 
            // colBookName
            // 
            this.colBookName.Caption = "Name";
            this.colBookName.FieldName = "BookName";
            this.colBookName.MinWidth = 23;
            this.colBookName.Name = "colBookName";
            this.colBookName.OptionsColumn.AllowEdit = false;
            this.colBookName.Visible = true;
            this.colBookName.VisibleIndex = 1;
            this.colBookName.Width = 120;
            // 
            // colProdName
            // 
            this.colProdName.Caption = "Product";
            this.colProdName.FieldName = "ProdName";
            this.colProdName.MinWidth = 23;
            this.colProdName.Name = "colProdName";
            this.colProdName.OptionsColumn.AllowEdit = false;
            this.colProdName.Visible = true;
            this.colProdName.VisibleIndex = 2;
            this.colProdName.Width = 125;
            // 
            // colProdCode
            // 
            this.colProdCode.FieldName = "ProdCode";
            this.colProdCode.MinWidth = 23;
            this.colProdCode.Name = "colProdCode";
            this.colProdCode.OptionsColumn.AllowEdit = false;
            this.colProdCode.Width = 87;
            // 
            // colProdDateTime
            // 
            this.colProdDateTime.FieldName = "ProdDateTime";
            this.colProdDateTime.GroupFormat.FormatString = "HH:mm";
            this.colProdDateTime.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colProdDateTime.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
            this.colProdDateTime.MinWidth = 23;
            this.colProdDateTime.Name = "colProdDateTime";
            this.colProdDateTime.OptionsColumn.AllowEdit = false;
            this.colProdDateTime.Visible = true;
            this.colProdDateTime.VisibleIndex = 2;
            this.colProdDateTime.Width = 87;
            // 
            // BookingPaxCol
            // 
            this.BookingPaxCol.AppearanceCell.Options.UseTextOptions = true;
            this.BookingPaxCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BookingPaxCol.Caption = "Pax";
            this.BookingPaxCol.FieldName = "Pax";
            this.BookingPaxCol.MinWidth = 23;
            this.BookingPaxCol.Name = "BookingPaxCol";
            this.BookingPaxCol.Width = 87;
            // 
            // ColBookingSummary
            // 
            this.ColBookingSummary.Caption = "Summary";
            this.ColBookingSummary.FieldName = "Summary";
            this.ColBookingSummary.MinWidth = 23;
            this.ColBookingSummary.Name = "ColBookingSummary";
            this.ColBookingSummary.Visible = true;
            this.ColBookingSummary.VisibleIndex = 3;
            this.ColBookingSummary.Width = 87;
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.btnSave.Location = new System.Drawing.Point(1112, 623);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(89, 40);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.btnClose.Location = new System.Drawing.Point(1205, 623);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(89, 40);
            this.btnClose.StyleController = this.layoutControl1;
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // BookGuideGrid
            // 
            this.BookGuideGrid.DataSource = this.BookGuideBS;
            this.BookGuideGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.BookGuideGrid.Location = new System.Drawing.Point(336, 415);
            this.BookGuideGrid.MainView = this.BookGuideGridView;
            this.BookGuideGrid.Margin = new System.Windows.Forms.Padding(4);
            this.BookGuideGrid.Name = "BookGuideGrid";
            this.BookGuideGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ColDeliveryStatusButtonEdit});
            this.BookGuideGrid.Size = new System.Drawing.Size(735, 201);
            this.BookGuideGrid.TabIndex = 9;
            this.BookGuideGrid.ToolTipController = this.ToolTipController;
            this.BookGuideGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BookGuideGridView});
            // 
            // BookGuideBS
            // 
            this.BookGuideBS.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.AviationBO.BookingGuide);
            // 
            // BookGuideGridView
            // 
            this.BookGuideGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_TourBookGuide,
            this.colGroupName,
            this.colListOrder,
            this.colPersonName3,
            this.colPersonWeight,
            this.colCertsRequired2,
            this.colDeliveryStatus,
            this.colFlightNum,
            this.colGuideNote});
            this.BookGuideGridView.DetailHeight = 431;
            this.BookGuideGridView.GridControl = this.BookGuideGrid;
            this.BookGuideGridView.Name = "BookGuideGridView";
            this.BookGuideGridView.OptionsBehavior.Editable = false;
            this.BookGuideGridView.OptionsEditForm.PopupEditFormWidth = 933;
            this.BookGuideGridView.OptionsView.AllowCellMerge = true;
            this.BookGuideGridView.OptionsView.ShowGroupPanel = false;
            this.BookGuideGridView.OptionsView.ShowIndicator = false;
            this.BookGuideGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.BookGuideGridView.RowHeight = 31;
            // 
            // colFk_TourBookGuide
            // 
            this.colFk_TourBookGuide.FieldName = "Fk_TourBookGuide";
            this.colFk_TourBookGuide.MinWidth = 23;
            this.colFk_TourBookGuide.Name = "colFk_TourBookGuide";
            this.colFk_TourBookGuide.OptionsColumn.AllowEdit = false;
            this.colFk_TourBookGuide.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colFk_TourBookGuide.OptionsColumn.ReadOnly = true;
            this.colFk_TourBookGuide.Width = 87;
            // 
            // colGroupName
            // 
            this.colGroupName.Caption = "Group";
            this.colGroupName.FieldName = "GroupName";
            this.colGroupName.MinWidth = 23;
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.OptionsColumn.AllowEdit = false;
            this.colGroupName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colGroupName.OptionsColumn.ReadOnly = true;
            this.colGroupName.Visible = true;
            this.colGroupName.VisibleIndex = 0;
            this.colGroupName.Width = 96;
            // 
            // colListOrder
            // 
            this.colListOrder.Caption = "Order";
            this.colListOrder.FieldName = "ListOrder";
            this.colListOrder.MinWidth = 23;
            this.colListOrder.Name = "colListOrder";
            this.colListOrder.OptionsColumn.AllowEdit = false;
            this.colListOrder.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colListOrder.OptionsColumn.ReadOnly = true;
            this.colListOrder.Visible = true;
            this.colListOrder.VisibleIndex = 1;
            this.colListOrder.Width = 49;
            // 
            // colPersonName3
            // 
            this.colPersonName3.Caption = "Person";
            this.colPersonName3.FieldName = "PersonName";
            this.colPersonName3.MinWidth = 23;
            this.colPersonName3.Name = "colPersonName3";
            this.colPersonName3.OptionsColumn.ReadOnly = true;
            this.colPersonName3.Visible = true;
            this.colPersonName3.VisibleIndex = 2;
            this.colPersonName3.Width = 183;
            // 
            // colPersonWeight
            // 
            this.colPersonWeight.AppearanceCell.Options.UseTextOptions = true;
            this.colPersonWeight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPersonWeight.AppearanceHeader.Options.UseTextOptions = true;
            this.colPersonWeight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPersonWeight.Caption = "Weight";
            this.colPersonWeight.FieldName = "Weight";
            this.colPersonWeight.MaxWidth = 70;
            this.colPersonWeight.MinWidth = 70;
            this.colPersonWeight.Name = "colPersonWeight";
            this.colPersonWeight.OptionsColumn.AllowEdit = false;
            this.colPersonWeight.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colPersonWeight.OptionsColumn.ReadOnly = true;
            this.colPersonWeight.Visible = true;
            this.colPersonWeight.VisibleIndex = 3;
            this.colPersonWeight.Width = 70;
            // 
            // colCertsRequired2
            // 
            this.colCertsRequired2.Caption = "Certs required";
            this.colCertsRequired2.FieldName = "CertsRequired";
            this.colCertsRequired2.MinWidth = 23;
            this.colCertsRequired2.Name = "colCertsRequired2";
            this.colCertsRequired2.OptionsColumn.AllowEdit = false;
            this.colCertsRequired2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colCertsRequired2.OptionsColumn.ReadOnly = true;
            this.colCertsRequired2.Visible = true;
            this.colCertsRequired2.VisibleIndex = 4;
            this.colCertsRequired2.Width = 149;
            // 
            // colDeliveryStatus
            // 
            this.colDeliveryStatus.Caption = "Status";
            this.colDeliveryStatus.FieldName = "DeliveryStatus";
            this.colDeliveryStatus.MinWidth = 23;
            this.colDeliveryStatus.Name = "colDeliveryStatus";
            this.colDeliveryStatus.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDeliveryStatus.Visible = true;
            this.colDeliveryStatus.VisibleIndex = 6;
            this.colDeliveryStatus.Width = 79;
            // 
            // colFlightNum
            // 
            this.colFlightNum.AppearanceCell.Options.UseTextOptions = true;
            this.colFlightNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFlightNum.AppearanceHeader.Options.UseTextOptions = true;
            this.colFlightNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFlightNum.Caption = "Flight";
            this.colFlightNum.FieldName = "FlightNum";
            this.colFlightNum.MinWidth = 23;
            this.colFlightNum.Name = "colFlightNum";
            this.colFlightNum.OptionsColumn.AllowEdit = false;
            this.colFlightNum.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colFlightNum.OptionsColumn.ReadOnly = true;
            this.colFlightNum.Visible = true;
            this.colFlightNum.VisibleIndex = 7;
            this.colFlightNum.Width = 77;
            // 
            // colGuideNote
            // 
            this.colGuideNote.Caption = "Note";
            this.colGuideNote.FieldName = "Note";
            this.colGuideNote.MinWidth = 23;
            this.colGuideNote.Name = "colGuideNote";
            this.colGuideNote.OptionsColumn.AllowEdit = false;
            this.colGuideNote.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGuideNote.OptionsColumn.ReadOnly = true;
            this.colGuideNote.Visible = true;
            this.colGuideNote.VisibleIndex = 5;
            this.colGuideNote.Width = 73;
            // 
            // ColDeliveryStatusButtonEdit
            // 
            this.ColDeliveryStatusButtonEdit.AutoHeight = false;
            this.ColDeliveryStatusButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "ed", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.ColDeliveryStatusButtonEdit.Name = "ColDeliveryStatusButtonEdit";
            // 
            // AddonGrid
            // 
            this.AddonGrid.DataSource = this.BookPersonAddonBS;
            this.AddonGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.AddonGrid.Location = new System.Drawing.Point(336, 261);
            this.AddonGrid.MainView = this.GridViewAddons;
            this.AddonGrid.Margin = new System.Windows.Forms.Padding(4);
            this.AddonGrid.Name = "AddonGrid";
            this.AddonGrid.Size = new System.Drawing.Size(735, 130);
            this.AddonGrid.TabIndex = 6;
            this.AddonGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewAddons});
            // 
            // BookPersonAddonBS
            // 
            this.BookPersonAddonBS.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.AviationBO.BookingPerson);
            // 
            // GridViewAddons
            // 
            this.GridViewAddons.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_TourBookPerson,
            this.colPersonName2,
            this.colCertsRequired,
            this.colOptionCode,
            this.colOptionDetail,
            this.colFk_Person2});
            this.GridViewAddons.DetailHeight = 431;
            this.GridViewAddons.GridControl = this.AddonGrid;
            this.GridViewAddons.Name = "GridViewAddons";
            this.GridViewAddons.OptionsEditForm.PopupEditFormWidth = 933;
            this.GridViewAddons.OptionsView.ShowGroupPanel = false;
            this.GridViewAddons.OptionsView.ShowIndicator = false;
            this.GridViewAddons.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewAddons.RowHeight = 31;
            // 
            // colFk_TourBookPerson
            // 
            this.colFk_TourBookPerson.FieldName = "Fk_TourBookPerson";
            this.colFk_TourBookPerson.MinWidth = 23;
            this.colFk_TourBookPerson.Name = "colFk_TourBookPerson";
            this.colFk_TourBookPerson.Width = 87;
            // 
            // colPersonName2
            // 
            this.colPersonName2.Caption = "Name";
            this.colPersonName2.FieldName = "PersonName";
            this.colPersonName2.MinWidth = 23;
            this.colPersonName2.Name = "colPersonName2";
            this.colPersonName2.Width = 225;
            // 
            // colCertsRequired
            // 
            this.colCertsRequired.Caption = "Certs required";
            this.colCertsRequired.FieldName = "CertsRequired";
            this.colCertsRequired.MinWidth = 23;
            this.colCertsRequired.Name = "colCertsRequired";
            this.colCertsRequired.Visible = true;
            this.colCertsRequired.VisibleIndex = 2;
            this.colCertsRequired.Width = 213;
            // 
            // colOptionCode
            // 
            this.colOptionCode.Caption = "Code";
            this.colOptionCode.FieldName = "OptionCode";
            this.colOptionCode.MinWidth = 23;
            this.colOptionCode.Name = "colOptionCode";
            this.colOptionCode.Width = 87;
            // 
            // colOptionDetail
            // 
            this.colOptionDetail.Caption = "Option";
            this.colOptionDetail.FieldName = "OptionDetail";
            this.colOptionDetail.MinWidth = 23;
            this.colOptionDetail.Name = "colOptionDetail";
            this.colOptionDetail.Visible = true;
            this.colOptionDetail.VisibleIndex = 0;
            this.colOptionDetail.Width = 295;
            // 
            // colFk_Person2
            // 
            this.colFk_Person2.Caption = "Person";
            this.colFk_Person2.FieldName = "Fk_Person";
            this.colFk_Person2.MinWidth = 23;
            this.colFk_Person2.Name = "colFk_Person2";
            this.colFk_Person2.Visible = true;
            this.colFk_Person2.VisibleIndex = 1;
            this.colFk_Person2.Width = 293;
            // 
            // LayoutControlRoot
            // 
            this.LayoutControlRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.LayoutControlRoot.GroupBordersVisible = false;
            this.LayoutControlRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.emptySpaceItem3,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.emptySpaceItem1,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem7,
            this.layoutControlItem1,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem2,
            this.splitterItem1,
            this.splitterItem2,
            this.TabsCentre,
            this.layoutControlItem9,
            this.layoutControlItem17,
            this.emptySpaceItem2});
            this.LayoutControlRoot.Name = "Root";
            this.LayoutControlRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 0);
            this.LayoutControlRoot.Size = new System.Drawing.Size(1302, 665);
            this.LayoutControlRoot.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.PersonCtrl;
            this.layoutControlItem10.Location = new System.Drawing.Point(1080, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem10.Size = new System.Drawing.Size(210, 615);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(585, 615);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(179, 44);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnClose;
            this.layoutControlItem5.Location = new System.Drawing.Point(1197, 615);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(93, 44);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnSave;
            this.layoutControlItem4.Location = new System.Drawing.Point(1104, 615);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(93, 44);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.DuplicateButton;
            this.layoutControlItem6.Location = new System.Drawing.Point(834, 615);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 2, 2, 2);
            this.layoutControlItem6.Size = new System.Drawing.Size(93, 44);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(927, 615);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(177, 44);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.SplitButton;
            this.layoutControlItem14.Location = new System.Drawing.Point(764, 615);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(70, 44);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(70, 44);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(70, 44);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.BookingSelectionRadioGroup;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 615);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(0, 44);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(63, 44);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this.layoutControlItem15.Size = new System.Drawing.Size(315, 44);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.BookingsGrid;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 53);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
            this.layoutControlItem7.Size = new System.Drawing.Size(315, 562);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.BuildCheckinButton;
            this.layoutControlItem1.Location = new System.Drawing.Point(327, 615);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(117, 44);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(117, 44);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(117, 44);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.LocationList;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 1, 2, 2);
            this.layoutControlItem12.Size = new System.Drawing.Size(153, 30);
            this.layoutControlItem12.Text = "Location";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.WorkingDate;
            this.layoutControlItem13.Location = new System.Drawing.Point(153, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 1, 2, 2);
            this.layoutControlItem13.Size = new System.Drawing.Size(132, 30);
            this.layoutControlItem13.Text = "Date";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.RefreshButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(285, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(30, 30);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(30, 30);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 2, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(30, 30);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(315, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(12, 659);
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.Location = new System.Drawing.Point(1068, 0);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(12, 615);
            // 
            // TabsCentre
            // 
            this.TabsCentre.Location = new System.Drawing.Point(327, 0);
            this.TabsCentre.Name = "TabsCentre";
            this.TabsCentre.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.TabsCentre.SelectedTabPage = this.TabPeople;
            this.TabsCentre.Size = new System.Drawing.Size(741, 615);
            this.TabsCentre.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabPeople,
            this.TabHistory});
            // 
            // TabPeople
            // 
            this.TabPeople.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem3,
            this.layoutControlItem8,
            this.BookGuideGridContainer,
            this.BookGuideCaptionContainer});
            this.TabPeople.Location = new System.Drawing.Point(0, 0);
            this.TabPeople.Name = "TabPeople";
            this.TabPeople.Size = new System.Drawing.Size(735, 577);
            this.TabPeople.Text = "People";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.labelControl3;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 198);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(735, 20);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.AddonGrid;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 218);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(121, 30);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.layoutControlItem3.Size = new System.Drawing.Size(735, 134);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = " Addons";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.PersonGrid;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.layoutControlItem8.Size = new System.Drawing.Size(735, 198);
            this.layoutControlItem8.Text = " People";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // BookGuideGridContainer
            // 
            this.BookGuideGridContainer.Control = this.BookGuideGrid;
            this.BookGuideGridContainer.Location = new System.Drawing.Point(0, 372);
            this.BookGuideGridContainer.Name = "BookGuideGridContainer";
            this.BookGuideGridContainer.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.BookGuideGridContainer.Size = new System.Drawing.Size(735, 205);
            this.BookGuideGridContainer.Text = " Load";
            this.BookGuideGridContainer.TextLocation = DevExpress.Utils.Locations.Right;
            this.BookGuideGridContainer.TextSize = new System.Drawing.Size(0, 0);
            this.BookGuideGridContainer.TextVisible = false;
            // 
            // BookGuideCaptionContainer
            // 
            this.BookGuideCaptionContainer.Control = this.labelControl2;
            this.BookGuideCaptionContainer.Location = new System.Drawing.Point(0, 352);
            this.BookGuideCaptionContainer.Name = "BookGuideCaptionContainer";
            this.BookGuideCaptionContainer.Size = new System.Drawing.Size(735, 20);
            this.BookGuideCaptionContainer.TextSize = new System.Drawing.Size(0, 0);
            this.BookGuideCaptionContainer.TextVisible = false;
            // 
            // TabHistory
            // 
            this.TabHistory.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16});
            this.TabHistory.Location = new System.Drawing.Point(0, 0);
            this.TabHistory.Name = "TabHistory";
            this.TabHistory.Size = new System.Drawing.Size(735, 577);
            this.TabHistory.Text = "History";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.GridHistory;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(735, 577);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.TxtSearch;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 1);
            this.layoutControlItem9.Size = new System.Drawing.Size(315, 23);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.ViewAgreementButton;
            this.layoutControlItem17.Enabled = false;
            this.layoutControlItem17.Location = new System.Drawing.Point(468, 615);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(117, 44);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(117, 44);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(117, 44);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(444, 615);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(24, 44);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SearchTimer
            // 
            this.SearchTimer.Interval = 200;
            this.SearchTimer.Tick += new System.EventHandler(this.SearchTimer_Tick);
            // 
            // FlightCheckinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1302, 671);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FlightCheckinForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FlightCheckinForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.Text = "Pre flight check in";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingSelectionRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookPersonPlacesBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColLastNameButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColAlertTrue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColAlertFalse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColCheckinCodeEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookGuideGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookGuideBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookGuideGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColDeliveryStatusButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddonGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookPersonAddonBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewAddons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabsCentre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabPeople)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookGuideGridContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookGuideCaptionContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup LayoutControlRoot;
        private DevExpress.XtraGrid.GridControl AddonGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewAddons;
        private System.Windows.Forms.BindingSource BookPersonPlacesBS;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_TourBookPerson;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName2;
        private DevExpress.XtraGrid.Columns.GridColumn colCertsRequired;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionDetail;
        private DevExpress.XtraGrid.GridControl BookGuideGrid;
        private System.Windows.Forms.BindingSource BookGuideBS;
        private DevExpress.XtraGrid.Views.Grid.GridView BookGuideGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_TourBookGuide;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colListOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName3;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colCertsRequired2;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliveryStatus;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.GridControl BookingsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView BookingsGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.BindingSource BookingsBS;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_TourBooking;
        private DevExpress.XtraGrid.Columns.GridColumn colBookName;
        private DevExpress.XtraGrid.Columns.GridColumn colProdName;
        private DevExpress.XtraGrid.Columns.GridColumn colProdCode;
        private DevExpress.XtraGrid.Columns.GridColumn colProdDateTime;
        private WelraRix.App.UiControls.GridEx PersonGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView PersonGridView;
        private System.Windows.Forms.BindingSource BookPersonAddonBS;
        private DevExpress.XtraEditors.SimpleButton BuildCheckinButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton RefreshButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.RadioGroup BookingSelectionRadioGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_TourBookPerson1;
        private DevExpress.XtraGrid.Columns.GridColumn colBookPersonRef;
        private DevExpress.XtraGrid.Columns.GridColumn colResManager;
        private DevExpress.XtraGrid.Columns.GridColumn colWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colCertsRequired1;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionDetail1;
        private DevExpress.XtraGrid.Columns.GridColumn colPlaces;
        private DevExpress.XtraGrid.Columns.GridColumn colPhoneNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEmailAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colMedical;
        private WelraRix.App.UiControls.DropListEx LocationList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private WelraRix.App.UiControls.DateEx WorkingDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightNum;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideNote;
        private DevExpress.Utils.ToolTipController ToolTipController;
        private DevExpress.XtraGrid.Columns.GridColumn colAge;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ColLastNameButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ColDeliveryStatusButtonEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colAlert;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ColAlertTrue;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ColAlertFalse;
        private DevExpress.XtraEditors.SimpleButton SplitButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ColCheckinCodeEdit;
        private DevExpress.XtraGrid.Columns.GridColumn BookingPaxCol;
        private DevExpress.XtraEditors.SimpleButton DuplicateButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Person1;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Person2;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName1;
        private WelraRix.App.UiControls.PersonCtrl PersonCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.TabbedControlGroup TabsCentre;
        private DevExpress.XtraLayout.LayoutControlGroup TabHistory;
        private DevExpress.XtraLayout.LayoutControlGroup TabPeople;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem BookGuideGridContainer;
        private DevExpress.XtraLayout.LayoutControlItem BookGuideCaptionContainer;
        private WelraRix.App.UiControls.GridEx GridHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colHistoryDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraGrid.Columns.GridColumn ColBookingSummary;
        private DevExpress.XtraEditors.ButtonEdit TxtSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.Timer SearchTimer;
        private DevExpress.XtraEditors.SimpleButton ViewAgreementButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
