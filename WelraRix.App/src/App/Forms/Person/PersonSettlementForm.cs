/*
 * Lets the user find people and their account transactions, tick some of them, and send the ticked
 * balances to the POS form for settlement. Searching is deferred through timerScanSearch: the scan
 * box, Enter in the search box, a filter change, the clear button and Refresh all just enable it,
 * and its tick runs the query and rebinds bsPersonSearch. Ticking a row's checkbox enables
 * timerRefreshTotal, whose tick recalculates ChargeAmount from the selected rows. Clicking a
 * transaction in an expanded detail row shows its sale receipt in nxWebBrowser. The Settle button
 * turns the selected people into a Poke_PersonSettlement and pokes it into the NxPos form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.Forms.Pos;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.App.UiControls;
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.PosBO;

namespace WelraRix.App.Forms.Person
{
    using Person = WelraRix.Server.Database.BusinessObjects.PosBO.Person;

    public partial class PersonSettlementForm : Shell.NxForm
    {
        private PosAPI _PosAPI = new PosAPI(App_Session.HttpClientApi);
        private PersonAPI _PersonAPI = new PersonAPI(App_Session.HttpClientApi);

        /// <summary>
        /// The filter list is filled from this enum, and timerScanSearch_Tick casts
        /// ListFilter.EditValue back to it to pick the query.
        /// </summary>
        public enum eFilter { Search = 0, Has_identifier, Outstanding_balance };

        public PersonSettlementForm()
        {
            InitializeComponent();
            // The result banner stays hidden until a search reaches the record cap.
            LayoutSearchResult.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            txtScan._EnterKeyPress += new EventHandler(TxtScan__EnterKeyPress);
            GridSettlementView.MasterRowExpanded += new CustomMasterRowEventHandler(GridSettlementView_MasterRowExpanded);

            // Handlers only enable this timer, and its tick disables it first, so several triggers
            // within 200 ms run one search.
            timerScanSearch.Interval = 200;
            timerScanSearch.Tick += new EventHandler(timerScanSearch_Tick);

            // Only checkbox edits start this timer, so no total is computed until the user ticks a
            // row.
            timerRefreshTotal.Enabled = false;
            timerRefreshTotal.Interval = 200;
            timerRefreshTotal.Tick += new EventHandler(timerRefreshTotal_Tick);
            txtSearch.ButtonClick += (sender, e) =>
            {
                // Clearing the box also reruns the search, now with empty text.
                if (e.Button.Kind == ButtonPredefines.Delete)
                {
                    (sender as TextEdit).EditValue = null;
                    timerScanSearch.Enabled = true;
                }
            };

            ListFilter._SetFromEnum<eFilter>();
            ListFilter.EditValue = (int)eFilter.Search;

            // These handlers are attached here, after construction, so setting
            // ListFilter.EditValue in the constructor does not start a search.
            this.Activated += (sender, e) =>
            {
                //Otherwise doesn't seem to focus. 
                txtScan.Focus();
                ListFilter.EditValueChanged += ListFilter_EditValueChanged;
                txtSearch.KeyPress += TxtSearch_KeyPress;

            };
            // The embedded browser is initialized asynchronously once the form loads.
            Load += PersonSettlementForm_Load;
        }

        private void TxtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key.
            if (e.KeyChar == '\r')
            {
                timerScanSearch.Enabled = true;
            }
        }

        /// <summary>
        /// Changing the filter empties the search text before the new search is scheduled.
        /// </summary>
        private void ListFilter_EditValueChanged(object sender, EventArgs e)
        {
            //Blank the search box for the new 
            txtSearch.EditValue = null;

            //Do the new search
            timerScanSearch.Enabled = true;
        }

        /// <summary>
        /// Runs on each master-row expansion and sets up the new detail view: it hooks row clicks
        /// for receipts, hides internal columns, and formats and captions the rest.
        /// </summary>
        private void GridSettlementView_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            var DetailView = (sender as GridView).GetDetailView(e.RowHandle, e.RelationIndex) as GridView;
            DetailView.RowClick += new RowClickEventHandler(DetailView_RowClick);

            //Formatting for the detail 
            DetailView.RowHeight = 0;
            DetailView.OptionsBehavior.Editable = false;
            DetailView.OptionsView.ShowIndicator = false;
            DetailView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // Cell merging is on for the view, but Description, Units, LineValueInc and Settlement
            // turn it off, so only the remaining columns merge equal adjacent values.
            DetailView.OptionsView.AllowCellMerge = true;
            GridViewHelper.HideColumnForField(DetailView, "ItemPlu");
            GridViewHelper.HideColumnForField(DetailView, "Fk_Person");
            GridViewHelper.HideColumnForField(DetailView, "TillName");
            GridViewHelper.HideColumnForField(DetailView, "TransDateTime");
            GridViewHelper.CaptionsAlignCentre(DetailView);

            var ColPOS = GridViewHelper.ColCellAlign(DetailView, "Fk_PosTransaction", DevExpress.Utils.HorzAlignment.Center);
            ColPOS.Width = 50;
            ColPOS.Caption = "POS #";

            var ColSummary = GridViewHelper.ColForField(DetailView, "Summary");
            ColSummary.Width = 150;

            var ColDescription = GridViewHelper.ColForField(DetailView, "Description");
            ColDescription.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            ColDescription.Caption = "Item";
            ColDescription.Width = 200;

            var ColUnits = GridViewHelper.ColCellAlign(DetailView, "Units", DevExpress.Utils.HorzAlignment.Center);
            ColUnits.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            ColUnits.Width = 40;

            var ColLineTotal = GridViewHelper.ColForField(DetailView, "LineValueInc");
            ColLineTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ColLineTotal.DisplayFormat.FormatString = "c2";
            ColLineTotal.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            ColLineTotal.Width = 80;
            ColLineTotal.Caption = "Total";

            var ColSettlement = GridViewHelper.ColForField(DetailView, "Settlement");
            ColSettlement.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ColSettlement.DisplayFormat.FormatString = "c2";
            ColSettlement.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            ColSettlement.Width = 80;
            ColSettlement.Caption = "Account";

            GridViewHelper.CaptionForField(DetailView, "Summary", "Time");

            GridViewHelper.MoveColFarRight(DetailView, "Summary");
            GridViewHelper.ColumnWidthForField(DetailView, "Summary", 100);
            GridViewHelper.MoveColFarRight(DetailView, "Description");
            GridViewHelper.MoveColFarRight(DetailView, "Units");
            GridViewHelper.MoveColFarRight(DetailView, "LineValueInc");
            GridViewHelper.MoveColFarRight(DetailView, "Settlement");

        }

        private void DetailView_RowClick(object sender, RowClickEventArgs e)
        {
            var GridView = (sender as GridView);
            // Detail rows are PersonTransaction objects; any other row type fails the cast and the
            // click does nothing.
            var Trans = GridView.GetRow(e.RowHandle) as PersonTransaction;
            if (Trans != null)
            {
                using (new HourGlassII())
                {
                    Communication.UrlTemplates.ReportsUrl_SaleReceipt Url = new Communication.UrlTemplates.ReportsUrl_SaleReceipt(Trans.Fk_PosTransaction, "", "");
                    nxWebBrowser.NavigateToUrl(Url);
                }
            }
        }

        /// <summary>
        /// Each scanned code is appended to the search text with a comma, and the first one gets a
        /// "~" prefix that marks the search as a scan. Example: an empty search box plus a scan of
        /// A1 gives "~A1", and a later scan of B2 gives "~A1,B2".
        /// </summary>
        private void TxtScan__EnterKeyPress(object sender, EventArgs e)
        {
            if (txtScan.Text.HasValue())
            {
                var Prefix = txtSearch.Text.Empty() ? "~" : "";
                var Code = txtSearch.Text._Append(txtScan.Text, ",");
                txtSearch.EditValue = Prefix + Code;
                txtScan.EditValue = null;
                timerScanSearch.Enabled = true;
            }
        }

        //Check for scanned ids. 
        private async void timerScanSearch_Tick(object sender, EventArgs e)
        {
            int MaxRecords = 100; //Limit search to this number or records.

            // Disabled at once so this tick runs a single time for each trigger.
            timerScanSearch.Enabled = false;
            using (new HourGlassII())
            {
                // The grid is cleared while the awaited calls run.
                bsPersonSearch.DataSource = null;
                var Persons = new List<Person>();

                // A null filter value counts as eFilter.Search.
                var Filter = (eFilter)(ListFilter.EditValue ?? 0);

                //Search normally.
                LayoutSearchResult.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // In Search mode a "~" anywhere in the text selects identifier lookup; otherwise
                // the text is a free search.
                if (Filter == eFilter.Search)
                {
                    //Search for identifiers from the scanner.
                    if (txtSearch.Text.Contains("~"))
                    {
                        Persons = await _PosAPI.Get_PersonsTransactionsIdentifiers(txtSearch.Text.Replace("~", ""));
                        // People found by scanned identifiers start ticked, so the total and
                        // Settle include them straight away.
                        Persons.ForEach(p => p.Selected = true);
                    }
                    else
                    {
                        // Free text first finds up to MaxRecords person IDs, then fetches those
                        // people's transactions.
                        var PersonIds = await _PersonAPI.Get_IDs_Search(txtSearch.Text, false, false, MaxRecords);
                        Persons = await _PosAPI.Get_PersonsTransactions(PersonIds._JoinCSV());
                    }


                    // The banner shows when the count reaches the cap, so exactly 100 matches also
                    // shows it. This branch counts returned people, and the filter branch counts
                    // IDs.
                    if (Persons.Count >= MaxRecords)
                    {
                        TextSearchResult.Text = "Maximum number of records returned. Please type in part of the person's name, email or phone";
                        LayoutSearchResult.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                }
                else
                {
                    // The two boolean flags passed to Get_IDs_Search differ between the filters:
                    // outstanding balance sets the first, has identifier sets the second.
                    List<int> PersonIds = new List<int>();
                    if (Filter == eFilter.Has_identifier)
                        PersonIds = await _PersonAPI.Get_IDs_Search(txtSearch.Text, false, true, MaxRecords);
                    else if (Filter == eFilter.Outstanding_balance)
                        PersonIds = await _PersonAPI.Get_IDs_Search(txtSearch.Text, true, false, MaxRecords);

                    if (PersonIds.Count >= MaxRecords)
                    {
                        TextSearchResult.Text = "Maximum number of records returned. Please type in part of the person's name, email or phone";
                        LayoutSearchResult.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }

                    Persons = await _PosAPI.Get_PersonsTransactions(PersonIds._JoinCSV());
                }

                // ToList keeps the DataSource a List<Person>. RefreshTotal and BtnToPOS_Click cast
                // it with "as List<Person>" and do nothing if that cast fails.
                bsPersonSearch.DataSource = Persons.OrderBy(p => p.FullName).ToList();
                RefreshTotal();
            }
        }

        private void RefreshTotal()
        {
            var Persons = bsPersonSearch.DataSource as List<Person>;
            if (Persons == null)
                return;

            // Null Totals are skipped by Sum, and no selected rows gives 0. Example: selected
            // totals of 12.50, null and 7.50 give 20.00.
            ChargeAmount.EditValue = Persons.Where(p => p.Selected).Sum(p => p.Total);
        }

        private void BtnToPOS_Click(object sender, EventArgs e)
        {
            var Persons = bsPersonSearch.DataSource as List<Person>;
            if (Persons == null)
                return;

            // Only ticked people with a Total become items, and each Amount is the negated total.
            // Example: a Total of 25.00 becomes an Amount of -25.00.
            var PokePerson = new PosForm.Poke_PersonSettlement();
            PokePerson.Items = Persons.Where(p => p.Selected && p.Total.HasValue)
                .Select(p => new PosForm.Poke_PersonSettlement.Item()
                {
                    Fk_Person = p.Fk_Person,
                    PersonName = p.FullName,
                    Amount = -(p.Total ?? 0)
                })
                .ToList();

            if (PokePerson.Items.Count == 0)
            {
                NxDialog.Exclamation(this, "Please select one or more customer accounts to settle", "Customer selection");
                return;
            }

            //Settle for the highlighted person in the list
            var FirstPerson = bsPersonSearch.Current as Person;
            // The primary person is the grid's current row, even if that row is not ticked.
            if (FirstPerson != null)
                PokePerson.Fk_Person_Primary = FirstPerson.Fk_Person;

            //If no primary person, use the first person being settled.
            if (PokePerson.Fk_Person_Primary == 0)
                PokePerson.Fk_Person_Primary = PokePerson.Items[0].Fk_Person;

            // The settlement payload is handed to the NxPos form.
            App.Forms.PokeForm(this, eNxForms.NxPos, PokePerson, null, true, false);
        }

        private void timerRefreshTotal_Tick(object sender, EventArgs e)
        {
            // Disabled first so one checkbox change causes one recalculation.
            this.timerRefreshTotal.Enabled = false;
            RefreshTotal();
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            timerScanSearch.Enabled = true;
        }

        private void ColCheckSelected_EditValueChanged(object sender, EventArgs e)
        {
            //Refresh the sum so long as we don't already have one waiting.
            GridSettlementView.PostEditor();
            // PostEditor and UpdateCurrentRow write the checkbox value into the bound Person
            // before the total is taken. Without them, Selected would still hold the old value.
            GridSettlementView.UpdateCurrentRow();
            timerRefreshTotal.Enabled = true;
        }

        private async void PersonSettlementForm_Load(object sender, EventArgs e)
        {
            // Load is async void, so it awaits browser initialization without holding up the form.
            await nxWebBrowser.InitializeAsync();
        }
    }
}
