/*
 * Adds and edits the item lines of the purchase, credit note, adjustment and transfer open on the
 * form, and picks which document to load from the month summary or a typed reference number. Items
 * arrive in three ways: Enter in the scan box runs an item search, the item lookup form pokes an
 * item back, or a lookup editor in a grid cell swaps the item on a line. The first two go through
 * AddItemToCurrent, which picks the document from CurrentTab and checks supplier, item type and
 * stock. Lines are never removed here; _RemoveLine is toggled and the cell draw handlers grey out
 * marked lines. Poke handling waits for _PrepareFormTask before it touches the form.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.Forms.Pos;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.DTO.Public;
using WelraRix.InternalAPI;
using WelraRix.Server.Database;
using static WelraRix.Server.Database.BusinessObjects.StockBO;
using static WelraRix.App.Forms.Pos.ItemLookupForm;
using RetailItem = WelraRix.Server.Database.BusinessObjects.StockBO.RetailItem;
using WelraRix.Utility;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Stock
{
    public partial class StockManagementForm : Shell.NxForm
    {
        /// <summary>
        /// The group state follows the search box text, not the filter itself: any text expands
        /// every summary group so matches are visible, and an empty box collapses them again.
        /// </summary>
        private void GridViewSummary_ColumnFilterChanged(object sender, EventArgs e)
        {
            if (TxtSearch.Text._HasValue())
                gridViewSummary.ExpandAllGroups();
            else
                gridViewSummary.CollapseAllGroups();
        }
        /// <summary>
        /// Greys out adjustment lines marked for removal. Negative row handles are group or other
        /// non-data rows, which have no item object behind them, so they are skipped.
        /// </summary>
        private void GridViewAdjustment_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.RowHandle >= 0 && (view.GetRow(e.RowHandle) as RetailAdjustItem)._RemoveLine)
            {
                e.Appearance.ForeColor = System.Drawing.Color.LightGray;
            }
        }
        private void GridViewTransfer_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.RowHandle >= 0 && (view.GetRow(e.RowHandle) as RetailTransferItem)._RemoveLine)
            {
                e.Appearance.ForeColor = System.Drawing.Color.LightGray;
            }
        }
        /// <summary>
        /// Same greying as the adjustment and transfer grids, but here the row object is checked
        /// for null before _RemoveLine is read.
        /// </summary>
        private void GridViewPurchase_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.RowHandle >= 0)
            {
                RetailPurchaseItem itm = view.GetRow(e.RowHandle) as RetailPurchaseItem;
                if (itm != null && itm._RemoveLine)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.LightGray;
                }
            }
        }

        /// <summary>
        /// ContinueWith&lt;Task&gt; produces a Task&lt;Task&gt;, so the single await here waits
        /// only until InvokePokeData has started, not until it ends. The continuation runs even if
        /// _PrepareFormTask faulted, and the scheduler captured here puts the poke work on the UI
        /// thread, so this should be called from that thread.
        /// </summary>
        public override async void Poke(Form sender, object data, object result)
        {
            await _PrepareFormTask.ContinueWith<Task>(x => InvokePokeData(data), TaskScheduler.FromCurrentSynchronizationContext()); 
        }

        /// <summary>
        /// The double await unwraps the Task&lt;Task&gt;, so unlike Poke, callers of this method
        /// wait until the poke data has been fully handled.
        /// </summary>
        public override async Task PokeAsync(Form sender, object data, object result)
        {
            await await _PrepareFormTask.ContinueWith<Task>(x => InvokePokeData(data), TaskScheduler.FromCurrentSynchronizationContext());
        }

        private async Task InvokePokeData(object data)
        {
            await DoPokeData(data);
        }
        /// <summary>
        /// An item poke fetches the full item, then resets all three line binding sources, because
        /// AddItemToCurrent may have written to any of them depending on CurrentTab. Data of any
        /// other type is ignored.
        /// </summary>
        private async Task DoPokeData(object data)
        {
            if (data is Poke_AddItem poke_WithItem)
            {
                RetailItem itm = await _StockAPI.Get_Item(poke_WithItem.Fk_RetailItem);

                AddItemToCurrent(itm);
                bsPurchaseItems.ResetBindings(false);
                bsAdjustmentItems.ResetBindings(false);
                bsTransferItems.ResetBindings(false);
            }
            else if (data is int fk_RetailAdjustment)
            {
                // The stock count sends back the adjustment its counts were added to; the month's
                // list is read again for its new total.
                await LoadSearchGrid();
                await NavigateToAdjustment(fk_RetailAdjustment);
            }
        }

        /// <summary>
        /// The Plus button opens the item lookup form. On the purchase tab the poke carries the
        /// purchase, its contact and the supplier name shown in supplierList; on other tabs
        /// Contact_Name holds only the tab name. The chosen item comes back through Poke as
        /// Poke_AddItem.
        /// </summary>
        private void TxtScan_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                Poke_Purchase poke = new Poke_Purchase();
                if (CurrentTab == eSelectedTab.Purchase)
                {
                    poke.Fk_RetailPurchase = CurrentPurchase.Fk_RetailPurchase;
                    poke.Fk_Contact = CurrentPurchase.Fk_Contact;
                    poke.Contact_Name = this.supplierList.Text;
                }
                else
                {
                    poke.Contact_Name = CurrentTab.ToString();
                }
                App.Forms.PokeForm(this, eNxForms.ItemLookup
                    , poke
                    , default, true);
            }
        }    
        
        /// <summary>
        /// Only Enter with non-empty text starts a search. Every returned item goes through
        /// AddItemToCurrent, so one search can add several lines, or raise one dialog per rejected
        /// item. The box is cleared even when nothing was added.
        /// </summary>
        private async void TxtScan_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextEx txtBox = (TextEx)sender;
            string val = txtBox?.Text;
            if (e.KeyChar == '\r' && val.HasValue())
            {
               var itms = await _StockAPI.Get_ItemSearch(val.Trim(), false);
                
                foreach (var itm in itms)
                    AddItemToCurrent(itm);

                txtBox.EditValue = "";

                bsPurchaseItems.ResetBindings(false);
                bsAdjustmentItems.ResetBindings(false);
                bsTransferItems.ResetBindings(false);
            }
        }

        /// <summary>
        /// Routes an item to the open purchase, adjustment or transfer by CurrentTab. An item
        /// already on that document is skipped without a message. Each rejection shows a dialog and
        /// returns before any line is built, so a rejected item never leaves a partial row.
        /// </summary>
        private void AddItemToCurrent(WelraRix.Server.Database.BusinessObjects.StockBO.RetailItem itm)
        {
            switch (CurrentTab)
            {
                case eSelectedTab.Purchase:
                    // The supplier check compares the item with the purchase header, not with
                    // existing lines, so it applies to the first line as well. Example: item
                    // supplier 7 and purchase contact 3 gives the dialog and no line.
                    if (!CurrentPurchase.Items.Any(p => p.Fk_RetailItem == itm.Fk_RetailItem))
                    {
                        if (this.CurrentPurchase.Fk_Contact != itm.Fk_Contact_Supplier)
                        {
                            // Both names are looked up only for the message; a supplier missing
                            // from _Suppliers shows as blank text.
                            var itemSupplier = this._Suppliers.Where(p => p.Fk_Contact == itm.Fk_Contact_Supplier).FirstOrDefault();
                            var currentSupplier = this._Suppliers.Where(p => p.Fk_Contact == this.CurrentPurchase.Fk_Contact).FirstOrDefault();
                            NxDialog.Exclamation(this, $"Item '{itm.Name}' PLU:{itm.PluCode} cannot be added because it is from a different supplier ({itemSupplier?.Name}).\r\n\r\nThis purchase is for supplier: {currentSupplier?.Name}", "Different suppliers");
                            return;
                        }
                        
                        var rowItem = new RetailPurchaseItem();
                        rowItem.Fk_RetailItem = itm.Fk_RetailItem;
                        rowItem.ItemName = itm.Name;
                        rowItem.SupplierCode = itm.SupplierCode;
                        rowItem.PluCode = itm.PluCode;
                        rowItem.UnitCostEx = itm.CostEx;
                        CurrentPurchase.Items.Add(rowItem);
                    }
                    break;
                case eSelectedTab.Adjustment:
                    if (!CurrentAdjustment.Items.Any(p => p.Fk_RetailItem == itm.Fk_RetailItem))
                    {
                        // Stock at location comes from locationStock. An item missing there
                        // starts the adjustment at 0 units.
                        var selectedItem = locationStock.Where(p => p.Fk_RetailItem == itm.Fk_RetailItem).FirstOrDefault();
                        if (itm.ItemType != Server.Database.RetailItem.eItemType.StockItem)
                        {
                            NxDialog.Exclamation(this, $"Item '{itm.Name}' is not stock and cannot be included.\r\n\r\nThe item type is '{itm.ItemType.ToString()}'", "Cannot include item");
                            return;
                        }

                        var rowItem = new RetailAdjustItem();
                        rowItem.Fk_RetailItem = itm.Fk_RetailItem;
                        rowItem.ItemName = itm.Name;
                        rowItem.SupplierCode = itm.SupplierCode;
                        rowItem.PluCode = itm.PluCode;
                        // The counted original is taken from the location snapshot at the moment
                        // of adding: an item with 12 units there starts at 12, and one absent from
                        // locationStock starts at 0.
                        rowItem.UnitsOriginal = selectedItem?.UnitsAtLocation ?? 0;
                        rowItem.UnitCostEx = itm.CostEx;
                        CurrentAdjustment.Items.Add(rowItem);
                    }
                    break;
                case eSelectedTab.Transfer:
                    if (!CurrentTransfer.Items.Any(p => p.Fk_RetailItem == itm.Fk_RetailItem))
                    {
                        // A transfer needs the item in locationStock with a known, positive
                        // unit count at the source location. The null check must come before the
                        // <= 0 check.
                        var selectedItem = locationStock.Where(p => p.Fk_RetailItem == itm.Fk_RetailItem).FirstOrDefault();
                        
                        // The item type is checked before the stock checks, so a non-stock item
                        // gets the type message even if it has no stock at the location.
                        if (itm.ItemType != Server.Database.RetailItem.eItemType.StockItem)
                        {
                            NxDialog.Exclamation(this, $"Item '{itm.Name}' is not stock and cannot be included.\r\n\r\nThe item type is '{itm.ItemType.ToString()}'", "Cannot include item");
                            return;
                        }
                        if (selectedItem == null || selectedItem.UnitsAtLocation == null)
                        {
                            NxDialog.Exclamation(this, $"Item '{itm.Name}' does not exist at the 'From' location and cannot be included in this transfer", "Cannot include item");
                            return;
                        }
                        // Example: 0 units or -2 units both reject the item, and the message shows
                        // the count; 5 units gives a line with UnitsOriginalFrom 5.
                        if (selectedItem.UnitsAtLocation <= 0)
                        {
                            NxDialog.Exclamation(this, $"No stock to transfer. Item '{itm.Name}' only has {selectedItem.UnitsAtLocation} units at the source location", "Cannot include item");
                            return;
                        }

                        // Lines added here set only the source count; UnitsOriginalTo keeps its
                        // default, while the grid lookup path fills it from
                        // GetItemStockAtLocation.
                        var rowItem = new RetailTransferItem();
                        rowItem.Fk_RetailItem = itm.Fk_RetailItem;
                        rowItem.ItemName = itm.Name;
                        rowItem.UnitsOriginalFrom = selectedItem.UnitsAtLocation;
                        rowItem.PluCode = itm.PluCode;
                        rowItem.UnitCostEx = itm.CostEx;
                        CurrentTransfer.Items.Add(rowItem);
                    }
                    break;
            }   
        }
     
        /// <summary>
        /// Resetting the header's binding source makes controls bound to the purchase header
        /// re-read it after any line cell changes. The three handlers below do the same for their
        /// own documents.
        /// </summary>
        private void GridViewPurchase_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            bsPurchase.ResetBindings(false);
        }
        private void GridViewCreditNote_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            bsCreditNote.ResetBindings(false);
        }
        private void GridViewTransfer_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            bsTransfer.ResetBindings(false);
        }
        private void GridViewAdjustment_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            bsAdjustment.ResetBindings(false);
        }

        /// <summary>
        /// Toggling makes the button undo itself, so a second click brings the line back. EndEdit
        /// commits the change to the bound object, and RefreshRow redraws the row so CustomDrawCell
        /// applies or clears the grey.
        /// </summary>
        private void RiDeleteBtn_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var currentItem = (bsPurchaseItems.Current as RetailPurchaseItem);
            if (currentItem != null)
            {
                currentItem._RemoveLine = !currentItem._RemoveLine;
                bsPurchaseItems.EndEdit();
                gridViewPurchase.RefreshRow(gridViewPurchase.FocusedRowHandle);
            }
        }
        /// <summary>
        /// Credit note lines use the same RetailPurchaseItem type as purchase lines, so the same
        /// toggle applies.
        /// </summary>
        private void RiDeleteBtnCredit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var currentItem = (bsCreditNoteItems.Current as RetailPurchaseItem);
            if (currentItem != null)
            {
                currentItem._RemoveLine = !currentItem._RemoveLine;
                bsCreditNoteItems.EndEdit();
                gridViewCreditNote.RefreshRow(gridViewCreditNote.FocusedRowHandle);
            }
        }
        private void RiDeleteBtnTransfer_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var currentItem = (bsTransferItems.Current as RetailTransferItem);
            if (currentItem != null)
            {
                currentItem._RemoveLine = !currentItem._RemoveLine;
                bsTransferItems.EndEdit();
                gridViewTransfer.RefreshRow(gridViewTransfer.FocusedRowHandle);
            }
        }
        private void RiDeleteBtnAdjustment_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var currentItem = (bsAdjustmentItems.Current as RetailAdjustItem);
            if (currentItem != null)
            {
                currentItem._RemoveLine = !currentItem._RemoveLine;
                bsAdjustmentItems.EndEdit();
                gridViewAdjustment.RefreshRow(gridViewAdjustment.FocusedRowHandle);
            }
        }
      

        /// <summary>
        /// Picking another item in the line's lookup editor replaces the item on the current line
        /// in place. GetSelectedDataRow gives the RetailItem object behind the editor's new value,
        /// and nothing happens when there is no selection or no current line.
        /// </summary>
        private void RiLookupPurchase_EditValueChanged(object sender, EventArgs e)
        {
            var selectedItem = (sender as DevExpress.XtraEditors.LookUpEdit).GetSelectedDataRow() as RetailItem;
            var rowItem = (bsPurchaseItems.Current as RetailPurchaseItem);

            if (selectedItem != null && rowItem != null)
            {
                rowItem.Fk_RetailItem = selectedItem.Fk_RetailItem;
                rowItem.PluCode = selectedItem.PluCode;
                rowItem.SupplierCode = selectedItem.SupplierCode;
                rowItem.ItemName = selectedItem.Name;
                rowItem.UnitCostEx = selectedItem.CostEx;
                bsPurchaseItems.ResetBindings(false);
            }
        }
        /// <summary>
        /// Same replacement for credit note lines, using the credit note binding source.
        /// </summary>
        private void RiLookupCredit_EditValueChanged(object sender, EventArgs e)
        {
            var selectedItem = (sender as DevExpress.XtraEditors.LookUpEdit).GetSelectedDataRow() as RetailItem;
            var rowItem = (bsCreditNoteItems.Current as RetailPurchaseItem);

            if (selectedItem != null && rowItem != null)
            {
                rowItem.Fk_RetailItem = selectedItem.Fk_RetailItem;
                rowItem.PluCode = selectedItem.PluCode;
                rowItem.SupplierCode = selectedItem.SupplierCode;
                rowItem.ItemName = selectedItem.Name;
                rowItem.UnitCostEx = selectedItem.CostEx;
                bsCreditNoteItems.ResetBindings(false);
            }
        }
        /// <summary>
        /// Transfer lookups list StockItem rows, which already carry the units at the source
        /// location. The destination count is fetched by PLU before the row is written. rowItem is
        /// taken before that await, so the line that was current at selection time is the one
        /// updated. Missing counts at either end become 0.
        /// </summary>
        private async void RiLookUpTransfer_EditValueChanged(object sender, EventArgs e)
        {
            var lktransfer = sender as DevExpress.XtraEditors.LookUpEdit;
            var selectedItem = lktransfer.GetSelectedDataRow() as StockItem;
            var rowItem = (bsTransferItems.Current as RetailTransferItem);

            if (selectedItem != null && rowItem != null)
            {
                int? unitsTo = await GetItemStockAtLocation(this.CurrentTransfer.Fk_Location_To, selectedItem.PluCode);

                rowItem.Fk_RetailItem = selectedItem.Fk_RetailItem;
                rowItem.PluCode = selectedItem.PluCode;
                rowItem.ItemName = selectedItem.Name;
                rowItem.UnitCostEx = selectedItem.CostEx;
                rowItem.UnitsOriginalFrom = selectedItem.UnitsAtLocation ?? 0;
                rowItem.UnitsOriginalTo = unitsTo ?? 0;
                bsTransferItems.ResetBindings(false);
            }
        }
        /// <summary>
        /// Unlike the transfer path, no fetch is needed: the original count comes straight from the
        /// selected StockItem, or 0 when it has none.
        /// </summary>
        private void RiLookUpAdjustment_EditValueChanged(object sender, EventArgs e)
        {
            var selectedItem = (sender as DevExpress.XtraEditors.LookUpEdit).GetSelectedDataRow() as StockItem;
            var rowItem = (bsAdjustmentItems.Current as RetailAdjustItem);

            if (selectedItem != null && rowItem != null)
            {
                rowItem.Fk_RetailItem = selectedItem.Fk_RetailItem;
                rowItem.PluCode = selectedItem.PluCode;
                rowItem.ItemName = selectedItem.Name;
                rowItem.UnitCostEx = selectedItem.CostEx;
                rowItem.UnitsOriginal = selectedItem.UnitsAtLocation ?? 0;
                bsAdjustmentItems.ResetBindings(false);
            }
        }

        /// <summary>
        /// The summary handler is called directly after the reload. This loads the document for
        /// whichever summary row is current without waiting for the binding source to raise its own
        /// event.
        /// </summary>
        private async void ListMonth_EditValueChanged(object sender, EventArgs e)
        {
            await LoadSearchGrid();
            BsSummary_CurrentChanged(bsSummary, EventArgs.Empty);
        }

        /// <summary>
        /// Leaving the open document depends on CheckFormChanges returning true; otherwise the form
        /// keeps what it has. Purchases and credit notes share one loader, a missing key is passed
        /// as 0, and any other summary type loads nothing.
        /// </summary>
        private async void BsSummary_CurrentChanged(object sender, EventArgs e)
        {
            var summary = bsSummary.Current as RetailSummary;
            if (summary == null)
                return;
            if (CheckFormChanges("Abandon changes"))
            {
                switch (summary.ItemType)
                {
                    case StockProcessE.Purchase:
                    case StockProcessE.Credit:
                        await LoadPurchaseOrCredit(summary.Fk_RetailPurchase ?? 0);
                        break;
                    case StockProcessE.Adjustment:
                        await LoadAdjustment(summary.Fk_RetailAdjustment ?? 0);
                        break;
                    case StockProcessE.Transfer:
                        await LoadTransfer(summary.Fk_RetailTransfer ?? 0);
                        break;
                }
            }
        }
           
        /// <summary>
        /// A parsed value of 0 does nothing. The current document's number reloads it through
        /// RefreshForm using currentType; any other number goes to ReferenceNumberSelection.
        /// </summary>
        private async void txtSearchID_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var searchID = txtSearchID.Text._Int();
            if (searchID == 0)
                return;
            if (searchID == currentID)
                await RefreshForm(searchID);
            else
                await ReferenceNumberSelection(searchID);
        }

        /// <summary>
        /// The text is parsed on every key press, but only Enter acts, with the same
        /// reload-or-select choice as the search button.
        /// </summary>
        private async void txtSearchID_KeyPress(object sender, KeyPressEventArgs e)
        {
            var searchID = txtSearchID.Text._Int();
            if (searchID == 0)
                return;
            if (e.KeyChar == '\r' && searchID != 0)
                if (searchID == currentID)
                    await RefreshForm(searchID);
                else
                    await ReferenceNumberSelection(searchID);
        }

        /// <summary>
        /// Reloads the given number with the loader for currentType. Example: currentType Transfer
        /// and id 42 calls LoadTransfer(42). A type not listed loads nothing.
        /// </summary>
        private async Task RefreshForm(int searchID)
        {
            switch (this.currentType)
            {
                case StockProcessE.Purchase:
                    await LoadPurchaseOrCredit(searchID);
                    break;
                case StockProcessE.Credit:
                    await LoadPurchaseOrCredit(searchID);
                    break;
                case StockProcessE.Transfer:
                    await LoadTransfer(searchID);
                    break;
                case StockProcessE.Adjustment:
                    await LoadAdjustment(searchID);
                    break;
            }
        }
    }
}
