using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using WelraRix.App.Forms.Shell;

namespace WelraRix.App.Forms.Stock
{
    public partial class StockManagementForm : NxForm
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockManagementForm));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            // 
            // repositoryItemButtonEdit2
            // 
            editorButtonImageOptions3.Image = global::WelraRix.App.Properties.Resources.cross;
            editorButtonImageOptions3.SvgImageSize = new System.Drawing.Size(16, 16);
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // TypeList
            // 
            this.TypeList._AddButton = false;
            this.TypeList._ClearButton = false;
            this.TypeList._MoreButton = false;
            this.TypeList._ValidateOnCloseup = false;
            this.TypeList.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdjustment, "AdjustmentTypeE", true));
            this.TypeList.HighlightIfFocused = true;
            this.TypeList.Location = new System.Drawing.Point(373, 88);
            this.TypeList.Margin = new System.Windows.Forms.Padding(4);
            this.TypeList.Name = "TypeList";
            this.TypeList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TypeList.Size = new System.Drawing.Size(268, 22);
            this.TypeList.StyleController = this.layoutControlMain;
            this.TypeList.TabIndex = 149;
            // 
            // bsAdjustment
            // 
            this.bsAdjustment.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.StockBO.RetailAdjustment);
            // 
            // LocationListAdjustment
            // 
            this.LocationListAdjustment._AddButton = false;
            this.LocationListAdjustment._ClearButton = false;
            this.LocationListAdjustment._MoreButton = false;
            this.LocationListAdjustment._ValidateOnCloseup = false;
            this.LocationListAdjustment.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdjustment, "Fk_Location", true));
            this.LocationListAdjustment.HighlightIfFocused = true;
            this.LocationListAdjustment.Location = new System.Drawing.Point(69, 88);
            this.LocationListAdjustment.Margin = new System.Windows.Forms.Padding(4);
            this.LocationListAdjustment.Name = "LocationListAdjustment";
            this.LocationListAdjustment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LocationListAdjustment.Size = new System.Drawing.Size(249, 22);
            this.LocationListAdjustment.StyleController = this.layoutControlMain;
            this.LocationListAdjustment.TabIndex = 148;
            // 
            // statusListControl
            // 
            this.statusListControl.Location = new System.Drawing.Point(519, 475);
            this.statusListControl.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.statusListControl.Name = "statusListControl";
            this.statusListControl.Root = this.layoutControlGroup4;
            this.statusListControl.Size = new System.Drawing.Size(151, 171);
            this.statusListControl.TabIndex = 146;
            this.statusListControl.Text = "layoutControl3";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroup4.Size = new System.Drawing.Size(151, 171);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // lblSelectedTab
            // 
            this.lblSelectedTab.Appearance.Font = new System.Drawing.Font("Tahoma", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedTab.Appearance.Options.UseFont = true;
            this.lblSelectedTab.Appearance.Options.UseTextOptions = true;
            this.lblSelectedTab.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblSelectedTab.Location = new System.Drawing.Point(53, 2);
            this.lblSelectedTab.Margin = new System.Windows.Forms.Padding(2);
            this.lblSelectedTab.Name = "lblSelectedTab";
            this.lblSelectedTab.Size = new System.Drawing.Size(136, 37);
            this.lblSelectedTab.StyleController = this.layoutControlMain;
            this.lblSelectedTab.TabIndex = 144;
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(253)))));
            this.lblStatus.Appearance.BorderColor = System.Drawing.SystemColors.MenuText;
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Appearance.Options.UseBackColor = true;
            this.lblStatus.Appearance.Options.UseBorderColor = true;
            this.lblStatus.Appearance.Options.UseFont = true;
            this.lblStatus.Appearance.Options.UseForeColor = true;
            this.lblStatus.Appearance.Options.UseTextOptions = true;
            this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblStatus.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblStatus.Location = new System.Drawing.Point(167, 2);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(2, 20);
            this.lblStatus.StyleController = this.layoutControlMain;
            this.lblStatus.TabIndex = 141;
            // 
            // statusChkBoxControl
            // 
            this.statusChkBoxControl.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Plain;
            this.statusChkBoxControl.Location = new System.Drawing.Point(436, 503);
            this.statusChkBoxControl.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.statusChkBoxControl.Name = "statusChkBoxControl";
            this.statusChkBoxControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.statusChkBoxControl.Size = new System.Drawing.Size(189, 113);
            this.statusChkBoxControl.StyleController = this.layoutControlMain;
            this.statusChkBoxControl.TabIndex = 140;
            // 
            // gridControlTransfer
            // 
            this.gridControlTransfer.DataSource = this.bsTransferItems;
            this.gridControlTransfer.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.gridControlTransfer.Location = new System.Drawing.Point(7, 122);
            this.gridControlTransfer.MainView = this.gridViewTransfer;
            this.gridControlTransfer.Margin = new System.Windows.Forms.Padding(2);
            this.gridControlTransfer.Name = "gridControlTransfer";
            this.gridControlTransfer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLookUpTransfer,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemButtonEdit1,
            this.riDeleteBtnT,
            this.riLookupTransferName});
            this.gridControlTransfer.Size = new System.Drawing.Size(875, 355);
            this.gridControlTransfer.TabIndex = 142;
            this.gridControlTransfer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTransfer});
            // 
            // gridViewTransfer
            // 
            this.gridViewTransfer.Appearance.Empty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridViewTransfer.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewTransfer.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(253)))));
            this.gridViewTransfer.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewTransfer.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridViewTransfer.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewTransfer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPluCodeT,
            this.colItemNameT,
            this.colItemGroupT,
            this.colSourceStockT,
            this.colDestinationStockT,
            this.colTransferUnitsT,
            this.colDeleteBtnT});
            this.gridViewTransfer.CustomizationFormBounds = new System.Drawing.Rectangle(0, 543, 325, 284);
            this.gridViewTransfer.GridControl = this.gridControlTransfer;
            this.gridViewTransfer.Name = "gridViewTransfer";
            this.gridViewTransfer.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewTransfer.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewTransfer.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewTransfer.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewTransfer.OptionsView.ShowGroupPanel = false;
            this.gridViewTransfer.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewTransfer.OptionsView.ShowIndicator = false;
            this.gridViewTransfer.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewTransfer.RowHeight = 31;
            // 
            // colPluCodeT
            // 
            this.colPluCodeT.AppearanceCell.Options.UseTextOptions = true;
            this.colPluCodeT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPluCodeT.Caption = "PLU code";
            this.colPluCodeT.ColumnEdit = this.riLookUpTransfer;
            this.colPluCodeT.FieldName = "PluCode";
            this.colPluCodeT.MinWidth = 24;
            this.colPluCodeT.Name = "colPluCodeT";
            this.colPluCodeT.Visible = true;
            this.colPluCodeT.VisibleIndex = 1;
            this.colPluCodeT.Width = 87;
            // 
            // riLookUpTransfer
            // 
            this.riLookUpTransfer.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.riLookUpTransfer.AutoHeight = false;
            this.riLookUpTransfer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookUpTransfer.DisplayMember = "PluCode";
            this.riLookUpTransfer.Name = "riLookUpTransfer";
            this.riLookUpTransfer.NullText = "";
            this.riLookUpTransfer.ValueMember = "PluCode";
            // 
            // colItemNameT
            // 
            this.colItemNameT.Caption = "Item name";
            this.colItemNameT.ColumnEdit = this.riLookupTransferName;
            this.colItemNameT.FieldName = "ItemName";
            this.colItemNameT.MinWidth = 24;
            this.colItemNameT.Name = "colItemNameT";
            this.colItemNameT.Visible = true;
            this.colItemNameT.VisibleIndex = 2;
            this.colItemNameT.Width = 427;
            // 
            // riLookupTransferName
            // 
            this.riLookupTransferName.AutoHeight = false;
            this.riLookupTransferName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookupTransferName.DisplayMember = "Name";
            this.riLookupTransferName.Name = "riLookupTransferName";
            this.riLookupTransferName.NullText = "";
            this.riLookupTransferName.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSuggest;
            this.riLookupTransferName.ValueMember = "Name";
            // 
            // colItemGroupT
            // 
            this.colItemGroupT.Caption = "Item group";
            this.colItemGroupT.FieldName = "ItemGroup";
            this.colItemGroupT.MinWidth = 24;
            this.colItemGroupT.Name = "colItemGroupT";
            this.colItemGroupT.OptionsColumn.AllowEdit = false;
            this.colItemGroupT.Visible = true;
            this.colItemGroupT.VisibleIndex = 3;
            this.colItemGroupT.Width = 169;
            // 
            // colSourceStockT
            // 
            this.colSourceStockT.AppearanceCell.Options.UseTextOptions = true;
            this.colSourceStockT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSourceStockT.AppearanceHeader.Options.UseTextOptions = true;
            this.colSourceStockT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSourceStockT.Caption = "At source";
            this.colSourceStockT.FieldName = "UnitsOriginalFrom";
            this.colSourceStockT.MaxWidth = 105;
            this.colSourceStockT.MinWidth = 105;
            this.colSourceStockT.Name = "colSourceStockT";
            this.colSourceStockT.OptionsColumn.AllowEdit = false;
            this.colSourceStockT.Visible = true;
            this.colSourceStockT.VisibleIndex = 4;
            this.colSourceStockT.Width = 105;
            // 
            // colDestinationStockT
            // 
            this.colDestinationStockT.AppearanceCell.Options.UseTextOptions = true;
            this.colDestinationStockT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDestinationStockT.AppearanceHeader.Options.UseTextOptions = true;
            this.colDestinationStockT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDestinationStockT.Caption = "At destination";
            this.colDestinationStockT.FieldName = "UnitsOriginalTo";
            this.colDestinationStockT.MaxWidth = 105;
            this.colDestinationStockT.MinWidth = 105;
            this.colDestinationStockT.Name = "colDestinationStockT";
            this.colDestinationStockT.OptionsColumn.AllowEdit = false;
            this.colDestinationStockT.Visible = true;
            this.colDestinationStockT.VisibleIndex = 5;
            this.colDestinationStockT.Width = 105;
            // 
            // colTransferUnitsT
            // 
            this.colTransferUnitsT.AppearanceCell.Options.UseTextOptions = true;
            this.colTransferUnitsT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTransferUnitsT.AppearanceHeader.Options.UseTextOptions = true;
            this.colTransferUnitsT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTransferUnitsT.Caption = "Transfer units";
            this.colTransferUnitsT.FieldName = "Units";
            this.colTransferUnitsT.MaxWidth = 105;
            this.colTransferUnitsT.MinWidth = 105;
            this.colTransferUnitsT.Name = "colTransferUnitsT";
            this.colTransferUnitsT.Visible = true;
            this.colTransferUnitsT.VisibleIndex = 6;
            this.colTransferUnitsT.Width = 105;
            // 
            // colDeleteBtnT
            // 
            this.colDeleteBtnT.Caption = " ";
            this.colDeleteBtnT.ColumnEdit = this.riDeleteBtnT;
            this.colDeleteBtnT.MaxWidth = 30;
            this.colDeleteBtnT.MinWidth = 30;
            this.colDeleteBtnT.Name = "colDeleteBtnT";
            this.colDeleteBtnT.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDeleteBtnT.UnboundDataType = typeof(object);
            this.colDeleteBtnT.Visible = true;
            this.colDeleteBtnT.VisibleIndex = 0;
            this.colDeleteBtnT.Width = 30;
            // 
            // riDeleteBtnT
            // 
            this.riDeleteBtnT.AutoHeight = false;
            editorButtonImageOptions4.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions4.Image")));
            this.riDeleteBtnT.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.riDeleteBtnT.Name = "riDeleteBtnT";
            this.riDeleteBtnT.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.RiDeleteBtnTransfer_ButtonClick);
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.DisplayMember = "SupplierCode";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullText = "";
            this.repositoryItemLookUpEdit2.ValueMember = "SupplierCode";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            editorButtonImageOptions5.Image = global::WelraRix.App.Properties.Resources.cross;
            editorButtonImageOptions5.SvgImageSize = new System.Drawing.Size(16, 16);
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // supplierList
            // 
            this.supplierList._AddButton = false;
            this.supplierList._ClearButton = false;
            this.supplierList._MoreButton = false;
            this.supplierList._ValidateOnCloseup = false;
            this.supplierList.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPurchase, "Fk_Contact", true));
            this.supplierList.Enabled = false;
            this.supplierList.HighlightIfFocused = true;
            this.supplierList.Location = new System.Drawing.Point(69, 88);
            this.supplierList.Margin = new System.Windows.Forms.Padding(4);
            this.supplierList.Name = "supplierList";
            this.supplierList.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.supplierList.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.supplierList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.supplierList.Properties.NullText = "";
            this.supplierList.Size = new System.Drawing.Size(249, 22);
            this.supplierList.StyleController = this.layoutControlMain;
            this.supplierList.TabIndex = 138;
            // 
            // gridControlPurchase
            // 
            this.gridControlPurchase.DataSource = this.bsPurchaseItems;
            this.gridControlPurchase.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.gridControlPurchase.Location = new System.Drawing.Point(7, 122);
            this.gridControlPurchase.MainView = this.gridViewPurchase;
            this.gridControlPurchase.Margin = new System.Windows.Forms.Padding(2);
            this.gridControlPurchase.Name = "gridControlPurchase";
            this.gridControlPurchase.Padding = new System.Windows.Forms.Padding(2);
            this.gridControlPurchase.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLookupPLU,
            this.riLookupSupplierCode,
            this.riDeleteBtn,
            this.riLookupItemName});
            this.gridControlPurchase.Size = new System.Drawing.Size(875, 347);
            this.gridControlPurchase.TabIndex = 137;
            this.gridControlPurchase.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPurchase});
            // 
            // gridViewPurchase
            // 
            this.gridViewPurchase.Appearance.Empty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridViewPurchase.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewPurchase.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(253)))));
            this.gridViewPurchase.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewPurchase.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridViewPurchase.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewPurchase.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.gridViewPurchase.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewPurchase.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_RetailPurchase,
            this.colItemLocationID,
            this.colLedgerBatchID,
            this.colFk_RetailPurchaseItem,
            this.colPluCode,
            this.colUnitsOrdered,
            this.colUnitsDelivered,
            this.colReOrdered,
            this.colUnitCostEx,
            this.colItemNote,
            this.colCostEx,
            this.colItemName,
            this.colSupplierCode,
            this.colItemID,
            this.colDeleteBtn,
            this.removeLine});
            this.gridViewPurchase.CustomizationFormBounds = new System.Drawing.Rectangle(0, 472, 325, 284);
            this.gridViewPurchase.GridControl = this.gridControlPurchase;
            this.gridViewPurchase.Name = "gridViewPurchase";
            this.gridViewPurchase.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewPurchase.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewPurchase.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewPurchase.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewPurchase.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewPurchase.OptionsView.ShowGroupPanel = false;
            this.gridViewPurchase.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewPurchase.OptionsView.ShowIndicator = false;
            this.gridViewPurchase.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewPurchase.RowHeight = 31;
            // 
            // colFk_RetailPurchase
            // 
            this.colFk_RetailPurchase.FieldName = "Fk_RetailPurchase";
            this.colFk_RetailPurchase.MinWidth = 24;
            this.colFk_RetailPurchase.Name = "colFk_RetailPurchase";
            this.colFk_RetailPurchase.OptionsColumn.AllowEdit = false;
            this.colFk_RetailPurchase.Width = 94;
            // 
            // colItemLocationID
            // 
            this.colItemLocationID.FieldName = "ItemLocationID";
            this.colItemLocationID.MinWidth = 24;
            this.colItemLocationID.Name = "colItemLocationID";
            this.colItemLocationID.OptionsColumn.AllowEdit = false;
            this.colItemLocationID.Width = 94;
            // 
            // colLedgerBatchID
            // 
            this.colLedgerBatchID.FieldName = "LedgerBatchID";
            this.colLedgerBatchID.MinWidth = 24;
            this.colLedgerBatchID.Name = "colLedgerBatchID";
            this.colLedgerBatchID.OptionsColumn.AllowEdit = false;
            this.colLedgerBatchID.Width = 94;
            // 
            // colFk_RetailPurchaseItem
            // 
            this.colFk_RetailPurchaseItem.FieldName = "Fk_RetailPurchaseItem";
            this.colFk_RetailPurchaseItem.MinWidth = 24;
            this.colFk_RetailPurchaseItem.Name = "colFk_RetailPurchaseItem";
            this.colFk_RetailPurchaseItem.OptionsColumn.AllowEdit = false;
            this.colFk_RetailPurchaseItem.Width = 94;
            // 
            // colPluCode
            // 
            this.colPluCode.AppearanceCell.Options.UseTextOptions = true;
            this.colPluCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPluCode.Caption = "PLU code";
            this.colPluCode.ColumnEdit = this.riLookupPLU;
            this.colPluCode.FieldName = "PluCode";
            this.colPluCode.MinWidth = 24;
            this.colPluCode.Name = "colPluCode";
            this.colPluCode.Visible = true;
            this.colPluCode.VisibleIndex = 1;
            this.colPluCode.Width = 78;
            // 
            // riLookupPLU
            // 
            this.riLookupPLU.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.riLookupPLU.AutoHeight = false;
            this.riLookupPLU.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookupPLU.DisplayMember = "PluCode";
            this.riLookupPLU.Name = "riLookupPLU";
            this.riLookupPLU.NullText = "";
            this.riLookupPLU.ValueMember = "PluCode";
            // 
            // colUnitsOrdered
            // 
            this.colUnitsOrdered.AppearanceCell.Options.UseTextOptions = true;
            this.colUnitsOrdered.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitsOrdered.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitsOrdered.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitsOrdered.Caption = "Ordered";
            this.colUnitsOrdered.FieldName = "UnitsOrderedEdit";
            this.colUnitsOrdered.MaxWidth = 80;
            this.colUnitsOrdered.MinWidth = 80;
            this.colUnitsOrdered.Name = "colUnitsOrdered";
            this.colUnitsOrdered.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "UnitsOrdered", "{0:0.##}")});
            this.colUnitsOrdered.Visible = true;
            this.colUnitsOrdered.VisibleIndex = 4;
            this.colUnitsOrdered.Width = 80;
            // 
            // colUnitsDelivered
            // 
            this.colUnitsDelivered.AppearanceCell.Options.UseTextOptions = true;
            this.colUnitsDelivered.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitsDelivered.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitsDelivered.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitsDelivered.Caption = "Delivered";
            this.colUnitsDelivered.FieldName = "UnitsDelivered";
            this.colUnitsDelivered.MaxWidth = 80;
            this.colUnitsDelivered.MinWidth = 80;
            this.colUnitsDelivered.Name = "colUnitsDelivered";
            this.colUnitsDelivered.OptionsEditForm.VisibleIndex = 5;
            this.colUnitsDelivered.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "UnitsDelivered", "{0:0.##}")});
            this.colUnitsDelivered.Visible = true;
            this.colUnitsDelivered.VisibleIndex = 5;
            this.colUnitsDelivered.Width = 80;
            // 
            // colReOrdered
            // 
            this.colReOrdered.FieldName = "ReOrdered";
            this.colReOrdered.MinWidth = 24;
            this.colReOrdered.Name = "colReOrdered";
            this.colReOrdered.OptionsColumn.AllowEdit = false;
            this.colReOrdered.Width = 94;
            // 
            // colUnitCostEx
            // 
            this.colUnitCostEx.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitCostEx.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colUnitCostEx.Caption = "Unit cost";
            this.colUnitCostEx.DisplayFormat.FormatString = "c2";
            this.colUnitCostEx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCostEx.FieldName = "UnitCostEx";
            this.colUnitCostEx.MaxWidth = 80;
            this.colUnitCostEx.MinWidth = 80;
            this.colUnitCostEx.Name = "colUnitCostEx";
            this.colUnitCostEx.Visible = true;
            this.colUnitCostEx.VisibleIndex = 6;
            this.colUnitCostEx.Width = 80;
            // 
            // colItemNote
            // 
            this.colItemNote.FieldName = "ItemNote";
            this.colItemNote.MinWidth = 24;
            this.colItemNote.Name = "colItemNote";
            this.colItemNote.OptionsColumn.AllowEdit = false;
            this.colItemNote.Width = 97;
            // 
            // colCostEx
            // 
            this.colCostEx.AppearanceHeader.Options.UseTextOptions = true;
            this.colCostEx.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCostEx.Caption = "Amount";
            this.colCostEx.DisplayFormat.FormatString = "c2";
            this.colCostEx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostEx.FieldName = "CostExEdit";
            this.colCostEx.MaxWidth = 80;
            this.colCostEx.MinWidth = 80;
            this.colCostEx.Name = "colCostEx";
            this.colCostEx.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "sumAmount", "SUM={0:c2}")});
            this.colCostEx.UnboundDataType = typeof(decimal);
            this.colCostEx.UnboundExpression = "[UnitsOrdered] * [UnitCostEx]";
            this.colCostEx.Visible = true;
            this.colCostEx.VisibleIndex = 7;
            this.colCostEx.Width = 80;
            // 
            // colItemName
            // 
            this.colItemName.Caption = "Item name";
            this.colItemName.ColumnEdit = this.riLookupItemName;
            this.colItemName.FieldName = "ItemName";
            this.colItemName.MinWidth = 24;
            this.colItemName.Name = "colItemName";
            this.colItemName.Visible = true;
            this.colItemName.VisibleIndex = 3;
            this.colItemName.Width = 451;
            // 
            // riLookupItemName
            // 
            this.riLookupItemName.AutoHeight = false;
            this.riLookupItemName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookupItemName.DisplayMember = "Name";
            this.riLookupItemName.Name = "riLookupItemName";
            this.riLookupItemName.NullText = "";
            this.riLookupItemName.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSuggest;
            this.riLookupItemName.ValueMember = "Name";
            // 
            // colSupplierCode
            // 
            this.colSupplierCode.AppearanceCell.Options.UseTextOptions = true;
            this.colSupplierCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colSupplierCode.Caption = "Supplier code";
            this.colSupplierCode.ColumnEdit = this.riLookupSupplierCode;
            this.colSupplierCode.FieldName = "SupplierCode";
            this.colSupplierCode.MinWidth = 24;
            this.colSupplierCode.Name = "colSupplierCode";
            this.colSupplierCode.Visible = true;
            this.colSupplierCode.VisibleIndex = 2;
            this.colSupplierCode.Width = 113;
            // 
            // riLookupSupplierCode
            // 
            this.riLookupSupplierCode.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.riLookupSupplierCode.AutoHeight = false;
            this.riLookupSupplierCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookupSupplierCode.DisplayMember = "SupplierCode";
            this.riLookupSupplierCode.Name = "riLookupSupplierCode";
            this.riLookupSupplierCode.NullText = "";
            this.riLookupSupplierCode.ValueMember = "SupplierCode";
            // 
            // colItemID
            // 
            this.colItemID.Caption = "Item ID";
            this.colItemID.FieldName = "Fk_RetailItem";
            this.colItemID.MinWidth = 24;
            this.colItemID.Name = "colItemID";
            this.colItemID.OptionsColumn.AllowEdit = false;
            this.colItemID.Width = 94;
            // 
            // colDeleteBtn
            // 
            this.colDeleteBtn.Caption = " ";
            this.colDeleteBtn.ColumnEdit = this.riDeleteBtn;
            this.colDeleteBtn.FieldName = "colDeleteBtn";
            this.colDeleteBtn.MaxWidth = 30;
            this.colDeleteBtn.MinWidth = 30;
            this.colDeleteBtn.Name = "colDeleteBtn";
            this.colDeleteBtn.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDeleteBtn.UnboundDataType = typeof(object);
            this.colDeleteBtn.Width = 30;
            this.colDeleteBtn.Visible = true;
            this.colDeleteBtn.VisibleIndex = 0;
            // 
            // riDeleteBtn
            // 
            this.riDeleteBtn.AutoHeight = false;
            editorButtonImageOptions6.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions6.Image")));
            this.riDeleteBtn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.riDeleteBtn.Name = "riDeleteBtn";
            this.riDeleteBtn.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.riDeleteBtn.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.RiDeleteBtn_ButtonClick);
            // 
            // removeLine
            // 
            this.removeLine.FieldName = "_RemoveLine";
            this.removeLine.MinWidth = 24;
            this.removeLine.Name = "removeLine";
            this.removeLine.OptionsColumn.AllowEdit = false;
            this.removeLine.UnboundDataType = typeof(bool);
            this.removeLine.Width = 94;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.TxtSubTotal);
            this.layoutControl2.Controls.Add(this.TxtDiscount);
            this.layoutControl2.Controls.Add(this.TxtFreight);
            this.layoutControl2.Controls.Add(this.TxtGst);
            this.layoutControl2.Controls.Add(this.TxtTotalCost);
            this.layoutControl2.Location = new System.Drawing.Point(672, 471);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.layoutControl2.MaximumSize = new System.Drawing.Size(212, 134);
            this.layoutControl2.MinimumSize = new System.Drawing.Size(212, 134);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-876, 302, 812, 500);
            this.layoutControl2.Root = this.layoutControlGroup3;
            this.layoutControl2.Size = new System.Drawing.Size(212, 134);
            this.layoutControl2.TabIndex = 136;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // TxtSubTotal
            // 
            this.TxtSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPurchase, "ItemSubTotalNoTax", true));
            this.TxtSubTotal.Enabled = false;
            this.TxtSubTotal.Location = new System.Drawing.Point(128, 4);
            this.TxtSubTotal.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtSubTotal.MaximumSize = new System.Drawing.Size(80, 22);
            this.TxtSubTotal.MinimumSize = new System.Drawing.Size(80, 22);
            this.TxtSubTotal.Name = "TxtSubTotal";
            this.TxtSubTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtSubTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtSubTotal.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TxtSubTotal.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.TxtSubTotal.Properties.DisplayFormat.FormatString = "c2";
            this.TxtSubTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtSubTotal.Size = new System.Drawing.Size(80, 22);
            this.TxtSubTotal.StyleController = this.layoutControl2;
            this.TxtSubTotal.TabIndex = 4;
            // 
            // TxtDiscount
            // 
            this.TxtDiscount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPurchase, "DiscountEx", true));
            this.TxtDiscount.Location = new System.Drawing.Point(128, 30);
            this.TxtDiscount.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtDiscount.MaximumSize = new System.Drawing.Size(80, 22);
            this.TxtDiscount.MinimumSize = new System.Drawing.Size(80, 22);
            this.TxtDiscount.Name = "TxtDiscount";
            this.TxtDiscount.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtDiscount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtDiscount.Properties.DisplayFormat.FormatString = "c2";
            this.TxtDiscount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtDiscount.Properties.EditFormat.FormatString = "c2";
            this.TxtDiscount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtDiscount.Size = new System.Drawing.Size(80, 22);
            this.TxtDiscount.StyleController = this.layoutControl2;
            this.TxtDiscount.TabIndex = 5;
            // 
            // TxtFreight
            // 
            this.TxtFreight.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPurchase, "PostageEx", true));
            this.TxtFreight.Location = new System.Drawing.Point(128, 56);
            this.TxtFreight.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtFreight.MaximumSize = new System.Drawing.Size(80, 22);
            this.TxtFreight.MinimumSize = new System.Drawing.Size(80, 22);
            this.TxtFreight.Name = "TxtFreight";
            this.TxtFreight.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.TxtFreight.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtFreight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtFreight.Properties.DisplayFormat.FormatString = "c2";
            this.TxtFreight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtFreight.Properties.EditFormat.FormatString = "c2";
            this.TxtFreight.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtFreight.Size = new System.Drawing.Size(80, 22);
            this.TxtFreight.StyleController = this.layoutControl2;
            this.TxtFreight.TabIndex = 8;
            // 
            // TxtGst
            // 
            this.TxtGst.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPurchase, "Tax", true));
            this.TxtGst.Enabled = false;
            this.TxtGst.Location = new System.Drawing.Point(128, 82);
            this.TxtGst.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtGst.MaximumSize = new System.Drawing.Size(80, 22);
            this.TxtGst.MinimumSize = new System.Drawing.Size(80, 22);
            this.TxtGst.Name = "TxtGst";
            this.TxtGst.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtGst.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtGst.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TxtGst.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.TxtGst.Properties.DisplayFormat.FormatString = "c2";
            this.TxtGst.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtGst.Size = new System.Drawing.Size(80, 22);
            this.TxtGst.StyleController = this.layoutControl2;
            this.TxtGst.TabIndex = 6;
            // 
            // TxtTotalCost
            // 
            this.TxtTotalCost.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPurchase, "GrandTotal", true));
            this.TxtTotalCost.Enabled = false;
            this.TxtTotalCost.Location = new System.Drawing.Point(128, 108);
            this.TxtTotalCost.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtTotalCost.MaximumSize = new System.Drawing.Size(80, 22);
            this.TxtTotalCost.MinimumSize = new System.Drawing.Size(80, 22);
            this.TxtTotalCost.Name = "TxtTotalCost";
            this.TxtTotalCost.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtTotalCost.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtTotalCost.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TxtTotalCost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.TxtTotalCost.Properties.DisplayFormat.FormatString = "c2";
            this.TxtTotalCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtTotalCost.Size = new System.Drawing.Size(80, 22);
            this.TxtTotalCost.StyleController = this.layoutControl2;
            this.TxtTotalCost.TabIndex = 7;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup3.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem46,
            this.layoutControlItem47,
            this.layoutControlItemTax,
            this.layoutControlItem49,
            this.layoutControlItem50});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup3.Size = new System.Drawing.Size(212, 134);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.layoutControlItem46.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
            this.layoutControlItem46.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem46.ContentVertAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.layoutControlItem46.Control = this.TxtSubTotal;
            this.layoutControlItem46.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem46.MinSize = new System.Drawing.Size(189, 26);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Size = new System.Drawing.Size(208, 26);
            this.layoutControlItem46.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem46.Text = "Item total ex Tax";
            this.layoutControlItem46.TextSize = new System.Drawing.Size(98, 16);
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.layoutControlItem47.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
            this.layoutControlItem47.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem47.ContentVertAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.layoutControlItem47.Control = this.TxtDiscount;
            this.layoutControlItem47.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem47.MinSize = new System.Drawing.Size(50, 25);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new System.Drawing.Size(208, 26);
            this.layoutControlItem47.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem47.Text = "Discount ex Tax";
            this.layoutControlItem47.TextSize = new System.Drawing.Size(98, 16);
            // 
            // layoutControlItemTax
            // 
            this.layoutControlItemTax.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.layoutControlItemTax.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
            this.layoutControlItemTax.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItemTax.ContentVertAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.layoutControlItemTax.Control = this.TxtGst;
            this.layoutControlItemTax.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItemTax.MinSize = new System.Drawing.Size(50, 25);
            this.layoutControlItemTax.Name = "layoutControlItemTax";
            this.layoutControlItemTax.Size = new System.Drawing.Size(208, 26);
            this.layoutControlItemTax.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemTax.Text = "Tax";
            this.layoutControlItemTax.TextSize = new System.Drawing.Size(98, 16);
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.layoutControlItem49.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
            this.layoutControlItem49.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem49.ContentVertAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.layoutControlItem49.Control = this.TxtTotalCost;
            this.layoutControlItem49.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem49.MinSize = new System.Drawing.Size(50, 25);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Size = new System.Drawing.Size(208, 26);
            this.layoutControlItem49.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem49.Text = "Total cost";
            this.layoutControlItem49.TextSize = new System.Drawing.Size(98, 16);
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.layoutControlItem50.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
            this.layoutControlItem50.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem50.ContentVertAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.layoutControlItem50.Control = this.TxtFreight;
            this.layoutControlItem50.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem50.MinSize = new System.Drawing.Size(50, 25);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Size = new System.Drawing.Size(208, 26);
            this.layoutControlItem50.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem50.Text = "Freight";
            this.layoutControlItem50.TextSize = new System.Drawing.Size(98, 16);
            // 
            // btnAddItemsPurchase
            // 
            this.btnAddItemsPurchase.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddItemsPurchase.ImageOptions.Image")));
        }
    }
}
