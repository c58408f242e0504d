using System.Windows.Forms;
using WelraRix.App.Forms.Shell;

namespace WelraRix.App.Forms.Stock
{
    public partial class StockManagementForm : NxForm
    {
        /// <summary>
        /// The setup of the controls the other designer parts create but do not lay out: the
        /// purchase tab and its editors, the transfer, adjustment and credit note editors and save
        /// buttons, the two status lists, the main tab control and the binding sources (the lines'
        /// sources are given their documents' Items when a document is loaded).
        /// </summary>
        private void InitializeComponentPart4()
        {
            // 
            // binding sources
            // 
            this.bsPurchaseItems.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.StockBO.RetailPurchaseItem);
            this.bsCreditNoteItems.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.StockBO.RetailPurchaseItem);
            this.bsTransfer.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.StockBO.RetailTransfer);
            this.bsTransferItems.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.StockBO.RetailTransferItem);
            this.bsAdjustmentItems.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.StockBO.RetailAdjustItem);
            this.bsSummary.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.StockBO.RetailSummary);
            // 
            // BtnSavePurchase
            // 
            this.BtnSavePurchase.ImageOptions.Image = Properties.Resources.save16_h;
            this.BtnSavePurchase.Name = "BtnSavePurchase";
            this.BtnSavePurchase.Size = new System.Drawing.Size(101, 39);
            this.BtnSavePurchase.StyleController = this.layoutControlMain;
            this.BtnSavePurchase.TabIndex = 170;
            this.BtnSavePurchase.Text = "Save";
            this.BtnSavePurchase.Click += new System.EventHandler(this.BtnSavePurchase_Click);
            // 
            // BtnSaveCreditNote
            // 
            this.BtnSaveCreditNote.ImageOptions.Image = Properties.Resources.save16_h;
            this.BtnSaveCreditNote.Name = "BtnSaveCreditNote";
            this.BtnSaveCreditNote.Size = new System.Drawing.Size(101, 39);
            this.BtnSaveCreditNote.StyleController = this.layoutControlMain;
            this.BtnSaveCreditNote.TabIndex = 171;
            this.BtnSaveCreditNote.Text = "Save";
            this.BtnSaveCreditNote.Click += new System.EventHandler(this.BtnSaveCreditNote_Click);
            // 
            // BtnSaveTransfer
            // 
            this.BtnSaveTransfer.ImageOptions.Image = Properties.Resources.save16_h;
            this.BtnSaveTransfer.Name = "BtnSaveTransfer";
            this.BtnSaveTransfer.Size = new System.Drawing.Size(101, 39);
            this.BtnSaveTransfer.StyleController = this.layoutControlMain;
            this.BtnSaveTransfer.TabIndex = 172;
            this.BtnSaveTransfer.Text = "Save";
            this.BtnSaveTransfer.Click += new System.EventHandler(this.BtnSaveTransfer_Click);
            // 
            // BtnSaveAdjustment
            // 
            this.BtnSaveAdjustment.ImageOptions.Image = Properties.Resources.save16_h;
            this.BtnSaveAdjustment.Name = "BtnSaveAdjustment";
            this.BtnSaveAdjustment.Size = new System.Drawing.Size(101, 39);
            this.BtnSaveAdjustment.StyleController = this.layoutControlMain;
            this.BtnSaveAdjustment.TabIndex = 173;
            this.BtnSaveAdjustment.Text = "Save";
            this.BtnSaveAdjustment.Click += new System.EventHandler(this.BtnSaveAdjustment_Click);
            // 
            // btnAddItemsPurchase
            // 
            this.btnAddItemsPurchase.Name = "btnAddItemsPurchase";
            this.btnAddItemsPurchase.Size = new System.Drawing.Size(101, 39);
            this.btnAddItemsPurchase.StyleController = this.layoutControlMain;
            this.btnAddItemsPurchase.TabIndex = 174;
            this.btnAddItemsPurchase.Text = "Add items";
            this.btnAddItemsPurchase.Click += new System.EventHandler(this.btnAddItemsPurchase_Click);
            // 
            // btnAddItemsAdj
            // 
            this.btnAddItemsAdj.Name = "btnAddItemsAdj";
            this.btnAddItemsAdj.Size = new System.Drawing.Size(101, 39);
            this.btnAddItemsAdj.StyleController = this.layoutControlMain;
            this.btnAddItemsAdj.TabIndex = 175;
            this.btnAddItemsAdj.Text = "Add items";
            this.btnAddItemsAdj.Click += new System.EventHandler(this.btnAddItemsAdj_Click);
            // 
            // btnFunctions
            // 
            this.btnFunctions.ImageOptions.Image = Properties.Resources.pagesetup_16x16;
            this.btnFunctions.Name = "btnFunctions";
            this.btnFunctions.Size = new System.Drawing.Size(129, 39);
            this.btnFunctions.StyleController = this.layoutControlMain;
            this.btnFunctions.TabIndex = 176;
            this.btnFunctions.Text = "Functions";
            this.btnFunctions.ArrowButtonClick += new System.EventHandler(this.btnFunctions_ArrowButtonClick);
            // 
            // locationList
            // 
            this.locationList._AddButton = false;
            this.locationList._ClearButton = false;
            this.locationList._MoreButton = false;
            this.locationList._ValidateOnCloseup = false;
            this.locationList.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPurchase, "Fk_Location", true));
            this.locationList.HighlightIfFocused = true;
            this.locationList.Name = "locationList";
            this.locationList.Properties.NullText = "";
            this.locationList.Size = new System.Drawing.Size(249, 22);
            this.locationList.StyleController = this.layoutControlMain;
            this.locationList.TabIndex = 177;
            // 
            // supplierListCN
            // 
            this.supplierListCN._AddButton = false;
            this.supplierListCN._ClearButton = false;
            this.supplierListCN._MoreButton = false;
            this.supplierListCN._ValidateOnCloseup = false;
            this.supplierListCN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNote, "Fk_Contact", true));
            this.supplierListCN.HighlightIfFocused = true;
            this.supplierListCN.Name = "supplierListCN";
            this.supplierListCN.Properties.NullText = "";
            this.supplierListCN.Size = new System.Drawing.Size(249, 22);
            this.supplierListCN.StyleController = this.layoutControlMain;
            this.supplierListCN.TabIndex = 178;
            // 
            // locationListCN
            // 
            this.locationListCN._AddButton = false;
            this.locationListCN._ClearButton = false;
            this.locationListCN._MoreButton = false;
            this.locationListCN._ValidateOnCloseup = false;
            this.locationListCN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNote, "Fk_Location", true));
            this.locationListCN.HighlightIfFocused = true;
            this.locationListCN.Name = "locationListCN";
            this.locationListCN.Properties.NullText = "";
            this.locationListCN.Size = new System.Drawing.Size(249, 22);
            this.locationListCN.StyleController = this.layoutControlMain;
            this.locationListCN.TabIndex = 179;
            // 
            // sourceList
            // 
            this.sourceList._AddButton = false;
            this.sourceList._ClearButton = false;
            this.sourceList._MoreButton = false;
            this.sourceList._ValidateOnCloseup = false;
            this.sourceList.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsTransfer, "Fk_Location_From", true));
            this.sourceList.HighlightIfFocused = true;
            this.sourceList.Name = "sourceList";
            this.sourceList.Properties.NullText = "";
            this.sourceList.Size = new System.Drawing.Size(249, 22);
            this.sourceList.StyleController = this.layoutControlMain;
            this.sourceList.TabIndex = 180;
            // 
            // destinationList
            // 
            this.destinationList._AddButton = false;
            this.destinationList._ClearButton = false;
            this.destinationList._MoreButton = false;
            this.destinationList._ValidateOnCloseup = false;
            this.destinationList.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsTransfer, "Fk_Location_To", true));
            this.destinationList.HighlightIfFocused = true;
            this.destinationList.Name = "destinationList";
            this.destinationList.Properties.NullText = "";
            this.destinationList.Size = new System.Drawing.Size(249, 22);
            this.destinationList.StyleController = this.layoutControlMain;
            this.destinationList.TabIndex = 181;
            // 
            // TxtReference
            // 
            this.TxtReference._NoHighLight = false;
            this.TxtReference._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtReference.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPurchase, "Reference", true));
            this.TxtReference.Name = "TxtReference";
            this.TxtReference.Size = new System.Drawing.Size(137, 22);
            this.TxtReference.StyleController = this.layoutControlMain;
            this.TxtReference.TabIndex = 182;
            // 
            // DateOrdered
            // 
            this.DateOrdered.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPurchase, "OrderDate", true));
            this.DateOrdered.EditValue = null;
            this.DateOrdered.HighlightIfFocused = true;
            this.DateOrdered.Name = "DateOrdered";
            this.DateOrdered.SetInvalidAndNullToToday = false;
            this.DateOrdered.Size = new System.Drawing.Size(137, 22);
            this.DateOrdered.StyleController = this.layoutControlMain;
            this.DateOrdered.TabIndex = 183;
            // 
            // DateDelivered
            // 
            this.DateDelivered.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPurchase, "DeliveryDate", true));
            this.DateDelivered.EditValue = null;
            this.DateDelivered.HighlightIfFocused = true;
            this.DateDelivered.Name = "DateDelivered";
            this.DateDelivered.SetInvalidAndNullToToday = false;
            this.DateDelivered.Size = new System.Drawing.Size(137, 22);
            this.DateDelivered.StyleController = this.layoutControlMain;
            this.DateDelivered.TabIndex = 184;
            // 
            // ProcessedDate
            // 
            this.ProcessedDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsTransfer, "TransferDate", true));
            this.ProcessedDate.EditValue = null;
            this.ProcessedDate.HighlightIfFocused = true;
            this.ProcessedDate.Name = "ProcessedDate";
            this.ProcessedDate.SetInvalidAndNullToToday = false;
            this.ProcessedDate.Size = new System.Drawing.Size(137, 22);
            this.ProcessedDate.StyleController = this.layoutControlMain;
            this.ProcessedDate.TabIndex = 185;
            // 
            // dateEx1
            // 
            this.dateEx1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdjustment, "AdjustmentDate", true));
            this.dateEx1.EditValue = null;
            this.dateEx1.HighlightIfFocused = true;
            this.dateEx1.Name = "dateEx1";
            this.dateEx1.SetInvalidAndNullToToday = false;
            this.dateEx1.Size = new System.Drawing.Size(137, 22);
            this.dateEx1.StyleController = this.layoutControlMain;
            this.dateEx1.TabIndex = 186;
            // 
            // transferNote
            // 
            this.transferNote.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsTransfer, "TransferNote", true));
            this.transferNote.HighlightIfFocused = true;
            this.transferNote.Name = "transferNote";
            this.transferNote.Properties.NullValuePrompt = "Notes";
            this.transferNote.Size = new System.Drawing.Size(227, 107);
            this.transferNote.StyleController = this.layoutControlMain;
            this.transferNote.TabIndex = 187;
            // 
            // adjustmentNote
            // 
            this.adjustmentNote.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdjustment, "AdjustmentNote", true));
            this.adjustmentNote.HighlightIfFocused = true;
            this.adjustmentNote.Name = "adjustmentNote";
            this.adjustmentNote.Properties.NullValuePrompt = "Notes";
            this.adjustmentNote.Size = new System.Drawing.Size(227, 107);
            this.adjustmentNote.StyleController = this.layoutControlMain;
            this.adjustmentNote.TabIndex = 188;
            // 
            // creditNote
            // 
            this.creditNote.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNote, "PurchaseNote", true));
            this.creditNote.HighlightIfFocused = true;
            this.creditNote.Name = "creditNote";
            this.creditNote.Properties.NullValuePrompt = "Notes";
            this.creditNote.Size = new System.Drawing.Size(227, 107);
            this.creditNote.StyleController = this.layoutControlMain;
            this.creditNote.TabIndex = 189;
            // 
            // txtTotalUnits
            // 
            this.txtTotalUnits.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsTransfer, "TotalUnits", true));
            this.txtTotalUnits.Enabled = false;
            this.txtTotalUnits.Name = "txtTotalUnits";
            this.txtTotalUnits.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalUnits.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalUnits.Properties.DisplayFormat.FormatString = "n0";
            this.txtTotalUnits.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTotalUnits.Size = new System.Drawing.Size(80, 22);
            this.txtTotalUnits.StyleController = this.layoutControlMain;
            this.txtTotalUnits.TabIndex = 190;
            // 
            // txtTotalUnitsA
            // 
            this.txtTotalUnitsA.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdjustment, "TotalUnits", true));
            this.txtTotalUnitsA.Enabled = false;
            this.txtTotalUnitsA.Name = "txtTotalUnitsA";
            this.txtTotalUnitsA.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalUnitsA.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalUnitsA.Properties.DisplayFormat.FormatString = "n0";
            this.txtTotalUnitsA.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTotalUnitsA.Size = new System.Drawing.Size(80, 22);
            this.txtTotalUnitsA.StyleController = this.layoutControlMain;
            this.txtTotalUnitsA.TabIndex = 191;
            // 
            // txtTotalCostA
            // 
            this.txtTotalCostA.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdjustment, "TotalCost", true));
            this.txtTotalCostA.Enabled = false;
            this.txtTotalCostA.Name = "txtTotalCostA";
            this.txtTotalCostA.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalCostA.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalCostA.Properties.DisplayFormat.FormatString = "c2";
            this.txtTotalCostA.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTotalCostA.Size = new System.Drawing.Size(80, 22);
            this.txtTotalCostA.StyleController = this.layoutControlMain;
            this.txtTotalCostA.TabIndex = 192;
            // 
            // txtSearchID
            // 
            this.txtSearchID._NoHighLight = false;
            this.txtSearchID._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtSearchID.Name = "txtSearchID";
            this.txtSearchID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search) });
            this.txtSearchID.Properties.NullValuePrompt = "Number";
            this.txtSearchID.Size = new System.Drawing.Size(112, 22);
            this.txtSearchID.StyleController = this.layoutControlMain;
            this.txtSearchID.TabIndex = 193;
            this.txtSearchID.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtSearchID_ButtonClick);
            this.txtSearchID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchID_KeyPress);
            // 
            // statusListControlTransfer
            // 
            this.statusListControlTransfer.Name = "statusListControlTransfer";
            this.statusListControlTransfer.Root = this.layoutControlGroup5;
            this.statusListControlTransfer.Size = new System.Drawing.Size(151, 126);
            this.statusListControlTransfer.TabIndex = 194;
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroup5.Size = new System.Drawing.Size(151, 126);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // statusListControlAdjustment
            // 
            this.statusListControlAdjustment.Name = "statusListControlAdjustment";
            this.statusListControlAdjustment.Root = this.layoutControlGroup6;
            this.statusListControlAdjustment.Size = new System.Drawing.Size(151, 126);
            this.statusListControlAdjustment.TabIndex = 194;
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroup6.Size = new System.Drawing.Size(151, 126);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem36,
            this.layoutControlItem14,
            this.emptySpaceItem13,
            this.layoutControlItem29,
            this.TabMainPanel});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(889, 653);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // TabMainPanel
            // 
            this.TabMainPanel.Location = new System.Drawing.Point(0, 41);
            this.TabMainPanel.Name = "TabMainPanel";
            this.TabMainPanel.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.TabMainPanel.SelectedTabPage = this.PurchaseTab;
            this.TabMainPanel.Size = new System.Drawing.Size(889, 612);
            this.TabMainPanel.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.PurchaseTab,
            this.CreditNoteTab,
            this.TransferTab,
            this.AdjustmentTab});
            this.TabMainPanel.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.TabMainPanel_SelectedPageChanged);
            // 
            // PurchaseTab
            // 
            this.PurchaseTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.layoutControlItem52,
            this.layoutControlItem34,
            this.layoutControlItem51,
            this.layoutControlItem67,
            this.layoutControlItem20,
            this.layoutControlItem16,
            this.txtDeliveredControlItem,
            this.layoutControlItem37,
            this.emptySpaceItem11,
            this.layoutControlItem8,
            this.layoutControlItem45,
            this.layoutControlItem39,
            this.layoutControlItem17,
            this.layoutControlItem40,
            this.emptySpaceItem10,
            this.emptySpaceItem18,
            this.layoutControlItem21});
            this.PurchaseTab.Location = new System.Drawing.Point(0, 0);
            this.PurchaseTab.Name = "PurchaseTab";
            this.PurchaseTab.Size = new System.Drawing.Size(879, 570);
            this.PurchaseTab.Text = "Purchase";
            this.layoutControlItem19.Control = this.supplierList;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(350, 42);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(320, 42);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 10, 10, 7);
            this.layoutControlItem19.Size = new System.Drawing.Size(323, 42);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.Text = "Supplier";
            this.layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(47, 16);
            this.layoutControlItem19.TextToControlDistance = 12;
            this.layoutControlItem52.Control = this.locationList;
            this.layoutControlItem52.Location = new System.Drawing.Point(323, 0);
            this.layoutControlItem52.MaxSize = new System.Drawing.Size(350, 42);
            this.layoutControlItem52.MinSize = new System.Drawing.Size(320, 42);
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 10, 10, 7);
            this.layoutControlItem52.Size = new System.Drawing.Size(323, 42);
            this.layoutControlItem52.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem52.Text = "Location";
            this.layoutControlItem52.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem52.TextSize = new System.Drawing.Size(47, 16);
            this.layoutControlItem52.TextToControlDistance = 12;
            this.layoutControlItem34.Control = this.TxtScanPurchase;
            this.layoutControlItem34.Location = new System.Drawing.Point(646, 0);
            this.layoutControlItem34.MaxSize = new System.Drawing.Size(233, 39);
            this.layoutControlItem34.MinSize = new System.Drawing.Size(233, 39);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 10, 5);
            this.layoutControlItem34.Size = new System.Drawing.Size(233, 42);
            this.layoutControlItem34.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem34.Text = "Scan";
            this.layoutControlItem34.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem34.TextSize = new System.Drawing.Size(58, 25);
            this.layoutControlItem34.TextToControlDistance = 5;
            this.layoutControlItem51.Control = this.gridControlPurchase;
            this.layoutControlItem51.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Size = new System.Drawing.Size(879, 351);
            this.layoutControlItem51.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem51.TextVisible = false;
            this.layoutControlItem67.Control = this.purchaseNote;
            this.layoutControlItem67.Location = new System.Drawing.Point(0, 393);
            this.layoutControlItem67.MinSize = new System.Drawing.Size(108, 123);
            this.layoutControlItem67.Name = "layoutControlItem67";
            this.layoutControlItem67.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlItem67.Size = new System.Drawing.Size(233, 134);
            this.layoutControlItem67.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem67.Text = "Note";
            this.layoutControlItem67.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem67.TextSize = new System.Drawing.Size(89, 16);
            this.layoutControlItem20.Control = this.TxtReference;
            this.layoutControlItem20.Location = new System.Drawing.Point(233, 393);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(169, 30);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlItem20.Size = new System.Drawing.Size(279, 30);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "Reference";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(89, 16);
            this.layoutControlItem16.Control = this.DateOrdered;
            this.layoutControlItem16.Location = new System.Drawing.Point(233, 423);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(169, 30);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlItem16.Size = new System.Drawing.Size(279, 30);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "Date ordered";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(89, 16);
            this.txtDeliveredControlItem.Control = this.DateDelivered;
            this.txtDeliveredControlItem.Location = new System.Drawing.Point(233, 453);
            this.txtDeliveredControlItem.MinSize = new System.Drawing.Size(169, 30);
            this.txtDeliveredControlItem.Name = "txtDeliveredControlItem";
            this.txtDeliveredControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.txtDeliveredControlItem.Size = new System.Drawing.Size(279, 30);
            this.layoutControlItem8.Control = this.statusListControl;
            this.layoutControlItem8.Location = new System.Drawing.Point(512, 393);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(155, 140);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(150, 1);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem8.Size = new System.Drawing.Size(155, 134);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem45.Control = this.layoutControl2;
            this.layoutControlItem45.Location = new System.Drawing.Point(667, 393);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem45.Size = new System.Drawing.Size(212, 134);
            this.layoutControlItem45.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem45.TextVisible = false;
            this.layoutControlItem17.Control = this.btnPrintFunctions;
            this.layoutControlItem17.Location = new System.Drawing.Point(135, 527);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(133, 43);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(133, 43);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(133, 43);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            this.layoutControlItem40.Control = this.btnAddItemsPurchase;
            this.layoutControlItem40.Location = new System.Drawing.Point(268, 527);
            this.layoutControlItem40.MaxSize = new System.Drawing.Size(105, 43);
            this.layoutControlItem40.MinSize = new System.Drawing.Size(105, 43);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(105, 43);
            this.layoutControlItem40.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem40.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem40.TextVisible = false;
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.Location = new System.Drawing.Point(373, 527);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(294, 43);
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.Control = this.BtnSavePurchase;
            this.layoutControlItem21.Location = new System.Drawing.Point(774, 527);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(105, 43);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(105, 43);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(105, 43);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            this.layoutControlItem22.Control = this.statusChkBoxControl;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(193, 117);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            this.layoutControlItem53.Control = this.lblStatus;
            this.layoutControlItem53.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.Size = new System.Drawing.Size(193, 24);
            this.layoutControlItem53.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem53.TextVisible = false;
        }
    }
}
