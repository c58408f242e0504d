/*
 * Lets the user pick one cancellation reason from a list and hands back its key. The constructor
 * binds the given reasons to the list box. ShowAsDialogue shows the popup and then sets
 * Pk_CancelReason from the selection. ValidateInput accepts OK only when a reason is selected.
 */
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.Components.Classes;
using WelraRix.Server.Database;

namespace WelraRix.App.Forms.Booking
{
    /// <summary>
    /// Asks why a booking is being cancelled. Pk_CancelReason holds the chosen reason after OK,
    /// and stays 0 when the popup is cancelled.
    /// </summary>
    public class popCancellationReason : popBase
    {
        private readonly ListBoxControl lstReasons;

        public int Pk_CancelReason { get; private set; }

        public popCancellationReason(List<CancelReason> reasons)
        {
            this.Text = "Cancellation Reason";
            this.lstReasons = new ListBoxControl();
            this.lstReasons.Name = "lstReasons";
            this.lstReasons.DisplayMember = nameof(CancelReason.Reason);
            this.lstReasons.DataSource = reasons;
            // A double-click on a reason acts like pressing OK, so it passes through the same
            // ValidateInput check.
            this.lstReasons.DoubleClick += (s, e) => this.btnOK.PerformClick();
            this.SetMessage("Select the reason for the cancellation");
            this.SetEditor(this.lstReasons, 320, 220);
        }

        public DialogResult ShowAsDialogue()
        {
            var result = this.ShowOver(null);
            var reason = this.lstReasons.SelectedItem as CancelReason;
            // The key is read only after the popup closes, and is kept only for an OK result with
            // a selected reason; any other outcome sets it to 0.
            this.Pk_CancelReason = result == DialogResult.OK && reason != null ? reason.PrimaryKey : 0;
            return result;
        }

        protected override bool ValidateInput()
        {
            if (this.lstReasons.SelectedItem is CancelReason)
                return true;
            // The popup's own title is reused as the caption of the warning.
            NxDialogExtra.Exclamation(this, "Please select a cancellation reason.", this.Text);
            return false;
        }
    }
}
