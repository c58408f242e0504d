/*
 * Defines the plain data shapes for tour packages, used for listing, editing, building departures
 * and returning web availability results. A package row is a Package, which PackageEx extends with
 * availability and a list of PackageComponentEx, each of which carries its own Departures.
 * DepartureComponent and DeprtureComponentProduct hold departure-building results, and
 * AvailPackage, Component, Option and PriceOption form the availability result tree. Nearly every
 * type only stores values. The exceptions are PackageEx.ToString and PackageOption, whose Discount
 * and DiscountPercentage are worked out from UnitPrice and RetailPrice.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelraRix.Server.Database.BusinessObjects
{
    /// <summary>
    /// Acts only as an outer container, so callers reach each shape through it, for example
    /// PackageBO.PackageComponent.
    /// </summary>
    public class PackageBO
    {
        /// <summary>
        /// A flat listing row for one package, with its prices and sell method side by side.
        /// </summary>
        public class PackageSummary
        {
            #region   Row Values ---------------------------------------------------------------------------
            public int Fk_Package { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string OnlineName { get; set; }
            public string OnlineDesc { get; set; }
            public string OnlineDescShort { get; set; }
            /// <summary>
            /// The three source prices are nullable, so a missing price stays null. SellPrice below
            /// is a plain decimal and reads 0 when it is never set.
            /// </summary>
            public Nullable<decimal> BookingPrice { get; set; }
            public Nullable<decimal> RetailPrice { get; set; }
            public Nullable<decimal> EventPrice { get; set; }
            public decimal SellPrice { get; set; }
            /// <summary>
            /// SellMethodE holds the integer code and SellMethod the text. Nothing in this class
            /// keeps the two in step.
            /// </summary>
            public int SellMethodE { get; set; }
            public string SellMethod { get; set; }
            public string OnlineGroup { get; set; }
            public int MaxPlaces { get; set; }
            #endregion ---------------------------------------------------------------------------------------
        } // Class


        // Summay + Full for Update
        public class Package
        {
            /// <summary>
            /// The editable package row. Its integer and bool fields read 0 or false unless they
            /// are loaded.
            /// </summary>
            public int Fk_Package { get; set; }
            public int Fk_BusinessUnit { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// Nullable, so a package with no promotion holds null rather than 0.
            /// </summary>
            public Nullable<int> Fk_Promotion { get; set; }
            /// <summary>
            /// Adults and Children are plain counts with no range check here.
            /// </summary>
            public int Adults { get; set; }
            public int Children { get; set; }
            public string OnlineName { get; set; }
            public string OnlineGroup { get; set; }
            public string OnlineDesc { get; set; }
            public string OnlineDescShort { get; set; }
            public string UpsellNote { get; set; }
            /// <summary>
            /// These rule fields are kept as raw strings, and nothing in this class parses or
            /// validates them.
            /// </summary>
            public string RestrictToMemberships { get; set; }
            /// <summary>
            /// Not nullable, so an unset value is DateTime.MinValue rather than null.
            /// </summary>
            public DateTime UseStartDate { get; set; }
            public string TimeOfDayRange { get; set; }
            public string DayWeekRange { get; set; }
            public string ExcludedDates { get; set; }
            public string MaxDuration { get; set; }
            public string MaxCommission { get; set; }
            /// <summary>
            /// AllowAgentE and SellMethodE are integer codes. Nothing here maps them to an enum.
            /// </summary>
            public int AllowAgentE { get; set; }
            public int SellMethodE { get; set; }
            public bool Active { get; set; }
            public string InternalNote { get; set; }
            /// <summary>
            /// Both flags default to false when not loaded.
            /// </summary>
            public bool AllowMultiple { get; set; }
            public bool IsGroupRate { get; set; }
            public string ImageRef { get; set; }
        } // Class


        // --------------------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------------------
        // PackageEx

        public class PackageEx : Package
        {
            #region   Row Values ---------------------------------------------------------------------------

            public string AvailCode { get; set; }   // caption
            /// <summary>
            /// A separate field from the inherited UseStartDate, and nothing here copies one into
            /// the other.
            /// </summary>
            public DateTime  StartDateTime {get;set;}
            /// <summary>
            /// PackageEx, PackageComponentEx and Departure each keep their own IsValid and space
            /// count. Nothing in these classes rolls component or departure values up into the
            /// package.
            /// </summary>
            public bool IsValid { get; set; }
            public int SpaceAvail { get; set; }

            #endregion ---------------------------------------------------------------------------------------


            #region   Calculated  ---------------------------------------------------------------------------
            /// <summary>
            /// Returning AvailCode means lists and combo boxes show the availability caption, or an
            /// empty entry when it is null.
            /// </summary>
            public override string ToString() { return this.AvailCode; }
            #endregion ---------------------------------------------------------------------------------------

            /// <summary>
            /// Starts as an empty list so a package can be walked before any components are added.
            /// </summary>
            public List<PackageComponentEx> PackageComponents { get; set; } = new List<PackageComponentEx>();

        } // Class
        // --------------------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------------------

        public class PackageComponentEx : PackageComponent
        {
            #region   Row Values ---------------------------------------------------------------------------
            /// <summary>
            /// Adds the build results to the inherited PackageComponent row fields.
            /// </summary>
            public string BuildNote { get; set; }
            public bool IsValid { get; set; }
            /// <summary>
            /// A plain flag. Nothing here stops more than one component in a package from being
            /// marked primary.
            /// </summary>
            public bool IsPrimary { get; set; }
            public int SpaceAvail { get; set; }
            public int Fk_TourBooking { get; set; }
            #endregion ---------------------------------------------------------------------------------------


            #region   Calculated  ---------------------------------------------------------------------------
            /// <summary>
            /// Starts empty, so a component with no departures yields an empty list rather than
            /// null.
            /// </summary>
            public List<Departure> Departures { get; set; } = new List<Departure>();
            #endregion ---------------------------------------------------------------------------------------


        } // Class

        /// <summary>
        /// One candidate departure for a component.
        /// </summary>
        public class Departure
        {
            public bool IsValid { get; set; }
            /// <summary>
            /// The same string key also appears on Component and DeprtureComponentProduct. Nothing
            /// here checks that the values agree.
            /// </summary>
            public string DepartureKey { get; set; }
            public DateTime StartDateTime { get; set; }
            /// <summary>
            /// Named SpaceAvailable here but SpaceAvail on PackageEx and PackageComponentEx, so
            /// mapping code has to match each name separately.
            /// </summary>
            public int SpaceAvailable { get; set; }
            /// <summary>
            /// Not nullable here, unlike PackageComponent.Fk_Product, so a departure with no
            /// product reads 0.
            /// </summary>
            public int Fk_Product { get; set; }
        } // Class


        /// <summary>
        /// One component row of a package, pointing at a product, a retail item or an event.
        /// </summary>
        public class PackageComponent
        {
            public int Fk_PackageComponent { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            /// <summary>
            /// Unit counts are plain ints, and 0 is their default when not loaded.
            /// </summary>
            public int AdultUnits { get; set; }
            public int ChildUnits { get; set; }
            /// <summary>
            /// An integer code with no enum mapping in this class.
            /// </summary>
            public int TimeSelectE { get; set; }
            public int RetailUnits { get; set; }
            public int Fk_Package { get; set; }
            /// <summary>
            /// Fk_Product, Fk_RetailItem and Fk_Event are all nullable, and nothing here requires
            /// exactly one of them to be set.
            /// </summary>
            public Nullable<int> Fk_Product { get; set; }
            public Nullable<int> Fk_RetailItem { get; set; }

            public Nullable<int> Fk_Event { get; set; }
            /// <summary>
            /// ListOrder is a plain int, and nothing here sorts by it.
            /// </summary>
            public int ListOrder { get; set; }
            public int GroupE { get; set; }
            /// <summary>
            /// Stored as a string here, while DeprtureComponentProduct.Duration is a TimeSpan. No
            /// conversion between them happens in these classes.
            /// </summary>
            public string Duration { get; set; }
            public string AdultOptionCode { get; set; }
            /// <summary>
            /// Adult and child prices and costs are nullable, so a missing figure stays null rather
            /// than 0.
            /// </summary>
            public Nullable<decimal> AdultPrice { get; set; }
            public Nullable<decimal> RetailPrice { get; set; }
            public Nullable<decimal> AdultCost { get; set; }
            public string ChildOptionCode { get; set; }
            public Nullable<decimal> ChildPrice { get; set; }
            public Nullable<decimal> ChildCost { get; set; }
            public int DisplayE { get; set; }
            /// <summary>
            /// Wait limits and fixed times are raw strings with no parsing here.
            /// </summary>
            public string MinWaitBefore { get; set; }
            public string MaxWaitBefore { get; set; }
            public string FixedTimes { get; set; }
        } // Class
        // --------------------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------------------

        public class DepartureComponent
        {
            #region   Row Values ---------------------------------------------------------------------------
            /// <summary>
            /// One component's slot in a built departure, with its timing window.
            /// </summary>
            public int Fk_Product { get; set; }
            public int Fk_PackageComponent { get; set; }
            public int ListOrder { get; set; }
            /// <summary>
            /// Required, IsGroup, GroupE and GroupCount are stored as given, and none of them is
            /// derived here.
            /// </summary>
            public bool Required { get; set; }
            public bool IsGroup { get; set; }
            public int GroupE { get; set; }
            public int GroupCount { get; set; }
            /// <summary>
            /// Both times are non-nullable, and nothing here makes FirstProdDateTime come before
            /// LastEndDateTime.
            /// </summary>
            public DateTime FirstProdDateTime { get; set; }
            public DateTime LastEndDateTime { get; set; }
            public string BuildNote { get; set; }
            #endregion ---------------------------------------------------------------------------------------


            #region   Calculated  ---------------------------------------------------------------------------
            /// <summary>
            /// Starts empty, so it can be appended to directly while a departure is built.
            /// </summary>
            public List<DeprtureComponentProduct> DeprtureComponentProducts { get; set; } = new List<DeprtureComponentProduct>();
            #endregion ---------------------------------------------------------------------------------------
        } // Class

        /// <summary>
        /// One product slot inside a DepartureComponent.
        /// </summary>
        public class DeprtureComponentProduct
        {
            #region   Row Values ---------------------------------------------------------------------------
            public string ProdCode { get; set; }
            public DateTime ProdDateTime { get; set; }
            /// <summary>
            /// The three TimeSpans default to zero when not set.
            /// </summary>
            public TimeSpan Duration { get; set; }
            public TimeSpan TimeBefore { get; set; }
            public TimeSpan TimeAfter { get; set; }
            public string DepartureKey { get; set; }
            /// <summary>
            /// A free-text message stored as given.
            /// </summary>
            public string BuildMessage { get; set; }

            #endregion ---------------------------------------------------------------------------------------


            #region   Calculated  ---------------------------------------------------------------------------
            #endregion ---------------------------------------------------------------------------------------
        }   // Class


        /// <summary>
        /// Holds the choice lists for package fields.
        /// </summary>
        public class Enumerations
        {
            /// <summary>
            /// Unlike the stock enumerations, this list is not created here, so it stays null until
            /// it is assigned.
            /// </summary>
            public List<ListItem> AllowAgent { get; set; } 
        }

        /// <summary>
        /// Unlike StockBO.ListItem, whose ID is an int, the key here is a string.
        /// </summary>
        public class ListItem
        {
            public string Key { get; set; }
            public string Value { get; set; }
            public string Data1 { get; set; }
            public string Data3 { get; set; }
            /// <summary>
            /// Defaults to false, so an item counts as enabled unless this is set.
            /// </summary>
            public bool Disabled { get; set; }
        }


        /// <summary>
        /// Links a package to a product or a retail item, with per-item booking rules.
        /// </summary>
        public class PackageItem
        {
            public int Fk_Package { get; set; }
            public Nullable<int> Fk_Product { get; set; }
            public Nullable<int> Fk_RetailItem { get; set; }
            /// <summary>
            /// An integer code, separate from the Group class below.
            /// </summary>
            public int Group { get; set; }
            public bool StoreCreditCard { get; set; }
            /// <summary>
            /// Kept as a raw string with no parsing in this class.
            /// </summary>
            public string DepositRule { get; set; }
        }

        /// <summary>
        /// A named group of packages, referenced by package key.
        /// </summary>
        public class Group
        {
            public int Fk_PackageGroup { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            /// <summary>
            /// Not initialised, so it stays null until it is assigned, unlike the lists on the
            /// other types.
            /// </summary>
            public List<int> Fk_Packages { get; set; }
        }

        // --------------------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------------------
        // --------------------------------------------------------------------------------------------
        // Web enablement


        // This is the container for each BookingResult
        public class AvailPackage
        {
            #region   Row Values ---------------------------------------------------------------------------
            /// <summary>
            /// One package in an availability result.
            /// </summary>
            public int Fk_Package { get; set; }
            public string PackageCode { get; set; }
            public string Name { get; set; }            // For Products, this comes from Product.Name
            public string OnlineName { get; set; }
            public string OnlineDesc { get; set; }      // For Products, this comes from Product.Description
            public string OnlineDescShort { get; set; }
            public DateTime StartDateTime { get; set; }
            public string AvailCode { get; set; }
            public int SpaceAvail { get; set; }
            public string ImageRef { get; set; }     
            /// <summary>
            /// An integer code with no enum mapping here.
            /// </summary>
            public int PackageTypeE { get; set; }
            /// <summary>
            /// This property shares its type's name, which C# allows. It is separate from
            /// StartDateTime, and nothing here copies one into the other.
            /// </summary>
            public DateTime DateTime { get; set; }

            #endregion ---------------------------------------------------------------------------------------


            #region   Calculated  ---------------------------------------------------------------------------
            /// <summary>
            /// Both lists start empty, so a result with no components or options is an empty list
            /// rather than null.
            /// </summary>
            public List<Component> Components { get; set; } = new List<Component>();
            public List<Option> Options { get; set; } = new List<Option>();
            #endregion ---------------------------------------------------------------------------------------
        }



        // This is the object representation of one component of a package.
        // It might 
        // a) come from a simple package with one (or no) component
        // b) might arrive as input from a customer
        // c)  after validation has taken place, this object has been Built with Departure data
        public class Component
        {
            #region   Row Values ---------------------------------------------------------------------------
            /// <summary>
            /// Fk_PackageComponent is a plain int and defaults to 0 for a component not yet matched
            /// to a row.
            /// </summary>
            public int                  Fk_PackageComponent { get; set; }
            public Nullable<int>        Fk_Product { get; set; }
            public Nullable<int>        Fk_RetailItem { get; set; }
            public string               Name { get; set; }
            public string               Description { get; set; }
            public string               DepartureKey { get; set; }
            #endregion ---------------------------------------------------------------------------------------


            #region   Calculated  ---------------------------------------------------------------------------
            /// <summary>
            /// Not nullable, so it reads DateTime.MinValue until it is filled.
            /// </summary>
            public DateTime DateTime { get; set; }
            /// <summary>
            /// Starts empty, so a component with no prices yields an empty list.
            /// </summary>
            public List<PriceOption> Options { get; set; } = new List<PriceOption>();
            #endregion ---------------------------------------------------------------------------------------
        } // Class


        public class Option
        {
            #region   Row Values ---------------------------------------------------------------------------
            /// <summary>
            /// A priced option at package level in the result.
            /// </summary>
            public int Fk_PackageOption { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string OnlineName { get; set; }
            public string OnlineDesc { get; set; }
            /// <summary>
            /// Units is an int here, while PriceOption.Units is a decimal.
            /// </summary>
            public int Units { get; set; }
            public decimal UnitPrice { get; set; }
            /// <summary>
            /// Non-nullable here, unlike PackageOption.RetailPrice, so a missing retail price reads
            /// 0.
            /// </summary>
            public decimal RetailPrice { get; set; }
            #endregion ---------------------------------------------------------------------------------------
        } // Class



        public class PriceOption
        {
            #region   Row Values ---------------------------------------------------------------------------
            /// <summary>
            /// A priced option for one component, which can be told apart by its option, component
            /// and component-option keys.
            /// </summary>
            public int Fk_PackageOption { get; set; }
            public int Fk_PackageComponent { get; set; }
            public int Fk_PackageComponentOption { get; set; }
            public string Code { get; set; }
            /// <summary>
            /// A separate code next to Code, stored as given.
            /// </summary>
            public string RemoteCode { get; set; }
            /// <summary>
            /// A decimal, so fractional units can be held.
            /// </summary>
            public decimal Units { get; set; }
            /// <summary>
            /// UnitPrice includes tax, while RawPrice is kept as a separate figure.
            /// </summary>
            public decimal UnitPrice { get; set; }      // With Tax
            public decimal RawPrice { get; set; }
            #endregion ---------------------------------------------------------------------------------------
        } // Class


        // Validated bookings (each componet in full)
        public class PackageExpanded
        {
            /// <summary>
            /// Starts empty, so a package that expands to no bookings yields an empty list.
            /// </summary>
            public List<BookingBO.Booking> BookingModels { get; set; } = new List<BookingBO.Booking>();
        }


        public class PackageOption
        {
            /// <summary>
            /// One price option of a package component, with its discount worked out from the two
            /// prices.
            /// </summary>
            public int Fk_PackageOption { get; set; }
            public int Fk_PackageComponent { get; set; }
            /// <summary>
            /// Holds the component's name as text next to its key.
            /// </summary>
            public string Component { get; set; }
            public int Fk_PackageComponentOption { get; set; }
            public string Code { get; set; }
            public string RemoteCode { get; set; }
            /// <summary>
            /// A plain decimal and reads 0 when unset, while RetailPrice may be null.
            /// </summary>
            public decimal UnitPrice { get; set; }
            public Nullable<decimal> RetailPrice { get; set; }

            /// <summary>
            /// Discount is RetailPrice less UnitPrice and is null when there is no retail price.
            /// Setting it rewrites UnitPrice, so a retail price of 80.00 and a discount of 20.00
            /// give a unit price of 60.00.
            /// </summary>
            public Nullable<decimal> Discount {
                // The subtraction is lifted over the nullable, and a unit price above retail gives
                // a negative figure. For example a retail price of 80.00 and a unit price of 95.00
                // give -15.00.
                get { return this.RetailPrice - this.UnitPrice; }
                set {
                    // If either the retail price or the new value is missing, nothing changes and
                    // UnitPrice is left as it was.
                    if (!this.RetailPrice.HasValue || !value.HasValue) return;
                    // Both HasValue checks above guard this line, so GetValueOrDefault only ever
                    // returns real values here.
                    this.UnitPrice = this.RetailPrice.GetValueOrDefault() - value.GetValueOrDefault();
                }
            }
            /// <summary>
            /// A fraction, not a percentage figure, so a 25% discount reads 0.25.
            /// </summary>
            public Nullable<decimal> DiscountPercentage {
                get {
                    // A zero unit price returns null rather than a 100% discount.
                    if (this.UnitPrice == 0) return null;
                    // The comparison is lifted, so a null retail price is not equal to 0 and
                    // passes on to the division. A zero retail price returns null, which avoids a
                    // divide-by-zero error.
                    if (this.RetailPrice == 0) return null;
                    // With no retail price the division gives null. For example a unit price of
                    // 60.00 against a retail price of 80.00 gives 0.25.
                    return (1 - (this.UnitPrice / this.RetailPrice));
                }
                /* No SET needed */}
        }

        /// <summary>
        /// One product price option for a package component.
        /// </summary>
        public class ProductOption
        {
            public int Fk_PackageComponent { get; set; }
            public int Fk_Product { get; set; }
            /// <summary>
            /// A plain int and defaults to 0 when not loaded.
            /// </summary>
            public int Fk_PriceOption { get; set; }
            public string RemoteCode { get; set; }
            public string RemoteName { get; set; }
            /// <summary>
            /// Non-nullable, so a missing retail price reads 0.
            /// </summary>
            public decimal RetailPrice { get; set; }
            /// <summary>
            /// Stored as given, and nothing in this class sorts by it.
            /// </summary>
            public int ListOrder { get; set; }
        }

    }
}
