/*
 * Holds the grouping data shapes as nested classes: links between product, retail and package
 * groups and their members, each with an Active flag and grouping text, plus the product group and
 * product records themselves. All are settable property bags with no logic.
 */
namespace WelraRix.Server.Database.BusinessObjects
{
    public class GroupingBO
    {
        public GroupingBO() { }

        public class ProductGroupProduct
        {
            public int Fk_ProductGroup { get; set; }
            public int Fk_Product { get; set; }
            public string ProdName { get; set; }
            public string ProdCode { get; set; }
            public string Grouping1 { get; set; }
            public string Grouping2 { get; set; }
            /// <summary>
            /// Active is a bool that defaults to false, so a link built without setting it reads as
            /// inactive.
            /// </summary>
            public bool Active { get; set; }
        }

        public class RetailGroupRetail
        {
            public int Fk_RetailGroup { get; set; }
            public int Fk_RetailItem { get; set; }
            public bool Active { get; set; }
        }

        /// <summary>
        /// Adds item details to the retail link. Fk_RetailGroupItem is nullable, so a row can carry
        /// the item details while that key is absent, and it still holds Fk_RetailGroup and
        /// Fk_RetailItem.
        /// </summary>
        public class RetailGroupRetailEx : RetailGroupRetail
        {
            public int? Fk_RetailGroupItem { get; set; }
            public int ItemTypeE { get; set; }
            public string ItemType { get; set; }
            public string Grouping1 { get; set; }
            public string ItemName { get; set; }
            public int PluCode { get; set; }
        }

        public class ProductGroup
        {
            public int Fk_ProductGroup { get; set; }
            public string GroupCode { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public string Grouping1 { get; set; }
            public string Grouping2 { get; set; }
            public bool Active { get; set; }
        }

        public class PackageGroupPackage
        {
            public int Fk_PackageGroup { get; set; }
            public int Fk_Package { get; set; }
            public string PackageName { get; set; }
            public string Grouping1 { get; set; }
            public string Grouping2 { get; set; }
            public bool Active { get; set; }
        }

        /// <summary>
        /// A product record kept apart from the link types; ProdTypeE is a plain int, and
        /// OnlineName and Name are separate fields.
        /// </summary>
        public class Product {
            public int Fk_Product { get; set; }
            public int Fk_Contact { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string OnlineDescShort { get; set; }
            public string Description { get; set; }
            public string OnlineName { get; set; }
            public string OnlineDescription { get; set; }
            public int ProdTypeE { get; set; }
        }
    }
}
