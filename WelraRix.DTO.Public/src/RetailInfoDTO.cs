/*
 * Carries retail catalogue data: a list of item records plus separate lists of PLU codes and
 * marketing region and source names. The constructor creates all four lists, so a new instance
 * serialises with empty collections rather than nulls.
 */
namespace WelraRix.DTO.Public
{
    using System.Collections.Generic;

    public class RetailInfoDTO : BaseDTO
    {
        /// <summary>
        /// All four lists are created here, so callers can add entries straight away.
        /// </summary>
        public RetailInfoDTO()
        {
            this.Items = new List<Item>();
            this.PluCodes = new List<int>();
            this.MarketingRegions = new List<string>();
            this.MarketingSources = new List<string>();
        }

        public List<int> PluCodes { get; set; }
        public List<Item> Items { get; set; }
        public List<string> MarketingRegions { get; set; }
        public List<string> MarketingSources { get; set; }

        /// <summary>
        /// Describes one sellable catalogue item. ItemTypeE and ItemType are separate integers, and
        /// nothing here links them.
        /// </summary>
        public class Item
        {
            public int PluCode { get; set; }
            public string ItemDescription { get; set; }
            public string ItemName { get; set; }
            public int ItemTypeE { get; set; }
            public decimal UnitPriceInc { get; set; }
            public string Supplier { get; set; }
            public string ItemGroup { get; set; }
            public string ItemSubGroup { get; set; }
            public string ExtraInfo { get; set; }
            public int ItemType { get; set; }
            public string OnlineDescription { get; set; }
            public int VoucherTemplateID { get; set; }
            public string VoucherDescription { get; set; }
        }
    }
}
