/*
 * Plans which resource carries each booking for one operator on one day. The form loads the
 * operator list first, then fetches that day's bookings and resource availabilities through
 * ResourceAPI into two shared lists, and rebuilds both trees from those lists. The left tree
 * groups bookings by service time and then by service availability. The right tree lists each
 * resource availability with the bookings assigned to it. Dragging a booking between the trees
 * sends the new assignment to the server and then reloads everything. OptionKeys,
 * AddOptionColumns, PopulateNodeUnits and CalculateNodeTotals must all apply the same key rule,
 * because option unit cells are found by column field name.
 */
using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using WelraRix.App.Session;
using static WelraRix.Server.Database.BusinessObjects.ResourceBO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using WelraRix.Server.Database.BusinessObjects;
using WelraRix.InternalAPI;
using WelraRix.Base.Extensions;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Forms.Pos;

namespace WelraRix.App.Forms.Operations
{
    using Booking = WelraRix.Server.Database.BusinessObjects.ResourceBO.Booking;
    public class ResourcePlannerForm : Shell.NxForm
    {
        /// <summary>
        /// Every load and save in this form goes through this client, which is built over
        /// App_Session.HttpClientApi.
        /// </summary>
        ResourceAPI _ResourceAPI = new ResourceAPI(App_Session.HttpClientApi);

        /// <summary>
        /// Bookings for the selected date and operator, sorted by service time and then service
        /// name. This stays null until RefreshAll runs with an operator selected. Both trees, the
        /// group totals, the option columns and the cell drawing all read it.
        /// </summary>
        private List<Booking> _BookService;
        /// <summary>
        /// Resource availabilities for the same date and operator, sorted by time and then resource
        /// name. Each one becomes a top-level row of TreeAllocated.
        /// </summary>
        private List<ServiceResAvail> _ResAvail;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraTreeList.TreeList TreeUnSet;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraTreeList.TreeList TreeAllocated;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private WelraRix.App.UiControls.DateEx Date;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private System.Windows.Forms.Button BtnAddResource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private WelraRix.App.UiControls.CheckBoxEx ChkScrollToTime;
        private WelraRix.App.UiControls.CheckBoxEx ChkTouchScreen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.Button BtnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private WelraRix.App.UiControls.CheckBoxEx ChkShowAllocated;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Switches option keys between GroupingCode and OptionCode. It is only read while the
        /// trees are built, so a change shows after the next rebuild.
        /// </summary>
        private WelraRix.App.UiControls.CheckBoxEx ChkUseOptionGrouping;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        /// <summary>
        /// Operator lookup keyed by Fk_Contact. RefreshAll casts _Selected to Operator and uses its
        /// Fk_Contact for both API calls.
        /// </summary>
        private WelraRix.App.UiControls.DropListEx DlbOperator;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

        public ResourcePlannerForm()
        {
            InitializeComponent();

            // Set before PrepareForm starts, so the first load is for today's date.
            this.Date.EditValue = DateTime.Today;

            // The returned task is kept so CheckPrepareFormTask can inspect it. The continuation
            // runs on the UI thread because of the captured synchronization context.
            this._PrepareFormTask = this.PrepareForm();
            this._PrepareFormTask.ContinueWith(x =>
            {
                CheckPrepareFormTask();
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());


        }

        /// <summary>
        /// Operators are loaded before RefreshAll, because RefreshAll needs a selected operator.
        /// The drag and drop handlers are attached only after the first load.
        /// </summary>
        private async Task PrepareForm()
        {

            await this.LoadOperators();

            await this.RefreshAll();

            // PrepareForm is only called from the constructor, so these handlers are attached
            // once. Later RefreshAll calls rebuild nodes and columns but never re-attach handlers.
            this.TreeUnSet.AllowDrop = true;
            this.TreeUnSet.DragOver += TreeUnSet_DragOver;
            this.TreeUnSet.BeforeDropNode += TreeUnSet_BeforeDropNode;
            this.TreeUnSet.DragDrop += TreeUnSet_DragDrop;

            // Single-node dragging means each drop carries one TreeListNode. The DragDrop handlers
            // read it back with GetData(typeof(TreeListNode)).
            this.TreeUnSet.OptionsDragAndDrop.DragNodesMode = DragNodesMode.Single;

            this.TreeUnSet.OptionsView.ShowIndicator = false;

            // Both trees share one draw handler, which styles each row by the type of its Tag.
            this.TreeUnSet.CustomDrawNodeCell += TreeList_CustomDrawNodeCell;

            this.TreeUnSet.RowHeight = 25;
            this.TreeAllocated.RowHeight = 25;
            // Only the resource tree gets the replacement context menu. The unallocated tree keeps
            // its default menus.
            this.TreeAllocated.PopupMenuShowing += TreeList_PopupMenuShowing;
            this.TreeAllocated.CustomDrawNodeCell += TreeList_CustomDrawNodeCell;

            this.TreeAllocated.AllowDrop = true;
            this.TreeAllocated.DragOver += TreeAllocated_DragOver;
            this.TreeAllocated.DragDrop += TreeAllocated_DragDrop;

            this.TreeAllocated.OptionsDragAndDrop.DragNodesMode = DragNodesMode.Single;

            // Only resource rows carry a ServiceResAvail tag, so booking rows get no preview text.
            this.TreeAllocated.GetPreviewText += TreeAllocated_GetPreviewText;
            this.TreeAllocated.OptionsView.AutoCalcPreviewLineCount = true;
            this.TreeAllocated.OptionsView.ShowPreview = true;
        }

        private async Task LoadOperators()
        {
            var codes = await this._ResourceAPI.Get_OperatorCodes();
            // Sorting by name orders the dropdown alphabetically and decides which operator is
            // picked by default.
            var operatorSource = codes.OrderBy(p => p.Name).ToList();

            // Fk_Contact is the value member and Name is the display member.
            this.DlbOperator._SetLookup(operatorSource, "Fk_Contact", "Name", "");

            // Selects the first operator by name. If the list is empty this is null, and
            // RefreshAll then loads nothing.
            this.DlbOperator.EditValue = operatorSource.FirstOrDefault()?.Fk_Contact;
        }

        private void TreeAllocated_GetPreviewText(object sender, GetPreviewTextEventArgs e)
        {
            var sra = e.Node.Tag as ServiceResAvail;
            if (sra != null)
            {
                e.PreviewText = string.Format("Manager: {0}  Space:{1}  Note: {2} ", sra.Manager, sra.MaxSpace, sra.Note);
            }
        }

        /// <summary>
        /// Every drag over this tree shows the move cursor. TreeUnSet_DragDrop decides whether the
        /// drop does anything: it ignores sources that are not bookings from TreeAllocated.
        /// </summary>
        private void TreeUnSet_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        #region Event Details

        /// <summary>
        /// A changed date or operator takes effect only through this reload, because neither editor
        /// has a change handler here.
        /// </summary>
        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            await this.RefreshAll();
        }

