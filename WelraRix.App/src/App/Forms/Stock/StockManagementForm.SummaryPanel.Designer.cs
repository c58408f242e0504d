namespace WelraRix.App.Forms.Stock
{
    public partial class StockManagementForm : WelraRix.App.Forms.Shell.NxForm
    {
        #region 6. Generated - Do not modify 
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockManagementForm));
            this.gridViewSummary.OptionsBehavior.Editable = false;
            this.gridViewSummary.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSummary.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewSummary.OptionsView.ShowGroupPanel = false;
            this.gridViewSummary.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewSummary.OptionsView.ShowIndicator = false;
            this.gridViewSummary.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSummary.RowHeight = 25;
            this.gridViewSummary.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCaption, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colFk_SummaryPurchase
            // 
            this.colFk_SummaryPurchase.FieldName = "Fk_RetailPurchase";
            this.colFk_SummaryPurchase.MinWidth = 24;
            this.colFk_SummaryPurchase.Name = "colFk_SummaryPurchase";
            this.colFk_SummaryPurchase.Width = 94;
            // 
            // colFk_SummaryAdjustment
            // 
            this.colFk_SummaryAdjustment.FieldName = "Fk_RetailAdjustment";
            this.colFk_SummaryAdjustment.MinWidth = 24;
            this.colFk_SummaryAdjustment.Name = "colFk_SummaryAdjustment";
            this.colFk_SummaryAdjustment.Width = 94;
            // 
            // colFk_SummaryTransfer
            // 
            this.colFk_SummaryTransfer.FieldName = "Fk_RetailTransfer";
            this.colFk_SummaryTransfer.MinWidth = 24;
            this.colFk_SummaryTransfer.Name = "colFk_SummaryTransfer";
            this.colFk_SummaryTransfer.Width = 94;
            // 
            // colOrderDate
            // 
            this.colOrderDate.DisplayFormat.FormatString = "dd-MMM-yy";
            this.colOrderDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOrderDate.FieldName = "OrderDate";
            this.colOrderDate.MinWidth = 24;
            this.colOrderDate.Name = "colOrderDate";
            this.colOrderDate.Visible = true;
            this.colOrderDate.VisibleIndex = 3;
            this.colOrderDate.Width = 84;
            // 
            // colSource
            // 
            this.colSource.Caption = "Supplier / Location";
            this.colSource.FieldName = "Source";
            this.colSource.MinWidth = 24;
            this.colSource.Name = "colSource";
            this.colSource.Visible = true;
            this.colSource.VisibleIndex = 2;
            this.colSource.Width = 184;
            // 
            // colDestination
            // 
            this.colDestination.FieldName = "Destination";
            this.colDestination.MinWidth = 24;
            this.colDestination.Name = "colDestination";
            this.colDestination.Width = 86;
            // 
            // colStatusE
            // 
            this.colStatusE.FieldName = "StatusE";
            this.colStatusE.MinWidth = 24;
            this.colStatusE.Name = "colStatusE";
            // 
            // colStatus
            // 
            this.colStatus.FieldName = "Status";
            this.colStatus.MinWidth = 24;
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 1;
            this.colStatus.Width = 82;
            // 
            // colUserCode
            // 
            this.colUserCode.AppearanceCell.Options.UseTextOptions = true;
            this.colUserCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUserCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colUserCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUserCode.Caption = "User";
            this.colUserCode.FieldName = "UserCode";
            this.colUserCode.MinWidth = 24;
            this.colUserCode.Name = "colUserCode";
            this.colUserCode.Width = 49;
            // 
            // colUnits
            // 
            this.colUnits.FieldName = "Units";
            this.colUnits.MinWidth = 24;
            this.colUnits.Name = "colUnits";
            this.colUnits.Width = 94;
            // 
            // colAmount
            // 
            this.colAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAmount.DisplayFormat.FormatString = "c2";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.MaxWidth = 70;
            this.colAmount.MinWidth = 24;
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 4;
            this.colAmount.Width = 70;
            // 
            // colPurchase_IsCredit
            // 
            this.colPurchase_IsCredit.FieldName = "Purchase_IsCredit";
            this.colPurchase_IsCredit.MinWidth = 24;
            this.colPurchase_IsCredit.Name = "colPurchase_IsCredit";
            this.colPurchase_IsCredit.Width = 94;
            // 
            // colCaption
            // 
            this.colCaption.Caption = "Caption";
            this.colCaption.FieldName = "Caption";
            this.colCaption.MinWidth = 24;
            this.colCaption.Name = "colCaption";
            this.colCaption.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colCaption.Visible = true;
            this.colCaption.VisibleIndex = 3;
            this.colCaption.Width = 94;
            // 
            // colSummaryID 
            // 
            this.colSummaryID.AppearanceCell.Options.UseTextOptions = true;
            this.colSummaryID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colSummaryID.AppearanceHeader.Options.UseTextOptions = true;
            this.colSummaryID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colSummaryID.Caption = "ID";
            this.colSummaryID.FieldName = "TransactionID";
            this.colSummaryID.MinWidth = 24;
            this.colSummaryID.Name = "colSummaryID";
            this.colSummaryID.Visible = true;
            this.colSummaryID.VisibleIndex = 0;
            this.colSummaryID.Width = 49;
            // 
            // colReference
            // 
            this.colReference.Caption = "Ref";
            this.colReference.FieldName = "Reference";
            this.colReference.MinWidth = 24;
            this.colReference.Name = "colReference";
            this.colReference.Width = 94;
            // 
            //btnAddCredit
            // 
            this.btnAddCredit.Appearance.BackColor = System.Drawing.Color.FromArgb(246, 250, 253);
            this.btnAddCredit.Appearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btnAddCredit.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddCredit.Appearance.Options.UseBackColor = true;
            this.btnAddCredit.Appearance.Options.UseBorderColor = true;
            this.btnAddCredit.Appearance.Options.UseFont = true;
            this.btnAddCredit.AppearanceDisabled.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAddCredit.AppearanceDisabled.Options.UseBackColor = true;
            this.btnAddCredit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCredit.ImageOptions.Image")));
            this.btnAddCredit.Location = new System.Drawing.Point(113, 610);
            this.btnAddCredit.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnAddCredit.Name = "btnAddCredit";
            this.btnAddCredit.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnAddCredit.Size = new System.Drawing.Size(105, 39);
            this.btnAddCredit.StyleController = this.layoutControlLeftPanel;
            this.btnAddCredit.TabIndex = 168;
            this.btnAddCredit.Text = "Credit      ";
            this.btnAddCredit.Click += new System.EventHandler(this.btnAddCredit_Click);
            // 
            //btnAddAdjustment
            // 
            this.btnAddAdjustment.Appearance.BackColor = System.Drawing.Color.FromArgb(246, 250, 253);
            this.btnAddAdjustment.Appearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btnAddAdjustment.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddAdjustment.Appearance.Options.UseBackColor = true;
            this.btnAddAdjustment.Appearance.Options.UseBorderColor = true;
            this.btnAddAdjustment.Appearance.Options.UseFont = true;
            this.btnAddAdjustment.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAdjustment.ImageOptions.Image")));
            this.btnAddAdjustment.Location = new System.Drawing.Point(333, 610);
            this.btnAddAdjustment.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddAdjustment.Name = "btnAddAdjustment";
            this.btnAddAdjustment.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnAddAdjustment.Size = new System.Drawing.Size(105, 39);
            this.btnAddAdjustment.StyleController = this.layoutControlLeftPanel;
            this.btnAddAdjustment.TabIndex = 167;
            this.btnAddAdjustment.Text = "Adjust      ";
            this.btnAddAdjustment.Click += new System.EventHandler(this.btnAddAdjustment_Click);
            // 
            // btnAddTransfer
            // 
            this.btnAddTransfer.Appearance.BackColor = System.Drawing.Color.FromArgb(246, 250, 253);
            this.btnAddTransfer.Appearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btnAddTransfer.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddTransfer.Appearance.Options.UseBackColor = true;
            this.btnAddTransfer.Appearance.Options.UseBorderColor = true;
            this.btnAddTransfer.Appearance.Options.UseFont = true;
            this.btnAddTransfer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTransfer.ImageOptions.Image")));
            this.btnAddTransfer.Location = new System.Drawing.Point(223, 610);
            this.btnAddTransfer.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnAddTransfer.Name = "btnAddTransfer";
            this.btnAddTransfer.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnAddTransfer.Size = new System.Drawing.Size(105, 39);
            this.btnAddTransfer.StyleController = this.layoutControlLeftPanel;
            this.btnAddTransfer.TabIndex = 166;
            this.btnAddTransfer.Text = "Transfer   ";
            this.btnAddTransfer.Click += new System.EventHandler(this.btnAddTransfer_Click);
            // 
            // btnAddPurchase
            // 
            this.btnAddPurchase.Appearance.BackColor = System.Drawing.Color.FromArgb(246, 250, 253);
            this.btnAddPurchase.Appearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btnAddPurchase.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddPurchase.Appearance.Options.UseBackColor = true;
            this.btnAddPurchase.Appearance.Options.UseBorderColor = true;
            this.btnAddPurchase.Appearance.Options.UseFont = true;
            this.btnAddPurchase.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddPurchase.ImageOptions.Image")));
            this.btnAddPurchase.Location = new System.Drawing.Point(3, 610);
            this.btnAddPurchase.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnAddPurchase.Name = "btnAddPurchase";
            this.btnAddPurchase.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnAddPurchase.Size = new System.Drawing.Size(105, 39);
            this.btnAddPurchase.StyleController = this.layoutControlLeftPanel;
            this.btnAddPurchase.TabIndex = 165;
            this.btnAddPurchase.Text = "Purchase  ";
            this.btnAddPurchase.Click += new System.EventHandler(this.btnAddPurchase_Click);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnRefresh.ImageOptions.Image")));
            this.BtnRefresh.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.BtnRefresh.Location = new System.Drawing.Point(447, 2);
            this.BtnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(30, 31);
            this.BtnRefresh.StyleController = this.layoutControlLeftPanel;
            this.BtnRefresh.TabIndex = 151;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // ListMonth
            // 
            this.ListMonth._AddButton = false;
            this.ListMonth._ClearButton = false;
            this.ListMonth._MoreButton = false;
            this.ListMonth._ValidateOnCloseup = false;
            this.ListMonth.HighlightIfFocused = true;
            this.ListMonth.Location = new System.Drawing.Point(220, 2);
            this.ListMonth.Margin = new System.Windows.Forms.Padding(0);
            this.ListMonth.MaximumSize = new System.Drawing.Size(230, 30);
            this.ListMonth.MinimumSize = new System.Drawing.Size(199, 30);
            this.ListMonth.Name = "ListMonth";
            this.ListMonth.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListMonth.Properties.Appearance.Options.UseFont = true;
            this.ListMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ListMonth.Properties.NullText = "";
            this.ListMonth.Size = new System.Drawing.Size(222, 30);
            this.ListMonth.StyleController = this.layoutControlLeftPanel;
            this.ListMonth.TabIndex = 20;
            this.ListMonth.Visible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(50, 20);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem70,
            this.layoutControlItem3,
            this.layoutControlItem9,
            this.layoutControlItem71,
            this.layoutControlItem48,
            this.emptySpaceItem20,
            this.layoutControlItem75});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(479, 651);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem4.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem4.Control = this.ListMonth;
            this.layoutControlItem4.Location = new System.Drawing.Point(218, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(224, 38);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 6);
            this.layoutControlItem4.Size = new System.Drawing.Size(226, 38);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.BtnRefresh;
            this.layoutControlItem5.Location = new System.Drawing.Point(444, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(35, 37);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(35, 31);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 2, 2, 4);
            this.layoutControlItem5.Size = new System.Drawing.Size(35, 38);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem70
            // 
            this.layoutControlItem70.Control = this.gridSummary;
            this.layoutControlItem70.Location = new System.Drawing.Point(0, 38);
            this.layoutControlItem70.MinSize = new System.Drawing.Size(104, 23);
            this.layoutControlItem70.Name = "layoutControlItem70";
            this.layoutControlItem70.Size = new System.Drawing.Size(479, 570);
            this.layoutControlItem70.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem70.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem70.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnAddPurchase;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 608);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(110, 43);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(110, 43);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 2, 2, 2);
            this.layoutControlItem3.Size = new System.Drawing.Size(110, 43);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.btnAddTransfer;
            this.layoutControlItem9.Location = new System.Drawing.Point(220, 608);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(110, 43);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(110, 43);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 2, 2, 2);
            this.layoutControlItem9.Size = new System.Drawing.Size(110, 43);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem71
            // 
            this.layoutControlItem71.Control = this.btnAddAdjustment;
            this.layoutControlItem71.Location = new System.Drawing.Point(330, 608);
            this.layoutControlItem71.MaxSize = new System.Drawing.Size(110, 43);
            this.layoutControlItem71.MinSize = new System.Drawing.Size(110, 43);
            this.layoutControlItem71.Name = "layoutControlItem71";
            this.layoutControlItem71.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 2, 2, 2);
            this.layoutControlItem71.Size = new System.Drawing.Size(149, 43);
            this.layoutControlItem71.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem71.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem71.TextVisible = false;
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.btnAddCredit;
            this.layoutControlItem48.Location = new System.Drawing.Point(110, 608);
            this.layoutControlItem48.MaxSize = new System.Drawing.Size(110, 43);
            this.layoutControlItem48.MinSize = new System.Drawing.Size(110, 43);
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 2, 2, 2);
            this.layoutControlItem48.Size = new System.Drawing.Size(110, 43);
            this.layoutControlItem48.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem48.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem48.TextVisible = false;
            // 
            // emptySpaceItem20
            // 
            this.emptySpaceItem20.AllowHotTrack = false;
            this.emptySpaceItem20.Location = new System.Drawing.Point(208, 0);
            this.emptySpaceItem20.Name = "emptySpaceItem20";
            this.emptySpaceItem20.Size = new System.Drawing.Size(10, 38);
            this.emptySpaceItem20.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem75
            // 
            this.layoutControlItem75.Control = this.TxtSearch;
            this.layoutControlItem75.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem75.MinSize = new System.Drawing.Size(203, 36);
            this.layoutControlItem75.Name = "layoutControlItem75";
            this.layoutControlItem75.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 6);
            this.layoutControlItem75.Size = new System.Drawing.Size(208, 38);
            this.layoutControlItem75.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem75.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem75.TextVisible = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.Root.Size = new System.Drawing.Size(1378, 661);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.layoutControlLeftPanel;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(552, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(480, 126);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(483, 653);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.layoutControlMain;
            this.layoutControlItem2.Location = new System.Drawing.Point(483, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(889, 653);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // TreeSearchColCaption
            // 
            this.TreeSearchColCaption.Caption = "Caption";
            this.TreeSearchColCaption.FieldName = "Caption";
            this.TreeSearchColCaption.MinWidth = 23;
            this.TreeSearchColCaption.Name = "TreeSearchColCaption";
            this.TreeSearchColCaption.OptionsColumn.AllowEdit = false;
            this.TreeSearchColCaption.OptionsColumn.ReadOnly = true;
            this.TreeSearchColCaption.Visible = true;
            this.TreeSearchColCaption.VisibleIndex = 0;
            this.TreeSearchColCaption.Width = 87;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.treeListColumn1.Caption = "PLU code";
            this.treeListColumn1.FieldName = "Fk_RetailItem";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 73;
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Location = new System.Drawing.Point(0, 610);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(855, 25);
            this.layoutControlItem41.TextSize = new System.Drawing.Size(50, 20);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(316, 419);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(308, 138);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 441);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(325, 10);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(661, 12);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // itemsBindingSource
            // 
            this.itemsBindingSource.DataMember = "Items";
            this.itemsBindingSource.DataSource = this.bsPurchase;
            // 
            // emptySpaceItem22
            // 
            this.emptySpaceItem22.AllowHotTrack = false;
            this.emptySpaceItem22.Location = new System.Drawing.Point(0, 388);
            this.emptySpaceItem22.Name = "emptySpaceItem22";
            this.emptySpaceItem22.Size = new System.Drawing.Size(940, 133);
            this.emptySpaceItem22.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem23
            // 
            this.emptySpaceItem23.AllowHotTrack = false;
            this.emptySpaceItem23.Location = new System.Drawing.Point(266, 538);
            this.emptySpaceItem23.Name = "emptySpaceItem23";
            this.emptySpaceItem23.Size = new System.Drawing.Size(48, 43);
            this.emptySpaceItem23.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem15
            // 
            this.emptySpaceItem15.AllowHotTrack = false;
            this.emptySpaceItem15.Location = new System.Drawing.Point(238, 538);
            this.emptySpaceItem15.Name = "emptySpaceItem15";
            this.emptySpaceItem15.Size = new System.Drawing.Size(76, 43);
            this.emptySpaceItem15.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.Location = new System.Drawing.Point(233, 513);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(279, 14);
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // StockManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1382, 665);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("StockManagementForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.MinimumSize = new System.Drawing.Size(1000, 579);
            this.Name = "StockManagementForm";
            this.Padding = new System.Windows.Forms.Padding(2); this.Text = "Stock Management";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtScanAdjustment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtScanTransfer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtSubTotalCN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDiscountCN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFreightCN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtGstCN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTotalCostCN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatecompleteCN.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatecompleteCN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateCredit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateCredit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReferenceCN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCreditNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCreditNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupPLUCN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupItemNameCN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupSupplierCodeCN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDeleteBtnCN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateComplete.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateComplete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusListControlCN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtScanPurchase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAdjustmentItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookUpAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupAdjustName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDeleteBtnA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationListAdjustment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusListControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusChkBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTransferItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookUpTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupTransferName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDeleteBtnT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPurchaseItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupPLU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupSupplierCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDeleteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtSubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFreight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtGst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTotalCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEx1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProcessedDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProcessedDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transferNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateDelivered.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateDelivered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateOrdered.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateOrdered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adjustmentNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalUnitsA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCostA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusListControlTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusListControlAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierListCN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationListCN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.creditNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabMainPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PurchaseTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveredControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransferTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjustmentTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CreditNoteTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLeftPanel)).EndInit();
            this.layoutControlLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStockTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
