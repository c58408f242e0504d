/*
 * Manages stock counts for one retail adjustment. The constructor starts PrepareForm without
 * awaiting it. Poke chains DoPokeData onto that task, so the adjustment id, and the first
 * LoadStockCount, only arrive after the count grid's layout, bindings and event handlers exist. On
 * the count tab, choosing a count in GridStockCount loads its items; each edited row or scanned
 * barcode is saved through UpdateRecord. The variance tab pivots every count into one DataTable,
 * with a decimal column per count, and computes the Counted and Variance columns on demand.
 * Finalising hands the adjustment id to the stock management form and closes this one.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.App.Utility;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.RetailBO;
using static WelraRix.Server.Database.BusinessObjects.StockBO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Stock
{
    public partial class StockCountForm : NxForm
    {
        /// <summary>
        /// Both API clients share the session's HttpClientApi instance.
        /// </summary>
        private SetupAPI _SetupAPI = new SetupAPI(App_Session.HttpClientApi);

        private StockAPI _StockAPI = new StockAPI(App_Session.HttpClientApi);

        public DynamicFormAPI _DynamicFormAPI = new DynamicFormAPI();

        private WelraRix.App.Helpers.GridHelper_EditableColumns _GridHelper_EditableColumns;

        /// <summary>
        /// Error provider, layout model and event helper for the StockCount grid; all three are set
        /// up in PrepareCount.
        /// </summary>
        DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _StockCountErr = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
        public DynamicFormModel _StockCountModel;
        DynamicEventHelper _StockCountEventHelper;

        DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _StockCountItemErr = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
        public DynamicFormModel _StockCountItemModel;
        DynamicEventHelper _StockCountItemEventHelper;

        /// <summary>
        /// Set only in DoPokeData. Zero means no adjustment is loaded yet, and
        /// TabControlPanel_SelectedPageChanged does nothing in that state.
        /// </summary>
        private int _CurrentAdjustmentID;
        /// <summary>
        /// Mirrors ChkShowVariance so that gridViewStockReport_CustomRowFilter can read it for each
        /// row without touching the control.
        /// </summary>
        private bool _showOnlyVariance;

        // these are to be regarded as item columns, NOT counts
        private static readonly HashSet<string> _itemColumns = new HashSet<string>
        {
            "Fk_RetailItem",
            "PluCode",
            "ItemName",
            "Supplier",
            "SupplierCode",
            "ItemGroup",
            "UnitsOriginal"
        };

        public StockCountForm()
        {
            InitializeComponent();

            // set the data sources for the grids
            GridStockCount.DataSource = _StockCountBS;
            GridStockCountItem.DataSource = _StockCountItemBS;

            // The task is kept so that Poke can wait on it; data poked before preparation finishes
            // is not lost.
            _PrepareFormTask = PrepareForm();
            // FromCurrentSynchronizationContext captures the context of the thread running the
            // constructor, so the continuation runs on the UI thread only when the form is built
            // there.
            _PrepareFormTask.ContinueWith((x) => CheckPrepareFormTask(), TaskScheduler.FromCurrentSynchronizationContext());  // ensure it relates to the current synchronisation context

            // Stylise the grid ---------------------
            DynamicGridHelper.Stylise(GridStockCountItem, false);
        }
        /// <summary>
        /// PrepareCount must finish first. The handlers below are attached only after the layout
        /// model has been applied, so none of them fire against a half-formatted grid.
        /// </summary>
        private async Task PrepareForm()
        {
            // setup the layout of the counts form
            await PrepareCount();

            // Register and Bind controls to proper objects
            _StockCountBS.CurrentItemChanged += _StockCountBS_CurrentItemChanged;
            // Saves each edited item row as soon as the grid commits it.
            gridViewStockCountItem.RowUpdated += GridViewStockCountItem_RowUpdated;
            // Supplies the values of the unbound Counted and Variance columns that FormatGrid
            // adds.
            gridViewStockReport.CustomUnboundColumnData += GridViewStockReport_CustomUnboundColumnData;
            gridViewStockReport.CellValueChanged += GridViewStockReport_CellValueChanged;
            gridViewStockReport.RowCellStyle += GridViewStockReport_RowCellStyle;

            gridViewStockReport.PopupMenuShowing += GridViewStockReport_PopupMenuShowing;

            // Stylise the Grid ----------------------
            _GridHelper_EditableColumns = new GridHelper_EditableColumns(this.gridViewStockCountItem);
            _GridHelper_EditableColumns = new GridHelper_EditableColumns(this.gridViewStockReport);
        }
        /// <summary>
        /// Fetches the "StockCount" layout model and then uses it, in order, for grid formatting,
        /// the error provider, the event helper, control binding and list loading. Every later step
        /// depends on _StockCountModel, so the fetch has to come first.
        /// </summary>
        private async Task PrepareCount()
        {
            _StockCountModel = await _DynamicFormAPI.Get_TableLayout("StockCount");
            
            // Handle grid -------------------
            await DynamicGridHelper.FormatGrid(GridStockCount, this._StockCountModel);

            // Handle Error Provider ----------------
            _StockCountErr.ContainerControl = this;
            _StockCountErr.DataSource = _StockCountBS;

            // Handle events ------------------------
            _StockCountEventHelper = new DynamicEventHelper(this, _StockCountModel, _StockCountBS);
            _StockCountEventHelper.RegisterCommonControls();

            // Data binding
            DynamicBindingHelper.BindControls(this, _StockCountBS);

            // loading wait pictures and lists
            await DynamicGridHelper.LoadLists(_StockCountModel, GridStockCount, _DynamicFormAPI);

            return;
        }

        /// <summary>
        /// Binds the counts of _CurrentAdjustmentID. When there are none, it disables AddButton and
        /// opens the new-count dialog at once. That dialog calls this method again after a save, so
        /// an adjustment without counts keeps prompting until one is saved or the dialog is
        /// cancelled. Load errors are shown in a dialog and are not rethrown.
        /// </summary>
        private async Task LoadStockCount()
        {
            try
            {
                List<StockCount> stockCounts = await _StockAPI.Get_StockCounts(_CurrentAdjustmentID);

                if (stockCounts.Any())
                {
                    this.AddButton.Enabled = true;
                    // Replacing the list moves the binding source's current item, which raises
                    // _StockCountBS_CurrentItemChanged and loads that count's items.
                    this._StockCountBS.DataSource = stockCounts;
                }
                else
                {
                    this.AddButton.Enabled = false;
                    await NewStockCountPerson();
                }
            }
            catch (Exception e)
            {
                NxDialogExtra.Critical(this, "Error loading adjustment: " + e.Message, "Error");
            }
        }
        /// <summary>
        /// Replaces the item grid's list wholesale. TxtScanItem_KeyPress casts this DataSource back
        /// to List&lt;StockCountItem&gt;, so it has to stay a List.
        /// </summary>
        private async Task LoadStockCountItems(int fkStockCount)
        {
            List<StockCountItem> stockCountItems = await _StockAPI.Get_StockCountItems(fkStockCount);

            this._StockCountItemBS.DataSource = stockCountItems;
        }

        /// <summary>
        /// Runs whenever the current count changes. When Current is not a StockCount, for example
        /// with an empty list, the item grid keeps its previous rows.
        /// </summary>
        private async void _StockCountBS_CurrentItemChanged(object sender, EventArgs e)
        {
            if (!(this._StockCountBS.Current is StockCount stockCount))
            {
                return;
            }

            await LoadStockCountItems(stockCount.Fk_StockCount);
        }

        private async void GridViewStockCountItem_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // Commits any pending editor value before the row object is sent.
            gridViewStockCountItem.UpdateCurrentRow();

            if (e.Row == null)
            {
                return;
            }

            StockCountItem stockCountItem = (StockCountItem)e.Row;

            await UpdateRecord(stockCountItem);
        }

        /// <summary>
        /// Fires only for count columns, because FormatGrid makes the item, Counted and Variance
        /// columns read-only. The column's FieldName is the Fk_StockCount written as text by
        /// PivotData, and _Int() turns it back into an id. For example, typing 7 in column "12" on
        /// the row with Fk_RetailItem 345 sends {345, 12, 7}. A cleared cell (null or DBNull) is
        /// not sent, so the stored count keeps its old value.
        /// </summary>
        private async void GridViewStockReport_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            GridView view = (GridView)sender;

            int fkRetailItem = Convert.ToInt32(view.GetRowCellValue(e.RowHandle, "Fk_RetailItem"));
            string fieldName = e.Column.FieldName;
            object cellValue = view.GetRowCellValue(e.RowHandle, fieldName);

            if (cellValue == null || cellValue == DBNull.Value)
            {
                return;
            }

            // The column is decimal, and Convert.ToInt32 rounds to the nearest even integer: 2.5
            // is sent as 2 and 3.5 as 4.
            int count = Convert.ToInt32(cellValue);
            int fk_stockCount = fieldName._Int();

            StockCountItem stockCountItem = new StockCountItem
            {
                Fk_RetailItem = fkRetailItem,
                Fk_StockCount = fk_stockCount,
                Count = count
            };

            await UpdateRecord(stockCountItem);
        }

        /// <summary>
        /// Only non-zero variances get the red background; a variance of zero keeps the normal row
        /// appearance.
        /// </summary>
        private void GridViewStockReport_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Check if it's the Variance column
            if (e.Column.FieldName == "Variance" && e.CellValue != null)
            {
                // Get the value as decimal
                decimal cellValue = Convert.ToDecimal(e.CellValue);

                // If value is not zero, highlight the cell with a red background
                if (cellValue != 0)
                {
                    e.Appearance.BackColor = Color.LightCoral;
                    e.Appearance.Options.UseBackColor = true;
                }
            }
        }

        private void GridViewStockReport_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.Menu is GridViewColumnMenu menu)
            {
                // do not show sort and group options
                DynamicGridHelper.AppendHeaderMenu(gridViewStockReport, menu, false);
            }
        }

        /// <summary>
        /// The single save path for item grid edits, variance-tab edits and scans. The hourglass
        /// lasts only for the PUT, and exceptions go to the caller.
        /// </summary>
        private async Task UpdateRecord(StockCountItem stockCountItem)
        {
            using (new HourGlassII())
            {
                await _StockAPI.Put_StockCountItem(stockCountItem);
            }
        }
        /// <summary>
        /// Only read requests are served, because both columns are read-only. Variance reads
        /// Counted through the grid, so it reuses GetTotalValue. Example: counts 3 and 4 against an
        /// expected 10 give Counted 7 and Variance -3. UnitsOriginal is stored as text, so
        /// Convert.ToDecimal parses it with the current culture.
        /// </summary>
        private void GridViewStockReport_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (!e.IsGetData)
            {
                return;
            }

            GridView view = sender as GridView;

            if (e.Column.FieldName == "Counted")
            {
                e.Value = GetTotalValue(view, e.ListSourceRowIndex);
            }
            else if (e.Column.FieldName == "Variance")
            {
                decimal counted = Convert.ToDecimal(view.GetListSourceRowCellValue(e.ListSourceRowIndex, "Counted"));
                decimal expected = Convert.ToDecimal(view.GetListSourceRowCellValue(e.ListSourceRowIndex, "UnitsOriginal"));

                e.Value = counted - expected;
            }
        }
        /// <summary>
        /// Sums every bound count column in the row. The _itemColumns check drops the item fields,
        /// and the Bound check drops Counted and Variance. It returns null when no count cell holds
        /// a value, so "not counted" stays distinct from a counted zero. Example: "12"=3 and
        /// "15"=DBNull gives 3; all DBNull gives null.
        /// </summary>
        private decimal? GetTotalValue(GridView view, int listSourceRowIndex)
        {
            decimal? total = null;

            // Loop through all bound count columns, skipping the item columns
            foreach (GridColumn column in view.Columns.Where(p => !_itemColumns.Contains(p.FieldName) && p.UnboundType == DevExpress.Data.UnboundColumnType.Bound))
            {
                object value = view.GetListSourceRowCellValue(listSourceRowIndex, column);

                if (value != DBNull.Value)
                {
                    total = (total ?? 0) + Convert.ToDecimal(value);
                }
            }
            return total;
        }
        private async void AddButton_Click(object sender, EventArgs e)
        {
            await NewStockCountPerson();
        }

        /// <summary>
        /// Builds a count tied to the current adjustment and lets the dialog fill it in. Only OK
        /// saves it and reloads the list; Cancel saves nothing.
        /// </summary>
        private async Task NewStockCountPerson()
        {
            StockCount stockCount = new StockCount();

            stockCount.Fk_RetailAdjustment = this._CurrentAdjustmentID;

            using (popAddStockCountPerson frm = new popAddStockCountPerson(stockCount))
            {
                frm.ShowDialog();

                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }

                await _StockAPI.Put_StockCount(stockCount);
                
                await LoadStockCount();
            }
        }

        private async Task LoadStockReport()
        {
            using (new HourGlassII())
            {
                try
                {
                    List<StockCount> stockCounts = await _StockAPI.Get_StockCounts(this._CurrentAdjustmentID);

                    // Clearing removes the previous adjustment's count columns and the unbound
                    // Counted and Variance columns. The new DataTable regenerates the bound
                    // columns, and FormatGrid adds the unbound ones back.
                    gridViewStockReport.Columns.Clear();

                    var data = await PivotData(stockCounts);

                    this.gridStockReport.DataSource = data;

                    FormatGrid(gridViewStockReport);
                }
                catch (Exception e)
                {
                    NxDialogExtra.Critical(this, "Error loading adjustment: " + e.Message, "Error");
                }
            }
        }

        /// <summary>
        /// Builds one row per adjustment item and one nullable decimal column per count. Each count
        /// column is named by its Fk_StockCount and captioned with the UserCode. Cells stay DBNull
        /// until that count has a value for the item. Example: counts 12 and 15 give the columns
        /// "12" and "15" after the seven item columns.
        /// </summary>
        private async Task<DataTable> PivotData(List<StockCount> stockCounts)
        {
            DataTable dt = new DataTable(tableName: "gridData");

            // First, define item columns (non-dynamic columns that persist across stock counts)
            foreach (string column in _itemColumns)
            {
                // Every item column is typed string, including Fk_RetailItem and UnitsOriginal;
                // the quoted Select filter below relies on that.
                dt.Columns.Add(column, typeof(string));
            }

            // Create columns dynamically for each StockCount
            foreach (StockCount stockCount in stockCounts)
            {
                // DataColumnCollection.Add throws if two counts share an Fk_StockCount, because
                // column names must be unique.
                DataColumn dc = dt.Columns.Add($"{stockCount.Fk_StockCount}", typeof(decimal));
                dc.AllowDBNull = true;
                dc.DefaultValue = DBNull.Value;
                dc.Caption = stockCount.UserCode;  // user code
            }

            var adjustmentItems = await _StockAPI.Get_RetailAdjustment_Items(_CurrentAdjustmentID);

            // populate the main items list
            foreach (RetailAdjustItem adjustItem in adjustmentItems)
            {
                DataRow newRow = dt.Rows.Add();

                newRow["Fk_RetailItem"] = adjustItem.Fk_RetailItem;
                newRow["PluCode"] = adjustItem.PluCode;
                newRow["ItemName"] = adjustItem.ItemName;
                newRow["Supplier"] = adjustItem.Supplier;
                newRow["SupplierCode"] = adjustItem.SupplierCode;
                newRow["ItemGroup"] = adjustItem.ItemGroup;
                newRow["UnitsOriginal"] = adjustItem.UnitsOriginal;
            }

            // Loop through all stock counts and pivot their values
            foreach (StockCount stockCount in stockCounts)
            {
                // One request per count, made one after another.
                List<StockCountItem> stockCountItems = await _StockAPI.Get_StockCountItems(stockCount.Fk_StockCount);

                // Items with no count are skipped and their cells stay DBNull, so GetTotalValue
                // treats them as not counted.
                foreach (StockCountItem item in stockCountItems.Where(p => p.Count.HasValue))
                {
                    // Find the row that matches this item
                    DataRow row = dt.Select($"Fk_RetailItem = '{item.Fk_RetailItem}'").FirstOrDefault();

                    // Counted items that are not part of the adjustment have no row and are
                    // dropped. If an item occurs in several rows, only the first gets the count.
                    if (row != null)
                    {
                        row[$"{stockCount.Fk_StockCount}"] = item.Count;  // put the count
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Any column not listed in _itemColumns is treated as a count column. Count columns keep
        /// the default editability, which lets edits reach GridViewStockReport_CellValueChanged;
        /// item columns are locked. Counted and Variance are added only when missing, so a second
        /// call does not duplicate them.
        /// </summary>
        private void FormatGrid(GridView view)
        {
            foreach (GridColumn column in view.Columns)
            {
                if (_itemColumns.Contains(column.FieldName))
                {
                    if (column.FieldName == "Fk_RetailItem")
                    {
                        column.Visible = false;
                    }
                    else if (column.FieldName == "UnitsOriginal")
                    {
                        column.Caption = "Expected";
                        column.AppearanceHeader.TextOptions.HAlignment = column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        column.Width = 60;
                    }

                    // Also applies to the hidden Fk_RetailItem column and to UnitsOriginal.
                    column.OptionsColumn.AllowEdit = false;  // don't allow user editing
                }
                else
                {
                    column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

                    column.Width = 50;
                }
            }

            // add 'Counted' column
            if (view.Columns["Counted"] == null)
            {
                // AddVisible appends the column at the end, and its values come from
                // GridViewStockReport_CustomUnboundColumnData.
                var countCol = view.Columns.AddVisible("Counted");  // this column is unbound, so it can't be saved
                countCol.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
                countCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                countCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                countCol.OptionsColumn.AllowEdit = false;
            }


            // add 'Variance' column
            if (view.Columns["Variance"] == null)
            {
                // Added after Counted, because the Variance value is computed from Counted.
                var varCol = view.Columns.AddVisible("Variance");  // this column is unbound, so it can't be saved
                varCol.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
                varCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                varCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                varCol.OptionsColumn.AllowEdit = false;
            }
        }

        /// <summary>
        /// ContinueWith yields a task of a task. Awaiting it completes once DoPokeData has returned
        /// its task, which can be before that task has finished.
        /// </summary>
        public override async void Poke(Form sender, object data, object result)
        {
            await _PrepareFormTask.ContinueWith((x) => DoPokeData(data), TaskScheduler.FromCurrentSynchronizationContext());  // ensure it relates to the current synchronisation context
        }
        /// <summary>
        /// Only an int payload has any effect. The tab handler is detached while CountTab is
        /// forced, so the switch does not trigger its own load; otherwise counts would load twice.
        /// It is attached again after LoadStockCount.
        /// </summary>
        private async Task DoPokeData(object data)
        {
            if (data is int)
            {
                this._CurrentAdjustmentID = (int)data;

                // explicit switching the tab control before setting the adjustment id minimizes the systems burden
                this.TabControlPanel.SelectedPageChanged -= TabControlPanel_SelectedPageChanged;
                this.TabControlPanel.SelectedTabPage = CountTab;  // switches to count tab before setting

                // set the adjustment id
                this.txtAdjustmentID.Text = this._CurrentAdjustmentID.ToString();

                await LoadStockCount();
                
                // re-register the tab page changed event
                this.TabControlPanel.SelectedPageChanged += TabControlPanel_SelectedPageChanged;
            }
        }

        /// <summary>
        /// Reloads on every tab switch, so the variance tab always rebuilds from the server and
        /// shows edits made on the count tab.
        /// </summary>
        private async void TabControlPanel_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            if (_CurrentAdjustmentID == 0)
            {
                return;  // no need to reload if no id is set
            }

            // check if the count tab is active
            if (TabControlPanel.SelectedTabPage == CountTab)
            {
                await LoadStockCount();
            }
            else
            {
                await LoadStockReport();
            }
        }

        /// <summary>
        /// Each Enter adds one to the matching item of the selected count; an item with no count
        /// goes from null to 1. A barcode matches through _SameTim or by a PluCode equal to its
        /// _Int() value. The box is disabled during the save and reload, and the finally block
        /// re-enables, clears and refocuses it, even for an empty entry. When no count is loaded,
        /// the cast yields null, the lookup throws, and the message appears in the Scan Error box.
        /// </summary>
        private async void TxtScanItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check if the key is Enter
            if (e.KeyChar != (char)Keys.Enter)
                return;

            e.Handled = true;

            TextEx txtBox = (TextEx)sender;

            try
            {
                txtBox.Enabled = false;

                string barcode = txtBox.Text;

                if (string.IsNullOrEmpty(barcode))
                {
                    return;
                }

                List<StockCountItem> List_StockCountItem = (List<StockCountItem>)(GridStockCountItem.DataSource as BindingSource).DataSource;

                StockCountItem item = List_StockCountItem.FirstOrDefault(p => p.BarCode._SameTim(barcode) || p.PluCode == barcode._Int());

                if (item != null)
                {
                    item.Count = (item.Count ?? 0) + 1;

                    await UpdateRecord(item);

                    await LoadStockCountItems(item.Fk_StockCount);

                    // LocateByValue returns a row handle, or a negative value when the reloaded
                    // list no longer contains the PluCode.
                    int index = gridViewStockCountItem.LocateByValue(colPluCode.FieldName, item.PluCode);

                    if (index >= 0)
                    {
                        gridViewStockCountItem.SelectRow(index);
                        gridViewStockCountItem.FocusedRowHandle = index;
                    }
                }
                else
                {
                    MessageBox.Show(string.Format("Barcode '{0}' not found.", barcode), "Scan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch(Exception x)
            {
                MessageBox.Show(x.Message, "Scan Error");
            }
            finally
            {
                txtBox.Enabled = true;
                txtBox.ResetText();
                txtBox.Focus();
            }
        }

        /// <summary>
        /// RefreshData re-runs gridViewStockReport_CustomRowFilter for every row.
        /// </summary>
        private void ChkShowVariance_CheckedChanged(object sender, EventArgs e)
        {
            _showOnlyVariance = ChkShowVariance.Checked;

            // Refresh the grid so the filter is applied
            gridViewStockReport.RefreshData();
        }

        /// <summary>
        /// When the flag is on, only rows whose variance is exactly zero are hidden: a variance of
        /// -3 stays visible, 0 is hidden. A null variance leaves the row to the grid's normal
        /// filtering.
        /// </summary>
        private void gridViewStockReport_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            if (!_showOnlyVariance)
            {
                return;
            }

            GridView view = (GridView)sender;

            var value = view.GetListSourceRowCellValue(e.ListSourceRow, view.Columns["Variance"]);

            if (value == null)
            {
                return;
            }

            if (Convert.ToDecimal(value) == 0)
            {
                e.Visible = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only data rows (handle 0 or above) get the menu. The default items are replaced by a
        /// single Edit item whose Tag carries the binding source's current count.
        /// </summary>
        private void gridViewStockCount_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row && e.HitInfo.RowHandle >= 0)
            {
                if (!(this._StockCountBS.Current is StockCount stockCount))
                {
                    return;
                }

                e.Menu.Items.Clear();  // This will remove all default menu items
                e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Edit", StockCountEdit_Click) { Tag = stockCount });
            }
        }

        /// <summary>
        /// The dialog edits the count object in place; it is saved only on OK, and the list is not
        /// reloaded.
        /// </summary>
        private async void StockCountEdit_Click(object sender, EventArgs e)
        {
            StockCount stockCount = (StockCount)((DevExpress.Utils.Menu.DXMenuItem)sender).Tag;

            using (popAddStockCountPerson frm = new popAddStockCountPerson(stockCount))
            {
                frm.ShowDialog();

                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }

                await _StockAPI.Put_StockCount(stockCount);
            }

        }

        /// <summary>
        /// After a Yes, the server applies the counts to the adjustment. Then control passes to the
        /// stock management form with the same id.
        /// </summary>
        private async void btnFinalise_Click(object sender, EventArgs e)
        {
            if (NxDialogExtra.YesNo(this, "This will add the new units to your adjustment. Are you sure you want to continue?", "Confirm", true, null, null, MessageBoxIcon.Question)
                == DialogResult.No)
            {
                return;
            }

            await _StockAPI.Put_UpdateStockTakeFromCounts(this._CurrentAdjustmentID);

            ToRetailAdjustment(this._CurrentAdjustmentID);
        }

        private void ToRetailAdjustment(int fkAdjustmentID)
        {
            // Sends the adjustment id to the StockManagement form before this form closes.
            App.Forms.PokeForm(this, eNxForms.StockManagement, fkAdjustmentID, null, true);

            this.Close();
        }
    }
}
