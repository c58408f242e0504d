/*
 * Runs a product-building screen. A tree of products grouped by operator drives a component grid,
 * a season list and a price group filter, and these feed a pivot of prices per option and price
 * code. Start-up is asynchronous: PrepareForm loads the layout, component rows and lookups,
 * selects the first product, and only then hooks most change handlers. After that, tree focus
 * calls RefreshSelectedProduct, while season, price group and checkbox changes call
 * RefreshPriceOption. Fields carry state between these steps: _ProductID and _PriceSeasonID name
 * the pivot shown, _CustomPriceGroup holds the filter, and _CurrentProdCompID names the component
 * whose price groups are loaded. Save writes price groups, then pivot prices, then component rows,
 * and reloads; copy functions and row deletes go straight to the server.
 */
namespace WelraRix.App.Forms.Dynamic {
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraTreeList.Nodes;
    using WelraRix.App.App_API.DynamicForms;
    using WelraRix.App.Forms.Dynamic.Helpers;
    using WelraRix.App.Forms.Shell;
    using WelraRix.App.Helpers;
    using WelraRix.App.Session;
    using WelraRix.Base;
    using WelraRix.Base.Extensions;
    using WelraRix.Components.Classes;
    using WelraRix.InternalAPI;
    using static WelraRix.Server.Database.BusinessObjects.OperatorSetupBO;
    using static WelraRix.Server.Database.BusinessObjects.ReportBO;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// Screen for building products: a tree of products grouped by operator, a grid of the selected
    /// product's components, a pivot of prices by option and price code for one season, and the
    /// price groups of the current component.
    /// </summary>
    public class ProductSetupForm : NxForm {
        /// <summary>
        /// The first model describes the ProductComponent table layout. PrepareForm fills it, the
        /// grid, panel and event helpers format from it, and RefreshComponentDisplay reuses it for
        /// every product's filtered query.
        /// </summary>
        public DynamicFormModel _DynamicFormModel, _DynamicFormModel_Product;
        /// <summary>
        /// Built over the session's HttpClientApi. It carries all product, season, price, price
        /// group and copy calls made by this form.
        /// </summary>
        public OperatorSetupAPI _OperatorSetupAPI = new OperatorSetupAPI(App_Session.HttpClientApi);
        public DynamicFormAPI _DynamicFormAPI = new DynamicFormAPI();
        /// <summary>
        /// Created in PrepareForm once the component table is bound. It serves the Add and Close
        /// buttons and DoSave, and RefreshComponentDisplay updates its NewRecordParams for each
        /// product.
        /// </summary>
        private DynamicEventHelper _DynamicEventHelper;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
        /// <summary>
        /// Holds the component rows. The grid is bound to it once, and later loads replace only its
        /// DataSource, so the grid and the bound panel editors stay attached across products.
        /// </summary>
        private BindingSource _BindingSource1 = new BindingSource();
        /// <summary>
        /// RefreshPriceOption sets _ProductID and _PriceSeasonID, and RefreshPriceGroups sets
        /// _CurrentProdCompID. _SelectedContact starts at the int default of 0, so the first
        /// RefreshPriceSeason call for any non-zero contact loads a season list.
        /// </summary>
        private int _ProductID, _PriceSeasonID, _SelectedContact, _CurrentProdCompID;
        /// <summary>
        /// Null means default pricing. lstPriceGroup_EditValueChanged sets it,
        /// RefreshPriceGroupDroplist clears it, and both RefreshPriceOption and SavePricingData
        /// pass it to Get_ProductPricing, so the saved comparison uses the same group as the pivot.
        /// </summary>
        private string _CustomPriceGroup;

        /// <summary>
        /// The constructor only builds and binds controls synchronously. All data arrives later
        /// through PrepareForm, so the constructor returns while the form is still empty.
        /// </summary>
        public ProductSetupForm() {
            InitializeComponent();
            DynamicGridHelper.Stylise(grid, false);
            // Bound before PrepareForm assigns any table. Later data changes only swap
            // _BindingSource1.DataSource.
            grid.DataSource = _BindingSource1;
            // The alert row stays hidden until RefreshPriceOption finds price codes shared with
            // other products.
            this.LayoutTxtAlert.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // The form loads asynchronously; the continuation is posted back to the UI thread so
            // that checking the finished task can touch controls.
            _PrepareFormTask = PrepareForm();
            _PrepareFormTask.ContinueWith(x => CheckPrepareFormTask(), TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Loads layout, data and lookup lists first and only then wires the change handlers, so
        /// the initial population does not start extra refreshes.
        /// </summary>
        private async Task PrepareForm() {
            // The layout comes first because FormatGrid, FormatPanel, Get_TableData and
            // DynamicEventHelper all read this model.
            _DynamicFormModel = await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.ProductComponent);
            await DynamicGridHelper.FormatGrid(grid, _DynamicFormModel);
            DynamicPanelHelper.FormatPanel(layoutParent, ScrollingDetailPanel, _DynamicFormModel, this);
            // This first table binds the grid and panel before any product is chosen.
            // GetProductInfo replaces it with the first product's components when the tree has
            // one.
            var table = await _DynamicFormAPI.Get_TableData(_DynamicFormModel, "");
            _BindingSource1.DataSource = table;
            // The clear button lets the user empty the price group list.
            // lstPriceGroup_EditValueChanged then turns the empty value into a null group, which
            // means default pricing.
            lstPriceGroup.AddClearButton();

            // The helper gets the same binding source, so its Add, Close and DoSave act on the
            // component rows shown in the grid.
            _DynamicEventHelper = new DynamicEventHelper(this, _DynamicFormModel, _BindingSource1);

            // Binds the panel editors to _BindingSource1 so they follow the current component row.
            DynamicBindingHelper.BindControls(this, _BindingSource1);
            // Lookup lists for the grid columns and the panel editors both come from the same
            // table model.
            await DynamicGridHelper.LoadLists(_DynamicFormModel, gridView1, _DynamicFormAPI);
            await DynamicPanelHelper.LoadLists(layoutParent, _DynamicFormModel, _DynamicFormAPI);

            // Opens on Details, although the designer leaves the Price groups tab selected.
            tabbedControlGroup1.SelectedTabPage = detailsTab;
            // Set before CheckedChanged is hooked further down, so this does not trigger a pricing
            // refresh.
            chkIncGst.Checked = true;
            // Runs while the season and price group handlers are still unhooked. Setting the
            // season here therefore builds no pivot; the pivot first appears when the user changes
            // product, season, price group or a checkbox.
            await GetProductInfo();
            // Fills the price code and price group lookups used by the price group grid.
            await LoadLists();

            // These handlers are attached only after the first product, season and lists are
            // loaded; attaching them earlier would fire refreshes against a half-built form.
            _BindingSource1.CurrentChanged += _BindingSource1_CurrentChanged;
            treeProducts.FocusedNodeChanged += TreeProducts_FocusedNodeChanged;
            lstPriceSeason.EditValueChanged += PriceSeasonDropList_EditValueChanged;
            // Adding and closing are delegated to the shared dynamic-form helper, which adds new
            // rows with NewRecordParams.
            AddButton.Click += _DynamicEventHelper.AddButton_Click;
            CloseButton.Click += _DynamicEventHelper.CloseButton_Click;

            // The Show all checkbox changes which option rows PivotData creates, so the pivot is
            // rebuilt.
            chkShowNotUsed.CheckedChanged += ChkShowNotUsed_CheckedChanged;
            // Toggling GST display rebuilds the pivot, because PivotData writes either inclusive
            // or tax-removed amounts into the cells.
            chkIncGst.CheckedChanged += ChkShowNotUsed_CheckedChanged;
            // Supplies values for the unbound Total column that RefreshPriceOption adds after each
            // rebuild.
            gridPriceOptionView.CustomUnboundColumnData += GridPriceOptionView_CustomUnboundColumnData;
            // The first component's price groups, which Save checks the current row against.
            _BindingSource1_CurrentChanged(_BindingSource1, EventArgs.Empty);
        }
        /// <summary>
        /// Only read requests for Total are answered. Set requests and other columns fall through,
        /// so Total is never written back.
        /// </summary>
        private void GridPriceOptionView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e) {
            GridView view = sender as GridView;
            if (e.Column.FieldName == "Total" && e.IsGetData) {
                // ListSourceRowIndex addresses the underlying DataTable row, so the total stays
                // correct when the grid is sorted.
                e.Value = getTotalValue(view, e.ListSourceRowIndex);
            }
            
        }
        /// <summary>
        /// Sums the positive price cells of one pivot row. Index 2 skips OptionCode and OptionName.
        /// Nulls, zeros and negatives are ignored, so cells of 10.00, null and 5.50 give 15.50.
        /// </summary>
        decimal getTotalValue(GridView view, int listSourceRowIndex) {
            // The handler is detached while cells are read, because reading every column includes
            // the unbound Total column itself and would call back into this method.
            gridPriceOptionView.CustomUnboundColumnData -= GridPriceOptionView_CustomUnboundColumnData;
            // Starts at zero, so a row with no positive cells shows 0.00.
            decimal value = 0;
            // The columns from index 2 on are the price code columns plus Total, which AddVisible
            // appends last.
            for (int i = 2; i < view.Columns.Count; i++) {
                object cellValue = view.GetListSourceRowCellValue(listSourceRowIndex, view.Columns[i]);
                // The DBNull test comes before conversion, because Convert.ToDecimal cannot
                // convert DBNull. PivotData writes DBNull for missing prices.
                if (cellValue != DBNull.Value && Convert.ToDecimal(cellValue) > 0) {
                    value += Convert.ToDecimal(cellValue);
                }
            }
            // Re-attached before returning so the next row still gets its total.
            gridPriceOptionView.CustomUnboundColumnData += GridPriceOptionView_CustomUnboundColumnData;
            return value;
        }

