/*
 * Shows the stock items passed in, sorted by name, as a ticked list and, on OK, copies the ticked
 * ones to SelectedItems. Unlike the purchase pop-up, it fetches nothing, so the list is filled in
 * the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using static WelraRix.Server.Database.BusinessObjects.StockBO;

namespace WelraRix.App.Forms.Stock
{
    /// <summary>
    /// Lists the stock items given (those at a location); OK gives the items ticked.
    /// </summary>
    public class popAddTransferItems : popBase
    {
        private readonly CheckedListBox lstItems;

        public List<StockItem> SelectedItems { get; } = new List<StockItem>();

        public popAddTransferItems(List<StockItem> stockItems)
        {
            this.Text = "Add items";
            this.lstItems = new CheckedListBox();
            this.lstItems.Name = "lstItems";
            this.lstItems.CheckOnClick = true;
            foreach (StockItem item in stockItems.OrderBy(p => p.Name))
            {
                // A null UnitsAtLocation is shown as 0 units.
                lstItems.Items.Add(new ItemRow<StockItem>(item, $"{item.PluCode}  {item.Name}  ({item.UnitsAtLocation ?? 0} units)"));
            }
            this.SetMessage("Tick the items to add:");
            this.SetEditor(this.lstItems, 460, 300);
        }

        protected override bool ValidateInput()
        {
            // Cleared first so that a repeated OK does not add the same items twice.
            SelectedItems.Clear();
            SelectedItems.AddRange(lstItems.CheckedItems.Cast<ItemRow<StockItem>>().Select(p => p.Item));
            return true;
        }
    }
}
