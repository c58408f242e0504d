namespace WelraRix.App.Forms.Pos
{
    partial class popChargePerson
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(popChargePerson));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lblPayStatus = new DevExpress.XtraEditors.LabelControl();
            this.BalanceText = new DevExpress.XtraEditors.TextEdit();
            this.BtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ChargeAmount = new WelraRix.App.UiControls.TextEx();
            this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.nxWebBrowser = new WelraRix.App.Components.NxWebBrowser();
            this.TransactionsGrid = new DevExpress.XtraGrid.GridControl();
            this.TransactionsBS = new System.Windows.Forms.BindingSource(this.components);
            this.TransactionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFK_PosTransaction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFK_PosTransPayment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFK_Person1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTill = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaleValueInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChargeValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsVoid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNxGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RefreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.TextSearch = new WelraRix.App.UiControls.TextEx();
            this.PersonSearchGrid = new WelraRix.App.UiControls.GridEx();
            this.PersonBS = new System.Windows.Forms.BindingSource(this.components);
            this.CustomersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Person = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColPersonBal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColNote1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColIdentifier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabControl = new DevExpress.XtraLayout.TabbedControlGroup();
            this.SearchTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TransactionsTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.timerSearch = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BalanceText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChargeAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nxWebBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonSearchGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lblPayStatus);
            this.layoutControl1.Controls.Add(this.BalanceText);
            this.layoutControl1.Controls.Add(this.BtnOK);
            this.layoutControl1.Controls.Add(this.ChargeAmount);
            this.layoutControl1.Controls.Add(this.CloseButton);
            this.layoutControl1.Controls.Add(this.nxWebBrowser);
            this.layoutControl1.Controls.Add(this.TransactionsGrid);
            this.layoutControl1.Controls.Add(this.RefreshButton);
            this.layoutControl1.Controls.Add(this.TextSearch);
            this.layoutControl1.Controls.Add(this.PersonSearchGrid);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1270, 384, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(747, 444);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lblPayStatus
            // 
            this.lblPayStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPayStatus.Location = new System.Drawing.Point(26, 410);
            this.lblPayStatus.Name = "lblPayStatus";
            this.lblPayStatus.Size = new System.Drawing.Size(247, 13);
            this.lblPayStatus.StyleController = this.layoutControl1;
            this.lblPayStatus.TabIndex = 74;
            this.lblPayStatus.Text = "labelControl1";
            // 
            // BalanceText
            // 
            this.BalanceText.Location = new System.Drawing.Point(226, 374);
            this.BalanceText.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BalanceText.Name = "BalanceText";
            this.BalanceText.Properties.AllowFocused = false;
            this.BalanceText.Properties.Appearance.Options.UseTextOptions = true;
            this.BalanceText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.BalanceText.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.BalanceText.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.BalanceText.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.BalanceText.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.BalanceText.Properties.ReadOnly = true;
            this.BalanceText.Size = new System.Drawing.Size(106, 20);
            this.BalanceText.StyleController = this.layoutControl1;
            this.BalanceText.TabIndex = 73;
            // 
            // BtnOK
            // 
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.BtnOK.Location = new System.Drawing.Point(583, 410);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(76, 32);
            this.BtnOK.StyleController = this.layoutControl1;
            this.BtnOK.TabIndex = 23;
            this.BtnOK.Text = "OK";
            // 
            // ChargeAmount
            // 
            this.ChargeAmount._NoHighLight = false;
            this.ChargeAmount._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.ChargeAmount.Location = new System.Drawing.Point(399, 410);
            this.ChargeAmount.Name = "ChargeAmount";
            this.ChargeAmount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.ChargeAmount.Properties.Appearance.Options.UseFont = true;
            this.ChargeAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.ChargeAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ChargeAmount.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.ChargeAmount.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.ChargeAmount.Properties.Mask.EditMask = "c";
            this.ChargeAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ChargeAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.ChargeAmount.Size = new System.Drawing.Size(158, 30);
            this.ChargeAmount.StyleController = this.layoutControl1;
            this.ChargeAmount.TabIndex = 22;
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.CloseButton.Location = new System.Drawing.Point(663, 410);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(76, 32);
            this.CloseButton.StyleController = this.layoutControl1;
            this.CloseButton.TabIndex = 12;
            this.CloseButton.Text = "Close";
            // 
            // nxWebBrowser
            // 
            this.nxWebBrowser.AllowExternalDrop = true;
            this.nxWebBrowser.CreationProperties = null;
            this.nxWebBrowser.DefaultBackgroundColor = System.Drawing.Color.White;
            this.nxWebBrowser.Location = new System.Drawing.Point(336, 47);
            this.nxWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.nxWebBrowser.Name = "nxWebBrowser";
            this.nxWebBrowser.Size = new System.Drawing.Size(391, 347);
            this.nxWebBrowser.TabIndex = 8;
            this.nxWebBrowser.ZoomFactor = 1D;
            // 
            // TransactionsGrid
            // 
            this.TransactionsGrid.DataSource = this.TransactionsBS;
            this.TransactionsGrid.Location = new System.Drawing.Point(20, 47);
            this.TransactionsGrid.MainView = this.TransactionsGridView;
            this.TransactionsGrid.Name = "TransactionsGrid";
            this.TransactionsGrid.Size = new System.Drawing.Size(312, 323);
            this.TransactionsGrid.TabIndex = 21;
            this.TransactionsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.TransactionsGridView});
            // 
            // TransactionsGridView
            // 
            this.TransactionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFK_PosTransaction,
            this.colFK_PosTransPayment,
            this.colFK_Person1,
            this.colTransDateTime,
            this.colTill,
            this.colUserCode,
            this.colSaleValueInc,
            this.colChargeValue,
            this.colNote,
            this.colIsVoid,
            this.colNxGuid,
            this.ColBalance});
            this.TransactionsGridView.GridControl = this.TransactionsGrid;
            this.TransactionsGridView.Name = "TransactionsGridView";
            this.TransactionsGridView.OptionsBehavior.Editable = false;
            this.TransactionsGridView.OptionsView.ShowGroupPanel = false;
            this.TransactionsGridView.OptionsView.ShowIndicator = false;
            this.TransactionsGridView.RowHeight = 25;
            // 
            // colFK_PosTransaction
            // 
            this.colFK_PosTransaction.Caption = "#";
            this.colFK_PosTransaction.FieldName = "FK_PosTransaction";
            this.colFK_PosTransaction.Name = "colFK_PosTransaction";
            this.colFK_PosTransaction.Visible = true;
            this.colFK_PosTransaction.VisibleIndex = 0;
            this.colFK_PosTransaction.Width = 81;
            // 
            // colFK_PosTransPayment
            // 
            this.colFK_PosTransPayment.FieldName = "FK_PosTransPayment";
            this.colFK_PosTransPayment.Name = "colFK_PosTransPayment";
            // 
            // colFK_Person1
            // 
            this.colFK_Person1.FieldName = "FK_Person";
            this.colFK_Person1.Name = "colFK_Person1";
            // 
            // colTransDateTime
            // 
            this.colTransDateTime.Caption = "Date";
            this.colTransDateTime.DisplayFormat.FormatString = "d MMM yyyy HH:mm";
            this.colTransDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTransDateTime.FieldName = "TransDateTime";
            this.colTransDateTime.Name = "colTransDateTime";
            this.colTransDateTime.Visible = true;
            this.colTransDateTime.VisibleIndex = 1;
            this.colTransDateTime.Width = 106;
            // 
            // colTill
            // 
            this.colTill.FieldName = "Till";
            this.colTill.Name = "colTill";
            // 
            // colUserCode
            // 
            this.colUserCode.FieldName = "UserCode";
            this.colUserCode.Name = "colUserCode";
            // 
            // colSaleValueInc
            // 
            this.colSaleValueInc.Caption = "Sale";
            this.colSaleValueInc.DisplayFormat.FormatString = "$0.00";
            this.colSaleValueInc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSaleValueInc.FieldName = "SaleValueInc";
            this.colSaleValueInc.Name = "colSaleValueInc";
            this.colSaleValueInc.Width = 73;
            // 
            // colChargeValue
            // 
            this.colChargeValue.AppearanceCell.Options.UseTextOptions = true;
            this.colChargeValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colChargeValue.Caption = "Amount";
            this.colChargeValue.DisplayFormat.FormatString = "$0.00";
            this.colChargeValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colChargeValue.FieldName = "ChargeValue";
            this.colChargeValue.Name = "colChargeValue";
            this.colChargeValue.Visible = true;
            this.colChargeValue.VisibleIndex = 2;
            this.colChargeValue.Width = 117;
            // 
            // colNote
            // 
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            // 
            // colIsVoid
            // 
            this.colIsVoid.FieldName = "IsVoid";
            this.colIsVoid.Name = "colIsVoid";
            // 
            // colNxGuid
            // 
            this.colNxGuid.FieldName = "NxGuid";
            this.colNxGuid.Name = "colNxGuid";
            // 
            // ColBalance
            // 
            this.ColBalance.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ColBalance.AppearanceCell.Options.UseFont = true;
            this.ColBalance.Caption = "Balance";
            this.ColBalance.DisplayFormat.FormatString = "$0.00";
            this.ColBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColBalance.FieldName = "Balance";
            this.ColBalance.Name = "ColBalance";
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(647, 47);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(80, 22);
            this.RefreshButton.StyleController = this.layoutControl1;
            this.RefreshButton.TabIndex = 20;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // TextSearch
            // 
            this.TextSearch._NoHighLight = false;
            this.TextSearch._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TextSearch.Location = new System.Drawing.Point(119, 47);
            this.TextSearch.Name = "TextSearch";
            this.TextSearch.Size = new System.Drawing.Size(524, 20);
            this.TextSearch.StyleController = this.layoutControl1;
            this.TextSearch.TabIndex = 19;
            // 
            // PersonSearchGrid
            // 
            this.PersonSearchGrid._AllowColorOverride = false;
            this.PersonSearchGrid._AllowDelete = false;
            this.PersonSearchGrid._AllowFillSelected = false;
            this.PersonSearchGrid._AllowMerge = false;
            this.PersonSearchGrid._CheckBoxSelectorFieldName = "";
            this.PersonSearchGrid._Editable = true;
            this.PersonSearchGrid._EditableWhite = true;
            this.PersonSearchGrid._HideGroupCaptionHeader = null;
            this.PersonSearchGrid._HightlightEditableColumns = false;
            this.PersonSearchGrid._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.PersonSearchGrid._IncludeGroupRowsInMultiSelect = true;
            this.PersonSearchGrid._ShowExpandButton = false;
            this.PersonSearchGrid._SummariesInGroupingRow = false;
            this.PersonSearchGrid._ViewExpanded = false;
            this.PersonSearchGrid.DataSource = this.PersonBS;
            this.PersonSearchGrid.HighlightIfFocused = false;
            this.PersonSearchGrid.Location = new System.Drawing.Point(20, 73);
            this.PersonSearchGrid.MainView = this.CustomersGridView;
            this.PersonSearchGrid.Name = "PersonSearchGrid";
            this.PersonSearchGrid.Size = new System.Drawing.Size(707, 321);
            this.PersonSearchGrid.TabIndex = 18;
            this.PersonSearchGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.CustomersGridView});
            // 
            // PersonBS
            // 
            this.PersonBS.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PersonBO.Search);
            // 
            // CustomersGridView
            // 
            this.CustomersGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.CustomersGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.CustomersGridView.ColumnPanelRowHeight = 30;
            this.CustomersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFullName,
            this.colPhone,
            this.colEmail,
            this.colFk_Person,
            this.ColPersonBal,
            this.ColNote1,
            this.ColIdentifier});
            this.CustomersGridView.CustomizationFormBounds = new System.Drawing.Rectangle(1653, 321, 267, 331);
            this.CustomersGridView.GridControl = this.PersonSearchGrid;
            this.CustomersGridView.Name = "CustomersGridView";
            this.CustomersGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.CustomersGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.CustomersGridView.OptionsBehavior.Editable = false;
            this.CustomersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.CustomersGridView.OptionsView.ShowGroupPanel = false;
            this.CustomersGridView.OptionsView.ShowIndicator = false;
            this.CustomersGridView.RowHeight = 25;
            // 
            // colFullName
            // 
            this.colFullName.Caption = "Name";
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 0;
            this.colFullName.Width = 143;
            // 
            // colPhone
            // 
            this.colPhone.Caption = "Phone";
            this.colPhone.FieldName = "PhoneNumber";
            this.colPhone.Name = "colPhone";
            this.colPhone.Visible = true;
            this.colPhone.VisibleIndex = 2;
            this.colPhone.Width = 112;
            // 
            // colEmail
            // 
            this.colEmail.Caption = "Email";
            this.colEmail.FieldName = "EmailAddress";
            this.colEmail.Name = "colEmail";
            this.colEmail.Width = 140;
            // 
            // colFk_Person
            // 
            this.colFk_Person.Caption = "Fk_Person";
            this.colFk_Person.FieldName = "Fk_Person";
            this.colFk_Person.Name = "colFk_Person";
            // 
            // ColPersonBal
            // 
            this.ColPersonBal.Caption = "Balance";
            this.ColPersonBal.DisplayFormat.FormatString = "$0.00";
            this.ColPersonBal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColPersonBal.FieldName = "Balance";
            this.ColPersonBal.MaxWidth = 70;
            this.ColPersonBal.MinWidth = 70;
            this.ColPersonBal.Name = "ColPersonBal";
            this.ColPersonBal.Visible = true;
            this.ColPersonBal.VisibleIndex = 4;
            this.ColPersonBal.Width = 70;
            // 
            // ColNote1
            // 
            this.ColNote1.Caption = "Stored credit card";
            this.ColNote1.FieldName = "Note";
            this.ColNote1.Name = "ColNote1";
            this.ColNote1.Visible = true;
            this.ColNote1.VisibleIndex = 3;
            this.ColNote1.Width = 275;
            // 
            // ColIdentifier
            // 
            this.ColIdentifier.Caption = "ID";
            this.ColIdentifier.FieldName = "Identifier";
            this.ColIdentifier.Name = "ColIdentifier";
            this.ColIdentifier.Visible = true;
            this.ColIdentifier.VisibleIndex = 1;
            this.ColIdentifier.Width = 105;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.emptySpaceItem1,
            this.layoutControlItem10,
            this.TabControl,
            this.layoutControlItem9,
            this.emptySpaceItem2,
            this.layoutControlItem8});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 0);
            this.Root.Size = new System.Drawing.Size(747, 444);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.CloseButton;
            this.layoutControlItem6.Location = new System.Drawing.Point(655, 402);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(80, 38);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(269, 402);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(23, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.BtnOK;
            this.layoutControlItem10.Location = new System.Drawing.Point(575, 402);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(80, 38);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // TabControl
            // 
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedTabPage = this.SearchTab;
            this.TabControl.Size = new System.Drawing.Size(735, 402);
            this.TabControl.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.SearchTab,
            this.TransactionsTab});
            // 
            // SearchTab
            // 
            this.SearchTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem1});
            this.SearchTab.Location = new System.Drawing.Point(0, 0);
            this.SearchTab.Name = "SearchTab";
            this.SearchTab.Size = new System.Drawing.Size(711, 351);
            this.SearchTab.Text = "Search";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.TextSearch;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(627, 26);
            this.layoutControlItem2.Text = "Search";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.RefreshButton;
            this.layoutControlItem3.Location = new System.Drawing.Point(627, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(84, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.PersonSearchGrid;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(711, 325);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // TransactionsTab
            // 
            this.TransactionsTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.emptySpaceItem3});
            this.TransactionsTab.Location = new System.Drawing.Point(0, 0);
            this.TransactionsTab.Name = "TransactionsTab";
            this.TransactionsTab.Size = new System.Drawing.Size(711, 351);
            this.TransactionsTab.Text = "Transactions";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.TransactionsGrid;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(316, 327);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.nxWebBrowser;
            this.layoutControlItem5.Location = new System.Drawing.Point(316, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(395, 351);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.BalanceText;
            this.layoutControlItem7.Location = new System.Drawing.Point(107, 327);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem7.Text = "BALANCE";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(87, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 327);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(107, 24);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem9.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem9.Control = this.ChargeAmount;
            this.layoutControlItem9.Location = new System.Drawing.Point(292, 402);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(261, 36);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(261, 36);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(261, 36);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Charge amount";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(87, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(553, 402);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(22, 36);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lblPayStatus;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 402);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItem8.Size = new System.Drawing.Size(269, 36);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // popChargePerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 450);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("popChargePerson.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "popChargePerson";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Charge customer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.popChargePerson_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BalanceText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChargeAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nxWebBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonSearchGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private WelraRix.App.UiControls.GridEx PersonSearchGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView CustomersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Person;
        private WelraRix.App.UiControls.TextEx TextSearch;
        private DevExpress.XtraEditors.SimpleButton RefreshButton;
        private WelraRix.App.Components.NxWebBrowser nxWebBrowser;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private System.Windows.Forms.BindingSource TransactionsBS;
        private System.Windows.Forms.BindingSource PersonBS;
        private System.Windows.Forms.Timer timerSearch;
        private DevExpress.XtraGrid.GridControl TransactionsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView TransactionsGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton CloseButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private WelraRix.App.UiControls.TextEx ChargeAmount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton BtnOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.Columns.GridColumn colFK_PosTransaction;
        private DevExpress.XtraGrid.Columns.GridColumn colFK_PosTransPayment;
        private DevExpress.XtraGrid.Columns.GridColumn colFK_Person1;
        private DevExpress.XtraGrid.Columns.GridColumn colTransDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colTill;
        private DevExpress.XtraGrid.Columns.GridColumn colUserCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleValueInc;
        private DevExpress.XtraGrid.Columns.GridColumn colChargeValue;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colIsVoid;
        private DevExpress.XtraGrid.Columns.GridColumn colNxGuid;
        private DevExpress.XtraLayout.TabbedControlGroup TabControl;
        private DevExpress.XtraLayout.LayoutControlGroup SearchTab;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup TransactionsTab;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.Columns.GridColumn ColBalance;
        private DevExpress.XtraEditors.TextEdit BalanceText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraGrid.Columns.GridColumn ColPersonBal;
        private DevExpress.XtraGrid.Columns.GridColumn ColNote1;
        private DevExpress.XtraEditors.LabelControl lblPayStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.Columns.GridColumn ColIdentifier;
    }
}
