using System.Windows.Forms;

namespace WelraRix.App.Forms.Membership {
    partial class MembershipLookupForm {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private DevExpress.XtraEditors.SimpleButton BtnPromotion;
        private DevExpress.XtraEditors.SimpleButton btnScan;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private BindingSource BsPersonCard;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Layout.LayoutView LayoutView;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colFk_Membership;


        private DevExpress.XtraGrid.Columns.LayoutViewColumn colFk_Person;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colFk_PersonMembership;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colFk_PersonMembershipPerson;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPersonFullName;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colEmailAddress;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colCreatedDateTime;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colStartDate;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colEndDate;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPrivateNote;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colValidated;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colStatus;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colGroupTypeE;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colBehaviourE;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPicture;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private Timer timerLoadPictures;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.SimpleButton BtnDiscount;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        private DevExpress.XtraGrid.Columns.LayoutViewColumn ColMobilePhone;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn ColMembershipName;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn ColDateOfBirtth;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colFk_Membership;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colFk_Person;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colFk_PersonMembership;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colFk_PersonMembershipPerson;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colPersonFullName;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colEmailAddress;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colCreatedDateTime;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colStartDate;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colEndDate;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colPrivateNote;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colValidated;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colActive;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colGroupTypeE;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colBehaviourE;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn2;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn3;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MembershipLookupForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.BtnDiscount = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.BsPersonCard = new System.Windows.Forms.BindingSource(this.components);
            this.LayoutView = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colFk_Membership = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colFk_Membership = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colFk_Person = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colFk_Person = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colFk_PersonMembership = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colFk_PersonMembership = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colFk_PersonMembershipPerson = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colFk_PersonMembershipPerson = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colPersonFullName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colPersonFullName = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colEmailAddress = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colEmailAddress = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colCreatedDateTime = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colCreatedDateTime = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colStartDate = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colStartDate = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colEndDate = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colEndDate = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colPrivateNote = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.layoutViewField_colPrivateNote = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colValidated = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colValidated = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colStatus = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colActive = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colGroupTypeE = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colGroupTypeE = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colBehaviourE = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colBehaviourE = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colPicture = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.ColMobilePhone = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1_1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.ColMembershipName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.ColDateOfBirtth = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn3 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.BtnPromotion = new DevExpress.XtraEditors.SimpleButton();
            this.btnScan = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.timerLoadPictures = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPersonCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFk_Membership)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFk_Person)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFk_PersonMembership)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFk_PersonMembershipPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPersonFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colEmailAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colCreatedDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPrivateNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colValidated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colGroupTypeE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colBehaviourE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.BtnDiscount);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.BtnPromotion);
            this.layoutControl1.Controls.Add(this.btnScan);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2570, 215, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(551, 574);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // BtnDiscount
            // 
            this.BtnDiscount.ImageOptions.Image = global::WelraRix.App.Properties.Resources.flyingMoneySm;
            this.BtnDiscount.Location = new System.Drawing.Point(9, 536);
            this.BtnDiscount.Name = "BtnDiscount";
            this.BtnDiscount.Size = new System.Drawing.Size(96, 36);
            this.BtnDiscount.StyleController = this.layoutControl1;
            this.BtnDiscount.TabIndex = 51;
            this.BtnDiscount.Text = "&Use discount";
            this.BtnDiscount.Click += new System.EventHandler(this.btnUseDiscount_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.btnCancel.Location = new System.Drawing.Point(446, 536);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 36);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 50;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.BsPersonCard;
            this.gridControl1.Location = new System.Drawing.Point(9, 9);
            this.gridControl1.MainView = this.LayoutView;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemMemoEdit1});
            this.gridControl1.Size = new System.Drawing.Size(533, 523);
            this.gridControl1.TabIndex = 66;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.LayoutView});
            // 
            // BsPersonCard
            // 
            this.BsPersonCard.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.MembershipBO.PersonCard);
            // 
            // LayoutView
            // 
            this.LayoutView.Appearance.FieldCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LayoutView.Appearance.FieldCaption.Options.UseFont = true;
            this.LayoutView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LayoutView.CardMinSize = new System.Drawing.Size(500, 220);
            this.LayoutView.CardVertInterval = 0;
            this.LayoutView.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colFk_Membership,
            this.colFk_Person,
            this.colFk_PersonMembership,
            this.colFk_PersonMembershipPerson,
            this.colPersonFullName,
            this.colEmailAddress,
            this.colCreatedDateTime,
            this.colStartDate,
            this.colEndDate,
            this.colPrivateNote,
            this.colValidated,
            this.colStatus,
            this.colGroupTypeE,
            this.colBehaviourE,
            this.colPicture,
            this.ColMobilePhone,
            this.ColMembershipName,
            this.ColDateOfBirtth});
            this.LayoutView.DetailHeight = 50;
            this.LayoutView.GridControl = this.gridControl1;
            this.LayoutView.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colFk_Membership,
            this.layoutViewField_colFk_PersonMembership,
            this.layoutViewField_colFk_PersonMembershipPerson,
            this.layoutViewField_colValidated,
            this.layoutViewField_colCreatedDateTime,
            this.layoutViewField_colGroupTypeE,
            this.layoutViewField_colBehaviourE,
            this.layoutViewField_colFk_Person});
            this.LayoutView.Name = "LayoutView";
            this.LayoutView.OptionsBehavior.Editable = false;
            this.LayoutView.OptionsCustomization.AllowFilter = false;
            this.LayoutView.OptionsCustomization.AllowSort = false;
            this.LayoutView.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.LayoutView.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
            this.LayoutView.OptionsView.DefaultColumnCount = 1;
            this.LayoutView.OptionsView.PartialCardsSimpleScrolling = DevExpress.Utils.DefaultBoolean.True;
            this.LayoutView.OptionsView.ShowCardCaption = false;
            this.LayoutView.OptionsView.ShowHeaderPanel = false;
            this.LayoutView.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Column;
            this.LayoutView.TemplateCard = this.layoutViewCard1;
            // 
            // colFk_Membership
            // 
            this.colFk_Membership.FieldName = "Fk_Membership";
            this.colFk_Membership.LayoutViewField = this.layoutViewField_colFk_Membership;
            this.colFk_Membership.Name = "colFk_Membership";
            // 
            // layoutViewField_colFk_Membership
            // 
            this.layoutViewField_colFk_Membership.EditorPreferredWidth = 20;
            this.layoutViewField_colFk_Membership.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colFk_Membership.Name = "layoutViewField_colFk_Membership";
            this.layoutViewField_colFk_Membership.Size = new System.Drawing.Size(344, 255);
            this.layoutViewField_colFk_Membership.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colFk_Membership.TextSize = new System.Drawing.Size(150, 13);
            // 
            // colFk_Person
            // 
            this.colFk_Person.Caption = "ID";
            this.colFk_Person.FieldName = "Fk_Person";
            this.colFk_Person.LayoutViewField = this.layoutViewField_colFk_Person;
            this.colFk_Person.Name = "colFk_Person";
            // 
            // layoutViewField_colFk_Person
            // 
            this.layoutViewField_colFk_Person.EditorPreferredWidth = 20;
            this.layoutViewField_colFk_Person.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colFk_Person.Name = "layoutViewField_colFk_Person";
            this.layoutViewField_colFk_Person.Padding = new DevExpress.XtraLayout.Utils.Padding(70, 2, 2, 2);
            this.layoutViewField_colFk_Person.Size = new System.Drawing.Size(344, 255);
            this.layoutViewField_colFk_Person.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colFk_Person.TextSize = new System.Drawing.Size(65, 13);
            // 
            // colFk_PersonMembership
            // 
            this.colFk_PersonMembership.FieldName = "Fk_PersonMembership";
            this.colFk_PersonMembership.LayoutViewField = this.layoutViewField_colFk_PersonMembership;
            this.colFk_PersonMembership.Name = "colFk_PersonMembership";
            // 
            // layoutViewField_colFk_PersonMembership
            // 
            this.layoutViewField_colFk_PersonMembership.EditorPreferredWidth = 20;
            this.layoutViewField_colFk_PersonMembership.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colFk_PersonMembership.Name = "layoutViewField_colFk_PersonMembership";
            this.layoutViewField_colFk_PersonMembership.Size = new System.Drawing.Size(344, 255);
            this.layoutViewField_colFk_PersonMembership.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colFk_PersonMembership.TextSize = new System.Drawing.Size(150, 13);
            // 
            // colFk_PersonMembershipPerson
            // 
            this.colFk_PersonMembershipPerson.FieldName = "Fk_PersonMembershipPerson";
            this.colFk_PersonMembershipPerson.LayoutViewField = this.layoutViewField_colFk_PersonMembershipPerson;
            this.colFk_PersonMembershipPerson.Name = "colFk_PersonMembershipPerson";
            // 
            // layoutViewField_colFk_PersonMembershipPerson
            // 
            this.layoutViewField_colFk_PersonMembershipPerson.EditorPreferredWidth = 20;
            this.layoutViewField_colFk_PersonMembershipPerson.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colFk_PersonMembershipPerson.Name = "layoutViewField_colFk_PersonMembershipPerson";
            this.layoutViewField_colFk_PersonMembershipPerson.Size = new System.Drawing.Size(344, 255);
            this.layoutViewField_colFk_PersonMembershipPerson.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colFk_PersonMembershipPerson.TextSize = new System.Drawing.Size(150, 13);
            // 
            // colPersonFullName
            // 
            this.colPersonFullName.Caption = "Name";
            this.colPersonFullName.FieldName = "FullName";
            this.colPersonFullName.LayoutViewField = this.layoutViewField_colPersonFullName;
            this.colPersonFullName.Name = "colPersonFullName";
            // 
            // layoutViewField_colPersonFullName
            // 
            this.layoutViewField_colPersonFullName.EditorPreferredWidth = 112;
            this.layoutViewField_colPersonFullName.Location = new System.Drawing.Point(0, 24);
            this.layoutViewField_colPersonFullName.Name = "layoutViewField_colPersonFullName";
            this.layoutViewField_colPersonFullName.Size = new System.Drawing.Size(186, 24);
            this.layoutViewField_colPersonFullName.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colPersonFullName.TextSize = new System.Drawing.Size(65, 13);
            // 
            // colEmailAddress
            // 
            this.colEmailAddress.Caption = "Email";
            this.colEmailAddress.FieldName = "EmailAddress";
            this.colEmailAddress.LayoutViewField = this.layoutViewField_colEmailAddress;
            this.colEmailAddress.Name = "colEmailAddress";
            // 
            // layoutViewField_colEmailAddress
            // 
            this.layoutViewField_colEmailAddress.EditorPreferredWidth = 112;
            this.layoutViewField_colEmailAddress.Location = new System.Drawing.Point(0, 72);
            this.layoutViewField_colEmailAddress.Name = "layoutViewField_colEmailAddress";
            this.layoutViewField_colEmailAddress.Size = new System.Drawing.Size(186, 24);
            this.layoutViewField_colEmailAddress.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colEmailAddress.TextSize = new System.Drawing.Size(65, 13);
            // 
            // colCreatedDateTime
            // 
            this.colCreatedDateTime.Caption = "Created";
            this.colCreatedDateTime.DisplayFormat.FormatString = "ddd d MMM yyyy";
            this.colCreatedDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreatedDateTime.FieldName = "CreatedDateTime";
            this.colCreatedDateTime.LayoutViewField = this.layoutViewField_colCreatedDateTime;
            this.colCreatedDateTime.Name = "colCreatedDateTime";
            // 
            // layoutViewField_colCreatedDateTime
            // 
            this.layoutViewField_colCreatedDateTime.EditorPreferredWidth = 20;
            this.layoutViewField_colCreatedDateTime.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colCreatedDateTime.Name = "layoutViewField_colCreatedDateTime";
            this.layoutViewField_colCreatedDateTime.Size = new System.Drawing.Size(344, 255);
            this.layoutViewField_colCreatedDateTime.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colCreatedDateTime.TextSize = new System.Drawing.Size(64, 13);
            // 
            // colStartDate
            // 
            this.colStartDate.Caption = "Start date";
            this.colStartDate.DisplayFormat.FormatString = "ddd d MMM yyyy";
            this.colStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.LayoutViewField = this.layoutViewField_colStartDate;
            this.colStartDate.Name = "colStartDate";
            // 
            // layoutViewField_colStartDate
            // 
            this.layoutViewField_colStartDate.EditorPreferredWidth = 112;
            this.layoutViewField_colStartDate.Location = new System.Drawing.Point(0, 120);
            this.layoutViewField_colStartDate.Name = "layoutViewField_colStartDate";
            this.layoutViewField_colStartDate.Size = new System.Drawing.Size(186, 24);
            this.layoutViewField_colStartDate.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colStartDate.TextSize = new System.Drawing.Size(65, 13);
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "Expiry date";
            this.colEndDate.DisplayFormat.FormatString = "ddd d MMM yyyy";
            this.colEndDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.LayoutViewField = this.layoutViewField_colEndDate;
            this.colEndDate.Name = "colEndDate";
            // 
            // layoutViewField_colEndDate
            // 
            this.layoutViewField_colEndDate.EditorPreferredWidth = 112;
            this.layoutViewField_colEndDate.Location = new System.Drawing.Point(0, 144);
            this.layoutViewField_colEndDate.Name = "layoutViewField_colEndDate";
            this.layoutViewField_colEndDate.Size = new System.Drawing.Size(186, 24);
            this.layoutViewField_colEndDate.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colEndDate.TextSize = new System.Drawing.Size(65, 13);
            // 
            // colPrivateNote
            // 
            this.colPrivateNote.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPrivateNote.FieldName = "PrivateNote";
            this.colPrivateNote.LayoutViewField = this.layoutViewField_colPrivateNote;
            this.colPrivateNote.Name = "colPrivateNote";
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // layoutViewField_colPrivateNote
            // 
            this.layoutViewField_colPrivateNote.EditorPreferredWidth = 182;
            this.layoutViewField_colPrivateNote.Location = new System.Drawing.Point(0, 192);
            this.layoutViewField_colPrivateNote.Name = "layoutViewField_colPrivateNote";
            this.layoutViewField_colPrivateNote.Size = new System.Drawing.Size(186, 39);
            this.layoutViewField_colPrivateNote.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutViewField_colPrivateNote.TextSize = new System.Drawing.Size(65, 13);
            // 
            // colValidated
            // 
            this.colValidated.FieldName = "Validated";
            this.colValidated.LayoutViewField = this.layoutViewField_colValidated;
            this.colValidated.Name = "colValidated";
            // 
            // layoutViewField_colValidated
            // 
            this.layoutViewField_colValidated.EditorPreferredWidth = 20;
            this.layoutViewField_colValidated.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colValidated.Name = "layoutViewField_colValidated";
            this.layoutViewField_colValidated.Size = new System.Drawing.Size(344, 255);
            this.layoutViewField_colValidated.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colValidated.TextSize = new System.Drawing.Size(64, 13);
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.LayoutViewField = this.layoutViewField_colActive;
            this.colStatus.Name = "colStatus";
            // 
            // layoutViewField_colActive
            // 
            this.layoutViewField_colActive.EditorPreferredWidth = 112;
            this.layoutViewField_colActive.Location = new System.Drawing.Point(0, 168);
            this.layoutViewField_colActive.Name = "layoutViewField_colActive";
            this.layoutViewField_colActive.Size = new System.Drawing.Size(186, 24);
            this.layoutViewField_colActive.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colActive.TextSize = new System.Drawing.Size(65, 13);
            // 
            // colGroupTypeE
            // 
            this.colGroupTypeE.Caption = "Type";
            this.colGroupTypeE.FieldName = "GroupType";
            this.colGroupTypeE.LayoutViewField = this.layoutViewField_colGroupTypeE;
            this.colGroupTypeE.Name = "colGroupTypeE";
            // 
            // layoutViewField_colGroupTypeE
            // 
            this.layoutViewField_colGroupTypeE.EditorPreferredWidth = 20;
            this.layoutViewField_colGroupTypeE.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colGroupTypeE.Name = "layoutViewField_colGroupTypeE";
            this.layoutViewField_colGroupTypeE.Size = new System.Drawing.Size(344, 255);
            this.layoutViewField_colGroupTypeE.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colGroupTypeE.TextSize = new System.Drawing.Size(64, 13);
            // 
            // colBehaviourE
            // 
            this.colBehaviourE.Caption = "Behaviour";
            this.colBehaviourE.FieldName = "Behaviour";
            this.colBehaviourE.LayoutViewField = this.layoutViewField_colBehaviourE;
            this.colBehaviourE.Name = "colBehaviourE";
            // 
            // layoutViewField_colBehaviourE
            // 
            this.layoutViewField_colBehaviourE.EditorPreferredWidth = 20;
            this.layoutViewField_colBehaviourE.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colBehaviourE.Name = "layoutViewField_colBehaviourE";
            this.layoutViewField_colBehaviourE.Size = new System.Drawing.Size(344, 255);
            this.layoutViewField_colBehaviourE.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colBehaviourE.TextSize = new System.Drawing.Size(64, 13);
            // 
            // colPicture
            // 
            this.colPicture.Caption = "layoutViewColumn1";
            this.colPicture.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colPicture.FieldName = "Image";
            this.colPicture.LayoutViewField = this.layoutViewField_layoutViewColumn1;
            this.colPicture.Name = "colPicture";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // layoutViewField_layoutViewColumn1
            // 
            this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 154;
            this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(186, 24);
            this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(158, 207);
            this.layoutViewField_layoutViewColumn1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_layoutViewColumn1.TextVisible = false;
            // 
            // ColMobilePhone
            // 
            this.ColMobilePhone.Caption = "Phone";
            this.ColMobilePhone.FieldName = "PhoneMobile";
            this.ColMobilePhone.LayoutViewField = this.layoutViewField_layoutViewColumn1_1;
            this.ColMobilePhone.Name = "ColMobilePhone";
            // 
            // layoutViewField_layoutViewColumn1_1
            // 
            this.layoutViewField_layoutViewColumn1_1.EditorPreferredWidth = 112;
            this.layoutViewField_layoutViewColumn1_1.Location = new System.Drawing.Point(0, 48);
            this.layoutViewField_layoutViewColumn1_1.Name = "layoutViewField_layoutViewColumn1_1";
            this.layoutViewField_layoutViewColumn1_1.Size = new System.Drawing.Size(186, 24);
            this.layoutViewField_layoutViewColumn1_1.TextSize = new System.Drawing.Size(65, 13);
            // 
            // ColMembershipName
            // 
            this.ColMembershipName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ColMembershipName.AppearanceCell.Options.UseFont = true;
            this.ColMembershipName.AppearanceCell.Options.UseTextOptions = true;
            this.ColMembershipName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColMembershipName.Caption = "Membership";
            this.ColMembershipName.FieldName = "MembershipName";
            this.ColMembershipName.LayoutViewField = this.layoutViewField_layoutViewColumn2;
            this.ColMembershipName.Name = "ColMembershipName";
            // 
            // layoutViewField_layoutViewColumn2
            // 
            this.layoutViewField_layoutViewColumn2.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutViewField_layoutViewColumn2.EditorPreferredWidth = 340;
            this.layoutViewField_layoutViewColumn2.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_layoutViewColumn2.Name = "layoutViewField_layoutViewColumn2";
            this.layoutViewField_layoutViewColumn2.Size = new System.Drawing.Size(344, 24);
            this.layoutViewField_layoutViewColumn2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_layoutViewColumn2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_layoutViewColumn2.TextVisible = false;
            // 
            // ColDateOfBirtth
            // 
            this.ColDateOfBirtth.Caption = "Date of birth";
            this.ColDateOfBirtth.FieldName = "DateOfBirth";
            this.ColDateOfBirtth.LayoutViewField = this.layoutViewField_layoutViewColumn3;
            this.ColDateOfBirtth.Name = "ColDateOfBirtth";
            // 
            // layoutViewField_layoutViewColumn3
            // 
            this.layoutViewField_layoutViewColumn3.EditorPreferredWidth = 112;
            this.layoutViewField_layoutViewColumn3.Location = new System.Drawing.Point(0, 96);
            this.layoutViewField_layoutViewColumn3.Name = "layoutViewField_layoutViewColumn3";
            this.layoutViewField_layoutViewColumn3.Size = new System.Drawing.Size(186, 24);
            this.layoutViewField_layoutViewColumn3.TextSize = new System.Drawing.Size(65, 13);
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.GroupBordersVisible = false;
            this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colPersonFullName,
            this.layoutViewField_colStartDate,
            this.layoutViewField_colEndDate,
            this.layoutViewField_colEmailAddress,
            this.layoutViewField_layoutViewColumn1,
            this.layoutViewField_colActive,
            this.layoutViewField_layoutViewColumn1_1,
            this.layoutViewField_layoutViewColumn3,
            this.layoutViewField_layoutViewColumn2,
            this.layoutViewField_colPrivateNote});
            this.layoutViewCard1.Name = "layoutViewCard1";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
            this.layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // BtnPromotion
            // 
            this.BtnPromotion.Location = new System.Drawing.Point(109, 536);
            this.BtnPromotion.Name = "BtnPromotion";
            this.BtnPromotion.Size = new System.Drawing.Size(96, 36);
            this.BtnPromotion.StyleController = this.layoutControl1;
            this.BtnPromotion.TabIndex = 65;
            this.BtnPromotion.Text = "Use promotion";
            this.BtnPromotion.Click += new System.EventHandler(this.UsePromotionButton_Click);
            // 
            // btnScan
            // 
            this.btnScan.ImageOptions.Image = global::WelraRix.App.Properties.Resources.FindTicket16;
            this.btnScan.Location = new System.Drawing.Point(209, 536);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(96, 36);
            this.btnScan.StyleController = this.layoutControl1;
            this.btnScan.TabIndex = 63;
            this.btnScan.Text = "&Gate scan";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem1,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 0);
            this.Root.Size = new System.Drawing.Size(551, 574);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnScan;
            this.layoutControlItem3.Location = new System.Drawing.Point(200, 527);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(100, 40);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(100, 40);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(100, 40);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridControl1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(537, 527);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.BtnDiscount;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 527);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(100, 40);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(100, 40);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(100, 40);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnCancel;
            this.layoutControlItem5.Location = new System.Drawing.Point(437, 527);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(100, 40);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(100, 40);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(100, 40);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.BtnPromotion;
            this.layoutControlItem1.Location = new System.Drawing.Point(100, 527);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(100, 40);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(100, 40);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(100, 40);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(300, 527);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(137, 40);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // timerLoadPictures
            // 
            this.timerLoadPictures.Tick += new System.EventHandler(this.timerLoadPictures_Tick);
            // 
            // MembershipLookupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 581);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MembershipLookupForm.IconOptions.Icon")));
            this.Name = "MembershipLookupForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.ShowInTaskbar = false;
            this.Text = "Membership lookup";
            this.Load += new System.EventHandler(this.MembershipLookupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPersonCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFk_Membership)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFk_Person)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFk_PersonMembership)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFk_PersonMembershipPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPersonFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colEmailAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colCreatedDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPrivateNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colValidated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colGroupTypeE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colBehaviourE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
