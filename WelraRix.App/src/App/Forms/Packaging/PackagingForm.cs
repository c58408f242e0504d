/*
 * Lists the active package records in a grid bound through a DataTable and, for the current
 * package, loads its component setup and price options into grids on the right-hand tab pages. The
 * constructor starts PrepareForm, which fetches the layout and rows, wires the dynamic helpers,
 * and subscribes to tab and row changes only at the end. RefreshRhPanels then reloads components
 * first and pricing second, but only while the components or pricing tab is showing. Saving writes
 * the package row first, then the data of whichever of those two tabs is selected, and then
 * refreshes. CalculateTotals rebuilds the totals label from the pricing, retail and option lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.DTO.Public;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.PackageSetupBO;
using static WelraRix.Server.Database.Package;


namespace WelraRix.App.Forms.Packaging
{
    public partial class PackagingForm : NxForm
    {
        public DynamicFormAPI _DynamicFormAPI = new DynamicFormAPI();
        public PackageSetupAPI _PackageSetupAPI = new PackageSetupAPI(App_Session.HttpClientApi);
        public DynamicFormModel _DynamicFormModel_Package;
        DXErrorProvider _ErrorProvider = new DXErrorProvider();
        Forms.Dynamic.Helpers.DynamicEventHelper _DynamicEventHelper_Package;
        BindingSource _BindingSource_Package = new BindingSource();
        /// <summary>
        /// Keyed by Fk_PackageComponent and holding the product price choices for the RemoteCode
        /// lookups. LoadPricing swaps in a new dictionary rather than changing this one.
        /// </summary>
        Dictionary<int, List<ProductOption>> _DictComponentPricing = new Dictionary<int, List<ProductOption>>();
        /// <summary>
        /// Set by LoadComponents. The three component grids edit its lists through their binding
        /// sources, and SaveComponents sends this same object back.
        /// </summary>
        private PackageConfig _PackageConfig;
        /// <summary>
        /// While false, RefreshRhPanels fetches the product and retail drop lists and sets the
        /// GroupUnits column visibility before loading.
        /// </summary>
        private bool _ComponentGridsConfigured;
        /// <summary>
        /// Raised by each LoadPricing call so that an older load finishing late drops its results.
        /// </summary>
        private int _PricingLoadId;

        public PackagingForm() 
        {
            InitializeComponent();
            // Overrides the designer's selected tab so the form opens on package detail, where
            // RefreshRhPanels loads nothing.
            TabGroup.SelectedTabPageIndex = 0;
            
            DynamicGridHelper.Stylise(GridPackages, true);
            GridProducts._Initialise();
            GridRetail._Initialise();
            GridOptions._Initialise();
            DynamicGridHelper.Stylise(GridComponentOption, true);

            // The binding source is attached now and filled later by PrepareForm, so the grid
            // picks up the rows when they arrive.
            GridPackages.DataSource = _BindingSource_Package;
            // Not awaited. The continuation runs CheckPrepareFormTask on the UI thread through the
            // captured synchronization context.
            _PrepareFormTask = PrepareForm();
            _PrepareFormTask.ContinueWith(x => CheckPrepareFormTask(), TaskScheduler.FromCurrentSynchronizationContext());
        }

        async Task PrepareForm()
        {
            _DynamicFormModel_Package = await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.Package);

            DynamicFormHelper.SizeForm(_DynamicFormModel_Package, this);
             await DynamicGridHelper.FormatGrid(GridPackages, _DynamicFormModel_Package);
            DynamicPanelHelper.FormatPanel(LayoutParent1, PackageTab, _DynamicFormModel_Package, this);

            // Only rows matching Active=1 are fetched into the package list.
            DataTable tblRecords = await _DynamicFormAPI.Get_TableData(_DynamicFormModel_Package, "Active=1");
            _BindingSource_Package.DataSource = tblRecords;

            _ErrorProvider.ContainerControl = this;
            // Lets the error provider show errors held on the bound package rows.
            _ErrorProvider.DataSource = _BindingSource_Package;
            
            _DynamicEventHelper_Package = new Forms.Dynamic.Helpers.DynamicEventHelper(this, _DynamicFormModel_Package, _BindingSource_Package);
            tblRecords.ColumnChanged += _DynamicEventHelper_Package.DataTable_ColumnChanged;
            ActiveCheckbox.EditValueChanged += _DynamicEventHelper_Package.ChkActive_EditValueChanged;
            DynamicBindingHelper.BindControls(this, _BindingSource_Package);
            await DynamicGridHelper.LoadLists(_DynamicFormModel_Package, GridPackages, _DynamicFormAPI);
            await DynamicPanelHelper.LoadLists(LayoutParent1, _DynamicFormModel_Package, _DynamicFormAPI);
            AddButton.Click += _DynamicEventHelper_Package.AddButton_Click;
            CloseButton.Click += _DynamicEventHelper_Package.CloseButton_Click;

            riLookupRemoteCode.Click += RiLookupRemoteCode_Click;
            GridViewComponentOption.CustomRowCellEdit += GridViewComponentOption_CustomRowCellEdit;


            // Subscribed last so that tab or row changes during setup can't start loads before the
            // package list and helpers exist.
            TabGroup.SelectedPageChanged += TabGroup_SelectedPageChanged;
            _BindingSource_Package.CurrentChanged += _BindingSource_Package_CurrentChanged;
        }

        private async void _BindingSource_Package_CurrentChanged(object sender, EventArgs e)
        {
            await RefreshRhPanels();
        }

        private async void TabGroup_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            await RefreshRhPanels();
        }

        async Task RefreshRhPanels()
        {
            DataRowView drv = _BindingSource_Package.Current as DataRowView;
            if (drv == null)
                return;
            // Cast to int, so the PrimaryKey column must hold a non-null int.
            int fk_Package = (int)drv["PrimaryKey"];
            using (new HourGlassII())
            {
                // On the package detail tab nothing is loaded. Switching to components or pricing
                // loads data for the current package.
                if (TabGroup.SelectedTabPage == TabComponents || TabGroup.SelectedTabPage == TabPricing)
                {
                    if (!_ComponentGridsConfigured)
                    {
                        List<ListItem> products = await _PackageSetupAPI.Get_Products();
                        List<ListItem> retail = await _PackageSetupAPI.Get_RetailItems();
                        GridProducts._SetDropList(colFk_Product, products, "Key", "Value");
                        GridRetail._SetDropList(colFk_RetailItem, retail, "Key", "Value");

                        int pt = (int)drv["PackageTypeE"];
                        // The GroupUnits column is shown only when PackageTypeE is greater than 0.
                        colGroupUnits.Visible = pt > 0;
                    }



                    // Components load before pricing because CalculateTotals, run at the end of
                    // LoadPricing, reads the retail and option lists that LoadComponents sets.
                    await LoadComponents(fk_Package);
                    await LoadPricing(fk_Package);
                }
            }
        }
        /// <summary>
        /// Gives each RemoteCode cell a fresh lookup bound to that row's component price list. If
        /// the component has no entry in _DictComponentPricing, the cell keeps its default editor.
        /// </summary>
        private void GridViewComponentOption_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (grid == null)
                return;

            if (e.Column.FieldName != "RemoteCode")

                return;
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit componentPricingLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();


            componentPricingLookup.Columns.Add(new LookUpColumnInfo("RemoteCode"));
            componentPricingLookup.Columns.Add(new LookUpColumnInfo("RetailPrice"));
            componentPricingLookup.NullText = "";
            componentPricingLookup.DisplayMember = "RemoteCode";
            componentPricingLookup.ValueMember = "RemoteCode";
            componentPricingLookup.EditValueChanged += Lookup_EditValueChanged;

            // Cast to int, so the row must carry a non-null Fk_PackageComponent.
            int fk_packageComponent = (int)grid.GetRowCellValue(e.RowHandle, "Fk_PackageComponent");
            if (_DictComponentPricing.ContainsKey(fk_packageComponent))
            {
                var products = _DictComponentPricing[fk_packageComponent];
                componentPricingLookup.DataSource = products;

                e.RepositoryItem = componentPricingLookup;
            }

        }

        /// <summary>
        /// Rebuilds the designer lookup's columns and points it at the price list for the focused
        /// row's component. Without a matching entry it returns and leaves the earlier data source
        /// in place.
        /// </summary>
        private void RiLookupRemoteCode_Click(object sender, EventArgs e)
        {
            int rh = GridViewComponentOption.FocusedRowHandle;
            WelraRix.Server.Database.BusinessObjects.PackageBO.PackageOption option = GridViewComponentOption.GetRow(rh) as WelraRix.Server.Database.BusinessObjects.PackageBO.PackageOption;

            riLookupRemoteCode.Columns.Clear();
            riLookupRemoteCode.Columns.Add(new LookUpColumnInfo("RemoteCode"));
            riLookupRemoteCode.Columns.Add(new LookUpColumnInfo("RetailPrice"));
            
            if (option == null || !_DictComponentPricing.ContainsKey(option.Fk_PackageComponent))
                return;
            var products = _DictComponentPricing[option.Fk_PackageComponent];
            riLookupRemoteCode.DataSource = products;
        }

        /// <summary>
        /// Copies the chosen product option's BasePrice onto the current PriceOption. ResetBindings
        /// then refreshes the read-only product price column.
        /// </summary>
        private void  Lookup_EditValueChanged(object sender, EventArgs e)
        {

            DevExpress.XtraEditors.LookUpEdit lookup = sender as DevExpress.XtraEditors.LookUpEdit;
            ProductOption productOption = lookup.GetSelectedDataRow() as ProductOption;
            var option = BsPricing.Current as PriceOption;
            if (productOption != null && option != null)
            {
                option.BasePrice = productOption.BasePrice;
                BsPricing.ResetBindings(false);

            }

        }



        private async Task LoadComponents(int fk_Package)
        {
            // Replaces _PackageConfig, so any unsaved component edits for the previous package are
            // dropped.
            _PackageConfig = await _PackageSetupAPI.Get_Config(fk_Package);
            
            bsProduct.DataSource = _PackageConfig.ProductComponents;
            bsRetail.DataSource = _PackageConfig.ReailComponents;
            bsOption.DataSource = _PackageConfig.Options;
        }
        async Task SaveComponents(int fk_Package)
        {
            // Commits pending grid edits into the _PackageConfig lists before the config is sent.
            bsProduct.EndEdit();
            bsRetail.EndEdit();
            bsOption.EndEdit();
            // Stops a config loaded for one package from being saved under another package's key.
            if (_PackageConfig.Fk_Package != fk_Package)
            {
                throw new Exception("Key supplied in request and key in saved model do not agree");
            }
            await _PackageSetupAPI.Put_Config(_PackageConfig);

        }
        


        async Task LoadPricing(int fk_Package)
        {
            int loadId = ++_PricingLoadId;
            List<PriceOption> options = await _PackageSetupAPI.Get_ProductPriceOptions(fk_Package);
            // Makes one pricing request per distinct component. For example, options for
            // components 5, 5 and 8 cause two requests, for 5 and for 8.
            var uniqueComponents = options.Select(p => p.Fk_PackageComponent).Distinct().ToList();
            var dictPricing = new Dictionary<int, List<ProductOption>>();
            foreach (var fk_PackageComponent in uniqueComponents)
            {
                List<ProductOption> productOptions = await _PackageSetupAPI.Get_ProductPricing (fk_PackageComponent);
                dictPricing.Add(fk_PackageComponent, productOptions);
            }
            // A newer LoadPricing has started during the awaits. For example, load 3 finishing
            // after load 4 began sees 3 ≠ 4 and leaves the newer data alone.
            if (loadId != _PricingLoadId)
                return;
            // The dictionary is swapped in only after every request has finished, so the lookups
            // never see a partly filled map.
            _DictComponentPricing = dictPricing;

            


            BsPricing.DataSource = options;
            CalculateTotals();
        }

        /// <summary>
        /// Builds the totals label from the pricing options, grouped by Code. In Individual mode
        /// each code's UnitPrice sum gets the retail total added: retail 2 units × $10 = $20, code
        /// A prices 50 and 30, giving "A - $100.00". Otherwise each code's sum is multiplied by the
        /// GroupUnits of the Option with the same Code, and retail is added once: A 80×3 = 240, B
        /// 40×2 = 80, plus 20 gives "Group - $340.00".
        /// </summary>
        private void CalculateTotals()
        {
            // Cleared first because the text is then built by appending.
            lblTotals.Text = null;
            DataRowView drv = _BindingSource_Package.Current as DataRowView;
            if (drv == null)
                return;
            ePackageStyle packageType = (ePackageStyle)drv["PackageTypeE"];
            var options = BsPricing.DataSource as List<PriceOption>;
            // Retail total is the sum of UnitPrice × Units over all retail components.
            decimal retail = (bsRetail.DataSource as List<ReailComponent>)
                        .Sum(p => p.UnitPrice * (decimal)p.Units);
            if (packageType == ePackageStyle.Individual)
            {
                var groups = options.GroupBy(p => p.Code);
                foreach (var codes in groups)
                {
                    decimal code_total = codes.Sum(p => p.UnitPrice) + retail;// all paying passengers
                    lblTotals.Text += $"{codes.FirstOrDefault().Code} - ${code_total:0.00} \r\n";
                }
            }
            else
            {
                var codeGroups = options.GroupBy(p => p.Code);
                var packageOptions = bsOption.DataSource as List<Option>;
                decimal? group_total = 0;
                foreach (var codes in codeGroups)
                {
                    var grpUnits = packageOptions.Where(p => p.Code == codes.FirstOrDefault().Code).FirstOrDefault()?.GroupUnits;
                    decimal code_total = codes.Sum(p => p.UnitPrice);// all paying passengers
                    decimal? groupPriceForCode = grpUnits * code_total;
                    group_total += groupPriceForCode;
                }
                group_total += retail;//common to all pax 
                lblTotals.Text += $"Group - ${group_total:0.00}";
            }
        }

        async Task SavePricing(int fk_Package)
        {
            // Sends the same list the pricing grid edits, so cell changes are already in it.
            var options = BsPricing.DataSource as List<WelraRix.Server.Database.BusinessObjects.PackageSetupBO.PriceOption>;
            await _PackageSetupAPI.Put_ProductPriceOptions(fk_Package, options);
        }

        /// <summary>
        /// Saves the current package row, restores its position and selection, then saves the data
        /// of the selected tab and reloads the right-hand panels.
        /// </summary>
        private async void BtnSave_Click(object sender, EventArgs e)
        {
            DataRowView drv = _BindingSource_Package.Current as DataRowView;
            if (drv == null)
                return;
            // The key is read before saving, while this row is still current.
            int fk_Package = (int)drv["PrimaryKey"];
            using (new HourGlassII())
            {
                // Unhooked so that saving and repositioning don't start reloads that would replace
                // the component or pricing data before it is written. The finally block always
                // hooks it back up.
                _BindingSource_Package.CurrentChanged -= _BindingSource_Package_CurrentChanged;
                try
                {
                    // The position is kept because the save may move the binding source's current
                    // row.
                    int pos = _BindingSource_Package.Position;
                    _BindingSource_Package.EndEdit();
                    await _DynamicEventHelper_Package.DoSave(_BindingSource_Package, showDialogues: true);
                    _BindingSource_Package.Position = pos;
                    GridViewPackages.FocusedRowHandle = _BindingSource_Package.IndexOf(_BindingSource_Package.Current);
                    GridViewPackages.SelectRow(GridViewPackages.FocusedRowHandle);
                    // Only the tab on show has its data saved. Package detail saves just the
                    // package row.
                    if (TabGroup.SelectedTabPage == TabComponents)
                    {
                        await SaveComponents(fk_Package);
                    }
                    else if (TabGroup.SelectedTabPage == TabPricing )
                    {
                        await SavePricing(fk_Package);
                    }
                }
                finally
                {
                    _BindingSource_Package.CurrentChanged += _BindingSource_Package_CurrentChanged;
                }
                // One explicit refresh replaces the row-change reloads suppressed during the save.
                await RefreshRhPanels();
                
            }
        }

        /// <summary>
        /// Any cell edit in the pricing grid recomputes the totals label.
        /// </summary>
        private void gridViewPricing_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            CalculateTotals();
        }
    }
}
