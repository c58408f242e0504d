/*
 * Handles the buttons and dropdown menus for the stock documents on this form: purchases, credit
 * notes, transfers and adjustments. The status buttons commit pending edits, confirm with the
 * user, then save the header, the item lines and the new status through _StockAPI in that order,
 * and finally reload the search grid and return to the same document. The add-items buttons open a
 * selection dialog, append lines that are not already on the document, save the whole line list
 * and reload the document. Each dropdown arrow rebuilds its popup menu from an enum and enables
 * entries from the current document's status. The navigation helpers unwire the summary grid and
 * month list handlers through SetEvents while they move the grid programmatically.
 */
using System;
using System.Collections.Generic;

using System.Data;

using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;

using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;

using WelraRix.Components.Classes;

using WelraRix.InternalAPI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using static WelraRix.Server.Database.BusinessObjects.StockBO;
using WelraRix.App.Helpers;
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;
using DevExpress.Utils;

namespace WelraRix.App.Forms.Stock
{
    public partial class StockManagementForm : NxForm
    {
        /// <summary>
        /// Records whether the three summary handlers are currently subscribed, so repeated
        /// SetEvents(true) calls cannot attach the same handler twice; SetEvents(false) always
        /// removes them and clears the flag.
        /// </summary>
        private bool _eventsWired = false;

        /// <summary>
        /// UPDATES the status of the transfer in the database then refreshes the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void TransferStatusButton_Click(object sender, EventArgs e)
        {
            // Commits any pending edits in the bound controls to the transfer objects, so the
            // values saved below include what the user has just typed.
            bsTransfer.EndEdit();
            bsTransferItems.EndEdit();

            // The clicked button's Tag must hold a boxed KeyValuePair<int, string> whose key is
            // the target status value; any other Tag type makes this unboxing throw.
            KeyValuePair<int, string> newState = (KeyValuePair<int,string>)((SimpleButton)sender).Tag;
            // The handler expects a transfer to be loaded: this is the same object CurrentTransfer
            // returns, and it is used below without a null check.
            RetailTransfer retailTransfer = bsTransfer.DataSource as RetailTransfer;

            // Both the requested and the current status are converted to the transfer status enum;
            // they are used in the confirmation text and in the Completed check.
            WelraRix.Server.Database.RetailTransfer.eStatus newStatus = newState.Key._CastToEnumErr<WelraRix.Server.Database.RetailTransfer.eStatus>();

            WelraRix.Server.Database.RetailTransfer.eStatus oldStatus = (retailTransfer.TransferStatusE)._CastToEnumErr<WelraRix.Server.Database.RetailTransfer.eStatus>();


            // Answering No leaves before anything is changed or saved.
            if  (NxDialogExtra.YesNo(this,
                $"Save changes and update status for <b>Transfer: {retailTransfer.Fk_RetailTransfer} from '{oldStatus}' to '{newStatus}'</b>", "Confirm status update", true) == DialogResult.No)
            {
                return;
            }

            // Only a move to Completed asks the extra question about lines with zero units.
            if (newStatus == WelraRix.Server.Database.RetailTransfer.eStatus.Completed)
            {
                // Lines already flagged with _RemoveLine are not counted, so the prompt appears
                // only when new zero-unit lines would be removed.
                if (CurrentTransfer.Items.Any(p => p.Units == 0 && !p._RemoveLine))
                {
                    if (NxDialogExtra.YesNo(this, "Transfer contains items with 0 units, these will be automatically deleted. Do you want to continue?", "Change Status", true) == DialogResult.No)
                    {
                        return;
                    }
                }

            }

            // The zero-unit flagging inside this block runs for every status change, not only
            // Completed. The header is saved first because its returned ID is used for the item
            // and status calls. The status is set last, after the lines it applies to are stored.
            using (new HourGlassII())
            {
                //Cause an item with 0 units to be flagged as deleted
                retailTransfer.Items.Where(p => p.Units == 0).ToList().ForEach(c => { c._RemoveLine = true; });

                //first psuh the updated data into the Transfer header
                int transferID = await _StockAPI.Put_RetailTransfer(retailTransfer);

                //next the transfer items
                await _StockAPI.Put_RetailTransfer_Items(transferID, retailTransfer.Items);

                //finally update the status
                await _StockAPI.Put_RetailTransfer_SetStatus(transferID, (int)newStatus);

                // The search grid is reloaded before navigating, so the summary row for the
                // transfer shows its new status when it is focused again.
                await LoadSearchGrid();

                await NavigateToTransfer(retailTransfer.Fk_RetailTransfer);
            }
        }

