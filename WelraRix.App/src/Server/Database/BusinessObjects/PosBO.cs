/*
 * Defines the data shapes used for point-of-sale work: a transaction (PosTransactionObj) with its
 * items, payments and customers, the account, device, location, menu, pay type, retail item and
 * user records around it, and person, settlement, gift voucher, commission and summary records.
 * Nearly every member is a plain auto-property with no checks. Unset values therefore take the
 * language defaults: 0 for numbers, null for strings and unassigned references, and
 * DateTime.MinValue for non-nullable dates. The only computed members are read-only: Person.Total
 * and FullNameAndStatus, PersonTransaction.Summary, and TourCommission.Name and Unsettled. PosBO
 * itself holds no state and acts only as a container for the nested types.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class PosBO
    {
        /// <summary>
        /// Receipt choice with explicit numbers. NotSelected is 0, so it is also the value of any
        /// field of this enum type that was never assigned.
        /// </summary>
        public enum eEmailPrintReceipt
        {
            NotSelected = 0,
            NoReceipt = 1,
            EmailReceipt = 2,
            PrintReceipt = 3
        }
        /// <summary>
        /// Filter choice for transaction queries. The numbers are fixed explicitly, so reordering
        /// the members does not renumber them, and an unset field reads as All (0).
        /// </summary>
        public enum eTransactionSelection
        {
            All = 0,
            Settled = 1,
            Held = 2,
            Online = 3,
            Void = 4,
            CsvList = 5
        }
        /// <summary>
        /// Base type that lets a result object carry an error number and message beside its data,
        /// as Person does through inheritance. PromotionBO has its own Error with the same two
        /// members; the two are unrelated types and cannot be assigned to each other.
        /// </summary>
        public class Error
        {
            public int _ErrNum { get; set; }
            public string _Message { get; set; }
        }

        /// <summary>
        /// Flat account record with no behaviour. The integer fields with an E suffix are plain
        /// ints here, so this type does nothing to check their values.
        /// </summary>
        public class Account
        {
            public string AccountCode { get; set; }

            public string AccountGroup { get; set; }

            public string AccountManager { get; set; }

            public string AccountName { get; set; }

            public int AccountTypeE { get; set; }

            public int AccountUseE { get; set; }

            public bool Active { get; set; }

            public string ApiAgentCode { get; set; }

            public string ApiKey { get; set; }

            public int ApiPermissionE { get; set; }

            public decimal BalanceInc { get; set; }

            public string BankAccountNumber { get; set; }

            public string Commission { get; set; }

            public string EmailAddress { get; set; }

            public string ExportAccountCode { get; set; }

            public string ExportGlCode { get; set; }

            public int fk_Contact { get; set; }

            public string GSTcode { get; set; }

            public string IbisSystemCode { get; set; }

            public string InvoiceGroup { get; set; }

            public int InvoiceStyleE { get; set; }

            public bool IsGSTRegistered { get; set; }

            public string Notetxt { get; set; }

            public string OnlinePassword { get; set; }

            public int OnlinePolicyE { get; set; }

            public string PriceGroup { get; set; }

            public int PrimaryKey { get; set; }

            public string ReportGroup1 { get; set; }

            public string RetailCommission { get; set; }
        }

        public class Customer
        {
            public bool Active { get; set; }

            public string Company { get; set; }

            public string Email { get; set; }

            public string FirstName { get; set; }

            public bool HasStoredCC { get; set; }

            /// <summary>
            /// Non-nullable, so a customer built without this value reports DateTime.MinValue
            /// rather than null.
            /// </summary>
            public DateTime LastChangeTime { get; set; }

            public string LastName { get; set; }

            public string MarketingRegion { get; set; }

            public string Note { get; set; }

            public string Phone { get; set; }

            public int Pk_Customer { get; set; }

            public string PostalAddress { get; set; }

            public string Reference { get; set; }
        }

        public class Device
        {
            public bool Active { get; set; }

            public string DeviceName { get; set; }

            public int DeviceTypeE { get; set; }

            public int Fk_Contact { get; set; }

            public int Fk_Location { get; set; }

            public int PrimaryKey { get; set; }
        }
        /// <summary>
        /// One line of a transaction. All Pk_ and Fk_ links are non-nullable ints, so an absent
        /// link reads as 0, not null.
        /// </summary>
        public class Item
        {

            public DateTime BookDateTime { get; set; }
            public string Description { get; set; }
            public string DiscountNote { get; set; }
            public int Fk_Promotion { get; set; }
            public int ItemTypeE { get; set; }
            public decimal LineDiscountEx { get; set; }
            public decimal LineRounding { get; set; }
            public decimal LineTax { get; set; }
            public int Pk_Customer { get; set; }
            public int Pk_CustomerLoyalty { get; set; }
            public int Pk_EventItem { get; set; }
            public int Pk_Item_Discount { get; set; }
            public int Pk_PosTransaction_Redeem { get; set; }
            public int Pk_PosTransItem { get; set; }
            public int Pk_PosTransItem_Redeem { get; set; }
            public int Pk_PromotionVocher { get; set; }
            public int Pk_RetailItem { get; set; }
            public int Pk_TourBookAccount { get; set; }
            public int Pk_TourBooking { get; set; }
            public int PluCode { get; set; }
            /// <summary>
            /// Not created by any constructor here, so it stays null until something assigns it;
            /// check it before reading its members.
            /// </summary>
            public RetailItem RetailItem { get; set; }
            public int SequenceNum { get; set; }
            public decimal UnitListPriceEx { get; set; }
            public int Units { get; set; }
            /// <summary>
            /// Nullable, unlike BookDateTime, so a line can carry no voucher expiry at all.
            /// </summary>
            public DateTime? VoucherExpiry { get; set; }
            public string VoucherMessage { get; set; }
            public string VoucherReference { get; set; }
        }

        public class Location
        {
            public bool Active { get; set; }

            public int Fk_Contact { get; set; }

            public int Fk_RetailLocation { get; set; }

            public string Grouping1 { get; set; }

            public string LocationCode { get; set; }

            public string LocationName { get; set; }

            public string OnlineName { get; set; }

            public int PosRootMenu { get; set; }

            public int PrimaryKey { get; set; }

            public bool PromoReceiptActive { get; set; }

            public string PromoReceiptHtml { get; set; }

            public string RolesCSV { get; set; }
        }

        /// <summary>
        /// Payment line. The amount and the forex fields are independent properties; nothing here
        /// computes one from the others.
        /// </summary>
        public class Payment
        {
            public string AccountCode { get; set; }

            public decimal Amount { get; set; }

            public int Fk_Person { get; set; }

            public decimal ForexAmount { get; set; }

            public decimal ForexRate { get; set; }

            public string PayCode { get; set; }

            public DateTime PayDateTime { get; set; }

            public int Pk_PosTransPayment { get; set; }

            public string Reference { get; set; }

            public string ReportGroup { get; set; }

            public int SequenceNum { get; set; }

            public string TxnRef { get; set; }
        }
        /// <summary>
        /// Settlement row for one person against a transaction and payment. Both dates below are
        /// non-nullable, so an unset pay date reads as DateTime.MinValue; PersonTransaction instead
        /// keeps its pay date nullable.
        /// </summary>
        public class PersonSettlement
        {
            public decimal Balance { get; set; }

            public decimal ChargeValue { get; set; }

            public int FK_Person { get; set; }

            public int FK_PosTransaction { get; set; }

            public int FK_PosTransPayment { get; set; }

            public bool IsVoid { get; set; }

            public string Note { get; set; }

            public string NxGuid { get; set; }

            public decimal SaleValueInc { get; set; }

            public string Till { get; set; }

            public DateTime TransDateTime { get; set; }
            public DateTime PayDateTime { get; set; }

            public string UserCode { get; set; }
        }
        /// <summary>
        /// One POS menu button or node. MenuParent, MenuRoot and sk_Parent are independent values;
        /// nothing here keeps them consistent.
        /// </summary>
        public class PosMenu
        {
            public int Color { get; set; }

            public int ColumnPosition { get; set; }

            public int IconID { get; set; }

            public string KeyCode { get; set; }

            public string MenuCaption { get; set; }

            public string MenuCode { get; set; }

            public string MenuParent { get; set; }

            public string MenuRoot { get; set; }

            public int MenuTypeE { get; set; }

            public string Modifier { get; set; }

            public string Password { get; set; }

            public int PrimaryKey { get; set; }

            public int RowPosition { get; set; }

            public int SizeE { get; set; }

            public int sk_Parent { get; set; }
        }

        public class PosPayType
        {
            public int DisplayOrder { get; set; }

            public decimal ExchangeRate { get; set; }

            public bool OpenCashDraw { get; set; }

            public int PayBehaviourE { get; set; }

            public string PayCode { get; set; }

            public int PrimaryKey { get; set; }

            public string ReportGroup { get; set; }

            public string Surcharge { get; set; }
        }

        /// <summary>
        /// The transaction aggregate: header fields plus its item, payment and customer lists.
        /// </summary>
        public class PosTransactionObj
        {
            /// <summary>
            /// Creates the three lists empty so that code working on a new transaction can call Add
            /// or enumerate them without a null check. The setters are public, though, so a list
            /// can still be replaced or set to null later.
            /// </summary>
            public PosTransactionObj()
            {
                this.Items = new List<Item>();
                this.Payments = new List<Payment>();
                this.Customers = new List<Customer>();
            }

            public List<Item> Items { get; set; }

            public List<Payment> Payments { get; set; }

            public List<Customer> Customers { get; set; }

            public string CalculationResult { get; set; }

            public string CountryOrigin { get; set; }

            public string Error_LastAction { get; set; }

            public string ExtraInfo { get; set; }

            public bool IsReverseSale { get; set; }

            public bool IsVoid { get; set; }

            public string Note { get; set; }

            public string NxGuid { get; set; }

            public int Pk_Customer { get; set; }

            public int Pk_Person { get; set; }

            /// <summary>
            /// 0 until a key is assigned, because the type is non-nullable.
            /// </summary>
            public int Pk_PosTransaction { get; set; }

            /// <summary>
            /// Reversal links in both directions. Each is a plain int, so 0 stands for no link, and
            /// nothing here keeps the pair consistent.
            /// </summary>
            public int Pk_PosTransaction_ReversalOf { get; set; }

            public int Pk_PosTransaction_ReversedBy { get; set; }

            public string PosGuid { get; set; }

            public int PosStatusE { get; set; }

            public int PosTransE { get; set; }

            public int PrintCount { get; set; }

            public string PromotionCode { get; set; }

            /// <summary>
            /// Plain flag with no logic behind it here; the error text itself lives in
            /// Error_LastAction.
            /// </summary>
            public bool SaveHadErrors { get; set; }

            public string TillName { get; set; }

            public string TourCode { get; set; }

            public DateTime TransDateTime { get; set; }

            public string UserCode { get; set; }
        }

        /// <summary>
        /// Catalogue item. PriceEx and PriceInc, and CostEx and CostExAvg, are stored separately;
        /// none is derived from another, so code that changes one has to set the other itself.
        /// </summary>
        public class RetailItem
        {
            public bool Active { get; set; }

            public bool AllowCommission { get; set; }

            public bool AllowDiscount { get; set; }

            public bool AllowNoGst { get; set; }

            public string BarCode { get; set; }

            public string BuildItemPLU { get; set; }

            public int ConcessionCount { get; set; }

            public decimal CostEx { get; set; }

            public decimal CostExAvg { get; set; }

            public int DocketPrinterID { get; set; }

            public string ExtraInfo { get; set; }

            public bool ExtraInfoRequired { get; set; }

            public int fk_Contact { get; set; }

            public int fk_LoyaltyProgram { get; set; }

            public string gkContactCode { get; set; }

            public string GlCodePurchase { get; set; }

            public string GlCodeSale { get; set; }

            public bool IsAddon { get; set; }

            public int ItemAttribs { get; set; }

            public string ItemDesc { get; set; }

            public string ItemGroup { get; set; }

            public int ItemID { get; set; }

            public int ItemTypeE { get; set; }

            public int ListOrder { get; set; }

            public int MinUnits { get; set; }

            public string OnlineDescription { get; set; }

            public string OnlineName { get; set; }

            public int OrderMultiple { get; set; }

            public int PLUcode { get; set; }

            public string PostageCosts { get; set; }

            public decimal PriceEx { get; set; }

            public decimal PriceInc { get; set; }

            public int PriceTypeE { get; set; }

            public int PrimaryKey { get; set; }

            public int PrintRuleE { get; set; }

            public bool SellOnline { get; set; }

            public bool StoreCC { get; set; }

            public string SubGroup { get; set; }

            public string SupplierCode { get; set; }

            public int TaxRuleE { get; set; }

            public string TrackingCode1 { get; set; }

            public string TrackingCode2 { get; set; }

            public string VoucherDescription { get; set; }

            public int VoucherTemplateID { get; set; }
        }

        /// <summary>
        /// System user record. StartDate, EndDate and LastLogon are non-nullable, so they read as
        /// DateTime.MinValue when unset.
        /// </summary>
        public class SysUser
        {
            public bool Active { get; set; }

            public bool Connecting { get; set; }

            public string EmailAddress { get; set; }

            public DateTime EndDate { get; set; }

            public int Fk_Location { get; set; }

            public string FullName { get; set; }

            public bool IsProductManager { get; set; }

            public DateTime LastLogon { get; set; }

            public string LogonName { get; set; }

            public string Password { get; set; }

            public int PrimaryKey { get; set; }

            public string PublicName { get; set; }

            public int RoleE { get; set; }

            public DateTime StartDate { get; set; }

            public int SysProfileID { get; set; }

            public string UserCode { get; set; }

            public int UserNumber { get; set; }

        }

        /// <summary>
        /// Generic id/value pair with one extra data string and a disabled flag.
        /// </summary>
        public class ListItem
        {
            public int ID { get; set; }
            public string Value { get; set; }

            public string Data1 { get; set; }

            public bool Disabled { get; set; }
        }
        /// <summary>
        /// Person with an optional list of transactions. Because it derives from Error, a lookup
        /// can return a Person that carries an error number and message.
        /// </summary>
        public class Person : Error
        {
            public int Fk_Person { get; set; }
            public string FullName { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string Identifier { get; set; }
            public bool Active { get; set; }
            /// <summary>
            /// Not initialised, so it is null until assigned; Total handles that case.
            /// </summary>
            public List<PersonTransaction> Transactions { get; set; }
            /// <summary>
            /// Returns null, not 0, when Transactions is null or empty, so a caller can tell "no
            /// transactions" apart from a zero balance. Otherwise it sums Settlement through the
            /// nullable overload of LINQ Sum, which skips nulls. Settlements 10, null and -4 give
            /// 6; if every Settlement is null the result is 0, not null.
            /// </summary>
            public decimal? Total
            {
                get
                {
                    if (Transactions == null) return null;
                    if (Transactions.Count == 0) return null;
                    return Transactions.Sum(p => p.Settlement);
                }
            }
            /// <summary>
            /// Appends " (inactive)" only when Active is false. An inactive "X" shows as "X
            /// (inactive)"; a null FullName on an inactive person yields " (inactive)".
            /// </summary>
            public string FullNameAndStatus { get => Active ? FullName : FullName + " (inactive)"; }
            public bool Selected { get; set; }
        }

        /// <summary>
        /// One transaction line for a person. The numeric fields are nullable, so a row can lack a
        /// PLU, units, value or settlement.
        /// </summary>
        public class PersonTransaction
        {
            public int Fk_PosTransaction { get; set; }
            public DateTime TransDateTime { get; set; }
            public DateTime? PayDateTime { get; set; }
            public string Description { get; set; }
            public string TillName { get; set; }
            public int? ItemPlu { get; set; }
            public int? Units { get; set; }
            public decimal? LineValueInc { get; set; }
            public decimal? Settlement { get; set; }
            public int? Fk_Person { get; set; }
            /// <summary>
            /// Formats TransDateTime as short day name, day, short month and hour:minute using the
            /// current culture. The "h" pattern is a 12-hour clock with no AM/PM marker, so a 14:07
            /// time shows as 2:07. No year is included.
            /// </summary>
            public string Summary { get => $"{TransDateTime.ToString("ddd d MMM h:mm")}"; }

        }

        /// <summary>
        /// Gift voucher record. LinkedSales starts as an empty list rather than null.
        /// </summary>
        public class GiftVoucher
        {
            public int Fk_PosTransaction { get; set; }
            public int Fk_PosTransItem { get; set; }
            public string ItemName { get; set; }
            public string CustomerName { get; set; }
            public int? Fk_Customer { get; set; }
            public List<int> LinkedSales { get; set; } = new List<int>();
            public int? Fk_Person { get; set; }
            public string Voucher { get; set; }
            public string Purchaser { get; set; }
            public int RedeemedBySale { get; set; }
            public decimal Value { get; set; }
            public decimal Balance { get; set; }
            public DateTime SaleDateTime { get; set; }
            public DateTime? ExpiryDate { get; set; }
            public int Fk_RetailItem { get; set; }
            public decimal PriceEx { get; set; }
            public string VoucherMessage { get; set; }
            public string Note { get; set; }
            public string PurchaserEmail { get; set; }
        }
        /// <summary>
        /// Same members as GiftVoucher, but a separate type with no inheritance, so a change to one
        /// does not reach the other and the two cannot be assigned to each other.
        /// </summary>
        public class GiftVoucherSearch
        {
            public int Fk_PosTransaction { get; set; }
            public int Fk_PosTransItem { get; set; }
            public string ItemName { get; set; }
            public string CustomerName { get; set; }
            public int? Fk_Customer { get; set; }
            public List<int> LinkedSales { get; set; } = new List<int>();
            public int? Fk_Person { get; set; }
            public string Voucher { get; set; }
            public string Purchaser { get; set; }
            public int RedeemedBySale { get; set; }
            public decimal Value { get; set; }
            public decimal Balance { get; set; }
            public DateTime SaleDateTime { get; set; }
            public DateTime? ExpiryDate { get; set; }
            public int Fk_RetailItem { get; set; }
            public decimal PriceEx { get; set; }
            public string VoucherMessage { get; set; }
            public string Note { get; set; }
            public string PurchaserEmail { get; set; }
        }

        /// <summary>
        /// Commission owed on a tour booking to either a person or an account; Fk_Account and
        /// Fk_Person are both nullable.
        /// </summary>
        public class TourCommission
        {
            public int Fk_PosCommission { get; set; }
            public int Fk_PosTransaction { get; set; }
            public int Fk_TourBooking { get; set; }
            public int? Fk_Account { get; set; }
            public int? Fk_Person { get; set; }
            public int? Fk_PosTransItem_Settlement { get; set; }
            public string PersonName { get; set; }
            public string AccountName { get; set; }
            public string Note { get; set; }
            public decimal Amount { get; set; }

            /// <summary>
            /// Shows PersonName when StringEx.HasValue accepts it; otherwise it shows "Account: "
            /// followed by AccountName.
            /// </summary>
            public string Name { get => Base.Extensions.StringEx.HasValue(PersonName) ? PersonName : "Account: " + AccountName; }

            /// <summary>
            /// A settlement link above 0 means settled and gives null. A null link is treated as 0
            /// by ??, so it counts as unsettled, as do 0 and negative values. For example, Amount
            /// 25 with no link gives 25, while the same row with a positive link gives null, and so
            /// drops out of a nullable Sum.
            /// </summary>
            public decimal? Unsettled { get => (Fk_PosTransItem_Settlement ?? 0) > 0 ? null: Amount as decimal?; }
        }

        /// <summary>
        /// One row of a transaction list with its inc-tax total and status numbers.
        /// </summary>
        public class TransactionSummary
        {
            public int PK_PosTransaction { get; set; }
            public DateTime TransDateTime { get; set; }
            public string Till { get; set; }
            public string UserCode { get; set; }
            public decimal ValueInc { get; set; }
            public int StatusE { get; set; }
            public int TransTypeE { get; set; }
            public string Note { get; set; }
            public bool IsVoid { get; set; }
            public string NxGuid { get; set; }
        }
    }
}
