namespace WelraRix.App.Forms.Customer
{
    partial class ManageCustomersForm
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnCreditCardStore = new DevExpress.XtraEditors.SimpleButton();
            this.chkActiveOnly = new WelraRix.App.UiControls.CheckBoxEx();
            this.chkFullSearch = new WelraRix.App.UiControls.CheckBoxEx();
            this.lblInformation = new DevExpress.XtraEditors.LabelControl();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btnUseCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.grdSearch = new DevExpress.XtraGrid.GridControl();
            this.bsCustomerSearch = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewSearchParameters = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchGridTextEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.tabCustomer = new DevExpress.XtraTab.XtraTabControl();
            this.tabDetails = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.textEx1 = new WelraRix.App.UiControls.TextEx();
            this.bsCustomer = new System.Windows.Forms.BindingSource(this.components);
            this.dlbMarketing = new WelraRix.App.UiControls.DropListEx();
            this.textEx2 = new WelraRix.App.UiControls.TextEx();
            this.txtLastName = new WelraRix.App.UiControls.TextEx();
            this.memoAddress = new WelraRix.App.UiControls.MemoEx();
            this.grdLoyaltyPrograms = new WelraRix.App.UiControls.GridEx();
            this.bsLoyaltyPrograms = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewLoyaltyProgram = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colfk_CustomerLoyalty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colfk_LoyaltyProgram = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoyaltyProgramName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountPluCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colCardNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpiryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtRatingRef = new WelraRix.App.UiControls.TextEx();
            this.memoNotes = new WelraRix.App.UiControls.MemoEx();
            this.txtPhone = new WelraRix.App.UiControls.TextEx();
            this.txtEmail = new WelraRix.App.UiControls.TextEx();
            this.txtFirstName = new WelraRix.App.UiControls.TextEx();
            this.chkCustomerIsActive = new WelraRix.App.UiControls.CheckBoxEx();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabMembers = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.txtPhotoPath = new DevExpress.XtraEditors.TextEdit();
            this.btnCapturePhoto = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteMember = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBoxMember = new System.Windows.Forms.PictureBox();
            this.grdMembers = new DevExpress.XtraGrid.GridControl();
            this.bsMember = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewMembers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMemberName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBirthdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMemberNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGraphicURL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabHistory = new DevExpress.XtraTab.XtraTabPage();
            this.grdHistory = new DevExpress.XtraGrid.GridControl();
            this.bsHistory = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSummary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValueIncTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdSearchResults = new WelraRix.App.UiControls.GridEx();
            this.bsSearchResult = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewSearchResults = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustVoucher = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPostAddressFormatted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddNew = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUseCust = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tmrSearch = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkActiveOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFullSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomerSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSearchParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchGridTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCustomer)).BeginInit();
            this.tabCustomer.SuspendLayout();
            this.tabDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbMarketing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLoyaltyPrograms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLoyaltyPrograms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLoyaltyProgram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRatingRef.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomerIsActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            this.tabMembers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhotoPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            this.tabHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSearchResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUseCust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnCreditCardStore);
            this.layoutControl1.Controls.Add(this.chkActiveOnly);
            this.layoutControl1.Controls.Add(this.chkFullSearch);
            this.layoutControl1.Controls.Add(this.lblInformation);
            this.layoutControl1.Controls.Add(this.btnSearch);
            this.layoutControl1.Controls.Add(this.btnUseCustomer);
            this.layoutControl1.Controls.Add(this.btnClear);
            this.layoutControl1.Controls.Add(this.grdSearch);
            this.layoutControl1.Controls.Add(this.btnClose);
            this.layoutControl1.Controls.Add(this.tabCustomer);
            this.layoutControl1.Controls.Add(this.grdSearchResults);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.btnAddNew);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(624, 407, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(976, 594);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnCreditCardStore
            // 
            this.btnCreditCardStore.ImageOptions.Image = global::WelraRix.App.Properties.Resources.PaymentType32;
            this.btnCreditCardStore.Location = new System.Drawing.Point(358, 547);
            this.btnCreditCardStore.Name = "btnCreditCardStore";
            this.btnCreditCardStore.Size = new System.Drawing.Size(136, 35);
            this.btnCreditCardStore.StyleController = this.layoutControl1;
            this.btnCreditCardStore.TabIndex = 31;
            this.btnCreditCardStore.Text = "Credit card store";
            this.btnCreditCardStore.Click += new System.EventHandler(this.btnCreditCardStore_Click);
            // 
            // chkActiveOnly
            // 
            this.chkActiveOnly.HighlightIfFocused = true;
            this.chkActiveOnly.Location = new System.Drawing.Point(602, 71);
            this.chkActiveOnly.Name = "chkActiveOnly";
            this.chkActiveOnly.Properties.Caption = "Active Only";
            this.chkActiveOnly.Size = new System.Drawing.Size(94, 20);
            this.chkActiveOnly.StyleController = this.layoutControl1;
            this.chkActiveOnly.TabIndex = 30;
            // 
            // chkFullSearch
            // 
            this.chkFullSearch.HighlightIfFocused = true;
            this.chkFullSearch.Location = new System.Drawing.Point(512, 71);
            this.chkFullSearch.Name = "chkFullSearch";
            this.chkFullSearch.Properties.Caption = "Full Search";
            this.chkFullSearch.Size = new System.Drawing.Size(86, 20);
            this.chkFullSearch.StyleController = this.layoutControl1;
            this.chkFullSearch.TabIndex = 27;
            // 
            // lblInformation
            // 
            this.lblInformation.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInformation.Appearance.Options.UseFont = true;
            this.lblInformation.Location = new System.Drawing.Point(12, 68);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(496, 35);
            this.lblInformation.StyleController = this.layoutControl1;
            this.lblInformation.TabIndex = 26;
            // 
            // btnSearch
            // 
            this.btnSearch.ImageOptions.Image = global::WelraRix.App.Properties.Resources.Search16x16;
            this.btnSearch.Location = new System.Drawing.Point(792, 68);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 35);
            this.btnSearch.StyleController = this.layoutControl1;
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnUseCustomer
            // 
            this.btnUseCustomer.Location = new System.Drawing.Point(12, 547);
            this.btnUseCustomer.Name = "btnUseCustomer";
            this.btnUseCustomer.Size = new System.Drawing.Size(80, 35);
            this.btnUseCustomer.StyleController = this.layoutControl1;
            this.btnUseCustomer.TabIndex = 29;
            this.btnUseCustomer.Text = "Use customer";
            this.btnUseCustomer.Click += new System.EventHandler(this.btnUseCustomer_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(700, 68);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 35);
            this.btnClear.StyleController = this.layoutControl1;
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // grdSearch
            // 
            this.grdSearch.DataSource = this.bsCustomerSearch;
            this.grdSearch.Location = new System.Drawing.Point(12, 12);
            this.grdSearch.MainView = this.gridViewSearchParameters;
            this.grdSearch.Name = "grdSearch";
            this.grdSearch.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.searchGridTextEditor});
            this.grdSearch.Size = new System.Drawing.Size(952, 52);
            this.grdSearch.TabIndex = 25;
            this.grdSearch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSearchParameters});
            this.grdSearch.Click += new System.EventHandler(this.grdSearch_Click);
            // 
            // bsCustomerSearch
            // 
            this.bsCustomerSearch.DataSource = typeof(WelraRix.App.Data.Customer.CustomerSearchObj);
            this.bsCustomerSearch.CurrentChanged += new System.EventHandler(this.bsCustomerSearch_CurrentChanged);
            // 
            // gridViewSearchParameters
            // 
            this.gridViewSearchParameters.ActiveFilterEnabled = false;
            this.gridViewSearchParameters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn6,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.gridViewSearchParameters.GridControl = this.grdSearch;
            this.gridViewSearchParameters.Name = "gridViewSearchParameters";
            this.gridViewSearchParameters.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewSearchParameters.OptionsCustomization.AllowGroup = false;
            this.gridViewSearchParameters.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewSearchParameters.OptionsDetail.ShowDetailTabs = false;
            this.gridViewSearchParameters.OptionsDetail.SmartDetailExpand = false;
            this.gridViewSearchParameters.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSearchParameters.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewSearchParameters.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewSearchParameters.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewSearchParameters.OptionsView.ShowGroupPanel = false;
            this.gridViewSearchParameters.RowHeight = 30;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Card";
            this.gridColumn1.ColumnEdit = this.searchGridTextEditor;
            this.gridColumn1.FieldName = "CardNumber";
            this.gridColumn1.MinWidth = 10;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 71;
            // 
            // searchGridTextEditor
            // 
            this.searchGridTextEditor.AutoHeight = false;
            this.searchGridTextEditor.Name = "searchGridTextEditor";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "First Name";
            this.gridColumn2.ColumnEdit = this.searchGridTextEditor;
            this.gridColumn2.FieldName = "FirstNameLike";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Last Name";
            this.gridColumn6.ColumnEdit = this.searchGridTextEditor;
            this.gridColumn6.FieldName = "LastNameLike";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 129;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Phone num";
            this.gridColumn3.ColumnEdit = this.searchGridTextEditor;
            this.gridColumn3.FieldName = "PhoneLike";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 126;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Email";
            this.gridColumn4.ColumnEdit = this.searchGridTextEditor;
            this.gridColumn4.FieldName = "EmailLike";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 149;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Address";
            this.gridColumn5.ColumnEdit = this.searchGridTextEditor;
            this.gridColumn5.FieldName = "PostAddressLike";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 320;
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.btnClose.Location = new System.Drawing.Point(884, 547);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 35);
            this.btnClose.StyleController = this.layoutControl1;
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabCustomer
            // 
            this.tabCustomer.Enabled = false;
            this.tabCustomer.Location = new System.Drawing.Point(12, 293);
            this.tabCustomer.MaximumSize = new System.Drawing.Size(0, 250);
            this.tabCustomer.MinimumSize = new System.Drawing.Size(0, 250);
            this.tabCustomer.Name = "tabCustomer";
            this.tabCustomer.SelectedTabPage = this.tabDetails;
            this.tabCustomer.Size = new System.Drawing.Size(952, 250);
            this.tabCustomer.TabIndex = 4;
            this.tabCustomer.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabDetails,
            this.tabMembers,
            this.tabHistory});
            this.tabCustomer.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabCustomer_SelectedPageChanged);
            // 
            // tabDetails
            // 
            this.tabDetails.Controls.Add(this.layoutControl2);
            this.tabDetails.Name = "tabDetails";
            this.tabDetails.Size = new System.Drawing.Size(950, 221);
            this.tabDetails.Text = "Details";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.textEx1);
            this.layoutControl2.Controls.Add(this.dlbMarketing);
            this.layoutControl2.Controls.Add(this.textEx2);
            this.layoutControl2.Controls.Add(this.txtLastName);
            this.layoutControl2.Controls.Add(this.memoAddress);
            this.layoutControl2.Controls.Add(this.grdLoyaltyPrograms);
            this.layoutControl2.Controls.Add(this.txtRatingRef);
            this.layoutControl2.Controls.Add(this.memoNotes);
            this.layoutControl2.Controls.Add(this.txtPhone);
            this.layoutControl2.Controls.Add(this.txtEmail);
            this.layoutControl2.Controls.Add(this.txtFirstName);
            this.layoutControl2.Controls.Add(this.chkCustomerIsActive);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(676, 278, 250, 350);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(950, 221);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // textEx1
            // 
            this.textEx1._NoHighLight = false;
            this.textEx1._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Company", true));
            this.textEx1.Location = new System.Drawing.Point(69, 72);
            this.textEx1.Name = "textEx1";
            this.textEx1.Size = new System.Drawing.Size(166, 20);
            this.textEx1.StyleController = this.layoutControl2;
            this.textEx1.TabIndex = 22;
            // 
            // bsCustomer
            // 
            this.bsCustomer.DataSource = typeof(WelraRix.App.Data.Customer.CustomerObj);
            // 
            // dlbMarketing
            // 
            this.dlbMarketing._AddButton = false;
            this.dlbMarketing._ClearButton = false;
            this.dlbMarketing._MoreButton = false;
            this.dlbMarketing._ValidateOnCloseup = false;
            this.dlbMarketing.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "MarketingRegion", true));
            this.dlbMarketing.HighlightIfFocused = true;
            this.dlbMarketing.Location = new System.Drawing.Point(69, 102);
            this.dlbMarketing.Name = "dlbMarketing";
            this.dlbMarketing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbMarketing.Size = new System.Drawing.Size(166, 20);
            this.dlbMarketing.StyleController = this.layoutControl2;
            this.dlbMarketing.TabIndex = 31;
            // 
            // textEx2
            // 
            this.textEx2._NoHighLight = false;
            this.textEx2._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "LastChangeTime", true));
            this.textEx2.Location = new System.Drawing.Point(328, 60);
            this.textEx2.Name = "textEx2";
            this.textEx2.Size = new System.Drawing.Size(161, 20);
            this.textEx2.StyleController = this.layoutControl2;
            this.textEx2.TabIndex = 30;
            // 
            // txtLastName
            // 
            this.txtLastName._NoHighLight = false;
            this.txtLastName._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtLastName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "LastName", true));
            this.txtLastName.Location = new System.Drawing.Point(299, 12);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(177, 20);
            this.txtLastName.StyleController = this.layoutControl2;
            this.txtLastName.TabIndex = 25;
            // 
            // memoAddress
            // 
            this.memoAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PostalAddress", true));
            this.memoAddress.HighlightIfFocused = true;
            this.memoAddress.Location = new System.Drawing.Point(12, 129);
            this.memoAddress.Name = "memoAddress";
            this.memoAddress.Properties.NullValuePrompt = "Address...";
            this.memoAddress.Size = new System.Drawing.Size(226, 80);
            this.memoAddress.StyleController = this.layoutControl2;
            this.memoAddress.TabIndex = 23;
            // 
            // grdLoyaltyPrograms
            // 
            this.grdLoyaltyPrograms._AllowColorOverride = false;
            this.grdLoyaltyPrograms._AllowDelete = false;
            this.grdLoyaltyPrograms._AllowFillSelected = true;
            this.grdLoyaltyPrograms._AllowMerge = true;
            this.grdLoyaltyPrograms._CheckBoxSelectorFieldName = "";
            this.grdLoyaltyPrograms._Editable = true;
            this.grdLoyaltyPrograms._EditableWhite = true;
            this.grdLoyaltyPrograms._HideGroupCaptionHeader = null;
            this.grdLoyaltyPrograms._HightlightEditableColumns = false;
            this.grdLoyaltyPrograms._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.grdLoyaltyPrograms._IncludeGroupRowsInMultiSelect = true;
            this.grdLoyaltyPrograms._ShowExpandButton = false;
            this.grdLoyaltyPrograms._SummariesInGroupingRow = false;
            this.grdLoyaltyPrograms._ViewExpanded = false;
            this.grdLoyaltyPrograms.DataSource = this.bsLoyaltyPrograms;
            this.grdLoyaltyPrograms.HighlightIfFocused = false;
            this.grdLoyaltyPrograms.Location = new System.Drawing.Point(483, 12);
            this.grdLoyaltyPrograms.MainView = this.gridViewLoyaltyProgram;
            this.grdLoyaltyPrograms.Name = "grdLoyaltyPrograms";
            this.grdLoyaltyPrograms.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.grdLoyaltyPrograms.Size = new System.Drawing.Size(455, 197);
            this.grdLoyaltyPrograms.TabIndex = 28;
            this.grdLoyaltyPrograms.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLoyaltyProgram});
            // 
            // bsLoyaltyPrograms
            // 
            this.bsLoyaltyPrograms.DataMember = "LoyaltyPrograms";
            this.bsLoyaltyPrograms.DataSource = this.bsCustomer;
            // 
            // gridViewLoyaltyProgram
            // 
            this.gridViewLoyaltyProgram.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colfk_CustomerLoyalty,
            this.colfk_LoyaltyProgram,
            this.colLoyaltyProgramName,
            this.colDiscountPluCode,
            this.colCardNumber,
            this.colExpiryDate,
            this.colActive});
            this.gridViewLoyaltyProgram.GridControl = this.grdLoyaltyPrograms;
            this.gridViewLoyaltyProgram.GroupFormat = " [#image]{1} {2}";
            this.gridViewLoyaltyProgram.GroupPanelText = "Drag column here for grouping";
            this.gridViewLoyaltyProgram.Name = "gridViewLoyaltyProgram";
            this.gridViewLoyaltyProgram.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewLoyaltyProgram.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewLoyaltyProgram.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewLoyaltyProgram.OptionsBehavior.Editable = false;
            this.gridViewLoyaltyProgram.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewLoyaltyProgram.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewLoyaltyProgram.OptionsSelection.MultiSelect = true;
            this.gridViewLoyaltyProgram.OptionsView.ShowDetailButtons = false;
            this.gridViewLoyaltyProgram.OptionsView.ShowGroupedColumns = true;
            this.gridViewLoyaltyProgram.OptionsView.ShowGroupPanel = false;
            this.gridViewLoyaltyProgram.OptionsView.ShowIndicator = false;
            this.gridViewLoyaltyProgram.RowHeight = 30;
            // 
            // colfk_CustomerLoyalty
            // 
            this.colfk_CustomerLoyalty.FieldName = "fk_CustomerLoyalty";
            this.colfk_CustomerLoyalty.Name = "colfk_CustomerLoyalty";
            // 
            // colfk_LoyaltyProgram
            // 
            this.colfk_LoyaltyProgram.FieldName = "fk_LoyaltyProgram";
            this.colfk_LoyaltyProgram.Name = "colfk_LoyaltyProgram";
            // 
            // colLoyaltyProgramName
            // 
            this.colLoyaltyProgramName.Caption = "Membership";
            this.colLoyaltyProgramName.FieldName = "LoyaltyProgramName";
            this.colLoyaltyProgramName.Name = "colLoyaltyProgramName";
            this.colLoyaltyProgramName.OptionsColumn.AllowEdit = false;
            this.colLoyaltyProgramName.OptionsColumn.ReadOnly = true;
            this.colLoyaltyProgramName.Visible = true;
            this.colLoyaltyProgramName.VisibleIndex = 1;
            this.colLoyaltyProgramName.Width = 136;
            // 
            // colDiscountPluCode
            // 
            this.colDiscountPluCode.AppearanceCell.Options.UseTextOptions = true;
            this.colDiscountPluCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDiscountPluCode.Caption = "Discount";
            this.colDiscountPluCode.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colDiscountPluCode.FieldName = "DiscountPluCode";
            this.colDiscountPluCode.Name = "colDiscountPluCode";
            this.colDiscountPluCode.OptionsColumn.AllowEdit = false;
            this.colDiscountPluCode.OptionsColumn.ReadOnly = true;
            this.colDiscountPluCode.Visible = true;
            this.colDiscountPluCode.VisibleIndex = 4;
            this.colDiscountPluCode.Width = 79;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Appearance.Image = global::WelraRix.App.Properties.Resources.bank16;
            this.repositoryItemButtonEdit1.Appearance.Options.UseImage = true;
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // colCardNumber
            // 
            this.colCardNumber.Caption = "Card";
            this.colCardNumber.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCardNumber.FieldName = "CardNumber";
            this.colCardNumber.Name = "colCardNumber";
            this.colCardNumber.OptionsColumn.AllowEdit = false;
            this.colCardNumber.OptionsColumn.ReadOnly = true;
            this.colCardNumber.Visible = true;
            this.colCardNumber.VisibleIndex = 2;
            this.colCardNumber.Width = 93;
            // 
            // colExpiryDate
            // 
            this.colExpiryDate.Caption = "Expiry";
            this.colExpiryDate.DisplayFormat.FormatString = "d MMM yyyy";
            this.colExpiryDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colExpiryDate.FieldName = "ExpiryDate";
            this.colExpiryDate.Name = "colExpiryDate";
            this.colExpiryDate.OptionsColumn.AllowEdit = false;
            this.colExpiryDate.OptionsColumn.ReadOnly = true;
            this.colExpiryDate.Visible = true;
            this.colExpiryDate.VisibleIndex = 3;
            this.colExpiryDate.Width = 82;
            // 
            // colActive
            // 
            this.colActive.Caption = " ";
            this.colActive.FieldName = "Active";
            this.colActive.Name = "colActive";
            this.colActive.Visible = true;
            this.colActive.VisibleIndex = 0;
            this.colActive.Width = 44;
            // 
            // txtRatingRef
            // 
            this.txtRatingRef._NoHighLight = false;
            this.txtRatingRef._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtRatingRef.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Reference", true));
            this.txtRatingRef.Location = new System.Drawing.Point(299, 72);
            this.txtRatingRef.Name = "txtRatingRef";
            this.txtRatingRef.Size = new System.Drawing.Size(177, 20);
            this.txtRatingRef.StyleController = this.layoutControl2;
            this.txtRatingRef.TabIndex = 21;
            // 
            // memoNotes
            // 
            this.memoNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Note", true));
            this.memoNotes.HighlightIfFocused = true;
            this.memoNotes.Location = new System.Drawing.Point(242, 129);
            this.memoNotes.Name = "memoNotes";
            this.memoNotes.Properties.NullValuePrompt = "Notes...";
            this.memoNotes.Size = new System.Drawing.Size(237, 80);
            this.memoNotes.StyleController = this.layoutControl2;
            this.memoNotes.TabIndex = 8;
            // 
            // txtPhone
            // 
            this.txtPhone._NoHighLight = false;
            this.txtPhone._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtPhone.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Phone", true));
            this.txtPhone.Location = new System.Drawing.Point(299, 42);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(177, 20);
            this.txtPhone.StyleController = this.layoutControl2;
            this.txtPhone.TabIndex = 7;
            // 
            // txtEmail
            // 
            this.txtEmail._NoHighLight = false;
            this.txtEmail._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtEmail.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Email", true));
            this.txtEmail.Location = new System.Drawing.Point(69, 42);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(166, 20);
            this.txtEmail.StyleController = this.layoutControl2;
            this.txtEmail.TabIndex = 6;
            // 
            // txtFirstName
            // 
            this.txtFirstName._NoHighLight = false;
            this.txtFirstName._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtFirstName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "FirstName", true));
            this.txtFirstName.Location = new System.Drawing.Point(69, 12);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(166, 20);
            this.txtFirstName.StyleController = this.layoutControl2;
            this.txtFirstName.TabIndex = 4;
            // 
            // chkCustomerIsActive
            // 
            this.chkCustomerIsActive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Active", true));
            this.chkCustomerIsActive.HighlightIfFocused = true;
            this.chkCustomerIsActive.Location = new System.Drawing.Point(299, 102);
            this.chkCustomerIsActive.Name = "chkCustomerIsActive";
            this.chkCustomerIsActive.Properties.Caption = "";
            this.chkCustomerIsActive.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkCustomerIsActive.Size = new System.Drawing.Size(177, 20);
            this.chkCustomerIsActive.StyleController = this.layoutControl2;
            this.chkCustomerIsActive.TabIndex = 27;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEx2;
            this.layoutControlItem8.CustomizationFormText = "Change time";
            this.layoutControlItem8.Location = new System.Drawing.Point(232, 48);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(249, 24);
            this.layoutControlItem8.Text = "Change time";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem9,
            this.layoutControlItem12,
            this.layoutControlItem24,
            this.layoutControlItem7,
            this.layoutControlItem33,
            this.layoutControlItem21,
            this.layoutControlItem4,
            this.layoutControlItem29});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(950, 221);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtFirstName;
            this.layoutControlItem3.CustomizationFormText = "Name";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 5);
            this.layoutControlItem3.Size = new System.Drawing.Size(230, 27);
            this.layoutControlItem3.Text = "First Name";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.txtPhone;
            this.layoutControlItem6.CustomizationFormText = "Phone";
            this.layoutControlItem6.Location = new System.Drawing.Point(230, 27);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem6.Size = new System.Drawing.Size(241, 30);
            this.layoutControlItem6.Text = "Phone";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtEmail;
            this.layoutControlItem5.CustomizationFormText = "Email";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 27);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem5.Size = new System.Drawing.Size(230, 30);
            this.layoutControlItem5.Text = "Email";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.memoAddress;
            this.layoutControlItem9.CustomizationFormText = "Address";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 117);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(230, 84);
            this.layoutControlItem9.Text = "Address";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.txtLastName;
            this.layoutControlItem12.CustomizationFormText = "Last Name";
            this.layoutControlItem12.Location = new System.Drawing.Point(230, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 5);
            this.layoutControlItem12.Size = new System.Drawing.Size(241, 27);
            this.layoutControlItem12.Text = "Last Name";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.grdLoyaltyPrograms;
            this.layoutControlItem24.CustomizationFormText = "layoutControlItem24";
            this.layoutControlItem24.Location = new System.Drawing.Point(471, 0);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(459, 201);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.memoNotes;
            this.layoutControlItem7.CustomizationFormText = "Notes";
            this.layoutControlItem7.Location = new System.Drawing.Point(230, 117);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(241, 84);
            this.layoutControlItem7.Text = "Notes";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.chkCustomerIsActive;
            this.layoutControlItem33.CustomizationFormText = "layoutControlItem33";
            this.layoutControlItem33.Location = new System.Drawing.Point(230, 87);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem33.Size = new System.Drawing.Size(241, 30);
            this.layoutControlItem33.Text = "Active";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.dlbMarketing;
            this.layoutControlItem21.CustomizationFormText = "Marketing";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem21.Size = new System.Drawing.Size(230, 30);
            this.layoutControlItem21.Text = "Marketing";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEx1;
            this.layoutControlItem4.CustomizationFormText = "Company";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 57);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem4.Size = new System.Drawing.Size(230, 30);
            this.layoutControlItem4.Text = "Company";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.txtRatingRef;
            this.layoutControlItem29.CustomizationFormText = "Rating Ref";
            this.layoutControlItem29.Location = new System.Drawing.Point(230, 57);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem29.Size = new System.Drawing.Size(241, 30);
            this.layoutControlItem29.Text = "Reference";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(51, 13);
            // 
            // tabMembers
            // 
            this.tabMembers.Controls.Add(this.layoutControl3);
            this.tabMembers.Name = "tabMembers";
            this.tabMembers.Size = new System.Drawing.Size(950, 221);
            this.tabMembers.Text = "Members";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.txtPhotoPath);
            this.layoutControl3.Controls.Add(this.btnCapturePhoto);
            this.layoutControl3.Controls.Add(this.btnDeleteMember);
            this.layoutControl3.Controls.Add(this.pictureBoxMember);
            this.layoutControl3.Controls.Add(this.grdMembers);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(321, 224, 423, 350);
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(950, 221);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // txtPhotoPath
            // 
            this.txtPhotoPath.Enabled = false;
            this.txtPhotoPath.Location = new System.Drawing.Point(646, 187);
            this.txtPhotoPath.Name = "txtPhotoPath";
            this.txtPhotoPath.Size = new System.Drawing.Size(209, 20);
            this.txtPhotoPath.StyleController = this.layoutControl3;
            this.txtPhotoPath.TabIndex = 10;
            // 
            // btnCapturePhoto
            // 
            this.btnCapturePhoto.Location = new System.Drawing.Point(859, 187);
            this.btnCapturePhoto.Name = "btnCapturePhoto";
            this.btnCapturePhoto.Size = new System.Drawing.Size(79, 22);
            this.btnCapturePhoto.StyleController = this.layoutControl3;
            this.btnCapturePhoto.TabIndex = 8;
            this.btnCapturePhoto.Text = "Take Photo";
            this.btnCapturePhoto.Click += new System.EventHandler(this.btnCapturePhoto_Click);
            // 
            // btnDeleteMember
            // 
            this.btnDeleteMember.Location = new System.Drawing.Point(12, 187);
            this.btnDeleteMember.Name = "btnDeleteMember";
            this.btnDeleteMember.Size = new System.Drawing.Size(104, 22);
            this.btnDeleteMember.StyleController = this.layoutControl3;
            this.btnDeleteMember.TabIndex = 7;
            this.btnDeleteMember.Text = "Delete Member";
            this.btnDeleteMember.Click += new System.EventHandler(this.btnDeleteMember_Click);
            // 
            // pictureBoxMember
            // 
            this.pictureBoxMember.Image = global::WelraRix.App.Properties.Resources.Einstein;
            this.pictureBoxMember.Location = new System.Drawing.Point(646, 12);
            this.pictureBoxMember.Name = "pictureBoxMember";
            this.pictureBoxMember.Size = new System.Drawing.Size(292, 171);
            this.pictureBoxMember.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxMember.TabIndex = 5;
            this.pictureBoxMember.TabStop = false;
            // 
            // grdMembers
            // 
            this.grdMembers.DataSource = this.bsMember;
            this.grdMembers.Location = new System.Drawing.Point(12, 12);
            this.grdMembers.MainView = this.gridViewMembers;
            this.grdMembers.Name = "grdMembers";
            this.grdMembers.Size = new System.Drawing.Size(630, 171);
            this.grdMembers.TabIndex = 4;
            this.grdMembers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMembers});
            // 
            // bsMember
            // 
            this.bsMember.DataMember = "Members";
            this.bsMember.DataSource = this.bsCustomer;
            // 
            // gridViewMembers
            // 
            this.gridViewMembers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMemberName,
            this.colBirthdate,
            this.colMemberNotes,
            this.colGraphicURL});
            this.gridViewMembers.GridControl = this.grdMembers;
            this.gridViewMembers.Name = "gridViewMembers";
            this.gridViewMembers.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewMembers.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewMembers.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewMembers.OptionsView.ShowGroupPanel = false;
            this.gridViewMembers.RowHeight = 25;
            // 
            // colMemberName
            // 
            this.colMemberName.FieldName = "Name";
            this.colMemberName.Name = "colMemberName";
            this.colMemberName.Visible = true;
            this.colMemberName.VisibleIndex = 0;
            this.colMemberName.Width = 159;
            // 
            // colBirthdate
            // 
            this.colBirthdate.Caption = "Birth Date";
            this.colBirthdate.DisplayFormat.FormatString = "d MMMM yyyy";
            this.colBirthdate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colBirthdate.FieldName = "DateOfBirth";
            this.colBirthdate.Name = "colBirthdate";
            this.colBirthdate.Visible = true;
            this.colBirthdate.VisibleIndex = 1;
            this.colBirthdate.Width = 88;
            // 
            // colMemberNotes
            // 
            this.colMemberNotes.FieldName = "Note";
            this.colMemberNotes.Name = "colMemberNotes";
            this.colMemberNotes.Visible = true;
            this.colMemberNotes.VisibleIndex = 2;
            this.colMemberNotes.Width = 171;
            // 
            // colGraphicURL
            // 
            this.colGraphicURL.Caption = "GraphicURL";
            this.colGraphicURL.FieldName = "GraphicURL";
            this.colGraphicURL.Name = "colGraphicURL";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.emptySpaceItem3,
            this.layoutControlItem17,
            this.layoutControlItem23,
            this.layoutControlItem22});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Size = new System.Drawing.Size(950, 221);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.grdMembers;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(634, 175);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.pictureBoxMember;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(634, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(296, 175);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(108, 175);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(526, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.btnCapturePhoto;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(847, 175);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(83, 26);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(83, 26);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(83, 26);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.btnDeleteMember;
            this.layoutControlItem23.CustomizationFormText = "layoutControlItem23";
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 175);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(108, 26);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(108, 26);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(108, 26);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.txtPhotoPath;
            this.layoutControlItem22.Location = new System.Drawing.Point(634, 175);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(213, 26);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // tabHistory
            // 
            this.tabHistory.Controls.Add(this.grdHistory);
            this.tabHistory.Name = "tabHistory";
            this.tabHistory.Padding = new System.Windows.Forms.Padding(10);
            this.tabHistory.Size = new System.Drawing.Size(950, 221);
            this.tabHistory.Text = "History";
            // 
            // grdHistory
            // 
            this.grdHistory.DataSource = this.bsHistory;
            this.grdHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdHistory.Location = new System.Drawing.Point(10, 10);
            this.grdHistory.MainView = this.gridViewHistory;
            this.grdHistory.Name = "grdHistory";
            this.grdHistory.Size = new System.Drawing.Size(930, 201);
            this.grdHistory.TabIndex = 0;
            this.grdHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHistory});
            // 
            // bsHistory
            // 
            this.bsHistory.DataMember = "HistoryItems";
            this.bsHistory.DataSource = this.bsCustomer;
            // 
            // gridViewHistory
            // 
            this.gridViewHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID1,
            this.colReference,
            this.colSummary,
            this.colDate,
            this.colTime,
            this.colValueIncTax});
            this.gridViewHistory.GridControl = this.grdHistory;
            this.gridViewHistory.Name = "gridViewHistory";
            this.gridViewHistory.OptionsView.ShowGroupPanel = false;
            this.gridViewHistory.RowHeight = 25;
            // 
            // colID1
            // 
            this.colID1.FieldName = "ID";
            this.colID1.Name = "colID1";
            this.colID1.Visible = true;
            this.colID1.VisibleIndex = 0;
            this.colID1.Width = 55;
            // 
            // colReference
            // 
            this.colReference.FieldName = "Reference";
            this.colReference.Name = "colReference";
            this.colReference.Visible = true;
            this.colReference.VisibleIndex = 1;
            this.colReference.Width = 143;
            // 
            // colSummary
            // 
            this.colSummary.FieldName = "Summary";
            this.colSummary.Name = "colSummary";
            this.colSummary.Visible = true;
            this.colSummary.VisibleIndex = 4;
            this.colSummary.Width = 176;
            // 
            // colDate
            // 
            this.colDate.Caption = "Date";
            this.colDate.DisplayFormat.FormatString = "ddd  d MMM yyyy";
            this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate.FieldName = "DateTime";
            this.colDate.GroupFormat.FormatString = "ddd  d MMM yyyy";
            this.colDate.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate.Name = "colDate";
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 2;
            this.colDate.Width = 280;
            // 
            // colTime
            // 
            this.colTime.Caption = "Time";
            this.colTime.DisplayFormat.FormatString = "t";
            this.colTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTime.FieldName = "DateTime";
            this.colTime.GroupFormat.FormatString = "t";
            this.colTime.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTime.Name = "colTime";
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 3;
            this.colTime.Width = 136;
            // 
            // colValueIncTax
            // 
            this.colValueIncTax.DisplayFormat.FormatString = "$0.00";
            this.colValueIncTax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValueIncTax.FieldName = "ValueIncTax";
            this.colValueIncTax.GroupFormat.FormatString = "$0.00";
            this.colValueIncTax.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValueIncTax.Name = "colValueIncTax";
            this.colValueIncTax.Visible = true;
            this.colValueIncTax.VisibleIndex = 5;
            this.colValueIncTax.Width = 118;
            // 
            // grdSearchResults
            // 
            this.grdSearchResults._AllowColorOverride = false;
            this.grdSearchResults._AllowDelete = false;
            this.grdSearchResults._AllowFillSelected = true;
            this.grdSearchResults._AllowMerge = true;
            this.grdSearchResults._CheckBoxSelectorFieldName = "";
            this.grdSearchResults._Editable = true;
            this.grdSearchResults._EditableWhite = true;
            this.grdSearchResults._HideGroupCaptionHeader = null;
            this.grdSearchResults._HightlightEditableColumns = false;
            this.grdSearchResults._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.grdSearchResults._IncludeGroupRowsInMultiSelect = true;
            this.grdSearchResults._ShowExpandButton = false;
            this.grdSearchResults._SummariesInGroupingRow = false;
            this.grdSearchResults._ViewExpanded = false;
            this.grdSearchResults.DataSource = this.bsSearchResult;
            this.grdSearchResults.HighlightIfFocused = false;
            this.grdSearchResults.Location = new System.Drawing.Point(12, 107);
            this.grdSearchResults.MainView = this.gridViewSearchResults;
            this.grdSearchResults.Name = "grdSearchResults";
            this.grdSearchResults.Size = new System.Drawing.Size(952, 182);
            this.grdSearchResults.TabIndex = 5;
            this.grdSearchResults.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSearchResults});
            this.grdSearchResults.Click += new System.EventHandler(this.grdSearchResults_Click);
            // 
            // bsSearchResult
            // 
            this.bsSearchResult.DataSource = typeof(WelraRix.App.Data.Customer.CustomerSearchObj.Customer);
            // 
            // gridViewSearchResults
            // 
            this.gridViewSearchResults.ActiveFilterEnabled = false;
            this.gridViewSearchResults.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colFirstName,
            this.colLastName,
            this.colPhone,
            this.colEmail,
            this.colIsActive,
            this.colCustVoucher,
            this.colPostAddressFormatted});
            this.gridViewSearchResults.GridControl = this.grdSearchResults;
            this.gridViewSearchResults.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewSearchResults.Name = "gridViewSearchResults";
            this.gridViewSearchResults.OptionsBehavior.Editable = false;
            this.gridViewSearchResults.OptionsCustomization.AllowGroup = false;
            this.gridViewSearchResults.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewSearchResults.OptionsDetail.ShowDetailTabs = false;
            this.gridViewSearchResults.OptionsDetail.SmartDetailExpand = false;
            this.gridViewSearchResults.OptionsView.ShowColumnHeaders = false;
            this.gridViewSearchResults.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewSearchResults.OptionsView.ShowGroupPanel = false;
            this.gridViewSearchResults.RowHeight = 25;
            this.gridViewSearchResults.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll;
            this.gridViewSearchResults.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewSearchResults_RowStyle);
            this.gridViewSearchResults.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewSearchResults_FocusedRowChanged);
            this.gridViewSearchResults.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.gridViewSearchResults_BeforeLeaveRow);
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.Visible = true;
            this.colID.VisibleIndex = 0;
            // 
            // colFirstName
            // 
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.Visible = true;
            this.colFirstName.VisibleIndex = 1;
            // 
            // colLastName
            // 
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            this.colLastName.Visible = true;
            this.colLastName.VisibleIndex = 2;
            // 
            // colPhone
            // 
            this.colPhone.FieldName = "Phone";
            this.colPhone.Name = "colPhone";
            this.colPhone.Visible = true;
            this.colPhone.VisibleIndex = 3;
            // 
            // colEmail
            // 
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            this.colEmail.Visible = true;
            this.colEmail.VisibleIndex = 4;
            // 
            // colIsActive
            // 
            this.colIsActive.FieldName = "IsActive";
            this.colIsActive.Name = "colIsActive";
            // 
            // colCustVoucher
            // 
            this.colCustVoucher.FieldName = "CustVoucher";
            this.colCustVoucher.Name = "colCustVoucher";
            // 
            // colPostAddressFormatted
            // 
            this.colPostAddressFormatted.FieldName = "PostAddressFormatted";
            this.colPostAddressFormatted.Name = "colPostAddressFormatted";
            this.colPostAddressFormatted.Visible = true;
            this.colPostAddressFormatted.VisibleIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.btnSave.Location = new System.Drawing.Point(792, 547);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 35);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAddNew
            // 
            this.btnAddNew.Location = new System.Drawing.Point(884, 68);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(80, 35);
            this.btnAddNew.StyleController = this.layoutControl1;
            this.btnAddNew.TabIndex = 22;
            this.btnAddNew.Text = "Add New";
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem11,
            this.layoutControlItem18,
            this.layoutControlItem25,
            this.layoutControlItem27,
            this.layoutControlItem26,
            this.layoutControlItem19,
            this.layoutControlItem16,
            this.layoutControlItem20,
            this.layoutControlItemUseCust,
            this.layoutControlItem32,
            this.emptySpaceItem2,
            this.layoutControlItem13,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(976, 594);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tabCustomer;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 281);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 254);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(1, 254);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(956, 254);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.grdSearchResults;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 95);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(24, 1);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(956, 186);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btnSave;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(780, 535);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(92, 39);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(92, 39);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 2, 2);
            this.layoutControlItem11.Size = new System.Drawing.Size(92, 39);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.btnClose;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(872, 535);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(84, 39);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(84, 39);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(84, 39);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.grdSearch;
            this.layoutControlItem25.CustomizationFormText = "layoutControlItem25";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem25.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItem25.MinSize = new System.Drawing.Size(104, 56);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(956, 56);
            this.layoutControlItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.btnSearch;
            this.layoutControlItem27.CustomizationFormText = "layoutControlItem27";
            this.layoutControlItem27.Location = new System.Drawing.Point(780, 56);
            this.layoutControlItem27.MaxSize = new System.Drawing.Size(92, 39);
            this.layoutControlItem27.MinSize = new System.Drawing.Size(92, 39);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 2, 2);
            this.layoutControlItem27.Size = new System.Drawing.Size(92, 39);
            this.layoutControlItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.btnClear;
            this.layoutControlItem26.CustomizationFormText = "layoutControlItem26";
            this.layoutControlItem26.Location = new System.Drawing.Point(688, 56);
            this.layoutControlItem26.MaxSize = new System.Drawing.Size(92, 39);
            this.layoutControlItem26.MinSize = new System.Drawing.Size(92, 39);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 2, 2);
            this.layoutControlItem26.Size = new System.Drawing.Size(92, 39);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.btnAddNew;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(872, 56);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(84, 39);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(84, 39);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(84, 39);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.lblInformation;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(4, 17);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(500, 39);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.chkFullSearch;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(500, 56);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlItem20.Size = new System.Drawing.Size(90, 39);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItemUseCust
            // 
            this.layoutControlItemUseCust.Control = this.btnUseCustomer;
            this.layoutControlItemUseCust.CustomizationFormText = "layoutControlItem31";
            this.layoutControlItemUseCust.Location = new System.Drawing.Point(0, 535);
            this.layoutControlItemUseCust.MaxSize = new System.Drawing.Size(84, 39);
            this.layoutControlItemUseCust.MinSize = new System.Drawing.Size(84, 39);
            this.layoutControlItemUseCust.Name = "layoutControlItemUseCust";
            this.layoutControlItemUseCust.Size = new System.Drawing.Size(84, 39);
            this.layoutControlItemUseCust.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemUseCust.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUseCust.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.chkActiveOnly;
            this.layoutControlItem32.CustomizationFormText = "layoutControlItem32";
            this.layoutControlItem32.Location = new System.Drawing.Point(590, 56);
            this.layoutControlItem32.MaxSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem32.MinSize = new System.Drawing.Size(98, 26);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlItem32.Size = new System.Drawing.Size(98, 39);
            this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(486, 535);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(294, 39);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.btnCreditCardStore;
            this.layoutControlItem13.Location = new System.Drawing.Point(346, 535);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(140, 39);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(140, 39);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(140, 39);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(84, 535);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(262, 39);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tmrSearch
            // 
            this.tmrSearch.Tick += new System.EventHandler(this.tmrSearch_Tick);
            // 
            // ManageCustomersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 594);
            this.Controls.Add(this.layoutControl1);
            this.Name = "ManageCustomersForm";
            this.Text = "Manage Customers";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageCustomersForm_FormClosing);
            this.Load += new System.EventHandler(this.ManageCustomersForm_Load);
            this.Resize += new System.EventHandler(this.ManageCustomersForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkActiveOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFullSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomerSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSearchParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchGridTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCustomer)).EndInit();
            this.tabCustomer.ResumeLayout(false);
            this.tabDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbMarketing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLoyaltyPrograms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLoyaltyPrograms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLoyaltyProgram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRatingRef.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomerIsActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            this.tabMembers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPhotoPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            this.tabHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSearchResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUseCust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private WelraRix.App.UiControls.GridEx grdSearchResults;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSearchResults;
        private DevExpress.XtraTab.XtraTabControl tabCustomer;
        private DevExpress.XtraTab.XtraTabPage tabDetails;
        private DevExpress.XtraTab.XtraTabPage tabMembers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private WelraRix.App.UiControls.TextEx txtPhone;
        private WelraRix.App.UiControls.TextEx txtEmail;
        private WelraRix.App.UiControls.TextEx txtFirstName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraTab.XtraTabPage tabHistory;
        private WelraRix.App.UiControls.MemoEx memoNotes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.GridControl grdHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHistory;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private System.Windows.Forms.PictureBox pictureBoxMember;
        private DevExpress.XtraGrid.GridControl grdMembers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMembers;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraGrid.Columns.GridColumn colMemberName;
        private DevExpress.XtraGrid.Columns.GridColumn colMemberNotes;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private System.Windows.Forms.BindingSource bsCustomer;
        private System.Windows.Forms.BindingSource bsMember;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthdate;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SimpleButton btnAddNew;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton btnDeleteMember;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.SimpleButton btnCapturePhoto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraGrid.GridControl grdSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSearchParameters;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private System.Windows.Forms.BindingSource bsCustomerSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private WelraRix.App.UiControls.TextEx txtRatingRef;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private WelraRix.App.UiControls.MemoEx memoAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private WelraRix.App.UiControls.TextEx txtLastName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private WelraRix.App.UiControls.CheckBoxEx chkFullSearch;
        private DevExpress.XtraEditors.LabelControl lblInformation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.SimpleButton btnUseCustomer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUseCust;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private WelraRix.App.UiControls.CheckBoxEx chkActiveOnly;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private WelraRix.App.UiControls.CheckBoxEx chkCustomerIsActive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private WelraRix.App.UiControls.GridEx grdLoyaltyPrograms;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLoyaltyProgram;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private System.Windows.Forms.BindingSource bsLoyaltyPrograms;
        private DevExpress.XtraGrid.Columns.GridColumn colfk_CustomerLoyalty;
        private DevExpress.XtraGrid.Columns.GridColumn colfk_LoyaltyProgram;
        private DevExpress.XtraGrid.Columns.GridColumn colLoyaltyProgramName;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountPluCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCardNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colExpiryDate;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private System.Windows.Forms.BindingSource bsSearchResult;
        private WelraRix.App.UiControls.TextEx textEx2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private System.Windows.Forms.BindingSource bsHistory;
        private DevExpress.XtraGrid.Columns.GridColumn colID1;
        private DevExpress.XtraGrid.Columns.GridColumn colReference;
        private DevExpress.XtraGrid.Columns.GridColumn colSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private DevExpress.XtraGrid.Columns.GridColumn colValueIncTax;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit searchGridTextEditor;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private DevExpress.XtraGrid.Columns.GridColumn colGraphicURL;
        private WelraRix.App.UiControls.DropListEx dlbMarketing;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
        private DevExpress.XtraGrid.Columns.GridColumn colCustVoucher;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colPostAddressFormatted;
        private WelraRix.App.UiControls.TextEx textEx1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.Timer tmrSearch;
        private DevExpress.XtraEditors.SimpleButton btnCreditCardStore;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit txtPhotoPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
    }
}
