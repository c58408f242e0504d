/*
 * Names the promotion discount types with Description texts. Percentage is 0, the enum default,
 * which matches its "(default)" label.
 */
using System.ComponentModel;

namespace WelraRix.Server.Database {
    public class Promotion {
        public enum ePromoType {
            [Description("Percentage (default)")]
            Percentage = 0,
            [Description("Per person")]
            Per_person = 1,
            [Description("Per booking")]
            Per_booking = 2,
            [Description("Per Item")]
            Per_Item = 3,
        }
    }
}