        /// <summary>
        /// UPDATES the status of the adjustment in the database then refreshes the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void AdjustmentStatusButton_Click(object sender, EventArgs e)
        {
            // Commits pending edits in the bound adjustment controls before they are read and
            // saved.
            bsAdjustment.EndEdit();
            bsAdjustmentItems.EndEdit();

            // As with transfers, the button Tag carries the target status as the key of a
            // KeyValuePair<int, string>.
            KeyValuePair<int, string> newState = (KeyValuePair<int, string>)((SimpleButton)sender).Tag;
            // Taken from bsAdjustment.DataSource; a loaded adjustment is assumed, since it is used
            // without a null check.
            RetailAdjustment retailAdjustment = CurrentAdjustment;

            WelraRix.Server.Database.RetailAdjustment.eStatus newStatus = newState.Key._CastToEnumErr<WelraRix.Server.Database.RetailAdjustment.eStatus>();

            WelraRix.Server.Database.RetailAdjustment.eStatus oldStatus = (retailAdjustment.AdjustmentStatusE)._CastToEnumErr<WelraRix.Server.Database.RetailAdjustment.eStatus>();


            // Declining the prompt leaves with nothing saved. Unlike transfers, adjustments have
            // no extra check for zero-unit lines.
            if (NxDialogExtra.YesNo(this,
                $"Save changes and update status for <b>Adjustment: {retailAdjustment.Fk_RetailAdjustment} from '{oldStatus}' to '{newStatus}'</b>", "Confirm status update", true) == DialogResult.No)
            {
                return;
            }


            // Same order as for transfers: the header Put returns the ID that the item and status
            // calls use, and the status is changed after the lines are saved.
            using (new HourGlassII())
            {

                //first psuh the updated data into the Adjustment header
                int adjustmentID = await _StockAPI.Put_RetailAdjustment(retailAdjustment);

                //next the adjustment items
                await _StockAPI.Put_RetailAdjustment_Items(adjustmentID, retailAdjustment.Items);

                //finally update the status
                await _StockAPI.Put_RetailAdjustment_SetStatus(adjustmentID, (int)newStatus);

                await LoadSearchGrid();

                await NavigateToAdjustment(retailAdjustment.Fk_RetailAdjustment);
            }
        }

        /// <summary>
        /// OPENS the Select Items form and adds items to a purchase
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnAddItemsPurchase_Click(object sender, EventArgs e)
        {

            // Returns early when bsPurchase holds no RetailPurchase, so the dialog is never opened
            // without a purchase.
            RetailPurchase retailPurchase = CurrentPurchase;

            if (retailPurchase == null)
            {
                return;
            }


            // The dialog is disposed by the using block after its results have been read.
            using (popAddPurchaseItems frm = new popAddPurchaseItems(retailPurchase))
            {
                frm.ShowDialog();

                // Cancelling or closing the dialog any other way adds nothing.
                if (frm.DialogResult == DialogResult.OK)
                {
                    // An OK result with an empty selection only shows a message and saves nothing.
                    if (frm.SelectedItems.Any())
                    {


                        foreach (RetailItem itm in frm.SelectedItems)
                        {
                            // Duplicates are matched on Fk_RetailItem against the live line list.
                            // New lines go into that same list, so an item picked twice in one
                            // batch is added once. For example, if A is already on the purchase
                            // and A and B are selected, only B is added.
                            if (!CurrentPurchase.Items.Any(p => p.Fk_RetailItem == itm.Fk_RetailItem))
                            {
                                // Only identity, names, codes and unit cost are copied; units are
                                // left at the line's default for the user to fill in.
                                RetailPurchaseItem newline = new RetailPurchaseItem();
                                newline.Fk_RetailItem = itm.Fk_RetailItem;
                                newline.ItemName = itm.Name;
                                newline.SupplierCode = itm.SupplierCode;
                                newline.PluCode = itm.PluCode;
                                newline.UnitCostEx = itm.CostEx;

                                retailPurchase.Items.Add(newline);
                            }
                        }

                        // The whole line list, existing and new, is sent for the purchase,
                        // followed by a reload from the server.
                        await _StockAPI.Put_RetailPurchase_Items(retailPurchase.Fk_RetailPurchase, retailPurchase.Items);

                        await LoadPurchaseOrCredit(retailPurchase.Fk_RetailPurchase);

                    }
                    else
                    {
                        NxDialogExtra.Info(this, "No items found", "Add items");

                    }

                }

            }

        }

