/*
 * Manages four kinds of stock document on one form: purchases, credits (purchases with IsCredit
 * set), transfers and adjustments, each on its own tab. LoadLists and LoadSearchGrid fill the
 * pickers and the month summary. The Load methods then put one document onto its tab: they set
 * currentType and currentID, bind the header and lines, enable controls by status, build the
 * status buttons and record a JSON signature of the document. CheckFormChanges compares that
 * signature before anything replaces the document shown. Saves, status changes and menu functions
 * write the header first, then the lines through _StockAPI, refresh the summary and navigate to
 * the saved id. Signature picks its document by currentType, so currentType must be set before a
 * signature is taken.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Newtonsoft.Json;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using static WelraRix.Server.Database.BusinessObjects.StockBO;
using Label = WelraRix.Server.Database.BusinessObjects.StockBO.Label;
using Location = WelraRix.Server.Database.BusinessObjects.StockBO.Location;

namespace WelraRix.App.Forms.Stock
{
    public partial class StockManagementForm : NxForm
    {
        #region Lists and search

        /// <summary>
        /// Fills the month list (the last two years, the current month selected), the supplier and
        /// location lists of the four tabs and the adjustment types; the suppliers are kept for the
        /// purchase rules.
        /// </summary>
        private async Task LoadLists()
        {
            // The month list holds period ids, and today's period id is selected; LoadSearchGrid
            // reads that value back to choose the month it lists.
            ListMonth._SetNameValuePair(DateTime.Today.MonthList(-24));
            ListMonth.EditValue = DateTime.Today.DateToPeriodID();

            // A null answer becomes an empty list. LoadPurchaseOrCredit later reads the non-tax
            // flag from this list and the email function reads the name and address, so they find
            // nothing rather than fail.
            _Suppliers = await _StockAPI.Get_Suppliers(false, true) ?? new List<Supplier>();
            supplierList._SetLookup(_Suppliers, nameof(Supplier.Fk_Contact), nameof(Supplier.Name));
            supplierListCN._SetLookup(_Suppliers, nameof(Supplier.Fk_Contact), nameof(Supplier.Name));
            // Both supplier pickers share one handler, which tells the purchase tab from the
            // credit tab by its sender.
            supplierList.EditValueChanged += SupplierList_EditValueChanged;
            supplierListCN.EditValueChanged += SupplierList_EditValueChanged;

            // One location list feeds all five location pickers. DefaultLocation reads it back
            // from locationList's DataSource, so it must stay a List<Location>.
            List<Location> locations = await _StockAPI.Get_Locations(true) ?? new List<Location>();
            foreach (DropListEx list in new[] { locationList, locationListCN, sourceList, destinationList, LocationListAdjustment })
            {
                list._SetLookup(locations, "Fk_Location", "Name");
            }

            // The adjustment type picker is filled from the RetailAdjustment.eType enum.
            TypeList._SetFromEnum<WelraRix.Server.Database.RetailAdjustment.eType>();
        }

        /// <summary>
        /// A supplier picked on a purchase or credit (a new one has none) offers its items to the
        /// lines at once, so a scanned or picked line shows its PLU code and name before a save.
        /// </summary>
        private async void SupplierList_EditValueChanged(object sender, EventArgs e)
        {
            // The picker's value as an int; 0 means no supplier is chosen, and then the lookups
            // keep whatever they already hold.
            int fk_Contact = ((DropListEx)sender)._Int;
            if (fk_Contact == 0)
                return;
            var items = await _StockAPI.Get_ItemForSupplier(fk_Contact, true) ?? new List<RetailItem>();
            // The pick may have changed while the items were being fetched, and a stale answer is
            // dropped. Example: the user picks supplier 5 and then 7 before the items for 5
            // arrive; the picker now reads 7, so the list for 5 is discarded.
            if (((DropListEx)sender)._Int != fk_Contact)
                return;
            // Only the three lookups on the tab whose picker raised the event get the items.
            foreach (var lookup in sender == supplierList ? new[] { riLookupPLU, riLookupSupplierCode, riLookupItemName } : new[] { riLookupPLUCN, riLookupSupplierCodeCN, riLookupItemNameCN })
                lookup.DataSource = items;
        }

        /// <summary>
        /// Lists the purchases, credits, transfers and adjustments of the month selected.
        /// </summary>
        private async Task LoadSearchGrid()
        {
            // With no month chosen, the current period is used.
            int monthID = ListMonth.EditValue == null ? DateTime.Today.DateToPeriodID() : ListMonth._Int;
            // The new rows move the summary's current row, which must not load that row's document.
            bool wired = _eventsWired;
            // Events are turned back on only if they were on before, so a call made while they are
            // off leaves them off.
            SetEvents(false);
            using (new HourGlassII())
            {
                // A null answer empties the grid instead of leaving the previous month's rows in
                // it.
                bsSummary.DataSource = await _StockAPI.Get_RetailSummary(monthID) ?? new List<RetailSummary>();
            }
            if (wired)
                SetEvents(true);
        }

        /// <summary>
        /// A number typed in the search box may be a purchase, credit, transfer or adjustment: the
        /// server says which; when it is more than one the user picks.
        /// </summary>
        private async Task ReferenceNumberSelection(int number)
        {
            NumberQuery query = await _StockAPI.Get_NumberQuery(number);
            var found = new List<KeyValuePair<StockProcessE, int>>();
            // A purchase id may belong to a credit, which Purchase_IsCredit shows. Transfers and
            // adjustments have ids of their own, so one number can match up to three documents.
            // Example: if number 40 is both a purchase and a transfer, two entries are found.
            if (query != null && query.Fk_Purchase != 0)
                found.Add(new KeyValuePair<StockProcessE, int>(query.Purchase_IsCredit ? StockProcessE.Credit : StockProcessE.Purchase, query.Fk_Purchase));
            if (query != null && query.Fk_Transfer != 0)
                found.Add(new KeyValuePair<StockProcessE, int>(StockProcessE.Transfer, query.Fk_Transfer));
            if (query != null && query.Fk_Adjustment != 0)
                found.Add(new KeyValuePair<StockProcessE, int>(StockProcessE.Adjustment, query.Fk_Adjustment));

            // When nothing matches, the user is told and the document shown stays as it is.
            if (!found.Any())
            {
                NxDialogExtra.Exclamation(this, $"There is no purchase, credit, transfer or adjustment numbered {number}.", "Find");
                return;
            }

            var choice = found.First();
            // With several matches, the question names the types found; Yes keeps the first match
            // and No takes the second.
            if (found.Count > 1)
            {
                string types = string.Join(", ", found.Select(p => p.Key.ToString()));
                if (NxDialogExtra.YesNo(this, $"Number {number} is a {types}. Open the {found[0].Key}? (No opens the {found[1].Key})", "Find", true) == DialogResult.No)
                    choice = found[1];
            }

            // Unsaved changes are checked only after the choice is made; refusing to abandon them
            // leaves the current document in place.
            if (!CheckFormChanges("Abandon changes"))
                return;

            // Purchases and credits share one loader, which reads IsCredit from the loaded record.
            switch (choice.Key)
            {
                case StockProcessE.Purchase:
                case StockProcessE.Credit:
                    await NavigateToPurchaseOrCredit(choice.Value);
                    break;
                case StockProcessE.Transfer:
                    await NavigateToTransfer(choice.Value);
                    break;
                case StockProcessE.Adjustment:
                    await NavigateToAdjustment(choice.Value);
                    break;
            }
        }

        /// <summary>
        /// Reloads only the month summary; the document shown is not reloaded.
        /// </summary>
        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            await LoadSearchGrid();
        }

        #endregion

        #region Loading documents

        /// <summary>
        /// Loads a purchase or a credit (a purchase with IsCredit) onto its tab; an id not found
        /// shows an empty one.
        /// </summary>
        private async Task LoadPurchaseOrCredit(int id)
        {
            using (new HourGlassII())
            {
                // An id of 0 skips the server call. An id the server does not find also gives
                // null, and both cases build a new, unsaved record whose IsCredit follows
                // currentType, so a caller wanting an empty credit sets currentType first.
                RetailPurchase purchase = id == 0 ? null : await _StockAPI.Get_RetailPurchase(id);
                if (purchase == null)
                {
                    purchase = new RetailPurchase { IsCredit = currentType == StockProcessE.Credit };
                }
                else
                {
                    // Lines are fetched separately and attached to the header; null becomes an
                    // empty list so the grid binds to something.
                    purchase.Items = await _StockAPI.Get_RetailPurchase_Items(id) ?? new List<RetailPurchaseItem>();
                }

                // The lookups offer only the items of this document's supplier, and nothing when
                // no supplier is set; the list is kept in retailItems.
                retailItems = purchase.Fk_Contact == 0 ? new List<RetailItem>() : await _StockAPI.Get_ItemForSupplier(purchase.Fk_Contact, true) ?? new List<RetailItem>();
                var supplier = _Suppliers?.FirstOrDefault(p => p.Fk_Contact == purchase.Fk_Contact);
                // The supplier list's non-tax flag replaces the stored one; a supplier not in the
                // list keeps the stored value.
                purchase.NonTaxSupplier = supplier?.NotTaxRegistered ?? purchase.NonTaxSupplier;
                // There are two levels. The header (supplier and the two layout items) can be
                // edited only up to New, while the lines and Save stay open until Completed.
                // Example: a purchase past New but not yet Completed has its supplier locked but
                // can still have its lines edited and saved.
                bool editable = purchase.Status <= WelraRix.Server.Database.RetailPurchase.eStatus.New;
                bool open = purchase.Status < WelraRix.Server.Database.RetailPurchase.eStatus.Completed;

                if (purchase.IsCredit)
                {
                    currentType = StockProcessE.Credit;
                    bsCreditNote.DataSource = purchase;
                    bsCreditNoteItems.DataSource = purchase.Items;
                    foreach (var lookup in new[] { riLookupPLUCN, riLookupSupplierCodeCN, riLookupItemNameCN })
                        lookup.DataSource = retailItems;
                    layoutControlItem43.Enabled = editable;
                    layoutControlItem44.Enabled = editable;
                    supplierListCN.Enabled = editable;
                    gridViewCreditNote.OptionsBehavior.Editable = open;
                    BtnSaveCreditNote.Enabled = open;
                    // Credits build their buttons from CreditStatus; no button is enabled until
                    // the record has an id.
                    SetStatusButtons(statusListControlCN, new WelraRix.Server.Database.RetailPurchase().CreditStatus(), purchase.PurchaseStatusE, typeof(WelraRix.Server.Database.RetailPurchase.eStatus), CreditStatusButton_Click, purchase.Fk_RetailPurchase != 0);
                    SelectTab(CreditNoteTab);
                }
                else
                {
                    currentType = StockProcessE.Purchase;
                    bsPurchase.DataSource = purchase;
                    bsPurchaseItems.DataSource = purchase.Items;
                    foreach (var lookup in new[] { riLookupPLU, riLookupSupplierCode, riLookupItemName })
                        lookup.DataSource = retailItems;
                    layoutControlItem19.Enabled = editable;
                    layoutControlItem52.Enabled = editable;
                    supplierList.Enabled = editable;
                    gridViewPurchase.OptionsBehavior.Editable = open;
                    BtnSavePurchase.Enabled = open;
                    // Adding items needs an open purchase that is saved and has a supplier,
                    // because the items come from that supplier.
                    btnAddItemsPurchase.Enabled = open && purchase.Fk_RetailPurchase != 0 && purchase.Fk_Contact != 0;
                    SetStatusButtons(statusListControl, new WelraRix.Server.Database.RetailPurchase().PurchaseList_Short(), purchase.PurchaseStatusE, typeof(WelraRix.Server.Database.RetailPurchase.eStatus), PurchaseStatusButton_Click, purchase.Fk_RetailPurchase != 0);
                    SelectTab(PurchaseTab);
                }

                // currentID takes the record's own id, so an unsaved document gives 0 and a
                // caption with no number.
                currentID = purchase.Fk_RetailPurchase;
                ShowCaption(purchase.IsCredit ? "Credit" : "Purchase", currentID);
                // The signature is taken last, after the bindings and currentType are set, so it
                // records the document exactly as loaded; CheckFormChanges compares later states
                // with it.
                _CurrentSignature = Signature();
            }
        }

        /// <summary>
        /// Loads a transfer with the stock of its source location (which items may be added and
        /// how many units each has there).
        /// </summary>
        private async Task LoadTransfer(int id)
        {
            using (new HourGlassII())
            {
                // As with purchases, an id of 0 or one the server does not find gives a new,
                // unsaved transfer.
                RetailTransfer transfer = id == 0 ? null : await _StockAPI.Get_RetailTransfer(id);
                if (transfer == null)
                    transfer = new RetailTransfer();
                else
                    transfer.Items = await _StockAPI.Get_RetailTransfer_Items(id) ?? new List<RetailTransferItem>();

                // The item lookups list the stock of the From location, with quantities, so a
                // transfer with no From location offers no items.
                locationStock = transfer.Fk_Location_From == 0 ? new List<StockItem>() : await _StockAPI.Get_StockForLocation(transfer.Fk_Location_From) ?? new List<StockItem>();
                // Unlike purchases, this single flag locks the header, grid, Save and Add items
                // together once the status passes New.
                bool editable = transfer.Status <= WelraRix.Server.Database.RetailTransfer.eStatus.New;

                currentType = StockProcessE.Transfer;
                bsTransfer.DataSource = transfer;
                bsTransferItems.DataSource = transfer.Items;
                riLookUpTransfer.DataSource = locationStock;
                riLookupTransferName.DataSource = locationStock;
                layoutControlItem28.Enabled = editable;
                layoutControlItem42.Enabled = editable;
                gridViewTransfer.OptionsBehavior.Editable = editable;
                BtnSaveTransfer.Enabled = editable;
                // Adding items needs a saved transfer with a From location, since the items
                // offered come from that location's stock.
                btnAddItemsTransfer.Enabled = editable && transfer.Fk_RetailTransfer != 0 && transfer.Fk_Location_From != 0;
                SetStatusButtons(statusListControlTransfer, new WelraRix.Server.Database.RetailTransfer().TransferList_Short(), transfer.TransferStatusE, typeof(WelraRix.Server.Database.RetailTransfer.eStatus), TransferStatusButton_Click, transfer.Fk_RetailTransfer != 0);
                SelectTab(TransferTab);

                currentID = transfer.Fk_RetailTransfer;
                ShowCaption("Transfer", currentID);
                // Taken after currentType is set to Transfer, so the signature serializes this
                // transfer.
                _CurrentSignature = Signature();
            }
        }

        /// <summary>
        /// Loads an adjustment with the stock of its location.
        /// </summary>
        private async Task LoadAdjustment(int id)
        {
            using (new HourGlassII())
            {
                // An id of 0 or one the server does not find gives a new, unsaved adjustment.
                RetailAdjustment adjustment = id == 0 ? null : await _StockAPI.Get_RetailAdjustment(id);
                if (adjustment == null)
                    adjustment = new RetailAdjustment();
                else
                    adjustment.Items = await _StockAPI.Get_RetailAdjustment_Items(id) ?? new List<RetailAdjustItem>();

                // The lookups list the stock at the adjustment's location; with no location set
                // there are none.
                locationStock = adjustment.Fk_Location == 0 ? new List<StockItem>() : await _StockAPI.Get_StockForLocation(adjustment.Fk_Location) ?? new List<StockItem>();
                // As with transfers, one flag locks the header, grid, Save and Add items once the
                // status passes New.
                bool editable = adjustment.Status <= WelraRix.Server.Database.RetailAdjustment.eStatus.New;

                currentType = StockProcessE.Adjustment;
                bsAdjustment.DataSource = adjustment;
                bsAdjustmentItems.DataSource = adjustment.Items;
                riLookUpAdjustment.DataSource = locationStock;
                riLookupAdjustName.DataSource = locationStock;
                LayoutControlItem11.Enabled = editable;
                layoutControlItem12.Enabled = editable;
                gridViewAdjustment.OptionsBehavior.Editable = editable;
                BtnSaveAdjustment.Enabled = editable;
                // Adding items needs a saved adjustment with a location set.
                btnAddItemsAdj.Enabled = editable && adjustment.Fk_RetailAdjustment != 0 && adjustment.Fk_Location != 0;
                SetStatusButtons(statusListControlAdjustment, new WelraRix.Server.Database.RetailAdjustment().AdjustmentList_Short(), adjustment.AdjustmentStatusE, typeof(WelraRix.Server.Database.RetailAdjustment.eStatus), AdjustmentStatusButton_Click, adjustment.Fk_RetailAdjustment != 0);
                SelectTab(AdjustmentTab);

                currentID = adjustment.Fk_RetailAdjustment;
                ShowCaption("Adjustment", currentID);
                // The signature records the adjustment as loaded, after currentType is set to
                // Adjustment.
                _CurrentSignature = Signature();
            }
        }

        /// <summary>
        /// One button a status of the document's list and Posted, each carrying its status as a
        /// KeyValuePair in Tag; only the statuses after the current one can be chosen, and none
        /// before the document is saved.
        /// </summary>
        private void SetStatusButtons(LayoutControl statusList, List<int> statuses, int currentStatus, Type statusEnum, EventHandler click, bool saved)
        {
            // The old layout items are cleared and the old buttons removed and disposed. ToList
            // copies them first, so the Controls collection is not changed while it is being
            // enumerated.
            statusList.Root.Items.Clear();
            foreach (Control old in statusList.Controls.OfType<SimpleButton>().ToList())
            {
                statusList.Controls.Remove(old);
                old.Dispose();
            }
            // The value 50 is appended, and Distinct keeps it from appearing twice when the list
            // already holds it.
            statuses = statuses.Concat(new[] { 50 }).Distinct().ToList();
            int top = 0;
            // Buttons follow the order that EnumEx.ToDictionary gives, filtered to the listed
            // statuses; a listed value that is not in the enum gets no button.
            foreach (KeyValuePair<int, string> status in EnumEx.ToDictionary(statusEnum).Where(p => statuses.Contains(p.Key)))
            {
                var button = new SimpleButton { Text = status.Value, Tag = status, Name = "btnStatus" + status.Value };
                // Example: with the current status 2 and the statuses 1, 2 and 3, buttons 1 and 2
                // are disabled and 3 is enabled; on an unsaved document every button is disabled.
                // The current status is shown in bold.
                button.Enabled = saved && status.Key > currentStatus;
                if (status.Key == currentStatus)
                    button.Appearance.Font = new System.Drawing.Font(button.Font, System.Drawing.FontStyle.Bold);
                button.Click += click;
                // Each button is 140 by 30 and sits 30 below the one before, so they stack in one
                // column.
                var item = new LayoutControlItem { Control = button, Location = new System.Drawing.Point(0, top), Size = new System.Drawing.Size(140, 30), TextVisible = false };
                statusList.Root.Items.Add(item);
                top += 30;
            }
        }

        private void SelectTab(LayoutControlGroup tab)
        {
            // The handler is detached so that a change of page made in code neither asks about
            // unsaved changes nor reloads a document; the tab-change handler relies on this when
            // it moves back to the previous page.
            TabMainPanel.SelectedPageChanged -= TabMainPanel_SelectedPageChanged;
            TabMainPanel.SelectedTabPage = tab;
            TabMainPanel.SelectedPageChanged += TabMainPanel_SelectedPageChanged;
        }

        private void ShowCaption(string type, int id)
        {
            // Example: ("Transfer", 0) shows "Transfer" and empties the search box; ("Transfer",
            // 12) shows "Transfer 12" and puts 12 in the box.
            lblSelectedTab.Text = id == 0 ? type : $"{type} {id}";
            txtSearchID.Text = id == 0 ? "" : id.ToString();
        }

        /// <summary>
        /// The document on the current type's tab as it stands, to tell whether it was changed.
        /// </summary>
        private string Signature()
        {
            object current;
            // Any type other than Credit, Transfer or Adjustment serializes the purchase.
            switch (currentType)
            {
                case StockProcessE.Credit:
                    current = CurrentCredit;
                    break;
                case StockProcessE.Transfer:
                    current = CurrentTransfer;
                    break;
                case StockProcessE.Adjustment:
                    current = CurrentAdjustment;
                    break;
                default:
                    current = CurrentPurchase;
                    break;
            }
            // With no document, the signature is the empty string.
            if (current == null)
                return "";
            // A grid line with no item yet (the grid's new row) is no change.
            var json = Newtonsoft.Json.Linq.JObject.FromObject(current);
            // ToList copies the blank lines first, so they can be removed while the array is being
            // walked; a document with no Items array is compared as it is.
            foreach (var blank in (json["Items"] as Newtonsoft.Json.Linq.JArray ?? new Newtonsoft.Json.Linq.JArray()).Where(p => (int?)p["Fk_RetailItem"] == 0).ToList())
                blank.Remove();
            // Unindented JSON, so the same values always give the same string to compare.
            return json.ToString(Formatting.None);
        }

        /// <summary>
        /// True when the document shown has no unsaved changes, or the user agrees to abandon them.
        /// </summary>
        private bool CheckFormChanges(string caption)
        {
            // Pending edits in the four header binding sources are pushed into their objects
            // first; otherwise a field still being typed would be missing from the comparison.
            bsPurchase.EndEdit();
            bsCreditNote.EndEdit();
            bsTransfer.EndEdit();
            bsAdjustment.EndEdit();
            if (Signature() == _CurrentSignature)
                return true;
            // The message names the type in lower case, for example "The transfer has changes that
            // are not saved".
            return NxDialogExtra.YesNo(this, $"The {currentType.ToString().ToLower()} has changes that are not saved. Abandon them?", caption, false) == DialogResult.Yes;
        }

        private async void TabMainPanel_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {
            // Any tab that is not Credit, Transfer or Adjustment counts as the purchase tab.
            StockProcessE type = CurrentTab == eSelectedTab.Credit ? StockProcessE.Credit
                : CurrentTab == eSelectedTab.Transfer ? StockProcessE.Transfer
                : CurrentTab == eSelectedTab.Adjustment ? StockProcessE.Adjustment
                : StockProcessE.Purchase;
            // Choosing the tab whose type is already current reloads nothing.
            if (type == currentType)
                return;
            // Another tab's document, loaded again, replaces the one shown, so its changes are kept
            // when the user says so, by staying on its tab; the summary row is not changed.
            if (!CheckFormChanges("Change tab"))
            {
                // SelectTab moves back to the page being left without firing this handler again.
                SelectTab((LayoutControlGroup)e.PrevPage);
                return;
            }
            // currentType is set before loading, so an empty purchase or credit gets the right
            // IsCredit and the new signature serializes the right document.
            currentType = type;
            switch (type)
            {
                case StockProcessE.Purchase:
                    // The tab's document is reloaded from the server by its id, or an empty one is
                    // shown when the tab has none.
                    await LoadPurchaseOrCredit(CurrentPurchase?.Fk_RetailPurchase ?? 0);
                    break;
                case StockProcessE.Credit:
                    await LoadPurchaseOrCredit(CurrentCredit?.Fk_RetailPurchase ?? 0);
                    break;
                case StockProcessE.Transfer:
                    await LoadTransfer(CurrentTransfer?.Fk_RetailTransfer ?? 0);
                    break;
                case StockProcessE.Adjustment:
                    await LoadAdjustment(CurrentAdjustment?.Fk_RetailAdjustment ?? 0);
                    break;
            }
        }

        #endregion

        #region New and save

        /// <summary>
        /// The location of this till's device, else the first location.
        /// </summary>
        private int DefaultLocation()
        {
            // The list that LoadLists bound to locationList.
            var locations = locationList.Properties.DataSource as List<Location>;
            int? fromTill = _TillInfo?.Fk_Location;
            // The till's location is used only if it is one of the listed locations. Example: if
            // the till's location is 4 and 4 is not in the list, the first location is taken.
            if (fromTill.HasValue && locations != null && locations.Any(p => p.Fk_Location == fromTill.Value))
                return fromTill.Value;
            // With no locations this returns 0, which the purchase and adjustment saves reject.
            return locations?.FirstOrDefault()?.Fk_Location ?? 0;
        }

        private async void btnAddPurchase_Click(object sender, EventArgs e)
        {
            await AddPurchaseOrCredit(false);
        }

        private async void btnAddCredit_Click(object sender, EventArgs e)
        {
            await AddPurchaseOrCredit(true);
        }

        /// <summary>
        /// A new purchase or credit is saved at once (New, today, this user and location) for the
        /// supplier chosen on its tab, so items can be added to it.
        /// </summary>
        private async Task AddPurchaseOrCredit(bool isCredit)
        {
            if (!CheckFormChanges("New " + (isCredit ? "credit" : "purchase")))
                return;
            // The supplier is read from the tab's own picker and may be 0; the new document then
            // offers no items, and Save asks for a supplier.
            int supplierID = (isCredit ? supplierListCN : supplierList)._Int;
            var purchase = new RetailPurchase
            {
                IsCredit = isCredit,
                Fk_Contact = supplierID,
                Fk_Location = DefaultLocation(),
                OrderDate = DateTime.Today,
                PurchaseStatusE = (int)WelraRix.Server.Database.RetailPurchase.eStatus.New,
                UserCode = App.Session.User.UserCode,
            };
            // The record is saved straight away so it has an id. The summary is then refreshed to
            // show it, and the form navigates to that id.
            int id = await _StockAPI.Put_RetailPurchase(purchase);
            await LoadSearchGrid();
            await NavigateToPurchaseOrCredit(id);
        }

        private async void btnAddTransfer_Click(object sender, EventArgs e)
        {
            if (!CheckFormChanges("New transfer"))
                return;
            // Only the From location is filled in; the To location is left to the user, and the
            // transfer save checks it.
            var transfer = new RetailTransfer
            {
                Fk_Location_From = DefaultLocation(),
                TransferDate = DateTime.Today,
                TransferStatusE = (int)WelraRix.Server.Database.RetailTransfer.eStatus.New,
                UserCode = App.Session.User.UserCode,
            };
            int id = await _StockAPI.Put_RetailTransfer(transfer);
            await LoadSearchGrid();
            await NavigateToTransfer(id);
        }

        private async void btnAddAdjustment_Click(object sender, EventArgs e)
        {
            if (!CheckFormChanges("New adjustment"))
                return;
            // A new adjustment starts as a Stocktake at the default location.
            var adjustment = new RetailAdjustment
            {
                Fk_Location = DefaultLocation(),
                AdjustmentDate = DateTime.Today,
                AdjustmentStatusE = (int)WelraRix.Server.Database.RetailAdjustment.eStatus.New,
                AdjustmentTypeE = (int)WelraRix.Server.Database.RetailAdjustment.eType.Stocktake,
                UserCode = App.Session.User.UserCode,
            };
            int id = await _StockAPI.Put_RetailAdjustment(adjustment);
            await LoadSearchGrid();
            await NavigateToAdjustment(id);
        }

        private async void BtnSavePurchase_Click(object sender, EventArgs e)
        {
            await SavePurchaseOrCredit(CurrentPurchase, bsPurchase, bsPurchaseItems);
        }

        private async void BtnSaveCreditNote_Click(object sender, EventArgs e)
        {
            await SavePurchaseOrCredit(CurrentCredit, bsCreditNote, bsCreditNoteItems);
        }

        private async Task SavePurchaseOrCredit(RetailPurchase purchase, BindingSource header, BindingSource lines)
        {
            // EndEdit runs before the checks, so a value still being edited in the grid is in the
            // list before blank lines are removed and the lines are sent.
            header.EndEdit();
            lines.EndEdit();
            if (purchase == null)
                return;
            // Nothing is sent without a supplier and a location; the user is told which one is
            // missing.
            if (purchase.Fk_Contact == 0)
            {
                NxDialogExtra.Exclamation(this, "Choose the supplier first.", "Save");
                return;
            }
            if (purchase.Fk_Location == 0)
            {
                NxDialogExtra.Exclamation(this, "Choose the location first.", "Save");
                return;
            }
            // A grid line with no item chosen is no line; the grid is told its list is shorter.
            purchase.Items.RemoveAll(p => p.Fk_RetailItem == 0);
            lines.ResetBindings(false);
            using (new HourGlassII())
            {
                // The header is written first because the id it returns, which is a new id for a
                // new record, is the id the lines are stored under.
                int id = await _StockAPI.Put_RetailPurchase(purchase);
                await _StockAPI.Put_RetailPurchase_Items(id, purchase.Items);
                // Refreshing and navigating afterwards shows the saved record from the server
                // rather than the edited copy.
                await LoadSearchGrid();
                await NavigateToPurchaseOrCredit(id);
            }
        }

        private async void BtnSaveTransfer_Click(object sender, EventArgs e)
        {
            bsTransfer.EndEdit();
            bsTransferItems.EndEdit();
            RetailTransfer transfer = CurrentTransfer;
            if (transfer == null)
                return;
            // Both locations must be set and must differ. Example: From 3 and To 3 is rejected,
            // and so is a 0 in either.
            if (transfer.Fk_Location_From == 0 || transfer.Fk_Location_To == 0 || transfer.Fk_Location_From == transfer.Fk_Location_To)
            {
                NxDialogExtra.Exclamation(this, "A transfer needs a 'From' and a different 'To' location.", "Save");
                return;
            }
            // Lines with no item chosen are dropped, and the grid is told its list has changed,
            // before anything is sent.
            transfer.Items.RemoveAll(p => p.Fk_RetailItem == 0);
            bsTransferItems.ResetBindings(false);
            using (new HourGlassII())
            {
                // Header first, then the lines under the id it returns.
                int id = await _StockAPI.Put_RetailTransfer(transfer);
                await _StockAPI.Put_RetailTransfer_Items(id, transfer.Items);
                await LoadSearchGrid();
                await NavigateToTransfer(id);
            }
        }

        private async void BtnSaveAdjustment_Click(object sender, EventArgs e)
        {
            bsAdjustment.EndEdit();
            bsAdjustmentItems.EndEdit();
            RetailAdjustment adjustment = CurrentAdjustment;
            if (adjustment == null)
                return;
            if (adjustment.Fk_Location == 0)
            {
                NxDialogExtra.Exclamation(this, "Choose the location first.", "Save");
                return;
            }
            // Lines with no item chosen are dropped before saving, and the grid is refreshed to
            // match.
            adjustment.Items.RemoveAll(p => p.Fk_RetailItem == 0);
            bsAdjustmentItems.ResetBindings(false);
            using (new HourGlassII())
            {
                // Header first, then the lines under the returned id; the adjustment is then shown
                // again from the server.
                int id = await _StockAPI.Put_RetailAdjustment(adjustment);
                await _StockAPI.Put_RetailAdjustment_Items(id, adjustment.Items);
                await LoadSearchGrid();
                await NavigateToAdjustment(id);
            }
        }

        /// <summary>
        /// Saves the purchase shown and moves it to the status of the button clicked.
        /// </summary>
        private async void PurchaseStatusButton_Click(object sender, EventArgs e)
        {
            await SetPurchaseStatus(CurrentPurchase, bsPurchase, bsPurchaseItems, sender);
        }

        private async void CreditStatusButton_Click(object sender, EventArgs e)
        {
            await SetPurchaseStatus(CurrentCredit, bsCreditNote, bsCreditNoteItems, sender);
        }

        private async Task SetPurchaseStatus(RetailPurchase purchase, BindingSource header, BindingSource lines, object sender)
        {
            header.EndEdit();
            lines.EndEdit();
            // The Tag holds the KeyValuePair that SetStatusButtons stored; its key is the status
            // value.
            KeyValuePair<int, string> newState = (KeyValuePair<int, string>)((SimpleButton)sender).Tag;
            var newStatus = newState.Key._CastToEnumErr<WelraRix.Server.Database.RetailPurchase.eStatus>();
            string what = purchase.IsCredit ? "Credit" : "Purchase";
            // The message shows the current and the new status; answering No leaves the document
            // unsaved and its status unchanged.
            if (NxDialogExtra.YesNo(this, $"Save changes and update status for <b>{what}: {purchase.Fk_RetailPurchase} from '{purchase.Status}' to '{newStatus}'</b>", "Confirm status update", true) == DialogResult.No)
                return;

            using (new HourGlassII())
            {
                // A line is delivered in full when the status passes Ordered with none delivered.
                if (!purchase.IsCredit && newStatus >= WelraRix.Server.Database.RetailPurchase.eStatus.Delivered)
                    purchase.Items.Where(p => p.UnitsDelivered == 0).ToList().ForEach(p => p.UnitsDelivered = p.UnitsOrdered);
                // The order is header, lines, then status, so the status change applies to content
                // that is already saved.
                int id = await _StockAPI.Put_RetailPurchase(purchase);
                await _StockAPI.Put_RetailPurchase_Items(id, purchase.Items);
                await _StockAPI.Put_RetailPurchase_SetStatus(id, (int)newStatus);
                await LoadSearchGrid();
                await NavigateToPurchaseOrCredit(id);
            }
        }

        #endregion

        #region Function and print menus

        private async void FunctionsMenu_Click(object sender, EventArgs e)
        {
            RetailPurchase purchase = CurrentPurchase;
            // These functions work only on a purchase that has been saved, with a non-zero id.
            if (purchase == null || purchase.Fk_RetailPurchase == 0)
                return;
            // The menu item's Tag is stored as an int and cast to the menu enum.
            switch ((eFunctionsMenu)(int)((DXMenuItem)sender).Tag)
            {
                case eFunctionsMenu.DuplicatePurchaseOrder:
                    // The units are built with the same filter CopyPurchase uses, so the i-th unit
                    // belongs to the i-th line.
                    await CopyPurchase(purchase, false, purchase.Items.Where(p => !p._RemoveLine).Select(p => p.UnitsOrdered).ToList());
                    break;
                case eFunctionsMenu.fmCheckItemsOnOrder:
                    // A new order of what is still to come; the lines it covers are marked reordered.
                    var missing = purchase.Items.Where(p => !p._RemoveLine && p.UnitsOrdered > p.UnitsDelivered).ToList();
                    // The ReOrdered marks are saved on the original purchase before the new one is
                    // created. Example: a line with 10 ordered and 4 delivered is marked and goes
                    // onto the new order with 6.
                    missing.ForEach(p => p.ReOrdered = true);
                    await _StockAPI.Put_RetailPurchase_Items(purchase.Fk_RetailPurchase, purchase.Items);
                    // The source passed here has no id, so the copy gets no "From" reference;
                    // missing already excludes removed lines, so the units line up with
                    // CopyPurchase's lines.
                    await CopyPurchase(new RetailPurchase { Fk_Contact = purchase.Fk_Contact, Fk_Location = purchase.Fk_Location, Items = missing }, false, missing.Select(p => p.UnitsOrdered - p.UnitsDelivered).ToList());
                    break;
                case eFunctionsMenu.CreateCreditNote:
                    // The credit takes the delivered units, and CopyPurchase enters them as both
                    // ordered and delivered.
                    await CopyPurchase(purchase, true, purchase.Items.Where(p => !p._RemoveLine).Select(p => p.UnitsDelivered).ToList());
                    break;
                case eFunctionsMenu.DeletePurchase:
                    if (NxDialogExtra.YesNo(this, $"Delete purchase {purchase.Fk_RetailPurchase}?", "Delete purchase", false) == DialogResult.Yes)
                    {
                        await _StockAPI.Delete_RetailPurchase(purchase.Fk_RetailPurchase);
                        await LoadSearchGrid();
                        // After a delete, an empty document is shown; its IsCredit follows
                        // currentType.
                        await LoadPurchaseOrCredit(0);
                    }
                    break;
                case eFunctionsMenu.fmSendEmail:
                    // There is no mail sending here: the order is written for the user to attach.
                    var supplier = _Suppliers?.FirstOrDefault(p => p.Fk_Contact == purchase.Fk_Contact);
                    await SavePdf(purchase, $" to send to {supplier?.Name} ({supplier?.EmailAddress})");
                    break;
                case eFunctionsMenu.fmReprintLabels:
                    // Reprinting uses the delivered units only.
                    await PrintLabels(purchase.Items.Where(p => !p._RemoveLine).ToList(), p => p.UnitsDelivered);
                    break;
            }
        }

        /// <summary>
        /// A new purchase (or credit) of the same supplier and location with the source's lines and
        /// the units given for each line, then shown.
        /// </summary>
        private async Task CopyPurchase(RetailPurchase source, bool asCredit, List<int> units)
        {
            // The units are read by position: the list needs one entry for each line kept here, in
            // the same order.
            var lines = source.Items.Where(p => !p._RemoveLine).ToList();
            var copy = new RetailPurchase
            {
                IsCredit = asCredit,
                Fk_Contact = source.Fk_Contact,
                Fk_Location = source.Fk_Location,
                OrderDate = DateTime.Today,
                PurchaseStatusE = (int)WelraRix.Server.Database.RetailPurchase.eStatus.New,
                UserCode = App.Session.User.UserCode,
                Reference = source.Fk_RetailPurchase == 0 ? null : $"From {source.Fk_RetailPurchase}",
            };
            for (int i = 0; i < lines.Count; i++)
            {
                copy.Items.Add(new RetailPurchaseItem
                {
                    Fk_RetailItem = lines[i].Fk_RetailItem,
                    PluCode = lines[i].PluCode,
                    ItemName = lines[i].ItemName,
                    SupplierCode = lines[i].SupplierCode,
                    UnitCostEx = lines[i].UnitCostEx,
                    UnitsOrdered = units[i],
                    UnitsDelivered = asCredit ? units[i] : 0,
                });
            }
            int id = await _StockAPI.Put_RetailPurchase(copy);
            await _StockAPI.Put_RetailPurchase_Items(id, copy.Items);
            await LoadSearchGrid();
            await NavigateToPurchaseOrCredit(id);
        }

        private async void PrintMenu_Click(object sender, EventArgs e)
        {
            RetailPurchase purchase = CurrentPurchase;
            if (purchase == null || purchase.Fk_RetailPurchase == 0)
                return;
            switch ((ePrintMenu)(int)((DXMenuItem)sender).Tag)
            {
                case ePrintMenu.pmPO:
                    await SavePdf(purchase);
                    break;
                case ePrintMenu.PrintLabels:
                    // Each line labels the larger of its delivered and ordered units. Example: 10
                    // ordered and 8 delivered gives 10; 5 ordered and 6 delivered gives 6.
                    await PrintLabels(purchase.Items.Where(p => !p._RemoveLine).ToList(), p => Math.Max(p.UnitsDelivered, p.UnitsOrdered));
                    break;
            }
        }

        private async void CNPrintMenu_Click(object sender, EventArgs e)
        {
            RetailPurchase credit = CurrentCredit;
            if (credit == null || credit.Fk_RetailPurchase == 0)
                return;
            // Only the credit note entry of this menu does anything.
            if ((eCNPrintMenu)(int)((DXMenuItem)sender).Tag == eCNPrintMenu.PrintCreditNote)
                await SavePdf(credit);
        }

        /// <summary>
        /// The server's PDF of the purchase or credit, written to the print folder.
        /// </summary>
        private async Task SavePdf(RetailPurchase purchase, string forWhom = "")
        {
            string base64 = await _StockAPI.Get_PurchaseCreditPdf_Base64(purchase.Fk_RetailPurchase);
            // Example: credit 15 is written as Credit_15.pdf in the print folder;
            // File.WriteAllBytes replaces an existing file of that name.
            string file = Path.Combine(StockLabelReport.PrintFolder(), $"{(purchase.IsCredit ? "Credit" : "Purchase")}_{purchase.Fk_RetailPurchase}.pdf");
            // A null answer becomes an empty byte array, so an empty file is written.
            File.WriteAllBytes(file, Convert.FromBase64String(base64 ?? ""));
            // The forWhom text, when given, is appended to the message.
            NxDialogExtra.Info(this, $"Written to {file}{forWhom}", purchase.IsCredit ? "Credit note" : "Purchase order");
        }

        /// <summary>
        /// Prints a label for each unit of each line (the units chosen by unitsOf).
        /// </summary>
        private async Task PrintLabels(List<RetailPurchaseItem> lines, Func<RetailPurchaseItem, int> unitsOf)
        {
            if (!lines.Any())
            {
                NxDialogExtra.Info(this, "There are no items to label.", "Labels");
                return;
            }
            // One request carries the distinct PLU codes joined with commas.
            List<Label> labels = await _StockAPI.Get_StockLabels(string.Join(",", lines.Select(p => p.PluCode).Distinct()));
            foreach (Label label in labels)
                label.Units = lines.Where(p => p.PluCode == label.PluCode).Sum(unitsOf);
            using (var report = new StockLabelReport())
            {
                // Labels with zero or negative units are left out of the report, and the count
                // shown adds only positive units.
                report.DataSource = labels.Where(p => p.Units > 0).ToList();
                // The report is disposed once the file is written and the count shown.
                string file = report.PrintToFile();
                NxDialogExtra.Info(this, $"{labels.Sum(p => Math.Max(0, p.Units))} labels printed to {file}", "Labels");
            }
        }

        private async void AdjustmentMenu_Click(object sender, EventArgs e)
        {
            RetailAdjustment adjustment = CurrentAdjustment;
            if (adjustment == null || adjustment.Fk_RetailAdjustment == 0)
                return;
            switch ((eAdjustmentFunctionsMenu)(int)((DXMenuItem)sender).Tag)
            {
                case eAdjustmentFunctionsMenu.RemoveZeroRows:
                    // Lines whose original units are 0 are flagged, every line is sent, and the
                    // adjustment is reloaded so the grid shows the server's list.
                    adjustment.Items.Where(p => p.UnitsOriginal == 0).ToList().ForEach(p => p._RemoveLine = true);
                    await _StockAPI.Put_RetailAdjustment_Items(adjustment.Fk_RetailAdjustment, adjustment.Items);
                    await LoadAdjustment(adjustment.Fk_RetailAdjustment);
                    break;
                case eAdjustmentFunctionsMenu.DeleteAdjustment:
                    if (NxDialogExtra.YesNo(this, $"Delete adjustment {adjustment.Fk_RetailAdjustment}?", "Delete adjustment", false) == DialogResult.Yes)
                    {
                        await _StockAPI.Delete_RetailAdjustment(adjustment.Fk_RetailAdjustment);
                        await LoadSearchGrid();
                        // After a delete, an empty adjustment is shown.
                        await LoadAdjustment(0);
                    }
                    break;
                case eAdjustmentFunctionsMenu.amcCheckItemAverageCost:
                    // Each line's unit cost becomes the item's cost now at the location.
                    var stock = await _StockAPI.Get_StockForLocation(adjustment.Fk_Location);
                    foreach (var line in adjustment.Items)
                        line.UnitCostEx = stock.FirstOrDefault(p => p.Fk_RetailItem == line.Fk_RetailItem)?.CostEx ?? line.UnitCostEx;
                    bsAdjustmentItems.ResetBindings(false);
                    // Both sources are reset so the grid and the header bindings show the new
                    // costs.
                    bsAdjustment.ResetBindings(false);
                    break;
                case eAdjustmentFunctionsMenu.amcStockCount:
                    // The count screen is opened with this adjustment's id; it sends the id back
                    // when the counts are added to the adjustment.
                    if (!CheckFormChanges("Stock count"))
                        return;
                    var countForm = App.Forms.MdiParent.ShowForm(this, "welrarix.StockCount", true) as StockCountForm;
                    // The cast gives null when the form shown is not a StockCountForm, and then
                    // Poke is skipped.
                    countForm?.Poke(this, adjustment.Fk_RetailAdjustment, null);
                    break;
            }
        }

        private async void TransferMenu_Click(object sender, EventArgs e)
        {
            RetailTransfer transfer = CurrentTransfer;
            if (transfer == null || transfer.Fk_RetailTransfer == 0)
                return;
            switch ((eTransferFunctionsMenu)(int)((DXMenuItem)sender).Tag)
            {
                case eTransferFunctionsMenu.DeleteTransfer:
                    if (NxDialogExtra.YesNo(this, $"Delete transfer {transfer.Fk_RetailTransfer}?", "Delete transfer", false) == DialogResult.Yes)
                    {
                        await _StockAPI.Delete_RetailTransfer(transfer.Fk_RetailTransfer);
                        await LoadSearchGrid();
                        await LoadTransfer(0);
                    }
                    break;
                case eTransferFunctionsMenu.tmCheckStock:
                    // The units at both locations as they are now.
                    var from = await _StockAPI.Get_StockForLocation(transfer.Fk_Location_From);
                    var to = await _StockAPI.Get_StockForLocation(transfer.Fk_Location_To);
                    foreach (var line in transfer.Items)
                    {
                        line.UnitsOriginalFrom = from.FirstOrDefault(p => p.Fk_RetailItem == line.Fk_RetailItem)?.UnitsAtLocation;
                        line.UnitsOriginalTo = to.FirstOrDefault(p => p.Fk_RetailItem == line.Fk_RetailItem)?.UnitsAtLocation;
                    }
                    bsTransferItems.ResetBindings(false);
                    // A line is short when its units exceed the From location's units, with null
                    // counting as 0. Example: 5 units with 3 at From is named. The refreshed
                    // values are not saved until Save.
                    var shortItemNames = transfer.Items.Where(p => p.Units > (p.UnitsOriginalFrom ?? 0)).Select(p => p.ItemName).ToList();
                    NxDialogExtra.Info(this, shortItemNames.Any() ? "Not enough stock at the 'From' location for: " + string.Join(", ", shortItemNames) : "There is stock for every line.", "Check stock");
                    break;
            }
        }

        private async void CreditMenu_Click(object sender, EventArgs e)
        {
            RetailPurchase credit = CurrentCredit;
            if (credit == null || credit.Fk_RetailPurchase == 0)
                return;
            switch ((eCreditFunctionsMenu)(int)((DXMenuItem)sender).Tag)
            {
                case eCreditFunctionsMenu.DeleteCredit:
                    if (NxDialogExtra.YesNo(this, $"Delete credit note {credit.Fk_RetailPurchase}?", "Delete credit note", false) == DialogResult.Yes)
                    {
                        await _StockAPI.Delete_RetailPurchase(credit.Fk_RetailPurchase);
                        await LoadSearchGrid();
                        // currentType is set to Credit so that LoadPurchaseOrCredit(0) builds an
                        // empty credit and not an empty purchase.
                        currentType = StockProcessE.Credit;
                        await LoadPurchaseOrCredit(0);
                    }
                    break;
                case eCreditFunctionsMenu.cmCheckStock:
                    var stock = await _StockAPI.Get_StockForLocation(credit.Fk_Location);
                    // A line is short when its delivered units exceed the stock at the credit's
                    // location, with a missing item counting as 0. Example: 4 to return with 2 in
                    // stock is named.
                    var shortItemNames = credit.Items.Where(p => p.UnitsDelivered > (stock.FirstOrDefault(s => s.Fk_RetailItem == p.Fk_RetailItem)?.UnitsAtLocation ?? 0)).Select(p => p.ItemName).ToList();
                    NxDialogExtra.Info(this, shortItemNames.Any() ? "Not enough stock to return: " + string.Join(", ", shortItemNames) : "There is stock for every line.", "Check stock");
                    break;
            }
        }

        #endregion
    }
}
