namespace WelraRix.App.Forms.Packaging
{
    partial class PackagingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackagingForm));
            this.LayoutParent1 = new DevExpress.XtraLayout.LayoutControl();
            this.GridRetail = new WelraRix.App.UiControls.GridEx();
            this.bsRetail = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewRetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_Package = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PackageComponent1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_RetailItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTotals = new DevExpress.XtraEditors.LabelControl();
            this.GridProducts = new WelraRix.App.UiControls.GridEx();
            this.bsProduct = new System.Windows.Forms.BindingSource(this.components);
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ColOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Package2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PackageComponent2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Product = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDuration = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinWaitBefore = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxWaitBefore = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFixedTimes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridComponentOption = new DevExpress.XtraGrid.GridControl();
            this.BsPricing = new System.Windows.Forms.BindingSource(this.components);
            this.GridViewComponentOption = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_PackageOption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PackageComponent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PackageComponentOption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemoteCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRetailPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountPercentage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLookupRemoteCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GridOptions = new WelraRix.App.UiControls.GridEx();
            this.bsOption = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_Package1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PackageOption1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOnlineName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOnlineDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ActiveCheckbox = new DevExpress.XtraEditors.CheckEdit();
            this.AddButton = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.GridPackages = new DevExpress.XtraGrid.GridControl();
            this.GridViewPackages = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.TabAircraft = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.TabGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.TabPricing = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.PackageTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.TabComponents = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutParent1)).BeginInit();
            this.LayoutParent1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridRetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridComponentOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPricing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewComponentOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupRemoteCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActiveCheckbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridPackages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewPackages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabAircraft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabPricing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PackageTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // LayoutParent1
            // 
            this.LayoutParent1.Controls.Add(this.GridRetail);
            this.LayoutParent1.Controls.Add(this.labelControl2);
            this.LayoutParent1.Controls.Add(this.lblTotals);
            this.LayoutParent1.Controls.Add(this.GridProducts);
            this.LayoutParent1.Controls.Add(this.GridComponentOption);
            this.LayoutParent1.Controls.Add(this.GridOptions);
            this.LayoutParent1.Controls.Add(this.ActiveCheckbox);
            this.LayoutParent1.Controls.Add(this.AddButton);
            this.LayoutParent1.Controls.Add(this.SaveButton);
            this.LayoutParent1.Controls.Add(this.CloseButton);
            this.LayoutParent1.Controls.Add(this.GridPackages);
            this.LayoutParent1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutParent1.Location = new System.Drawing.Point(7, 7);
            this.LayoutParent1.Margin = new System.Windows.Forms.Padding(4);
            this.LayoutParent1.Name = "LayoutParent1";
            this.LayoutParent1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1420, 176, 1066, 868);
            this.LayoutParent1.Root = this.Root;
            this.LayoutParent1.Size = new System.Drawing.Size(1124, 738);
            this.LayoutParent1.TabIndex = 0;
            this.LayoutParent1.Text = "layoutControl1";
            // 
            // GridRetail
            // 
            this.GridRetail._AllowColorOverride = false;
            this.GridRetail._AllowDelete = true;
            this.GridRetail._AllowFillSelected = false;
            this.GridRetail._AllowMerge = false;
            this.GridRetail._CheckBoxSelectorFieldName = "";
            this.GridRetail._Editable = true;
            this.GridRetail._EditableWhite = true;
            this.GridRetail._HideGroupCaptionHeader = null;
            this.GridRetail._HightlightEditableColumns = false;
            this.GridRetail._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.GridRetail._IncludeGroupRowsInMultiSelect = true;
            this.GridRetail._ShowExpandButton = false;
            this.GridRetail._SummariesInGroupingRow = false;
            this.GridRetail._ViewExpanded = false;
            this.GridRetail.DataSource = this.bsRetail;
            this.GridRetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.GridRetail.HighlightIfFocused = false;
            this.GridRetail.Location = new System.Drawing.Point(582, 333);
            this.GridRetail.MainView = this.gridViewRetail;
            this.GridRetail.Margin = new System.Windows.Forms.Padding(4);
            this.GridRetail.Name = "GridRetail";
            this.GridRetail.Size = new System.Drawing.Size(535, 183);
            this.GridRetail.TabIndex = 86;
            this.GridRetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRetail});
            // 
            // bsRetail
            // 
            this.bsRetail.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PackageSetupBO.ReailComponent);
            // 
            // gridViewRetail
            // 
            this.gridViewRetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_Package,
            this.colFk_PackageComponent1,
            this.colFk_RetailItem,
            this.colUnits,
            this.colUnitPrice1,
            this.colName});
            this.gridViewRetail.DetailHeight = 431;
            this.gridViewRetail.GridControl = this.GridRetail;
            this.gridViewRetail.GroupPanelText = "Drag column here for grouping";
            this.gridViewRetail.Name = "gridViewRetail";
            this.gridViewRetail.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewRetail.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewRetail.OptionsSelection.MultiSelect = true;
            this.gridViewRetail.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewRetail.OptionsView.ShowDetailButtons = false;
            this.gridViewRetail.OptionsView.ShowGroupedColumns = true;
            this.gridViewRetail.OptionsView.ShowGroupPanel = false;
            this.gridViewRetail.OptionsView.ShowIndicator = false;
            // 
            // colFk_Package
            // 
            this.colFk_Package.FieldName = "Fk_Package";
            this.colFk_Package.MinWidth = 23;
            this.colFk_Package.Name = "colFk_Package";
            this.colFk_Package.Width = 87;
            // 
            // colFk_PackageComponent1
            // 
            this.colFk_PackageComponent1.FieldName = "Fk_PackageComponent";
            this.colFk_PackageComponent1.MinWidth = 23;
            this.colFk_PackageComponent1.Name = "colFk_PackageComponent1";
            this.colFk_PackageComponent1.Width = 87;
            // 
            // colFk_RetailItem
            // 
            this.colFk_RetailItem.Caption = "Item";
            this.colFk_RetailItem.FieldName = "Fk_RetailItem";
            this.colFk_RetailItem.MinWidth = 23;
            this.colFk_RetailItem.Name = "colFk_RetailItem";
            this.colFk_RetailItem.Visible = true;
            this.colFk_RetailItem.VisibleIndex = 0;
            this.colFk_RetailItem.Width = 87;
            // 
            // colUnits
            // 
            this.colUnits.AppearanceCell.Options.UseTextOptions = true;
            this.colUnits.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnits.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnits.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnits.Caption = "Units";
            this.colUnits.FieldName = "Units";
            this.colUnits.MinWidth = 23;
            this.colUnits.Name = "colUnits";
            this.colUnits.Visible = true;
            this.colUnits.VisibleIndex = 2;
            this.colUnits.Width = 87;
            // 
            // colUnitPrice1
            // 
            this.colUnitPrice1.Caption = "Price in package";
            this.colUnitPrice1.DisplayFormat.FormatString = "$0.00";
            this.colUnitPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPrice1.FieldName = "UnitPrice";
            this.colUnitPrice1.MinWidth = 23;
            this.colUnitPrice1.Name = "colUnitPrice1";
            this.colUnitPrice1.Visible = true;
            this.colUnitPrice1.VisibleIndex = 3;
            this.colUnitPrice1.Width = 87;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 23;
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 87;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Location = new System.Drawing.Point(582, 444);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(535, 19);
            this.labelControl2.StyleController = this.LayoutParent1;
            this.labelControl2.TabIndex = 84;
            this.labelControl2.Text = "Package Totals";
            // 
            // lblTotals
            // 
            this.lblTotals.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblTotals.Appearance.Options.UseFont = true;
            this.lblTotals.Appearance.Options.UseTextOptions = true;
            this.lblTotals.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblTotals.Location = new System.Drawing.Point(582, 465);
            this.lblTotals.Name = "lblTotals";
            this.lblTotals.Size = new System.Drawing.Size(535, 222);
            this.lblTotals.StyleController = this.LayoutParent1;
            this.lblTotals.TabIndex = 83;
            // 
            // GridProducts
            // 
            this.GridProducts._AllowColorOverride = false;
            this.GridProducts._AllowDelete = true;
            this.GridProducts._AllowFillSelected = false;
            this.GridProducts._AllowMerge = false;
            this.GridProducts._CheckBoxSelectorFieldName = "";
            this.GridProducts._Editable = true;
            this.GridProducts._EditableWhite = true;
            this.GridProducts._HideGroupCaptionHeader = null;
            this.GridProducts._HightlightEditableColumns = false;
            this.GridProducts._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.GridProducts._IncludeGroupRowsInMultiSelect = true;
            this.GridProducts._ShowExpandButton = false;
            this.GridProducts._SummariesInGroupingRow = false;
            this.GridProducts._ViewExpanded = false;
            this.GridProducts.DataSource = this.bsProduct;
            this.GridProducts.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.GridProducts.HighlightIfFocused = false;
            this.GridProducts.Location = new System.Drawing.Point(582, 58);
            this.GridProducts.MainView = this.gridView5;
            this.GridProducts.Margin = new System.Windows.Forms.Padding(4);
            this.GridProducts.Name = "GridProducts";
            this.GridProducts.Size = new System.Drawing.Size(535, 252);
            this.GridProducts.TabIndex = 82;
            this.GridProducts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView5});
            // 
            // bsProduct
            // 
            this.bsProduct.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PackageSetupBO.ProductComponent);
            // 
            // gridView5
            // 
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColOrder,
            this.colFk_Package2,
            this.colFk_PackageComponent2,
            this.colFk_Product,
            this.colName2,
            this.colDuration,
            this.colMinWaitBefore,
            this.colMaxWaitBefore,
            this.colFixedTimes});
            this.gridView5.CustomizationFormBounds = new System.Drawing.Rectangle(0, 456, 308, 353);
            this.gridView5.DetailHeight = 431;
            this.gridView5.GridControl = this.GridProducts;
            this.gridView5.GroupPanelText = "Drag column here for grouping";
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView5.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView5.OptionsSelection.MultiSelect = true;
            this.gridView5.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView5.OptionsView.ShowDetailButtons = false;
            this.gridView5.OptionsView.ShowGroupedColumns = true;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            this.gridView5.OptionsView.ShowIndicator = false;
            // 
            // ColOrder
            // 
            this.ColOrder.Caption = "#";
            this.ColOrder.DisplayFormat.FormatString = "#";
            this.ColOrder.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColOrder.FieldName = "Order";
            this.ColOrder.MaxWidth = 29;
            this.ColOrder.MinWidth = 29;
            this.ColOrder.Name = "ColOrder";
            this.ColOrder.Visible = true;
            this.ColOrder.VisibleIndex = 0;
            this.ColOrder.Width = 29;
            // 
            // colFk_Package2
            // 
            this.colFk_Package2.FieldName = "Fk_Package";
            this.colFk_Package2.MinWidth = 23;
            this.colFk_Package2.Name = "colFk_Package2";
            this.colFk_Package2.Width = 87;
            // 
            // colFk_PackageComponent2
            // 
            this.colFk_PackageComponent2.FieldName = "Fk_PackageComponent";
            this.colFk_PackageComponent2.MinWidth = 23;
            this.colFk_PackageComponent2.Name = "colFk_PackageComponent2";
            this.colFk_PackageComponent2.Width = 87;
            // 
            // colFk_Product
            // 
            this.colFk_Product.Caption = "Product";
            this.colFk_Product.FieldName = "Fk_Product";
            this.colFk_Product.MinWidth = 23;
            this.colFk_Product.Name = "colFk_Product";
            this.colFk_Product.Visible = true;
            this.colFk_Product.VisibleIndex = 1;
            this.colFk_Product.Width = 126;
            // 
            // colName2
            // 
            this.colName2.FieldName = "Name";
            this.colName2.MinWidth = 23;
            this.colName2.Name = "colName2";
            this.colName2.Width = 80;
            // 
            // colDuration
            // 
            this.colDuration.FieldName = "Duration";
            this.colDuration.MinWidth = 23;
            this.colDuration.Name = "colDuration";
            this.colDuration.Visible = true;
            this.colDuration.VisibleIndex = 2;
            this.colDuration.Width = 79;
            // 
            // colMinWaitBefore
            // 
            this.colMinWaitBefore.Caption = "Min wait";
            this.colMinWaitBefore.FieldName = "MinWaitBefore";
            this.colMinWaitBefore.MinWidth = 23;
            this.colMinWaitBefore.Name = "colMinWaitBefore";
            this.colMinWaitBefore.Visible = true;
            this.colMinWaitBefore.VisibleIndex = 3;
            this.colMinWaitBefore.Width = 84;
            // 
            // colMaxWaitBefore
            // 
            this.colMaxWaitBefore.Caption = "Max wait ";
            this.colMaxWaitBefore.FieldName = "MaxWaitBefore";
            this.colMaxWaitBefore.MinWidth = 23;
            this.colMaxWaitBefore.Name = "colMaxWaitBefore";
            this.colMaxWaitBefore.Visible = true;
            this.colMaxWaitBefore.VisibleIndex = 4;
            this.colMaxWaitBefore.Width = 96;
            // 
            // colFixedTimes
            // 
            this.colFixedTimes.Caption = "Fixed times";
            this.colFixedTimes.FieldName = "FixedTimes";
            this.colFixedTimes.MinWidth = 23;
            this.colFixedTimes.Name = "colFixedTimes";
            this.colFixedTimes.Visible = true;
            this.colFixedTimes.VisibleIndex = 5;
            this.colFixedTimes.Width = 111;
            // 
            // GridComponentOption
            // 
            this.GridComponentOption.DataSource = this.BsPricing;
            this.GridComponentOption.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.GridComponentOption.Location = new System.Drawing.Point(582, 39);
            this.GridComponentOption.MainView = this.GridViewComponentOption;
            this.GridComponentOption.Margin = new System.Windows.Forms.Padding(4);
            this.GridComponentOption.Name = "GridComponentOption";
            this.GridComponentOption.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLookupRemoteCode});
            this.GridComponentOption.Size = new System.Drawing.Size(535, 401);
            this.GridComponentOption.TabIndex = 79;
            this.GridComponentOption.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewComponentOption});
            // 
            // BsPricing
            // 
            this.BsPricing.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PackageSetupBO.PriceOption);
            // 
            // GridViewComponentOption
            // 
            this.GridViewComponentOption.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_PackageOption,
            this.colFk_PackageComponent,
            this.colFk_PackageComponentOption,
            this.colCode,
            this.colRemoteCode,
            this.colUnitPrice,
            this.colRetailPrice,
            this.colDiscount,
            this.colDiscountPercentage,
            this.gridColumn1});
            this.GridViewComponentOption.CustomizationFormBounds = new System.Drawing.Rectangle(0, 576, 325, 284);
            this.GridViewComponentOption.DetailHeight = 431;
            this.GridViewComponentOption.GridControl = this.GridComponentOption;
            this.GridViewComponentOption.GroupCount = 1;
            this.GridViewComponentOption.Name = "GridViewComponentOption";
            this.GridViewComponentOption.OptionsBehavior.AutoExpandAllGroups = true;
            this.GridViewComponentOption.OptionsView.ShowGroupPanel = false;
            this.GridViewComponentOption.OptionsView.ShowIndicator = false;
            this.GridViewComponentOption.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colFk_PackageOption, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.GridViewComponentOption.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewPricing_CellValueChanged);
            // 
            // colFk_PackageOption
            // 
            this.colFk_PackageOption.FieldName = "Fk_PackageOption";
            this.colFk_PackageOption.MinWidth = 23;
            this.colFk_PackageOption.Name = "colFk_PackageOption";
            this.colFk_PackageOption.Width = 87;
            // 
            // colFk_PackageComponent
            // 
            this.colFk_PackageComponent.FieldName = "Fk_PackageComponent";
            this.colFk_PackageComponent.MinWidth = 23;
            this.colFk_PackageComponent.Name = "colFk_PackageComponent";
            this.colFk_PackageComponent.Width = 87;
            // 
            // colFk_PackageComponentOption
            // 
            this.colFk_PackageComponentOption.FieldName = "Fk_PackageComponentOption";
            this.colFk_PackageComponentOption.MinWidth = 23;
            this.colFk_PackageComponentOption.Name = "colFk_PackageComponentOption";
            this.colFk_PackageComponentOption.Width = 87;
            // 
            // colCode
            // 
            this.colCode.FieldName = "Code";
            this.colCode.MinWidth = 23;
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 0;
            this.colCode.Width = 87;
            // 
            // colRemoteCode
            // 
            this.colRemoteCode.FieldName = "RemoteCode";
            this.colRemoteCode.MinWidth = 23;
            this.colRemoteCode.Name = "colRemoteCode";
            this.colRemoteCode.Visible = true;
            this.colRemoteCode.VisibleIndex = 1;
            this.colRemoteCode.Width = 87;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.Caption = "Package price";
            this.colUnitPrice.DisplayFormat.FormatString = "$0.00";
            this.colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPrice.FieldName = "UnitPrice";
            this.colUnitPrice.MinWidth = 23;
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 3;
            this.colUnitPrice.Width = 87;
            // 
            // colRetailPrice
            // 
            this.colRetailPrice.Caption = "Product price";
            this.colRetailPrice.DisplayFormat.FormatString = "$0.00";
            this.colRetailPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRetailPrice.FieldName = "BasePrice";
            this.colRetailPrice.MinWidth = 23;
            this.colRetailPrice.Name = "colRetailPrice";
            this.colRetailPrice.OptionsColumn.ReadOnly = true;
            this.colRetailPrice.Visible = true;
            this.colRetailPrice.VisibleIndex = 2;
            this.colRetailPrice.Width = 87;
            // 
            // colDiscount
            // 
            this.colDiscount.DisplayFormat.FormatString = "$0.00";
            this.colDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscount.FieldName = "Discount";
            this.colDiscount.MinWidth = 23;
            this.colDiscount.Name = "colDiscount";
            this.colDiscount.Visible = true;
            this.colDiscount.VisibleIndex = 4;
            this.colDiscount.Width = 87;
            // 
            // colDiscountPercentage
            // 
            this.colDiscountPercentage.Caption = "Percent disc";
            this.colDiscountPercentage.DisplayFormat.FormatString = "0.0%";
            this.colDiscountPercentage.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscountPercentage.FieldName = "DiscountPercentage";
            this.colDiscountPercentage.MinWidth = 23;
            this.colDiscountPercentage.Name = "colDiscountPercentage";
            this.colDiscountPercentage.Visible = true;
            this.colDiscountPercentage.VisibleIndex = 5;
            this.colDiscountPercentage.Width = 87;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Caption";
            this.gridColumn1.FieldName = "Caption";
            this.gridColumn1.MinWidth = 24;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 94;
            // 
            // riLookupRemoteCode
            // 
            this.riLookupRemoteCode.AutoHeight = false;
            this.riLookupRemoteCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookupRemoteCode.DisplayMember = "RemoteCode";
            this.riLookupRemoteCode.Name = "riLookupRemoteCode";
            this.riLookupRemoteCode.NullText = "";
            this.riLookupRemoteCode.ValueMember = "RemoteCode";
            // 
            // GridOptions
            // 
            this.GridOptions._AllowColorOverride = false;
            this.GridOptions._AllowDelete = true;
            this.GridOptions._AllowFillSelected = false;
            this.GridOptions._AllowMerge = false;
            this.GridOptions._CheckBoxSelectorFieldName = "";
            this.GridOptions._Editable = true;
            this.GridOptions._EditableWhite = true;
            this.GridOptions._HideGroupCaptionHeader = null;
            this.GridOptions._HightlightEditableColumns = false;
            this.GridOptions._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.GridOptions._IncludeGroupRowsInMultiSelect = true;
            this.GridOptions._ShowExpandButton = false;
            this.GridOptions._SummariesInGroupingRow = false;
            this.GridOptions._ViewExpanded = false;
            this.GridOptions.DataSource = this.bsOption;
            this.GridOptions.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.GridOptions.HighlightIfFocused = false;
            this.GridOptions.Location = new System.Drawing.Point(582, 547);
            this.GridOptions.MainView = this.gridView2;
            this.GridOptions.Margin = new System.Windows.Forms.Padding(4);
            this.GridOptions.Name = "GridOptions";
            this.GridOptions.Size = new System.Drawing.Size(535, 140);
            this.GridOptions.TabIndex = 75;
            this.GridOptions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // bsOption
            // 
            this.bsOption.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PackageSetupBO.Option);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_Package1,
            this.colFk_PackageOption1,
            this.colCode1,
            this.colName1,
            this.colOnlineName,
            this.colOnlineDesc,
            this.colGroupUnits});
            this.gridView2.DetailHeight = 431;
            this.gridView2.GridControl = this.GridOptions;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView2.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            // 
            // colFk_Package1
            // 
            this.colFk_Package1.FieldName = "Fk_Package";
            this.colFk_Package1.MinWidth = 24;
            this.colFk_Package1.Name = "colFk_Package1";
            this.colFk_Package1.Width = 94;
            // 
            // colFk_PackageOption1
            // 
            this.colFk_PackageOption1.FieldName = "Fk_PackageOption";
            this.colFk_PackageOption1.MinWidth = 24;
            this.colFk_PackageOption1.Name = "colFk_PackageOption1";
            this.colFk_PackageOption1.Width = 94;
            // 
            // colCode1
            // 
            this.colCode1.FieldName = "Code";
            this.colCode1.MinWidth = 24;
            this.colCode1.Name = "colCode1";
            this.colCode1.Visible = true;
            this.colCode1.VisibleIndex = 0;
            this.colCode1.Width = 94;
            // 
            // colName1
            // 
            this.colName1.FieldName = "Name";
            this.colName1.MinWidth = 24;
            this.colName1.Name = "colName1";
            this.colName1.Visible = true;
            this.colName1.VisibleIndex = 1;
            this.colName1.Width = 94;
            // 
            // colOnlineName
            // 
            this.colOnlineName.FieldName = "OnlineName";
            this.colOnlineName.MinWidth = 24;
            this.colOnlineName.Name = "colOnlineName";
            this.colOnlineName.Visible = true;
            this.colOnlineName.VisibleIndex = 2;
            this.colOnlineName.Width = 94;
            // 
            // colOnlineDesc
            // 
            this.colOnlineDesc.FieldName = "OnlineDesc";
            this.colOnlineDesc.MinWidth = 24;
            this.colOnlineDesc.Name = "colOnlineDesc";
            this.colOnlineDesc.Visible = true;
            this.colOnlineDesc.VisibleIndex = 3;
            this.colOnlineDesc.Width = 94;
            // 
            // colGroupUnits
            // 
            this.colGroupUnits.AppearanceCell.Options.UseTextOptions = true;
            this.colGroupUnits.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGroupUnits.FieldName = "GroupUnits";
            this.colGroupUnits.MinWidth = 24;
            this.colGroupUnits.Name = "colGroupUnits";
            this.colGroupUnits.Visible = true;
            this.colGroupUnits.VisibleIndex = 4;
            this.colGroupUnits.Width = 94;
            // 
            // ActiveCheckbox
            // 
            this.ActiveCheckbox.EditValue = true;
            this.ActiveCheckbox.Location = new System.Drawing.Point(472, 704);
            this.ActiveCheckbox.Margin = new System.Windows.Forms.Padding(4);
            this.ActiveCheckbox.Name = "ActiveCheckbox";
            this.ActiveCheckbox.Properties.Caption = "Active";
            this.ActiveCheckbox.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.ActiveCheckbox.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ActiveCheckbox.Size = new System.Drawing.Size(68, 24);
            this.ActiveCheckbox.StyleController = this.LayoutParent1;
            this.ActiveCheckbox.TabIndex = 60;
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(2, 696);
            this.AddButton.Margin = new System.Windows.Forms.Padding(4);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(89, 40);
            this.AddButton.StyleController = this.LayoutParent1;
            this.AddButton.TabIndex = 8;
            this.AddButton.Text = "Add";
            // 
            // SaveButton
            // 
            this.SaveButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.SaveButton.Location = new System.Drawing.Point(940, 696);
            this.SaveButton.Margin = new System.Windows.Forms.Padding(4);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(89, 40);
            this.SaveButton.StyleController = this.LayoutParent1;
            this.SaveButton.TabIndex = 6;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new System.EventHandler (this.BtnSave_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.CloseButton.Location = new System.Drawing.Point(1033, 696);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(6);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(89, 40);
            this.CloseButton.StyleController = this.LayoutParent1;
            this.CloseButton.TabIndex = 7;
            this.CloseButton.Text = "Close";
            // 
            // GridPackages
            // 
            this.GridPackages.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.GridPackages.Location = new System.Drawing.Point(0, 0);
            this.GridPackages.MainView = this.GridViewPackages;
            this.GridPackages.Margin = new System.Windows.Forms.Padding(4);
            this.GridPackages.Name = "GridPackages";
            this.GridPackages.Size = new System.Drawing.Size(575, 694);
            this.GridPackages.TabIndex = 4;
            this.GridPackages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewPackages});
            // 
            // GridViewPackages
            // 
            this.GridViewPackages.DetailHeight = 431;
            this.GridViewPackages.GridControl = this.GridPackages;
            this.GridViewPackages.Name = "GridViewPackages";
            this.GridViewPackages.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.GridViewPackages.OptionsView.ShowIndicator = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabAircraft});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1124, 738);
            this.Root.TextVisible = false;
            // 
            // TabAircraft
            // 
            this.TabAircraft.GroupBordersVisible = false;
            this.TabAircraft.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.TabGroup});
            this.TabAircraft.Location = new System.Drawing.Point(0, 0);
            this.TabAircraft.Name = "TabAircraft";
            this.TabAircraft.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.TabAircraft.Size = new System.Drawing.Size(1124, 738);
            this.TabAircraft.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.TabAircraft.Text = "Packages";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.GridPackages;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(575, 694);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(93, 694);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(377, 44);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.AddButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 694);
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
            this.layoutControlItem6.Control = this.ActiveCheckbox;
            this.layoutControlItem6.Location = new System.Drawing.Point(470, 694);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(105, 28);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(105, 28);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 35, 10, 2);
            this.layoutControlItem6.Size = new System.Drawing.Size(105, 44);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.SaveButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(938, 694);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(93, 44);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.CloseButton;
            this.layoutControlItem3.Location = new System.Drawing.Point(1031, 694);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(93, 44);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(575, 694);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(363, 44);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // TabGroup
            // 
            this.TabGroup.Location = new System.Drawing.Point(575, 0);
            this.TabGroup.Name = "TabGroup";
            this.TabGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.TabGroup.SelectedTabPage = this.TabComponents;
            this.TabGroup.Size = new System.Drawing.Size(549, 694);
            this.TabGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.PackageTab,
            this.TabComponents,
            this.TabPricing});
            // 
            // TabPricing
            // 
            this.TabPricing.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem10});
            this.TabPricing.Location = new System.Drawing.Point(0, 0);
            this.TabPricing.Name = "TabPricing";
            this.TabPricing.Size = new System.Drawing.Size(539, 652);
            this.TabPricing.Text = "Product pricing";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.GridComponentOption;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(539, 405);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lblTotals;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 428);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(79, 20);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this.layoutControlItem8.Size = new System.Drawing.Size(539, 224);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.labelControl2;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 405);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(79, 23);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(539, 23);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // PackageTab
            // 
            this.PackageTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem4});
            this.PackageTab.Location = new System.Drawing.Point(0, 0);
            this.PackageTab.Name = "PackageTab";
            this.PackageTab.Size = new System.Drawing.Size(539, 652);
            this.PackageTab.Text = "Package detail";
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(539, 652);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // TabComponents
            // 
            this.TabComponents.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem11,
            this.layoutControlItem9});
            this.TabComponents.Location = new System.Drawing.Point(0, 0);
            this.TabComponents.Name = "TabComponents";
            this.TabComponents.Size = new System.Drawing.Size(539, 652);
            this.TabComponents.Text = "Components and options";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.GridOptions;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 481);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.layoutControlItem7.Size = new System.Drawing.Size(539, 171);
            this.layoutControlItem7.Text = "Pricing options";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(114, 16);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.GridProducts;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(539, 275);
            this.layoutControlItem11.Text = "Products in package";
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(114, 16);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.GridRetail;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 275);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(539, 206);
            this.layoutControlItem9.Text = "Retail in package";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(114, 16);
            // 
            // PackagingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1138, 752);
            this.Controls.Add(this.LayoutParent1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PackagingForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "PackagingForm";
            this.Padding = new System.Windows.Forms.Padding(7);
            this.Text = "Package setup";
            ((System.ComponentModel.ISupportInitialize)(this.LayoutParent1)).EndInit();
            this.LayoutParent1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridRetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridComponentOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPricing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewComponentOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupRemoteCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActiveCheckbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridPackages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewPackages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabAircraft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabPricing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PackageTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl LayoutParent1;
        private DevExpress.XtraGrid.GridControl GridPackages;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewPackages;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton AddButton;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraEditors.SimpleButton CloseButton;
        private DevExpress.XtraEditors.CheckEdit ActiveCheckbox;
        private System.Windows.Forms.BindingSource BsPricing;
        private UiControls.GridEx GridOptions;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlGroup TabAircraft;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.TabbedControlGroup TabGroup;
        private DevExpress.XtraLayout.LayoutControlGroup TabComponents;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup PackageTab;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraGrid.GridControl GridComponentOption;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewComponentOption;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PackageOption;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PackageComponent;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PackageComponentOption;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemoteCode;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colRetailPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountPercentage;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupRemoteCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup TabPricing;
        private System.Windows.Forms.BindingSource bsProduct;
        private System.Windows.Forms.BindingSource bsRetail;
        private System.Windows.Forms.BindingSource bsOption;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Package1;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PackageOption1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraGrid.Columns.GridColumn colOnlineName;
        private DevExpress.XtraGrid.Columns.GridColumn colOnlineDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupUnits;
        private UiControls.GridEx GridProducts;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Package2;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PackageComponent2;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Product;
        private DevExpress.XtraGrid.Columns.GridColumn colName2;
        private DevExpress.XtraGrid.Columns.GridColumn colDuration;
        private DevExpress.XtraGrid.Columns.GridColumn colMinWaitBefore;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxWaitBefore;
        private DevExpress.XtraGrid.Columns.GridColumn colFixedTimes;
        private DevExpress.XtraGrid.Columns.GridColumn ColOrder;
        private DevExpress.XtraEditors.LabelControl lblTotals;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private UiControls.GridEx GridRetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRetail;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Package;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PackageComponent1;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_RetailItem;
        private DevExpress.XtraGrid.Columns.GridColumn colUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    }
}
