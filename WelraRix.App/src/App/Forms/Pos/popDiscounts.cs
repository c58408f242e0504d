/*
 * Lets the user pick one discount item from a list that shows each item's ItemDesc. The chosen
 * item is exposed through SelectedItem.
 */
using WelraRix.Server.Database;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Picks one of the discount items.
    /// </summary>
    public class popDiscounts : popPosDialog
    {
        private ListBox lstDiscounts;

        public popDiscounts() : base("Discounts")
        {
        }

        public RetailItem SelectedItem { get; private set; }

        public DialogResult ShowAsDialogue(List<RetailItem> discounts)
        {
            lstDiscounts = AddList("Discount", discounts, "ItemDesc");
            return ShowDialog(App.Forms.MdiParent);
        }

        protected override bool ValidateInput()
        {
            SelectedItem = lstDiscounts.SelectedItem as RetailItem;
            // With nothing selected, SelectedItem becomes null and validation reports failure.
            return SelectedItem != null;
        }
    }
}
