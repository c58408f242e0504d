/*
 * Reports a refused save of retail items on a popBase popup: ShowAsDialogue sets the message and
 * binds the duplicate items to a grid, then shows the popup over the owner.
 */
using WelraRix.App.Forms.Shell;
using WelraRix.DTO.Application;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Setup
{
    /// <summary>
    /// Shows why a save of retail items was refused: the message and the items whose PLU codes
    /// are duplicates.
    /// </summary>
    public class popDuplicatePLU : popBase
    {
        private readonly DataGridView gridDuplicates;

        public popDuplicatePLU()
        {
            this.Text = "Duplicate PLU codes";
            this.gridDuplicates = new DataGridView();
            this.gridDuplicates.Name = "gridDuplicates";
            this.gridDuplicates.ReadOnly = true;
            this.gridDuplicates.AllowUserToAddRows = false;
            this.gridDuplicates.RowHeadersVisible = false;
            // Columns share the grid's width rather than sizing to their contents.
            this.gridDuplicates.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.SetEditor(this.gridDuplicates, 560, 200);
            // With Cancel hidden, the popup offers no Cancel button to answer with.
            this.btnCancel.Visible = false;
        }

        public DialogResult ShowAsDialogue(string message, List<PLUCheckDTO.ItemCheck> items, Form owner = null)
        {
            this.SetMessage(message);
            // The caller's list is bound as given; an empty list shows a grid with no rows.
            this.gridDuplicates.DataSource = items;
            return this.ShowOver(owner);
        }
    }
}
