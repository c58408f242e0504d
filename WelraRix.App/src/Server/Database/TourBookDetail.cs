/*
 * Holds the detail line type codes, the component type codes and a reversal marker text.
 */
namespace WelraRix.Server.Database
{
    public class TourBookDetail
    {

        /// <summary>
        /// Fixed text including its parentheses; any match on it depends on these exact characters.
        /// </summary>
        public const string OptionName_Reversed = "(REVERSED)";

        public enum eType
        {
            Service = 10,
            Addon = 15,
            Option = 20,
            Discount = 30,
            Commission = 40,
            Retail = 50,
            Payment = 60,
            Note = 70,
            Accounts = 80,
            LocationCost = 90,
            AccountsAdjustment = 95,
            Cancellation = 100
        }

        public enum eComponentType
        {
            NotSet = 0,
            Primary = 1,
            NotPrimary = 2
        }

    }

}
