namespace WelraRix.App.Forms.Stock
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using WelraRix.App.Forms.Shell;
    using Base.Extensions;
    using DevExpress.XtraGrid;
    using static WelraRix.Server.Database.BusinessObjects.StockBO;
    public partial class StockManagementForm : NxForm
    {
        #region Private Properties


        private async Task NavigateToTransfer(int transferID)
        {

            // Events stay off while the transfer loads and the grid focus moves, and are switched
            // back on only at the end.
            SetEvents(false);
            // Load Transfer - will default if not found
            await LoadTransfer(transferID);
            var rowHandle = gridViewSummary.LocateByValue(colFk_SummaryTransfer.FieldName, transferID);

            // An invalid row handle means the transfer is not in the rows now loaded. The
            // selected month is changed using the transfer id, then the search runs again.
            if (rowHandle == GridControl.InvalidRowHandle)
            {
                await SetSelectedMonth(0, transferID, 0);
                rowHandle = gridViewSummary.LocateByValue(colFk_SummaryTransfer.FieldName, transferID);
            }

            // The summary rows are grouped, so the parent group is expanded before the row is
            // focused.
            var parentRowHandle = gridViewSummary.GetParentRowHandle(rowHandle);
            gridViewSummary.ExpandGroupRow(parentRowHandle);

            gridViewSummary.FocusedRowHandle = rowHandle;

            SetEvents(true);
        }

        private async Task NavigateToAdjustment(int adjustmentID)
        {

            // Same sequence as the transfer case, keyed on the adjustment column and id.
            SetEvents(false);
            // Load Adjustment - will default if not found
            await LoadAdjustment(adjustmentID);
            var rowHandle = gridViewSummary.LocateByValue(colFk_SummaryAdjustment.FieldName, adjustmentID);

            if (rowHandle == GridControl.InvalidRowHandle)
            {
                // The adjustment id goes in the third argument and the transfer argument is zero.
                await SetSelectedMonth(0, 0, adjustmentID);
                rowHandle = gridViewSummary.LocateByValue(colFk_SummaryAdjustment.FieldName, adjustmentID);
            }

            var parentRowHandle = gridViewSummary.GetParentRowHandle(rowHandle);
            gridViewSummary.ExpandGroupRow(parentRowHandle);

            gridViewSummary.FocusedRowHandle = rowHandle;

            SetEvents(true);
        }

        /// <summary>
        /// Checks whether any of the products of a Supplier Invoice are still not in stock
        /// </summary>
        /// <returns></returns>
        private bool CheckMissingStock()
        {
            // Initialise
            if (CurrentPurchase == null)
            {
                // With no purchase loaded, nothing is reported as missing.
                return false;
            }
            // Validate any of the products on the supplier invoice are missing stock as none/partially delivered
            return CurrentPurchase.Items.Any(p => p.UnitsOrdered > p.UnitsDelivered);
        }

        /// <summary>
        /// Checks if the user can create/edit Credit Notes
        /// </summary>
        /// <returns>True if they can</returns>
        private bool AllowCreditNote()
        {
            // Initialise
            if (App.Session.SysSettings.Stock_CreditNoteUsers._NullOrEmpty())
            {
                // If there is no list, then everyone can access
                return true;
            }
            // The user code is matched against the comma-separated setting. An empty setting has
            // already allowed everyone.
            if (App.Session.SysSettings.Stock_CreditNoteUsers.InCsvList(App.Session.User.UserCode))
            {
                // User is in the list can access
                return true;
            }
            // No access
            return false;
        }

        /// <summary>
        /// Unknown is returned when the selected page is none of the four tabs.
        /// </summary>
        private eSelectedTab CurrentTab
        {
            get
            {
                if (TabMainPanel.SelectedTabPage == AdjustmentTab)
                {
                    return eSelectedTab.Adjustment;
                }
                if (TabMainPanel.SelectedTabPage == PurchaseTab)
                {
                    return eSelectedTab.Purchase;
                }
                if (TabMainPanel.SelectedTabPage == TransferTab)
                {
                    return eSelectedTab.Transfer;
                }
                if (TabMainPanel.SelectedTabPage == CreditNoteTab)
                {
                    return eSelectedTab.Credit;
                }
                return eSelectedTab.Unknown;
            }
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
