namespace WelraRix.App.Forms.Dynamic
{
    partial class OperationalStatusForm
    {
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationalStatusForm));
            this.layoutParent = new DevExpress.XtraLayout.LayoutControl();
            this.LblPax = new System.Windows.Forms.Label();
            this.ChkCondensedView = new DevExpress.XtraEditors.CheckEdit();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.gridServiceAvail = new DevExpress.XtraGrid.GridControl();
            this.gridViewServiceAvail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.listServices = new WelraRix.App.UiControls.DropListEx();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TimerSignalR = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutParent)).BeginInit();
            this.layoutParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkCondensedView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridServiceAvail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewServiceAvail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listServices.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutParent
            // 
            this.layoutParent.Controls.Add(this.LblPax);
            this.layoutParent.Controls.Add(this.ChkCondensedView);
            this.layoutParent.Controls.Add(this.btnRefresh);
            this.layoutParent.Controls.Add(this.gridServiceAvail);
            this.layoutParent.Controls.Add(this.listServices);
            this.layoutParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutParent.Location = new System.Drawing.Point(7, 7);
            this.layoutParent.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.layoutParent.Name = "layoutParent";
            this.layoutParent.Root = this.Root;
            this.layoutParent.Size = new System.Drawing.Size(794, 497);
            this.layoutParent.TabIndex = 0;
            this.layoutParent.Text = "layoutControl1";
            // 
            // LblPax
            // 
            this.LblPax.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPax.Location = new System.Drawing.Point(538, 9);
            this.LblPax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblPax.Name = "LblPax";
            this.LblPax.Size = new System.Drawing.Size(158, 36);
            this.LblPax.TabIndex = 8;
            this.LblPax.Text = "100 pax";
            this.LblPax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ChkCondensedView
            // 
            this.ChkCondensedView.Location = new System.Drawing.Point(331, 13);
            this.ChkCondensedView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ChkCondensedView.Name = "ChkCondensedView";
            this.ChkCondensedView.Properties.Caption = "Condensed view";
            this.ChkCondensedView.Size = new System.Drawing.Size(125, 24);
            this.ChkCondensedView.StyleController = this.layoutParent;
            this.ChkCondensedView.TabIndex = 7;
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh_16x161;
            this.btnRefresh.Location = new System.Drawing.Point(700, 6);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(89, 39);
            this.btnRefresh.StyleController = this.layoutParent;
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // gridServiceAvail
            // 
            this.gridServiceAvail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.gridServiceAvail.Location = new System.Drawing.Point(5, 49);
            this.gridServiceAvail.MainView = this.gridViewServiceAvail;
            this.gridServiceAvail.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.gridServiceAvail.Name = "gridServiceAvail";
            this.gridServiceAvail.Size = new System.Drawing.Size(784, 442);
            this.gridServiceAvail.TabIndex = 5;
            this.gridServiceAvail.ToolTipController = this.toolTipController1;
            this.gridServiceAvail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewServiceAvail});
            // 
            // gridViewServiceAvail
            // 
            this.gridViewServiceAvail.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewServiceAvail.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewServiceAvail.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewServiceAvail.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewServiceAvail.GridControl = this.gridServiceAvail;
            this.gridViewServiceAvail.Name = "gridViewServiceAvail";
            this.gridViewServiceAvail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewServiceAvail.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewServiceAvail.OptionsView.ShowGroupPanel = false;
            this.gridViewServiceAvail.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewServiceAvail.OptionsView.ShowIndicator = false;
            this.gridViewServiceAvail.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewServiceAvail.RowHeight = 28;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // listServices
            // 
            this.listServices._AddButton = false;
            this.listServices._ClearButton = false;
            this.listServices._MoreButton = false;
            this.listServices._ValidateOnCloseup = false;
            this.listServices.HighlightIfFocused = true;
            this.listServices.Location = new System.Drawing.Point(59, 13);
            this.listServices.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.listServices.Name = "listServices";
            this.listServices.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.listServices.Size = new System.Drawing.Size(256, 22);
            this.listServices.StyleController = this.layoutParent;
            this.listServices.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem2,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.Root.Size = new System.Drawing.Size(794, 497);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.listServices;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 9, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(314, 43);
            this.layoutControlItem1.Text = "Service";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(42, 16);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridServiceAvail;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(788, 446);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnRefresh;
            this.layoutControlItem3.Location = new System.Drawing.Point(695, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(93, 43);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(93, 43);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(93, 43);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(455, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(78, 43);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ChkCondensedView;
            this.layoutControlItem4.Location = new System.Drawing.Point(326, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 9, 2);
            this.layoutControlItem4.Size = new System.Drawing.Size(129, 43);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(314, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(12, 43);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.LblPax;
            this.layoutControlItem5.Location = new System.Drawing.Point(533, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(29, 32);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlItem5.Size = new System.Drawing.Size(162, 43);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // TimerSignalR
            // 
            this.TimerSignalR.Tick += new System.EventHandler(this.TimerSignalR_Tick);
            // 
            // OperationalStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 511);
            this.Controls.Add(this.layoutParent);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("OperationalStatusForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "OperationalStatusForm";
            this.Padding = new System.Windows.Forms.Padding(7);
            this.Text = "Operational Status";
            ((System.ComponentModel.ISupportInitialize)(this.layoutParent)).EndInit();
            this.layoutParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChkCondensedView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridServiceAvail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewServiceAvail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listServices.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutParent;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private WelraRix.App.UiControls.DropListEx listServices;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.GridControl gridServiceAvail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewServiceAvail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private System.Windows.Forms.Timer TimerSignalR;
        private DevExpress.XtraEditors.CheckEdit ChkCondensedView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private System.Windows.Forms.Label LblPax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}
