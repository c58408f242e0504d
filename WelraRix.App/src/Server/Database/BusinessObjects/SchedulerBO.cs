/*
 * Holds the data shapes the scheduler passes between the server database and its callers, plus
 * three static helpers that map stored integer codes to booking sale types and status tests. Most
 * nested classes are plain property bags. Enum values are kept in int members ending in E, and
 * some classes add typed wrapper properties that convert through EnumEx._CastToEnumErr on every
 * read and cast back to int on write. A few members work out their value on each read: line and
 * booking totals, reversed transaction amounts, display names and scheduler captions. Most
 * collection members start as empty lists, so a new object can be filled with Add without a null
 * check.
 */
using System.Linq;

namespace WelraRix.Server.Database.BusinessObjects
{
    /// <summary>
    /// Acts only as a container: the helpers are static and the data classes are nested, so callers
    /// reach them as SchedulerBO.Name, and the class keeps no instance state of its own.
    /// </summary>
    public class SchedulerBO
    {
        /// <summary>
        /// Maps an account's type to the sale type stored on a booking: Creditor gives Referral,
        /// Debtor gives AgentAll and Deposit gives Deposit. Any other value, including one with no
        /// case of its own, falls through to Direct.
        /// </summary>
        public static TourBooking.eSaleType SaleTypeFromAccountType(WelraRix.Server.Database.Account.eType accType)
        {
            switch (accType)
            {
                case WelraRix.Server.Database.Account.eType.Creditor: return TourBooking.eSaleType.Referral;
                case WelraRix.Server.Database.Account.eType.Debtor   : return TourBooking.eSaleType.AgentAll;
                case WelraRix.Server.Database.Account.eType.Deposit  : return TourBooking.eSaleType.Deposit;
                default : return TourBooking.eSaleType.Direct;
            }
        }

        /// <summary>
        /// Converts the stored int through EnumEx._CastToEnumErr and returns true only for Active,
        /// CheckedIn and Completed; every other status, Cancelled and NoService among them, gives
        /// false. This method and BookingIsXld use separate case lists, so a status in neither list
        /// is false for both, and negating one test does not give the other.
        /// </summary>
        public static bool BookStatus_IsActive(int status)
        {
            switch (WelraRix.Base.Extensions.EnumEx._CastToEnumErr<TourBooking.eStatus>(status))
            {
                case TourBooking.eStatus.Active: return true;
                case TourBooking.eStatus.CheckedIn: return true;
                case TourBooking.eStatus.Completed: return true;
                default: return false;
            }
        }

        /// <summary>
        /// Counts both Cancelled and NoService as cancelled. Booking2.BookingValue zeroes its total
        /// only for Cancelled, so a NoService booking still reports its item total there even
        /// though this method returns true for it.
        /// </summary>
        public static bool BookingIsXld(int bookStatus)
        {
            switch (WelraRix.Base.Extensions.EnumEx._CastToEnumErr<TourBooking.eStatus>(bookStatus))
            {
                case TourBooking.eStatus.Cancelled: return true;
                case TourBooking.eStatus.NoService: return true;
                default: return false;
            }
        }