        /// <summary>
        /// The menu is rebuilt on every arrow click, so each entry's Enabled state reflects the
        /// purchase loaded at that moment. Each entry's Tag carries the enum value as an int for
        /// FunctionsMenu_Click.
        /// </summary>
        private void btnFunctions_ArrowButtonClick(object sender, EventArgs e)
        {
            DXPopupMenu rootMenu = new DXPopupMenu();


            foreach (KeyValuePair<int, string> menu in EnumEx.ToDictionary<eFunctionsMenu>())
            {
                DXMenuItem menuItem = new DXMenuItem(menu.Value, FunctionsMenu_Click)
                {
                    Tag = menu.Key
                };

                // Sending email is allowed only for a purchase still in New status; with no
                // purchase loaded, null == New is false and the entry is disabled.
                if (menu.Key == (int)eFunctionsMenu.fmSendEmail)
                {
                    menuItem.Enabled = CurrentPurchase?.Status == WelraRix.Server.Database.RetailPurchase.eStatus.New;
                }
                if (menu.Key == (int)eFunctionsMenu.fmReprintLabels)
                {
                    // Lifted comparison: with no purchase loaded the value is null, null > Ordered
                    // is false, and the entry is disabled.
                    menuItem.Enabled = (int?)CurrentPurchase?.Status > (int)WelraRix.Server.Database.RetailPurchase.eStatus.Ordered;
                }

                if (menu.Key == (int)eFunctionsMenu.fmCheckItemsOnOrder)
                {
                    // Enabled from the result of CheckMissingStock when the menu is opened.
                    menuItem.Enabled = CheckMissingStock();
                }


                rootMenu.Items.Add(menuItem);
            }

            btnFunctions.DropDownControl = rootMenu;
        }

        /// <summary>
        /// Rebuilds the print menu from ePrintMenu each time its arrow is clicked, then attaches it
        /// as the button's dropdown.
        /// </summary>
        private void btnPrintFunctions_ArrowButtonClick(object sender, EventArgs e)
        {
            DXPopupMenu rootMenu = new DXPopupMenu();


            foreach (KeyValuePair<int, string> menu in EnumEx.ToDictionary<ePrintMenu>())
            {
                DXMenuItem menuItem = new DXMenuItem(menu.Value, PrintMenu_Click)
                {
                    Tag = menu.Key
                };

                // Printing the PO needs a status after Ordered: a purchase at Ordered itself gives
                // false, and so does no purchase, because the lifted comparison with null is
                // false.
                if (menu.Key == (int)ePrintMenu.pmPO)
                {
                    menuItem.Enabled = (int?)CurrentPurchase?.Status > (int)WelraRix.Server.Database.RetailPurchase.eStatus.Ordered;
                }

                rootMenu.Items.Add(menuItem);
            }

            btnPrintFunctions.DropDownControl = rootMenu;



        }

        /// <summary>
        /// Rebuilds the adjustment functions menu on each arrow click; entries call
        /// AdjustmentMenu_Click with the enum value in Tag.
        /// </summary>
        private void btnAdjustmentFunctions_ArrowButtonClick(object sender, EventArgs e)
        {
            DXPopupMenu rootMenu = new DXPopupMenu();


            foreach (KeyValuePair<int, string> menu in EnumEx.ToDictionary<eAdjustmentFunctionsMenu>())
            {
                DXMenuItem menuItem = new DXMenuItem(menu.Value, AdjustmentMenu_Click)
                {
                    Tag = menu.Key
                };

                // Checking average cost is enabled only while the loaded adjustment is New; no
                // adjustment means disabled.
                if (menu.Key == (int)eAdjustmentFunctionsMenu.amcCheckItemAverageCost)
                {
                    menuItem.Enabled = CurrentAdjustment?.Status == WelraRix.Server.Database.RetailAdjustment.eStatus.New;
                }

                rootMenu.Items.Add(menuItem);
            }

            btnAdjustmentFunctions.DropDownControl = rootMenu;
        }

