/*
 * Nested value types inside the partial ActivityBO class describe activity products, their
 * departures, bookable items, price options, pricing results, pickup and dropoff points,
 * companies, sectors and dropdown entries. They hold data only and have no methods, so any rules
 * about how their values fit together are kept by whatever code fills them. The types link to each
 * other mainly through integer keys prefixed Fk_ and the DepartureKey string. DepartureMeta holds
 * lists of Item, PickupDropoff and ListItem, ProductDetail holds Items, and ProductComponent holds
 * Options.
 */
using System;
using System.Collections.Generic;
namespace WelraRix.Server.Database.BusinessObjects;
public partial class ActivityBO
{
    #region SwaggerDocs

    /// <summary>
    /// Item definition.  A list of items is required for each departure
    /// </summary>
    public class Item
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Decimal keeps the price exact in base ten, so amounts such as 0.10 add up without binary
        /// rounding drift.
        /// </summary>
        public decimal UnitsPriceInc { get; set; }
        public int PlacesPerUnit { get; set; }
        public int MaxAvail { get; set; }
        public int ListOrder { get; set; }
        /// <summary>
        /// ItemTypeE and ItemType are set separately, and nothing in this type keeps the number and
        /// the text in agreement.
        /// </summary>
        public int ItemTypeE { get; set; }
        public string ItemType { get; set; }
        public string OnlineAttribs { get; set; }
    }

    /// <summary>
    /// Departure metadata
    /// </summary>
    public class DepartureMeta
    {
        /// <summary>
        /// Fk_Product is the same key used by Departure, Product, ProductDetail and
        /// ProductComponent, which is how these objects are matched to one another.
        /// </summary>
        public int Fk_Product { get; set; }
        public string DepartureKey { get; set; }
        public string ProdCode { get; set; }
        public string ProdName { get; set; }
        public int PluCode { get; set; }
        public string OnlineName { get; set; }
        /// <summary>
        /// These three DateTime values are not nullable, so any left unset read as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ProdDateTime { get; set; }
        public DateTime DepartureDateTime { get; set; }
        public DateTime PickupDateTime { get; set; }
        /// <summary>
        /// The four lists start out empty, not null, so callers can add to them or loop over them
        /// without a null check unless something assigns null later.
        /// </summary>
        public List<Item> Items { get; set; } = new List<Item>();
        /// <summary>
        /// Pickups and Dropoffs are kept in separate lists, which is why PickupDropoff.IsPickup is
        /// marked obsolete.
        /// </summary>
        public List<PickupDropoff> Pickups { get; set; } = new();
        public List<PickupDropoff> Dropoffs { get; set; } = new();
        public int AvailablePlaces { get; set; }
        public int TransportPlaces { get; set; }
        public string DefaultPickup { get; set; }
        public string DefaultDropoff { get; set; }
        public string Disclaimer { get; set; }
        /// <summary>
        /// Return times reuse the ListItem key/value shape so they can feed a dropdown directly.
        /// </summary>
        public List<ListItem> ReturnTimes { get; set; } = new();
    }


    /// <summary>
    /// Departure basics
    /// </summary>
    public class Departure
    {
        public int Fk_Product { get; set; }

        public string DepartureKey { get; set; }

        public DateTime ProdDateTime { get; set; }
        /// <summary>
        /// Unlike DepartureMeta.DepartureDateTime, this one is nullable, so a departure with no set
        /// time reads null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? DepartureDateTime { get; set; }
        public DateTime SectorStartDatetime { get; set; }

        public string ProdCode { get; set; }
        public string ProdName { get; set; }

        /// <summary>
        /// Any code that uses this property is flagged as obsolete. Setting it does not set
        /// AvailPlaces, and setting AvailPlaces does not set it, so the two can hold different
        /// values.
        /// </summary>
        [Obsolete("Use 'AvailPlaces'")]
        public int AvailablePlaces { get; set; }

        // site part
        public int AvailPlaces { get; set; }
        /// <summary>
        /// Stored separately from AvailPlaces, and nothing here requires one to be at least the
        /// other.
        /// </summary>
        public int AvailPlacesAllComps { get; set; }

        public string Note { get; set; }
        public int OnlineAddPaxCutoff { get; set; }

        // Site extra
        public string ProdKeyWords { get; set; }
        public bool HasTransport { get; set; }
    }

    /// <summary>
    /// Product group
    /// </summary>
    public class Group
    {
        public int Fk_ProductGroup { get; set; }

        public int Fk_Contact { get; set; }

        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string OnlineAttribs { get; set; }

        /// <summary>
        /// Neither list has an initializer, so both are null until assigned. They are separate
        /// lists, and nothing makes them the same length or order.
        /// </summary>
        public List<int> Fk_Products { get; set; }
        public List<string> ProdCodes { get; set; }

        public string Grouping1 { get; set; }
    }

    /// <summary>
    /// Product basics (no pricing)
    /// embedded in departure or detail
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Prices are not carried here. They come from ProductPricing or BestPricing, matched by
        /// Fk_Product or DepartureKey.
        /// </summary>
        public int Fk_Product { get; set; }
        public int Fk_Contact { get; set; }

        public string Code { get; set; }
        public string Name { get; set; }
        public string OnlineDescShort { get; set; }

        public string Description { get; set; }

        public string OnlineName { get; set; }
        public string OnlineDescription { get; set; }

        /// <summary>
        /// Like Item, the numeric and text forms of the type are stored independently.
        /// </summary>
        public int ProdTypeE { get; set; }
        public string ProdType { get; set; }

        public string TimeZone { get; set; }
        public string Duration { get; set; }

        public string Keywords { get; set; }


        /// <summary>
        /// These three channel flags are independent booleans that default to false, and Option
        /// carries the same trio.
        /// </summary>
        public bool AllowWeb { get; set; }
        public bool AllowAgent { get; set; }
        public bool AllowPartner { get; set; }
    }


    /// <summary>
    /// Product detail
    /// </summary>
    public class ProductDetail
    {
        public int Fk_Product { get; set; }

        public string Code { get; set; }
        public string Name { get; set; }

        public string Description { get; set; }

        public string ProdType { get; set; }

        public string OperatorCode { get; set; }
        public string LatLong { get; set; }
        public string TripAdvice { get; set; }
        public string Disclaimer { get; set; }

        /// <summary>
        /// No initializer, so Items is null by default here, unlike DepartureMeta.Items, which
        /// starts empty.
        /// </summary>
        public List<Item> Items { get; set; }
        public int ListOrder { get; set; }

        #region Display attributes



        public string Duration { get; set; }

        public bool StoreCreditCard { get; set; }

        public string Defaults { get; set; }

        public string Keywords { get; set; }

        public string TimeZone { get; set; }

        // some browser stuff...
        public string Brand { get; set; }


        #endregion

        // online
        public string OnlineName { get; set; }
        public string OnlineDescription { get; set; }
        public string OnlineDescShort { get; set; }

        public string DepositRule { get; set; }
    }


    /// <summary>
    /// Product component 
    /// </summary>
    public class ProductComponent
    {
        public int Fk_Product { get; set; }
        /// <summary>
        /// Fk_ProductComponent identifies the component itself, while Fk_Product points to the
        /// product it belongs to.
        /// </summary>
        public int Fk_ProductComponent { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsPrimary { get; set; }

        // show counts for PAX only
        public bool ReportPax { get; set; }

        // Testing can be null - (mainly for ground transport, maybe fees) 
        // combines price option with seasonal prices (null where unavailable)
        public List<Option> Options { get; set; }
    }

    /// <summary>
    /// Product option
    /// </summary>
    public class Option
    {
        /// <summary>
        /// An option carries four separate keys. Nothing here requires them to be consistent with
        /// each other.
        /// </summary>
        public int Fk_PriceOption { get; set; }
        public int Fk_PriceSeason { get; set; }
        public int Fk_PriceCode { get; set; }
        public int Fk_PriceSeasonOption { get; set; }

        public int ListOrder { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        
        public string Attributes { get; set; }

        public int PlacesPerUnit { get; set; }
        public decimal UnitPrice { get; set; }

        // online attributes (postponed)
        public bool AllowAgent { get; set; }
        public bool AllowPartner { get; set; }
        public bool AllowWeb { get; set; }
    }

    /// <summary>
    /// Flattened option
    /// </summary>
    public class OptionFlattened
    {
        /// <summary>
        /// Keeps only the price option key, code, name, order and price from Option. The season,
        /// price code and season option keys are dropped, so a flattened entry cannot be traced
        /// back to a specific season.
        /// </summary>
        public int Fk_PriceOption { get; set; }

        public string Code { get; set; }
        public string Name { get; set; }

        public int ListOrder { get; set; }

        public decimal UnitPrice { get; set; }
    }

/// <summary>
/// Pricing
/// </summary>
public class ProductPricing
    {
        public int Fk_ProductAvail { get; set; }

        public string DepartureKey { get; set; }

        public string ProdCode { get; set; }
        public string GroupCode { get; set; }

        public DateTime ProdDateTime { get; set; }
        public decimal DefaultPrice { get; set; }

        // promocode part
        public string PromoCode { get; set; }
        public string PromoName { get; set; }
        public string PromoDescription { get; set; }
        /// <summary>
        /// PromoPrice is a plain decimal, so with no promotion it reads 0. BestPricing.PromoPrice
        /// is nullable instead.
        /// </summary>
        public decimal PromoPrice { get; set; }
    }



    /// <summary>
    /// BestPrice
    /// </summary>
    public class BestPricing
    {
        public DateTime DateTime { get; set; }

        public int Fk_Product { get; set; }

        public string DepartureKey { get; set; }

        public decimal DefaultPrice { get; set; }

        /// <summary>
        /// Being nullable lets a missing promotion read as null rather than 0, so a price of zero
        /// can still be told apart from no promotion.
        /// </summary>
        public decimal? PromoPrice { get; set; }
        public string PromoCode { get; set; }

        public int SpaceAvail { get; set; }

    }


    /// <summary>
    /// PickupDropoff
    /// </summary>
    public class PickupDropoff
    {
        [Obsolete("Use separate lists")]
        public bool IsPickup { get; set; }

        /// <summary>
        /// The lowercase prefix differs from the Fk_ keys elsewhere. Code that matches names
        /// case-sensitively must use this spelling.
        /// </summary>
        public int fk_ServiceLocation { get; set; }

        public string Name { get; set; }
        public string LatLong { get; set; }
        public string Note { get; set; }
        public string AddressNote { get; set; }
        /// <summary>
        /// Each location has its own pickup time, separate from DepartureMeta.PickupDateTime.
        /// </summary>
        public DateTime PickupDatetime { get; set; }
        /// <summary>
        /// Decimal, like the other money fields, so location costs add to item prices without
        /// rounding drift.
        /// </summary>
        public decimal CostInc { get; set; }
    }

    /// <summary>
    /// Business unit (company) - key to sector
    /// </summary>
    public class BusinessUnit
    {
        // key...
        public int Fk_Contact { get; set; }

        /// <summary>
        /// BusinessUnit shares Fk_Contact, Code, Name, Phone and EmailAddress with Operator.
        /// Operator adds website, time zone and online fields.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string EmailAddress { get; set; }
    }

    /// <summary>
    /// Sector of the business
    /// </summary>
    public class Sector
    {
        public int Fk_Sector { get; set; }

        public string Code { get; set; }
        public string Name { get; set; }

        public string Note { get; set; }
    }

    /// <summary>
    /// Company including online attribs
    /// </summary>
    public class Operator
    {
        // key...
        public int Fk_Contact { get; set; }

        public string Code { get; set; }    // contact code
        public string Name { get; set; }
        public string Phone { get; set; }
        public string WebsiteURL { get; set; }
        public string EmailAddress { get; set; }

        /// <summary>
        /// A plain string like Product.TimeZone, so nothing here checks its format.
        /// </summary>
        public string TimeZone { get; set; }
        public string OnlineName { get; set; }
        public string OnlineRegion { get; set; }
    }


    /// <summary>
    /// This is purely for admin use - and dropdowns
    /// </summary>
    public class ListItem
    {
        /// <summary>
        /// Key and Value hold the entry's key and display text. Data1 and Data3 are extra strings
        /// carried along with the entry.
        /// </summary>
        public string Key { get; set; }
        public string Value { get; set; }
        public string Data1 { get; set; }
        public string Data3 { get; set; }
        /// <summary>
        /// Defaults to false, so entries are enabled unless this is set.
        /// </summary>
        public bool Disabled { get; set; }
    }


    #endregion

}
