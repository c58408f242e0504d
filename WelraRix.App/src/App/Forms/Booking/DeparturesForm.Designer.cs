namespace WelraRix.App.Forms.Booking
{
    partial class DeparturesForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnEmailText = new DevExpress.XtraEditors.SimpleButton();
            this.lblServicesFound = new DevExpress.XtraEditors.LabelControl();
            this.lblPlaces = new DevExpress.XtraEditors.LabelControl();
            this.lblBookingSummarySearch = new DevExpress.XtraEditors.LabelControl();
            this.chkOutstanding = new DevExpress.XtraEditors.CheckButton();
            this.btnAutoPost = new DevExpress.XtraEditors.SimpleButton();
            this.chkShowCharters = new WelraRix.App.UiControls.CheckBoxEx();
            this.chkGroupByProduct = new WelraRix.App.UiControls.CheckBoxEx();
            this.lblCheckinSummary = new DevExpress.XtraEditors.LabelControl();
            this.lblBookingSummary = new DevExpress.XtraEditors.LabelControl();
            this.chkAttention = new DevExpress.XtraEditors.CheckButton();
            this.chkCancelled = new DevExpress.XtraEditors.CheckButton();
            this.chkAll = new DevExpress.XtraEditors.CheckButton();
            this.chkActive = new DevExpress.XtraEditors.CheckButton();
            this.btnToPos = new DevExpress.XtraEditors.SimpleButton();
            this.lblBuildNote = new DevExpress.XtraEditors.LabelControl();
            this.dlbOperators = new WelraRix.App.UiControls.DropListEx();
            this.dlbProductSearch = new WelraRix.App.UiControls.DropListEx();
            this.dlbAgentSearch = new WelraRix.App.UiControls.DropListEx();
            this.txtAvailDays = new WelraRix.App.UiControls.TextEx();
            this.dateAvail = new WelraRix.App.UiControls.DateEx();
            this.dlbCheckinService = new WelraRix.App.UiControls.DropListEx();
            this.grdCheckin = new WelraRix.App.UiControls.GridEx();
            this.bsCheckin = new System.Windows.Forms.BindingSource(this.components);
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCheckinBookID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductCheckin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrigin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductDateTime2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentCheckin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoucher1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaleTypeE1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookStatusE1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookingName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckinBalanceInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckinPickup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckinPax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOpsNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckinEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckinPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdSearch = new WelraRix.App.UiControls.GridEx();
            this.bsSearch = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewSearch = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSearchBookID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSearch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductDateTimeSearch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentSearch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSummary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoucher = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPickup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaleTypeE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookStatusE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSearchProdDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookingName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSearchBalanceInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColSearchPax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSearchDeparture = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDropoff = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dlbSectorTo = new WelraRix.App.UiControls.DropListEx();
            this.dlbSectorFrom = new WelraRix.App.UiControls.DropListEx();
            this.dlbAvailProduct = new WelraRix.App.UiControls.DropListEx();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.gridAvail = new WelraRix.App.UiControls.GridEx();
            this.departureObjBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewAvail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDepartureCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAvailPlaces = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPickupDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartureDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookMsg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConfirmed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCapacity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTakenPlaces = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocalDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControl = new DevExpress.XtraLayout.TabbedControlGroup();
            this.tabCheckin = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabAvailability = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutSectorFrom = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutSectorTo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabSearch = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAvailDays = new DevExpress.XtraLayout.LayoutControlItem();
            this.TimerGetSummaries = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowCharters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroupByProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbOperators.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbProductSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbAgentSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateAvail.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateAvail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbCheckinService.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCheckin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCheckin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbSectorTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbSectorFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbAvailProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.departureObjBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCheckin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabAvailability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSectorFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSectorTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAvailDays)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnEmailText);
            this.layoutControl1.Controls.Add(this.lblServicesFound);
            this.layoutControl1.Controls.Add(this.lblPlaces);
            this.layoutControl1.Controls.Add(this.lblBookingSummarySearch);
            this.layoutControl1.Controls.Add(this.chkOutstanding);
            this.layoutControl1.Controls.Add(this.btnAutoPost);
            this.layoutControl1.Controls.Add(this.chkShowCharters);
            this.layoutControl1.Controls.Add(this.chkGroupByProduct);
            this.layoutControl1.Controls.Add(this.lblCheckinSummary);
            this.layoutControl1.Controls.Add(this.lblBookingSummary);
            this.layoutControl1.Controls.Add(this.chkAttention);
            this.layoutControl1.Controls.Add(this.chkCancelled);
            this.layoutControl1.Controls.Add(this.chkAll);
            this.layoutControl1.Controls.Add(this.chkActive);
            this.layoutControl1.Controls.Add(this.btnToPos);
            this.layoutControl1.Controls.Add(this.lblBuildNote);
            this.layoutControl1.Controls.Add(this.dlbOperators);
            this.layoutControl1.Controls.Add(this.dlbProductSearch);
            this.layoutControl1.Controls.Add(this.dlbAgentSearch);
            this.layoutControl1.Controls.Add(this.txtAvailDays);
            this.layoutControl1.Controls.Add(this.dateAvail);
            this.layoutControl1.Controls.Add(this.dlbCheckinService);
            this.layoutControl1.Controls.Add(this.grdCheckin);
            this.layoutControl1.Controls.Add(this.grdSearch);
            this.layoutControl1.Controls.Add(this.dlbSectorTo);
            this.layoutControl1.Controls.Add(this.dlbSectorFrom);
            this.layoutControl1.Controls.Add(this.dlbAvailProduct);
            this.layoutControl1.Controls.Add(this.btnRefresh);
            this.layoutControl1.Controls.Add(this.gridAvail);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(45, 77, 609, 595);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(869, 511);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnEmailText
            // 
            this.btnEmailText.ImageOptions.Image = global::WelraRix.App.Properties.Resources.sendsms_16px;
            this.btnEmailText.Location = new System.Drawing.Point(614, 474);
            this.btnEmailText.Name = "btnEmailText";
            this.btnEmailText.Size = new System.Drawing.Size(124, 26);
            this.btnEmailText.StyleController = this.layoutControl1;
            this.btnEmailText.TabIndex = 45;
            this.btnEmailText.Text = "Sms/Email selected";
            this.btnEmailText.Click += new System.EventHandler(this.btnEmailText_Click);
            // 
            // lblServicesFound
            // 
            this.lblServicesFound.Location = new System.Drawing.Point(379, 78);
            this.lblServicesFound.Name = "lblServicesFound";
            this.lblServicesFound.Size = new System.Drawing.Size(391, 26);
            this.lblServicesFound.StyleController = this.layoutControl1;
            this.lblServicesFound.TabIndex = 44;
            this.lblServicesFound.Text = "0 Services Found for check-in";
            // 
            // lblPlaces
            // 
            this.lblPlaces.Location = new System.Drawing.Point(511, 474);
            this.lblPlaces.Name = "lblPlaces";
            this.lblPlaces.Padding = new System.Windows.Forms.Padding(2);
            this.lblPlaces.Size = new System.Drawing.Size(99, 26);
            this.lblPlaces.StyleController = this.layoutControl1;
            this.lblPlaces.TabIndex = 43;
            this.lblPlaces.Text = "Total Places : 9999";
            // 
            // lblBookingSummarySearch
            // 
            this.lblBookingSummarySearch.Location = new System.Drawing.Point(319, 474);
            this.lblBookingSummarySearch.Name = "lblBookingSummarySearch";
            this.lblBookingSummarySearch.Padding = new System.Windows.Forms.Padding(2);
            this.lblBookingSummarySearch.Size = new System.Drawing.Size(188, 26);
            this.lblBookingSummarySearch.StyleController = this.layoutControl1;
            this.lblBookingSummarySearch.TabIndex = 42;
            // 
            // chkOutstanding
            // 
            this.chkOutstanding.GroupIndex = 1;
            this.chkOutstanding.Location = new System.Drawing.Point(249, 472);
            this.chkOutstanding.Name = "chkOutstanding";
            this.chkOutstanding.Size = new System.Drawing.Size(68, 30);
            this.chkOutstanding.StyleController = this.layoutControl1;
            this.chkOutstanding.TabIndex = 41;
            this.chkOutstanding.TabStop = false;
            this.chkOutstanding.Text = "Outstanding";
            // 
            // btnAutoPost
            // 
            this.btnAutoPost.Location = new System.Drawing.Point(11, 478);
            this.btnAutoPost.Name = "btnAutoPost";
            this.btnAutoPost.Size = new System.Drawing.Size(76, 22);
            this.btnAutoPost.StyleController = this.layoutControl1;
            this.btnAutoPost.TabIndex = 40;
            this.btnAutoPost.Text = "Auto settle";
            this.btnAutoPost.Click += new System.EventHandler(this.btnAutoPost_Click);
            // 
            // chkShowCharters
            // 
            this.chkShowCharters.AllowDrop = true;
            this.chkShowCharters.HighlightIfFocused = true;
            this.chkShowCharters.Location = new System.Drawing.Point(506, 81);
            this.chkShowCharters.Name = "chkShowCharters";
            this.chkShowCharters.Properties.Caption = "";
            this.chkShowCharters.Size = new System.Drawing.Size(352, 20);
            this.chkShowCharters.StyleController = this.layoutControl1;
            this.chkShowCharters.TabIndex = 39;
            // 
            // chkGroupByProduct
            // 
            this.chkGroupByProduct.HighlightIfFocused = true;
            this.chkGroupByProduct.Location = new System.Drawing.Point(838, 80);
            this.chkGroupByProduct.Name = "chkGroupByProduct";
            this.chkGroupByProduct.Properties.Caption = "";
            this.chkGroupByProduct.Size = new System.Drawing.Size(20, 20);
            this.chkGroupByProduct.StyleController = this.layoutControl1;
            this.chkGroupByProduct.TabIndex = 38;
            // 
            // lblCheckinSummary
            // 
            this.lblCheckinSummary.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCheckinSummary.Appearance.Options.UseFont = true;
            this.lblCheckinSummary.Location = new System.Drawing.Point(783, 482);
            this.lblCheckinSummary.Name = "lblCheckinSummary";
            this.lblCheckinSummary.Size = new System.Drawing.Size(75, 13);
            this.lblCheckinSummary.StyleController = this.layoutControl1;
            this.lblCheckinSummary.TabIndex = 37;
            this.lblCheckinSummary.Text = "labelControl1";
            // 
            // lblBookingSummary
            // 
            this.lblBookingSummary.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBookingSummary.Location = new System.Drawing.Point(94, 482);
            this.lblBookingSummary.Name = "lblBookingSummary";
            this.lblBookingSummary.Size = new System.Drawing.Size(685, 13);
            this.lblBookingSummary.StyleController = this.layoutControl1;
            this.lblBookingSummary.TabIndex = 31;
            this.lblBookingSummary.Text = "Booking summary";
            // 
            // chkAttention
            // 
            this.chkAttention.GroupIndex = 1;
            this.chkAttention.Location = new System.Drawing.Point(69, 472);
            this.chkAttention.Name = "chkAttention";
            this.chkAttention.Size = new System.Drawing.Size(60, 30);
            this.chkAttention.StyleController = this.layoutControl1;
            this.chkAttention.TabIndex = 30;
            this.chkAttention.TabStop = false;
            this.chkAttention.Text = "Attention";
            // 
            // chkCancelled
            // 
            this.chkCancelled.GroupIndex = 1;
            this.chkCancelled.Location = new System.Drawing.Point(189, 472);
            this.chkCancelled.Name = "chkCancelled";
            this.chkCancelled.Size = new System.Drawing.Size(60, 30);
            this.chkCancelled.StyleController = this.layoutControl1;
            this.chkCancelled.TabIndex = 29;
            this.chkCancelled.TabStop = false;
            this.chkCancelled.Text = "Cancelled";
            // 
            // chkAll
            // 
            this.chkAll.GroupIndex = 1;
            this.chkAll.Location = new System.Drawing.Point(129, 472);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(60, 30);
            this.chkAll.StyleController = this.layoutControl1;
            this.chkAll.TabIndex = 28;
            this.chkAll.TabStop = false;
            this.chkAll.Text = "All";
            // 
            // chkActive
            // 
            this.chkActive.Checked = true;
            this.chkActive.GroupIndex = 1;
            this.chkActive.Location = new System.Drawing.Point(9, 472);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(60, 30);
            this.chkActive.StyleController = this.layoutControl1;
            this.chkActive.TabIndex = 27;
            this.chkActive.Text = "Active";
            this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
            // 
            // btnToPos
            // 
            this.btnToPos.ImageOptions.Image = global::WelraRix.App.Properties.Resources.Pos2x16;
            this.btnToPos.Location = new System.Drawing.Point(742, 474);
            this.btnToPos.Name = "btnToPos";
            this.btnToPos.Size = new System.Drawing.Size(116, 26);
            this.btnToPos.StyleController = this.layoutControl1;
            this.btnToPos.TabIndex = 26;
            this.btnToPos.Text = "Pay for selected";
            this.btnToPos.Click += new System.EventHandler(this.btnToPos_Click);
            // 
            // lblBuildNote
            // 
            this.lblBuildNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblBuildNote.Location = new System.Drawing.Point(11, 487);
            this.lblBuildNote.Name = "lblBuildNote";
            this.lblBuildNote.Size = new System.Drawing.Size(847, 13);
            this.lblBuildNote.StyleController = this.layoutControl1;
            this.lblBuildNote.TabIndex = 25;
            this.lblBuildNote.Text = "labelControl1";
            // 
            // dlbOperators
            // 
            this.dlbOperators._AddButton = false;
            this.dlbOperators._ClearButton = true;
            this.dlbOperators._MoreButton = false;
            this.dlbOperators._ValidateOnCloseup = false;
            this.dlbOperators.HighlightIfFocused = true;
            this.dlbOperators.Location = new System.Drawing.Point(72, 15);
            this.dlbOperators.Name = "dlbOperators";
            this.dlbOperators.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbOperators.Size = new System.Drawing.Size(286, 20);
            this.dlbOperators.StyleController = this.layoutControl1;
            this.dlbOperators.TabIndex = 24;
            // 
            // dlbProductSearch
            // 
            this.dlbProductSearch._AddButton = false;
            this.dlbProductSearch._ClearButton = true;
            this.dlbProductSearch._MoreButton = false;
            this.dlbProductSearch._ValidateOnCloseup = false;
            this.dlbProductSearch.HighlightIfFocused = true;
            this.dlbProductSearch.Location = new System.Drawing.Point(75, 81);
            this.dlbProductSearch.Name = "dlbProductSearch";
            this.dlbProductSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbProductSearch.Size = new System.Drawing.Size(354, 20);
            this.dlbProductSearch.StyleController = this.layoutControl1;
            this.dlbProductSearch.TabIndex = 22;
            // 
            // dlbAgentSearch
            // 
            this.dlbAgentSearch._AddButton = false;
            this.dlbAgentSearch._ClearButton = false;
            this.dlbAgentSearch._MoreButton = false;
            this.dlbAgentSearch._ValidateOnCloseup = false;
            this.dlbAgentSearch.HighlightIfFocused = true;
            this.dlbAgentSearch.Location = new System.Drawing.Point(505, 81);
            this.dlbAgentSearch.Name = "dlbAgentSearch";
            this.dlbAgentSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbAgentSearch.Size = new System.Drawing.Size(353, 20);
            this.dlbAgentSearch.StyleController = this.layoutControl1;
            this.dlbAgentSearch.TabIndex = 21;
            // 
            // txtAvailDays
            // 
            this.txtAvailDays._NoHighLight = false;
            this.txtAvailDays._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtAvailDays.Location = new System.Drawing.Point(699, 15);
            this.txtAvailDays.Name = "txtAvailDays";
            this.txtAvailDays.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAvailDays.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtAvailDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Decrease value", "-", null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Increase value", "+", null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtAvailDays.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAvailDays.Properties.Mask.EditMask = "[0-9]*";
            this.txtAvailDays.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAvailDays.Size = new System.Drawing.Size(75, 20);
            this.txtAvailDays.StyleController = this.layoutControl1;
            this.txtAvailDays.TabIndex = 19;
            this.txtAvailDays.ToolTip = "Number of days to display";
            // 
            // dateAvail
            // 
            this.dateAvail.EditValue = null;
            this.dateAvail.HighlightIfFocused = true;
            this.dateAvail.Location = new System.Drawing.Point(400, 15);
            this.dateAvail.Name = "dateAvail";
            this.dateAvail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "", -1, true, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.dateAvail.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateAvail.Properties.DisplayFormat.FormatString = "ddd  d MMM yyyy";
            this.dateAvail.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateAvail.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dateAvail.SetInvalidAndNullToToday = false;
            this.dateAvail.Size = new System.Drawing.Size(295, 20);
            this.dateAvail.StyleController = this.layoutControl1;
            this.dateAvail.TabIndex = 18;
            // 
            // dlbCheckinService
            // 
            this.dlbCheckinService._AddButton = false;
            this.dlbCheckinService._ClearButton = true;
            this.dlbCheckinService._MoreButton = false;
            this.dlbCheckinService._ValidateOnCloseup = false;
            this.dlbCheckinService.HighlightIfFocused = true;
            this.dlbCheckinService.Location = new System.Drawing.Point(75, 81);
            this.dlbCheckinService.Name = "dlbCheckinService";
            this.dlbCheckinService.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbCheckinService.Size = new System.Drawing.Size(300, 20);
            this.dlbCheckinService.StyleController = this.layoutControl1;
            this.dlbCheckinService.TabIndex = 16;
            // 
            // grdCheckin
            // 
            this.grdCheckin._AllowColorOverride = false;
            this.grdCheckin._AllowDelete = false;
            this.grdCheckin._AllowFillSelected = true;
            this.grdCheckin._AllowMerge = true;
            this.grdCheckin._CheckBoxSelectorFieldName = "";
            this.grdCheckin._Editable = true;
            this.grdCheckin._EditableWhite = true;
            this.grdCheckin._HideGroupCaptionHeader = true;
            this.grdCheckin._HightlightEditableColumns = false;
            this.grdCheckin._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.grdCheckin._IncludeGroupRowsInMultiSelect = true;
            this.grdCheckin._ShowExpandButton = false;
            this.grdCheckin._SummariesInGroupingRow = true;
            this.grdCheckin._ViewExpanded = false;
            this.grdCheckin.DataSource = this.bsCheckin;
            this.grdCheckin.HighlightIfFocused = false;
            this.grdCheckin.Location = new System.Drawing.Point(11, 108);
            this.grdCheckin.MainView = this.gridView3;
            this.grdCheckin.Name = "grdCheckin";
            this.grdCheckin.Size = new System.Drawing.Size(847, 366);
            this.grdCheckin.TabIndex = 12;
            this.grdCheckin.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // bsCheckin
            // 
            this.bsCheckin.DataSource = typeof(WelraRix.App.Data.Booking.BookingSummaryObj);
            this.bsCheckin.CurrentChanged += new System.EventHandler(this.bsCheckin_CurrentChanged);
            // 
            // gridView3
            // 
            this.gridView3.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
            this.gridView3.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView3.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView3.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView3.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
            this.gridView3.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCheckinBookID,
            this.colProductCheckin,
            this.colOrigin,
            this.colProductDateTime2,
            this.colAgentCheckin,
            this.colVoucher1,
            this.colSaleTypeE1,
            this.colBookStatusE1,
            this.colBookingName1,
            this.colCheckinBalanceInc,
            this.colCheckinPickup,
            this.colCheckinPax,
            this.colOpsNote,
            this.colCheckinEmail,
            this.colCheckinPhone});
            this.gridView3.GridControl = this.grdCheckin;
            this.gridView3.GroupCount = 1;
            this.gridView3.GroupRowHeight = 25;
            this.gridView3.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Places", null, "{0}")});
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView3.OptionsFind.AlwaysVisible = true;
            this.gridView3.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.OptionsView.ShowIndicator = false;
            this.gridView3.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView3.RowHeight = 25;
            this.gridView3.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colBookStatusE1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colCheckinBookID
            // 
            this.colCheckinBookID.Caption = "ID";
            this.colCheckinBookID.FieldName = "Pk_TourBooking";
            this.colCheckinBookID.Name = "colCheckinBookID";
            this.colCheckinBookID.Visible = true;
            this.colCheckinBookID.VisibleIndex = 0;
            this.colCheckinBookID.Width = 73;
            // 
            // colProductCheckin
            // 
            this.colProductCheckin.Caption = "Product";
            this.colProductCheckin.FieldName = "ProductName";
            this.colProductCheckin.Name = "colProductCheckin";
            this.colProductCheckin.Visible = true;
            this.colProductCheckin.VisibleIndex = 3;
            this.colProductCheckin.Width = 84;
            // 
            // colOrigin
            // 
            this.colOrigin.Caption = "Origin";
            this.colOrigin.FieldName = "CountryOrigin";
            this.colOrigin.Name = "colOrigin";
            // 
            // colProductDateTime2
            // 
            this.colProductDateTime2.Caption = "Time";
            this.colProductDateTime2.DisplayFormat.FormatString = "t";
            this.colProductDateTime2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colProductDateTime2.FieldName = "ProductDateTime";
            this.colProductDateTime2.Name = "colProductDateTime2";
            // 
            // colAgentCheckin
            // 
            this.colAgentCheckin.Caption = "Agent";
            this.colAgentCheckin.FieldName = "AccountCode";
            this.colAgentCheckin.Name = "colAgentCheckin";
            this.colAgentCheckin.Visible = true;
            this.colAgentCheckin.VisibleIndex = 4;
            this.colAgentCheckin.Width = 67;
            // 
            // colVoucher1
            // 
            this.colVoucher1.FieldName = "Voucher";
            this.colVoucher1.Name = "colVoucher1";
            this.colVoucher1.Visible = true;
            this.colVoucher1.VisibleIndex = 5;
            this.colVoucher1.Width = 71;
            // 
            // colSaleTypeE1
            // 
            this.colSaleTypeE1.AppearanceCell.Options.UseTextOptions = true;
            this.colSaleTypeE1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSaleTypeE1.AppearanceHeader.Options.UseTextOptions = true;
            this.colSaleTypeE1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSaleTypeE1.Caption = "Sale type";
            this.colSaleTypeE1.FieldName = "SaleType";
            this.colSaleTypeE1.Name = "colSaleTypeE1";
            this.colSaleTypeE1.Visible = true;
            this.colSaleTypeE1.VisibleIndex = 7;
            this.colSaleTypeE1.Width = 52;
            // 
            // colBookStatusE1
            // 
            this.colBookStatusE1.Caption = "Status";
            this.colBookStatusE1.FieldName = "Status";
            this.colBookStatusE1.Name = "colBookStatusE1";
            this.colBookStatusE1.Visible = true;
            this.colBookStatusE1.VisibleIndex = 7;
            // 
            // colBookingName1
            // 
            this.colBookingName1.Caption = "Name";
            this.colBookingName1.FieldName = "BookingName";
            this.colBookingName1.Name = "colBookingName1";
            this.colBookingName1.Visible = true;
            this.colBookingName1.VisibleIndex = 1;
            this.colBookingName1.Width = 84;
            // 
            // colCheckinBalanceInc
            // 
            this.colCheckinBalanceInc.AppearanceHeader.Options.UseTextOptions = true;
            this.colCheckinBalanceInc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCheckinBalanceInc.Caption = "Balance";
            this.colCheckinBalanceInc.DisplayFormat.FormatString = "c";
            this.colCheckinBalanceInc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCheckinBalanceInc.FieldName = "BalanceInc";
            this.colCheckinBalanceInc.Name = "colCheckinBalanceInc";
            this.colCheckinBalanceInc.Visible = true;
            this.colCheckinBalanceInc.VisibleIndex = 8;
            this.colCheckinBalanceInc.Width = 70;
            // 
            // colCheckinPickup
            // 
            this.colCheckinPickup.Caption = "Pickup";
            this.colCheckinPickup.FieldName = "Pickup";
            this.colCheckinPickup.Name = "colCheckinPickup";
            // 
            // colCheckinPax
            // 
            this.colCheckinPax.AppearanceCell.Options.UseTextOptions = true;
            this.colCheckinPax.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCheckinPax.AppearanceHeader.Options.UseTextOptions = true;
            this.colCheckinPax.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCheckinPax.Caption = "Pax";
            this.colCheckinPax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCheckinPax.FieldName = "Places";
            this.colCheckinPax.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCheckinPax.Name = "colCheckinPax";
            this.colCheckinPax.Visible = true;
            this.colCheckinPax.VisibleIndex = 6;
            this.colCheckinPax.Width = 33;
            // 
            // colOpsNote
            // 
            this.colOpsNote.Caption = "Ops note";
            this.colOpsNote.FieldName = "OperatorNote";
            this.colOpsNote.Name = "colOpsNote";
            this.colOpsNote.Visible = true;
            this.colOpsNote.VisibleIndex = 2;
            this.colOpsNote.Width = 107;
            // 
            // colCheckinEmail
            // 
            this.colCheckinEmail.Caption = "Email";
            this.colCheckinEmail.FieldName = "Email";
            this.colCheckinEmail.Name = "colCheckinEmail";
            // 
            // colCheckinPhone
            // 
            this.colCheckinPhone.Caption = "Phone";
            this.colCheckinPhone.FieldName = "Phone";
            this.colCheckinPhone.Name = "colCheckinPhone";
            // 
            // grdSearch
            // 
            this.grdSearch._AllowColorOverride = false;
            this.grdSearch._AllowDelete = false;
            this.grdSearch._AllowFillSelected = true;
            this.grdSearch._AllowMerge = true;
            this.grdSearch._CheckBoxSelectorFieldName = "";
            this.grdSearch._Editable = true;
            this.grdSearch._EditableWhite = true;
            this.grdSearch._HideGroupCaptionHeader = true;
            this.grdSearch._HightlightEditableColumns = false;
            this.grdSearch._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.grdSearch._IncludeGroupRowsInMultiSelect = false;
            this.grdSearch._ShowExpandButton = false;
            this.grdSearch._SummariesInGroupingRow = true;
            this.grdSearch._ViewExpanded = false;
            this.grdSearch.DataSource = this.bsSearch;
            this.grdSearch.HighlightIfFocused = false;
            this.grdSearch.Location = new System.Drawing.Point(11, 108);
            this.grdSearch.MainView = this.gridViewSearch;
            this.grdSearch.Name = "grdSearch";
            this.grdSearch.Size = new System.Drawing.Size(847, 359);
            this.grdSearch.TabIndex = 11;
            this.grdSearch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSearch});
            // 
            // bsSearch
            // 
            this.bsSearch.DataSource = typeof(WelraRix.App.Data.Booking.BookingSummaryObj);
            this.bsSearch.CurrentChanged += new System.EventHandler(this.bsSearch_CurrentChanged);
            // 
            // gridViewSearch
            // 
            this.gridViewSearch.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
            this.gridViewSearch.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewSearch.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewSearch.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewSearch.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
            this.gridViewSearch.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewSearch.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSearchBookID,
            this.colProductSearch,
            this.colProductDateTimeSearch,
            this.colAgentSearch,
            this.colSummary,
            this.colVoucher,
            this.colPickup,
            this.colSaleTypeE,
            this.colBookStatusE,
            this.colSearchProdDate,
            this.colBookingName,
            this.colSearchBalanceInc,
            this.ColSearchPax,
            this.colOperatorNote,
            this.colSearchDeparture,
            this.colEmail,
            this.colPhone,
            this.colDropoff});
            this.gridViewSearch.GridControl = this.grdSearch;
            this.gridViewSearch.GroupCount = 1;
            this.gridViewSearch.GroupFormat = "[#image]{1} {2}";
            this.gridViewSearch.GroupRowHeight = 25;
            this.gridViewSearch.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Places", null, "{0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BalanceInc", null, "{0:c}")});
            this.gridViewSearch.Name = "gridViewSearch";
            this.gridViewSearch.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewSearch.OptionsFind.AlwaysVisible = true;
            this.gridViewSearch.OptionsSelection.CheckBoxSelectorColumnWidth = 15;
            this.gridViewSearch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSearch.OptionsSelection.MultiSelect = true;
            this.gridViewSearch.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSearch.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSearch.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewSearch.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewSearch.OptionsView.ShowGroupPanel = false;
            this.gridViewSearch.OptionsView.ShowIndicator = false;
            this.gridViewSearch.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSearch.RowHeight = 25;
            this.gridViewSearch.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSearchDeparture, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colSearchBookID
            // 
            this.colSearchBookID.AppearanceCell.Options.UseTextOptions = true;
            this.colSearchBookID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSearchBookID.Caption = "Book ID";
            this.colSearchBookID.FieldName = "Pk_TourBooking";
            this.colSearchBookID.Name = "colSearchBookID";
            this.colSearchBookID.Visible = true;
            this.colSearchBookID.VisibleIndex = 0;
            this.colSearchBookID.Width = 59;
            // 
            // colProductSearch
            // 
            this.colProductSearch.Caption = "Product";
            this.colProductSearch.FieldName = "ProdCode";
            this.colProductSearch.Name = "colProductSearch";
            this.colProductSearch.Width = 83;
            // 
            // colProductDateTimeSearch
            // 
            this.colProductDateTimeSearch.Caption = "Time";
            this.colProductDateTimeSearch.DisplayFormat.FormatString = "t";
            this.colProductDateTimeSearch.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colProductDateTimeSearch.FieldName = "ProductDateTime";
            this.colProductDateTimeSearch.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
            this.colProductDateTimeSearch.Name = "colProductDateTimeSearch";
            this.colProductDateTimeSearch.Width = 80;
            // 
            // colAgentSearch
            // 
            this.colAgentSearch.Caption = "Agent";
            this.colAgentSearch.FieldName = "AccountCode";
            this.colAgentSearch.Name = "colAgentSearch";
            this.colAgentSearch.Visible = true;
            this.colAgentSearch.VisibleIndex = 3;
            this.colAgentSearch.Width = 98;
            // 
            // colSummary
            // 
            this.colSummary.Caption = "Summary";
            this.colSummary.FieldName = "BookingSummary";
            this.colSummary.Name = "colSummary";
            // 
            // colVoucher
            // 
            this.colVoucher.FieldName = "Voucher";
            this.colVoucher.Name = "colVoucher";
            this.colVoucher.Visible = true;
            this.colVoucher.VisibleIndex = 4;
            this.colVoucher.Width = 96;
            // 
            // colPickup
            // 
            this.colPickup.Caption = "Pickup";
            this.colPickup.FieldName = "Pickup";
            this.colPickup.Name = "colPickup";
            this.colPickup.Visible = true;
            this.colPickup.VisibleIndex = 5;
            // 
            // colSaleTypeE
            // 
            this.colSaleTypeE.FieldName = "SaleTypeE";
            this.colSaleTypeE.Name = "colSaleTypeE";
            // 
            // colBookStatusE
            // 
            this.colBookStatusE.Caption = "Status";
            this.colBookStatusE.FieldName = "Status";
            this.colBookStatusE.Name = "colBookStatusE";
            this.colBookStatusE.Visible = true;
            this.colBookStatusE.VisibleIndex = 6;
            this.colBookStatusE.Width = 76;
            // 
            // colSearchProdDate
            // 
            this.colSearchProdDate.Caption = "Date";
            this.colSearchProdDate.DisplayFormat.FormatString = "d ddd MMM yyyy";
            this.colSearchProdDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSearchProdDate.FieldName = "ProdDate";
            this.colSearchProdDate.GroupFormat.FormatString = "d ddd MMM yyyy";
            this.colSearchProdDate.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSearchProdDate.Name = "colSearchProdDate";
            // 
            // colBookingName
            // 
            this.colBookingName.Caption = "Name";
            this.colBookingName.FieldName = "BookingName";
            this.colBookingName.Name = "colBookingName";
            this.colBookingName.Visible = true;
            this.colBookingName.VisibleIndex = 1;
            this.colBookingName.Width = 93;
            // 
            // colSearchBalanceInc
            // 
            this.colSearchBalanceInc.AppearanceHeader.Options.UseTextOptions = true;
            this.colSearchBalanceInc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSearchBalanceInc.Caption = "Balance";
            this.colSearchBalanceInc.DisplayFormat.FormatString = "c";
            this.colSearchBalanceInc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSearchBalanceInc.FieldName = "BalanceInc";
            this.colSearchBalanceInc.Name = "colSearchBalanceInc";
            this.colSearchBalanceInc.Visible = true;
            this.colSearchBalanceInc.VisibleIndex = 8;
            this.colSearchBalanceInc.Width = 73;
            // 
            // ColSearchPax
            // 
            this.ColSearchPax.AppearanceCell.Options.UseTextOptions = true;
            this.ColSearchPax.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ColSearchPax.AppearanceHeader.Options.UseTextOptions = true;
            this.ColSearchPax.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColSearchPax.Caption = "Pax";
            this.ColSearchPax.FieldName = "Places";
            this.ColSearchPax.Name = "ColSearchPax";
            this.ColSearchPax.Visible = true;
            this.ColSearchPax.VisibleIndex = 7;
            this.ColSearchPax.Width = 37;
            // 
            // colOperatorNote
            // 
            this.colOperatorNote.Caption = "Ops note";
            this.colOperatorNote.FieldName = "OperatorNote";
            this.colOperatorNote.Name = "colOperatorNote";
            this.colOperatorNote.Visible = true;
            this.colOperatorNote.VisibleIndex = 2;
            this.colOperatorNote.Width = 109;
            // 
            // colSearchDeparture
            // 
            this.colSearchDeparture.Caption = "Departure";
            this.colSearchDeparture.FieldName = "DepartureName";
            this.colSearchDeparture.Name = "colSearchDeparture";
            this.colSearchDeparture.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colSearchDeparture.Visible = true;
            this.colSearchDeparture.VisibleIndex = 3;
            // 
            // colEmail
            // 
            this.colEmail.Caption = "Email";
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            // 
            // colPhone
            // 
            this.colPhone.Caption = "Phone";
            this.colPhone.FieldName = "Phone";
            this.colPhone.Name = "colPhone";
            // 
            // colDropoff
            // 
            this.colDropoff.Caption = "Drop off";
            this.colDropoff.FieldName = "Dropoff";
            this.colDropoff.Name = "colDropoff";
            // 
            // dlbSectorTo
            // 
            this.dlbSectorTo._AddButton = false;
            this.dlbSectorTo._ClearButton = false;
            this.dlbSectorTo._MoreButton = false;
            this.dlbSectorTo._ValidateOnCloseup = false;
            this.dlbSectorTo.HighlightIfFocused = true;
            this.dlbSectorTo.Location = new System.Drawing.Point(500, 111);
            this.dlbSectorTo.Name = "dlbSectorTo";
            this.dlbSectorTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbSectorTo.Size = new System.Drawing.Size(358, 20);
            this.dlbSectorTo.StyleController = this.layoutControl1;
            this.dlbSectorTo.TabIndex = 10;
            // 
            // dlbSectorFrom
            // 
            this.dlbSectorFrom._AddButton = false;
            this.dlbSectorFrom._ClearButton = false;
            this.dlbSectorFrom._MoreButton = false;
            this.dlbSectorFrom._ValidateOnCloseup = false;
            this.dlbSectorFrom.HighlightIfFocused = true;
            this.dlbSectorFrom.Location = new System.Drawing.Point(75, 111);
            this.dlbSectorFrom.Name = "dlbSectorFrom";
            this.dlbSectorFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbSectorFrom.Size = new System.Drawing.Size(349, 20);
            this.dlbSectorFrom.StyleController = this.layoutControl1;
            this.dlbSectorFrom.TabIndex = 9;
            // 
            // dlbAvailProduct
            // 
            this.dlbAvailProduct._AddButton = false;
            this.dlbAvailProduct._ClearButton = true;
            this.dlbAvailProduct._MoreButton = false;
            this.dlbAvailProduct._ValidateOnCloseup = false;
            this.dlbAvailProduct.HighlightIfFocused = true;
            this.dlbAvailProduct.Location = new System.Drawing.Point(75, 81);
            this.dlbAvailProduct.Name = "dlbAvailProduct";
            this.dlbAvailProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbAvailProduct.Size = new System.Drawing.Size(349, 20);
            this.dlbAvailProduct.StyleController = this.layoutControl1;
            this.dlbAvailProduct.TabIndex = 8;
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh16;
            this.btnRefresh.Location = new System.Drawing.Point(786, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(81, 26);
            this.btnRefresh.StyleController = this.layoutControl1;
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // gridAvail
            // 
            this.gridAvail._AllowColorOverride = false;
            this.gridAvail._AllowDelete = false;
            this.gridAvail._AllowFillSelected = true;
            this.gridAvail._AllowMerge = true;
            this.gridAvail._CheckBoxSelectorFieldName = "";
            this.gridAvail._Editable = true;
            this.gridAvail._EditableWhite = true;
            this.gridAvail._HideGroupCaptionHeader = null;
            this.gridAvail._HightlightEditableColumns = false;
            this.gridAvail._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridAvail._IncludeGroupRowsInMultiSelect = true;
            this.gridAvail._ShowExpandButton = false;
            this.gridAvail._SummariesInGroupingRow = false;
            this.gridAvail._ViewExpanded = false;
            this.gridAvail.DataSource = this.departureObjBindingSource;
            this.gridAvail.HighlightIfFocused = false;
            this.gridAvail.Location = new System.Drawing.Point(11, 138);
            this.gridAvail.MainView = this.gridViewAvail;
            this.gridAvail.Name = "gridAvail";
            this.gridAvail.Size = new System.Drawing.Size(847, 345);
            this.gridAvail.TabIndex = 4;
            this.gridAvail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAvail});
            // 
            // departureObjBindingSource
            // 
            this.departureObjBindingSource.DataSource = typeof(WelraRix.App.Data.Booking.DepartureObj);
            // 
            // gridViewAvail
            // 
            this.gridViewAvail.Appearance.FocusedRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridViewAvail.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewAvail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDepartureCode,
            this.colAvailPlaces,
            this.colPickupDateTime,
            this.colProductName,
            this.colProductCode,
            this.colDepartureDateTime,
            this.colBookable,
            this.colNote,
            this.colBookMsg,
            this.colConfirmed,
            this.colProdDate,
            this.colCapacity,
            this.colTakenPlaces,
            this.colLocalDateTime});
            this.gridViewAvail.GridControl = this.gridAvail;
            this.gridViewAvail.GroupFormat = "[#image]{1} {2}";
            this.gridViewAvail.Name = "gridViewAvail";
            this.gridViewAvail.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewAvail.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewAvail.OptionsView.AllowCellMerge = true;
            this.gridViewAvail.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewAvail.OptionsView.ShowGroupPanel = false;
            this.gridViewAvail.OptionsView.ShowIndicator = false;
            this.gridViewAvail.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvail.PreviewFieldName = "Note";
            this.gridViewAvail.RowHeight = 25;
            // 
            // colDepartureCode
            // 
            this.colDepartureCode.FieldName = "DepartureCode";
            this.colDepartureCode.Name = "colDepartureCode";
            this.colDepartureCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colAvailPlaces
            // 
            this.colAvailPlaces.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colAvailPlaces.AppearanceCell.Options.UseFont = true;
            this.colAvailPlaces.AppearanceCell.Options.UseTextOptions = true;
            this.colAvailPlaces.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAvailPlaces.AppearanceHeader.Options.UseTextOptions = true;
            this.colAvailPlaces.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAvailPlaces.Caption = "Avail";
            this.colAvailPlaces.FieldName = "AvailPlaces";
            this.colAvailPlaces.Name = "colAvailPlaces";
            this.colAvailPlaces.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAvailPlaces.OptionsColumn.FixedWidth = true;
            this.colAvailPlaces.Visible = true;
            this.colAvailPlaces.VisibleIndex = 4;
            this.colAvailPlaces.Width = 70;
            // 
            // colPickupDateTime
            // 
            this.colPickupDateTime.Caption = "Time";
            this.colPickupDateTime.DisplayFormat.FormatString = "t";
            this.colPickupDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colPickupDateTime.FieldName = "PickupDateTime";
            this.colPickupDateTime.Name = "colPickupDateTime";
            this.colPickupDateTime.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colPickupDateTime.Visible = true;
            this.colPickupDateTime.VisibleIndex = 1;
            // 
            // colProductName
            // 
            this.colProductName.Caption = "Product";
            this.colProductName.FieldName = "ProductName";
            this.colProductName.Name = "colProductName";
            this.colProductName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colProductName.Visible = true;
            this.colProductName.VisibleIndex = 2;
            this.colProductName.Width = 249;
            // 
            // colProductCode
            // 
            this.colProductCode.FieldName = "ProductCode";
            this.colProductCode.Name = "colProductCode";
            this.colProductCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colDepartureDateTime
            // 
            this.colDepartureDateTime.Caption = "Time";
            this.colDepartureDateTime.DisplayFormat.FormatString = "t";
            this.colDepartureDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDepartureDateTime.FieldName = "DepartureDateTime";
            this.colDepartureDateTime.Name = "colDepartureDateTime";
            this.colDepartureDateTime.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDepartureDateTime.OptionsColumn.FixedWidth = true;
            this.colDepartureDateTime.Width = 103;
            // 
            // colBookable
            // 
            this.colBookable.FieldName = "Bookable";
            this.colBookable.Name = "colBookable";
            this.colBookable.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colNote
            // 
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colBookMsg
            // 
            this.colBookMsg.FieldName = "BookMsg";
            this.colBookMsg.Name = "colBookMsg";
            this.colBookMsg.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colConfirmed
            // 
            this.colConfirmed.Caption = " Confirmed";
            this.colConfirmed.FieldName = "Confirmed";
            this.colConfirmed.Name = "colConfirmed";
            this.colConfirmed.OptionsColumn.AllowEdit = false;
            this.colConfirmed.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colConfirmed.OptionsColumn.FixedWidth = true;
            this.colConfirmed.OptionsColumn.ReadOnly = true;
            this.colConfirmed.Width = 64;
            // 
            // colProdDate
            // 
            this.colProdDate.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colProdDate.AppearanceCell.Options.UseBackColor = true;
            this.colProdDate.Caption = "Date";
            this.colProdDate.DisplayFormat.FormatString = "ddd  d MMM yyyy";
            this.colProdDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colProdDate.FieldName = "ProdDate";
            this.colProdDate.Name = "colProdDate";
            this.colProdDate.Visible = true;
            this.colProdDate.VisibleIndex = 0;
            this.colProdDate.Width = 112;
            // 
            // colCapacity
            // 
            this.colCapacity.AppearanceCell.Options.UseFont = true;
            this.colCapacity.AppearanceCell.Options.UseTextOptions = true;
            this.colCapacity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCapacity.AppearanceHeader.Options.UseTextOptions = true;
            this.colCapacity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCapacity.Caption = "Capacity";
            this.colCapacity.FieldName = "TotalPlaces";
            this.colCapacity.Name = "colCapacity";
            this.colCapacity.OptionsColumn.AllowEdit = false;
            this.colCapacity.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colCapacity.OptionsColumn.FixedWidth = true;
            this.colCapacity.OptionsColumn.ReadOnly = true;
            // 
            // colTakenPlaces
            // 
            this.colTakenPlaces.AppearanceCell.Options.UseTextOptions = true;
            this.colTakenPlaces.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTakenPlaces.AppearanceHeader.Options.UseTextOptions = true;
            this.colTakenPlaces.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTakenPlaces.Caption = "Taken";
            this.colTakenPlaces.FieldName = "TakenPlaces";
            this.colTakenPlaces.Name = "colTakenPlaces";
            this.colTakenPlaces.OptionsColumn.AllowEdit = false;
            this.colTakenPlaces.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTakenPlaces.OptionsColumn.FixedWidth = true;
            this.colTakenPlaces.OptionsColumn.ReadOnly = true;
            // 
            // colLocalDateTime
            // 
            this.colLocalDateTime.Caption = "Local time";
            this.colLocalDateTime.DisplayFormat.FormatString = "t";
            this.colLocalDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLocalDateTime.FieldName = "LocalDateTime";
            this.colLocalDateTime.Name = "colLocalDateTime";
            this.colLocalDateTime.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colLocalDateTime.Visible = true;
            this.colLocalDateTime.VisibleIndex = 3;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControl,
            this.layoutControlItem9,
            this.layoutControlItem3,
            this.layoutControlItem13,
            this.layoutControlItemAvailDays});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(869, 511);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControl
            // 
            this.tabbedControl.Location = new System.Drawing.Point(0, 30);
            this.tabbedControl.Name = "tabbedControl";
            this.tabbedControl.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.tabbedControl.SelectedTabPage = this.tabCheckin;
            this.tabbedControl.Size = new System.Drawing.Size(869, 471);
            this.tabbedControl.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabAvailability,
            this.tabSearch,
            this.tabCheckin});
            // 
            // tabCheckin
            // 
            this.tabCheckin.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem11,
            this.layoutControlItem24,
            this.layoutControlItem7,
            this.layoutControlItem10,
            this.layoutControlItem29,
            this.layoutControlItem6});
            this.tabCheckin.Location = new System.Drawing.Point(0, 0);
            this.tabCheckin.Name = "tabCheckin";
            this.tabCheckin.Size = new System.Drawing.Size(851, 426);
            this.tabCheckin.Text = "Check-in";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.grdCheckin;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(851, 370);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.dlbCheckinService;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(368, 30);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(368, 30);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this.layoutControlItem11.Size = new System.Drawing.Size(368, 30);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Service";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(52, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.lblBookingSummary;
            this.layoutControlItem24.Location = new System.Drawing.Point(80, 400);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 6, 2);
            this.layoutControlItem24.Size = new System.Drawing.Size(692, 26);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.lblCheckinSummary;
            this.layoutControlItem7.Location = new System.Drawing.Point(772, 400);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
            this.layoutControlItem7.Size = new System.Drawing.Size(79, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.chkGroupByProduct;
            this.layoutControlItem10.Location = new System.Drawing.Point(763, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(88, 30);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(88, 30);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem10.Size = new System.Drawing.Size(88, 30);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "By product";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(52, 13);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.btnAutoPost;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 400);
            this.layoutControlItem29.MaxSize = new System.Drawing.Size(80, 26);
            this.layoutControlItem29.MinSize = new System.Drawing.Size(80, 26);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(80, 26);
            this.layoutControlItem29.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lblServicesFound;
            this.layoutControlItem6.Location = new System.Drawing.Point(368, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(67, 17);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(395, 30);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // tabAvailability
            // 
            this.tabAvailability.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutSectorFrom,
            this.layoutControlItem1,
            this.layoutSectorTo,
            this.layoutControlItem18,
            this.layoutControlItem5,
            this.layoutControlItem12});
            this.tabAvailability.Location = new System.Drawing.Point(0, 0);
            this.tabAvailability.Name = "tabAvailability";
            this.tabAvailability.Size = new System.Drawing.Size(851, 426);
            this.tabAvailability.Text = "Availability";
            // 
            // layoutSectorFrom
            // 
            this.layoutSectorFrom.Control = this.dlbSectorFrom;
            this.layoutSectorFrom.Location = new System.Drawing.Point(0, 30);
            this.layoutSectorFrom.Name = "layoutSectorFrom";
            this.layoutSectorFrom.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this.layoutSectorFrom.Size = new System.Drawing.Size(417, 30);
            this.layoutSectorFrom.Text = "From";
            this.layoutSectorFrom.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutSectorFrom.TextSize = new System.Drawing.Size(52, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridAvail;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(851, 349);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutSectorTo
            // 
            this.layoutSectorTo.Control = this.dlbSectorTo;
            this.layoutSectorTo.Location = new System.Drawing.Point(417, 30);
            this.layoutSectorTo.Name = "layoutSectorTo";
            this.layoutSectorTo.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 5, 2);
            this.layoutSectorTo.Size = new System.Drawing.Size(434, 30);
            this.layoutSectorTo.Text = "To";
            this.layoutSectorTo.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutSectorTo.TextSize = new System.Drawing.Size(52, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.lblBuildNote;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 409);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(851, 17);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.dlbAvailProduct;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this.layoutControlItem5.Size = new System.Drawing.Size(417, 30);
            this.layoutControlItem5.Text = "Product";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(52, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.chkShowCharters;
            this.layoutControlItem12.Location = new System.Drawing.Point(417, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 5, 2);
            this.layoutControlItem12.Size = new System.Drawing.Size(434, 30);
            this.layoutControlItem12.Text = "Show Charters";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // tabSearch
            // 
            this.tabSearch.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem19,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem20,
            this.layoutControlItem23,
            this.layoutControlItem14,
            this.layoutControlItem17,
            this.layoutControlItem4,
            this.layoutControlItem25});
            this.tabSearch.Location = new System.Drawing.Point(0, 0);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.Size = new System.Drawing.Size(851, 426);
            this.tabSearch.Text = "Search";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.grdSearch;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
            this.layoutControlItem2.Size = new System.Drawing.Size(851, 366);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.dlbAgentSearch;
            this.layoutControlItem15.Location = new System.Drawing.Point(422, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 5, 5);
            this.layoutControlItem15.Size = new System.Drawing.Size(429, 30);
            this.layoutControlItem15.Text = "Agent";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(52, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.dlbProductSearch;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this.layoutControlItem16.Size = new System.Drawing.Size(422, 30);
            this.layoutControlItem16.Text = "Product";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(52, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.btnToPos;
            this.layoutControlItem19.Location = new System.Drawing.Point(731, 396);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(120, 30);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.chkAll;
            this.layoutControlItem21.Location = new System.Drawing.Point(120, 396);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(60, 30);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(60, 30);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem21.Size = new System.Drawing.Size(60, 30);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.chkCancelled;
            this.layoutControlItem22.Location = new System.Drawing.Point(180, 396);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(60, 30);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(60, 30);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem22.Size = new System.Drawing.Size(60, 30);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.chkActive;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 396);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(60, 30);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(60, 30);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem20.Size = new System.Drawing.Size(60, 30);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.chkAttention;
            this.layoutControlItem23.Location = new System.Drawing.Point(60, 396);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(60, 30);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(60, 30);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem23.Size = new System.Drawing.Size(60, 30);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.chkOutstanding;
            this.layoutControlItem14.Location = new System.Drawing.Point(240, 396);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(68, 30);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(68, 30);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem14.Size = new System.Drawing.Size(68, 30);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.lblBookingSummarySearch;
            this.layoutControlItem17.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem17.Location = new System.Drawing.Point(308, 396);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(8, 21);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(192, 30);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lblPlaces;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem4.FillControlToClientArea = false;
            this.layoutControlItem4.Location = new System.Drawing.Point(500, 396);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(103, 30);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(103, 30);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(103, 30);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.btnEmailText;
            this.layoutControlItem25.Location = new System.Drawing.Point(603, 396);
            this.layoutControlItem25.MaxSize = new System.Drawing.Size(128, 30);
            this.layoutControlItem25.MinSize = new System.Drawing.Size(128, 30);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(128, 30);
            this.layoutControlItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.dlbOperators;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 2, 5, 5);
            this.layoutControlItem9.Size = new System.Drawing.Size(360, 30);
            this.layoutControlItem9.Text = "Operator";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(52, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnRefresh;
            this.layoutControlItem3.Location = new System.Drawing.Point(784, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(85, 30);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(85, 30);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(85, 30);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.dateAvail;
            this.layoutControlItem13.Location = new System.Drawing.Point(360, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(109, 30);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 5, 5);
            this.layoutControlItem13.Size = new System.Drawing.Size(337, 30);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Date";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(25, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItemAvailDays
            // 
            this.layoutControlItemAvailDays.Control = this.txtAvailDays;
            this.layoutControlItemAvailDays.Location = new System.Drawing.Point(697, 0);
            this.layoutControlItemAvailDays.MaxSize = new System.Drawing.Size(87, 0);
            this.layoutControlItemAvailDays.MinSize = new System.Drawing.Size(87, 30);
            this.layoutControlItemAvailDays.Name = "layoutControlItemAvailDays";
            this.layoutControlItemAvailDays.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 5, 2);
            this.layoutControlItemAvailDays.Size = new System.Drawing.Size(87, 30);
            this.layoutControlItemAvailDays.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAvailDays.Text = "Days";
            this.layoutControlItemAvailDays.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAvailDays.TextVisible = false;
            // 
            // TimerGetSummaries
            // 
            this.TimerGetSummaries.Tick += new System.EventHandler(this.TimerGetSummaries_Tick);
            // 
            // DeparturesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 511);
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(549, 549);
            this.Name = "DeparturesForm";
            this.Text = "Manage departures";
            this.Shown += new System.EventHandler(this.DeparturesForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowCharters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroupByProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbOperators.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbProductSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbAgentSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateAvail.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateAvail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbCheckinService.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCheckin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCheckin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbSectorTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbSectorFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbAvailProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.departureObjBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCheckin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabAvailability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSectorFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSectorTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAvailDays)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelraRix.App.UiControls.DropListEx dlbSectorTo;
        private WelraRix.App.UiControls.DropListEx dlbSectorFrom;
        private WelraRix.App.UiControls.DropListEx dlbAvailProduct;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private System.Windows.Forms.BindingSource bsSearch;
        private System.Windows.Forms.Timer TimerGetSummaries;
        private System.Windows.Forms.BindingSource departureObjBindingSource;
        private WelraRix.App.UiControls.GridEx gridAvail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAvail;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartureCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPickupDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colProductName;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartureDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colBookable;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colBookMsg;
        private DevExpress.XtraGrid.Columns.GridColumn colConfirmed;
        private DevExpress.XtraGrid.Columns.GridColumn colProdDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCapacity;
        private DevExpress.XtraGrid.Columns.GridColumn colAvailPlaces;
        private DevExpress.XtraGrid.Columns.GridColumn colTakenPlaces;
        private DevExpress.XtraGrid.Columns.GridColumn colProductCode;
        private WelraRix.App.UiControls.GridEx grdSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSearch;
        private DevExpress.XtraGrid.Columns.GridColumn colSearchBookID;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSearch;
        private DevExpress.XtraGrid.Columns.GridColumn colProductDateTimeSearch;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentSearch;
        private DevExpress.XtraGrid.Columns.GridColumn colSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucher;
        private DevExpress.XtraGrid.Columns.GridColumn colPickup;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleTypeE;
        private DevExpress.XtraGrid.Columns.GridColumn colBookStatusE;
        private DevExpress.XtraGrid.Columns.GridColumn colSearchProdDate;
        private DevExpress.XtraGrid.Columns.GridColumn colBookingName;
        private DevExpress.XtraGrid.Columns.GridColumn colSearchBalanceInc;
        private DevExpress.XtraGrid.Columns.GridColumn ColSearchPax;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorNote;
        private DevExpress.XtraGrid.Columns.GridColumn colSearchDeparture;
        private WelraRix.App.UiControls.GridEx grdCheckin;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckinBookID;
        private DevExpress.XtraGrid.Columns.GridColumn colProductCheckin;
        private DevExpress.XtraGrid.Columns.GridColumn colOrigin;
        private DevExpress.XtraGrid.Columns.GridColumn colProductDateTime2;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentCheckin;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucher1;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleTypeE1;
        private DevExpress.XtraGrid.Columns.GridColumn colBookStatusE1;
        private DevExpress.XtraGrid.Columns.GridColumn colBookingName1;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckinBalanceInc;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckinPickup;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckinPax;
        private DevExpress.XtraGrid.Columns.GridColumn colOpsNote;
        private System.Windows.Forms.BindingSource bsCheckin;
        private WelraRix.App.UiControls.TextEx txtAvailDays;
        private WelraRix.App.UiControls.DateEx dateAvail;
        private WelraRix.App.UiControls.DropListEx dlbCheckinService;
        private DevExpress.XtraGrid.Columns.GridColumn colDropoff;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckinEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckinPhone;
        private DevExpress.XtraEditors.SimpleButton btnToPos;
        private DevExpress.XtraEditors.LabelControl lblBuildNote;
        private DevExpress.XtraEditors.LabelControl lblCheckinSummary;
        private DevExpress.XtraEditors.LabelControl lblBookingSummary;
        private DevExpress.XtraEditors.CheckButton chkAttention;
        private DevExpress.XtraEditors.CheckButton chkCancelled;
        private DevExpress.XtraEditors.CheckButton chkAll;
        private DevExpress.XtraEditors.CheckButton chkActive;
        private WelraRix.App.UiControls.CheckBoxEx chkGroupByProduct;
        private WelraRix.App.UiControls.CheckBoxEx chkShowCharters;
        private DevExpress.XtraEditors.SimpleButton btnAutoPost;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControl;
        private DevExpress.XtraLayout.LayoutControlGroup tabCheckin;
        private DevExpress.XtraLayout.LayoutControlGroup tabAvailability;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup tabSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private WelraRix.App.UiControls.DropListEx dlbOperators;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private WelraRix.App.UiControls.DropListEx dlbProductSearch;
        private WelraRix.App.UiControls.DropListEx dlbAgentSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutSectorFrom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutSectorTo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAvailDays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.LabelControl lblPlaces;
        private DevExpress.XtraEditors.LabelControl lblBookingSummarySearch;
        private DevExpress.XtraEditors.CheckButton chkOutstanding;
        private DevExpress.XtraEditors.LabelControl lblServicesFound;
        private DevExpress.XtraGrid.Columns.GridColumn colLocalDateTime;
        private DevExpress.XtraEditors.SimpleButton btnEmailText;
    }
}
