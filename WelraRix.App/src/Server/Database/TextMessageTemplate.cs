/*
 * Declares message template type codes; Description gives the display text, and 0 shows as not
 * selected.
 */
using System.ComponentModel;

namespace WelraRix.Server.Database
{
    public class TextMessageTemplate
    {

        public enum eTemplateType
        {
            [Description("<Not selected>")] NotSpecified = 0,
            [Description("Booking confirmation")] BookingConfirmation = 1
        }

    }
}
