namespace WelraRix.App.Forms.Stock
{
    partial class StockCountForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockCountForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.TxtScanItem = new WelraRix.App.UiControls.TextEx();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.btnFinalise = new DevExpress.XtraEditors.SimpleButton();
            this.ChkShowVariance = new DevExpress.XtraEditors.CheckEdit();
            this.gridStockReport = new DevExpress.XtraGrid.GridControl();
            this.gridViewStockReport = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.AddButton = new DevExpress.XtraEditors.SimpleButton();
            this.txtAdjustmentID = new WelraRix.App.UiControls.TextEx();
            this.GridStockCountItem = new DevExpress.XtraGrid.GridControl();
            this._StockCountItemBS = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewStockCountItem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPluCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridStockCount = new DevExpress.XtraGrid.GridControl();
            this.gridViewStockCount = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.TabControlPanel = new DevExpress.XtraLayout.TabbedControlGroup();
            this.ReportTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CountTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TimerRefresh = new System.Windows.Forms.Timer(this.components);
            this._StockCountBS = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtScanItem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkShowVariance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStockReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStockReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdjustmentID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridStockCountItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._StockCountItemBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStockCountItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridStockCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStockCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._StockCountBS)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.TxtScanItem);
            this.layoutControl1.Controls.Add(this.layoutControl2);
            this.layoutControl1.Controls.Add(this.AddButton);
            this.layoutControl1.Controls.Add(this.txtAdjustmentID);
            this.layoutControl1.Controls.Add(this.GridStockCountItem);
            this.layoutControl1.Controls.Add(this.GridStockCount);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(739, 141, 406, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1124, 699);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // TxtScanItem
            // 
            this.TxtScanItem._NoHighLight = false;
            this.TxtScanItem._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtScanItem.Location = new System.Drawing.Point(412, 45);
            this.TxtScanItem.Margin = new System.Windows.Forms.Padding(4);
            this.TxtScanItem.Name = "TxtScanItem";
            this.TxtScanItem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.SpinDown)});
            this.TxtScanItem.Size = new System.Drawing.Size(281, 22);
            this.TxtScanItem.StyleController = this.layoutControl1;
            this.TxtScanItem.TabIndex = 4;
            this.TxtScanItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtScanItem_KeyPress);
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.btnFinalise);
            this.layoutControl2.Controls.Add(this.ChkShowVariance);
            this.layoutControl2.Controls.Add(this.gridStockReport);
            this.layoutControl2.Location = new System.Drawing.Point(10, 43);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(1104, 645);
            this.layoutControl2.TabIndex = 1;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // btnFinalise
            // 
            this.btnFinalise.Location = new System.Drawing.Point(954, 599);
            this.btnFinalise.Margin = new System.Windows.Forms.Padding(4);
            this.btnFinalise.Name = "btnFinalise";
            this.btnFinalise.Size = new System.Drawing.Size(146, 42);
            this.btnFinalise.StyleController = this.layoutControl2;
            this.btnFinalise.TabIndex = 164;
            this.btnFinalise.Text = "Apply to adjustment";
            this.btnFinalise.Click += new System.EventHandler(this.btnFinalise_Click);
            // 
            // ChkShowVariance
            // 
            this.ChkShowVariance.Location = new System.Drawing.Point(949, 543);
            this.ChkShowVariance.Margin = new System.Windows.Forms.Padding(4);
            this.ChkShowVariance.Name = "ChkShowVariance";
            this.ChkShowVariance.Properties.Caption = "Show variance only";
            this.ChkShowVariance.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.ChkShowVariance.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ChkShowVariance.Size = new System.Drawing.Size(146, 24);
            this.ChkShowVariance.StyleController = this.layoutControl2;
            this.ChkShowVariance.TabIndex = 61;
            this.ChkShowVariance.CheckedChanged += new System.EventHandler(this.ChkShowVariance_CheckedChanged);
            // 
            // gridStockReport
            // 
            this.gridStockReport.Location = new System.Drawing.Point(4, 4);
            this.gridStockReport.MainView = this.gridViewStockReport;
            this.gridStockReport.Name = "gridStockReport";
            this.gridStockReport.Size = new System.Drawing.Size(1096, 530);
            this.gridStockReport.TabIndex = 4;
            this.gridStockReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewStockReport});
            // 
            // gridViewStockReport
            // 
            this.gridViewStockReport.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(246, 250, 253);
            this.gridViewStockReport.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewStockReport.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(255, 225, 161);
            this.gridViewStockReport.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewStockReport.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(255, 225, 161);
            this.gridViewStockReport.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewStockReport.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewStockReport.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewStockReport.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridViewStockReport.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewStockReport.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewStockReport.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewStockReport.GridControl = this.gridStockReport;
            this.gridViewStockReport.Name = "gridViewStockReport";
            this.gridViewStockReport.OptionsFind.AlwaysVisible = true;
            this.gridViewStockReport.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewStockReport.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewStockReport.OptionsView.ShowIndicator = false;
            this.gridViewStockReport.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewStockReport.RowHeight = 25;
            this.gridViewStockReport.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.gridViewStockReport_CustomRowFilter);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.emptySpaceItem3,
            this.layoutControlItem9,
            this.emptySpaceItem1,
            this.emptySpaceItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1104, 645);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridStockReport;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1100, 534);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.ChkShowVariance;
            this.layoutControlItem7.Location = new System.Drawing.Point(940, 534);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(160, 41);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(66, 28);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(160, 41);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 534);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(940, 107);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.btnFinalise;
            this.layoutControlItem9.Location = new System.Drawing.Point(950, 595);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(150, 46);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(150, 46);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(150, 46);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(940, 595);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 46);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(940, 575);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(160, 20);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // AddButton
            // 
            this.AddButton.Enabled = false;
            this.AddButton.Location = new System.Drawing.Point(10, 652);
            this.AddButton.Margin = new System.Windows.Forms.Padding(4);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(121, 36);
            this.AddButton.StyleController = this.layoutControl1;
            this.AddButton.TabIndex = 6;
            this.AddButton.Text = "Add individual count";
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // txtAdjustmentID
            // 
            this.txtAdjustmentID._NoHighLight = false;
            this.txtAdjustmentID._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtAdjustmentID.Location = new System.Drawing.Point(1028, 43);
            this.txtAdjustmentID.Margin = new System.Windows.Forms.Padding(2);
            this.txtAdjustmentID.MaximumSize = new System.Drawing.Size(80, 30);
            this.txtAdjustmentID.MinimumSize = new System.Drawing.Size(80, 30);
            this.txtAdjustmentID.Name = "txtAdjustmentID";
            this.txtAdjustmentID.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(246, 250, 253);
            this.txtAdjustmentID.Properties.Appearance.BorderColor = System.Drawing.SystemColors.MenuText;
            this.txtAdjustmentID.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdjustmentID.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdjustmentID.Properties.Appearance.Options.UseBorderColor = true;
            this.txtAdjustmentID.Properties.Appearance.Options.UseFont = true;
            this.txtAdjustmentID.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAdjustmentID.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtAdjustmentID.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtAdjustmentID.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtAdjustmentID.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txtAdjustmentID.Properties.MaskSettings.Set("mask", "[0-9][0-9]*");
            this.txtAdjustmentID.Size = new System.Drawing.Size(80, 30);
            this.txtAdjustmentID.StyleController = this.layoutControl1;
            this.txtAdjustmentID.TabIndex = 0;
            this.txtAdjustmentID.ToolTip = "Adjustment ID";
            // 
            // GridStockCountItem
            // 
            this.GridStockCountItem.DataSource = this._StockCountItemBS;
            this.GridStockCountItem.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.GridStockCountItem.Location = new System.Drawing.Point(310, 77);
            this.GridStockCountItem.MainView = this.gridViewStockCountItem;
            this.GridStockCountItem.Margin = new System.Windows.Forms.Padding(4);
            this.GridStockCountItem.Name = "GridStockCountItem";
            this.GridStockCountItem.Size = new System.Drawing.Size(804, 571);
            this.GridStockCountItem.TabIndex = 5;
            this.GridStockCountItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewStockCountItem});
            // 
            // gridViewStockCountItem
            // 
            this.gridViewStockCountItem.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(246, 250, 253);
            this.gridViewStockCountItem.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewStockCountItem.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(255, 225, 161);
            this.gridViewStockCountItem.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewStockCountItem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPluCode,
            this.colItem,
            this.colSupplierName,
            this.colSupplierCode,
            this.colItemGroup,
            this.colCount});
            this.gridViewStockCountItem.DetailHeight = 431;
            this.gridViewStockCountItem.GridControl = this.GridStockCountItem;
            this.gridViewStockCountItem.Name = "gridViewStockCountItem";
            this.gridViewStockCountItem.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewStockCountItem.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewStockCountItem.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewStockCountItem.OptionsView.ShowIndicator = false;
            this.gridViewStockCountItem.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewStockCountItem.RowHeight = 31;
            // 
            // colPluCode
            // 
            this.colPluCode.AppearanceCell.Options.UseTextOptions = true;
            this.colPluCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPluCode.Caption = "Plu code";
            this.colPluCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPluCode.FieldName = "PluCode";
            this.colPluCode.MinWidth = 25;
            this.colPluCode.Name = "colPluCode";
            this.colPluCode.OptionsColumn.AllowEdit = false;
            this.colPluCode.OptionsColumn.ReadOnly = true;
            this.colPluCode.Visible = true;
            this.colPluCode.VisibleIndex = 0;
            this.colPluCode.Width = 64;
            // 
            // colItem
            // 
            this.colItem.Caption = "Item name";
            this.colItem.FieldName = "ItemDesc";
            this.colItem.MinWidth = 25;
            this.colItem.Name = "colItem";
            this.colItem.OptionsColumn.AllowEdit = false;
            this.colItem.OptionsColumn.ReadOnly = true;
            this.colItem.Visible = true;
            this.colItem.VisibleIndex = 1;
            this.colItem.Width = 271;
            // 
            // colSupplierName
            // 
            this.colSupplierName.Caption = "Supplier";
            this.colSupplierName.FieldName = "Supplier";
            this.colSupplierName.MinWidth = 25;
            this.colSupplierName.Name = "colSupplierName";
            this.colSupplierName.OptionsColumn.AllowEdit = false;
            this.colSupplierName.OptionsColumn.ReadOnly = true;
            this.colSupplierName.Visible = true;
            this.colSupplierName.VisibleIndex = 2;
            this.colSupplierName.Width = 152;
            // 
            // colSupplierCode
            // 
            this.colSupplierCode.Caption = "Supplier Code";
            this.colSupplierCode.FieldName = "SupplierCode";
            this.colSupplierCode.MinWidth = 25;
            this.colSupplierCode.Name = "colSupplierCode";
            this.colSupplierCode.OptionsColumn.AllowEdit = false;
            this.colSupplierCode.OptionsColumn.ReadOnly = true;
            this.colSupplierCode.Visible = true;
            this.colSupplierCode.VisibleIndex = 3;
            this.colSupplierCode.Width = 108;
            // 
            // colItemGroup
            // 
            this.colItemGroup.Caption = "Group";
            this.colItemGroup.FieldName = "ItemGroup";
            this.colItemGroup.MinWidth = 25;
            this.colItemGroup.Name = "colItemGroup";
            this.colItemGroup.OptionsColumn.AllowEdit = false;
            this.colItemGroup.OptionsColumn.ReadOnly = true;
            this.colItemGroup.Visible = true;
            this.colItemGroup.VisibleIndex = 4;
            this.colItemGroup.Width = 127;
            // 
            // colCount
            // 
            this.colCount.AppearanceCell.Options.UseTextOptions = true;
            this.colCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCount.Caption = "Counted";
            this.colCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCount.FieldName = "Count";
            this.colCount.MaxWidth = 80;
            this.colCount.MinWidth = 80;
            this.colCount.Name = "colCount";
            this.colCount.Visible = true;
            this.colCount.VisibleIndex = 5;
            this.colCount.Width = 80;
            // 
            // GridStockCount
            // 
            this.GridStockCount.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.GridStockCount.Location = new System.Drawing.Point(10, 43);
            this.GridStockCount.MainView = this.gridViewStockCount;
            this.GridStockCount.Margin = new System.Windows.Forms.Padding(4);
            this.GridStockCount.Name = "GridStockCount";
            this.GridStockCount.Size = new System.Drawing.Size(296, 605);
            this.GridStockCount.TabIndex = 3;
            this.GridStockCount.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewStockCount});
            // 
            // gridViewStockCount
            // 
            this.gridViewStockCount.DetailHeight = 431;
            this.gridViewStockCount.GridControl = this.GridStockCount;
            this.gridViewStockCount.Name = "gridViewStockCount";
            this.gridViewStockCount.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewStockCount.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewStockCount.OptionsView.ShowGroupPanel = false;
            this.gridViewStockCount.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewStockCount.OptionsView.ShowIndicator = false;
            this.gridViewStockCount.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewStockCount_PopupMenuShowing);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabControlPanel});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1124, 699);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // TabControlPanel
            // 
            this.TabControlPanel.Location = new System.Drawing.Point(0, 0);
            this.TabControlPanel.Name = "TabControlPanel";
            this.TabControlPanel.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.TabControlPanel.SelectedTabPage = this.CountTab;
            this.TabControlPanel.Size = new System.Drawing.Size(1118, 691);
            this.TabControlPanel.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.CountTab,
            this.ReportTab});
            this.TabControlPanel.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.TabControlPanel_SelectedPageChanged);
            // 
            // ReportTab
            // 
            this.ReportTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.ReportTab.Location = new System.Drawing.Point(0, 0);
            this.ReportTab.Name = "ReportTab";
            this.ReportTab.Size = new System.Drawing.Size(1108, 649);
            this.ReportTab.Text = "Variance review";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.layoutControl2;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1108, 649);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // CountTab
            // 
            this.CountTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem2,
            this.layoutControlItem4,
            this.layoutControlItem10,
            this.emptySpaceItem7,
            this.layoutControlItem1});
            this.CountTab.Location = new System.Drawing.Point(0, 0);
            this.CountTab.Name = "CountTab";
            this.CountTab.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.CountTab.Size = new System.Drawing.Size(1108, 649);
            this.CountTab.Text = "Individual counts";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.GridStockCount;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(300, 609);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.GridStockCountItem;
            this.layoutControlItem3.Location = new System.Drawing.Point(300, 34);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(808, 575);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(125, 609);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(983, 40);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.AddButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 609);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(125, 40);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(125, 40);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(125, 40);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.TxtScanItem;
            this.layoutControlItem10.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(389, 34);
            this.layoutControlItem10.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem10.Text = "Scan barcode";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(100, 16);
            this.layoutControlItem10.TextToControlDistance = 0;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(689, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(329, 34);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.Control = this.txtAdjustmentID;
            this.layoutControlItem1.Location = new System.Drawing.Point(1018, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(84, 34);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(90, 34);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // StockCountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1124, 699);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("StockCountForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "StockCountForm";
            this.Text = "StockTakeForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtScanItem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChkShowVariance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStockReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStockReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdjustmentID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridStockCountItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._StockCountItemBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStockCountItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridStockCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStockCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._StockCountBS)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private System.Windows.Forms.Timer TimerRefresh;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.GridControl GridStockCountItem;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStockCountItem;
        private DevExpress.XtraGrid.GridControl GridStockCount;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStockCount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private WelraRix.App.UiControls.TextEx txtAdjustmentID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton AddButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.BindingSource _StockCountBS;
        private System.Windows.Forms.BindingSource _StockCountItemBS;
        private DevExpress.XtraGrid.Columns.GridColumn colItem;
        private DevExpress.XtraGrid.Columns.GridColumn colCount;
        private DevExpress.XtraLayout.TabbedControlGroup TabControlPanel;
        private DevExpress.XtraLayout.LayoutControlGroup CountTab;
        private DevExpress.XtraLayout.LayoutControlGroup ReportTab;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraGrid.GridControl gridStockReport;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStockReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit ChkShowVariance;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private WelraRix.App.UiControls.TextEx TxtScanItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraGrid.Columns.GridColumn colPluCode;
        private DevExpress.XtraEditors.SimpleButton btnFinalise;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierCode;
        private DevExpress.XtraGrid.Columns.GridColumn colItemGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierName;
    }
}
