/*
 * Holds the data shapes for bookings and the lookups around them. They cover account metadata,
 * booking headers and full bookings, package instances with their components and items, and
 * departure metadata with pickup and drop-off points and price options. There are also small
 * records for history, summaries, invoice postings, itinerary links, driver or guide entries,
 * ticket operators and search rows. Nearly every member is an auto-property. The few with logic
 * are read-only values worked out from fields on the same object, such as booking value and
 * balance, package totals, line amounts and units left after a split. Two static methods turn an
 * account type into a sale type, one as an enum and one as display text. Booking inherits
 * BookingMin, so a full booking carries every summary field and adds items, transactions and
 * derived totals.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using WelraRix.Base.Extensions;
using WelraRix.Base.Helpers;
using static WelraRix.Server.Database.BusinessObjects.BookingBO;
using WelraRix.Utility;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WelraRix.Server.Database.BusinessObjects
{
    /// <summary>
    /// Container for the booking data shapes. Nested types are brought in unqualified elsewhere
    /// through a using static import, so renaming one affects every file that uses it.
    /// </summary>
    public class BookingBO
    {
        /// <summary>
        /// Lookup bundle of account choices, a default account and three MetaData lists. None of
        /// its properties has an initializer, so each list and Defaults stays null until a caller
        /// assigns it.
        /// </summary>
        public class BookingMeta
        {
            public List<Account> Accounts { get; set; } 
            public Defaults Defaults { get; set; }
            public List<MetaData> ExtraInfo { get; set; }
            public List<MetaData> MarketingRegions { get; set; }
            public List<MetaData> CustomerTypes { get; set; }

        }

        /// <summary>
        /// Identifies one account by name, code and key, the same three facts Account carries as
        /// Name, Code and Fk_Account. Nothing here checks that they describe the same row.
        /// </summary>
        public class Defaults
        {
            public string AccountName { get; set; }
            public string AccountCode { get; set; }
            public int Fk_Account { get; set; }
        }

        /// <summary>
        /// Account entry as offered in booking metadata. AccountTypeE holds the raw integer, and
        /// AccountType holds separate text that is never derived from it here, so the two can
        /// disagree if only one is set.
        /// </summary>
        public class Account
        {
            public int Fk_Account { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public int AccountTypeE { get; set; }
            public int AccountUseE { get; set; }
            public string AccountType { get; set; }
            public string PriceGroup { get; set; }

            public string Note { get; set; }

            /// <summary>
            /// Typed view over AccountTypeE. Reading an int with no matching eType member goes
            /// through _CastToEnumErr, and setting this property stores the enum's integer value
            /// back into AccountTypeE.
            /// </summary>
            public Database.Account.eType AccountSaleType {

                get => this.AccountTypeE._CastToEnumErr<Database.Account.eType>();
                set => this.AccountTypeE = (int)value;
            
            }
        }

        /// <summary>
        /// Generic code, description, id and name record, used here as the element type for the
        /// three lookup lists in BookingMeta.
        /// </summary>
        public class MetaData
        {
            public string Code { get; set; }
            public string Description { get; set; }
            public int ID { get; set; }
            public string Name { get; set; }

        }

        /// <summary>
        /// Status and account-type choices as key and value pairs. Both lists start empty rather
        /// than null, so callers can add or enumerate without a null check unless a setter replaces
        /// them.
        /// </summary>
        public class Enumerations
        {
            public List<ListItem> BookStatus { get; set; } = new List<ListItem>();
            public List<ListItem> AccountType { get; set; } = new List<ListItem>();


        }

        /// <summary>
        /// Marker stored in PickupDropoff.LatLong to flag a custom pickup or drop-off point in
        /// place of real coordinates. PickupDropoff.IsCustom compares against it, so changing the
        /// text breaks the match for rows already stored.
        /// </summary>
        public const string Pickup_CustomTxt = "custom";

        #region Transactions

        /// <summary>
        /// One money line on a booking. Booking.BookingPayments adds up Amount across transactions,
        /// so the sign of Amount decides its effect on the balance: amounts 50.00 and -10.00 count
        /// as 40.00 paid.
        /// </summary>
        public class BookTransaction
        {
            public string AccountCode { get; set; }
            public decimal Amount { get; set; }
            public string Note { get; set; }
            public string RowType { get; set; }
            public DateTime TransDateTime { get; set; }
            /// <summary>
            /// Plain int, so a transaction with no invoice number reads as 0.
            /// </summary>
            public int InvoiceNum { get; set; }

        }

        #endregion

        #region BookHeader

        /// <summary>
        /// Compact booking header. RetailCommission is kept as text, not as a number, so any
        /// arithmetic on it needs a parse first.
        /// </summary>
        public class BookHeader
        {
            public int Fk_TourBooking { get; set; }
            public int Fk_Product { get; set; }
            public int Fk_Account { get; set; }
            public string BookName { get; set; }
            public string TourCode { get; set; }
            public string NxID { get; set; }
            public string AccountName { get; set; }
            public string RetailCommission { get; set; }
            public string VoucherRef { get; set; }
            public DateTime StartDateTime { get; set; }

        }

        #endregion

        #region Booking

        /// <summary>
        /// Maps an account type to a sale type. Creditor gives Referral, Debtor gives AgentAll,
        /// Deposit gives Deposit, and any other value falls back to Direct.
        /// </summary>
        public static TourBooking.eSaleType SaleTypeFromAccountType(Database.Account.eType accType) 
        {
            switch (accType)
            {
                case Database.Account.eType.Creditor:
                    return TourBooking.eSaleType.Referral;
                case Database.Account.eType.Debtor:
                    return TourBooking.eSaleType.AgentAll;
                case Database.Account.eType.Deposit:
                    return TourBooking.eSaleType.Deposit;
                // Also catches any integer cast to eType that matches no named member, so unknown
                // values become Direct rather than throwing.
                default:
                    return TourBooking.eSaleType.Direct;
            }
        }

        /// <summary>
        /// Display text for the same mapping as SaleTypeFromAccountType. The two switches must be
        /// kept in step when a case is added.
        /// </summary>
        public static string SaleTypeFromAccountTypeString(Database.Account.eType accType)
        {
            switch (accType)
            {
                case Database.Account.eType.Creditor:
                    return "Referral";
                case Database.Account.eType.Debtor:
                    // The display text has a space, "Agent All", unlike the enum member AgentAll,
                    // so calling ToString on the enum does not give the same string.
                    return "Agent All";
                case Database.Account.eType.Deposit:
                    return "Deposit";
                default:
                    return "Direct";
            }
        }
        /// <summary>
        /// Members take implicit values by position: ByGroup2 is 0, ByGroup is 1 and ByGroup3 is 2.
        /// Reordering them changes the integer each name maps to. The names line up with Product's
        /// Group, Group2 and Group3 properties, but nothing in this class links them.
        /// </summary>
        public enum eGroupOrder
        {
            ByGroup2,
            ByGroup,
            ByGroup3,
        }
        /// <summary>
        /// Summary-level booking fields, which Booking extends with items, transactions and derived
        /// values. Status is held twice, as BookStatusE and as BookStatus text, and nothing here
        /// keeps them in step.
        /// </summary>
        public class BookingMin
        {
            public string DepartureCode { get; set; }
            public string BookName { get; set; }

            public int BookStatusE { get; set; }
            public string BookStatus { get; set; }
            public DateTime EndDateTime { get; set; }
            public string ExtraInfo { get; set; }
            public string CustomerType { get; set; }
            public string ReturnTime { get; set; }
            public int Fk_TourBooking { get; set; }
            public int Fk_Product { get; set; }
            public string ProdCode { get; set; }
            public string ProdName { get; set; }
            public string NxID { get; set; }
            public string NxID_Person { get; set; }
            public string NxID_Itinerary { get; set; }
            public string PromoCode { get; set; }
            public string OperatorNote { get; set; }
            public string PrivateNote { get; set; }
            public DateTime StartDateTime { get; set; }
            public DateTime ProdDateTime { get; set; }
            public string PickupLocation { get; set; }
            public string DropoffLocation { get; set; }
            public string VoucherRef { get; set; }
            public DateTime PickupDateTime { get; set; }
            public DateTime DropoffDateTime { get; set; }
            public int Fk_Account { get; set; }
            public string MarketingRegion { get; set; }
            /// <summary>
            /// Nullable, so a missing deposit (null) stays distinct from a deposit of 0.
            /// </summary>
            public decimal? DepositAmount { get; set; }
            public string PriceGroup { get; set; }
            public string UserCode { get; set; }
            public bool AttentionRequired { get; set; }

            /// <summary>
            /// Booking option
            /// </summary>
            public List<Option> Options { get; set; } = new List<Option>();
            public string TourCode { get; set; }
        }

        /// <summary>
        /// Full booking. BookingValue sums Units times UnitPriceInc over Items, and Balance
        /// subtracts the sum of Transactions. For example, 2 units at 45.00 and a 50.00 transaction
        /// give a value of 90.00 and a balance of 40.00. Both sums call LINQ Sum on the lists, so
        /// setting Items or Transactions to null makes those reads throw. BookingValue has no
        /// JsonIgnore, so Newtonsoft writes it out, but it has no setter and is not read back on
        /// input.
        /// </summary>
        public class Booking : BookingMin
        {
            /// <summary>
            /// Zero means no package, system user or person is linked.
            /// </summary>
            public int Fk_Package { get; set; } = 0;
            public int Fk_SysUser { get; set; } = 0;
            public int Fk_Person { get; set; } = 0;
            public bool NoCleaning { get; set; } = false;
            /// <summary>
            /// Raw sale-type integer with no typed accessor here, unlike Account.AccountSaleType.
            /// </summary>
            public int SaleTypeE { get; set; }
                      
            [Obsolete("Check-ins are at a person level not a booking level")]
            public string CheckinCode { get; set; }

            public string PackageInstanceNxID { get; set; }
            public string AffiliateAccountCode { get; set; }
            public string AgentLoginHash { get; set; }
            public string AgentAccountCode { get; set; }
            /// <summary>
            /// Raw source integer; no enum view of it is declared in this class.
            /// </summary>
            public int BookSourceE { get; set; }

            /// <summary>
            /// Newtonsoft neither writes nor reads this flag, so it does not survive a JSON round
            /// trip and arrives false after deserialization.
            /// </summary>
            [JsonIgnore]
            public bool IsReschedule { get; set; }


            /// <summary>
            /// Total cost of the booked items. For editing price and calculating value of booking
            /// </summary>
            public decimal BookingValue { get => Items.Sum(p => (p.Units * p.UnitPriceInc)); }


            /// <summary>
            /// Total of the booking transactions. For calculating balance
            /// </summary>
            [JsonIgnore]
            public decimal BookingPayments { get => Transactions.Sum(p => p.Amount); }


            /// <summary>
            /// Remaining amount to be paid. For display purposes.
            /// </summary>
            [JsonIgnore]
            public decimal Balance { get => BookingValue - BookingPayments; }



            /// <summary>
            /// ProdDate and ProdTime both write through to ProdDateTime with CombineDateTime, but
            /// with the operands swapped. ProdDate calls it on the new value and passes the current
            /// ProdDateTime, and ProdTime calls it on the current ProdDateTime and passes the new
            /// value. Both are JsonIgnore, so only ProdDateTime travels in JSON.
            /// </summary>
            [JsonIgnore]
            public DateTime ProdDate
            {
                // Returns midnight of the production day, dropping the time part.
                get => ProdDateTime.Date;
                set => this.ProdDateTime = value.CombineDateTime(ProdDateTime);
            }

            [JsonIgnore]
            public DateTime ProdTime
            {
                // Returns the whole ProdDateTime, date included, not a time-only value.
                get => ProdDateTime;
                set => this.ProdDateTime = ProdDateTime.CombineDateTime(value);
            }


            /// <summary>
            /// Booking items
            /// </summary>
            public List<BookItem> Items { get; set; } = new List<BookItem>();

            /// <summary>
            /// Start service on a different date
            /// </summary>
            [JsonIgnore]
            public DateTime PickupServiceDateTime { get; set; }


            /// <summary>
            /// Drop-off service on a different date
            /// </summary>
            [JsonIgnore]
            public DateTime DropoffServiceDateTime { get; set; }


            /// <summary>
            /// Booking transactions
            /// </summary>
            [Obsolete("Call BookingAPI.Get_Transactions as a separate request")]
            public List<BookTransaction> Transactions { get; set; } = new List<BookTransaction>();

        }

        #endregion

        #region PackageInstance

        /// <summary>
        /// A package booking with head counts, prices and components. GroupTotal uses only
        /// GroupCount, while IndividualTotal uses Adults plus Children. IsGroupRate sits beside
        /// them, but neither total reads it, so choosing between the two totals is left to the
        /// caller.
        /// </summary>
        public class PackageInstance
        {
            public string PackageName { get; set; }
            public string Descrition { get; set; }
            public int Fk_Package { get; set; }
            public int Fk_Account { get; set; }
            public int Fk_Person { get; set; }
            public string AvailCode { get; set; }
            public string BookName { get; set; }
            public string ExtraInfo { get; set; }
            public string NxID { get; set; }
            public string NxID_Itinerary { get; set; }
            public string PublicNote { get; set; }
            public string PrivateNote { get; set; }
            public int SaleTypeE { get; set; }
            public string VoucherRef { get; set; }

            /// <summary>
            /// Counted separately from Adults and Children and used only by GroupTotal.
            /// </summary>
            public int GroupCount { get; set; }
            public int Adults { get; set; }
            public int Children { get; set; }
            public decimal AdultPriceInc { get; set; }
            public decimal ChildPriceInc { get; set; }
            public bool IsGroupRate { get; set; }
            public string InternalNote { get; set; }            
            public decimal GroupPriceInc { get; set; }
            public decimal RetailPriceInc { get; set; }
            /// <summary>
            /// Per-head totals. For example, 2 adults at 40.00 and 1 child at 20.00 give 80.00 and
            /// 20.00.
            /// </summary>
            public decimal AdultValueInc => (decimal)Adults * AdultPriceInc;
            public decimal ChildValueInc => (decimal)Children * ChildPriceInc;
            /// <summary>
            /// For example, a GroupCount of 4 at a GroupPriceInc of 100.00 gives 400.00. A count of
            /// zero gives 0 whatever the price.
            /// </summary>
            public decimal GroupTotal => (decimal)GroupCount * GroupPriceInc;
            /// <summary>
            /// Retail price applies to every person, and adult and child values are added on top.
            /// For example, with 3 people at retail 10.00, an AdultValueInc of 80.00 and a
            /// ChildValueInc of 20.00, the total is 30 + 80 + 20 = 130.00.
            /// </summary>
            public decimal IndividualTotal => (decimal)(Adults + Children) * RetailPriceInc + AdultValueInc + ChildValueInc;
            /// <summary>
            /// Components and Options start as empty lists, so the counts and loops over them work
            /// on a new instance.
            /// </summary>
            public List<PackageComp> Components { get; set; } = new List<PackageComp>();
            public List<Option> Options { get; set; } = new List<Option>();
        }

        #endregion

        #region PackageComp

        /// <summary>
        /// A package component offering a choice among its Items. SelectedItemID is a string, the
        /// same type as PackageItem.ID, and nothing here checks that it names an entry in Items.
        /// </summary>
        public class PackageComp
        {
            public int GroupE { get; set; }
            public string Name { get; set; }
            public int Fk_PackageComponent_Primary { get; set; }
            public string SelectedItemID { get; set; }
            public List<PackageItem> Items { get; set; } = new List<PackageItem>();
        }

        #endregion

        #region PackageItem

        public class PackageItem
        {
            public string ID { get; set; }
            public decimal ComponentID { get; set; }
            public string AvailCode { get; set; }
            public decimal AdultPriceInc { get; set; }
            public decimal ChildPriceInc { get; set; }
            public decimal RetailUnitPriceInc { get; set; }
            public int Fk_PackageComponent { get; set; }
            public int Fk_RetailItem { get; set; }
            public int Fk_Product { get; set; }
            /// <summary>
            /// Plain int copied in with the item; nothing in this class reduces it as units are
            /// chosen.
            /// </summary>
            public int SpaceAvail { get; set; }
            public string Name { get; set; }
            public int GroupE { get; set; }
            /// <summary>
            /// Truncates ComponentID to its thousand band. For example, 2345.6 gives 2000, while
            /// ComponentMinor drops the fraction and gives 2345. Integer overflow is possible when
            /// ComponentID exceeds the int range.
            /// </summary>
            public int ComponentMajor => (int)(ComponentID / 1000) * 1000;
            /// <summary>
            /// The decimal-to-int cast truncates toward zero, so -2345.6 gives -2345 here and -2000
            /// in ComponentMajor. A ComponentID beyond the int range throws OverflowException
            /// instead of wrapping.
            /// </summary>
            public int ComponentMinor => (int)ComponentID;
            /// <summary>
            /// Integer division rounds toward zero. For example, 3456 gives 3000, and -1500 gives
            /// -1000.
            /// </summary>
            public int Grouping => GroupE / 1000 * 1000;
        }
        #endregion

        #region Option
        /// <summary>
        /// A priced option line. AmountInc multiplies Units by UnitPriceInc, so 3 units at 12.50
        /// give 37.50. It ignores both SplitUnits and DiscountedLineValueTotalInc.
        /// </summary>
        public class Option
        {
            public int Fk_TourBookDetail { get; set; }
            public int Fk_PriceOption { get; set; }
            public int Fk_Resource { get; set; }
            public int Fk_Manager { get; set; }
            public string Name { get; set; }
            public string OnlineName { get; set; }
            public string OnlineDesc { get; set; }
            public string Code { get; set; }
            public int PlacesPerUnit { get; set; }
            public int Units { get; set; }
            public decimal UnitPriceInc { get; set; }
            /// <summary>
            /// Stored as given and never derived from Units or UnitPriceInc here, so it can differ
            /// from AmountInc.
            /// </summary>
            public decimal DiscountedLineValueTotalInc { get; set; }
            public int SplitUnits { get; set; }
            /// <summary>
            /// Units left after a split. For example, 5 units with 2 split gives 3. The result goes
            /// negative if SplitUnits exceeds Units.
            /// </summary>
            public int RevisedUnits => Units - SplitUnits;
            /// <summary>
            /// Uses Units, not RevisedUnits, so units moved off by a split still count toward the
            /// amount.
            /// </summary>
            public decimal AmountInc => Units * UnitPriceInc;
            /// <summary>
            /// Editor binding. Zero or negative units show as empty, and an empty or negative entry
            /// is stored as 0.
            /// </summary>
            public int? UnitsEdit
            {
                get => Units <= 0 ? (int?)null : Units;
                set => Units = Math.Max(0, value ?? 0);
            }
        }
        #endregion

        #region BookItem

        /// <summary>
        /// A priced line inside a booking. Booking.BookingValue sums the same product of Units and
        /// UnitPriceInc that LineTotal gives, so changing either field changes the booking's value
        /// and balance.
        /// </summary>
        public class BookItem
        {

            public int Fk_TourBookDetail { get; set; }
            public int Fk_PriceOption { get; set; }
            public int Fk_Resource { get; set; }
            public int Fk_Manager { get; set; }
            public string NxID { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int PlacesPerUnit { get; set; }
            public decimal UnitPriceInc { get; set; }
            public int Units { get; set; }
            public int ListOrder { get; set; }
            public bool IsPriceEditable { get; set; }
            public bool IsAddon { get; set; }
            public string ResourceName { get; set; }

            public string ManagerName { get; set; }
            /// <summary>
            /// Nullable, so an item can carry no service time of its own.
            /// </summary>
            public DateTime? ServiceDateTime { get; set; }

            /// <summary>
            /// Max available spaces in booking. Used in Market booking to handle shared max avail usage.
            /// </summary>
            public int MaxAvail { get; set; }


            /// <summary>
            /// For example, 2 units at 30.00 give 60.00. JsonIgnore keeps it out of JSON, unlike
            /// RevisedUnits, which has no such attribute and is written out.
            /// </summary>
            [JsonIgnore]
            public decimal LineTotal => this.UnitPriceInc * Units;

            /// <summary>
            /// Resource wins over manager. With Fk_Resource 7 and Fk_Manager 3 the key is
            /// "Resource.7", and with Fk_Resource 0 and Fk_Manager 3 it is "Manager.3". When both
            /// are zero or negative every such item shares the empty string as its key.
            /// </summary>
            [JsonIgnore]
            public string GroupKey =>
                (Fk_Resource > 0 ? $"Resource.{Fk_Resource}" :
                (Fk_Manager > 0 ? $"Manager.{Fk_Manager}" :
                ""));


            public int SplitUnits { get; set; }

            /// <summary>
            /// Same rule as Option.RevisedUnits: 5 units with 2 split give 3, and the result goes
            /// negative if SplitUnits exceeds Units.
            /// </summary>
            public int RevisedUnits => this.Units - this.SplitUnits;

            /// <summary>
            /// Flag set by the editing client. It is serialized like any other property.
            /// </summary>
            public bool _Edited { get; set; } = false;

        }

        #endregion

        #region Person

        /// <summary>
        /// Contact details keyed both by Fk_Person and by NxID; nothing here requires both to be
        /// set.
        /// </summary>
        public class Person
        {
            public int Fk_Person { get; set; }
            public string NxID { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string PhoneNumber { get; set; }
            public string EmailAddress { get; set; }
        }

        #endregion
               
        #region ListItem

        /// <summary>
        /// A key and value pair with extra text in Data1 and Data3 and a Disabled flag. It is the
        /// element type for Enumerations' lists and for DepartureMeta.ReturnTimes.
        /// </summary>
        public class ListItem
        {
            public string Key { get; set; }
            public string Value { get; set; }
            public string Data1 { get; set; }
            public string Data3 { get; set; }
            public bool Disabled { get; set; }
        }
        #endregion

        #region Product

        /// <summary>
        /// A product entry for selection lists. Type is held twice, as ProdTypeE and as ProdType
        /// text, and nothing here keeps them in step.
        /// </summary>
        public class Product
        {
            public string Code { get; set; }
            public string Description { get; set; }
            public string Duration { get; set; }
            public int Fk_Product { get; set; }
            public int Fk_BusinessUnit { get; set; }
            public string Group { get; set; }
            public string Group2 { get; set; }
            public string Group3 { get; set; }
            public string Name { get; set; }
            public int ProdTypeE { get; set; }
            public string ProdType { get; set; }
            /// <summary>
            /// Every new instance starts with this text, and deserialized JSON keeps it unless the
            /// input supplies its own Action.
            /// </summary>
            public string Action { get; set; } = "New Booking";
        }
        #endregion

        #region DepartureMeta

        #region PickupDropoff

        /// <summary>
        /// A pickup or drop-off point with its cost, time offset and computed time. IsPickup marks
        /// the direction, though DepartureMeta also keeps pickups and drop-offs in separate lists,
        /// so the flag and the list an entry sits in can disagree.
        /// </summary>
        public class PickupDropoff
        {
            public string AddressNote { get; set; }
            public decimal CostInc { get; set; }
            public int fk_ServiceLocation { get; set; }
            public bool IsPickup { get; set; }
            public bool IsDefault { get; set; }
            public string LatLong { get; set; }
            public string Name { get; set; }
            public string Note { get; set; }
            public int TimeOffset { get; set; }
            /// <summary>
            /// Source for the Time property, which formats only its hours and minutes.
            /// </summary>
            public DateTime PickupDatetime { get; set; }
            /// <summary>
            /// Case-insensitive match of LatLong against Pickup_CustomTxt, per the false argument.
            /// </summary>
            public bool IsCustom => this.LatLong._SameTim(BookingBO.Pickup_CustomTxt, false);
            /// <summary>
            /// The format string keeps a leading space inside the placeholder, so the output looks
            /// like " 09:30".
            /// </summary>
            public string Time => string.Format("{0: HH:mm}", this.PickupDatetime);

        }
        #endregion

        #region PriceOption

        /// <summary>
        /// A price option offered for a departure. Its price field is named UnitsPriceInc, unlike
        /// UnitPriceInc on BookItem and Option, so copying by property name will not pair them.
        /// </summary>
        public class PriceOption
        {
            public string Code { get; set; }
            public string Description { get; set; }
            public string ItemType { get; set; }
            public int ItemTypeE { get; set; }
            public int ListOrder { get; set; }
            public int MaxAvail { get; set; }
            public string Name { get; set; }
            public string OnlineAttribs { get; set; }
            public int PlacesPerUnit { get; set; }
            public decimal UnitsPriceInc { get; set; }
        }

        #endregion

        /// <summary>
        /// Everything shown for one departure: availability, default points, pickup and drop-off
        /// lists, price options, return times and prefilled book items. Every list starts empty.
        /// DefaultPickup and DefaultDropoff are plain strings, and nothing here ties them to the
        /// IsDefault flag on PickupDropoff entries.
        /// </summary>
        public class DepartureMeta
        {
            public int AvailPlaces { get; set; }
            public string DefaultDropoff { get; set; }
            public string DefaultPickup { get; set; }
            public DateTime DepartureDateTime { get; set; }
            /// <summary>
            /// Stored as given, unlike BookingSummary.DepartureKey, which is rebuilt from its
            /// inputs on every read.
            /// </summary>
            public string DepartureKey { get; set; }
            public string Disclaimer { get; set; }
            public int Fk_Product { get; set; }

            public string ProdCode { get; set; }
            public DateTime ProdDateTime { get; set; }
            public DateTime PickupServiceDateTime { get; set; }
            public DateTime DropoffServiceDateTime { get; set; }

            public string ProdName { get; set; }
            public int PluCode { get; set; }
            public string PriceGroup { get; set; }
            public List<PickupDropoff> Pickups { get; set; } = new List<PickupDropoff>();
            public List<PickupDropoff> Dropoffs { get; set; } = new List<PickupDropoff>();
            public List<PriceOption> PriceOptions { get; set; } = new List<PriceOption>();
            public List<ListItem> ReturnTimes { get; set; } = new List<ListItem>();

            public List<BookItem> BookItems { get; set; } = new List<BookItem>();
        }

        #endregion

        #region History

        /// <summary>
        /// A timestamped history note for one booking.
        /// </summary>
        public class History
        {
            public int Fk_TourBooking { get; set; }
            public int Fk_TourBookHistory { get; set; }
            public DateTime DateTime { get; set; }
            public string HistoryTxt { get; set; }
            /// <summary>
            /// Inside this class DateTime names the property, so DateTime.Date reads that
            /// property's date part, for example midnight of the same day.
            /// </summary>
            public DateTime Date { get => DateTime.Date; }
        }

        #endregion

        #region BookingSummary

        /// <summary>
        /// A per-booking summary of availability and sale flags. IsDeposit and IsReferral are
        /// separate booleans, so both can be true together.
        /// </summary>
        public class BookingSummary
        {
            public int Fk_TourBooking { get; set; }
            public int Fk_Product { get; set; }
            public DateTime ProductDateTime { get; set; }
            /// <summary>
            /// Derived on every read from ProductDateTime and ProdCode. It is not stored, and
            /// changing either input changes the key.
            /// </summary>
            public string DepartureKey { get => new DepartureKeyHelper(this.ProductDateTime, this.ProdCode).ToString(); }

            public string ProdCode { get; set; }
            /// <summary>
            /// Nullable, so unknown availability (null) stays distinct from zero places left.
            /// </summary>
            public int? PlacesAvail { get; set; }
            public bool IsDeposit { get; set; }
            public bool IsReferral { get; set; }

            /// <summary>
            /// Starts empty. Using Add with a key already present throws ArgumentException, while
            /// the indexer overwrites the old count.
            /// </summary>
            public Dictionary<string, int> Options { get; set; } = new Dictionary<string, int>();
        }

        #endregion

        #region Financial

        /// <summary>
        /// One invoice posting line. Amount and AmountTax are held separately, and the detail type
        /// appears twice, as DetailType text and DetailTypeE integer, with nothing here keeping
        /// them in step.
        /// </summary>
        public class InvoicePosting
        {
            public int Fk_TourBooking { get; set; }
            public int Fk_TourBookAccount { get; set; }
            public int Fk_Account { get; set; }
            public string Description { get; set; }
            public string UserCode { get; set; }
            public int InvoiceNum { get; set; }
            public string DetailType { get; set; }
            public int DetailTypeE { get; set; }
            public decimal Amount { get; set; }
            public decimal AmountTax { get; set; }
        }

        #endregion

        #region Itinerary

        /// <summary>
        /// Links an itinerary entry to either a booking or a retail item. Both keys and the time
        /// are nullable, so any of them may be absent.
        /// </summary>
        public class ItineraryComponent
        {
            public int Fk_Itinerary { get; set; }
            public int Fk_ItineraryComponent { get; set; }
            public int? Fk_TourBooking { get; set; }
            public int? Fk_RetailItem { get; set; }
            public DateTime? DateTime { get; set; }
            public string NxID { get; set; }
        }

        #endregion

        #region DriverGuide

        /// <summary>
        /// A person attached to a booking in a role, with the role held both as RoleE integer and
        /// as Role text.
        /// </summary>
        public class DriverGuide
        {
            public int Fk_TourBookPerson { get; set; }
            public int Fk_Person { get; set; }
            public string FullName { get; set; }
            public string PhoneMobile { get; set; }
            public string Note { get; set; }
            public int RoleE { get; set; }
            public string Role { get; set; }
        }

        #endregion

        #region TicketOperator

        /// <summary>
        /// Contact record for an operator, keyed by Fk_Contact with code, name and ways to reach
        /// it.
        /// </summary>
        public class TicketOperator
        {
            public int Fk_Contact { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Phone { get; set; }
            public string WebsiteURL { get; set; }
            public string EmailAddress { get; set; }
            public string Region { get; set; }

        }

        #endregion


        /// <summary>
        /// One row of booking search results, pairing booking keys and dates with product name and
        /// code and the pickup as plain text.
        /// </summary>
        public class Search
        {
            public int Fk_TourBooking { get; set; }
            public int Fk_Product { get; set; }
            public string Booking_NxID { get; set; }
            public string BookingName { get; set; }
            public DateTime StartDateTime { get; set; }
            public DateTime EndDateTime { get; set; }
            public int BookStatusE { get; set; }
            public string ProductName { get; set; }
            public string ProdCode { get; set; }

            public string Pickup { get; set; }            
        }
    }
}
