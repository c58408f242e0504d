namespace WelraRix.App.Forms.Scheduler
{
    partial class popHire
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(popHire));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnNewCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.HireGroupGrid = new WelraRix.App.UiControls.GridEx();
            this.gridViewItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOptionCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPriceInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.lblBooking = new DevExpress.XtraEditors.LabelControl();
            this.ResourceCount = new DevExpress.XtraEditors.SpinEdit();
            this.TransportCheckbox = new DevExpress.XtraEditors.CheckEdit();
            this.OptionsGrid = new DevExpress.XtraGrid.GridControl();
            this.OptionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ColResourceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColAdults = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColChildren = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CustomersGrid = new DevExpress.XtraGrid.GridControl();
            this.CustomersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.SearchText = new WelraRix.App.UiControls.TextEx();
            this.RefreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.DeparturesGrid = new DevExpress.XtraGrid.GridControl();
            this.DeparturesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProductList = new WelraRix.App.UiControls.DropListEx();
            this.CalendarControl = new DevExpress.XtraEditors.Controls.CalendarControl();
            this.TxtFirstName = new WelraRix.App.UiControls.TextEx();
            this.TxtLastName = new WelraRix.App.UiControls.TextEx();
            this.TxtPhone = new WelraRix.App.UiControls.TextEx();
            this.TxtEmail = new WelraRix.App.UiControls.TextEx();
            this.txtCustomerNote = new WelraRix.App.UiControls.MemoEx();
            this.lstMarketingRegion = new WelraRix.App.UiControls.DropListEx();
            this.AccountList = new WelraRix.App.UiControls.DropListEx();
            this.txtVoucher = new WelraRix.App.UiControls.TextEx();
            this.txtNotes = new WelraRix.App.UiControls.MemoEx();
            this.lstExtraInfo = new WelraRix.App.UiControls.DropListEx();
            this.lstSaleType = new WelraRix.App.UiControls.DropListEx();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.TabGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.PersonTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.DateSelectionTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.BookingTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.OptionsGridContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CustomerGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.CustomerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.BookingGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.BookNoteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.PricingGridContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxValidationProvider11 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.timerSearch = new System.Windows.Forms.Timer(this.components);
            this.dxValidationProvider12 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.OptionsBS = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HireGroupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResourceCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransportCheckbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeparturesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeparturesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalendarControl.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMarketingRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccountList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstExtraInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSaleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateSelectionTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGridContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookNoteLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PricingGridContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsBS)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnNewCustomer);
            this.layoutControl1.Controls.Add(this.btnEditCustomer);
            this.layoutControl1.Controls.Add(this.HireGroupGrid);
            this.layoutControl1.Controls.Add(this.SaveButton);
            this.layoutControl1.Controls.Add(this.lblCustomer);
            this.layoutControl1.Controls.Add(this.lblBooking);
            this.layoutControl1.Controls.Add(this.ResourceCount);
            this.layoutControl1.Controls.Add(this.TransportCheckbox);
            this.layoutControl1.Controls.Add(this.OptionsGrid);
            this.layoutControl1.Controls.Add(this.CustomersGrid);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.SearchText);
            this.layoutControl1.Controls.Add(this.RefreshButton);
            this.layoutControl1.Controls.Add(this.DeparturesGrid);
            this.layoutControl1.Controls.Add(this.ProductList);
            this.layoutControl1.Controls.Add(this.CalendarControl);
            this.layoutControl1.Controls.Add(this.TxtFirstName);
            this.layoutControl1.Controls.Add(this.TxtLastName);
            this.layoutControl1.Controls.Add(this.TxtPhone);
            this.layoutControl1.Controls.Add(this.TxtEmail);
            this.layoutControl1.Controls.Add(this.txtCustomerNote);
            this.layoutControl1.Controls.Add(this.lstMarketingRegion);
            this.layoutControl1.Controls.Add(this.AccountList);
            this.layoutControl1.Controls.Add(this.txtVoucher);
            this.layoutControl1.Controls.Add(this.txtNotes);
            this.layoutControl1.Controls.Add(this.lstExtraInfo);
            this.layoutControl1.Controls.Add(this.lstSaleType);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2767, 195, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(812, 502);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnNewCustomer
            // 
            this.btnNewCustomer.Location = new System.Drawing.Point(711, 456);
            this.btnNewCustomer.Name = "btnNewCustomer";
            this.btnNewCustomer.Size = new System.Drawing.Size(86, 36);
            this.btnNewCustomer.StyleController = this.layoutControl1;
            this.btnNewCustomer.TabIndex = 41;
            this.btnNewCustomer.Text = "New customer";
            this.btnNewCustomer.Click += new System.EventHandler(this.btnNewCustomer_Click);
            // 
            // btnEditCustomer
            // 
            this.btnEditCustomer.Location = new System.Drawing.Point(324, 42);
            this.btnEditCustomer.Name = "btnEditCustomer";
            this.btnEditCustomer.Size = new System.Drawing.Size(36, 22);
            this.btnEditCustomer.StyleController = this.layoutControl1;
            this.btnEditCustomer.TabIndex = 27;
            this.btnEditCustomer.Text = "Edit";
            // 
            // HireGroupGrid
            // 
            this.HireGroupGrid._AllowColorOverride = false;
            this.HireGroupGrid._AllowDelete = false;
            this.HireGroupGrid._AllowFillSelected = false;
            this.HireGroupGrid._AllowMerge = false;
            this.HireGroupGrid._CheckBoxSelectorFieldName = "";
            this.HireGroupGrid._Editable = true;
            this.HireGroupGrid._EditableWhite = true;
            this.HireGroupGrid._HideGroupCaptionHeader = null;
            this.HireGroupGrid._HightlightEditableColumns = false;
            this.HireGroupGrid._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.HireGroupGrid._IncludeGroupRowsInMultiSelect = true;
            this.HireGroupGrid._ShowExpandButton = false;
            this.HireGroupGrid._SummariesInGroupingRow = false;
            this.HireGroupGrid._ViewExpanded = false;
            this.HireGroupGrid.HighlightIfFocused = false;
            this.HireGroupGrid.Location = new System.Drawing.Point(364, 222);
            this.HireGroupGrid.MainView = this.gridViewItems;
            this.HireGroupGrid.Name = "HireGroupGrid";
            this.HireGroupGrid.Size = new System.Drawing.Size(433, 244);
            this.HireGroupGrid.TabIndex = 40;
            this.HireGroupGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewItems});
            // 
            // gridViewItems
            // 
            this.gridViewItems.ColumnPanelRowHeight = 30;
            this.gridViewItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOptionCode,
            this.colOptionName,
            this.colUnitPriceInc,
            this.colUnits,
            this.colLineTotal});
            this.gridViewItems.GridControl = this.HireGroupGrid;
            this.gridViewItems.Name = "gridViewItems";
            this.gridViewItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewItems.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewItems.OptionsView.ShowGroupPanel = false;
            this.gridViewItems.OptionsView.ShowIndicator = false;
            this.gridViewItems.PreviewFieldName = "Description";
            this.gridViewItems.RowHeight = 25;
            // 
            // colOptionCode
            // 
            this.colOptionCode.Caption = "Code";
            this.colOptionCode.FieldName = "OptionCode";
            this.colOptionCode.Name = "colOptionCode";
            this.colOptionCode.OptionsColumn.AllowEdit = false;
            this.colOptionCode.Width = 81;
            // 
            // colOptionName
            // 
            this.colOptionName.Caption = "Item";
            this.colOptionName.FieldName = "OptionName";
            this.colOptionName.Name = "colOptionName";
            this.colOptionName.OptionsColumn.AllowEdit = false;
            this.colOptionName.Visible = true;
            this.colOptionName.VisibleIndex = 0;
            this.colOptionName.Width = 210;
            // 
            // colUnitPriceInc
            // 
            this.colUnitPriceInc.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitPriceInc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitPriceInc.Caption = "Price";
            this.colUnitPriceInc.DisplayFormat.FormatString = "$0.00";
            this.colUnitPriceInc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPriceInc.FieldName = "UnitPriceInc";
            this.colUnitPriceInc.Name = "colUnitPriceInc";
            this.colUnitPriceInc.Visible = true;
            this.colUnitPriceInc.VisibleIndex = 1;
            this.colUnitPriceInc.Width = 86;
            // 
            // colUnits
            // 
            this.colUnits.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnits.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnits.Caption = "Units";
            this.colUnits.FieldName = "Units";
            this.colUnits.Name = "colUnits";
            this.colUnits.Visible = true;
            this.colUnits.VisibleIndex = 2;
            this.colUnits.Width = 63;
            // 
            // colLineTotal
            // 
            this.colLineTotal.AppearanceHeader.Options.UseTextOptions = true;
            this.colLineTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLineTotal.Caption = "Total";
            this.colLineTotal.DisplayFormat.FormatString = "$0.00";
            this.colLineTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLineTotal.FieldName = "LineTotal";
            this.colLineTotal.Name = "colLineTotal";
            this.colLineTotal.OptionsColumn.AllowEdit = false;
            this.colLineTotal.Visible = true;
            this.colLineTotal.VisibleIndex = 3;
            this.colLineTotal.Width = 68;
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(710, 470);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(87, 22);
            this.SaveButton.StyleController = this.layoutControl1;
            this.SaveButton.TabIndex = 39;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // lblCustomer
            // 
            this.lblCustomer.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCustomer.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblCustomer.Appearance.Options.UseFont = true;
            this.lblCustomer.Appearance.Options.UseForeColor = true;
            this.lblCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCustomer.IndentBetweenImageAndText = 5;
            this.lblCustomer.LineVisible = true;
            this.lblCustomer.Location = new System.Drawing.Point(15, 46);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(305, 13);
            this.lblCustomer.StyleController = this.layoutControl1;
            this.lblCustomer.TabIndex = 38;
            this.lblCustomer.Text = "Customer";
            // 
            // lblBooking
            // 
            this.lblBooking.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBooking.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblBooking.Appearance.Options.UseFont = true;
            this.lblBooking.Appearance.Options.UseForeColor = true;
            this.lblBooking.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBooking.LineVisible = true;
            this.lblBooking.Location = new System.Drawing.Point(15, 263);
            this.lblBooking.Name = "lblBooking";
            this.lblBooking.Size = new System.Drawing.Size(345, 13);
            this.lblBooking.StyleController = this.layoutControl1;
            this.lblBooking.TabIndex = 28;
            this.lblBooking.Text = "Booking";
            // 
            // ResourceCount
            // 
            this.ResourceCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ResourceCount.Location = new System.Drawing.Point(514, 42);
            this.ResourceCount.Name = "ResourceCount";
            this.ResourceCount.Properties.Appearance.Options.UseTextOptions = true;
            this.ResourceCount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ResourceCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus)});
            this.ResourceCount.Properties.IsFloatValue = false;
            this.ResourceCount.Properties.Mask.EditMask = "N00";
            this.ResourceCount.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.ResourceCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ResourceCount.Size = new System.Drawing.Size(99, 20);
            this.ResourceCount.StyleController = this.layoutControl1;
            this.ResourceCount.TabIndex = 37;
            this.ResourceCount.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ResourceCount_ButtonPressed);
            this.ResourceCount.EditValueChanged += new System.EventHandler(this.PoolsCount_EditValueChanged);
            // 
            // TransportCheckbox
            // 
            this.TransportCheckbox.Location = new System.Drawing.Point(673, 42);
            this.TransportCheckbox.Name = "TransportCheckbox";
            this.TransportCheckbox.Properties.Appearance.Options.UseTextOptions = true;
            this.TransportCheckbox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TransportCheckbox.Properties.Caption = " ";
            this.TransportCheckbox.Size = new System.Drawing.Size(75, 20);
            this.TransportCheckbox.StyleController = this.layoutControl1;
            this.TransportCheckbox.TabIndex = 36;
            // 
            // OptionsGrid
            // 
            this.OptionsGrid.Location = new System.Drawing.Point(364, 65);
            this.OptionsGrid.MainView = this.OptionsGridView;
            this.OptionsGrid.Name = "OptionsGrid";
            this.OptionsGrid.Size = new System.Drawing.Size(433, 153);
            this.OptionsGrid.TabIndex = 35;
            this.OptionsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.OptionsGridView});
            // 
            // OptionsGridView
            // 
            this.OptionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColResourceName,
            this.ColAdults,
            this.ColChildren,
            this.ColPrice});
            this.OptionsGridView.GridControl = this.OptionsGrid;
            this.OptionsGridView.Name = "OptionsGridView";
            this.OptionsGridView.OptionsView.ShowGroupPanel = false;
            this.OptionsGridView.OptionsView.ShowIndicator = false;
            this.OptionsGridView.RowHeight = 30;
            // 
            // ColResourceName
            // 
            this.ColResourceName.Caption = "ResourceName";
            this.ColResourceName.FieldName = "ResourceName";
            this.ColResourceName.Name = "ColResourceName";
            this.ColResourceName.Visible = true;
            this.ColResourceName.VisibleIndex = 0;
            // 
            // ColAdults
            // 
            this.ColAdults.Caption = "Adults";
            this.ColAdults.FieldName = "Adults";
            this.ColAdults.Name = "ColAdults";
            this.ColAdults.Visible = true;
            this.ColAdults.VisibleIndex = 1;
            // 
            // ColChildren
            // 
            this.ColChildren.Caption = "Children";
            this.ColChildren.FieldName = "Children";
            this.ColChildren.Name = "ColChildren";
            this.ColChildren.Visible = true;
            this.ColChildren.VisibleIndex = 2;
            // 
            // ColPrice
            // 
            this.ColPrice.Caption = "Price";
            this.ColPrice.FieldName = "Price";
            this.ColPrice.Name = "ColPrice";
            this.ColPrice.Visible = true;
            this.ColPrice.VisibleIndex = 3;
            // 
            // CustomersGrid
            // 
            this.CustomersGrid.Location = new System.Drawing.Point(15, 68);
            this.CustomersGrid.MainView = this.CustomersGridView;
            this.CustomersGrid.Name = "CustomersGrid";
            this.CustomersGrid.Size = new System.Drawing.Size(782, 384);
            this.CustomersGrid.TabIndex = 22;
            this.CustomersGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.CustomersGridView});
            // 
            // CustomersGridView
            // 
            this.CustomersGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.CustomersGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.CustomersGridView.ColumnPanelRowHeight = 30;
            this.CustomersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFirstName,
            this.colLastName,
            this.colPhone,
            this.colEmail});
            this.CustomersGridView.GridControl = this.CustomersGrid;
            this.CustomersGridView.Name = "CustomersGridView";
            this.CustomersGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.CustomersGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.CustomersGridView.OptionsBehavior.Editable = false;
            this.CustomersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.CustomersGridView.OptionsView.ShowGroupPanel = false;
            this.CustomersGridView.OptionsView.ShowIndicator = false;
            this.CustomersGridView.RowHeight = 25;
            // 
            // colFirstName
            // 
            this.colFirstName.Caption = "First name";
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.Visible = true;
            this.colFirstName.VisibleIndex = 0;
            // 
            // colLastName
            // 
            this.colLastName.Caption = "Last name";
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            this.colLastName.Visible = true;
            this.colLastName.VisibleIndex = 1;
            // 
            // colPhone
            // 
            this.colPhone.Caption = "Phone";
            this.colPhone.FieldName = "PhoneNumber";
            this.colPhone.Name = "colPhone";
            this.colPhone.Visible = true;
            this.colPhone.VisibleIndex = 2;
            // 
            // colEmail
            // 
            this.colEmail.Caption = "Email";
            this.colEmail.FieldName = "EmailAddress";
            this.colEmail.Name = "colEmail";
            this.colEmail.Visible = true;
            this.colEmail.VisibleIndex = 3;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(702, 42);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(95, 22);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 21;
            this.simpleButton1.Text = "Refresh";
            // 
            // SearchText
            // 
            this.SearchText._NoHighLight = false;
            this.SearchText._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.SearchText.Location = new System.Drawing.Point(68, 42);
            this.SearchText.Name = "SearchText";
            this.SearchText.Size = new System.Drawing.Size(630, 20);
            this.SearchText.StyleController = this.layoutControl1;
            this.SearchText.TabIndex = 19;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(752, 42);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(45, 22);
            this.RefreshButton.StyleController = this.layoutControl1;
            this.RefreshButton.TabIndex = 9;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // DeparturesGrid
            // 
            this.DeparturesGrid.Location = new System.Drawing.Point(242, 68);
            this.DeparturesGrid.MainView = this.DeparturesGridView;
            this.DeparturesGrid.Name = "DeparturesGrid";
            this.DeparturesGrid.Size = new System.Drawing.Size(555, 424);
            this.DeparturesGrid.TabIndex = 8;
            this.DeparturesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.DeparturesGridView});
            // 
            // DeparturesGridView
            // 
            this.DeparturesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTime,
            this.colD0,
            this.colD1,
            this.colD2,
            this.colD3,
            this.colD4,
            this.colD5,
            this.colD6});
            this.DeparturesGridView.GridControl = this.DeparturesGrid;
            this.DeparturesGridView.Name = "DeparturesGridView";
            this.DeparturesGridView.OptionsBehavior.Editable = false;
            this.DeparturesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.DeparturesGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.DeparturesGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.DeparturesGridView.OptionsView.ShowGroupPanel = false;
            this.DeparturesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.DeparturesGridView.OptionsView.ShowIndicator = false;
            this.DeparturesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colTime
            // 
            this.colTime.Caption = "Time";
            this.colTime.FieldName = "time";
            this.colTime.Name = "colTime";
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 0;
            // 
            // colD0
            // 
            this.colD0.AppearanceCell.Options.UseTextOptions = true;
            this.colD0.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD0.AppearanceHeader.Options.UseTextOptions = true;
            this.colD0.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD0.FieldName = "d0";
            this.colD0.Name = "colD0";
            this.colD0.Visible = true;
            this.colD0.VisibleIndex = 1;
            // 
            // colD1
            // 
            this.colD1.AppearanceCell.Options.UseTextOptions = true;
            this.colD1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD1.AppearanceHeader.Options.UseTextOptions = true;
            this.colD1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD1.FieldName = "d1";
            this.colD1.Name = "colD1";
            this.colD1.Visible = true;
            this.colD1.VisibleIndex = 2;
            // 
            // colD2
            // 
            this.colD2.AppearanceCell.Options.UseTextOptions = true;
            this.colD2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD2.AppearanceHeader.Options.UseTextOptions = true;
            this.colD2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD2.FieldName = "d2";
            this.colD2.Name = "colD2";
            this.colD2.Visible = true;
            this.colD2.VisibleIndex = 3;
            // 
            // colD3
            // 
            this.colD3.AppearanceCell.Options.UseTextOptions = true;
            this.colD3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD3.AppearanceHeader.Options.UseTextOptions = true;
            this.colD3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD3.FieldName = "d3";
            this.colD3.Name = "colD3";
            this.colD3.Visible = true;
            this.colD3.VisibleIndex = 4;
            // 
            // colD4
            // 
            this.colD4.AppearanceCell.Options.UseTextOptions = true;
            this.colD4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD4.AppearanceHeader.Options.UseTextOptions = true;
            this.colD4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD4.FieldName = "d4";
            this.colD4.Name = "colD4";
            this.colD4.Visible = true;
            this.colD4.VisibleIndex = 5;
            // 
            // colD5
            // 
            this.colD5.AppearanceCell.Options.UseTextOptions = true;
            this.colD5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD5.AppearanceHeader.Options.UseTextOptions = true;
            this.colD5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD5.FieldName = "d5";
            this.colD5.Name = "colD5";
            this.colD5.Visible = true;
            this.colD5.VisibleIndex = 6;
            // 
            // colD6
            // 
            this.colD6.AppearanceCell.Options.UseTextOptions = true;
            this.colD6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD6.AppearanceHeader.Options.UseTextOptions = true;
            this.colD6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD6.FieldName = "d6";
            this.colD6.Name = "colD6";
            this.colD6.Visible = true;
            this.colD6.VisibleIndex = 7;
            // 
            // ProductList
            // 
            this.ProductList._AddButton = false;
            this.ProductList._ClearButton = false;
            this.ProductList._MoreButton = false;
            this.ProductList._ValidateOnCloseup = false;
            this.ProductList.HighlightIfFocused = true;
            this.ProductList.Location = new System.Drawing.Point(298, 42);
            this.ProductList.Name = "ProductList";
            this.ProductList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ProductList.Size = new System.Drawing.Size(156, 20);
            this.ProductList.StyleController = this.layoutControl1;
            this.ProductList.TabIndex = 5;
            // 
            // CalendarControl
            // 
            this.CalendarControl.AutoSize = false;
            this.CalendarControl.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CalendarControl.Location = new System.Drawing.Point(15, 42);
            this.CalendarControl.Name = "CalendarControl";
            this.CalendarControl.Size = new System.Drawing.Size(223, 450);
            this.CalendarControl.StyleController = this.layoutControl1;
            this.CalendarControl.TabIndex = 4;
            // 
            // TxtFirstName
            // 
            this.TxtFirstName._NoHighLight = false;
            this.TxtFirstName._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtFirstName.Location = new System.Drawing.Point(71, 71);
            this.TxtFirstName.Name = "TxtFirstName";
            this.TxtFirstName.Size = new System.Drawing.Size(286, 20);
            this.TxtFirstName.StyleController = this.layoutControl1;
            this.TxtFirstName.TabIndex = 4;
            // 
            // TxtLastName
            // 
            this.TxtLastName._NoHighLight = false;
            this.TxtLastName._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtLastName.Location = new System.Drawing.Point(71, 95);
            this.TxtLastName.Name = "TxtLastName";
            this.TxtLastName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtLastName.Size = new System.Drawing.Size(286, 20);
            this.TxtLastName.StyleController = this.layoutControl1;
            this.TxtLastName.TabIndex = 18;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Value required";
            this.dxValidationProvider11.SetValidationRule(this.TxtLastName, conditionValidationRule1);
            // 
            // TxtPhone
            // 
            this.TxtPhone._NoHighLight = false;
            this.TxtPhone._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtPhone.Location = new System.Drawing.Point(71, 119);
            this.TxtPhone.Name = "TxtPhone";
            this.TxtPhone.Size = new System.Drawing.Size(286, 20);
            this.TxtPhone.StyleController = this.layoutControl1;
            this.TxtPhone.TabIndex = 19;
            // 
            // TxtEmail
            // 
            this.TxtEmail._NoHighLight = false;
            this.TxtEmail._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtEmail.Location = new System.Drawing.Point(71, 143);
            this.TxtEmail.Name = "TxtEmail";
            this.TxtEmail.Size = new System.Drawing.Size(286, 20);
            this.TxtEmail.StyleController = this.layoutControl1;
            this.TxtEmail.TabIndex = 20;
            conditionValidationRule2.ErrorText = "";
            conditionValidationRule2.Value1 = "@";
            this.dxValidationProvider11.SetValidationRule(this.TxtEmail, conditionValidationRule2);
            // 
            // txtCustomerNote
            // 
            this.txtCustomerNote.HighlightIfFocused = true;
            this.txtCustomerNote.Location = new System.Drawing.Point(71, 191);
            this.txtCustomerNote.Name = "txtCustomerNote";
            this.txtCustomerNote.Size = new System.Drawing.Size(286, 61);
            this.txtCustomerNote.StyleController = this.layoutControl1;
            this.txtCustomerNote.TabIndex = 34;
            // 
            // lstMarketingRegion
            // 
            this.lstMarketingRegion._AddButton = false;
            this.lstMarketingRegion._ClearButton = false;
            this.lstMarketingRegion._MoreButton = false;
            this.lstMarketingRegion._ValidateOnCloseup = false;
            this.lstMarketingRegion.HighlightIfFocused = true;
            this.lstMarketingRegion.Location = new System.Drawing.Point(71, 167);
            this.lstMarketingRegion.Name = "lstMarketingRegion";
            this.lstMarketingRegion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstMarketingRegion.Size = new System.Drawing.Size(286, 20);
            this.lstMarketingRegion.StyleController = this.layoutControl1;
            this.lstMarketingRegion.TabIndex = 29;
            // 
            // AccountList
            // 
            this.AccountList._AddButton = false;
            this.AccountList._ClearButton = false;
            this.AccountList._MoreButton = false;
            this.AccountList._ValidateOnCloseup = false;
            this.AccountList.HighlightIfFocused = true;
            this.AccountList.Location = new System.Drawing.Point(71, 283);
            this.AccountList.Name = "AccountList";
            this.AccountList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AccountList.Size = new System.Drawing.Size(286, 20);
            this.AccountList.StyleController = this.layoutControl1;
            this.AccountList.TabIndex = 21;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "This value is not valid";
            this.dxValidationProvider12.SetValidationRule(this.AccountList, conditionValidationRule3);
            // 
            // txtVoucher
            // 
            this.txtVoucher._NoHighLight = false;
            this.txtVoucher._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtVoucher.Location = new System.Drawing.Point(71, 331);
            this.txtVoucher.Name = "txtVoucher";
            this.txtVoucher.Size = new System.Drawing.Size(286, 20);
            this.txtVoucher.StyleController = this.layoutControl1;
            this.txtVoucher.TabIndex = 10;
            // 
            // txtNotes
            // 
            this.txtNotes.HighlightIfFocused = true;
            this.txtNotes.Location = new System.Drawing.Point(71, 379);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(286, 110);
            this.txtNotes.StyleController = this.layoutControl1;
            this.txtNotes.TabIndex = 6;
            // 
            // lstExtraInfo
            // 
            this.lstExtraInfo._AddButton = false;
            this.lstExtraInfo._ClearButton = false;
            this.lstExtraInfo._MoreButton = false;
            this.lstExtraInfo._ValidateOnCloseup = false;
            this.lstExtraInfo.HighlightIfFocused = true;
            this.lstExtraInfo.Location = new System.Drawing.Point(71, 355);
            this.lstExtraInfo.Name = "lstExtraInfo";
            this.lstExtraInfo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstExtraInfo.Size = new System.Drawing.Size(286, 20);
            this.lstExtraInfo.StyleController = this.layoutControl1;
            this.lstExtraInfo.TabIndex = 30;
            // 
            // lstSaleType
            // 
            this.lstSaleType._AddButton = false;
            this.lstSaleType._ClearButton = false;
            this.lstSaleType._MoreButton = false;
            this.lstSaleType._ValidateOnCloseup = false;
            this.lstSaleType.HighlightIfFocused = true;
            this.lstSaleType.Location = new System.Drawing.Point(71, 307);
            this.lstSaleType.Name = "lstSaleType";
            this.lstSaleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSaleType.Size = new System.Drawing.Size(286, 20);
            this.lstSaleType.StyleController = this.layoutControl1;
            this.lstSaleType.TabIndex = 31;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabGroup});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 0);
            this.Root.Size = new System.Drawing.Size(812, 502);
            this.Root.TextVisible = false;
            // 
            // TabGroup
            // 
            this.TabGroup.Location = new System.Drawing.Point(0, 0);
            this.TabGroup.Name = "TabGroup";
            this.TabGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.TabGroup.SelectedTabPage = this.DateSelectionTab;
            this.TabGroup.Size = new System.Drawing.Size(802, 497);
            this.TabGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.DateSelectionTab,
            this.PersonTab,
            this.BookingTab});
            // 
            // PersonTab
            // 
            this.PersonTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem23,
            this.emptySpaceItem3});
            this.PersonTab.Location = new System.Drawing.Point(0, 0);
            this.PersonTab.Name = "PersonTab";
            this.PersonTab.Size = new System.Drawing.Size(786, 454);
            this.PersonTab.Text = "Person";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.SearchText;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(687, 26);
            this.layoutControlItem9.Text = "Search";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.CustomersGrid;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(786, 388);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButton1;
            this.layoutControlItem8.Location = new System.Drawing.Point(687, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(99, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.btnNewCustomer;
            this.layoutControlItem23.Location = new System.Drawing.Point(696, 414);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 414);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(696, 40);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // DateSelectionTab
            // 
            this.DateSelectionTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem16,
            this.layoutControlItem4});
            this.DateSelectionTab.Location = new System.Drawing.Point(0, 0);
            this.DateSelectionTab.Name = "DateSelectionTab";
            this.DateSelectionTab.Size = new System.Drawing.Size(786, 454);
            this.DateSelectionTab.Text = "Date selection";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.CalendarControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(227, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(227, 223);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(227, 454);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ProductList;
            this.layoutControlItem2.Location = new System.Drawing.Point(227, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(216, 26);
            this.layoutControlItem2.Text = "Product";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.RefreshButton;
            this.layoutControlItem6.Location = new System.Drawing.Point(737, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(49, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.DeparturesGrid;
            this.layoutControlItem5.Location = new System.Drawing.Point(227, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(559, 428);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.TransportCheckbox;
            this.layoutControlItem16.Location = new System.Drawing.Point(602, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layoutControlItem16.Size = new System.Drawing.Size(135, 26);
            this.layoutControlItem16.Text = "Transport ";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ResourceCount;
            this.layoutControlItem4.Location = new System.Drawing.Point(443, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layoutControlItem4.Size = new System.Drawing.Size(159, 26);
            this.layoutControlItem4.Text = "Pools";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(50, 13);
            // 
            // BookingTab
            // 
            this.BookingTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.OptionsGridContainer,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.CustomerGroup,
            this.BookingGroup,
            this.emptySpaceItem1,
            this.layoutControlItem22,
            this.emptySpaceItem2,
            this.PricingGridContainer,
            this.layoutControlItem15});
            this.BookingTab.Location = new System.Drawing.Point(0, 0);
            this.BookingTab.Name = "BookingTab";
            this.BookingTab.Size = new System.Drawing.Size(786, 454);
            this.BookingTab.Text = "Details";
            // 
            // OptionsGridContainer
            // 
            this.OptionsGridContainer.Control = this.OptionsGrid;
            this.OptionsGridContainer.Location = new System.Drawing.Point(349, 23);
            this.OptionsGridContainer.Name = "OptionsGridContainer";
            this.OptionsGridContainer.Size = new System.Drawing.Size(437, 157);
            this.OptionsGridContainer.TextSize = new System.Drawing.Size(0, 0);
            this.OptionsGridContainer.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.lblBooking;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 217);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
            this.layoutControlItem18.Size = new System.Drawing.Size(349, 21);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.lblCustomer;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
            this.layoutControlItem19.Size = new System.Drawing.Size(309, 26);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // CustomerGroup
            // 
            this.CustomerGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.CustomerLayoutControlItem,
            this.layoutControlItem13,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.layoutControlItem14,
            this.layoutControlItem10});
            this.CustomerGroup.Location = new System.Drawing.Point(0, 26);
            this.CustomerGroup.Name = "layoutGroup_Customer";
            this.CustomerGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.CustomerGroup.Size = new System.Drawing.Size(349, 191);
            this.CustomerGroup.TextVisible = false;
            // 
            // CustomerLayoutControlItem
            // 
            this.CustomerLayoutControlItem.Control = this.txtCustomerNote;
            this.CustomerLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.CustomerLayoutControlItem.CustomizationFormText = "Note";
            this.CustomerLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.CustomerLayoutControlItem.Name = "CustomerLayoutControlItem";
            this.CustomerLayoutControlItem.Size = new System.Drawing.Size(343, 65);
            this.CustomerLayoutControlItem.Text = "Note";
            this.CustomerLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.CustomerLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.lstMarketingRegion;
            this.layoutControlItem13.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem13.CustomizationFormText = "Country";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(343, 24);
            this.layoutControlItem13.Text = "Country";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.TxtEmail;
            this.layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem12.CustomizationFormText = "Email";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(343, 24);
            this.layoutControlItem12.Text = "Email";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.TxtPhone;
            this.layoutControlItem11.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem11.CustomizationFormText = "Phone";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(343, 24);
            this.layoutControlItem11.Text = "Phone";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.TxtLastName;
            this.layoutControlItem14.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem14.CustomizationFormText = "Last name";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(343, 24);
            this.layoutControlItem14.Text = "Last name";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.TxtFirstName;
            this.layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem10.CustomizationFormText = "First name";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(343, 24);
            this.layoutControlItem10.Text = "First name";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(50, 13);
            // 
            // BookingGroup
            // 
            this.BookingGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.BookNoteLayoutControlItem,
            this.layoutControlItem20,
            this.layoutControlItem17,
            this.layoutControlItem21,
            this.layoutControlItem3});
            this.BookingGroup.Location = new System.Drawing.Point(0, 238);
            this.BookingGroup.Name = "BookingGroup";
            this.BookingGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.BookingGroup.Size = new System.Drawing.Size(349, 216);
            this.BookingGroup.TextVisible = false;
            // 
            // BookNoteLayoutControlItem
            // 
            this.BookNoteLayoutControlItem.Control = this.txtNotes;
            this.BookNoteLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.BookNoteLayoutControlItem.CustomizationFormText = "Notes";
            this.BookNoteLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.BookNoteLayoutControlItem.Name = "BookNoteLayoutControlItem";
            this.BookNoteLayoutControlItem.Size = new System.Drawing.Size(343, 114);
            this.BookNoteLayoutControlItem.Text = "Notes";
            this.BookNoteLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.BookNoteLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.lstExtraInfo;
            this.layoutControlItem20.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem20.CustomizationFormText = "Extra info";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(343, 24);
            this.layoutControlItem20.Text = "Extra info";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.txtVoucher;
            this.layoutControlItem17.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem17.CustomizationFormText = "Voucher";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(343, 24);
            this.layoutControlItem17.Text = "Voucher";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.lstSaleType;
            this.layoutControlItem21.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem21.CustomizationFormText = "Sale type";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(343, 24);
            this.layoutControlItem21.Text = "Sale type";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.AccountList;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem3.CustomizationFormText = "Agent";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(343, 24);
            this.layoutControlItem3.Text = "Agent";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(50, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(349, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(437, 23);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.SaveButton;
            this.layoutControlItem22.Location = new System.Drawing.Point(695, 428);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(91, 26);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(349, 428);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(346, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // PricingGridContainer
            // 
            this.PricingGridContainer.Control = this.HireGroupGrid;
            this.PricingGridContainer.Location = new System.Drawing.Point(349, 180);
            this.PricingGridContainer.Name = "PricingGridContainer";
            this.PricingGridContainer.Size = new System.Drawing.Size(437, 248);
            this.PricingGridContainer.TextSize = new System.Drawing.Size(0, 0);
            this.PricingGridContainer.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.btnEditCustomer;
            this.layoutControlItem15.Location = new System.Drawing.Point(309, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(40, 26);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(40, 26);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(40, 26);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // dxValidationProvider11
            // 
            this.dxValidationProvider11.ValidateHiddenControls = false;
            this.dxValidationProvider11.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // dxValidationProvider12
            // 
            this.dxValidationProvider12.ValidateHiddenControls = false;
            this.dxValidationProvider12.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // popHire
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 507);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("popHire.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.Name = "popHire";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Hire";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HireGroupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResourceCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransportCheckbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeparturesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeparturesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalendarControl.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMarketingRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccountList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstExtraInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSaleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateSelectionTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGridContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookNoteLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PricingGridContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsBS)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl DeparturesGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView DeparturesGridView;
        private WelraRix.App.UiControls.DropListEx ProductList;
        private DevExpress.XtraEditors.Controls.CalendarControl CalendarControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton RefreshButton;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private DevExpress.XtraGrid.Columns.GridColumn colD0;
        private DevExpress.XtraGrid.Columns.GridColumn colD1;
        private DevExpress.XtraGrid.Columns.GridColumn colD2;
        private DevExpress.XtraGrid.Columns.GridColumn colD3;
        private DevExpress.XtraGrid.Columns.GridColumn colD4;
        private DevExpress.XtraGrid.Columns.GridColumn colD5;
        private DevExpress.XtraGrid.Columns.GridColumn colD6;
        private DevExpress.XtraLayout.TabbedControlGroup TabGroup;
        private DevExpress.XtraLayout.LayoutControlGroup DateSelectionTab;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup PersonTab;
        private DevExpress.XtraLayout.LayoutControlGroup BookingTab;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private WelraRix.App.UiControls.TextEx SearchText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.GridControl CustomersGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView CustomersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.GridControl OptionsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView OptionsGridView;
        private WelraRix.App.UiControls.TextEx TxtFirstName;
        private WelraRix.App.UiControls.TextEx TxtLastName;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider11;
        private WelraRix.App.UiControls.TextEx TxtPhone;
        private WelraRix.App.UiControls.TextEx TxtEmail;
        private WelraRix.App.UiControls.MemoEx txtCustomerNote;
        private WelraRix.App.UiControls.DropListEx lstMarketingRegion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem CustomerLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem OptionsGridContainer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.SpinEdit ResourceCount;
        private DevExpress.XtraEditors.CheckEdit TransportCheckbox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.Timer timerSearch;
        private WelraRix.App.UiControls.DropListEx AccountList;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider12;
        private WelraRix.App.UiControls.TextEx txtVoucher;
        private WelraRix.App.UiControls.MemoEx txtNotes;
        private WelraRix.App.UiControls.DropListEx lstExtraInfo;
        private WelraRix.App.UiControls.DropListEx lstSaleType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem BookNoteLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl lblBooking;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlGroup CustomerGroup;
        private DevExpress.XtraLayout.LayoutControlGroup BookingGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.Windows.Forms.BindingSource OptionsBS;
        private WelraRix.App.UiControls.GridEx HireGroupGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewItems;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPriceInc;
        private DevExpress.XtraGrid.Columns.GridColumn colUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colLineTotal;
        private DevExpress.XtraLayout.LayoutControlItem PricingGridContainer;
        private DevExpress.XtraGrid.Columns.GridColumn ColResourceName;
        private DevExpress.XtraGrid.Columns.GridColumn ColAdults;
        private DevExpress.XtraGrid.Columns.GridColumn ColChildren;
        private DevExpress.XtraGrid.Columns.GridColumn ColPrice;
        private DevExpress.XtraEditors.SimpleButton btnEditCustomer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton btnNewCustomer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    }
}
