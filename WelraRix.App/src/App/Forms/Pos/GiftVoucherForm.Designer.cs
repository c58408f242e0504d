namespace WelraRix.App.Forms.Pos
{
    partial class GiftVoucherForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GiftVoucherForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.dlbPrinters = new WelraRix.App.UiControls.DropListEx();
            this.txtID = new WelraRix.App.UiControls.TextEx();
            this.BtnVoucher = new DevExpress.XtraEditors.SimpleButton();
            this.GridVouchers = new WelraRix.App.UiControls.GridEx();
            this.BsGiftVoucher = new System.Windows.Forms.BindingSource(this.components);
            this.GridViewVouchers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_PosTransaction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PosTransItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RecipientButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colFk_Customer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Person = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoucher = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchaser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRedeemedBySale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaleDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpiryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ExpiryButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colFk_RetailItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceEx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoucherMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MessageButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NoteButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ColPurchaserEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dlbFilter = new WelraRix.App.UiControls.DropListEx();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.TimerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlbPrinters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridVouchers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsGiftVoucher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewVouchers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecipientButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpiryButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessageButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoteButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.BtnRefresh);
            this.layoutControl1.Controls.Add(this.dlbPrinters);
            this.layoutControl1.Controls.Add(this.txtID);
            this.layoutControl1.Controls.Add(this.BtnVoucher);
            this.layoutControl1.Controls.Add(this.GridVouchers);
            this.layoutControl1.Controls.Add(this.dlbFilter);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(999, 441);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh_16x16;
            this.BtnRefresh.Location = new System.Drawing.Point(904, 9);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(86, 26);
            this.BtnRefresh.StyleController = this.layoutControl1;
            this.BtnRefresh.TabIndex = 26;
            this.BtnRefresh.Text = "Refresh";
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // dlbPrinters
            // 
            this.dlbPrinters._AddButton = false;
            this.dlbPrinters._ClearButton = false;
            this.dlbPrinters._MoreButton = false;
            this.dlbPrinters._ValidateOnCloseup = false;
            this.dlbPrinters.HighlightIfFocused = true;
            this.dlbPrinters.Location = new System.Drawing.Point(282, 416);
            this.dlbPrinters.Name = "dlbPrinters";
            this.dlbPrinters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbPrinters.Size = new System.Drawing.Size(146, 20);
            this.dlbPrinters.StyleController = this.layoutControl1;
            this.dlbPrinters.TabIndex = 37;
            // 
            // txtID
            // 
            this.txtID._NoHighLight = false;
            this.txtID._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtID.Location = new System.Drawing.Point(129, 416);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(82, 20);
            this.txtID.StyleController = this.layoutControl1;
            this.txtID.TabIndex = 36;
            // 
            // BtnVoucher
            // 
            this.BtnVoucher.ImageOptions.Image = global::WelraRix.App.Properties.Resources.printer;
            this.BtnVoucher.Location = new System.Drawing.Point(9, 413);
            this.BtnVoucher.Name = "BtnVoucher";
            this.BtnVoucher.Size = new System.Drawing.Size(116, 26);
            this.BtnVoucher.StyleController = this.layoutControl1;
            this.BtnVoucher.TabIndex = 35;
            this.BtnVoucher.Text = "Print voucher";
            this.BtnVoucher.Click += new System.EventHandler(this.BtnVoucher_Click);
            // 
            // GridVouchers
            // 
            this.GridVouchers._AllowColorOverride = false;
            this.GridVouchers._AllowDelete = false;
            this.GridVouchers._AllowFillSelected = true;
            this.GridVouchers._AllowMerge = true;
            this.GridVouchers._CheckBoxSelectorFieldName = "";
            this.GridVouchers._Editable = true;
            this.GridVouchers._EditableWhite = true;
            this.GridVouchers._HideGroupCaptionHeader = null;
            this.GridVouchers._HightlightEditableColumns = false;
            this.GridVouchers._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.GridVouchers._IncludeGroupRowsInMultiSelect = true;
            this.GridVouchers._ShowExpandButton = false;
            this.GridVouchers._SummariesInGroupingRow = false;
            this.GridVouchers._ViewExpanded = false;
            this.GridVouchers.DataSource = this.BsGiftVoucher;
            this.GridVouchers.HighlightIfFocused = false;
            this.GridVouchers.Location = new System.Drawing.Point(9, 39);
            this.GridVouchers.MainView = this.GridViewVouchers;
            this.GridVouchers.Name = "GridVouchers";
            this.GridVouchers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.NoteButtonEdit,
            this.MessageButtonEdit,
            this.RecipientButtonEdit,
            this.ExpiryButtonEdit});
            this.GridVouchers.Size = new System.Drawing.Size(981, 370);
            this.GridVouchers.TabIndex = 34;
            this.GridVouchers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewVouchers});
            // 
            // BsGiftVoucher
            // 
            this.BsGiftVoucher.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PosBO.GiftVoucher);
            // 
            // GridViewVouchers
            // 
            this.GridViewVouchers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_PosTransaction,
            this.colFk_PosTransItem,
            this.colItemName,
            this.colCustomerName,
            this.colFk_Customer,
            this.colFk_Person,
            this.colVoucher,
            this.colPurchaser,
            this.colRedeemedBySale,
            this.colBalance,
            this.colValue,
            this.colSaleDateTime,
            this.colExpiryDate,
            this.colFk_RetailItem,
            this.colPriceEx,
            this.colVoucherMessage,
            this.colNote,
            this.ColPurchaserEmail});
            this.GridViewVouchers.GridControl = this.GridVouchers;
            this.GridViewVouchers.Name = "GridViewVouchers";
            this.GridViewVouchers.OptionsBehavior.AutoExpandAllGroups = true;
            this.GridViewVouchers.OptionsFind.AlwaysVisible = true;
            this.GridViewVouchers.OptionsFind.ShowCloseButton = false;
            this.GridViewVouchers.OptionsView.ShowIndicator = false;
            this.GridViewVouchers.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewVouchers.RowHeight = 25;
            // 
            // colFk_PosTransaction
            // 
            this.colFk_PosTransaction.AppearanceCell.Options.UseTextOptions = true;
            this.colFk_PosTransaction.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFk_PosTransaction.Caption = "POS #";
            this.colFk_PosTransaction.FieldName = "Fk_PosTransaction";
            this.colFk_PosTransaction.MaxWidth = 70;
            this.colFk_PosTransaction.MinWidth = 70;
            this.colFk_PosTransaction.Name = "colFk_PosTransaction";
            this.colFk_PosTransaction.OptionsColumn.AllowEdit = false;
            this.colFk_PosTransaction.OptionsColumn.ReadOnly = true;
            this.colFk_PosTransaction.Visible = true;
            this.colFk_PosTransaction.VisibleIndex = 0;
            this.colFk_PosTransaction.Width = 70;
            // 
            // colFk_PosTransItem
            // 
            this.colFk_PosTransItem.FieldName = "Fk_PosTransItem";
            this.colFk_PosTransItem.Name = "colFk_PosTransItem";
            this.colFk_PosTransItem.OptionsColumn.AllowEdit = false;
            this.colFk_PosTransItem.OptionsColumn.ReadOnly = true;
            // 
            // colItemName
            // 
            this.colItemName.Caption = "Item";
            this.colItemName.FieldName = "ItemName";
            this.colItemName.Name = "colItemName";
            this.colItemName.OptionsColumn.AllowEdit = false;
            this.colItemName.OptionsColumn.ReadOnly = true;
            this.colItemName.Visible = true;
            this.colItemName.VisibleIndex = 1;
            this.colItemName.Width = 88;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "To / Recipient";
            this.colCustomerName.ColumnEdit = this.RecipientButtonEdit;
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.OptionsColumn.ReadOnly = true;
            this.colCustomerName.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 3;
            this.colCustomerName.Width = 88;
            // 
            // RecipientButtonEdit
            // 
            this.RecipientButtonEdit.AutoHeight = false;
            this.RecipientButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.RecipientButtonEdit.Name = "RecipientButtonEdit";
            this.RecipientButtonEdit.ReadOnly = true;
            this.RecipientButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colFk_Customer
            // 
            this.colFk_Customer.FieldName = "Fk_Customer";
            this.colFk_Customer.Name = "colFk_Customer";
            this.colFk_Customer.OptionsColumn.AllowEdit = false;
            this.colFk_Customer.OptionsColumn.ReadOnly = true;
            // 
            // colFk_Person
            // 
            this.colFk_Person.FieldName = "Fk_Person";
            this.colFk_Person.Name = "colFk_Person";
            this.colFk_Person.OptionsColumn.AllowEdit = false;
            this.colFk_Person.OptionsColumn.ReadOnly = true;
            // 
            // colVoucher
            // 
            this.colVoucher.Caption = "Voucher";
            this.colVoucher.FieldName = "Voucher";
            this.colVoucher.Name = "colVoucher";
            this.colVoucher.OptionsColumn.ReadOnly = true;
            this.colVoucher.Visible = true;
            this.colVoucher.VisibleIndex = 2;
            this.colVoucher.Width = 88;
            // 
            // colPurchaser
            // 
            this.colPurchaser.Caption = "Purchaser";
            this.colPurchaser.FieldName = "Purchaser";
            this.colPurchaser.Name = "colPurchaser";
            this.colPurchaser.OptionsColumn.AllowEdit = false;
            this.colPurchaser.OptionsColumn.ReadOnly = true;
            this.colPurchaser.Visible = true;
            this.colPurchaser.VisibleIndex = 5;
            this.colPurchaser.Width = 88;
            // 
            // colRedeemedBySale
            // 
            this.colRedeemedBySale.AppearanceCell.Options.UseTextOptions = true;
            this.colRedeemedBySale.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRedeemedBySale.AppearanceHeader.Options.UseTextOptions = true;
            this.colRedeemedBySale.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRedeemedBySale.Caption = "Redeem";
            this.colRedeemedBySale.FieldName = "RedeemedBySale";
            this.colRedeemedBySale.MaxWidth = 70;
            this.colRedeemedBySale.MinWidth = 70;
            this.colRedeemedBySale.Name = "colRedeemedBySale";
            this.colRedeemedBySale.OptionsColumn.AllowEdit = false;
            this.colRedeemedBySale.OptionsColumn.ReadOnly = true;
            this.colRedeemedBySale.Visible = true;
            this.colRedeemedBySale.VisibleIndex = 10;
            this.colRedeemedBySale.Width = 70;
            // 
            // colBalance
            // 
            this.colBalance.Caption = "Balance";
            this.colBalance.DisplayFormat.FormatString = "c";
            this.colBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBalance.FieldName = "Balance";
            this.colBalance.Name = "colBalance";
            this.colBalance.Visible = true;
            this.colBalance.VisibleIndex = 9;
            // 
            // colValue
            // 
            this.colValue.Caption = "Value";
            this.colValue.DisplayFormat.FormatString = "c";
            this.colValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValue.FieldName = "Value";
            this.colValue.MaxWidth = 100;
            this.colValue.MinWidth = 100;
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowEdit = false;
            this.colValue.OptionsColumn.ReadOnly = true;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 8;
            this.colValue.Width = 100;
            // 
            // colSaleDateTime
            // 
            this.colSaleDateTime.Caption = "Sale date";
            this.colSaleDateTime.DisplayFormat.FormatString = "ddd d MMM yyyy";
            this.colSaleDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSaleDateTime.FieldName = "SaleDateTime";
            this.colSaleDateTime.GroupFormat.FormatString = "MMMM yyyy";
            this.colSaleDateTime.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSaleDateTime.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateMonth;
            this.colSaleDateTime.Name = "colSaleDateTime";
            this.colSaleDateTime.OptionsColumn.AllowEdit = false;
            this.colSaleDateTime.OptionsColumn.ReadOnly = true;
            this.colSaleDateTime.Width = 88;
            // 
            // colExpiryDate
            // 
            this.colExpiryDate.Caption = "Expires";
            this.colExpiryDate.ColumnEdit = this.ExpiryButtonEdit;
            this.colExpiryDate.DisplayFormat.FormatString = "d MMM yyyy";
            this.colExpiryDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colExpiryDate.FieldName = "ExpiryDate";
            this.colExpiryDate.MaxWidth = 100;
            this.colExpiryDate.MinWidth = 100;
            this.colExpiryDate.Name = "colExpiryDate";
            this.colExpiryDate.OptionsColumn.ReadOnly = true;
            this.colExpiryDate.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colExpiryDate.Visible = true;
            this.colExpiryDate.VisibleIndex = 6;
            this.colExpiryDate.Width = 100;
            // 
            // ExpiryButtonEdit
            // 
            this.ExpiryButtonEdit.AutoHeight = false;
            this.ExpiryButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ExpiryButtonEdit.Name = "ExpiryButtonEdit";
            // 
            // colFk_RetailItem
            // 
            this.colFk_RetailItem.FieldName = "Fk_RetailItem";
            this.colFk_RetailItem.Name = "colFk_RetailItem";
            this.colFk_RetailItem.OptionsColumn.AllowEdit = false;
            this.colFk_RetailItem.OptionsColumn.ReadOnly = true;
            // 
            // colPriceEx
            // 
            this.colPriceEx.Caption = "Value";
            this.colPriceEx.FieldName = "PriceEx";
            this.colPriceEx.Name = "colPriceEx";
            this.colPriceEx.OptionsColumn.AllowEdit = false;
            this.colPriceEx.OptionsColumn.ReadOnly = true;
            this.colPriceEx.Width = 88;
            // 
            // colVoucherMessage
            // 
            this.colVoucherMessage.Caption = "Voucher message";
            this.colVoucherMessage.ColumnEdit = this.MessageButtonEdit;
            this.colVoucherMessage.FieldName = "VoucherMessage";
            this.colVoucherMessage.Name = "colVoucherMessage";
            this.colVoucherMessage.OptionsColumn.ReadOnly = true;
            this.colVoucherMessage.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colVoucherMessage.Visible = true;
            this.colVoucherMessage.VisibleIndex = 4;
            this.colVoucherMessage.Width = 117;
            // 
            // MessageButtonEdit
            // 
            this.MessageButtonEdit.AutoHeight = false;
            this.MessageButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.MessageButtonEdit.Name = "MessageButtonEdit";
            this.MessageButtonEdit.ReadOnly = true;
            this.MessageButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colNote
            // 
            this.colNote.Caption = "Private note";
            this.colNote.ColumnEdit = this.NoteButtonEdit;
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.OptionsColumn.ReadOnly = true;
            this.colNote.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 7;
            // 
            // NoteButtonEdit
            // 
            this.NoteButtonEdit.AutoHeight = false;
            this.NoteButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.NoteButtonEdit.Name = "NoteButtonEdit";
            this.NoteButtonEdit.ReadOnly = true;
            this.NoteButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ColPurchaserEmail
            // 
            this.ColPurchaserEmail.Caption = "Purchaser email";
            this.ColPurchaserEmail.FieldName = "PurchaserEmail";
            this.ColPurchaserEmail.Name = "ColPurchaserEmail";
            // 
            // dlbFilter
            // 
            this.dlbFilter._AddButton = false;
            this.dlbFilter._ClearButton = false;
            this.dlbFilter._MoreButton = false;
            this.dlbFilter._ValidateOnCloseup = false;
            this.dlbFilter.HighlightIfFocused = true;
            this.dlbFilter.Location = new System.Drawing.Point(76, 12);
            this.dlbFilter.Name = "dlbFilter";
            this.dlbFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbFilter.Size = new System.Drawing.Size(229, 20);
            this.dlbFilter.StyleController = this.layoutControl1;
            this.dlbFilter.TabIndex = 32;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem1,
            this.layoutControlItem8,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 0);
            this.Root.Size = new System.Drawing.Size(999, 441);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dlbFilter;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(300, 27);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(300, 27);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(300, 30);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Month filter";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.GridVouchers;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(985, 374);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.BtnVoucher;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 404);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(120, 30);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtID;
            this.layoutControlItem5.Location = new System.Drawing.Point(120, 404);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(86, 27);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(86, 27);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlItem5.Size = new System.Drawing.Size(86, 30);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Selected voucher";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.dlbPrinters;
            this.layoutControlItem6.Location = new System.Drawing.Point(206, 404);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(217, 27);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(217, 27);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlItem6.Size = new System.Drawing.Size(217, 30);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Printer";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(55, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(300, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(595, 30);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.BtnRefresh;
            this.layoutControlItem8.Location = new System.Drawing.Point(895, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(90, 30);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(90, 30);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(90, 30);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(423, 404);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(562, 30);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // TimerRefresh
            // 
            this.TimerRefresh.Tick += new System.EventHandler(this.TimerRefresh_Tick);
            // 
            // GiftVoucherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 448);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("GiftVoucherForm.IconOptions.Icon")));
            this.Name = "GiftVoucherForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.Text = "GiftVoucherForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlbPrinters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridVouchers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsGiftVoucher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewVouchers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecipientButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpiryButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessageButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoteButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private WelraRix.App.UiControls.DropListEx dlbPrinters;
        private WelraRix.App.UiControls.TextEx txtID;
        private DevExpress.XtraEditors.SimpleButton BtnVoucher;
        private WelraRix.App.UiControls.GridEx GridVouchers;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewVouchers;
        private WelraRix.App.UiControls.DropListEx dlbFilter;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton BtnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private System.Windows.Forms.Timer TimerRefresh;
        private System.Windows.Forms.BindingSource BsGiftVoucher;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PosTransaction;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PosTransItem;
        private DevExpress.XtraGrid.Columns.GridColumn colItemName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Customer;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Person;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucher;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchaser;
        private DevExpress.XtraGrid.Columns.GridColumn colRedeemedBySale;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colExpiryDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_RetailItem;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceEx;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucherMessage;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit NoteButtonEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RecipientButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit MessageButtonEdit;
        private DevExpress.XtraGrid.Columns.GridColumn ColPurchaserEmail;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ExpiryButtonEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colBalance;
    }
}