        /// <summary>
        /// The stored value lives in AccountTypeE, and AccountType is only a view over it, so a
        /// serializer or query that fills AccountTypeE makes the typed value available with no
        /// further step.
        /// </summary>
        public class Account
        {
            public int AccountTypeE { get; set; }
            public string Code { get; set; }
            public int Fk_Account { get; set; }
            public string Name { get; set; }
            public string Note { get; set; }
            /// <summary>
            /// Converts AccountTypeE on every read instead of caching, so a change made through
            /// either property shows at once through the other.
            /// </summary>
            public WelraRix.Server.Database.Account.eType AccountType { get => WelraRix.Base.Extensions.EnumEx._CastToEnumErr<WelraRix.Server.Database.Account.eType>(AccountTypeE); set => AccountTypeE = (int)value; }
        }
        public class Address
        {
            public string Country { get; set; }
            public string NxID { get; set; }
            public string PostCode { get; set; }
            public string Region { get; set; }
            public string Street1 { get; set; }
            public string Street2 { get; set; }
        }
        /// <summary>
        /// Fk_Managers and Fk_Resources start as empty lists, so an availability with no managers
        /// or resources holds an empty list rather than null unless a caller assigns null.
        /// </summary>
        public class Availability
        {
            public decimal DefaultPrice { get; set; }
            public string DepartureCode { get; set; }
            public System.DateTime EndDateTime { get; set; }
            public System.Collections.Generic.List<int> Fk_Managers { get; set; } = new System.Collections.Generic.List<int>();
            public System.Collections.Generic.List<int> Fk_Resources { get; set; } = new System.Collections.Generic.List<int>();
            public string Note { get; set; }
            public int AmCount { get; set; }
            public int PmCount { get; set; }
            public int Pk_Product { get; set; }
            public int Pk_TourBooking { get; set; }
            public string ProdCode { get; set; }
            public System.DateTime StartDateTime { get; set; }
            public int Units { get; set; }
        }
        /// <summary>
        /// Groups one booking with its account, customer, person, items and transactions. Every
        /// object and list member starts as a new instance, so a dataset created with new can be
        /// filled field by field; only UserCode is null until set.
        /// </summary>
        public class BookingDataset
        {
            public Account Account { get; set; } = new Account();
            public SchedulerBooking Booking { get; set; } = new SchedulerBooking();
            public Customer Customer { get; set; } = new Customer();
            public Person Person { get; set; } = new Person();
            public System.Collections.Generic.List<BookingItem> Items { get; set; } = new System.Collections.Generic.List<BookingItem>();
            public string UserCode { get; set; }
            public System.Collections.Generic.List<BookTransaction> Transactions { get; set; } = new System.Collections.Generic.List<BookTransaction>();
        }
        /// <summary>
        /// Holds the values shared by several Booking2 entries (account, user, voucher, sale type,
        /// promo code, notes, check-in code, person and customer) so they travel as one set.
        /// SaleTypeE is a raw int here with no typed wrapper, unlike SchedulerBooking.SaleType.
        /// </summary>
        public class BookingSet2
        {
            public string AccountCode { get; set; }
            public System.Collections.Generic.List<Booking2> Bookings { get; set; } = new System.Collections.Generic.List<Booking2>();
            public int Fk_Account { get; set; }
            public string UserCode { get; set; }
            public string VoucherRef { get; set; }
            public int SaleTypeE { get; set; }
            public string PromoCode { get; set; }
            public string PublicNote { get; set; }
            public string PrivateNote { get; set; }
            public string ExtraInfo { get; set; }
            public string CheckinCode { get; set; }
            public Person Person { get; set; } = new Person();
            public Customer Customer { get; set; } = new Customer();
        }
        public class Booking2
        {
            public string BookName { get; set; }
            public int BookStatusE { get; set; }
            /// <summary>
            /// Worked out on each read: 0 when the status is Cancelled, otherwise the sum of every
            /// item's LineValue, which is also 0 for an empty Items list. For example, items of 2 x
            /// 45.00 and 1 x 10.00 give 100.00. No other status is zeroed.
            /// </summary>
            public decimal BookingValue { get => BookStatusE == (int)TourBooking.eStatus.Cancelled ? 0m : Items.Sum(p => p.LineValue); }
            public System.DateTime EndDateTime { get; set; }
            public int Fk_Booking { get; set; }
            public int Fk_Product { get; set; }
            public int Fk_Resource { get; set; }
            public int Fk_Manager { get; set; }
            public System.Collections.Generic.List<Item2> Items { get; set; } = new System.Collections.Generic.List<Item2>();
            public bool NoCleaning { get; set; }
            public string NxID { get; set; }
            public System.DateTime StartDateTime { get; set; }
            public int ListOrder { get; set; }
            public string DepartureCode { get; set; }
            public string ProdCode { get; set; }
            public string ResourceName { get; set; }
            /// <summary>
            /// Sums Units over all items whatever the status, so a cancelled booking keeps its unit
            /// count while BookingValue drops to 0.
            /// </summary>
            public int TotalUnits { get => Items.Sum(p => p.Units); }
        }
        public class Item2
        {
            public int ListOrder { get; set; }
            public string NxID { get; set; }
            public string OptionCode { get; set; }
            public string OptionName { get; set; }
            public int PlacesPerUnit { get; set; }
            public decimal UnitPriceInc { get; set; }
            public int Units { get; set; }
            public bool IsPriceEditable { get; set; }
            /// <summary>
            /// Reading multiplies Units by UnitPriceInc; writing spreads a line total back into the
            /// unit price, so Units 4 and a value of 100 set UnitPriceInc to 25. When Units is 0 or
            /// below, the write is ignored and the price stays as it was. Decimal division can
            /// leave a remainder: writing 10 with 3 units stores 3.3333333333333333333333333333,
            /// which reads back as 9.9999999999999999999999999999.
            /// </summary>
            public decimal LineValue { get => Units * UnitPriceInc; set { if (Units > 0) UnitPriceInc = value / Units; } }
            public string Alias { get; set; }
            public bool Matched { get; set; }
        }
        /// <summary>
        /// Matches Item2 field for field on price and units, but also records the owning booking's
        /// NxID and whether the line is an add-on.
        /// </summary>
        public class BookingItem
        {
            public string Description { get; set; }
            public bool IsPriceEditable { get; set; }
            public int ListOrder { get; set; }
            public string NxID { get; set; }
            public string NxID_Booking { get; set; }
            public string OptionCode { get; set; }
            public string OptionName { get; set; }
            public int PlacesPerUnit { get; set; }
            public decimal UnitPriceInc { get; set; }
            public int Units { get; set; }
            public bool IsAddon { get; set; }
            /// <summary>
            /// Read-only product of Units and UnitPriceInc, for example 3 x 12.50 = 37.50. Unlike
            /// Item2.LineValue it cannot be assigned, so a price change has to go through
            /// UnitPriceInc.
            /// </summary>
            public decimal LineTotal { get => Units * UnitPriceInc; }
        }
        /// <summary>
        /// Combines the product, resource, user and time span of a booking with Fk_Booking_Existing
        /// and a Response string; no members are computed, so every value has to be set by whoever
        /// builds or answers it.
        /// </summary>
        public class BookingSaveTest
        {
            public System.DateTime EndDateTime { get; set; }
            public int Fk_Booking_Existing { get; set; }
            public int Fk_Product { get; set; }
            public int Fk_Resource { get; set; }
            public int Fk_SysUser { get; set; }
            public string Response { get; set; }
            public System.DateTime StartDateTime { get; set; }
        }
        public class BookItem
        {
            public string Code { get; set; }
            public string Description { get; set; }
            public bool IsAddon { get; set; }
            public int ListOrder { get; set; }
            public int MaxAvail { get; set; }
            public string Name { get; set; }
            public decimal UnitPriceInc { get; set; }
            public string RestrictDayOfWeek { get; set; }
            public string RestrictTimeOfDay { get; set; }
            public int OptionTypeE { get; set; }
            public string OptionType { get; set; }
            public string OnlineAttribs { get; set; }
            public int Fk_Resource { get; set; }
            public int PlacesPerUnit { get; set; }
        }
        /// <summary>
        /// StartDateTime and EndDateTime are nullable here, unlike the other time spans in this
        /// file, so either end may be left without a value and readers must check HasValue.
        /// </summary>
        public class BookServiceResourceTime
        {
            public System.DateTime? EndDateTime { get; set; }
            public int Fk_Resource { get; set; }
            public int Fk_SysUser { get; set; }
            public int Fk_TourBookService { get; set; }
            public System.DateTime? StartDateTime { get; set; }
            public string UserCode_ChangedBy { get; set; }
        }
        public class BookTransaction
        {
            public decimal Amount { get; set; }
            public string AccountCode { get; set; }
            public string Note { get; set; }
            public string RowType { get; set; }
            public System.DateTime TransDateTime { get; set; }
            /// <summary>
            /// Negates Amount on each read, so 50.00 gives -50.00 and -20.00 gives 20.00. It has no
            /// setter and always follows the current Amount.
            /// </summary>
            public decimal AmountReversed { get { return -Amount; } }
        }
        /// <summary>
        /// Carries the same contact fields as Person plus Fk_Customer, but has no FullName member,
        /// so code that needs a display name must build it from FirstName and LastName.
        /// </summary>
        public class Customer
        {
            public decimal Balance { get; set; }
            public string EmailAddress { get; set; }
            public string FirstName { get; set; }
            public int Fk_Customer { get; set; }
            public int Fk_Person { get; set; }
            public string LastName { get; set; }
            public string MarketingRegion { get; set; }
            public string Note { get; set; }
            public string NxID { get; set; }
            public string PhoneNumber { get; set; }
        }
        public class Person
        {
            public decimal Balance { get; set; }
            public string EmailAddress { get; set; }
            public string FirstName { get; set; }
            public int Fk_Person { get; set; }
            public string LastName { get; set; }
            public string MarketingRegion { get; set; }
            public string Note { get; set; }
            public string NxID { get; set; }
            public string PhoneNumber { get; set; }
            /// <summary>
            /// Formats the first and last name with one space between them, then trims the result.
            /// Trim removes whitespace only from the ends, so a blank first or last name leaves no
            /// stray outer space, while spaces inside either name are kept.
            /// </summary>
            public string FullName => WelraRix.Base.Extensions.StringEx.FormatEx("{0} {1}", FirstName, LastName).Trim();
        }
        public class Defaults
        {
            public string AccountName { get; set; }
            public string AccountCode { get; set; }
            public int Fk_Account { get; set; }
        }
        public class HireAvailability
        {
            public string DepartureCode { get; set; }
            public System.DateTime EndDateTime { get; set; }
            public System.Collections.Generic.List<int> Fk_Resources { get; set; } = new System.Collections.Generic.List<int>();
            public int Fk_Product { get; set; }
            public string ProdCode { get; set; }
            public System.DateTime StartDateTime { get; set; }
            public int Units { get; set; }
            public int MaxResourceCapacity { get; set; }
            /// <summary>
            /// Starts at -1 rather than the 0 that the other int members default to, so readers
            /// must allow for that value when it has not been assigned.
            /// </summary>
            public int TransportAvail { get; set; } = -1;
            public string Summary { get; set; }
        }
        public class Manager
        {
            public string Code { get; set; }
            public string Description { get; set; }
            public int Fk_SysUser { get; set; }
            public string Name { get; set; }
        }
        public class ManagerAvailability
        {
            public System.DateTime EndDateTime { get; set; }
            public string NxID { get; set; }
            public System.DateTime StartDateTime { get; set; }
        }
        /// <summary>
        /// Details starts as an empty list, so detail lines can be added without creating it first.
        /// The Constrained counters and time are separate members that nothing here relates to the
        /// plain totals.
        /// </summary>
        public class ManagersStatus
        {
            public bool Alert { get; set; }
            public int BookingCount { get; set; }
            public int BookingCountConstrained { get; set; }
            public System.Collections.Generic.List<string> Details { get; set; } = new System.Collections.Generic.List<string>();
            public int Fk_Manager { get; set; }
            public System.TimeSpan TotalTime { get; set; }
            public System.TimeSpan TotalTimeConstrained { get; set; }
        }
        public class ManagerTime
        {
            public System.DateTime EndDateTime { get; set; }
            public int Fk_Manager { get; set; }
            public bool Internal { get; set; }
            public System.DateTime StartDateTime { get; set; }
        }
        public class Membership
        {
            public string CardNumber { get; set; }
            public System.DateTime? ExpiryDate { get; set; }
            public int Fk_Customer { get; set; }
            public int Fk_Person { get; set; }
            public int Fk_LoyaltyProgramme { get; set; }
            public System.DateTime? IssueDate { get; set; }
            public System.DateTime LastChanged { get; set; }
            public string LoyaltyName { get; set; }
        }
        public class MetaData
        {
            public string Code { get; set; }
            public string Description { get; set; }
            public int ID { get; set; }
            public string Name { get; set; }
        }
        public class Product
        {
            public int Fk_Product { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string OnlineDescShort { get; set; }
            public string OnlineName { get; set; }
            public string Description { get; set; }
            public string OnlineDescription { get; set; }
            public string Duration { get; set; }
            public string Group { get; set; }
            public string Group2 { get; set; }
            public string Group3 { get; set; }
            public string KeyWords { get; set; }
            public string TimeZone { get; set; }
            public int ProdTypeE { get; set; }
            public int? Sk_Product_Transport { get; set; }
            public bool AllowWeb { get; set; }
            public bool AllowAgent { get; set; }
            public bool AllowPartner { get; set; }

            /// <summary>
            /// Returns Name as it stands, which is null until set.
            /// </summary>
            public override string ToString() { return Name; }
            /// <summary>
            /// Converts ProdTypeE on each read through EnumEx._CastToEnumErr and writes back the
            /// int cast, so Type and ProdTypeE always agree.
            /// </summary>
            public WelraRix.Server.Database.Product.eType Type { get => WelraRix.Base.Extensions.EnumEx._CastToEnumErr<WelraRix.Server.Database.Product.eType>(ProdTypeE); set => ProdTypeE = (int)value; }

            /// <summary>
            /// Uses only the part of Duration before "+" and converts that text with
            /// StringEx._ToTimeSpan2; text after the "+" never affects the result. The conversion
            /// runs on every read, so a change to Duration is seen at once.
            /// </summary>
            public System.TimeSpan DurationTimeSpan => WelraRix.Base.Extensions.StringEx._ToTimeSpan2(WelraRix.Base.Extensions.StringEx.TextBefore(Duration, "+"));
        }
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
            /// Unlike most lists in this file, Items has no initializer and stays null until
            /// assigned, so callers must check it before iterating or adding.
            /// </summary>
            public System.Collections.Generic.List<Item> Items { get; set; }
            public int ListOrder { get; set; }
            public string Duration { get; set; }
            public bool StoreCreditCard { get; set; }
            public string Defaults { get; set; }
            public string Keywords { get; set; }
            public string TimeZone { get; set; }
            public string Brand { get; set; }
            public string OnlineName { get; set; }
            public string OnlineDescription { get; set; }
            public string OnlineDescShort { get; set; }
            public string DepositRule { get; set; }
        }
        public class Item
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public decimal UnitsPriceInc { get; set; }
            public int PlacesPerUnit { get; set; }
            public int MaxAvail { get; set; }
            public int ListOrder { get; set; }
            public int ItemTypeE { get; set; }
            public string ItemType { get; set; }
            public string OnlineAttribs { get; set; }
        }
        public class ProductGroup
        {
            public int Fk_ProductGroup { get; set; }
            public string Code { get; set; }
            public System.Collections.Generic.List<int> Fk_Products { get; set; } = new System.Collections.Generic.List<int>();
            public string Name { get; set; }
            public string Description { get; set; }
        }
        public class ProductPrice
        {
            public int Fk_Product { get; set; }
            public decimal UnitPriceInc { get; set; }
            public int ListOrder { get; set; }
        }
        public class Resource
        {
            public string Description { get; set; }
            public int Fk_Resource { get; set; }
            public string Group { get; set; }
            public string Name { get; set; }
            public int MaxPlaces { get; set; }
            public int UseOrder { get; set; }
        }
        /// <summary>
        /// Names one manager, product and resource for a single time span and departure code;
        /// unlike Availability and TimeAvailability it holds single keys rather than lists.
        /// </summary>
        public class SchedulerAvailability
        {
            public System.DateTime EndDateTime { get; set; }
            public int Fk_Manager { get; set; }
            public int Fk_Product { get; set; }
            public int Fk_Resource { get; set; }
            public System.DateTime StartDateTime { get; set; }
            public string DepartureCode { get; set; }
        }
        public class SchedulerBooking
        {
            public string BookName { get; set; }
            public int BookStatusE { get; set; }
            public System.DateTime EndDateTime { get; set; }
            public string ExtraInfo { get; set; }
            public int Fk_Account { get; set; }
            public int Fk_Booking { get; set; }
            public int Fk_Product { get; set; }
            public int Fk_Resource { get; set; }
            public int Fk_SysUser { get; set; }
            public bool NoCleaning { get; set; }
            public string NxID { get; set; }
            public string NxID_Customer { get; set; }
            public string NxID_Person { get; set; }
            public string PromoCode { get; set; }
            public string PublicNote { get; set; }
            public string PrivateNote { get; set; }
            public int SaleTypeE { get; set; }
            public System.DateTime StartDateTime { get; set; }
            public string VoucherRef { get; set; }
            public string CheckinCode { get; set; }
            /// <summary>
            /// Converts SaleTypeE on each read and stores the int cast on write, so code can use
            /// the enum while persistence sees only the int.
            /// </summary>
            public TourBooking.eSaleType SaleType { get => WelraRix.Base.Extensions.EnumEx._CastToEnumErr<TourBooking.eSaleType>(SaleTypeE); set => SaleTypeE = (int)value; }
            /// <summary>
            /// Works the same way for BookStatusE, so setting Status and setting BookStatusE are
            /// interchangeable.
            /// </summary>
            public TourBooking.eStatus Status     { get => WelraRix.Base.Extensions.EnumEx._CastToEnumErr<TourBooking.eStatus>(BookStatusE); set => BookStatusE = (int)value; }
        }
        /// <summary>
        /// Flattens a booking or time slot into one entry for the scheduler view. Fk_Booking above
        /// 0 is what the computed captions use to choose the booking form over the plain slot form.
        /// </summary>
        public class SchedulerItem
        {
            public string Account { get; set; }
            public int AppointmentId { get; set; }
            public bool Attention { get; set; }
            public decimal BalanceInc { get; set; }
            public int BookStatusE { get; set; }
            public string Colour { get; set; }
            public System.DateTime End { get; set; }
            public string FirstName { get; set; }
            public int Fk_Account { get; set; }
            public int Fk_Booking { get; set; }
            public int Fk_Customer { get; set; }
            public int Fk_Person { get; set; }
            public int Fk_Product { get; set; }
            public int Fk_Resource { get; set; }
            public int Fk_SysUser { get; set; }
            public int Fk_TourBookService { get; set; }
            public string LastName { get; set; }
            public string Manager { get; set; }
            public string Note { get; set; }
            public string NxID { get; set; }
            public string ProdName { get; set; }
            public string Resource { get; set; }
            public int ResourceManagerAvailStatusE { get; set; }
            public System.DateTime Start { get; set; }
            public string VoucherRef { get; set; }
            public string CheckinCode { get; set; }
            /// <summary>
            /// Formats first and last name with one space and trims the ends, so a missing first or
            /// last name leaves no leading or trailing space.
            /// </summary>
            public string FullName => WelraRix.Base.Extensions.StringEx.FormatEx("{0} {1}", FirstName, LastName).Trim();
            /// <summary>
            /// With a booking, Subject is the pattern "{0} {1:t}" filled from FullName and Start.
            /// Without one, it is FullName, " | ", the slot length in whole minutes and " min", so
            /// 09:00 to 10:30 reads "Name | 90 min". The "#" format writes nothing for zero, so a
            /// zero-length slot gives "Name |  min".
            /// </summary>
            public string Subject          { get => Fk_Booking > 0 ? WelraRix.Base.Extensions.StringEx.FormatEx("{0} {1:t}", FullName, Start, End, Fk_Booking) : (FullName + " | " + (End - Start).TotalMinutes.ToString("#") + " min"); }
            public string Description
            {
                get
                {
                    // Fk_Booking of 0 or below takes the slot branch and returns VoucherRef
                    // instead of booking details.
                    if (Fk_Booking > 0)
                    {
                        // Builds the booking text from ProdName, Manager, Resource and BalanceInc
                        // with StringEx.FormatEx; the balance is given a currency-style pattern
                        // with two decimals.
                        string desc = WelraRix.Base.Extensions.StringEx.FormatEx("{0}{/}{3:$0.00}", ProdName, Manager, Resource, BalanceInc);
                        // A note is added on a new line after ">" only when StringEx.HasValue
                        // accepts it, so a note that fails that check adds nothing.
                        if (WelraRix.Base.Extensions.StringEx.HasValue(Note)) desc = desc + "\r\n>" + Note;
                        return desc;
                    }
                    // For a slot with no booking, the text shown is whatever VoucherRef holds,
                    // which may be null.
                    return VoucherRef;
                }
            }
            /// <summary>
            /// Gives "B#", the booking key, " - " and the first and last name, trimmed at the ends;
            /// an entry with no booking still shows "B#0".
            /// </summary>
            public override string ToString() { return WelraRix.Base.Extensions.StringEx.FormatEx("B#{0} - {1} {2}", Fk_Booking, FirstName, LastName).Trim(); }
            /// <summary>
            /// Read-only typed view of BookStatusE, converted on every access; a status change has
            /// to be made through BookStatusE.
            /// </summary>
            public TourBooking.eStatus BookStatus => WelraRix.Base.Extensions.EnumEx._CastToEnumErr<TourBooking.eStatus>(BookStatusE);
        }
        public class SchedulerMeta
        {
            /// <summary>
            /// Defaults has no initializer and stays null until assigned, while the three lists
            /// start empty.
            /// </summary>
            public Defaults Defaults { get; set; }
            public System.Collections.Generic.List<Account> Accounts { get; set; } = new System.Collections.Generic.List<Account>();
            public System.Collections.Generic.List<MetaData> ExtraInfo { get; set; } = new System.Collections.Generic.List<MetaData>();
            public System.Collections.Generic.List<MetaData> MarketingRegions { get; set; } = new System.Collections.Generic.List<MetaData>();
        }

