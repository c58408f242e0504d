using System;

namespace WelraRix.Server.Database.BusinessObjects
{
    /// <summary>
    /// Container for the operator setup data records; it holds no state of its own and only groups
    /// the nested types.
    /// </summary>
    public class OperatorSetupBO
    {
        public OperatorSetupBO() { }

        public class ListItem
        {
            /// <summary>
            /// Returns Value so a list control that displays items by ToString shows the
            /// description, not the Key; a null Value shows as an empty entry.
            /// </summary>
            public override string ToString()
            {
                return Value;
            }
            public string Key { get; set; }
            public string Value { get; set; }
            public string Data1 { get; set; }
            public string Data2 { get; set; }
            public string Data3 { get; set; }
            public bool Disabled { get; set; }
        }

        /// <summary>
        /// Represents the pricing (selling price) of a single product by the operator price code (pax type or otherwise).
        /// </summary>
        public class ProductPricing
        {
            /// <summary>
            /// Nullable so a price that has never been set can be told apart from a zero price.
            /// </summary>
            public decimal? OldSellPrice { get; set; }
            public int Fk_Product { get; set; }
            public int Fk_PriceSeason { get; set; }
            public int Fk_PriceCode { get; set; }
            public string ProdCompCode { get; set; }
            public string PriceCode { get; set; }
            public string OptionCode { get; set; }
            public string OptionName { get; set; }
            public int ListOrder { get; set; }
            /// <summary>
            /// Null when no selling price is set for this product, season and price code; zero is a
            /// real price.
            /// </summary>
            public decimal? UnitSellInc { get; set; }
            public bool IsCustom { get; set; }
        }

        /// <summary>
        /// Represents a Seasonal Price Update. The Note and StartDateTime are a unique key.
        /// </summary>
        public class PriceSeason
        {
            /// <summary>
            /// A property that formats StartDateTime as a friendly string used on season combo boxes.
            /// </summary>
            public string SeasonStart
            {
                get
                {
                    // Example: a start of 2 March 2025 formats as "Sun 2 Mar 2025". Day and month
                    // names follow the current culture, so the text is for display only and cannot
                    // be parsed back reliably.
                    return this.StartDateTime.ToString("ddd d MMM yyyy");
                }
            }
            public int Fk_PriceSeason { get; set; }
            public string Note { get; set; }
            /// <summary>
            /// Together with Note this forms the unique key of a season, so two seasons with the
            /// same note must start at different times.
            /// </summary>
            public DateTime StartDateTime { get; set; }
        }

        public class Contact
        {
            public int Fk_Contact { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Phone { get; set; }
            public string WebsiteURL { get; set; }
            public string EmailAddress { get; set; }
            public string Brand { get; set; }
        }

        /// <summary>
        /// Product Group. Used for Publishing to Website.
        /// </summary>
        public class Product
        {
            public int Fk_Contact { get; set; }
            public int Fk_Product { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string OperatorName { get; set; }
            public string Description { get; set; }
            public string Grouping1 { get; set; }
            public string Grouping2 { get; set; }
            public string Grouping3 { get; set; }
            public bool IsActive { get; set; }
        }


        /// <summary>
        /// Product Service (Operator Defined).
        /// </summary>
        public class Service
        {
            public int Fk_Service { get; set; }
            public string Code { get; set; }
            public string Description { get; set; }
            public string Grouping1 { get; set; }
            public bool IsActive { get; set; }
        }

        /// <summary>
        /// Price Option (Pax Type). Used for Publishing to Website.
        /// </summary>
        public class PriceOption
        {
            public int Fk_PriceOption { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string OptionType { get; set; }
            /// <summary>
            /// Holds the option type as a number alongside the OptionType text.
            /// </summary>
            public int OptionTypeE { get; set; }
        }

        /// <summary>
        /// Price Group (Accounting Price Codes).
        /// </summary>
        public class PriceGroup
        {
            public int Fk_ProdAccPriceCode { get; set; }
            public int ProdCompID { get; set; }
            public string AccountCode { get; set; }
            public int Fk_PriceCode { get; set; }
            public string ProdAccPriceNote { get; set; }
        }

        /// <summary>
        /// Represents a product and their associated google data including google ratings and ID
        /// </summary>
        public class ProductGoogle
        {
            public int Fk_Product { get; set; }
            public string ProductCode { get; set; }
            public string ProductName { get; set; } 
            public string GooglePOI { get; set; }
            public int RatingCount { get; set; }
            /// <summary>
            /// Decimal so an average rating keeps its fraction without binary rounding.
            /// </summary>
            public decimal RatingValue { get; set; }
            public bool IsAdmission { get; set; }
            public string WebPath { get; set; }
        }

    }
}
