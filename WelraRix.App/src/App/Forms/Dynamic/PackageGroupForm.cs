/*
 * Shows package-group rows in a grid and, for the selected row, lists that group's packages in a
 * checkable tree whose ticks are sent back to the server. The constructor starts PrepareForm
 * without waiting for it and runs a continuation on the UI thread once it finishes. PrepareForm
 * loads the layout and the active rows into _BindingSource1, which the grid, error provider, bound
 * controls and DynamicEventHelper all share. Each change of current row rebuilds the tree through
 * TreeNode wrappers. Each tick writes the wrapped PackageGroupPackage back through GroupingAPI.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.GroupingBO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static WelraRix.App.App_API.DynamicForms.DynamicFormAPI;

namespace WelraRix.App.Forms.Dynamic
{
    public class PackageGroupForm : NxForm
    {
        public DynamicFormAPI _DynamicFormAPI = new DynamicFormAPI();
        public DynamicFormModel _DynamicFormModel;
        private GroupingAPI _GroupingAPI = new GroupingAPI(App_Session.HttpClientApi);
        /// <summary>
        /// Created inside PrepareForm and null until then, so nothing may use it before that point.
        /// </summary>
        private DynamicEventHelper _DynamicEventHelper;
        private DXErrorProvider _ErrorProvider = new DXErrorProvider();
        /// <summary>
        /// The single data source shared by the grid, _ErrorProvider, the bound panel controls and
        /// _DynamicEventHelper; replacing it would break all four.
        /// </summary>
        private BindingSource _BindingSource1 = new BindingSource();

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutParent;
        private GridControl grid;
        private GridView gridView1;
        private LayoutControlGroup Root;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleButton SaveButton;
        private SimpleButton CloseButton;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem4;
        private SimpleButton AddButton;
        private LayoutControlItem layoutControlItem2;
        private CheckEdit chkActive;
        private LayoutControlItem layoutControlItem3;
        private DevExpress.XtraTreeList.TreeList TreeList;
        private LayoutControlItem layoutControlItem1;
        private TreeListColumn TreeColCaption;
        private EmptySpaceItem emptySpaceItem5;
        private TabbedControlGroup TabRHS;
        private LayoutControlGroup TabSelection;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlGroup DetailsTab;
        private PictureBox HeaderPicture;
        private LayoutControlItem layoutControlItem7;
        private LabelControl HeaderLabel;
        private LayoutControlItem layoutControlItem8;

        public PackageGroupForm()
        {
            InitializeComponent();
            DynamicGridHelper.Stylise(grid, isStriped: false);
            grid.DataSource = _BindingSource1;
            _PrepareFormTask = PrepareForm();
            // FromCurrentSynchronizationContext makes CheckPrepareFormTask run on the UI thread,
            // whatever thread the last await finished on.
            _PrepareFormTask.ContinueWith(x => CheckPrepareFormTask(), TaskScheduler.FromCurrentSynchronizationContext());
            // Overrides the DetailsTab selection set in InitializeComponent, so the form opens on
            // the package tree.
            TabRHS.SelectedTabPage = TabSelection;
        }

        private async System.Threading.Tasks.Task PrepareForm()
        {
            // The layout model is fetched only when no model is already set.
            if (_DynamicFormModel == null)
            {
                _DynamicFormModel = await _DynamicFormAPI.Get_TableLayout(TableNames.PackageGroup);
            }

            DynamicFormHelper.SizeForm(_DynamicFormModel, this);
            await DynamicGridHelper.FormatGrid(grid, _DynamicFormModel);
            DynamicPanelHelper.FormatPanel(layoutParent, DetailsTab, _DynamicFormModel, this);

            // The row-change and tree-check handlers are hooked before the table is bound below.
            _BindingSource1.CurrentItemChanged += _BindingSource1_CurrentItemChanged;
            TreeList.AfterCheckNode += TreeList_AfterCheckNode;

            // Only rows matching "Active=1" are loaded, so chkActive starts ticked to match.
            DataTable dt = await _DynamicFormAPI.Get_TableData(_DynamicFormModel, "Active=1");
            chkActive.Checked = true;
            _BindingSource1.DataSource = dt;

            _ErrorProvider.ContainerControl = this;
            _ErrorProvider.DataSource = _BindingSource1;
            _DynamicEventHelper = new DynamicEventHelper(this, _DynamicFormModel, _BindingSource1);

            DynamicBindingHelper.BindControls(this, _BindingSource1);
            await DynamicGridHelper.LoadLists(_DynamicFormModel, gridView1, _DynamicFormAPI);
            await DynamicPanelHelper.LoadLists(layoutParent, _DynamicFormModel, _DynamicFormAPI);

            // These handlers must come after _DynamicEventHelper is built, because a method-group
            // delegate on a null instance would throw.
            dt.ColumnChanged += _DynamicEventHelper.DataTable_ColumnChanged;
            chkActive.EditValueChanged += _DynamicEventHelper.ChkActive_EditValueChanged;
            AddButton.Click += _DynamicEventHelper.AddButton_Click;
            SaveButton.Click += _DynamicEventHelper.SaveButton_Click;
            CloseButton.Click += _DynamicEventHelper.CloseButton_Click;
        }

        private async void TreeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            using (new HourGlassII())
            {
                // Children are saved before the node itself. With the flat list built in
                // _BindingSource1_CurrentItemChanged, Children is empty and only the node is sent.
                var node = TreeList.GetDataRecordByNode(e.Node) as TreeNode;
                foreach (var item in node.Children)
                {
                    await UpdateTreeNote(item);
                }
                await UpdateTreeNote(node);
            }
        }

        private async System.Threading.Tasks.Task UpdateTreeNote(TreeNode treeNode)
        {
            if (treeNode is null)
                return;

            // Only nodes wrapping a PackageGroupPackage are sent. By this point the
            // TreeNode.Active setter has already copied the tick into that object.
            if (treeNode.Tag is PackageGroupPackage packageGroupPackage)
            {
                await _GroupingAPI.Put_PackageGroupPackage(packageGroupPackage);
            }
        }

        private async void _BindingSource1_CurrentItemChanged(object sender, EventArgs e)
        {
            if (_BindingSource1.Current is DataRowView currentData)
            {
                // The "PrimaryKey" column must hold a boxed int; any other type makes this cast
                // throw.
                var packageGroupId = (int)currentData["PrimaryKey"];
                var packages = await _GroupingAPI.Get_PackageGroupPackage(packageGroupId);
                var treeNodes = new List<TreeNode>();
                // Each package becomes a root node, because ParentID is empty. Nodes are ordered
                // by PackageName and keyed by Fk_Package, so package 42 gets ID "42".
                foreach (var package in packages.OrderBy(p => p.PackageName))
                {
                    treeNodes.Add(new TreeNode()
                    {
                        ID = $"{package.Fk_Package}",
                        ParentID = "",
                        Caption = package.PackageName,
                        Tag = package
                    });
                }

                TreeList.DataSource = treeNodes;

                foreach (TreeListNode node in TreeList.Nodes)
                {
                    var item = TreeList.GetDataRecordByNode(node) as TreeNode;
                    // Nodes whose Active is true or null (mixed) are expanded, and fully inactive
                    // ones stay collapsed.
                    if (item.Active != false)
                        node.Expand();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. TreeList.CheckBoxFieldName = "Active" binds each tree checkbox to
        /// TreeNode.Active, which is how ticks reach the packages.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageGroupForm));
            layoutParent = new LayoutControl();
            HeaderLabel = new LabelControl();
            HeaderPicture = new PictureBox();
            TreeList = new DevExpress.XtraTreeList.TreeList();
            TreeColCaption = new TreeListColumn();
            chkActive = new CheckEdit();
            AddButton = new SimpleButton();
            SaveButton = new SimpleButton();
            CloseButton = new SimpleButton();
            grid = new GridControl();
            gridView1 = new GridView();
            Root = new LayoutControlGroup();
            emptySpaceItem1 = new EmptySpaceItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem1 = new LayoutControlItem();
            emptySpaceItem5 = new EmptySpaceItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            TabRHS = new TabbedControlGroup();
            DetailsTab = new LayoutControlGroup();
            TabSelection = new LayoutControlGroup();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutParent).BeginInit();
            layoutParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)HeaderPicture).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TreeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkActive.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TabRHS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DetailsTab).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TabSelection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            SuspendLayout();
            // 
            // layoutParent
            // 
            layoutParent.Controls.Add(HeaderLabel);
            layoutParent.Controls.Add(HeaderPicture);
            layoutParent.Controls.Add(TreeList);
            layoutParent.Controls.Add(chkActive);
            layoutParent.Controls.Add(AddButton);
            layoutParent.Controls.Add(SaveButton);
            layoutParent.Controls.Add(CloseButton);
            layoutParent.Controls.Add(grid);
            layoutParent.Dock = DockStyle.Fill;
            layoutParent.Location = new System.Drawing.Point(7, 7);
            layoutParent.Margin = new Padding(0);
            layoutParent.Name = "layoutParent";
            layoutParent.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1436, 404, 650, 400);
            layoutParent.Root = Root;
            layoutParent.Size = new System.Drawing.Size(782, 493);
            layoutParent.TabIndex = 0;
            layoutParent.Text = "layoutControl1";
            // 
            // HeaderLabel
            // 
            HeaderLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            HeaderLabel.Appearance.Options.UseFont = true;
            HeaderLabel.Appearance.Options.UseTextOptions = true;
            HeaderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            HeaderLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            HeaderLabel.ImageAlignToText = ImageAlignToText.LeftCenter;
            HeaderLabel.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            HeaderLabel.IndentBetweenImageAndText = 5;
            HeaderLabel.Location = new System.Drawing.Point(556, 2);
            HeaderLabel.Margin = new Padding(4);
            HeaderLabel.Name = "HeaderLabel";
            HeaderLabel.Padding = new Padding(0, 4, 0, 0);
            HeaderLabel.Size = new System.Drawing.Size(224, 28);
            HeaderLabel.StyleController = layoutParent;
            HeaderLabel.TabIndex = 66;
            HeaderLabel.Text = "...";
            // 
            // HeaderPicture
            // 
            HeaderPicture.Location = new System.Drawing.Point(507, 0);
            HeaderPicture.Margin = new Padding(4);
            HeaderPicture.Name = "HeaderPicture";
            HeaderPicture.Padding = new Padding(1);
            HeaderPicture.Size = new System.Drawing.Size(47, 62);
            HeaderPicture.TabIndex = 65;
            HeaderPicture.TabStop = false;
            // 
            // TreeList
            // 
            TreeList.CheckBoxFieldName = "Active";
            TreeList.Columns.AddRange(new TreeListColumn[] { TreeColCaption });
            TreeList.Location = new System.Drawing.Point(514, 101);
            TreeList.Margin = new Padding(4);
            TreeList.MinWidth = 23;
            TreeList.Name = "TreeList";
            TreeList.OptionsBehavior.AllowRecursiveNodeChecking = true;
            TreeList.OptionsView.CheckBoxStyle = DefaultNodeCheckBoxStyle.Check;
            TreeList.OptionsView.RootCheckBoxStyle = NodeCheckBoxStyle.Check;
            TreeList.Size = new System.Drawing.Size(261, 341);
            TreeList.TabIndex = 62;
            TreeList.TreeLevelWidth = 21;
            TreeList.ViewStyle = TreeListViewStyle.TreeList;
            // 
            // TreeColCaption
            // 
            TreeColCaption.Caption = "treeListColumn1";
            TreeColCaption.FieldName = "Caption";
            TreeColCaption.MinWidth = 23;
            TreeColCaption.Name = "TreeColCaption";
            TreeColCaption.Visible = true;
            TreeColCaption.VisibleIndex = 0;
            TreeColCaption.Width = 87;
            // 
            // chkActive
            // 
            chkActive.Location = new System.Drawing.Point(442, 451);
            chkActive.Margin = new Padding(4);
            chkActive.Name = "chkActive";
            chkActive.Properties.Caption = "Active";
            chkActive.Properties.CheckBoxOptions.Style = CheckBoxStyle.Custom;
            chkActive.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            chkActive.Size = new System.Drawing.Size(63, 24);
            chkActive.StyleController = layoutParent;
            chkActive.TabIndex = 61;
            // 
            // AddButton
            // 
            AddButton.Location = new System.Drawing.Point(2, 451);
            AddButton.Margin = new Padding(4);
            AddButton.Name = "AddButton";
            AddButton.Size = new System.Drawing.Size(89, 40);
            AddButton.StyleController = layoutParent;
            AddButton.TabIndex = 5;
            AddButton.Text = "Add";
            // 
            // SaveButton
            // 
            SaveButton.ImageOptions.Image = Properties.Resources.tick;
            SaveButton.Location = new System.Drawing.Point(598, 451);
            SaveButton.Margin = new Padding(4);
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new System.Drawing.Size(89, 40);
            SaveButton.StyleController = layoutParent;
            SaveButton.TabIndex = 2;
            SaveButton.Text = "Save";
            // 
            // CloseButton
            // 
            CloseButton.ImageOptions.Image = Properties.Resources.cross;
            CloseButton.Location = new System.Drawing.Point(691, 451);
            CloseButton.Margin = new Padding(4);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new System.Drawing.Size(89, 40);
            CloseButton.StyleController = layoutParent;
            CloseButton.TabIndex = 3;
            CloseButton.Text = "Close";
            // 
            // grid
            // 
            grid.EmbeddedNavigator.Margin = new Padding(5);
            grid.Location = new System.Drawing.Point(2, 2);
            grid.MainView = gridView1;
            grid.Margin = new Padding(4);
            grid.Name = "grid";
            grid.Size = new System.Drawing.Size(503, 445);
            grid.TabIndex = 4;
            grid.ViewCollection.AddRange(new BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.DetailHeight = 431;
            gridView1.GridControl = grid;
            gridView1.Name = "gridView1";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { emptySpaceItem1, layoutControlItem2, layoutControlItem3, layoutControlItem1, emptySpaceItem5, layoutControlItem4, layoutControlItem5, TabRHS, layoutControlItem7, layoutControlItem8 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(782, 493);
            Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(93, 449);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(347, 44);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = AddButton;
            layoutControlItem2.Location = new System.Drawing.Point(0, 449);
            layoutControlItem2.MaxSize = new System.Drawing.Size(93, 44);
            layoutControlItem2.MinSize = new System.Drawing.Size(93, 44);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(93, 44);
            layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = chkActive;
            layoutControlItem3.Location = new System.Drawing.Point(440, 449);
            layoutControlItem3.MaxSize = new System.Drawing.Size(80, 0);
            layoutControlItem3.MinSize = new System.Drawing.Size(66, 28);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(67, 44);
            layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = grid;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(507, 449);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.Location = new System.Drawing.Point(507, 449);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(89, 44);
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = CloseButton;
            layoutControlItem4.Location = new System.Drawing.Point(689, 449);
            layoutControlItem4.MaxSize = new System.Drawing.Size(93, 44);
            layoutControlItem4.MinSize = new System.Drawing.Size(93, 44);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(93, 44);
            layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = SaveButton;
            layoutControlItem5.Location = new System.Drawing.Point(596, 449);
            layoutControlItem5.MaxSize = new System.Drawing.Size(93, 44);
            layoutControlItem5.MinSize = new System.Drawing.Size(93, 44);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(93, 44);
            layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // TabRHS
            // 
            TabRHS.Location = new System.Drawing.Point(507, 62);
            TabRHS.Name = "TabRHS";
            TabRHS.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            TabRHS.SelectedTabPage = DetailsTab;
            TabRHS.Size = new System.Drawing.Size(275, 387);
            TabRHS.TabPages.AddRange(new BaseLayoutItem[] { TabSelection, DetailsTab });
            // 
            // DetailsTab
            // 
            DetailsTab.Location = new System.Drawing.Point(0, 0);
            DetailsTab.Name = "DetailsTab";
            DetailsTab.Size = new System.Drawing.Size(265, 345);
            DetailsTab.Text = "Details";
            // 
            // TabSelection
            // 
            TabSelection.Items.AddRange(new BaseLayoutItem[] { layoutControlItem6 });
            TabSelection.Location = new System.Drawing.Point(0, 0);
            TabSelection.Name = "TabSelection";
            TabSelection.Size = new System.Drawing.Size(265, 345);
            TabSelection.Text = "Selection";
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = TreeList;
            layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            layoutControlItem6.MaxSize = new System.Drawing.Size(265, 0);
            layoutControlItem6.MinSize = new System.Drawing.Size(265, 30);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(265, 345);
            layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = HeaderPicture;
            layoutControlItem7.Location = new System.Drawing.Point(507, 0);
            layoutControlItem7.MaxSize = new System.Drawing.Size(47, 62);
            layoutControlItem7.MinSize = new System.Drawing.Size(47, 62);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem7.Size = new System.Drawing.Size(47, 62);
            layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = HeaderLabel;
            layoutControlItem8.Location = new System.Drawing.Point(554, 0);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(228, 62);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // PackageGroupForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(796, 507);
            Controls.Add(layoutParent);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("PackageGroupForm.IconOptions.Icon");
            Margin = new Padding(5);
            Name = "PackageGroupForm";
            Padding = new Padding(7);
            Text = "Product group";
            ((System.ComponentModel.ISupportInitialize)layoutParent).EndInit();
            layoutParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)HeaderPicture).EndInit();
            ((System.ComponentModel.ISupportInitialize)TreeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkActive.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)TabRHS).EndInit();
            ((System.ComponentModel.ISupportInitialize)DetailsTab).EndInit();
            ((System.ComponentModel.ISupportInitialize)TabSelection).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Wraps one tree row. Its checkbox state is derived from, and written through to, the
        /// PackageGroupPackage in Tag or in its children's Tags.
        /// </summary>
        public class TreeNode
        {
            public string ID { get; set; }
            public string ParentID { get; set; }
            public string Caption { get; set; }
            /// <summary>
            /// Tri-state. A node with children is true when all of them are true, false when all
            /// are false, and null otherwise. For example, two active children and one inactive
            /// child give null. A leaf reflects its Tag's Active.
            /// </summary>
            public bool? Active
            {
                get
                {
                    // && binds tighter than ||, so each side is a separate "has children" or "is a
                    // leaf" test.
                    var active = Children.Count > 0 && Children.Count() == Children.Where(p => p.Active == true).Count()
                              || Children.Count == 0 && (Tag as PackageGroupPackage).Active;

                    var inactive = Children.Count > 0 && Children.Count() == Children.Where(p => p.Active == false).Count()
                                || Children.Count == 0 && !(Tag as PackageGroupPackage).Active;

                    if (active == true)
                        return true;

                    if (inactive == true)
                        return false;

                    return null;
                }
                set
                {
                    // A definite value on a parent goes to every child's package. A null value, or
                    // any leaf, falls to the else branch and sets the node's own package, with
                    // null stored as false.
                    if (Children.Count > 0 && value.HasValue == true)
                    {
                        foreach (var item in Children)
                        {
                            if (item.Tag is PackageGroupPackage packageGroupPackage)
                            {
                                packageGroupPackage.Active = value.Value;
                            }
                        }
                    }
                    else
                    {
                        if (Tag is PackageGroupPackage packageGroupPackage)
                        {
                            packageGroupPackage.Active = value ?? false;
                        }
                    }
                }
            }
            public object Tag { get; set; }
            /// <summary>
            /// Starts empty, so a new node counts as a leaf until children are added.
            /// </summary>
            public List<TreeNode> Children { get; set; } = new List<TreeNode>();
        }
    }
}
