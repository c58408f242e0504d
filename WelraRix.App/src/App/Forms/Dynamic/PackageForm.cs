/*
 * Provides a package maintenance window with two top-level tabs. The Packages tab shows a grid and
 * a detail panel of active packages, both shaped by a dynamic form layout. The Package setup tab
 * has a tree of packages grouped by OnlineGroup, and the selected package drives either a
 * Components sub-tab (component and option grids) or a Pricing sub-tab (per-component option
 * prices). The constructor starts PrepareForm, which loads the package and option layouts and
 * data, builds their event helpers and wires the buttons; the component layout is loaded only on
 * the first setup load. Tab changes and tree focus changes all go through LoadSetupTab.
 * LoadComponentPricing fills _DictComponentPricing, which the RemoteCode lookup editors read, and
 * UpdatePricingGrid sets _currentPackage, which BtnSave_Click uses when saving pricing.
 */
using DevExpress.XtraEditors;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.PackageBO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Dynamic
{
    public class PackageForm : NxForm
    {
        /// <summary>
        /// Error provider for the package rows; PrepareForm sets the form as its container and the
        /// package binding source as its data source.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
        /// <summary>
        /// Builds the control tree. LayoutParent1 holds TabGroup with two tabs: Packages
        /// (GridPackages, the scrolling detail panel, the Add/Save/Close buttons and the Active
        /// checkbox) and Package setup (the package tree on the left, a title label, and
        /// TabGroupSetup with its Components and Pricing pages). All three Save buttons call
        /// BtnSave_Click. The only other handlers hooked here are the tree focus change and the two
        /// tab-change events. BsPricing is typed to PackageOption so the pricing columns bind by
        /// field name. GroupCount = 1 with the sort on the "Component" column groups the pricing
        /// rows by component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageForm));
            this.LayoutParent1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlPackageComponents = new DevExpress.XtraLayout.LayoutControl();
            this.CloseButtonComponent = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButtonComponent = new DevExpress.XtraEditors.SimpleButton();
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
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlPackageSetup = new DevExpress.XtraLayout.LayoutControl();
            this.AddButtonComponent = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl11 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.LayoutControlRHS2 = new DevExpress.XtraLayout.LayoutControl();
            this.ScrollingDetailPanel2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.GridComponents = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridPackageOptions = new DevExpress.XtraGrid.GridControl();
            this.GridViewPackageOptions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AddButtonOption = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButtonOption = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButtonOption = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.packageLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlPackageList = new DevExpress.XtraLayout.LayoutControl();
            this.treePackages = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabGroupSetup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.TabSetupPricing = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabSetupComponents = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.LayoutControlRHS1 = new DevExpress.XtraLayout.LayoutControl();
            this.ScrollingDetailPanel1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ActiveCheckbox = new DevExpress.XtraEditors.CheckEdit();
            this.AddButton = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.GridPackages = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.TabGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.TabSetup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabPackage = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.DetailPanel1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutParent1)).BeginInit();
            this.LayoutParent1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPackageComponents)).BeginInit();
            this.layoutControlPackageComponents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridComponentOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPricing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewComponentOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupRemoteCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPackageSetup)).BeginInit();
            this.layoutControlPackageSetup.SuspendLayout();
            this.xtraScrollableControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlRHS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollingDetailPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridPackageOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewPackageOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPackageList)).BeginInit();
            this.layoutControlPackageList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treePackages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroupSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabSetupPricing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabSetupComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlRHS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollingDetailPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActiveCheckbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridPackages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // LayoutParent1
            // 
            this.LayoutParent1.Controls.Add(this.layoutControl1);
            this.LayoutParent1.Controls.Add(this.xtraScrollableControl2);
            this.LayoutParent1.Controls.Add(this.ActiveCheckbox);
            this.LayoutParent1.Controls.Add(this.AddButton);
            this.LayoutParent1.Controls.Add(this.SaveButton);
            this.LayoutParent1.Controls.Add(this.CloseButton);
            this.LayoutParent1.Controls.Add(this.GridPackages);
            this.LayoutParent1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutParent1.Location = new System.Drawing.Point(2, 2);
            this.LayoutParent1.Name = "LayoutParent1";
            this.LayoutParent1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2966, 180, 650, 400);
            this.LayoutParent1.Root = this.Root;
            this.LayoutParent1.Size = new System.Drawing.Size(977, 522);
            this.LayoutParent1.TabIndex = 0;
            this.LayoutParent1.Text = "layoutControl1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.layoutControlPackageComponents);
            this.layoutControl1.Controls.Add(this.layoutControlPackageSetup);
            this.layoutControl1.Controls.Add(this.packageLabel);
            this.layoutControl1.Controls.Add(this.layoutControlPackageList);
            this.layoutControl1.Location = new System.Drawing.Point(3, 30);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup2;
            this.layoutControl1.Size = new System.Drawing.Size(971, 489);
            this.layoutControl1.TabIndex = 67;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlPackageComponents
            // 
            this.layoutControlPackageComponents.Controls.Add(this.CloseButtonComponent);
            this.layoutControlPackageComponents.Controls.Add(this.SaveButtonComponent);
            this.layoutControlPackageComponents.Controls.Add(this.GridComponentOption);
            this.layoutControlPackageComponents.Location = new System.Drawing.Point(229, 55);
            this.layoutControlPackageComponents.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControlPackageComponents.Name = "layoutControlPackageComponents";
            this.layoutControlPackageComponents.Root = this.layoutControlGroup4;
            this.layoutControlPackageComponents.Size = new System.Drawing.Size(737, 429);
            this.layoutControlPackageComponents.TabIndex = 72;
            this.layoutControlPackageComponents.Text = "layoutControl2";
            // 
            // CloseButtonComponent
            // 
            this.CloseButtonComponent.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.CloseButtonComponent.Location = new System.Drawing.Point(658, 399);
            this.CloseButtonComponent.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.CloseButtonComponent.Name = "CloseButtonComponent";
            this.CloseButtonComponent.Size = new System.Drawing.Size(77, 28);
            this.CloseButtonComponent.StyleController = this.layoutControlPackageComponents;
            this.CloseButtonComponent.TabIndex = 71;
            this.CloseButtonComponent.Text = "Close";
            // 
            // SaveButtonComponent
            // 
            this.SaveButtonComponent.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.SaveButtonComponent.Location = new System.Drawing.Point(577, 399);
            this.SaveButtonComponent.Name = "SaveButtonComponent";
            this.SaveButtonComponent.Size = new System.Drawing.Size(77, 28);
            this.SaveButtonComponent.StyleController = this.layoutControlPackageComponents;
            this.SaveButtonComponent.TabIndex = 70;
            this.SaveButtonComponent.Text = "Save";
            this.SaveButtonComponent.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // GridComponentOption
            // 
            this.GridComponentOption.DataSource = this.BsPricing;
            this.GridComponentOption.Location = new System.Drawing.Point(2, 2);
            this.GridComponentOption.MainView = this.GridViewComponentOption;
            this.GridComponentOption.Name = "GridComponentOption";
            this.GridComponentOption.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLookupRemoteCode});
            this.GridComponentOption.Size = new System.Drawing.Size(733, 393);
            this.GridComponentOption.TabIndex = 66;
            this.GridComponentOption.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewComponentOption});
            // 
            // BsPricing
            // 
            this.BsPricing.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PackageBO.PackageOption);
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
            this.GridViewComponentOption.CustomizationFormBounds = new System.Drawing.Rectangle(0, 576, 279, 231);
            this.GridViewComponentOption.GridControl = this.GridComponentOption;
            this.GridViewComponentOption.GroupCount = 1;
            this.GridViewComponentOption.Name = "GridViewComponentOption";
            this.GridViewComponentOption.OptionsView.ShowGroupPanel = false;
            this.GridViewComponentOption.OptionsView.ShowIndicator = false;
            this.GridViewComponentOption.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colFk_PackageOption
            // 
            this.colFk_PackageOption.FieldName = "Fk_PackageOption";
            this.colFk_PackageOption.Name = "colFk_PackageOption";
            // 
            // colFk_PackageComponent
            // 
            this.colFk_PackageComponent.FieldName = "Fk_PackageComponent";
            this.colFk_PackageComponent.Name = "colFk_PackageComponent";
            // 
            // colFk_PackageComponentOption
            // 
            this.colFk_PackageComponentOption.FieldName = "Fk_PackageComponentOption";
            this.colFk_PackageComponentOption.Name = "colFk_PackageComponentOption";
            // 
            // colCode
            // 
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 0;
            // 
            // colRemoteCode
            // 
            this.colRemoteCode.FieldName = "RemoteCode";
            this.colRemoteCode.Name = "colRemoteCode";
            this.colRemoteCode.Visible = true;
            this.colRemoteCode.VisibleIndex = 1;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.Caption = "Package price";
            this.colUnitPrice.DisplayFormat.FormatString = "$0.00";
            this.colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPrice.FieldName = "UnitPrice";
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 2;
            // 
            // colRetailPrice
            // 
            this.colRetailPrice.DisplayFormat.FormatString = "$0.00";
            this.colRetailPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRetailPrice.FieldName = "RetailPrice";
            this.colRetailPrice.Name = "colRetailPrice";
            this.colRetailPrice.Visible = true;
            this.colRetailPrice.VisibleIndex = 3;
            // 
            // colDiscount
            // 
            this.colDiscount.DisplayFormat.FormatString = "$0.00";
            this.colDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscount.FieldName = "Discount";
            this.colDiscount.Name = "colDiscount";
            this.colDiscount.Visible = true;
            this.colDiscount.VisibleIndex = 4;
            // 
            // colDiscountPercentage
            // 
            this.colDiscountPercentage.Caption = "Percent disc";
            this.colDiscountPercentage.DisplayFormat.FormatString = "0.0%";
            this.colDiscountPercentage.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscountPercentage.FieldName = "DiscountPercentage";
            this.colDiscountPercentage.Name = "colDiscountPercentage";
            this.colDiscountPercentage.OptionsColumn.ReadOnly = true;
            this.colDiscountPercentage.Visible = true;
            this.colDiscountPercentage.VisibleIndex = 5;
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "Component";
            this.gridColumn1.MinWidth = 21;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 81;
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
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.emptySpaceItem3});
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(737, 429);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.GridComponentOption;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(89, 19);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(737, 397);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.SaveButtonComponent;
            this.layoutControlItem18.Location = new System.Drawing.Point(575, 397);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(81, 32);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(81, 32);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(81, 32);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.CloseButtonComponent;
            this.layoutControlItem19.Location = new System.Drawing.Point(656, 397);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(81, 32);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(81, 32);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(81, 32);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 397);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(575, 32);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlPackageSetup
            // 
            this.layoutControlPackageSetup.Controls.Add(this.AddButtonComponent);
            this.layoutControlPackageSetup.Controls.Add(this.xtraScrollableControl11);
            this.layoutControlPackageSetup.Controls.Add(this.GridComponents);
            this.layoutControlPackageSetup.Controls.Add(this.GridPackageOptions);
            this.layoutControlPackageSetup.Controls.Add(this.AddButtonOption);
            this.layoutControlPackageSetup.Controls.Add(this.SaveButtonOption);
            this.layoutControlPackageSetup.Controls.Add(this.CloseButtonOption);
            this.layoutControlPackageSetup.Location = new System.Drawing.Point(229, 55);
            this.layoutControlPackageSetup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControlPackageSetup.Name = "layoutControlPackageSetup";
            this.layoutControlPackageSetup.Root = this.layoutControlGroup3;
            this.layoutControlPackageSetup.Size = new System.Drawing.Size(737, 429);
            this.layoutControlPackageSetup.TabIndex = 71;
            this.layoutControlPackageSetup.Text = "layoutControl2";
            // 
            // AddButtonComponent
            // 
            this.AddButtonComponent.Location = new System.Drawing.Point(2, 399);
            this.AddButtonComponent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.AddButtonComponent.Name = "AddButtonComponent";
            this.AddButtonComponent.Size = new System.Drawing.Size(81, 28);
            this.AddButtonComponent.StyleController = this.layoutControlPackageSetup;
            this.AddButtonComponent.TabIndex = 76;
            this.AddButtonComponent.Text = "Add component";
            // 
            // xtraScrollableControl11
            // 
            this.xtraScrollableControl11.Controls.Add(this.LayoutControlRHS2);
            this.xtraScrollableControl11.Location = new System.Drawing.Point(534, 19);
            this.xtraScrollableControl11.Name = "xtraScrollableControl11";
            this.xtraScrollableControl11.Size = new System.Drawing.Size(201, 376);
            this.xtraScrollableControl11.TabIndex = 75;
            // 
            // LayoutControlRHS2
            // 
            this.LayoutControlRHS2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutControlRHS2.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlRHS2.Name = "LayoutControlRHS2";
            this.LayoutControlRHS2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1013, 108, 650, 400);
            this.LayoutControlRHS2.Root = this.ScrollingDetailPanel2;
            this.LayoutControlRHS2.Size = new System.Drawing.Size(201, 376);
            this.LayoutControlRHS2.TabIndex = 2;
            this.LayoutControlRHS2.Text = "layoutControl4";
            // 
            // ScrollingDetailPanel2
            // 
            this.ScrollingDetailPanel2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.ScrollingDetailPanel2.GroupBordersVisible = false;
            this.ScrollingDetailPanel2.Name = "ScrollingDetailPanel2";
            this.ScrollingDetailPanel2.Size = new System.Drawing.Size(201, 376);
            this.ScrollingDetailPanel2.TextVisible = false;
            // 
            // GridComponents
            // 
            this.GridComponents.Location = new System.Drawing.Point(2, 2);
            this.GridComponents.MainView = this.gridView2;
            this.GridComponents.Name = "GridComponents";
            this.GridComponents.Size = new System.Drawing.Size(528, 176);
            this.GridComponents.TabIndex = 74;
            this.GridComponents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.GridComponents;
            this.gridView2.Name = "gridView2";
            // 
            // GridPackageOptions
            // 
            this.GridPackageOptions.Location = new System.Drawing.Point(2, 182);
            this.GridPackageOptions.MainView = this.GridViewPackageOptions;
            this.GridPackageOptions.Name = "GridPackageOptions";
            this.GridPackageOptions.Size = new System.Drawing.Size(528, 213);
            this.GridPackageOptions.TabIndex = 65;
            this.GridPackageOptions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewPackageOptions});
            // 
            // GridViewPackageOptions
            // 
            this.GridViewPackageOptions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4});
            this.GridViewPackageOptions.GridControl = this.GridPackageOptions;
            this.GridViewPackageOptions.Name = "GridViewPackageOptions";
            this.GridViewPackageOptions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.GridViewPackageOptions.OptionsView.ShowIndicator = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "gridColumn1";
            this.gridColumn3.MinWidth = 21;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 81;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "gridColumn2";
            this.gridColumn4.MinWidth = 21;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 81;
            // 
            // AddButtonOption
            // 
            this.AddButtonOption.Location = new System.Drawing.Point(88, 399);
            this.AddButtonOption.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.AddButtonOption.Name = "AddButtonOption";
            this.AddButtonOption.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.AddButtonOption.Size = new System.Drawing.Size(81, 28);
            this.AddButtonOption.StyleController = this.layoutControlPackageSetup;
            this.AddButtonOption.TabIndex = 66;
            this.AddButtonOption.Text = "Add option";
            // 
            // SaveButtonOption
            // 
            this.SaveButtonOption.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.SaveButtonOption.Location = new System.Drawing.Point(577, 399);
            this.SaveButtonOption.Name = "SaveButtonOption";
            this.SaveButtonOption.Size = new System.Drawing.Size(77, 28);
            this.SaveButtonOption.StyleController = this.layoutControlPackageSetup;
            this.SaveButtonOption.TabIndex = 68;
            this.SaveButtonOption.Text = "Save";
            this.SaveButtonOption.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // CloseButtonOption
            // 
            this.CloseButtonOption.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.CloseButtonOption.Location = new System.Drawing.Point(658, 399);
            this.CloseButtonOption.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.CloseButtonOption.Name = "CloseButtonOption";
            this.CloseButtonOption.Size = new System.Drawing.Size(77, 28);
            this.CloseButtonOption.StyleController = this.layoutControlPackageSetup;
            this.CloseButtonOption.TabIndex = 69;
            this.CloseButtonOption.Text = "Close";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.emptySpaceItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem17});
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(737, 429);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.GridPackageOptions;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 180);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(532, 217);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.AddButtonOption;
            this.layoutControlItem12.Location = new System.Drawing.Point(86, 397);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(86, 32);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(86, 32);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 2, 2);
            this.layoutControlItem12.Size = new System.Drawing.Size(86, 32);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.SaveButtonOption;
            this.layoutControlItem15.Location = new System.Drawing.Point(575, 397);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(81, 32);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(81, 32);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(81, 32);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.CloseButtonOption;
            this.layoutControlItem16.Location = new System.Drawing.Point(656, 397);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(81, 32);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(81, 32);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(81, 32);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(172, 397);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(403, 32);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.GridComponents;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(532, 180);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem8.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem8.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem8.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem8.Control = this.xtraScrollableControl11;
            this.layoutControlItem8.Location = new System.Drawing.Point(532, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(205, 397);
            this.layoutControlItem8.Text = "Component details";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(116, 14);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.AddButtonComponent;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 397);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(86, 32);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(86, 32);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 2, 2);
            this.layoutControlItem17.Size = new System.Drawing.Size(86, 32);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // packageLabel
            // 
            this.packageLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.packageLabel.Appearance.Options.UseFont = true;
            this.packageLabel.Appearance.Options.UseTextOptions = true;
            this.packageLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.packageLabel.Location = new System.Drawing.Point(226, 2);
            this.packageLabel.Margin = new System.Windows.Forms.Padding(0);
            this.packageLabel.Name = "packageLabel";
            this.packageLabel.Size = new System.Drawing.Size(743, 19);
            this.packageLabel.StyleController = this.layoutControl1;
            this.packageLabel.TabIndex = 70;
            this.packageLabel.Text = "[Product]";
            // 
            // layoutControlPackageList
            // 
            this.layoutControlPackageList.Controls.Add(this.treePackages);
            this.layoutControlPackageList.Location = new System.Drawing.Point(0, 0);
            this.layoutControlPackageList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControlPackageList.Name = "layoutControlPackageList";
            this.layoutControlPackageList.Root = this.layoutControlGroup1;
            this.layoutControlPackageList.Size = new System.Drawing.Size(224, 489);
            this.layoutControlPackageList.TabIndex = 67;
            this.layoutControlPackageList.Text = "layoutControl2";
            // 
            // treePackages
            // 
            this.treePackages.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.treePackages.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treePackages.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.treePackages.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treePackages.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treePackages.Location = new System.Drawing.Point(0, 2);
            this.treePackages.Margin = new System.Windows.Forms.Padding(0);
            this.treePackages.MinWidth = 17;
            this.treePackages.Name = "treePackages";
            this.treePackages.OptionsFind.AlwaysVisible = true;
            this.treePackages.OptionsFind.FindDelay = 200;
            this.treePackages.OptionsFind.FindNullPrompt = "search...";
            this.treePackages.OptionsFind.ShowFindButton = false;
            this.treePackages.OptionsView.ShowColumns = false;
            this.treePackages.OptionsView.ShowHorzLines = false;
            this.treePackages.OptionsView.ShowIndicator = false;
            this.treePackages.Size = new System.Drawing.Size(222, 487);
            this.treePackages.TabIndex = 12;
            this.treePackages.TreeLevelWidth = 12;
            this.treePackages.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treePackages_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "Caption";
            this.treeListColumn1.MinWidth = 17;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 64;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(224, 489);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem14.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem14.Control = this.treePackages;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 2, 0);
            this.layoutControlItem14.Size = new System.Drawing.Size(224, 489);
            this.layoutControlItem14.Text = "Packages";
            this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.TabGroupSetup,
            this.layoutControlItem20});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(971, 489);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.layoutControlPackageList;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem11.Size = new System.Drawing.Size(224, 489);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // TabGroupSetup
            // 
            this.TabGroupSetup.Location = new System.Drawing.Point(224, 23);
            this.TabGroupSetup.Name = "TabGroupSetup";
            this.TabGroupSetup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.TabGroupSetup.SelectedTabPage = this.TabSetupPricing;
            this.TabGroupSetup.Size = new System.Drawing.Size(747, 466);
            this.TabGroupSetup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabSetupComponents,
            this.TabSetupPricing});
            this.TabGroupSetup.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.TabGroupSetup_SelectedPageChanged);
            // 
            // TabSetupPricing
            // 
            this.TabSetupPricing.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem22});
            this.TabSetupPricing.Location = new System.Drawing.Point(0, 0);
            this.TabSetupPricing.Name = "TabSetupPricing";
            this.TabSetupPricing.Size = new System.Drawing.Size(741, 433);
            this.TabSetupPricing.Text = "Pricing";
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.layoutControlPackageComponents;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(741, 433);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // TabSetupComponents
            // 
            this.TabSetupComponents.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21});
            this.TabSetupComponents.Location = new System.Drawing.Point(0, 0);
            this.TabSetupComponents.Name = "TabSetupComponents";
            this.TabSetupComponents.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.TabSetupComponents.Size = new System.Drawing.Size(741, 433);
            this.TabSetupComponents.Text = "Components";
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.layoutControlPackageSetup;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(741, 433);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.packageLabel;
            this.layoutControlItem20.Location = new System.Drawing.Point(224, 0);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(75, 23);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(747, 23);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.LayoutControlRHS1);
            this.xtraScrollableControl2.Location = new System.Drawing.Point(677, 32);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(294, 448);
            this.xtraScrollableControl2.TabIndex = 61;
            // 
            // LayoutControlRHS1
            // 
            this.LayoutControlRHS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutControlRHS1.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlRHS1.Name = "LayoutControlRHS1";
            this.LayoutControlRHS1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1013, 108, 650, 400);
            this.LayoutControlRHS1.Root = this.ScrollingDetailPanel1;
            this.LayoutControlRHS1.Size = new System.Drawing.Size(294, 448);
            this.LayoutControlRHS1.TabIndex = 2;
            this.LayoutControlRHS1.Text = "layoutControl4";
            // 
            // ScrollingDetailPanel1
            // 
            this.ScrollingDetailPanel1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.ScrollingDetailPanel1.GroupBordersVisible = false;
            this.ScrollingDetailPanel1.Name = "ScrollingDetailPanel1";
            this.ScrollingDetailPanel1.Size = new System.Drawing.Size(294, 448);
            this.ScrollingDetailPanel1.TextVisible = false;
            // 
            // ActiveCheckbox
            // 
            this.ActiveCheckbox.EditValue = true;
            this.ActiveCheckbox.Location = new System.Drawing.Point(560, 491);
            this.ActiveCheckbox.Name = "ActiveCheckbox";
            this.ActiveCheckbox.Properties.Caption = "Active";
            this.ActiveCheckbox.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.GreyTick;
            this.ActiveCheckbox.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ActiveCheckbox.Size = new System.Drawing.Size(58, 20);
            this.ActiveCheckbox.StyleController = this.LayoutParent1;
            this.ActiveCheckbox.TabIndex = 60;
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(5, 485);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(76, 32);
            this.AddButton.StyleController = this.LayoutParent1;
            this.AddButton.TabIndex = 8;
            this.AddButton.Text = "Add";
            // 
            // SaveButton
            // 
            this.SaveButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.SaveButton.Location = new System.Drawing.Point(816, 485);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(76, 32);
            this.SaveButton.StyleController = this.LayoutParent1;
            this.SaveButton.TabIndex = 6;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.CloseButton.Location = new System.Drawing.Point(896, 485);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(76, 32);
            this.CloseButton.StyleController = this.LayoutParent1;
            this.CloseButton.TabIndex = 7;
            this.CloseButton.Text = "Close";
            // 
            // GridPackages
            // 
            this.GridPackages.Location = new System.Drawing.Point(3, 30);
            this.GridPackages.MainView = this.gridView1;
            this.GridPackages.Name = "GridPackages";
            this.GridPackages.Size = new System.Drawing.Size(645, 453);
            this.GridPackages.TabIndex = 4;
            this.GridPackages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.GridPackages;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabGroup});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(977, 522);
            this.Root.TextVisible = false;
            // 
            // TabGroup
            // 
            this.TabGroup.Location = new System.Drawing.Point(0, 0);
            this.TabGroup.Name = "TabGroup";
            this.TabGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.TabGroup.SelectedTabPage = this.TabSetup;
            this.TabGroup.Size = new System.Drawing.Size(977, 522);
            this.TabGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabPackage,
            this.TabSetup});
            this.TabGroup.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.TabGroup_SelectedPageChanged);
            // 
            // TabSetup
            // 
            this.TabSetup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.TabSetup.Location = new System.Drawing.Point(0, 0);
            this.TabSetup.Name = "TabSetup";
            this.TabSetup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.TabSetup.Size = new System.Drawing.Size(971, 489);
            this.TabSetup.Text = "Package setup";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.layoutControl1;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem9.Size = new System.Drawing.Size(971, 489);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // TabPackage
            // 
            this.TabPackage.GroupBordersVisible = false;
            this.TabPackage.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.DetailPanel1,
            this.emptySpaceItem2,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1});
            this.TabPackage.Location = new System.Drawing.Point(0, 0);
            this.TabPackage.Name = "TabAircraft";
            this.TabPackage.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.TabPackage.Size = new System.Drawing.Size(971, 489);
            this.TabPackage.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.TabPackage.Text = "Packages";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.GridPackages;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(645, 453);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // DetailPanel1
            // 
            this.DetailPanel1.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.DetailPanel1.ExpandButtonVisible = true;
            this.DetailPanel1.ExpandOnDoubleClick = true;
            this.DetailPanel1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.DetailPanel1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.DetailPanel1.Location = new System.Drawing.Point(645, 0);
            this.DetailPanel1.Name = "DetailPanel1";
            this.DetailPanel1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.DetailPanel1.Size = new System.Drawing.Size(326, 453);
            this.DetailPanel1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.DetailPanel1.Text = "                                                       Details view";
            this.DetailPanel1.TextLocation = DevExpress.Utils.Locations.Left;
            this.DetailPanel1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xtraScrollableControl2;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(21, 19);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(298, 452);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(80, 453);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(475, 36);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.AddButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 453);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ActiveCheckbox;
            this.layoutControlItem6.Location = new System.Drawing.Point(555, 453);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(90, 23);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(90, 23);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 30, 8, 2);
            this.layoutControlItem6.Size = new System.Drawing.Size(90, 36);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.SaveButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(811, 453);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.CloseButton;
            this.layoutControlItem3.Location = new System.Drawing.Point(891, 453);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(645, 453);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(166, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // PackageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 526);
            this.Controls.Add(this.LayoutParent1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PackageForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "PackageForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "Package setup";
            ((System.ComponentModel.ISupportInitialize)(this.LayoutParent1)).EndInit();
            this.LayoutParent1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPackageComponents)).EndInit();
            this.layoutControlPackageComponents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridComponentOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPricing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewComponentOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupRemoteCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPackageSetup)).EndInit();
            this.layoutControlPackageSetup.ResumeLayout(false);
            this.xtraScrollableControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlRHS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollingDetailPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridPackageOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewPackageOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPackageList)).EndInit();
            this.layoutControlPackageList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treePackages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroupSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabSetupPricing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabSetupComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlRHS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollingDetailPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActiveCheckbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridPackages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabPackage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Supplies the table layouts and table data for the package, component and option grids.
        /// </summary>
        public DynamicFormAPI _DynamicFormAPI = new WelraRix.App.App_API.DynamicForms.DynamicFormAPI();
        /// <summary>
        /// Built on the session's HttpClientApi; used for the package list, option building,
        /// component options, and getting and putting pricing rows.
        /// </summary>
        public PackageAPI _PackageAPI = new WelraRix.InternalAPI.PackageAPI(WelraRix.App.Session.App_Session.HttpClientApi);

        /// <summary>
        /// Package layout model, assigned at the start of PrepareForm and null until then.
        /// </summary>
        public DynamicFormModel _DynamicFormModel_Package;
        private DynamicEventHelper _DynamicEventHelper_Package;
        /// <summary>
        /// Holds the DataTable of active packages once PrepareForm has loaded it.
        /// </summary>
        BindingSource _BindingSource_Package = new BindingSource();

        /// <summary>
        /// Loaded only by ConfigureComponentGrid, so this and _DynamicEventHelper_Component stay
        /// null until components are first loaded on the setup tab.
        /// </summary>
        public DynamicFormModel _DynamicFormModel_Component;
        private DynamicEventHelper _DynamicEventHelper_Component;
        /// <summary>
        /// A null DataSource here tells UpdateComponentGrid that the component grid has not yet
        /// been configured.
        /// </summary>
        BindingSource _BindingSource_Component = new BindingSource();
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _ErrorProvider_Component = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();

        /// <summary>
        /// Option layout model, assigned in PrepareForm after the package setup.
        /// </summary>
        public DynamicFormModel _DynamicFormModel_Option;
        private DynamicEventHelper _DynamicEventHelper_Option;
        BindingSource _BindingSource_Option = new BindingSource();
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _ErrorProvider_Option = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();

        /// <summary>
        /// Maps each component's primary key to the list of product options for that component.
        /// LoadComponentPricing replaces the whole dictionary at once, and the RemoteCode lookup
        /// editors read it per row.
        /// </summary>
        Dictionary<int, List<ProductOption>>
    _DictComponentPricing = new Dictionary<int, List<ProductOption>>();
        /// <summary>
        /// Package whose pricing rows are in BsPricing. It stays at the int default of 0 until
        /// UpdatePricingGrid runs.
        /// </summary>
        private int _currentPackage;
        /// <summary>
        /// Designer container. BsPricing is created inside it, so Dispose releases it.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl LayoutParent1;
        private DevExpress.XtraGrid.GridControl GridPackages;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton AddButton;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraEditors.SimpleButton CloseButton;
        private DevExpress.XtraEditors.CheckEdit ActiveCheckbox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraLayout.LayoutControl LayoutControlRHS1;
        private DevExpress.XtraLayout.LayoutControlGroup ScrollingDetailPanel1;
        private DevExpress.XtraLayout.TabbedControlGroup TabGroup;
        private DevExpress.XtraLayout.LayoutControlGroup TabPackage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup DetailPanel1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup TabSetup;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.GridControl GridPackageOptions;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewPackageOptions;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton AddButtonOption;
        private DevExpress.XtraLayout.LayoutControl layoutControlPackageList;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraTreeList.TreeList treePackages;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.SimpleButton SaveButtonOption;
        private DevExpress.XtraEditors.SimpleButton CloseButtonOption;
        private DevExpress.XtraEditors.LabelControl packageLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControl layoutControlPackageSetup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.TabbedControlGroup TabGroupSetup;
        private DevExpress.XtraLayout.LayoutControlGroup TabSetupComponents;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlGroup TabSetupPricing;
        private DevExpress.XtraLayout.LayoutControl layoutControlPackageComponents;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.SimpleButton CloseButtonComponent;
        private DevExpress.XtraEditors.SimpleButton SaveButtonComponent;
        private DevExpress.XtraGrid.GridControl GridComponentOption;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewComponentOption;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// Pricing grid source. UpdatePricingGrid replaces its DataSource with a
        /// List&lt;PackageOption&gt;. Lookup_EditValueChanged reads its Current row, and
        /// BtnSave_Click reads its DataSource.
        /// </summary>
        private BindingSource BsPricing;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PackageOption;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PackageComponent;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PackageComponentOption;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemoteCode;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colRetailPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountPercentage;
        private DevExpress.XtraGrid.GridControl GridComponents;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Shared RemoteCode editor registered with the pricing grid. On each click,
        /// RiLookupRemoteCode_Click refills it for the focused row.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupRemoteCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl11;
        private DevExpress.XtraLayout.LayoutControl LayoutControlRHS2;
        private DevExpress.XtraLayout.LayoutControlGroup ScrollingDetailPanel2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton AddButtonComponent;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;

        /// <summary>
        /// Runs the designer setup, styles and binds the grids to empty binding sources, then
        /// starts PrepareForm, which fills those sources later.
        /// </summary>
        public PackageForm()
        {
            this.InitializeComponent();

            // The designer selects TabSetup, so this switches to the Packages tab. If the switch
            // raises SelectedPageChanged, the handler does nothing for TabPackage.
            this.TabGroup.SelectedTabPage = this.TabPackage;
            this.GridPackages.Stylise();
            this.GridComponents.Stylise();
            // The option and pricing grids are stylised with true and the other two without it.
            this.GridPackageOptions.Stylise(true);
            this.GridComponentOption.Stylise(true);
            // Binding the grids to the binding sources now means that later DataSource assignments
            // on the sources refresh the grids with no rebinding.
            this.GridPackages.DataSource = this._BindingSource_Package;
            this.GridComponents.DataSource = this._BindingSource_Component;
            this.GridPackageOptions.DataSource = this._BindingSource_Option;            

            // PrepareForm runs asynchronously; CheckPrepareFormTask is resumed on the UI thread so
            // it can touch controls.
            _PrepareFormTask
                = PrepareForm();
            _PrepareFormTask.ContinueWith(x => this.CheckPrepareFormTask(), TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Disposes the designer container, which includes BsPricing, when called through
        /// Dispose().
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Follows a fixed order: package layout, form size, grid and panel format, active-package
        /// data, error provider, package helper, change events, control binding, package lookup
        /// lists, then option layout, grid, helper, lookup lists, and finally button and grid-event
        /// wiring. The component layout is deferred until the setup tab first loads components.
        /// </summary>
        private async System.Threading.Tasks.Task PrepareForm()
        {
            // Package layout first: the grid, the detail panel and the data query below all depend
            // on this model.
            _DynamicFormModel_Package
            = await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.Package);

            // Sizes the form from the package layout model.
            DynamicFormHelper.SizeForm(_DynamicFormModel_Package, this);

            // Format the grids and the detail panels based on the dynamic form config
            await GridPackages.FormatGrid(_DynamicFormModel_Package);
            // Builds the package detail editors into ScrollingDetailPanel1 according to the model.
            LayoutControlRHS1.FormatPanel(ScrollingDetailPanel1, _DynamicFormModel_Package, this);

            // Load the main data model  
            DataTable dataSource
                = await _DynamicFormAPI.Get_TableData(_DynamicFormModel_Package, $"{"Active"}=1");
            // The filter interpolates to "Active=1", so only active packages are loaded. Assigning
            // the DataSource refreshes GridPackages through its binding source.
            _BindingSource_Package.DataSource = dataSource;

            // Once pointed at the form and the package binding source, the provider can show
            // errors from the bound package data against the form's editors.
            _ErrorProvider.ContainerControl = this;
            _ErrorProvider.DataSource = _BindingSource_Package;
            // Built after the data is bound. Its handlers are then hooked to column changes, the
            // Active checkbox, the Add/Close buttons and BtnSave_Click.
            this._DynamicEventHelper_Package = new DynamicEventHelper(this, this._DynamicFormModel_Package, this._BindingSource_Package);


            // Column edits in the package table are routed to the helper, which tracks changes for
            // saving.
            dataSource.ColumnChanged += _DynamicEventHelper_Package.DataTable_ColumnChanged;
            this.ActiveCheckbox.EditValueChanged += _DynamicEventHelper_Package.ChkActive_EditValueChanged;

            // Bind driving controls
            this.BindControls(_BindingSource_Package);

            // Populate any related fk lists...
            await DynamicGridHelper.LoadLists(_DynamicFormModel_Package, GridPackages, _DynamicFormAPI);
            // Fills the lookup lists of the package detail panel editors.
            await LayoutControlRHS1.LoadLists(_DynamicFormModel_Package, _DynamicFormAPI);

            // The option helper must exist before WireEvents, which hooks its AddButton_Click.
            _DynamicFormModel_Option
                = await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.PackageOption);

            // Format the grids and the detail panels based on the dynamic form config
            await GridPackageOptions.FormatGrid(_DynamicFormModel_Option);

            //Populate any related fk lists...
            this._DynamicEventHelper_Option = new DynamicEventHelper(this, this._DynamicFormModel_Option, this._BindingSource_Option);


            // Fills the option grid's foreign-key lookup columns.
            await DynamicGridHelper.LoadLists(_DynamicFormModel_Option, GridPackageOptions, _DynamicFormAPI);

            // A click on the shared RemoteCode editor rebuilds its list for the focused pricing
            // row.
            this.riLookupRemoteCode.Click += RiLookupRemoteCode_Click;

            // The package helper must also be non-null here, because WireEvents binds its handlers
            // to the package buttons.
            WireEvents();

            // Hooked last, so the per-row editor is not supplied until the form has been prepared.
            this.GridViewComponentOption.CustomRowCellEdit += GridViewComponentOption_CustomRowCellEdit;
        }

        /// <summary>
        /// Switching to the Packages tab needs no reload, because PrepareForm already loaded the
        /// package data. Each visit to Package setup shows the hourglass while it rebuilds the tree
        /// and then loads whichever sub-tab is selected.
        /// </summary>
        private async void TabGroup_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            using (new HourGlassII())
            {
                if (this.TabGroup.SelectedTabPage == this.TabPackage) { }
                else if (this.TabGroup.SelectedTabPage == this.TabSetup)
                {
                    // The tree is rebuilt before the components load so that the selected node is
                    // current.
                    await PopulatePackageTree();
                    await LoadSetupTab();
                }
            }
        }
        /// <summary>
        /// Replaces the tree's data with a freshly fetched, grouped package list.
        /// </summary>
        private async System.Threading.Tasks.Task PopulatePackageTree()
        {
            // Unhooked during the rebuild so replacing DataSource does not fire a setup-tab load
            // for each focus change.
            treePackages.FocusedNodeChanged -= treePackages_FocusedNodeChanged;

            // The package list is fetched again on each visit to the setup tab.
            var packages = await _PackageAPI.Get_List("");

            // A flat node list. The hierarchy comes from ID and ParentID, which FormatTreeStandard
            // assigns as key and parent fields.
            var treeNodeList = new List<GenericTreeNode>();
            // One root node per OnlineGroup, with its packages beneath ordered by name; the group
            // node's Tag holds the group's first package.
            foreach (var group in packages.GroupBy(p => p.OnlineGroup))
            {
                // The "group." prefix keeps group IDs apart from package IDs, which take the form
                // "group.{key}.{Fk_Package}".
                var groupNodeID = $"group.{group.Key}";

                // The group node's Tag is the first package of the group in the list's original
                // order, not in name order. Selecting a group node therefore loads that package's
                // components or pricing.
                var groupNode = new GenericTreeNode
                {
                    ID = groupNodeID,
                    Caption = group.Key,
                    Tag = group.First()
                };

                // Each group node is added before its children, which are then added in name
                // order.
                treeNodeList.Add(groupNode);
                foreach (var package in group.OrderBy(p => p.Name))
                {
                    // For a package with Fk_Package 7, Name "Gold" and Code "G1" in group
                    // "Online", the ID is "group.Online.7", the caption is "Gold (G1)" and the
                    // ParentID is "group.Online".
                    treeNodeList.Add(
                        new GenericTreeNode
                        {
                            ID = $"{groupNode.ID}.{package.Fk_Package}",
                            Caption = $"{package.Name} ({package.Code})",
                            ParentID = groupNodeID,
                            Tag = package
                        }
                        );
                }
            }

            // FormatTreeStandard adds another "Caption" column each time it runs, and it runs on
            // every visit to the Setup tab.
            FormatTreeStandard(treePackages);
            // Assigning the list builds the nodes from ID and ParentID; ExpandAll then shows every
            // group open.
            this.treePackages.DataSource = treeNodeList;
            this.treePackages.ExpandAll();

            // Rehooked after the rebuild. The caller then awaits LoadSetupTab itself, so the focus
            // change made by the rebuild does not need to trigger a load.
            treePackages.FocusedNodeChanged += treePackages_FocusedNodeChanged;

        }
        /// <summary>
        /// Switching between Components and Pricing reloads the new sub-tab for the package
        /// selected in the tree.
        /// </summary>
        private async void TabGroupSetup_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            await LoadSetupTab();
        }
        /// <summary>
        /// Moving the tree focus reloads whichever sub-tab is showing, for the newly selected
        /// package.
        /// </summary>
        private async void treePackages_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            await LoadSetupTab();
        }
        /// <summary>
        /// Loads the selected setup sub-tab; if neither page is selected, it does nothing. It also
        /// shows the hourglass when called directly from the tree or sub-tab events.
        /// </summary>
        private async System.Threading.Tasks.Task LoadSetupTab()
        {
            using (new HourGlassII())
            {
                if (this.TabGroupSetup.SelectedTabPage == this.TabSetupComponents)
                {
                    await this.LoadComponentTab();
                }
                else if (this.TabGroupSetup.SelectedTabPage == this.TabSetupPricing)
                {
                    await this.LoadPricingTab();
                }
            }
        }
        /// <summary>
        /// Called by the grid for each cell it edits or shows; only the RemoteCode column gets a
        /// custom editor.
        /// </summary>
        private void GridViewComponentOption_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // The row's Fk_PackageComponent is read through the sending view.
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.Column.FieldName == "RemoteCode")
            {
                // A fresh lookup editor is built per cell so each row lists only the options of
                // its own component; the shared riLookupRemoteCode cannot hold a different list
                // per row.
                var ri = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
                ri.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RemoteCode"));
                ri.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RetailPrice"));
                ri.NullText = "";
                ri.DisplayMember = "RemoteCode";
                ri.ValueMember = "RemoteCode";
                // Picking a code copies that option's RetailPrice onto the current PackageOption,
                // so the retail column follows the chosen remote code.
                ri.EditValueChanged += Lookup_EditValueChanged;
                // Direct int cast: a null or DBNull Fk_PackageComponent on the row throws here
                // rather than falling back to an empty list.
                var pkPackageComponent = (int)view.GetRowCellValue(e.RowHandle, "Fk_PackageComponent");
                // Throws KeyNotFoundException if the row's component was not loaded by
                // LoadComponentPricing, so the pricing grid must only be filled after that
                // dictionary is rebuilt for the same package.
                var options = _DictComponentPricing[pkPackageComponent];
                ri.DataSource = options;
                // Assigning e.RepositoryItem replaces the shared riLookupRemoteCode for this cell
                // only.
                e.RepositoryItem = ri;
            }
        }
        /// <summary>
        /// Refills the shared editor from the focused row. The columns are cleared first so that
        /// repeated clicks do not add duplicate RemoteCode and RetailPrice columns.
        /// </summary>
        private void RiLookupRemoteCode_Click(object sender, EventArgs e)
        {
            var handle = this.GridViewComponentOption.FocusedRowHandle;
            var row = this.GridViewComponentOption.GetRow(handle) as PackageOption;
            this.riLookupRemoteCode.Columns.Clear();
            this.riLookupRemoteCode.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RemoteCode"));
            this.riLookupRemoteCode.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RetailPrice"));

            // Same lookup as in CustomRowCellEdit; row is null when no row is focused, which
            // throws here.
            var options = _DictComponentPricing[row.Fk_PackageComponent];
            this.riLookupRemoteCode.DataSource = options;
        }
        /// <summary>
        /// Copies the retail price of the chosen product option onto the focused pricing row. For
        /// example, picking an option whose RetailPrice is 120.00 sets the current PackageOption's
        /// RetailPrice to 120.00. It relies on BsPricing.Current being the row whose cell is being
        /// edited.
        /// </summary>
        private void Lookup_EditValueChanged(object sender, EventArgs e)
        {
            // GetSelectedDataRow returns the ProductOption from the per-row list, so both rows
            // must be present before copying the price.
            var selectedOption = (sender as DevExpress.XtraEditors.LookUpEdit).GetSelectedDataRow() as ProductOption;
            var currentOption = this.BsPricing.Current as PackageOption;
            if (selectedOption != null && currentOption != null)
            {
                currentOption.RetailPrice = selectedOption.RetailPrice;
                // ResetBindings(false) repaints values only; the list structure is unchanged, so
                // the grid keeps its rows and focus.
                this.BsPricing.ResetBindings(false);
            }
        }
        /// <summary>
        /// Uses the Tag of the selected node, which is a Package for both group and package nodes.
        /// It sets the title, then reloads the component rows and the option rows for that package.
        /// With no selection, the label and grids keep their previous contents.
        /// </summary>
        private async System.Threading.Tasks.Task LoadComponentTab()
        {
            var node = GetSelectedNode(treePackages);
            var selectedPackage = node?.Tag as Package;
            if (selectedPackage != null)
            {
                this.packageLabel.Text = selectedPackage.Name;
                await UpdateComponentGrid(selectedPackage.Fk_Package);
                await UpdateOptionGrid(selectedPackage.Fk_Package);
            }
        }
        /// <summary>
        /// Rebuilds the package's options on the server, then either runs the one-time component
        /// configuration or just replaces the component data.
        /// </summary>
        private async System.Threading.Tasks.Task UpdateComponentGrid(int Fk_Package)
        {
            // Method_BuildOptions runs on every component or pricing load, before the component
            // rows are read.
            await this._PackageAPI.Method_BuildOptions(Fk_Package);

            // The component layout, event helper and error provider are set up only once, on the
            // first load; later loads just swap the data table.
            if (this._BindingSource_Component.DataSource == null)
            {
                await ConfigureComponentGrid(Fk_Package);
            }
            else
            {
                // For Fk_Package 12, the filter is "Fk_Package=12".
                var dataSource = await _DynamicFormAPI.Get_TableData(_DynamicFormModel_Component, $"{"Fk_Package"}={Fk_Package}");
                _BindingSource_Component.DataSource = dataSource;
            }

            // New component rows are created with the selected package as their parameter.
            this._DynamicEventHelper_Component.NewRecordParams = new { Fk_Package };
        }
        /// <summary>
        /// Runs only once, so the component Add and Close handlers hooked here are attached a
        /// single time. It loads the component layout, formats the grid and the detail panel,
        /// creates the helper and error provider, loads the data, binds the controls and fills the
        /// lookup lists.
        /// </summary>
        private async System.Threading.Tasks.Task ConfigureComponentGrid(int Fk_Package)
        {
            this._DynamicFormModel_Component
                = await this._DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.PackageComponent);

            await this.GridComponents.FormatGrid(_DynamicFormModel_Component);
            this.LayoutControlRHS2.FormatPanel(this.ScrollingDetailPanel2, _DynamicFormModel_Component, this);

            this._DynamicEventHelper_Component = new DynamicEventHelper(this, this._DynamicFormModel_Component, this._BindingSource_Component);

            this._ErrorProvider_Component.ContainerControl = this;

            // Wired here rather than in WireEvents, because the component helper exists only from
            // this point.
            this.AddButtonComponent.Click += this._DynamicEventHelper_Component.AddButton_Click;
            // The component Close button is wired to the package helper's close handler, as the
            // Setup tab's option Close button is.
            this.CloseButtonComponent.Click += this._DynamicEventHelper_Package.CloseButton_Click;
            this._ErrorProvider_Component.DataSource = this._BindingSource_Component;

            // Load the main data model  
            DataTable dataSource
                = await this._DynamicFormAPI.Get_TableData(_DynamicFormModel_Component, $"{"Fk_Package"}={Fk_Package}");
            _BindingSource_Component.DataSource = dataSource;

            // Bind driving controls
            this.BindControls(_BindingSource_Component);

            //Populate any related fk lists...
            await DynamicGridHelper.LoadLists(_DynamicFormModel_Component, this.GridComponents, _DynamicFormAPI);
            // Fills the lookup lists of the component detail panel editors.
            await this.LayoutControlRHS2.LoadLists(_DynamicFormModel_Component, _DynamicFormAPI);
        }
        /// <summary>
        /// Reloads the option rows for the package and sets the parameter used when the helper
        /// creates new option rows. It depends on _DynamicFormModel_Option, which PrepareForm sets.
        /// </summary>
        private async System.Threading.Tasks.Task UpdateOptionGrid(int Fk_Package)
        {
            DataTable dataSource = await _DynamicFormAPI.Get_TableData(_DynamicFormModel_Option, $"{"Fk_Package"}={Fk_Package}");
            _BindingSource_Option.DataSource = dataSource;

            this._DynamicEventHelper_Option.NewRecordParams = new { Fk_Package };
        }
        /// <summary>
        /// Refreshes the component rows, rebuilds the option dictionary from them, and only then
        /// loads the pricing rows. Each row's RemoteCode editor looks up its component in that
        /// dictionary.
        /// </summary>
        private async System.Threading.Tasks.Task LoadPricingTab()
        {
            var node = GetSelectedNode(treePackages);
            var selectedPackage = node?.Tag as Package;
            if (selectedPackage != null)
            {
                this.packageLabel.Text = selectedPackage.Name;
                // Component rows are reloaded first because LoadComponentPricing reads them from
                // _BindingSource_Component.
                await UpdateComponentGrid(selectedPackage.Fk_Package);
                await LoadComponentPricing();
                // Runs after LoadComponentPricing, so every component in the new pricing rows
                // already has a dictionary entry.
                await UpdatePricingGrid(selectedPackage.Fk_Package);
            }
        }
        /// <summary>
        /// Setting KeyFieldName "ID" and ParentFieldName "ParentID" is what nests each package node
        /// under its group node.
        /// </summary>
        private void FormatTreeStandard(DevExpress.XtraTreeList.TreeList treeList)
        {
            treeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            treeList.OptionsView.ShowVertLines = false;
            treeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeView;
            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "ParentID";
            treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Caption" });
        }
        /// <summary>
        /// Called once, at the end of PrepareForm. The component buttons are wired in
        /// ConfigureComponentGrid instead.
        /// </summary>
        private void WireEvents()
        {
            //
            // Package tab
            //
            this.AddButton.Click += _DynamicEventHelper_Package.AddButton_Click;
            this.CloseButton.Click += _DynamicEventHelper_Package.CloseButton_Click;
            //
            // Setup tab
            //          

            this.AddButtonOption.Click += _DynamicEventHelper_Option.AddButton_Click;
            this.CloseButtonOption.Click += this._DynamicEventHelper_Package.CloseButton_Click;
        }
        /// <summary>
        /// Returns the data record behind the first selected node as a GenericTreeNode, or null if
        /// the record is of another type.
        /// </summary>
        private GenericTreeNode GetSelectedNode(DevExpress.XtraTreeList.TreeList treeList)
        {
            // Null when nothing is selected; the callers then leave the label and grids unchanged.
            if (treeList.Selection.Count == 0) return null;

            var node = treeList.Selection.FirstOrDefault();
            var record = treeList.GetDataRecordByNode(node);
            return record as GenericTreeNode;
        }
        /// <summary>
        /// Rebuilds the options and loads the pricing rows. Called from LoadPricingTab, which has
        /// just run UpdateComponentGrid, so Method_BuildOptions runs twice per pricing load.
        /// </summary>
        private async System.Threading.Tasks.Task UpdatePricingGrid(int fk_Package)
        {
            await this._PackageAPI.Method_BuildOptions(fk_Package);

            List<PackageOption> dataSource = await this._PackageAPI.Get_Options(fk_Package);
            // Remembered so BtnSave_Click writes the pricing rows back to the package they were
            // loaded for.
            this._currentPackage = fk_Package;
            this.BsPricing.DataSource = dataSource;
        }
        /// <summary>
        /// For component rows with PrimaryKey 3 and 5, the result is a dictionary with keys 3 and
        /// 5, each holding the options returned for that component.
        /// </summary>
        private async System.Threading.Tasks.Task LoadComponentPricing()
        {
            // Relies on UpdateComponentGrid having run first for the same package, which
            // LoadPricingTab does just before.
            var components = (DataTable)this._BindingSource_Component.DataSource;
            // If the component data was never loaded, the previous dictionary is kept.
            if (components == null) return;

            // Built aside and replaced when complete, rather than cleared, so a lookup editor
            // already built keeps its own list and the grid, which asks for a row's list while it
            // paints during the loads below, never meets a half-built one.
            var dictComponentPricing = new Dictionary<int, List<ProductOption>>();
            foreach (DataRow row in components.Rows)
            {
                // Each component row's "PrimaryKey" becomes the dictionary key; a duplicate key
                // would make Add throw.
                var fk_PackageComponent = (int)row["PrimaryKey"];

                // One service call per component, run one after another; a package with many
                // components loads that many times.
                var options = await this._PackageAPI.Get_ComponentOptions(fk_PackageComponent, null);

                dictComponentPricing.Add(fk_PackageComponent, options);
            }
            _DictComponentPricing = dictComponentPricing;
        }
        /// <summary>
        /// Shared by all three Save buttons, so every section is saved whichever tab is showing.
        /// The message reports only the count returned for the pricing rows.
        /// </summary>
        private async void BtnSave_Click(object sender, EventArgs e)
        {
            // Saves run in a fixed order: packages, then components when that tab has been set up,
            // then options, then pricing.
            _BindingSource_Package.EndEdit();
            await _DynamicEventHelper_Package.DoSave(_BindingSource_Package, true);
            // The component helper is null until the setup tab has loaded components once, so
            // component saving is skipped until then.
            if (_DynamicEventHelper_Component != null)
                await _DynamicEventHelper_Component.DoSave(_BindingSource_Component, true);
            await _DynamicEventHelper_Option.DoSave(_BindingSource_Option, true);

            // EndEdit commits the edit still open in the pricing grid so Put_Options receives it.
            this.BsPricing.EndEdit();
            // Before the pricing tab has loaded, DataSource is still the designer's PackageOption
            // type, so rows is null and _currentPackage is 0.
            var rows = this.BsPricing.DataSource as List<PackageOption>;
            // Pricing rows are sent as the whole list for _currentPackage; the returned count is
            // shown to the user.
            var total = await _PackageAPI.Put_Options(_currentPackage, rows);

            MessageBox.Show($"Saved {total} changes");
        }
    }
}
