/*
 * Offers the supplier's items that are not yet on the purchase as a ticked list and, on OK, copies
 * the ticked ones to SelectedItems. The load handler fetches the items by the purchase's contact,
 * drops those whose Fk_RetailItem is already among the purchase's items, and sorts the rest by
 * name. Each item is wrapped in an ItemRow, whose ToString gives the text the list shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.StockBO;

namespace WelraRix.App.Forms.Stock
{
    /// <summary>
    /// Lists the active items of the purchase's supplier; OK gives the items ticked.
    /// </summary>
    public class popAddPurchaseItems : popBase
    {
        private readonly StockAPI _StockAPI = new StockAPI(WelraRix.App.Session.App_Session.HttpClientApi);
        private readonly RetailPurchase _Purchase;
        private readonly CheckedListBox lstItems;

        public List<RetailItem> SelectedItems { get; } = new List<RetailItem>();

        public popAddPurchaseItems(RetailPurchase purchase)
        {
            this._Purchase = purchase;
            this.Text = "Add items";
            this.lstItems = new CheckedListBox();
            this.lstItems.Name = "lstItems";
            this.lstItems.CheckOnClick = true;
            this.SetMessage("Tick the items of this supplier to add to the purchase:");
            this.SetEditor(this.lstItems, 460, 300);
            this.Load += PopAddPurchaseItems_Load;
        }

        /// <summary>
        /// Async void handler: the list stays empty until the fetch returns after the form has
        /// loaded.
        /// </summary>
        private async void PopAddPurchaseItems_Load(object sender, EventArgs e)
        {
            List<RetailItem> items = await _StockAPI.Get_ItemForSupplier(_Purchase.Fk_Contact, true);
            // Items already on the purchase are not offered again.
            foreach (RetailItem item in items.Where(p => !_Purchase.Items.Any(i => i.Fk_RetailItem == p.Fk_RetailItem)).OrderBy(p => p.Name))
            {
                // Each row shows the PLU code, name and supplier code, separated by double spaces.
                lstItems.Items.Add(new ItemRow<RetailItem>(item, $"{item.PluCode}  {item.Name}  ({item.SupplierCode})"));
            }
        }

        protected override bool ValidateInput()
        {
            // Cleared first so that a repeated OK does not add the same items twice.
            SelectedItems.Clear();
            // The cast holds because only ItemRow<RetailItem> entries are ever added to the list.
            SelectedItems.AddRange(lstItems.CheckedItems.Cast<ItemRow<RetailItem>>().Select(p => p.Item));
            return true;
        }
    }

    /// <summary>
    /// One entry of an item pop-up's list: the item and the text it shows.
    /// </summary>
    internal class ItemRow<T>
    {
        public ItemRow(T item, string text)
        {
            this.Item = item;
            this.Text = text;
        }

        public T Item { get; }
        public string Text { get; }

        /// <summary>
        /// The list box shows an entry's ToString, so this gives the visible text.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