        #region Details Panel

        /// <summary>
        /// Each time the current component row changes, its price groups are reloaded. Deleted rows
        /// are skipped because their values can no longer be read.
        /// </summary>
        private async void _BindingSource1_CurrentChanged(object sender, EventArgs e) {
            // Current is null when the source has no rows, for example for a product without
            // components.
            DataRowView dataRowView = (DataRowView)(sender as BindingSource).Current;
            if (dataRowView == null || dataRowView.Row.RowState == DataRowState.Deleted)
                return;
            // PrimaryKey is the component ID and is also what SaveProductAccountPricecode later
            // checks against.
            int prodCompID = (int)dataRowView.Row["PrimaryKey"];


            // Awaited inside an async void handler, so any exception here surfaces on the UI
            // thread rather than to a caller.
            await RefreshPriceGroups(prodCompID);
        }

        private async Task LoadLists() {
            var priceCodeList = await _OperatorSetupAPI.Get_PriceCodes();
            // The grid's Fk_PriceCode is a number and the lookup finds its row by an equal Key, so
            // the list's text keys are given as numbers.
            riLookupPriceCode.DataSource = priceCodeList.Select(p => new { Key = int.Parse(p.Key), p.Value, p.Data1 }).ToList();

            // Bound as returned. The designer sets this lookup's ValueMember to Key and
            // DisplayMember to Value, and gridPriceGroupView_RowCellStyle looks account codes up
            // in it.
            var priceGroupList = await _OperatorSetupAPI.Get_PriceGroups();
            riLookupPriceGroup.DataSource = priceGroupList;
        }

        #endregion

        #region Products and controls

        /// <summary>
        /// Shared by both checkboxes. Each decides how PivotData fills the table, so both rebuild
        /// the whole pivot.
        /// </summary>
        private async void ChkShowNotUsed_CheckedChanged(object sender, EventArgs e) {
            await RefreshPriceOption();
        }

        /// <summary>
        /// Used once at start-up. It selects the first tree node's product, if any, and loads its
        /// components and seasons, but not its price groups or pivot.
        /// </summary>
        private async Task GetProductInfo() {
            // The tree must be filled first, because the selection below is read from it.
            await PopulateProductTree();

            // GetSelectedNode returns null when nothing is selected. An operator node's Tag is the
            // first Product of its group, so a group node still yields a product.
            var selectedProduct = GetSelectedNode(treeProducts)?.Tag as Product;
            // Nothing more is loaded when the tree has no products.
            if (!selectedProduct.IsNullOrEmpty()) {
                // Loads the components before the seasons, matching RefreshSelectedProduct but
                // without the price group list and pivot.
                await RefreshComponentDisplay(selectedProduct);
                await RefreshPriceSeason(selectedProduct.Fk_Contact);
            }
        }

        /// <summary>
        /// Any season change, including one made by RefreshPriceSeason once this handler is hooked,
        /// rebuilds the pivot for the new season.
        /// </summary>
        private async void PriceSeasonDropList_EditValueChanged(object sender, EventArgs e) {
            await RefreshPriceOption();
        }
        /// <summary>
        /// Fires on every focus change, including focus moving onto an operator node.
        /// </summary>
        private async void TreeProducts_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e) {
            await RefreshSelectedProduct();
        }
        /// <summary>
        /// Full reload for the product focused in the tree. The order matters: the season list and
        /// the price group list must be set before RefreshPriceOption reads them.
        /// </summary>
        private async Task RefreshSelectedProduct() {
            // The hourglass stays until all four awaited steps finish, because the using block
            // ends after the last await.
            using (new HourGlassII()) {
                // Because an operator node carries its first product as Tag, focusing a group
                // loads that product.
                var selectedProduct = GetSelectedNode(treeProducts)?.Tag as Product;
                if (selectedProduct != null) {
                    // Components load first so the grid, label and NewRecordParams match the
                    // product before pricing is read.
                    await RefreshComponentDisplay(selectedProduct);
                    await RefreshPriceSeason(selectedProduct.Fk_Contact);
                    // Also resets _CustomPriceGroup to null, so the pivot for a new product starts
                    // on default pricing.
                    await RefreshPriceGroupDroplist(selectedProduct.Fk_Product);
                    await RefreshPriceOption();
                }
            }
        }

        /// <summary>
        /// Components are filtered by product and ordered by Priority. New components added through
        /// the Add button are tied to this product through NewRecordParams.
        /// </summary>
        private async Task RefreshComponentDisplay(Product product) {
            if (product != null) {
                // The filter is built from the integer key, so product 42 gives the filter
                // "ProductID = 42".
                var table = await _DynamicFormAPI.Get_TableData(_DynamicFormModel, $"ProductID = {product.Fk_Product}");
                _BindingSource1.DataSource = table;
                // Sorting by Priority is ascending and is set again each time, because a new
                // DataSource is assigned just before.
                _BindingSource1.Sort = $"Priority";
                productLabel.Text = $"{product.Name}";
                // Add button rows inherit this ProductID, so they belong to the product shown in
                // the label.
                this._DynamicEventHelper.NewRecordParams = new { ProductID = product.Fk_Product };
            }
        }
        /// <summary>
        /// Seasons belong to a contact, so the list is reloaded only when the product's contact
        /// changes; moving between products of the same contact keeps the chosen season.
        /// </summary>
        private async Task RefreshPriceSeason(int fk_Contact) {
            if (fk_Contact != _SelectedContact) {
                // Only a contact change reaches the server. For example, moving between two
                // products of contact 7 keeps the list, while moving to a product of contact 9
                // reloads it and picks that contact's current season.
                var seasonList = await _OperatorSetupAPI.Get_PriceSeasons(fk_Contact);
                // Each season's Fk_PriceSeason is the value and its SeasonStart is the displayed
                // text. _Selected later returns the PriceSeason object behind the chosen value.
                lstPriceSeason._SetLookup(seasonList, nameof(WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.PriceSeason.Fk_PriceSeason), nameof(WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.PriceSeason.SeasonStart));
                // Defaults to the current season: the last in list order that started on or before
                // today; with no such season the selection is null and the pivot stays unloaded.
                lstPriceSeason.EditValue = seasonList.Where(p => p.StartDateTime<= DateTime.Today).LastOrDefault()?.Fk_PriceSeason;
                // Recorded only after the list and default selection are set. If the load throws,
                // the next call for the same contact tries again.
                _SelectedContact = fk_Contact;
            }
        }
        #endregion

        #region Specific prices Tab

        /// <summary>
        /// Remembers which component the price groups grid shows, because Save and row deletion
        /// later act on this ID, not on the grid's current row.
        /// </summary>
        private async Task RefreshPriceGroups(int prodCompID) {
            // Set before the await, so Save and row deletes target the newly chosen component even
            // while its rows are still loading.
            _CurrentProdCompID = prodCompID;

            var prodAccPriceCodes = await _OperatorSetupAPI.Get_ProductAccountPriceCode(prodCompID);
            // SaveProductAccountPricecode reads this DataSource back as List<PriceGroup>, so the
            // grid's edits are what get saved.
            bsPriceGroups.DataSource = prodAccPriceCodes;
        }
        /// <summary>
        /// Resets the price group filter for a new product. The change handler is detached so
        /// clearing the value does not start a pricing refresh before the new list is in place.
        /// </summary>
        private async Task RefreshPriceGroupDroplist(int productID) {
            lstPriceGroup.EditValueChanged -= lstPriceGroup_EditValueChanged;
            lstPriceGroup.EditValue = null;

            // Price groups are read for all components of the product, not only the current one.
            var prodAccPriceCodes = await _OperatorSetupAPI.Get_AllProductAccountPriceCode(productID);
            // Only distinct account codes are offered, since one account code can have several
            // component rows.
            lstPriceGroup.Properties.DataSource = prodAccPriceCodes.Select(p => p.AccountCode).Distinct().ToList();
            // Shown while EditValue is null, which is also the state that requests default
            // pricing.
            lstPriceGroup.Properties.NullText = "Default pricing";
            // The list is disabled when the product has no price groups, leaving only default
            // pricing.
            lstPriceGroup.Enabled = prodAccPriceCodes.Count > 0;
            // Cleared alongside the editor, so that the next pivot load asks for default pricing.
            _CustomPriceGroup = null;
            // The designer subscribes this handler once. Pairing each detach here with this attach
            // keeps a single subscription after a normal load.
            lstPriceGroup.EditValueChanged += lstPriceGroup_EditValueChanged;
        }

        #endregion

