/*
 * A three-tab editor over one dynamic table layout, where each tab's grid shows only the rows with
 * a given InfoTypeE value (10, 40 or 20). The constructor builds the controls, gives each grid its
 * own BindingSource and starts PrepareForm, whose continuation runs on the UI synchronization
 * context. PrepareForm loads the layout, formats the grids, fetches each filtered data set and
 * gives each tab its own error provider and event helper. Only after all three tabs are loaded
 * does it attach the column-change and button handlers, so Add, Save and Close do nothing until
 * preparation has finished.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Forms.Shell;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Dynamic
{
    public class TourInfoDefForm : NxForm
    {
        public DynamicFormAPI _DynamicFormAPI = new DynamicFormAPI();
        /// <summary>
        /// Layout model shared by all three grids; PrepareForm fetches it only when it is still
        /// null.
        /// </summary>
        public DynamicFormModel _TourInfoDefDynamicModel;

        /// <summary>
        /// Each tab has its own helper, error provider and binding, so validation and change
        /// tracking stay separate per filtered data set.
        /// </summary>
        private DynamicEventHelper _CountriesEventHelper;
        private DXErrorProvider _CountriesErrorProvider = new DXErrorProvider();
        private BindingSource _CountriesBinding = new BindingSource();

        private DynamicEventHelper _ExtraInfoEventHelper;
        private DXErrorProvider _ExtraInfoErrorProvider = new DXErrorProvider();
        private BindingSource _ExtraInfoBinding = new BindingSource();

        private DynamicEventHelper _CustomerTypeEventHelper;
        private DXErrorProvider _CustomerTypeErrorProvider = new DXErrorProvider();
        private BindingSource _CustomerTypeBinding = new BindingSource();

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutParent;
        private GridControl CountriesGrid;
        private GridView gridView1;
        private LayoutControlGroup Root;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleButton SaveButton;
        private SimpleButton CloseButton;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem4;
        private SimpleButton AddButton;
        private LayoutControlItem layoutControlItem2;
        private TabbedControlGroup TabbedGroup1;
        private LayoutControlGroup CountriesTab;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlGroup ExtraInfoTab;
        private GridControl ExtraInfoGrid;
        private GridView gridView2;
        private LayoutControlItem layoutControlItem3;
        private GridControl CustomerTypeGrid;
        private GridView gridView3;
        private LayoutControlGroup CustomerTypeTab;
        private LayoutControlItem layoutControlItem6;

        public TourInfoDefForm()
        {

            InitializeComponent();

            // The UI components on the page are constructed manually and then populated with data.

            // Stylize the grid
            DynamicGridHelper.Stylise(CountriesGrid);
            DynamicGridHelper.Stylise(ExtraInfoGrid);
            DynamicGridHelper.Stylise(CustomerTypeGrid);

            CountriesGrid.DataSource = _CountriesBinding;
            ExtraInfoGrid.DataSource = _ExtraInfoBinding;
            CustomerTypeGrid.DataSource = _CustomerTypeBinding;

            // Overrides the designer's initial selection of the customer type tab, so the form
            // opens on Countries.
            TabbedGroup1.SelectedTabPage = this.CountriesTab;

            // PrepareForm runs synchronously up to its first await; the continuation is marshalled
            // back to the UI thread and runs whether the task succeeds or faults.
            _PrepareFormTask = PrepareForm();
            _PrepareFormTask.ContinueWith((x) => CheckPrepareFormTask(), TaskScheduler.FromCurrentSynchronizationContext());
        }

        private async Task PrepareForm()
        {
            if (_TourInfoDefDynamicModel == null)
            {
                _TourInfoDefDynamicModel = await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.TourInfoDef);
            }

            // Form size is derived from the layout model, so it must come after the model is
            // available.
            DynamicFormHelper.SizeForm(_TourInfoDefDynamicModel, this);

            // Construct the Country grid
            await DynamicGridHelper.FormatGrid(CountriesGrid, _TourInfoDefDynamicModel);

            // Construct the Extra Info grid
            await DynamicGridHelper.FormatGrid(ExtraInfoGrid, _TourInfoDefDynamicModel);

            // Construct the Customer Type grid
            await DynamicGridHelper.FormatGrid(CustomerTypeGrid, _TourInfoDefDynamicModel);

            // Get the Country data
            var countriesDT = (await _DynamicFormAPI.Get_TableData(_TourInfoDefDynamicModel, "InfoTypeE=10"));
            // New rows get InfoTypeE 10 by default, so rows added here match the same filter the
            // data was fetched with; 40 and 20 play the same role below.
            countriesDT.Columns["InfoTypeE"].DefaultValue = 10;

            _CountriesBinding.DataSource = countriesDT;

            // The error provider shows errors for rows in its binding on controls within this
            // form.
            _CountriesErrorProvider.ContainerControl = this;
            _CountriesErrorProvider.DataSource = _CountriesBinding;
            _CountriesEventHelper = new DynamicEventHelper(this, _TourInfoDefDynamicModel, _CountriesBinding);

            // Load in the related lookups
            await DynamicGridHelper.LoadLists(_TourInfoDefDynamicModel, CountriesGrid, _DynamicFormAPI);

            // Get the Extra Info data
            var extraInfoDT = await _DynamicFormAPI.Get_TableData(_TourInfoDefDynamicModel, "InfoTypeE=40");
            extraInfoDT.Columns["InfoTypeE"].DefaultValue = 40;
            _ExtraInfoBinding.DataSource = extraInfoDT;

            _ExtraInfoErrorProvider.ContainerControl = this;
            _ExtraInfoErrorProvider.DataSource = _ExtraInfoBinding;
            _ExtraInfoEventHelper = new DynamicEventHelper(this, _TourInfoDefDynamicModel, _ExtraInfoBinding);

            // Load in the related lookups
            await DynamicGridHelper.LoadLists(_TourInfoDefDynamicModel, ExtraInfoGrid, _DynamicFormAPI);

            // Get the Customer Type data
            var customerTypeDT = await _DynamicFormAPI.Get_TableData(_TourInfoDefDynamicModel, "InfoTypeE=20");
            customerTypeDT.Columns["InfoTypeE"].DefaultValue = 20;
            // Relies on FormatGrid above having already created the OnlinePolicyE column in this
            // view; it is hidden only on the customer type tab.
            this.gridView3.Columns["OnlinePolicyE"].Visible = false;

            _CustomerTypeBinding.DataSource = customerTypeDT;

            _CustomerTypeErrorProvider.ContainerControl = this;
            // Two statements share this line: the error provider binding and the customer type
            // event helper creation.
            _CustomerTypeErrorProvider.DataSource = _CustomerTypeBinding; _CustomerTypeEventHelper = new DynamicEventHelper(this, _TourInfoDefDynamicModel, _CustomerTypeBinding);
            // Load in the related lookups
            await DynamicGridHelper.LoadLists(_TourInfoDefDynamicModel, CustomerTypeGrid, _DynamicFormAPI);

            // Define the events
            countriesDT.ColumnChanged += _CountriesEventHelper.DataTable_ColumnChanged;
            extraInfoDT.ColumnChanged += _ExtraInfoEventHelper.DataTable_ColumnChanged;
            customerTypeDT.ColumnChanged += _CustomerTypeEventHelper.DataTable_ColumnChanged;

            AddButton.Click += AddButton_Click;
            // One click runs three handlers in subscription order (countries, extra info, customer
            // type), each working on its own binding; Close follows the same order.
            SaveButton.Click += _CountriesEventHelper.SaveButton_Click;
            SaveButton.Click += _ExtraInfoEventHelper.SaveButton_Click;
            SaveButton.Click += _CustomerTypeEventHelper.SaveButton_Click;
            CloseButton.Click += _CountriesEventHelper.CloseButton_Click;
            CloseButton.Click += _ExtraInfoEventHelper.CloseButton_Click;
            CloseButton.Click += _CustomerTypeEventHelper.CloseButton_Click;
        }

        /// <summary>
        /// The binding passed in selects which table receives the new row; every branch calls
        /// AddRecord through the extra info helper. If no known tab is selected, nothing is added.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            if (TabbedGroup1.SelectedTabPage == CountriesTab) { _ExtraInfoEventHelper.AddRecord(_CountriesBinding, _TourInfoDefDynamicModel); return; }
            if (TabbedGroup1.SelectedTabPage == ExtraInfoTab) { _ExtraInfoEventHelper.AddRecord(_ExtraInfoBinding, _TourInfoDefDynamicModel); return; }
            if (TabbedGroup1.SelectedTabPage == CustomerTypeTab) { _ExtraInfoEventHelper.AddRecord(_CustomerTypeBinding, _TourInfoDefDynamicModel); return; }
        }

        /// <summary>
        /// Releases the designer component container before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the three grids share one position and size because each sits on its
        /// own tab page, and the Add, Save and Close buttons sit in fixed 80 by 36 cells along the
        /// bottom row.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TourInfoDefForm));
            this.layoutParent = new LayoutControl();
            this.CustomerTypeGrid = new GridControl();
            this.gridView3 = new GridView();
            this.ExtraInfoGrid = new GridControl();
            this.gridView2 = new GridView();
            this.AddButton = new SimpleButton();
            this.SaveButton = new SimpleButton();
            this.CloseButton = new SimpleButton();
            this.CountriesGrid = new GridControl();
            this.gridView1 = new GridView();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.TabbedGroup1 = new TabbedControlGroup();
            this.CountriesTab = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.ExtraInfoTab = new LayoutControlGroup();
            this.layoutControlItem3 = new LayoutControlItem();
            this.CustomerTypeTab = new LayoutControlGroup();
            this.layoutControlItem6 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutParent)).BeginInit();
            this.layoutParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerTypeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraInfoGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountriesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabbedGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountriesTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraInfoTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerTypeTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutParent
            // 
            this.layoutParent.Controls.Add(this.CustomerTypeGrid);
            this.layoutParent.Controls.Add(this.ExtraInfoGrid);
            this.layoutParent.Controls.Add(this.AddButton);
            this.layoutParent.Controls.Add(this.SaveButton);
            this.layoutParent.Controls.Add(this.CloseButton);
            this.layoutParent.Controls.Add(this.CountriesGrid);
            this.layoutParent.Dock = DockStyle.Fill;
            this.layoutParent.Location = new System.Drawing.Point(0, 0);
            this.layoutParent.Name = "layoutParent";
            this.layoutParent.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-944, 165, 650, 400);
            this.layoutParent.Root = this.Root;
            this.layoutParent.Size = new System.Drawing.Size(470, 488);
            this.layoutParent.TabIndex = 0;
            this.layoutParent.Text = "layoutControl1";
            // 
            // CustomerTypeGrid
            // 
            this.CustomerTypeGrid.Location = new System.Drawing.Point(19, 46);
            this.CustomerTypeGrid.MainView = this.gridView3;
            this.CustomerTypeGrid.Name = "CustomerTypeGrid";
            this.CustomerTypeGrid.Size = new System.Drawing.Size(432, 390);
            this.CustomerTypeGrid.TabIndex = 7;
            this.CustomerTypeGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.CustomerTypeGrid;
            this.gridView3.Name = "gridView3";
            // 
            // ExtraInfoGrid
            // 
            this.ExtraInfoGrid.Location = new System.Drawing.Point(19, 46);
            this.ExtraInfoGrid.MainView = this.gridView2;
            this.ExtraInfoGrid.Name = "ExtraInfoGrid";
            this.ExtraInfoGrid.Size = new System.Drawing.Size(432, 390);
            this.ExtraInfoGrid.TabIndex = 6;
            this.ExtraInfoGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.ExtraInfoGrid;
            this.gridView2.Name = "gridView2";
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(7, 452);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(76, 32);
            this.AddButton.StyleController = this.layoutParent;
            this.AddButton.TabIndex = 5;
            this.AddButton.Text = "&Add";
            // 
            // SaveButton
            // 
            this.SaveButton.ImageOptions.Image = Properties.Resources.tick;
            this.SaveButton.Location = new System.Drawing.Point(307, 452);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(76, 32);
            this.SaveButton.StyleController = this.layoutParent;
            this.SaveButton.TabIndex = 2;
            this.SaveButton.Text = "Save";
            // 
            // CloseButton
            // 
            this.CloseButton.ImageOptions.Image = Properties.Resources.cross;
            this.CloseButton.Location = new System.Drawing.Point(387, 452);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(76, 32);
            this.CloseButton.StyleController = this.layoutParent;
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Close";
            // 
            // CountriesGrid
            // 
            this.CountriesGrid.Location = new System.Drawing.Point(19, 46);
            this.CountriesGrid.MainView = this.gridView1;
            this.CountriesGrid.Name = "CountriesGrid";
            this.CountriesGrid.Size = new System.Drawing.Size(432, 390);
            this.CountriesGrid.TabIndex = 4;
            this.CountriesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.CountriesGrid;
            this.gridView1.Name = "gridView1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.TabbedGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 2);
            this.Root.Size = new System.Drawing.Size(470, 488);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.SaveButton;
            this.layoutControlItem5.Location = new System.Drawing.Point(300, 445);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.CloseButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(380, 445);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(80, 445);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(220, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.AddButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 445);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // TabbedGroup1
            // 
            this.TabbedGroup1.Location = new System.Drawing.Point(0, 0);
            this.TabbedGroup1.Name = "TabbedGroup1";
            this.TabbedGroup1.SelectedTabPage = this.CustomerTypeTab;
            this.TabbedGroup1.Size = new System.Drawing.Size(460, 445);
            this.TabbedGroup1.TabPages.AddRange(new BaseLayoutItem[] {
            this.CountriesTab,
            this.ExtraInfoTab,
            this.CustomerTypeTab});
            // 
            // CountriesTab
            // 
            this.CountriesTab.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1});
            this.CountriesTab.Location = new System.Drawing.Point(0, 0);
            this.CountriesTab.Name = "CountriesGroup";
            this.CountriesTab.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.CountriesTab.Size = new System.Drawing.Size(436, 394);
            this.CountriesTab.Text = "Countries";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.CountriesGrid;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(436, 394);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // ExtraInfoTab
            // 
            this.ExtraInfoTab.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem3});
            this.ExtraInfoTab.Location = new System.Drawing.Point(0, 0);
            this.ExtraInfoTab.Name = "ExtraInfoGroup";
            this.ExtraInfoTab.Size = new System.Drawing.Size(436, 394);
            this.ExtraInfoTab.Text = "Extra info";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ExtraInfoGrid;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(436, 394);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // CustomerTypeTab
            // 
            this.CustomerTypeTab.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem6});
            this.CustomerTypeTab.Location = new System.Drawing.Point(0, 0);
            this.CustomerTypeTab.Name = "CustomerTypeGroup";
            this.CustomerTypeTab.Size = new System.Drawing.Size(436, 394);
            this.CustomerTypeTab.Text = "Customer type";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.CustomerTypeGrid;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(436, 394);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // TourInfoDefForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 488);
            this.Controls.Add(this.layoutParent);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("TourInfoDefForm.IconOptions.Icon")));
            this.Name = "TourInfoDefForm";
            this.Text = "Booking lists";
            ((System.ComponentModel.ISupportInitialize)(this.layoutParent)).EndInit();
            this.layoutParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CustomerTypeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraInfoGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountriesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabbedGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountriesTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraInfoTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerTypeTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
