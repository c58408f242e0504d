using System;

namespace WelraRix.App.Utility
{
    /// <summary>
    /// One person's count of a stock-take adjustment; the count columns of StockCountForm's report
    /// are keyed by Fk_StockCount and captioned by UserCode.
    /// </summary>
    public class StockCount
    {
        public int Fk_StockCount { get; set; }
        public int Fk_RetailAdjustment { get; set; }
        public string UserCode { get; set; }
    }

    /// <summary>
    /// The units one person counted of one item of the adjustment; Count is null until counted.
    /// </summary>
    public class StockCountItem
    {
        public int Fk_StockCount { get; set; }
        public int Fk_RetailItem { get; set; }
        public int PluCode { get; set; }
        public string BarCode { get; set; }
        public string ItemDesc { get; set; }
        public string Supplier { get; set; }
        public string SupplierCode { get; set; }
        public string ItemGroup { get; set; }
        public int? Count { get; set; }
    }
}