        /// <summary>
        /// Returns without loading anything if no operator is selected. Both lists are re-sorted
        /// here because the tree builders rely on their order.
        /// </summary>
        private async Task RefreshAll()
        {
            var oprator = this.DlbOperator._Selected as Operator;
            if (oprator == null) return;

            this._BookService = await this._ResourceAPI.Get_Bookings(this.Date.DateStart, oprator.Fk_Contact);
            this._BookService = this._BookService.OrderBy(p => p.ServiceDateTime).ThenBy(p => p.ServiceName).ToList();

            this._ResAvail = await this._ResourceAPI.Get_ServiceResAvail(this.Date.DateStart, oprator.Fk_Contact);
            this._ResAvail = this._ResAvail.OrderBy(p => p.DateTime).ThenBy(p => p.ResourceName).ToList();

            // The allocated tree is built only after both lists are loaded, because it pairs each
            // resource with the bookings whose Fk_ServiceResAvail matches.
            this.RefreshUnSetTree();

            this.RefreshAllocatedTree();
        }


        /// <summary>
        /// Changes the look and feel of the whole form, not just the trees.
        /// </summary>
        private void ChkTouchScreen_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.ChkTouchScreen.Checked)
            {
                //Enable Touch UI
                this.LookAndFeel.TouchUIMode = DevExpress.Utils.DefaultBoolean.True;
                // Touch mode enlarges the UI by 1.5 and makes unallocated rows 30 px high. Turning
                // it off sets those rows to 20 px, not the 25 px set at load.
                this.LookAndFeel.TouchScaleFactor = 1.5f;
                this.TreeUnSet.RowHeight = 30;
            }
            else
            {
                //Disable Touch UI
                this.LookAndFeel.TouchUIMode = DevExpress.Utils.DefaultBoolean.False;
                this.LookAndFeel.TouchScaleFactor = 1;
                this.TreeUnSet.RowHeight = 20;
            }
        }

        /// <summary>
        /// Acts on the whole resource tree, whichever node was right-clicked.
        /// </summary>
        private void ContextMenuCollapse_Click(object sender, EventArgs e)
        {
            this.TreeAllocated.CollapseAll();
        }

        private void ContextMenuExpand_Click(object sender, EventArgs e)
        {
            this.TreeAllocated.ExpandAll();
        }

        /// <summary>
        /// Saves the edited resource only when the dialog returns OK, but always reloads the
        /// resource availability and rebuilds the resource tree.
        /// </summary>
        private async void EditResourceMenu_Click(object sender, EventArgs e)
        {

            // The clicked node arrives through the menu item's Tag. Only resource rows pass the
            // ServiceResAvail check below; booking rows and header clicks return without opening
            // the dialog.
            var node = (sender as DXMenuItem).Tag as TreeListNode;
            if (node == null) return;

            var sra = node.Tag as ServiceResAvail;
            if (sra == null) return;

            var oprator = this.DlbOperator._Selected as Operator;
            if (oprator == null) return;

            // The list of resources to choose from is fetched again each time the dialog opens.
            var availableResources = await this._ResourceAPI.Get_ServiceResources();
            using (var frm = new popServiceResAvail(availableResources))
            {

                // The same sra object shown in the dialog is the one sent to the server when the
                // result is OK.
                frm.ShowAsDialogue(sra);
                if (frm.DialogResult == DialogResult.OK)
                {
                    await this._ResourceAPI.Put_ServiceAvailResource(sra);
                }

                // Only the resource list is reloaded here. The booking list kept from the last
                // refresh is reused.
                this._ResAvail = await this._ResourceAPI.Get_ServiceResAvail(this.Date.DateStart, oprator.Fk_Contact);
                this._ResAvail = this._ResAvail.OrderBy(p => p.DateTime).ThenBy(p => p.ResourceName).ToList();

                this.RefreshAllocatedTree();
            }
        }

        private void SelectPrinterMenu_Click(object sender, EventArgs e)
        {
            using (popSelectPrinter popup = new popSelectPrinter("Select Printer"))
            {
                popup.ShowAsDialogue();
            }
        }


        /// <summary>
        /// Builds the option column keys from every loaded booking, ordered by ListOrder. With
        /// grouping on, only options that have a grouping code are used. Otherwise, only options
        /// with PlacesPerUnit above zero are used. Distinct keeps the first occurrence, so a key
        /// appears once even if several options share it.
        /// </summary>
        private List<string> OptionKeys()
        {

            // Options come from every loaded booking, so both trees get the same columns even when
            // a tree shows only some bookings.
            var opts = this._BookService.SelectMany(p => p.Options).ToList();

            var optList = new List<string>();
            if (this.ChkUseOptionGrouping.Checked)
            {
                // Ordering happens before Distinct, so a grouping code shared by options with
                // ListOrder 5 and 2 takes the position of ListOrder 2.
                optList = opts
                    .Where(p => p.GroupingCode._HasValue())
                    .OrderBy(p => p.ListOrder)
                    .Select(q => q.GroupingCode)
                    .Distinct()
                    .ToList();
            }
            else
            {
                // Example: options A (ListOrder 2, PlacesPerUnit 1), B (ListOrder 1, PlacesPerUnit
                // 0) and C (ListOrder 3, PlacesPerUnit 2), with A repeated on a second booking.
                // The result is ["A", "C"]: B is dropped for zero places, and the repeated A
                // appears once.
                optList = opts
                    .Where(p => p.PlacesPerUnit > 0)
                    .OrderBy(p => p.ListOrder)
                    .Select(q => q.OptionCode)
                    .Distinct()
                    .ToList();
            }



            return optList;
        }

        private void AddOptionColumns(TreeList treeCtrl)
        {
            //Add the Option columns
            foreach (var optionCode in this.OptionKeys())
            {
                var treeCol = treeCtrl.Columns.Add();
                treeCol.Caption = optionCode;
                // The field name doubles as the lookup key used by PopulateNodeUnits and
                // CalculateNodeTotals.
                treeCol.FieldName = optionCode;
                treeCol.Visible = true;
                // The columns are unbound. Their cell values are written with node.SetValue by
                // PopulateNodeUnits and CalculateNodeTotals.
                treeCol.UnboundDataType = typeof(int);
                // With minimum and maximum both 50, each option column stays 50 px wide.
                treeCol.MinWidth = treeCol.MaxWidth = 50;
                treeCol.Width = treeCol.MaxWidth = 50;

                treeCol.OptionsColumn.AllowEdit = false;
                treeCol.OptionsColumn.AllowSort = false;

                treeCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

                // The format shows the summed footer as a whole number.
                treeCol.SummaryFooterStrFormat = "{0,0}";
                // The footer sums every row, including the group total rows, so it can count units
                // more than once.
                treeCol.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Sum;

            }
        }

        /// <summary>
        /// The nodes hold no pickup or dropoff values. TreeList_CustomDrawNodeCell writes this cell
        /// text from the Booking tag when it finds these field names.
        /// </summary>
        private void AddLocationColumns(TreeList treeCtrl)
        {
            var pickupCol = treeCtrl.Columns.Add();
            pickupCol.Caption = "Pickup";
            pickupCol.Visible = true;
            pickupCol.Width = 100;
            pickupCol.MinWidth = 100;
            pickupCol.OptionsColumn.AllowEdit = false;
            pickupCol.FieldName = "Pickup";

            var dropoffCol = treeCtrl.Columns.Add();
            dropoffCol.Caption = "Dropoff";
            dropoffCol.Visible = true;
            dropoffCol.Width = 100;
            dropoffCol.MinWidth = 100;
            dropoffCol.OptionsColumn.AllowEdit = false;
            dropoffCol.FieldName = "Dropoff";
        }

        #endregion  Event Details


        #region Subs

        /// <summary>
        /// Rebuilds the whole unallocated tree: columns first, then nodes. Columns must exist
        /// before nodes, because the unit values are placed by column field name.
        /// </summary>
        private void RefreshUnSetTree()
        {

            //TREE One - Unallocated
            this.TreeUnSet.Nodes.Clear();

            // Columns are rebuilt every time, because the option keys can change with new data or
            // with the grouping checkbox.
            this.TreeUnSet.Columns.Clear();

            // This first column has no field name. Each node's object array fills columns in
            // order, so the row label lands here.
            var unSetCol = this.TreeUnSet.Columns.Add();
            unSetCol.Caption = "Departure / Booking";
            unSetCol.Visible = true;
            unSetCol.Width = 200;
            unSetCol.MinWidth = 200;
            unSetCol.OptionsColumn.AllowEdit = false;

            this.AddLocationColumns(this.TreeUnSet);
            this.AddOptionColumns(this.TreeUnSet);

            // Groups on the exact ServiceDateTime. The list was sorted by time and then service
            // name in RefreshAll, so the groups appear in that order.
            foreach (var timeOfDay in this._BookService.GroupBy(p => p.ServiceDateTime))
            {

                // ImageIndex values 1, 0 and 3 pick images from imageList1 for time, service and
                // booking rows.
                var todNode = this.TreeUnSet.AppendNode(new object[] { timeOfDay.Key.ToString("HH:mm") }, null);
                todNode.ImageIndex = 1;
                // The tag type tells CalculateNodeTotals and the draw handler that this is a time
                // group row.
                todNode.Tag = new UnsetDate { DateTime = timeOfDay.Key };

                foreach (var serviceAvail in timeOfDay.GroupBy(p => p.Fk_ServiceAvail))
                {
                    // All bookings in this group share one service availability, so the first
                    // booking's name labels the service row.
                    var svcNode = this.TreeUnSet.AppendNode(new object[] { serviceAvail.First().ServiceName }, todNode);

                    svcNode.ImageIndex = 0;
                    svcNode.Tag = new UnsetServiceAvail { DateTime = timeOfDay.Key, Fk_ServiceAvail = serviceAvail.Key };

                    var sources = serviceAvail.ToList();
                    if (this.ChkShowAllocated.Checked == false)
                    {
                        // Unless "Show allocated" is checked, only bookings with no resource are
                        // listed. Group totals still count all bookings at that time or service.
                        sources = sources.Where(p => p.Fk_ServiceResAvail == null).ToList();
                    }

                    foreach (var booking in sources)
                    {
                       // The Booking tag is what drag and drop, cell drawing and PopulateNodeUnits
                       // read from this row.
                       var node = this.TreeUnSet.AppendNode(new object[] { $"#{booking.Fk_TourBooking}   {booking.BookName}" }, svcNode);
                        node.Tag = booking;

                        node.ImageIndex = 3;

                        this.PopulateNodeUnits(this.TreeUnSet, node, booking);



                    }

                    this.CalculateNodeTotals(this.TreeUnSet, svcNode);
                }


                this.CalculateNodeTotals(this.TreeUnSet, todNode);
            }



            this.TreeUnSet.ForceInitialize();
            this.TreeUnSet.BestFitColumns();
            // Every rebuild expands all nodes, so any expand or collapse state from before is
            // lost.
            this.TreeUnSet.ExpandAll();
        }

        /// <summary>
        /// Rebuilds the resource tree with one top-level node per resource availability, and that
        /// resource's bookings under it sorted by name.
        /// </summary>
        private void RefreshAllocatedTree()
        {
            //Tree 2 - Resources

            this.TreeAllocated.Nodes.Clear();

            this.TreeAllocated.Columns.Clear();

            var resCol = this.TreeAllocated.Columns.Add();
            resCol.Caption = "Resource";
            resCol.Visible = true;
            resCol.Width = 200;
            resCol.MinWidth = 200;
            resCol.OptionsColumn.AllowEdit = false;
            // The draw handler matches this field name to replace the row text with places used
            // and maximum.
            resCol.FieldName = "Resource";
            this.AddLocationColumns(this.TreeAllocated);

            this.AddOptionColumns(this.TreeAllocated);


            foreach (var res in _ResAvail)
            {
               var resNode = this.TreeAllocated.AppendNode(new object[] { $"{res.ResourceName} {res.DateTime: HH:mm} - {res.Manager}" }, null);
                resNode.Tag = res;

                // A resource with no matching bookings still gets a row, and its totals show 0 for
                // every option.
                var resSources = _BookService.Where(p => p.Fk_ServiceResAvail == res.Fk_ServiceResAvail).OrderBy(p => p.BookName).ToList();
                foreach (var order in resSources)
                {
                    var node = this.TreeAllocated.AppendNode(new object[] { $"#{order.Fk_TourBooking}   {order.BookName}" }, resNode);
                    node.Tag = order;

                    this.PopulateNodeUnits(this.TreeAllocated, node, order);
                }

                // Totals are computed after the booking rows, but from _BookService rather than
                // from these child rows.
                this.CalculateNodeTotals(this.TreeAllocated, resNode);
            }

            this.TreeAllocated.ForceInitialize();
            this.TreeAllocated.BestFitColumns();
            this.TreeAllocated.ExpandAll();
        }


        /// <summary>
        /// Set the TreeCtrl node values from the units of the booking's options
        /// </summary>
        /// <param name="tree">TreeCtrl. The Treectrl to manipulate</param>
        /// <param name="node">TreeCtrl.Node. The node to manipulate</param>
        /// <param name="bk">Booking.</param>
        private void PopulateNodeUnits(TreeList tree, TreeListNode node, Booking bk)
        {
            foreach (var optionCode in bk.Options)
            {
                // This must match the key rule in OptionKeys. Options without a column, such as
                // ones with zero places per unit, find no column and are skipped; so are options
                // with no key (no grouping code), which would find the caption column.
                var optionKey = this.ChkUseOptionGrouping.Checked ? optionCode.GroupingCode : optionCode.OptionCode;

                // A column is looked up by field name, which AddOptionColumns sets to the option
                // key.
                TreeListColumn treeCol = optionKey._HasValue() ? tree.Columns[optionKey] : null;
                if (treeCol != null)
                {
                    node.SetValue(treeCol, optionCode.Units);
                }

            }


        }

        /// <summary>
        /// Fills a group row's option cells with unit totals. Which bookings are summed depends on
        /// the tag: those assigned to the resource, those at the same service time, or those for
        /// the same service availability. For example, two bookings with 3 and 2 units of one
        /// option show 5 on their group row.
        /// </summary>
        private void CalculateNodeTotals(TreeList tree, TreeListNode node)
        {
            ServiceResAvail serviceResAvail = node.Tag as ServiceResAvail;
            UnsetDate unsetDateObj = node.Tag as UnsetDate;
            UnsetServiceAvail unsetServiceObj = node.Tag as UnsetServiceAvail;


            List<Booking> nodeData = null;
            // The three checks each assign nodeData. A tag has only one type, so at most one of
            // them matches.
            if (serviceResAvail != null)
            {
                nodeData = this._BookService.Where(p => p.Fk_ServiceResAvail == serviceResAvail.Fk_ServiceResAvail).ToList();
            }
            if (unsetDateObj != null)
            {
                // Uses exact DateTime equality, the same key RefreshUnSetTree grouped on.
                nodeData = this._BookService.Where(p => p.ServiceDateTime == unsetDateObj.DateTime).ToList();
            }
            if (unsetServiceObj != null)
            {
                nodeData = this._BookService.Where(p => p.Fk_ServiceAvail == unsetServiceObj.Fk_ServiceAvail).ToList();
            }

            // nodeData stays null for any tag type other than the three checked above, so this
            // method must only be called on group nodes.
            var optionsInNode = nodeData.SelectMany(p => p.Options).ToList();
            foreach (var optionCode in this.OptionKeys())
            {
                // The column is found by field name, which AddOptionColumns set to the same key.
                var treeCol = tree.Columns[optionCode];
                if (treeCol != null)
                {

                    List<Option> sources = new List<Option>();
                    if (this.ChkUseOptionGrouping.Checked)
                    {
                        sources = optionsInNode.Where(p => p.GroupingCode._Same(optionCode)).ToList();
                    }
                    else
                    {
                        sources = optionsInNode.Where(p => p.OptionCode._Same(optionCode)).ToList();
                    }

                    // Sum over an empty list gives 0, so an option with no bookings in the group
                    // shows 0 rather than a blank cell.
                    int? units = sources.Sum(p => p.Units);
                    node.SetValue(treeCol, units);
                }

            }
        }



        #endregion Subs


        /// <summary>
        /// Runs for each cell on every repaint. The places-used sum over _BookService is recomputed
        /// each time a resource cell is drawn.
        /// </summary>
        private void TreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {

            if (e.Node.Tag is UnsetDate)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                e.Appearance.BackColor = ControlPaint.Light(Color.Gray, 0.8f);
                e.Appearance.ForeColor = Color.White;

            }

            if (e.Node.Tag is UnsetServiceAvail)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                e.Appearance.BackColor = ControlPaint.Light(Color.Gainsboro, 0.8f);

            }


            if (e.Node.Tag is ServiceResAvail)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                e.Appearance.BackColor = ControlPaint.Light(Color.Gainsboro, 0.8f);

                // Only the Resource cell's text is replaced. The other cells of a resource row
                // keep the totals set by CalculateNodeTotals.
                if (e.Column.FieldName._Same("Resource"))
                {
                    var sra = e.Node.Tag as ServiceResAvail;

                    // Places used are summed from TotalPlaces across all bookings assigned to this
                    // resource. The row turns red when that sum is greater than MaxSpace; equal to
                    // MaxSpace is not flagged.
                    var placesUsed = this._BookService.Where(p => p.Fk_ServiceResAvail == sra.Fk_ServiceResAvail).Sum(p => p.TotalPlaces);

                    e.CellText = string.Format("{0: HH:mm} {1}  Places used:{2}  Maximum: {3}", sra.DateTime, sra.ResourceName, placesUsed, sra.MaxSpace);

                    // For example, TotalPlaces of 4 and 5 against a MaxSpace of 8 gives 9, so the
                    // row turns red. Values of 4 and 4 give 8, so the row keeps its normal colour.
                    if (placesUsed > sra.MaxSpace)
                    {
                        e.Appearance.BackColor = ControlPaint.Light(Color.Red, 0.6f);
                        e.Appearance.ForeColor = Color.White;
                    }

                }



            }

            // Booking rows exist in both trees. The grey styling below applies only to the
            // unallocated tree, but the pickup and dropoff text applies to both.
            var order = e.Node.Tag as Booking;

            // In the unallocated tree, bookings that already have a resource are greyed out. These
            // are only visible when "Show allocated" is checked.
            if (sender == this.TreeUnSet && order != null)
            {
                if (order.Fk_ServiceResAvail != null)
                {
                    e.Appearance.ForeColor = Color.Gray;
                }
            }

            if (order != null)
            {
                if (e.Column.FieldName._Same("Pickup"))
                {
                    // string.Format turns a null value into an empty string, so a missing pickup
                    // shows a blank cell.
                    e.CellText = string.Format("{0}", order.Pickup);
                }

                if (e.Column.FieldName._Same("Dropoff"))
                {
                    e.CellText = string.Format("{0}", order.Dropoff);
                }
            }
        }


        #region Drag and Drop
        private void TreeUnSet_BeforeDropNode(object sender, BeforeDropNodeEventArgs e)
        {
            // Cancels the tree's built-in node move within the unallocated tree, so its time and
            // service grouping can't be rearranged by dragging.
            if (e.SourceNode.TreeList == this.TreeUnSet)
            {
                e.Cancel = true;
            }
        }

        private async void TreeUnSet_DragDrop(object sender, DragEventArgs e)
        {
            // The tree's node drag places the dragged TreeListNode in the data object. Drags from
            // anywhere else give null and are ignored.
            TreeListNode sourceNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (sourceNode == null) return;

            TreeList sourceTree = sourceNode.TreeList;

            var booking = sourceNode.Tag as Booking;
            if (booking == null) return;


            // Only drops that come from the allocated tree unassign a booking. A drag inside this
            // tree is also cancelled earlier in BeforeDropNode.
            if (sourceTree != this.TreeUnSet && sourceTree == TreeAllocated)
            {

                // A resource key of 0 is sent to the server to clear the booking's assignment. The
                // tree is then rebuilt from fresh server data, not from the local object.
                var result = await this._ResourceAPI.Put_BookServiceResource(booking.Fk_TourBookService, 0);
                booking.Fk_TourBookService = 0;

                this.TreeAllocated.Nodes.Remove(sourceNode);
                await this.RefreshAll();

            }
        }



        private async void TreeAllocated_DragDrop(object sender, DragEventArgs e)
        {
            TreeListNode sourceNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (sourceNode == null) return;

            // The source may be TreeAllocated itself, so dropping a booking on another resource's
            // row reassigns it to that resource.
            TreeList sourceTree = sourceNode.TreeList;

            var booking = sourceNode.Tag as Booking;
            if (booking == null) return;


            TreeList tl = (TreeList)sender;
            // e.X and e.Y are screen coordinates. They are converted to tree client coordinates
            // before the hit test.
            Point p = tl.PointToClient(new Point(e.X, e.Y));
            TreeListNode destinationNode = tl.CalcHitInfo(p).Node;
            // A drop on empty space below the rows returns with no server call and no reload.
            if(destinationNode == null) return;

            TreeListNode resourceNode = destinationNode;

            // Walks up from the drop target to its resource node, so dropping onto a booking row
            // assigns the booking to that row's resource. Every top-level node in this tree
            // carries a ServiceResAvail tag, so the walk stops at the root level.
            while (!(resourceNode.Tag is ServiceResAvail))
            {
                resourceNode = resourceNode.ParentNode;
            }



            if (resourceNode != null && booking != null)
            {

                var resAvail = resourceNode.Tag as ServiceResAvail;

                // The new resource key is sent before either tree changes.
                var result = await this._ResourceAPI.Put_BookServiceResource(booking.Fk_TourBookService, resAvail.Fk_ServiceResAvail);

                TreeListNode cloned = this.TreeAllocated.AppendNode(new object[] { $"#{booking.Fk_TourBooking}   {booking.BookName}" }, resourceNode);
                cloned.Tag = booking;

                sourceTree.Nodes.Remove(sourceNode);
            }
            // Reloads both trees from the server, so the node appended above is replaced. This
            // reload runs even when the drop didn't assign anything.
            await this.RefreshAll();
        }

        


        /// <summary>
        /// The move cursor shows for every drag here. TreeAllocated_DragDrop decides what counts as
        /// a valid drop.
        /// </summary>
        private void TreeAllocated_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }





        #endregion

        private void TreeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Replaces the default node and column menus. Each item's Tag holds the clicked node,
            // which may be null when the click is on a column header.
            if (e.MenuType == TreeListMenuType.Node || e.MenuType == TreeListMenuType.Column)
            {
                // The default items are removed, so the menu holds only the five items added
                // below.
                e.Menu.Items.Clear();
                e.Menu.Items.Add(new DXMenuItem("Full collapse", ContextMenuCollapse_Click) { Tag = e.HitInfo.Node });
                e.Menu.Items.Add(new DXMenuItem("Full expand", ContextMenuExpand_Click) { Tag = e.HitInfo.Node });

                e.Menu.Items.Add(new DXMenuItem("Edit resource", EditResourceMenu_Click) { Tag = e.HitInfo.Node });
                e.Menu.Items.Add(new DXMenuItem("Print manifest", SelectPrinterMenu_Click) { Tag = e.HitInfo.Node });
                e.Menu.Items.Add(new DXMenuItem("Print tree view", SelectPrinterMenu_Click) { Tag = e.HitInfo.Node });
            }

        }

        private void ChkShowAllocated_CheckedChanged(object sender, EventArgs e)
        {
            // Before the first load, or with no operator, there are no bookings to show yet.
            if (this._BookService == null) return;
            // Only the unallocated tree filters on this checkbox, so it alone is rebuilt from the
            // lists already loaded, with no server call.
            this.RefreshUnSetTree();
        }

        /// <summary>
        /// A new resource defaults to the selected date. The day is reloaded, so the resource tree
        /// shows the new resource.
        /// </summary>
        private async void BtnAddResource_Click(object sender, EventArgs e)
        {
            var availableResources = await this._ResourceAPI.Get_ServiceResources();
            using (var frm = new popServiceResAvail(availableResources))
            {
                var sra = new ServiceResAvail();
                sra.DateTime = Date.DateStart;
                frm.ShowAsDialogue(sra);
                if (frm.DialogResult == DialogResult.OK)
                {
                    await this._ResourceAPI.Put_ServiceAvailResource(sra);
                }

                // This reload runs whether or not the dialog returned OK, and it reloads bookings
                // as well. EditResourceMenu_Click reloads only resources.
                await this.RefreshAll();
            }
        }

        /// <summary>
        /// components owns imageList1, so disposing it frees the tree images.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the checkbox and button handlers. The tree handlers, the
        /// operator lookup and the starting date are set later, in the constructor and PrepareForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourcePlannerForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.DlbOperator = new WelraRix.App.UiControls.DropListEx();
            this.ChkUseOptionGrouping = new WelraRix.App.UiControls.CheckBoxEx();
            this.ChkShowAllocated = new WelraRix.App.UiControls.CheckBoxEx();
            this.BtnRefresh = new System.Windows.Forms.Button();
            this.ChkScrollToTime = new WelraRix.App.UiControls.CheckBoxEx();
            this.ChkTouchScreen = new WelraRix.App.UiControls.CheckBoxEx();
            this.BtnAddResource = new System.Windows.Forms.Button();
            this.Date = new WelraRix.App.UiControls.DateEx();
            this.TreeAllocated = new DevExpress.XtraTreeList.TreeList();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.TreeUnSet = new DevExpress.XtraTreeList.TreeList();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DlbOperator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkUseOptionGrouping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkShowAllocated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkScrollToTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTouchScreen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Date.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeAllocated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeUnSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.DlbOperator);
            this.layoutControl1.Controls.Add(this.ChkUseOptionGrouping);
            this.layoutControl1.Controls.Add(this.ChkShowAllocated);
            this.layoutControl1.Controls.Add(this.BtnRefresh);
            this.layoutControl1.Controls.Add(this.ChkScrollToTime);
            this.layoutControl1.Controls.Add(this.ChkTouchScreen);
            this.layoutControl1.Controls.Add(this.BtnAddResource);
            this.layoutControl1.Controls.Add(this.Date);
            this.layoutControl1.Controls.Add(this.TreeAllocated);
            this.layoutControl1.Controls.Add(this.TreeUnSet);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(7, 7);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1488, 667);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // DlbOperator
            // 
            this.DlbOperator._AddButton = false;
            this.DlbOperator._ClearButton = false;
            this.DlbOperator._MoreButton = false;
            this.DlbOperator._ValidateOnCloseup = false;
            this.DlbOperator.HighlightIfFocused = true;
            this.DlbOperator.Location = new System.Drawing.Point(345, 9);
            this.DlbOperator.Name = "DlbOperator";
            this.DlbOperator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DlbOperator.Size = new System.Drawing.Size(214, 22);
            this.DlbOperator.StyleController = this.layoutControl1;
            this.DlbOperator.TabIndex = 51;
            // 
            // ChkUseOptionGrouping
            // 
            this.ChkUseOptionGrouping.HighlightIfFocused = true;
            this.ChkUseOptionGrouping.Location = new System.Drawing.Point(865, 8);
            this.ChkUseOptionGrouping.Name = "ChkUseOptionGrouping";
            this.ChkUseOptionGrouping.Properties.Caption = "Option grouping";
            this.ChkUseOptionGrouping.Size = new System.Drawing.Size(126, 24);
            this.ChkUseOptionGrouping.StyleController = this.layoutControl1;
            this.ChkUseOptionGrouping.TabIndex = 50;
            // 
            // ChkShowAllocated
            // 
            this.ChkShowAllocated.HighlightIfFocused = true;
            this.ChkShowAllocated.Location = new System.Drawing.Point(563, 8);
            this.ChkShowAllocated.Name = "ChkShowAllocated";
            this.ChkShowAllocated.Properties.Caption = "Show allocated";
            this.ChkShowAllocated.Size = new System.Drawing.Size(151, 24);
            this.ChkShowAllocated.StyleController = this.layoutControl1;
            this.ChkShowAllocated.TabIndex = 49;
            this.ChkShowAllocated.CheckedChanged += new System.EventHandler(this.ChkShowAllocated_CheckedChanged);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Image = WelraRix.App.Properties.Resources.refresh16;
            this.BtnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnRefresh.Location = new System.Drawing.Point(1390, 2);
            this.BtnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(96, 36);
            this.BtnRefresh.TabIndex = 8;
            this.BtnRefresh.Text = "  Refresh";
            this.BtnRefresh.UseVisualStyleBackColor = true;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // ChkScrollToTime
            // 
            this.ChkScrollToTime.HighlightIfFocused = true;
            this.ChkScrollToTime.Location = new System.Drawing.Point(1149, 8);
            this.ChkScrollToTime.Name = "ChkScrollToTime";
            this.ChkScrollToTime.Properties.Caption = "Scroll to time";
            this.ChkScrollToTime.Size = new System.Drawing.Size(237, 24);
            this.ChkScrollToTime.StyleController = this.layoutControl1;
            this.ChkScrollToTime.TabIndex = 48;
            // 
            // ChkTouchScreen
            // 
            this.ChkTouchScreen.HighlightIfFocused = true;
            this.ChkTouchScreen.Location = new System.Drawing.Point(995, 8);
            this.ChkTouchScreen.Name = "ChkTouchScreen";
            this.ChkTouchScreen.Properties.Caption = "Touch Screen mode";
            this.ChkTouchScreen.Size = new System.Drawing.Size(150, 24);
            this.ChkTouchScreen.StyleController = this.layoutControl1;
            this.ChkTouchScreen.TabIndex = 47;
            this.ChkTouchScreen.CheckedChanged += new System.EventHandler(this.ChkTouchScreen_CheckedChanged);
            // 
            // BtnAddResource
            // 
            this.BtnAddResource.Location = new System.Drawing.Point(730, 2);
            this.BtnAddResource.Name = "BtnAddResource";
            this.BtnAddResource.Size = new System.Drawing.Size(131, 36);
            this.BtnAddResource.TabIndex = 46;
            this.BtnAddResource.Text = "Add resource";
            this.BtnAddResource.UseVisualStyleBackColor = true;
            this.BtnAddResource.Click += new System.EventHandler(this.BtnAddResource_Click);
            // 
            // Date
            // 
            this.Date.EditValue = null;
            this.Date.HighlightIfFocused = true;
            this.Date.Location = new System.Drawing.Point(67, 9);
            this.Date.Name = "Date";
            this.Date.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Date.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Date.Properties.DisplayFormat.FormatString = "ddd  d MMM yyyy";
            this.Date.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.Date.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.Date.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.DateTimeMaskManager));
            this.Date.Properties.MaskSettings.Set("useAdvancingCaret", true);
            this.Date.SetInvalidAndNullToToday = false;
            this.Date.Size = new System.Drawing.Size(211, 22);
            this.Date.StyleController = this.layoutControl1;
            this.Date.TabIndex = 44;
            // 
            // TreeAllocated
            // 
            this.TreeAllocated.Location = new System.Drawing.Point(730, 42);
            this.TreeAllocated.Margin = new System.Windows.Forms.Padding(4);
            this.TreeAllocated.MinWidth = 23;
            this.TreeAllocated.Name = "TreeAllocated";
            this.TreeAllocated.OptionsBehavior.AllowExpandOnDblClick = false;
            this.TreeAllocated.OptionsFind.AlwaysVisible = true;
            this.TreeAllocated.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.TreeAllocated.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.TreeAllocated.OptionsView.ShowHorzLines = false;
            this.TreeAllocated.OptionsView.ShowIndicator = false;
            this.TreeAllocated.OptionsView.ShowSummaryFooter = true;
            this.TreeAllocated.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.TreeAllocated.OptionsView.ShowVertLines = false;
            this.TreeAllocated.RowHeight = 25;
            this.TreeAllocated.SelectImageList = this.imageList1;
            this.TreeAllocated.Size = new System.Drawing.Size(756, 623);
            this.TreeAllocated.TabIndex = 43;
            this.TreeAllocated.TreeLevelWidth = 21;
            this.TreeAllocated.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeView;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            if (this.imageList1.Images.Count == 0) this.imageList1.Images.AddRange(System.Linq.Enumerable.Range(0, 10).Select(p => (System.Drawing.Image)new System.Drawing.Bitmap(16, 16)).ToArray());
            this.imageList1.Images.SetKeyName(0, "additem_16x16.png");
            this.imageList1.Images.SetKeyName(1, "Adjustment_16.png");
            this.imageList1.Images.SetKeyName(2, "Adjustment_32.png");
            this.imageList1.Images.SetKeyName(3, "administrative-docs (1).png");
            this.imageList1.Images.SetKeyName(4, "application_cascade.png");
            this.imageList1.Images.SetKeyName(5, "applications-stack.png");
            this.imageList1.Images.SetKeyName(6, "ApplyPromo_16.png");
            this.imageList1.Images.SetKeyName(7, "ApplyPromo_32.png");
            this.imageList1.Images.SetKeyName(8, "archives (1).png");
            this.imageList1.Images.SetKeyName(9, "archives.png");
            // 
            // TreeUnSet
            // 
            this.TreeUnSet.Location = new System.Drawing.Point(2, 42);
            this.TreeUnSet.Margin = new System.Windows.Forms.Padding(4);
            this.TreeUnSet.MinWidth = 23;
            this.TreeUnSet.Name = "TreeUnSet";
            this.TreeUnSet.OptionsBehavior.AllowExpandOnDblClick = false;
            this.TreeUnSet.OptionsFind.AlwaysVisible = true;
            this.TreeUnSet.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.TreeUnSet.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.TreeUnSet.OptionsView.ShowHorzLines = false;
            this.TreeUnSet.OptionsView.ShowIndicator = false;
            this.TreeUnSet.OptionsView.ShowSummaryFooter = true;
            this.TreeUnSet.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.TreeUnSet.OptionsView.ShowVertLines = false;
            this.TreeUnSet.RowHeight = 25;
            this.TreeUnSet.SelectImageList = this.imageList1;
            this.TreeUnSet.Size = new System.Drawing.Size(712, 623);
            this.TreeUnSet.TabIndex = 42;
            this.TreeUnSet.TreeLevelWidth = 21;
            this.TreeUnSet.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeView;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.splitterItem1,
            this.layoutControlItem4,
            this.layoutControlItem10,
            this.layoutControlItem9});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1488, 667);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.TreeUnSet;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(716, 627);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.TreeAllocated;
            this.layoutControlItem2.Location = new System.Drawing.Point(728, 40);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(760, 627);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem3.Control = this.Date;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(129, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 2, 2, 2);
            this.layoutControlItem3.Size = new System.Drawing.Size(280, 40);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Date";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(51, 16);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.BtnAddResource;
            this.layoutControlItem5.Location = new System.Drawing.Point(728, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(135, 40);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(135, 40);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(135, 40);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem7.Control = this.ChkScrollToTime;
            this.layoutControlItem7.Location = new System.Drawing.Point(1147, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(108, 28);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(241, 40);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem6.Control = this.ChkTouchScreen;
            this.layoutControlItem6.Location = new System.Drawing.Point(993, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(154, 40);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(154, 40);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(154, 40);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.BtnRefresh;
            this.layoutControlItem8.Location = new System.Drawing.Point(1388, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(100, 40);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(100, 40);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(100, 40);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(716, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(12, 667);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem4.Control = this.ChkShowAllocated;
            this.layoutControlItem4.Location = new System.Drawing.Point(561, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(119, 40);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(155, 40);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem10.Control = this.DlbOperator;
            this.layoutControlItem10.Location = new System.Drawing.Point(280, 0);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(129, 40);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(281, 40);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Operator";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(51, 16);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem9.Control = this.ChkUseOptionGrouping;
            this.layoutControlItem9.Location = new System.Drawing.Point(863, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(130, 40);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(130, 40);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(130, 40);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // ResourcePlannerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1502, 681);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ResourcePlannerForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ResourcePlannerForm";
            this.Padding = new System.Windows.Forms.Padding(7);
            this.Text = "PackageInspectorForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DlbOperator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkUseOptionGrouping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkShowAllocated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkScrollToTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTouchScreen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Date.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeAllocated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeUnSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Tag for a time-of-day group row in the unallocated tree. CalculateNodeTotals and the
        /// cell drawing rely on this type.
        /// </summary>
        public class UnsetDate
        {
            /// <summary>
            /// This is the exact ServiceDateTime the group was built from. CalculateNodeTotals
            /// compares bookings against it with ==.
            /// </summary>
            public DateTime DateTime { get; set; }
           
        }

        /// <summary>
        /// Tag for a service group row in the unallocated tree. Totals for this row match on
        /// Fk_ServiceAvail only.
        /// </summary>
        public class UnsetServiceAvail
        {
            public DateTime DateTime { get; set; }
            /// <summary>
            /// The key the service row's children were grouped on. CalculateNodeTotals compares it
            /// with each booking's Fk_ServiceAvail.
            /// </summary>
            public int Fk_ServiceAvail { get; set; }

        }
    }
}
