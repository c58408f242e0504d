/*
 * A borderless window for the customer. Each call to RefreshDisplay rebuilds the list from the
 * display items and highlights the focus row. It then shows either the total and the amount to
 * pay, or the change due.
 */
using WelraRix.App.Data.POS;
using WelraRix.App.Forms.Shell;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// The customer's display on the till's second screen: the sale's lines and what is owed.
    /// </summary>
    public class popSecondPosDisplay : NxForm
    {
        private readonly ListView lstItems;
        private readonly Label lblTotal;

        public popSecondPosDisplay()
        {
            NxFormEnum = eNxForms.NxPosSecondScreen;
            Text = "Your sale";
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            lstItems = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Font = new Font("Segoe UI", 16f) };
            lstItems.Columns.Add("Item", 500);
            lstItems.Columns.Add("Units", 100, HorizontalAlignment.Right);
            lstItems.Columns.Add("Total", 160, HorizontalAlignment.Right);
            lblTotal = new Label { Dock = DockStyle.Bottom, Height = 60, Font = new Font("Segoe UI", 24f, FontStyle.Bold), TextAlign = ContentAlignment.MiddleRight };
            // The Fill list is added before the Bottom label so that the label keeps its 60 pixels
            // at the bottom.
            Controls.Add(lstItems);
            Controls.Add(lblTotal);
        }

        public void RefreshDisplay(List<PosTransactionObj.DisplayItem> list, int dataRowCount, int selectedItemSequenceNum, int focusRow, PosTransactionObj transaction)
        {
            // BeginUpdate stops the list redrawing for each added line while it is rebuilt.
            lstItems.BeginUpdate();
            lstItems.Items.Clear();
            // A null list is shown as an empty sale.
            foreach (var item in list ?? new List<PosTransactionObj.DisplayItem>())
            {
                lstItems.Items.Add(new ListViewItem(new[] { item.Item, item.Units.ToString(), item.LineTotal.ToString("$0.00") }));
            }
            // A focus row outside the rebuilt list, such as -1, is ignored.
            if (focusRow >= 0 && focusRow < lstItems.Items.Count)
            {
                lstItems.Items[focusRow].Selected = true;
                lstItems.EnsureVisible(focusRow);
            }
            lstItems.EndUpdate();
            // A negative balance is shown as change due, as a positive amount: a balance of -5
            // shows "Change $5.00".
            lblTotal.Text = transaction.Balance < 0
                ? $"Change {-transaction.Balance:$0.00}"
                : $"Total {transaction.TotalValue:$0.00}   To pay {transaction.Balance:$0.00}";
        }
    }
}
