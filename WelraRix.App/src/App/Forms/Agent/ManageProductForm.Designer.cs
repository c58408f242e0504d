namespace WelraRix.App.Forms.Agent
{
    public partial class ManageProductForm : WelraRix.Components.GUI.FormEx
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject shader = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions imageOptions = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.bsContactNote = new System.Windows.Forms.BindingSource(this.components);
            this.bsPricing = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridProduct = new WelraRix.App.UiControls.GridEx();
            this.bsProduct = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewProduct = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupType1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupType2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEx3 = new WelraRix.App.UiControls.MemoEx();
            this.textEx12 = new WelraRix.App.UiControls.TextEx();
            this.txtTicketNote = new WelraRix.App.UiControls.MemoEx();
            this.memoEx2 = new WelraRix.App.UiControls.MemoEx();
            this.textEx17 = new WelraRix.App.UiControls.TextEx();
            this.textEx15 = new WelraRix.App.UiControls.TextEx();
            this.textEx18 = new WelraRix.App.UiControls.TextEx();
            this.dlbProdGroup1 = new WelraRix.App.UiControls.ComboBoxEx();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.dlbProdGroup2 = new WelraRix.App.UiControls.ComboBoxEx();
            this.dlbProdGroup3 = new WelraRix.App.UiControls.ComboBoxEx();
            this.textEx14 = new WelraRix.App.UiControls.TextEx();
            this.textEx16 = new WelraRix.App.UiControls.TextEx();
            this.dlbProdType = new WelraRix.App.UiControls.DropListEx();
            this.dlbRegion = new WelraRix.App.UiControls.ComboBoxEx();
            this.gridProdNotes = new WelraRix.App.UiControls.GridEx();
            this.bsProdNote = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewProdNotes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNoteOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdNoteE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdNoteTxt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnManagePricing = new DevExpress.XtraEditors.DropDownButton();
            this.gridProdPrice = new WelraRix.App.UiControls.GridEx();
            this.gridViewProdPrice = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOptionCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostEx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceEx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommissionEx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommission = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommissionRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlacesPerUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCodeAs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridPriceSeason = new WelraRix.App.UiControls.GridEx();
            this.bsPriceSeason = new System.Windows.Forms.BindingSource(this.components);
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSeasonStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dlbAccountType = new WelraRix.App.UiControls.DropListEx();
            this.bsAccount = new System.Windows.Forms.BindingSource(this.components);
            this.textEx8 = new WelraRix.App.UiControls.TextEx();
            this.textEx5 = new WelraRix.App.UiControls.TextEx();
            this.textEx11 = new WelraRix.App.UiControls.TextEx();
            this.textEx6 = new WelraRix.App.UiControls.TextEx();
            this.textEx9 = new WelraRix.App.UiControls.TextEx();
            this.textEx10 = new WelraRix.App.UiControls.TextEx();
            this.textEx7 = new WelraRix.App.UiControls.TextEx();
            this.textEx4 = new WelraRix.App.UiControls.TextEx();
            this.memoEx1 = new WelraRix.App.UiControls.MemoEx();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabsProductDetail = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForProdTimes = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForRegion = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForProdName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForProdTypeE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForGroupType1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForGroupType2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForGroupType3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForKeyWords = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForOnlineCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForProdCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup14 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForAccountName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForCommission = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForExportGlCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForBankAccountNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ItemForAccountCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForGSTcode = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForExportAccountCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForBankAccountName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtContactCode = new WelraRix.App.UiControls.TextEx();
            this.bsContact = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.textEx25 = new WelraRix.App.UiControls.TextEx();
            this.chkActiveCompany = new DevExpress.XtraEditors.CheckEdit();
            this.textEx19 = new WelraRix.App.UiControls.TextEx();
            this.textEx20 = new WelraRix.App.UiControls.TextEx();
            this.textEx23 = new WelraRix.App.UiControls.TextEx();
            this.textEx22 = new WelraRix.App.UiControls.TextEx();
            this.gridContactNotes = new WelraRix.App.UiControls.GridEx();
            this.gridViewContactNotes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNoteOrder1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdNoteTxt1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdNoteE1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEx3 = new WelraRix.App.UiControls.TextEx();
            this.textEx26 = new WelraRix.App.UiControls.TextEx();
            this.textEx1 = new WelraRix.App.UiControls.TextEx();
            this.textEx21 = new WelraRix.App.UiControls.TextEx();
            this.textEx24 = new WelraRix.App.UiControls.TextEx();
            this.textEx2 = new WelraRix.App.UiControls.TextEx();
            this.dlbContactGroup = new WelraRix.App.UiControls.ComboBoxEx();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForCompanyName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForActive = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForMobile = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForPhone1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForPhone2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ItemForEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForAddr1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForAddr2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForAddr3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForAddr4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.chkShowInActiveProducts = new WelraRix.App.UiControls.CheckBoxEx();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.mainTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabProduct = new DevExpress.XtraTab.XtraTabPage();
            this.tabCompany = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TimerExecuteMethod = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsContactNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPricing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEx3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTicketNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbProdGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbProdGroup2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbProdGroup3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbProdType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProdNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProdNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProdNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProdPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProdPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPriceSeason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPriceSeason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbAccountType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabsProductDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForProdTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForProdName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForProdTypeE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGroupType1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGroupType2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGroupType3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForKeyWords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForOnlineCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForProdCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAccountName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCommission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForExportGlCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBankAccountNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAccountCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGSTcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForExportAccountCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBankAccountName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEx25.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActiveCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx23.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridContactNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewContactNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx26.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx24.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbContactGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPhone1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPhone2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddr3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddr4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowInActiveProducts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
            this.mainTabControl.SuspendLayout();
            this.tabProduct.SuspendLayout();
            this.tabCompany.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            this.SuspendLayout();
            // 
            // bsContactNote
            // 
            this.bsContactNote.DataSource = typeof(WelraRix.Server.Database.ProductNote);
            // 
            // bsPricing
            // 
            this.bsPricing.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bsPricing_AddingNew);
            this.bsPricing.DataSource = typeof(WelraRix.App.Data.Agent.PriceLineObj);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridProduct);
            this.layoutControl1.Controls.Add(this.memoEx3);
            this.layoutControl1.Controls.Add(this.textEx12);
            this.layoutControl1.Controls.Add(this.txtTicketNote);
            this.layoutControl1.Controls.Add(this.memoEx2);
            this.layoutControl1.Controls.Add(this.textEx17);
            this.layoutControl1.Controls.Add(this.textEx15);
            this.layoutControl1.Controls.Add(this.textEx18);
            this.layoutControl1.Controls.Add(this.dlbProdGroup1);
            this.layoutControl1.Controls.Add(this.checkEdit2);
            this.layoutControl1.Controls.Add(this.dlbProdGroup2);
            this.layoutControl1.Controls.Add(this.dlbProdGroup3);
            this.layoutControl1.Controls.Add(this.textEx14);
            this.layoutControl1.Controls.Add(this.textEx16);
            this.layoutControl1.Controls.Add(this.dlbProdType);
            this.layoutControl1.Controls.Add(this.dlbRegion);
            this.layoutControl1.Controls.Add(this.gridProdNotes);
            this.layoutControl1.Controls.Add(this.btnManagePricing);
            this.layoutControl1.Controls.Add(this.gridProdPrice);
            this.layoutControl1.Controls.Add(this.gridPriceSeason);
            this.layoutControl1.Controls.Add(this.dlbAccountType);
            this.layoutControl1.Controls.Add(this.textEx8);
            this.layoutControl1.Controls.Add(this.textEx5);
            this.layoutControl1.Controls.Add(this.textEx11);
            this.layoutControl1.Controls.Add(this.textEx6);
            this.layoutControl1.Controls.Add(this.textEx9);
            this.layoutControl1.Controls.Add(this.textEx10);
            this.layoutControl1.Controls.Add(this.textEx7);
            this.layoutControl1.Controls.Add(this.textEx4);
            this.layoutControl1.Controls.Add(this.memoEx1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(819, 360, 523, 350);
            this.layoutControl1.Root = this.layoutControlGroup7;
            this.layoutControl1.Size = new System.Drawing.Size(939, 451);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridProduct
            // 
            this.gridProduct._AllowColorOverride = false;
            this.gridProduct._AllowDelete = false;
            this.gridProduct._AllowFillSelected = true;
            this.gridProduct._AllowMerge = true;
            this.gridProduct._CheckBoxSelectorFieldName = "";
            this.gridProduct._Editable = true;
            this.gridProduct._EditableWhite = true;
            this.gridProduct._HideGroupCaptionHeader = null;
            this.gridProduct._HightlightEditableColumns = false;
            this.gridProduct._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridProduct._IncludeGroupRowsInMultiSelect = true;
            this.gridProduct._ShowExpandButton = false;
            this.gridProduct._SummariesInGroupingRow = false;
            this.gridProduct._ViewExpanded = false;
            this.gridProduct.DataSource = this.bsProduct;
            this.gridProduct.HighlightIfFocused = false;
            this.gridProduct.Location = new System.Drawing.Point(12, 12);
            this.gridProduct.MainView = this.gridViewProduct;
            this.gridProduct.Name = "gridProduct";
            this.gridProduct.Size = new System.Drawing.Size(915, 119);
            this.gridProduct.TabIndex = 28;
            this.gridProduct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewProduct});
            // 
            // bsProduct
            // 
            this.bsProduct.DataSource = typeof(WelraRix.Server.Database.Product);
            // 
            // gridViewProduct
            // 
            this.gridViewProduct.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colActive,
            this.colGroupType1,
            this.colGroupType2,
            this.colProdCode,
            this.colProdName,
            this.colProdType,
            this.colRegion});
            this.gridViewProduct.GridControl = this.gridProduct;
            this.gridViewProduct.Name = "gridViewProduct";
            this.gridViewProduct.OptionsView.ShowGroupPanel = false;
            // 
            // colActive
            // 
            this.colActive.FieldName = "Active";
            this.colActive.Name = "colActive";
            this.colActive.Visible = true;
            this.colActive.VisibleIndex = 6;
            this.colActive.Width = 63;
            // 
            // colGroupType1
            // 
            this.colGroupType1.Caption = "Grouping 1";
            this.colGroupType1.FieldName = "GroupType1";
            this.colGroupType1.Name = "colGroupType1";
            this.colGroupType1.Visible = true;
            this.colGroupType1.VisibleIndex = 4;
            this.colGroupType1.Width = 96;
            // 
            // colGroupType2
            // 
            this.colGroupType2.Caption = "Grouping 2";
            this.colGroupType2.FieldName = "GroupType2";
            this.colGroupType2.Name = "colGroupType2";
            this.colGroupType2.Visible = true;
            this.colGroupType2.VisibleIndex = 5;
            this.colGroupType2.Width = 78;
            // 
            // colProdCode
            // 
            this.colProdCode.Caption = "Code";
            this.colProdCode.FieldName = "ProdCode";
            this.colProdCode.Name = "colProdCode";
            this.colProdCode.OptionsColumn.AllowEdit = false;
            this.colProdCode.Visible = true;
            this.colProdCode.VisibleIndex = 0;
            this.colProdCode.Width = 52;
            // 
            // colProdName
            // 
            this.colProdName.Caption = "Name";
            this.colProdName.FieldName = "ProdName";
            this.colProdName.Name = "colProdName";
            this.colProdName.Visible = true;
            this.colProdName.VisibleIndex = 1;
            this.colProdName.Width = 282;
            // 
            // colProdType
            // 
            this.colProdType.Caption = "Product type";
            this.colProdType.FieldName = "ProdTypeE";
            this.colProdType.Name = "colProdType";
            this.colProdType.Visible = true;
            this.colProdType.VisibleIndex = 2;
            this.colProdType.Width = 82;
            // 
            // colRegion
            // 
            this.colRegion.FieldName = "Region";
            this.colRegion.Name = "colRegion";
            this.colRegion.Visible = true;
            this.colRegion.VisibleIndex = 3;
            // 
            // memoEx3
            // 
            this.memoEx3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "ItineraryNote", true));
            this.memoEx3.HighlightIfFocused = true;
            this.memoEx3.Location = new System.Drawing.Point(303, 342);
            this.memoEx3.Name = "memoEx3";
            this.memoEx3.Properties.NullValuePrompt = "Add useful information to appear on itineraries";
            this.memoEx3.Size = new System.Drawing.Size(324, 85);
            this.memoEx3.StyleController = this.layoutControl1;
            this.memoEx3.TabIndex = 40;
            // 
            // textEx12
            // 
            this.textEx12._NoHighLight = false;
            this.textEx12._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx12.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "Duration", true));
            this.textEx12.Location = new System.Drawing.Point(128, 270);
            this.textEx12.Name = "textEx12";
            this.textEx12.Size = new System.Drawing.Size(327, 20);
            this.textEx12.StyleController = this.layoutControl1;
            this.textEx12.TabIndex = 39;
            // 
            // txtTicketNote
            // 
            this.txtTicketNote.HighlightIfFocused = true;
            this.txtTicketNote.Location = new System.Drawing.Point(631, 342);
            this.txtTicketNote.Name = "txtTicketNote";
            this.txtTicketNote.Properties.NullValuePrompt = "Default note to print on customer tickets";
            this.txtTicketNote.Size = new System.Drawing.Size(284, 85);
            this.txtTicketNote.StyleController = this.layoutControl1;
            this.txtTicketNote.TabIndex = 34;
            // 
            // memoEx2
            // 
            this.memoEx2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "ProdDescription", true));
            this.memoEx2.HighlightIfFocused = true;
            this.memoEx2.Location = new System.Drawing.Point(24, 342);
            this.memoEx2.Name = "memoEx2";
            this.memoEx2.Properties.NullValuePrompt = "Standard information about the product that can display on itineraries";
            this.memoEx2.Size = new System.Drawing.Size(275, 85);
            this.memoEx2.StyleController = this.layoutControl1;
            this.memoEx2.TabIndex = 29;
            // 
            // textEx17
            // 
            this.textEx17._NoHighLight = false;
            this.textEx17._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx17.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "ProdTimes", true));
            this.textEx17.Location = new System.Drawing.Point(128, 246);
            this.textEx17.Name = "textEx17";
            this.textEx17.Size = new System.Drawing.Size(327, 20);
            this.textEx17.StyleController = this.layoutControl1;
            this.textEx17.TabIndex = 19;
            // 
            // textEx15
            // 
            this.textEx15._NoHighLight = false;
            this.textEx15._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx15.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "OnlineCode", true));
            this.textEx15.Location = new System.Drawing.Point(563, 246);
            this.textEx15.Name = "textEx15";
            this.textEx15.Size = new System.Drawing.Size(352, 20);
            this.textEx15.StyleController = this.layoutControl1;
            this.textEx15.TabIndex = 13;
            // 
            // textEx18
            // 
            this.textEx18._NoHighLight = false;
            this.textEx18._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx18.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "KeyWords", true));
            this.textEx18.Location = new System.Drawing.Point(128, 294);
            this.textEx18.Name = "textEx18";
            this.textEx18.Properties.NullValuePrompt = "Separate keywords with a comma";
            this.textEx18.Size = new System.Drawing.Size(787, 20);
            this.textEx18.StyleController = this.layoutControl1;
            this.textEx18.TabIndex = 11;
            // 
            // dlbProdGroup1
            // 
            this.dlbProdGroup1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "GroupType1", true));
            this.dlbProdGroup1.HighlightIfFocused = true;
            this.dlbProdGroup1.Location = new System.Drawing.Point(128, 198);
            this.dlbProdGroup1.Name = "dlbProdGroup1";
            this.dlbProdGroup1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbProdGroup1.Size = new System.Drawing.Size(327, 20);
            this.dlbProdGroup1.StyleController = this.layoutControl1;
            this.dlbProdGroup1.TabIndex = 7;
            // 
            // checkEdit2
            // 
            this.checkEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "Active", true));
            this.checkEdit2.Location = new System.Drawing.Point(563, 270);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "";
            this.checkEdit2.Size = new System.Drawing.Size(352, 20);
            this.checkEdit2.StyleController = this.layoutControl1;
            this.checkEdit2.TabIndex = 5;
            // 
            // dlbProdGroup2
            // 
            this.dlbProdGroup2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "GroupType2", true));
            this.dlbProdGroup2.HighlightIfFocused = true;
            this.dlbProdGroup2.Location = new System.Drawing.Point(563, 198);
            this.dlbProdGroup2.Name = "dlbProdGroup2";
            this.dlbProdGroup2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbProdGroup2.Size = new System.Drawing.Size(352, 20);
            this.dlbProdGroup2.StyleController = this.layoutControl1;
            this.dlbProdGroup2.TabIndex = 8;
            // 
            // dlbProdGroup3
            // 
            this.dlbProdGroup3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "GroupType3", true));
            this.dlbProdGroup3.HighlightIfFocused = true;
            this.dlbProdGroup3.Location = new System.Drawing.Point(563, 222);
            this.dlbProdGroup3.Name = "dlbProdGroup3";
            this.dlbProdGroup3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbProdGroup3.Size = new System.Drawing.Size(352, 20);
            this.dlbProdGroup3.StyleController = this.layoutControl1;
            this.dlbProdGroup3.TabIndex = 9;
            // 
            // textEx14
            // 
            this.textEx14._NoHighLight = false;
            this.textEx14._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx14.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "ProdName", true));
            this.textEx14.Location = new System.Drawing.Point(128, 174);
            this.textEx14.Name = "textEx14";
            this.textEx14.Size = new System.Drawing.Size(327, 20);
            this.textEx14.StyleController = this.layoutControl1;
            this.textEx14.TabIndex = 18;
            // 
            // textEx16
            // 
            this.textEx16._NoHighLight = false;
            this.textEx16._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx16.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "ProdCode", true));
            this.textEx16.Enabled = false;
            this.textEx16.Location = new System.Drawing.Point(819, 174);
            this.textEx16.Name = "textEx16";
            this.textEx16.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textEx16.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEx16.Size = new System.Drawing.Size(96, 20);
            this.textEx16.StyleController = this.layoutControl1;
            this.textEx16.TabIndex = 16;
            // 
            // dlbProdType
            // 
            this.dlbProdType._AddButton = false;
            this.dlbProdType._ClearButton = false;
            this.dlbProdType._MoreButton = false;
            this.dlbProdType._ValidateOnCloseup = false;
            this.dlbProdType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "ProdTypeE", true));
            this.dlbProdType.HighlightIfFocused = true;
            this.dlbProdType.Location = new System.Drawing.Point(563, 174);
            this.dlbProdType.Name = "dlbProdType";
            this.dlbProdType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbProdType.Size = new System.Drawing.Size(197, 20);
            this.dlbProdType.StyleController = this.layoutControl1;
            this.dlbProdType.TabIndex = 20;
            // 
            // dlbRegion
            // 
            this.dlbRegion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsProduct, "Region", true));
            this.dlbRegion.HighlightIfFocused = true;
            this.dlbRegion.Location = new System.Drawing.Point(128, 222);
            this.dlbRegion.Name = "dlbRegion";
            this.dlbRegion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbRegion.Size = new System.Drawing.Size(327, 20);
            this.dlbRegion.StyleController = this.layoutControl1;
            this.dlbRegion.TabIndex = 21;
            // 
            // gridProdNotes
            // 
            this.gridProdNotes._AllowColorOverride = false;
            this.gridProdNotes._AllowDelete = false;
            this.gridProdNotes._AllowFillSelected = true;
            this.gridProdNotes._AllowMerge = true;
            this.gridProdNotes._CheckBoxSelectorFieldName = "";
            this.gridProdNotes._Editable = true;
            this.gridProdNotes._EditableWhite = true;
            this.gridProdNotes._HideGroupCaptionHeader = null;
            this.gridProdNotes._HightlightEditableColumns = false;
            this.gridProdNotes._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridProdNotes._IncludeGroupRowsInMultiSelect = true;
            this.gridProdNotes._ShowExpandButton = false;
            this.gridProdNotes._SummariesInGroupingRow = false;
            this.gridProdNotes._ViewExpanded = false;
            this.gridProdNotes.DataSource = this.bsProdNote;
            this.gridProdNotes.HighlightIfFocused = false;
            this.gridProdNotes.Location = new System.Drawing.Point(24, 174);
            this.gridProdNotes.MainView = this.gridViewProdNotes;
            this.gridProdNotes.Name = "gridProdNotes";
            this.gridProdNotes.Size = new System.Drawing.Size(891, 253);
            this.gridProdNotes.TabIndex = 27;
            this.gridProdNotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewProdNotes});
            // 
            // bsProdNote
            // 
            this.bsProdNote.DataSource = typeof(WelraRix.Server.Database.ProductNote);
            // 
            // gridViewProdNotes
            // 
            this.gridViewProdNotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNoteOrder,
            this.colProdNoteE,
            this.colProdNoteTxt});
            this.gridViewProdNotes.GridControl = this.gridProdNotes;
            this.gridViewProdNotes.Name = "gridViewProdNotes";
            this.gridViewProdNotes.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewProdNotes.OptionsView.ShowGroupPanel = false;
            this.gridViewProdNotes.OptionsView.ShowIndicator = false;
            // 
            // colNoteOrder
            // 
            this.colNoteOrder.Caption = "Order";
            this.colNoteOrder.FieldName = "NoteOrder";
            this.colNoteOrder.Name = "colNoteOrder";
            this.colNoteOrder.Visible = true;
            this.colNoteOrder.VisibleIndex = 0;
            this.colNoteOrder.Width = 49;
            // 
            // colProdNoteE
            // 
            this.colProdNoteE.Caption = "Note type";
            this.colProdNoteE.FieldName = "ProdNoteE";
            this.colProdNoteE.Name = "colProdNoteE";
            this.colProdNoteE.Visible = true;
            this.colProdNoteE.VisibleIndex = 2;
            this.colProdNoteE.Width = 110;
            // 
            // colProdNoteTxt
            // 
            this.colProdNoteTxt.Caption = " ";
            this.colProdNoteTxt.FieldName = "ProdNoteTxt";
            this.colProdNoteTxt.Name = "colProdNoteTxt";
            this.colProdNoteTxt.Visible = true;
            this.colProdNoteTxt.VisibleIndex = 1;
            this.colProdNoteTxt.Width = 647;
            // 
            // btnManagePricing
            // 
            this.btnManagePricing.Location = new System.Drawing.Point(24, 405);
            this.btnManagePricing.Name = "btnManagePricing";
            this.btnManagePricing.Size = new System.Drawing.Size(158, 22);
            this.btnManagePricing.StyleController = this.layoutControl1;
            this.btnManagePricing.TabIndex = 38;
            this.btnManagePricing.Text = "Manage pricing";
            this.btnManagePricing.Click += new System.EventHandler(this.btnManagePricing_Click);
            // 
            // gridProdPrice
            // 
            this.gridProdPrice._AllowColorOverride = false;
            this.gridProdPrice._AllowDelete = false;
            this.gridProdPrice._AllowFillSelected = true;
            this.gridProdPrice._AllowMerge = true;
            this.gridProdPrice._CheckBoxSelectorFieldName = "";
            this.gridProdPrice._Editable = true;
            this.gridProdPrice._EditableWhite = true;
            this.gridProdPrice._HideGroupCaptionHeader = null;
            this.gridProdPrice._HightlightEditableColumns = false;
            this.gridProdPrice._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridProdPrice._IncludeGroupRowsInMultiSelect = true;
            this.gridProdPrice._ShowExpandButton = false;
            this.gridProdPrice._SummariesInGroupingRow = false;
            this.gridProdPrice._ViewExpanded = false;
            this.gridProdPrice.DataSource = this.bsPricing;
            this.gridProdPrice.HighlightIfFocused = false;
            this.gridProdPrice.Location = new System.Drawing.Point(186, 174);
            this.gridProdPrice.MainView = this.gridViewProdPrice;
            this.gridProdPrice.Name = "gridProdPrice";
            this.gridProdPrice.Size = new System.Drawing.Size(729, 253);
            this.gridProdPrice.TabIndex = 26;
            this.gridProdPrice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewProdPrice});
            // 
            // gridViewProdPrice
            // 
            this.gridViewProdPrice.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOptionCode,
            this.colCostEx,
            this.colPriceEx,
            this.colCostInc,
            this.colPrice,
            this.colCommissionEx,
            this.colCommission,
            this.colCommissionRate,
            this.colPriceOrder,
            this.colPlacesPerUnit,
            this.colCodeAs});
            this.gridViewProdPrice.GridControl = this.gridProdPrice;
            this.gridViewProdPrice.Name = "gridViewProdPrice";
            this.gridViewProdPrice.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewProdPrice.OptionsView.ShowGroupPanel = false;
            this.gridViewProdPrice.OptionsView.ShowIndicator = false;
            this.gridViewProdPrice.RowHeight = 25;
            // 
            // colOptionCode
            // 
            this.colOptionCode.Caption = "Option name";
            this.colOptionCode.FieldName = "OptionCode";
            this.colOptionCode.Name = "colOptionCode";
            this.colOptionCode.Visible = true;
            this.colOptionCode.VisibleIndex = 1;
            this.colOptionCode.Width = 264;
            // 
            // colCostEx
            // 
            this.colCostEx.Caption = "Cost no tax";
            this.colCostEx.DisplayFormat.FormatString = "c4";
            this.colCostEx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostEx.FieldName = "CostEx";
            this.colCostEx.Name = "colCostEx";
            // 
            // colPriceEx
            // 
            this.colPriceEx.Caption = "Price ex tax";
            this.colPriceEx.DisplayFormat.FormatString = "c4";
            this.colPriceEx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPriceEx.FieldName = "PriceDisplayEx";
            this.colPriceEx.Name = "colPriceEx";
            this.colPriceEx.Visible = true;
            this.colPriceEx.VisibleIndex = 8;
            // 
            // colCostInc
            // 
            this.colCostInc.DisplayFormat.FormatString = "c";
            this.colCostInc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostInc.FieldName = "CostInc";
            this.colCostInc.Name = "colCostInc";
            this.colCostInc.Visible = true;
            this.colCostInc.VisibleIndex = 4;
            this.colCostInc.Width = 62;
            // 
            // colPrice
            // 
            this.colPrice.Caption = "Price";
            this.colPrice.DisplayFormat.FormatString = "c2";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.FieldName = "PriceDisplayInc";
            this.colPrice.Name = "colPrice";
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 5;
            this.colPrice.Width = 73;
            // 
            // colCommissionEx
            // 
            this.colCommissionEx.Caption = "Comm ex tax";
            this.colCommissionEx.DisplayFormat.FormatString = "c4";
            this.colCommissionEx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCommissionEx.FieldName = "CommissionDollarDisplayEx";
            this.colCommissionEx.Name = "colCommissionEx";
            this.colCommissionEx.Visible = true;
            this.colCommissionEx.VisibleIndex = 9;
            // 
            // colCommission
            // 
            this.colCommission.Caption = "Comm";
            this.colCommission.DisplayFormat.FormatString = "c2";
            this.colCommission.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCommission.FieldName = "CommissionDollarDisplayInc";
            this.colCommission.Name = "colCommission";
            this.colCommission.Visible = true;
            this.colCommission.VisibleIndex = 7;
            this.colCommission.Width = 67;
            // 
            // colCommissionRate
            // 
            this.colCommissionRate.Caption = "Comm %";
            this.colCommissionRate.FieldName = "CommissionRateDisplay";
            this.colCommissionRate.Name = "colCommissionRate";
            this.colCommissionRate.Visible = true;
            this.colCommissionRate.VisibleIndex = 6;
            this.colCommissionRate.Width = 68;
            // 
            // colPriceOrder
            // 
            this.colPriceOrder.Caption = "Order";
            this.colPriceOrder.FieldName = "ListOrder";
            this.colPriceOrder.Name = "colPriceOrder";
            this.colPriceOrder.Visible = true;
            this.colPriceOrder.VisibleIndex = 0;
            // 
            // colPlacesPerUnit
            // 
            this.colPlacesPerUnit.Caption = "Places";
            this.colPlacesPerUnit.FieldName = "PlacesPerUnit";
            this.colPlacesPerUnit.Name = "colPlacesPerUnit";
            this.colPlacesPerUnit.Visible = true;
            this.colPlacesPerUnit.VisibleIndex = 2;
            // 
            // colCodeAs
            // 
            this.colCodeAs.Caption = "Code as";
            this.colCodeAs.FieldName = "CodeOptionAs";
            this.colCodeAs.Name = "colCodeAs";
            this.colCodeAs.Visible = true;
            this.colCodeAs.VisibleIndex = 3;
            // 
            // gridPriceSeason
            // 
            this.gridPriceSeason._AllowColorOverride = false;
            this.gridPriceSeason._AllowDelete = false;
            this.gridPriceSeason._AllowFillSelected = true;
            this.gridPriceSeason._AllowMerge = true;
            this.gridPriceSeason._CheckBoxSelectorFieldName = "";
            this.gridPriceSeason._Editable = true;
            this.gridPriceSeason._EditableWhite = true;
            this.gridPriceSeason._HideGroupCaptionHeader = null;
            this.gridPriceSeason._HightlightEditableColumns = false;
            this.gridPriceSeason._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridPriceSeason._IncludeGroupRowsInMultiSelect = true;
            this.gridPriceSeason._ShowExpandButton = false;
            this.gridPriceSeason._SummariesInGroupingRow = false;
            this.gridPriceSeason._ViewExpanded = false;
            this.gridPriceSeason.DataSource = this.bsPriceSeason;
            this.gridPriceSeason.HighlightIfFocused = false;
            this.gridPriceSeason.Location = new System.Drawing.Point(24, 174);
            this.gridPriceSeason.MainView = this.gridView5;
            this.gridPriceSeason.Name = "gridPriceSeason";
            this.gridPriceSeason.Size = new System.Drawing.Size(158, 227);
            this.gridPriceSeason.TabIndex = 25;
            this.gridPriceSeason.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView5});
            // 
            // bsPriceSeason
            // 
            this.bsPriceSeason.DataSource = typeof(WelraRix.Server.Database.PriceSeason);
            // 
            // gridView5
            // 
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSeasonStart});
            this.gridView5.GridControl = this.gridPriceSeason;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsView.ShowGroupPanel = false;
            this.gridView5.OptionsView.ShowIndicator = false;
            this.gridView5.RowHeight = 25;
            // 
            // colSeasonStart
            // 
            this.colSeasonStart.Caption = "Season start date";
            this.colSeasonStart.DisplayFormat.FormatString = Format_PriceSeasonDate;
            this.colSeasonStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSeasonStart.FieldName = "SeasonStart";
            this.colSeasonStart.Name = "colSeasonStart";
            this.colSeasonStart.OptionsColumn.AllowEdit = false;
            this.colSeasonStart.OptionsColumn.ReadOnly = true;
            this.colSeasonStart.Visible = true;
            this.colSeasonStart.VisibleIndex = 0;
            // 
            // dlbAccountType
            // 
            this.dlbAccountType._AddButton = false;
            this.dlbAccountType._ClearButton = false;
            this.dlbAccountType._MoreButton = false;
            this.dlbAccountType._ValidateOnCloseup = false;
            this.dlbAccountType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAccount, "AccountTypeE", true));
            this.dlbAccountType.HighlightIfFocused = true;
            this.dlbAccountType.Location = new System.Drawing.Point(521, 198);
            this.dlbAccountType.Name = "dlbAccountType";
            this.dlbAccountType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbAccountType.Size = new System.Drawing.Size(394, 20);
            this.dlbAccountType.StyleController = this.layoutControl1;
            this.dlbAccountType.TabIndex = 33;
            // 
            // bsAccount
            // 
            this.bsAccount.DataSource = typeof(WelraRix.Server.Database.Account);
            // 
            // textEx8
            // 
            this.textEx8._NoHighLight = false;
            this.textEx8._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAccount, "AccountCode", true));
            this.textEx8.Enabled = false;
            this.textEx8.Location = new System.Drawing.Point(346, 198);
            this.textEx8.Name = "textEx8";
            this.textEx8.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textEx8.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEx8.Size = new System.Drawing.Size(78, 20);
            this.textEx8.StyleController = this.layoutControl1;
            this.textEx8.TabIndex = 4;
            // 
            // textEx5
            // 
            this.textEx5._NoHighLight = false;
            this.textEx5._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAccount, "BankAccountName", true));
            this.textEx5.Enabled = false;
            this.textEx5.Location = new System.Drawing.Point(521, 222);
            this.textEx5.Name = "textEx5";
            this.textEx5.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textEx5.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEx5.Size = new System.Drawing.Size(394, 20);
            this.textEx5.StyleController = this.layoutControl1;
            this.textEx5.TabIndex = 10;
            // 
            // textEx11
            // 
            this.textEx11._NoHighLight = false;
            this.textEx11._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAccount, "BankAccountNumber", true));
            this.textEx11.Enabled = false;
            this.textEx11.Location = new System.Drawing.Point(521, 246);
            this.textEx11.Name = "textEx11";
            this.textEx11.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textEx11.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEx11.Size = new System.Drawing.Size(394, 20);
            this.textEx11.StyleController = this.layoutControl1;
            this.textEx11.TabIndex = 11;
            // 
            // textEx6
            // 
            this.textEx6._NoHighLight = false;
            this.textEx6._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAccount, "AccountName", true));
            this.textEx6.Location = new System.Drawing.Point(117, 174);
            this.textEx6.Name = "textEx6";
            this.textEx6.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textEx6.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEx6.Size = new System.Drawing.Size(798, 20);
            this.textEx6.StyleController = this.layoutControl1;
            this.textEx6.TabIndex = 6;
            // 
            // textEx9
            // 
            this.textEx9._NoHighLight = false;
            this.textEx9._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAccount, "Commission", true));
            this.textEx9.Location = new System.Drawing.Point(117, 198);
            this.textEx9.Name = "textEx9";
            this.textEx9.Properties.Appearance.Options.UseTextOptions = true;
            this.textEx9.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEx9.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textEx9.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEx9.Size = new System.Drawing.Size(132, 20);
            this.textEx9.StyleController = this.layoutControl1;
            this.textEx9.TabIndex = 14;
            // 
            // textEx10
            // 
            this.textEx10._NoHighLight = false;
            this.textEx10._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAccount, "GSTcode", true));
            this.textEx10.Location = new System.Drawing.Point(521, 270);
            this.textEx10.Name = "textEx10";
            this.textEx10.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textEx10.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEx10.Size = new System.Drawing.Size(394, 20);
            this.textEx10.StyleController = this.layoutControl1;
            this.textEx10.TabIndex = 18;
            // 
            // textEx7
            // 
            this.textEx7._NoHighLight = false;
            this.textEx7._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAccount, "ExportGlCode", true));
            this.textEx7.Location = new System.Drawing.Point(117, 222);
            this.textEx7.Name = "textEx7";
            this.textEx7.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textEx7.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEx7.Size = new System.Drawing.Size(307, 20);
            this.textEx7.StyleController = this.layoutControl1;
            this.textEx7.TabIndex = 17;
            // 
            // textEx4
            // 
            this.textEx4._NoHighLight = false;
            this.textEx4._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAccount, "ExportAccountCode", true));
            this.textEx4.Location = new System.Drawing.Point(117, 246);
            this.textEx4.Name = "textEx4";
            this.textEx4.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textEx4.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEx4.Size = new System.Drawing.Size(307, 20);
            this.textEx4.StyleController = this.layoutControl1;
            this.textEx4.TabIndex = 16;
            // 
            // memoEx1
            // 
            this.memoEx1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAccount, "Notetxt", true));
            this.memoEx1.Enabled = false;
            this.memoEx1.HighlightIfFocused = true;
            this.memoEx1.Location = new System.Drawing.Point(24, 310);
            this.memoEx1.Name = "memoEx1";
            this.memoEx1.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.memoEx1.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.memoEx1.Size = new System.Drawing.Size(891, 117);
            this.memoEx1.StyleController = this.layoutControl1;
            this.memoEx1.TabIndex = 20;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabsProductDetail,
            this.layoutControlItem4});
            this.layoutControlGroup7.Name = "Root";
            this.layoutControlGroup7.Size = new System.Drawing.Size(939, 451);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // tabsProductDetail
            // 
            this.tabsProductDetail.Location = new System.Drawing.Point(0, 123);
            this.tabsProductDetail.Name = "tabsProductDetail";
            this.tabsProductDetail.SelectedTabPage = this.layoutControlGroup12;
            this.tabsProductDetail.Size = new System.Drawing.Size(919, 308);
            this.tabsProductDetail.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup12,
            this.layoutControlGroup11,
            this.layoutControlGroup13,
            this.layoutControlGroup14});
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem6});
            this.layoutControlGroup12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup12.Name = "layoutControlGroup12";
            this.layoutControlGroup12.Size = new System.Drawing.Size(895, 257);
            this.layoutControlGroup12.Text = "Pricing";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.gridPriceSeason;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(162, 231);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.gridProdPrice;
            this.layoutControlItem11.Location = new System.Drawing.Point(162, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(733, 257);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnManagePricing;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 231);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(162, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup11
            // 
            this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForProdTimes,
            this.ItemForRegion,
            this.ItemForProdName,
            this.ItemForProdTypeE,
            this.layoutControlItem13,
            this.ItemForGroupType1,
            this.ItemForGroupType2,
            this.layoutControlItem17,
            this.ItemForGroupType3,
            this.ItemForKeyWords,
            this.ItemForOnlineCode,
            this.layoutControlItem1,
            this.ItemForProdCode,
            this.layoutControlItem3,
            this.layoutControlItem20});
            this.layoutControlGroup11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup11.Name = "layoutControlGroup11";
            this.layoutControlGroup11.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroup11.Size = new System.Drawing.Size(895, 257);
            this.layoutControlGroup11.Text = "Details";
            // 
            // ItemForProdTimes
            // 
            this.ItemForProdTimes.Control = this.textEx17;
            this.ItemForProdTimes.CustomizationFormText = "Prod Times";
            this.ItemForProdTimes.Location = new System.Drawing.Point(0, 72);
            this.ItemForProdTimes.Name = "ItemForProdTimes";
            this.ItemForProdTimes.Size = new System.Drawing.Size(435, 24);
            this.ItemForProdTimes.Text = "Product times";
            this.ItemForProdTimes.TextSize = new System.Drawing.Size(92, 13);
            // 
            // ItemForRegion
            // 
            this.ItemForRegion.Control = this.dlbRegion;
            this.ItemForRegion.CustomizationFormText = "Region";
            this.ItemForRegion.Location = new System.Drawing.Point(0, 48);
            this.ItemForRegion.Name = "ItemForRegion";
            this.ItemForRegion.Size = new System.Drawing.Size(435, 24);
            this.ItemForRegion.Text = "Region";
            this.ItemForRegion.TextSize = new System.Drawing.Size(92, 13);
            // 
            // ItemForProdName
            // 
            this.ItemForProdName.Control = this.textEx14;
            this.ItemForProdName.CustomizationFormText = "Prod Name";
            this.ItemForProdName.Location = new System.Drawing.Point(0, 0);
            this.ItemForProdName.Name = "ItemForProdName";
            this.ItemForProdName.Size = new System.Drawing.Size(435, 24);
            this.ItemForProdName.Text = "Name";
            this.ItemForProdName.TextSize = new System.Drawing.Size(92, 13);
            // 
            // ItemForProdTypeE
            // 
            this.ItemForProdTypeE.Control = this.dlbProdType;
            this.ItemForProdTypeE.CustomizationFormText = "Prod Type E";
            this.ItemForProdTypeE.Location = new System.Drawing.Point(435, 0);
            this.ItemForProdTypeE.Name = "ItemForProdTypeE";
            this.ItemForProdTypeE.Size = new System.Drawing.Size(305, 24);
            this.ItemForProdTypeE.Text = "Type";
            this.ItemForProdTypeE.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.memoEx2;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.layoutControlItem13.Size = new System.Drawing.Size(279, 113);
            this.layoutControlItem13.Text = " Description";
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(92, 13);
            // 
            // ItemForGroupType1
            // 
            this.ItemForGroupType1.Control = this.dlbProdGroup1;
            this.ItemForGroupType1.CustomizationFormText = "Group Type1";
            this.ItemForGroupType1.Location = new System.Drawing.Point(0, 24);
            this.ItemForGroupType1.Name = "ItemForGroupType1";
            this.ItemForGroupType1.Size = new System.Drawing.Size(435, 24);
            this.ItemForGroupType1.Text = "Grouping 1";
            this.ItemForGroupType1.TextSize = new System.Drawing.Size(92, 13);
            // 
            // ItemForGroupType2
            // 
            this.ItemForGroupType2.Control = this.dlbProdGroup2;
            this.ItemForGroupType2.CustomizationFormText = "Group Type2";
            this.ItemForGroupType2.Location = new System.Drawing.Point(435, 24);
            this.ItemForGroupType2.Name = "ItemForGroupType2";
            this.ItemForGroupType2.Size = new System.Drawing.Size(460, 24);
            this.ItemForGroupType2.Text = "Report group 2";
            this.ItemForGroupType2.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.txtTicketNote;
            this.layoutControlItem17.Location = new System.Drawing.Point(607, 144);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.layoutControlItem17.Size = new System.Drawing.Size(288, 113);
            this.layoutControlItem17.Text = " Default ticket note";
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(92, 13);
            // 
            // ItemForGroupType3
            // 
            this.ItemForGroupType3.Control = this.dlbProdGroup3;
            this.ItemForGroupType3.CustomizationFormText = "Group Type3";
            this.ItemForGroupType3.Location = new System.Drawing.Point(435, 48);
            this.ItemForGroupType3.Name = "ItemForGroupType3";
            this.ItemForGroupType3.Size = new System.Drawing.Size(460, 24);
            this.ItemForGroupType3.Text = "Grouping 3";
            this.ItemForGroupType3.TextSize = new System.Drawing.Size(92, 13);
            // 
            // ItemForKeyWords
            // 
            this.ItemForKeyWords.Control = this.textEx18;
            this.ItemForKeyWords.CustomizationFormText = "Key Words";
            this.ItemForKeyWords.Location = new System.Drawing.Point(0, 120);
            this.ItemForKeyWords.Name = "ItemForKeyWords";
            this.ItemForKeyWords.Size = new System.Drawing.Size(895, 24);
            this.ItemForKeyWords.Text = "Keywords";
            this.ItemForKeyWords.TextSize = new System.Drawing.Size(92, 13);
            // 
            // ItemForOnlineCode
            // 
            this.ItemForOnlineCode.Control = this.textEx15;
            this.ItemForOnlineCode.CustomizationFormText = "Online Code";
            this.ItemForOnlineCode.Location = new System.Drawing.Point(435, 72);
            this.ItemForOnlineCode.Name = "ItemForOnlineCode";
            this.ItemForOnlineCode.Size = new System.Drawing.Size(460, 24);
            this.ItemForOnlineCode.Text = "Online Code";
            this.ItemForOnlineCode.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEx12;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(435, 24);
            this.layoutControlItem1.Text = "Duration";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(92, 13);
            // 
            // ItemForProdCode
            // 
            this.ItemForProdCode.Control = this.textEx16;
            this.ItemForProdCode.CustomizationFormText = "Prod Code";
            this.ItemForProdCode.Location = new System.Drawing.Point(740, 0);
            this.ItemForProdCode.Name = "ItemForProdCode";
            this.ItemForProdCode.Size = new System.Drawing.Size(155, 24);
            this.ItemForProdCode.Text = "Code";
            this.ItemForProdCode.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.ItemForProdCode.TextSize = new System.Drawing.Size(50, 13);
            this.ItemForProdCode.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEdit2;
            this.layoutControlItem3.CustomizationFormText = "Active";
            this.layoutControlItem3.Location = new System.Drawing.Point(435, 96);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(460, 24);
            this.layoutControlItem3.Text = "Active";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.memoEx3;
            this.layoutControlItem20.Location = new System.Drawing.Point(279, 144);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.layoutControlItem20.Size = new System.Drawing.Size(328, 113);
            this.layoutControlItem20.Text = "Itinerary note";
            this.layoutControlItem20.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlGroup13
            // 
            this.layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12});
            this.layoutControlGroup13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup13.Name = "layoutControlGroup13";
            this.layoutControlGroup13.Size = new System.Drawing.Size(895, 257);
            this.layoutControlGroup13.Text = "Notes";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.gridProdNotes;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(895, 257);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlGroup14
            // 
            this.layoutControlGroup14.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForAccountName,
            this.ItemForCommission,
            this.ItemForExportGlCode,
            this.layoutControlItem2,
            this.ItemForBankAccountNumber,
            this.emptySpaceItem9,
            this.ItemForAccountCode,
            this.ItemForGSTcode,
            this.ItemForExportAccountCode,
            this.ItemForBankAccountName,
            this.layoutControlItem16});
            this.layoutControlGroup14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup14.Name = "layoutControlGroup14";
            this.layoutControlGroup14.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroup14.Size = new System.Drawing.Size(895, 257);
            this.layoutControlGroup14.Text = "Account";
            // 
            // ItemForAccountName
            // 
            this.ItemForAccountName.Control = this.textEx6;
            this.ItemForAccountName.CustomizationFormText = "Account Name";
            this.ItemForAccountName.Location = new System.Drawing.Point(0, 0);
            this.ItemForAccountName.Name = "ItemForAccountName";
            this.ItemForAccountName.Size = new System.Drawing.Size(895, 24);
            this.ItemForAccountName.Text = "Account name";
            this.ItemForAccountName.TextSize = new System.Drawing.Size(81, 13);
            // 
            // ItemForCommission
            // 
            this.ItemForCommission.Control = this.textEx9;
            this.ItemForCommission.CustomizationFormText = "Commission";
            this.ItemForCommission.Location = new System.Drawing.Point(0, 24);
            this.ItemForCommission.Name = "ItemForCommission";
            this.ItemForCommission.Size = new System.Drawing.Size(229, 24);
            this.ItemForCommission.Text = "Commission";
            this.ItemForCommission.TextSize = new System.Drawing.Size(81, 13);
            // 
            // ItemForExportGlCode
            // 
            this.ItemForExportGlCode.Control = this.textEx7;
            this.ItemForExportGlCode.CustomizationFormText = "Export GL code";
            this.ItemForExportGlCode.Location = new System.Drawing.Point(0, 48);
            this.ItemForExportGlCode.Name = "ItemForExportGlCode";
            this.ItemForExportGlCode.Size = new System.Drawing.Size(404, 24);
            this.ItemForExportGlCode.Text = "Export GL code";
            this.ItemForExportGlCode.TextSize = new System.Drawing.Size(81, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memoEx1;
            this.layoutControlItem2.CustomizationFormText = "Notes";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(895, 137);
            this.layoutControlItem2.Text = "Notes";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(81, 13);
            // 
            // ItemForBankAccountNumber
            // 
            this.ItemForBankAccountNumber.Control = this.textEx11;
            this.ItemForBankAccountNumber.CustomizationFormText = "Bank Account Number";
            this.ItemForBankAccountNumber.Location = new System.Drawing.Point(404, 72);
            this.ItemForBankAccountNumber.Name = "ItemForBankAccountNumber";
            this.ItemForBankAccountNumber.Size = new System.Drawing.Size(491, 24);
            this.ItemForBankAccountNumber.Text = "Bank acc number";
            this.ItemForBankAccountNumber.TextSize = new System.Drawing.Size(81, 13);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(404, 24);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ItemForAccountCode
            // 
            this.ItemForAccountCode.Control = this.textEx8;
            this.ItemForAccountCode.CustomizationFormText = "Account Code";
            this.ItemForAccountCode.Location = new System.Drawing.Point(229, 24);
            this.ItemForAccountCode.Name = "ItemForAccountCode";
            this.ItemForAccountCode.Size = new System.Drawing.Size(175, 24);
            this.ItemForAccountCode.Text = "Account Code";
            this.ItemForAccountCode.TextSize = new System.Drawing.Size(81, 13);
            // 
            // ItemForGSTcode
            // 
            this.ItemForGSTcode.Control = this.textEx10;
            this.ItemForGSTcode.CustomizationFormText = "Tax code";
            this.ItemForGSTcode.Location = new System.Drawing.Point(404, 96);
            this.ItemForGSTcode.Name = "ItemForGSTcode";
            this.ItemForGSTcode.Size = new System.Drawing.Size(491, 24);
            this.ItemForGSTcode.Text = "Tax code";
            this.ItemForGSTcode.TextSize = new System.Drawing.Size(81, 13);
            // 
            // ItemForExportAccountCode
            // 
            this.ItemForExportAccountCode.Control = this.textEx4;
            this.ItemForExportAccountCode.CustomizationFormText = "Export account code";
            this.ItemForExportAccountCode.Location = new System.Drawing.Point(0, 72);
            this.ItemForExportAccountCode.Name = "ItemForExportAccountCode";
            this.ItemForExportAccountCode.Size = new System.Drawing.Size(404, 24);
            this.ItemForExportAccountCode.Text = "Export acc code";
            this.ItemForExportAccountCode.TextSize = new System.Drawing.Size(81, 13);
            // 
            // ItemForBankAccountName
            // 
            this.ItemForBankAccountName.Control = this.textEx5;
            this.ItemForBankAccountName.CustomizationFormText = "Bank Account Name";
            this.ItemForBankAccountName.Location = new System.Drawing.Point(404, 48);
            this.ItemForBankAccountName.Name = "ItemForBankAccountName";
            this.ItemForBankAccountName.Size = new System.Drawing.Size(491, 24);
            this.ItemForBankAccountName.Text = "Bank acc name";
            this.ItemForBankAccountName.TextSize = new System.Drawing.Size(81, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.dlbAccountType;
            this.layoutControlItem16.Location = new System.Drawing.Point(404, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(491, 24);
            this.layoutControlItem16.Text = "Account type";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(81, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridProduct;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(919, 123);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // txtContactCode
            // 
            this.txtContactCode._NoHighLight = false;
            this.txtContactCode._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtContactCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "ContactCode", true));
            this.txtContactCode.Enabled = false;
            this.txtContactCode.Location = new System.Drawing.Point(344, 228);
            this.txtContactCode.Name = "txtContactCode";
            this.txtContactCode.Size = new System.Drawing.Size(138, 20);
            this.txtContactCode.StyleController = this.layoutControl3;
            this.txtContactCode.TabIndex = 39;
            // 
            // bsContact
            // 
            this.bsContact.DataSource = typeof(WelraRix.Server.Database.Contact);
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.textEx25);
            this.layoutControl3.Controls.Add(this.chkActiveCompany);
            this.layoutControl3.Controls.Add(this.textEx19);
            this.layoutControl3.Controls.Add(this.textEx20);
            this.layoutControl3.Controls.Add(this.textEx23);
            this.layoutControl3.Controls.Add(this.textEx22);
            this.layoutControl3.Controls.Add(this.gridContactNotes);
            this.layoutControl3.Controls.Add(this.textEx3);
            this.layoutControl3.Controls.Add(this.textEx26);
            this.layoutControl3.Controls.Add(this.textEx1);
            this.layoutControl3.Controls.Add(this.textEx21);
            this.layoutControl3.Controls.Add(this.textEx24);
            this.layoutControl3.Controls.Add(this.textEx2);
            this.layoutControl3.Controls.Add(this.dlbContactGroup);
            this.layoutControl3.Controls.Add(this.txtContactCode);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.Size = new System.Drawing.Size(939, 451);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // textEx25
            // 
            this.textEx25._NoHighLight = false;
            this.textEx25._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx25.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "ContactName", true));
            this.textEx25.Location = new System.Drawing.Point(99, 12);
            this.textEx25.Name = "textEx25";
            this.textEx25.Size = new System.Drawing.Size(383, 20);
            this.textEx25.StyleController = this.layoutControl3;
            this.textEx25.TabIndex = 9;
            // 
            // chkActiveCompany
            // 
            this.chkActiveCompany.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "Active", true));
            this.chkActiveCompany.Location = new System.Drawing.Point(99, 252);
            this.chkActiveCompany.Name = "chkActiveCompany";
            this.chkActiveCompany.Properties.Caption = "";
            this.chkActiveCompany.Size = new System.Drawing.Size(383, 20);
            this.chkActiveCompany.StyleController = this.layoutControl3;
            this.chkActiveCompany.TabIndex = 4;
            // 
            // textEx19
            // 
            this.textEx19._NoHighLight = false;
            this.textEx19._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx19.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "ContactNames", true));
            this.textEx19.Location = new System.Drawing.Point(99, 204);
            this.textEx19.Name = "textEx19";
            this.textEx19.Size = new System.Drawing.Size(383, 20);
            this.textEx19.StyleController = this.layoutControl3;
            this.textEx19.TabIndex = 19;
            // 
            // textEx20
            // 
            this.textEx20._NoHighLight = false;
            this.textEx20._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx20.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "Mobile", true));
            this.textEx20.Location = new System.Drawing.Point(99, 156);
            this.textEx20.Name = "textEx20";
            this.textEx20.Size = new System.Drawing.Size(154, 20);
            this.textEx20.StyleController = this.layoutControl3;
            this.textEx20.TabIndex = 13;
            // 
            // textEx23
            // 
            this.textEx23._NoHighLight = false;
            this.textEx23._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx23.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "Phone1", true));
            this.textEx23.Location = new System.Drawing.Point(99, 132);
            this.textEx23.Name = "textEx23";
            this.textEx23.Size = new System.Drawing.Size(154, 20);
            this.textEx23.StyleController = this.layoutControl3;
            this.textEx23.TabIndex = 15;
            // 
            // textEx22
            // 
            this.textEx22._NoHighLight = false;
            this.textEx22._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx22.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "Phone2", true));
            this.textEx22.Location = new System.Drawing.Point(352, 132);
            this.textEx22.Name = "textEx22";
            this.textEx22.Size = new System.Drawing.Size(130, 20);
            this.textEx22.StyleController = this.layoutControl3;
            this.textEx22.TabIndex = 16;
            // 
            // gridContactNotes
            // 
            this.gridContactNotes._AllowColorOverride = false;
            this.gridContactNotes._AllowDelete = false;
            this.gridContactNotes._AllowFillSelected = true;
            this.gridContactNotes._AllowMerge = true;
            this.gridContactNotes._CheckBoxSelectorFieldName = "";
            this.gridContactNotes._Editable = true;
            this.gridContactNotes._EditableWhite = true;
            this.gridContactNotes._HideGroupCaptionHeader = null;
            this.gridContactNotes._HightlightEditableColumns = false;
            this.gridContactNotes._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridContactNotes._IncludeGroupRowsInMultiSelect = true;
            this.gridContactNotes._ShowExpandButton = false;
            this.gridContactNotes._SummariesInGroupingRow = false;
            this.gridContactNotes._ViewExpanded = false;
            this.gridContactNotes.DataSource = this.bsContactNote;
            this.gridContactNotes.HighlightIfFocused = false;
            this.gridContactNotes.Location = new System.Drawing.Point(486, 12);
            this.gridContactNotes.MainView = this.gridViewContactNotes;
            this.gridContactNotes.Name = "gridContactNotes";
            this.gridContactNotes.Size = new System.Drawing.Size(441, 335);
            this.gridContactNotes.TabIndex = 30;
            this.gridContactNotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewContactNotes});
            // 
            // gridViewContactNotes
            // 
            this.gridViewContactNotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNoteOrder1,
            this.colProdNoteTxt1,
            this.colProdNoteE1});
            this.gridViewContactNotes.GridControl = this.gridContactNotes;
            this.gridViewContactNotes.Name = "gridViewContactNotes";
            this.gridViewContactNotes.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewContactNotes.OptionsView.ShowGroupPanel = false;
            this.gridViewContactNotes.OptionsView.ShowIndicator = false;
            // 
            // colNoteOrder1
            // 
            this.colNoteOrder1.Caption = "Order";
            this.colNoteOrder1.FieldName = "NoteOrder";
            this.colNoteOrder1.Name = "colNoteOrder1";
            this.colNoteOrder1.Visible = true;
            this.colNoteOrder1.VisibleIndex = 0;
            this.colNoteOrder1.Width = 53;
            // 
            // colProdNoteTxt1
            // 
            this.colProdNoteTxt1.Caption = "Note";
            this.colProdNoteTxt1.FieldName = "ProdNoteTxt";
            this.colProdNoteTxt1.Name = "colProdNoteTxt1";
            this.colProdNoteTxt1.Visible = true;
            this.colProdNoteTxt1.VisibleIndex = 1;
            this.colProdNoteTxt1.Width = 369;
            // 
            // colProdNoteE1
            // 
            this.colProdNoteE1.Caption = "Note type";
            this.colProdNoteE1.FieldName = "ProdNoteE";
            this.colProdNoteE1.Name = "colProdNoteE1";
            this.colProdNoteE1.Visible = true;
            this.colProdNoteE1.VisibleIndex = 2;
            // 
            // textEx3
            // 
            this.textEx3._NoHighLight = false;
            this.textEx3._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "Email", true));
            this.textEx3.Location = new System.Drawing.Point(352, 156);
            this.textEx3.Name = "textEx3";
            this.textEx3.Size = new System.Drawing.Size(130, 20);
            this.textEx3.StyleController = this.layoutControl3;
            this.textEx3.TabIndex = 10;
            // 
            // textEx26
            // 
            this.textEx26._NoHighLight = false;
            this.textEx26._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx26.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "Addr1", true));
            this.textEx26.Location = new System.Drawing.Point(99, 36);
            this.textEx26.Name = "textEx26";
            this.textEx26.Size = new System.Drawing.Size(383, 20);
            this.textEx26.StyleController = this.layoutControl3;
            this.textEx26.TabIndex = 5;
            // 
            // textEx1
            // 
            this.textEx1._NoHighLight = false;
            this.textEx1._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "Addr2", true));
            this.textEx1.Location = new System.Drawing.Point(99, 60);
            this.textEx1.Name = "textEx1";
            this.textEx1.Size = new System.Drawing.Size(383, 20);
            this.textEx1.StyleController = this.layoutControl3;
            this.textEx1.TabIndex = 6;
            // 
            // textEx21
            // 
            this.textEx21._NoHighLight = false;
            this.textEx21._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx21.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "Addr3", true));
            this.textEx21.Location = new System.Drawing.Point(99, 84);
            this.textEx21.Name = "textEx21";
            this.textEx21.Size = new System.Drawing.Size(383, 20);
            this.textEx21.StyleController = this.layoutControl3;
            this.textEx21.TabIndex = 7;
            // 
            // textEx24
            // 
            this.textEx24._NoHighLight = false;
            this.textEx24._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx24.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "Addr4", true));
            this.textEx24.Location = new System.Drawing.Point(99, 108);
            this.textEx24.Name = "textEx24";
            this.textEx24.Size = new System.Drawing.Size(383, 20);
            this.textEx24.StyleController = this.layoutControl3;
            this.textEx24.TabIndex = 8;
            // 
            // textEx2
            // 
            this.textEx2._NoHighLight = false;
            this.textEx2._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "Website", true));
            this.textEx2.Location = new System.Drawing.Point(99, 180);
            this.textEx2.Name = "textEx2";
            this.textEx2.Size = new System.Drawing.Size(383, 20);
            this.textEx2.StyleController = this.layoutControl3;
            this.textEx2.TabIndex = 35;
            // 
            // dlbContactGroup
            // 
            this.dlbContactGroup.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsContact, "ContactGroup", true));
            this.dlbContactGroup.EditValue = "";
            this.dlbContactGroup.HighlightIfFocused = true;
            this.dlbContactGroup.Location = new System.Drawing.Point(99, 228);
            this.dlbContactGroup.Name = "dlbContactGroup";
            this.dlbContactGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbContactGroup.Size = new System.Drawing.Size(154, 20);
            this.dlbContactGroup.StyleController = this.layoutControl3;
            this.dlbContactGroup.TabIndex = 38;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForCompanyName,
            this.ItemForActive,
            this.layoutControlItem7,
            this.ItemForMobile,
            this.ItemForPhone1,
            this.ItemForPhone2,
            this.emptySpaceItem3,
            this.ItemForEmail,
            this.ItemForAddr1,
            this.ItemForAddr2,
            this.ItemForAddr3,
            this.ItemForAddr4,
            this.layoutControlItem18,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem14,
            this.emptySpaceItem4});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(939, 451);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // ItemForCompanyName
            // 
            this.ItemForCompanyName.Control = this.textEx25;
            this.ItemForCompanyName.CustomizationFormText = "Company Name";
            this.ItemForCompanyName.Location = new System.Drawing.Point(0, 0);
            this.ItemForCompanyName.Name = "ItemForCompanyName";
            this.ItemForCompanyName.Size = new System.Drawing.Size(474, 24);
            this.ItemForCompanyName.Text = "Company Name";
            this.ItemForCompanyName.TextSize = new System.Drawing.Size(75, 13);
            // 
            // ItemForActive
            // 
            this.ItemForActive.Control = this.chkActiveCompany;
            this.ItemForActive.CustomizationFormText = "Active";
            this.ItemForActive.Location = new System.Drawing.Point(0, 240);
            this.ItemForActive.Name = "ItemForActive";
            this.ItemForActive.Size = new System.Drawing.Size(474, 24);
            this.ItemForActive.Text = "Active";
            this.ItemForActive.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEx19;
            this.layoutControlItem7.CustomizationFormText = "Staff";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem7.Text = "Staff";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(75, 13);
            // 
            // ItemForMobile
            // 
            this.ItemForMobile.Control = this.textEx20;
            this.ItemForMobile.CustomizationFormText = "Mobile";
            this.ItemForMobile.Location = new System.Drawing.Point(0, 144);
            this.ItemForMobile.Name = "ItemForMobile";
            this.ItemForMobile.Size = new System.Drawing.Size(245, 24);
            this.ItemForMobile.Text = "Mobile";
            this.ItemForMobile.TextSize = new System.Drawing.Size(75, 13);
            // 
            // ItemForPhone1
            // 
            this.ItemForPhone1.Control = this.textEx23;
            this.ItemForPhone1.CustomizationFormText = "Phone1";
            this.ItemForPhone1.Location = new System.Drawing.Point(0, 120);
            this.ItemForPhone1.Name = "ItemForPhone1";
            this.ItemForPhone1.Size = new System.Drawing.Size(245, 24);
            this.ItemForPhone1.Text = "Phone1";
            this.ItemForPhone1.TextSize = new System.Drawing.Size(75, 13);
            // 
            // ItemForPhone2
            // 
            this.ItemForPhone2.Control = this.textEx22;
            this.ItemForPhone2.CustomizationFormText = "Phone2";
            this.ItemForPhone2.Location = new System.Drawing.Point(245, 120);
            this.ItemForPhone2.Name = "ItemForPhone2";
            this.ItemForPhone2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.ItemForPhone2.Size = new System.Drawing.Size(229, 24);
            this.ItemForPhone2.Text = "Phone2";
            this.ItemForPhone2.TextSize = new System.Drawing.Size(75, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 264);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(474, 75);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ItemForEmail
            // 
            this.ItemForEmail.Control = this.textEx3;
            this.ItemForEmail.CustomizationFormText = "Email";
            this.ItemForEmail.Location = new System.Drawing.Point(245, 144);
            this.ItemForEmail.Name = "ItemForEmail";
            this.ItemForEmail.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.ItemForEmail.Size = new System.Drawing.Size(229, 24);
            this.ItemForEmail.Text = "Email";
            this.ItemForEmail.TextSize = new System.Drawing.Size(75, 13);
            // 
            // ItemForAddr1
            // 
            this.ItemForAddr1.Control = this.textEx26;
            this.ItemForAddr1.CustomizationFormText = "Addr1";
            this.ItemForAddr1.Location = new System.Drawing.Point(0, 24);
            this.ItemForAddr1.Name = "ItemForAddr1";
            this.ItemForAddr1.Size = new System.Drawing.Size(474, 24);
            this.ItemForAddr1.Text = "Address";
            this.ItemForAddr1.TextSize = new System.Drawing.Size(75, 13);
            // 
            // ItemForAddr2
            // 
            this.ItemForAddr2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.ItemForAddr2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ItemForAddr2.Control = this.textEx1;
            this.ItemForAddr2.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.ItemForAddr2.CustomizationFormText = "Addr2";
            this.ItemForAddr2.Location = new System.Drawing.Point(0, 48);
            this.ItemForAddr2.Name = "ItemForAddr2";
            this.ItemForAddr2.Size = new System.Drawing.Size(474, 24);
            this.ItemForAddr2.Text = "    Addr2";
            this.ItemForAddr2.TextSize = new System.Drawing.Size(75, 13);
            // 
            // ItemForAddr3
            // 
            this.ItemForAddr3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.ItemForAddr3.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ItemForAddr3.Control = this.textEx21;
            this.ItemForAddr3.CustomizationFormText = "Addr3";
            this.ItemForAddr3.Location = new System.Drawing.Point(0, 72);
            this.ItemForAddr3.Name = "ItemForAddr3";
            this.ItemForAddr3.Size = new System.Drawing.Size(474, 24);
            this.ItemForAddr3.Text = "    City";
            this.ItemForAddr3.TextSize = new System.Drawing.Size(75, 13);
            // 
            // ItemForAddr4
            // 
            this.ItemForAddr4.AppearanceItemCaption.Options.UseTextOptions = true;
            this.ItemForAddr4.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ItemForAddr4.Control = this.textEx24;
            this.ItemForAddr4.CustomizationFormText = "Addr4";
            this.ItemForAddr4.Location = new System.Drawing.Point(0, 96);
            this.ItemForAddr4.Name = "ItemForAddr4";
            this.ItemForAddr4.Size = new System.Drawing.Size(474, 24);
            this.ItemForAddr4.Text = "    Country";
            this.ItemForAddr4.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEx2;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem18.Text = "Website";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.dlbContactGroup;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem21.Text = "Group";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.txtContactCode;
            this.layoutControlItem22.Location = new System.Drawing.Point(245, 216);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(229, 24);
            this.layoutControlItem22.Text = "Contact code";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.gridContactNotes;
            this.layoutControlItem14.Location = new System.Drawing.Point(474, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(445, 339);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 339);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(919, 92);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.btnSave.Location = new System.Drawing.Point(797, 496);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 36);
            this.btnSave.StyleController = this.layoutControl2;
            this.btnSave.TabIndex = 24;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.chkShowInActiveProducts);
            this.layoutControl2.Controls.Add(this.btnClose);
            this.layoutControl2.Controls.Add(this.mainTabControl);
            this.layoutControl2.Controls.Add(this.btnSave);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(965, 544);
            this.layoutControl2.TabIndex = 6;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // chkShowInActiveProducts
            // 
            this.chkShowInActiveProducts.HighlightIfFocused = true;
            this.chkShowInActiveProducts.Location = new System.Drawing.Point(30, 496);
            this.chkShowInActiveProducts.Name = "chkShowInActiveProducts";
            this.chkShowInActiveProducts.Properties.Caption = "Show inactive products";
            this.chkShowInActiveProducts.Size = new System.Drawing.Size(209, 20);
            this.chkShowInActiveProducts.StyleController = this.layoutControl2;
            this.chkShowInActiveProducts.TabIndex = 27;
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.btnClose.Location = new System.Drawing.Point(877, 496);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 36);
            this.btnClose.StyleController = this.layoutControl2;
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // mainTabControl
            // 
            shader.BorderColor = System.Drawing.Color.Black;
            shader.ForeColor = System.Drawing.Color.Black;
            shader.Options.UseBorderColor = true;
            shader.Options.UseForeColor = true;
            this.mainTabControl.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "  +  Add product  ", -1, true, true, imageOptions, shader, "", null, null)});
            this.mainTabControl.Location = new System.Drawing.Point(12, 12);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedTabPage = this.tabProduct;
            this.mainTabControl.Size = new System.Drawing.Size(941, 480);
            this.mainTabControl.TabIndex = 4;
            this.mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabProduct,
            this.tabCompany});
            // 
            // tabProduct
            // 
            this.tabProduct.Controls.Add(this.layoutControl1);
            this.tabProduct.Name = "tabProduct";
            this.tabProduct.Size = new System.Drawing.Size(939, 451);
            this.tabProduct.Text = "Products";
            // 
            // tabCompany
            // 
            this.tabCompany.Controls.Add(this.layoutControl3);
            this.tabCompany.Name = "tabCompany";
            this.tabCompany.Size = new System.Drawing.Size(939, 451);
            this.tabCompany.Text = "Company";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23,
            this.emptySpaceItem7,
            this.layoutControlItem5,
            this.layoutControlItem10,
            this.layoutControlItem15});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(965, 544);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.mainTabControl;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(945, 484);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(231, 484);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(554, 40);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnSave;
            this.layoutControlItem5.Location = new System.Drawing.Point(785, 484);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(80, 40);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnClose;
            this.layoutControlItem10.Location = new System.Drawing.Point(865, 484);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(80, 40);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.chkShowInActiveProducts;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 484);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItem15.Size = new System.Drawing.Size(231, 40);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // TimerExecuteMethod
            // 
            this.TimerExecuteMethod.Tick += new System.EventHandler(this.TimerExecuteMethod_Tick);
            // 
            // ManageProductForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "OperatorForm";
            this.ClientSize = new System.Drawing.Size(965, 544);
            this.Controls.Add(this.layoutControl2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ManageProductForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.bsContactNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPricing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEx3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTicketNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbProdGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbProdGroup2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbProdGroup3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbProdType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProdNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProdNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProdNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProdPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProdPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPriceSeason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPriceSeason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbAccountType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabsProductDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForProdTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForProdName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForProdTypeE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGroupType1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGroupType2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGroupType3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForKeyWords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForOnlineCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForProdCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAccountName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCommission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForExportGlCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBankAccountNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAccountCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGSTcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForExportAccountCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBankAccountName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEx25.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActiveCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx23.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx22.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridContactNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewContactNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx26.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx21.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx24.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbContactGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPhone1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPhone2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddr3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddr4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowInActiveProducts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.tabProduct.ResumeLayout(false);
            this.tabCompany.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

    }
}
