namespace WelraRix.App.Forms.Dynamic
{
    partial class EventForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventForm));
            this.layoutParent = new DevExpress.XtraLayout.LayoutControl();
            this.PricingGrid = new DevExpress.XtraGrid.GridControl();
            this.PricingGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.RefreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.HeaderPicture = new System.Windows.Forms.PictureBox();
            this.HeaderLabel = new DevExpress.XtraEditors.LabelControl();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.ScrollingLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.ScrollingDetailPanel = new DevExpress.XtraLayout.LayoutControlGroup();
            this.EventCheckbox = new DevExpress.XtraEditors.CheckEdit();
            this.AddButton = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.EventsGrid = new DevExpress.XtraGrid.GridControl();
            this.EventsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.TabGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.PricingTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.EventsTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.DetailPanel = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutParent)).BeginInit();
            this.layoutParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PricingGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PricingGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderPicture)).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollingLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollingDetailPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventCheckbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PricingTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventsTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutParent
            // 
            this.layoutParent.Controls.Add(this.PricingGrid);
            this.layoutParent.Controls.Add(this.RefreshButton);
            this.layoutParent.Controls.Add(this.HeaderPicture);
            this.layoutParent.Controls.Add(this.HeaderLabel);
            this.layoutParent.Controls.Add(this.xtraScrollableControl2);
            this.layoutParent.Controls.Add(this.EventCheckbox);
            this.layoutParent.Controls.Add(this.AddButton);
            this.layoutParent.Controls.Add(this.SaveButton);
            this.layoutParent.Controls.Add(this.CloseButton);
            this.layoutParent.Controls.Add(this.EventsGrid);
            this.layoutParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutParent.Location = new System.Drawing.Point(7, 7);
            this.layoutParent.Margin = new System.Windows.Forms.Padding(4);
            this.layoutParent.Name = "layoutParent";
            this.layoutParent.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(3039, 134, 650, 400);
            this.layoutParent.Root = this.Root;
            this.layoutParent.Size = new System.Drawing.Size(1000, 494);
            this.layoutParent.TabIndex = 0;
            this.layoutParent.Text = "layoutControl1";
            // 
            // PricingGrid
            // 
            this.PricingGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.PricingGrid.Location = new System.Drawing.Point(14, 46);
            this.PricingGrid.MainView = this.PricingGridView;
            this.PricingGrid.Margin = new System.Windows.Forms.Padding(4);
            this.PricingGrid.Name = "PricingGrid";
            this.PricingGrid.Size = new System.Drawing.Size(972, 390);
            this.PricingGrid.TabIndex = 66;
            this.PricingGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.PricingGridView});
            // 
            // PricingGridView
            // 
            this.PricingGridView.DetailHeight = 431;
            this.PricingGridView.GridControl = this.PricingGrid;
            this.PricingGridView.Name = "PricingGridView";
            this.PricingGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            // 
            // RefreshButton
            // 
            this.RefreshButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh_16x161;
            this.RefreshButton.Location = new System.Drawing.Point(331, 455);
            this.RefreshButton.Margin = new System.Windows.Forms.Padding(4);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(89, 39);
            this.RefreshButton.StyleController = this.layoutParent;
            this.RefreshButton.TabIndex = 65;
            this.RefreshButton.Text = "Refresh";
            // 
            // HeaderPicture
            // 
            this.HeaderPicture.Location = new System.Drawing.Point(729, 51);
            this.HeaderPicture.Margin = new System.Windows.Forms.Padding(4);
            this.HeaderPicture.Name = "HeaderPicture";
            this.HeaderPicture.Size = new System.Drawing.Size(43, 53);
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
            this.HeaderLabel.Location = new System.Drawing.Point(779, 49);
            this.HeaderLabel.Margin = new System.Windows.Forms.Padding(4);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.HeaderLabel.Size = new System.Drawing.Size(203, 28);
            this.HeaderLabel.StyleController = this.layoutParent;
            this.HeaderLabel.TabIndex = 63;
            this.HeaderLabel.Text = "...";
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.ScrollingLayoutControl);
            this.xtraScrollableControl2.Location = new System.Drawing.Point(729, 108);
            this.xtraScrollableControl2.Margin = new System.Windows.Forms.Padding(4);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(256, 313);
            this.xtraScrollableControl2.TabIndex = 61;
            // 
            // ScrollingLayoutControl
            // 
            this.ScrollingLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScrollingLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.ScrollingLayoutControl.Margin = new System.Windows.Forms.Padding(4);
            this.ScrollingLayoutControl.Name = "ScrollingLayoutControl";
            this.ScrollingLayoutControl.Root = this.ScrollingDetailPanel;
            this.ScrollingLayoutControl.Size = new System.Drawing.Size(256, 313);
            this.ScrollingLayoutControl.TabIndex = 2;
            this.ScrollingLayoutControl.Text = "layoutControl4";
            // 
            // ScrollingDetailPanel
            // 
            this.ScrollingDetailPanel.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.ScrollingDetailPanel.GroupBordersVisible = false;
            this.ScrollingDetailPanel.Name = "ScrollingDetailPanel";
            this.ScrollingDetailPanel.Size = new System.Drawing.Size(256, 313);
            this.ScrollingDetailPanel.TextVisible = false;
            // 
            // EventCheckbox
            // 
            this.EventCheckbox.Location = new System.Drawing.Point(712, 460);
            this.EventCheckbox.Margin = new System.Windows.Forms.Padding(4);
            this.EventCheckbox.Name = "EventCheckbox";
            this.EventCheckbox.Properties.Caption = "Active";
            this.EventCheckbox.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.EventCheckbox.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.EventCheckbox.Size = new System.Drawing.Size(67, 24);
            this.EventCheckbox.StyleController = this.layoutParent;
            this.EventCheckbox.TabIndex = 60;
            // 
            // AddButton
            // 
            this.AddButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.addfile_16x16;
            this.AddButton.Location = new System.Drawing.Point(0, 455);
            this.AddButton.Margin = new System.Windows.Forms.Padding(4);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(91, 39);
            this.AddButton.StyleController = this.layoutParent;
            this.AddButton.TabIndex = 8;
            this.AddButton.Text = "Add";
            // 
            // SaveButton
            // 
            this.SaveButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.SaveButton.Location = new System.Drawing.Point(816, 455);
            this.SaveButton.Margin = new System.Windows.Forms.Padding(4);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(89, 39);
            this.SaveButton.StyleController = this.layoutParent;
            this.SaveButton.TabIndex = 6;
            this.SaveButton.Text = "Save";
            // 
            // CloseButton
            // 
            this.CloseButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.CloseButton.Location = new System.Drawing.Point(909, 455);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(6);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(91, 39);
            this.CloseButton.StyleController = this.layoutParent;
            this.CloseButton.TabIndex = 7;
            this.CloseButton.Text = "Close";
            // 
            // EventsGrid
            // 
            this.EventsGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.EventsGrid.Location = new System.Drawing.Point(12, 44);
            this.EventsGrid.MainView = this.EventsGridView;
            this.EventsGrid.Margin = new System.Windows.Forms.Padding(4);
            this.EventsGrid.Name = "EventsGrid";
            this.EventsGrid.Size = new System.Drawing.Size(680, 394);
            this.EventsGrid.TabIndex = 4;
            this.EventsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.EventsGridView});
            // 
            // EventsGridView
            // 
            this.EventsGridView.DetailHeight = 431;
            this.EventsGridView.GridControl = this.EventsGrid;
            this.EventsGridView.Name = "EventsGridView";
            this.EventsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem3,
            this.layoutControlItem9,
            this.emptySpaceItem2,
            this.TabGroup});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 494);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.AddButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 450);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 5, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(93, 44);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.EventCheckbox;
            this.layoutControlItem6.Location = new System.Drawing.Point(710, 450);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(104, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(104, 37);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 35, 10, 2);
            this.layoutControlItem6.Size = new System.Drawing.Size(104, 44);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.SaveButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(814, 450);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(93, 44);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.CloseButton;
            this.layoutControlItem3.Location = new System.Drawing.Point(907, 450);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 5, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(93, 44);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(422, 450);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(121, 30);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(288, 44);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.RefreshButton;
            this.layoutControlItem9.Location = new System.Drawing.Point(329, 450);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 0);
            this.layoutControlItem9.Size = new System.Drawing.Size(93, 44);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(93, 450);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(236, 44);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // TabGroup
            // 
            this.TabGroup.Location = new System.Drawing.Point(0, 0);
            this.TabGroup.Name = "TabGroup";
            this.TabGroup.SelectedTabPage = this.EventsTab;
            this.TabGroup.Size = new System.Drawing.Size(1000, 450);
            this.TabGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.EventsTab,
            this.PricingTab});
            // 
            // PricingTab
            // 
            this.PricingTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.PricingTab.Location = new System.Drawing.Point(0, 0);
            this.PricingTab.Name = "PricingTab";
            this.PricingTab.Size = new System.Drawing.Size(976, 394);
            this.PricingTab.Text = "Pricing";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.PricingGrid;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(976, 394);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // EventsTab
            // 
            this.EventsTab.GroupBordersVisible = false;
            this.EventsTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.DetailPanel});
            this.EventsTab.Location = new System.Drawing.Point(0, 0);
            this.EventsTab.Name = "EventsTab";
            this.EventsTab.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.EventsTab.Size = new System.Drawing.Size(976, 394);
            this.EventsTab.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.EventsTab.Text = "Events";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.EventsGrid;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(680, 394);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // DetailPanel
            // 
            this.DetailPanel.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.DetailPanel.ExpandButtonVisible = true;
            this.DetailPanel.ExpandOnDoubleClick = true;
            this.DetailPanel.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.DetailPanel.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem7,
            this.emptySpaceItem1});
            this.DetailPanel.Location = new System.Drawing.Point(680, 0);
            this.DetailPanel.Name = "DetailPanel";
            this.DetailPanel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.DetailPanel.Size = new System.Drawing.Size(296, 394);
            this.DetailPanel.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.DetailPanel.Text = "              Details view";
            this.DetailPanel.TextLocation = DevExpress.Utils.Locations.Left;
            this.DetailPanel.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xtraScrollableControl2;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(28, 30);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(260, 317);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.HeaderLabel;
            this.layoutControlItem8.Location = new System.Drawing.Point(47, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem8.Size = new System.Drawing.Size(213, 62);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.HeaderPicture;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(47, 62);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(47, 62);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 2);
            this.layoutControlItem7.Size = new System.Drawing.Size(47, 62);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 379);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(260, 14);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // EventForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 508);
            this.Controls.Add(this.layoutParent);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EventForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "EventForm";
            this.Padding = new System.Windows.Forms.Padding(7);
            this.Text = "Events";
            ((System.ComponentModel.ISupportInitialize)(this.layoutParent)).EndInit();
            this.layoutParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PricingGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PricingGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderPicture)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScrollingLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollingDetailPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventCheckbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PricingTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventsTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutParent;
        private DevExpress.XtraGrid.GridControl EventsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView EventsGridView;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton AddButton;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraEditors.SimpleButton CloseButton;
        private DevExpress.XtraEditors.CheckEdit EventCheckbox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraLayout.LayoutControl ScrollingLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup ScrollingDetailPanel;
        private DevExpress.XtraEditors.LabelControl HeaderLabel;
        private System.Windows.Forms.PictureBox HeaderPicture;
        private DevExpress.XtraEditors.SimpleButton RefreshButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.TabbedControlGroup TabGroup;
        private DevExpress.XtraLayout.LayoutControlGroup EventsTab;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup DetailPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup PricingTab;
        private DevExpress.XtraGrid.GridControl PricingGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView PricingGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    }
}
