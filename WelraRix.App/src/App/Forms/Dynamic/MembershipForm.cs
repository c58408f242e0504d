/*
 * Builds a membership screen in two stages: the constructor creates the controls, styles the grid
 * and binds it to an empty binding source, then the Load handler awaits PrepareForm to do the
 * remaining setup. PrepareForm stores the fetched layout in _DynamicFormModel, shapes the form,
 * grid and scrolling panel from it, loads rows into the shared binding source, and then attaches
 * the error provider, event helper, control bindings, lookup lists and the column-change handler
 * in that sequence.
 */
namespace WelraRix.App.Forms.Dynamic
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Grid;
    using WelraRix.App.App_API.DynamicForms;
    using WelraRix.App.Forms.Dynamic.Helpers;
    using WelraRix.App.Forms.Shell;

    /// <summary>
    /// Membership screen whose grid and detail panel are both built at load time from a
    /// server-supplied layout, and share one binding source.
    /// </summary>
    public class MembershipForm : NxForm
    {
        /// <summary>
        /// Provides direct API access to the data forms.
        /// </summary>
        public DynamicFormAPI _DynamicFormAPI = new DynamicFormAPI();


        /// <summary>
        /// The definition of the form and view. Handy for checking bindings or testing the model.
        /// </summary>
        public DynamicFormModel _DynamicFormModel;

        /// <summary>
        /// Created with the form but inert until PrepareForm gives it a container control and a
        /// data source.
        /// </summary>
        DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
        /// <summary>
        /// Grid, error provider, event helper and panel bindings all hold this one instance, so its
        /// DataSource stays null and every view stays empty until PrepareForm assigns the data
        /// table.
        /// </summary>
        BindingSource _BindingSource1 = new BindingSource();
        /// <summary>
        /// Null until PrepareForm reaches the point after the data arrives, so nothing may use it
        /// before Load has finished.
        /// </summary>
        DynamicEventHelper _DynamicEventHelper;
        DynamicFormSplitter _DynamicFormSplitter;

        public MembershipForm()
        {
            InitializeComponent();
            DynamicGridHelper.Stylise(grid, false);
            // Bound before any data exists; setting the binding source's DataSource in PrepareForm
            // fills the grid without rebinding it.
            grid.DataSource = _BindingSource1;

            
            // Must follow InitializeComponent, since it takes layout items created there.
            _DynamicFormSplitter = new DynamicFormSplitter(layoutParent, DetailPanel, layoutControlItem1);
        }

        /// <summary>
        /// Order matters: every later step reads _DynamicFormModel, so the layout must be fetched
        /// first. Only rows matching "Active=1" are loaded.
        /// </summary>
        private async System.Threading.Tasks.Task PrepareForm()
        {

            // If this call throws, none of the later steps run, and the grid stays bound to a
            // binding source with no data.
            _DynamicFormModel =
                await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.Membership);

            DynamicFormHelper.SizeForm(_DynamicFormModel, this);
            // FormatGrid is awaited, while FormatPanel below runs synchronously; the panel
            // receives ScrollingLayoutControl and its root group ScrollingDetailPanel, which sit
            // inside the scrollable control in DetailPanel.
            await DynamicGridHelper.FormatGrid(grid, _DynamicFormModel);
            DynamicPanelHelper.FormatPanel(ScrollingLayoutControl, ScrollingDetailPanel, _DynamicFormModel, this);
            // Now get some data:

            var dataTable =
                await _DynamicFormAPI.Get_TableData(_DynamicFormModel, "Active=1");



            // Tell the binding source about the datatable
            _BindingSource1.DataSource = dataTable;
            // The error provider reads from the same binding source as the grid, so errors follow
            // the current row.
            _ErrorProvider.ContainerControl = this;
            _ErrorProvider.DataSource = _BindingSource1;

            // Built only once the binding source holds the table, and RegisterCommonControls runs
            // before BindControls attaches the panel bindings.
            _DynamicEventHelper = new DynamicEventHelper(this, _DynamicFormModel, _BindingSource1);
            _DynamicEventHelper.RegisterCommonControls();
            // Panel controls share _BindingSource1 with the grid, so selecting a grid row moves
            // the detail panel to that row.
            DynamicBindingHelper.BindControls(this, _BindingSource1);

            // Lookup lists are loaded after binding, so they fill controls that already exist.
            await DynamicGridHelper.LoadLists(_DynamicFormModel,
                gridView1, _DynamicFormAPI);
            await DynamicPanelHelper.LoadLists(ScrollingLayoutControl,
                _DynamicFormModel, _DynamicFormAPI);

            // Hooked up last, so the helper only sees edits made after setup finishes, not changes
            // made while the bindings and lists load.
            dataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(_DynamicEventHelper.DataTable_ColumnChanged);


        }
        /// <summary>
        /// async void, because Load must stay an event handler. The form shows before data arrives,
        /// and an exception from PrepareForm is raised on the UI thread rather than returned to a
        /// caller.
        /// </summary>
        async void MembershipForm_Load(Object sender, EventArgs e)
        {
            await PrepareForm();
        }

        protected override void Dispose(bool disposing)
        {
            // components is initialised to null, and InitializeComponent never assigns it, so this
            // branch is skipped and only the base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lays out a two-part tree under Root: layoutControlGroup1 puts the grid at x 0 (width
        /// 598) beside DetailPanel at x 598 (width 259), filling Root's 857 width. A bottom row at
        /// y 365 holds, from left to right, Add at 0, a spacer of 143, Refresh at 223, a spacer of
        /// 305, Active at 608 (width 89), Save at 697 and Close at 777; each button item is fixed
        /// at 80 by 36. Every BeginInit has a matching EndInit after the properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MembershipForm));
            layoutParent = new DevExpress.XtraLayout.LayoutControl();
            RefreshButton = new DevExpress.XtraEditors.SimpleButton();
            HeaderPicture = new PictureBox();
            HeaderLabel = new DevExpress.XtraEditors.LabelControl();
            xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            ScrollingLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            ScrollingDetailPanel = new DevExpress.XtraLayout.LayoutControlGroup();
            ActiveCheckbox = new DevExpress.XtraEditors.CheckEdit();
            AddButton = new DevExpress.XtraEditors.SimpleButton();
            SaveButton = new DevExpress.XtraEditors.SimpleButton();
            CloseButton = new DevExpress.XtraEditors.SimpleButton();
            grid = new DevExpress.XtraGrid.GridControl();
            gridView1 = new GridView();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            DetailPanel = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(layoutParent)).BeginInit();
            layoutParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(HeaderPicture)).BeginInit();
            xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ScrollingLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScrollingDetailPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ActiveCheckbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DetailPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            SuspendLayout();
            // 
            // layoutParent
            // 
            layoutParent.Controls.Add(RefreshButton);
            layoutParent.Controls.Add(HeaderPicture);
            layoutParent.Controls.Add(HeaderLabel);
            layoutParent.Controls.Add(xtraScrollableControl2);
            layoutParent.Controls.Add(ActiveCheckbox);
            layoutParent.Controls.Add(AddButton);
            layoutParent.Controls.Add(SaveButton);
            layoutParent.Controls.Add(CloseButton);
            layoutParent.Controls.Add(grid);
            layoutParent.Dock = DockStyle.Fill;
            layoutParent.Location = new System.Drawing.Point(6, 6);
            layoutParent.Name = "layoutParent";
            layoutParent.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2413, 444, 650, 400);
            layoutParent.Root = Root;
            layoutParent.Size = new System.Drawing.Size(857, 401);
            layoutParent.TabIndex = 0;
            layoutParent.Text = "layoutControl1";
            // 
            // RefreshButton
            // 
            RefreshButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh_16x161;
            RefreshButton.Location = new System.Drawing.Point(225, 369);
            RefreshButton.Name = "RefreshButton";
            RefreshButton.Size = new System.Drawing.Size(76, 32);
            RefreshButton.StyleController = layoutParent;
            RefreshButton.TabIndex = 65;
            RefreshButton.Text = "Refresh";
            // 
            // HeaderPicture
            // 
            HeaderPicture.Location = new System.Drawing.Point(629, 6);
            HeaderPicture.Name = "HeaderPicture";
            HeaderPicture.Size = new System.Drawing.Size(36, 42);
            HeaderPicture.TabIndex = 64;
            HeaderPicture.TabStop = false;
            // 
            // HeaderLabel
            // 
            HeaderLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            HeaderLabel.Appearance.Options.UseFont = true;
            HeaderLabel.Appearance.Options.UseTextOptions = true;
            HeaderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            HeaderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            HeaderLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            HeaderLabel.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            HeaderLabel.IndentBetweenImageAndText = 5;
            HeaderLabel.Location = new System.Drawing.Point(671, 4);
            HeaderLabel.Name = "HeaderLabel";
            HeaderLabel.Padding = new Padding(0, 3, 0, 0);
            HeaderLabel.Size = new System.Drawing.Size(181, 22);
            HeaderLabel.StyleController = layoutParent;
            HeaderLabel.TabIndex = 63;
            HeaderLabel.Text = "...";
            // 
            // xtraScrollableControl2
            // 
            xtraScrollableControl2.Controls.Add(ScrollingLayoutControl);
            xtraScrollableControl2.Location = new System.Drawing.Point(629, 52);
            xtraScrollableControl2.Name = "xtraScrollableControl2";
            xtraScrollableControl2.Size = new System.Drawing.Size(225, 299);
            xtraScrollableControl2.TabIndex = 61;
            // 
            // ScrollingLayoutControl
            // 
            ScrollingLayoutControl.Dock = DockStyle.Fill;
            ScrollingLayoutControl.Location = new System.Drawing.Point(0, 0);
            ScrollingLayoutControl.Name = "ScrollingLayoutControl";
            ScrollingLayoutControl.Root = ScrollingDetailPanel;
            ScrollingLayoutControl.Size = new System.Drawing.Size(225, 299);
            ScrollingLayoutControl.TabIndex = 2;
            ScrollingLayoutControl.Text = "layoutControl4";
            // 
            // ScrollingDetailPanel
            // 
            ScrollingDetailPanel.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            ScrollingDetailPanel.GroupBordersVisible = false;
            ScrollingDetailPanel.Name = "ScrollingDetailPanel";
            ScrollingDetailPanel.Size = new System.Drawing.Size(225, 299);
            ScrollingDetailPanel.TextVisible = false;
            // 
            // ActiveCheckbox
            // 
            ActiveCheckbox.Location = new System.Drawing.Point(610, 373);
            ActiveCheckbox.Name = "ActiveCheckbox";
            ActiveCheckbox.Properties.Caption = "Active";
            ActiveCheckbox.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            ActiveCheckbox.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            ActiveCheckbox.Size = new System.Drawing.Size(57, 20);
            ActiveCheckbox.StyleController = layoutParent;
            ActiveCheckbox.TabIndex = 60;
            // 
            // AddButton
            // 
            AddButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.addfile_16x16;
            AddButton.Location = new System.Drawing.Point(0, 369);
            AddButton.Name = "AddButton";
            AddButton.Size = new System.Drawing.Size(78, 32);
            AddButton.StyleController = layoutParent;
            AddButton.TabIndex = 8;
            AddButton.Text = "Add";
            // 
            // SaveButton
            // 
            SaveButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            SaveButton.Location = new System.Drawing.Point(699, 369);
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new System.Drawing.Size(76, 32);
            SaveButton.StyleController = layoutParent;
            SaveButton.TabIndex = 6;
            SaveButton.Text = "Save";
            // 
            // CloseButton
            // 
            CloseButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            CloseButton.Location = new System.Drawing.Point(779, 369);
            CloseButton.Margin = new Padding(5, 5, 5, 5);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new System.Drawing.Size(78, 32);
            CloseButton.StyleController = layoutParent;
            CloseButton.TabIndex = 7;
            CloseButton.Text = "Close";
            // 
            // grid
            // 
            grid.Location = new System.Drawing.Point(0, 0);
            grid.MainView = gridView1;
            grid.Name = "grid";
            grid.Size = new System.Drawing.Size(598, 365);
            grid.TabIndex = 4;
            grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView1});
            // 
            // gridView1
            // 
            gridView1.GridControl = grid;
            gridView1.Name = "gridView1";
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlGroup1,
            layoutControlItem4,
            layoutControlItem6,
            layoutControlItem2,
            layoutControlItem3,
            emptySpaceItem3,
            layoutControlItem9,
            emptySpaceItem2});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(857, 401);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem1,
            DetailPanel});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(857, 365);
            layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = grid;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem1.Size = new System.Drawing.Size(598, 365);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // DetailPanel
            // 
            DetailPanel.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            DetailPanel.ExpandButtonVisible = true;
            DetailPanel.ExpandOnDoubleClick = true;
            DetailPanel.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            DetailPanel.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem5,
            layoutControlItem8,
            layoutControlItem7,
            emptySpaceItem1});
            DetailPanel.Location = new System.Drawing.Point(598, 0);
            DetailPanel.Name = "DetailPanel";
            DetailPanel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            DetailPanel.Size = new System.Drawing.Size(259, 365);
            DetailPanel.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            DetailPanel.Text = "              Details view";
            DetailPanel.TextLocation = DevExpress.Utils.Locations.Left;
            DetailPanel.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = xtraScrollableControl2;
            layoutControlItem5.Location = new System.Drawing.Point(0, 50);
            layoutControlItem5.MinSize = new System.Drawing.Size(24, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(229, 303);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = HeaderLabel;
            layoutControlItem8.Location = new System.Drawing.Point(40, 0);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem8.Size = new System.Drawing.Size(189, 50);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = HeaderPicture;
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.MaxSize = new System.Drawing.Size(40, 50);
            layoutControlItem7.MinSize = new System.Drawing.Size(40, 50);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
            layoutControlItem7.Size = new System.Drawing.Size(40, 50);
            layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 353);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            emptySpaceItem1.Size = new System.Drawing.Size(229, 11);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = AddButton;
            layoutControlItem4.Location = new System.Drawing.Point(0, 365);
            layoutControlItem4.MaxSize = new System.Drawing.Size(80, 36);
            layoutControlItem4.MinSize = new System.Drawing.Size(80, 36);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 4, 0);
            layoutControlItem4.Size = new System.Drawing.Size(80, 36);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = ActiveCheckbox;
            layoutControlItem6.Location = new System.Drawing.Point(608, 365);
            layoutControlItem6.MaxSize = new System.Drawing.Size(89, 0);
            layoutControlItem6.MinSize = new System.Drawing.Size(89, 30);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 30, 8, 2);
            layoutControlItem6.Size = new System.Drawing.Size(89, 36);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = SaveButton;
            layoutControlItem2.Location = new System.Drawing.Point(697, 365);
            layoutControlItem2.MaxSize = new System.Drawing.Size(80, 36);
            layoutControlItem2.MinSize = new System.Drawing.Size(80, 36);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            layoutControlItem2.Size = new System.Drawing.Size(80, 36);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = CloseButton;
            layoutControlItem3.Location = new System.Drawing.Point(777, 365);
            layoutControlItem3.MaxSize = new System.Drawing.Size(80, 36);
            layoutControlItem3.MinSize = new System.Drawing.Size(80, 36);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 4, 0);
            layoutControlItem3.Size = new System.Drawing.Size(80, 36);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(303, 365);
            emptySpaceItem3.MinSize = new System.Drawing.Size(104, 24);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(305, 36);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = RefreshButton;
            layoutControlItem9.Location = new System.Drawing.Point(223, 365);
            layoutControlItem9.MaxSize = new System.Drawing.Size(80, 36);
            layoutControlItem9.MinSize = new System.Drawing.Size(80, 36);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            layoutControlItem9.Size = new System.Drawing.Size(80, 36);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(80, 365);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(143, 36);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // MembershipForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(869, 413);
            Controls.Add(layoutParent);
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MembershipForm.IconOptions.Icon")));
            Margin = new Padding(3, 4, 3, 4);
            Name = "MembershipForm";
            Padding = new Padding(6, 6, 6, 6);
            Text = "Memberships";
            Load += new EventHandler(MembershipForm_Load);
            ((System.ComponentModel.ISupportInitialize)(layoutParent)).EndInit();
            layoutParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(HeaderPicture)).EndInit();
            xtraScrollableControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ScrollingLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ScrollingDetailPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ActiveCheckbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DetailPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The constructor hands layoutParent, DetailPanel and layoutControlItem1 to the splitter,
        /// PrepareForm passes ScrollingLayoutControl and ScrollingDetailPanel to the panel helper,
        /// and gridView1 goes to the grid list loader, so renaming or removing these breaks those
        /// calls.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutParent;
        private DevExpress.XtraGrid.GridControl grid;
        private GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup DetailPanel;
        private DevExpress.XtraEditors.SimpleButton AddButton;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraEditors.SimpleButton CloseButton;
        private DevExpress.XtraEditors.CheckEdit ActiveCheckbox;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControl ScrollingLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup ScrollingDetailPanel;
        private DevExpress.XtraEditors.LabelControl HeaderLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private PictureBox HeaderPicture;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton RefreshButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