        #region Price Option Pivot
        /// <summary>
        /// Rebuilds the pricing pivot for the selected product and season. Nothing happens until
        /// both are set.
        /// </summary>
        private async Task RefreshPriceOption() {
            // The hourglass covers both the pricing fetch and the shared price code check below.
            using (new HourGlassII()) {
                var selectedProduct = GetSelectedNode(treeProducts)?.Tag as Product;
                // _Selected is read as a PriceSeason object. With no season chosen it is null and
                // nothing is rebuilt.
                var selectedSeason = lstPriceSeason._Selected as PriceSeason;

                if (!selectedProduct.IsNullOrEmpty() && !selectedSeason.IsNullOrEmpty()) {
                    // A null price group returns default pricing; a group name returns that
                    // group's pricing, with IsCustom marking the price codes it overrides.
                    var data = await _OperatorSetupAPI.Get_ProductPricing(selectedProduct.Fk_Product, selectedSeason.Fk_PriceSeason, _CustomPriceGroup);
                    // Columns are cleared before the new data source is bound so that price codes
                    // from the previous product or season do not stay in the view.
                    gridPriceOptionView.Columns.Clear();

                    // Lists the price codes the selected group overrides. The column loop uses it
                    // to lock every other price column while a group is chosen.
                    var customPrices = data.Where(p => p.IsCustom).Select(p => p.PriceCode).Distinct().ToList();

                    // PivotData reads chkShowNotUsed and chkIncGst at this moment, so both
                    // checkboxes change the table built here.
                    gridPriceOption.DataSource = PivotData(data);
                    // Saved here because SavePricingData reads these IDs rather than the current
                    // selections, which may have changed by then.
                    _ProductID = selectedProduct.Fk_Product;
                    _PriceSeasonID = selectedSeason.Fk_PriceSeason;
                    
                    // Total is unbound, and its values come from
                    // GridPriceOptionView_CustomUnboundColumnData.
                    var gridCol = gridPriceOptionView.Columns.AddVisible("Total");
                    // A Decimal unbound type lets the grid ask
                    // GridPriceOptionView_CustomUnboundColumnData for a value on each row.
                    gridCol.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
                    gridCol.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    // The "c2" format shows currency with two decimals, matching the price columns
                    // set below.
                    gridCol.DisplayFormat.FormatString = "c2";
                    gridCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                    // Every column is styled here, both the ones generated from the DataTable and
                    // the Total column added above.
                    foreach (GridColumn col in gridPriceOptionView.Columns) {
                        // OptionCode and Total share one style: read-only, grey background and 80
                        // pixels wide.
                        if (col.FieldName._Same("OptionCode") || col.FieldName._Same("Total")) {
                            col.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
                            col.OptionsColumn.AllowEdit = false;
                            col.OptionsColumn.ReadOnly = true;
                            col.Width = 80;
                            col.OptionsColumn.FixedWidth = true;
                        }
                        else if (col.FieldName._Same("OptionName")) {
                            col.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
                            col.OptionsColumn.AllowEdit = false;
                            col.OptionsColumn.ReadOnly = true;
                            col.Width = 150;
                            col.OptionsColumn.FixedWidth = true;
                        }
                        else {
                            col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            col.DisplayFormat.FormatString = "c2";
                            col.Width = 80;
                            col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                            col.OptionsColumn.FixedWidth = true;
                            // The read-only flag is cleared explicitly, and only AllowEdit is
                            // turned off for locked columns below.
                            col.OptionsColumn.ReadOnly = false;

                            // While a price group is selected, only price codes it has custom
                            // prices for stay editable; the rest are greyed out as default prices.
                            if (lstPriceGroup.EditValue != null && !customPrices.Any(p => p == col.FieldName) ) {
                                col.OptionsColumn.AllowEdit = false;
                                col.AppearanceHeader.ForeColor = System.Drawing.Color.Gray;
                                col.AppearanceCell.ForeColor = System.Drawing.Color.Gray;
                            }
                        }
                    }                    

                    // Warns when any price code shown here is also used by another product, since
                    // editing it changes their pricing too.
                    List<string> priceCodes = data.Select(p => p.PriceCode).Distinct().ToList();
                    // All price codes go in one request as a comma-joined list.
                    var prods = await _OperatorSetupAPI.Get_PriceCodeConsumers(priceCodes._Join(","));
                    // Products sharing a code are listed by Code. For example, codes used by this
                    // product and by products coded B and A give the text "A, B".
                    var others = prods.Where(p => p.Fk_Product != selectedProduct.Fk_Product).OrderBy(p => p.Code).Select(p => p.Code).ToList();
                    if (others.Any()) {
                        TxtAlert.Text = $"Price codes also used by products: {others.Join(", ")}";
                        LayoutTxtAlert.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    } else 
                        LayoutTxtAlert.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    
                }
            }
        }
        #endregion

        #region Product BIN

        /// <summary>
        /// Builds a two-level tree: one node per operator and its products under it, sorted by
        /// name. Child IDs are prefixed with the group ID so they stay unique across operators.
        /// </summary>
        private async Task PopulateProductTree() {
            // Products are fetched once and grouped on the client by OperatorName.
            var products = await _OperatorSetupAPI.Get_Products(0, true);

            var GenericTreeNodes = new List<GenericTreeNode>();
            foreach (var ownerGroup in products.GroupBy(p => p.OperatorName)) {
                // The group ID comes from the operator name. An operator named Blue gives
                // "group.Blue", and its product 42 gets "group.Blue.42".
                var groupID = $"group.{ownerGroup.Key}";
                // The group node's Tag is the group's first product, which is why GetSelectedNode
                // can return a product for an operator node.
                var groupLabel = new GenericTreeNode() {
                    ID = groupID,
                    Caption = ownerGroup.Key,
                    Tag = ownerGroup.First()
                };
                GenericTreeNodes.Add(groupLabel);
                // Products are sorted by name inside each operator. The group order follows the
                // order in which the operators first appear in the list.
                foreach (var product in ownerGroup.OrderBy(p => p.Name)) {
                    GenericTreeNodes.Add(new GenericTreeNode() {
                        ID = $"{groupLabel.ID}.{product.Fk_Product.ToString()}",
                        Caption = $"{product.Name} ({product.Code})",
                        ParentID = groupID,
                        Tag = product
                    });
                }
            }

            // Sets KeyFieldName to ID and ParentFieldName to ParentID before the list is bound, so
            // the tree builds the hierarchy from the GenericTreeNode fields.
            FormatTreeStandard(treeProducts);

            treeProducts.DataSource = GenericTreeNodes;
            // All groups open at once, so every product is visible and the find box can search
            // them.
            treeProducts.ExpandAll();
        }

