namespace WelraRix.App.Forms.AccountsAndContacts
{
    partial class ManageDebtorsForm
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageDebtorsForm));
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.ListMonth = new WelraRix.App.UiControls.DropListEx();
            this.BtnSendEmail = new DevExpress.XtraEditors.SimpleButton();
            this.ChkIncludeForward = new DevExpress.XtraEditors.CheckEdit();
            this.ChkShowDetail = new DevExpress.XtraEditors.CheckEdit();
            this.BtnPrintInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.TreeListInvoices = new DevExpress.XtraTreeList.TreeList();
            this.colCaption3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAmount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bsInvoice = new System.Windows.Forms.BindingSource(this.components);
            this.PdfViewer = new DevExpress.XtraPdfViewer.PdfViewer();
            this.DateSelection = new WelraRix.App.UiControls.DateEx();
            this.MemoNote = new WelraRix.App.UiControls.MemoEx();
            this.DateDue = new WelraRix.App.UiControls.DateEx();
            this.BtnGenerateInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.TreeGenerateInvoices = new DevExpress.XtraTreeList.TreeList();
            this.colCaption2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDetails = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDebtorAmount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCommission = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColPending = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPercentComm = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVoucherRef = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bsDebtorTree = new System.Windows.Forms.BindingSource(this.components);
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.ChkCreditors = new DevExpress.XtraEditors.ToggleSwitch();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.TabGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.TabGenerateInvoice = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabInvoices = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ContainerBtnSendEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.colCaption1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colItem1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colItem = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkIncludeForward.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkShowDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeListInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateSelection.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateDue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateDue.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeGenerateInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDebtorTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkCreditors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGenerateInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContainerBtnSendEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.ListMonth);
            this.dataLayoutControl1.Controls.Add(this.BtnSendEmail);
            this.dataLayoutControl1.Controls.Add(this.ChkIncludeForward);
            this.dataLayoutControl1.Controls.Add(this.ChkShowDetail);
            this.dataLayoutControl1.Controls.Add(this.TreeListInvoices);
            this.dataLayoutControl1.Controls.Add(this.BtnPrintInvoice);
            this.dataLayoutControl1.Controls.Add(this.PdfViewer);
            this.dataLayoutControl1.Controls.Add(this.DateSelection);
            this.dataLayoutControl1.Controls.Add(this.MemoNote);
            this.dataLayoutControl1.Controls.Add(this.DateDue);
            this.dataLayoutControl1.Controls.Add(this.BtnGenerateInvoice);
            this.dataLayoutControl1.Controls.Add(this.BtnRefresh);
            this.dataLayoutControl1.Controls.Add(this.TreeGenerateInvoices);
            this.dataLayoutControl1.Controls.Add(this.ChkCreditors);
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.Root;
            this.dataLayoutControl1.Size = new System.Drawing.Size(1101, 663);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // ListMonth
            // 
            this.ListMonth._AddButton = false;
            this.ListMonth._ClearButton = false;
            this.ListMonth._MoreButton = false;
            this.ListMonth._ValidateOnCloseup = false;
            this.ListMonth.HighlightIfFocused = true;
            this.ListMonth.Location = new System.Drawing.Point(175, 52);
            this.ListMonth.Margin = new System.Windows.Forms.Padding(4);
            this.ListMonth.Name = "ListMonth";
            this.ListMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ListMonth.Size = new System.Drawing.Size(132, 22);
            this.ListMonth.StyleController = this.dataLayoutControl1;
            this.ListMonth.TabIndex = 19;
            this.ListMonth.Visible = false;
            // 
            // BtnSendEmail
            // 
            this.BtnSendEmail.Location = new System.Drawing.Point(311, 619);
            this.BtnSendEmail.Margin = new System.Windows.Forms.Padding(4);
            this.BtnSendEmail.Name = "BtnSendEmail";
            this.BtnSendEmail.Size = new System.Drawing.Size(229, 33);
            this.BtnSendEmail.StyleController = this.dataLayoutControl1;
            this.BtnSendEmail.TabIndex = 18;
            this.BtnSendEmail.Text = "Send email";
            this.BtnSendEmail.Visible = false;
            this.BtnSendEmail.Click += new System.EventHandler(this.BtnSendEmail_Click);
            // 
            // ChkIncludeForward
            // 
            this.ChkIncludeForward.Location = new System.Drawing.Point(333, 52);
            this.ChkIncludeForward.Margin = new System.Windows.Forms.Padding(4);
            this.ChkIncludeForward.Name = "ChkIncludeForward";
            this.ChkIncludeForward.Properties.Caption = "Include forward";
            this.ChkIncludeForward.Size = new System.Drawing.Size(152, 24);
            this.ChkIncludeForward.StyleController = this.dataLayoutControl1;
            this.ChkIncludeForward.TabIndex = 17;
            this.ChkIncludeForward.CheckedChanged += new System.EventHandler(this.ChkIncludeForward_CheckedChanged);
            // 
            // ChkShowDetail
            // 
            this.ChkShowDetail.Location = new System.Drawing.Point(850, 52);
            this.ChkShowDetail.Margin = new System.Windows.Forms.Padding(4);
            this.ChkShowDetail.Name = "ChkShowDetail";
            this.ChkShowDetail.Properties.Caption = "Show detail";
            this.ChkShowDetail.Size = new System.Drawing.Size(108, 24);
            this.ChkShowDetail.StyleController = this.dataLayoutControl1;
            this.ChkShowDetail.TabIndex = 16;
            this.ChkShowDetail.CheckedChanged += new System.EventHandler(this.ChkShowDetail_CheckedChanged);
            // 
            // BtnPrintInvoice
            // 
            this.BtnPrintInvoice.Location = new System.Drawing.Point(969, 619);
            this.BtnPrintInvoice.Margin = new System.Windows.Forms.Padding(4);
            this.BtnPrintInvoice.Name = "BtnPrintInvoice";
            this.BtnPrintInvoice.Size = new System.Drawing.Size(113, 33);
            this.BtnPrintInvoice.StyleController = this.dataLayoutControl1;
            this.BtnPrintInvoice.TabIndex = 15;
            this.BtnPrintInvoice.Text = "Print invoice";
            this.BtnPrintInvoice.Visible = false;
            this.BtnPrintInvoice.Click += new System.EventHandler(this.BtnPrintInvoice_Click);
            // 
            // TreeListInvoices
            // 
            this.TreeListInvoices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCaption3,
            this.colAmount});
            this.TreeListInvoices.DataSource = this.bsInvoice;
            this.TreeListInvoices.Location = new System.Drawing.Point(19, 78);
            this.TreeListInvoices.Margin = new System.Windows.Forms.Padding(4);
            this.TreeListInvoices.MinWidth = 23;
            this.TreeListInvoices.Name = "TreeListInvoices";
            this.TreeListInvoices.OptionsFind.AlwaysVisible = true;
            this.TreeListInvoices.OptionsFind.FindDelay = 200;
            this.TreeListInvoices.OptionsFind.FindNullPrompt = "Search...";
            this.TreeListInvoices.OptionsFind.ShowCloseButton = false;
            this.TreeListInvoices.OptionsFind.ShowFindButton = false;
            this.TreeListInvoices.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.TreeListInvoices.OptionsSelection.EnableAppearanceHotTrackedRow = DevExpress.Utils.DefaultBoolean.False;
            this.TreeListInvoices.OptionsView.ShowColumns = false;
            this.TreeListInvoices.OptionsView.ShowHorzLines = false;
            this.TreeListInvoices.OptionsView.ShowIndicator = false;
            this.TreeListInvoices.OptionsView.ShowRoot = false;
            this.TreeListInvoices.OptionsView.ShowVertLines = false;
            this.TreeListInvoices.RowHeight = 31;
            this.TreeListInvoices.Size = new System.Drawing.Size(288, 574);
            this.TreeListInvoices.TabIndex = 14;
            this.TreeListInvoices.TreeLevelWidth = 21;
            this.TreeListInvoices.Visible = false;
            // 
            // colCaption3
            // 
            this.colCaption3.FieldName = "Caption";
            this.colCaption3.MinWidth = 23;
            this.colCaption3.Name = "colCaption3";
            this.colCaption3.OptionsColumn.AllowEdit = false;
            this.colCaption3.Visible = true;
            this.colCaption3.VisibleIndex = 0;
            this.colCaption3.Width = 155;
            // 
            // colAmount
            // 
            this.colAmount.FieldName = "Amount";
            this.colAmount.Format.FormatString = "$0.00";
            this.colAmount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.MaxWidth = 82;
            this.colAmount.MinWidth = 82;
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.AllowEdit = false;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 1;
            this.colAmount.Width = 82;
            // 
            // bsInvoice
            // 
            this.bsInvoice.DataSource = typeof(WelraRix.App.Forms.AccountsAndContacts.InvoiceTreeNode);
            // 
            // PdfViewer
            // 
            this.PdfViewer.Location = new System.Drawing.Point(311, 52);
            this.PdfViewer.Margin = new System.Windows.Forms.Padding(4);
            this.PdfViewer.Name = "PdfViewer";
            this.PdfViewer.Size = new System.Drawing.Size(771, 563);
            this.PdfViewer.TabIndex = 13;
            this.PdfViewer.Visible = false;
            // 
            // DateSelection
            // 
            this.DateSelection.EditValue = new System.DateTime(2024, 8, 2, 0, 0, 0, 0);
            this.DateSelection.HighlightIfFocused = true;
            this.DateSelection.Location = new System.Drawing.Point(106, 52);
            this.DateSelection.Margin = new System.Windows.Forms.Padding(4);
            this.DateSelection.Name = "DateSelection";
            this.DateSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateSelection.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateSelection.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.DateSelection.SetInvalidAndNullToToday = false;
            this.DateSelection.Size = new System.Drawing.Size(223, 22);
            this.DateSelection.StyleController = this.dataLayoutControl1;
            this.DateSelection.TabIndex = 12;
            // 
            // MemoNote
            // 
            this.MemoNote.HighlightIfFocused = true;
            this.MemoNote.Location = new System.Drawing.Point(175, 613);
            this.MemoNote.Margin = new System.Windows.Forms.Padding(4);
            this.MemoNote.Name = "MemoNote";
            this.MemoNote.Size = new System.Drawing.Size(481, 39);
            this.MemoNote.StyleController = this.dataLayoutControl1;
            this.MemoNote.TabIndex = 11;
            // 
            // DateDue
            // 
            this.DateDue.EditValue = new System.DateTime(2024, 8, 2, 0, 0, 0, 0);
            this.DateDue.HighlightIfFocused = true;
            this.DateDue.Location = new System.Drawing.Point(826, 613);
            this.DateDue.Margin = new System.Windows.Forms.Padding(4);
            this.DateDue.Name = "DateDue";
            this.DateDue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateDue.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateDue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.DateDue.SetInvalidAndNullToToday = false;
            this.DateDue.Size = new System.Drawing.Size(127, 22);
            this.DateDue.StyleController = this.dataLayoutControl1;
            this.DateDue.TabIndex = 10;
            // 
            // BtnGenerateInvoice
            // 
            this.BtnGenerateInvoice.Location = new System.Drawing.Point(969, 613);
            this.BtnGenerateInvoice.Margin = new System.Windows.Forms.Padding(4);
            this.BtnGenerateInvoice.Name = "BtnGenerateInvoice";
            this.BtnGenerateInvoice.Size = new System.Drawing.Size(113, 39);
            this.BtnGenerateInvoice.StyleController = this.dataLayoutControl1;
            this.BtnGenerateInvoice.TabIndex = 9;
            this.BtnGenerateInvoice.Text = "Generate invoice";
            this.BtnGenerateInvoice.Click += new System.EventHandler(this.BtnGenerateInvoice_Click);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(974, 52);
            this.BtnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(108, 28);
            this.BtnRefresh.StyleController = this.dataLayoutControl1;
            this.BtnRefresh.TabIndex = 7;
            this.BtnRefresh.Text = "Refresh";
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // TreeGenerateInvoices
            // 
            this.TreeGenerateInvoices.CheckBoxFieldName = "CheckedState";
            this.TreeGenerateInvoices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCaption2,
            this.colDetails,
            this.colDebtorAmount,
            this.colCommission,
            this.ColPending,
            this.colPercentComm,
            this.colVoucherRef});
            this.TreeGenerateInvoices.DataSource = this.bsDebtorTree;
            this.TreeGenerateInvoices.ImageIndexFieldName = "NodeType";
            this.TreeGenerateInvoices.Location = new System.Drawing.Point(19, 84);
            this.TreeGenerateInvoices.Margin = new System.Windows.Forms.Padding(4);
            this.TreeGenerateInvoices.MinWidth = 23;
            this.TreeGenerateInvoices.Name = "TreeGenerateInvoices";
            this.TreeGenerateInvoices.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.TreeGenerateInvoices.OptionsFind.AlwaysVisible = true;
            this.TreeGenerateInvoices.OptionsFind.FindDelay = 200;
            this.TreeGenerateInvoices.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.TreeGenerateInvoices.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.TreeGenerateInvoices.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.TreeGenerateInvoices.OptionsView.RootCheckBoxStyle = DevExpress.XtraTreeList.NodeCheckBoxStyle.Check;
            this.TreeGenerateInvoices.OptionsView.ShowHorzLines = false;
            this.TreeGenerateInvoices.OptionsView.ShowIndicator = false;
            this.TreeGenerateInvoices.OptionsView.ShowRoot = false;
            this.TreeGenerateInvoices.OptionsView.ShowSummaryFooter = true;
            this.TreeGenerateInvoices.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.TreeGenerateInvoices.OptionsView.ShowVertLines = false;
            this.TreeGenerateInvoices.PreviewFieldName = "Preview";
            this.TreeGenerateInvoices.RowHeight = 31;
            this.TreeGenerateInvoices.SelectImageList = this.ImageList;
            this.TreeGenerateInvoices.Size = new System.Drawing.Size(1063, 525);
            this.TreeGenerateInvoices.TabIndex = 6;
            this.TreeGenerateInvoices.TreeLevelWidth = 21;
            this.TreeGenerateInvoices.RowClick += new DevExpress.XtraTreeList.RowClickEventHandler(this.TreeGenerateInvoices_RowClick);
            this.TreeGenerateInvoices.GetCustomSummaryValue += new DevExpress.XtraTreeList.GetCustomSummaryValueEventHandler(this.TreeGenerateInvoices_GetCustomSummaryValue);
            // 
            // colCaption2
            // 
            this.colCaption2.FieldName = "Caption";
            this.colCaption2.MinWidth = 23;
            this.colCaption2.Name = "colCaption2";
            this.colCaption2.OptionsColumn.AllowEdit = false;
            this.colCaption2.Visible = true;
            this.colCaption2.VisibleIndex = 0;
            this.colCaption2.Width = 180;
            // 
            // colDetails
            // 
            this.colDetails.FieldName = "Details";
            this.colDetails.MinWidth = 23;
            this.colDetails.Name = "colDetails";
            this.colDetails.OptionsColumn.AllowEdit = false;
            this.colDetails.Visible = true;
            this.colDetails.VisibleIndex = 2;
            this.colDetails.Width = 392;
            // 
            // colDebtorAmount
            // 
            this.colDebtorAmount.Caption = "Amount";
            this.colDebtorAmount.FieldName = "DebtorAmount";
            this.colDebtorAmount.Format.FormatString = "$0.00";
            this.colDebtorAmount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDebtorAmount.MaxWidth = 105;
            this.colDebtorAmount.MinWidth = 35;
            this.colDebtorAmount.Name = "colDebtorAmount";
            this.colDebtorAmount.OptionsColumn.AllowEdit = false;
            this.colDebtorAmount.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Sum;
            this.colDebtorAmount.SummaryFooterStrFormat = "{0:$0.00}";
            this.colDebtorAmount.Visible = true;
            this.colDebtorAmount.VisibleIndex = 3;
            this.colDebtorAmount.Width = 93;
            // 
            // colCommission
            // 
            this.colCommission.Caption = "Commission";
            this.colCommission.FieldName = "Commission";
            this.colCommission.Format.FormatString = "$0.00";
            this.colCommission.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCommission.MaxWidth = 105;
            this.colCommission.MinWidth = 35;
            this.colCommission.Name = "colCommission";
            this.colCommission.OptionsColumn.AllowEdit = false;
            this.colCommission.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Sum;
            this.colCommission.SummaryFooterStrFormat = "{0:$0.00}";
            this.colCommission.Visible = true;
            this.colCommission.VisibleIndex = 4;
            this.colCommission.Width = 93;
            // 
            // ColPending
            // 
            this.ColPending.Caption = "Pending";
            this.ColPending.FieldName = "Pending";
            this.ColPending.Format.FormatString = "$0.00";
            this.ColPending.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColPending.MinWidth = 23;
            this.ColPending.Name = "ColPending";
            this.ColPending.OptionsColumn.AllowEdit = false;
            this.ColPending.OptionsColumn.ReadOnly = true;
            this.ColPending.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Sum;
            this.ColPending.SummaryFooterStrFormat = "{0:$0.00}";
            this.ColPending.Visible = true;
            this.ColPending.VisibleIndex = 5;
            this.ColPending.Width = 87;
            // 
            // colPercentComm
            // 
            this.colPercentComm.Caption = "% comm";
            this.colPercentComm.FieldName = "PercentComm";
            this.colPercentComm.Format.FormatString = "0.0%";
            this.colPercentComm.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPercentComm.MaxWidth = 105;
            this.colPercentComm.MinWidth = 35;
            this.colPercentComm.Name = "colPercentComm";
            this.colPercentComm.OptionsColumn.AllowEdit = false;
            this.colPercentComm.OptionsColumn.ReadOnly = true;
            this.colPercentComm.Visible = true;
            this.colPercentComm.VisibleIndex = 6;
            this.colPercentComm.Width = 93;
            // 
            // colVoucherRef
            // 
            this.colVoucherRef.Caption = "Voucher";
            this.colVoucherRef.FieldName = "VoucherRef";
            this.colVoucherRef.MinWidth = 23;
            this.colVoucherRef.Name = "colVoucherRef";
            this.colVoucherRef.Visible = true;
            this.colVoucherRef.VisibleIndex = 1;
            this.colVoucherRef.Width = 87;
            // 
            // bsDebtorTree
            // 
            this.bsDebtorTree.DataSource = typeof(WelraRix.App.Forms.AccountsAndContacts.DebtorTreeNode);
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // The ImageStream's three node images are not in the tree: blank ones hold their places.
            if (this.ImageList.Images.Count == 0) this.ImageList.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) });
            this.ImageList.Images.SetKeyName(0, "Account_Folder_16px.png");
            this.ImageList.Images.SetKeyName(1, "pendinginvoice_16px.png");
            this.ImageList.Images.SetKeyName(2, "person.gif");
            // 
            // ChkCreditors
            // 
            this.ChkCreditors.Location = new System.Drawing.Point(645, 52);
            this.ChkCreditors.Margin = new System.Windows.Forms.Padding(4);
            this.ChkCreditors.Name = "ChkCreditors";
            this.ChkCreditors.Properties.OffText = "Debtors";
            this.ChkCreditors.Properties.OnText = "Creditors";
            this.ChkCreditors.Size = new System.Drawing.Size(174, 22);
            this.ChkCreditors.StyleController = this.dataLayoutControl1;
            this.ChkCreditors.TabIndex = 20;
            this.ChkCreditors.Toggled += new System.EventHandler(this.ChkCreditors_Toggled);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabGroup});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 9, 0);
            this.Root.Size = new System.Drawing.Size(1101, 663);
            this.Root.TextVisible = false;
            // 
            // TabGroup
            // 
            this.TabGroup.Location = new System.Drawing.Point(0, 0);
            this.TabGroup.Name = "TabGroup";
            this.TabGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.TabGroup.SelectedTabPage = this.TabGenerateInvoice;
            this.TabGroup.Size = new System.Drawing.Size(1085, 654);
            this.TabGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabGenerateInvoice,
            this.TabInvoices});
            // 
            // TabGenerateInvoice
            // 
            this.TabGenerateInvoice.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem10,
            this.emptySpaceItem3,
            this.layoutControlItem11,
            this.layoutControlItem13});
            this.TabGenerateInvoice.Location = new System.Drawing.Point(0, 0);
            this.TabGenerateInvoice.Name = "TabGenerateInvoice";
            this.TabGenerateInvoice.Size = new System.Drawing.Size(1067, 604);
            this.TabGenerateInvoice.Text = "Generate invoices";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.DateSelection;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(314, 32);
            this.layoutControlItem2.Text = "Select until";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(82, 16);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(943, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(12, 32);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.BtnRefresh;
            this.layoutControlItem1.Location = new System.Drawing.Point(955, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(112, 32);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(112, 32);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(112, 32);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.TreeGenerateInvoices;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1067, 529);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.MemoNote;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 561);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(641, 43);
            this.layoutControlItem6.Text = "Invoice note";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(144, 16);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.DateDue;
            this.layoutControlItem5.Location = new System.Drawing.Point(641, 561);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(309, 30);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(309, 30);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 14, 2, 2);
            this.layoutControlItem5.Size = new System.Drawing.Size(309, 43);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Due date";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(144, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.BtnGenerateInvoice;
            this.layoutControlItem4.Location = new System.Drawing.Point(950, 561);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(117, 43);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(117, 43);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(117, 43);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.ChkShowDetail;
            this.layoutControlItem10.Location = new System.Drawing.Point(831, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(112, 32);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(804, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(27, 32);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.ChkIncludeForward;
            this.layoutControlItem11.Location = new System.Drawing.Point(314, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(156, 32);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.ChkCreditors;
            this.layoutControlItem13.Location = new System.Drawing.Point(470, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(334, 32);
            this.layoutControlItem13.Text = "Toggle Creditors/Debtors";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(144, 16);
            // 
            // TabInvoices
            // 
            this.TabInvoices.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.emptySpaceItem2,
            this.ContainerBtnSendEmail,
            this.layoutControlItem12});
            this.TabInvoices.Location = new System.Drawing.Point(0, 0);
            this.TabInvoices.Name = "TabInvoices";
            this.TabInvoices.Size = new System.Drawing.Size(1067, 604);
            this.TabInvoices.Text = "Manage";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.PdfViewer;
            this.layoutControlItem7.Location = new System.Drawing.Point(292, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(775, 567);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.TreeListInvoices;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(292, 0);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(292, 30);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(292, 578);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.BtnPrintInvoice;
            this.layoutControlItem9.Location = new System.Drawing.Point(950, 567);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(117, 37);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(117, 37);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(117, 37);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(525, 567);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(425, 37);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ContainerBtnSendEmail
            // 
            this.ContainerBtnSendEmail.Control = this.BtnSendEmail;
            this.ContainerBtnSendEmail.Location = new System.Drawing.Point(292, 567);
            this.ContainerBtnSendEmail.MaxSize = new System.Drawing.Size(233, 37);
            this.ContainerBtnSendEmail.MinSize = new System.Drawing.Size(233, 37);
            this.ContainerBtnSendEmail.Name = "ContainerBtnSendEmail";
            this.ContainerBtnSendEmail.Size = new System.Drawing.Size(233, 37);
            this.ContainerBtnSendEmail.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ContainerBtnSendEmail.TextSize = new System.Drawing.Size(0, 0);
            this.ContainerBtnSendEmail.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.ListMonth;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(292, 26);
            this.layoutControlItem12.Text = "Month";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(144, 16);
            // 
            // colCaption1
            // 
            this.colCaption1.FieldName = "Caption";
            this.colCaption1.Name = "colCaption1";
            this.colCaption1.Visible = true;
            this.colCaption1.VisibleIndex = 0;
            // 
            // colItem1
            // 
            this.colItem1.FieldName = "Item";
            this.colItem1.Name = "colItem1";
            this.colItem1.Visible = true;
            this.colItem1.VisibleIndex = 1;
            // 
            // colCaption
            // 
            this.colCaption.FieldName = "Caption";
            this.colCaption.Name = "colCaption";
            this.colCaption.Visible = true;
            this.colCaption.VisibleIndex = 0;
            // 
            // colItem
            // 
            this.colItem.FieldName = "Item";
            this.colItem.Name = "colItem";
            this.colItem.Visible = true;
            this.colItem.VisibleIndex = 1;
            // 
            // ManageDebtorsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1101, 672);
            this.Controls.Add(this.dataLayoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ManageDebtorsForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ManageDebtorsForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 9);
            this.Text = "DebtorsForm";
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ListMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkIncludeForward.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkShowDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeListInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateSelection.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateDue.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateDue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeGenerateInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDebtorTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkCreditors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGenerateInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContainerBtnSendEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraTreeList.TreeList TreeGenerateInvoices;
        private System.Windows.Forms.BindingSource bsDebtorTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCaption;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCaption1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colItem1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCaption2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDetails;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDebtorAmount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCommission;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPercentComm;
        private DevExpress.XtraEditors.SimpleButton BtnRefresh;
        private WelraRix.App.UiControls.DateEx DateDue;
        private DevExpress.XtraEditors.SimpleButton BtnGenerateInvoice;
        private WelraRix.App.UiControls.MemoEx MemoNote;
        private System.Windows.Forms.ImageList ImageList;
        private WelraRix.App.UiControls.DateEx DateSelection;
        private DevExpress.XtraLayout.TabbedControlGroup TabGroup;
        private DevExpress.XtraLayout.LayoutControlGroup TabInvoices;
        private DevExpress.XtraLayout.LayoutControlGroup TabGenerateInvoice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton BtnPrintInvoice;
        private DevExpress.XtraTreeList.TreeList TreeListInvoices;
        private DevExpress.XtraPdfViewer.PdfViewer PdfViewer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.Windows.Forms.BindingSource bsInvoice;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCaption3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAmount;
        private DevExpress.XtraEditors.CheckEdit ChkShowDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckEdit ChkIncludeForward;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton BtnSendEmail;
        private DevExpress.XtraLayout.LayoutControlItem ContainerBtnSendEmail;
        private WelraRix.App.UiControls.DropListEx ListMonth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVoucherRef;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColPending;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.ToggleSwitch ChkCreditors;
    }
}
