namespace WelraRix.App.Forms.Person
{
    partial class PersonForm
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonForm));
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridMemberships = new WelraRix.App.UiControls.GridEx();
            this.bsMemberships = new System.Windows.Forms.BindingSource(this.components);
            this.gridviewMemberships = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBehaviourE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmailAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Membership = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Person = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PersonMembership = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PersonMembershipPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupTypeE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrivateNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhotoRef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPromoCodes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountPLU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCardRef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegistered = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValidated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutParent = new DevExpress.XtraLayout.LayoutControl();
            this.chkShowVoid = new DevExpress.XtraEditors.CheckEdit();
            this.BtnNewItinerary = new DevExpress.XtraEditors.SimpleButton();
            this.TextMembershipError = new DevExpress.XtraEditors.TextEdit();
            this.TextSearchResult = new DevExpress.XtraEditors.TextEdit();
            this.GridHistory = new WelraRix.App.UiControls.GridEx();
            this.bsHistory = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UseCustomerButton = new DevExpress.XtraEditors.SimpleButton();
            this.CreditCardStoreButton = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSetPersonIdentifier = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewPerson = new DevExpress.XtraEditors.SimpleButton();
            this.nxWebBrowser = new WelraRix.App.Components.NxWebBrowser();
            this.gridRetailItem = new WelraRix.App.UiControls.GridEx();
            this.bsRetailItem = new System.Windows.Forms.BindingSource(this.components);
            this.RetailItemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_RetailItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Membership1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPluCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BalanceText = new DevExpress.XtraEditors.TextEdit();
            this.btnReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.btnToPos = new DevExpress.XtraEditors.SimpleButton();
            this.gridTransactions = new DevExpress.XtraGrid.GridControl();
            this.bsTransactions = new System.Windows.Forms.BindingSource(this.components);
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
            this.txtSearch = new WelraRix.App.UiControls.TextEx();
            this.HeaderPicture = new System.Windows.Forms.PictureBox();
            this.HeaderLabel = new DevExpress.XtraEditors.LabelControl();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.ScrollingLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.PersonCtrl = new WelraRix.App.UiControls.PersonCtrl();
            this.BtnValidateMembership = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEx = new WelraRix.App.UiControls.PictureEx();
            this.VGridMembership = new DevExpress.XtraVerticalGrid.VGridControl();
            this.BtnResetPasswordEmail = new DevExpress.XtraEditors.SimpleButton();
            this.BtnRegistrationEmail = new DevExpress.XtraEditors.SimpleButton();
            this.LayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabsRHS = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.BtnResetPasswordEmailLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.BtnRegistrationEmailLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.PersonTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MembershipTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.GridPersonSearch = new WelraRix.App.UiControls.GridEx();
            this.bsPersonSearch = new System.Windows.Forms.BindingSource(this.components);
            this.gridviewPersonSearch = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_Person2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNxID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhoneNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmailAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarketingRegion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBalance1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMemberships = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtCardSearch = new WelraRix.App.UiControls.TextEx();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.DetailPanel = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabsLHS = new DevExpress.XtraLayout.TabbedControlGroup();
            this.tabHistory = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CustomerSearchTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutSearchResult = new DevExpress.XtraLayout.LayoutControlItem();
            this.MembershipsTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutMembershipError = new DevExpress.XtraLayout.LayoutControlItem();
            this.TransactionsTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.LayoutBtnNewItinerary = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SearchPersonTimer = new System.Windows.Forms.Timer(this.components);
            this.SearchMemberTimer = new System.Windows.Forms.Timer(this.components);
            this.bsPersonMembership = new System.Windows.Forms.BindingSource(this.components);
            this.timerShowImage = new System.Windows.Forms.Timer(this.components);
            this.BtnViewAgreement = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMemberships)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMemberships)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridviewMemberships)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutParent)).BeginInit();
            this.layoutParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowVoid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextMembershipError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextSearchResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nxWebBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRetailItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRetailItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetailItemGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BalanceText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderPicture)).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollingLayoutControl)).BeginInit();
            this.ScrollingLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VGridMembership)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabsRHS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnResetPasswordEmailLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnRegistrationEmailLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MembershipTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridPersonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridviewPersonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabsLHS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerSearchTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutSearchResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MembershipsTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutMembershipError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutBtnNewItinerary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonMembership)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridMemberships;
            this.gridView1.Name = "gridView1";
            // 
            // gridMemberships
            // 
            this.gridMemberships._AllowColorOverride = false;
            this.gridMemberships._AllowDelete = false;
            this.gridMemberships._AllowFillSelected = false;
            this.gridMemberships._AllowMerge = false;
            this.gridMemberships._CheckBoxSelectorFieldName = "";
            this.gridMemberships._Editable = true;
            this.gridMemberships._EditableWhite = true;
            this.gridMemberships._HideGroupCaptionHeader = null;
            this.gridMemberships._HightlightEditableColumns = false;
            this.gridMemberships._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridMemberships._IncludeGroupRowsInMultiSelect = true;
            this.gridMemberships._ShowExpandButton = false;
            this.gridMemberships._SummariesInGroupingRow = false;
            this.gridMemberships._ViewExpanded = false;
            this.gridMemberships.DataSource = this.bsMemberships;
            this.gridMemberships.HighlightIfFocused = false;
            gridLevelNode1.LevelTemplate = this.gridView1;
            gridLevelNode1.RelationName = "Level1";
            this.gridMemberships.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridMemberships.Location = new System.Drawing.Point(7, 34);
            this.gridMemberships.MainView = this.gridviewMemberships;
            this.gridMemberships.Name = "gridMemberships";
            this.gridMemberships.Size = new System.Drawing.Size(683, 259);
            this.gridMemberships.TabIndex = 74;
            this.gridMemberships.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridviewMemberships,
            this.gridView1});
            // 
            // bsMemberships
            // 
            this.bsMemberships.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.MembershipBO.Search);
            // 
            // gridviewMemberships
            // 
            this.gridviewMemberships.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBehaviourE,
            this.colCreatedDateTime,
            this.colEmailAddress,
            this.colEndDate,
            this.colFk_Membership,
            this.colFk_Person,
            this.colFk_PersonMembership,
            this.colFk_PersonMembershipPerson,
            this.colGroupTypeE,
            this.colPersonFullName,
            this.colPrivateNote,
            this.colStartDate,
            this.colPhotoRef,
            this.colPromoCodes,
            this.colDiscountPLU,
            this.colCardRef,
            this.colPax,
            this.colRegistered,
            this.colValidated,
            this.colStatusE,
            this.colSelected,
            this.colImage,
            this.colFullName1});
            this.gridviewMemberships.GridControl = this.gridMemberships;
            this.gridviewMemberships.Name = "gridviewMemberships";
            this.gridviewMemberships.OptionsDetail.ShowDetailTabs = false;
            this.gridviewMemberships.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.False;
            this.gridviewMemberships.OptionsFind.AllowFindPanel = false;
            this.gridviewMemberships.OptionsView.ShowGroupPanel = false;
            this.gridviewMemberships.OptionsView.ShowIndicator = false;
            // 
            // colBehaviourE
            // 
            this.colBehaviourE.FieldName = "BehaviourE";
            this.colBehaviourE.Name = "colBehaviourE";
            this.colBehaviourE.OptionsColumn.ReadOnly = true;
            // 
            // colCreatedDateTime
            // 
            this.colCreatedDateTime.FieldName = "CreatedDateTime";
            this.colCreatedDateTime.Name = "colCreatedDateTime";
            this.colCreatedDateTime.OptionsColumn.ReadOnly = true;
            // 
            // colEmailAddress
            // 
            this.colEmailAddress.Caption = "Email";
            this.colEmailAddress.FieldName = "EmailAddress";
            this.colEmailAddress.Name = "colEmailAddress";
            this.colEmailAddress.OptionsColumn.ReadOnly = true;
            this.colEmailAddress.Visible = true;
            this.colEmailAddress.VisibleIndex = 2;
            this.colEmailAddress.Width = 249;
            // 
            // colEndDate
            // 
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.OptionsColumn.ReadOnly = true;
            // 
            // colFk_Membership
            // 
            this.colFk_Membership.Caption = "Membership";
            this.colFk_Membership.FieldName = "Fk_Membership";
            this.colFk_Membership.MinWidth = 120;
            this.colFk_Membership.Name = "colFk_Membership";
            this.colFk_Membership.OptionsColumn.ReadOnly = true;
            this.colFk_Membership.Visible = true;
            this.colFk_Membership.VisibleIndex = 0;
            this.colFk_Membership.Width = 162;
            // 
            // colFk_Person
            // 
            this.colFk_Person.FieldName = "Fk_Person";
            this.colFk_Person.Name = "colFk_Person";
            this.colFk_Person.OptionsColumn.ReadOnly = true;
            // 
            // colFk_PersonMembership
            // 
            this.colFk_PersonMembership.FieldName = "Fk_PersonMembership";
            this.colFk_PersonMembership.Name = "colFk_PersonMembership";
            this.colFk_PersonMembership.OptionsColumn.ReadOnly = true;
            // 
            // colFk_PersonMembershipPerson
            // 
            this.colFk_PersonMembershipPerson.FieldName = "Fk_PersonMembershipPerson";
            this.colFk_PersonMembershipPerson.Name = "colFk_PersonMembershipPerson";
            this.colFk_PersonMembershipPerson.OptionsColumn.ReadOnly = true;
            // 
            // colGroupTypeE
            // 
            this.colGroupTypeE.FieldName = "GroupTypeE";
            this.colGroupTypeE.Name = "colGroupTypeE";
            this.colGroupTypeE.OptionsColumn.ReadOnly = true;
            // 
            // colPersonFullName
            // 
            this.colPersonFullName.Caption = "Name";
            this.colPersonFullName.FieldName = "PersonFullName";
            this.colPersonFullName.MinWidth = 120;
            this.colPersonFullName.Name = "colPersonFullName";
            this.colPersonFullName.OptionsColumn.ReadOnly = true;
            this.colPersonFullName.Visible = true;
            this.colPersonFullName.VisibleIndex = 1;
            this.colPersonFullName.Width = 120;
            // 
            // colPrivateNote
            // 
            this.colPrivateNote.FieldName = "PrivateNote";
            this.colPrivateNote.Name = "colPrivateNote";
            this.colPrivateNote.OptionsColumn.ReadOnly = true;
            // 
            // colStartDate
            // 
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.OptionsColumn.ReadOnly = true;
            // 
            // colPhotoRef
            // 
            this.colPhotoRef.FieldName = "PhotoRef";
            this.colPhotoRef.Name = "colPhotoRef";
            this.colPhotoRef.OptionsColumn.ReadOnly = true;
            // 
            // colPromoCodes
            // 
            this.colPromoCodes.FieldName = "PromoCodes";
            this.colPromoCodes.Name = "colPromoCodes";
            this.colPromoCodes.OptionsColumn.ReadOnly = true;
            // 
            // colDiscountPLU
            // 
            this.colDiscountPLU.FieldName = "DiscountPLU";
            this.colDiscountPLU.Name = "colDiscountPLU";
            this.colDiscountPLU.OptionsColumn.ReadOnly = true;
            // 
            // colCardRef
            // 
            this.colCardRef.AppearanceCell.Options.UseTextOptions = true;
            this.colCardRef.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCardRef.AppearanceHeader.Options.UseTextOptions = true;
            this.colCardRef.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCardRef.Caption = "Card ref";
            this.colCardRef.FieldName = "CardRef";
            this.colCardRef.MaxWidth = 100;
            this.colCardRef.MinWidth = 100;
            this.colCardRef.Name = "colCardRef";
            this.colCardRef.OptionsColumn.ReadOnly = true;
            this.colCardRef.Visible = true;
            this.colCardRef.VisibleIndex = 3;
            this.colCardRef.Width = 100;
            // 
            // colPax
            // 
            this.colPax.AppearanceCell.Options.UseTextOptions = true;
            this.colPax.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPax.AppearanceHeader.Options.UseTextOptions = true;
            this.colPax.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPax.FieldName = "Pax";
            this.colPax.MaxWidth = 50;
            this.colPax.MinWidth = 50;
            this.colPax.Name = "colPax";
            this.colPax.OptionsColumn.ReadOnly = true;
            this.colPax.Visible = true;
            this.colPax.VisibleIndex = 4;
            this.colPax.Width = 50;
            // 
            // colRegistered
            // 
            this.colRegistered.FieldName = "Registered";
            this.colRegistered.Name = "colRegistered";
            this.colRegistered.OptionsColumn.ReadOnly = true;
            // 
            // colValidated
            // 
            this.colValidated.FieldName = "Validated";
            this.colValidated.Name = "colValidated";
            this.colValidated.OptionsColumn.ReadOnly = true;
            // 
            // colStatusE
            // 
            this.colStatusE.FieldName = "StatusE";
            this.colStatusE.Name = "colStatusE";
            this.colStatusE.OptionsColumn.ReadOnly = true;
            // 
            // colSelected
            // 
            this.colSelected.FieldName = "Selected";
            this.colSelected.Name = "colSelected";
            this.colSelected.OptionsColumn.ReadOnly = true;
            // 
            // colImage
            // 
            this.colImage.FieldName = "Image";
            this.colImage.Name = "colImage";
            this.colImage.OptionsColumn.ReadOnly = true;
            // 
            // colFullName1
            // 
            this.colFullName1.FieldName = "FullName";
            this.colFullName1.Name = "colFullName1";
            this.colFullName1.OptionsColumn.ReadOnly = true;
            // 
            // layoutParent
            // 
            this.layoutParent.Controls.Add(this.chkShowVoid);
            this.layoutParent.Controls.Add(this.BtnNewItinerary);
            this.layoutParent.Controls.Add(this.TextMembershipError);
            this.layoutParent.Controls.Add(this.TextSearchResult);
            this.layoutParent.Controls.Add(this.GridHistory);
            this.layoutParent.Controls.Add(this.UseCustomerButton);
            this.layoutParent.Controls.Add(this.CreditCardStoreButton);
            this.layoutParent.Controls.Add(this.BtnSetPersonIdentifier);
            this.layoutParent.Controls.Add(this.btnNewPerson);
            this.layoutParent.Controls.Add(this.nxWebBrowser);
            this.layoutParent.Controls.Add(this.gridRetailItem);
            this.layoutParent.Controls.Add(this.gridMemberships);
            this.layoutParent.Controls.Add(this.BalanceText);
            this.layoutParent.Controls.Add(this.btnReceipt);
            this.layoutParent.Controls.Add(this.btnToPos);
            this.layoutParent.Controls.Add(this.gridTransactions);
            this.layoutParent.Controls.Add(this.NewBookingButton);
            this.layoutParent.Controls.Add(this.txtSearch);
            this.layoutParent.Controls.Add(this.HeaderPicture);
            this.layoutParent.Controls.Add(this.HeaderLabel);
            this.layoutParent.Controls.Add(this.xtraScrollableControl2);
            this.layoutParent.Controls.Add(this.btnSave);
            this.layoutParent.Controls.Add(this.CloseButton);
            this.layoutParent.Controls.Add(this.GridPersonSearch);
            this.layoutParent.Controls.Add(this.txtCardSearch);
            this.layoutParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutParent.Location = new System.Drawing.Point(6, 6);
            this.layoutParent.Name = "layoutParent";
            this.layoutParent.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2413, 444, 650, 400);
            this.layoutParent.Root = this.Root;
            this.layoutParent.Size = new System.Drawing.Size(1006, 571);
            this.layoutParent.TabIndex = 0;
            this.layoutParent.Text = "layoutControl1";
            // 
            // chkShowVoid
            // 
            this.chkShowVoid.Location = new System.Drawing.Point(7, 508);
            this.chkShowVoid.Name = "chkShowVoid";
            this.chkShowVoid.Properties.Caption = "Show voids";
            this.chkShowVoid.Size = new System.Drawing.Size(103, 20);
            this.chkShowVoid.StyleController = this.layoutParent;
            this.chkShowVoid.TabIndex = 85;
            this.chkShowVoid.CheckedChanged += new System.EventHandler(this.chkShowVoid_CheckedChanged);
            // 
            // BtnNewItinerary
            // 
            this.BtnNewItinerary.Location = new System.Drawing.Point(604, 539);
            this.BtnNewItinerary.Name = "BtnNewItinerary";
            this.BtnNewItinerary.Size = new System.Drawing.Size(96, 32);
            this.BtnNewItinerary.StyleController = this.layoutParent;
            this.BtnNewItinerary.TabIndex = 84;
            this.BtnNewItinerary.Text = "New itinerary";
            this.BtnNewItinerary.Click += new System.EventHandler(this.BtnNewItinerary_Click);
            // 
            // TextMembershipError
            // 
            this.TextMembershipError.EditValue = "sdfsdf";
            this.TextMembershipError.Location = new System.Drawing.Point(7, 297);
            this.TextMembershipError.Name = "TextMembershipError";
            this.TextMembershipError.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.TextMembershipError.Properties.Appearance.Options.UseBackColor = true;
            this.TextMembershipError.Properties.Appearance.Options.UseTextOptions = true;
            this.TextMembershipError.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TextMembershipError.Properties.ReadOnly = true;
            this.TextMembershipError.Size = new System.Drawing.Size(683, 20);
            this.TextMembershipError.StyleController = this.layoutParent;
            this.TextMembershipError.TabIndex = 83;
            // 
            // TextSearchResult
            // 
            this.TextSearchResult.EditValue = "sdfsdf";
            this.TextSearchResult.Location = new System.Drawing.Point(9, 64);
            this.TextSearchResult.Name = "TextSearchResult";
            this.TextSearchResult.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.TextSearchResult.Properties.Appearance.Options.UseBackColor = true;
            this.TextSearchResult.Properties.Appearance.Options.UseTextOptions = true;
            this.TextSearchResult.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TextSearchResult.Properties.ReadOnly = true;
            this.TextSearchResult.Size = new System.Drawing.Size(679, 20);
            this.TextSearchResult.StyleController = this.layoutParent;
            this.TextSearchResult.TabIndex = 82;
            // 
            // GridHistory
            // 
            this.GridHistory._AllowColorOverride = false;
            this.GridHistory._AllowDelete = false;
            this.GridHistory._AllowFillSelected = false;
            this.GridHistory._AllowMerge = false;
            this.GridHistory._CheckBoxSelectorFieldName = "";
            this.GridHistory._Editable = true;
            this.GridHistory._EditableWhite = true;
            this.GridHistory._HideGroupCaptionHeader = null;
            this.GridHistory._HightlightEditableColumns = false;
            this.GridHistory._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.GridHistory._IncludeGroupRowsInMultiSelect = true;
            this.GridHistory._ShowExpandButton = false;
            this.GridHistory._SummariesInGroupingRow = false;
            this.GridHistory._ViewExpanded = false;
            this.GridHistory.DataSource = this.bsHistory;
            this.GridHistory.HighlightIfFocused = false;
            this.GridHistory.Location = new System.Drawing.Point(7, 34);
            this.GridHistory.MainView = this.gridView2;
            this.GridHistory.Name = "GridHistory";
            this.GridHistory.Size = new System.Drawing.Size(683, 494);
            this.GridHistory.TabIndex = 81;
            this.GridHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // bsHistory
            // 
            this.bsHistory.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PersonBO.History);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colArea,
            this.colDateTime,
            this.colDescription1,
            this.ColTime});
            this.gridView2.GridControl = this.GridHistory;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowIndicator = false;
            // 
            // colArea
            // 
            this.colArea.FieldName = "Area";
            this.colArea.Name = "colArea";
            this.colArea.Visible = true;
            this.colArea.VisibleIndex = 0;
            this.colArea.Width = 140;
            // 
            // colDateTime
            // 
            this.colDateTime.Caption = "Date";
            this.colDateTime.DisplayFormat.FormatString = "d ddd MMM yyyy";
            this.colDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDateTime.FieldName = "DateTime";
            this.colDateTime.Name = "colDateTime";
            this.colDateTime.Visible = true;
            this.colDateTime.VisibleIndex = 1;
            this.colDateTime.Width = 102;
            // 
            // colDescription1
            // 
            this.colDescription1.FieldName = "FullDescription";
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.Visible = true;
            this.colDescription1.VisibleIndex = 3;
            this.colDescription1.Width = 439;
            // 
            // ColTime
            // 
            this.ColTime.Caption = "Time";
            this.ColTime.DisplayFormat.FormatString = "t";
            this.ColTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ColTime.FieldName = "Time";
            this.ColTime.Name = "ColTime";
            this.ColTime.Visible = true;
            this.ColTime.VisibleIndex = 2;
            // 
            // UseCustomerButton
            // 
            this.UseCustomerButton.Location = new System.Drawing.Point(222, 539);
            this.UseCustomerButton.Name = "UseCustomerButton";
            this.UseCustomerButton.Size = new System.Drawing.Size(96, 32);
            this.UseCustomerButton.StyleController = this.layoutParent;
            this.UseCustomerButton.TabIndex = 80;
            this.UseCustomerButton.Text = "To POS";
            this.UseCustomerButton.Click += new System.EventHandler(this.UseCustomerButton_Click);
            // 
            // CreditCardStoreButton
            // 
            this.CreditCardStoreButton.Location = new System.Drawing.Point(494, 539);
            this.CreditCardStoreButton.Name = "CreditCardStoreButton";
            this.CreditCardStoreButton.Size = new System.Drawing.Size(96, 32);
            this.CreditCardStoreButton.StyleController = this.layoutParent;
            this.CreditCardStoreButton.TabIndex = 79;
            this.CreditCardStoreButton.Text = "Credit Card store";
            this.CreditCardStoreButton.Click += new System.EventHandler(this.CreditCardStoreButton_Click);
            // 
            // BtnSetPersonIdentifier
            // 
            this.BtnSetPersonIdentifier.Location = new System.Drawing.Point(384, 539);
            this.BtnSetPersonIdentifier.Name = "BtnSetPersonIdentifier";
            this.BtnSetPersonIdentifier.Size = new System.Drawing.Size(96, 32);
            this.BtnSetPersonIdentifier.StyleController = this.layoutParent;
            this.BtnSetPersonIdentifier.TabIndex = 77;
            this.BtnSetPersonIdentifier.Text = "Set identifier";
            this.BtnSetPersonIdentifier.Click += new System.EventHandler(this.BtnSetPersonIdentifier_Click);
            // 
            // btnNewPerson
            // 
            this.btnNewPerson.Location = new System.Drawing.Point(2, 539);
            this.btnNewPerson.Name = "btnNewPerson";
            this.btnNewPerson.Size = new System.Drawing.Size(96, 32);
            this.btnNewPerson.StyleController = this.layoutParent;
            this.btnNewPerson.TabIndex = 76;
            this.btnNewPerson.Text = "Add customer";
            this.btnNewPerson.Click += new System.EventHandler(this.btnNewPerson_Click);
            // 
            // nxWebBrowser
            // 
            this.nxWebBrowser.AllowExternalDrop = true;
            this.nxWebBrowser.CreationProperties = null;
            this.nxWebBrowser.DefaultBackgroundColor = System.Drawing.Color.White;
            this.nxWebBrowser.Location = new System.Drawing.Point(289, 60);
            this.nxWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.nxWebBrowser.Name = "nxWebBrowser";
            this.nxWebBrowser.Size = new System.Drawing.Size(401, 468);
            this.nxWebBrowser.TabIndex = 68;
            this.nxWebBrowser.ZoomFactor = 1D;
            // 
            // gridRetailItem
            // 
            this.gridRetailItem._AllowColorOverride = false;
            this.gridRetailItem._AllowDelete = false;
            this.gridRetailItem._AllowFillSelected = false;
            this.gridRetailItem._AllowMerge = false;
            this.gridRetailItem._CheckBoxSelectorFieldName = "";
            this.gridRetailItem._Editable = true;
            this.gridRetailItem._EditableWhite = true;
            this.gridRetailItem._HideGroupCaptionHeader = null;
            this.gridRetailItem._HightlightEditableColumns = false;
            this.gridRetailItem._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridRetailItem._IncludeGroupRowsInMultiSelect = true;
            this.gridRetailItem._ShowExpandButton = false;
            this.gridRetailItem._SummariesInGroupingRow = false;
            this.gridRetailItem._ViewExpanded = false;
            this.gridRetailItem.DataSource = this.bsRetailItem;
            this.gridRetailItem.HighlightIfFocused = false;
            this.gridRetailItem.Location = new System.Drawing.Point(7, 345);
            this.gridRetailItem.MainView = this.RetailItemGridView;
            this.gridRetailItem.Name = "gridRetailItem";
            this.gridRetailItem.Size = new System.Drawing.Size(683, 183);
            this.gridRetailItem.TabIndex = 75;
            this.gridRetailItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.RetailItemGridView});
            // 
            // bsRetailItem
            // 
            this.bsRetailItem.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.MembershipBO.RetailItem);
            // 
            // RetailItemGridView
            // 
            this.RetailItemGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_RetailItem,
            this.colFk_Membership1,
            this.colPluCode,
            this.colName,
            this.colDescription});
            this.RetailItemGridView.GridControl = this.gridRetailItem;
            this.RetailItemGridView.Name = "RetailItemGridView";
            this.RetailItemGridView.OptionsFind.AllowFindPanel = false;
            this.RetailItemGridView.OptionsView.ShowGroupPanel = false;
            this.RetailItemGridView.OptionsView.ShowIndicator = false;
            // 
            // colFk_RetailItem
            // 
            this.colFk_RetailItem.FieldName = "Fk_RetailItem";
            this.colFk_RetailItem.Name = "colFk_RetailItem";
            this.colFk_RetailItem.OptionsColumn.AllowEdit = false;
            // 
            // colFk_Membership1
            // 
            this.colFk_Membership1.FieldName = "Fk_Membership";
            this.colFk_Membership1.Name = "colFk_Membership1";
            this.colFk_Membership1.OptionsColumn.AllowEdit = false;
            // 
            // colPluCode
            // 
            this.colPluCode.AppearanceCell.Options.UseTextOptions = true;
            this.colPluCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPluCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colPluCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPluCode.Caption = "PLU";
            this.colPluCode.FieldName = "PluCode";
            this.colPluCode.Name = "colPluCode";
            this.colPluCode.OptionsColumn.AllowEdit = false;
            this.colPluCode.OptionsColumn.FixedWidth = true;
            this.colPluCode.Width = 80;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 147;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Decription";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 437;
            // 
            // BalanceText
            // 
            this.BalanceText.Location = new System.Drawing.Point(222, 508);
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
            this.BalanceText.Size = new System.Drawing.Size(63, 20);
            this.BalanceText.StyleController = this.layoutParent;
            this.BalanceText.TabIndex = 72;
            // 
            // btnReceipt
            // 
            this.btnReceipt.Location = new System.Drawing.Point(377, 34);
            this.btnReceipt.Name = "btnReceipt";
            this.btnReceipt.Size = new System.Drawing.Size(140, 22);
            this.btnReceipt.StyleController = this.layoutParent;
            this.btnReceipt.TabIndex = 69;
            this.btnReceipt.Text = "Print receipt";
            this.btnReceipt.Click += new System.EventHandler(this.btnReceipt_Click);
            // 
            // btnToPos
            // 
            this.btnToPos.Location = new System.Drawing.Point(521, 34);
            this.btnToPos.Name = "btnToPos";
            this.btnToPos.Size = new System.Drawing.Size(169, 22);
            this.btnToPos.StyleController = this.layoutParent;
            this.btnToPos.TabIndex = 70;
            this.btnToPos.Text = "To POS";
            this.btnToPos.Click += new System.EventHandler(this.btnToPos_Click);
            // 
            // gridTransactions
            // 
            this.gridTransactions.DataSource = this.bsTransactions;
            this.gridTransactions.Location = new System.Drawing.Point(7, 34);
            this.gridTransactions.MainView = this.TransactionsGridView;
            this.gridTransactions.Name = "gridTransactions";
            this.gridTransactions.Size = new System.Drawing.Size(278, 470);
            this.gridTransactions.TabIndex = 71;
            this.gridTransactions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.TransactionsGridView});
            // 
            // bsTransactions
            // 
            this.bsTransactions.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PosBO.PersonSettlement);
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
            this.TransactionsGridView.GridControl = this.gridTransactions;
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
            this.colFK_PosTransaction.Width = 44;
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
            this.colTransDateTime.Width = 93;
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
            this.colChargeValue.Caption = "Amount";
            this.colChargeValue.DisplayFormat.FormatString = "$0.00";
            this.colChargeValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colChargeValue.FieldName = "ChargeValue";
            this.colChargeValue.Name = "colChargeValue";
            this.colChargeValue.Visible = true;
            this.colChargeValue.VisibleIndex = 2;
            this.colChargeValue.Width = 74;
            // 
            // colNote
            // 
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            // 
            // colIsVoid
            // 
            this.colIsVoid.Caption = "Void";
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
            this.ColBalance.Width = 73;
            // 
            // NewBookingButton
            // 
            this.NewBookingButton.Location = new System.Drawing.Point(112, 539);
            this.NewBookingButton.Name = "NewBookingButton";
            this.NewBookingButton.Size = new System.Drawing.Size(96, 32);
            this.NewBookingButton.StyleController = this.layoutParent;
            this.NewBookingButton.TabIndex = 67;
            this.NewBookingButton.Text = "New booking";
            this.NewBookingButton.Click += new System.EventHandler(this.btnNewBooking_Click);
            // 
            // txtSearch
            // 
            this.txtSearch._NoHighLight = false;
            this.txtSearch._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtSearch.Location = new System.Drawing.Point(64, 36);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtSearch.Properties.NullValuePrompt = "Name, phone number or email address";
            this.txtSearch.Size = new System.Drawing.Size(353, 20);
            this.txtSearch.StyleController = this.layoutParent;
            this.txtSearch.TabIndex = 66;
            // 
            // HeaderPicture
            // 
            this.HeaderPicture.Location = new System.Drawing.Point(699, 6);
            this.HeaderPicture.Name = "HeaderPicture";
            this.HeaderPicture.Size = new System.Drawing.Size(24, 20);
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
            this.HeaderLabel.Location = new System.Drawing.Point(729, 4);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.HeaderLabel.Size = new System.Drawing.Size(273, 22);
            this.HeaderLabel.StyleController = this.layoutParent;
            this.HeaderLabel.TabIndex = 63;
            this.HeaderLabel.Text = "...";
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.ScrollingLayoutControl);
            this.xtraScrollableControl2.Location = new System.Drawing.Point(699, 32);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(305, 501);
            this.xtraScrollableControl2.TabIndex = 61;
            // 
            // ScrollingLayoutControl
            // 
            this.ScrollingLayoutControl.Controls.Add(this.BtnViewAgreement);
            this.ScrollingLayoutControl.Controls.Add(this.PersonCtrl);
            this.ScrollingLayoutControl.Controls.Add(this.BtnValidateMembership);
            this.ScrollingLayoutControl.Controls.Add(this.pictureEx);
            this.ScrollingLayoutControl.Controls.Add(this.VGridMembership);
            this.ScrollingLayoutControl.Controls.Add(this.BtnResetPasswordEmail);
            this.ScrollingLayoutControl.Controls.Add(this.BtnRegistrationEmail);
            this.ScrollingLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScrollingLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.ScrollingLayoutControl.Name = "ScrollingLayoutControl";
            this.ScrollingLayoutControl.Root = this.LayoutGroup;
            this.ScrollingLayoutControl.Size = new System.Drawing.Size(305, 501);
            this.ScrollingLayoutControl.TabIndex = 2;
            this.ScrollingLayoutControl.Text = "layoutControl4";
            // 
            // PersonCtrl
            // 
            this.PersonCtrl._CheckPersonAlerts = false;
            this.PersonCtrl.Location = new System.Drawing.Point(10, 37);
            this.PersonCtrl.Name = "PersonCtrl";
            this.PersonCtrl.Size = new System.Drawing.Size(285, 454);
            this.PersonCtrl.TabIndex = 83;
            // 
            // BtnValidateMembership
            // 
            this.BtnValidateMembership.Location = new System.Drawing.Point(203, 391);
            this.BtnValidateMembership.Name = "BtnValidateMembership";
            this.BtnValidateMembership.Size = new System.Drawing.Size(92, 22);
            this.BtnValidateMembership.StyleController = this.ScrollingLayoutControl;
            this.BtnValidateMembership.TabIndex = 82;
            this.BtnValidateMembership.Text = "Validate";
            this.BtnValidateMembership.Click += new System.EventHandler(this.BtnValidateMembership_Click);
            // 
            // pictureEx
            // 
            this.pictureEx._AutoSave = true;
            this.pictureEx._MaxDimension = 400;
            this.pictureEx.ImageSize = 0;
            this.pictureEx.Location = new System.Drawing.Point(10, 37);
            this.pictureEx.Name = "pictureEx";
            this.pictureEx.NoEdit = false;
            this.pictureEx.Size = new System.Drawing.Size(285, 288);
            this.pictureEx.TabIndex = 81;
            // 
            // VGridMembership
            // 
            this.VGridMembership.Cursor = System.Windows.Forms.Cursors.Default;
            this.VGridMembership.Location = new System.Drawing.Point(8, 35);
            this.VGridMembership.Name = "VGridMembership";
            this.VGridMembership.Size = new System.Drawing.Size(289, 458);
            this.VGridMembership.TabIndex = 76;
            // 
            // BtnResetPasswordEmail
            // 
            this.BtnResetPasswordEmail.Location = new System.Drawing.Point(203, 443);
            this.BtnResetPasswordEmail.Name = "BtnResetPasswordEmail";
            this.BtnResetPasswordEmail.Size = new System.Drawing.Size(92, 22);
            this.BtnResetPasswordEmail.StyleController = this.ScrollingLayoutControl;
            this.BtnResetPasswordEmail.TabIndex = 75;
            this.BtnResetPasswordEmail.Text = "Send";
            this.BtnResetPasswordEmail.Click += new System.EventHandler(this.BtnResetPasswordEmail_Click);
            // 
            // BtnRegistrationEmail
            // 
            this.BtnRegistrationEmail.Location = new System.Drawing.Point(203, 417);
            this.BtnRegistrationEmail.Name = "BtnRegistrationEmail";
            this.BtnRegistrationEmail.Size = new System.Drawing.Size(92, 22);
            this.BtnRegistrationEmail.StyleController = this.ScrollingLayoutControl;
            this.BtnRegistrationEmail.TabIndex = 73;
            this.BtnRegistrationEmail.Text = "Send";
            this.BtnRegistrationEmail.Click += new System.EventHandler(this.BtnRegistrationEmail_Click);
            // 
            // LayoutGroup
            // 
            this.LayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.LayoutGroup.GroupBordersVisible = false;
            this.LayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabsRHS});
            this.LayoutGroup.Name = "LayoutGroup";
            this.LayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.LayoutGroup.Size = new System.Drawing.Size(305, 501);
            this.LayoutGroup.TextVisible = false;
            // 
            // tabsRHS
            // 
            this.tabsRHS.Location = new System.Drawing.Point(0, 0);
            this.tabsRHS.Name = "tabsRHS";
            this.tabsRHS.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.tabsRHS.SelectedTabPage = this.layoutControlGroup2;
            this.tabsRHS.Size = new System.Drawing.Size(305, 501);
            this.tabsRHS.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.PersonTab,
            this.MembershipTab,
            this.layoutControlGroup2});
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.BtnResetPasswordEmailLayout,
            this.layoutControlItem27,
            this.emptySpaceItem4,
            this.BtnRegistrationEmailLayout,
            this.layoutControlItem4,
            this.layoutControlItem20});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(289, 458);
            this.layoutControlGroup2.Text = "Details";
            // 
            // BtnResetPasswordEmailLayout
            // 
            this.BtnResetPasswordEmailLayout.Control = this.BtnResetPasswordEmail;
            this.BtnResetPasswordEmailLayout.Location = new System.Drawing.Point(0, 406);
            this.BtnResetPasswordEmailLayout.Name = "BtnResetPasswordEmailLayout";
            this.BtnResetPasswordEmailLayout.Size = new System.Drawing.Size(289, 26);
            this.BtnResetPasswordEmailLayout.Text = "Reset password email";
            this.BtnResetPasswordEmailLayout.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.BtnResetPasswordEmailLayout.TextSize = new System.Drawing.Size(190, 13);
            this.BtnResetPasswordEmailLayout.TextToControlDistance = 3;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.pictureEx;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(289, 292);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 292);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(289, 62);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // BtnRegistrationEmailLayout
            // 
            this.BtnRegistrationEmailLayout.Control = this.BtnRegistrationEmail;
            this.BtnRegistrationEmailLayout.Location = new System.Drawing.Point(0, 380);
            this.BtnRegistrationEmailLayout.MaxSize = new System.Drawing.Size(0, 26);
            this.BtnRegistrationEmailLayout.MinSize = new System.Drawing.Size(144, 26);
            this.BtnRegistrationEmailLayout.Name = "BtnRegistrationEmailLayout";
            this.BtnRegistrationEmailLayout.Size = new System.Drawing.Size(289, 26);
            this.BtnRegistrationEmailLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.BtnRegistrationEmailLayout.Text = "Registration email";
            this.BtnRegistrationEmailLayout.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.BtnRegistrationEmailLayout.TextSize = new System.Drawing.Size(190, 13);
            this.BtnRegistrationEmailLayout.TextToControlDistance = 3;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.BtnValidateMembership;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 354);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(289, 26);
            this.layoutControlItem4.Text = "Check status";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(190, 13);
            this.layoutControlItem4.TextToControlDistance = 3;
            // 
            // PersonTab
            // 
            this.PersonTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25});
            this.PersonTab.Location = new System.Drawing.Point(0, 0);
            this.PersonTab.Name = "PersonTab";
            this.PersonTab.Size = new System.Drawing.Size(289, 458);
            this.PersonTab.Text = "Customer";
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.PersonCtrl;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(289, 458);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // MembershipTab
            // 
            this.MembershipTab.Enabled = false;
            this.MembershipTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.MembershipTab.Location = new System.Drawing.Point(0, 0);
            this.MembershipTab.Name = "MembershipTab";
            this.MembershipTab.Size = new System.Drawing.Size(289, 458);
            this.MembershipTab.Text = "Membership";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.VGridMembership;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem9.Size = new System.Drawing.Size(289, 458);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(848, 539);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 32);
            this.btnSave.StyleController = this.layoutParent;
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(928, 539);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(5);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(78, 32);
            this.CloseButton.StyleController = this.layoutParent;
            this.CloseButton.TabIndex = 7;
            this.CloseButton.Text = "Close";
            // 
            // GridPersonSearch
            // 
            this.GridPersonSearch._AllowColorOverride = false;
            this.GridPersonSearch._AllowDelete = false;
            this.GridPersonSearch._AllowFillSelected = false;
            this.GridPersonSearch._AllowMerge = false;
            this.GridPersonSearch._CheckBoxSelectorFieldName = "";
            this.GridPersonSearch._Editable = true;
            this.GridPersonSearch._EditableWhite = true;
            this.GridPersonSearch._HideGroupCaptionHeader = null;
            this.GridPersonSearch._HightlightEditableColumns = false;
            this.GridPersonSearch._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.GridPersonSearch._IncludeGroupRowsInMultiSelect = true;
            this.GridPersonSearch._ShowExpandButton = false;
            this.GridPersonSearch._SummariesInGroupingRow = false;
            this.GridPersonSearch._ViewExpanded = false;
            this.GridPersonSearch.DataSource = this.bsPersonSearch;
            this.GridPersonSearch.HighlightIfFocused = false;
            this.GridPersonSearch.Location = new System.Drawing.Point(5, 90);
            this.GridPersonSearch.MainView = this.gridviewPersonSearch;
            this.GridPersonSearch.Name = "GridPersonSearch";
            this.GridPersonSearch.Size = new System.Drawing.Size(687, 440);
            this.GridPersonSearch.TabIndex = 4;
            this.GridPersonSearch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridviewPersonSearch});
            // 
            // bsPersonSearch
            // 
            this.bsPersonSearch.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PersonBO.Search);
            // 
            // gridviewPersonSearch
            // 
            this.gridviewPersonSearch.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_Person2,
            this.colNxID,
            this.colFirstName,
            this.colLastName,
            this.colPhoneNumber,
            this.colEmailAddress1,
            this.colMarketingRegion,
            this.colNote2,
            this.colBalance1,
            this.colFullName,
            this.colMemberships});
            this.gridviewPersonSearch.GridControl = this.GridPersonSearch;
            this.gridviewPersonSearch.Name = "gridviewPersonSearch";
            this.gridviewPersonSearch.OptionsFind.AllowFindPanel = false;
            this.gridviewPersonSearch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridviewPersonSearch.OptionsView.ShowGroupPanel = false;
            // 
            // colFk_Person2
            // 
            this.colFk_Person2.FieldName = "Fk_Person";
            this.colFk_Person2.Name = "colFk_Person2";
            this.colFk_Person2.OptionsColumn.AllowEdit = false;
            // 
            // colNxID
            // 
            this.colNxID.FieldName = "NxID";
            this.colNxID.Name = "colNxID";
            this.colNxID.OptionsColumn.AllowEdit = false;
            // 
            // colFirstName
            // 
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.OptionsColumn.AllowEdit = false;
            // 
            // colLastName
            // 
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            this.colLastName.OptionsColumn.AllowEdit = false;
            // 
            // colPhoneNumber
            // 
            this.colPhoneNumber.FieldName = "PhoneNumber";
            this.colPhoneNumber.Name = "colPhoneNumber";
            this.colPhoneNumber.OptionsColumn.AllowEdit = false;
            this.colPhoneNumber.Visible = true;
            this.colPhoneNumber.VisibleIndex = 3;
            this.colPhoneNumber.Width = 94;
            // 
            // colEmailAddress1
            // 
            this.colEmailAddress1.FieldName = "EmailAddress";
            this.colEmailAddress1.Name = "colEmailAddress1";
            this.colEmailAddress1.OptionsColumn.AllowEdit = false;
            this.colEmailAddress1.Visible = true;
            this.colEmailAddress1.VisibleIndex = 2;
            this.colEmailAddress1.Width = 180;
            // 
            // colMarketingRegion
            // 
            this.colMarketingRegion.FieldName = "MarketingRegion";
            this.colMarketingRegion.Name = "colMarketingRegion";
            this.colMarketingRegion.OptionsColumn.AllowEdit = false;
            // 
            // colNote2
            // 
            this.colNote2.FieldName = "Note";
            this.colNote2.Name = "colNote2";
            this.colNote2.OptionsColumn.AllowEdit = false;
            // 
            // colBalance1
            // 
            this.colBalance1.Caption = "Balance";
            this.colBalance1.DisplayFormat.FormatString = "$0.00";
            this.colBalance1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBalance1.FieldName = "Balance";
            this.colBalance1.Name = "colBalance1";
            this.colBalance1.OptionsColumn.AllowEdit = false;
            this.colBalance1.Visible = true;
            this.colBalance1.VisibleIndex = 4;
            this.colBalance1.Width = 79;
            // 
            // colFullName
            // 
            this.colFullName.Caption = "Name";
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.OptionsColumn.AllowEdit = false;
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 0;
            this.colFullName.Width = 150;
            // 
            // colMemberships
            // 
            this.colMemberships.Caption = "Memberships";
            this.colMemberships.FieldName = "Memberships";
            this.colMemberships.Name = "colMemberships";
            this.colMemberships.OptionsColumn.AllowEdit = false;
            this.colMemberships.Visible = true;
            this.colMemberships.VisibleIndex = 1;
            this.colMemberships.Width = 157;
            // 
            // txtCardSearch
            // 
            this.txtCardSearch._NoHighLight = false;
            this.txtCardSearch._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtCardSearch.Location = new System.Drawing.Point(490, 36);
            this.txtCardSearch.Name = "txtCardSearch";
            this.txtCardSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtCardSearch.Size = new System.Drawing.Size(202, 20);
            this.txtCardSearch.StyleController = this.layoutParent;
            this.txtCardSearch.TabIndex = 73;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem3,
            this.layoutControlItem6,
            this.emptySpaceItem1,
            this.layoutControlItem26,
            this.emptySpaceItem7,
            this.emptySpaceItem2,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.emptySpaceItem9,
            this.LayoutBtnNewItinerary,
            this.emptySpaceItem8});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1006, 571);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.DetailPanel,
            this.tabsLHS});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1006, 535);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // DetailPanel
            // 
            this.DetailPanel.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.DetailPanel.ExpandButtonVisible = true;
            this.DetailPanel.ExpandOnDoubleClick = true;
            this.DetailPanel.GroupBordersVisible = false;
            this.DetailPanel.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.DetailPanel.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem7});
            this.DetailPanel.Location = new System.Drawing.Point(697, 0);
            this.DetailPanel.Name = "DetailPanel";
            this.DetailPanel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.DetailPanel.Size = new System.Drawing.Size(309, 535);
            this.DetailPanel.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.DetailPanel.Text = "              Details view";
            this.DetailPanel.TextLocation = DevExpress.Utils.Locations.Left;
            this.DetailPanel.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xtraScrollableControl2;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(309, 505);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.HeaderLabel;
            this.layoutControlItem8.Location = new System.Drawing.Point(28, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem8.Size = new System.Drawing.Size(281, 30);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.HeaderPicture;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(28, 28);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(28, 28);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
            this.layoutControlItem7.Size = new System.Drawing.Size(28, 30);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // tabsLHS
            // 
            this.tabsLHS.Location = new System.Drawing.Point(0, 0);
            this.tabsLHS.Name = "tabsLHS";
            this.tabsLHS.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.tabsLHS.SelectedTabPage = this.tabHistory;
            this.tabsLHS.Size = new System.Drawing.Size(697, 535);
            this.tabsLHS.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.CustomerSearchTab,
            this.MembershipsTab,
            this.TransactionsTab,
            this.tabHistory});
            // 
            // tabHistory
            // 
            this.tabHistory.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem24});
            this.tabHistory.Location = new System.Drawing.Point(0, 0);
            this.tabHistory.Name = "tabHistory";
            this.tabHistory.Size = new System.Drawing.Size(687, 498);
            this.tabHistory.Text = "History";
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.GridHistory;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(687, 498);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // CustomerSearchTab
            // 
            this.CustomerSearchTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem11,
            this.layoutControlItem17,
            this.LayoutSearchResult});
            this.CustomerSearchTab.Location = new System.Drawing.Point(0, 0);
            this.CustomerSearchTab.Name = "CustomerSearchTab";
            this.CustomerSearchTab.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.CustomerSearchTab.Size = new System.Drawing.Size(687, 498);
            this.CustomerSearchTab.Text = "Customers";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.GridPersonSearch;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(687, 442);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.txtSearch;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem11.Size = new System.Drawing.Size(416, 28);
            this.layoutControlItem11.Text = "Search";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.txtCardSearch;
            this.layoutControlItem17.Location = new System.Drawing.Point(416, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 0, 4, 4);
            this.layoutControlItem17.Size = new System.Drawing.Size(271, 28);
            this.layoutControlItem17.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem17.Text = "Card";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(40, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // LayoutSearchResult
            // 
            this.LayoutSearchResult.Control = this.TextSearchResult;
            this.LayoutSearchResult.Location = new System.Drawing.Point(0, 28);
            this.LayoutSearchResult.Name = "LayoutSearchResult";
            this.LayoutSearchResult.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.LayoutSearchResult.Size = new System.Drawing.Size(687, 28);
            this.LayoutSearchResult.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutSearchResult.TextVisible = false;
            // 
            // MembershipsTab
            // 
            this.MembershipsTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.LayoutMembershipError});
            this.MembershipsTab.Location = new System.Drawing.Point(0, 0);
            this.MembershipsTab.Name = "MembershipsTab";
            this.MembershipsTab.Size = new System.Drawing.Size(687, 498);
            this.MembershipsTab.Text = "Memberships";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.gridMemberships;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(687, 263);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.gridRetailItem;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 287);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.layoutControlItem19.Size = new System.Drawing.Size(687, 211);
            this.layoutControlItem19.Text = "Memberships to add";
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(96, 13);
            // 
            // LayoutMembershipError
            // 
            this.LayoutMembershipError.Control = this.TextMembershipError;
            this.LayoutMembershipError.Location = new System.Drawing.Point(0, 263);
            this.LayoutMembershipError.Name = "LayoutMembershipError";
            this.LayoutMembershipError.Size = new System.Drawing.Size(687, 24);
            this.LayoutMembershipError.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutMembershipError.TextVisible = false;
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
            this.layoutControlItem10});
            this.TransactionsTab.Location = new System.Drawing.Point(0, 0);
            this.TransactionsTab.Name = "TransactionsTab";
            this.TransactionsTab.Size = new System.Drawing.Size(687, 498);
            this.TransactionsTab.Text = "Account transactions";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.gridTransactions;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(282, 474);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.nxWebBrowser;
            this.layoutControlItem12.Location = new System.Drawing.Point(282, 26);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(405, 472);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.btnReceipt;
            this.layoutControlItem13.Location = new System.Drawing.Point(370, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(144, 26);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.btnToPos;
            this.layoutControlItem14.Location = new System.Drawing.Point(514, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(173, 26);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(282, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(88, 26);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.BalanceText;
            this.layoutControlItem16.Location = new System.Drawing.Point(107, 474);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(175, 24);
            this.layoutControlItem16.Text = "BALANCE";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.chkShowVoid;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 474);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(107, 24);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnSave;
            this.layoutControlItem2.Location = new System.Drawing.Point(846, 535);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.CloseButton;
            this.layoutControlItem3.Location = new System.Drawing.Point(926, 535);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 4, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(702, 535);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(144, 36);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.NewBookingButton;
            this.layoutControlItem6.Location = new System.Drawing.Point(110, 535);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(100, 36);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(100, 36);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            this.layoutControlItem6.Size = new System.Drawing.Size(100, 36);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(210, 535);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.BtnSetPersonIdentifier;
            this.layoutControlItem26.Location = new System.Drawing.Point(382, 535);
            this.layoutControlItem26.MaxSize = new System.Drawing.Size(100, 36);
            this.layoutControlItem26.MinSize = new System.Drawing.Size(100, 36);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            this.layoutControlItem26.Size = new System.Drawing.Size(100, 36);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(320, 535);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(62, 36);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(482, 535);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 36);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.CreditCardStoreButton;
            this.layoutControlItem21.Location = new System.Drawing.Point(492, 535);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(100, 36);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(100, 36);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            this.layoutControlItem21.Size = new System.Drawing.Size(100, 36);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.btnNewPerson;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 535);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(100, 36);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(100, 36);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            this.layoutControlItem22.Size = new System.Drawing.Size(100, 36);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.UseCustomerButton;
            this.layoutControlItem23.Location = new System.Drawing.Point(220, 535);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(100, 36);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(100, 36);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            this.layoutControlItem23.Size = new System.Drawing.Size(100, 36);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(100, 535);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(10, 36);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // LayoutBtnNewItinerary
            // 
            this.LayoutBtnNewItinerary.Control = this.BtnNewItinerary;
            this.LayoutBtnNewItinerary.Location = new System.Drawing.Point(602, 535);
            this.LayoutBtnNewItinerary.MaxSize = new System.Drawing.Size(100, 36);
            this.LayoutBtnNewItinerary.MinSize = new System.Drawing.Size(100, 36);
            this.LayoutBtnNewItinerary.Name = "LayoutBtnNewItinerary";
            this.LayoutBtnNewItinerary.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            this.LayoutBtnNewItinerary.Size = new System.Drawing.Size(100, 36);
            this.LayoutBtnNewItinerary.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.LayoutBtnNewItinerary.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutBtnNewItinerary.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(592, 535);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(10, 36);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SearchPersonTimer
            // 
            this.SearchPersonTimer.Interval = 200;
            this.SearchPersonTimer.Tick += new System.EventHandler(this.timerSearchPerson_Tick);
            // 
            // SearchMemberTimer
            // 
            this.SearchMemberTimer.Interval = 200;
            this.SearchMemberTimer.Tick += new System.EventHandler(this.timerSearchCard_Tick);
            // 
            // timerShowImage
            // 
            this.timerShowImage.Tick += new System.EventHandler(this.timerShowImage_Tick);
            // 
            // BtnViewAgreement
            // 
            this.BtnViewAgreement.Location = new System.Drawing.Point(203, 469);
            this.BtnViewAgreement.Name = "simpleButton1";
            this.BtnViewAgreement.Size = new System.Drawing.Size(92, 22);
            this.BtnViewAgreement.StyleController = this.ScrollingLayoutControl;
            this.BtnViewAgreement.TabIndex = 84;
            this.BtnViewAgreement.Text = "View";
            this.BtnViewAgreement.Click += new System.EventHandler(this.BtnViewAgreement_Click);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.BtnViewAgreement;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 432);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(289, 26);
            this.layoutControlItem20.Text = "Signed agreements";
            this.layoutControlItem20.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(190, 13);
            this.layoutControlItem20.TextToControlDistance = 3;
            // 
            // PersonForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 583);
            this.Controls.Add(this.layoutParent);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PersonForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.Name = "PersonForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Text = "Caption";
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMemberships)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMemberships)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridviewMemberships)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutParent)).EndInit();
            this.layoutParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowVoid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextMembershipError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextSearchResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nxWebBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRetailItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRetailItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetailItemGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BalanceText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderPicture)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScrollingLayoutControl)).EndInit();
            this.ScrollingLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VGridMembership)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabsRHS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnResetPasswordEmailLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnRegistrationEmailLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MembershipTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridPersonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridviewPersonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabsLHS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerSearchTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutSearchResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MembershipsTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutMembershipError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutBtnNewItinerary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonMembership)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private UiControls.GridEx gridMemberships;
        private System.Windows.Forms.BindingSource bsMemberships;
        private DevExpress.XtraGrid.Views.Grid.GridView gridviewMemberships;
        private DevExpress.XtraGrid.Columns.GridColumn colBehaviourE;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colEmailAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Membership;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Person;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PersonMembership;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PersonMembershipPerson;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupTypeE;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colPrivateNote;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPhotoRef;
        private DevExpress.XtraGrid.Columns.GridColumn colPromoCodes;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountPLU;
        private DevExpress.XtraGrid.Columns.GridColumn colCardRef;
        private DevExpress.XtraGrid.Columns.GridColumn colPax;
        private DevExpress.XtraGrid.Columns.GridColumn colRegistered;
        private DevExpress.XtraGrid.Columns.GridColumn colValidated;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusE;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colImage;
        private DevExpress.XtraLayout.LayoutControl layoutParent;
        private DevExpress.XtraEditors.CheckEdit chkShowVoid;
        private DevExpress.XtraEditors.SimpleButton BtnNewItinerary;
        private DevExpress.XtraEditors.TextEdit TextMembershipError;
        private DevExpress.XtraEditors.TextEdit TextSearchResult;
        private UiControls.GridEx GridHistory;
        private System.Windows.Forms.BindingSource bsHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colArea;
        private DevExpress.XtraGrid.Columns.GridColumn colDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn ColTime;
        private DevExpress.XtraEditors.SimpleButton UseCustomerButton;
        private DevExpress.XtraEditors.SimpleButton CreditCardStoreButton;
        private DevExpress.XtraEditors.SimpleButton BtnSetPersonIdentifier;
        private DevExpress.XtraEditors.SimpleButton btnNewPerson;
        private Components.NxWebBrowser nxWebBrowser;
        private UiControls.GridEx gridRetailItem;
        private System.Windows.Forms.BindingSource bsRetailItem;
        private DevExpress.XtraGrid.Views.Grid.GridView RetailItemGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_RetailItem;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Membership1;
        private DevExpress.XtraGrid.Columns.GridColumn colPluCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.TextEdit BalanceText;
        private DevExpress.XtraEditors.SimpleButton btnReceipt;
        private DevExpress.XtraEditors.SimpleButton btnToPos;
        private DevExpress.XtraGrid.GridControl gridTransactions;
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
        private DevExpress.XtraEditors.SimpleButton NewBookingButton;
        private UiControls.TextEx txtSearch;
        private System.Windows.Forms.PictureBox HeaderPicture;
        private DevExpress.XtraEditors.LabelControl HeaderLabel;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraLayout.LayoutControl ScrollingLayoutControl;
        private UiControls.PersonCtrl PersonCtrl;
        private DevExpress.XtraEditors.SimpleButton BtnValidateMembership;
        private UiControls.PictureEx pictureEx;
        private DevExpress.XtraVerticalGrid.VGridControl VGridMembership;
        private DevExpress.XtraEditors.SimpleButton BtnResetPasswordEmail;
        private DevExpress.XtraEditors.SimpleButton BtnRegistrationEmail;
        private DevExpress.XtraLayout.LayoutControlGroup LayoutGroup;
        private DevExpress.XtraLayout.TabbedControlGroup tabsRHS;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem BtnResetPasswordEmailLayout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem BtnRegistrationEmailLayout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup PersonTab;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlGroup MembershipTab;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton CloseButton;
        private UiControls.GridEx GridPersonSearch;
        private System.Windows.Forms.BindingSource bsPersonSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView gridviewPersonSearch;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Person2;
        private DevExpress.XtraGrid.Columns.GridColumn colNxID;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colPhoneNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEmailAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketingRegion;
        private DevExpress.XtraGrid.Columns.GridColumn colNote2;
        private DevExpress.XtraGrid.Columns.GridColumn colBalance1;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colMemberships;
        private UiControls.TextEx txtCardSearch;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup DetailPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.TabbedControlGroup tabsLHS;
        private DevExpress.XtraLayout.LayoutControlGroup tabHistory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlGroup CustomerSearchTab;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem LayoutSearchResult;
        private DevExpress.XtraLayout.LayoutControlGroup MembershipsTab;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem LayoutMembershipError;
        private DevExpress.XtraLayout.LayoutControlGroup TransactionsTab;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.LayoutControlItem LayoutBtnNewItinerary;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private System.Windows.Forms.Timer SearchPersonTimer;
        private System.Windows.Forms.Timer SearchMemberTimer;
        private System.Windows.Forms.BindingSource bsPersonMembership;
        private System.Windows.Forms.Timer timerShowImage;
        private DevExpress.XtraEditors.SimpleButton BtnViewAgreement;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
    }
}
