namespace WelraRix.App.Forms.Scheduler
{
    partial class SchedulerForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls SchedulerForm.cs declares and places them: the date navigator and
        /// the New / Booking / Search tabs on the left, the column and refresh buttons across the
        /// top, and the calendar filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            this.LayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.SchedulerControl = new DevExpress.XtraScheduler.SchedulerControl();
            this.SchedulerData = new DevExpress.XtraScheduler.SchedulerDataStorage(this.components);
            this.dateNavigator1 = new DevExpress.XtraScheduler.DateNavigator();
            this.btnByResource = new DevExpress.XtraEditors.CheckButton();
            this.btnByManager = new DevExpress.XtraEditors.CheckButton();
            this.txtDateTime = new DevExpress.XtraEditors.LabelControl();
            this.txtProduct = new DevExpress.XtraEditors.LabelControl();
            this.txtCaption = new DevExpress.XtraEditors.LabelControl();
            this.btnToPos = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintSchedule = new DevExpress.XtraEditors.SimpleButton();
            this.BookingsTree = new DevExpress.XtraEditors.ListBoxControl();
            this.btnRefresh = new DevExpress.XtraEditors.DropDownButton();
            this.btnInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.txtBookingData = new DevExpress.XtraEditors.LabelControl();
            this.ProductsTree = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.SearchTree = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.BookingDetailsTree = new DevExpress.XtraTreeList.TreeList();
            this.treeColName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeColDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.BookNumText = new DevExpress.XtraEditors.TextEdit();
            this.ResourceRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabLHS = new DevExpress.XtraLayout.TabbedControlGroup();
            this.tabNewBooking = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabBooking = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabExistingBookings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnByManagerLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnToPosContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnInvoiceContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl_txtBookingData = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl_TreeDetails = new DevExpress.XtraLayout.LayoutControlItem();
            this.ResourceRadioGroupContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl)).BeginInit();
            this.LayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerData)).BeginInit();
            this.SuspendLayout();
            // 
            // Controls
            // 
            this.SchedulerControl.DataStorage = this.SchedulerData;
            this.SchedulerControl.Name = "SchedulerControl";
            this.SchedulerControl.Views.AgendaView.Enabled = false;
            this.SchedulerControl.Views.DayView.TimeRulers.Add(timeRuler1);
            this.SchedulerControl.Views.GanttView.Enabled = false;
            this.SchedulerControl.Views.MonthView.Enabled = false;
            this.SchedulerControl.Views.TimelineView.Enabled = false;
            this.SchedulerControl.Views.WeekView.Enabled = false;
            this.SchedulerControl.Views.WorkWeekView.Enabled = false;
            this.dateNavigator1.Name = "dateNavigator1";
            this.dateNavigator1.SchedulerControl = this.SchedulerControl;
            this.btnByResource.Name = "btnByResource";
            this.btnByResource.Text = "By resource";
            this.btnByResource.GroupIndex = 1;
            this.btnByManager.Name = "btnByManager";
            this.btnByManager.Text = "By manager";
            this.btnByManager.GroupIndex = 1;
            this.txtDateTime.Name = "txtDateTime";
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnToPos.Name = "btnToPos";
            this.btnToPos.Text = "To POS";
            this.btnToPos.Click += new System.EventHandler(this.btnToPos_Click);
            this.btnInvoice.Name = "btnInvoice";
            this.btnInvoice.Text = "Invoice";
            this.btnInvoice.Click += new System.EventHandler(this.btnInvoice_Click);
            this.btnPrintSchedule.Name = "btnPrintSchedule";
            this.btnPrintSchedule.Text = "Print";
            this.btnPrintSchedule.Click += new System.EventHandler(this.btnPrintSchedule_Click);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.BookingsTree.Name = "BookingsTree";
            this.txtBookingData.Name = "txtBookingData";
            this.txtBookingData.AllowHtmlString = true;
            this.txtBookingData.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtBookingData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.txtBookingData.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.ProductsTree.Name = "ProductsTree";
            // The product column is added when the tree is filled (SchedulerHelpers.FillAndExpandTreeList).
            this.ProductsTree.OptionsView.ShowColumns = false;
            this.ProductsTree.OptionsBehavior.Editable = false;
            this.treeListColumn1.Caption = "Product";
            this.treeListColumn1.FieldName = "Name";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.SearchTree.Name = "SearchTree";
            this.SearchTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumn3 });
            this.SearchTree.OptionsView.ShowColumns = false;
            this.SearchTree.OptionsBehavior.Editable = false;
            this.treeListColumn3.Caption = "Booking";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 0;
            this.txtSearch.Name = "txtSearch";
            this.BookingDetailsTree.Name = "BookingDetailsTree";
            this.BookingDetailsTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeColName, this.treeColDescription, this.treeListColumn2 });
            this.BookingDetailsTree.OptionsView.ShowColumns = false;
            this.treeColName.Caption = "Name";
            this.treeColName.Name = "treeColName";
            this.treeColName.Visible = true;
            this.treeColName.VisibleIndex = 0;
            this.treeColDescription.Caption = "Description";
            this.treeColDescription.Name = "treeColDescription";
            this.treeColDescription.Visible = true;
            this.treeColDescription.VisibleIndex = 1;
            this.treeListColumn2.Caption = "Data";
            this.treeListColumn2.Name = "treeListColumn2";
            this.BookNumText.Name = "BookNumText";
            this.ResourceRadioGroup.Name = "ResourceRadioGroup";
            // "All" (no group) until FormatResourceSelection adds the resource groups; the first
            // column load reads the selected item.
            this.ResourceRadioGroup.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem { Description = "All", Value = "" });
            this.LayoutControl.Controls.Add(this.SchedulerControl);
            this.LayoutControl.Controls.Add(this.dateNavigator1);
            this.LayoutControl.Controls.Add(this.btnByResource);
            this.LayoutControl.Controls.Add(this.btnByManager);
            this.LayoutControl.Controls.Add(this.txtDateTime);
            this.LayoutControl.Controls.Add(this.txtProduct);
            this.LayoutControl.Controls.Add(this.txtCaption);
            this.LayoutControl.Controls.Add(this.btnToPos);
            this.LayoutControl.Controls.Add(this.btnInvoice);
            this.LayoutControl.Controls.Add(this.btnPrintSchedule);
            this.LayoutControl.Controls.Add(this.btnRefresh);
            this.LayoutControl.Controls.Add(this.BookingsTree);
            this.LayoutControl.Controls.Add(this.txtBookingData);
            this.LayoutControl.Controls.Add(this.ProductsTree);
            this.LayoutControl.Controls.Add(this.SearchTree);
            this.LayoutControl.Controls.Add(this.txtSearch);
            this.LayoutControl.Controls.Add(this.BookingDetailsTree);
            this.LayoutControl.Controls.Add(this.BookNumText);
            this.LayoutControl.Controls.Add(this.ResourceRadioGroup);
            this.LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutControl.Location = new System.Drawing.Point(0, 0);
            this.LayoutControl.Name = "LayoutControl";
            this.LayoutControl.Root = this.Root;
            this.LayoutControl.Size = new System.Drawing.Size(1020, 630);
            // 
            // Root: left column (date navigator over the tabs), top row of buttons, calendar
            // 
            this.Root.GroupBordersVisible = false;
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(1020, 630);
            this.Root.TextVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2, this.tabLHS, this.layoutControlItem19, this.layoutControlItem11, this.btnByManagerLayout,
            this.ResourceRadioGroupContainer, this.layoutControlItem4, this.emptySpaceItem1, this.layoutControlItem23,
            this.layoutControlItem21, this.layoutControlItem1});
            SetItem(this.layoutControlItem2, this.dateNavigator1, 0, 0, 238, 220);
            this.tabLHS.Name = "tabLHS";
            this.tabLHS.Location = new System.Drawing.Point(0, 220);
            this.tabLHS.Size = new System.Drawing.Size(238, 401);
            this.tabLHS.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.tabNewBooking, this.tabBooking, this.tabExistingBookings });
            this.tabLHS.SelectedTabPage = this.tabBooking;
            SetItem(this.layoutControlItem19, this.txtCaption, 238, 0, 290, 27);
            SetItem(this.layoutControlItem11, this.btnByResource, 528, 0, 70, 27);
            SetItem(this.btnByManagerLayout, this.btnByManager, 598, 0, 70, 27);
            SetItem(this.ResourceRadioGroupContainer, this.ResourceRadioGroup, 668, 0, 150, 27);
            SetItem(this.layoutControlItem4, this.BookNumText, 818, 0, 75, 27);
            this.layoutControlItem4.Text = "Book#";
            this.layoutControlItem4.TextVisible = true;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(34, 12);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(893, 0);
            this.emptySpaceItem1.Size = new System.Drawing.Size(3, 27);
            SetItem(this.layoutControlItem23, this.btnRefresh, 896, 0, 58, 27);
            SetItem(this.layoutControlItem21, this.btnPrintSchedule, 954, 0, 58, 27);
            SetItem(this.layoutControlItem1, this.SchedulerControl, 238, 27, 774, 594);
            // 
            // tabNewBooking: the products that can be booked
            // 
            this.tabNewBooking.Name = "tabNewBooking";
            this.tabNewBooking.Text = "New";
            this.tabNewBooking.Size = new System.Drawing.Size(223, 364);
            this.tabNewBooking.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem3 });
            SetItem(this.layoutControlItem3, this.ProductsTree, 0, 0, 223, 364);
            // 
            // tabBooking: the focused booking
            // 
            this.tabBooking.Name = "tabBooking";
            this.tabBooking.Text = "Booking";
            this.tabBooking.Size = new System.Drawing.Size(223, 364);
            this.tabBooking.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12, this.layoutControlItem13, this.layoutControl_TreeDetails, this.layoutControl_txtBookingData,
            this.btnToPosContainer, this.btnInvoiceContainer, this.layoutControlItem22});
            SetItem(this.layoutControlItem12, this.txtProduct, 0, 0, 223, 20);
            SetItem(this.layoutControlItem13, this.txtDateTime, 0, 20, 223, 20);
            SetItem(this.layoutControl_TreeDetails, this.BookingDetailsTree, 0, 40, 223, 180);
            SetItem(this.layoutControl_txtBookingData, this.txtBookingData, 0, 220, 223, 68);
            SetItem(this.btnToPosContainer, this.btnToPos, 0, 288, 111, 26);
            SetItem(this.btnInvoiceContainer, this.btnInvoice, 111, 288, 112, 26);
            SetItem(this.layoutControlItem22, this.BookingsTree, 0, 314, 223, 50);
            // 
            // tabExistingBookings: booking search
            // 
            this.tabExistingBookings.Name = "tabExistingBookings";
            this.tabExistingBookings.Text = "Search";
            this.tabExistingBookings.Size = new System.Drawing.Size(223, 364);
            this.tabExistingBookings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlGroup1 });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(223, 364);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem7, this.layoutControlItem8 });
            SetItem(this.layoutControlItem7, this.txtSearch, 0, 0, 223, 23);
            SetItem(this.layoutControlItem8, this.SearchTree, 0, 23, 223, 341);
            // 
            // SchedulerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 630);
            this.Controls.Add(this.LayoutControl);
            this.Name = "SchedulerForm";
            this.Text = "Scheduler";
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl)).EndInit();
            this.LayoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static void SetItem(DevExpress.XtraLayout.LayoutControlItem item, System.Windows.Forms.Control control, int x, int y, int width, int height)
        {
            item.Control = control;
            item.Name = "item_" + control.Name;
            item.Location = new System.Drawing.Point(x, y);
            item.Size = new System.Drawing.Size(width, height);
            item.TextSize = new System.Drawing.Size(0, 0);
            item.TextVisible = false;
        }

        #endregion
    }
}
