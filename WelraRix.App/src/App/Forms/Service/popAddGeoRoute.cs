/*
 * Lets the user enter a code and a name for a GeoRoute object that the caller passes in. The
 * constructor builds the layout and then points the binding source at that object, so each text
 * box writes its value into the object when the box is validated. The Create and Cancel buttons
 * only set DialogResult, and the caller decides from that result what to do with the object. The
 * transfer and adjustment pages hold drop lists that this form neither fills nor reads.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using WelraRix.App.Components;
using WelraRix.App.Session;
using WelraRix.InternalAPI;
using WelraRix.Server.Database;
using static WelraRix.Server.Database.BusinessObjects.ServiceBO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Service
{
    /// <summary>
    /// Only the first tab page is bound to the route. Tab headers are hidden, so the user sees only
    /// that page.
    /// </summary>
    public class popAddGeoRoute : PopupForm2
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private SimpleButton btnCreate;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem4;
        private SimpleButton btnCancel;
        private LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Holds the caller's GeoRoute once the constructor has run. txtUserCode binds to its Code
        /// property and txtNote binds to its Name property, so the control names do not match the
        /// properties they edit.
        /// </summary>
        private BindingSource bsNewGeoRoute;
        private LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// sourceList and destinationList sit on the transfer page, and this form gives them no
        /// items and no binding.
        /// </summary>
        private UiControls.DropListEx sourceList;        
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage addPurchaseTab;
        private DevExpress.XtraTab.XtraTabPage addTransferTab;
        
        private StockAPI _StockAPI = new StockAPI(App_Session.HttpClientApi);
        private LayoutControlItem layoutControlItem1;
        private LayoutControl layoutControl2;
        private LayoutControlGroup layoutControlGroup2;
        private UiControls.DropListEx destinationList;
        private LayoutControl layoutControl3;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTab.XtraTabPage addAdjustmentTab;
        private LayoutControl layoutControl4;
        private LayoutControlGroup layoutControlGroup4;
        /// <summary>
        /// LocationListAdjustment and TypeList sit on the adjustment page and, like the transfer
        /// lists, get no items or binding here.
        /// </summary>
        private UiControls.DropListEx LocationListAdjustment;
        private UiControls.DropListEx TypeList;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private UiControls.TextEx txtNote;
        private UiControls.TextEx txtUserCode;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;

        public popAddGeoRoute(GeoRoute geoRoute)
        {
            InitializeComponent();
            // This must follow InitializeComponent, which binds the source only to the GeoRoute
            // type. From here on the Code and Name boxes edit the caller's geoRoute directly, and
            // nothing in this form reverts those edits on Cancel.
            this.bsNewGeoRoute.DataSource = geoRoute;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form. The caller then reads the entered values
            // from its own geoRoute.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes the dialog with Cancel and leaves the bound object as it is.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the binding source created in InitializeComponent, so disposing
            // components releases that source too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // This runs whether disposing is true or false, so the base form gets its cleanup on
            // both paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// This sets the binding source to a type only. The constructor replaces it with the
        /// instance afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(popAddGeoRoute));
            layoutControl1 = new LayoutControl();
            tabControl = new DevExpress.XtraTab.XtraTabControl();
            addPurchaseTab = new DevExpress.XtraTab.XtraTabPage();
            layoutControl2 = new LayoutControl();
            txtNote = new UiControls.TextEx();
            bsNewGeoRoute = new BindingSource(components);
            txtUserCode = new UiControls.TextEx();
            layoutControlGroup2 = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            addTransferTab = new DevExpress.XtraTab.XtraTabPage();
            layoutControl3 = new LayoutControl();
            sourceList = new UiControls.DropListEx();
            destinationList = new UiControls.DropListEx();
            layoutControlGroup3 = new LayoutControlGroup();
            layoutControlItem7 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            addAdjustmentTab = new DevExpress.XtraTab.XtraTabPage();
            layoutControl4 = new LayoutControl();
            LocationListAdjustment = new UiControls.DropListEx();
            TypeList = new UiControls.DropListEx();
            layoutControlGroup4 = new LayoutControlGroup();
            layoutControlItem9 = new LayoutControlItem();
            layoutControlItem10 = new LayoutControlItem();
            btnCancel = new SimpleButton();
            btnCreate = new SimpleButton();
            Root = new LayoutControlGroup();
            emptySpaceItem1 = new EmptySpaceItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlGroup1 = new LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            addPurchaseTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtNote.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsNewGeoRoute).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUserCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            addTransferTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl3).BeginInit();
            layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)sourceList.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)destinationList.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            addAdjustmentTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl4).BeginInit();
            layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)LocationListAdjustment.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TypeList.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(tabControl);
            layoutControl1.Controls.Add(btnCancel);
            layoutControl1.Controls.Add(btnCreate);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Margin = new Padding(4, 2, 4, 2);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(737, 0, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(396, 167);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // tabControl
            // 
            tabControl.Location = new System.Drawing.Point(12, 12);
            tabControl.Margin = new Padding(4, 2, 4, 2);
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = addPurchaseTab;
            tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            tabControl.Size = new System.Drawing.Size(372, 95);
            tabControl.TabIndex = 10;
            tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { addPurchaseTab, addTransferTab, addAdjustmentTab });
            // 
            // addPurchaseTab
            // 
            addPurchaseTab.Controls.Add(layoutControl2);
            addPurchaseTab.Margin = new Padding(4, 2, 4, 2);
            addPurchaseTab.Name = "addPurchaseTab";
            addPurchaseTab.Size = new System.Drawing.Size(370, 93);
            addPurchaseTab.Text = "Purchase";
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(txtNote);
            layoutControl2.Controls.Add(txtUserCode);
            layoutControl2.Dock = DockStyle.Fill;
            layoutControl2.Location = new System.Drawing.Point(0, 0);
            layoutControl2.Margin = new Padding(4, 2, 4, 2);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup2;
            layoutControl2.Size = new System.Drawing.Size(463, 116);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // txtNote
            // 
            txtNote._NoHighLight = false;
            txtNote._SetStyle = UiControls.TextEx.StyleE.Select_Style;
            txtNote.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsNewGeoRoute, "Name", true));
            txtNote.Location = new System.Drawing.Point(60, 45);
            txtNote.Name = "txtNote";
            txtNote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtNote.Size = new System.Drawing.Size(493, 28);
            txtNote.StyleController = layoutControl2;
            txtNote.TabIndex = 5;
            // 
            // bsNewGeoRoute
            // 
            this.bsNewGeoRoute.DataSource = typeof(GeoRoute);
            // 
            // txtUserCode
            // 
            txtUserCode._NoHighLight = false;
            txtUserCode._SetStyle = UiControls.TextEx.StyleE.Select_Style;
            txtUserCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsNewGeoRoute, "Code", true));
            txtUserCode.Location = new System.Drawing.Point(60, 9);
            txtUserCode.Name = "txtUserCode";
            txtUserCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtUserCode.Size = new System.Drawing.Size(493, 28);
            txtUserCode.StyleController = layoutControl2;
            txtUserCode.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2, layoutControlItem3 });
            layoutControlGroup2.Name = "Root";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup2.Size = new System.Drawing.Size(463, 116);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem2.Control = txtUserCode;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(459, 36);
            layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem2.Text = "Code";
            layoutControlItem2.TextSize = new System.Drawing.Size(39, 18);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem3.Control = txtNote;
            layoutControlItem3.Location = new System.Drawing.Point(0, 36);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(459, 76);
            layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem3.Text = "Name";
            layoutControlItem3.TextSize = new System.Drawing.Size(39, 18);
            // 
            // addTransferTab
            // 
            addTransferTab.Controls.Add(layoutControl3);
            addTransferTab.Margin = new Padding(4, 2, 4, 2);
            addTransferTab.Name = "addTransferTab";
            addTransferTab.Size = new System.Drawing.Size(370, 83);
            addTransferTab.Text = "Transfer";
            // 
            // layoutControl3
            // 
            layoutControl3.Controls.Add(sourceList);
            layoutControl3.Controls.Add(destinationList);
            layoutControl3.Dock = DockStyle.Fill;
            layoutControl3.Location = new System.Drawing.Point(0, 0);
            layoutControl3.Margin = new Padding(4, 2, 4, 2);
            layoutControl3.Name = "layoutControl3";
            layoutControl3.Root = layoutControlGroup3;
            layoutControl3.Size = new System.Drawing.Size(370, 83);
            layoutControl3.TabIndex = 1;
            layoutControl3.Text = "layoutControl3";
            // 
            // sourceList
            // 
            this.sourceList._AddButton = false;
            this.sourceList._ClearButton = false;
            this.sourceList._MoreButton = false;
            this.sourceList._ValidateOnCloseup = false;
            this.sourceList.HighlightIfFocused = true;
            this.sourceList.Location = new System.Drawing.Point(110, 14);
            this.sourceList.Margin = new Padding(4, 2, 4, 2);
            this.sourceList.Name = "sourceList";            
            this.sourceList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.sourceList.Properties.NullText = "";            
            this.sourceList.Properties.ValidateOnEnterKey = true;
            this.sourceList.Size = new System.Drawing.Size(247, 22);
            this.sourceList.StyleController = layoutControl3;
            this.sourceList.TabIndex = 4;            
            // 
            // destinationList
            // 
            this.destinationList._AddButton = false;
            this.destinationList._ClearButton = false;
            this.destinationList._MoreButton = false;
            this.destinationList._ValidateOnCloseup = false;
            this.destinationList.HighlightIfFocused = true;
            this.destinationList.Location = new System.Drawing.Point(110, 44);
            this.destinationList.Margin = new Padding(4, 2, 4, 2);
            this.destinationList.Name = "destinationList";
            this.destinationList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.destinationList.Properties.NullText = "";
            this.destinationList.Size = new System.Drawing.Size(247, 22);
            this.destinationList.StyleController = layoutControl3;
            this.destinationList.TabIndex = 5;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] { layoutControlItem7, layoutControlItem8 });
            layoutControlGroup3.Name = "Root";
            layoutControlGroup3.Size = new System.Drawing.Size(370, 83);
            layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = sourceList;
            layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem7.CustomizationFormText = "Supplier";
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem2";
            layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            layoutControlItem7.Size = new System.Drawing.Size(350, 30);
            layoutControlItem7.Text = "Transfer from:";
            layoutControlItem7.TextSize = new System.Drawing.Size(85, 16);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = destinationList;
            layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem8.CustomizationFormText = "Location";
            layoutControlItem8.Location = new System.Drawing.Point(0, 30);
            layoutControlItem8.Name = "layoutControlItem3";
            layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            layoutControlItem8.Size = new System.Drawing.Size(350, 33);
            layoutControlItem8.Text = "Transfer to:";
            layoutControlItem8.TextSize = new System.Drawing.Size(85, 16);
            // 
            // addAdjustmentTab
            // 
            addAdjustmentTab.Controls.Add(layoutControl4);
            addAdjustmentTab.Margin = new Padding(4, 2, 4, 2);
            addAdjustmentTab.Name = "addAdjustmentTab";
            addAdjustmentTab.Size = new System.Drawing.Size(370, 83);
            addAdjustmentTab.Text = "Adjustment";
            // 
            // layoutControl4
            // 
            layoutControl4.Controls.Add(LocationListAdjustment);
            layoutControl4.Controls.Add(TypeList);
            layoutControl4.Dock = DockStyle.Fill;
            layoutControl4.Location = new System.Drawing.Point(0, 0);
            layoutControl4.Margin = new Padding(4, 2, 4, 2);
            layoutControl4.Name = "layoutControl4";
            layoutControl4.Root = layoutControlGroup4;
            layoutControl4.Size = new System.Drawing.Size(370, 83);
            layoutControl4.TabIndex = 0;
            layoutControl4.Text = "layoutControl4";
            // 
            // LocationListAdjustment
            // 
            this.LocationListAdjustment._AddButton = false;
            this.LocationListAdjustment._ClearButton = false;
            this.LocationListAdjustment._MoreButton = false;
            this.LocationListAdjustment._ValidateOnCloseup = false;
            this.LocationListAdjustment.HighlightIfFocused = true;
            this.LocationListAdjustment.Location = new System.Drawing.Point(72, 14);
            this.LocationListAdjustment.Margin = new Padding(4, 2, 4, 2);
            this.LocationListAdjustment.Name = "LocationListAdjustment";
            this.LocationListAdjustment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.LocationListAdjustment.Properties.NullText = "";
            this.LocationListAdjustment.Size = new System.Drawing.Size(285, 22);
            this.LocationListAdjustment.StyleController = layoutControl4;
            this.LocationListAdjustment.TabIndex = 4;
            // 
            // TypeList
            // 
            this.TypeList._AddButton = false;
            this.TypeList._ClearButton = false;
            this.TypeList._MoreButton = false;
            this.TypeList._ValidateOnCloseup = false;
            this.TypeList.HighlightIfFocused = true;
            this.TypeList.Location = new System.Drawing.Point(72, 44);
            this.TypeList.Margin = new Padding(4, 2, 4, 2);
            this.TypeList.Name = "TypeList";
            this.TypeList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.TypeList.Properties.NullText = "";
            this.TypeList.Size = new System.Drawing.Size(285, 22);
            this.TypeList.StyleController = layoutControl4;
            this.TypeList.TabIndex = 4;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup4.GroupBordersVisible = false;
            layoutControlGroup4.Items.AddRange(new BaseLayoutItem[] { layoutControlItem9, layoutControlItem10 });
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new System.Drawing.Size(370, 83);
            layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = LocationListAdjustment;
            layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem9.CustomizationFormText = "Supplier";
            layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            layoutControlItem9.Size = new System.Drawing.Size(350, 30);
            layoutControlItem9.Text = "Location";
            layoutControlItem9.TextSize = new System.Drawing.Size(47, 16);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = TypeList;
            layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem10.CustomizationFormText = "Supplier";
            layoutControlItem10.Location = new System.Drawing.Point(0, 30);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            layoutControlItem10.Size = new System.Drawing.Size(350, 33);
            layoutControlItem10.Text = "Type";
            layoutControlItem10.TextSize = new System.Drawing.Size(47, 16);
            // 
            // btnCancel
            // 
            btnCancel.ImageOptions.Image = Properties.Resources.cross;
            btnCancel.Location = new System.Drawing.Point(290, 111);
            btnCancel.Margin = new Padding(4, 2, 4, 2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(94, 44);
            btnCancel.StyleController = layoutControl1;
            btnCancel.TabIndex = 8;
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // btnCreate
            // 
            btnCreate.ImageOptions.Image = Properties.Resources.tick;
            btnCreate.Location = new System.Drawing.Point(192, 111);
            btnCreate.Margin = new Padding(4, 2, 4, 2);
            btnCreate.Name = "btnCreate";
            btnCreate.Size = new System.Drawing.Size(94, 44);
            btnCreate.StyleController = layoutControl1;
            btnCreate.TabIndex = 7;
            btnCreate.Text = "Create";
            btnCreate.Click += btnCreate_Click;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { emptySpaceItem1, layoutControlItem4, layoutControlItem5, layoutControlItem1 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(396, 167);
            Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 99);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(180, 48);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = btnCreate;
            layoutControlItem4.Location = new System.Drawing.Point(180, 99);
            layoutControlItem4.MaxSize = new System.Drawing.Size(98, 48);
            layoutControlItem4.MinSize = new System.Drawing.Size(98, 48);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(98, 48);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = btnCancel;
            layoutControlItem5.Location = new System.Drawing.Point(278, 99);
            layoutControlItem5.MaxSize = new System.Drawing.Size(98, 48);
            layoutControlItem5.MinSize = new System.Drawing.Size(98, 48);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(98, 48);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = tabControl;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(376, 99);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlGroup1.Size = new System.Drawing.Size(390, 105);
            layoutControlGroup1.TextVisible = false;
            // 
            // popAddGeoRoute
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(396, 167);
            Controls.Add(layoutControl1);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("popAddGeoRoute.IconOptions.Icon");
            IconOptions.ShowIcon = false;
            Margin = new Padding(4, 2, 4, 2);
            Name = "popAddGeoRoute";
            Text = "New geo route";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tabControl).EndInit();
            tabControl.ResumeLayout(false);
            addPurchaseTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtNote.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsNewGeoRoute).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtUserCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            addTransferTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl3).EndInit();
            layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)sourceList.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)destinationList.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            addAdjustmentTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl4).EndInit();
            layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)LocationListAdjustment.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)TypeList.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ResumeLayout(false);
        }
    }
}
