/*
 * Picks the cancellation reason for a cancelled booking from the cached active reasons, sorted by
 * reason text.
 */
using WelraRix.App.Forms.Booking;
using WelraRix.Components.Classes;
using WelraRix.Server.Database;
using System;
using System.Linq;

namespace WelraRix.App.Helpers {
    public class CancelBookingHelper {
        /// <summary>
        /// With no active reason it shows a critical dialog and returns 0. With one reason it
        /// returns that key without asking. With several it returns whatever key the popup holds
        /// when the user closes it.
        /// </summary>
        public int GetCancellationReason() {
            int cancelReasonsId = 0;
            var cancellationReasons = App.Cache.DB.CancelReason.Where(p => p.Active).OrderBy(p => p.Reason).ToList();
            if (!cancellationReasons.Any()) {
                NxDialogExtra.Critical(null, $"There are no active cancellation reasons set up in the database.{Environment.NewLine}There must be at least one to set the status to Cancelled or No Service.", "No Cancellation Reasons");
            } else if (cancellationReasons.Count() == 1) {
                //No need to ask what the cancellation is...just pass the one that is there
                cancelReasonsId = cancellationReasons[0].PrimaryKey;
            } else {
                using (var popForm = new popCancellationReason(cancellationReasons)) {
                    popForm.ShowAsDialogue();
                    cancelReasonsId = popForm.Pk_CancelReason;
                }
            }
            return cancelReasonsId;
        }
    }
}
