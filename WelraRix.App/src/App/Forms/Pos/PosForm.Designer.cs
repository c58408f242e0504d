namespace WelraRix.App.Forms.Pos
{
    public partial class PosForm
    {
        /// <summary>
        /// The till's layout: the customer panel on the left (its width set in PosForm_Load), the
        /// sale's status, the action box and the sale's grid in the middle, the system buttons on
        /// the right and the item buttons along the bottom (the heights set in PosForm_Load).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtAction = new WelraRix.App.UiControls.TextEx();
            this.buttonPanelBottom = new WelraRix.App.Forms.Pos.SaleButtonPanel();
            this.buttonPanelRight = new WelraRix.App.Forms.Pos.SaleButtonPanel();
            this.gridPos = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSequenceNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.textEx1 = new WelraRix.App.UiControls.TextEx();
            this.textEx2 = new WelraRix.App.UiControls.TextEx();
            this.textEx3 = new WelraRix.App.UiControls.TextEx();
            this.textEx4 = new WelraRix.App.UiControls.TextEx();
            this.textEx5 = new WelraRix.App.UiControls.TextEx();
            this.textEx6 = new WelraRix.App.UiControls.TextEx();
            this.memoEx1 = new WelraRix.App.UiControls.MemoEx();
            this.memoEx2 = new WelraRix.App.UiControls.MemoEx();
            this.lblImportantNote = new DevExpress.XtraEditors.LabelControl();
            this.BtnPromotion = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutImportantNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.bsCustomer = new System.Windows.Forms.BindingSource(this.components);
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.lblStatus, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtAction, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataLayoutControl1, 0, 0);
            this.tableLayoutPanel1.SetRowSpan(this.dataLayoutControl1, 3);
            this.tableLayoutPanel1.Controls.Add(this.gridPos, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonPanelRight, 2, 1);
            this.tableLayoutPanel1.SetRowSpan(this.buttonPanelRight, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonPanelBottom, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblStatus
            // 
            this.lblStatus.AllowHtmlString = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Name = "lblStatus";
            // 
            // txtAction
            // 
            this.txtAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAction.Font = new System.Drawing.Font("Tahoma", 14F);
            this.txtAction.Name = "txtAction";
            this.txtAction.TabIndex = 0;
            // 
            // gridPos
            // 
            this.gridPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPos.MainView = this.gridView3;
            this.gridPos.Name = "gridPos";
            this.gridPos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSequenceNum,
            this.colPlu,
            this.colItem,
            this.colPrice,
            this.colUnits,
            this.colDiscount,
            this.colLineTotal,
            this.colLineType});
            this.gridView3.GridControl = this.gridPos;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.OptionsView.ShowFooter = true;
            // 
            // columns: the fields of PosTransactionObj.DisplayItem
            // 
            this.colSequenceNum.FieldName = "SequenceNum";
            this.colSequenceNum.Name = "colSequenceNum";
            this.colPlu.Caption = "PLU";
            this.colPlu.FieldName = "PLU";
            this.colPlu.Name = "colPlu";
            this.colPlu.Visible = true;
            this.colPlu.VisibleIndex = 0;
            this.colItem.Caption = "Item";
            this.colItem.FieldName = "Item";
            this.colItem.Name = "colItem";
            this.colItem.Visible = true;
            this.colItem.VisibleIndex = 1;
            this.colItem.Width = 300;
            this.colPrice.Caption = "Price";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.DisplayFormat.FormatString = "c2";
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 2;
            this.colUnits.Caption = "Units";
            this.colUnits.FieldName = "Units";
            this.colUnits.Name = "colUnits";
            this.colUnits.Visible = true;
            this.colUnits.VisibleIndex = 3;
            this.colDiscount.Caption = "Discount";
            this.colDiscount.FieldName = "Discount";
            this.colDiscount.Name = "colDiscount";
            this.colDiscount.Visible = true;
            this.colDiscount.VisibleIndex = 4;
            this.colLineTotal.Caption = "Total";
            this.colLineTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLineTotal.DisplayFormat.FormatString = "c2";
            this.colLineTotal.FieldName = "LineTotal";
            this.colLineTotal.Name = "colLineTotal";
            this.colLineTotal.Visible = true;
            this.colLineTotal.VisibleIndex = 5;
            this.colLineType.FieldName = "LineType";
            this.colLineType.Name = "colLineType";
            this.colLineType.GroupIndex = 0;
            // 
            // buttonPanelRight, buttonPanelBottom
            // 
            this.buttonPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanelRight.Name = "buttonPanelRight";
            this.buttonPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanelBottom.Name = "buttonPanelBottom";
            // 
            // dataLayoutControl1: the customer panel, bound to the sale's person or customer
            // 
            this.dataLayoutControl1.Controls.Add(this.textEx1);
            this.dataLayoutControl1.Controls.Add(this.textEx2);
            this.dataLayoutControl1.Controls.Add(this.textEx3);
            this.dataLayoutControl1.Controls.Add(this.textEx4);
            this.dataLayoutControl1.Controls.Add(this.textEx5);
            this.dataLayoutControl1.Controls.Add(this.textEx6);
            this.dataLayoutControl1.Controls.Add(this.memoEx1);
            this.dataLayoutControl1.Controls.Add(this.memoEx2);
            this.dataLayoutControl1.Controls.Add(this.lblImportantNote);
            this.dataLayoutControl1.Controls.Add(this.BtnPromotion);
            this.dataLayoutControl1.DataSource = this.bsCustomer;
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.textEx1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "FirstName", true));
            this.textEx1.Name = "textEx1";
            this.textEx2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "LastName", true));
            this.textEx2.Name = "textEx2";
            this.textEx3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Email", true));
            this.textEx3.Name = "textEx3";
            this.textEx4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Phone", true));
            this.textEx4.Name = "textEx4";
            this.textEx5.Name = "textEx5";
            this.textEx6.Name = "textEx6";
            this.memoEx1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PostalAddress", true));
            this.memoEx1.Name = "memoEx1";
            this.memoEx2.Name = "memoEx2";
            this.lblImportantNote.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblImportantNote.Name = "lblImportantNote";
            this.BtnPromotion.Name = "BtnPromotion";
            this.BtnPromotion.Text = "Promotion";
            this.BtnPromotion.Click += new System.EventHandler(this.BtnPromotion_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutImportantNote,
            this.layoutControlItem3,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem1.Control = this.textEx1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(240, 40);
            this.layoutControlItem1.Text = "First name";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.Control = this.textEx2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem2.Size = new System.Drawing.Size(240, 40);
            this.layoutControlItem2.Text = "Last name";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.Control = this.textEx3;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem4.Size = new System.Drawing.Size(240, 40);
            this.layoutControlItem4.Text = "Email";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.Control = this.textEx4;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem5.Size = new System.Drawing.Size(240, 40);
            this.layoutControlItem5.Text = "Phone";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.Control = this.textEx5;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItem6.Size = new System.Drawing.Size(240, 0);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem7.Control = this.textEx6;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItem7.Size = new System.Drawing.Size(240, 0);
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem7.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem8.Control = this.memoEx1;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItem8.Size = new System.Drawing.Size(240, 80);
            this.layoutControlItem8.Text = "Address";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.Control = this.memoEx2;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItem9.Size = new System.Drawing.Size(240, 0);
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem9.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutImportantNote.Control = this.lblImportantNote;
            this.layoutImportantNote.Location = new System.Drawing.Point(0, 240);
            this.layoutImportantNote.Size = new System.Drawing.Size(240, 24);
            this.layoutImportantNote.TextVisible = false;
            this.layoutControlItem3.Control = this.BtnPromotion;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 264);
            this.layoutControlItem3.Size = new System.Drawing.Size(240, 36);
            this.layoutControlItem3.TextVisible = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 300);
            this.emptySpaceItem1.Size = new System.Drawing.Size(240, 100);
            // 
            // PosForm
            // 
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PosForm";
            this.Text = "Point of sale";
            this.Load += new System.EventHandler(this.PosForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
