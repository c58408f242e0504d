namespace WelraRix.App.Forms.Itinerary
{
    partial class PackageInspectorForm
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelraRix.App.Forms.Itinerary.PackageInspectorForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.BsPackage = new System.Windows.Forms.BindingSource(this.components);
            this.TreeItinerary = new DevExpress.XtraTreeList.TreeList();
            this.TreeColCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colData1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colData2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colValueInc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colBalanceInc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeItinerary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.TreeItinerary);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 450);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(800, 450);
            this.Root.TextVisible = false;
            // 
            // BsPackage
            // 
            this.BsPackage.DataSource = typeof(WelraRix.App.Forms.Itinerary.ItineraryTreeNode);
            // 
            // TreeItinerary
            // 
            this.TreeItinerary.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.TreeColCaption,
            this.colDescription1,
            this.colData1,
            this.colData2,
            this.colValueInc,
            this.colBalanceInc});
            this.TreeItinerary.DataSource = this.BsPackage;
            this.TreeItinerary.Location = new System.Drawing.Point(12, 12);
            this.TreeItinerary.Name = "TreeItinerary";
            this.TreeItinerary.OptionsBehavior.AllowExpandOnDblClick = false;
            this.TreeItinerary.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.TreeItinerary.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.TreeItinerary.OptionsView.ShowHorzLines = false;
            this.TreeItinerary.OptionsView.ShowIndicator = false;
            this.TreeItinerary.OptionsView.ShowSummaryFooter = true;
            this.TreeItinerary.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.TreeItinerary.OptionsView.ShowVertLines = false;
            this.TreeItinerary.RowHeight = 20;
            this.TreeItinerary.Size = new System.Drawing.Size(776, 426);
            this.TreeItinerary.TabIndex = 42;
            this.TreeItinerary.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeView;
            // 
            // TreeColCaption
            // 
            this.TreeColCaption.FieldName = "Caption";
            this.TreeColCaption.Name = "TreeColCaption";
            this.TreeColCaption.OptionsColumn.AllowEdit = false;
            this.TreeColCaption.OptionsColumn.ReadOnly = true;
            this.TreeColCaption.Visible = true;
            this.TreeColCaption.VisibleIndex = 0;
            this.TreeColCaption.Width = 206;
            // 
            // colDescription1
            // 
            this.colDescription1.FieldName = "Description";
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.OptionsColumn.AllowEdit = false;
            this.colDescription1.OptionsColumn.ReadOnly = true;
            // 
            // colData1
            // 
            this.colData1.FieldName = "Data1";
            this.colData1.Name = "colData1";
            this.colData1.OptionsColumn.AllowEdit = false;
            this.colData1.OptionsColumn.ReadOnly = true;
            // 
            // colData2
            // 
            this.colData2.FieldName = "Data2";
            this.colData2.Name = "colData2";
            this.colData2.OptionsColumn.AllowEdit = false;
            this.colData2.OptionsColumn.ReadOnly = true;
            // 
            // colValueInc
            // 
            this.colValueInc.AllNodesSummary = true;
            this.colValueInc.AppearanceHeader.Options.UseTextOptions = true;
            this.colValueInc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colValueInc.Caption = "Value";
            this.colValueInc.FieldName = "ValueInc";
            this.colValueInc.Format.FormatString = "$0.00";
            this.colValueInc.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValueInc.MaxWidth = 70;
            this.colValueInc.MinWidth = 65;
            this.colValueInc.Name = "colValueInc";
            this.colValueInc.OptionsColumn.AllowEdit = false;
            this.colValueInc.OptionsColumn.ReadOnly = true;
            this.colValueInc.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Sum;
            this.colValueInc.SummaryFooterStrFormat = "{0:$0.00}";
            this.colValueInc.Visible = true;
            this.colValueInc.VisibleIndex = 1;
            this.colValueInc.Width = 65;
            // 
            // colBalanceInc
            // 
            this.colBalanceInc.AllNodesSummary = true;
            this.colBalanceInc.AppearanceHeader.Options.UseTextOptions = true;
            this.colBalanceInc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBalanceInc.Caption = "Balance";
            this.colBalanceInc.FieldName = "BalanceInc";
            this.colBalanceInc.Format.FormatString = "$0.00";
            this.colBalanceInc.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBalanceInc.MaxWidth = 70;
            this.colBalanceInc.MinWidth = 65;
            this.colBalanceInc.Name = "colBalanceInc";
            this.colBalanceInc.OptionsColumn.AllowEdit = false;
            this.colBalanceInc.OptionsColumn.ReadOnly = true;
            this.colBalanceInc.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Sum;
            this.colBalanceInc.SummaryFooterStrFormat = "{0:$0.00}";
            this.colBalanceInc.Visible = true;
            this.colBalanceInc.VisibleIndex = 2;
            this.colBalanceInc.Width = 68;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.TreeItinerary;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(780, 430);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // PackageInspectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PackageInspectorForm.IconOptions.Icon")));
            this.Name = "PackageInspectorForm";
            this.Text = "PackageInspectorForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPackage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeItinerary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private System.Windows.Forms.BindingSource BsPackage;
        private DevExpress.XtraTreeList.TreeList TreeItinerary;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeColCaption;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colData1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colData2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colValueInc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBalanceInc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
