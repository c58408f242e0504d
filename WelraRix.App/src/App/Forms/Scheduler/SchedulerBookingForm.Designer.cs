namespace WelraRix.App.Forms.Scheduler {
    public partial class SchedulerBookingForm : WelraRix.App.Forms.Shell.NxForm {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulerBookingForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.BtnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.PrivateNoteText = new WelraRix.App.UiControls.MemoEx();
            this.ToSchedulerButton = new DevExpress.XtraEditors.SimpleButton();
            this.CheckinCodeText = new DevExpress.XtraEditors.TextEdit();
            this.JsonSourceMemo = new DevExpress.XtraEditors.MemoEdit();
            this.TransportRequiredList = new WelraRix.App.UiControls.DropListEx();
            this.TransportPaxList = new WelraRix.App.UiControls.DropListEx();
            this.RefreshBookingButton = new DevExpress.XtraEditors.SimpleButton();
            this.PivotedGrid = new DevExpress.XtraGrid.GridControl();
            this.HireBookingsBS = new System.Windows.Forms.BindingSource(this.components);
            this.PivotedGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ColResourceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColAdults = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColChildren = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColBookID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DetailVGrid = new DevExpress.XtraVerticalGrid.VGridControl();
            this.row = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.FunctionsButton = new DevExpress.XtraEditors.DropDownButton();
            this.StatusDropList = new WelraRix.App.UiControls.DropListEx();
            this.BalanceLabel = new DevExpress.XtraEditors.LabelControl();
            this.ToPosButton = new DevExpress.XtraEditors.SimpleButton();
            this.txtCustomerNote = new WelraRix.App.UiControls.MemoEx();
            this.HistoryGrid = new WelraRix.App.UiControls.GridEx();
            this.HistoryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHistoryDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistoryTxt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.Colfk_TourBooking = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TransactionsGrid = new WelraRix.App.UiControls.GridEx();
            this.TransactionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTransDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColTransNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransRowType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransAccountCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lstSaleType = new WelraRix.App.UiControls.DropListEx();
            this.lstExtraInfo = new WelraRix.App.UiControls.DropListEx();
            this.lstMarketingRegion = new WelraRix.App.UiControls.DropListEx();
            this.btnNewCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.lblBooking = new DevExpress.XtraEditors.LabelControl();
            this.btnEditCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.AccountList = new WelraRix.App.UiControls.DropListEx();
            this.SearchText = new WelraRix.App.UiControls.TextEx();
            this.CustomersGrid = new DevExpress.XtraGrid.GridControl();
            this.bsPersonSearch = new System.Windows.Forms.BindingSource(this.components);
            this.CustomersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmailAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Person = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarketingRegion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNxID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhoneNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtEmail = new WelraRix.App.UiControls.TextEx();
            this.TxtPhone = new WelraRix.App.UiControls.TextEx();
            this.LastNameText = new WelraRix.App.UiControls.TextEx();
            this.ItemsGrid = new WelraRix.App.UiControls.GridEx();
            this.ItemsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOptionCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPriceInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtVoucher = new WelraRix.App.UiControls.TextEx();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.PublicNoteText = new WelraRix.App.UiControls.MemoEx();
            this.TxtFirstName = new WelraRix.App.UiControls.TextEx();
            this.CalendarControl = new DevExpress.XtraEditors.Controls.CalendarControl();
            this.ProductList = new WelraRix.App.UiControls.DropListEx();
            this.RefreshHireButton = new DevExpress.XtraEditors.SimpleButton();
            this.DeparturesGrid = new DevExpress.XtraGrid.GridControl();
            this.DeparturesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResourceCount = new DevExpress.XtraEditors.SpinEdit();
            this.PaymentsLabel = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lblProduct = new DevExpress.XtraLayout.EmptySpaceItem();
            this.TabGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.HistoryTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.HireTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.PersonTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.EditBookingTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.PriceOptionGridContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroup_Customer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CustomerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroupBooking = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.OperatorNoteContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.PrivateNoteContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.BalanceLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TransportListContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.StatusDropListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.PivotedGridContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.BalanceLayoutItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblDateTime = new DevExpress.XtraLayout.EmptySpaceItem();
            this.TimerSearch = new System.Windows.Forms.Timer(this.components);
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.TimerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrivateNoteText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckinCodeText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JsonSourceMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransportRequiredList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransportPaxList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PivotedGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HireBookingsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PivotedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailVGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusDropList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSaleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstExtraInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMarketingRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccountList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastNameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PublicNoteText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalendarControl.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeparturesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeparturesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResourceCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HireTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditBookingTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PriceOptionGridContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup_Customer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupBooking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorNoteContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrivateNoteContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BalanceLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransportListContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusDropListLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PivotedGridContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BalanceLayoutItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.BtnSearch);
            this.layoutControl1.Controls.Add(this.PrivateNoteText);
            this.layoutControl1.Controls.Add(this.ToSchedulerButton);
            this.layoutControl1.Controls.Add(this.CheckinCodeText);
            this.layoutControl1.Controls.Add(this.JsonSourceMemo);
            this.layoutControl1.Controls.Add(this.TransportRequiredList);
            this.layoutControl1.Controls.Add(this.TransportPaxList);
            this.layoutControl1.Controls.Add(this.RefreshBookingButton);
            this.layoutControl1.Controls.Add(this.PivotedGrid);
            this.layoutControl1.Controls.Add(this.DetailVGrid);
            this.layoutControl1.Controls.Add(this.FunctionsButton);
            this.layoutControl1.Controls.Add(this.StatusDropList);
            this.layoutControl1.Controls.Add(this.BalanceLabel);
            this.layoutControl1.Controls.Add(this.ToPosButton);
            this.layoutControl1.Controls.Add(this.txtCustomerNote);
            this.layoutControl1.Controls.Add(this.HistoryGrid);
            this.layoutControl1.Controls.Add(this.TransactionsGrid);
            this.layoutControl1.Controls.Add(this.lstSaleType);
            this.layoutControl1.Controls.Add(this.lstExtraInfo);
            this.layoutControl1.Controls.Add(this.lstMarketingRegion);
            this.layoutControl1.Controls.Add(this.btnNewCustomer);
            this.layoutControl1.Controls.Add(this.lblBooking);
            this.layoutControl1.Controls.Add(this.btnEditCustomer);
            this.layoutControl1.Controls.Add(this.lblCustomer);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.AccountList);
            this.layoutControl1.Controls.Add(this.SearchText);
            this.layoutControl1.Controls.Add(this.CustomersGrid);
            this.layoutControl1.Controls.Add(this.TxtEmail);
            this.layoutControl1.Controls.Add(this.TxtPhone);
            this.layoutControl1.Controls.Add(this.LastNameText);
            this.layoutControl1.Controls.Add(this.ItemsGrid);
            this.layoutControl1.Controls.Add(this.txtVoucher);
            this.layoutControl1.Controls.Add(this.btnClose);
            this.layoutControl1.Controls.Add(this.PublicNoteText);
            this.layoutControl1.Controls.Add(this.TxtFirstName);
            this.layoutControl1.Controls.Add(this.CalendarControl);
            this.layoutControl1.Controls.Add(this.ProductList);
            this.layoutControl1.Controls.Add(this.RefreshHireButton);
            this.layoutControl1.Controls.Add(this.DeparturesGrid);
            this.layoutControl1.Controls.Add(this.ResourceCount);
            this.layoutControl1.Controls.Add(this.PaymentsLabel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1842, 273, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1080, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // BtnSearch
            // 
            this.BtnSearch.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh16;
            this.BtnSearch.Location = new System.Drawing.Point(667, 77);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(76, 31);
            this.BtnSearch.StyleController = this.layoutControl1;
            this.BtnSearch.TabIndex = 48;
            this.BtnSearch.Text = "Search";
            // 
            // PrivateNoteText
            // 
            this.PrivateNoteText.HighlightIfFocused = true;
            this.PrivateNoteText.Location = new System.Drawing.Point(86, 459);
            this.PrivateNoteText.Name = "PrivateNoteText";
            this.PrivateNoteText.Size = new System.Drawing.Size(266, 84);
            this.PrivateNoteText.StyleController = this.layoutControl1;
            this.PrivateNoteText.TabIndex = 47;
            // 
            // ToSchedulerButton
            // 
            this.ToSchedulerButton.Location = new System.Drawing.Point(446, 547);
            this.ToSchedulerButton.Name = "ToSchedulerButton";
            this.ToSchedulerButton.Size = new System.Drawing.Size(86, 36);
            this.ToSchedulerButton.StyleController = this.layoutControl1;
            this.ToSchedulerButton.TabIndex = 46;
            this.ToSchedulerButton.Text = "To Scheduler";
            this.ToSchedulerButton.Click += new System.EventHandler(this.ToSchedulerButton_Click);
            // 
            // CheckinCodeText
            // 
            this.CheckinCodeText.EditValue = "xxx";
            this.CheckinCodeText.Location = new System.Drawing.Point(942, 9);
            this.CheckinCodeText.Name = "CheckinCodeText";
            this.CheckinCodeText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.CheckinCodeText.Properties.Appearance.Options.UseFont = true;
            this.CheckinCodeText.Properties.Appearance.Options.UseTextOptions = true;
            this.CheckinCodeText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CheckinCodeText.Properties.AutoHeight = false;
            this.CheckinCodeText.Properties.NullValuePrompt = "New booking";
            this.CheckinCodeText.Size = new System.Drawing.Size(129, 29);
            this.CheckinCodeText.StyleController = this.layoutControl1;
            this.CheckinCodeText.TabIndex = 45;
            this.CheckinCodeText.TabStop = false;
            // 
            // JsonSourceMemo
            // 
            this.JsonSourceMemo.Location = new System.Drawing.Point(15, 77);
            this.JsonSourceMemo.Name = "JsonSourceMemo";
            this.JsonSourceMemo.Size = new System.Drawing.Size(1050, 506);
            this.JsonSourceMemo.StyleController = this.layoutControl1;
            this.JsonSourceMemo.TabIndex = 44;
            // 
            // TransportRequiredList
            // 
            this.TransportRequiredList._AddButton = false;
            this.TransportRequiredList._ClearButton = false;
            this.TransportRequiredList._MoreButton = false;
            this.TransportRequiredList._ValidateOnCloseup = false;
            this.TransportRequiredList.HighlightIfFocused = true;
            this.TransportRequiredList.Location = new System.Drawing.Point(870, 80);
            this.TransportRequiredList.MaximumSize = new System.Drawing.Size(54, 20);
            this.TransportRequiredList.MinimumSize = new System.Drawing.Size(54, 20);
            this.TransportRequiredList.Name = "TransportRequiredList";
            this.TransportRequiredList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TransportRequiredList.Size = new System.Drawing.Size(54, 20);
            this.TransportRequiredList.StyleController = this.layoutControl1;
            this.TransportRequiredList.TabIndex = 43;
            // 
            // TransportPaxList
            // 
            this.TransportPaxList._AddButton = false;
            this.TransportPaxList._ClearButton = false;
            this.TransportPaxList._MoreButton = false;
            this.TransportPaxList._ValidateOnCloseup = false;
            this.TransportPaxList.HighlightIfFocused = true;
            this.TransportPaxList.Location = new System.Drawing.Point(857, 413);
            this.TransportPaxList.Name = "TransportPaxList";
            this.TransportPaxList.Properties.Appearance.Options.UseTextOptions = true;
            this.TransportPaxList.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TransportPaxList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TransportPaxList.Properties.NullText = "Not available";
            this.TransportPaxList.Size = new System.Drawing.Size(208, 20);
            this.TransportPaxList.StyleController = this.layoutControl1;
            this.TransportPaxList.TabIndex = 42;
            // 
            // RefreshBookingButton
            // 
            this.RefreshBookingButton.Location = new System.Drawing.Point(999, 77);
            this.RefreshBookingButton.Name = "RefreshBookingButton";
            this.RefreshBookingButton.Size = new System.Drawing.Size(66, 26);
            this.RefreshBookingButton.StyleController = this.layoutControl1;
            this.RefreshBookingButton.TabIndex = 41;
            this.RefreshBookingButton.Text = "Refresh";
            this.RefreshBookingButton.Click += new System.EventHandler(this.RefreshBookingButton_Click);
            // 
            // PivotedGrid
            // 
            this.PivotedGrid.DataSource = this.HireBookingsBS;
            this.PivotedGrid.Location = new System.Drawing.Point(356, 107);
            this.PivotedGrid.MainView = this.PivotedGridView;
            this.PivotedGrid.Name = "PivotedGrid";
            this.PivotedGrid.Size = new System.Drawing.Size(709, 123);
            this.PivotedGrid.TabIndex = 40;
            this.PivotedGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.PivotedGridView});
            // 
            // HireBookingsBS
            // 
            this.HireBookingsBS.DataSource = typeof(SchedulerBookingForm.HireBooking);
            // 
            // PivotedGridView
            // 
            this.PivotedGridView.ColumnPanelRowHeight = 20;
            this.PivotedGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColResourceName,
            this.ColAdults,
            this.ColChildren,
            this.ColPrice,
            this.ColBookID});
            this.PivotedGridView.GridControl = this.PivotedGrid;
            this.PivotedGridView.Name = "PivotedGridView";
            this.PivotedGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.PivotedGridView.OptionsView.AutoCalcPreviewLineCount = true;
            this.PivotedGridView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.PivotedGridView.OptionsView.ShowGroupPanel = false;
            this.PivotedGridView.OptionsView.ShowIndicator = false;
            this.PivotedGridView.PreviewFieldName = "Summary";
            this.PivotedGridView.RowHeight = 25;
            // 
            // ColResourceName
            // 
            this.ColResourceName.Caption = "Resource";
            this.ColResourceName.FieldName = "ResourceName";
            this.ColResourceName.Name = "ColResourceName";
            this.ColResourceName.OptionsColumn.AllowEdit = false;
            this.ColResourceName.OptionsFilter.AllowAutoFilter = false;
            this.ColResourceName.OptionsFilter.AllowFilter = false;
            this.ColResourceName.Visible = true;
            this.ColResourceName.VisibleIndex = 0;
            // 
            // ColAdults
            // 
            this.ColAdults.AppearanceCell.Options.UseTextOptions = true;
            this.ColAdults.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColAdults.AppearanceHeader.Options.UseTextOptions = true;
            this.ColAdults.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColAdults.Caption = "Adults";
            this.ColAdults.FieldName = "Adults";
            this.ColAdults.Name = "ColAdults";
            this.ColAdults.OptionsFilter.AllowAutoFilter = false;
            this.ColAdults.OptionsFilter.AllowFilter = false;
            this.ColAdults.Visible = true;
            this.ColAdults.VisibleIndex = 1;
            // 
            // ColChildren
            // 
            this.ColChildren.AppearanceCell.Options.UseTextOptions = true;
            this.ColChildren.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColChildren.AppearanceHeader.Options.UseTextOptions = true;
            this.ColChildren.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColChildren.Caption = "Children";
            this.ColChildren.FieldName = "Children";
            this.ColChildren.Name = "ColChildren";
            this.ColChildren.OptionsFilter.AllowAutoFilter = false;
            this.ColChildren.OptionsFilter.AllowFilter = false;
            this.ColChildren.Visible = true;
            this.ColChildren.VisibleIndex = 2;
            // 
            // ColPrice
            // 
            this.ColPrice.AppearanceCell.Options.UseTextOptions = true;
            this.ColPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ColPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.ColPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ColPrice.Caption = "Price";
            this.ColPrice.DisplayFormat.FormatString = "$0.00";
            this.ColPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColPrice.FieldName = "Price";
            this.ColPrice.Name = "ColPrice";
            this.ColPrice.OptionsFilter.AllowAutoFilter = false;
            this.ColPrice.OptionsFilter.AllowFilter = false;
            this.ColPrice.Visible = true;
            this.ColPrice.VisibleIndex = 3;
            // 
            // ColBookID
            // 
            this.ColBookID.Caption = "Book ID";
            this.ColBookID.FieldName = "BookID";
            this.ColBookID.Name = "ColBookID";
            this.ColBookID.OptionsFilter.AllowAutoFilter = false;
            this.ColBookID.OptionsFilter.AllowFilter = false;
            // 
            // DetailVGrid
            // 
            this.DetailVGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.DetailVGrid.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.DetailVGrid.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.DetailVGrid.Location = new System.Drawing.Point(747, 77);
            this.DetailVGrid.Name = "DetailVGrid";
            this.DetailVGrid.OptionsView.LevelIndent = 1;
            this.DetailVGrid.OptionsView.MinRowAutoHeight = 22;
            this.DetailVGrid.OptionsView.ShowRootLevelIndent = false;
            this.DetailVGrid.RecordWidth = 96;
            this.DetailVGrid.RowHeaderWidth = 104;
            this.DetailVGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.row});
            this.DetailVGrid.Size = new System.Drawing.Size(318, 466);
            this.DetailVGrid.TabIndex = 39;
            // 
            // row
            // 
            this.row.Name = "row";
            this.row.Properties.Caption = "row";
            // 
            // FunctionsButton
            // 
            this.FunctionsButton.Location = new System.Drawing.Point(15, 547);
            this.FunctionsButton.Name = "FunctionsButton";
            this.FunctionsButton.Size = new System.Drawing.Size(106, 36);
            this.FunctionsButton.StyleController = this.layoutControl1;
            this.FunctionsButton.TabIndex = 38;
            this.FunctionsButton.Text = "Functions";
            // 
            // StatusDropList
            // 
            this.StatusDropList._AddButton = false;
            this.StatusDropList._ClearButton = false;
            this.StatusDropList._MoreButton = false;
            this.StatusDropList._ValidateOnCloseup = false;
            this.StatusDropList.HighlightIfFocused = true;
            this.StatusDropList.Location = new System.Drawing.Point(543, 80);
            this.StatusDropList.Name = "StatusDropList";
            this.StatusDropList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StatusDropList.Size = new System.Drawing.Size(204, 20);
            this.StatusDropList.StyleController = this.layoutControl1;
            this.StatusDropList.TabIndex = 37;
            // 
            // BalanceLabel
            // 
            this.BalanceLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.BalanceLabel.Appearance.Options.UseFont = true;
            this.BalanceLabel.Appearance.Options.UseTextOptions = true;
            this.BalanceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.BalanceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.BalanceLabel.Location = new System.Drawing.Point(960, 520);
            this.BalanceLabel.Name = "BalanceLabel";
            this.BalanceLabel.Padding = new System.Windows.Forms.Padding(5);
            this.BalanceLabel.Size = new System.Drawing.Size(105, 23);
            this.BalanceLabel.StyleController = this.layoutControl1;
            this.BalanceLabel.TabIndex = 36;
            this.BalanceLabel.Text = "$0.00";
            // 
            // ToPosButton
            // 
            this.ToPosButton.Location = new System.Drawing.Point(356, 547);
            this.ToPosButton.Name = "ToPosButton";
            this.ToPosButton.Size = new System.Drawing.Size(86, 36);
            this.ToPosButton.StyleController = this.layoutControl1;
            this.ToPosButton.TabIndex = 35;
            this.ToPosButton.Text = "To POS";
            this.ToPosButton.Click += new System.EventHandler(this.ToPosButton_Click);
            // 
            // txtCustomerNote
            // 
            this.txtCustomerNote.HighlightIfFocused = true;
            this.txtCustomerNote.Location = new System.Drawing.Point(86, 227);
            this.txtCustomerNote.Name = "txtCustomerNote";
            this.txtCustomerNote.Size = new System.Drawing.Size(266, 52);
            this.txtCustomerNote.StyleController = this.layoutControl1;
            this.txtCustomerNote.TabIndex = 34;
            // 
            // HistoryGrid
            // 
            this.HistoryGrid._AllowColorOverride = false;
            this.HistoryGrid._AllowDelete = false;
            this.HistoryGrid._AllowFillSelected = false;
            this.HistoryGrid._AllowMerge = false;
            this.HistoryGrid._CheckBoxSelectorFieldName = "";
            this.HistoryGrid._Editable = true;
            this.HistoryGrid._EditableWhite = true;
            this.HistoryGrid._HideGroupCaptionHeader = null;
            this.HistoryGrid._HightlightEditableColumns = false;
            this.HistoryGrid._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.HistoryGrid._IncludeGroupRowsInMultiSelect = true;
            this.HistoryGrid._ShowExpandButton = false;
            this.HistoryGrid._SummariesInGroupingRow = false;
            this.HistoryGrid._ViewExpanded = false;
            this.HistoryGrid.HighlightIfFocused = false;
            this.HistoryGrid.Location = new System.Drawing.Point(15, 77);
            this.HistoryGrid.MainView = this.HistoryGridView;
            this.HistoryGrid.Name = "HistoryGrid";
            this.HistoryGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.HistoryGrid.Size = new System.Drawing.Size(1050, 506);
            this.HistoryGrid.TabIndex = 33;
            this.HistoryGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.HistoryGridView});
            // 
            // HistoryGridView
            // 
            this.HistoryGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHistoryDateTime,
            this.colHistoryTxt,
            this.Colfk_TourBooking});
            this.HistoryGridView.GridControl = this.HistoryGrid;
            this.HistoryGridView.GroupCount = 1;
            this.HistoryGridView.GroupPanelText = "Drag column here for grouping";
            this.HistoryGridView.Name = "HistoryGridView";
            this.HistoryGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.HistoryGridView.OptionsSelection.MultiSelect = true;
            this.HistoryGridView.OptionsView.RowAutoHeight = true;
            this.HistoryGridView.OptionsView.ShowColumnHeaders = false;
            this.HistoryGridView.OptionsView.ShowDetailButtons = false;
            this.HistoryGridView.OptionsView.ShowGroupedColumns = true;
            this.HistoryGridView.OptionsView.ShowGroupPanel = false;
            this.HistoryGridView.OptionsView.ShowIndicator = false;
            this.HistoryGridView.RowHeight = 40;
            this.HistoryGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.Colfk_TourBooking, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.HistoryGridView.ViewCaptionHeight = 20;
            // 
            // colHistoryDateTime
            // 
            this.colHistoryDateTime.Caption = "gridColumn2";
            this.colHistoryDateTime.DisplayFormat.FormatString = "g";
            this.colHistoryDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colHistoryDateTime.FieldName = "DateTime";
            this.colHistoryDateTime.Name = "colHistoryDateTime";
            this.colHistoryDateTime.OptionsColumn.AllowEdit = false;
            this.colHistoryDateTime.Visible = true;
            this.colHistoryDateTime.VisibleIndex = 0;
            this.colHistoryDateTime.Width = 120;
            // 
            // colHistoryTxt
            // 
            this.colHistoryTxt.Caption = "gridColumn1";
            this.colHistoryTxt.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colHistoryTxt.FieldName = "HistoryTxt";
            this.colHistoryTxt.Name = "colHistoryTxt";
            this.colHistoryTxt.OptionsColumn.AllowEdit = false;
            this.colHistoryTxt.Visible = true;
            this.colHistoryTxt.VisibleIndex = 1;
            this.colHistoryTxt.Width = 730;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // Colfk_TourBooking
            // 
            this.Colfk_TourBooking.Caption = "Book #";
            this.Colfk_TourBooking.FieldName = "Fk_TourBooking";
            this.Colfk_TourBooking.Name = "Colfk_TourBooking";
            this.Colfk_TourBooking.Visible = true;
            this.Colfk_TourBooking.VisibleIndex = 2;
            // 
            // TransactionsGrid
            // 
            this.TransactionsGrid._AllowColorOverride = false;
            this.TransactionsGrid._AllowDelete = false;
            this.TransactionsGrid._AllowFillSelected = false;
            this.TransactionsGrid._AllowMerge = false;
            this.TransactionsGrid._CheckBoxSelectorFieldName = "";
            this.TransactionsGrid._Editable = true;
            this.TransactionsGrid._EditableWhite = true;
            this.TransactionsGrid._HideGroupCaptionHeader = null;
            this.TransactionsGrid._HightlightEditableColumns = false;
            this.TransactionsGrid._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.TransactionsGrid._IncludeGroupRowsInMultiSelect = true;
            this.TransactionsGrid._ShowExpandButton = false;
            this.TransactionsGrid._SummariesInGroupingRow = false;
            this.TransactionsGrid._ViewExpanded = false;
            this.TransactionsGrid.HighlightIfFocused = false;
            this.TransactionsGrid.Location = new System.Drawing.Point(356, 440);
            this.TransactionsGrid.MainView = this.TransactionsGridView;
            this.TransactionsGrid.Name = "TransactionsGrid";
            this.TransactionsGrid.Size = new System.Drawing.Size(709, 76);
            this.TransactionsGrid.TabIndex = 32;
            this.TransactionsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.TransactionsGridView});
            // 
            // TransactionsGridView
            // 
            this.TransactionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTransDateTime,
            this.ColTransNote,
            this.colTransAmount,
            this.colTransRowType,
            this.colTransAccountCode});
            this.TransactionsGridView.GridControl = this.TransactionsGrid;
            this.TransactionsGridView.Name = "TransactionsGridView";
            this.TransactionsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.TransactionsGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.TransactionsGridView.OptionsView.ShowGroupPanel = false;
            this.TransactionsGridView.OptionsView.ShowIndicator = false;
            // 
            // colTransDateTime
            // 
            this.colTransDateTime.Caption = "Date time";
            this.colTransDateTime.DisplayFormat.FormatString = "d MMM yyyy h:mm tt";
            this.colTransDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTransDateTime.FieldName = "TransDateTime";
            this.colTransDateTime.Name = "colTransDateTime";
            this.colTransDateTime.OptionsColumn.AllowEdit = false;
            this.colTransDateTime.OptionsColumn.ReadOnly = true;
            this.colTransDateTime.Visible = true;
            this.colTransDateTime.VisibleIndex = 1;
            this.colTransDateTime.Width = 110;
            // 
            // ColTransNote
            // 
            this.ColTransNote.Caption = "Note";
            this.ColTransNote.FieldName = "Note";
            this.ColTransNote.Name = "ColTransNote";
            this.ColTransNote.OptionsColumn.AllowEdit = false;
            this.ColTransNote.OptionsColumn.ReadOnly = true;
            this.ColTransNote.Visible = true;
            this.ColTransNote.VisibleIndex = 3;
            this.ColTransNote.Width = 201;
            // 
            // colTransAmount
            // 
            this.colTransAmount.Caption = "Amount";
            this.colTransAmount.DisplayFormat.FormatString = "c";
            this.colTransAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTransAmount.FieldName = "AmountReversed";
            this.colTransAmount.Name = "colTransAmount";
            this.colTransAmount.OptionsColumn.AllowEdit = false;
            this.colTransAmount.OptionsColumn.ReadOnly = true;
            this.colTransAmount.Visible = true;
            this.colTransAmount.VisibleIndex = 4;
            this.colTransAmount.Width = 63;
            // 
            // colTransRowType
            // 
            this.colTransRowType.Caption = " ";
            this.colTransRowType.FieldName = "RowType";
            this.colTransRowType.Name = "colTransRowType";
            this.colTransRowType.OptionsColumn.AllowEdit = false;
            this.colTransRowType.OptionsColumn.ReadOnly = true;
            this.colTransRowType.Visible = true;
            this.colTransRowType.VisibleIndex = 0;
            this.colTransRowType.Width = 57;
            // 
            // colTransAccountCode
            // 
            this.colTransAccountCode.Caption = "Account";
            this.colTransAccountCode.FieldName = "AccountCode";
            this.colTransAccountCode.Name = "colTransAccountCode";
            this.colTransAccountCode.OptionsColumn.AllowEdit = false;
            this.colTransAccountCode.OptionsColumn.ReadOnly = true;
            this.colTransAccountCode.Visible = true;
            this.colTransAccountCode.VisibleIndex = 2;
            this.colTransAccountCode.Width = 62;
            // 
            // lstSaleType
            // 
            this.lstSaleType._AddButton = false;
            this.lstSaleType._ClearButton = false;
            this.lstSaleType._MoreButton = false;
            this.lstSaleType._ValidateOnCloseup = false;
            this.lstSaleType.HighlightIfFocused = true;
            this.lstSaleType.Location = new System.Drawing.Point(86, 333);
            this.lstSaleType.Name = "lstSaleType";
            this.lstSaleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSaleType.Size = new System.Drawing.Size(266, 20);
            this.lstSaleType.StyleController = this.layoutControl1;
            this.lstSaleType.TabIndex = 31;
            // 
            // lstExtraInfo
            // 
            this.lstExtraInfo._AddButton = false;
            this.lstExtraInfo._ClearButton = false;
            this.lstExtraInfo._MoreButton = false;
            this.lstExtraInfo._ValidateOnCloseup = false;
            this.lstExtraInfo.HighlightIfFocused = true;
            this.lstExtraInfo.Location = new System.Drawing.Point(86, 381);
            this.lstExtraInfo.Name = "lstExtraInfo";
            this.lstExtraInfo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstExtraInfo.Size = new System.Drawing.Size(266, 20);
            this.lstExtraInfo.StyleController = this.layoutControl1;
            this.lstExtraInfo.TabIndex = 30;
            // 
            // lstMarketingRegion
            // 
            this.lstMarketingRegion._AddButton = false;
            this.lstMarketingRegion._ClearButton = false;
            this.lstMarketingRegion._MoreButton = false;
            this.lstMarketingRegion._ValidateOnCloseup = false;
            this.lstMarketingRegion.HighlightIfFocused = true;
            this.lstMarketingRegion.Location = new System.Drawing.Point(86, 203);
            this.lstMarketingRegion.Name = "lstMarketingRegion";
            this.lstMarketingRegion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstMarketingRegion.Size = new System.Drawing.Size(266, 20);
            this.lstMarketingRegion.StyleController = this.layoutControl1;
            this.lstMarketingRegion.TabIndex = 29;
            // 
            // btnNewCustomer
            // 
            this.btnNewCustomer.Location = new System.Drawing.Point(379, 547);
            this.btnNewCustomer.Name = "btnNewCustomer";
            this.btnNewCustomer.Size = new System.Drawing.Size(86, 36);
            this.btnNewCustomer.StyleController = this.layoutControl1;
            this.btnNewCustomer.TabIndex = 28;
            this.btnNewCustomer.Text = "New customer";
            this.btnNewCustomer.Click += new System.EventHandler(this.btnNewCustomer_Click);
            // 
            // lblBooking
            // 
            this.lblBooking.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBooking.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblBooking.Appearance.Options.UseFont = true;
            this.lblBooking.Appearance.Options.UseForeColor = true;
            this.lblBooking.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblBooking.LineVisible = true;
            this.lblBooking.Location = new System.Drawing.Point(15, 283);
            this.lblBooking.Name = "lblBooking";
            this.lblBooking.Size = new System.Drawing.Size(337, 22);
            this.lblBooking.StyleController = this.layoutControl1;
            this.lblBooking.TabIndex = 27;
            this.lblBooking.Text = "Booking";
            // 
            // btnEditCustomer
            // 
            this.btnEditCustomer.Location = new System.Drawing.Point(316, 80);
            this.btnEditCustomer.Name = "btnEditCustomer";
            this.btnEditCustomer.Size = new System.Drawing.Size(36, 19);
            this.btnEditCustomer.StyleController = this.layoutControl1;
            this.btnEditCustomer.TabIndex = 26;
            this.btnEditCustomer.Text = "Edit";
            this.btnEditCustomer.Click += new System.EventHandler(this.btnEditCustomer_Click);
            // 
            // lblCustomer
            // 
            this.lblCustomer.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCustomer.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblCustomer.Appearance.Options.UseFont = true;
            this.lblCustomer.Appearance.Options.UseForeColor = true;
            this.lblCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCustomer.IndentBetweenImageAndText = 5;
            this.lblCustomer.LineVisible = true;
            this.lblCustomer.Location = new System.Drawing.Point(15, 77);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(297, 22);
            this.lblCustomer.StyleController = this.layoutControl1;
            this.lblCustomer.TabIndex = 25;
            this.lblCustomer.Text = "Customer";
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.btnSave.Location = new System.Drawing.Point(889, 547);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(86, 36);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // AccountList
            // 
            this.AccountList._AddButton = false;
            this.AccountList._ClearButton = false;
            this.AccountList._MoreButton = false;
            this.AccountList._ValidateOnCloseup = false;
            this.AccountList.HighlightIfFocused = true;
            this.AccountList.Location = new System.Drawing.Point(86, 309);
            this.AccountList.Name = "AccountList";
            this.AccountList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AccountList.Size = new System.Drawing.Size(266, 20);
            this.AccountList.StyleController = this.layoutControl1;
            this.AccountList.TabIndex = 21;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "This value is not valid";
            this.dxValidationProvider1.SetValidationRule(this.AccountList, conditionValidationRule1);
            // 
            // SearchText
            // 
            this.SearchText._NoHighLight = false;
            this.SearchText._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.SearchText.Location = new System.Drawing.Point(86, 82);
            this.SearchText.Name = "SearchText";
            this.SearchText.Size = new System.Drawing.Size(559, 20);
            this.SearchText.StyleController = this.layoutControl1;
            this.SearchText.TabIndex = 15;
            // 
            // CustomersGrid
            // 
            this.CustomersGrid.DataSource = this.bsPersonSearch;
            this.CustomersGrid.Location = new System.Drawing.Point(15, 112);
            this.CustomersGrid.MainView = this.CustomersGridView;
            this.CustomersGrid.Name = "CustomersGrid";
            this.CustomersGrid.Size = new System.Drawing.Size(728, 431);
            this.CustomersGrid.TabIndex = 16;
            this.CustomersGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.CustomersGridView});
            // 
            // bsPersonSearch
            // 
            this.bsPersonSearch.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.SchedulerBO.Person);
            // 
            // CustomersGridView
            // 
            this.CustomersGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CustomersGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.CustomersGridView.ColumnPanelRowHeight = 25;
            this.CustomersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBalance,
            this.colEmailAddress,
            this.colFirstName,
            this.colFk_Person,
            this.colLastName,
            this.colMarketingRegion,
            this.colNote,
            this.colNxID,
            this.colPhoneNumber,
            this.ColFullName});
            this.CustomersGridView.GridControl = this.CustomersGrid;
            this.CustomersGridView.Name = "CustomersGridView";
            this.CustomersGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.CustomersGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.CustomersGridView.OptionsBehavior.Editable = false;
            this.CustomersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.CustomersGridView.OptionsView.ShowGroupPanel = false;
            this.CustomersGridView.OptionsView.ShowIndicator = false;
            this.CustomersGridView.RowHeight = 25;
            // 
            // colBalance
            // 
            this.colBalance.FieldName = "Balance";
            this.colBalance.Name = "colBalance";
            // 
            // colEmailAddress
            // 
            this.colEmailAddress.FieldName = "EmailAddress";
            this.colEmailAddress.Name = "colEmailAddress";
            this.colEmailAddress.Visible = true;
            this.colEmailAddress.VisibleIndex = 2;
            // 
            // colFirstName
            // 
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            // 
            // colFk_Person
            // 
            this.colFk_Person.FieldName = "Fk_Person";
            this.colFk_Person.Name = "colFk_Person";
            // 
            // colLastName
            // 
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            // 
            // colMarketingRegion
            // 
            this.colMarketingRegion.FieldName = "MarketingRegion";
            this.colMarketingRegion.Name = "colMarketingRegion";
            // 
            // colNote
            // 
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 3;
            // 
            // colNxID
            // 
            this.colNxID.FieldName = "NxID";
            this.colNxID.Name = "colNxID";
            // 
            // colPhoneNumber
            // 
            this.colPhoneNumber.FieldName = "PhoneNumber";
            this.colPhoneNumber.Name = "colPhoneNumber";
            this.colPhoneNumber.Visible = true;
            this.colPhoneNumber.VisibleIndex = 1;
            // 
            // ColFullName
            // 
            this.ColFullName.Caption = "Full name";
            this.ColFullName.FieldName = "FullName";
            this.ColFullName.Name = "ColFullName";
            this.ColFullName.Visible = true;
            this.ColFullName.VisibleIndex = 0;
            // 
            // TxtEmail
            // 
            this.TxtEmail._NoHighLight = false;
            this.TxtEmail._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtEmail.Location = new System.Drawing.Point(86, 179);
            this.TxtEmail.Name = "TxtEmail";
            this.TxtEmail.Size = new System.Drawing.Size(266, 20);
            this.TxtEmail.StyleController = this.layoutControl1;
            this.TxtEmail.TabIndex = 20;
            conditionValidationRule2.ErrorText = "";
            conditionValidationRule2.Value1 = "@";
            this.dxValidationProvider1.SetValidationRule(this.TxtEmail, conditionValidationRule2);
            // 
            // TxtPhone
            // 
            this.TxtPhone._NoHighLight = false;
            this.TxtPhone._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtPhone.Location = new System.Drawing.Point(86, 155);
            this.TxtPhone.Name = "TxtPhone";
            this.TxtPhone.Size = new System.Drawing.Size(266, 20);
            this.TxtPhone.StyleController = this.layoutControl1;
            this.TxtPhone.TabIndex = 19;
            // 
            // LastNameText
            // 
            this.LastNameText._NoHighLight = false;
            this.LastNameText._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.LastNameText.Location = new System.Drawing.Point(86, 131);
            this.LastNameText.Name = "LastNameText";
            this.LastNameText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.LastNameText.Size = new System.Drawing.Size(266, 20);
            this.LastNameText.StyleController = this.layoutControl1;
            this.LastNameText.TabIndex = 18;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "Value required";
            this.dxValidationProvider1.SetValidationRule(this.LastNameText, conditionValidationRule3);
            // 
            // ItemsGrid
            // 
            this.ItemsGrid._AllowColorOverride = false;
            this.ItemsGrid._AllowDelete = false;
            this.ItemsGrid._AllowFillSelected = false;
            this.ItemsGrid._AllowMerge = false;
            this.ItemsGrid._CheckBoxSelectorFieldName = "";
            this.ItemsGrid._Editable = true;
            this.ItemsGrid._EditableWhite = true;
            this.ItemsGrid._HideGroupCaptionHeader = null;
            this.ItemsGrid._HightlightEditableColumns = false;
            this.ItemsGrid._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.ItemsGrid._IncludeGroupRowsInMultiSelect = true;
            this.ItemsGrid._ShowExpandButton = false;
            this.ItemsGrid._SummariesInGroupingRow = false;
            this.ItemsGrid._ViewExpanded = false;
            this.ItemsGrid.HighlightIfFocused = false;
            this.ItemsGrid.Location = new System.Drawing.Point(356, 234);
            this.ItemsGrid.MainView = this.ItemsGridView;
            this.ItemsGrid.Name = "ItemsGrid";
            this.ItemsGrid.Size = new System.Drawing.Size(709, 175);
            this.ItemsGrid.TabIndex = 13;
            this.ItemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ItemsGridView});
            // 
            // ItemsGridView
            // 
            this.ItemsGridView.ColumnPanelRowHeight = 0;
            this.ItemsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOptionCode,
            this.colOptionName,
            this.colUnitPriceInc,
            this.colUnits,
            this.colLineTotal});
            this.ItemsGridView.GridControl = this.ItemsGrid;
            this.ItemsGridView.Name = "ItemsGridView";
            this.ItemsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ItemsGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ItemsGridView.OptionsView.ShowGroupPanel = false;
            this.ItemsGridView.OptionsView.ShowIndicator = false;
            this.ItemsGridView.PreviewFieldName = "Description";
            this.ItemsGridView.RowHeight = 20;
            // 
            // colOptionCode
            // 
            this.colOptionCode.Caption = "Code";
            this.colOptionCode.FieldName = "OptionCode";
            this.colOptionCode.Name = "colOptionCode";
            this.colOptionCode.OptionsColumn.AllowEdit = false;
            this.colOptionCode.Width = 81;
            // 
            // colOptionName
            // 
            this.colOptionName.Caption = "Item";
            this.colOptionName.FieldName = "OptionName";
            this.colOptionName.Name = "colOptionName";
            this.colOptionName.OptionsColumn.AllowEdit = false;
            this.colOptionName.OptionsFilter.AllowAutoFilter = false;
            this.colOptionName.OptionsFilter.AllowFilter = false;
            this.colOptionName.Visible = true;
            this.colOptionName.VisibleIndex = 0;
            this.colOptionName.Width = 210;
            // 
            // colUnitPriceInc
            // 
            this.colUnitPriceInc.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitPriceInc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitPriceInc.Caption = "Price";
            this.colUnitPriceInc.DisplayFormat.FormatString = "$0.00";
            this.colUnitPriceInc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPriceInc.FieldName = "UnitPriceInc";
            this.colUnitPriceInc.Name = "colUnitPriceInc";
            this.colUnitPriceInc.OptionsFilter.AllowAutoFilter = false;
            this.colUnitPriceInc.OptionsFilter.AllowFilter = false;
            this.colUnitPriceInc.Visible = true;
            this.colUnitPriceInc.VisibleIndex = 1;
            this.colUnitPriceInc.Width = 86;
            // 
            // colUnits
            // 
            this.colUnits.AppearanceCell.Options.UseTextOptions = true;
            this.colUnits.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnits.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnits.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnits.Caption = "Units";
            this.colUnits.FieldName = "Units";
            this.colUnits.Name = "colUnits";
            this.colUnits.OptionsFilter.AllowAutoFilter = false;
            this.colUnits.OptionsFilter.AllowFilter = false;
            this.colUnits.Visible = true;
            this.colUnits.VisibleIndex = 2;
            this.colUnits.Width = 63;
            // 
            // colLineTotal
            // 
            this.colLineTotal.AppearanceHeader.Options.UseTextOptions = true;
            this.colLineTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLineTotal.Caption = "Total";
            this.colLineTotal.DisplayFormat.FormatString = "$0.00";
            this.colLineTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLineTotal.FieldName = "LineValue";
            this.colLineTotal.Name = "colLineTotal";
            this.colLineTotal.OptionsFilter.AllowAutoFilter = false;
            this.colLineTotal.OptionsFilter.AllowFilter = false;
            this.colLineTotal.Visible = true;
            this.colLineTotal.VisibleIndex = 3;
            this.colLineTotal.Width = 68;
            // 
            // txtVoucher
            // 
            this.txtVoucher._NoHighLight = false;
            this.txtVoucher._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtVoucher.Location = new System.Drawing.Point(86, 357);
            this.txtVoucher.Name = "txtVoucher";
            this.txtVoucher.Size = new System.Drawing.Size(266, 20);
            this.txtVoucher.StyleController = this.layoutControl1;
            this.txtVoucher.TabIndex = 10;
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.btnClose.Location = new System.Drawing.Point(979, 547);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 36);
            this.btnClose.StyleController = this.layoutControl1;
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PublicNoteText
            // 
            this.PublicNoteText.HighlightIfFocused = true;
            this.PublicNoteText.Location = new System.Drawing.Point(86, 405);
            this.PublicNoteText.Name = "PublicNoteText";
            this.PublicNoteText.Size = new System.Drawing.Size(266, 50);
            this.PublicNoteText.StyleController = this.layoutControl1;
            this.PublicNoteText.TabIndex = 6;
            // 
            // TxtFirstName
            // 
            this.TxtFirstName._NoHighLight = false;
            this.TxtFirstName._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtFirstName.Location = new System.Drawing.Point(86, 107);
            this.TxtFirstName.Name = "TxtFirstName";
            this.TxtFirstName.Size = new System.Drawing.Size(266, 20);
            this.TxtFirstName.StyleController = this.layoutControl1;
            this.TxtFirstName.TabIndex = 4;
            // 
            // CalendarControl
            // 
            this.CalendarControl.AutoSize = false;
            this.CalendarControl.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CalendarControl.DateTime = new System.DateTime(2021, 6, 25, 0, 0, 0, 0);
            this.CalendarControl.EditValue = new System.DateTime(2021, 6, 25, 0, 0, 0, 0);
            this.CalendarControl.Location = new System.Drawing.Point(15, 77);
            this.CalendarControl.Name = "CalendarControl";
            this.CalendarControl.Size = new System.Drawing.Size(223, 506);
            this.CalendarControl.StyleController = this.layoutControl1;
            this.CalendarControl.TabIndex = 4;
            // 
            // ProductList
            // 
            this.ProductList._AddButton = false;
            this.ProductList._ClearButton = false;
            this.ProductList._MoreButton = false;
            this.ProductList._ValidateOnCloseup = false;
            this.ProductList.HighlightIfFocused = true;
            this.ProductList.Location = new System.Drawing.Point(316, 80);
            this.ProductList.Name = "ProductList";
            this.ProductList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ProductList.Size = new System.Drawing.Size(214, 20);
            this.ProductList.StyleController = this.layoutControl1;
            this.ProductList.TabIndex = 5;
            // 
            // RefreshHireButton
            // 
            this.RefreshHireButton.Location = new System.Drawing.Point(999, 77);
            this.RefreshHireButton.Name = "RefreshHireButton";
            this.RefreshHireButton.Size = new System.Drawing.Size(66, 26);
            this.RefreshHireButton.StyleController = this.layoutControl1;
            this.RefreshHireButton.TabIndex = 9;
            this.RefreshHireButton.Text = "Refresh";
            this.RefreshHireButton.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // DeparturesGrid
            // 
            this.DeparturesGrid.Location = new System.Drawing.Point(242, 107);
            this.DeparturesGrid.MainView = this.DeparturesGridView;
            this.DeparturesGrid.Name = "DeparturesGrid";
            this.DeparturesGrid.Size = new System.Drawing.Size(823, 476);
            this.DeparturesGrid.TabIndex = 8;
            this.DeparturesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.DeparturesGridView});
            // 
            // DeparturesGridView
            // 
            this.DeparturesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTime,
            this.colD0,
            this.colD1,
            this.colD2,
            this.colD3,
            this.colD4,
            this.colD5,
            this.colD6});
            this.DeparturesGridView.GridControl = this.DeparturesGrid;
            this.DeparturesGridView.Name = "DeparturesGridView";
            this.DeparturesGridView.OptionsBehavior.Editable = false;
            this.DeparturesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.DeparturesGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.DeparturesGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.DeparturesGridView.OptionsView.ShowGroupPanel = false;
            this.DeparturesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.DeparturesGridView.OptionsView.ShowIndicator = false;
            this.DeparturesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.DeparturesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTime, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colTime
            // 
            this.colTime.Caption = "Time";
            this.colTime.FieldName = "time";
            this.colTime.Name = "colTime";
            this.colTime.OptionsColumn.AllowEdit = false;
            this.colTime.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colTime.OptionsColumn.AllowIncrementalSearch = false;
            this.colTime.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTime.OptionsColumn.AllowMove = false;
            this.colTime.OptionsColumn.AllowShowHide = false;
            this.colTime.OptionsColumn.AllowSize = false;
            this.colTime.OptionsColumn.FixedWidth = true;
            this.colTime.OptionsFilter.AllowAutoFilter = false;
            this.colTime.OptionsFilter.AllowFilter = false;
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 0;
            // 
            // colD0
            // 
            this.colD0.AppearanceCell.Options.UseTextOptions = true;
            this.colD0.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD0.AppearanceHeader.Options.UseTextOptions = true;
            this.colD0.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD0.FieldName = "d0";
            this.colD0.Name = "colD0";
            this.colD0.OptionsColumn.AllowEdit = false;
            this.colD0.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colD0.OptionsColumn.AllowIncrementalSearch = false;
            this.colD0.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colD0.OptionsColumn.AllowMove = false;
            this.colD0.OptionsColumn.AllowShowHide = false;
            this.colD0.OptionsColumn.AllowSize = false;
            this.colD0.OptionsColumn.FixedWidth = true;
            this.colD0.OptionsFilter.AllowAutoFilter = false;
            this.colD0.OptionsFilter.AllowFilter = false;
            this.colD0.Visible = true;
            this.colD0.VisibleIndex = 1;
            // 
            // colD1
            // 
            this.colD1.AppearanceCell.Options.UseTextOptions = true;
            this.colD1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD1.AppearanceHeader.Options.UseTextOptions = true;
            this.colD1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD1.FieldName = "d1";
            this.colD1.Name = "colD1";
            this.colD1.OptionsColumn.AllowEdit = false;
            this.colD1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colD1.OptionsColumn.AllowIncrementalSearch = false;
            this.colD1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colD1.OptionsColumn.AllowMove = false;
            this.colD1.OptionsColumn.AllowShowHide = false;
            this.colD1.OptionsColumn.AllowSize = false;
            this.colD1.OptionsColumn.FixedWidth = true;
            this.colD1.OptionsFilter.AllowAutoFilter = false;
            this.colD1.OptionsFilter.AllowFilter = false;
            this.colD1.Visible = true;
            this.colD1.VisibleIndex = 2;
            // 
            // colD2
            // 
            this.colD2.AppearanceCell.Options.UseTextOptions = true;
            this.colD2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD2.AppearanceHeader.Options.UseTextOptions = true;
            this.colD2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD2.FieldName = "d2";
            this.colD2.Name = "colD2";
            this.colD2.OptionsColumn.AllowEdit = false;
            this.colD2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colD2.OptionsColumn.AllowIncrementalSearch = false;
            this.colD2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colD2.OptionsColumn.AllowMove = false;
            this.colD2.OptionsColumn.AllowShowHide = false;
            this.colD2.OptionsColumn.AllowSize = false;
            this.colD2.OptionsColumn.FixedWidth = true;
            this.colD2.OptionsFilter.AllowAutoFilter = false;
            this.colD2.OptionsFilter.AllowFilter = false;
            this.colD2.Visible = true;
            this.colD2.VisibleIndex = 3;
            // 
            // colD3
            // 
            this.colD3.AppearanceCell.Options.UseTextOptions = true;
            this.colD3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD3.AppearanceHeader.Options.UseTextOptions = true;
            this.colD3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD3.FieldName = "d3";
            this.colD3.Name = "colD3";
            this.colD3.OptionsColumn.AllowEdit = false;
            this.colD3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colD3.OptionsColumn.AllowIncrementalSearch = false;
            this.colD3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colD3.OptionsColumn.AllowMove = false;
            this.colD3.OptionsColumn.AllowShowHide = false;
            this.colD3.OptionsColumn.AllowSize = false;
            this.colD3.OptionsColumn.FixedWidth = true;
            this.colD3.OptionsFilter.AllowAutoFilter = false;
            this.colD3.OptionsFilter.AllowFilter = false;
            this.colD3.Visible = true;
            this.colD3.VisibleIndex = 4;
            // 
            // colD4
            // 
            this.colD4.AppearanceCell.Options.UseTextOptions = true;
            this.colD4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD4.AppearanceHeader.Options.UseTextOptions = true;
            this.colD4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD4.FieldName = "d4";
            this.colD4.Name = "colD4";
            this.colD4.OptionsColumn.AllowEdit = false;
            this.colD4.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colD4.OptionsColumn.AllowIncrementalSearch = false;
            this.colD4.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colD4.OptionsColumn.AllowMove = false;
            this.colD4.OptionsColumn.AllowShowHide = false;
            this.colD4.OptionsColumn.AllowSize = false;
            this.colD4.OptionsColumn.FixedWidth = true;
            this.colD4.OptionsFilter.AllowAutoFilter = false;
            this.colD4.OptionsFilter.AllowFilter = false;
            this.colD4.Visible = true;
            this.colD4.VisibleIndex = 5;
            // 
            // colD5
            // 
            this.colD5.AppearanceCell.Options.UseTextOptions = true;
            this.colD5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD5.AppearanceHeader.Options.UseTextOptions = true;
            this.colD5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD5.FieldName = "d5";
            this.colD5.Name = "colD5";
            this.colD5.OptionsColumn.AllowEdit = false;
            this.colD5.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colD5.OptionsColumn.AllowIncrementalSearch = false;
            this.colD5.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colD5.OptionsColumn.AllowMove = false;
            this.colD5.OptionsColumn.AllowShowHide = false;
            this.colD5.OptionsColumn.AllowSize = false;
            this.colD5.OptionsColumn.FixedWidth = true;
            this.colD5.OptionsFilter.AllowAutoFilter = false;
            this.colD5.OptionsFilter.AllowFilter = false;
            this.colD5.Visible = true;
            this.colD5.VisibleIndex = 6;
            // 
            // colD6
            // 
            this.colD6.AppearanceCell.Options.UseTextOptions = true;
            this.colD6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD6.AppearanceHeader.Options.UseTextOptions = true;
            this.colD6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD6.FieldName = "d6";
            this.colD6.Name = "colD6";
            this.colD6.OptionsColumn.AllowEdit = false;
            this.colD6.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colD6.OptionsColumn.AllowIncrementalSearch = false;
            this.colD6.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colD6.OptionsColumn.AllowMove = false;
            this.colD6.OptionsColumn.AllowShowHide = false;
            this.colD6.OptionsColumn.AllowSize = false;
            this.colD6.OptionsColumn.FixedWidth = true;
            this.colD6.OptionsFilter.AllowAutoFilter = false;
            this.colD6.OptionsFilter.AllowFilter = false;
            this.colD6.Visible = true;
            this.colD6.VisibleIndex = 7;
            // 
            // ResourceCount
            // 
            this.ResourceCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ResourceCount.Location = new System.Drawing.Point(716, 80);
            this.ResourceCount.Name = "ResourceCount";
            this.ResourceCount.Properties.Appearance.Options.UseTextOptions = true;
            this.ResourceCount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ResourceCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up)});
            this.ResourceCount.Properties.IsFloatValue = false;
            this.ResourceCount.Properties.Mask.EditMask = "N00";
            this.ResourceCount.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.ResourceCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ResourceCount.Size = new System.Drawing.Size(73, 20);
            this.ResourceCount.StyleController = this.layoutControl1;
            this.ResourceCount.TabIndex = 37;
            // 
            // PaymentsLabel
            // 
            this.PaymentsLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.PaymentsLabel.Appearance.Options.UseFont = true;
            this.PaymentsLabel.Appearance.Options.UseTextOptions = true;
            this.PaymentsLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.PaymentsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.PaymentsLabel.Location = new System.Drawing.Point(427, 415);
            this.PaymentsLabel.Name = "PaymentsLabel";
            this.PaymentsLabel.Padding = new System.Windows.Forms.Padding(5);
            this.PaymentsLabel.Size = new System.Drawing.Size(105, 23);
            this.PaymentsLabel.StyleController = this.layoutControl1;
            this.PaymentsLabel.TabIndex = 36;
            this.PaymentsLabel.Text = "$0.00";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lblProduct,
            this.TabGroup,
            this.layoutControlItem31,
            this.lblDateTime});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 0);
            this.Root.Size = new System.Drawing.Size(1080, 592);
            this.Root.TextVisible = false;
            // 
            // lblProduct
            // 
            this.lblProduct.AllowHotTrack = false;
            this.lblProduct.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblProduct.AppearanceItemCaption.Options.UseFont = true;
            this.lblProduct.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lblProduct.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblProduct.Location = new System.Drawing.Point(0, 0);
            this.lblProduct.MaxSize = new System.Drawing.Size(0, 35);
            this.lblProduct.MinSize = new System.Drawing.Size(150, 35);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(617, 35);
            this.lblProduct.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblProduct.Text = "Product name";
            this.lblProduct.TextSize = new System.Drawing.Size(59, 0);
            this.lblProduct.TextVisible = true;
            // 
            // TabGroup
            // 
            this.TabGroup.Location = new System.Drawing.Point(0, 35);
            this.TabGroup.Name = "TabGroup";
            this.TabGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.TabGroup.SelectedTabPage = this.EditBookingTab;
            this.TabGroup.Size = new System.Drawing.Size(1068, 551);
            this.TabGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.HireTab,
            this.PersonTab,
            this.EditBookingTab,
            this.HistoryTab,
            this.layoutControlGroup1});
            // 
            // HistoryTab
            // 
            this.HistoryTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23});
            this.HistoryTab.Location = new System.Drawing.Point(0, 0);
            this.HistoryTab.Name = "HistoryTab";
            this.HistoryTab.Size = new System.Drawing.Size(1054, 510);
            this.HistoryTab.Text = "History";
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.HistoryGrid;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(1054, 510);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // HireTab
            // 
            this.HireTab.CustomizationFormText = "Date selection";
            this.HireTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem27,
            this.layoutControlItem28,
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem32,
            this.layoutControlItem33,
            this.emptySpaceItem9});
            this.HireTab.Location = new System.Drawing.Point(0, 0);
            this.HireTab.Name = "HireTab";
            this.HireTab.Size = new System.Drawing.Size(1054, 510);
            this.HireTab.Text = "Hire selection";
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.CalendarControl;
            this.layoutControlItem27.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem27.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem27.MaxSize = new System.Drawing.Size(227, 0);
            this.layoutControlItem27.MinSize = new System.Drawing.Size(227, 223);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(227, 510);
            this.layoutControlItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem27.Text = "layoutControlItem1";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.ProductList;
            this.layoutControlItem28.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem28.CustomizationFormText = "Product";
            this.layoutControlItem28.Location = new System.Drawing.Point(227, 0);
            this.layoutControlItem28.MaxSize = new System.Drawing.Size(302, 27);
            this.layoutControlItem28.MinSize = new System.Drawing.Size(302, 27);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layoutControlItem28.Size = new System.Drawing.Size(302, 30);
            this.layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem28.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 3, 0);
            this.layoutControlItem28.Text = "Product";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.RefreshHireButton;
            this.layoutControlItem29.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem29.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem29.Location = new System.Drawing.Point(984, 0);
            this.layoutControlItem29.MaxSize = new System.Drawing.Size(70, 30);
            this.layoutControlItem29.MinSize = new System.Drawing.Size(70, 30);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(70, 30);
            this.layoutControlItem29.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem29.Text = "layoutControlItem6";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.DeparturesGrid;
            this.layoutControlItem30.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem30.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem30.Location = new System.Drawing.Point(227, 30);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(827, 480);
            this.layoutControlItem30.Text = "layoutControlItem5";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.ResourceCount;
            this.layoutControlItem32.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem32.CustomizationFormText = "Pools";
            this.layoutControlItem32.Location = new System.Drawing.Point(658, 0);
            this.layoutControlItem32.MaxSize = new System.Drawing.Size(130, 24);
            this.layoutControlItem32.MinSize = new System.Drawing.Size(130, 24);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layoutControlItem32.Size = new System.Drawing.Size(130, 30);
            this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem32.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 3, 0);
            this.layoutControlItem32.Text = "Pools";
            this.layoutControlItem32.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(35, 13);
            this.layoutControlItem32.TextToControlDistance = 5;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.TransportRequiredList;
            this.layoutControlItem33.CustomizationFormText = "Transport";
            this.layoutControlItem33.Location = new System.Drawing.Point(788, 0);
            this.layoutControlItem33.MinSize = new System.Drawing.Size(135, 27);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 7);
            this.layoutControlItem33.Size = new System.Drawing.Size(196, 30);
            this.layoutControlItem33.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem33.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 3, 0);
            this.layoutControlItem33.Text = "Transport";
            this.layoutControlItem33.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem33.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem33.TextToControlDistance = 5;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(529, 0);
            this.emptySpaceItem9.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(129, 30);
            this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // PersonTab
            // 
            this.PersonTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlItem11,
            this.layoutControlItem9,
            this.layoutControlItem19,
            this.emptySpaceItem8,
            this.layoutControlItem24,
            this.layoutControlItem16});
            this.PersonTab.Location = new System.Drawing.Point(0, 0);
            this.PersonTab.Name = "PersonTab";
            this.PersonTab.Size = new System.Drawing.Size(1054, 510);
            this.PersonTab.Text = "New booking / customer search";
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 470);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(364, 40);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.CustomersGrid;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 35);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(732, 435);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.SearchText;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 20, 7, 2);
            this.layoutControlItem9.Size = new System.Drawing.Size(652, 35);
            this.layoutControlItem9.Text = "Search";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.btnNewCustomer;
            this.layoutControlItem19.Location = new System.Drawing.Point(364, 470);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(454, 470);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(600, 40);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.BtnSearch;
            this.layoutControlItem24.Location = new System.Drawing.Point(652, 0);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(80, 35);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(80, 35);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(80, 35);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.DetailVGrid;
            this.layoutControlItem16.Location = new System.Drawing.Point(732, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(322, 470);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // EditBookingTab
            // 
            this.EditBookingTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.PriceOptionGridContainer,
            this.layoutGroup_Customer,
            this.layoutGroupBooking,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.emptySpaceItem1,
            this.layoutControlItem15,
            this.layoutControlItem22,
            this.layoutControlItem3,
            this.emptySpaceItem3,
            this.BalanceLayoutItem,
            this.emptySpaceItem4,
            this.layoutControlItem26,
            this.TransportListContainer,
            this.emptySpaceItem5,
            this.StatusDropListLayoutItem,
            this.layoutControlItem6,
            this.emptySpaceItem6,
            this.emptySpaceItem7,
            this.PivotedGridContainer,
            this.layoutControlItem34,
            this.BalanceLayoutItem1});
            this.EditBookingTab.Location = new System.Drawing.Point(0, 0);
            this.EditBookingTab.Name = "EditBookingTab";
            this.EditBookingTab.Size = new System.Drawing.Size(1054, 510);
            this.EditBookingTab.Text = "Edit booking";
            // 
            // PriceOptionGridContainer
            // 
            this.PriceOptionGridContainer.Control = this.ItemsGrid;
            this.PriceOptionGridContainer.Location = new System.Drawing.Point(341, 157);
            this.PriceOptionGridContainer.Name = "PriceOptionGridContainer";
            this.PriceOptionGridContainer.Size = new System.Drawing.Size(713, 179);
            this.PriceOptionGridContainer.TextSize = new System.Drawing.Size(0, 0);
            this.PriceOptionGridContainer.TextVisible = false;
            // 
            // layoutGroup_Customer
            // 
            this.layoutGroup_Customer.GroupBordersVisible = false;
            this.layoutGroup_Customer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem14,
            this.layoutControlItem8,
            this.layoutControlItem12,
            this.CustomerLayoutControlItem,
            this.layoutControlItem4});
            this.layoutGroup_Customer.Location = new System.Drawing.Point(0, 30);
            this.layoutGroup_Customer.Name = "layoutGroup_Customer";
            this.layoutGroup_Customer.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutGroup_Customer.Size = new System.Drawing.Size(341, 176);
            this.layoutGroup_Customer.Text = "Customer";
            this.layoutGroup_Customer.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.TxtFirstName;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(341, 24);
            this.layoutControlItem1.Text = "First name";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.LastNameText;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(341, 24);
            this.layoutControlItem14.Text = "Last name";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.TxtPhone;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(341, 24);
            this.layoutControlItem8.Text = "Phone";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.TxtEmail;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(341, 24);
            this.layoutControlItem12.Text = "Email";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(59, 13);
            // 
            // CustomerLayoutControlItem
            // 
            this.CustomerLayoutControlItem.Control = this.txtCustomerNote;
            this.CustomerLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.CustomerLayoutControlItem.Name = "CustomerLayoutControlItem";
            this.CustomerLayoutControlItem.Size = new System.Drawing.Size(341, 56);
            this.CustomerLayoutControlItem.Text = "Note";
            this.CustomerLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.CustomerLayoutControlItem.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lstMarketingRegion;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(341, 24);
            this.layoutControlItem4.Text = "Country";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutGroupBooking
            // 
            this.layoutGroupBooking.GroupBordersVisible = false;
            this.layoutGroupBooking.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlItem7,
            this.OperatorNoteContainer,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.PrivateNoteContainer});
            this.layoutGroupBooking.Location = new System.Drawing.Point(0, 232);
            this.layoutGroupBooking.Name = "layoutGroupBooking";
            this.layoutGroupBooking.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutGroupBooking.Size = new System.Drawing.Size(341, 238);
            this.layoutGroupBooking.Text = "Booking";
            this.layoutGroupBooking.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.AccountList;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(341, 24);
            this.layoutControlItem13.Text = "Agent";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtVoucher;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(341, 24);
            this.layoutControlItem7.Text = "Voucher";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(59, 13);
            // 
            // OperatorNoteContainer
            // 
            this.OperatorNoteContainer.Control = this.PublicNoteText;
            this.OperatorNoteContainer.Location = new System.Drawing.Point(0, 96);
            this.OperatorNoteContainer.Name = "OperatorNoteContainer";
            this.OperatorNoteContainer.Size = new System.Drawing.Size(341, 54);
            this.OperatorNoteContainer.Text = "Public note";
            this.OperatorNoteContainer.TextLocation = DevExpress.Utils.Locations.Top;
            this.OperatorNoteContainer.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.lstExtraInfo;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(341, 24);
            this.layoutControlItem20.Text = "Extra info";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.lstSaleType;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(341, 24);
            this.layoutControlItem21.Text = "Sale type";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(59, 13);
            // 
            // PrivateNoteContainer
            // 
            this.PrivateNoteContainer.Control = this.PrivateNoteText;
            this.PrivateNoteContainer.Location = new System.Drawing.Point(0, 150);
            this.PrivateNoteContainer.Name = "PrivateNoteContainer";
            this.PrivateNoteContainer.Size = new System.Drawing.Size(341, 88);
            this.PrivateNoteContainer.Text = "Private note";
            this.PrivateNoteContainer.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.lblCustomer;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(14, 26);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(301, 30);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.btnEditCustomer;
            this.layoutControlItem18.Location = new System.Drawing.Point(301, 0);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(40, 26);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(40, 26);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(40, 30);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblBooking;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 206);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(14, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(341, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnClose;
            this.layoutControlItem5.Location = new System.Drawing.Point(964, 470);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(521, 470);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(353, 40);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.btnSave;
            this.layoutControlItem15.Location = new System.Drawing.Point(874, 470);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.TransactionsGrid;
            this.layoutControlItem22.Location = new System.Drawing.Point(341, 363);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(0, 80);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(104, 80);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(713, 80);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ToPosButton;
            this.layoutControlItem3.Location = new System.Drawing.Point(341, 470);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(110, 470);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(231, 40);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // BalanceLayoutItem
            // 
            this.BalanceLayoutItem.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.BalanceLayoutItem.AppearanceItemCaption.Options.UseFont = true;
            this.BalanceLayoutItem.Control = this.BalanceLabel;
            this.BalanceLayoutItem.Location = new System.Drawing.Point(874, 443);
            this.BalanceLayoutItem.MaxSize = new System.Drawing.Size(180, 27);
            this.BalanceLayoutItem.MinSize = new System.Drawing.Size(180, 27);
            this.BalanceLayoutItem.Name = "BalanceLayoutItem";
            this.BalanceLayoutItem.Size = new System.Drawing.Size(180, 27);
            this.BalanceLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.BalanceLayoutItem.Text = "Balance";
            this.BalanceLayoutItem.TextSize = new System.Drawing.Size(59, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(341, 443);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(533, 27);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.FunctionsButton;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 470);
            this.layoutControlItem26.MaxSize = new System.Drawing.Size(110, 40);
            this.layoutControlItem26.MinSize = new System.Drawing.Size(110, 40);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(110, 40);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // TransportListContainer
            // 
            this.TransportListContainer.Control = this.TransportPaxList;
            this.TransportListContainer.Location = new System.Drawing.Point(787, 336);
            this.TransportListContainer.MaxSize = new System.Drawing.Size(267, 0);
            this.TransportListContainer.MinSize = new System.Drawing.Size(267, 24);
            this.TransportListContainer.Name = "TransportListContainer";
            this.TransportListContainer.Size = new System.Drawing.Size(267, 27);
            this.TransportListContainer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.TransportListContainer.Text = "Transport ";
            this.TransportListContainer.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.TransportListContainer.TextSize = new System.Drawing.Size(50, 13);
            this.TransportListContainer.TextToControlDistance = 5;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(521, 336);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(266, 27);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // StatusDropListLayoutItem
            // 
            this.StatusDropListLayoutItem.Control = this.StatusDropList;
            this.StatusDropListLayoutItem.Location = new System.Drawing.Point(457, 0);
            this.StatusDropListLayoutItem.Name = "StatusDropListLayoutItem";
            this.StatusDropListLayoutItem.Size = new System.Drawing.Size(279, 30);
            this.StatusDropListLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this.StatusDropListLayoutItem.Text = "Status";
            this.StatusDropListLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.StatusDropListLayoutItem.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.RefreshBookingButton;
            this.layoutControlItem6.Location = new System.Drawing.Point(984, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(70, 30);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(70, 30);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(70, 30);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(341, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(116, 30);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(736, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(248, 30);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // PivotedGridContainer
            // 
            this.PivotedGridContainer.Control = this.PivotedGrid;
            this.PivotedGridContainer.Location = new System.Drawing.Point(341, 30);
            this.PivotedGridContainer.Name = "PivotedGridContainer";
            this.PivotedGridContainer.Size = new System.Drawing.Size(713, 127);
            this.PivotedGridContainer.TextSize = new System.Drawing.Size(0, 0);
            this.PivotedGridContainer.TextVisible = false;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.ToSchedulerButton;
            this.layoutControlItem34.Location = new System.Drawing.Point(431, 470);
            this.layoutControlItem34.MaxSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem34.MinSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem34.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem34.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem34.TextVisible = false;
            // 
            // BalanceLayoutItem1
            // 
            this.BalanceLayoutItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BalanceLayoutItem1.AppearanceItemCaption.Options.UseFont = true;
            this.BalanceLayoutItem1.Control = this.PaymentsLabel;
            this.BalanceLayoutItem1.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.BalanceLayoutItem1.CustomizationFormText = "Balance";
            this.BalanceLayoutItem1.Location = new System.Drawing.Point(341, 336);
            this.BalanceLayoutItem1.MaxSize = new System.Drawing.Size(180, 27);
            this.BalanceLayoutItem1.MinSize = new System.Drawing.Size(180, 27);
            this.BalanceLayoutItem1.Name = "BalanceLayoutItem1";
            this.BalanceLayoutItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            this.BalanceLayoutItem1.Size = new System.Drawing.Size(180, 27);
            this.BalanceLayoutItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.BalanceLayoutItem1.Text = "Payments";
            this.BalanceLayoutItem1.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1054, 510);
            this.layoutControlGroup1.Text = "Detail";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.JsonSourceMemo;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(1054, 510);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.CheckinCodeText;
            this.layoutControlItem31.Location = new System.Drawing.Point(933, 0);
            this.layoutControlItem31.MaxSize = new System.Drawing.Size(135, 35);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(135, 35);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem31.Size = new System.Drawing.Size(135, 35);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // lblDateTime
            // 
            this.lblDateTime.AllowHotTrack = false;
            this.lblDateTime.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lblDateTime.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDateTime.Location = new System.Drawing.Point(617, 0);
            this.lblDateTime.MaxSize = new System.Drawing.Size(0, 35);
            this.lblDateTime.MinSize = new System.Drawing.Size(315, 35);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.lblDateTime.Size = new System.Drawing.Size(316, 35);
            this.lblDateTime.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblDateTime.Text = "23 December 2019   9am -> 10am";
            this.lblDateTime.TextSize = new System.Drawing.Size(59, 0);
            this.lblDateTime.TextVisible = true;
            // 
            // dxValidationProvider1
            // 
            this.dxValidationProvider1.ValidateHiddenControls = false;
            this.dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // TimerRefresh
            // 
            this.TimerRefresh.Tick += new System.EventHandler(this.TimerRefresh_Tick);
            // 
            // SchedulerBookingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 598);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Glow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SchedulerBookingForm.IconOptions.Icon")));
            this.Name = "SchedulerBookingForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.Text = "Booking";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PrivateNoteText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckinCodeText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JsonSourceMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransportRequiredList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransportPaxList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PivotedGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HireBookingsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PivotedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailVGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusDropList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSaleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstExtraInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMarketingRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccountList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastNameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PublicNoteText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalendarControl.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeparturesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeparturesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResourceCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HireTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditBookingTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PriceOptionGridContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup_Customer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupBooking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorNoteContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrivateNoteContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BalanceLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransportListContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusDropListLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PivotedGridContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BalanceLayoutItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton BtnSearch;
        private WelraRix.App.UiControls.MemoEx PrivateNoteText;
        private DevExpress.XtraEditors.SimpleButton ToSchedulerButton;
        private DevExpress.XtraEditors.TextEdit CheckinCodeText;
        private DevExpress.XtraEditors.MemoEdit JsonSourceMemo;
        private WelraRix.App.UiControls.DropListEx TransportRequiredList;
        private WelraRix.App.UiControls.DropListEx TransportPaxList;
        private DevExpress.XtraEditors.SimpleButton RefreshBookingButton;
        private DevExpress.XtraGrid.GridControl PivotedGrid;
        private System.Windows.Forms.BindingSource HireBookingsBS;
        private DevExpress.XtraGrid.Views.Grid.GridView PivotedGridView;
        private DevExpress.XtraGrid.Columns.GridColumn ColResourceName;
        private DevExpress.XtraGrid.Columns.GridColumn ColAdults;
        private DevExpress.XtraGrid.Columns.GridColumn ColChildren;
        private DevExpress.XtraGrid.Columns.GridColumn ColPrice;
        private DevExpress.XtraGrid.Columns.GridColumn ColBookID;
        private DevExpress.XtraVerticalGrid.VGridControl DetailVGrid;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row;
        private DevExpress.XtraEditors.DropDownButton FunctionsButton;
        private WelraRix.App.UiControls.DropListEx StatusDropList;
        private DevExpress.XtraEditors.LabelControl BalanceLabel;
        private DevExpress.XtraEditors.SimpleButton ToPosButton;
        private WelraRix.App.UiControls.MemoEx txtCustomerNote;
        private WelraRix.App.UiControls.GridEx HistoryGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView HistoryGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colHistoryDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colHistoryTxt;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn Colfk_TourBooking;
        private WelraRix.App.UiControls.GridEx TransactionsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView TransactionsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colTransDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn ColTransNote;
        private DevExpress.XtraGrid.Columns.GridColumn colTransAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colTransRowType;
        private DevExpress.XtraGrid.Columns.GridColumn colTransAccountCode;
        private WelraRix.App.UiControls.DropListEx lstSaleType;
        private WelraRix.App.UiControls.DropListEx lstExtraInfo;
        private WelraRix.App.UiControls.DropListEx lstMarketingRegion;
        private DevExpress.XtraEditors.SimpleButton btnNewCustomer;
        private DevExpress.XtraEditors.LabelControl lblBooking;
        private DevExpress.XtraEditors.SimpleButton btnEditCustomer;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private WelraRix.App.UiControls.DropListEx AccountList;
        private WelraRix.App.UiControls.TextEx SearchText;
        private DevExpress.XtraGrid.GridControl CustomersGrid;
        private System.Windows.Forms.BindingSource bsPersonSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView CustomersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colBalance;
        private DevExpress.XtraGrid.Columns.GridColumn colEmailAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Person;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketingRegion;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colNxID;
        private DevExpress.XtraGrid.Columns.GridColumn colPhoneNumber;
        private DevExpress.XtraGrid.Columns.GridColumn ColFullName;
        private WelraRix.App.UiControls.TextEx TxtEmail;
        private WelraRix.App.UiControls.TextEx TxtPhone;
        private WelraRix.App.UiControls.TextEx LastNameText;
        private WelraRix.App.UiControls.GridEx ItemsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView ItemsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPriceInc;
        private DevExpress.XtraGrid.Columns.GridColumn colUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colLineTotal;
        private WelraRix.App.UiControls.TextEx txtVoucher;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private WelraRix.App.UiControls.MemoEx PublicNoteText;
        private WelraRix.App.UiControls.TextEx TxtFirstName;
        private DevExpress.XtraEditors.Controls.CalendarControl CalendarControl;
        private WelraRix.App.UiControls.DropListEx ProductList;
        private DevExpress.XtraEditors.SimpleButton RefreshHireButton;
        private DevExpress.XtraGrid.GridControl DeparturesGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView DeparturesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private DevExpress.XtraGrid.Columns.GridColumn colD0;
        private DevExpress.XtraGrid.Columns.GridColumn colD1;
        private DevExpress.XtraGrid.Columns.GridColumn colD2;
        private DevExpress.XtraGrid.Columns.GridColumn colD3;
        private DevExpress.XtraGrid.Columns.GridColumn colD4;
        private DevExpress.XtraGrid.Columns.GridColumn colD5;
        private DevExpress.XtraGrid.Columns.GridColumn colD6;
        private DevExpress.XtraEditors.SpinEdit ResourceCount;
        private DevExpress.XtraEditors.LabelControl PaymentsLabel;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem lblProduct;
        private DevExpress.XtraLayout.TabbedControlGroup TabGroup;
        private DevExpress.XtraLayout.LayoutControlGroup HistoryTab;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlGroup HireTab;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.LayoutControlGroup PersonTab;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlGroup EditBookingTab;
        private DevExpress.XtraLayout.LayoutControlItem PriceOptionGridContainer;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroup_Customer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem CustomerLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupBooking;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem OperatorNoteContainer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem PrivateNoteContainer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem BalanceLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem TransportListContainer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem StatusDropListLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem PivotedGridContainer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem BalanceLayoutItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.EmptySpaceItem lblDateTime;
        private System.Windows.Forms.Timer TimerSearch;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private System.Windows.Forms.Timer TimerRefresh;
    }
}
