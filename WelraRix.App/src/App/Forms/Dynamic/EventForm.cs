/*
 * Shows an events grid beside a detail panel, plus a pricing tab that lists the items offered for
 * the selected event. The constructor binds each grid to its own binding source and starts
 * PrepareForm, which builds the form from the Event and EventItem table layouts, loads the active
 * events and then hooks up the change handlers. Switching tabs rewires the Add and Save buttons
 * and the Active checkbox. On the Events tab they go to the event helper; on the Pricing tab they
 * go to this form's pricing handlers. Each visit to the Pricing tab rebuilds the pricing table for
 * the current event, and PriceEx and PriceInc are kept in step through the session tax calculator.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.Base.Extensions;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.App_API.DynamicForms;
using DevExpress.XtraEditors.DXErrorProvider;
using WelraRix.App.Forms.Shell;

namespace WelraRix.App.Forms.Dynamic
{
    public partial class EventForm : NxForm
    {
        /// <summary>
        /// The numeric value is sent as the ItemTypeE filter when PreparePricingTable fetches
        /// retail items.
        /// </summary>
        public enum eItemType
        {
            EventTicket = 200
        }

        public DynamicFormAPI _DynamicFormAPI = new DynamicFormAPI();

        public DynamicFormModel _DynamicFormModel;
        private DynamicEventHelper _DynamicEventHelper;
        private DynamicFormSplitter _DynamicFormSplitter;
        private DXErrorProvider _ErrorProvider = new DXErrorProvider();
        private BindingSource _BindingSource_Events = new BindingSource();
        public DynamicFormModel _DynamicFormModel_Pricing;
        private DynamicEventHelper _DynamicEventHelper_Pricing;
        private DXErrorProvider _ErrorProvider_Pricing = new DXErrorProvider();
        private BindingSource _BindingSource_Pricing = new BindingSource();
        /// <summary>
        /// Loaded on the first PreparePricingTable call and reused on later calls.
        /// </summary>
        public DynamicFormModel _DynamicFormModel_RetailItem;

        public EventForm()
        {
            InitializeComponent();
            // TabGroup_SelectedPageChanged is subscribed only at the end of PrepareForm, so
            // setting the page here does not run it.
            TabGroup.SelectedTabPage = EventsTab;
            DynamicGridHelper.Stylise(EventsGrid);
            DynamicGridHelper.Stylise(PricingGrid);
            EventsGrid.DataSource = _BindingSource_Events;
            PricingGrid.DataSource = _BindingSource_Pricing;
            _DynamicFormSplitter = new DynamicFormSplitter(layoutParent, DetailPanel, layoutControlItem1);
            _PrepareFormTask = PrepareForm();
            // CheckPrepareFormTask runs on the UI thread once PrepareForm finishes, whether it
            // succeeded or faulted.
            _PrepareFormTask.ContinueWith(_ => CheckPrepareFormTask(), TaskScheduler.FromCurrentSynchronizationContext());
        }

        private async Task PrepareForm()
        {
            // The steps run strictly in order because the grid, panel, data query and helpers all
            // depend on the layout models loaded here.
            _DynamicFormModel = await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.Event);
            //
            // Size and Format the form
            //
            DynamicFormHelper.SizeForm(_DynamicFormModel, this);
            await DynamicGridHelper.FormatGrid(EventsGrid, _DynamicFormModel);
            DynamicPanelHelper.FormatPanel(layoutParent, ScrollingDetailPanel, _DynamicFormModel, this);

            _DynamicFormModel_Pricing = await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.EventItem);
            await DynamicGridHelper.FormatGrid(PricingGrid, _DynamicFormModel_Pricing);

            //
            // Load the data into a datatable
            //
            var dataTable = await _DynamicFormAPI.Get_TableData(_DynamicFormModel, $"{"Active"}=1");
            // The checkbox is set before its EditValueChanged handler is attached, so this does
            // not re-filter. It matches the Active=1 filter used for the initial load.
            EventCheckbox.Checked = true;

            this._BindingSource_Events.DataSource = dataTable;

            //
            // Tell the error provider to work with the parent container control. Now the error provider
            // has all necessary info and handles errors for any control on the parent form for us.
            //
            this._ErrorProvider.ContainerControl = this;
            this._ErrorProvider.DataSource = _BindingSource_Events;

            this._DynamicEventHelper = new DynamicEventHelper(this, _DynamicFormModel, this._BindingSource_Events);
            this._DynamicEventHelper.RegisterCommonControls();

            this._DynamicEventHelper_Pricing = new DynamicEventHelper(this, _DynamicFormModel_Pricing, this._BindingSource_Pricing);
            this._DynamicEventHelper_Pricing.RegisterCommonControls();

            //
            // Bind with the business object
            //
            DynamicBindingHelper.BindControls(this, this._BindingSource_Events);

            //
            // Load look-up values into grid and layout.

            await DynamicGridHelper.LoadLists(_DynamicFormModel, EventsGridView, _DynamicFormAPI);
            await DynamicPanelHelper.LoadLists(layoutParent, _DynamicFormModel, _DynamicFormAPI);

            await DynamicGridHelper.LoadLists(_DynamicFormModel_Pricing, PricingGridView, _DynamicFormAPI);

            // Attached only after lookup lists are loaded, so loading them raises no column-change
            // handling.
            dataTable.ColumnChanged += _DynamicEventHelper.DataTable_ColumnChanged;
            EventCheckbox.EditValueChanged += _DynamicEventHelper.ChkActive_EditValueChanged;

            // Subscribed last so a tab switch always finds both helpers and both models ready.
            TabGroup.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.TabGroup_SelectedPageChanged);
        }

        /// <summary>
        /// Every possible handler is removed first, and removing one that is not attached does
        /// nothing. This way each switch leaves exactly one handler set per control and never
        /// doubles a Save.
        /// </summary>
        private async void TabGroup_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            this.AddButton.Click -= this._DynamicEventHelper.AddButton_Click;
            this.AddButton.Click -= this._DynamicEventHelper_Pricing.AddButton_Click;
            this.SaveButton.Click -= this._DynamicEventHelper.SaveButton_Click;
            this.SaveButton.Click -= this._DynamicEventHelper_Pricing.SaveButton_Click;
            this.SaveButton.Click -= this.SaveButton_Click;
            EventCheckbox.EditValueChanged -= _DynamicEventHelper.ChkActive_EditValueChanged;
            EventCheckbox.EditValueChanged -= this.ChkActive_EditValueChanged;

            if (this.TabGroup.SelectedTabPage == this.EventsTab)
            {
                this.AddButton.Enabled = true;
                this.AddButton.Click += this._DynamicEventHelper.AddButton_Click;
                this.SaveButton.Click += this._DynamicEventHelper.SaveButton_Click;
                EventCheckbox.EditValueChanged += _DynamicEventHelper.ChkActive_EditValueChanged;
            }
            else if (this.TabGroup.SelectedTabPage == this.PricingTab)
            {
                this.AddButton.Enabled = false;
                this.SaveButton.Click += this.SaveButton_Click;
                EventCheckbox.EditValueChanged += this.ChkActive_EditValueChanged;
                // The event helper is called here with true whenever the Pricing tab is shown.
                this._DynamicEventHelper.ShowHideActiveColumn(true);

                // With no current event row, the pricing grid keeps whatever table it showed
                // before.
                if (this._BindingSource_Events.Current is DataRowView row)
                {
                    int fk_Event = (int)row["PrimaryKey"];
                    // A fresh table is fetched on every visit to this tab, so unsaved pricing
                    // edits from an earlier visit are replaced.
                    var dataTable = await this.PreparePricingTable(fk_Event);
                    this._BindingSource_Pricing.DataSource = dataTable;

                    this._ErrorProvider_Pricing.ContainerControl = this;
                    this._ErrorProvider_Pricing.DataSource = _BindingSource_Pricing;

                    // Attached to each new table, because the handler belongs to the table and not
                    // to the binding source.
                    dataTable.ColumnChanged += this.DataTable_ColumnChanged;
                }
            }
        }

        #region Event Helpers

        /// <summary>
        /// Static, so the guard is shared by every EventForm instance. It stops recursion: setting
        /// PriceInc raises ColumnChanged again, and that nested call returns at once.
        /// </summary>
        private static bool _InPriceChange = false;
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {

            if (_InPriceChange)
                return;

            try
            {
                _InPriceChange = true;

                // For example, entering PriceEx 100 writes AddTax(100) into PriceInc, and the
                // nested PriceInc change is ignored because the flag is set.
                if (e.Column.ColumnName._Same("PriceEx"))
                {
                    if (DBNull.Value == e.Row["PriceEx"])
                    {
                        e.Row["PriceInc"] = DBNull.Value;
                        // Returning inside the try still runs the finally block, which clears the
                        // flag.
                        return;
                    }
                    decimal priceEx = (decimal)e.Row["PriceEx"];
                    e.Row["PriceInc"] = App.Session.TaxCalculator.AddTax(priceEx);
                }
                else if (e.Column.ColumnName._Same("PriceInc"))
                {
                    if (DBNull.Value == e.Row["PriceInc"])
                    {
                        e.Row["PriceEx"] = DBNull.Value;
                        return;
                    }
                    decimal priceInc = (decimal)e.Row["PriceInc"];
                    e.Row["PriceEx"] = App.Session.TaxCalculator.RemoveTax(priceInc);
                }
            }
            finally
            {
                _InPriceChange = false;
            }
        }

        private async void SaveButton_Click(object sender, EventArgs e)
        {
            // ToList takes a snapshot so that deleting rows does not disturb the enumeration. Rows
            // without PriceEx, such as the unpriced placeholders added by PreparePricingTable, are
            // deleted so they are not saved.
            foreach (DataRow row in ((DataTable)_BindingSource_Pricing.DataSource).AsEnumerable().ToList())
            {
                if (row["PriceEx"] == DBNull.Value)
                    row.Delete();
            }
            await _DynamicEventHelper_Pricing.DoSave(_BindingSource_Pricing, true);
        }

        private void ChkActive_EditValueChanged(object sender, EventArgs e)
        {
            // Checked shows only rows with Active=1; an empty filter shows every row.
            var checkbox = sender as DevExpress.XtraEditors.CheckEdit;
            ((DataTable)_BindingSource_Pricing.DataSource).DefaultView.RowFilter = checkbox.Checked ? $"{"Active"}=1" : "";
        }

        /// <summary>
        /// Returns the event's stored items, then adds one placeholder row for each active
        /// event-ticket retail item the event does not yet have.
        /// </summary>
        private async Task<DataTable> PreparePricingTable(int fk_Event)
        {
            var eventItemsDT = await _DynamicFormAPI.Get_TableData(_DynamicFormModel_Pricing, $"{"fk_Event"}={fk_Event}");

            _DynamicFormModel_RetailItem ??= await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.RetailItem);
            foreach (DataRow row in eventItemsDT.Rows)
            {
                decimal priceEx = (decimal)row["PriceEx"];
                // The cast expects every stored item to have a non-null PriceEx.
                row["PriceInc"] = App.Session.TaxCalculator.AddTax(priceEx);
            }
            // Accepting here keeps the computed PriceInc values from counting as edits.
            // Placeholder rows added afterwards stay in the Added state and are saved as new
            // items.
            eventItemsDT.AcceptChanges();
            var retailItemsDT = await _DynamicFormAPI.Get_TableData(_DynamicFormModel_RetailItem, $"{"ItemTypeE"}={(int)eItemType.EventTicket} AND {"Active"}=1");
            foreach (DataRow itemRow in retailItemsDT.Rows)
            {
                int fk_RetailItem = (int)itemRow["PrimaryKey"];
                // A retail item that already has a row for this event is skipped, so each retail
                // item appears at most once.
                if (eventItemsDT.Select($"{"fk_RetailItem"}={fk_RetailItem}").Count() == 0)
                {
                    DataRow newRow = eventItemsDT.NewRow();

                    // Each placeholder gets a temporary key from the cache, starts inactive with
                    // CheckinRuleE 0, and has no price until the user enters one.
                    newRow["PrimaryKey"] = App.Cache.NextTemporaryKey;
                    newRow["fk_Event"] = fk_Event;
                    newRow["fk_RetailItem"] = fk_RetailItem;
                    newRow["CheckinRuleE"] = 0;
                    newRow["Active"] = false;
                    eventItemsDT.Rows.Add(newRow);
                }
            }

            return eventItemsDT;
        }

        #endregion
    }
}
