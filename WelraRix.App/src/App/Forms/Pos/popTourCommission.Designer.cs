namespace WelraRix.App.Forms.Pos
{
    partial class popTourCommission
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(popTourCommission));
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.BtnSettleAll = new DevExpress.XtraEditors.SimpleButton();
            this.LblAlert = new DevExpress.XtraEditors.LabelControl();
            this.gridEx2 = new WelraRix.App.UiControls.GridEx();
            this.BsTourCodes = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_TourBooking1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Product = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Account1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTourCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNxID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoucherRef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSettlement = new DevExpress.XtraEditors.SimpleButton();
            this.TxtTourCode = new DevExpress.XtraEditors.TextEdit();
            this.gridEx1 = new WelraRix.App.UiControls.GridEx();
            this.BsCommission = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_PosCommission = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PosTransaction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_TourBooking = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Account = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Person = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PosTransItem_Settlement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColUnsettled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.EmptySpaceItemCaption = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEx2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsTourCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTourCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsCommission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmptySpaceItemCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.BtnSettleAll);
            this.dataLayoutControl1.Controls.Add(this.LblAlert);
            this.dataLayoutControl1.Controls.Add(this.gridEx2);
            this.dataLayoutControl1.Controls.Add(this.BtnRefresh);
            this.dataLayoutControl1.Controls.Add(this.BtnSettlement);
            this.dataLayoutControl1.Controls.Add(this.TxtTourCode);
            this.dataLayoutControl1.Controls.Add(this.gridEx1);
            this.dataLayoutControl1.Controls.Add(this.btnCancel);
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(647, 164, 250, 350);
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(1031, 476);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // BtnSettleAll
            // 
            this.BtnSettleAll.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.BtnSettleAll.ImageOptions.ImageToTextIndent = 100;
            this.BtnSettleAll.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopRight;
            this.BtnSettleAll.Location = new System.Drawing.Point(334, 429);
            this.BtnSettleAll.Name = "BtnSettleAll";
            this.BtnSettleAll.Size = new System.Drawing.Size(136, 35);
            this.BtnSettleAll.StyleController = this.dataLayoutControl1;
            this.BtnSettleAll.TabIndex = 77;
            this.BtnSettleAll.Text = "Settle all";
            this.BtnSettleAll.Click += new System.EventHandler(this.BtnSettleAll_Click);
            // 
            // LblAlert
            // 
            this.LblAlert.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LblAlert.Appearance.ForeColor = System.Drawing.Color.Red;
            this.LblAlert.Appearance.Options.UseFont = true;
            this.LblAlert.Appearance.Options.UseForeColor = true;
            this.LblAlert.Appearance.Options.UseTextOptions = true;
            this.LblAlert.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.LblAlert.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LblAlert.Location = new System.Drawing.Point(12, 429);
            this.LblAlert.Name = "LblAlert";
            this.LblAlert.Size = new System.Drawing.Size(318, 13);
            this.LblAlert.StyleController = this.dataLayoutControl1;
            this.LblAlert.TabIndex = 76;
            this.LblAlert.Text = "labelControl1";
            // 
            // gridEx2
            // 
            this.gridEx2._AllowColorOverride = false;
            this.gridEx2._AllowDelete = false;
            this.gridEx2._AllowFillSelected = true;
            this.gridEx2._AllowMerge = true;
            this.gridEx2._CheckBoxSelectorFieldName = "";
            this.gridEx2._Editable = true;
            this.gridEx2._EditableWhite = true;
            this.gridEx2._HideGroupCaptionHeader = null;
            this.gridEx2._HightlightEditableColumns = false;
            this.gridEx2._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridEx2._IncludeGroupRowsInMultiSelect = true;
            this.gridEx2._ShowExpandButton = false;
            this.gridEx2._SummariesInGroupingRow = false;
            this.gridEx2._ViewExpanded = false;
            this.gridEx2.DataSource = this.BsTourCodes;
            this.gridEx2.HighlightIfFocused = false;
            this.gridEx2.Location = new System.Drawing.Point(12, 12);
            this.gridEx2.MainView = this.gridView2;
            this.gridEx2.Name = "gridEx2";
            this.gridEx2.Size = new System.Drawing.Size(318, 413);
            this.gridEx2.TabIndex = 75;
            this.gridEx2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // BsTourCodes
            // 
            this.BsTourCodes.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.BookingBO.BookHeader);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_TourBooking1,
            this.colFk_Product,
            this.colFk_Account1,
            this.colBookName,
            this.colTourCode,
            this.colNxID,
            this.colAccountName,
            this.colVoucherRef,
            this.colStartDateTime});
            this.gridView2.GridControl = this.gridEx2;
            this.gridView2.GroupPanelText = "Drag column here for grouping";
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView2.OptionsView.ShowDetailButtons = false;
            this.gridView2.OptionsView.ShowGroupedColumns = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            this.gridView2.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.RowHeight = 25;
            // 
            // colFk_TourBooking1
            // 
            this.colFk_TourBooking1.FieldName = "Fk_TourBooking";
            this.colFk_TourBooking1.MinWidth = 21;
            this.colFk_TourBooking1.Name = "colFk_TourBooking1";
            this.colFk_TourBooking1.OptionsColumn.AllowEdit = false;
            this.colFk_TourBooking1.Width = 81;
            // 
            // colFk_Product
            // 
            this.colFk_Product.FieldName = "Fk_Product";
            this.colFk_Product.MinWidth = 21;
            this.colFk_Product.Name = "colFk_Product";
            this.colFk_Product.OptionsColumn.AllowEdit = false;
            this.colFk_Product.Width = 81;
            // 
            // colFk_Account1
            // 
            this.colFk_Account1.FieldName = "Fk_Account";
            this.colFk_Account1.MinWidth = 21;
            this.colFk_Account1.Name = "colFk_Account1";
            this.colFk_Account1.OptionsColumn.AllowEdit = false;
            this.colFk_Account1.Width = 81;
            // 
            // colBookName
            // 
            this.colBookName.FieldName = "BookName";
            this.colBookName.MinWidth = 21;
            this.colBookName.Name = "colBookName";
            this.colBookName.OptionsColumn.AllowEdit = false;
            this.colBookName.Visible = true;
            this.colBookName.VisibleIndex = 1;
            this.colBookName.Width = 81;
            // 
            // colTourCode
            // 
            this.colTourCode.FieldName = "TourCode";
            this.colTourCode.MinWidth = 21;
            this.colTourCode.Name = "colTourCode";
            this.colTourCode.OptionsColumn.AllowEdit = false;
            this.colTourCode.Visible = true;
            this.colTourCode.VisibleIndex = 0;
            this.colTourCode.Width = 81;
            // 
            // colNxID
            // 
            this.colNxID.FieldName = "NxID";
            this.colNxID.MinWidth = 21;
            this.colNxID.Name = "colNxID";
            this.colNxID.OptionsColumn.AllowEdit = false;
            this.colNxID.Width = 81;
            // 
            // colAccountName
            // 
            this.colAccountName.FieldName = "AccountName";
            this.colAccountName.MinWidth = 21;
            this.colAccountName.Name = "colAccountName";
            this.colAccountName.OptionsColumn.AllowEdit = false;
            this.colAccountName.Visible = true;
            this.colAccountName.VisibleIndex = 2;
            this.colAccountName.Width = 81;
            // 
            // colVoucherRef
            // 
            this.colVoucherRef.FieldName = "VoucherRef";
            this.colVoucherRef.MinWidth = 21;
            this.colVoucherRef.Name = "colVoucherRef";
            this.colVoucherRef.OptionsColumn.AllowEdit = false;
            this.colVoucherRef.Width = 81;
            // 
            // colStartDateTime
            // 
            this.colStartDateTime.FieldName = "StartDateTime";
            this.colStartDateTime.MinWidth = 21;
            this.colStartDateTime.Name = "colStartDateTime";
            this.colStartDateTime.OptionsColumn.AllowEdit = false;
            this.colStartDateTime.Width = 81;
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh16;
            this.BtnRefresh.ImageOptions.ImageToTextIndent = 100;
            this.BtnRefresh.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopRight;
            this.BtnRefresh.Location = new System.Drawing.Point(903, 12);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(116, 38);
            this.BtnRefresh.StyleController = this.dataLayoutControl1;
            this.BtnRefresh.TabIndex = 74;
            this.BtnRefresh.Text = "Refresh";
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // BtnSettlement
            // 
            this.BtnSettlement.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.BtnSettlement.ImageOptions.ImageToTextIndent = 100;
            this.BtnSettlement.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopRight;
            this.BtnSettlement.Location = new System.Drawing.Point(682, 429);
            this.BtnSettlement.Name = "BtnSettlement";
            this.BtnSettlement.Size = new System.Drawing.Size(253, 35);
            this.BtnSettlement.StyleController = this.dataLayoutControl1;
            this.BtnSettlement.TabIndex = 73;
            this.BtnSettlement.Text = "Settlement";
            this.BtnSettlement.Click += new System.EventHandler(this.BtnSettlement_Click);
            // 
            // TxtTourCode
            // 
            this.TxtTourCode.EditValue = "TT";
            this.TxtTourCode.Enabled = false;
            this.TxtTourCode.Location = new System.Drawing.Point(394, 12);
            this.TxtTourCode.Name = "TxtTourCode";
            this.TxtTourCode.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 19.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtTourCode.Properties.Appearance.Options.UseFont = true;
            this.TxtTourCode.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtTourCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TxtTourCode.Properties.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.TxtTourCode.Size = new System.Drawing.Size(92, 38);
            this.TxtTourCode.StyleController = this.dataLayoutControl1;
            this.TxtTourCode.TabIndex = 71;
            // 
            // gridEx1
            // 
            this.gridEx1._AllowColorOverride = false;
            this.gridEx1._AllowDelete = false;
            this.gridEx1._AllowFillSelected = true;
            this.gridEx1._AllowMerge = true;
            this.gridEx1._CheckBoxSelectorFieldName = "";
            this.gridEx1._Editable = true;
            this.gridEx1._EditableWhite = true;
            this.gridEx1._HideGroupCaptionHeader = null;
            this.gridEx1._HightlightEditableColumns = false;
            this.gridEx1._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridEx1._IncludeGroupRowsInMultiSelect = true;
            this.gridEx1._ShowExpandButton = false;
            this.gridEx1._SummariesInGroupingRow = false;
            this.gridEx1._ViewExpanded = false;
            this.gridEx1.DataSource = this.BsCommission;
            this.gridEx1.HighlightIfFocused = false;
            this.gridEx1.Location = new System.Drawing.Point(334, 54);
            this.gridEx1.MainView = this.gridView1;
            this.gridEx1.Name = "gridEx1";
            this.gridEx1.Size = new System.Drawing.Size(685, 371);
            this.gridEx1.TabIndex = 11;
            this.gridEx1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // BsCommission
            // 
            this.BsCommission.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PosBO.TourCommission);
            this.BsCommission.CurrentChanged += new System.EventHandler(this.BsCommission_CurrentChanged);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_PosCommission,
            this.colFk_PosTransaction,
            this.colFk_TourBooking,
            this.colFk_Account,
            this.colFk_Person,
            this.colFk_PosTransItem_Settlement,
            this.colNote,
            this.colAmount,
            this.ColName,
            this.ColUnsettled});
            this.gridView1.GridControl = this.gridEx1;
            this.gridView1.GroupCount = 1;
            this.gridView1.GroupPanelText = "Drag column here for grouping";
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Unsettled", null, "                       Amount to settle: {0:$0.00}")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupedColumns = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.RowHeight = 25;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.ColName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colFk_PosCommission
            // 
            this.colFk_PosCommission.FieldName = "Fk_PosCommission";
            this.colFk_PosCommission.Name = "colFk_PosCommission";
            // 
            // colFk_PosTransaction
            // 
            this.colFk_PosTransaction.Caption = "Transaction #";
            this.colFk_PosTransaction.FieldName = "Fk_PosTransaction";
            this.colFk_PosTransaction.MaxWidth = 90;
            this.colFk_PosTransaction.MinWidth = 90;
            this.colFk_PosTransaction.Name = "colFk_PosTransaction";
            this.colFk_PosTransaction.Visible = true;
            this.colFk_PosTransaction.VisibleIndex = 0;
            this.colFk_PosTransaction.Width = 90;
            // 
            // colFk_TourBooking
            // 
            this.colFk_TourBooking.FieldName = "Fk_TourBooking";
            this.colFk_TourBooking.Name = "colFk_TourBooking";
            // 
            // colFk_Account
            // 
            this.colFk_Account.FieldName = "Fk_Account";
            this.colFk_Account.Name = "colFk_Account";
            // 
            // colFk_Person
            // 
            this.colFk_Person.FieldName = "Fk_Person";
            this.colFk_Person.Name = "colFk_Person";
            // 
            // colFk_PosTransItem_Settlement
            // 
            this.colFk_PosTransItem_Settlement.FieldName = "Fk_PosTransItem_Settlement";
            this.colFk_PosTransItem_Settlement.Name = "colFk_PosTransItem_Settlement";
            // 
            // colNote
            // 
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 2;
            this.colNote.Width = 251;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "Amount";
            this.colAmount.DisplayFormat.FormatString = "$0.00";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.MaxWidth = 80;
            this.colAmount.MinWidth = 80;
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 3;
            this.colAmount.Width = 80;
            // 
            // ColName
            // 
            this.ColName.Caption = "Name";
            this.ColName.FieldName = "Name";
            this.ColName.Name = "ColName";
            this.ColName.Visible = true;
            this.ColName.VisibleIndex = 1;
            this.ColName.Width = 184;
            // 
            // ColUnsettled
            // 
            this.ColUnsettled.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ColUnsettled.AppearanceCell.Options.UseFont = true;
            this.ColUnsettled.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ColUnsettled.AppearanceHeader.Options.UseFont = true;
            this.ColUnsettled.Caption = "To settle";
            this.ColUnsettled.DisplayFormat.FormatString = "$0.00";
            this.ColUnsettled.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColUnsettled.FieldName = "Unsettled";
            this.ColUnsettled.MaxWidth = 100;
            this.ColUnsettled.MinWidth = 100;
            this.ColUnsettled.Name = "ColUnsettled";
            this.ColUnsettled.Visible = true;
            this.ColUnsettled.VisibleIndex = 4;
            this.ColUnsettled.Width = 100;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.btnCancel.Location = new System.Drawing.Point(939, 429);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 35);
            this.btnCancel.StyleController = this.dataLayoutControl1;
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.EmptySpaceItemCaption,
            this.layoutControlItem5,
            this.emptySpaceItem1,
            this.layoutControlItem6,
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1031, 476);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnCancel;
            this.layoutControlItem3.Location = new System.Drawing.Point(927, 417);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(84, 39);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(84, 39);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(84, 39);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridEx1;
            this.layoutControlItem1.Location = new System.Drawing.Point(322, 42);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(689, 375);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.TxtTourCode;
            this.layoutControlItem2.Location = new System.Drawing.Point(322, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(156, 42);
            this.layoutControlItem2.Text = "Tour code";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(48, 13);
            // 
            // EmptySpaceItemCaption
            // 
            this.EmptySpaceItemCaption.AllowHotTrack = false;
            this.EmptySpaceItemCaption.Location = new System.Drawing.Point(478, 0);
            this.EmptySpaceItemCaption.Name = "EmptySpaceItemCaption";
            this.EmptySpaceItemCaption.Size = new System.Drawing.Size(413, 42);
            this.EmptySpaceItemCaption.Text = " ";
            this.EmptySpaceItemCaption.TextSize = new System.Drawing.Size(48, 0);
            this.EmptySpaceItemCaption.TextVisible = true;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.BtnSettlement;
            this.layoutControlItem5.Location = new System.Drawing.Point(670, 417);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(257, 39);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(257, 39);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(257, 39);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(462, 417);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(208, 39);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.BtnRefresh;
            this.layoutControlItem6.Location = new System.Drawing.Point(891, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(120, 50);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(120, 10);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(120, 42);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridEx2;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(322, 417);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.LblAlert;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 417);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(322, 39);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.BtnSettleAll;
            this.layoutControlItem8.Location = new System.Drawing.Point(322, 417);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(140, 39);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(140, 39);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(140, 39);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // popTourCommission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1031, 476);
            this.Controls.Add(this.dataLayoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("popTourCommission.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "popTourCommission";
            this.Text = "Tour commission settlement";
            this.Load += new System.EventHandler(this.popTourCommission_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEx2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsTourCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTourCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsCommission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmptySpaceItemCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private WelraRix.App.UiControls.GridEx gridEx1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit TxtTourCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem EmptySpaceItemCaption;
        private System.Windows.Forms.BindingSource BsCommission;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PosCommission;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PosTransaction;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_TourBooking;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Account;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Person;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PosTransItem_Settlement;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn ColName;
        private DevExpress.XtraEditors.SimpleButton BtnSettlement;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton BtnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private WelraRix.App.UiControls.GridEx gridEx2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.BindingSource BsTourCodes;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_TourBooking1;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Product;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Account1;
        private DevExpress.XtraGrid.Columns.GridColumn colBookName;
        private DevExpress.XtraGrid.Columns.GridColumn colTourCode;
        private DevExpress.XtraGrid.Columns.GridColumn colNxID;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountName;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucherRef;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn ColUnsettled;
        private DevExpress.XtraEditors.LabelControl LblAlert;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton BtnSettleAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    }
}