        /// <summary>
        /// Pivots the flat pricing list into one row per option code and one decimal column per
        /// distinct price code, after the two fixed text columns.
        /// </summary>
        private DataTable PivotData(List<ProductPricing> data) {
            // The table is rebuilt from scratch on each call. Nothing is reused from the table
            // bound before.
            DataTable pivotTable = new DataTable("gridData");

            DataColumn idColumn = new DataColumn("OptionCode", Type.GetType("System.String"));
            pivotTable.Columns.Add(idColumn);

            var descriptionCol = new DataColumn("OptionName", Type.GetType("System.String"));
            pivotTable.Columns.Add(descriptionCol);

            // Entries with no price code get no column.
            foreach (var colHeaderText in data.Where(p => p.PriceCode._HasValue()).Select(p => p.PriceCode).Distinct().ToList()) {
                // Each column is named by its price code. The loop at the end and
                // PricingDatableToList both find it by that name.
                var col = pivotTable.Columns.Add(colHeaderText, Type.GetType("System.Decimal"));
                col.AllowDBNull = true;
                col.DefaultValue = null;
                col.Caption = colHeaderText;
            }
            List<string> optionCodes = null;
            // With "Show all price options" unchecked, only options with at least one price get a
            // row.
            if (chkShowNotUsed.Checked) {
                // With the checkbox on, every option that has a price code entry gets a row, even
                // if it has no price. Rows follow ListOrder.
                optionCodes = data.Where(p => p.PriceCode.HasValue())
                              .OrderBy(p => p.ListOrder).Select(p => p.OptionCode).Distinct().ToList();
            } else {
                // With the checkbox off, an option needs at least one non-null UnitSellInc. For
                // example, an option whose only entry has a null price gets no row.
                optionCodes = data.Where(p => p.PriceCode.HasValue() && p.UnitSellInc != null)
                              .OrderBy(p => p.ListOrder).Select(p => p.OptionCode).Distinct().ToList();
            }
            foreach (string priceOption in optionCodes) {
                // An argument-less Add appends a row whose price cells stay empty until the
                // entries below fill them.
                DataRow row = pivotTable.Rows.Add();
                row[idColumn] = priceOption;
                // The option name is taken from the first entry for that option code.
                row[descriptionCol] = data.Where(p => p.OptionCode == priceOption).Select(p=>p.OptionName).FirstOrDefault();
            }

            // Each entry fills one cell. When two entries share an option and a price code, the
            // later one overwrites the earlier.
            foreach (var point in data) {
                // Single quotes are doubled for the DataTable filter syntax, so an option code O'K
                // is searched as 'O''K'.
                var idcolVal = point.OptionCode?.Replace("'", "''");
                // Each entry runs its own Select over the table, looking up its row by option code
                // text.
                var row = pivotTable.Select($"OptionCode = '{idcolVal}'").FirstOrDefault();
                // Entries whose option has no row, such as unpriced options while the filter is
                // on, are dropped.
                if (row != null) {
                    var column = pivotTable.Columns[point.PriceCode];
                    if (point.UnitSellInc != null) {
                        if (chkIncGst.Checked) {
                            // With GST shown, the stored tax-inclusive amount goes into the cell
                            // unchanged.
                            row[column] = point.UnitSellInc;
                        } else {
                            // With "Inc GST" unchecked, cells show the amount with tax removed;
                            // PricingDatableToList adds it back before saving.
                            var amount = App.Session.TaxCalculator.RemoveTax(point.UnitSellInc ?? 0);
                            row[column] = amount;
                        }
                    } else {
                        // A null price becomes DBNull, which getTotalValue skips and
                        // PricingDatableToList turns back into null.
                        row[column] = DBNull.Value;
                    }
                }
            }

            return pivotTable;
        }
        /// <summary>
        /// Flattens the pivot back into one ProductPricing per option and price code. Empty cells
        /// become null prices rather than being left out.
        /// </summary>
        private List<ProductPricing> PricingDatableToList() {
            List<ProductPricing> results = new List<ProductPricing>();
            // This is the table PivotData built and the grid edits in place, so cell edits are
            // already present.
            var dataTable = gridPriceOption.DataSource as DataTable;
            foreach (DataRow row in dataTable.Rows) {
                // Index 2 is the first price code column, after OptionCode and OptionName, and
                // advances in step with the price columns.
                int colIndex = 2;
                // Visits the columns in table order, so colIndex always names the same column as
                // col.
                foreach (DataColumn col in dataTable.Columns) {
                    // Column 0 is always OptionCode, because PivotData adds it first.
                    var optionCode = row[0].ToString();
                    if (col.ColumnName._Same("OptionCode")) continue;
                    if (col.ColumnName._Same("OptionName")) continue;
                    
                    // Reading stops at a column named Column1; any columns after it are not read.
                    if (col.ColumnName._Same("Column1")) break;
                    // For columns OptionCode, OptionName, P1 and P2, P1 is read at index 2 and P2
                    // at index 3.
                    if (row[colIndex] != DBNull.Value) {
                        decimal sellPrice = Convert.ToDecimal(row[colIndex]);
                        // Cells shown without tax are converted back, so stored values are always
                        // tax inclusive.
                        if (!chkIncGst.Checked) sellPrice = App.Session.TaxCalculator.AddTax(sellPrice);

                        // Fk_PriceCode stays 0 here. SavePricingData matches on price code text
                        // and saves the server's own rows, not these.
                        results.Add(new ProductPricing() {
                            Fk_PriceCode = 0, Fk_PriceSeason = _PriceSeasonID, Fk_Product = _ProductID,
                            OptionCode = optionCode, PriceCode = col.ColumnName, UnitSellInc = sellPrice
                        });
                    } else {
                        // Empty cells still produce an entry, so clearing a price can be compared
                        // with the server and saved as null.
                        results.Add(new ProductPricing() {
                            Fk_PriceCode = 0, Fk_PriceSeason = _PriceSeasonID, Fk_Product = _ProductID,
                            OptionCode = optionCode, PriceCode = col.ColumnName, UnitSellInc = null
                        });
                    }
                    // Advances only for price columns, because the two fixed columns skip ahead
                    // via continue before this line.
                    colIndex++;
                }
            }
            return results;
        }
        /// <summary>
        /// Saves only the cells whose value differs from what the server now returns for the same
        /// product, season, price group, price code and option; cells with no match are not saved.
        /// </summary>
        private async Task SavePricingData() {
            // No pivot is loaded while the product has no season, so there are no prices to save.
            if (gridPriceOption.DataSource == null) return;
            List<ProductPricing> toSave = new List<ProductPricing>();
            // Cell values are converted back to tax-inclusive amounts before they are compared.
            var rawData = PricingDatableToList();
            // A fresh server copy under the same product, season and group, so edits are compared
            // with current stored values.
            var rawDataExisting = await _OperatorSetupAPI.Get_ProductPricing(_ProductID, _PriceSeasonID, _CustomPriceGroup);

            foreach (var item in rawData) {
                // Rows are matched by product, season, price code and option code. Fk_PriceCode is
                // not used, since the pivot rows carry 0 there.
                var matched = rawDataExisting.Where(p => p.Fk_Product == item.Fk_Product && p.Fk_PriceSeason == item.Fk_PriceSeason
                                && p.PriceCode._SameTim(item.PriceCode, false) && p.OptionCode._SameTim(item.OptionCode, false)).FirstOrDefault();
                if (matched != null) {
                    // Nullable comparison: server 10.00 against a cell of 12.00 is saved, a
                    // cleared cell against 10.00 is saved as null, and two nulls are not saved.
                    if (matched.UnitSellInc != item.UnitSellInc) {
                        // OldSellPrice keeps the previous value for the confirmation message.
                        matched.OldSellPrice = matched.UnitSellInc;
                        matched.UnitSellInc = item.UnitSellInc;
                        // The server's own row is edited and queued, so its other fields, such as
                        // Fk_PriceCode, go back unchanged.
                        toSave.Add(matched);
                    }
                }
            }
            string alertMsg = null;
            // Builds one confirmation line per option, for example "OPT1      (P1 $10.00 =>
            // $12.00, P2 $8.00 => $9.50)".
            foreach (var group in toSave.GroupBy(p => p.OptionCode)) {
                var priceChanges = group.Select(p => $"{p.PriceCode} {p.OldSellPrice:$0.00} => {p.UnitSellInc:$0.00}").ToList();
                string line = priceChanges._Join(", ");
                // The first option starts the message and each later option is appended on a new
                // line.
                alertMsg = alertMsg._AppendNewLine($"{group.Key}      ({line})");
            }
            // With no changes, nothing is shown or saved.
            if (alertMsg.HasValue()) {
                // The dialog lists every pending change before anything is written.
                var result = NxDialog.YesNo(this, alertMsg, "Save pricing changes", true);
                using (new HourGlassII()) {
                    // Choosing No writes nothing and leaves the edited cells in the pivot.
                    if (result == DialogResult.Yes) {
                       await _OperatorSetupAPI.Put_ProductPricing(toSave);
                        // Rebuilding after the write shows the stored values and updates the
                        // shared price code alert.
                        await RefreshPriceOption();
                    }   
                }
            }
        }
        /// <summary>
        /// Save order: price groups of the current component, then the pivot prices, then the
        /// component rows, followed by a reload of both.
        /// </summary>
        private async void SaveButton_Click(object sender, EventArgs e) {
            // CurrentChanged is detached during the save so the save and reload do not reload
            // price groups mid-save, and it is reattached at the end.
            _BindingSource1.CurrentChanged -= _BindingSource1_CurrentChanged;
            // Commits any pending edit in the component grid before the rows are saved.
            _BindingSource1.EndEdit();

            // Uses the component whose price groups are displayed. If the grid's current row
            // differs, this throws and the later save steps do not run.
            await SaveProductAccountPricecode(_CurrentProdCompID);

            // Prices are saved before the component rows, under the product and season remembered
            // by RefreshPriceOption.
            await SavePricingData(); 

            // The component rows are saved last, after the EndEdit above has committed the grid's
            // pending edit.
            await _DynamicEventHelper.DoSave(_BindingSource1, true);

            // Reloads the groups for the same component ID, because CurrentChanged is still
            // detached here.
            await RefreshPriceGroups(_CurrentProdCompID);
            await RefreshPriceOption();

            // Reattached only after both reloads, so changes of the current row made during the
            // save load no price groups.
            _BindingSource1.CurrentChanged += _BindingSource1_CurrentChanged;
        }

        /// <summary>
        /// Sends the price group rows shown for a component to the server. Nothing is sent when the
        /// grid has no current row.
        /// </summary>
        public async Task SaveProductAccountPricecode(int prodCompID) {

            DataRowView dataRowView = (DataRowView)_BindingSource1.Current;
            // With no current row there is no component to compare against, so the save is skipped
            // quietly.
            if (dataRowView == null) return;

            int prodCompIDInRow = (int)dataRowView.Row["PrimaryKey"];
            // Guards against writing one component's price groups under another component, when
            // the grid's current row is no longer the one whose groups are shown.
            if (prodCompID != prodCompIDInRow) throw new Exception("Product componentID does not agree with contents of the data grid");

            // This is the list the grid edits, so it holds the grid's current rows, edits
            // included.
            var prodAccPriceCodes = bsPriceGroups.DataSource as List<PriceGroup>;

            await _OperatorSetupAPI.Put_ProductAccountPriceCode(prodCompID, prodAccPriceCodes);
        }
        #endregion