        public class ECommerceMeta
        {
            public int Booking_Plu { get; set; }
        }
        public class TimeAvailability
        {
            public System.DateTime EndDateTime { get; set; }
            public System.Collections.Generic.List<int> Fk_Managers { get; set; } = new System.Collections.Generic.List<int>();
            public System.Collections.Generic.List<int> Fk_Resources { get; set; } = new System.Collections.Generic.List<int>();
            public System.DateTime StartDateTime { get; set; }
        }
        public class BookingHistory
        {
            public int Fk_TourBooking { get; set; }
            public int Fk_TourBookHistory { get; set; }
            public System.DateTime DateTime { get; set; }
            public string HistoryTxt { get; set; }
        }
        public class ResourceAvailability
        {
            public string NxID { get; set; }
            public System.DateTime EndDateTime { get; set; }
            public int Fk_Resource { get; set; }
            public int Fk_SysUser { get; set; }
            public int Fk_ResourceAvailability { get; set; }
            public string Note { get; set; }
            public System.DateTime StartDateTime { get; set; }
            /// <summary>
            /// StatusE is a raw int with no typed wrapper in this class, so callers convert it
            /// themselves.
            /// </summary>
            public int StatusE { get; set; }
        }
        public class Group
        {
            public int Fk_ProductGroup { get; set; }
            public int Fk_Contact { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public System.Collections.Generic.List<int> Fk_Products { get; set; } = new System.Collections.Generic.List<int>();
            public string OnlineAttribs { get; set; }
            public string Grouping1 { get; set; }
            /// <summary>
            /// Fk_Products and ProdCodes are two separate lists that this class does not keep in
            /// step or match by position.
            /// </summary>
            public System.Collections.Generic.List<string> ProdCodes { get; set; } = new System.Collections.Generic.List<string>();
        }
        public class Booking
        {
            public int Fk_TourBooking { get; set; }
            public string NxID { get; set; }
            public string BookName { get; set; }
            public string DepartureCode { get; set; }
            public int StatusE { get; set; }
            public string Status { get; set; }
            public string Note { get; set; }
        }
        public class BookingSearch
        {
            public int Fk_Booking { get; set; }
            public int Fk_Product { get; set; }
            public string Booking_NxID { get; set; }
            public string Person_NxID { get; set; }
            public string BookingName { get; set; }
            public System.DateTime StartDateTime { get; set; }
            public int BookStatusE { get; set; }
            public string Product { get; set; }
            public string CheckinCode { get; set; }
        }
        public class ProductAvail
        {
            public int Fk_Product { get; set; }
            public System.DateTime Date { get; set; }
            public int SlotsAvailable { get; set; }
        }
        public class TransportAvail
        {
            public int Fk_Service { get; set; }
            public int Fk_ServiceAvail { get; set; }
            public System.DateTime DateTime { get; set; }
            public int MaxPlaces { get; set; }
            /// <summary>
            /// Stores the place limit and the places already taken side by side; no
            /// remaining-places value is worked out here, so callers take the difference
            /// themselves.
            /// </summary>
            public int PlacesTaken { get; set; }
        }
        public class PickupDropoff
        {
            public string AddressNote { get; set; }
            public decimal CostInc { get; set; }
            public int Fk_ServiceLocation { get; set; }
            public string LatLong { get; set; }
            public string Name { get; set; }
            public string Note { get; set; }
            /// <summary>
            /// PickupDatetime is a plain DateTime, not nullable, so an unset value is
            /// DateTime.MinValue rather than null.
            /// </summary>
            public System.DateTime PickupDatetime { get; set; }
        }
    }
}
