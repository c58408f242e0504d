/*
 * Lists the cached ItemValidity rows of one retail item in a read-only grid that fills the dialog;
 * the caller passes the item's key to ShowAsDialogue, which loads the rows and then shows the form
 * modally.
 */
using DevExpress.XtraEditors;
using WelraRix.Server.Database;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Setup
{
    /// <summary>
    /// Shows when a retail item may be used: its ItemValidity rows from the local cache.
    /// </summary>
    public class ItemValidityForm : XtraForm
    {
        private readonly DataGridView gridValidity;

        public ItemValidityForm()
        {
            this.Text = "Item usage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(760, 300);
            this.gridValidity = new DataGridView();
            this.gridValidity.Name = "gridValidity";
            this.gridValidity.Dock = DockStyle.Fill;
            // The grid only displays rows: no cell edits and no blank new-item row at the bottom.
            this.gridValidity.ReadOnly = true;
            this.gridValidity.AllowUserToAddRows = false;
            this.gridValidity.RowHeadersVisible = false;
            this.Controls.Add(this.gridValidity);
        }

        public DialogResult ShowAsDialogue(int fk_RetailItem)
        {
            // ToList runs the filter at once, so the grid binds to a fixed list; an item with no
            // rows shows an empty grid.
            this.gridValidity.DataSource = App.Cache.DB.ItemValidity.Where(p => p.Fk_RetailItem == fk_RetailItem).ToList();
            // Blocks until the user closes the dialog.
            return this.ShowDialog();
        }
    }
}
