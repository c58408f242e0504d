/*
 * Defines string constants for the fields of a combo product, each equal to its own name.
 */
namespace WelraRix.Server
{
    public class DB_ComboProduct
    {
        /// <summary>
        /// This has the same value as DB_Combo.PrimaryKey, so the string alone does not say which
        /// class's field is meant.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey";
        public const string Fk_Combo = "Fk_Combo";
        public const string ProdCode = "ProdCode";
        public const string ListOrder = "ListOrder";
        public const string PromoCode = "PromoCode";
        public const string OptionAlias = "OptionAlias";
        public const string Duration = "Duration";
        public const string TimePaddingBefore = "TimePaddingBefore";
        public const string TimePaddingAfter = "TimePaddingAfter";
        public const string TimeSpanAfter = "TimeSpanAfter";
    }
}
