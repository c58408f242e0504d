using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelraRix.Components.Classes;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Asks the user to pick one entry of a list; SelectedItem holds it after OK.
    /// </summary>
    public class popList : popBase
    {
        private readonly ListBoxControl lstItems;
        private bool _allowCancel = true;

        public popList()
        {
            this.Text = "Select";
            this.lstItems = new ListBoxControl();
            this.lstItems.Name = "lstItems";
            this.lstItems.DoubleClick += (s, e) => this.btnOK.PerformClick();
            this.SetEditor(this.lstItems, 320, 260);
        }

        public string SelectedItem
        {
            get { return this.lstItems.SelectedItem as string; }
        }

        /// <param name="caption">The popup's title.</param>
        /// <param name="items">The entries to pick from.</param>
        /// <param name="selectedIndex">The entry selected at first.</param>
        /// <param name="message">The text above the list.</param>
        /// <param name="allowCancel">Whether the popup may be closed without a pick.</param>
        public DialogResult ShowAsDialogue(string caption, List<string> items, int selectedIndex = 0, string message = "", bool allowCancel = true, Form owner = null)
        {
            this.Text = caption;
            this.SetMessage(message);
            this.lstItems.DataSource = items ?? new List<string>();
            if (items != null && items.Count > 0)
                this.lstItems.SelectedIndex = Math.Max(0, Math.Min(selectedIndex, items.Count - 1));
            this._allowCancel = allowCancel;
            this.btnCancel.Visible = allowCancel;
            this.ControlBox = allowCancel;
            this.CancelButton = allowCancel ? this.btnCancel : null;
            return this.ShowOver(owner);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!this._allowCancel && this.DialogResult != DialogResult.OK && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
        }

        protected override bool ValidateInput()
        {
            if (this.SelectedItem != null)
                return true;
            NxDialogExtra.Exclamation(this, "Please select an entry from the list.", this.Text);
            return false;
        }
    }
}
