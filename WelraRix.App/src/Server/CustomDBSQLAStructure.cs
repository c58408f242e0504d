/*
 * Gives code a compile-checked symbol for each name it uses, in place of a string literal, through
 * seven classes of public string constants. Every constant's value spells its own identifier
 * exactly, so DB_RetailItem_Retail.PriceInc evaluates to "PriceInc". The classes share many names,
 * such as PLUcode, ItemDesc and LastEditDateTime, but each declares its own copy, and the sets
 * differ from class to class. There is no instance state, no method and no call order: every value
 * is fixed at compile time. Because these are const fields, C# copies each value into every
 * assembly that reads it, so a changed value reaches another assembly only after that assembly is
 * rebuilt.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    /// <summary>
    /// Declares fourteen names. Unlike the Event, GiftVoucher, Membership, Reservation and Retail
    /// classes, it has no Fk_Contact, GlCodeSale, PriceEx or PriceInc. Code written against one of
    /// those classes cannot be pointed at this one just by changing the class name.
    /// </summary>
    public class DB_RetailItem_Discount
    {
        /// <summary>
        /// The string must stay identical to the identifier. If the field is renamed without
        /// editing the string, or the other way round, the two part ways, and only the string
        /// travels on at run time.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey";
        public const string PLUcode = "PLUcode";
        public const string ItemDesc = "ItemDesc";
        public const string ExtraInfo = "ExtraInfo";
        public const string ItemTypeE = "ItemTypeE";
        public const string BarCode = "BarCode";
        public const string ItemGroup = "ItemGroup";
        public const string SubGroup = "SubGroup";
        public const string PriceTypeE = "PriceTypeE";
        /// <summary>
        /// Spelled with a capital F. Several files in this namespace use fk_ instead, and those are
        /// different strings, so any case-sensitive comparison treats the two spellings as unequal.
        /// </summary>
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
        public const string Fk_Membership = "Fk_Membership";
        public const string LastEditDateTime = "LastEditDateTime";
        public const string TaxRuleE = "TaxRuleE";
        public const string Active = "Active";
    }

    /// <summary>
    /// Declares twenty-three names, the same set as DB_RetailItem_Membership. Only their
    /// declaration order differs, and order has no effect on a constant's value.
    /// </summary>
    public class DB_RetailItem_Event
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string PLUcode = "PLUcode";
        public const string ItemDesc = "ItemDesc";
        public const string Fk_Contact = "Fk_Contact";
        public const string ItemTypeE = "ItemTypeE";
        public const string GlCodeSale = "GlCodeSale";
        public const string ItemGroup = "ItemGroup";
        public const string SubGroup = "SubGroup";
        public const string PriceTypeE = "PriceTypeE";
        public const string PriceEx = "PriceEx";
        public const string PriceInc = "PriceInc";
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
        public const string Fk_Membership = "Fk_Membership";
        public const string LastEditDateTime = "LastEditDateTime";
        public const string TaxRuleE = "TaxRuleE";
        public const string SellOnline = "SellOnline";
        public const string OnlineName = "OnlineName";
        public const string ListOrder = "ListOrder";
        public const string OnlineDescription = "OnlineDescription";
        public const string TrackingCode1 = "TrackingCode1";
        public const string TrackingCode2 = "TrackingCode2";
        public const string AllowDiscount = "AllowDiscount";
        public const string Active = "Active";
    }

    
    /// <summary>
    /// Declares the Event class's twenty-three names plus ExtraInfo, VoucherTemplateID,
    /// VoucherDescription and PostageCosts, which makes twenty-seven.
    /// </summary>
    public class DB_RetailItem_GiftVoucher
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string PLUcode = "PLUcode";
        public const string ItemDesc = "ItemDesc";
        public const string Fk_Contact = "Fk_Contact";
        public const string ItemTypeE = "ItemTypeE";
        public const string GlCodeSale = "GlCodeSale";
        public const string ItemGroup = "ItemGroup";
        public const string SubGroup = "SubGroup";
        public const string PriceTypeE = "PriceTypeE";
        public const string PriceEx = "PriceEx";
        public const string ExtraInfo = "ExtraInfo";
        public const string VoucherTemplateID = "VoucherTemplateID";
        public const string VoucherDescription = "VoucherDescription";
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
        public const string Fk_Membership = "Fk_Membership";
        public const string LastEditDateTime = "LastEditDateTime";
        public const string TaxRuleE = "TaxRuleE";
        public const string PostageCosts = "PostageCosts";
        public const string SellOnline = "SellOnline";
        public const string OnlineName = "OnlineName";
        public const string ListOrder = "ListOrder";
        public const string OnlineDescription = "OnlineDescription";
        public const string TrackingCode1 = "TrackingCode1";
        public const string PriceInc = "PriceInc";
        public const string AllowDiscount = "AllowDiscount";
        public const string Active = "Active";
        /// <summary>
        /// Declared last, away from TrackingCode1. Position does not change the value, so the
        /// constants can be reordered freely.
        /// </summary>
        public const string TrackingCode2 = "TrackingCode2";
    }

    /// <summary>
    /// Declares fifteen names. It is the only class here without ItemTypeE, PriceTypeE, TaxRuleE or
    /// Active, and it has PriceInc but no PriceEx.
    /// </summary>
    public class DB_RetailItem_Grouping
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string PLUcode = "PLUcode";
        public const string ItemDesc = "ItemDesc";
        public const string OnlineName = "OnlineName";
        public const string ItemGroup = "ItemGroup";
        public const string SubGroup = "SubGroup";
        public const string ExtraInfo = "ExtraInfo";
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
        public const string Fk_Membership = "Fk_Membership";
        public const string LastEditDateTime = "LastEditDateTime";
        public const string ListOrder = "ListOrder";
        public const string PriceInc = "PriceInc";
        public const string Fk_Contact = "Fk_Contact";
        public const string SupplierCode = "SupplierCode";
        public const string SellOnline = "SellOnline";
    }

    /// <summary>
    /// Declares the same twenty-three names as DB_RetailItem_Event, in a slightly different order.
    /// </summary>
    public class DB_RetailItem_Membership
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string PLUcode = "PLUcode";
        public const string ItemDesc = "ItemDesc";
        public const string Fk_Contact = "Fk_Contact";
        public const string ItemTypeE = "ItemTypeE";
        public const string Fk_Membership = "Fk_Membership";
        public const string GlCodeSale = "GlCodeSale";
        public const string ItemGroup = "ItemGroup";
        public const string SubGroup = "SubGroup";
        public const string PriceTypeE = "PriceTypeE";
        public const string PriceEx = "PriceEx";
        public const string PriceInc = "PriceInc";
        public const string LastEditDateTime = "LastEditDateTime";
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
        public const string TaxRuleE = "TaxRuleE";
        public const string SellOnline = "SellOnline";
        public const string OnlineName = "OnlineName";
        public const string ListOrder = "ListOrder";
        public const string OnlineDescription = "OnlineDescription";
        public const string TrackingCode1 = "TrackingCode1";
        public const string TrackingCode2 = "TrackingCode2";
        public const string AllowDiscount = "AllowDiscount";
        public const string Active = "Active";
    }

    
    /// <summary>
    /// Declares twenty-one names. It is the only class here with StoreCC. It has GlCodePurchase and
    /// GlCodeSale, but lacks the SellOnline, OnlineName, ListOrder and OnlineDescription names that
    /// Event and Membership carry.
    /// </summary>
    public class DB_RetailItem_Reservation
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string PLUcode = "PLUcode";
        public const string ItemDesc = "ItemDesc";
        public const string Fk_Contact = "Fk_Contact";
        public const string ItemTypeE = "ItemTypeE";
        public const string ItemGroup = "ItemGroup";
        public const string SubGroup = "SubGroup";
        public const string PriceTypeE = "PriceTypeE";
        public const string PriceEx = "PriceEx";
        public const string PriceInc = "PriceInc";
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
        public const string Fk_Membership = "Fk_Membership";
        public const string LastEditDateTime = "LastEditDateTime";
        public const string TaxRuleE = "TaxRuleE";
        public const string StoreCC = "StoreCC";
        public const string GlCodePurchase = "GlCodePurchase";
        public const string GlCodeSale = "GlCodeSale";
        public const string TrackingCode1 = "TrackingCode1";
        public const string TrackingCode2 = "TrackingCode2";
        public const string AllowDiscount = "AllowDiscount";
        public const string Active = "Active";
    }

    /// <summary>
    /// The largest class here, with thirty-four names. CostEx, MinUnits, BuildItemPLU,
    /// ExtraInfoRequired, DocketPrinterID and IsAddon appear in no other class in this file.
    /// </summary>
    public class DB_RetailItem_Retail
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string PLUcode = "PLUcode";
        public const string ItemDesc = "ItemDesc";
        public const string Fk_Contact = "Fk_Contact";
        public const string ItemTypeE = "ItemTypeE";
        public const string BarCode = "BarCode";
        public const string SupplierCode = "SupplierCode";
        public const string GlCodeSale = "GlCodeSale";
        public const string ItemGroup = "ItemGroup";
        public const string SubGroup = "SubGroup";
        public const string PriceTypeE = "PriceTypeE";
        public const string CostEx = "CostEx";
        public const string PriceEx = "PriceEx";
        public const string PriceInc = "PriceInc";
        public const string MinUnits = "MinUnits";
        public const string BuildItemPLU = "BuildItemPLU";
        public const string ExtraInfo = "ExtraInfo";
        public const string ExtraInfoRequired = "ExtraInfoRequired";
        public const string DocketPrinterID = "DocketPrinterID";
        public const string IsAddon = "IsAddon";
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
        public const string Fk_Membership = "Fk_Membership";
        public const string TaxRuleE = "TaxRuleE";
        public const string PostageCosts = "PostageCosts";
        public const string SellOnline = "SellOnline";
        public const string OnlineName = "OnlineName";
        public const string ListOrder = "ListOrder";
        public const string OnlineDescription = "OnlineDescription";
        public const string GlCodePurchase = "GlCodePurchase";
        public const string TrackingCode1 = "TrackingCode1";
        public const string TrackingCode2 = "TrackingCode2";
        public const string AllowDiscount = "AllowDiscount";
        public const string Active = "Active";
        /// <summary>
        /// All seven classes in this file declare LastEditDateTime with the same value, whatever
        /// position it takes in each.
        /// </summary>
        public const string LastEditDateTime = "LastEditDateTime";
    }
}
