/*
 * Edits which managers and resources are linked to each product. Once the form is shown, it
 * fetches products, managers and resources from SchedulerSetupAPI, builds a product tree grouped
 * by Group, and only then attaches its event handlers. Each change of the focused tree node
 * reloads that product's manager and resource links and copies them into the Checked flags of the
 * bound list items. A version counter makes sure that only the newest load updates the lists. Each
 * tick in either list sends one relationship record for the selected product and item through a
 * Put call, with the item's Checked flag as Active.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using WelraRix.App.App_API.SchedulerSetup;
using WelraRix.Components.GUI;
using static WelraRix.Server.Database.BusinessObjects.SchedulerSetupBO;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelraRix.App.Forms.Scheduler
{
    public class ProductRelationshipForm : FormEx
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private SchedulerSetupAPI _api = new SchedulerSetupAPI();
        /// <summary>
        /// Incremented at the start of each ShowManagerProductRelationships call; a load whose
        /// captured number no longer matches after an await stops without touching the lists.
        /// Example: focusing product A (version 1) and then B (version 2) before A's managers
        /// arrive makes A's call return at its first check, so only B's results appear and only B's
        /// call re-enables the lists.
        /// </summary>
        private int _relationshipLoadVersion;
        private CheckedListBoxControl ResourceCheckList;
        private CheckedListBoxControl ManagerCheckList;
        private LayoutControlItem layoutControlManagers;
        private LayoutControlItem layoutControlResources;
        private DevExpress.XtraTreeList.TreeList ProductsTree;
        private LayoutControlItem layoutControlItem1;

        public ProductRelationshipForm()
        {
            this.InitializeComponent();

            ProductsTree.BeginUpdate();
            // The tree has a single read-only column; LoadProductTree fills it with one-element
            // value arrays holding either a group key or a product name.
            var col1 = ProductsTree.Columns.Add();
            col1.VisibleIndex = 0;
            col1.OptionsColumn.AllowEdit = false;
            ProductsTree.OptionsBehavior.AllowExpandOnDblClick = true;
            ProductsTree.OptionsView.ShowButtons = true;
            ProductsTree.OptionsView.ShowHorzLines = false;
            ProductsTree.OptionsView.ShowIndicator = false;
            ProductsTree.OptionsView.ShowRoot = true;
            ProductsTree.OptionsView.ShowTreeLines = DefaultBoolean.False;
            ProductsTree.OptionsView.ShowVertLines = false;
            ProductsTree.OptionsView.ShowColumns = false;
            ProductsTree.EndUpdate();

            // The items' Checked property drives the check boxes and is read back as Active when
            // saving.
            ManagerCheckList.DisplayMember = "Name";
            ManagerCheckList.CheckMember = "Checked";
            ResourceCheckList.DisplayMember = "Name";
            ResourceCheckList.CheckMember = "Checked";


            // Loading waits for Shown, so the form is on screen before the service calls run.
            Shown += ProductRelationshipForm_Shown;
        }

        private async void ChkResources_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The product is read from the Tag of the first selected node, so it is null when that
            // node is a group or when nothing is selected.
            var product = ProductsTree.Selection.FirstOrDefault()?.Tag as Product;
            var resource = ResourceCheckList.SelectedItem as Resource;
  

            // Nothing is saved unless both a product node and a resource item are selected.
            if (product == null | resource == null)
                return;

            // Builds one record per tick, keyed by the product and resource ids, with Active taken
            // from the item's Checked flag.
            var relationship = new ResourceProduct()
            {
                Fk_Product = product.Fk_Product,
                Fk_Resource = resource.Fk_Resource,
                Active = resource.Checked
            };

            await _api.Put_ProductResource(relationship);
           
        }

        private async void ChkManagers_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var product = ProductsTree.Selection.FirstOrDefault()?.Tag as Product;
            var manager = ManagerCheckList.SelectedItem as Manager;

            // Nothing is saved unless both a product node and a manager item are selected.
            if (product == null | manager == null)
                return;

            // Manager links are keyed by Fk_SysUser rather than by a manager id.
            var relationship = new ManagerProduct()
            {
                Fk_Product = product.Fk_Product,
                Fk_SysUser = manager.Fk_SysUser,
                Active = manager.Checked
            };

            await _api.Put_ProductManager(relationship);
            
        }

        private async void ProductRelationshipForm_Shown(object sender, EventArgs e)
        {
            // The three loads run one after another, and each is awaited before the next one
            // starts.
            var products = await _api.Get_Products();
            ManagerCheckList.DataSource = await _api.Get_Managers();
            ResourceCheckList.DataSource = await _api.Get_Resources();

            // Handlers are attached only after both lists have their data sources, so a click or
            // tick before loading finishes can't reach code that casts DataSource to a list.
            ProductsTree.FocusedNodeChanged += ProductsTree_Click;
            ManagerCheckList.ItemCheck += ChkManagers_ItemCheck;
            ResourceCheckList.ItemCheck += ChkResources_ItemCheck;

            this.LoadProductTree(products);
            // Runs the same load as a focus change, for whatever node the tree has selected once
            // it is filled.
            await this.ShowManagerProductRelationships();
        }

        /// <summary>
        /// Although it is named Click, this handler is attached to FocusedNodeChanged, so moving
        /// through the tree with the keyboard also reloads the lists.
        /// </summary>
        private async void ProductsTree_Click(object sender, EventArgs e)
        {
            await this.ShowManagerProductRelationships();
        }

        private async Task ShowManagerProductRelationships()
        {
            // Both lists stay disabled while the relationships load, so a tick can't be saved
            // against the previous product's check states.
            var version = ++_relationshipLoadVersion;
            layoutControlManagers.Enabled = false;
            layoutControlResources.Enabled = false;

            // Group nodes carry no Tag, so choosing a group leaves both lists disabled until a
            // product node is selected.
            var product = this.ProductsTree.Selection.FirstOrDefault()?.Tag as Product;
            if (product == null)
                return;

            // This cast needs Get_Managers to return a List<Manager>; any other type gives null
            // here.
            var managers = ManagerCheckList.DataSource as List<Manager>;
            // A manager is checked only if at least one returned record has the same Fk_SysUser
            // and Active true. Example: records {7, inactive} and {9, active} check manager 9 and
            // clear manager 7 and all other managers.
            var managerRelationships = await _api.Get_Relationship_ProductManager(product.Fk_Product);
            if (version != _relationshipLoadVersion)
                return;
            foreach (var mn in managers)
                mn.Checked = managerRelationships.Any(p => p.Fk_SysUser == mn.Fk_SysUser && p.Active);
            // Refresh is needed because Checked was changed on the bound objects directly, not
            // through the control.
            ManagerCheckList.Refresh();
            // The manager list is enabled before the resource links are fetched, so it can be used
            // while resources are still loading.
            layoutControlManagers.Enabled = true;

            var resources = ResourceCheckList.DataSource as List<Resource>;
            var resourcesRelationships = await _api.Get_Relationship_ProductResource(product.Fk_Product);
            if (version != _relationshipLoadVersion)
                return;
            foreach (var res in resources)
                res.Checked = resourcesRelationships.Any(p => p.Fk_Resource == res.Fk_Resource && p.Active);
            ResourceCheckList.Refresh();
            layoutControlResources.Enabled = true;
        }

        private void LoadProductTree(List<Product> products)
        {
            this.ProductsTree.BeginUnboundLoad();
            // Groups appear in the order they first occur in the list, and products are sorted by
            // name within each group.
            foreach (var productGroup in products.GroupBy(p => p.Group).ToList())
            {
                // Group nodes are added as roots with a null parent, and the group key is shown as
                // their text.
                var groupNode = this.ProductsTree.AppendNode(new object[] { productGroup.Key }, null);
                foreach (var product in productGroup.OrderBy(p => p.Name))
                    this.ProductsTree.AppendNode(new object[] { product.Name }, groupNode).Tag = product;
            }
            this.ProductsTree.EndUnboundLoad();
            // Expands every group so that all products are visible without extra clicks.
            this.ProductsTree.ExpandAll();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit Dispose call, not
            // during finalization.
            if (disposing && components != null)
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ProductsTree = new DevExpress.XtraTreeList.TreeList();
            this.ResourceCheckList = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.ManagerCheckList = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlManagers = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlResources = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProductsTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResourceCheckList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManagerCheckList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlManagers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ProductsTree);
            this.layoutControl1.Controls.Add(this.ResourceCheckList);
            this.layoutControl1.Controls.Add(this.ManagerCheckList);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1011, 231, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(736, 476);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ProductsTree
            // 
            this.ProductsTree.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ProductsTree.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ProductsTree.Location = new System.Drawing.Point(12, 42);
            this.ProductsTree.Name = "ProductsTree";
            this.ProductsTree.Size = new System.Drawing.Size(325, 422);
            this.ProductsTree.TabIndex = 8;
            // 
            // ResourceCheckList
            // 
            this.ResourceCheckList.CheckOnClick = true;
            this.ResourceCheckList.ItemHeight = 22;
            this.ResourceCheckList.Location = new System.Drawing.Point(542, 42);
            this.ResourceCheckList.Name = "ResourceCheckList";
            this.ResourceCheckList.Size = new System.Drawing.Size(182, 422);
            this.ResourceCheckList.StyleController = this.layoutControl1;
            this.ResourceCheckList.TabIndex = 7;
            // 
            // ManagerCheckList
            // 
            this.ManagerCheckList.CheckOnClick = true;
            this.ManagerCheckList.ItemHeight = 22;
            this.ManagerCheckList.Location = new System.Drawing.Point(341, 42);
            this.ManagerCheckList.Name = "ManagerCheckList";
            this.ManagerCheckList.Size = new System.Drawing.Size(197, 422);
            this.ManagerCheckList.StyleController = this.layoutControl1;
            this.ManagerCheckList.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlManagers,
            this.layoutControlResources,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(736, 476);
            this.Root.TextVisible = false;
            // 
            // layoutControlManagers
            // 
            this.layoutControlManagers.Control = this.ManagerCheckList;
            this.layoutControlManagers.Location = new System.Drawing.Point(329, 0);
            this.layoutControlManagers.Name = "layoutControlManagers";
            this.layoutControlManagers.Size = new System.Drawing.Size(201, 456);
            this.layoutControlManagers.Text = "Managers";
            this.layoutControlManagers.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlManagers.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlManagers.TextSize = new System.Drawing.Size(100, 25);
            this.layoutControlManagers.TextToControlDistance = 5;
            // 
            // layoutControlResources
            // 
            this.layoutControlResources.Control = this.ResourceCheckList;
            this.layoutControlResources.Location = new System.Drawing.Point(530, 0);
            this.layoutControlResources.Name = "layoutControlResources";
            this.layoutControlResources.Size = new System.Drawing.Size(186, 456);
            this.layoutControlResources.Text = "Resources";
            this.layoutControlResources.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlResources.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlResources.TextSize = new System.Drawing.Size(50, 25);
            this.layoutControlResources.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ProductsTree;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(329, 456);
            this.layoutControlItem1.Text = "Products";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 25);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // ProductRelationshipForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 476);
            this.Controls.Add(this.layoutControl1);
            this.Name = "ProductRelationshipForm";
            this.Text = "ProductRelationshipForm";

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProductsTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResourceCheckList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManagerCheckList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlManagers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