        /// <summary>
        /// Rebuilds the transfer functions menu on each arrow click; entries call
        /// TransferMenu_Click with the enum value in Tag.
        /// </summary>
        private void btnTransferFunctions_ArrowButtonClick(object sender, EventArgs e)
        {
            DXPopupMenu rootMenu = new DXPopupMenu();


            foreach (KeyValuePair<int, string> menu in EnumEx.ToDictionary<eTransferFunctionsMenu>())
            {
                DXMenuItem menuItem = new DXMenuItem(menu.Value, TransferMenu_Click)
                {
                    Tag = menu.Key
                };

                // Checking stock is available only for a New transfer; no loaded transfer disables
                // it.
                if (menu.Key == (int)eTransferFunctionsMenu.tmCheckStock)
                {
                    menuItem.Enabled = CurrentTransfer?.Status == WelraRix.Server.Database.RetailTransfer.eStatus.New;
                }

                rootMenu.Items.Add(menuItem);
            }

            btnTransferFunctions.DropDownControl = rootMenu;
        }

        /// <summary>
        /// Rebuilds the credit note functions menu on each arrow click; entries call
        /// CreditMenu_Click with the enum value in Tag.
        /// </summary>
        private void btnCreditFunctions_ArrowButtonClick(object sender, EventArgs e)
        {
            DXPopupMenu rootMenu = new DXPopupMenu();


            foreach (KeyValuePair<int, string> menu in EnumEx.ToDictionary<eCreditFunctionsMenu>())
            {
                DXMenuItem menuItem = new DXMenuItem(menu.Value, CreditMenu_Click)
                {
                    Tag = menu.Key
                };

                // A credit note is a RetailPurchase, so its status is compared against the
                // purchase status enum.
                if (menu.Key == (int)eCreditFunctionsMenu.cmCheckStock)
                {
                    menuItem.Enabled = CurrentCredit?.Status == WelraRix.Server.Database.RetailPurchase.eStatus.New;
                }

                rootMenu.Items.Add(menuItem);
            }

            btnCreditFunctions.DropDownControl = rootMenu;
        }

        /// <summary>
        /// Every credit note print entry stays enabled; none depends on the document's status.
        /// </summary>
        private void btnCreditReports_ArrowButtonClick(object sender, EventArgs e)
        {
            DXPopupMenu rootMenu = new DXPopupMenu();


            foreach (KeyValuePair<int, string> menu in EnumEx.ToDictionary<eCNPrintMenu>())
            {
                DXMenuItem menuItem = new DXMenuItem(menu.Value, CNPrintMenu_Click)
                {
                    Tag = menu.Key
                };


                rootMenu.Items.Add(menuItem);
            }

            btnCreditReports.DropDownControl = rootMenu;
        }

        /// <summary>
        /// Each of these accessors returns null when its binding source holds no object of that
        /// type; the callers in this class test for null where they need to.
        /// </summary>
        private RetailPurchase CurrentPurchase
        {
            get
            {
                return bsPurchase.DataSource as RetailPurchase;
            }
        }

        /// <summary>
        /// Credit notes come from bsCreditNote but share the RetailPurchase type with purchases.
        /// </summary>
        private RetailPurchase CurrentCredit
        {
            get
            {
                return bsCreditNote.DataSource as RetailPurchase;
            }
        }

        private RetailTransfer CurrentTransfer
        {
            get
            {
                return bsTransfer.DataSource as RetailTransfer;
            }
        }

        private RetailAdjustment CurrentAdjustment
        {
            get
            {
                return bsAdjustment.DataSource as RetailAdjustment;
            }
        }

        /// <summary>
        /// OPENS the Select Items form and adds items to a transfer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnAddItemsTransfer_Click(object sender, EventArgs e)
        {
            // No loaded transfer means no dialog and no server call.
            if (CurrentTransfer == null)
            {
                return;
            }

            // Only items with positive stock at the transfer's From location are offered.
            List<StockItem> stockItems = (await _StockAPI.Get_StockForLocation(CurrentTransfer.Fk_Location_From))
                                                .Where(p => p.UnitsAtLocation > 0)
                                                .ToList();

            // The same selection dialog serves adjustments, with a differently filtered list.
            using (popAddTransferItems frm = new popAddTransferItems(stockItems))
            {
                frm.ShowDialog();


                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }

                await AddItemsToTransfer(frm.SelectedItems);

            }

        }

