/*
 * Describes a till sale invoice: header fields, a total including tax and a list of sale lines by
 * PLU code. The constructor creates the line list so lines can be added at once.
 */
namespace WelraRix.DTO.Public
{
    using System.Collections.Generic;
    
    public class SaleInvoiceDTO : BaseDTO
    {
        public SaleInvoiceDTO()
        {
            this.SaleItems = new List<SaleItem>();
        }

        public string TillName { get; set; }
        public List<SaleItem> SaleItems { get; set; }
        public string TourCode { get; set; }
        public string Note { get; set; }
        public int SaleID { get; set; }
        /// <summary>
        /// Stored as given; nothing here adds up the SaleItems to produce it.
        /// </summary>
        public decimal TotalValueIncTax { get; set; }

        public class SaleItem
        {
            public int PluCode { get; set; }
            public string ItemDescription { get; set; }
            public int Units { get; set; }
            /// <summary>
            /// CustomPrice marks a line whose UnitPriceExGst was entered rather than taken from the
            /// item's standard price.
            /// </summary>
            public bool CustomPrice { get; set; }
            public decimal UnitPriceExGst { get; set; }
        }
    }
}
