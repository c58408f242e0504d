namespace WelraRix.App.Forms.Import
{
	partial class ImportDataForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container ();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (ImportDataForm));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl ();
			this.GridBookings = new DevExpress.XtraGrid.GridControl ();
			this.BsBookings = new System.Windows.Forms.BindingSource (this.components);
			this.GridViewBookings = new DevExpress.XtraGrid.Views.Grid.GridView ();
			this.colBookName = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colProdCode = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colProdDateTime = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colAccountCodeOrName = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colUniqueReference = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colAgentVoucher = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colCustomerFirstName = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colCustomerLastName = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colCustomerPhone = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colCustomerEmail = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colOptions = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colBookingValue = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colAmountPaid = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colOperatorNote = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPrivateNote = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colMarketingRegion = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPickup = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colDropoff = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colUpdateExisting4 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colResult4 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPromotionCode = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.ItineraryReference = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.chkUpdateExisting = new WelraRix.App.UiControls.CheckBoxEx ();
			this.gridControl3 = new DevExpress.XtraGrid.GridControl ();
			this.BsContactsAccounts = new System.Windows.Forms.BindingSource (this.components);
			this.GridViewContactsAccounts = new DevExpress.XtraGrid.Views.Grid.GridView ();
			this.colAccountCode = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colCompanyName = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colAddrLine1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colAddrLine2 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colCity = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPostCode = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colRegionOrState = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colCountry = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPhone1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPhone2 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colMobile = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colWebsite = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colBookingCommission = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colRetailCommission = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colAccountEmail = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colTaxCode = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colGrouping = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colSubGroup1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colAccountManager = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colSaleType = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colNote = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colUpdateExisting2 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colResult2 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.gridControl2 = new DevExpress.XtraGrid.GridControl ();
			this.BsRetailItem = new System.Windows.Forms.BindingSource (this.components);
			this.GridViewRetailItems = new DevExpress.XtraGrid.Views.Grid.GridView ();
			this.colItemName = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPluCode = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colBarCode = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPriceInc = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colCostEx = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colContactName = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colContact_ExportReference = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colItemGroup = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colSubGroup = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colSupplierCode = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colItemType = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPriceType = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colAllowDiscount = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colSaleGlCode = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colSellOnline = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colOnlineName = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colOnlineDescription = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colUpdateExisting = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colResult = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl ();
			this.BsRetailSupplier = new System.Windows.Forms.BindingSource (this.components);
			this.GridViewRetailSuppliers = new DevExpress.XtraGrid.Views.Grid.GridView ();
			this.colCompanyName1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colAddrLine11 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colAddrLine21 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colCity1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPostCode1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colRegionOrState1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colCountry1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPhone11 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPhone21 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colMobile1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colEmail1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colWebsite1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colUpdateExisting3 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colResult3 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton ();
			this.BtnImport = new DevExpress.XtraEditors.SimpleButton ();
			this.BtnLoadFile = new DevExpress.XtraEditors.SimpleButton ();
			this.GridRawData = new DevExpress.XtraGrid.GridControl ();
			this.BsRawData = new System.Windows.Forms.BindingSource (this.components);
			this.GridViewRawData = new DevExpress.XtraGrid.Views.Grid.GridView ();
			this.GridGiftVoucher = new DevExpress.XtraGrid.GridControl ();
			this.BsGiftVouchers = new System.Windows.Forms.BindingSource (this.components);
			this.GridViewGiftVoucher = new DevExpress.XtraGrid.Views.Grid.GridView ();
			this.colVoucherReference = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colRetailItemName = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colRetailPlu = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPurchaserFirstName = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPurchaserLastName = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPurchaserEmail = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colPurchaserPhone = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colExpiryDate = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colValueInc = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colGvNote = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colUpdateExisting1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.colResult1 = new DevExpress.XtraGrid.Columns.GridColumn ();
			this.txtMsg = new DevExpress.XtraEditors.TextEdit ();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup ();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem ();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem ();
			this.TabsImport = new DevExpress.XtraLayout.TabbedControlGroup ();
			this.TabGiftVouchers = new DevExpress.XtraLayout.LayoutControlGroup ();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.TabAgents = new DevExpress.XtraLayout.LayoutControlGroup ();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.TabRetailSuppliers = new DevExpress.XtraLayout.LayoutControlGroup ();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.TabRetailItems = new DevExpress.XtraLayout.LayoutControlGroup ();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.TabBookings = new DevExpress.XtraLayout.LayoutControlGroup ();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem ();
			this.TimerRefresh = new System.Windows.Forms.Timer (this.components);
			this.ChkSelectedOnly = new WelraRix.App.UiControls.CheckBoxEx ();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit ();
			this.layoutControl1.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.GridBookings)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.BsBookings)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridViewBookings)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.chkUpdateExisting.Properties)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.BsContactsAccounts)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridViewContactsAccounts)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.BsRetailItem)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridViewRetailItems)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.BsRetailSupplier)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridViewRetailSuppliers)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridRawData)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.BsRawData)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridViewRawData)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridGiftVoucher)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.BsGiftVouchers)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridViewGiftVoucher)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.txtMsg.Properties)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.TabsImport)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.TabGiftVouchers)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.TabAgents)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.TabRetailSuppliers)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.TabRetailItems)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.TabBookings)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.ChkSelectedOnly.Properties)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit ();
			this.SuspendLayout ();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add (this.ChkSelectedOnly);
			this.layoutControl1.Controls.Add (this.GridBookings);
			this.layoutControl1.Controls.Add (this.chkUpdateExisting);
			this.layoutControl1.Controls.Add (this.gridControl3);
			this.layoutControl1.Controls.Add (this.gridControl2);
			this.layoutControl1.Controls.Add (this.gridControl1);
			this.layoutControl1.Controls.Add (this.simpleButton1);
			this.layoutControl1.Controls.Add (this.BtnImport);
			this.layoutControl1.Controls.Add (this.BtnLoadFile);
			this.layoutControl1.Controls.Add (this.GridRawData);
			this.layoutControl1.Controls.Add (this.GridGiftVoucher);
			this.layoutControl1.Controls.Add (this.txtMsg);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point (7, 7);
			this.layoutControl1.Margin = new System.Windows.Forms.Padding (4);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle (1580, 228, 735, 570);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size (1468, 985);
			this.layoutControl1.TabIndex = 1;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// GridBookings
			// 
			this.GridBookings.DataSource = this.BsBookings;
			this.GridBookings.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding (5);
			this.GridBookings.Location = new System.Drawing.Point (5, 434);
			this.GridBookings.MainView = this.GridViewBookings;
			this.GridBookings.Margin = new System.Windows.Forms.Padding (4);
			this.GridBookings.Name = "GridBookings";
			this.GridBookings.Size = new System.Drawing.Size (1458, 477);
			this.GridBookings.TabIndex = 160;
			this.GridBookings.ViewCollection.AddRange (new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.GridViewBookings});
			// 
			// BsBookings
			// 
			this.BsBookings.DataSource = typeof (WelraRix.Server.Database.BusinessObjects.ImportBO.Booking);
			// 
			// GridViewBookings
			// 
			this.GridViewBookings.Columns.AddRange (new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colBookName,
			this.colProdCode,
			this.colProdDateTime,
			this.colAccountCodeOrName,
			this.colUniqueReference,
			this.colAgentVoucher,
			this.colCustomerFirstName,
			this.colCustomerLastName,
			this.colCustomerPhone,
			this.colCustomerEmail,
			this.colOptions,
			this.colBookingValue,
			this.colAmountPaid,
			this.colOperatorNote,
			this.colPrivateNote,
			this.colMarketingRegion,
			this.colPickup,
			this.colDropoff,
			this.colUpdateExisting4,
			this.colResult4,
			this.colPromotionCode,
			this.ItineraryReference});
			this.GridViewBookings.DetailHeight = 431;
			this.GridViewBookings.GridControl = this.GridBookings;
			this.GridViewBookings.Name = "GridViewBookings";
			this.GridViewBookings.OptionsSelection.CheckBoxSelectorColumnWidth = 40;
			this.GridViewBookings.OptionsSelection.MultiSelect = true;
			this.GridViewBookings.OptionsView.ShowGroupPanel = false;
			this.GridViewBookings.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.GridViewBookings.OptionsView.ShowIndicator = false;
			this.GridViewBookings.OptionsView.ShowViewCaption = true;
			this.GridViewBookings.ViewCaption = "Clean data";
			this.GridViewBookings.ViewCaptionHeight = 37;
			// 
			// colBookName
			// 
			this.colBookName.FieldName = "BookName";
			this.colBookName.MinWidth = 23;
			this.colBookName.Name = "colBookName";
			this.colBookName.Visible = true;
			this.colBookName.VisibleIndex = 0;
			this.colBookName.Width = 87;
			// 
			// colProdCode
			// 
			this.colProdCode.FieldName = "ProdCode";
			this.colProdCode.MinWidth = 23;
			this.colProdCode.Name = "colProdCode";
			this.colProdCode.Visible = true;
			this.colProdCode.VisibleIndex = 1;
			this.colProdCode.Width = 87;
			// 
			// colProdDateTime
			// 
			this.colProdDateTime.DisplayFormat.FormatString = "yyyy-MM-d  HH:mm";
			this.colProdDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colProdDateTime.FieldName = "ProdDateTime";
			this.colProdDateTime.MinWidth = 23;
			this.colProdDateTime.Name = "colProdDateTime";
			this.colProdDateTime.Visible = true;
			this.colProdDateTime.VisibleIndex = 2;
			this.colProdDateTime.Width = 87;
			// 
			// colAccountCodeOrName
			// 
			this.colAccountCodeOrName.FieldName = "AccountCodeOrName";
			this.colAccountCodeOrName.MinWidth = 23;
			this.colAccountCodeOrName.Name = "colAccountCodeOrName";
			this.colAccountCodeOrName.Visible = true;
			this.colAccountCodeOrName.VisibleIndex = 3;
			this.colAccountCodeOrName.Width = 87;
			// 
			// colUniqueReference
			// 
			this.colUniqueReference.FieldName = "UniqueReference";
			this.colUniqueReference.MinWidth = 23;
			this.colUniqueReference.Name = "colUniqueReference";
			this.colUniqueReference.Visible = true;
			this.colUniqueReference.VisibleIndex = 4;
			this.colUniqueReference.Width = 87;
			// 
			// colAgentVoucher
			// 
			this.colAgentVoucher.FieldName = "AgentVoucher";
			this.colAgentVoucher.MinWidth = 23;
			this.colAgentVoucher.Name = "colAgentVoucher";
			this.colAgentVoucher.Visible = true;
			this.colAgentVoucher.VisibleIndex = 5;
			this.colAgentVoucher.Width = 87;
			// 
			// colCustomerFirstName
			// 
			this.colCustomerFirstName.FieldName = "CustomerFirstName";
			this.colCustomerFirstName.MinWidth = 23;
			this.colCustomerFirstName.Name = "colCustomerFirstName";
			this.colCustomerFirstName.Visible = true;
			this.colCustomerFirstName.VisibleIndex = 6;
			this.colCustomerFirstName.Width = 87;
			// 
			// colCustomerLastName
			// 
			this.colCustomerLastName.FieldName = "CustomerLastName";
			this.colCustomerLastName.MinWidth = 23;
			this.colCustomerLastName.Name = "colCustomerLastName";
			this.colCustomerLastName.Visible = true;
			this.colCustomerLastName.VisibleIndex = 7;
			this.colCustomerLastName.Width = 87;
			// 
			// colCustomerPhone
			// 
			this.colCustomerPhone.FieldName = "CustomerPhone";
			this.colCustomerPhone.MinWidth = 23;
			this.colCustomerPhone.Name = "colCustomerPhone";
			this.colCustomerPhone.Visible = true;
			this.colCustomerPhone.VisibleIndex = 8;
			this.colCustomerPhone.Width = 87;
			// 
			// colCustomerEmail
			// 
			this.colCustomerEmail.FieldName = "CustomerEmail";
			this.colCustomerEmail.MinWidth = 23;
			this.colCustomerEmail.Name = "colCustomerEmail";
			this.colCustomerEmail.Visible = true;
			this.colCustomerEmail.VisibleIndex = 9;
			this.colCustomerEmail.Width = 87;
			// 
			// colOptions
			// 
			this.colOptions.FieldName = "Options";
			this.colOptions.MinWidth = 23;
			this.colOptions.Name = "colOptions";
			this.colOptions.Visible = true;
			this.colOptions.VisibleIndex = 10;
			this.colOptions.Width = 87;
			// 
			// colBookingValue
			// 
			this.colBookingValue.FieldName = "BookingValue";
			this.colBookingValue.MinWidth = 23;
			this.colBookingValue.Name = "colBookingValue";
			this.colBookingValue.Visible = true;
			this.colBookingValue.VisibleIndex = 11;
			this.colBookingValue.Width = 87;
			// 
			// colAmountPaid
			// 
			this.colAmountPaid.FieldName = "AmountPaid";
			this.colAmountPaid.MinWidth = 23;
			this.colAmountPaid.Name = "colAmountPaid";
			this.colAmountPaid.Visible = true;
			this.colAmountPaid.VisibleIndex = 12;
			this.colAmountPaid.Width = 87;
			// 
			// colOperatorNote
			// 
			this.colOperatorNote.FieldName = "OperatorNote";
			this.colOperatorNote.MinWidth = 23;
			this.colOperatorNote.Name = "colOperatorNote";
			this.colOperatorNote.Visible = true;
			this.colOperatorNote.VisibleIndex = 13;
			this.colOperatorNote.Width = 87;
			// 
			// colPrivateNote
			// 
			this.colPrivateNote.FieldName = "PrivateNote";
			this.colPrivateNote.MinWidth = 23;
			this.colPrivateNote.Name = "colPrivateNote";
			this.colPrivateNote.Visible = true;
			this.colPrivateNote.VisibleIndex = 14;
			this.colPrivateNote.Width = 87;
			// 
			// colMarketingRegion
			// 
			this.colMarketingRegion.FieldName = "MarketingRegion";
			this.colMarketingRegion.MinWidth = 23;
			this.colMarketingRegion.Name = "colMarketingRegion";
			this.colMarketingRegion.Visible = true;
			this.colMarketingRegion.VisibleIndex = 15;
			this.colMarketingRegion.Width = 87;
			// 
			// colPickup
			// 
			this.colPickup.FieldName = "Pickup";
			this.colPickup.MinWidth = 23;
			this.colPickup.Name = "colPickup";
			this.colPickup.Visible = true;
			this.colPickup.VisibleIndex = 16;
			this.colPickup.Width = 87;
			// 
			// colDropoff
			// 
			this.colDropoff.FieldName = "Dropoff";
			this.colDropoff.MinWidth = 23;
			this.colDropoff.Name = "colDropoff";
			this.colDropoff.Visible = true;
			this.colDropoff.VisibleIndex = 17;
			this.colDropoff.Width = 87;
			// 
			// colUpdateExisting4
			// 
			this.colUpdateExisting4.FieldName = "UpdateExisting";
			this.colUpdateExisting4.MinWidth = 23;
			this.colUpdateExisting4.Name = "colUpdateExisting4";
			this.colUpdateExisting4.Width = 87;
			// 
			// colResult4
			// 
			this.colResult4.FieldName = "Result";
			this.colResult4.MinWidth = 23;
			this.colResult4.Name = "colResult4";
			this.colResult4.Visible = true;
			this.colResult4.VisibleIndex = 20;
			this.colResult4.Width = 87;
			// 
			// colPromotionCode
			// 
			this.colPromotionCode.FieldName = "PromotionCode";
			this.colPromotionCode.MinWidth = 23;
			this.colPromotionCode.Name = "colPromotionCode";
			this.colPromotionCode.Visible = true;
			this.colPromotionCode.VisibleIndex = 18;
			this.colPromotionCode.Width = 87;
			// 
			// ItineraryReference
			// 
			this.ItineraryReference.FieldName = "ItineraryReference";
			this.ItineraryReference.MinWidth = 23;
			this.ItineraryReference.Name = "ItineraryReference";
			this.ItineraryReference.Visible = true;
			this.ItineraryReference.VisibleIndex = 19;
			this.ItineraryReference.Width = 87;
			// 
			// chkUpdateExisting
			// 
			this.chkUpdateExisting.HighlightIfFocused = true;
			this.chkUpdateExisting.Location = new System.Drawing.Point (879, 918);
			this.chkUpdateExisting.Margin = new System.Windows.Forms.Padding (4);
			this.chkUpdateExisting.Name = "chkUpdateExisting";
			this.chkUpdateExisting.Properties.Caption = "Update existing (only some imports)";
			this.chkUpdateExisting.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.chkUpdateExisting.Size = new System.Drawing.Size (234, 24);
			this.chkUpdateExisting.StyleController = this.layoutControl1;
			this.chkUpdateExisting.TabIndex = 159;
			// 
			// gridControl3
			// 
			this.gridControl3.DataSource = this.BsContactsAccounts;
			this.gridControl3.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding (5);
			this.gridControl3.Location = new System.Drawing.Point (5, 434);
			this.gridControl3.MainView = this.GridViewContactsAccounts;
			this.gridControl3.Margin = new System.Windows.Forms.Padding (4);
			this.gridControl3.Name = "gridControl3";
			this.gridControl3.Size = new System.Drawing.Size (1458, 477);
			this.gridControl3.TabIndex = 130;
			this.gridControl3.ViewCollection.AddRange (new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.GridViewContactsAccounts});
			// 
			// BsContactsAccounts
			// 
			this.BsContactsAccounts.DataSource = typeof (WelraRix.Server.Database.BusinessObjects.ImportBO.ContactAccount);
			// 
			// GridViewContactsAccounts
			// 
			this.GridViewContactsAccounts.Columns.AddRange (new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colAccountCode,
			this.colCompanyName,
			this.colAddrLine1,
			this.colAddrLine2,
			this.colCity,
			this.colPostCode,
			this.colRegionOrState,
			this.colCountry,
			this.colPhone1,
			this.colPhone2,
			this.colMobile,
			this.colEmail,
			this.colWebsite,
			this.colBookingCommission,
			this.colRetailCommission,
			this.colAccountEmail,
			this.colTaxCode,
			this.colGrouping,
			this.colSubGroup1,
			this.colAccountManager,
			this.colSaleType,
			this.colNote,
			this.colUpdateExisting2,
			this.colResult2});
			this.GridViewContactsAccounts.DetailHeight = 431;
			this.GridViewContactsAccounts.GridControl = this.gridControl3;
			this.GridViewContactsAccounts.Name = "GridViewContactsAccounts";
			this.GridViewContactsAccounts.OptionsSelection.CheckBoxSelectorColumnWidth = 40;
			this.GridViewContactsAccounts.OptionsSelection.MultiSelect = true;
			this.GridViewContactsAccounts.OptionsView.ShowGroupPanel = false;
			this.GridViewContactsAccounts.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.GridViewContactsAccounts.OptionsView.ShowIndicator = false;
			this.GridViewContactsAccounts.OptionsView.ShowViewCaption = true;
			this.GridViewContactsAccounts.ViewCaption = "Clean data";
			this.GridViewContactsAccounts.ViewCaptionHeight = 37;
			// 
			// colAccountCode
			// 
			this.colAccountCode.FieldName = "AccountCode";
			this.colAccountCode.MinWidth = 23;
			this.colAccountCode.Name = "colAccountCode";
			this.colAccountCode.Visible = true;
			this.colAccountCode.VisibleIndex = 0;
			this.colAccountCode.Width = 87;
			// 
			// colCompanyName
			// 
			this.colCompanyName.FieldName = "CompanyName";
			this.colCompanyName.MinWidth = 23;
			this.colCompanyName.Name = "colCompanyName";
			this.colCompanyName.Visible = true;
			this.colCompanyName.VisibleIndex = 1;
			this.colCompanyName.Width = 87;
			// 
			// colAddrLine1
			// 
			this.colAddrLine1.FieldName = "AddrLine1";
			this.colAddrLine1.MinWidth = 23;
			this.colAddrLine1.Name = "colAddrLine1";
			this.colAddrLine1.Visible = true;
			this.colAddrLine1.VisibleIndex = 2;
			this.colAddrLine1.Width = 87;
			// 
			// colAddrLine2
			// 
			this.colAddrLine2.FieldName = "AddrLine2";
			this.colAddrLine2.MinWidth = 23;
			this.colAddrLine2.Name = "colAddrLine2";
			this.colAddrLine2.Visible = true;
			this.colAddrLine2.VisibleIndex = 3;
			this.colAddrLine2.Width = 87;
			// 
			// colCity
			// 
			this.colCity.FieldName = "City";
			this.colCity.MinWidth = 23;
			this.colCity.Name = "colCity";
			this.colCity.Visible = true;
			this.colCity.VisibleIndex = 4;
			this.colCity.Width = 87;
			// 
			// colPostCode
			// 
			this.colPostCode.FieldName = "PostCode";
			this.colPostCode.MinWidth = 23;
			this.colPostCode.Name = "colPostCode";
			this.colPostCode.Visible = true;
			this.colPostCode.VisibleIndex = 5;
			this.colPostCode.Width = 87;
			// 
			// colRegionOrState
			// 
			this.colRegionOrState.FieldName = "RegionOrState";
			this.colRegionOrState.MinWidth = 23;
			this.colRegionOrState.Name = "colRegionOrState";
			this.colRegionOrState.Visible = true;
			this.colRegionOrState.VisibleIndex = 6;
			this.colRegionOrState.Width = 87;
			// 
			// colCountry
			// 
			this.colCountry.FieldName = "Country";
			this.colCountry.MinWidth = 23;
			this.colCountry.Name = "colCountry";
			this.colCountry.Visible = true;
			this.colCountry.VisibleIndex = 7;
			this.colCountry.Width = 87;
			// 
			// colPhone1
			// 
			this.colPhone1.FieldName = "Phone1";
			this.colPhone1.MinWidth = 23;
			this.colPhone1.Name = "colPhone1";
			this.colPhone1.Visible = true;
			this.colPhone1.VisibleIndex = 8;
			this.colPhone1.Width = 87;
			// 
			// colPhone2
			// 
			this.colPhone2.FieldName = "Phone2";
			this.colPhone2.MinWidth = 23;
			this.colPhone2.Name = "colPhone2";
			this.colPhone2.Visible = true;
			this.colPhone2.VisibleIndex = 9;
			this.colPhone2.Width = 87;
			// 
			// colMobile
			// 
			this.colMobile.FieldName = "Mobile";
			this.colMobile.MinWidth = 23;
			this.colMobile.Name = "colMobile";
			this.colMobile.Visible = true;
			this.colMobile.VisibleIndex = 10;
			this.colMobile.Width = 87;
			// 
			// colEmail
			// 
			this.colEmail.FieldName = "Email";
			this.colEmail.MinWidth = 23;
			this.colEmail.Name = "colEmail";
			this.colEmail.Visible = true;
			this.colEmail.VisibleIndex = 11;
			this.colEmail.Width = 87;
			// 
			// colWebsite
			// 
			this.colWebsite.FieldName = "Website";
			this.colWebsite.MinWidth = 23;
			this.colWebsite.Name = "colWebsite";
			this.colWebsite.Visible = true;
			this.colWebsite.VisibleIndex = 12;
			this.colWebsite.Width = 87;
			// 
			// colBookingCommission
			// 
			this.colBookingCommission.FieldName = "BookingCommission";
			this.colBookingCommission.MinWidth = 23;
			this.colBookingCommission.Name = "colBookingCommission";
			this.colBookingCommission.Visible = true;
			this.colBookingCommission.VisibleIndex = 13;
			this.colBookingCommission.Width = 87;
			// 
			// colRetailCommission
			// 
			this.colRetailCommission.FieldName = "RetailCommission";
			this.colRetailCommission.MinWidth = 23;
			this.colRetailCommission.Name = "colRetailCommission";
			this.colRetailCommission.Visible = true;
			this.colRetailCommission.VisibleIndex = 14;
			this.colRetailCommission.Width = 87;
			// 
			// colAccountEmail
			// 
			this.colAccountEmail.FieldName = "AccountEmail";
			this.colAccountEmail.MinWidth = 23;
			this.colAccountEmail.Name = "colAccountEmail";
			this.colAccountEmail.Visible = true;
			this.colAccountEmail.VisibleIndex = 15;
			this.colAccountEmail.Width = 87;
			// 
			// colTaxCode
			// 
			this.colTaxCode.FieldName = "TaxCode";
			this.colTaxCode.MinWidth = 23;
			this.colTaxCode.Name = "colTaxCode";
			this.colTaxCode.Visible = true;
			this.colTaxCode.VisibleIndex = 16;
			this.colTaxCode.Width = 87;
			// 
			// colGrouping
			// 
			this.colGrouping.FieldName = "Grouping";
			this.colGrouping.MinWidth = 23;
			this.colGrouping.Name = "colGrouping";
			this.colGrouping.Visible = true;
			this.colGrouping.VisibleIndex = 17;
			this.colGrouping.Width = 87;
			// 
			// colSubGroup1
			// 
			this.colSubGroup1.FieldName = "SubGroup";
			this.colSubGroup1.MinWidth = 23;
			this.colSubGroup1.Name = "colSubGroup1";
			this.colSubGroup1.Visible = true;
			this.colSubGroup1.VisibleIndex = 18;
			this.colSubGroup1.Width = 87;
			// 
			// colAccountManager
			// 
			this.colAccountManager.FieldName = "AccountManager";
			this.colAccountManager.MinWidth = 23;
			this.colAccountManager.Name = "colAccountManager";
			this.colAccountManager.Visible = true;
			this.colAccountManager.VisibleIndex = 19;
			this.colAccountManager.Width = 87;
			// 
			// colSaleType
			// 
			this.colSaleType.FieldName = "SaleType";
			this.colSaleType.MinWidth = 23;
			this.colSaleType.Name = "colSaleType";
			this.colSaleType.Visible = true;
			this.colSaleType.VisibleIndex = 20;
			this.colSaleType.Width = 87;
			// 
			// colNote
			// 
			this.colNote.FieldName = "Note";
			this.colNote.MinWidth = 23;
			this.colNote.Name = "colNote";
			this.colNote.Visible = true;
			this.colNote.VisibleIndex = 21;
			this.colNote.Width = 87;
			// 
			// colUpdateExisting2
			// 
			this.colUpdateExisting2.FieldName = "UpdateExisting";
			this.colUpdateExisting2.MinWidth = 23;
			this.colUpdateExisting2.Name = "colUpdateExisting2";
			this.colUpdateExisting2.Width = 87;
			// 
			// colResult2
			// 
			this.colResult2.FieldName = "Result";
			this.colResult2.MinWidth = 23;
			this.colResult2.Name = "colResult2";
			this.colResult2.Visible = true;
			this.colResult2.VisibleIndex = 22;
			this.colResult2.Width = 87;
			// 
			// gridControl2
			// 
			this.gridControl2.DataSource = this.BsRetailItem;
			this.gridControl2.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding (5);
			this.gridControl2.Location = new System.Drawing.Point (5, 434);
			this.gridControl2.MainView = this.GridViewRetailItems;
			this.gridControl2.Margin = new System.Windows.Forms.Padding (4);
			this.gridControl2.Name = "gridControl2";
			this.gridControl2.Size = new System.Drawing.Size (1458, 477);
			this.gridControl2.TabIndex = 129;
			this.gridControl2.ViewCollection.AddRange (new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.GridViewRetailItems});
			// 
			// BsRetailItem
			// 
			this.BsRetailItem.DataSource = typeof (WelraRix.Server.Database.BusinessObjects.ImportBO.RetailItem);
			// 
			// GridViewRetailItems
			// 
			this.GridViewRetailItems.Columns.AddRange (new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colItemName,
			this.colPluCode,
			this.colBarCode,
			this.colPriceInc,
			this.colCostEx,
			this.colContactName,
			this.colContact_ExportReference,
			this.colItemGroup,
			this.colSubGroup,
			this.colSupplierCode,
			this.colItemType,
			this.colPriceType,
			this.colAllowDiscount,
			this.colSaleGlCode,
			this.colSellOnline,
			this.colOnlineName,
			this.colOnlineDescription,
			this.colUpdateExisting,
			this.colResult});
			this.GridViewRetailItems.DetailHeight = 431;
			this.GridViewRetailItems.GridControl = this.gridControl2;
			this.GridViewRetailItems.Name = "GridViewRetailItems";
			this.GridViewRetailItems.OptionsSelection.CheckBoxSelectorColumnWidth = 40;
			this.GridViewRetailItems.OptionsSelection.MultiSelect = true;
			this.GridViewRetailItems.OptionsView.ShowGroupPanel = false;
			this.GridViewRetailItems.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.GridViewRetailItems.OptionsView.ShowIndicator = false;
			this.GridViewRetailItems.OptionsView.ShowViewCaption = true;
			this.GridViewRetailItems.ViewCaption = "Clean data";
			this.GridViewRetailItems.ViewCaptionHeight = 37;
			// 
			// colItemName
			// 
			this.colItemName.FieldName = "ItemName";
			this.colItemName.MinWidth = 23;
			this.colItemName.Name = "colItemName";
			this.colItemName.Visible = true;
			this.colItemName.VisibleIndex = 0;
			this.colItemName.Width = 87;
			// 
			// colPluCode
			// 
			this.colPluCode.FieldName = "PluCode";
			this.colPluCode.MinWidth = 23;
			this.colPluCode.Name = "colPluCode";
			this.colPluCode.Visible = true;
			this.colPluCode.VisibleIndex = 1;
			this.colPluCode.Width = 87;
			// 
			// colBarCode
			// 
			this.colBarCode.FieldName = "BarCode";
			this.colBarCode.MinWidth = 23;
			this.colBarCode.Name = "colBarCode";
			this.colBarCode.Visible = true;
			this.colBarCode.VisibleIndex = 2;
			this.colBarCode.Width = 87;
			// 
			// colPriceInc
			// 
			this.colPriceInc.FieldName = "PriceInc";
			this.colPriceInc.MinWidth = 23;
			this.colPriceInc.Name = "colPriceInc";
			this.colPriceInc.Visible = true;
			this.colPriceInc.VisibleIndex = 3;
			this.colPriceInc.Width = 87;
			// 
			// colCostEx
			// 
			this.colCostEx.FieldName = "CostEx";
			this.colCostEx.MinWidth = 23;
			this.colCostEx.Name = "colCostEx";
			this.colCostEx.Visible = true;
			this.colCostEx.VisibleIndex = 4;
			this.colCostEx.Width = 87;
			// 
			// colContactName
			// 
			this.colContactName.FieldName = "ContactName";
			this.colContactName.MinWidth = 23;
			this.colContactName.Name = "colContactName";
			this.colContactName.Visible = true;
			this.colContactName.VisibleIndex = 5;
			this.colContactName.Width = 87;
			// 
			// colContact_ExportReference
			// 
			this.colContact_ExportReference.FieldName = "Contact_ExportReference";
			this.colContact_ExportReference.MinWidth = 23;
			this.colContact_ExportReference.Name = "colContact_ExportReference";
			this.colContact_ExportReference.Visible = true;
			this.colContact_ExportReference.VisibleIndex = 6;
			this.colContact_ExportReference.Width = 87;
			// 
			// colItemGroup
			// 
			this.colItemGroup.FieldName = "ItemGroup";
			this.colItemGroup.MinWidth = 23;
			this.colItemGroup.Name = "colItemGroup";
			this.colItemGroup.Visible = true;
			this.colItemGroup.VisibleIndex = 7;
			this.colItemGroup.Width = 87;
			// 
			// colSubGroup
			// 
			this.colSubGroup.FieldName = "SubGroup";
			this.colSubGroup.MinWidth = 23;
			this.colSubGroup.Name = "colSubGroup";
			this.colSubGroup.Visible = true;
			this.colSubGroup.VisibleIndex = 8;
			this.colSubGroup.Width = 87;
			// 
			// colSupplierCode
			// 
			this.colSupplierCode.FieldName = "SupplierCode";
			this.colSupplierCode.MinWidth = 23;
			this.colSupplierCode.Name = "colSupplierCode";
			this.colSupplierCode.Visible = true;
			this.colSupplierCode.VisibleIndex = 9;
			this.colSupplierCode.Width = 87;
			// 
			// colItemType
			// 
			this.colItemType.FieldName = "ItemType";
			this.colItemType.MinWidth = 23;
			this.colItemType.Name = "colItemType";
			this.colItemType.Visible = true;
			this.colItemType.VisibleIndex = 10;
			this.colItemType.Width = 87;
			// 
			// colPriceType
			// 
			this.colPriceType.FieldName = "PriceType";
			this.colPriceType.MinWidth = 23;
			this.colPriceType.Name = "colPriceType";
			this.colPriceType.Visible = true;
			this.colPriceType.VisibleIndex = 11;
			this.colPriceType.Width = 87;
			// 
			// colAllowDiscount
			// 
			this.colAllowDiscount.FieldName = "AllowDiscount";
			this.colAllowDiscount.MinWidth = 23;
			this.colAllowDiscount.Name = "colAllowDiscount";
			this.colAllowDiscount.Visible = true;
			this.colAllowDiscount.VisibleIndex = 12;
			this.colAllowDiscount.Width = 87;
			// 
			// colSaleGlCode
			// 
			this.colSaleGlCode.FieldName = "SaleGlCode";
			this.colSaleGlCode.MinWidth = 23;
			this.colSaleGlCode.Name = "colSaleGlCode";
			this.colSaleGlCode.Visible = true;
			this.colSaleGlCode.VisibleIndex = 13;
			this.colSaleGlCode.Width = 87;
			// 
			// colSellOnline
			// 
			this.colSellOnline.FieldName = "SellOnline";
			this.colSellOnline.MinWidth = 23;
			this.colSellOnline.Name = "colSellOnline";
			this.colSellOnline.Visible = true;
			this.colSellOnline.VisibleIndex = 14;
			this.colSellOnline.Width = 87;
			// 
			// colOnlineName
			// 
			this.colOnlineName.FieldName = "OnlineName";
			this.colOnlineName.MinWidth = 23;
			this.colOnlineName.Name = "colOnlineName";
			this.colOnlineName.Visible = true;
			this.colOnlineName.VisibleIndex = 15;
			this.colOnlineName.Width = 87;
			// 
			// colOnlineDescription
			// 
			this.colOnlineDescription.FieldName = "OnlineDescription";
			this.colOnlineDescription.MinWidth = 23;
			this.colOnlineDescription.Name = "colOnlineDescription";
			this.colOnlineDescription.Visible = true;
			this.colOnlineDescription.VisibleIndex = 16;
			this.colOnlineDescription.Width = 87;
			// 
			// colUpdateExisting
			// 
			this.colUpdateExisting.FieldName = "UpdateExisting";
			this.colUpdateExisting.MinWidth = 23;
			this.colUpdateExisting.Name = "colUpdateExisting";
			this.colUpdateExisting.Width = 87;
			// 
			// colResult
			// 
			this.colResult.FieldName = "Result";
			this.colResult.MinWidth = 23;
			this.colResult.Name = "colResult";
			this.colResult.Visible = true;
			this.colResult.VisibleIndex = 17;
			this.colResult.Width = 87;
			// 
			// gridControl1
			// 
			this.gridControl1.DataSource = this.BsRetailSupplier;
			this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding (5);
			this.gridControl1.Location = new System.Drawing.Point (5, 434);
			this.gridControl1.MainView = this.GridViewRetailSuppliers;
			this.gridControl1.Margin = new System.Windows.Forms.Padding (4);
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Size = new System.Drawing.Size (1458, 477);
			this.gridControl1.TabIndex = 128;
			this.gridControl1.ViewCollection.AddRange (new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.GridViewRetailSuppliers});
			// 
			// BsRetailSupplier
			// 
			this.BsRetailSupplier.DataSource = typeof (WelraRix.Server.Database.BusinessObjects.ImportBO.RetailSupplier);
			// 
			// GridViewRetailSuppliers
			// 
			this.GridViewRetailSuppliers.Columns.AddRange (new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colCompanyName1,
			this.colAddrLine11,
			this.colAddrLine21,
			this.colCity1,
			this.colPostCode1,
			this.colRegionOrState1,
			this.colCountry1,
			this.colPhone11,
			this.colPhone21,
			this.colMobile1,
			this.colEmail1,
			this.colWebsite1,
			this.colUpdateExisting3,
			this.colResult3});
			this.GridViewRetailSuppliers.DetailHeight = 431;
			this.GridViewRetailSuppliers.GridControl = this.gridControl1;
			this.GridViewRetailSuppliers.Name = "GridViewRetailSuppliers";
			this.GridViewRetailSuppliers.OptionsSelection.CheckBoxSelectorColumnWidth = 40;
			this.GridViewRetailSuppliers.OptionsSelection.MultiSelect = true;
			this.GridViewRetailSuppliers.OptionsView.ShowGroupPanel = false;
			this.GridViewRetailSuppliers.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.GridViewRetailSuppliers.OptionsView.ShowIndicator = false;
			this.GridViewRetailSuppliers.OptionsView.ShowViewCaption = true;
			this.GridViewRetailSuppliers.ViewCaption = "Clean data";
			this.GridViewRetailSuppliers.ViewCaptionHeight = 37;
			// 
			// colCompanyName1
			// 
			this.colCompanyName1.FieldName = "CompanyName";
			this.colCompanyName1.MinWidth = 23;
			this.colCompanyName1.Name = "colCompanyName1";
			this.colCompanyName1.Visible = true;
			this.colCompanyName1.VisibleIndex = 0;
			this.colCompanyName1.Width = 87;
			// 
			// colAddrLine11
			// 
			this.colAddrLine11.FieldName = "AddrLine1";
			this.colAddrLine11.MinWidth = 23;
			this.colAddrLine11.Name = "colAddrLine11";
			this.colAddrLine11.Visible = true;
			this.colAddrLine11.VisibleIndex = 1;
			this.colAddrLine11.Width = 87;
			// 
			// colAddrLine21
			// 
			this.colAddrLine21.FieldName = "AddrLine2";
			this.colAddrLine21.MinWidth = 23;
			this.colAddrLine21.Name = "colAddrLine21";
			this.colAddrLine21.Visible = true;
			this.colAddrLine21.VisibleIndex = 2;
			this.colAddrLine21.Width = 87;
			// 
			// colCity1
			// 
			this.colCity1.FieldName = "City";
			this.colCity1.MinWidth = 23;
			this.colCity1.Name = "colCity1";
			this.colCity1.Visible = true;
			this.colCity1.VisibleIndex = 3;
			this.colCity1.Width = 87;
			// 
			// colPostCode1
			// 
			this.colPostCode1.FieldName = "PostCode";
			this.colPostCode1.MinWidth = 23;
			this.colPostCode1.Name = "colPostCode1";
			this.colPostCode1.Visible = true;
			this.colPostCode1.VisibleIndex = 4;
			this.colPostCode1.Width = 87;
			// 
			// colRegionOrState1
			// 
			this.colRegionOrState1.FieldName = "RegionOrState";
			this.colRegionOrState1.MinWidth = 23;
			this.colRegionOrState1.Name = "colRegionOrState1";
			this.colRegionOrState1.Visible = true;
			this.colRegionOrState1.VisibleIndex = 5;
			this.colRegionOrState1.Width = 87;
			// 
			// colCountry1
			// 
			this.colCountry1.FieldName = "Country";
			this.colCountry1.MinWidth = 23;
			this.colCountry1.Name = "colCountry1";
			this.colCountry1.Visible = true;
			this.colCountry1.VisibleIndex = 6;
			this.colCountry1.Width = 87;
			// 
			// colPhone11
			// 
			this.colPhone11.FieldName = "Phone1";
			this.colPhone11.MinWidth = 23;
			this.colPhone11.Name = "colPhone11";
			this.colPhone11.Visible = true;
			this.colPhone11.VisibleIndex = 7;
			this.colPhone11.Width = 87;
			// 
			// colPhone21
			// 
			this.colPhone21.FieldName = "Phone2";
			this.colPhone21.MinWidth = 23;
			this.colPhone21.Name = "colPhone21";
			this.colPhone21.Visible = true;
			this.colPhone21.VisibleIndex = 8;
			this.colPhone21.Width = 87;
			// 
			// colMobile1
			// 
			this.colMobile1.FieldName = "Mobile";
			this.colMobile1.MinWidth = 23;
			this.colMobile1.Name = "colMobile1";
			this.colMobile1.Visible = true;
			this.colMobile1.VisibleIndex = 9;
			this.colMobile1.Width = 87;
			// 
			// colEmail1
			// 
			this.colEmail1.FieldName = "Email";
			this.colEmail1.MinWidth = 23;
			this.colEmail1.Name = "colEmail1";
			this.colEmail1.Visible = true;
			this.colEmail1.VisibleIndex = 10;
			this.colEmail1.Width = 87;
			// 
			// colWebsite1
			// 
			this.colWebsite1.FieldName = "Website";
			this.colWebsite1.MinWidth = 23;
			this.colWebsite1.Name = "colWebsite1";
			this.colWebsite1.Visible = true;
			this.colWebsite1.VisibleIndex = 11;
			this.colWebsite1.Width = 87;
			// 
			// colUpdateExisting3
			// 
			this.colUpdateExisting3.FieldName = "UpdateExisting";
			this.colUpdateExisting3.MinWidth = 23;
			this.colUpdateExisting3.Name = "colUpdateExisting3";
			this.colUpdateExisting3.Width = 87;
			// 
			// colResult3
			// 
			this.colResult3.FieldName = "Result";
			this.colResult3.MinWidth = 23;
			this.colResult3.Name = "colResult3";
			this.colResult3.Visible = true;
			this.colResult3.VisibleIndex = 12;
			this.colResult3.Width = 87;
			// 
			// simpleButton1
			// 
			this.simpleButton1.Location = new System.Drawing.Point (95, 918);
			this.simpleButton1.Margin = new System.Windows.Forms.Padding (4);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size (89, 35);
			this.simpleButton1.StyleController = this.layoutControl1;
			this.simpleButton1.TabIndex = 126;
			this.simpleButton1.Text = "Clean data";
			this.simpleButton1.Click += new System.EventHandler (this.BtnCleanData_Click);
			// 
			// BtnImport
			// 
			this.BtnImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject ("BtnImport.ImageOptions.Image")));
			this.BtnImport.Location = new System.Drawing.Point (1295, 918);
			this.BtnImport.Margin = new System.Windows.Forms.Padding (4);
			this.BtnImport.Name = "BtnImport";
			this.BtnImport.Size = new System.Drawing.Size (171, 39);
			this.BtnImport.StyleController = this.layoutControl1;
			this.BtnImport.TabIndex = 125;
			this.BtnImport.Text = "Import";
			this.BtnImport.Click += new System.EventHandler (this.BtnImport_Click);
			// 
			// BtnLoadFile
			// 
			this.BtnLoadFile.Location = new System.Drawing.Point (2, 918);
			this.BtnLoadFile.Margin = new System.Windows.Forms.Padding (4);
			this.BtnLoadFile.Name = "BtnLoadFile";
			this.BtnLoadFile.Size = new System.Drawing.Size (89, 35);
			this.BtnLoadFile.StyleController = this.layoutControl1;
			this.BtnLoadFile.TabIndex = 124;
			this.BtnLoadFile.Text = "Load file";
			this.BtnLoadFile.Click += new System.EventHandler (this.BtnLoadFile_Click);
			// 
			// GridRawData
			// 
			this.GridRawData.DataSource = this.BsRawData;
			this.GridRawData.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding (5);
			this.GridRawData.Location = new System.Drawing.Point (2, 2);
			this.GridRawData.MainView = this.GridViewRawData;
			this.GridRawData.Margin = new System.Windows.Forms.Padding (4);
			this.GridRawData.Name = "GridRawData";
			this.GridRawData.Size = new System.Drawing.Size (1464, 381);
			this.GridRawData.TabIndex = 5;
			this.GridRawData.ViewCollection.AddRange (new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.GridViewRawData});
			// 
			// GridViewRawData
			// 
			this.GridViewRawData.DetailHeight = 431;
			this.GridViewRawData.GridControl = this.GridRawData;
			this.GridViewRawData.Name = "GridViewRawData";
			this.GridViewRawData.OptionsView.ShowGroupPanel = false;
			this.GridViewRawData.OptionsView.ShowIndicator = false;
			this.GridViewRawData.OptionsView.ShowViewCaption = true;
			this.GridViewRawData.ViewCaption = "Raw data";
			this.GridViewRawData.ViewCaptionHeight = 37;
			// 
			// GridGiftVoucher
			// 
			this.GridGiftVoucher.DataSource = this.BsGiftVouchers;
			this.GridGiftVoucher.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding (5);
			this.GridGiftVoucher.Location = new System.Drawing.Point (5, 434);
			this.GridGiftVoucher.MainView = this.GridViewGiftVoucher;
			this.GridGiftVoucher.Margin = new System.Windows.Forms.Padding (4);
			this.GridGiftVoucher.Name = "GridGiftVoucher";
			this.GridGiftVoucher.Size = new System.Drawing.Size (1458, 477);
			this.GridGiftVoucher.TabIndex = 21;
			this.GridGiftVoucher.ViewCollection.AddRange (new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.GridViewGiftVoucher});
			this.GridGiftVoucher.Click += new System.EventHandler (this.GridGiftVoucher_Click);
			// 
			// BsGiftVouchers
			// 
			this.BsGiftVouchers.DataSource = typeof (WelraRix.Server.Database.BusinessObjects.ImportBO.GiftVoucher);
			// 
			// GridViewGiftVoucher
			// 
			this.GridViewGiftVoucher.Columns.AddRange (new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colVoucherReference,
			this.colRetailItemName,
			this.colRetailPlu,
			this.colPurchaserFirstName,
			this.colPurchaserLastName,
			this.colPurchaserEmail,
			this.colPurchaserPhone,
			this.colExpiryDate,
			this.colValueInc,
			this.colGvNote,
			this.colUpdateExisting1,
			this.colResult1});
			this.GridViewGiftVoucher.DetailHeight = 431;
			this.GridViewGiftVoucher.GridControl = this.GridGiftVoucher;
			this.GridViewGiftVoucher.Name = "GridViewGiftVoucher";
			this.GridViewGiftVoucher.OptionsSelection.CheckBoxSelectorColumnWidth = 40;
			this.GridViewGiftVoucher.OptionsSelection.MultiSelect = true;
			this.GridViewGiftVoucher.OptionsView.ShowGroupPanel = false;
			this.GridViewGiftVoucher.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.GridViewGiftVoucher.OptionsView.ShowIndicator = false;
			this.GridViewGiftVoucher.OptionsView.ShowViewCaption = true;
			this.GridViewGiftVoucher.ViewCaption = "Clean data";
			this.GridViewGiftVoucher.ViewCaptionHeight = 37;
			// 
			// colVoucherReference
			// 
			this.colVoucherReference.FieldName = "VoucherReference";
			this.colVoucherReference.MinWidth = 23;
			this.colVoucherReference.Name = "colVoucherReference";
			this.colVoucherReference.Visible = true;
			this.colVoucherReference.VisibleIndex = 0;
			this.colVoucherReference.Width = 87;
			// 
			// colRetailItemName
			// 
			this.colRetailItemName.FieldName = "RetailItemName";
			this.colRetailItemName.MinWidth = 23;
			this.colRetailItemName.Name = "colRetailItemName";
			this.colRetailItemName.Visible = true;
			this.colRetailItemName.VisibleIndex = 1;
			this.colRetailItemName.Width = 87;
			// 
			// colRetailPlu
			// 
			this.colRetailPlu.FieldName = "RetailPlu";
			this.colRetailPlu.MinWidth = 23;
			this.colRetailPlu.Name = "colRetailPlu";
			this.colRetailPlu.Visible = true;
			this.colRetailPlu.VisibleIndex = 2;
			this.colRetailPlu.Width = 87;
			// 
			// colPurchaserFirstName
			// 
			this.colPurchaserFirstName.FieldName = "PurchaserFirstName";
			this.colPurchaserFirstName.MinWidth = 23;
			this.colPurchaserFirstName.Name = "colPurchaserFirstName";
			this.colPurchaserFirstName.Visible = true;
			this.colPurchaserFirstName.VisibleIndex = 3;
			this.colPurchaserFirstName.Width = 87;
			// 
			// colPurchaserLastName
			// 
			this.colPurchaserLastName.FieldName = "PurchaserLastName";
			this.colPurchaserLastName.MinWidth = 23;
			this.colPurchaserLastName.Name = "colPurchaserLastName";
			this.colPurchaserLastName.Visible = true;
			this.colPurchaserLastName.VisibleIndex = 4;
			this.colPurchaserLastName.Width = 87;
			// 
			// colPurchaserEmail
			// 
			this.colPurchaserEmail.FieldName = "PurchaserEmail";
			this.colPurchaserEmail.MinWidth = 23;
			this.colPurchaserEmail.Name = "colPurchaserEmail";
			this.colPurchaserEmail.Visible = true;
			this.colPurchaserEmail.VisibleIndex = 5;
			this.colPurchaserEmail.Width = 87;
			// 
			// colPurchaserPhone
			// 
			this.colPurchaserPhone.FieldName = "PurchaserPhone";
			this.colPurchaserPhone.MinWidth = 23;
			this.colPurchaserPhone.Name = "colPurchaserPhone";
			this.colPurchaserPhone.Visible = true;
			this.colPurchaserPhone.VisibleIndex = 6;
			this.colPurchaserPhone.Width = 87;
			// 
			// colExpiryDate
			// 
			this.colExpiryDate.FieldName = "ExpiryDate";
			this.colExpiryDate.MinWidth = 23;
			this.colExpiryDate.Name = "colExpiryDate";
			this.colExpiryDate.Visible = true;
			this.colExpiryDate.VisibleIndex = 7;
			this.colExpiryDate.Width = 87;
			// 
			// colValueInc
			// 
			this.colValueInc.FieldName = "ValueInc";
			this.colValueInc.MinWidth = 23;
			this.colValueInc.Name = "colValueInc";
			this.colValueInc.Visible = true;
			this.colValueInc.VisibleIndex = 8;
			this.colValueInc.Width = 87;
			// 
			// colGvNote
			// 
			this.colGvNote.FieldName = "Note";
			this.colGvNote.MinWidth = 25;
			this.colGvNote.Name = "colGvNote";
			this.colGvNote.Visible = true;
			this.colGvNote.VisibleIndex = 9;
			this.colGvNote.Width = 87;
			// 
			// colUpdateExisting1
			// 
			this.colUpdateExisting1.FieldName = "UpdateExisting";
			this.colUpdateExisting1.MinWidth = 23;
			this.colUpdateExisting1.Name = "colUpdateExisting1";
			this.colUpdateExisting1.Width = 87;
			// 
			// colResult1
			// 
			this.colResult1.FieldName = "Result";
			this.colResult1.MinWidth = 23;
			this.colResult1.Name = "colResult1";
			this.colResult1.Visible = true;
			this.colResult1.VisibleIndex = 10;
			this.colResult1.Width = 87;
			// 
			// txtMsg
			// 
			this.txtMsg.Location = new System.Drawing.Point (2, 961);
			this.txtMsg.Margin = new System.Windows.Forms.Padding (4);
			this.txtMsg.Name = "txtMsg";
			this.txtMsg.Size = new System.Drawing.Size (1464, 22);
			this.txtMsg.StyleController = this.layoutControl1;
			this.txtMsg.TabIndex = 127;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange (new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem6,
			this.layoutControlItem5,
			this.emptySpaceItem1,
			this.layoutControlItem4,
			this.layoutControlItem1,
			this.layoutControlItem3,
			this.splitterItem1,
			this.TabsImport,
			this.layoutControlItem10,
			this.emptySpaceItem2,
			this.layoutControlItem12,
			this.emptySpaceItem3});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding (0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size (1468, 985);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.txtMsg;
			this.layoutControlItem6.Location = new System.Drawing.Point (0, 959);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size (1468, 26);
			this.layoutControlItem6.TextSize = new System.Drawing.Size (0, 0);
			this.layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.BtnImport;
			this.layoutControlItem5.Location = new System.Drawing.Point (1293, 916);
			this.layoutControlItem5.MaxSize = new System.Drawing.Size (175, 43);
			this.layoutControlItem5.MinSize = new System.Drawing.Size (175, 43);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size (175, 43);
			this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5.TextSize = new System.Drawing.Size (0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point (186, 916);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size (276, 43);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size (0, 0);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.BtnLoadFile;
			this.layoutControlItem4.Location = new System.Drawing.Point (0, 916);
			this.layoutControlItem4.MaxSize = new System.Drawing.Size (93, 39);
			this.layoutControlItem4.MinSize = new System.Drawing.Size (93, 39);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size (93, 43);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.TextSize = new System.Drawing.Size (0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.simpleButton1;
			this.layoutControlItem1.Location = new System.Drawing.Point (93, 916);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size (93, 39);
			this.layoutControlItem1.MinSize = new System.Drawing.Size (93, 39);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size (93, 43);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size (0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.GridRawData;
			this.layoutControlItem3.Location = new System.Drawing.Point (0, 0);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size (1468, 385);
			this.layoutControlItem3.TextSize = new System.Drawing.Size (0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// splitterItem1
			// 
			this.splitterItem1.AllowHotTrack = true;
			this.splitterItem1.Location = new System.Drawing.Point (0, 385);
			this.splitterItem1.Name = "splitterItem1";
			this.splitterItem1.Size = new System.Drawing.Size (1468, 12);
			// 
			// TabsImport
			// 
			this.TabsImport.Location = new System.Drawing.Point (0, 397);
			this.TabsImport.Name = "TabsImport";
			this.TabsImport.Padding = new DevExpress.XtraLayout.Utils.Padding (0, 0, 0, 0);
			this.TabsImport.SelectedTabPage = this.TabAgents;
			this.TabsImport.Size = new System.Drawing.Size (1468, 519);
			this.TabsImport.TabPages.AddRange (new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.TabAgents,
			this.TabRetailSuppliers,
			this.TabRetailItems,
			this.TabGiftVouchers,
			this.TabBookings});
			// 
			// TabGiftVouchers
			// 
			this.TabGiftVouchers.Items.AddRange (new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem2});
			this.TabGiftVouchers.Location = new System.Drawing.Point (0, 0);
			this.TabGiftVouchers.Name = "TabGiftVouchers";
			this.TabGiftVouchers.Size = new System.Drawing.Size (1462, 481);
			this.TabGiftVouchers.Text = "Gift vouchers";
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.GridGiftVoucher;
			this.layoutControlItem2.Location = new System.Drawing.Point (0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size (1462, 481);
			this.layoutControlItem2.TextSize = new System.Drawing.Size (0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// TabAgents
			// 
			this.TabAgents.Items.AddRange (new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem9});
			this.TabAgents.Location = new System.Drawing.Point (0, 0);
			this.TabAgents.Name = "TabContactAccounts";
			this.TabAgents.Size = new System.Drawing.Size (1462, 481);
			this.TabAgents.Text = "Contacts and Accounts";
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.gridControl3;
			this.layoutControlItem9.Location = new System.Drawing.Point (0, 0);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size (1462, 481);
			this.layoutControlItem9.TextSize = new System.Drawing.Size (0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// TabRetailSuppliers
			// 
			this.TabRetailSuppliers.Items.AddRange (new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem7});
			this.TabRetailSuppliers.Location = new System.Drawing.Point (0, 0);
			this.TabRetailSuppliers.Name = "TabRetailSuppliers";
			this.TabRetailSuppliers.Size = new System.Drawing.Size (1462, 481);
			this.TabRetailSuppliers.Text = "Retail Suppliers";
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.gridControl1;
			this.layoutControlItem7.Location = new System.Drawing.Point (0, 0);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size (1462, 481);
			this.layoutControlItem7.TextSize = new System.Drawing.Size (0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// TabRetailItems
			// 
			this.TabRetailItems.Items.AddRange (new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem8});
			this.TabRetailItems.Location = new System.Drawing.Point (0, 0);
			this.TabRetailItems.Name = "TabRetailItems";
			this.TabRetailItems.Size = new System.Drawing.Size (1462, 481);
			this.TabRetailItems.Text = "Retail items";
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.gridControl2;
			this.layoutControlItem8.Location = new System.Drawing.Point (0, 0);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size (1462, 481);
			this.layoutControlItem8.TextSize = new System.Drawing.Size (0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// TabBookings
			// 
			this.TabBookings.Items.AddRange (new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem11});
			this.TabBookings.Location = new System.Drawing.Point (0, 0);
			this.TabBookings.Name = "TabBookings";
			this.TabBookings.Size = new System.Drawing.Size (1462, 481);
			this.TabBookings.Text = "Bookings";
			// 
			// layoutControlItem11
			// 
			this.layoutControlItem11.Control = this.GridBookings;
			this.layoutControlItem11.Location = new System.Drawing.Point (0, 0);
			this.layoutControlItem11.Name = "layoutControlItem11";
			this.layoutControlItem11.Size = new System.Drawing.Size (1462, 481);
			this.layoutControlItem11.TextSize = new System.Drawing.Size (0, 0);
			this.layoutControlItem11.TextVisible = false;
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.chkUpdateExisting;
			this.layoutControlItem10.Location = new System.Drawing.Point (877, 916);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Size = new System.Drawing.Size (238, 43);
			this.layoutControlItem10.TextSize = new System.Drawing.Size (0, 0);
			this.layoutControlItem10.TextVisible = false;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point (1115, 916);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size (178, 43);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size (0, 0);
			// 
			// ChkSelectedOnly
			// 
			this.ChkSelectedOnly.HighlightIfFocused = true;
			this.ChkSelectedOnly.Location = new System.Drawing.Point (464, 918);
			this.ChkSelectedOnly.Margin = new System.Windows.Forms.Padding (4);
			this.ChkSelectedOnly.Name = "ChkSelectedOnly";
			this.ChkSelectedOnly.Properties.Caption = "Selected only";
			this.ChkSelectedOnly.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.ChkSelectedOnly.Size = new System.Drawing.Size (121, 24);
			this.ChkSelectedOnly.StyleController = this.layoutControl1;
			this.ChkSelectedOnly.TabIndex = 161;
			this.ChkSelectedOnly.CheckedChanged += new System.EventHandler (this.checkBoxEx1_CheckedChanged);
			// 
			// layoutControlItem12
			// 
			this.layoutControlItem12.Control = this.ChkSelectedOnly;
			this.layoutControlItem12.Location = new System.Drawing.Point (462, 916);
			this.layoutControlItem12.Name = "layoutControlItem12";
			this.layoutControlItem12.Size = new System.Drawing.Size (125, 43);
			this.layoutControlItem12.TextSize = new System.Drawing.Size (0, 0);
			this.layoutControlItem12.TextVisible = false;
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			this.emptySpaceItem3.Location = new System.Drawing.Point (587, 916);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size (290, 43);
			this.emptySpaceItem3.TextSize = new System.Drawing.Size (0, 0);
			// 
			// ImportDataForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size (1482, 999);
			this.Controls.Add (this.layoutControl1);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject ("ImportDataForm.IconOptions.Icon")));
			this.Margin = new System.Windows.Forms.Padding (5);
			this.Name = "ImportDataForm";
			this.Padding = new System.Windows.Forms.Padding (7);
			this.Text = "StockTakeForm";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit ();
			this.layoutControl1.ResumeLayout (false);
			((System.ComponentModel.ISupportInitialize)(this.GridBookings)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.BsBookings)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridViewBookings)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.chkUpdateExisting.Properties)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.BsContactsAccounts)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridViewContactsAccounts)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.BsRetailItem)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridViewRetailItems)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.BsRetailSupplier)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridViewRetailSuppliers)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridRawData)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.BsRawData)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridViewRawData)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridGiftVoucher)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.BsGiftVouchers)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.GridViewGiftVoucher)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.txtMsg.Properties)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.TabsImport)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.TabGiftVouchers)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.TabAgents)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.TabRetailSuppliers)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.TabRetailItems)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.TabBookings)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.ChkSelectedOnly.Properties)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit ();
			this.ResumeLayout (false);

		}

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private System.Windows.Forms.Timer TimerRefresh;
		private DevExpress.XtraGrid.GridControl GridRawData;
		private DevExpress.XtraGrid.Views.Grid.GridView GridViewRawData;
		private DevExpress.XtraGrid.GridControl GridGiftVoucher;
		private DevExpress.XtraGrid.Views.Grid.GridView GridViewGiftVoucher;
		private DevExpress.XtraEditors.SimpleButton BtnLoadFile;
		private DevExpress.XtraEditors.SimpleButton BtnImport;
		private System.Windows.Forms.BindingSource BsRawData;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private System.Windows.Forms.BindingSource BsGiftVouchers;
		private DevExpress.XtraEditors.TextEdit txtMsg;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.SplitterItem splitterItem1;
		private DevExpress.XtraLayout.TabbedControlGroup TabsImport;
		private DevExpress.XtraLayout.LayoutControlGroup TabAgents;
		private DevExpress.XtraLayout.LayoutControlGroup TabRetailItems;
		private DevExpress.XtraGrid.GridControl gridControl3;
		private DevExpress.XtraGrid.Views.Grid.GridView GridViewContactsAccounts;
		private DevExpress.XtraGrid.GridControl gridControl2;
		private DevExpress.XtraGrid.Views.Grid.GridView GridViewRetailItems;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView GridViewRetailSuppliers;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private System.Windows.Forms.BindingSource BsContactsAccounts;
		private System.Windows.Forms.BindingSource BsRetailSupplier;
		private System.Windows.Forms.BindingSource BsRetailItem;
		private DevExpress.XtraLayout.LayoutControlGroup TabRetailSuppliers;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlGroup TabGiftVouchers;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private WelraRix.App.UiControls.CheckBoxEx chkUpdateExisting;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraGrid.Columns.GridColumn colVoucherReference;
		private DevExpress.XtraGrid.Columns.GridColumn colRetailItemName;
		private DevExpress.XtraGrid.Columns.GridColumn colRetailPlu;
		private DevExpress.XtraGrid.Columns.GridColumn colPurchaserFirstName;
		private DevExpress.XtraGrid.Columns.GridColumn colPurchaserLastName;
		private DevExpress.XtraGrid.Columns.GridColumn colPurchaserEmail;
		private DevExpress.XtraGrid.Columns.GridColumn colPurchaserPhone;
		private DevExpress.XtraGrid.Columns.GridColumn colExpiryDate;
		private DevExpress.XtraGrid.Columns.GridColumn colValueInc;
		private DevExpress.XtraGrid.Columns.GridColumn colUpdateExisting1;
		private DevExpress.XtraGrid.Columns.GridColumn colResult1;
		private DevExpress.XtraGrid.Columns.GridColumn colAccountCode;
		private DevExpress.XtraGrid.Columns.GridColumn colCompanyName;
		private DevExpress.XtraGrid.Columns.GridColumn colAddrLine1;
		private DevExpress.XtraGrid.Columns.GridColumn colAddrLine2;
		private DevExpress.XtraGrid.Columns.GridColumn colCity;
		private DevExpress.XtraGrid.Columns.GridColumn colPostCode;
		private DevExpress.XtraGrid.Columns.GridColumn colRegionOrState;
		private DevExpress.XtraGrid.Columns.GridColumn colCountry;
		private DevExpress.XtraGrid.Columns.GridColumn colPhone1;
		private DevExpress.XtraGrid.Columns.GridColumn colPhone2;
		private DevExpress.XtraGrid.Columns.GridColumn colMobile;
		private DevExpress.XtraGrid.Columns.GridColumn colEmail;
		private DevExpress.XtraGrid.Columns.GridColumn colWebsite;
		private DevExpress.XtraGrid.Columns.GridColumn colBookingCommission;
		private DevExpress.XtraGrid.Columns.GridColumn colRetailCommission;
		private DevExpress.XtraGrid.Columns.GridColumn colAccountEmail;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxCode;
		private DevExpress.XtraGrid.Columns.GridColumn colGrouping;
		private DevExpress.XtraGrid.Columns.GridColumn colSubGroup1;
		private DevExpress.XtraGrid.Columns.GridColumn colAccountManager;
		private DevExpress.XtraGrid.Columns.GridColumn colSaleType;
		private DevExpress.XtraGrid.Columns.GridColumn colNote;
		private DevExpress.XtraGrid.Columns.GridColumn colUpdateExisting2;
		private DevExpress.XtraGrid.Columns.GridColumn colResult2;
		private DevExpress.XtraGrid.Columns.GridColumn colItemName;
		private DevExpress.XtraGrid.Columns.GridColumn colPluCode;
		private DevExpress.XtraGrid.Columns.GridColumn colBarCode;
		private DevExpress.XtraGrid.Columns.GridColumn colPriceInc;
		private DevExpress.XtraGrid.Columns.GridColumn colCostEx;
		private DevExpress.XtraGrid.Columns.GridColumn colContactName;
		private DevExpress.XtraGrid.Columns.GridColumn colContact_ExportReference;
		private DevExpress.XtraGrid.Columns.GridColumn colItemGroup;
		private DevExpress.XtraGrid.Columns.GridColumn colSubGroup;
		private DevExpress.XtraGrid.Columns.GridColumn colSupplierCode;
		private DevExpress.XtraGrid.Columns.GridColumn colItemType;
		private DevExpress.XtraGrid.Columns.GridColumn colPriceType;
		private DevExpress.XtraGrid.Columns.GridColumn colAllowDiscount;
		private DevExpress.XtraGrid.Columns.GridColumn colSaleGlCode;
		private DevExpress.XtraGrid.Columns.GridColumn colSellOnline;
		private DevExpress.XtraGrid.Columns.GridColumn colOnlineName;
		private DevExpress.XtraGrid.Columns.GridColumn colOnlineDescription;
		private DevExpress.XtraGrid.Columns.GridColumn colUpdateExisting;
		private DevExpress.XtraGrid.Columns.GridColumn colResult;
		private DevExpress.XtraGrid.Columns.GridColumn colCompanyName1;
		private DevExpress.XtraGrid.Columns.GridColumn colAddrLine11;
		private DevExpress.XtraGrid.Columns.GridColumn colAddrLine21;
		private DevExpress.XtraGrid.Columns.GridColumn colCity1;
		private DevExpress.XtraGrid.Columns.GridColumn colPostCode1;
		private DevExpress.XtraGrid.Columns.GridColumn colRegionOrState1;
		private DevExpress.XtraGrid.Columns.GridColumn colCountry1;
		private DevExpress.XtraGrid.Columns.GridColumn colPhone11;
		private DevExpress.XtraGrid.Columns.GridColumn colPhone21;
		private DevExpress.XtraGrid.Columns.GridColumn colMobile1;
		private DevExpress.XtraGrid.Columns.GridColumn colEmail1;
		private DevExpress.XtraGrid.Columns.GridColumn colWebsite1;
		private DevExpress.XtraGrid.Columns.GridColumn colUpdateExisting3;
		private DevExpress.XtraGrid.Columns.GridColumn colResult3;
		private DevExpress.XtraGrid.GridControl GridBookings;
		private DevExpress.XtraGrid.Views.Grid.GridView GridViewBookings;
		private DevExpress.XtraLayout.LayoutControlGroup TabBookings;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private System.Windows.Forms.BindingSource BsBookings;
		private DevExpress.XtraGrid.Columns.GridColumn colBookName;
		private DevExpress.XtraGrid.Columns.GridColumn colProdCode;
		private DevExpress.XtraGrid.Columns.GridColumn colProdDateTime;
		private DevExpress.XtraGrid.Columns.GridColumn colAccountCodeOrName;
		private DevExpress.XtraGrid.Columns.GridColumn colUniqueReference;
		private DevExpress.XtraGrid.Columns.GridColumn colAgentVoucher;
		private DevExpress.XtraGrid.Columns.GridColumn colCustomerFirstName;
		private DevExpress.XtraGrid.Columns.GridColumn colCustomerLastName;
		private DevExpress.XtraGrid.Columns.GridColumn colCustomerPhone;
		private DevExpress.XtraGrid.Columns.GridColumn colCustomerEmail;
		private DevExpress.XtraGrid.Columns.GridColumn colOptions;
		private DevExpress.XtraGrid.Columns.GridColumn colBookingValue;
		private DevExpress.XtraGrid.Columns.GridColumn colAmountPaid;
		private DevExpress.XtraGrid.Columns.GridColumn colOperatorNote;
		private DevExpress.XtraGrid.Columns.GridColumn colPrivateNote;
		private DevExpress.XtraGrid.Columns.GridColumn colMarketingRegion;
		private DevExpress.XtraGrid.Columns.GridColumn colPickup;
		private DevExpress.XtraGrid.Columns.GridColumn colDropoff;
		private DevExpress.XtraGrid.Columns.GridColumn colUpdateExisting4;
		private DevExpress.XtraGrid.Columns.GridColumn colResult4;
		private DevExpress.XtraGrid.Columns.GridColumn colPromotionCode;
		private DevExpress.XtraGrid.Columns.GridColumn ItineraryReference;
		private DevExpress.XtraGrid.Columns.GridColumn colGvNote;
		private WelraRix.App.UiControls.CheckBoxEx ChkSelectedOnly;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
	}
}
