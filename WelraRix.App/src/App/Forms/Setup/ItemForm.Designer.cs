namespace WelraRix.App.Forms.Setup
{
    partial class ItemForm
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.checkBoxEx2 = new WelraRix.App.UiControls.CheckBoxEx();
            this.bsRetailItem = new System.Windows.Forms.BindingSource(this.components);
            this.textEx11 = new WelraRix.App.UiControls.TextEx();
            this.textEx8 = new WelraRix.App.UiControls.TextEx();
            this.memoEx2 = new WelraRix.App.UiControls.MemoEx();
            this.memoEx1 = new WelraRix.App.UiControls.MemoEx();
            this.textEx5 = new WelraRix.App.UiControls.TextEx();
            this.checkBoxEx5 = new WelraRix.App.UiControls.CheckBoxEx();
            this.checkBoxEx4 = new WelraRix.App.UiControls.CheckBoxEx();
            this.dlbPrintRules = new WelraRix.App.UiControls.DropListEx();
            this.checkBoxEx3 = new WelraRix.App.UiControls.CheckBoxEx();
            this.dlbSubGroup = new WelraRix.App.UiControls.ComboBoxEx();
            this.dlbGroup = new WelraRix.App.UiControls.ComboBoxEx();
            this.btnUsage = new DevExpress.XtraEditors.SimpleButton();
            this.chkShowActive = new WelraRix.App.UiControls.CheckBoxEx();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.textEx10 = new WelraRix.App.UiControls.TextEx();
            this.textEx9 = new WelraRix.App.UiControls.TextEx();
            this.dlbPriceType = new WelraRix.App.UiControls.DropListEx();
            this.txtPriceInc = new WelraRix.App.UiControls.TextEx();
            this.txtPriceEx = new WelraRix.App.UiControls.TextEx();
            this.checkBoxEx1 = new WelraRix.App.UiControls.CheckBoxEx();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.dlbSupplier = new WelraRix.App.UiControls.DropListEx();
            this.textEx7 = new WelraRix.App.UiControls.TextEx();
            this.textEx6 = new WelraRix.App.UiControls.TextEx();
            this.dlbItemType = new WelraRix.App.UiControls.DropListEx();
            this.textEx4 = new WelraRix.App.UiControls.TextEx();
            this.textEx3 = new WelraRix.App.UiControls.TextEx();
            this.textEx2 = new WelraRix.App.UiControls.TextEx();
            this.textEx1 = new WelraRix.App.UiControls.TextEx();
            this.gridItem = new WelraRix.App.UiControls.GridEx();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPrimaryKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPLUcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemAttributes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostEx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceEx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_Contact = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGlCodePurchase = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSellOnline = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocketPrinterID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabControl = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRetailItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEx5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEx4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbPrintRules.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEx3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbSubGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbPriceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriceInc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriceEx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbItemType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.checkBoxEx2);
            this.dataLayoutControl1.Controls.Add(this.textEx11);
            this.dataLayoutControl1.Controls.Add(this.textEx8);
            this.dataLayoutControl1.Controls.Add(this.memoEx2);
            this.dataLayoutControl1.Controls.Add(this.memoEx1);
            this.dataLayoutControl1.Controls.Add(this.textEx5);
            this.dataLayoutControl1.Controls.Add(this.checkBoxEx5);
            this.dataLayoutControl1.Controls.Add(this.checkBoxEx4);
            this.dataLayoutControl1.Controls.Add(this.dlbPrintRules);
            this.dataLayoutControl1.Controls.Add(this.checkBoxEx3);
            this.dataLayoutControl1.Controls.Add(this.dlbSubGroup);
            this.dataLayoutControl1.Controls.Add(this.dlbGroup);
            this.dataLayoutControl1.Controls.Add(this.btnUsage);
            this.dataLayoutControl1.Controls.Add(this.chkShowActive);
            this.dataLayoutControl1.Controls.Add(this.btnSave);
            this.dataLayoutControl1.Controls.Add(this.btnClose);
            this.dataLayoutControl1.Controls.Add(this.textEx10);
            this.dataLayoutControl1.Controls.Add(this.textEx9);
            this.dataLayoutControl1.Controls.Add(this.dlbPriceType);
            this.dataLayoutControl1.Controls.Add(this.txtPriceInc);
            this.dataLayoutControl1.Controls.Add(this.txtPriceEx);
            this.dataLayoutControl1.Controls.Add(this.checkBoxEx1);
            this.dataLayoutControl1.Controls.Add(this.btnRefresh);
            this.dataLayoutControl1.Controls.Add(this.dlbSupplier);
            this.dataLayoutControl1.Controls.Add(this.textEx7);
            this.dataLayoutControl1.Controls.Add(this.textEx6);
            this.dataLayoutControl1.Controls.Add(this.dlbItemType);
            this.dataLayoutControl1.Controls.Add(this.textEx4);
            this.dataLayoutControl1.Controls.Add(this.textEx3);
            this.dataLayoutControl1.Controls.Add(this.textEx2);
            this.dataLayoutControl1.Controls.Add(this.textEx1);
            this.dataLayoutControl1.Controls.Add(this.gridItem);
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1212, 227, 437, 350);
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(961, 524);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // checkBoxEx2
            // 
            this.checkBoxEx2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "ExtraInfoRequired", true));
            this.checkBoxEx2.HighlightIfFocused = true;
            this.checkBoxEx2.Location = new System.Drawing.Point(130, 433);
            this.checkBoxEx2.Name = "checkBoxEx2";
            this.checkBoxEx2.Properties.Caption = "";
            this.checkBoxEx2.Size = new System.Drawing.Size(342, 19);
            this.checkBoxEx2.StyleController = this.dataLayoutControl1;
            this.checkBoxEx2.TabIndex = 47;
            // 
            // bsRetailItem
            // 
            this.bsRetailItem.DataSource = typeof(WelraRix.Server.Database.RetailItem);
            // 
            // textEx11
            // 
            this.textEx11._NoHighLight = false;
            this.textEx11._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "OnlineName", true));
            this.textEx11.Location = new System.Drawing.Point(122, 92);
            this.textEx11.Name = "textEx11";
            this.textEx11.Size = new System.Drawing.Size(342, 20);
            this.textEx11.StyleController = this.dataLayoutControl1;
            this.textEx11.TabIndex = 46;
            // 
            // textEx8
            // 
            this.textEx8._NoHighLight = false;
            this.textEx8._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "MinUnits", true));
            this.textEx8.Location = new System.Drawing.Point(593, 337);
            this.textEx8.Name = "textEx8";
            this.textEx8.Properties.Appearance.Options.UseTextOptions = true;
            this.textEx8.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEx8.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEx8.Properties.Mask.EditMask = "[0-9][0-9]*";
            this.textEx8.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEx8.Size = new System.Drawing.Size(126, 20);
            this.textEx8.StyleController = this.dataLayoutControl1;
            this.textEx8.TabIndex = 45;
            // 
            // memoEx2
            // 
            this.memoEx2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "VoucherDescription", true));
            this.memoEx2.HighlightIfFocused = true;
            this.memoEx2.Location = new System.Drawing.Point(21, 263);
            this.memoEx2.Name = "memoEx2";
            this.memoEx2.Size = new System.Drawing.Size(443, 197);
            this.memoEx2.StyleController = this.dataLayoutControl1;
            this.memoEx2.TabIndex = 44;
            // 
            // memoEx1
            // 
            this.memoEx1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "OnlineDescription", true));
            this.memoEx1.HighlightIfFocused = true;
            this.memoEx1.Location = new System.Drawing.Point(21, 132);
            this.memoEx1.Name = "memoEx1";
            this.memoEx1.Size = new System.Drawing.Size(443, 111);
            this.memoEx1.StyleController = this.dataLayoutControl1;
            this.memoEx1.TabIndex = 43;
            // 
            // textEx5
            // 
            this.textEx5._NoHighLight = false;
            this.textEx5._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "VoucherTemplateID", true));
            this.textEx5.Location = new System.Drawing.Point(248, 68);
            this.textEx5.Name = "textEx5";
            this.textEx5.Properties.Appearance.Options.UseTextOptions = true;
            this.textEx5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEx5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Decrease value", "-"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Increase value", "+")});
            this.textEx5.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEx5.Properties.Mask.EditMask = "d";
            this.textEx5.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEx5.Size = new System.Drawing.Size(216, 20);
            this.textEx5.StyleController = this.dataLayoutControl1;
            this.textEx5.TabIndex = 38;
            // 
            // checkBoxEx5
            // 
            this.checkBoxEx5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "SellOnline", true));
            this.checkBoxEx5.HighlightIfFocused = true;
            this.checkBoxEx5.Location = new System.Drawing.Point(124, 68);
            this.checkBoxEx5.Name = "checkBoxEx5";
            this.checkBoxEx5.Properties.Caption = "";
            this.checkBoxEx5.Size = new System.Drawing.Size(19, 19);
            this.checkBoxEx5.StyleController = this.dataLayoutControl1;
            this.checkBoxEx5.TabIndex = 37;
            // 
            // checkBoxEx4
            // 
            this.checkBoxEx4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "AllowCommission", true));
            this.checkBoxEx4.HighlightIfFocused = true;
            this.checkBoxEx4.Location = new System.Drawing.Point(903, 385);
            this.checkBoxEx4.Name = "checkBoxEx4";
            this.checkBoxEx4.Properties.Caption = "";
            this.checkBoxEx4.Size = new System.Drawing.Size(19, 19);
            this.checkBoxEx4.StyleController = this.dataLayoutControl1;
            this.checkBoxEx4.TabIndex = 36;
            // 
            // dlbPrintRules
            // 
            this.dlbPrintRules._AddButton = false;
            this.dlbPrintRules._ClearButton = false;
            this.dlbPrintRules._MoreButton = false;
            this.dlbPrintRules._ValidateOnCloseup = false;
            this.dlbPrintRules.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "PrintRuleE", true));
            this.dlbPrintRules.HighlightIfFocused = true;
            this.dlbPrintRules.Location = new System.Drawing.Point(824, 337);
            this.dlbPrintRules.Name = "dlbPrintRules";
            this.dlbPrintRules.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbPrintRules.Size = new System.Drawing.Size(108, 20);
            this.dlbPrintRules.StyleController = this.dataLayoutControl1;
            this.dlbPrintRules.TabIndex = 35;
            // 
            // checkBoxEx3
            // 
            this.checkBoxEx3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "AllowDiscount", true));
            this.checkBoxEx3.HighlightIfFocused = true;
            this.checkBoxEx3.Location = new System.Drawing.Point(779, 385);
            this.checkBoxEx3.Name = "checkBoxEx3";
            this.checkBoxEx3.Properties.Caption = "";
            this.checkBoxEx3.Size = new System.Drawing.Size(19, 19);
            this.checkBoxEx3.StyleController = this.dataLayoutControl1;
            this.checkBoxEx3.TabIndex = 33;
            // 
            // dlbSubGroup
            // 
            this.dlbSubGroup.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "SubGroup", true));
            this.dlbSubGroup.HighlightIfFocused = true;
            this.dlbSubGroup.Location = new System.Drawing.Point(370, 361);
            this.dlbSubGroup.Name = "dlbSubGroup";
            this.dlbSubGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbSubGroup.Size = new System.Drawing.Size(102, 20);
            this.dlbSubGroup.StyleController = this.dataLayoutControl1;
            this.dlbSubGroup.TabIndex = 32;
            // 
            // dlbGroup
            // 
            this.dlbGroup.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "ItemGroup", true));
            this.dlbGroup.HighlightIfFocused = true;
            this.dlbGroup.Location = new System.Drawing.Point(130, 361);
            this.dlbGroup.Name = "dlbGroup";
            this.dlbGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbGroup.Size = new System.Drawing.Size(135, 20);
            this.dlbGroup.StyleController = this.dataLayoutControl1;
            this.dlbGroup.TabIndex = 31;
            // 
            // btnUsage
            // 
            this.btnUsage.Location = new System.Drawing.Point(796, 430);
            this.btnUsage.Name = "btnUsage";
            this.btnUsage.Size = new System.Drawing.Size(136, 22);
            this.btnUsage.StyleController = this.dataLayoutControl1;
            this.btnUsage.TabIndex = 29;
            this.btnUsage.Text = "Usage and validity rules";
            this.btnUsage.Click += new System.EventHandler(this.btnUsage_Click);
            // 
            // chkShowActive
            // 
            this.chkShowActive.HighlightIfFocused = true;
            this.chkShowActive.Location = new System.Drawing.Point(482, 9);
            this.chkShowActive.Name = "chkShowActive";
            this.chkShowActive.Properties.Caption = "";
            this.chkShowActive.Size = new System.Drawing.Size(26, 19);
            this.chkShowActive.StyleController = this.dataLayoutControl1;
            this.chkShowActive.TabIndex = 26;
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.btnSave.Location = new System.Drawing.Point(780, 476);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 39);
            this.btnSave.StyleController = this.dataLayoutControl1;
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.btnClose.Location = new System.Drawing.Point(868, 476);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 39);
            this.btnClose.StyleController = this.dataLayoutControl1;
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // textEx10
            // 
            this.textEx10._NoHighLight = false;
            this.textEx10._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "GlCodePurchase", true));
            this.textEx10.Location = new System.Drawing.Point(593, 361);
            this.textEx10.Name = "textEx10";
            this.textEx10.Size = new System.Drawing.Size(126, 20);
            this.textEx10.StyleController = this.dataLayoutControl1;
            this.textEx10.TabIndex = 23;
            // 
            // textEx9
            // 
            this.textEx9._NoHighLight = false;
            this.textEx9._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "GlCodeSale", true));
            this.textEx9.Location = new System.Drawing.Point(824, 361);
            this.textEx9.Name = "textEx9";
            this.textEx9.Size = new System.Drawing.Size(108, 20);
            this.textEx9.StyleController = this.dataLayoutControl1;
            this.textEx9.TabIndex = 22;
            // 
            // dlbPriceType
            // 
            this.dlbPriceType._AddButton = false;
            this.dlbPriceType._ClearButton = false;
            this.dlbPriceType._MoreButton = false;
            this.dlbPriceType._ValidateOnCloseup = false;
            this.dlbPriceType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "PriceTypeE", true));
            this.dlbPriceType.HighlightIfFocused = true;
            this.dlbPriceType.Location = new System.Drawing.Point(593, 313);
            this.dlbPriceType.Name = "dlbPriceType";
            this.dlbPriceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbPriceType.Size = new System.Drawing.Size(339, 20);
            this.dlbPriceType.StyleController = this.dataLayoutControl1;
            this.dlbPriceType.TabIndex = 21;
            // 
            // txtPriceInc
            // 
            this.txtPriceInc._NoHighLight = false;
            this.txtPriceInc._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtPriceInc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "PriceInc", true));
            this.txtPriceInc.Location = new System.Drawing.Point(824, 289);
            this.txtPriceInc.Name = "txtPriceInc";
            this.txtPriceInc.Properties.Mask.EditMask = "c";
            this.txtPriceInc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPriceInc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPriceInc.Size = new System.Drawing.Size(108, 20);
            this.txtPriceInc.StyleController = this.dataLayoutControl1;
            this.txtPriceInc.TabIndex = 20;
            // 
            // txtPriceEx
            // 
            this.txtPriceEx._NoHighLight = false;
            this.txtPriceEx._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtPriceEx.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "PriceEx", true));
            this.txtPriceEx.Location = new System.Drawing.Point(593, 289);
            this.txtPriceEx.Name = "txtPriceEx";
            this.txtPriceEx.Properties.Mask.EditMask = "c4";
            this.txtPriceEx.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPriceEx.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPriceEx.Size = new System.Drawing.Size(126, 20);
            this.txtPriceEx.StyleController = this.dataLayoutControl1;
            this.txtPriceEx.TabIndex = 19;
            // 
            // checkBoxEx1
            // 
            this.checkBoxEx1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "Active", true));
            this.checkBoxEx1.HighlightIfFocused = true;
            this.checkBoxEx1.Location = new System.Drawing.Point(593, 385);
            this.checkBoxEx1.Name = "checkBoxEx1";
            this.checkBoxEx1.Properties.Caption = "";
            this.checkBoxEx1.Size = new System.Drawing.Size(81, 19);
            this.checkBoxEx1.StyleController = this.dataLayoutControl1;
            this.checkBoxEx1.TabIndex = 18;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(834, 9);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(118, 22);
            this.btnRefresh.StyleController = this.dataLayoutControl1;
            this.btnRefresh.TabIndex = 16;
            this.btnRefresh.Text = "Refresh";
            // 
            // dlbSupplier
            // 
            this.dlbSupplier._AddButton = false;
            this.dlbSupplier._ClearButton = true;
            this.dlbSupplier._MoreButton = false;
            this.dlbSupplier._ValidateOnCloseup = false;
            this.dlbSupplier.HighlightIfFocused = true;
            this.dlbSupplier.Location = new System.Drawing.Point(110, 9);
            this.dlbSupplier.Name = "dlbSupplier";
            this.dlbSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbSupplier.Size = new System.Drawing.Size(262, 20);
            this.dlbSupplier.StyleController = this.dataLayoutControl1;
            this.dlbSupplier.TabIndex = 15;
            // 
            // textEx7
            // 
            this.textEx7._NoHighLight = false;
            this.textEx7._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "BuildItemPLU", true));
            this.textEx7.Location = new System.Drawing.Point(130, 385);
            this.textEx7.Name = "textEx7";
            this.textEx7.Size = new System.Drawing.Size(342, 20);
            this.textEx7.StyleController = this.dataLayoutControl1;
            this.textEx7.TabIndex = 14;
            // 
            // textEx6
            // 
            this.textEx6._NoHighLight = false;
            this.textEx6._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "ExtraInfo", true));
            this.textEx6.Location = new System.Drawing.Point(130, 409);
            this.textEx6.Name = "textEx6";
            this.textEx6.Size = new System.Drawing.Size(342, 20);
            this.textEx6.StyleController = this.dataLayoutControl1;
            this.textEx6.TabIndex = 13;
            // 
            // dlbItemType
            // 
            this.dlbItemType._AddButton = false;
            this.dlbItemType._ClearButton = false;
            this.dlbItemType._MoreButton = false;
            this.dlbItemType._ValidateOnCloseup = false;
            this.dlbItemType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "ItemTypeE", true));
            this.dlbItemType.HighlightIfFocused = true;
            this.dlbItemType.Location = new System.Drawing.Point(130, 337);
            this.dlbItemType.Name = "dlbItemType";
            this.dlbItemType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbItemType.Size = new System.Drawing.Size(135, 20);
            this.dlbItemType.StyleController = this.dataLayoutControl1;
            this.dlbItemType.TabIndex = 10;
            // 
            // textEx4
            // 
            this.textEx4._NoHighLight = false;
            this.textEx4._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "BarCode", true));
            this.textEx4.Location = new System.Drawing.Point(370, 313);
            this.textEx4.Name = "textEx4";
            this.textEx4.Size = new System.Drawing.Size(102, 20);
            this.textEx4.StyleController = this.dataLayoutControl1;
            this.textEx4.TabIndex = 8;
            // 
            // textEx3
            // 
            this.textEx3._NoHighLight = false;
            this.textEx3._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "SupplierCode", true));
            this.textEx3.Location = new System.Drawing.Point(370, 337);
            this.textEx3.Name = "textEx3";
            this.textEx3.Size = new System.Drawing.Size(102, 20);
            this.textEx3.StyleController = this.dataLayoutControl1;
            this.textEx3.TabIndex = 7;
            // 
            // textEx2
            // 
            this.textEx2._NoHighLight = false;
            this.textEx2._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "PLUcode", true));
            this.textEx2.Location = new System.Drawing.Point(130, 313);
            this.textEx2.Name = "textEx2";
            this.textEx2.Properties.Appearance.Options.UseTextOptions = true;
            this.textEx2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEx2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEx2.Properties.Mask.EditMask = "[0-9][0-9]*";
            this.textEx2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEx2.Size = new System.Drawing.Size(135, 20);
            this.textEx2.StyleController = this.dataLayoutControl1;
            this.textEx2.TabIndex = 6;
            // 
            // textEx1
            // 
            this.textEx1._NoHighLight = false;
            this.textEx1._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRetailItem, "ItemDesc", true));
            this.textEx1.Location = new System.Drawing.Point(130, 289);
            this.textEx1.Name = "textEx1";
            this.textEx1.Size = new System.Drawing.Size(342, 20);
            this.textEx1.StyleController = this.dataLayoutControl1;
            this.textEx1.TabIndex = 5;
            // 
            // gridItem
            // 
            this.gridItem._AllowDelete = false;
            this.gridItem._AllowFillSelected = true;
            this.gridItem._AllowMerge = true;
            this.gridItem._Editable = true;
            this.gridItem._EditableWhite = true;
            this.gridItem._HideGroupCaptionHeader = null;
            this.gridItem._HightlightEditableColumns = false;
            this.gridItem._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridItem._ShowExpandButton = false;
            this.gridItem._SummariesInGroupingRow = false;
            this.gridItem._ViewExpanded = false;
            this.gridItem.DataSource = this.bsRetailItem;
            this.gridItem.HighlightIfFocused = false;
            this.gridItem.Location = new System.Drawing.Point(21, 68);
            this.gridItem.MainView = this.gridView1;
            this.gridItem.Name = "gridItem";
            this.gridItem.Size = new System.Drawing.Size(919, 209);
            this.gridItem.TabIndex = 4;
            this.gridItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPrimaryKey,
            this.colPLUcode,
            this.colItemDesc,
            this.colSupplierCode,
            this.colItemType,
            this.colItemAttributes,
            this.colItemGroup,
            this.colSubGroup,
            this.colPriceType,
            this.colCostEx,
            this.colPriceEx,
            this.colDiscountable,
            this.colPriceInc,
            this.colActive,
            this.colFk_Contact,
            this.col,
            this.colGlCodePurchase,
            this.colSellOnline,
            this.colDocketPrinterID});
            this.gridView1.GridControl = this.gridItem;
            this.gridView1.Name = "gridView1";
            // 
            // colPrimaryKey
            // 
            this.colPrimaryKey.Caption = "PK";
            this.colPrimaryKey.FieldName = "PrimaryKey";
            this.colPrimaryKey.Name = "colPrimaryKey";
            // 
            // colPLUcode
            // 
            this.colPLUcode.Caption = "PLU";
            this.colPLUcode.FieldName = "PLUcode";
            this.colPLUcode.Name = "colPLUcode";
            this.colPLUcode.Visible = true;
            this.colPLUcode.VisibleIndex = 0;
            this.colPLUcode.Width = 42;
            // 
            // colItemDesc
            // 
            this.colItemDesc.Caption = "Description";
            this.colItemDesc.FieldName = "ItemDesc";
            this.colItemDesc.Name = "colItemDesc";
            this.colItemDesc.Visible = true;
            this.colItemDesc.VisibleIndex = 1;
            this.colItemDesc.Width = 196;
            // 
            // colSupplierCode
            // 
            this.colSupplierCode.Caption = "Supplier code";
            this.colSupplierCode.FieldName = "SupplierCode";
            this.colSupplierCode.Name = "colSupplierCode";
            this.colSupplierCode.Visible = true;
            this.colSupplierCode.VisibleIndex = 2;
            this.colSupplierCode.Width = 87;
            // 
            // colItemType
            // 
            this.colItemType.Caption = "Item type";
            this.colItemType.FieldName = "ItemTypeE";
            this.colItemType.Name = "colItemType";
            this.colItemType.Visible = true;
            this.colItemType.VisibleIndex = 3;
            this.colItemType.Width = 68;
            // 
            // colItemAttributes
            // 
            this.colItemAttributes.FieldName = "ItemAttributes";
            this.colItemAttributes.Name = "colItemAttributes";
            this.colItemAttributes.Width = 56;
            // 
            // colItemGroup
            // 
            this.colItemGroup.Caption = "Group";
            this.colItemGroup.FieldName = "ItemGroup";
            this.colItemGroup.Name = "colItemGroup";
            this.colItemGroup.Visible = true;
            this.colItemGroup.VisibleIndex = 4;
            this.colItemGroup.Width = 74;
            // 
            // colSubGroup
            // 
            this.colSubGroup.Caption = "Subgroup";
            this.colSubGroup.FieldName = "SubGroup";
            this.colSubGroup.Name = "colSubGroup";
            this.colSubGroup.Visible = true;
            this.colSubGroup.VisibleIndex = 5;
            this.colSubGroup.Width = 68;
            // 
            // colPriceType
            // 
            this.colPriceType.Caption = "Price type";
            this.colPriceType.FieldName = "PriceTypeE";
            this.colPriceType.Name = "colPriceType";
            this.colPriceType.Visible = true;
            this.colPriceType.VisibleIndex = 7;
            this.colPriceType.Width = 59;
            // 
            // colCostEx
            // 
            this.colCostEx.Caption = "Cost ex";
            this.colCostEx.DisplayFormat.FormatString = "c";
            this.colCostEx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostEx.FieldName = "CostEx";
            this.colCostEx.Name = "colCostEx";
            this.colCostEx.Visible = true;
            this.colCostEx.VisibleIndex = 8;
            this.colCostEx.Width = 60;
            // 
            // colPriceEx
            // 
            this.colPriceEx.DisplayFormat.FormatString = "c4";
            this.colPriceEx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPriceEx.FieldName = "PriceEx";
            this.colPriceEx.Name = "colPriceEx";
            this.colPriceEx.Visible = true;
            this.colPriceEx.VisibleIndex = 9;
            this.colPriceEx.Width = 66;
            // 
            // colDiscountable
            // 
            this.colDiscountable.Caption = "Allow disc";
            this.colDiscountable.FieldName = "AllowDiscount";
            this.colDiscountable.Name = "colDiscountable";
            this.colDiscountable.Visible = true;
            this.colDiscountable.VisibleIndex = 6;
            this.colDiscountable.Width = 66;
            // 
            // colPriceInc
            // 
            this.colPriceInc.DisplayFormat.FormatString = "c2";
            this.colPriceInc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPriceInc.FieldName = "PriceInc";
            this.colPriceInc.Name = "colPriceInc";
            this.colPriceInc.Visible = true;
            this.colPriceInc.VisibleIndex = 10;
            this.colPriceInc.Width = 71;
            // 
            // colActive
            // 
            this.colActive.FieldName = "Active";
            this.colActive.Name = "colActive";
            this.colActive.Visible = true;
            this.colActive.VisibleIndex = 11;
            this.colActive.Width = 44;
            // 
            // colFk_Contact
            // 
            this.colFk_Contact.FieldName = "Fk_Contact";
            this.colFk_Contact.Name = "colFk_Contact";
            // 
            // col
            // 
            this.col.Caption = "Sale GL";
            this.col.FieldName = "GlCodeSale";
            this.col.Name = "col";
            // 
            // colGlCodePurchase
            // 
            this.colGlCodePurchase.Caption = "Purchase GL";
            this.colGlCodePurchase.FieldName = "GlCodePurchase";
            this.colGlCodePurchase.Name = "colGlCodePurchase";
            // 
            // colSellOnline
            // 
            this.colSellOnline.Caption = "Sell online";
            this.colSellOnline.FieldName = "SellOnline";
            this.colSellOnline.Name = "colSellOnline";
            // 
            // colDocketPrinterID
            // 
            this.colDocketPrinterID.Caption = "Docket printer";
            this.colDocketPrinterID.FieldName = "DocketPrinterID";
            this.colDocketPrinterID.Name = "colDocketPrinterID";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.tabControl,
            this.layoutControlItem11,
            this.emptySpaceItem3,
            this.layoutControlItem12,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem21});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 7);
            this.layoutControlGroup1.Size = new System.Drawing.Size(961, 524);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 467);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(771, 43);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabControl
            // 
            this.tabControl.CustomizationFormText = "tabbedControlGroup1";
            this.tabControl.Location = new System.Drawing.Point(0, 26);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.layoutControlGroup2;
            this.tabControl.SelectedTabPageIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(947, 441);
            this.tabControl.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup6});
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Grid view";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlGroup5,
            this.layoutControlGroup3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(923, 396);
            this.layoutControlGroup2.Text = "Grid view";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridItem;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(923, 213);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "layoutControlGroup5";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem18,
            this.layoutControlItem15,
            this.layoutControlItem24,
            this.layoutControlItem17,
            this.emptySpaceItem4,
            this.emptySpaceItem9,
            this.layoutControlItem22,
            this.layoutControlItem33,
            this.layoutControlItem9,
            this.layoutControlItem8,
            this.layoutControlItem13,
            this.emptySpaceItem2});
            this.layoutControlGroup5.Location = new System.Drawing.Point(463, 213);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup5.Size = new System.Drawing.Size(460, 183);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.txtPriceEx;
            this.layoutControlItem14.CustomizationFormText = "Price Ex";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(231, 24);
            this.layoutControlItem14.Text = "Price Ex";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.dlbPriceType;
            this.layoutControlItem16.CustomizationFormText = "Price type";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(444, 24);
            this.layoutControlItem16.Text = "Price type";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEx10;
            this.layoutControlItem18.CustomizationFormText = "Purchase GL code";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(231, 24);
            this.layoutControlItem18.Text = "Purchase GL code";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.txtPriceInc;
            this.layoutControlItem15.CustomizationFormText = "Price inc";
            this.layoutControlItem15.Location = new System.Drawing.Point(231, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(213, 24);
            this.layoutControlItem15.Text = "Price inc";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.dlbPrintRules;
            this.layoutControlItem24.Location = new System.Drawing.Point(231, 48);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(213, 24);
            this.layoutControlItem24.Text = "Print rules";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEx9;
            this.layoutControlItem17.CustomizationFormText = "Sale GL code";
            this.layoutControlItem17.Location = new System.Drawing.Point(231, 72);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(213, 24);
            this.layoutControlItem17.Text = "Sale GL code";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(98, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(434, 96);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(10, 23);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 119);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(444, 22);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.btnUsage;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(304, 141);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(140, 26);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.textEx8;
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(231, 24);
            this.layoutControlItem33.Text = "Minimum units";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkBoxEx1;
            this.layoutControlItem9.CustomizationFormText = "Active";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(186, 23);
            this.layoutControlItem9.Text = "Active";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkBoxEx3;
            this.layoutControlItem8.Location = new System.Drawing.Point(186, 96);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(124, 23);
            this.layoutControlItem8.Text = "Discountable";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkBoxEx4;
            this.layoutControlItem13.Location = new System.Drawing.Point(310, 96);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(124, 23);
            this.layoutControlItem13.Text = "Commissionable";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(98, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 141);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(304, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem25,
            this.layoutControlItem7,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem26,
            this.layoutControlItem10,
            this.layoutControlItem23});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 213);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup3.Size = new System.Drawing.Size(463, 183);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEx7;
            this.layoutControlItem6.CustomizationFormText = "Build items";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(447, 24);
            this.layoutControlItem6.Text = "Build items";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.dlbGroup;
            this.layoutControlItem25.CustomizationFormText = "Item group";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem25.Text = "Item group";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.dlbItemType;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem7.Text = "Item type";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEx2;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem3.Text = "PLU code";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEx1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(447, 24);
            this.layoutControlItem2.Text = "Item description";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEx4;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(240, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(207, 24);
            this.layoutControlItem5.Text = "Bar code";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEx3;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(240, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(207, 24);
            this.layoutControlItem4.Text = "Supplier code";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.dlbSubGroup;
            this.layoutControlItem26.CustomizationFormText = "Sub group";
            this.layoutControlItem26.Location = new System.Drawing.Point(240, 72);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(207, 24);
            this.layoutControlItem26.Text = "Subgroup";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEx6;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(447, 24);
            this.layoutControlItem10.Text = "Extra info";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.checkBoxEx2;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(447, 23);
            this.layoutControlItem23.Text = "Extra Info required";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem27,
            this.layoutControlItem29,
            this.layoutControlItem28,
            this.layoutControlItem30,
            this.emptySpaceItem8,
            this.layoutControlItem34});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(923, 396);
            this.layoutControlGroup6.Text = "Online properties";
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.checkBoxEx5;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(126, 24);
            this.layoutControlItem27.Text = "Sell online";
            this.layoutControlItem27.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(98, 13);
            this.layoutControlItem27.TextToControlDistance = 5;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.memoEx1;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(447, 131);
            this.layoutControlItem29.Text = "Online Description";
            this.layoutControlItem29.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem29.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.textEx5;
            this.layoutControlItem28.Location = new System.Drawing.Point(126, 0);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(321, 24);
            this.layoutControlItem28.Text = "Voucher template ID";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.memoEx2;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 179);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(447, 217);
            this.layoutControlItem30.Text = "Voucher description";
            this.layoutControlItem30.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem30.TextSize = new System.Drawing.Size(98, 13);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(447, 0);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(476, 396);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.textEx11;
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(447, 24);
            this.layoutControlItem34.Text = "Online name";
            this.layoutControlItem34.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem11.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem11.Control = this.dlbSupplier;
            this.layoutControlItem11.CustomizationFormText = "Filter by supplier";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(367, 26);
            this.layoutControlItem11.Text = "Filter by supplier";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(98, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(503, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(322, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btnRefresh;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(825, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(122, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.btnClose;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(859, 467);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(88, 43);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(88, 43);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(88, 43);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.btnSave;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(771, 467);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(88, 43);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(88, 43);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(88, 43);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.chkShowActive;
            this.layoutControlItem21.CustomizationFormText = "Only show active";
            this.layoutControlItem21.Location = new System.Drawing.Point(367, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItem21.Size = new System.Drawing.Size(136, 26);
            this.layoutControlItem21.Text = "Only show active";
            this.layoutControlItem21.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(85, 20);
            this.layoutControlItem21.TextToControlDistance = 3;
            // 
            // ItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(961, 524);
            this.Controls.Add(this.dataLayoutControl1);
            this.Name = "ItemForm";
            this.Text = "Items";
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRetailItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEx5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEx4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbPrintRules.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEx3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbSubGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbPriceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriceInc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriceEx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbItemType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private WelraRix.App.UiControls.GridEx gridItem;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.TabbedControlGroup tabControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.BindingSource bsRetailItem;
        private WelraRix.App.UiControls.TextEx textEx6;
        private WelraRix.App.UiControls.DropListEx dlbItemType;
        private WelraRix.App.UiControls.TextEx textEx4;
        private WelraRix.App.UiControls.TextEx textEx3;
        private WelraRix.App.UiControls.TextEx textEx2;
        private WelraRix.App.UiControls.TextEx textEx1;
        private WelraRix.App.UiControls.TextEx textEx7;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private WelraRix.App.UiControls.DropListEx dlbSupplier;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private WelraRix.App.UiControls.TextEx textEx10;
        private WelraRix.App.UiControls.TextEx textEx9;
        private WelraRix.App.UiControls.DropListEx dlbPriceType;
        private WelraRix.App.UiControls.TextEx txtPriceInc;
        private WelraRix.App.UiControls.TextEx txtPriceEx;
        private WelraRix.App.UiControls.CheckBoxEx checkBoxEx1;
        private DevExpress.XtraGrid.Columns.GridColumn colItemType;
        private DevExpress.XtraGrid.Columns.GridColumn colItemAttributes;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private DevExpress.XtraGrid.Columns.GridColumn colItemDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colItemGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colPLUcode;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceEx;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceInc;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceType;
        private DevExpress.XtraGrid.Columns.GridColumn colSubGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierCode;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_Contact;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryKey;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private WelraRix.App.UiControls.CheckBoxEx chkShowActive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.SimpleButton btnUsage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private WelraRix.App.UiControls.ComboBoxEx dlbSubGroup;
        private WelraRix.App.UiControls.ComboBoxEx dlbGroup;
        private WelraRix.App.UiControls.CheckBoxEx checkBoxEx3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private WelraRix.App.UiControls.CheckBoxEx checkBoxEx4;
        private WelraRix.App.UiControls.DropListEx dlbPrintRules;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private WelraRix.App.UiControls.TextEx textEx5;
        private WelraRix.App.UiControls.CheckBoxEx checkBoxEx5;
        private WelraRix.App.UiControls.MemoEx memoEx1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private WelraRix.App.UiControls.MemoEx memoEx2;
        private WelraRix.App.UiControls.TextEx textEx8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountable;
        private WelraRix.App.UiControls.TextEx textEx11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraGrid.Columns.GridColumn colCostEx;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private WelraRix.App.UiControls.CheckBoxEx checkBoxEx2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraGrid.Columns.GridColumn col;
        private DevExpress.XtraGrid.Columns.GridColumn colGlCodePurchase;
        private DevExpress.XtraGrid.Columns.GridColumn colSellOnline;
        private DevExpress.XtraGrid.Columns.GridColumn colDocketPrinterID;
    }
}
