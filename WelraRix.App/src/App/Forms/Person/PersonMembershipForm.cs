/*
 * Shows membership rows for people in a grid with a detail panel beside it, both laid out from a
 * layout model fetched for the PersonMembership table, and sends registration or reminder emails
 * for the selected row. The constructor builds the controls and then starts PrepareForm, which
 * loads the model, shapes the grid and panel, loads the data and wires the helpers. All of these
 * share one BindingSource, whose current row is also what the email buttons read. Errors during
 * setup are shown in a dialog instead of being thrown to the caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Session;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;

namespace WelraRix.App.Forms.Person
{
    public class PersonMembershipForm : NxForm
    {
        /// <summary>
        /// Stays null until the first await in PrepareForm returns, so any code that runs before
        /// preparation finishes must not rely on it.
        /// </summary>
        public DynamicFormModel _DynamicFormModel;
        private DynamicEventHelper _DynamicEventHelper;
        private DynamicFormSplitter _DynamicFormSplitter;
        private IContainer components;
        private LayoutControl layoutParent;
        private GridControl grid;
        private GridView gridView1;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlGroup DetailPanel;
        private SimpleButton AddButton;
        private SimpleButton SaveButton;
        private SimpleButton CloseButton;
        private CheckEdit ActiveCheckbox;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private XtraScrollableControl xtraScrollableControl2;
        private LayoutControlItem layoutControlItem5;
        private LayoutControl ScrollingLayoutControl;
        private LayoutControlGroup ScrollingDetailPanel;
        private LabelControl HeaderLabel;
        private LayoutControlItem layoutControlItem8;
        private PictureBox HeaderPicture;
        private LayoutControlItem layoutControlItem7;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleButton RefreshButton;
        private LayoutControlItem layoutControlItem9;
        private EmptySpaceItem emptySpaceItem2;
        private SimpleButton simpleButton3;
        private SimpleButton ValidationEmailButton;
        private SimpleButton ExpiryEmailButton;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem10;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlItem layoutControlItem12;

        public DynamicFormAPI _DynamicFormAPI = new DynamicFormAPI();
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
        /// <summary>
        /// The grid, error provider, event helper and bound controls all share this one source, so
        /// moving the grid's selection changes the row that the panel edits and that the email
        /// buttons send.
        /// </summary>
        private BindingSource _BindingSource1 = new BindingSource();
        /// <summary>
        /// This reads App_Session.HttpClientApi when the form object is created, before the
        /// constructor body runs.
        /// </summary>
        private DocumentAPI _DocumentAPI = new DocumentAPI(App_Session.HttpClientApi);

        public PersonMembershipForm()
        {
            try
            {
                InitializeComponent();
                DynamicGridHelper.Stylise(grid, false);
                grid.DataSource = _BindingSource1;
                // The splitter takes the grid's item and DetailPanel, the two children of
                // layoutControlGroup1, with the grid at 598 wide and the panel at 259 wide out of
                // 857.
                _DynamicFormSplitter = new DynamicFormSplitter(layoutParent, DetailPanel, layoutControlItem1);
                // PrepareForm runs synchronously only up to its first await and then returns, so
                // the constructor finishes and the form can be shown before the layout or data has
                // arrived.
                _PrepareFormTask = PrepareForm();
                // The continuation runs on the UI thread captured here, which is why the
                // constructor must run on that thread before the form is shown.
                _PrepareFormTask.ContinueWith(x => CheckPrepareFormTask(), TaskScheduler.FromCurrentSynchronizationContext());
                this.Shown += AccountsForm_Shown;
            }
            catch (Exception ex)
            {
                // After this dialog the constructor still returns normally, and the caller
                // receives a form that may be only partly built.
                NxDialog.Exclamation(this, ex.Message, "Error loading form");
            }
        }

        private void AccountsForm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Step order matters: the layout model must load before the grid, panel and data calls
        /// that take it, and the binding source needs its data before the error provider, event
        /// helper and control bindings are attached to it.
        /// </summary>
        private async Task PrepareForm()
        {
            try
            {
                // Every later step in this method reads _DynamicFormModel, so the layout must load
                // first.
                _DynamicFormModel = await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.PersonMembership);
                DynamicFormHelper.SizeForm(_DynamicFormModel, this);
                await DynamicGridHelper.FormatGrid(grid, _DynamicFormModel);
                DynamicPanelHelper.FormatPanel(layoutParent, ScrollingDetailPanel, _DynamicFormModel, this);

                // The query is built from the model loaded above, which is one reason the layout
                // step must come first.
                DataTable dataTable = await _DynamicFormAPI.Get_TableData(_DynamicFormModel, "");
                // Rows whose StatusE is below zero stay in the table but are filtered out of the
                // view, so the grid, the detail panel and _BindingSource1.Current never reach
                // them. It is set once bound, as Mono's BindingSource clears a view's filter on binding.
                _BindingSource1.DataSource = dataTable;
                dataTable.DefaultView.RowFilter = "StatusE>=0";

                // The error provider reports the errors stored on the bound rows against controls
                // inside this form.
                _ErrorProvider.ContainerControl = this;
                _ErrorProvider.DataSource = _BindingSource1;

                // The helper is given the same binding source as the grid, so the master-detail
                // setup and the common controls act on the same current row.
                _DynamicEventHelper = new DynamicEventHelper(this, _DynamicFormModel, _BindingSource1);
                _DynamicEventHelper.ConfigureGridMasterDetail(grid);
                _DynamicEventHelper.RegisterCommonControls();
                DynamicBindingHelper.BindControls(this, _BindingSource1);

                // The grid's lists and then the panel's lists are loaded one after the other, and
                // each load waits for its API call to finish.
                await DynamicGridHelper.LoadLists(_DynamicFormModel, gridView1, _DynamicFormAPI);
                await DynamicPanelHelper.LoadLists(layoutParent, _DynamicFormModel, _DynamicFormAPI);

                // This is hooked up last, so the table and the list loads above cannot raise
                // column changes through the event helper while the form is still being built.
                dataTable.ColumnChanged += _DynamicEventHelper.DataTable_ColumnChanged;
            }
            catch (Exception ex)
            {
                // The exception is caught here, so the steps after the failing one never run, and
                // the task completes without a fault for its continuation.
                NxDialog.Exclamation(this, ex.Message, "Error loading form");
            }
        }

        private async void ValidationEmailButton_Click(object sender, EventArgs e)
        {
            // Current is null when the filtered view holds no rows, and then no email is sent.
            DataRowView rowView = (DataRowView)_BindingSource1.Current;
            if (rowView == null)
            {
                return;
            }
            // This reads PrimaryKey as a boxed int. A null or differently typed value in that
            // column throws here, and the exception escapes the async void handler.
            int primaryKey = (int)rowView.Row["PrimaryKey"];
            // The call is awaited but its result is not used, and nothing is shown to the user
            // afterwards.
            await _DocumentAPI.Post_EmailMembershipRegistration(primaryKey, "");
        }

        /// <summary>
        /// This handler is wired to ExpiryEmailButton, whose caption is "Reminder".
        /// </summary>
        private async void ReminderEmailButton_Click(object sender, EventArgs e)
        {
            DataRowView rowView = (DataRowView)_BindingSource1.Current;
            if (rowView == null)
            {
                return;
            }
            // This uses the same boxed-int cast of PrimaryKey and the same null-row guard as the
            // validation handler.
            int primaryKey = (int)rowView.Row["PrimaryKey"];
            await _DocumentAPI.Post_EmailMembershipReminder(primaryKey, "");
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
        /// Root stacks layoutControlGroup1, 365 high, on a 36-high button row at y=365, which makes
        /// 401 and matches layoutParent. The row's widths are
        /// 80+101+80+68+78+78+78+45+89+80+80=857, so each x location is the sum of the widths
        /// before it. The client size is 869x413, which is 857x401 plus the 6-pixel form padding on
        /// each side.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PersonMembershipForm));
            this.layoutParent = new LayoutControl();
            this.simpleButton3 = new SimpleButton();
            this.ValidationEmailButton = new SimpleButton();
            this.ExpiryEmailButton = new SimpleButton();
            this.RefreshButton = new SimpleButton();
            this.HeaderPicture = new PictureBox();
            this.HeaderLabel = new LabelControl();
            this.xtraScrollableControl2 = new XtraScrollableControl();
            this.ScrollingLayoutControl = new LayoutControl();
            this.ScrollingDetailPanel = new LayoutControlGroup();
            this.ActiveCheckbox = new CheckEdit();
            this.AddButton = new SimpleButton();
            this.SaveButton = new SimpleButton();
            this.CloseButton = new SimpleButton();
            this.grid = new GridControl();
            this.gridView1 = new GridView();
            this.Root = new LayoutControlGroup();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.DetailPanel = new LayoutControlGroup();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.emptySpaceItem4 = new EmptySpaceItem();
            this.layoutControlItem12 = new LayoutControlItem();
            ((ISupportInitialize)this.layoutParent).BeginInit();
            this.layoutParent.SuspendLayout();
            ((ISupportInitialize)this.HeaderPicture).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            ((ISupportInitialize)this.ScrollingLayoutControl).BeginInit();
            ((ISupportInitialize)this.ScrollingDetailPanel).BeginInit();
            ((ISupportInitialize)this.ActiveCheckbox.Properties).BeginInit();
            ((ISupportInitialize)this.grid).BeginInit();
            ((ISupportInitialize)this.gridView1).BeginInit();
            ((ISupportInitialize)this.Root).BeginInit();
            ((ISupportInitialize)this.layoutControlGroup1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((ISupportInitialize)this.DetailPanel).BeginInit();
            ((ISupportInitialize)this.layoutControlItem5).BeginInit();
            ((ISupportInitialize)this.layoutControlItem8).BeginInit();
            ((ISupportInitialize)this.layoutControlItem7).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem4).BeginInit();
            ((ISupportInitialize)this.layoutControlItem6).BeginInit();
            ((ISupportInitialize)this.layoutControlItem2).BeginInit();
            ((ISupportInitialize)this.layoutControlItem3).BeginInit();
            ((ISupportInitialize)this.layoutControlItem9).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem2).BeginInit();
            ((ISupportInitialize)this.layoutControlItem11).BeginInit();
            ((ISupportInitialize)this.layoutControlItem10).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem3).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem4).BeginInit();
            ((ISupportInitialize)this.layoutControlItem12).BeginInit();
            this.SuspendLayout();
            //
            // layoutParent
            //
            this.layoutParent.Controls.Add(this.simpleButton3);
            this.layoutParent.Controls.Add(this.ValidationEmailButton);
            this.layoutParent.Controls.Add(this.ExpiryEmailButton);
            this.layoutParent.Controls.Add(this.RefreshButton);
            this.layoutParent.Controls.Add(this.HeaderPicture);
            this.layoutParent.Controls.Add(this.HeaderLabel);
            this.layoutParent.Controls.Add(this.xtraScrollableControl2);
            this.layoutParent.Controls.Add(this.ActiveCheckbox);
            this.layoutParent.Controls.Add(this.AddButton);
            this.layoutParent.Controls.Add(this.SaveButton);
            this.layoutParent.Controls.Add(this.CloseButton);
            this.layoutParent.Controls.Add(this.grid);
            this.layoutParent.Dock = DockStyle.Fill;
            this.layoutParent.Location = new Point(6, 6);
            this.layoutParent.Name = "layoutParent";
            this.layoutParent.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(2413, 444, 650, 400);
            this.layoutParent.Root = this.Root;
            this.layoutParent.Size = new Size(857, 401);
            this.layoutParent.TabIndex = 0;
            this.layoutParent.Text = "layoutControl1";
            //
            // simpleButton3
            //
            this.simpleButton3.Location = new Point(487, 367);
            this.simpleButton3.Margin = new Padding(3, 2, 3, 2);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(74, 22);
            this.simpleButton3.StyleController = this.layoutParent;
            this.simpleButton3.TabIndex = 68;
            this.simpleButton3.Text = "simpleButton3";
            //
            // ValidationEmailButton
            //
            this.ValidationEmailButton.Location = new Point(331, 367);
            this.ValidationEmailButton.Margin = new Padding(3, 2, 3, 2);
            this.ValidationEmailButton.Name = "ValidationEmailButton";
            this.ValidationEmailButton.Size = new Size(74, 22);
            this.ValidationEmailButton.StyleController = this.layoutParent;
            this.ValidationEmailButton.TabIndex = 67;
            this.ValidationEmailButton.Text = "Validation";
            this.ValidationEmailButton.Click += new EventHandler(this.ValidationEmailButton_Click);
            //
            // ExpiryEmailButton
            //
            this.ExpiryEmailButton.Location = new Point(409, 367);
            this.ExpiryEmailButton.Margin = new Padding(3, 2, 3, 2);
            this.ExpiryEmailButton.Name = "ExpiryEmailButton";
            this.ExpiryEmailButton.Size = new Size(74, 22);
            this.ExpiryEmailButton.StyleController = this.layoutParent;
            this.ExpiryEmailButton.TabIndex = 66;
            this.ExpiryEmailButton.Text = "Reminder";
            this.ExpiryEmailButton.Click += new EventHandler(this.ReminderEmailButton_Click);
            //
            // RefreshButton
            //
            this.RefreshButton.ImageOptions.Image = Properties.Resources.refresh_16x161;
            this.RefreshButton.Location = new Point(183, 369);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new Size(76, 32);
            this.RefreshButton.StyleController = this.layoutParent;
            this.RefreshButton.TabIndex = 65;
            this.RefreshButton.Text = "Refresh";
            //
            // HeaderPicture
            //
            this.HeaderPicture.Location = new Point(629, 6);
            this.HeaderPicture.Name = "HeaderPicture";
            this.HeaderPicture.Size = new Size(36, 42);
            this.HeaderPicture.TabIndex = 64;
            this.HeaderPicture.TabStop = false;
            //
            // HeaderLabel
            //
            this.HeaderLabel.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.HeaderLabel.Appearance.Options.UseFont = true;
            this.HeaderLabel.Appearance.Options.UseTextOptions = true;
            this.HeaderLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.HeaderLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.HeaderLabel.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.HeaderLabel.ImageOptions.Alignment = ContentAlignment.MiddleLeft;
            this.HeaderLabel.IndentBetweenImageAndText = 5;
            this.HeaderLabel.Location = new Point(671, 4);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Padding = new Padding(0, 3, 0, 0);
            this.HeaderLabel.Size = new Size(181, 22);
            this.HeaderLabel.StyleController = this.layoutParent;
            this.HeaderLabel.TabIndex = 63;
            this.HeaderLabel.Text = "...";
            //
            // xtraScrollableControl2
            //
            this.xtraScrollableControl2.Controls.Add(this.ScrollingLayoutControl);
            this.xtraScrollableControl2.Location = new Point(629, 52);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new Size(225, 300);
            this.xtraScrollableControl2.TabIndex = 61;
            //
            // ScrollingLayoutControl
            //
            this.ScrollingLayoutControl.Dock = DockStyle.Fill;
            this.ScrollingLayoutControl.Location = new Point(0, 0);
            this.ScrollingLayoutControl.Name = "ScrollingLayoutControl";
            this.ScrollingLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(2827, 103, 650, 400);
            this.ScrollingLayoutControl.Root = this.ScrollingDetailPanel;
            this.ScrollingLayoutControl.Size = new Size(225, 300);
            this.ScrollingLayoutControl.TabIndex = 2;
            this.ScrollingLayoutControl.Text = "layoutControl4";
            //
            // ScrollingDetailPanel
            //
            this.ScrollingDetailPanel.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.ScrollingDetailPanel.GroupBordersVisible = false;
            this.ScrollingDetailPanel.Name = "Root";
            this.ScrollingDetailPanel.Size = new Size(225, 300);
            this.ScrollingDetailPanel.TextVisible = false;
            //
            // ActiveCheckbox
            //
            this.ActiveCheckbox.Location = new Point(610, 373);
            this.ActiveCheckbox.Name = "ActiveCheckbox";
            this.ActiveCheckbox.Properties.Caption = "Active";
            this.ActiveCheckbox.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.ActiveCheckbox.Properties.GlyphAlignment = HorzAlignment.Far;
            this.ActiveCheckbox.Size = new Size(57, 20);
            this.ActiveCheckbox.StyleController = this.layoutParent;
            this.ActiveCheckbox.TabIndex = 60;
            //
            // AddButton
            //
            this.AddButton.ImageOptions.Image = Properties.Resources.addfile_16x16;
            this.AddButton.Location = new Point(0, 369);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new Size(78, 32);
            this.AddButton.StyleController = this.layoutParent;
            this.AddButton.TabIndex = 8;
            this.AddButton.Text = "Add";
            //
            // SaveButton
            //
            this.SaveButton.ImageOptions.Image = Properties.Resources.tick;
            this.SaveButton.Location = new Point(699, 369);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new Size(76, 32);
            this.SaveButton.StyleController = this.layoutParent;
            this.SaveButton.TabIndex = 6;
            this.SaveButton.Text = "Save";
            //
            // CloseButton
            //
            this.CloseButton.ImageOptions.Image = Properties.Resources.cross;
            this.CloseButton.Location = new Point(779, 369);
            this.CloseButton.Margin = new Padding(5, 5, 5, 5);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(78, 32);
            this.CloseButton.StyleController = this.layoutParent;
            this.CloseButton.TabIndex = 7;
            this.CloseButton.Text = "Close";
            //
            // grid
            //
            this.grid.Location = new Point(0, 0);
            this.grid.MainView = this.gridView1;
            this.grid.Name = "grid";
            this.grid.Size = new Size(598, 365);
            this.grid.TabIndex = 4;
            this.grid.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            //
            // gridView1
            //
            this.gridView1.GridControl = this.grid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlGroup1,
                this.layoutControlItem4,
                this.layoutControlItem6,
                this.layoutControlItem2,
                this.layoutControlItem3,
                this.layoutControlItem9,
                this.emptySpaceItem2,
                this.layoutControlItem11,
                this.layoutControlItem10,
                this.emptySpaceItem3,
                this.emptySpaceItem4,
                this.layoutControlItem12 });
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new Size(857, 401);
            this.Root.TextVisible = false;
            //
            // layoutControlGroup1
            //
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.DetailPanel });
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new Size(857, 365);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.TextVisible = false;
            //
            // layoutControlItem1
            //
            this.layoutControlItem1.Control = this.grid;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new Size(598, 365);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            //
            // DetailPanel
            //
            this.DetailPanel.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.DetailPanel.ExpandButtonVisible = true;
            this.DetailPanel.ExpandOnDoubleClick = true;
            this.DetailPanel.HeaderButtonsLocation = GroupElementLocation.AfterText;
            this.DetailPanel.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem5,
                this.layoutControlItem8,
                this.layoutControlItem7,
                this.emptySpaceItem1 });
            this.DetailPanel.Location = new Point(598, 0);
            this.DetailPanel.Name = "DetailPanel";
            this.DetailPanel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.DetailPanel.Size = new Size(259, 365);
            this.DetailPanel.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.DetailPanel.Text = "              Details view";
            this.DetailPanel.TextLocation = Locations.Left;
            this.DetailPanel.TextVisible = false;
            //
            // layoutControlItem5
            //
            this.layoutControlItem5.Control = this.xtraScrollableControl2;
            this.layoutControlItem5.Location = new Point(0, 50);
            this.layoutControlItem5.MinSize = new Size(24, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(229, 304);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            //
            // layoutControlItem8
            //
            this.layoutControlItem8.Control = this.HeaderLabel;
            this.layoutControlItem8.Location = new Point(40, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem8.Size = new Size(189, 50);
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            //
            // layoutControlItem7
            //
            this.layoutControlItem7.Control = this.HeaderPicture;
            this.layoutControlItem7.Location = new Point(0, 0);
            this.layoutControlItem7.MaxSize = new Size(40, 50);
            this.layoutControlItem7.MinSize = new Size(40, 50);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
            this.layoutControlItem7.Size = new Size(40, 50);
            this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            //
            // emptySpaceItem1
            //
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 354);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem1.Size = new Size(229, 10);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            //
            // layoutControlItem4
            //
            this.layoutControlItem4.Control = this.AddButton;
            this.layoutControlItem4.Location = new Point(0, 365);
            this.layoutControlItem4.MaxSize = new Size(80, 36);
            this.layoutControlItem4.MinSize = new Size(80, 36);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 4, 0);
            this.layoutControlItem4.Size = new Size(80, 36);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            //
            // layoutControlItem6
            //
            this.layoutControlItem6.Control = this.ActiveCheckbox;
            this.layoutControlItem6.Location = new Point(608, 365);
            this.layoutControlItem6.MaxSize = new Size(89, 0);
            this.layoutControlItem6.MinSize = new Size(89, 30);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 30, 8, 2);
            this.layoutControlItem6.Size = new Size(89, 36);
            this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            //
            // layoutControlItem2
            //
            this.layoutControlItem2.Control = this.SaveButton;
            this.layoutControlItem2.Location = new Point(697, 365);
            this.layoutControlItem2.MaxSize = new Size(80, 36);
            this.layoutControlItem2.MinSize = new Size(80, 36);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            this.layoutControlItem2.Size = new Size(80, 36);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            //
            // layoutControlItem3
            //
            this.layoutControlItem3.Control = this.CloseButton;
            this.layoutControlItem3.Location = new Point(777, 365);
            this.layoutControlItem3.MaxSize = new Size(80, 36);
            this.layoutControlItem3.MinSize = new Size(80, 36);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 4, 0);
            this.layoutControlItem3.Size = new Size(80, 36);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            //
            // layoutControlItem9
            //
            this.layoutControlItem9.Control = this.RefreshButton;
            this.layoutControlItem9.Location = new Point(181, 365);
            this.layoutControlItem9.MaxSize = new Size(80, 36);
            this.layoutControlItem9.MinSize = new Size(80, 36);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            this.layoutControlItem9.Size = new Size(80, 36);
            this.layoutControlItem9.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            //
            // emptySpaceItem2
            //
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(80, 365);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(101, 36);
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            //
            // layoutControlItem11
            //
            this.layoutControlItem11.Control = this.ValidationEmailButton;
            this.layoutControlItem11.Location = new Point(329, 365);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new Size(78, 36);
            this.layoutControlItem11.TextSize = new Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            //
            // layoutControlItem10
            //
            this.layoutControlItem10.Control = this.ExpiryEmailButton;
            this.layoutControlItem10.Location = new Point(407, 365);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new Size(78, 36);
            this.layoutControlItem10.TextSize = new Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            //
            // emptySpaceItem3
            //
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new Point(563, 365);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new Size(45, 36);
            this.emptySpaceItem3.TextSize = new Size(0, 0);
            //
            // emptySpaceItem4
            //
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new Point(261, 365);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new Size(68, 36);
            this.emptySpaceItem4.TextSize = new Size(0, 0);
            //
            // layoutControlItem12
            //
            this.layoutControlItem12.Control = this.simpleButton3;
            this.layoutControlItem12.Location = new Point(485, 365);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new Size(78, 36);
            this.layoutControlItem12.TextSize = new Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            //
            // PersonMembershipForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(869, 413);
            this.Controls.Add(this.layoutParent);
            this.IconOptions.Icon = (Icon)resources.GetObject("PersonMembershipForm.IconOptions.Icon");
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "PersonMembershipForm";
            this.Padding = new Padding(6, 6, 6, 6);
            this.Text = "Person membership";
            ((ISupportInitialize)this.layoutParent).EndInit();
            this.layoutParent.ResumeLayout(false);
            ((ISupportInitialize)this.HeaderPicture).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            ((ISupportInitialize)this.ScrollingLayoutControl).EndInit();
            ((ISupportInitialize)this.ScrollingDetailPanel).EndInit();
            ((ISupportInitialize)this.ActiveCheckbox.Properties).EndInit();
            ((ISupportInitialize)this.grid).EndInit();
            ((ISupportInitialize)this.gridView1).EndInit();
            ((ISupportInitialize)this.Root).EndInit();
            ((ISupportInitialize)this.layoutControlGroup1).EndInit();
            ((ISupportInitialize)this.layoutControlItem1).EndInit();
            ((ISupportInitialize)this.DetailPanel).EndInit();
            ((ISupportInitialize)this.layoutControlItem5).EndInit();
            ((ISupportInitialize)this.layoutControlItem8).EndInit();
            ((ISupportInitialize)this.layoutControlItem7).EndInit();
            ((ISupportInitialize)this.emptySpaceItem1).EndInit();
            ((ISupportInitialize)this.layoutControlItem4).EndInit();
            ((ISupportInitialize)this.layoutControlItem6).EndInit();
            ((ISupportInitialize)this.layoutControlItem2).EndInit();
            ((ISupportInitialize)this.layoutControlItem3).EndInit();
            ((ISupportInitialize)this.layoutControlItem9).EndInit();
            ((ISupportInitialize)this.emptySpaceItem2).EndInit();
            ((ISupportInitialize)this.layoutControlItem11).EndInit();
            ((ISupportInitialize)this.layoutControlItem10).EndInit();
            ((ISupportInitialize)this.emptySpaceItem3).EndInit();
            ((ISupportInitialize)this.emptySpaceItem4).EndInit();
            ((ISupportInitialize)this.layoutControlItem12).EndInit();
            this.ResumeLayout(false);
        }
    }
}
