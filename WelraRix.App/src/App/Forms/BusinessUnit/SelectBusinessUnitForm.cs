using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.Components.Classes;

namespace WelraRix.App.Forms.BusinessUnit
{
    /// <summary>
    /// Asks which business unit to work on, from the units given. SelectedObject holds the unit
    /// picked with OK, and stays null when the user cancels.
    /// </summary>
    public class SelectBusinessUnitForm : popBase
    {
        private readonly ListBoxControl lstBusinessUnits;

        public SelectBusinessUnitForm()
        {
            this.Text = "Business Unit";
            this.lstBusinessUnits = new ListBoxControl();
            this.lstBusinessUnits.Name = "lstBusinessUnits";
            this.lstBusinessUnits.DoubleClick += (s, e) => this.btnOK.PerformClick();
            this.SetEditor(this.lstBusinessUnits, 400, 220);
        }

        public object SelectedObject { get; private set; }

        /// <param name="owner">The form the popup is shown over.</param>
        /// <param name="message">The text above the list.</param>
        /// <param name="items">The units to pick from, shown by their own text.</param>
        public DialogResult ShowAsDialogue(Form owner, string message, List<object> items)
        {
            this.SelectedObject = null;
            this.SetMessage(message);
            this.lstBusinessUnits.DataSource = items ?? new List<object>();
            if (items != null && items.Count > 0)
                this.lstBusinessUnits.SelectedIndex = 0;
            return this.ShowOver(owner);
        }

        protected override bool ValidateInput()
        {
            if (this.lstBusinessUnits.SelectedItem == null)
            {
                NxDialogExtra.Exclamation(this, "Please select a Business Unit.", this.Text);
                return false;
            }
            this.SelectedObject = this.lstBusinessUnits.SelectedItem;
            return true;
        }
    }
}
