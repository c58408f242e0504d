/*
 * Declares two enums nested in SchedulerBookingForm: one for the actions of the form's functions
 * menu, each tagged with a readable label through a Description attribute, and one for the screen
 * mode.
 */
#region Using directives

using System.ComponentModel;
using WelraRix.App.Forms.Shell;
#endregion

namespace WelraRix.App.Forms.Scheduler
{
    public partial class SchedulerBookingForm : NxForm
    {
        #region ENUMS

        /// <summary>
        /// Members take implicit values 0 to 8 in declaration order, so inserting or reordering
        /// them changes any stored integer value.
        /// </summary>
        public enum eFunctionsMenu
        {
            [Description("Remove promotion")]
            RemovePromotion,
            [Description("Apply promotion")]
            ApplyPromotion,
            [Description("Send confirmation email")]
            SendEmail,
            [Description("Cancel booking")]
            Cancel,
            [Description("Post to invoice")]
            PostToInvoice,
            [Description("Clear last un-invoiced postings")]
            ClearPostings,
            [Description("Reverse last invoiced postings")]
            ReversePostings,
            [Description("Credit card store")]
            CreditCardStore,
            [Description("Add reservation to this customer")]
            AddReservation
        }

        /// <summary>
        ///  screen mode, what type of form to resolve to
        /// </summary>
        public enum eScreenMode
        {
            /// <summary>
            /// Implicit values run 0 to 3 in this order.
            /// </summary>
            Activity,
            Hire,
            HireGroup,
            Appointment
        }

        #endregion
    }
}
