/*
 * Looks up active retail items in the local cache and sends the selected one, with a unit count,
 * to another open form. Search rebuilds the list from the search box on load, on every keystroke
 * and on each poke. Poke sets the target: a Poke_Purchase payload sends picks to the stock
 * management form, and anything else sends them to the till. AddSelected takes the item stored in
 * the selected row's Tag and pokes the matching form with it.
 */
using WelraRix.App.Forms.Shell;
using WelraRix.App.Forms.Stock;
using WelraRix.Server.Database;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Finds a retail item by its description, PLU or bar code. The item picked (with its units) is
    /// added to the sale on the till, or, when a stock screen opened the lookup for a purchase,
    /// adjustment or transfer, to that stock screen's list.
    /// </summary>
    public class ItemLookupForm : NxForm
    {
        /// <summary>
        /// Sent by the stock screen: the document the items go to.
        /// </summary>
        public class Poke_Purchase
        {
            public int Fk_RetailPurchase { get; set; }
            public int? Fk_Contact { get; set; }
            public string Contact_Name { get; set; }
        }

        private readonly TextBox txtSearch;
        private readonly ListView lstItems;
        private readonly NumericUpDown numUnits;
        private readonly Label lblFor;
        /// <summary>
        /// Null means items go to the sale on the till; when set, they go to the stock screen.
        /// </summary>
        private Poke_Purchase _purchase;

        public ItemLookupForm()
        {
            NxFormEnum = eNxForms.ItemLookup;
            Text = "Item lookup";
            Size = new Size(640, 520);
            txtSearch = new TextBox { Dock = DockStyle.Top };
            txtSearch.TextChanged += (s, e) => Search();
            lblFor = new Label { Dock = DockStyle.Top, Height = 22, Text = "Items are added to the sale." };
            lstItems = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
            lstItems.Columns.Add("PLU", 80);
            lstItems.Columns.Add("Item", 300);
            lstItems.Columns.Add("Price", 90, HorizontalAlignment.Right);
            lstItems.Columns.Add("Bar code", 130);
            lstItems.DoubleClick += (s, e) => AddSelected();
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var btnAdd = new Button { Text = "Add", Size = new Size(100, 30) };
            btnAdd.Click += (s, e) => AddSelected();
            // Negative units are allowed, down to -999. The control has no decimal places, so the
            // cast to int in AddSelected loses nothing.
            numUnits = new NumericUpDown { Minimum = -999, Maximum = 999, Value = 1, Width = 70 };
            bottom.Controls.Add(btnAdd);
            bottom.Controls.Add(numUnits);
            bottom.Controls.Add(new Label { Text = "Units", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            // WinForms docks controls in reverse of the order they are added. The bottom panel and
            // the two top controls take their edges first, and the list, added first, fills what
            // is left, so changing this order changes the layout.
            Controls.Add(lstItems);
            Controls.Add(lblFor);
            Controls.Add(txtSearch);
            Controls.Add(bottom);
            Load += (s, e) => Search();
        }

        public override void Poke(Form sender, object data, object result)
        {
            _purchase = data as Poke_Purchase;
            // A poke without a Poke_Purchase resets the form to adding items to the sale.
            lblFor.Text = _purchase == null ? "Items are added to the sale." : $"Items are added to {_purchase.Contact_Name}.";
            Search();
        }

        private void Search()
        {
            string text = txtSearch.Text.Trim();
            // All active items are loaded into memory before the text filter runs. An empty search
            // matches every active item. Otherwise an item matches if its description contains the
            // text in any case, or if its PLU or bar code equals the text exactly. For "12", PLU
            // 12 matches, but PLU 120 matches only if its description contains "12". Results are
            // sorted by description and only the first 200 are kept.
            var items = App.Cache.DB.RetailItem.Where(p => p.Active).ToList()
                .Where(p => text.Length == 0 || (p.ItemDesc ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 || p.PLUcode.ToString() == text || p.BarCode == text)
                .OrderBy(p => p.ItemDesc).Take(200);
            lstItems.BeginUpdate();
            lstItems.Items.Clear();
            foreach (var item in items)
            {
                // The RetailItem goes in the Tag, so AddSelected gets it back without a second
                // lookup.
                lstItems.Items.Add(new ListViewItem(new[] { item.PLUcode.ToString(), item.ItemDesc, item.PriceInc.ToString("$0.00"), item.BarCode }) { Tag = item });
            }
            lstItems.EndUpdate();
        }

        private void AddSelected()
        {
            // Nothing happens when no row is selected.
            var item = lstItems.SelectedItems.Count == 0 ? null : (RetailItem)lstItems.SelectedItems[0].Tag;
            if (item == null) return;
            if (_purchase != null)
            {
                // The stock form is given the item's primary key and the unit count.
                App.Forms.PokeForm(this, eNxForms.StockManagement, new StockManagementForm.Poke_AddItem { Fk_RetailItem = item.PrimaryKey, Units = (int)numUnits.Value }, null, true);
            }
            else
            {
                // The till is given the PLU as a string in PluOrBarcode rather than the item's
                // key.
                App.Forms.PokeForm(this, eNxForms.NxPos, new PosForm.Poke_AddItem { PluOrBarcode = item.PLUcode.ToString(), Units = (int)numUnits.Value }, null, true);
            }
        }
    }
}
