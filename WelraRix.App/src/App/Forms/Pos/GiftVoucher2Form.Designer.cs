namespace WelraRix.App.Forms.Pos
{
    partial class GiftVoucher2Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GiftVoucher2Form));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.TxtVoucher = new DevExpress.XtraEditors.ButtonEdit();
            this.GridVouchers = new DevExpress.XtraGrid.GridControl();
            this.BsGiftVoucher = new System.Windows.Forms.BindingSource(this.components);
            this.GridViewVouchers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRecipientFullName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PosKeyList = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkTrans = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colFk_GiftVoucher1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Person_Purchaser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoucherReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colPurchaserFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchaserEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaleDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpiryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColPrivateNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCloseDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkBalance = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemHypertextLabel1 = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.chkSearchClosed = new DevExpress.XtraEditors.CheckEdit();
            this.TxtRecipient = new DevExpress.XtraEditors.ButtonEdit();
            this.TxtPurchaser = new DevExpress.XtraEditors.ButtonEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TimerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtVoucher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridVouchers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsGiftVoucher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewVouchers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkTrans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSearchClosed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRecipient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPurchaser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.TxtVoucher);
            this.layoutControl1.Controls.Add(this.GridVouchers);
            this.layoutControl1.Controls.Add(this.chkSearchClosed);
            this.layoutControl1.Controls.Add(this.TxtRecipient);
            this.layoutControl1.Controls.Add(this.TxtPurchaser);
            this.layoutControl1.Controls.Add(this.label1);
            this.layoutControl1.Controls.Add(this.BtnRefresh);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1321, 508);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // TxtVoucher
            // 
            this.TxtVoucher.EditValue = "";
            this.TxtVoucher.Location = new System.Drawing.Point(194, 15);
            this.TxtVoucher.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtVoucher.Name = "TxtVoucher";
            this.TxtVoucher.Properties.NullValuePrompt = "part of voucher reference";
            this.TxtVoucher.Size = new System.Drawing.Size(176, 22);
            this.TxtVoucher.StyleController = this.layoutControl1;
            this.TxtVoucher.TabIndex = 49;
            // 
            // GridVouchers
            // 
            this.GridVouchers.DataSource = this.BsGiftVoucher;
            this.GridVouchers.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.GridVouchers.Location = new System.Drawing.Point(10, 54);
            this.GridVouchers.MainView = this.GridViewVouchers;
            this.GridVouchers.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.GridVouchers.Name = "GridVouchers";
            this.GridVouchers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHypertextLabel1,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemHyperLinkBalance,
            this.repositoryItemHyperLinkTrans,
            this.repositoryItemHyperLinkEdit2});
            this.GridVouchers.ShowOnlyPredefinedDetails = true;
            this.GridVouchers.Size = new System.Drawing.Size(1301, 452);
            this.GridVouchers.TabIndex = 48;
            this.GridVouchers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewVouchers});
            // 
            // BsGiftVoucher
            // 
            this.BsGiftVoucher.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.GiftVoucherBO.Search);
            // 
            // GridViewVouchers
            // 
            this.GridViewVouchers.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.GridViewVouchers.Appearance.Empty.Options.UseBackColor = true;
            this.GridViewVouchers.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.GridViewVouchers.Appearance.OddRow.Options.UseBackColor = true;
            this.GridViewVouchers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRecipientFullName1,
            this.colFk_PosKeyList,
            this.colFk_GiftVoucher1,
            this.colFk_Person_Purchaser,
            this.colVoucherReference,
            this.colPurchaserFullName,
            this.colPurchaserEmail,
            this.colItemName,
            this.colSaleDateTime,
            this.colExpiryDate,
            this.ColPrivateNote,
            this.colCloseDate,
            this.colValue,
            this.colBalance});
            this.GridViewVouchers.GridControl = this.GridVouchers;
            this.GridViewVouchers.Name = "GridViewVouchers";
            this.GridViewVouchers.OptionsView.ShowGroupPanel = false;
            this.GridViewVouchers.OptionsView.ShowIndicator = false;
            this.GridViewVouchers.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewVouchers.RowHeight = 31;
            // 
            // colRecipientFullName1
            // 
            this.colRecipientFullName1.Caption = "Recipient";
            this.colRecipientFullName1.FieldName = "RecipientFullName";
            this.colRecipientFullName1.MinWidth = 24;
            this.colRecipientFullName1.Name = "colRecipientFullName1";
            this.colRecipientFullName1.OptionsColumn.AllowEdit = false;
            this.colRecipientFullName1.OptionsColumn.ReadOnly = true;
            this.colRecipientFullName1.Visible = true;
            this.colRecipientFullName1.VisibleIndex = 3;
            this.colRecipientFullName1.Width = 141;
            // 
            // colFk_PosKeyList
            // 
            this.colFk_PosKeyList.AppearanceCell.Options.UseTextOptions = true;
            this.colFk_PosKeyList.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFk_PosKeyList.Caption = "Transactions";
            this.colFk_PosKeyList.ColumnEdit = this.repositoryItemHyperLinkTrans;
            this.colFk_PosKeyList.FieldName = "Fk_PosKeyList";
            this.colFk_PosKeyList.MaxWidth = 140;
            this.colFk_PosKeyList.MinWidth = 140;
            this.colFk_PosKeyList.Name = "colFk_PosKeyList";
            this.colFk_PosKeyList.OptionsColumn.AllowEdit = false;
            this.colFk_PosKeyList.OptionsColumn.ReadOnly = true;
            this.colFk_PosKeyList.Visible = true;
            this.colFk_PosKeyList.VisibleIndex = 5;
            this.colFk_PosKeyList.Width = 140;
            // 
            // repositoryItemHyperLinkTrans
            // 
            this.repositoryItemHyperLinkTrans.AutoHeight = false;
            this.repositoryItemHyperLinkTrans.Name = "repositoryItemHyperLinkTrans";
            // 
            // colFk_GiftVoucher1
            // 
            this.colFk_GiftVoucher1.Caption = "Gift voucher ID";
            this.colFk_GiftVoucher1.FieldName = "Fk_GiftVoucher";
            this.colFk_GiftVoucher1.MinWidth = 24;
            this.colFk_GiftVoucher1.Name = "colFk_GiftVoucher1";
            this.colFk_GiftVoucher1.OptionsColumn.AllowEdit = false;
            this.colFk_GiftVoucher1.OptionsColumn.ReadOnly = true;
            this.colFk_GiftVoucher1.Width = 94;
            // 
            // colFk_Person_Purchaser
            // 
            this.colFk_Person_Purchaser.FieldName = "Fk_Person_Purchaser";
            this.colFk_Person_Purchaser.MinWidth = 24;
            this.colFk_Person_Purchaser.Name = "colFk_Person_Purchaser";
            this.colFk_Person_Purchaser.OptionsColumn.AllowEdit = false;
            this.colFk_Person_Purchaser.OptionsColumn.ReadOnly = true;
            this.colFk_Person_Purchaser.Width = 94;
            // 
            // colVoucherReference
            // 
            this.colVoucherReference.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colVoucherReference.AppearanceCell.Options.UseFont = true;
            this.colVoucherReference.Caption = "Voucher";
            this.colVoucherReference.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.colVoucherReference.FieldName = "VoucherReference";
            this.colVoucherReference.MaxWidth = 117;
            this.colVoucherReference.MinWidth = 117;
            this.colVoucherReference.Name = "colVoucherReference";
            this.colVoucherReference.OptionsColumn.AllowEdit = false;
            this.colVoucherReference.OptionsColumn.ReadOnly = true;
            this.colVoucherReference.Visible = true;
            this.colVoucherReference.VisibleIndex = 0;
            this.colVoucherReference.Width = 117;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // colPurchaserFullName
            // 
            this.colPurchaserFullName.Caption = "Purchaser";
            this.colPurchaserFullName.FieldName = "PurchaserFullName";
            this.colPurchaserFullName.MinWidth = 24;
            this.colPurchaserFullName.Name = "colPurchaserFullName";
            this.colPurchaserFullName.OptionsColumn.AllowEdit = false;
            this.colPurchaserFullName.OptionsColumn.ReadOnly = true;
            this.colPurchaserFullName.Visible = true;
            this.colPurchaserFullName.VisibleIndex = 2;
            this.colPurchaserFullName.Width = 174;
            // 
            // colPurchaserEmail
            // 
            this.colPurchaserEmail.FieldName = "PurchaserEmail";
            this.colPurchaserEmail.MinWidth = 24;
            this.colPurchaserEmail.Name = "colPurchaserEmail";
            this.colPurchaserEmail.OptionsColumn.AllowEdit = false;
            this.colPurchaserEmail.OptionsColumn.ReadOnly = true;
            this.colPurchaserEmail.Width = 94;
            // 
            // colItemName
            // 
            this.colItemName.Caption = "Item";
            this.colItemName.FieldName = "ItemName";
            this.colItemName.MinWidth = 24;
            this.colItemName.Name = "colItemName";
            this.colItemName.OptionsColumn.AllowEdit = false;
            this.colItemName.OptionsColumn.ReadOnly = true;
            this.colItemName.Visible = true;
            this.colItemName.VisibleIndex = 1;
            this.colItemName.Width = 141;
            // 
            // colSaleDateTime
            // 
            this.colSaleDateTime.Caption = "Sale date";
            this.colSaleDateTime.FieldName = "SaleDateTime";
            this.colSaleDateTime.MinWidth = 24;
            this.colSaleDateTime.Name = "colSaleDateTime";
            this.colSaleDateTime.OptionsColumn.AllowEdit = false;
            this.colSaleDateTime.OptionsColumn.ReadOnly = true;
            this.colSaleDateTime.Width = 94;
            // 
            // colExpiryDate
            // 
            this.colExpiryDate.Caption = "Expiry";
            this.colExpiryDate.DisplayFormat.FormatString = "ddd d MMM yyyy";
            this.colExpiryDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colExpiryDate.FieldName = "ExpiryDate";
            this.colExpiryDate.MaxWidth = 117;
            this.colExpiryDate.MinWidth = 128;
            this.colExpiryDate.Name = "colExpiryDate";
            this.colExpiryDate.OptionsColumn.AllowEdit = false;
            this.colExpiryDate.OptionsColumn.ReadOnly = true;
            this.colExpiryDate.Visible = true;
            this.colExpiryDate.VisibleIndex = 6;
            this.colExpiryDate.Width = 128;
            // 
            // ColPrivateNote
            // 
            this.ColPrivateNote.Caption = "Note";
            this.ColPrivateNote.FieldName = "PrivateNote";
            this.ColPrivateNote.MinWidth = 25;
            this.ColPrivateNote.Name = "ColPrivateNote";
            this.ColPrivateNote.OptionsColumn.AllowEdit = false;
            this.ColPrivateNote.OptionsColumn.ReadOnly = true;
            this.ColPrivateNote.Visible = true;
            this.ColPrivateNote.VisibleIndex = 4;
            this.ColPrivateNote.Width = 224;
            // 
            // colCloseDate
            // 
            this.colCloseDate.FieldName = "CloseDate";
            this.colCloseDate.MinWidth = 24;
            this.colCloseDate.Name = "colCloseDate";
            this.colCloseDate.OptionsColumn.AllowEdit = false;
            this.colCloseDate.OptionsColumn.ReadOnly = true;
            this.colCloseDate.Width = 94;
            // 
            // colValue
            // 
            this.colValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colValue.Caption = "Value";
            this.colValue.DisplayFormat.FormatString = "$0.00";
            this.colValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValue.FieldName = "Value";
            this.colValue.MaxWidth = 80;
            this.colValue.MinWidth = 80;
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowEdit = false;
            this.colValue.OptionsColumn.ReadOnly = true;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 7;
            this.colValue.Width = 80;
            // 
            // colBalance
            // 
            this.colBalance.AppearanceHeader.Options.UseTextOptions = true;
            this.colBalance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBalance.Caption = "Balance";
            this.colBalance.ColumnEdit = this.repositoryItemHyperLinkBalance;
            this.colBalance.DisplayFormat.FormatString = "$0.00";
            this.colBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBalance.FieldName = "Balance";
            this.colBalance.MaxWidth = 80;
            this.colBalance.MinWidth = 80;
            this.colBalance.Name = "colBalance";
            this.colBalance.OptionsColumn.AllowEdit = false;
            this.colBalance.OptionsColumn.ReadOnly = true;
            this.colBalance.Visible = true;
            this.colBalance.VisibleIndex = 8;
            this.colBalance.Width = 80;
            // 
            // repositoryItemHyperLinkBalance
            // 
            this.repositoryItemHyperLinkBalance.AutoHeight = false;
            this.repositoryItemHyperLinkBalance.Name = "repositoryItemHyperLinkBalance";
            // 
            // repositoryItemHypertextLabel1
            // 
            this.repositoryItemHypertextLabel1.Name = "repositoryItemHypertextLabel1";
            // 
            // repositoryItemHyperLinkEdit2
            // 
            this.repositoryItemHyperLinkEdit2.AutoHeight = false;
            this.repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            // 
            // chkSearchClosed
            // 
            this.chkSearchClosed.Location = new System.Drawing.Point(1023, 15);
            this.chkSearchClosed.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.chkSearchClosed.Name = "chkSearchClosed";
            this.chkSearchClosed.Properties.Caption = "Search closed";
            this.chkSearchClosed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkSearchClosed.Size = new System.Drawing.Size(142, 24);
            this.chkSearchClosed.StyleController = this.layoutControl1;
            this.chkSearchClosed.TabIndex = 47;
            // 
            // TxtRecipient
            // 
            this.TxtRecipient.EditValue = "";
            this.TxtRecipient.Location = new System.Drawing.Point(779, 15);
            this.TxtRecipient.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtRecipient.Name = "TxtRecipient";
            this.TxtRecipient.Properties.NullValuePrompt = "part of name or dedication caption";
            this.TxtRecipient.Size = new System.Drawing.Size(232, 22);
            this.TxtRecipient.StyleController = this.layoutControl1;
            this.TxtRecipient.TabIndex = 46;
            // 
            // TxtPurchaser
            // 
            this.TxtPurchaser.EditValue = "";
            this.TxtPurchaser.Location = new System.Drawing.Point(451, 15);
            this.TxtPurchaser.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtPurchaser.Name = "TxtPurchaser";
            this.TxtPurchaser.Properties.NullValuePrompt = "part of name or part of email";
            this.TxtPurchaser.Size = new System.Drawing.Size(247, 22);
            this.TxtPurchaser.StyleController = this.layoutControl1;
            this.TxtPurchaser.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 25);
            this.label1.TabIndex = 44;
            this.label1.Text = "Search";
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh_16x16;
            this.BtnRefresh.Location = new System.Drawing.Point(1210, 11);
            this.BtnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(101, 33);
            this.BtnRefresh.StyleController = this.layoutControl1;
            this.BtnRefresh.TabIndex = 26;
            this.BtnRefresh.Text = "Refresh";
            this.BtnRefresh.Click += new System.EventHandler(this.EnableTimer_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem6,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 9, 0);
            this.Root.Size = new System.Drawing.Size(1321, 508);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(1163, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(37, 43);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.BtnRefresh;
            this.layoutControlItem8.Location = new System.Drawing.Point(1200, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(105, 37);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(105, 37);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(105, 43);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.label1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 9, 9);
            this.layoutControlItem1.Size = new System.Drawing.Size(111, 43);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.TxtPurchaser;
            this.layoutControlItem2.Location = new System.Drawing.Point(368, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.layoutControlItem2.Size = new System.Drawing.Size(328, 43);
            this.layoutControlItem2.Text = "Purchaser";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(57, 16);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.chkSearchClosed;
            this.layoutControlItem7.Location = new System.Drawing.Point(1009, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.layoutControlItem7.Size = new System.Drawing.Size(154, 43);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.GridVouchers;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(1305, 456);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.TxtRecipient;
            this.layoutControlItem6.Location = new System.Drawing.Point(696, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.layoutControlItem6.Size = new System.Drawing.Size(313, 43);
            this.layoutControlItem6.Text = "Recipient";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(57, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.TxtVoucher;
            this.layoutControlItem3.Location = new System.Drawing.Point(111, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.layoutControlItem3.Size = new System.Drawing.Size(257, 43);
            this.layoutControlItem3.Text = "Voucher";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(57, 16);
            // 
            // TimerRefresh
            // 
            this.TimerRefresh.Tick += new System.EventHandler(this.TimerRefresh_Tick);
            // 
            // GiftVoucher2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1321, 517);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("GiftVoucher2Form.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "GiftVoucher2Form";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 9);
            this.Text = "GiftVoucherForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtVoucher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridVouchers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsGiftVoucher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewVouchers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkTrans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSearchClosed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRecipient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPurchaser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton BtnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private System.Windows.Forms.Timer TimerRefresh;
        private System.Windows.Forms.BindingSource BsGiftVoucher;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl GridVouchers;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewVouchers;
        private DevExpress.XtraEditors.CheckEdit chkSearchClosed;
        private DevExpress.XtraEditors.ButtonEdit TxtRecipient;
        private DevExpress.XtraEditors.ButtonEdit TxtPurchaser;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn colRecipientFullName1;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PosKeyList;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_GiftVoucher1;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Person_Purchaser;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucherReference;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchaserFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchaserEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colItemName;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colExpiryDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCloseDate;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colBalance;
        private DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel repositoryItemHypertextLabel1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkBalance;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkTrans;
        private DevExpress.XtraEditors.ButtonEdit TxtVoucher;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn ColPrivateNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
    }
}