        #region Treelist stylising
        /// <summary>
        /// Shows the tree as an indented list with expand buttons, no column headers, grid lines or
        /// indicator.
        /// </summary>
        private void FormatTreeStandard(DevExpress.XtraTreeList.TreeList treeList) {
            treeList.OptionsView.ShowButtons = true;
            treeList.OptionsView.ShowColumns = false;
            treeList.OptionsView.ShowHorzLines = false;
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsView.ShowRoot = true;
            treeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            treeList.OptionsView.ShowVertLines = false;
            treeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeView;
            // The key and parent field names match the ID and ParentID fields set in
            // PopulateProductTree.
            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "ParentID";
            // Adds a column bound to Caption, the text PopulateProductTree puts in each node.
            treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn() { FieldName = "Caption" });
        }

        /// <summary>
        /// Only the first selected node is used.
        /// </summary>
        private GenericTreeNode GetSelectedNode(DevExpress.XtraTreeList.TreeList treeList) {
            // With nothing selected, callers receive null and their null checks stop further
            // loading.
            if (treeList.Selection.Count == 0)
                return null;

            var selectedNode = treeList.Selection.FirstOrDefault();
            // GetDataRecordByNode maps the tree node back to the GenericTreeNode item it was built
            // from.
            return treeList.GetDataRecordByNode(selectedNode) as GenericTreeNode;
        }
        #endregion

        #region Copy stuff

        /// <summary>
        /// A cleared list means default pricing, which is requested with a null group.
        /// </summary>
        private async void lstPriceGroup_EditValueChanged(object sender, EventArgs e) {
            // A cleared list gives null, and a chosen account code is sent as its text.
            _CustomPriceGroup = lstPriceGroup.EditValue != null ? lstPriceGroup.EditValue.ToString()  : null;
            await RefreshPriceOption();
        }

        /// <summary>
        /// Copies the selected product's prices from another season of the same contact into the
        /// season now selected. The destination season is left out of the choices.
        /// </summary>
        private async Task CopySeason() {
            // With no season selected there is no destination, so nothing is offered.
            var destinationSeason = lstPriceSeason._Selected as PriceSeason;
            if (destinationSeason == null) return;
            var selectedProduct = GetSelectedNode(treeProducts)?.Tag as Product;

            // Seasons are fetched again for the product's contact, so the choice includes any
            // added since the list was loaded.
            var seasons = await _OperatorSetupAPI.Get_PriceSeasons(selectedProduct.Fk_Contact);

            using (var frm = new Shell.popList()) {
                // The choices are the SeasonStart texts of the other seasons only.
                frm.ShowAsDialogue($"Copying season to: {destinationSeason.SeasonStart}", seasons.Where(p => p.Fk_PriceSeason != destinationSeason.Fk_PriceSeason).Select(p => p.SeasonStart).ToList());
                if (frm.DialogResult == DialogResult.OK) {
                    // The source is found again by its SeasonStart text, so when two seasons share
                    // that text the first one is used.
                    var sourceSeason = seasons.Where(p => p.SeasonStart == frm.SelectedItem).FirstOrDefault();
                    // Choosing No leaves both seasons untouched.
                    if (NxDialogExtra.YesNo(this, $"Copy pricing from <b>{sourceSeason.SeasonStart}</b> to <b>{destinationSeason.SeasonStart}</b>", "Confirm product pricing copy", true) == DialogResult.No)
                        return;

                    // A null group requests default pricing, so only the source season's default
                    // price codes are gathered.
                    var distinctProdsWithPricing = await _OperatorSetupAPI.Get_ProductPricing(selectedProduct.Fk_Product, sourceSeason.Fk_PriceSeason, null);

                    // Entries with Fk_PriceCode 0 are skipped. Each remaining price code is copied
                    // with its own server call.
                    var distinctIDs = distinctProdsWithPricing.Where(p => p.Fk_PriceCode != 0).Select(p => p.Fk_PriceCode).Distinct().ToList();
                    foreach (var ID in distinctIDs)
                        await _OperatorSetupAPI.Put_CopyPricing(sourceSeason.Fk_PriceSeason, destinationSeason.Fk_PriceSeason, ID);

                    // Rebuilds the pivot for the destination season, which is still the selected
                    // one.
                    await RefreshPriceOption();
                }
            }
        }
        /// <summary>
        /// Copies components from another product into the selected one, then reloads the whole
        /// product view.
        /// </summary>
        private async Task CopyProduct() {
            var selectedProduct = GetSelectedNode(treeProducts)?.Tag as Product;
            // All products are fetched again, so the source list can include products not yet in
            // the tree.
            var allProducts = await _OperatorSetupAPI.Get_Products(0, true);

            
            using (var frm = new Shell.popList()) {
                // The current product is left out, so a product cannot be chosen as its own
                // source.
                frm.ShowAsDialogue("Select product to copy from", allProducts.Where(p => p.Fk_Product != selectedProduct.Fk_Product).OrderBy(p=>p.Name).Select(p => $"{p.Name} ({p.Code})").ToList());
                if (frm.DialogResult == DialogResult.OK) {
                    // The source product is found by its "Name (Code)" text, so when two products
                    // share it the first one is used.
                    var selectedSourceProd = allProducts.Where(p => $"{p.Name} ({p.Code})" == frm.SelectedItem).FirstOrDefault();
                    // Choosing No leaves the destination product unchanged.
                    if (NxDialogExtra.YesNo(this, $"Copy product from <b>{selectedSourceProd.Name}</b> to <b>{selectedProduct.Name}</b>", "Confirm season pricing copy", true) == DialogResult.No)
                        return;

                    // The server call takes the source product first, then the destination.
                    await _OperatorSetupAPI.Put_CopyProductComponents(selectedSourceProd.Fk_Product, selectedProduct.Fk_Product);

                    // Reloads the components, seasons, price groups and pivot, so copied
                    // components appear at once.
                    await RefreshSelectedProduct();
                }
            }
        }
        /// <summary>
        /// Each member becomes one item of the Functions menu, and FunctionsMenu_Click switches on
        /// the member stored in the item's Tag.
        /// </summary>
        public enum eFunctionsMenu {
            [System.ComponentModel.Description("Copy product")] 
            CopyProduct,
            [System.ComponentModel.Description("Copy season pricing for all products")]
            CopySeason,
        }
        /// <summary>
        /// Rebuilds the Functions menu each time the arrow is clicked, so the copy caption names
        /// the product selected at that moment.
        /// </summary>
        private void btnFunctions_ArrowButtonClick(object sender, EventArgs e) {
            // A new popup is built on every arrow click and replaces the previous one below.
            DevExpress.Utils.Menu.DXPopupMenu functionsMenu = new DevExpress.Utils.Menu.DXPopupMenu();
            var selectedProduct = GetSelectedNode(treeProducts)?.Tag as Product;
            // Each dictionary key is the enum member, kept in the item's Tag. Its value gives the
            // item's default caption.
            foreach (var outerItem in EnumEx.ToDictionary<eFunctionsMenu>()) {
                DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem(outerItem.Value, FunctionsMenu_Click) { Tag = outerItem.Key };
                // Only CopySeason gets a custom caption. CopyProduct keeps its enum text.
                if ((eFunctionsMenu)outerItem.Key ==  eFunctionsMenu.CopySeason) {
                    // The enum description is replaced here because this copy acts on the selected
                    // product only.
                    item.Caption = $"Copy pricing for selected product - {selectedProduct.Name}";
                }
                functionsMenu.Items.Add(item);
            }

            // Assigning the new popup makes the drop-down show the menu just built.
            this.btnFunctions.DropDownControl = functionsMenu;
        }
        private async void FunctionsMenu_Click(object sender, EventArgs e) {
            // The Tag set in btnFunctions_ArrowButtonClick is cast back to the enum member.
            switch ((eFunctionsMenu)((DevExpress.Utils.Menu.DXMenuItem)sender).Tag) {
                case eFunctionsMenu.CopyProduct:
                    await CopyProduct();
                    break;
                case eFunctionsMenu.CopySeason:
                    await CopySeason();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Highlights price group cells whose account code is not in the price group lookup. The
        /// new-item row is left out because it is still empty.
        /// </summary>
        private void gridPriceGroupView_RowCellStyle(object sender, RowCellStyleEventArgs e) {
            // GetDataSourceRowByKeyValue returns null when no price group has that key, so only
            // unknown account codes are coloured.
            if (e.Column == colAccountCode && riLookupPriceGroup.GetDataSourceRowByKeyValue(e.CellValue) == null && !gridPriceGroupView.IsNewItemRow(e.RowHandle)) {
                // This is the same pink the designer gives TxtAlert, tying the unknown codes to
                // the alert style.
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            }
        }

        /// <summary>
        /// Replaces the row context menu with a single delete item that carries the row's
        /// Fk_ProdAccPriceCode. Header and empty-area menus are left as they are.
        /// </summary>
        private void gridPriceGroupView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) {

            GridView view = (GridView)sender;
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row) {
                // Negative row handles, such as the new-item row, keep the default menu.
                if (e.HitInfo.RowHandle >= 0) {
                    var priceGroup = view.GetRow(e.HitInfo.RowHandle) as PriceGroup;
                    e.Menu.Items.Clear();
                    // The menu item carries the row key, so the click handler does not depend on
                    // which row is focused later.
                    e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Delete this row", PriceGroupMenu_Click) { Tag = priceGroup.Fk_ProdAccPriceCode });
                }
            }
        }
        /// <summary>
        /// The delete goes straight to the server without confirmation and is not held back until
        /// Save; the grid is then reloaded for the current component.
        /// </summary>
        private async void PriceGroupMenu_Click(object sender, EventArgs e) {
            // The Tag is the Fk_ProdAccPriceCode stored when the menu was built.
            var fk_ProdAccPriceCode = (int)((DevExpress.Utils.Menu.DXMenuItem)sender).Tag;
            await _OperatorSetupAPI.Delete_ProductAccPrice(fk_ProdAccPriceCode);
            // The reload uses _CurrentProdCompID, the component whose groups are on screen.
            await RefreshPriceGroups(_CurrentProdCompID);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutParent;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton CloseButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.LabelControl productLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup DetailPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup ScrollingDetailPanel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// The season list. Its lookup is set in RefreshPriceSeason, and its EditValue is the
        /// chosen Fk_PriceSeason.
        /// </summary>
        private WelraRix.App.UiControls.DropListEx lstPriceSeason;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private System.Windows.Forms.BindingSource priceSeasonOptionBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridPriceOptionView;
        private DevExpress.XtraEditors.SimpleButton AddButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraTreeList.TreeList treeProducts;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit TxtAlert;
        private DevExpress.XtraEditors.CheckEdit chkShowNotUsed;
        private DevExpress.XtraEditors.CheckEdit chkIncGst;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraGrid.GridControl gridPriceGroup;
        private DevExpress.XtraGrid.Views.Grid.GridView gridPriceGroupView;
        /// <summary>
        /// The designer gives it a PriceGroup type so the grid columns exist before data arrives.
        /// RefreshPriceGroups later swaps in a List&lt;PriceGroup&gt;.
        /// </summary>
        private System.Windows.Forms.BindingSource bsPriceGroups;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_ProdAccPriceCode;
        private DevExpress.XtraGrid.Columns.GridColumn colProdCompID;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountCode;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PriceCode;
        private DevExpress.XtraGrid.Columns.GridColumn colProdAccPriceNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupPriceGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupPriceCode;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup detailsTab;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup pricegroupTab;
        private DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraGrid.GridControl gridPriceOption;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        /// <summary>
        /// Hidden in the constructor and shown by RefreshPriceOption only when other products share
        /// the price codes shown.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem LayoutTxtAlert;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        /// <summary>
        /// The price group filter. Its items are account codes from RefreshPriceGroupDroplist, and
        /// its handler rebuilds the pivot.
        /// </summary>
        private WelraRix.App.UiControls.DropListEx lstPriceGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.DropDownButton btnFunctions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.LabelControl HeaderLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

        /// <summary>
        /// Disposes the designer container, which holds the two binding sources created with
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls. It wires the Functions arrow, the price group grid's
        /// style and menu events, the price group list and Save. The other handlers are hooked in
        /// PrepareForm.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductSetupForm));
            this.layoutParent = new DevExpress.XtraLayout.LayoutControl();
            this.btnFunctions = new DevExpress.XtraEditors.DropDownButton();
            this.chkShowNotUsed = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl7 = new DevExpress.XtraLayout.LayoutControl();
            this.gridPriceGroup = new DevExpress.XtraGrid.GridControl();
            this.bsPriceGroups = new System.Windows.Forms.BindingSource(this.components);
            this.gridPriceGroupView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_ProdAccPriceCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdCompID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLookupPriceGroup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colFk_PriceCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLookupPriceCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colProdAccPriceNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.HeaderLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.ScrollingDetailPanel = new DevExpress.XtraLayout.LayoutControlGroup();
            this.DetailPanel = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.pricegroupTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.detailsTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.lstPriceGroup = new WelraRix.App.UiControls.DropListEx();
            this.gridPriceOption = new DevExpress.XtraGrid.GridControl();
            this.gridPriceOptionView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TxtAlert = new DevExpress.XtraEditors.TextEdit();
            this.chkIncGst = new DevExpress.XtraEditors.CheckEdit();
            this.AddButton = new DevExpress.XtraEditors.SimpleButton();
            this.lstPriceSeason = new WelraRix.App.UiControls.DropListEx();
            this.productLabel = new DevExpress.XtraEditors.LabelControl();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutTxtAlert = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.treeProducts = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.priceSeasonOptionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutParent)).BeginInit();
            this.layoutParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowNotUsed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).BeginInit();
            this.layoutControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPriceGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPriceGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPriceGroupView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupPriceGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupPriceCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollingDetailPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pricegroupTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPriceGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPriceOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPriceOptionView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAlert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncGst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPriceSeason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutTxtAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceSeasonOptionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutParent
            // 
            this.layoutParent.Controls.Add(this.btnFunctions);
            this.layoutParent.Controls.Add(this.chkShowNotUsed);
            this.layoutParent.Controls.Add(this.layoutControl1);
            this.layoutParent.Controls.Add(this.layoutControl3);
            this.layoutParent.Controls.Add(this.layoutControl2);
            this.layoutParent.Controls.Add(this.SaveButton);
            this.layoutParent.Controls.Add(this.CloseButton);
            this.layoutParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutParent.Location = new System.Drawing.Point(2, 2);
            this.layoutParent.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.layoutParent.Name = "layoutParent";
            this.layoutParent.Root = this.Root;
            this.layoutParent.Size = new System.Drawing.Size(1381, 610);
            this.layoutParent.TabIndex = 0;
            this.layoutParent.Text = "layoutControl1";
            // 
            // btnFunctions
            // 
            this.btnFunctions.Location = new System.Drawing.Point(5, 564);
            this.btnFunctions.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnFunctions.Name = "btnFunctions";
            this.btnFunctions.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnFunctions.Size = new System.Drawing.Size(129, 39);
            this.btnFunctions.StyleController = this.layoutParent;
            this.btnFunctions.TabIndex = 166;
            this.btnFunctions.Text = "Functions";
            this.btnFunctions.ArrowButtonClick += new System.EventHandler(this.btnFunctions_ArrowButtonClick);
            // 
            // chkShowNotUsed
            // 
            this.chkShowNotUsed.Location = new System.Drawing.Point(349, 572);
            this.chkShowNotUsed.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.chkShowNotUsed.Name = "chkShowNotUsed";
            this.chkShowNotUsed.Properties.Caption = "Show all price options";
            this.chkShowNotUsed.Size = new System.Drawing.Size(163, 24);
            this.chkShowNotUsed.StyleController = this.layoutParent;
            this.chkShowNotUsed.TabIndex = 162;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.layoutControl7);
            this.layoutControl1.Controls.Add(this.HeaderLabel);
            this.layoutControl1.Controls.Add(this.layoutControl4);
            this.layoutControl1.Location = new System.Drawing.Point(1045, 6);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.DetailPanel;
            this.layoutControl1.Size = new System.Drawing.Size(331, 554);
            this.layoutControl1.TabIndex = 10;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControl7
            // 
            this.layoutControl7.Controls.Add(this.gridPriceGroup);
            this.layoutControl7.Location = new System.Drawing.Point(42, 79);
            this.layoutControl7.Name = "layoutControl7";
            this.layoutControl7.Root = this.layoutControlGroup7;
            this.layoutControl7.Size = new System.Drawing.Size(279, 465);
            this.layoutControl7.TabIndex = 6;
            this.layoutControl7.Text = "layoutControl7";
            // 
            // gridPriceGroup
            // 
            this.gridPriceGroup.DataSource = this.bsPriceGroups;
            this.gridPriceGroup.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.gridPriceGroup.Location = new System.Drawing.Point(2, 2);
            this.gridPriceGroup.MainView = this.gridPriceGroupView;
            this.gridPriceGroup.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.gridPriceGroup.Name = "gridPriceGroup";
            this.gridPriceGroup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLookupPriceCode,
            this.riLookupPriceGroup});
            this.gridPriceGroup.Size = new System.Drawing.Size(275, 461);
            this.gridPriceGroup.TabIndex = 4;
            this.gridPriceGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridPriceGroupView});
            // 
            // bsPriceGroups
            // 
            this.bsPriceGroups.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.OperatorSetupBO.PriceGroup);
            // 
            // gridPriceGroupView
            // 
            this.gridPriceGroupView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_ProdAccPriceCode,
            this.colProdCompID,
            this.colAccountCode,
            this.colFk_PriceCode,
            this.colProdAccPriceNote});
            this.gridPriceGroupView.CustomizationFormBounds = new System.Drawing.Rectangle(1143, 442, 326, 284);
            this.gridPriceGroupView.GridControl = this.gridPriceGroup;
            this.gridPriceGroupView.Name = "gridPriceGroupView";
            this.gridPriceGroupView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridPriceGroupView.OptionsView.ShowGroupPanel = false;
            this.gridPriceGroupView.OptionsView.ShowIndicator = false;
            this.gridPriceGroupView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridPriceGroupView_RowCellStyle);
            this.gridPriceGroupView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridPriceGroupView_PopupMenuShowing);
            // 
            // colFk_ProdAccPriceCode
            // 
            this.colFk_ProdAccPriceCode.FieldName = "Fk_ProdAccPriceCode";
            this.colFk_ProdAccPriceCode.MinWidth = 24;
            this.colFk_ProdAccPriceCode.Name = "colFk_ProdAccPriceCode";
            this.colFk_ProdAccPriceCode.Width = 94;
            // 
            // colProdCompID
            // 
            this.colProdCompID.FieldName = "ProdCompID";
            this.colProdCompID.MinWidth = 24;
            this.colProdCompID.Name = "colProdCompID";
            this.colProdCompID.Width = 94;
            // 
            // colAccountCode
            // 
            this.colAccountCode.Caption = "Price group";
            this.colAccountCode.ColumnEdit = this.riLookupPriceGroup;
            this.colAccountCode.FieldName = "AccountCode";
            this.colAccountCode.MinWidth = 24;
            this.colAccountCode.Name = "colAccountCode";
            this.colAccountCode.Visible = true;
            this.colAccountCode.VisibleIndex = 0;
            this.colAccountCode.Width = 86;
            // 
            // riLookupPriceGroup
            // 
            this.riLookupPriceGroup.AutoHeight = false;
            this.riLookupPriceGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookupPriceGroup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
            this.riLookupPriceGroup.DisplayMember = "Value";
            this.riLookupPriceGroup.Name = "riLookupPriceGroup";
            this.riLookupPriceGroup.NullText = "";
            this.riLookupPriceGroup.ShowFooter = false;
            this.riLookupPriceGroup.ShowHeader = false;
            this.riLookupPriceGroup.ValueMember = "Key";
            // 
            // colFk_PriceCode
            // 
            this.colFk_PriceCode.AppearanceCell.Options.UseTextOptions = true;
            this.colFk_PriceCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colFk_PriceCode.Caption = "Price code";
            this.colFk_PriceCode.ColumnEdit = this.riLookupPriceCode;
            this.colFk_PriceCode.FieldName = "Fk_PriceCode";
            this.colFk_PriceCode.MinWidth = 24;
            this.colFk_PriceCode.Name = "colFk_PriceCode";
            this.colFk_PriceCode.Visible = true;
            this.colFk_PriceCode.VisibleIndex = 2;
            this.colFk_PriceCode.Width = 84;
            // 
            // riLookupPriceCode
            // 
            this.riLookupPriceCode.AutoHeight = false;
            this.riLookupPriceCode.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.riLookupPriceCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookupPriceCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Data1", "Data1")});
            this.riLookupPriceCode.DisplayMember = "Value";
            this.riLookupPriceCode.Name = "riLookupPriceCode";
            this.riLookupPriceCode.NullText = "";
            this.riLookupPriceCode.ShowFooter = false;
            this.riLookupPriceCode.ShowHeader = false;
            this.riLookupPriceCode.ValueMember = "Key";
            // 
            // colProdAccPriceNote
            // 
            this.colProdAccPriceNote.Caption = "Note";
            this.colProdAccPriceNote.FieldName = "ProdAccPriceNote";
            this.colProdAccPriceNote.MinWidth = 24;
            this.colProdAccPriceNote.Name = "colProdAccPriceNote";
            this.colProdAccPriceNote.Visible = true;
            this.colProdAccPriceNote.VisibleIndex = 1;
            this.colProdAccPriceNote.Width = 121;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19});
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup7.Size = new System.Drawing.Size(279, 465);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.gridPriceGroup;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem19.Size = new System.Drawing.Size(275, 461);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HeaderLabel.Appearance.Options.UseFont = true;
            this.HeaderLabel.Appearance.Options.UseTextOptions = true;
            this.HeaderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.HeaderLabel.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.HeaderLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("HeaderLabel.ImageOptions.Image")));
            this.HeaderLabel.Location = new System.Drawing.Point(37, 4);
            this.HeaderLabel.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.HeaderLabel.Size = new System.Drawing.Size(289, 34);
            this.HeaderLabel.StyleController = this.layoutControl1;
            this.HeaderLabel.TabIndex = 5;
            this.HeaderLabel.Text = "Build products";
            // 
            // layoutControl4
            // 
            this.layoutControl4.Location = new System.Drawing.Point(44, 81);
            this.layoutControl4.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.ScrollingDetailPanel;
            this.layoutControl4.Size = new System.Drawing.Size(275, 461);
            this.layoutControl4.TabIndex = 4;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // ScrollingDetailPanel
            // 
            this.ScrollingDetailPanel.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.ScrollingDetailPanel.GroupBordersVisible = false;
            this.ScrollingDetailPanel.Name = "ScrollingDetailPanel";
            this.ScrollingDetailPanel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 20);
            this.ScrollingDetailPanel.Size = new System.Drawing.Size(275, 461);
            this.ScrollingDetailPanel.TextVisible = false;
            // 
            // DetailPanel
            // 
            this.DetailPanel.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.DetailPanel.ExpandButtonVisible = true;
            this.DetailPanel.ExpandOnDoubleClick = true;
            this.DetailPanel.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.DetailPanel.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.tabbedControlGroup1});
            this.DetailPanel.Name = "DetailPanel";
            this.DetailPanel.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.DetailPanel.Size = new System.Drawing.Size(331, 554);
            this.DetailPanel.TextLocation = DevExpress.Utils.Locations.Left;
            this.DetailPanel.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.HeaderLabel;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(50, 25);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(293, 38);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 38);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.tabbedControlGroup1.SelectedTabPage = this.pricegroupTab;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(293, 511);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.detailsTab,
            this.pricegroupTab});
            // 
            // pricegroupTab
            // 
            this.pricegroupTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem20});
            this.pricegroupTab.Location = new System.Drawing.Point(0, 0);
            this.pricegroupTab.Name = "pricegroupTab";
            this.pricegroupTab.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.pricegroupTab.Size = new System.Drawing.Size(279, 465);
            this.pricegroupTab.Text = "Price groups";
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.layoutControl7;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem20.Size = new System.Drawing.Size(279, 465);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // detailsTab
            // 
            this.detailsTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.detailsTab.Location = new System.Drawing.Point(0, 0);
            this.detailsTab.Name = "detailsTab";
            this.detailsTab.Size = new System.Drawing.Size(279, 465);
            this.detailsTab.Text = "Details";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.layoutControl4;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(279, 465);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.lstPriceGroup);
            this.layoutControl3.Controls.Add(this.gridPriceOption);
            this.layoutControl3.Controls.Add(this.TxtAlert);
            this.layoutControl3.Controls.Add(this.chkIncGst);
            this.layoutControl3.Controls.Add(this.AddButton);
            this.layoutControl3.Controls.Add(this.lstPriceSeason);
            this.layoutControl3.Controls.Add(this.productLabel);
            this.layoutControl3.Controls.Add(this.grid);
            this.layoutControl3.Location = new System.Drawing.Point(345, 4);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.Size = new System.Drawing.Size(698, 558);
            this.layoutControl3.TabIndex = 8;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // lstPriceGroup
            // 
            this.lstPriceGroup._AddButton = false;
            this.lstPriceGroup._ClearButton = false;
            this.lstPriceGroup._MoreButton = false;
            this.lstPriceGroup._ValidateOnCloseup = false;
            this.lstPriceGroup.HighlightIfFocused = true;
            this.lstPriceGroup.Location = new System.Drawing.Point(495, 254);
            this.lstPriceGroup.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.lstPriceGroup.MinimumSize = new System.Drawing.Size(199, 26);
            this.lstPriceGroup.Name = "lstPriceGroup";
            this.lstPriceGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstPriceGroup.Size = new System.Drawing.Size(199, 26);
            this.lstPriceGroup.StyleController = this.layoutControl3;
            this.lstPriceGroup.TabIndex = 162;
            this.lstPriceGroup.EditValueChanged += new System.EventHandler(this.lstPriceGroup_EditValueChanged);
            // 
            // gridPriceOption
            // 
            this.gridPriceOption.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.gridPriceOption.Location = new System.Drawing.Point(2, 310);
            this.gridPriceOption.MainView = this.gridPriceOptionView;
            this.gridPriceOption.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.gridPriceOption.Name = "gridPriceOption";
            this.gridPriceOption.Padding = new System.Windows.Forms.Padding(2);
            this.gridPriceOption.Size = new System.Drawing.Size(692, 246);
            this.gridPriceOption.TabIndex = 14;
            this.gridPriceOption.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridPriceOptionView});
            // 
            // gridPriceOptionView
            // 
            this.gridPriceOptionView.GridControl = this.gridPriceOption;
            this.gridPriceOptionView.Name = "gridPriceOptionView";
            this.gridPriceOptionView.OptionsView.ShowGroupPanel = false;
            this.gridPriceOptionView.OptionsView.ShowIndicator = false;
            // 
            // TxtAlert
            // 
            this.TxtAlert.EditValue = "sdfsdf";
            this.TxtAlert.Location = new System.Drawing.Point(2, 284);
            this.TxtAlert.Margin = new System.Windows.Forms.Padding(4);
            this.TxtAlert.Name = "TxtAlert";
            this.TxtAlert.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.TxtAlert.Properties.Appearance.Options.UseBackColor = true;
            this.TxtAlert.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtAlert.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TxtAlert.Properties.ReadOnly = true;
            this.TxtAlert.Size = new System.Drawing.Size(692, 22);
            this.TxtAlert.StyleController = this.layoutControl3;
            this.TxtAlert.TabIndex = 160;
            // 
            // chkIncGst
            // 
            this.chkIncGst.Location = new System.Drawing.Point(269, 254);
            this.chkIncGst.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.chkIncGst.Name = "chkIncGst";
            this.chkIncGst.Properties.Caption = "Inc GST";
            this.chkIncGst.Properties.ContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.chkIncGst.Size = new System.Drawing.Size(146, 24);
            this.chkIncGst.StyleController = this.layoutControl3;
            this.chkIncGst.TabIndex = 161;
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(568, 2);
            this.AddButton.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(126, 28);
            this.AddButton.StyleController = this.layoutControl3;
            this.AddButton.TabIndex = 15;
            this.AddButton.Text = "Add component";
            // 
            // lstPriceSeason
            // 
            this.lstPriceSeason._AddButton = false;
            this.lstPriceSeason._ClearButton = false;
            this.lstPriceSeason._MoreButton = false;
            this.lstPriceSeason._ValidateOnCloseup = false;
            this.lstPriceSeason.HighlightIfFocused = true;
            this.lstPriceSeason.Location = new System.Drawing.Point(66, 254);
            this.lstPriceSeason.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.lstPriceSeason.MaximumSize = new System.Drawing.Size(202, 32);
            this.lstPriceSeason.MinimumSize = new System.Drawing.Size(199, 26);
            this.lstPriceSeason.Name = "lstPriceSeason";
            this.lstPriceSeason.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lstPriceSeason.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstPriceSeason.Size = new System.Drawing.Size(199, 26);
            this.lstPriceSeason.StyleController = this.layoutControl3;
            this.lstPriceSeason.TabIndex = 11;
            // 
            // productLabel
            // 
            this.productLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.productLabel.Appearance.Options.UseFont = true;
            this.productLabel.Appearance.Options.UseTextOptions = true;
            this.productLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.productLabel.LineColor = System.Drawing.SystemColors.ActiveBorder;
            this.productLabel.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.productLabel.LineVisible = true;
            this.productLabel.Location = new System.Drawing.Point(0, 0);
            this.productLabel.Margin = new System.Windows.Forms.Padding(0);
            this.productLabel.Name = "productLabel";
            this.productLabel.Size = new System.Drawing.Size(564, 32);
            this.productLabel.StyleController = this.layoutControl3;
            this.productLabel.TabIndex = 5;
            this.productLabel.Text = "[Product]";
            // 
            // grid
            // 
            this.grid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.grid.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid.Location = new System.Drawing.Point(2, 34);
            this.grid.MainView = this.gridView1;
            this.grid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 1);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(692, 216);
            this.grid.TabIndex = 4;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.BorderColor = System.Drawing.Color.Black;
            this.layoutControlGroup2.AppearanceGroup.Options.UseBorderColor = true;
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem12,
            this.LayoutTxtAlert,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem18,
            this.layoutControlItem14});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(698, 558);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.grid;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 220);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(104, 220);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(696, 220);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.productLabel;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(213, 22);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 0, 0);
            this.layoutControlItem8.Size = new System.Drawing.Size(566, 32);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.lstPriceSeason;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 252);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(267, 30);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 2, 2, 2);
            this.layoutControlItem12.Size = new System.Drawing.Size(267, 30);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Season:";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(60, 16);
            this.layoutControlItem12.TextToControlDistance = 2;
            // 
            // LayoutTxtAlert
            // 
            this.LayoutTxtAlert.Control = this.TxtAlert;
            this.LayoutTxtAlert.Location = new System.Drawing.Point(0, 282);
            this.LayoutTxtAlert.Name = "LayoutTxtAlert";
            this.LayoutTxtAlert.Size = new System.Drawing.Size(696, 26);
            this.LayoutTxtAlert.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutTxtAlert.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.gridPriceOption;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 308);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(696, 250);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.AddButton;
            this.layoutControlItem13.Location = new System.Drawing.Point(566, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(130, 0);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(130, 29);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(130, 32);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem18.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
            this.layoutControlItem18.Control = this.lstPriceGroup;
            this.layoutControlItem18.Location = new System.Drawing.Point(417, 252);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(279, 30);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(279, 30);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "Price Group:";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(71, 16);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.chkIncGst;
            this.layoutControlItem14.Location = new System.Drawing.Point(267, 252);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.OptionsPrint.AppearanceItem.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.layoutControlItem14.OptionsPrint.AppearanceItem.Options.UseBorderColor = true;
            this.layoutControlItem14.Size = new System.Drawing.Size(150, 30);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.labelControl2);
            this.layoutControl2.Controls.Add(this.treeProducts);
            this.layoutControl2.Location = new System.Drawing.Point(3, 4);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1702, 367, 812, 500);
            this.layoutControl2.OptionsView.ItemBorderColor = System.Drawing.Color.Empty;
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(342, 558);
            this.layoutControl2.TabIndex = 7;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.LineColor = System.Drawing.SystemColors.ActiveBorder;
            this.labelControl2.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new System.Drawing.Point(4, 0);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(338, 30);
            this.labelControl2.StyleController = this.layoutControl2;
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "Products";
            // 
            // treeProducts
            // 
            this.treeProducts.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.treeProducts.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeProducts.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.treeProducts.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeProducts.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeProducts.Location = new System.Drawing.Point(4, 32);
            this.treeProducts.Margin = new System.Windows.Forms.Padding(0);
            this.treeProducts.Name = "treeProducts";
            this.treeProducts.OptionsFind.AlwaysVisible = true;
            this.treeProducts.OptionsFind.FindDelay = 200;
            this.treeProducts.OptionsFind.FindNullPrompt = "search...";
            this.treeProducts.OptionsFind.ShowFindButton = false;
            this.treeProducts.Size = new System.Drawing.Size(334, 524);
            this.treeProducts.TabIndex = 9;
            this.treeProducts.TreeLevelWidth = 12;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "Caption";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
            this.layoutControlGroup1.AppearanceGroup.Options.UseForeColor = true;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(342, 558);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.treeProducts;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 4, 2, 2);
            this.layoutControlItem16.Size = new System.Drawing.Size(340, 528);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl2;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(80, 28);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(340, 30);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // SaveButton
            // 
            this.SaveButton.Appearance.BackColor = System.Drawing.Color.White;
            this.SaveButton.Appearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.SaveButton.Appearance.Options.UseBackColor = true;
            this.SaveButton.Appearance.Options.UseBorderColor = true;
            this.SaveButton.Location = new System.Drawing.Point(1192, 564);
            this.SaveButton.Margin = new System.Windows.Forms.Padding(4);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(91, 42);
            this.SaveButton.StyleController = this.layoutParent;
            this.SaveButton.TabIndex = 6;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(1287, 564);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(4);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(91, 42);
            this.CloseButton.StyleController = this.layoutParent;
            this.CloseButton.TabIndex = 6;
            this.CloseButton.Text = "Close";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.emptySpaceItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem15,
            this.emptySpaceItem5,
            this.layoutControlItem23});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.Root.Size = new System.Drawing.Size(1381, 610);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.SaveButton;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(1189, 558);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 2, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(93, 44);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(513, 558);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(676, 44);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.CloseButton;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem3.Location = new System.Drawing.Point(1282, 558);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 2, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(93, 44);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem2";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.BorderColor = System.Drawing.Color.Black;
            this.layoutControlItem4.AppearanceItemCaption.Options.UseBorderColor = true;
            this.layoutControlItem4.Control = this.layoutControl2;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(342, 558);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.layoutControl3;
            this.layoutControlItem6.Location = new System.Drawing.Point(342, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem6.Size = new System.Drawing.Size(698, 558);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.layoutControl1;
            this.layoutControlItem5.Location = new System.Drawing.Point(1040, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(160, 109);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(335, 558);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem15.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem15.Control = this.chkShowNotUsed;
            this.layoutControlItem15.Location = new System.Drawing.Point(342, 558);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(180, 0);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(121, 32);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem15.Size = new System.Drawing.Size(171, 44);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(133, 558);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(209, 44);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.btnFunctions;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 558);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(133, 43);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(133, 43);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(133, 44);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.AppearanceItemCaption.BackColor = System.Drawing.Color.White;
            this.emptySpaceItem3.AppearanceItemCaption.Options.UseBackColor = true;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 351);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(472, 155);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 192);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(604, 120);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // priceSeasonOptionBindingSource
            // 
            this.priceSeasonOptionBindingSource.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption);
            // 
            // ProductSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1385, 614);
            this.Controls.Add(this.layoutParent);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ProductSetupForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Name = "ProductSetupForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "Products";
            ((System.ComponentModel.ISupportInitialize)(this.layoutParent)).EndInit();
            this.layoutParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowNotUsed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).EndInit();
            this.layoutControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPriceGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPriceGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPriceGroupView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupPriceGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookupPriceCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollingDetailPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pricegroupTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstPriceGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPriceOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPriceOptionView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAlert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncGst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPriceSeason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutTxtAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceSeasonOptionBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
