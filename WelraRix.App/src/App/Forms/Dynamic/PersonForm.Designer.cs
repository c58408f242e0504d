using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace WelraRix.App.Forms.Dynamic
{
	partial class PersonForm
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
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonForm));
			this.layoutParent = new DevExpress.XtraLayout.LayoutControl();
			this.nxWebBrowser = new WelraRix.App.Components.NxWebBrowser();
			this.BalanceText = new DevExpress.XtraEditors.TextEdit();
			this.btnReceipt = new DevExpress.XtraEditors.SimpleButton();
			this.btnToPos = new DevExpress.XtraEditors.SimpleButton();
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
			this.NewBookingButton = new DevExpress.XtraEditors.SimpleButton();
			this.SearchText = new DevExpress.XtraEditors.TextEdit();
			this.RefreshButton = new DevExpress.XtraEditors.SimpleButton();
			this.HeaderPicture = new System.Windows.Forms.PictureBox();
			this.HeaderLabel = new DevExpress.XtraEditors.LabelControl();
			this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
			this.ScrollingLayoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.DetailVGrid = new DevExpress.XtraVerticalGrid.VGridControl();
			this.row = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.LayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.TabGroup = new DevExpress.XtraLayout.TabbedControlGroup();
			this.DetailsTab = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.PersonTab = new DevExpress.XtraLayout.LayoutControlGroup();
			this.AddButton = new DevExpress.XtraEditors.SimpleButton();
			this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
			this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
			this.grid = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.DetailPanel = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.CustomersTabGroup = new DevExpress.XtraLayout.TabbedControlGroup();
			this.CustomerSearchTab = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			this.TransactionsTab = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.timerSearch = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutParent)).BeginInit();
			this.layoutParent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BalanceText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TransactionsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TransactionsBS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TransactionsGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderPicture)).BeginInit();
			this.xtraScrollableControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ScrollingLayoutControl)).BeginInit();
			this.ScrollingLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DetailVGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DetailsTab)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PersonTab)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DetailPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CustomersTabGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CustomerSearchTab)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TransactionsTab)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutParent
			// 
			this.layoutParent.Controls.Add(this.nxWebBrowser);
			this.layoutParent.Controls.Add(this.BalanceText);
			this.layoutParent.Controls.Add(this.btnReceipt);
			this.layoutParent.Controls.Add(this.btnToPos);
			this.layoutParent.Controls.Add(this.TransactionsGrid);
			this.layoutParent.Controls.Add(this.NewBookingButton);
			this.layoutParent.Controls.Add(this.SearchText);
			this.layoutParent.Controls.Add(this.RefreshButton);
			this.layoutParent.Controls.Add(this.HeaderPicture);
			this.layoutParent.Controls.Add(this.HeaderLabel);
			this.layoutParent.Controls.Add(this.xtraScrollableControl2);
			this.layoutParent.Controls.Add(this.AddButton);
			this.layoutParent.Controls.Add(this.SaveButton);
			this.layoutParent.Controls.Add(this.CloseButton);
			this.layoutParent.Controls.Add(this.grid);
			this.layoutParent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutParent.Location = new System.Drawing.Point(7, 7);
			this.layoutParent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.layoutParent.Name = "layoutParent";
			this.layoutParent.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2413, 444, 650, 400);
			this.layoutParent.Root = this.Root;
			this.layoutParent.Size = new System.Drawing.Size(1018, 568);
			this.layoutParent.TabIndex = 0;
			this.layoutParent.Text = "layoutControl1";
			// 
			// nxWebBrowser
			// 
			this.nxWebBrowser.Location = new System.Drawing.Point(294, 70);
			this.nxWebBrowser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nxWebBrowser.MinimumSize = new System.Drawing.Size(23, 25);
			this.nxWebBrowser.Name = "nxWebBrowser";
			this.nxWebBrowser.Size = new System.Drawing.Size(409, 447);
			this.nxWebBrowser.TabIndex = 68;
			// 
			// BalanceText
			// 
			this.BalanceText.Location = new System.Drawing.Point(193, 495);
			this.BalanceText.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BalanceText.Name = "BalanceText";
			this.BalanceText.Properties.AllowFocused = false;
			this.BalanceText.Properties.Appearance.Options.UseTextOptions = true;
			this.BalanceText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.BalanceText.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.BalanceText.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.BalanceText.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.BalanceText.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.BalanceText.Properties.ReadOnly = true;
			this.BalanceText.Size = new System.Drawing.Size(97, 22);
			this.BalanceText.StyleController = this.layoutParent;
			this.BalanceText.TabIndex = 72;
			// 
			// btnReceipt
			// 
			this.btnReceipt.Location = new System.Drawing.Point(384, 39);
			this.btnReceipt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnReceipt.Name = "btnReceipt";
			this.btnReceipt.Size = new System.Drawing.Size(142, 27);
			this.btnReceipt.StyleController = this.layoutParent;
			this.btnReceipt.TabIndex = 69;
			this.btnReceipt.Text = "Print receipt";
			this.btnReceipt.Click += new System.EventHandler(this.btnReceipt_Click);
			// 
			// btnToPos
			// 
			this.btnToPos.Location = new System.Drawing.Point(530, 39);
			this.btnToPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnToPos.Name = "btnToPos";
			this.btnToPos.Size = new System.Drawing.Size(173, 27);
			this.btnToPos.StyleController = this.layoutParent;
			this.btnToPos.TabIndex = 70;
			this.btnToPos.Text = "To POS";
			this.btnToPos.Click += new System.EventHandler(this.btnToPos_Click);
			// 
			// TransactionsGrid
			// 
			this.TransactionsGrid.DataSource = this.TransactionsBS;
			this.TransactionsGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.TransactionsGrid.Location = new System.Drawing.Point(7, 39);
			this.TransactionsGrid.MainView = this.TransactionsGridView;
			this.TransactionsGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TransactionsGrid.Name = "TransactionsGrid";
			this.TransactionsGrid.Size = new System.Drawing.Size(283, 452);
			this.TransactionsGrid.TabIndex = 71;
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
			this.TransactionsGridView.DetailHeight = 431;
			this.TransactionsGridView.GridControl = this.TransactionsGrid;
			this.TransactionsGridView.Name = "TransactionsGridView";
			this.TransactionsGridView.OptionsBehavior.Editable = false;
			this.TransactionsGridView.OptionsView.ShowGroupPanel = false;
			this.TransactionsGridView.OptionsView.ShowIndicator = false;
			this.TransactionsGridView.RowHeight = 31;
			// 
			// colFK_PosTransaction
			// 
			this.colFK_PosTransaction.Caption = "#";
			this.colFK_PosTransaction.FieldName = "FK_PosTransaction";
			this.colFK_PosTransaction.MinWidth = 23;
			this.colFK_PosTransaction.Name = "colFK_PosTransaction";
			this.colFK_PosTransaction.Visible = true;
			this.colFK_PosTransaction.VisibleIndex = 0;
			this.colFK_PosTransaction.Width = 51;
			// 
			// colFK_PosTransPayment
			// 
			this.colFK_PosTransPayment.FieldName = "FK_PosTransPayment";
			this.colFK_PosTransPayment.MinWidth = 23;
			this.colFK_PosTransPayment.Name = "colFK_PosTransPayment";
			this.colFK_PosTransPayment.Width = 87;
			// 
			// colFK_Person1
			// 
			this.colFK_Person1.FieldName = "FK_Person";
			this.colFK_Person1.MinWidth = 23;
			this.colFK_Person1.Name = "colFK_Person1";
			this.colFK_Person1.Width = 87;
			// 
			// colTransDateTime
			// 
			this.colTransDateTime.Caption = "Date";
			this.colTransDateTime.DisplayFormat.FormatString = "d MMM yyyy HH:mm";
			this.colTransDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colTransDateTime.FieldName = "TransDateTime";
			this.colTransDateTime.MinWidth = 23;
			this.colTransDateTime.Name = "colTransDateTime";
			this.colTransDateTime.Visible = true;
			this.colTransDateTime.VisibleIndex = 1;
			this.colTransDateTime.Width = 108;
			// 
			// colTill
			// 
			this.colTill.FieldName = "Till";
			this.colTill.MinWidth = 23;
			this.colTill.Name = "colTill";
			this.colTill.Width = 87;
			// 
			// colUserCode
			// 
			this.colUserCode.FieldName = "UserCode";
			this.colUserCode.MinWidth = 23;
			this.colUserCode.Name = "colUserCode";
			this.colUserCode.Width = 87;
			// 
			// colSaleValueInc
			// 
			this.colSaleValueInc.Caption = "Sale";
			this.colSaleValueInc.DisplayFormat.FormatString = "$0.00";
			this.colSaleValueInc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSaleValueInc.FieldName = "SaleValueInc";
			this.colSaleValueInc.MinWidth = 23;
			this.colSaleValueInc.Name = "colSaleValueInc";
			this.colSaleValueInc.Width = 85;
			// 
			// colChargeValue
			// 
			this.colChargeValue.Caption = "Amount";
			this.colChargeValue.DisplayFormat.FormatString = "$0.00";
			this.colChargeValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colChargeValue.FieldName = "ChargeValue";
			this.colChargeValue.MinWidth = 23;
			this.colChargeValue.Name = "colChargeValue";
			this.colChargeValue.Visible = true;
			this.colChargeValue.VisibleIndex = 2;
			this.colChargeValue.Width = 86;
			// 
			// colNote
			// 
			this.colNote.FieldName = "Note";
			this.colNote.MinWidth = 23;
			this.colNote.Name = "colNote";
			this.colNote.Width = 87;
			// 
			// colIsVoid
			// 
			this.colIsVoid.FieldName = "IsVoid";
			this.colIsVoid.MinWidth = 23;
			this.colIsVoid.Name = "colIsVoid";
			this.colIsVoid.Width = 87;
			// 
			// colNxGuid
			// 
			this.colNxGuid.FieldName = "NxGuid";
			this.colNxGuid.MinWidth = 23;
			this.colNxGuid.Name = "colNxGuid";
			this.colNxGuid.Width = 87;
			// 
			// ColBalance
			// 
			this.ColBalance.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.ColBalance.AppearanceCell.Options.UseFont = true;
			this.ColBalance.Caption = "Balance";
			this.ColBalance.DisplayFormat.FormatString = "$0.00";
			this.ColBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.ColBalance.FieldName = "Balance";
			this.ColBalance.MinWidth = 23;
			this.ColBalance.Name = "ColBalance";
			this.ColBalance.Width = 85;
			// 
			// NewBookingButton
			// 
			this.NewBookingButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.Booking16;
			this.NewBookingButton.Location = new System.Drawing.Point(595, 529);
			this.NewBookingButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.NewBookingButton.Name = "NewBookingButton";
			this.NewBookingButton.Size = new System.Drawing.Size(113, 39);
			this.NewBookingButton.StyleController = this.layoutParent;
			this.NewBookingButton.TabIndex = 67;
			this.NewBookingButton.Text = "New booking";
			this.NewBookingButton.Click += new System.EventHandler(this.NewBookingButton_Click);
			// 
			// SearchText
			// 
			this.SearchText.Location = new System.Drawing.Point(62, 39);
			this.SearchText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.SearchText.Name = "SearchText";
			this.SearchText.Size = new System.Drawing.Size(641, 22);
			this.SearchText.StyleController = this.layoutParent;
			this.SearchText.TabIndex = 66;
			// 
			// RefreshButton
			// 
			this.RefreshButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh_16x161;
			this.RefreshButton.Location = new System.Drawing.Point(382, 529);
			this.RefreshButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.RefreshButton.Name = "RefreshButton";
			this.RefreshButton.Size = new System.Drawing.Size(89, 39);
			this.RefreshButton.StyleController = this.layoutParent;
			this.RefreshButton.TabIndex = 65;
			this.RefreshButton.Text = "Refresh";
			// 
			// HeaderPicture
			// 
			this.HeaderPicture.Location = new System.Drawing.Point(747, 7);
			this.HeaderPicture.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.HeaderPicture.Name = "HeaderPicture";
			this.HeaderPicture.Size = new System.Drawing.Size(43, 53);
			this.HeaderPicture.TabIndex = 64;
			this.HeaderPicture.TabStop = false;
			// 
			// HeaderLabel
			// 
			this.HeaderLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HeaderLabel.Appearance.Options.UseFont = true;
			this.HeaderLabel.Appearance.Options.UseTextOptions = true;
			this.HeaderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.HeaderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.HeaderLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.HeaderLabel.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.HeaderLabel.IndentBetweenImageAndText = 5;
			this.HeaderLabel.Location = new System.Drawing.Point(797, 5);
			this.HeaderLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.HeaderLabel.Name = "HeaderLabel";
			this.HeaderLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.HeaderLabel.Size = new System.Drawing.Size(215, 28);
			this.HeaderLabel.StyleController = this.layoutParent;
			this.HeaderLabel.TabIndex = 63;
			this.HeaderLabel.Text = "...";
			// 
			// xtraScrollableControl2
			// 
			this.xtraScrollableControl2.Controls.Add(this.ScrollingLayoutControl);
			this.xtraScrollableControl2.Location = new System.Drawing.Point(747, 64);
			this.xtraScrollableControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.xtraScrollableControl2.Name = "xtraScrollableControl2";
			this.xtraScrollableControl2.Size = new System.Drawing.Size(268, 410);
			this.xtraScrollableControl2.TabIndex = 61;
			// 
			// ScrollingLayoutControl
			// 
			this.ScrollingLayoutControl.Controls.Add(this.DetailVGrid);
			this.ScrollingLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ScrollingLayoutControl.Location = new System.Drawing.Point(0, 0);
			this.ScrollingLayoutControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ScrollingLayoutControl.Name = "ScrollingLayoutControl";
			this.ScrollingLayoutControl.Root = this.LayoutGroup;
			this.ScrollingLayoutControl.Size = new System.Drawing.Size(268, 410);
			this.ScrollingLayoutControl.TabIndex = 2;
			this.ScrollingLayoutControl.Text = "layoutControl4";
			// 
			// DetailVGrid
			// 
			this.DetailVGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.DetailVGrid.Cursor = System.Windows.Forms.Cursors.Default;
			this.DetailVGrid.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
			this.DetailVGrid.Location = new System.Drawing.Point(9, 41);
			this.DetailVGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.DetailVGrid.Name = "DetailVGrid";
			this.DetailVGrid.OptionsView.LevelIndent = 1;
			this.DetailVGrid.OptionsView.MinRowAutoHeight = 27;
			this.DetailVGrid.OptionsView.ShowRootLevelIndent = false;
			this.DetailVGrid.RecordWidth = 92;
			this.DetailVGrid.RowHeaderWidth = 108;
			this.DetailVGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.row});
			this.DetailVGrid.Size = new System.Drawing.Size(313, 450);
			this.DetailVGrid.TabIndex = 4;
			// 
			// row
			// 
			this.row.Name = "row";
			this.row.Properties.Caption = "row";
			// 
			// LayoutGroup
			// 
			this.LayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.LayoutGroup.GroupBordersVisible = false;
			this.LayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabGroup});
			this.LayoutGroup.Name = "LayoutGroup";
			this.LayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.LayoutGroup.Size = new System.Drawing.Size(268, 410);
			this.LayoutGroup.TextVisible = false;
			// 
			// TabGroup
			// 
			this.TabGroup.Location = new System.Drawing.Point(0, 0);
			this.TabGroup.Name = "TabGroup";
			this.TabGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
			this.TabGroup.SelectedTabPage = this.DetailsTab;
			this.TabGroup.Size = new System.Drawing.Size(268, 410);
			this.TabGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.PersonTab,
            this.DetailsTab});
			// 
			// DetailsTab
			// 
			this.DetailsTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
			this.DetailsTab.Location = new System.Drawing.Point(0, 0);
			this.DetailsTab.Name = "DetailsTab";
			this.DetailsTab.Size = new System.Drawing.Size(250, 360);
			this.DetailsTab.Text = "Details";
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.DetailVGrid;
			this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem10.Size = new System.Drawing.Size(250, 360);
			this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem10.TextVisible = false;
			// 
			// PersonTab
			// 
			this.PersonTab.Location = new System.Drawing.Point(0, 0);
			this.PersonTab.Name = "PersonTab";
			this.PersonTab.Size = new System.Drawing.Size(250, 360);
			this.PersonTab.Text = "Customer";
			// 
			// AddButton
			// 
			this.AddButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.addfile_16x16;
			this.AddButton.Location = new System.Drawing.Point(0, 529);
			this.AddButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(91, 39);
			this.AddButton.StyleController = this.layoutParent;
			this.AddButton.TabIndex = 8;
			this.AddButton.Text = "Add";
			// 
			// SaveButton
			// 
			this.SaveButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
			this.SaveButton.Location = new System.Drawing.Point(834, 529);
			this.SaveButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(89, 39);
			this.SaveButton.StyleController = this.layoutParent;
			this.SaveButton.TabIndex = 6;
			this.SaveButton.Text = "Save";
			// 
			// CloseButton
			// 
			this.CloseButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
			this.CloseButton.Location = new System.Drawing.Point(927, 529);
			this.CloseButton.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(91, 39);
			this.CloseButton.StyleController = this.layoutParent;
			this.CloseButton.TabIndex = 7;
			this.CloseButton.Text = "Close";
			// 
			// grid
			// 
			this.grid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.grid.Location = new System.Drawing.Point(5, 63);
			this.grid.MainView = this.gridView1;
			this.grid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(700, 456);
			this.grid.TabIndex = 4;
			this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.DetailHeight = 431;
			this.gridView1.GridControl = this.grid;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem3,
            this.layoutControlItem9,
            this.emptySpaceItem2,
            this.layoutControlItem6,
            this.emptySpaceItem4});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(1018, 568);
			this.Root.TextVisible = false;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.DetailPanel,
            this.CustomersTabGroup});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(1018, 524);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// DetailPanel
			// 
			this.DetailPanel.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
			this.DetailPanel.ExpandButtonVisible = true;
			this.DetailPanel.ExpandOnDoubleClick = true;
			this.DetailPanel.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
			this.DetailPanel.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem7,
            this.emptySpaceItem1});
			this.DetailPanel.Location = new System.Drawing.Point(710, 0);
			this.DetailPanel.Name = "DetailPanel";
			this.DetailPanel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.DetailPanel.Size = new System.Drawing.Size(308, 524);
			this.DetailPanel.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
			this.DetailPanel.Text = "              Details view";
			this.DetailPanel.TextLocation = DevExpress.Utils.Locations.Left;
			this.DetailPanel.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.xtraScrollableControl2;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 62);
			this.layoutControlItem5.MinSize = new System.Drawing.Size(28, 30);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(272, 414);
			this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.HeaderLabel;
			this.layoutControlItem8.Location = new System.Drawing.Point(47, 0);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlItem8.Size = new System.Drawing.Size(225, 62);
			this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.HeaderPicture;
			this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem7.MaxSize = new System.Drawing.Size(47, 62);
			this.layoutControlItem7.MinSize = new System.Drawing.Size(47, 62);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 2);
			this.layoutControlItem7.Size = new System.Drawing.Size(47, 62);
			this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 476);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(272, 47);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// CustomersTabGroup
			// 
			this.CustomersTabGroup.Location = new System.Drawing.Point(0, 0);
			this.CustomersTabGroup.Name = "CustomersTabGroup";
			this.CustomersTabGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.CustomersTabGroup.SelectedTabPage = this.CustomerSearchTab;
			this.CustomersTabGroup.Size = new System.Drawing.Size(710, 524);
			this.CustomersTabGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.CustomerSearchTab,
            this.TransactionsTab});
			// 
			// CustomerSearchTab
			// 
			this.CustomerSearchTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem11});
			this.CustomerSearchTab.Location = new System.Drawing.Point(0, 0);
			this.CustomerSearchTab.Name = "CustomerSearchTab";
			this.CustomerSearchTab.Size = new System.Drawing.Size(700, 482);
			this.CustomerSearchTab.Text = "Customers";
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.grid;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem1.Size = new System.Drawing.Size(700, 456);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem11
			// 
			this.layoutControlItem11.Control = this.SearchText;
			this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem11.Name = "layoutControlItem11";
			this.layoutControlItem11.Size = new System.Drawing.Size(700, 26);
			this.layoutControlItem11.Text = "Search";
			this.layoutControlItem11.TextSize = new System.Drawing.Size(52, 16);
			// 
			// TransactionsTab
			// 
			this.TransactionsTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.emptySpaceItem5,
            this.layoutControlItem16,
            this.emptySpaceItem6});
			this.TransactionsTab.Location = new System.Drawing.Point(0, 0);
			this.TransactionsTab.Name = "TransactionsTab";
			this.TransactionsTab.Size = new System.Drawing.Size(700, 482);
			this.TransactionsTab.Text = "Transactions";
			// 
			// layoutControlItem15
			// 
			this.layoutControlItem15.Control = this.TransactionsGrid;
			this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem15.Name = "layoutControlItem15";
			this.layoutControlItem15.Size = new System.Drawing.Size(287, 456);
			this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem15.TextVisible = false;
			// 
			// layoutControlItem12
			// 
			this.layoutControlItem12.Control = this.nxWebBrowser;
			this.layoutControlItem12.Location = new System.Drawing.Point(287, 31);
			this.layoutControlItem12.Name = "layoutControlItem12";
			this.layoutControlItem12.Size = new System.Drawing.Size(413, 451);
			this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem12.TextVisible = false;
			// 
			// layoutControlItem13
			// 
			this.layoutControlItem13.Control = this.btnReceipt;
			this.layoutControlItem13.Location = new System.Drawing.Point(377, 0);
			this.layoutControlItem13.Name = "layoutControlItem13";
			this.layoutControlItem13.Size = new System.Drawing.Size(146, 31);
			this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem13.TextVisible = false;
			// 
			// layoutControlItem14
			// 
			this.layoutControlItem14.Control = this.btnToPos;
			this.layoutControlItem14.Location = new System.Drawing.Point(523, 0);
			this.layoutControlItem14.Name = "layoutControlItem14";
			this.layoutControlItem14.Size = new System.Drawing.Size(177, 31);
			this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem14.TextVisible = false;
			// 
			// emptySpaceItem5
			// 
			this.emptySpaceItem5.AllowHotTrack = false;
			this.emptySpaceItem5.Location = new System.Drawing.Point(287, 0);
			this.emptySpaceItem5.Name = "emptySpaceItem5";
			this.emptySpaceItem5.Size = new System.Drawing.Size(90, 31);
			this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem16
			// 
			this.layoutControlItem16.Control = this.BalanceText;
			this.layoutControlItem16.Location = new System.Drawing.Point(131, 456);
			this.layoutControlItem16.Name = "layoutControlItem16";
			this.layoutControlItem16.Size = new System.Drawing.Size(156, 26);
			this.layoutControlItem16.Text = "BALANCE";
			this.layoutControlItem16.TextSize = new System.Drawing.Size(52, 16);
			// 
			// emptySpaceItem6
			// 
			this.emptySpaceItem6.AllowHotTrack = false;
			this.emptySpaceItem6.Location = new System.Drawing.Point(0, 456);
			this.emptySpaceItem6.Name = "emptySpaceItem6";
			this.emptySpaceItem6.Size = new System.Drawing.Size(131, 26);
			this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.AddButton;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 524);
			this.layoutControlItem4.MaxSize = new System.Drawing.Size(93, 44);
			this.layoutControlItem4.MinSize = new System.Drawing.Size(93, 44);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 5, 0);
			this.layoutControlItem4.Size = new System.Drawing.Size(93, 44);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.SaveButton;
			this.layoutControlItem2.Location = new System.Drawing.Point(832, 524);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(93, 44);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(93, 44);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 0);
			this.layoutControlItem2.Size = new System.Drawing.Size(93, 44);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.CloseButton;
			this.layoutControlItem3.Location = new System.Drawing.Point(925, 524);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(93, 44);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(93, 44);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 5, 0);
			this.layoutControlItem3.Size = new System.Drawing.Size(93, 44);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			this.emptySpaceItem3.Location = new System.Drawing.Point(710, 524);
			this.emptySpaceItem3.MinSize = new System.Drawing.Size(121, 30);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(122, 44);
			this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.RefreshButton;
			this.layoutControlItem9.Location = new System.Drawing.Point(380, 524);
			this.layoutControlItem9.MaxSize = new System.Drawing.Size(93, 44);
			this.layoutControlItem9.MinSize = new System.Drawing.Size(93, 44);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 0);
			this.layoutControlItem9.Size = new System.Drawing.Size(93, 44);
			this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point(93, 524);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(287, 44);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.NewBookingButton;
			this.layoutControlItem6.Location = new System.Drawing.Point(593, 524);
			this.layoutControlItem6.MaxSize = new System.Drawing.Size(117, 44);
			this.layoutControlItem6.MinSize = new System.Drawing.Size(117, 44);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 0);
			this.layoutControlItem6.Size = new System.Drawing.Size(117, 44);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			// 
			// emptySpaceItem4
			// 
			this.emptySpaceItem4.AllowHotTrack = false;
			this.emptySpaceItem4.Location = new System.Drawing.Point(473, 524);
			this.emptySpaceItem4.Name = "emptySpaceItem4";
			this.emptySpaceItem4.Size = new System.Drawing.Size(120, 44);
			this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
			// 
			// timerSearch
			// 
			this.timerSearch.Interval = 200;
			this.timerSearch.Tick += new System.EventHandler(this.timerSearch_Tick);
			// 
			// PersonForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1032, 582);
			this.Controls.Add(this.layoutParent);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PersonForm.IconOptions.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.Name = "PersonForm";
			this.Padding = new System.Windows.Forms.Padding(7);
			this.Text = "Person";
			((System.ComponentModel.ISupportInitialize)(this.layoutParent)).EndInit();
			this.layoutParent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BalanceText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TransactionsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TransactionsBS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TransactionsGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderPicture)).EndInit();
			this.xtraScrollableControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ScrollingLayoutControl)).EndInit();
			this.ScrollingLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DetailVGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DetailsTab)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PersonTab)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DetailPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CustomersTabGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CustomerSearchTab)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TransactionsTab)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutParent;
		private DevExpress.XtraGrid.GridControl grid;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlGroup DetailPanel;
		private SimpleButton AddButton;
		private SimpleButton SaveButton;
		private SimpleButton CloseButton;
		private LayoutControlGroup layoutControlGroup1;
		private LayoutControlItem layoutControlItem4;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlItem layoutControlItem3;
		private EmptySpaceItem emptySpaceItem3;
		private XtraScrollableControl xtraScrollableControl2;
		private LayoutControlItem layoutControlItem5;
		private LayoutControl ScrollingLayoutControl;
		private LayoutControlGroup LayoutGroup;
		private LabelControl HeaderLabel;
		private LayoutControlItem layoutControlItem8;
		private System.Windows.Forms.PictureBox HeaderPicture;
		private LayoutControlItem layoutControlItem7;
		private EmptySpaceItem emptySpaceItem1;
		private SimpleButton RefreshButton;
		private LayoutControlItem layoutControlItem9;
		private EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraVerticalGrid.VGridControl DetailVGrid;
		private DevExpress.XtraLayout.TabbedControlGroup TabGroup;
		private DevExpress.XtraLayout.LayoutControlGroup PersonTab;
		private DevExpress.XtraLayout.LayoutControlGroup DetailsTab;
		private LayoutControlItem layoutControlItem10;
		private DevExpress.XtraEditors.TextEdit SearchText;
		private System.Windows.Forms.Timer timerSearch;
		private SimpleButton NewBookingButton;
		private LayoutControlItem layoutControlItem6;
		private EmptySpaceItem emptySpaceItem4;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow row;
		private DevExpress.XtraLayout.TabbedControlGroup CustomersTabGroup;
		private DevExpress.XtraLayout.LayoutControlGroup TransactionsTab;
		private DevExpress.XtraLayout.LayoutControlGroup CustomerSearchTab;
		private LayoutControlItem layoutControlItem1;
		private LayoutControlItem layoutControlItem11;
		private Components.NxWebBrowser nxWebBrowser;
		private SimpleButton btnReceipt;
		private SimpleButton btnToPos;
		private DevExpress.XtraGrid.GridControl TransactionsGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView TransactionsGridView;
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
		private DevExpress.XtraGrid.Columns.GridColumn ColBalance;
		private LayoutControlItem layoutControlItem15;
		private LayoutControlItem layoutControlItem12;
		private LayoutControlItem layoutControlItem13;
		private LayoutControlItem layoutControlItem14;
		private System.Windows.Forms.BindingSource TransactionsBS;
		private EmptySpaceItem emptySpaceItem5;
		private TextEdit BalanceText;
		private LayoutControlItem layoutControlItem16;
		private EmptySpaceItem emptySpaceItem6;
	}
}