        /// <summary>
        /// Add items to a specified transfer from a form
        /// </summary>
        /// <param name="transferItems"></param>
        /// <returns></returns>
        private async Task AddItemsToTransfer(List<StockItem> transferItems)
        {
            // Re-reads CurrentTransfer inside the wait scope, so a transfer unloaded while the
            // dialog was open ends the method without saving.
            using (new HourGlassII())
            {
                RetailTransfer retailTransfer = CurrentTransfer;
                if (retailTransfer == null)
                {
                    return;
                }

                //look for items already exist
                List<int> currentItems = retailTransfer.Items.Select(p => p.PluCode).ToList();


                // Duplicates are checked by PLU against the lines present before the loop. Each
                // new item makes its own Get_StockForLocation call for the To location, so adding
                // n items costs n such requests.
                foreach (StockItem item in transferItems)
                {
                    //ignore if the item is already there
                    if (currentItems.Contains(item.PluCode))
                        continue;


                    //Get stock at the to location
                    int? unitsTo = await GetItemStockAtLocation(retailTransfer.Fk_Location_To, item.PluCode);

                    //add the item
                    RetailTransferItem newItem = new RetailTransferItem();
                    newItem.Fk_RetailItem = item.Fk_RetailItem;
                    newItem.PluCode = item.PluCode;
                    newItem.UnitCostEx = item.CostEx;
                    // The From quantity is taken from the stock list that fed the dialog, as it
                    // was when the list was fetched.
                    newItem.UnitsOriginalFrom = item.UnitsAtLocation;
                    // Null when the To location has no stock row for this PLU.
                    newItem.UnitsOriginalTo = unitsTo;
                    retailTransfer.Items.Add(newItem);

                }


                //Save back to the server
                await _StockAPI.Put_RetailTransfer_Items(retailTransfer.Fk_RetailTransfer, retailTransfer.Items);

                //Refresh the datasource
                await LoadTransfer(retailTransfer.Fk_RetailTransfer);
            }


        }


        /// <summary>
        /// Get the stock from the server for a specific item at a specific location
        /// </summary>
        /// <param name="fk_Location"></param>
        /// <param name="pluCode"></param>
        /// <returns></returns>
        private async Task<int?> GetItemStockAtLocation(int fk_Location, int pluCode)
        {
            // Fetches the location's full stock list and returns the UnitsAtLocation of the first
            // row with a matching PLU, or null when none matches.
            List<StockItem> stockAtLocation = await _StockAPI.Get_StockForLocation(fk_Location);


            return stockAtLocation.Where(p => p.PluCode == pluCode)
                                  .FirstOrDefault()
                                  ?.UnitsAtLocation;

        }

