namespace WelraRix.App.Forms.Pos
{
	partial class FindSaleForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindSaleForm));
			this.gridSales = new WelraRix.App.UiControls.GridEx();
			this.bsSales = new System.Windows.Forms.BindingSource(this.components);
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colPK_PosTransaction = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSaleDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSaleDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTill = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colUserCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStatusE = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTransTypeE = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colIsVoid = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnReceipt = new DevExpress.XtraEditors.SimpleButton();
			this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
			this.TxtCsvList = new WelraRix.App.UiControls.TextEx();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.btnReprintTickets = new DevExpress.XtraEditors.SimpleButton();
			this.nxWebBrowser = new WelraRix.App.Components.NxWebBrowser();
			this.dteSearch = new WelraRix.App.UiControls.DateEx();
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.tabSettled = new DevExpress.XtraTab.XtraTabPage();
			this.tabHeld = new DevExpress.XtraTab.XtraTabPage();
			this.tabOnline = new DevExpress.XtraTab.XtraTabPage();
			this.tabVoids = new DevExpress.XtraTab.XtraTabPage();
			this.tabAll = new DevExpress.XtraTab.XtraTabPage();
			this.TabList = new DevExpress.XtraTab.XtraTabPage();
			this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
			this.btnToPos = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.LayoutDate = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.btnClose = new DevExpress.XtraLayout.LayoutControlItem();
			this.LayoutCsvList = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.gridSales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
			this.dataLayoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TxtCsvList.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nxWebBrowser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteSearch.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteSearch.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutCsvList)).BeginInit();
			this.SuspendLayout();
			// 
			// gridSales
			// 
			this.gridSales._AllowColorOverride = false;
			this.gridSales._AllowDelete = false;
			this.gridSales._AllowFillSelected = true;
			this.gridSales._AllowMerge = true;
			this.gridSales._CheckBoxSelectorFieldName = "";
			this.gridSales._Editable = true;
			this.gridSales._EditableWhite = true;
			this.gridSales._HideGroupCaptionHeader = null;
			this.gridSales._HightlightEditableColumns = false;
			this.gridSales._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
			this.gridSales._IncludeGroupRowsInMultiSelect = true;
			this.gridSales._ShowExpandButton = false;
			this.gridSales._SummariesInGroupingRow = false;
			this.gridSales._ViewExpanded = false;
			this.gridSales.DataSource = this.bsSales;
			this.gridSales.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.gridSales.HighlightIfFocused = false;
			this.gridSales.Location = new System.Drawing.Point(10, 100);
			this.gridSales.MainView = this.gridView1;
			this.gridSales.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
			this.gridSales.Name = "gridSales";
			this.gridSales.Size = new System.Drawing.Size(661, 396);
			this.gridSales.TabIndex = 2;
			this.gridSales.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});
			// 
			// bsSales
			// 
			this.bsSales.CurrentChanged += new System.EventHandler(this.bsSales_CurrentChanged);
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colPK_PosTransaction,
			this.colSaleDate,
			this.colSaleDateTime,
			this.colTill,
			this.colUserCode,
			this.colStatusE,
			this.colTransTypeE,
			this.colIsVoid,
			this.colBalance});
			this.gridView1.DetailHeight = 431;
			this.gridView1.GridControl = this.gridSales;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsView.AutoCalcPreviewLineCount = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowIndicator = false;
			this.gridView1.OptionsView.ShowPreview = true;
			this.gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridView1.PreviewFieldName = "Note";
			this.gridView1.RowHeight = 31;
			this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPK_PosTransaction, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// colPK_PosTransaction
			// 
			this.colPK_PosTransaction.AppearanceCell.Options.UseTextOptions = true;
			this.colPK_PosTransaction.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colPK_PosTransaction.AppearanceHeader.Options.UseTextOptions = true;
			this.colPK_PosTransaction.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colPK_PosTransaction.Caption = "ID";
			this.colPK_PosTransaction.FieldName = "PK_PosTransaction";
			this.colPK_PosTransaction.MinWidth = 23;
			this.colPK_PosTransaction.Name = "colPK_PosTransaction";
			this.colPK_PosTransaction.Visible = true;
			this.colPK_PosTransaction.VisibleIndex = 0;
			this.colPK_PosTransaction.Width = 70;
			// 
			// colSaleDate
			// 
			this.colSaleDate.Caption = "Date";
			this.colSaleDate.DisplayFormat.FormatString = "ddd dd MMM yyyy";
			this.colSaleDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colSaleDate.FieldName = "TransDateTime";
			this.colSaleDate.MinWidth = 23;
			this.colSaleDate.Name = "colSaleDate";
			this.colSaleDate.Visible = true;
			this.colSaleDate.VisibleIndex = 1;
			this.colSaleDate.Width = 101;
			// 
			// colSaleDateTime
			// 
			this.colSaleDateTime.Caption = "Time";
			this.colSaleDateTime.DisplayFormat.FormatString = "t";
			this.colSaleDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colSaleDateTime.FieldName = "TransDateTime";
			this.colSaleDateTime.MinWidth = 23;
			this.colSaleDateTime.Name = "colSaleDateTime";
			this.colSaleDateTime.Visible = true;
			this.colSaleDateTime.VisibleIndex = 2;
			this.colSaleDateTime.Width = 70;
			// 
			// colTill
			// 
			this.colTill.Caption = "Till";
			this.colTill.FieldName = "Till";
			this.colTill.MinWidth = 23;
			this.colTill.Name = "colTill";
			this.colTill.Visible = true;
			this.colTill.VisibleIndex = 3;
			this.colTill.Width = 56;
			// 
			// colUserCode
			// 
			this.colUserCode.Caption = "User";
			this.colUserCode.FieldName = "UserCode";
			this.colUserCode.MinWidth = 23;
			this.colUserCode.Name = "colUserCode";
			this.colUserCode.Visible = true;
			this.colUserCode.VisibleIndex = 4;
			this.colUserCode.Width = 70;
			// 
			// colStatusE
			// 
			this.colStatusE.Caption = "Status";
			this.colStatusE.FieldName = "StatusE";
			this.colStatusE.MinWidth = 23;
			this.colStatusE.Name = "colStatusE";
			this.colStatusE.Visible = true;
			this.colStatusE.VisibleIndex = 5;
			this.colStatusE.Width = 79;
			// 
			// colTransTypeE
			// 
			this.colTransTypeE.Caption = "Type";
			this.colTransTypeE.FieldName = "TransTypeE";
			this.colTransTypeE.MinWidth = 23;
			this.colTransTypeE.Name = "colTransTypeE";
			this.colTransTypeE.Visible = true;
			this.colTransTypeE.VisibleIndex = 6;
			this.colTransTypeE.Width = 71;
			// 
			// colIsVoid
			// 
			this.colIsVoid.Caption = "Void";
			this.colIsVoid.FieldName = "IsVoid";
			this.colIsVoid.MaxWidth = 47;
			this.colIsVoid.MinWidth = 47;
			this.colIsVoid.Name = "colIsVoid";
			this.colIsVoid.Visible = true;
			this.colIsVoid.VisibleIndex = 7;
			this.colIsVoid.Width = 47;
			// 
			// colBalance
			// 
			this.colBalance.Caption = "Value";
			this.colBalance.DisplayFormat.FormatString = "$0.00;($0.00)";
			this.colBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colBalance.FieldName = "ValueInc";
			this.colBalance.MinWidth = 23;
			this.colBalance.Name = "colBalance";
			this.colBalance.Visible = true;
			this.colBalance.VisibleIndex = 8;
			this.colBalance.Width = 92;
			// 
			// btnReceipt
			// 
			this.btnReceipt.Location = new System.Drawing.Point(895, 452);
			this.btnReceipt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnReceipt.Name = "btnReceipt";
			this.btnReceipt.Size = new System.Drawing.Size(94, 44);
			this.btnReceipt.StyleController = this.dataLayoutControl1;
			this.btnReceipt.TabIndex = 0;
			this.btnReceipt.Text = "Print receipt";
			this.btnReceipt.Click += new System.EventHandler(this.btnReceipt_Click);
			// 
			// dataLayoutControl1
			// 
			this.dataLayoutControl1.Controls.Add(this.TxtCsvList);
			this.dataLayoutControl1.Controls.Add(this.simpleButton1);
			this.dataLayoutControl1.Controls.Add(this.btnReprintTickets);
			this.dataLayoutControl1.Controls.Add(this.nxWebBrowser);
			this.dataLayoutControl1.Controls.Add(this.dteSearch);
			this.dataLayoutControl1.Controls.Add(this.tabControl);
			this.dataLayoutControl1.Controls.Add(this.btnReceipt);
			this.dataLayoutControl1.Controls.Add(this.btnRefresh);
			this.dataLayoutControl1.Controls.Add(this.btnToPos);
			this.dataLayoutControl1.Controls.Add(this.gridSales);
			this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
			this.dataLayoutControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.dataLayoutControl1.Name = "dataLayoutControl1";
			this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2781, 134, 813, 618);
			this.dataLayoutControl1.Root = this.layoutControlGroup1;
			this.dataLayoutControl1.Size = new System.Drawing.Size(1152, 498);
			this.dataLayoutControl1.TabIndex = 1;
			this.dataLayoutControl1.Text = "dataLayoutControl1";
			// 
			// TxtCsvList
			// 
			this.TxtCsvList._NoHighLight = false;
			this.TxtCsvList._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
			this.TxtCsvList.Location = new System.Drawing.Point(337, 60);
			this.TxtCsvList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.TxtCsvList.Name = "TxtCsvList";
			this.TxtCsvList.Size = new System.Drawing.Size(232, 22);
			this.TxtCsvList.StyleController = this.dataLayoutControl1;
			this.TxtCsvList.TabIndex = 10;
			// 
			// simpleButton1
			// 
			this.simpleButton1.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
			this.simpleButton1.Location = new System.Drawing.Point(1048, 452);
			this.simpleButton1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(94, 44);
			this.simpleButton1.StyleController = this.dataLayoutControl1;
			this.simpleButton1.TabIndex = 9;
			this.simpleButton1.Text = "Close";
			this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
			// 
			// btnReprintTickets
			// 
			this.btnReprintTickets.Location = new System.Drawing.Point(675, 452);
			this.btnReprintTickets.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnReprintTickets.Name = "btnReprintTickets";
			this.btnReprintTickets.Size = new System.Drawing.Size(94, 44);
			this.btnReprintTickets.StyleController = this.dataLayoutControl1;
			this.btnReprintTickets.TabIndex = 8;
			this.btnReprintTickets.Text = "Reprint tickets";
			this.btnReprintTickets.Visible = false;
			this.btnReprintTickets.Click += new System.EventHandler(this.btnReprintTickets_Click);
			// 
			// nxWebBrowser
			// 
			this.nxWebBrowser.AllowExternalDrop = true;
			this.nxWebBrowser.CreationProperties = null;
			this.nxWebBrowser.DefaultBackgroundColor = System.Drawing.Color.White;
			this.nxWebBrowser.Location = new System.Drawing.Point(675, 11);
			this.nxWebBrowser.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.nxWebBrowser.MinimumSize = new System.Drawing.Size(23, 25);
			this.nxWebBrowser.Name = "nxWebBrowser";
			this.nxWebBrowser.Size = new System.Drawing.Size(467, 437);
			this.nxWebBrowser.TabIndex = 7;
			this.nxWebBrowser.ZoomFactor = 1D;
			// 
			// dteSearch
			// 
			this.dteSearch.EditValue = null;
			this.dteSearch.HighlightIfFocused = true;
			this.dteSearch.Location = new System.Drawing.Point(54, 61);
			this.dteSearch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.dteSearch.Name = "dteSearch";
			this.dteSearch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dteSearch.Properties.Appearance.Options.UseFont = true;
			this.dteSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteSearch.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dteSearch.Properties.DisplayFormat.FormatString = "ddd  d MMM yyyy";
			this.dteSearch.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dteSearch.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.dteSearch.SetInvalidAndNullToToday = false;
			this.dteSearch.Size = new System.Drawing.Size(231, 26);
			this.dteSearch.StyleController = this.dataLayoutControl1;
			this.dteSearch.TabIndex = 6;
			// 
			// tabControl
			// 
			this.tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tabControl.Location = new System.Drawing.Point(10, 11);
			this.tabControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.tabSettled;
			this.tabControl.Size = new System.Drawing.Size(661, 37);
			this.tabControl.TabIndex = 4;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.tabSettled,
			this.tabHeld,
			this.tabOnline,
			this.tabVoids,
			this.tabAll,
			this.TabList});
			// 
			// tabSettled
			// 
			this.tabSettled.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabSettled.Name = "tabSettled";
			this.tabSettled.Size = new System.Drawing.Size(659, 3);
			this.tabSettled.Text = "Settled";
			// 
			// tabHeld
			// 
			this.tabHeld.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabHeld.Name = "tabHeld";
			this.tabHeld.Size = new System.Drawing.Size(659, 3);
			this.tabHeld.Text = "Held (all dates)";
			// 
			// tabOnline
			// 
			this.tabOnline.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabOnline.Name = "tabOnline";
			this.tabOnline.Size = new System.Drawing.Size(659, 3);
			this.tabOnline.Text = "Online";
			// 
			// tabVoids
			// 
			this.tabVoids.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabVoids.Name = "tabVoids";
			this.tabVoids.Size = new System.Drawing.Size(659, 3);
			this.tabVoids.Text = "Voids + no sale";
			// 
			// tabAll
			// 
			this.tabAll.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabAll.Name = "tabAll";
			this.tabAll.Size = new System.Drawing.Size(659, 3);
			this.tabAll.Text = "All (selected date)";
			// 
			// TabList
			// 
			this.TabList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.TabList.Name = "TabList";
			this.TabList.Size = new System.Drawing.Size(659, 3);
			this.TabList.Text = "List";
			// 
			// btnRefresh
			// 
			this.btnRefresh.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh16;
			this.btnRefresh.Location = new System.Drawing.Point(581, 56);
			this.btnRefresh.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(86, 36);
			this.btnRefresh.StyleController = this.dataLayoutControl1;
			this.btnRefresh.TabIndex = 5;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnToPos
			// 
			this.btnToPos.Location = new System.Drawing.Point(797, 452);
			this.btnToPos.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnToPos.Name = "btnToPos";
			this.btnToPos.Size = new System.Drawing.Size(94, 44);
			this.btnToPos.StyleController = this.dataLayoutControl1;
			this.btnToPos.TabIndex = 1;
			this.btnToPos.Text = "To POS";
			this.btnToPos.Click += new System.EventHandler(this.btnToPos_Click);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem2,
			this.layoutControlItem3,
			this.layoutControlItem5,
			this.layoutControlItem6,
			this.LayoutDate,
			this.layoutControlItem4,
			this.layoutControlItem1,
			this.emptySpaceItem2,
			this.layoutControlItem8,
			this.emptySpaceItem1,
			this.btnClose,
			this.LayoutCsvList});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 9, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(1152, 498);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.gridSales;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 89);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(378, 30);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(665, 400);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.btnToPos;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItem3.Location = new System.Drawing.Point(787, 441);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(98, 48);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(98, 48);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(98, 48);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.tabControl;
			this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 41);
			this.layoutControlItem5.MinSize = new System.Drawing.Size(121, 41);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(665, 41);
			this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.btnRefresh;
			this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
			this.layoutControlItem6.Location = new System.Drawing.Point(567, 41);
			this.layoutControlItem6.MaxSize = new System.Drawing.Size(98, 48);
			this.layoutControlItem6.MinSize = new System.Drawing.Size(98, 48);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
			this.layoutControlItem6.Size = new System.Drawing.Size(98, 48);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			// 
			// LayoutDate
			// 
			this.LayoutDate.Control = this.dteSearch;
			this.LayoutDate.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.LayoutDate.CustomizationFormText = "Date";
			this.LayoutDate.FillControlToClientArea = false;
			this.LayoutDate.Location = new System.Drawing.Point(0, 41);
			this.LayoutDate.MaxSize = new System.Drawing.Size(0, 48);
			this.LayoutDate.MinSize = new System.Drawing.Size(100, 48);
			this.LayoutDate.Name = "LayoutDate";
			this.LayoutDate.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
			this.LayoutDate.Size = new System.Drawing.Size(283, 48);
			this.LayoutDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.LayoutDate.Text = "Date";
			this.LayoutDate.TextSize = new System.Drawing.Size(26, 16);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.btnReceipt;
			this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
			this.layoutControlItem4.Location = new System.Drawing.Point(885, 441);
			this.layoutControlItem4.MaxSize = new System.Drawing.Size(98, 48);
			this.layoutControlItem4.MinSize = new System.Drawing.Size(98, 48);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(98, 48);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.layoutControlItem1.Control = this.nxWebBrowser;
			this.layoutControlItem1.CustomizationFormText = "Receipt";
			this.layoutControlItem1.Location = new System.Drawing.Point(665, 0);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(471, 0);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(471, 30);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(471, 441);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "Receipt";
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Right;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
			this.emptySpaceItem2.Location = new System.Drawing.Point(763, 441);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(24, 48);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.btnReprintTickets;
			this.layoutControlItem8.Location = new System.Drawing.Point(665, 441);
			this.layoutControlItem8.MaxSize = new System.Drawing.Size(98, 48);
			this.layoutControlItem8.MinSize = new System.Drawing.Size(98, 48);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(98, 48);
			this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(983, 441);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(55, 48);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// btnClose
			// 
			this.btnClose.Control = this.simpleButton1;
			this.btnClose.Location = new System.Drawing.Point(1038, 441);
			this.btnClose.MaxSize = new System.Drawing.Size(98, 48);
			this.btnClose.MinSize = new System.Drawing.Size(98, 48);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(98, 48);
			this.btnClose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.btnClose.TextSize = new System.Drawing.Size(0, 0);
			this.btnClose.TextVisible = false;
			// 
			// LayoutCsvList
			// 
			this.LayoutCsvList.Control = this.TxtCsvList;
			this.LayoutCsvList.Location = new System.Drawing.Point(283, 41);
			this.LayoutCsvList.Name = "LayoutList";
			this.LayoutCsvList.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 10, 6);
			this.LayoutCsvList.Size = new System.Drawing.Size(284, 48);
			this.LayoutCsvList.Text = "List";
			this.LayoutCsvList.TextSize = new System.Drawing.Size(26, 16);
			// 
			// FindSaleForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1152, 507);
			this.Controls.Add(this.dataLayoutControl1);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FindSaleForm.IconOptions.Icon")));
			this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.MinimumSize = new System.Drawing.Size(950, 442);
			this.Name = "FindSaleForm";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 9);
			this.Text = "Find sale";
			this.Shown += new System.EventHandler(this.FindSaleForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.gridSales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
			this.dataLayoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TxtCsvList.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nxWebBrowser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteSearch.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteSearch.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutCsvList)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private WelraRix.App.UiControls.GridEx gridSales;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraEditors.SimpleButton btnReceipt;
		private DevExpress.XtraEditors.SimpleButton btnToPos;
		private DevExpress.XtraEditors.SimpleButton btnRefresh;
		private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private WelraRix.App.UiControls.DateEx dteSearch;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private DevExpress.XtraTab.XtraTabPage tabAll;
		private DevExpress.XtraTab.XtraTabPage tabSettled;
		private DevExpress.XtraTab.XtraTabPage tabHeld;
		private DevExpress.XtraTab.XtraTabPage tabOnline;
		private DevExpress.XtraTab.XtraTabPage tabVoids;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem LayoutDate;
		private WelraRix.App.Components.NxWebBrowser nxWebBrowser;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private System.Windows.Forms.BindingSource bsSales;
		private DevExpress.XtraGrid.Columns.GridColumn colPK_PosTransaction;
		private DevExpress.XtraGrid.Columns.GridColumn colSaleDateTime;
		private DevExpress.XtraGrid.Columns.GridColumn colUserCode;
		private DevExpress.XtraGrid.Columns.GridColumn colBalance;
		private DevExpress.XtraGrid.Columns.GridColumn colTill;
		private DevExpress.XtraEditors.SimpleButton btnReprintTickets;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem btnClose;
		private DevExpress.XtraGrid.Columns.GridColumn colTransTypeE;
		private DevExpress.XtraGrid.Columns.GridColumn colStatusE;
		private DevExpress.XtraGrid.Columns.GridColumn colIsVoid;
		private DevExpress.XtraGrid.Columns.GridColumn colSaleDate;
		private WelraRix.App.UiControls.TextEx TxtCsvList;
		private DevExpress.XtraTab.XtraTabPage TabList;
		private DevExpress.XtraLayout.LayoutControlItem LayoutCsvList;
	}
}
