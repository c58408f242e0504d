namespace WelraRix.App.Forms.Person
{
    partial class PersonSettlementForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonSettlementForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.nxWebBrowser = new WelraRix.App.Components.NxWebBrowser();
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.BtnToPOS = new DevExpress.XtraEditors.SimpleButton();
            this.ChargeAmount = new WelraRix.App.UiControls.TextEx();
            this.ListFilter = new WelraRix.App.UiControls.DropListEx();
            this.GridSettlement = new WelraRix.App.UiControls.GridEx();
            this.bsPersonSearch = new System.Windows.Forms.BindingSource(this.components);
            this.GridSettlementView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_Person = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColIdentifier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColCheckSelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtScan = new WelraRix.App.UiControls.TextEx();
            this.txtSearch = new WelraRix.App.UiControls.TextEx();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.timerScanSearch = new System.Windows.Forms.Timer(this.components);
            this.timerRefreshTotal = new System.Windows.Forms.Timer(this.components);
            this.TextSearchResult = new DevExpress.XtraEditors.TextEdit();
            this.LayoutSearchResult = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChargeAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSettlement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSettlementView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColCheckSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextSearchResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutSearchResult)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.TextSearchResult);
            this.layoutControl1.Controls.Add(this.nxWebBrowser);
            this.layoutControl1.Controls.Add(this.BtnRefresh);
            this.layoutControl1.Controls.Add(this.BtnToPOS);
            this.layoutControl1.Controls.Add(this.ChargeAmount);
            this.layoutControl1.Controls.Add(this.ListFilter);
            this.layoutControl1.Controls.Add(this.GridSettlement);
            this.layoutControl1.Controls.Add(this.txtScan);
            this.layoutControl1.Controls.Add(this.txtSearch);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1043, 499);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // nxWebBrowser
            // 
            this.nxWebBrowser.Location = new System.Drawing.Point(605, 9);
            this.nxWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.nxWebBrowser.Name = "nxWebBrowser";
            this.nxWebBrowser.Size = new System.Drawing.Size(429, 488);
            this.nxWebBrowser.TabIndex = 69;
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh_16x16;
            this.BtnRefresh.Location = new System.Drawing.Point(527, 9);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(74, 52);
            this.BtnRefresh.StyleController = this.layoutControl1;
            this.BtnRefresh.TabIndex = 25;
            this.BtnRefresh.Text = "Refresh";
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // BtnToPOS
            // 
            this.BtnToPOS.ImageOptions.Image = global::WelraRix.App.Properties.Resources.money;
            this.BtnToPOS.Location = new System.Drawing.Point(160, 465);
            this.BtnToPOS.Name = "BtnToPOS";
            this.BtnToPOS.Size = new System.Drawing.Size(96, 32);
            this.BtnToPOS.StyleController = this.layoutControl1;
            this.BtnToPOS.TabIndex = 24;
            this.BtnToPOS.Text = "Settle";
            this.BtnToPOS.Click += new System.EventHandler(this.BtnToPOS_Click);
            // 
            // ChargeAmount
            // 
            this.ChargeAmount._NoHighLight = false;
            this.ChargeAmount._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.ChargeAmount.Location = new System.Drawing.Point(318, 465);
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
            this.ChargeAmount.Size = new System.Drawing.Size(283, 30);
            this.ChargeAmount.StyleController = this.layoutControl1;
            this.ChargeAmount.TabIndex = 23;
            // 
            // ListFilter
            // 
            this.ListFilter._AddButton = false;
            this.ListFilter._ClearButton = false;
            this.ListFilter._MoreButton = false;
            this.ListFilter._ValidateOnCloseup = false;
            this.ListFilter.HighlightIfFocused = true;
            this.ListFilter.Location = new System.Drawing.Point(315, 39);
            this.ListFilter.Name = "ListFilter";
            this.ListFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ListFilter.Size = new System.Drawing.Size(206, 20);
            this.ListFilter.StyleController = this.layoutControl1;
            this.ListFilter.TabIndex = 7;
            // 
            // GridSettlement
            // 
            this.GridSettlement._AllowColorOverride = false;
            this.GridSettlement._AllowDelete = false;
            this.GridSettlement._AllowFillSelected = false;
            this.GridSettlement._AllowMerge = false;
            this.GridSettlement._CheckBoxSelectorFieldName = "Selected";
            this.GridSettlement._Editable = true;
            this.GridSettlement._EditableWhite = true;
            this.GridSettlement._HideGroupCaptionHeader = null;
            this.GridSettlement._HightlightEditableColumns = false;
            this.GridSettlement._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.GridSettlement._IncludeGroupRowsInMultiSelect = true;
            this.GridSettlement._ShowExpandButton = false;
            this.GridSettlement._SummariesInGroupingRow = false;
            this.GridSettlement._ViewExpanded = false;
            this.GridSettlement.DataSource = this.bsPersonSearch;
            this.GridSettlement.HighlightIfFocused = false;
            this.GridSettlement.Location = new System.Drawing.Point(9, 89);
            this.GridSettlement.MainView = this.GridSettlementView;
            this.GridSettlement.Name = "GridSettlement";
            this.GridSettlement.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ColCheckSelected});
            this.GridSettlement.Size = new System.Drawing.Size(592, 372);
            this.GridSettlement.TabIndex = 6;
            this.GridSettlement.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridSettlementView});
            // 
            // bsPersonSearch
            // 
            this.bsPersonSearch.DataSource = typeof(global::WelraRix.Server.Database.BusinessObjects.PosBO.Person);
            // 
            // GridSettlementView
            // 
            this.GridSettlementView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_Person,
            this.colFullName,
            this.ColIdentifier,
            this.colEmail,
            this.colPhone,
            this.colSelected,
            this.colTotal});
            this.GridSettlementView.GridControl = this.GridSettlement;
            this.GridSettlementView.Name = "GridSettlementView";
            this.GridSettlementView.OptionsDetail.ShowDetailTabs = false;
            this.GridSettlementView.OptionsSelection.CheckBoxSelectorField = "Selected";
            this.GridSettlementView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.GridSettlementView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.GridSettlementView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.GridSettlementView.OptionsView.ShowGroupPanel = false;
            this.GridSettlementView.OptionsView.ShowIndicator = false;
            this.GridSettlementView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.GridSettlementView.RowHeight = 25;
            // 
            // colFk_Person
            // 
            this.colFk_Person.FieldName = "Fk_Person";
            this.colFk_Person.Name = "colFk_Person";
            // 
            // colFullName
            // 
            this.colFullName.FieldName = "FullNameAndStatus";
            this.colFullName.Name = "colFullName";
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 0;
            this.colFullName.Width = 143;
            // 
            // ColIdentifier
            // 
            this.ColIdentifier.Caption = "Identifier";
            this.ColIdentifier.FieldName = "Identifier";
            this.ColIdentifier.Name = "ColIdentifier";
            this.ColIdentifier.Visible = true;
            this.ColIdentifier.VisibleIndex = 2;
            this.ColIdentifier.Width = 105;
            // 
            // colEmail
            // 
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            this.colEmail.Width = 135;
            // 
            // colPhone
            // 
            this.colPhone.FieldName = "Phone";
            this.colPhone.Name = "colPhone";
            this.colPhone.Visible = true;
            this.colPhone.VisibleIndex = 1;
            this.colPhone.Width = 118;
            // 
            // colSelected
            // 
            this.colSelected.Caption = " ";
            this.colSelected.ColumnEdit = this.ColCheckSelected;
            this.colSelected.FieldName = "Selected";
            this.colSelected.MaxWidth = 30;
            this.colSelected.MinWidth = 30;
            this.colSelected.Name = "colSelected";
            this.colSelected.Visible = true;
            this.colSelected.VisibleIndex = 3;
            this.colSelected.Width = 30;
            // 
            // ColCheckSelected
            // 
            this.ColCheckSelected.AutoHeight = false;
            this.ColCheckSelected.Name = "ColCheckSelected";
            this.ColCheckSelected.EditValueChanged += new System.EventHandler(this.ColCheckSelected_EditValueChanged);
            // 
            // colTotal
            // 
            this.colTotal.Caption = "Total";
            this.colTotal.DisplayFormat.FormatString = "c";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "Total";
            this.colTotal.MaxWidth = 80;
            this.colTotal.MinWidth = 80;
            this.colTotal.Name = "colTotal";
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 4;
            this.colTotal.Width = 80;
            // 
            // txtScan
            // 
            this.txtScan._NoHighLight = false;
            this.txtScan._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtScan.Location = new System.Drawing.Point(56, 39);
            this.txtScan.Name = "txtScan";
            this.txtScan.Size = new System.Drawing.Size(206, 20);
            this.txtScan.StyleController = this.layoutControl1;
            this.txtScan.TabIndex = 5;
            // 
            // txtSearch
            // 
            this.txtSearch._NoHighLight = false;
            this.txtSearch._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtSearch.Location = new System.Drawing.Point(56, 11);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtSearch.Size = new System.Drawing.Size(465, 20);
            this.txtSearch.StyleController = this.layoutControl1;
            this.txtSearch.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem1,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem6,
            this.LayoutSearchResult});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 0);
            this.Root.Size = new System.Drawing.Size(1043, 499);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtSearch;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem1.Size = new System.Drawing.Size(518, 28);
            this.layoutControlItem1.Text = "Search";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(33, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtScan;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem2.Size = new System.Drawing.Size(259, 28);
            this.layoutControlItem2.Text = "Scan";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(33, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.GridSettlement;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(596, 376);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ListFilter;
            this.layoutControlItem4.Location = new System.Drawing.Point(259, 28);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem4.Size = new System.Drawing.Size(259, 28);
            this.layoutControlItem4.Text = "Filter";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(33, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ChargeAmount;
            this.layoutControlItem5.Location = new System.Drawing.Point(251, 456);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            this.layoutControlItem5.Size = new System.Drawing.Size(345, 36);
            this.layoutControlItem5.Text = "Total";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(33, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 456);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(151, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.BtnRefresh;
            this.layoutControlItem7.Location = new System.Drawing.Point(518, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(78, 56);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(78, 56);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(78, 56);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.nxWebBrowser;
            this.layoutControlItem8.Location = new System.Drawing.Point(596, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(433, 0);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(433, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(433, 492);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.BtnToPOS;
            this.layoutControlItem6.Location = new System.Drawing.Point(151, 456);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(100, 36);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(100, 36);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(100, 36);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // TextSearchResult
            // 
            this.TextSearchResult.EditValue = "Search result";
            this.TextSearchResult.Location = new System.Drawing.Point(9, 65);
            this.TextSearchResult.Name = "TextSearchResult";
            this.TextSearchResult.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.TextSearchResult.Properties.Appearance.Options.UseBackColor = true;
            this.TextSearchResult.Properties.Appearance.Options.UseTextOptions = true;
            this.TextSearchResult.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TextSearchResult.Properties.ReadOnly = true;
            this.TextSearchResult.Size = new System.Drawing.Size(592, 20);
            this.TextSearchResult.StyleController = this.layoutControl1;
            this.TextSearchResult.TabIndex = 83;
            // 
            // LayoutSearchResult
            // 
            this.LayoutSearchResult.Control = this.TextSearchResult;
            this.LayoutSearchResult.Location = new System.Drawing.Point(0, 56);
            this.LayoutSearchResult.Name = "LayoutSearchResult";
            this.LayoutSearchResult.Size = new System.Drawing.Size(596, 24);
            this.LayoutSearchResult.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutSearchResult.TextVisible = false;
            // 
            // PersonSettlementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1043, 509);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PersonSettlementForm.IconOptions.Icon")));
            this.Name = "PersonSettlementForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PersonSettlementForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChargeAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSettlement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSettlementView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColCheckSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextSearchResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutSearchResult)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private WelraRix.App.UiControls.GridEx GridSettlement;
        private DevExpress.XtraGrid.Views.Grid.GridView GridSettlementView;
        private WelraRix.App.UiControls.TextEx txtScan;
        private WelraRix.App.UiControls.TextEx txtSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private System.Windows.Forms.BindingSource bsPersonSearch;
        private System.Windows.Forms.Timer timerScanSearch;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Person;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private WelraRix.App.UiControls.DropListEx ListFilter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ColCheckSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private WelraRix.App.UiControls.TextEx ChargeAmount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton BtnToPOS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private System.Windows.Forms.Timer timerRefreshTotal;
        private DevExpress.XtraEditors.SimpleButton BtnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Columns.GridColumn ColIdentifier;
        private WelraRix.App.Components.NxWebBrowser nxWebBrowser;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit TextSearchResult;
        private DevExpress.XtraLayout.LayoutControlItem LayoutSearchResult;
    }
}
