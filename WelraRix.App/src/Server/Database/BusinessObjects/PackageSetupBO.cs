using System.Collections.Generic;

namespace WelraRix.Server.Database.BusinessObjects
{
    /// <summary>
    /// Container for the package setup data records; it holds no state of its own.
    /// </summary>
    public class PackageSetupBO
    {
        public PackageSetupBO() { }

        public class PriceOption
        {
            /// <summary>
            /// Read only alias of ProductName, used as the display text.
            /// </summary>
            public string Caption { get { return this.ProductName; } }

            /// <summary>
            /// The Discount amount can be set to store a discount (BasePrice - UnitPrice) if required.
            /// </summary>
            public decimal? Discount
            {
                get 
                {
                    // Null BasePrice lifts the result to null, so Discount is null whenever
                    // BasePrice is null. Example: BasePrice 50, UnitPrice 42 gives 8.
                    return this.BasePrice - this.UnitPrice;
                }
                set 
                { 
                    // A null BasePrice or null value leaves UnitPrice unchanged, so assigning null
                    // never clears a price. Example: BasePrice 50 and value 8 set UnitPrice to 42.
                    if (this.BasePrice != null && value != null)
                    {
                        this.UnitPrice = this.BasePrice.GetValueOrDefault() - value.GetValueOrDefault();
                    }
                }
            }

            /// <summary>
            /// The Discount Percentage is a read only value calculated as below.
            /// </summary>
            public decimal? DiscountPercentage
            {
                get
                {
                    // A zero UnitPrice returns null instead of a 100 percent discount.
                    if (this.UnitPrice == 0)
                        return null;
                    // Guards against division by zero and against a null base.
                    if (this.BasePrice == 0 || this.BasePrice == null)
                        return null;
                    // Returned as a fraction, not a percentage. Example: UnitPrice 42 and
                    // BasePrice 50 give 1 - 0.84 = 0.16. A UnitPrice above BasePrice gives a
                    // negative value.
                    return 1 - this.UnitPrice / this.BasePrice;
                }
            }
            public int Fk_PackageOption { get; set; }
            public int Fk_PackageComponent { get; set; }
            public string Component { get; set; }
            public string ProductName { get; set; }
            public int Fk_PackageComponentOption { get; set; }
            public string Code { get; set; }
            public string RemoteCode { get; set; }
            public decimal UnitPrice { get; set; }
            public decimal? BasePrice { get; set; }
        }

        public class ReailComponent
        {
            public int Fk_Package { get; set; }
            public int Fk_PackageComponent { get; set; }
            public int Fk_RetailItem { get; set; }
            public int Units { get; set; }
            public decimal UnitPrice { get; set; }
            public string Name { get; set; }
        }

        public class PackageConfig
        {
            public int Fk_Package { get; set; }

            /// <summary>
            /// Each list starts empty, so a new config never holds a null list unless one is
            /// assigned.
            /// </summary>
            public List<ProductComponent> ProductComponents { get; set; } = new List<ProductComponent>();
            public List<ReailComponent> ReailComponents { get; set; } = new List<ReailComponent>();
            public List<Option> Options { get; set; } = new List<Option>();
        }
        /// <summary>
        /// Product for a package component.
        /// </summary>
        public class ProductComponent
        {
            public int Fk_Package { get; set; }
            public int Fk_PackageComponent { get; set; }
            public int Fk_Product { get; set; }
            public int Order { get; set; }
            public string Name { get; set; }
            public string Duration { get; set; }
            public string MinWaitBefore { get; set; }
            public string MaxWaitBefore { get; set; }
            public string FixedTimes { get; set; }
        }

        /// <summary>
        /// Product Option Group/Groups. E.g: normal vouchers.
        /// </summary>
        public class Option
        {
            public int Fk_Package { get; set; }
            public int Fk_PackageOption { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string OnlineName { get; set; }
            public string OnlineDesc { get; set; }
            public int? GroupUnits { get; set; }
        }

        /// <summary>
        /// Allow the product (since 2024) to be transferred to a remote package.
        /// </summary>
        public class ProductOption
        {
            /// <summary>
            /// A value of 0 marks a product from a missed basket item rather than a real component
            /// key.
            /// </summary>
            public int Fk_PackageComponent { get; set; } // 0 for missed basket item products
            public int Fk_Product { get; set; }
            public int Fk_PriceOption { get; set; }
            public string RemoteCode { get; set; }
            public string RemoteName { get; set; }
            public decimal BasePrice { get; set; }
            public int ListOrder { get; set; } // 0 for missed basket item products
        }

        /// <summary>
        /// Represents generic value, description and Data1 for use with dropdowns, etc.
        /// DTO Ival Constructor uses the name Key instead of Value.
        /// </summary>
        public class ListItem
        {
            /// <summary>
            /// Unlike the operator setup ListItem, Key here is an int.
            /// </summary>
            public int Key { get; set; }
            public string Value { get; set; }
            public string Data1 { get; set; }
            public string Data2 { get; set; }
            public bool Disabled { get; set; }
        }
    }
}
