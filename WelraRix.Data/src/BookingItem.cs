/*
 * Mutable data holder for one booking line with only auto-properties and no behaviour, so every
 * string starts null.
 */
namespace WelraRix.Data {
    public class BookingItem {
        public string SystemName { get; set; }
        public string Product { get; set; }
        public string ProductGroup { get; set; }
        public string Agent { get; set; }
        public string AgentGroup { get; set; }
        public string ItemName { get; set; }
        public int Units { get; set; }
        /// <summary>
        /// Decimal keeps money-style values exact when summed, unlike float or double.
        /// </summary>
        public decimal GrossValue { get; set; }
    }
}