        /// <summary>
        /// OPENS the Select Items form and adds items to an adjustment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnAddItemsAdj_Click(object sender, EventArgs e)
        {
            if (CurrentAdjustment == null)
            {
                return;
            }


            // Adjustments filter on Active rather than on units, so items with zero stock at the
            // location can be selected.
            List<StockItem> stockItems = (await _StockAPI.Get_StockForLocation(CurrentAdjustment.Fk_Location))
                                                .Where(p => p.Active)
                                                .ToList();

            using (popAddTransferItems frm = new popAddTransferItems(stockItems))
            {
                frm.ShowDialog();


                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }

                await AddItemsToAdjustment(frm.SelectedItems);

            }

        }

        /// <summary>
        /// Add items to an adjustment from a form
        /// </summary>
        /// <param name="adjustmentItems"></param>
        /// <returns></returns>
        private async Task AddItemsToAdjustment(List<StockItem> adjustmentItems)
        {
            // Re-reads the adjustment inside the wait scope and stops if none is loaded.
            using (new HourGlassII())
            {
                RetailAdjustment retailAdjustment = CurrentAdjustment;
                if (retailAdjustment == null)
                {
                    return;
                }

                //look for items already exist
                List<int> currentItems = retailAdjustment.Items.Select(p => p.PluCode).ToList();


                // Existing lines are matched by PLU against the list as it was before the loop.
                foreach (StockItem item in adjustmentItems)
                {
                    //ignore if the item is already there
                    if (currentItems.Contains(item.PluCode))
                        continue;


                    //add the item
                    RetailAdjustItem newItem = new RetailAdjustItem();
                    newItem.Fk_RetailItem = item.Fk_RetailItem;
                    newItem.PluCode = item.PluCode;
                    newItem.UnitCostEx = item.CostEx;
                    // A missing stock quantity is stored as 0 original units, e.g. an active item
                    // with no stock row value starts at 0.
                    newItem.UnitsOriginal = item.UnitsAtLocation == null ? 0 : (int)item.UnitsAtLocation;
                    retailAdjustment.Items.Add(newItem);

                }


                //Save back to the server
                await _StockAPI.Put_RetailAdjustment_Items(retailAdjustment.Fk_RetailAdjustment, retailAdjustment.Items);

                //Refresh the datasource
                await LoadAdjustment(retailAdjustment.Fk_RetailAdjustment);
            }


        }

        /// <summary>
        /// Pass true to attach the month list and summary grid handlers (only if not already
        /// attached), false to detach them, for example around programmatic moves of the grid or
        /// month.
        /// </summary>
        private void SetEvents(bool wired)
        {

            if (wired)
            {
                if (!_eventsWired)
                {

                    // These three handlers react to user movement in the summary and would
                    // otherwise fire while navigation code changes the month or the focused row.
                    bsSummary.CurrentChanged += BsSummary_CurrentChanged;
                    ListMonth.EditValueChanged += ListMonth_EditValueChanged;
                    gridViewSummary.ColumnFilterChanged += GridViewSummary_ColumnFilterChanged;
                    _eventsWired = true;
                }

            }
            else
            {
                // Detaching a handler that is not attached has no effect for .NET events, so this
                // branch runs without checking the flag.
                bsSummary.CurrentChanged -= BsSummary_CurrentChanged;
                ListMonth.EditValueChanged -= ListMonth_EditValueChanged;
                gridViewSummary.ColumnFilterChanged -= GridViewSummary_ColumnFilterChanged;
                _eventsWired = false;
            }

        }





        /// <summary>
        /// Refreshes the datasource  & the grid, the loads the search, then moves to the specified purchase row
        /// </summary>
        private async Task NavigateToPurchaseOrCredit(int purchaseID)
        {
            // Handlers are detached first so reloading and refocusing the grid does not trigger
            // summary selection or month change handling.
            SetEvents(false);


            //Refresh the datasource
            await LoadPurchaseOrCredit(purchaseID);

            //Relocate the row in the summary grid
            int handle = gridViewSummary.LocateByValue(colFk_SummaryPurchase.FieldName, purchaseID);



            //If  its not there, its probably outside the range of the current summary period.  
            if (handle == GridControl.InvalidRowHandle)
            {
                //Go to the month the purchase is in and refresh the search grid
                await SetSelectedMonth(purchaseID);

                //relocate row again
                handle = gridViewSummary.LocateByValue(colFk_SummaryPurchase.FieldName, purchaseID);


            }




            //expand the parent row
            int parentHandle = gridViewSummary.GetParentRowHandle(handle);

            // The row sits inside a group, so its parent group row is expanded before focusing it
            // and the focused row is visible. If the month branch above ran, SetSelectedMonth has
            // already reattached the handlers by this point.
            gridViewSummary.ExpandGroupRow(parentHandle);

            //set the focus again
            gridViewSummary.FocusedRowHandle = handle;

            // Reattaches the handlers once the grid is positioned on the purchase.
            SetEvents(true);
        }

        /// <summary>
        /// Sets the dropdown to the specified month with its events unwired, then reloads the search grid, used to jump to a purchase or transfer that is not
        /// current in the grid summary
        /// </summary>
        private async Task SetSelectedMonth(int fk_Purchase = 0, int fk_Transfer = 0, int fk_Adjustment = 0)
        {
            // The IDs default to 0 so a caller passes only the document it has.
            SetEvents(false);


            // The server returns the month containing the given document; the result is cast to
            // DateTime without a null check.
            DateTime documentMonth = (DateTime)await _StockAPI.Get_FindMonth(fk_Purchase, fk_Transfer, fk_Adjustment);

            // Converts the month to the period key used by ListMonth; handlers are detached, so
            // this assignment does not run ListMonth_EditValueChanged.
            ListMonth.EditValue = documentMonth.DateToPeriodID();


            // Reloads the search grid for the new month, so the document's summary row can be
            // located afterwards.
            await LoadSearchGrid();

            // Reattaches the handlers. When called from a navigation helper, this happens before
            // that helper finishes its own work.
            SetEvents(true);
        }
    }
}
