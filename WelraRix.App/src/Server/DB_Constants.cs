/*
 * Holds string constants grouped by class, one class per record shape, so code can write
 * DB_RetailItem.ItemID instead of a bare literal and let the compiler catch a misspelt member.
 * Apart from DB_Product._TableName, each value spells its own identifier character for character,
 * so the classes add no mapping and only fix the exact text, including case. Being const, every
 * value is copied into referencing code at compile time, and another assembly sees a changed value
 * only after it is rebuilt. The classes keep no state, define no methods and never refer to one
 * another, and recurring names such as PrimaryKey are scoped to their own class.
 */
using System;

namespace WelraRix.Server
{
    /// <summary>
    /// Constants for Database table & Column Names
    /// </summary>
    public class DB_PosTransaction
    {
        /// <summary>
        /// Members are reached as DB_PosTransaction.PosTransID and so on. Const fields are
        /// implicitly static, so no instance is needed even though the class is not declared
        /// static. Renaming an identifier makes every reference fail to compile, while editing only
        /// the quoted value compiles without error and silently changes the text every caller uses,
        /// so values need more care than names.
        /// </summary>
        public const string PosTransID = "PosTransID"; //V006 added
        /// <summary>
        /// LocationID and Fk_Location are both declared here with different text. They are separate
        /// constants, and nothing in this class says one can stand in for the other, so a caller
        /// must pick the member for the field it actually addresses.
        /// </summary>
        public const string LocationID = "LocationID"; //V006 added
        public const string AmountEx = "AmountEx"; //V006 added
        public const string AmountInc = "AmountInc"; //V006 added
        public const string CountryOrigin = "CountryOrigin"; //V006 added
        /// <summary>
        /// ExtraInfo is spelled identically here, in DB_RetailItem and in DB_RetailItem_Admission.
        /// A caller handed only the string cannot tell which class it came from.
        /// </summary>
        public const string ExtraInfo = "ExtraInfo"; //V006 added
        public const string MachineID = "MachineID"; //V006 added
        public const string PosNote = "PosNote"; //V006 added
        public const string PosStatusE = "PosStatusE"; //V006 added
        public const string PosTransE = "PosTransE"; //V006 added
        /// <summary>
        /// PosTransNum and PosTransID differ only in their last word. Code that matches names by
        /// prefix, for example StartsWith("PosTrans"), would also hit PosTransE, so exact
        /// comparison is needed to keep them apart.
        /// </summary>
        public const string PosTransNum = "PosTransNum"; //V006 added
        public const string TillName = "TillName"; //V006 added
        public const string TourCode = "TourCode"; //V006 added
        public const string TransDateTime = "TransDateTime"; //V006 added
        public const string UserCode = "UserCode"; //V006 added
        /// <summary>
        /// Void is an ordinary identifier here because the C# keyword is lowercase void. The value
        /// keeps the capital V, so the string also differs from the keyword text.
        /// </summary>
        public const string Void = "Void"; //V006 added
        public const string ZoffTransNum = "ZoffTransNum"; //V006 added
        /// <summary>
        /// "PrimaryKey" is declared in every class of this file except DB_ProductAccPrice and
        /// DB_Product_Grouping. Equal string literals are interned, so DB_PosTransaction.PrimaryKey
        /// and DB_PosTransPayment.PrimaryKey compare equal by value and by reference, and the
        /// string alone does not show which class it came from.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey"; //V006 added
        public const string DoGlSplit = "DoGlSplit"; //V006 added
        public const string Brand = "Brand"; //V006 added
        public const string MembershipProcessed = "MembershipProcessed"; //V006 added
        public const string StockProcessed = "StockProcessed"; //V006 added
        /// <summary>
        /// Every Fk_ member in this class starts with a capital F. DB_PosTransItem mixes fk_ and
        /// Fk_ prefixes, so copying a link name between the two classes by hand can change its
        /// case.
        /// </summary>
        public const string Fk_Person = "Fk_Person"; //V006 added
        /// <summary>
        /// NxID is declared with identical text in DB_PosTransaction, DB_PosTransItem,
        /// DB_PosTransPayment, DB_PosTransPayOnline, DB_ProductAvail, DB_Promotion and
        /// DB_RetailAdjustment. Code keyed on the name alone treats all of them the same.
        /// </summary>
        public const string NxID = "NxID"; //V006 added
        public const string Fk_Location = "Fk_Location"; //V006 added
        /// <summary>
        /// Fk_BusinessUnit keeps the capital F in every class of the file that declares it. Among
        /// the product-family classes, DB_Product_Agent is the one without it.
        /// </summary>
        public const string Fk_BusinessUnit = "Fk_BusinessUnit"; //V006 added
        public const string Fk_Machine = "Fk_Machine"; //V006 added
    }

    // V006 added
    public class DB_PosTransComm
    {
        /// <summary>
        /// DB_PosTransComm carries PosTransID with the same text as DB_PosTransaction.PosTransID.
        /// It has no fk_PosTransaction-style member, so that shared name is the only connection
        /// between the two classes visible here.
        /// </summary>
        public const string AccountCode = "AccountCode";
        public const string Amount = "Amount";
        public const string InvoiceNum = "InvoiceNum";
        public const string PosCommDesc = "PosCommDesc";
        /// <summary>
        /// PoscommID has a lowercase c, unlike PosTransID, PosItemID and PosPayID elsewhere. The
        /// value keeps that spelling, so an ordinal comparison with "PosCommID" fails, while an
        /// OrdinalIgnoreCase comparison matches.
        /// </summary>
        public const string PoscommID = "PoscommID";
        public const string PosTransID = "PosTransID";
        public const string PrimaryKey = "PrimaryKey";
    }
    /// <summary>
    /// DB_PosTransItem mixes link prefixes. Lowercase fk_Customer, fk_CustomerLoyalty, fk_Discount,
    /// fk_EventItem, fk_PosTransaction, fk_PosTransaction_Redeem and fk_RetailItem sit beside
    /// capitalised Fk_Person, Fk_PersonMembership, Fk_PromotionVoucher, Fk_Promotion,
    /// Fk_ItineraryComponent and Fk_GiftVoucher. Each value follows its identifier's case exactly,
    /// so callers should use the member rather than retype the prefix.
    /// </summary>
    public class DB_PosTransItem
    {
        /// <summary>
        /// PosItemID and PrimaryKey are both declared, with different text. Nothing here relates
        /// their values, so code must choose the one that matches the field it reads.
        /// </summary>
        public const string PosItemID = "PosItemID";
        public const string PrimaryKey = "PrimaryKey"; //V006 added

        // Foreign Keys
        public const string fk_Customer = "fk_Customer"; 
        public const string fk_CustomerLoyalty = "fk_CustomerLoyalty"; 
        public const string fk_Discount = "fk_Discount"; 
        public const string fk_EventItem = "fk_EventItem"; 
        /// <summary>
        /// fk_PosTransaction is a prefix of fk_PosTransaction_Redeem. A
        /// StartsWith("fk_PosTransaction") test matches both, so only exact comparison tells them
        /// apart.
        /// </summary>
        public const string fk_PosTransaction = "fk_PosTransaction"; 
        public const string fk_PosTransaction_Redeem = "fk_PosTransaction_Redeem"; 
        public const string Fk_Person = "Fk_Person"; 
        /// <summary>
        /// Fk_Person is a prefix of Fk_PersonMembership, so prefix matching meets the same trap as
        /// with the fk_PosTransaction pair above.
        /// </summary>
        public const string Fk_PersonMembership = "Fk_PersonMembership"; 
        /// <summary>
        /// Fk_PromotionVoucher begins with Fk_Promotion, the next member.
        /// StartsWith("Fk_Promotion") returns true for both.
        /// </summary>
        public const string Fk_PromotionVoucher = "Fk_PromotionVoucher"; 
        public const string Fk_Promotion = "Fk_Promotion"; 
        public const string fk_RetailItem = "fk_RetailItem"; 

        /// <summary>
        /// PosTransID and fk_PosTransaction both appear in this class as two distinct strings.
        /// Nothing here states how their values relate.
        /// </summary>
        public const string PosTransID = "PosTransID"; 
        public const string ItemID = "ItemID";  //V006 added
        /// <summary>
        /// AmountEx, AmountGst and AmountInc are separate names only. This class computes and
        /// checks nothing between them, so any arithmetic tying them together lives in the callers.
        /// </summary>
        public const string AmountEx = "AmountEx"; 
        public const string AmountGst = "AmountGst";  //V006 added
        public const string AmountInc = "AmountInc"; 
        public const string BookDateTime = "BookDateTime";  //V006 added
        public const string BookNum = "BookNum"; 
        public const string CostEx = "CostEx"; 
        public const string DiscItemID = "DiscItemID"; //V006 added
        public const string ItemDesc = "ItemDesc"; 
        public const string ItemLocationID = "ItemLocationID"; //V006 added
        public const string ItemRefNum = "ItemRefNum"; //V006 added
        public const string ItemTypeE = "ItemTypeE"; //V006 added
        public const string LedgerBatchID = "LedgerBatchID";  //V006 added
        /// <summary>
        /// PluCode here matches DB_Product.PluCode. DB_RetailItem and DB_RetailItem_Admission spell
        /// it PLUcode, and "PluCode" versus "PLUcode" differ in two letters' case, so they are
        /// unequal under ordinal comparison.
        /// </summary>
        public const string PluCode = "PluCode"; 
        /// <summary>
        /// PosItemSeqNum follows the same pattern as DB_PosTransPayment.PosPaySeqNum. The two
        /// strings differ, so a sequence field cannot be read from one class using the other's
        /// constant.
        /// </summary>
        public const string PosItemSeqNum = "PosItemSeqNum"; 
        public const string PriceEx = "PriceEx"; 
        public const string PriceInc = "PriceInc";  //V006 added
        public const string UnitCostEx = "UnitCostEx"; 
        public const string Units = "Units"; 
        public const string ConcessionCount = "ConcessionCount"; 
        public const string LineDiscountEx = "LineDiscountEx";  //V006 added
        public const string LineRounding = "LineRounding"; //V006 added
        public const string DiscountNote = "DiscountNote"; //V006 added
        public const string VoucherReference = "VoucherReference"; //V006 added
        public const string UnitsBalance_Calc = "UnitsBalance_Calc"; //V006 added
        public const string VoucherMessage = "VoucherMessage"; //V006 added
        public const string PrintCount = "PrintCount"; //V006 added
        public const string VoucherExpiry = "VoucherExpiry"; //V006 added
        /// <summary>
        /// DiscMigrated shares only the Disc prefix with DiscItemID and DiscountNote.
        /// StartsWith("Disc") matches all three.
        /// </summary>
        public const string DiscMigrated = "DiscMigrated"; //V006 added
        public const string NxID = "NxID"; //V006 added
        public const string Fk_ItineraryComponent = "Fk_ItineraryComponent"; //V006 added
        public const string Fk_GiftVoucher = "Fk_GiftVoucher"; //V006 added
    }
    /// <summary>
    /// DB_PosTransPayment declares plain names (AccountCode, PayCode, InvoiceNum) alongside
    /// Fk_Account, Fk_PosPayType and Fk_Person. The two sets coexist as separate constants, and
    /// this file gives no rule tying AccountCode to Fk_Account.
    /// </summary>
    public class DB_PosTransPayment
    {
        // Col Names
        public const string PosPayID = "PosPayID";
        public const string PosTransID = "PosTransID";
        /// <summary>
        /// AccountCode and InvoiceNum are also declared in DB_PosTransComm with identical text, so
        /// a string-keyed helper written for one class's fields accepts the other's too.
        /// </summary>
        public const string AccountCode = "AccountCode";
        public const string ForexAmount = "ForexAmount";
        public const string ForexRate = "ForexRate";
        public const string InvoiceNum = "InvoiceNum";
        public const string PayAmount = "PayAmount";
        public const string PayCode = "PayCode";
        public const string PayDateTime = "PayDateTime";
        public const string PosPaySeqNum = "PosPaySeqNum";
        /// <summary>
        /// Reference here, and the same name in DB_PosTransPayOnline, is the whole string
        /// "Reference". It does not match TxnRef, MerchantRef or MerchantReference under any
        /// comparison.
        /// </summary>
        public const string Reference = "Reference";
        public const string ReportGroup = "ReportGroup";
        public const string TxnRef = "TxnRef";
        public const string PrimaryKey = "PrimaryKey";
        public const string AuthCode = "AuthCode";
        public const string PayMethod = "PayMethod";
        public const string CardHolder = "CardHolder";
        /// <summary>
        /// MerchantRef here differs from DB_PosTransPayOnline.MerchantReference. Code that moves
        /// data between the two classes must map one name to the other itself.
        /// </summary>
        public const string MerchantRef = "MerchantRef";
        public const string Fk_Person = "Fk_Person";
        public const string Fk_Account = "Fk_Account";
        public const string NxID = "NxID"; //V006
        public const string Fk_PosPayType = "Fk_PosPayType"; //V006
    }

    /// <summary>
    /// DB_PosTransPayOnline refers back through fk_PosTransaction only. Unlike DB_PosTransPayment
    /// it has no PosTransID member, so code written against one class's link name cannot be reused
    /// for the other unchanged.
    /// </summary>
    public class DB_PosTransPayOnline
    {
        // Col names
        public const string PrimaryKey = "PrimaryKey";
        public const string fk_PosTransaction = "fk_PosTransaction";
        public const string NxID = "NxID";      
        public const string Gateway = "Gateway";
        /// <summary>
        /// CreatedDateTime, StartDateTime and CompletedDateTime are three separate names. Nothing
        /// here orders them or checks one against another.
        /// </summary>
        public const string CreatedDateTime = "CreatedDateTime";
        public const string StartDateTime = "StartDateTime";
        public const string CompletedDateTime = "CompletedDateTime";
        public const string AmountRequested = "AmountRequested";
        public const string AmountSettled = "AmountSettled";
        public const string MerchantReference = "MerchantReference";
        /// <summary>
        /// TxnData1 to TxnData3 are separate constants with no array or indexer over them. Code
        /// that loops over them must build the names itself, for example "TxnData" + 2 gives
        /// "TxnData2", which equals this group's middle value.
        /// </summary>
        public const string TxnData1 = "TxnData1";
        public const string TxnData2 = "TxnData2";
        public const string TxnData3 = "TxnData3";
        public const string Successful = "Successful";
        public const string PaymentStatus = "PaymentStatus";
        public const string Reference = "Reference";
        /// <summary>
        /// Only the field name is held here. Nothing in this file builds, parses or checks XML
        /// content.
        /// </summary>
        public const string ResponseAsXML = "ResponseAsXML";
        public const string PayMethod = "PayMethod";
        public const string RemoteBillingID = "RemoteBillingID";
        public const string RemoteTxnRef = "RemoteTxnRef";
        public const string GatewayAccount = "GatewayAccount";
    }

    /// <summary>
    /// GkContactCode and GkPriceCode start with a capital G here, while DB_Product has
    /// gkContactCode and DB_PriceSeasonOption has gkPriceCode. Each pair differs only in its first
    /// letter, so the pair is unequal under ordinal comparison and equal under OrdinalIgnoreCase.
    /// </summary>
    public class DB_PriceCode
    {
        // Col Names
        public const string PrimaryKey = "PrimaryKey"; 
        /// <summary>
        /// Because these are const, they can serve as case labels in a switch statement and as
        /// attribute arguments. A static readonly field could not.
        /// </summary>
        public const string GkContactCode = "GkContactCode"; 
        public const string PriceCode = "PriceCode"; 
        public const string PriceCodeDesc = "PriceCodeDesc"; 
        public const string MaxCommission = "MaxCommission"; 
        public const string CostAccount = "CostAccount"; //V006
        public const string LastUpdated = "LastUpdated"; 
        public const string Active = "Active"; 
        /// <summary>
        /// PriceCode and GkPriceCode are both declared. PriceCode is also the class's own name
        /// suffix, so DB_PriceCode.PriceCode is a legal and distinct member reference.
        /// </summary>
        public const string GkPriceCode = "GkPriceCode";
        /// <summary>
        /// OnlinePolicyE has the same text here as in DB_PriceOption, DB_Product,
        /// DB_Product_Grouping and DB_Product_Operator.
        /// </summary>
        public const string OnlinePolicyE = "OnlinePolicyE";                                                                                                                 
    }

    /// <summary>
    /// PlacesPerUnit here and PlacesPU in DB_PriceSeasonOption are different strings with no link
    /// declared between them. A caller copying values between the two classes must map one name to
    /// the other explicitly.
    /// </summary>
    public class DB_PriceOption
    {
        // Col Names
        public const string PrimaryKey = "PrimaryKey";
        public const string OptionCode = "OptionCode";  
        public const string OptionName = "OptionName";  
        /// <summary>
        /// Fk_Contact is capitalised here, as in DB_Product_Agent, DB_Product_Grouping,
        /// DB_Product_Operator and DB_RetailItem_Admission. DB_Product, DB_ProductGroup and
        /// DB_RetailItem use fk_Contact, so "Fk_Contact" versus "fk_Contact" decides which class's
        /// field is meant under ordinal comparison.
        /// </summary>
        public const string Fk_Contact = "Fk_Contact";  
        public const string OptionTypeE = "OptionTypeE";    
        public const string ListOrder = "ListOrder";    
        public const string PlacesPerUnit = "PlacesPerUnit";    
        public const string Active = "Active";  
        public const string CustomPricePolicyE = "CustomPricePolicyE";  
        /// <summary>
        /// OptionRptGrp1 to OptionRptGrp3 follow the same numbered pattern as TxnData1 to TxnData3.
        /// "OptionRptGrp" + 3 yields "OptionRptGrp3", matching the last member of the run.
        /// </summary>
        public const string OptionRptGrp1 = "OptionRptGrp1";    
        public const string OptionRptGrp2 = "OptionRptGrp2";    
        public const string OptionRptGrp3 = "OptionRptGrp3";    
        public const string Discountable = "Discountable";  
        public const string Commissionable = "Commissionable";  
        public const string AllowSectorFraction = "AllowSectorFraction";  
        public const string OnlineAttribs = "OnlineAttribs";  
        public const string OptionDesc = "OptionDesc";  
        public const string Certifications = "Certifications";  
        public const string RevenueCode = "RevenueCode";  
        public const string RestrictDayOfWeek = "RestrictDayOfWeek";  
        public const string RestrictTimeOfDay = "RestrictTimeOfDay";  
        public const string OnlinePolicyE = "OnlinePolicyE";  
        /// <summary>
        /// The AllowWeb, AllowAgent and AllowPartner trio is spelled identically here, in
        /// DB_Product, in its three product-family classes and in DB_Promotion, so the same strings
        /// serve all of them.
        /// </summary>
        public const string AllowWeb = "AllowWeb";  
        public const string AllowAgent = "AllowAgent";  
        public const string AllowPartner = "AllowPartner";  
        /// <summary>
        /// GroupingCode and OptionDetailList are unrelated to DB_ProductGroup.GroupCode.
        /// "GroupingCode" and "GroupCode" are different strings.
        /// </summary>
        public const string GroupingCode = "GroupingCode";  
        public const string OptionDetailList = "OptionDetailList";  
    }

    // V006 moved
    public class DB_PriceSeason
    {
        // Col Names
        public const string PrimaryKey = "PrimaryKey";
        /// <summary>
        /// DB_PriceSeason has both PrimaryKey and PriceSeasonID, and DB_PriceSeasonOption also
        /// declares PriceSeasonID. The shared text is the only connection between the two classes
        /// visible in this file.
        /// </summary>
        public const string PriceSeasonID = "PriceSeasonID";
        public const string Fk_Contact = "Fk_Contact";
        public const string SeasonCode = "SeasonCode";
        /// <summary>
        /// SeasonStart has no matching end constant in this class. Any range built from it gets its
        /// other bound elsewhere.
        /// </summary>
        public const string SeasonStart = "SeasonStart";
        public const string PriceSeasonSvrCode = "PriceSeasonSvrCode";
        public const string SeasonNote = "SeasonNote";
        public const string Active = "Active";
    }
    /// <summary>
    /// Members here are listed alphabetically, ignoring case, with the lone Fk_PriceOption set
    /// apart at the end. Declaration order does not change any const value.
    /// </summary>
    public class DB_PriceSeasonOption
    {
        // Col Names

        public const string CodeAs = "CodeAs";
        /// <summary>
        /// CodeAs and CodeOptionAs differ only by the inserted word Option. Prefix matching on
        /// "Code" would hit both.
        /// </summary>
        public const string CodeOptionAs = "CodeOptionAs";
        /// <summary>
        /// fk_PriceCode is lowercase here, while DB_ProductComponent spells the same name
        /// Fk_PriceCode and this class's other link is Fk_PriceOption with a capital F. Each link
        /// name must therefore be taken from its own class's member.
        /// </summary>
        public const string fk_PriceCode = "fk_PriceCode";
        /// <summary>
        /// gkPriceCode here and fk_PriceCode above are separate strings, and
        /// DB_PriceCode.GkPriceCode differs from this one only in its first letter's case.
        /// </summary>
        public const string gkPriceCode = "gkPriceCode";
        public const string OptionAttribs = "OptionAttribs";
        public const string OptionCode = "OptionCode";
        public const string OrderNum = "OrderNum";
        public const string PlacesPU = "PlacesPU";
        public const string PriceSeasonID = "PriceSeasonID";
        /// <summary>
        /// PriceSeasonOptionID begins with the text of PriceSeasonID's stem, but the two strings
        /// are unequal. StartsWith("PriceSeason") matches both.
        /// </summary>
        public const string PriceSeasonOptionID = "PriceSeasonOptionID";
        public const string PrimaryKey = "PrimaryKey";
        /// <summary>
        /// Three naming schemes for sector ranges appear in this file: SectorCodeFrom/SectorCodeTo
        /// here, gkSectorCodeStart/gkSectorCodeEnd in DB_ProductComponent, and
        /// SectorCodeStart/SectorCodeEnd in DB_ProductGroup. None of these six strings equals
        /// another.
        /// </summary>
        public const string SectorCodeFrom = "SectorCodeFrom";
        public const string SectorCodeTo = "SectorCodeTo";
        /// <summary>
        /// UnitCostEx here has the same text as DB_PosTransItem.UnitCostEx and
        /// DB_RetailAdjustItem.UnitCostEx. UnitCostInc, UnitPriceEx and UnitPriceInc are declared
        /// only in this class.
        /// </summary>
        public const string UnitCostEx = "UnitCostEx";
        public const string UnitCostInc = "UnitCostInc";
        public const string UnitPriceEx = "UnitPriceEx";
        public const string UnitPriceInc = "UnitPriceInc";

        // FK
        public const string Fk_PriceOption = "Fk_PriceOption";

    }

    // V001 
    // Tables are: "Product", "Product_Grouping", "Product_Operator", "Product_Agent" & "ProductAvail"
    // Constants are accessed in <DBClass>.<Table/Class>.<COLUMNNAME>
    public class DB_Product
    {
        /// <summary>
        /// _TableName is the one constant whose value differs from its identifier, giving
        /// "Product", and DB_Product is the only class with such a member. The other table names
        /// listed above therefore have no constants. No column identifier in the file starts with
        /// an underscore, so this member cannot clash with one.
        /// </summary>
        public const string _TableName = "Product";

        /// <summary>
        /// Members run alphabetically, ignoring case, from AccountCode to VoucherPromotion, then a
        /// further group from CheckinQuestionsStandard to TrackingCode2 follows outside that order.
        /// A search by eye must cover both parts.
        /// </summary>
        public const string AccountCode = "AccountCode";
        public const string Active = "Active";
        public const string AllowAgent = "AllowAgent";
        public const string AllowPartner = "AllowPartner";
        public const string AllowWeb = "AllowWeb";
        public const string Colour = "Colour";
        public const string DirectOnly = "DirectOnly";
        public const string DisplayColour = "DisplayColour";
        public const string Duration = "Duration";
        public const string EditScreenE = "EditScreenE";
        public const string EndDate = "EndDate";
        public const string ExpansionRules = "ExpansionRules";
        public const string ExportReference = "ExportReference";
        /// <summary>
        /// fk_Account and fk_Contact are lowercase here, but DB_ProductAccPrice, DB_Product_Agent,
        /// DB_Product_Grouping and DB_Product_Operator spell them Fk_Account and Fk_Contact.
        /// "fk_Account" and "Fk_Account" differ only in their first character, so they are unequal
        /// under ordinal comparison.
        /// </summary>
        public const string fk_Account = "fk_Account";
        public const string fk_Contact = "fk_Contact";
        /// <summary>
        /// gkContactCode is a prefix of gkContactCodeAcc and gkContactCodeMtk.
        /// StartsWith("gkContactCode") matches all three, so exact comparison is needed to select
        /// one.
        /// </summary>
        public const string gkContactCode = "gkContactCode";
        public const string gkContactCodeAcc = "gkContactCodeAcc";
        public const string gkContactCodeMtk = "gkContactCodeMtk";
        /// <summary>
        /// gkProdCode and ProdCode are different strings even though one ends with the other. An
        /// EndsWith("ProdCode") test would match both.
        /// </summary>
        public const string gkProdCode = "gkProdCode";
        public const string GroupType1 = "GroupType1";
        public const string GroupType2 = "GroupType2";
        public const string GroupType3 = "GroupType3";
        public const string IbisSystemCode = "IbisSystemCode";
        public const string ItineraryNote = "ItineraryNote";
        public const string KeyWords = "KeyWords";
        public const string LatLong = "LatLong";
        public const string ManagerConstraints = "ManagerConstraints";
        public const string NotifyByEmail = "NotifyByEmail";
        public const string OnlineCode = "OnlineCode";
        public const string OnlineDescription = "OnlineDescription";
        public const string OnlineName = "OnlineName";
        public const string OnlinePolicyE = "OnlinePolicyE";
        public const string PluCode = "PluCode";
        /// <summary>
        /// PrimaryKey and ProductID are both declared here. DB_ProductComponent shares only these
        /// two names with DB_Product, so those are the only names the two classes have in common.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey";
        public const string ProdAttribs = "ProdAttribs";
        public const string ProdCode = "ProdCode";
        public const string ProdDescription = "ProdDescription";
        /// <summary>
        /// ProdiCode and ProdCode differ by one letter and are separate constants.
        /// DB_Product_Operator declares both, while DB_Product_Agent and DB_Product_Grouping
        /// declare ProdCode only.
        /// </summary>
        public const string ProdiCode = "ProdiCode";
        public const string ProdName = "ProdName";
        public const string ProdRevision = "ProdRevision";
        public const string ProdSvrCode = "ProdSvrCode";
        public const string ProdTimes = "ProdTimes";
        public const string ProdTypeE = "ProdTypeE";
        public const string ProductID = "ProductID";
        public const string Region = "Region";
        public const string RestrictDays = "RestrictDays";
        public const string RestrictTimes = "RestrictTimes";
        /// <summary>
        /// Sk_Product_Transport carries an Sk_ prefix rather than Fk_. It appears with identical
        /// text in DB_Product, DB_Product_Agent, DB_Product_Grouping and DB_Product_Operator.
        /// </summary>
        public const string Sk_Product_Transport = "Sk_Product_Transport";
        public const string StartDate = "StartDate";
        public const string TimeBlocks = "TimeBlocks";
        public const string VoucherPrintRules = "VoucherPrintRules";
        public const string VoucherPromotion = "VoucherPromotion";
        public const string CheckinQuestionsStandard = "CheckinQuestionsStandard";
        public const string CheckinQuestionsPerson = "CheckinQuestionsPerson";
        public const string DepositRule = "DepositRule";
        /// <summary>
        /// EditScreenE, ProdAttribs, ProdRevision, ProdSvrCode, ProductID, VoucherPromotion and the
        /// gk names above appear in none of DB_Product_Agent, DB_Product_Grouping or
        /// DB_Product_Operator. Code that copies between DB_Product and those classes must skip
        /// them.
        /// </summary>
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
        public const string OnlineDescShort = "OnlineDescShort";
        public const string TrackingCode1 = "TrackingCode1";
        public const string TrackingCode2 = "TrackingCode2";
    }

    // V003 - added
    public class DB_ProductAccPrice
    {
        /// <summary>
        /// DB_ProductAccPrice declares only Fk_Account and has no PrimaryKey. Its capital F differs
        /// from DB_Product.fk_Account, so the two compare unequal under ordinal comparison.
        /// </summary>
        public const string Fk_Account = "Fk_Account";
    }

    // V006 - added new table
    public class DB_ProductAvail
    {
        public const string PrimaryKey = "PrimaryKey";
        /// <summary>
        /// fk_Product names the product link with a lowercase prefix, and DB_ProductAvailPromo
        /// names its own link fk_ProductAvail. Both follow the same lowercase style, unlike the
        /// capitalised links in DB_PromotionSeries.
        /// </summary>
        public const string fk_Product = "fk_Product";
        public const string ProdDateTime = "ProdDateTime";
        public const string DepartureKey = "DepartureKey";
        /// <summary>
        /// PromoCode is spelled identically here, in DB_ProductAvailPromo and in DB_Promotion, so a
        /// helper keyed on that string cannot tell the three apart.
        /// </summary>
        public const string PromoCode = "PromoCode";
        public const string OptionCode = "OptionCode";
        public const string PlacesAvail = "PlacesAvail";
        public const string PlacesTaken = "PlacesTaken";
        public const string DefaultPrice = "DefaultPrice";
        public const string Active = "Active";
        public const string NxID = "NxID";
        /// <summary>
        /// Only the field name is held here. Nothing in this file builds, parses or checks JSON.
        /// </summary>
        public const string PriceOptionJSON = "PriceOptionJSON";
    }

    public class DB_ProductAvailPromo
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string fk_ProductAvail = "fk_ProductAvail";
        /// <summary>
        /// fk_Promotion is lowercase here, while DB_PosTransItem and DB_PromotionSeries declare
        /// Fk_Promotion. The two spellings are unequal under ordinal comparison.
        /// </summary>
        public const string fk_Promotion = "fk_Promotion";
        public const string PromoCode = "PromoCode";
        public const string PromoPrice = "PromoPrice";
    }

    // V006 - added
    public class DB_ProductComponent
    {
        /// <summary>
        /// Primary, Required and Priority are ordinary C# identifiers, not keywords, so they need
        /// no @ escape, and their values are the plain words.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey"; 
        public const string ProdComp = "ProdComp"; 
        public const string ComponentName = "ComponentName"; 
        public const string Primary = "Primary"; 
        public const string Required = "Required"; 
        public const string ReportPax = "ReportPax"; 
        public const string Priority = "Priority"; 
        public const string Fk_Service = "Fk_Service"; 
        /// <summary>
        /// Fk_PriceCode is capitalised here but lowercase as fk_PriceCode in DB_PriceSeasonOption.
        /// </summary>
        public const string Fk_PriceCode = "Fk_PriceCode"; 
        public const string TimeOffset = "TimeOffset"; 
        public const string TimeSensitivity = "TimeSensitivity"; 
        public const string gkSectorCodeStart = "gkSectorCodeStart"; 
        public const string gkSectorCodeEnd = "gkSectorCodeEnd"; 
        public const string RevenueSplit = "RevenueSplit"; 
        public const string OperatorNote = "OperatorNote"; 
        public const string ProductID = "ProductID"; 
    }

    // V009 - added
    public class DB_ProductGroup
    {
        /// <summary>
        /// GroupCode, Name, GroupTypeE, Fk_BusinessUnit, Description and Active also appear with
        /// identical text in DB_RetailGroup. A caller passing a bare string cannot tell which group
        /// class it came from.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey";
        public const string GroupCode = "GroupCode";
        public const string Name = "Name";
        public const string GroupTypeE = "GroupTypeE";
        /// <summary>
        /// fk_Contact is lowercase here, matching DB_Product and DB_RetailItem but not
        /// DB_PriceOption or the product-family classes, which use Fk_Contact.
        /// </summary>
        public const string fk_Contact = "fk_Contact";
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
        public const string Description = "Description";
        /// <summary>
        /// Grouping1 has no Grouping2 or Grouping3 counterpart in this class, unlike the numbered
        /// GroupType1 to GroupType3 in DB_Product.
        /// </summary>
        public const string Grouping1 = "Grouping1";
        public const string SectorCodeStart = "SectorCodeStart";
        public const string SectorCodeEnd = "SectorCodeEnd";
        public const string OnlineAttribs = "OnlineAttribs";
        public const string UsageE = "UsageE";
        public const string Active = "Active";
    }      
    
    // V006 - added
    public class DB_ProductOnline
    {
        /// <summary>
        /// DB_ProductOnline declares PrimaryKey but no Fk_ or fk_ member, so no link name to
        /// another class appears here.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey";
        public const string FitEmailTemplate = "FitEmailTemplate";
        public const string AgentEmailTemplate = "AgentEmailTemplate";
        public const string ThankyouEmail = "ThankyouEmail";
        public const string ReminderEmail = "ReminderEmail";
        /// <summary>
        /// OnlineGroup1 and OnlineGroup2 form a numbered pair. "OnlineGroup" + 2 gives
        /// "OnlineGroup2", the only other member of the run.
        /// </summary>
        public const string OnlineGroup1 = "OnlineGroup1";
        public const string OnlineGroup2 = "OnlineGroup2";
        /// <summary>
        /// IncreasePlacesRule, DecreasePlacesRule and EditDetailsRule share the Rule suffix. An
        /// EndsWith("Rule") test matches all three here, and also DB_Product.DepositRule.
        /// </summary>
        public const string IncreasePlacesRule = "IncreasePlacesRule";
        public const string DecreasePlacesRule = "DecreasePlacesRule";
        public const string EditDetailsRule = "EditDetailsRule";
    }         
    
    // V006 - added
    public class DB_Product_Agent
    {
        /// <summary>
        /// DB_Product_Agent repeats a subset of DB_Product's names with identical text, except
        /// Fk_Contact and Fk_Account, which are capitalised here but lowercase in DB_Product. A
        /// value read through one class's constant can only be matched to the other's through these
        /// two exceptions.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey";                                                                                                        
        public const string ProdCode = "ProdCode";                                                                                                            
        public const string ProdName = "ProdName";                                                                                                            
        public const string ProdTypeE = "ProdTypeE";                                                                                                          
        public const string Fk_Contact = "Fk_Contact";                                                                                                        
        public const string Fk_Account = "Fk_Account";                                                                                                        
        public const string KeyWords = "KeyWords";                                                                                                            
        public const string Region = "Region";                                                                                                                
        public const string GroupType1 = "GroupType1";                                                                                                        
        public const string GroupType2 = "GroupType2";                                                                                                        
        public const string GroupType3 = "GroupType3";                                                                                                        
        public const string Duration = "Duration";                                                                                                            
        public const string VoucherPrintRules = "VoucherPrintRules";                                                                                          
        public const string ProdTimes = "ProdTimes";                                                                                                          
        public const string ItineraryNote = "ItineraryNote";                                                                                                  
        public const string ProdDescription = "ProdDescription";                                                                                              
        public const string ExportReference = "ExportReference";                                                                                              
        /// <summary>
        /// IbisSystemCode here matches DB_Product and DB_Product_Operator, while
        /// DB_Product_Grouping does not declare it.
        /// </summary>
        public const string IbisSystemCode = "IbisSystemCode";                                                                                                
        public const string Active = "Active";                                                                                                                
        public const string NotifyByEmail = "NotifyByEmail";                                                                                                  
        public const string AllowAgent = "AllowAgent";                                                                                                        
        public const string AllowPartner = "AllowPartner";                                                                                                    
        public const string AllowWeb = "AllowWeb";                                                                                                            
        public const string CheckinQuestionsPerson = "CheckinQuestionsPerson";                                                                                
        public const string CheckinQuestionsStandard = "CheckinQuestionsStandard";                                                                            
        public const string DepositRule = "DepositRule";                                                                                                      
        public const string EndDate = "EndDate";                                                                                                              
        public const string OnlineCode = "OnlineCode";                                                                                                        
        public const string OnlineDescShort = "OnlineDescShort";                                                                                              
        public const string RestrictDays = "RestrictDays";                                                                                                    
        public const string Sk_Product_Transport = "Sk_Product_Transport";                                                                                    
        public const string StartDate = "StartDate";                                                                                                          
        public const string TimeBlocks = "TimeBlocks";                                                                                                        
        public const string TrackingCode1 = "TrackingCode1";                                                                                                  
        public const string TrackingCode2 = "TrackingCode2";                                                                                                  
    }

    // V006 - added
    public class DB_Product_Grouping
    {
        /// <summary>
        /// DB_Product_Grouping has no PrimaryKey member, unlike DB_Product_Agent and
        /// DB_Product_Operator. Apart from the capitalised Fk_Contact and Fk_Account, every name
        /// here also appears in DB_Product with the same text.
        /// </summary>
        public const string ProdName = "ProdName";                                                                                                        
        public const string ProdCode = "ProdCode";                                                                                                        
        public const string ProdTypeE = "ProdTypeE";                                                                                                      
        public const string Fk_Contact = "Fk_Contact";                                                                                                    
        public const string Fk_Account = "Fk_Account";                                                                                                    
        public const string OnlinePolicyE = "OnlinePolicyE";                                                                                              
        public const string DirectOnly = "DirectOnly";                                                                                                    
        public const string PluCode = "PluCode";                                                                                                          
        public const string AllowAgent = "AllowAgent";                                                                                                    
        public const string AllowPartner = "AllowPartner";                                                                                                
        public const string AllowWeb = "AllowWeb";                                                                                                        
        public const string CheckinQuestionsPerson = "CheckinQuestionsPerson";                                                                            
        public const string CheckinQuestionsStandard = "CheckinQuestionsStandard";                                                                        
        public const string DepositRule = "DepositRule";                                                                                                  
        public const string EndDate = "EndDate";                                                                                                          
        public const string ExportReference = "ExportReference";                                                                                          
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";                                                                                          
        public const string OnlineDescShort = "OnlineDescShort";                                                                                          
        public const string RestrictDays = "RestrictDays";                                                                                                
        public const string Sk_Product_Transport = "Sk_Product_Transport";                                                                                
        public const string StartDate = "StartDate";                                                                                                      
        public const string TimeBlocks = "TimeBlocks";                                                                                                    
        public const string TrackingCode1 = "TrackingCode1";                                                                                              
        public const string TrackingCode2 = "TrackingCode2";                                                                                              
        public const string GroupType1 = "GroupType1";                                                                                                    
        public const string GroupType2 = "GroupType2";                                                                                                    
        public const string GroupType3 = "GroupType3";                                                                                                    
        /// <summary>
        /// DisplayColour and Colour are both declared here. DB_Product_Operator declares only
        /// Colour, so a copy from this class to that one has no target for DisplayColour.
        /// </summary>
        public const string DisplayColour = "DisplayColour";                                                                                              
        public const string Colour = "Colour";                                                                                                            
        public const string RestrictTimes = "RestrictTimes";                                                                                              
        public const string ExpansionRules = "ExpansionRules";                                                                                            
        public const string ManagerConstraints = "ManagerConstraints";                                                                                    
        public const string KeyWords = "KeyWords";                                                                                                        
        public const string Region = "Region";                                                                                                            
        public const string Duration = "Duration";                                                                                                        
        public const string ProdTimes = "ProdTimes";                                                                                                      
        public const string VoucherPrintRules = "VoucherPrintRules";                                                                                      
        public const string OnlineName = "OnlineName";                                                                                                    
        public const string ProdDescription = "ProdDescription";                                                                                          
        public const string OnlineDescription = "OnlineDescription";                                                                                      
        public const string NotifyByEmail = "NotifyByEmail";                                                                                              
        public const string LatLong = "LatLong";                                                                                                          
        public const string ItineraryNote = "ItineraryNote";                                                                                              
        public const string Active = "Active";      
    }

    // V006 - added
    public class DB_Product_Operator
    {
        /// <summary>
        /// Every name in DB_Product_Operator also appears in DB_Product, with Fk_Contact and
        /// Fk_Account again capitalised. Among the product-family classes, only this one and
        /// DB_Product declare ProdiCode.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey";                                                                                                    
        public const string ProdCode = "ProdCode";                                                                                                        
        public const string ProdName = "ProdName";                                                                                                        
        public const string ProdTypeE = "ProdTypeE";                                                                                                      
        public const string Fk_Contact = "Fk_Contact";                                                                                                    
        public const string Fk_Account = "Fk_Account";                                                                                                    
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";                                                                                          
        public const string Region = "Region";                                                                                                            
        public const string GroupType1 = "GroupType1";                                                                                                    
        public const string GroupType2 = "GroupType2";                                                                                                    
        public const string GroupType3 = "GroupType3";                                                                                                    
        public const string ProdDescription = "ProdDescription";                                                                                          
        public const string PluCode = "PluCode";                                                                                                          
        public const string ExportReference = "ExportReference";                                                                                          
        public const string Duration = "Duration";                                                                                                        
        public const string RestrictTimes = "RestrictTimes";                                                                                              
        public const string RestrictDays = "RestrictDays";                                                                                                
        public const string Colour = "Colour";                                                                                                            
        public const string StartDate = "StartDate";                                                                                                      
        public const string EndDate = "EndDate";                                                                                                          
        public const string TimeBlocks = "TimeBlocks";                                                                                                    
        public const string Sk_Product_Transport = "Sk_Product_Transport";                                                                                
        public const string ManagerConstraints = "ManagerConstraints";                                                                                    
        public const string OnlinePolicyE = "OnlinePolicyE";                                                                                              
        public const string OnlineName = "OnlineName";                                                                                                    
        public const string OnlineDescription = "OnlineDescription";                                                                                      
        public const string ExpansionRules = "ExpansionRules";                                                                                            
        public const string ItineraryNote = "ItineraryNote";                                                                                              
        public const string ProdTimes = "ProdTimes";                                                                                                      
        public const string KeyWords = "KeyWords";                                                                                                        
        public const string LatLong = "LatLong";                                                                                                          
        public const string DirectOnly = "DirectOnly";                                                                                                    
        public const string IbisSystemCode = "IbisSystemCode";                                                                                            
        public const string AllowWeb = "AllowWeb";                                                                                                        
        public const string AllowAgent = "AllowAgent";                                                                                                    
        public const string AllowPartner = "AllowPartner";                                                                                                
        public const string VoucherPrintRules = "VoucherPrintRules";                                                                                      
        public const string NotifyByEmail = "NotifyByEmail";                                                                                              
        public const string OnlineDescShort = "OnlineDescShort";                                                                                          
        public const string DepositRule = "DepositRule";                                                                                                  
        public const string CheckinQuestionsStandard = "CheckinQuestionsStandard";                                                                        
        public const string CheckinQuestionsPerson = "CheckinQuestionsPerson";                                                                            
        public const string Active = "Active";                                                                                                            
        public const string OnlineCode = "OnlineCode";                                                                                                    
        /// <summary>
        /// ProdiCode is the one member separating this class's name set from DB_Product_Agent's
        /// beyond the extra layout and online fields.
        /// </summary>
        public const string ProdiCode = "ProdiCode";                                                                                                      
        public const string TrackingCode1 = "TrackingCode1";                                                                                              
        public const string TrackingCode2 = "TrackingCode2";                                                                                              
    }

    // V009 added
    public class DB_Promotion
    {
        /// <summary>
        /// DB_Promotion declares two start/end pairs, ValidUseStartDate/ValidUseEndDate and
        /// ValidProductStartDate/ValidProductEndDate, plus MinimumPlaces/MaximumPlaces. They are
        /// separate constants, and nothing here orders or checks them against each other.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey";
        public const string Name = "Name";
        public const string PromoCode = "PromoCode";
        public const string PromoTypeE = "PromoTypeE";
        public const string Rate = "Rate";
        public const string Description = "Description";
        public const string ReportGroup = "ReportGroup";
        public const string ValidUseStartDate = "ValidUseStartDate";
        public const string ValidUseEndDate = "ValidUseEndDate";
        /// <summary>
        /// ValidUseCount shares the ValidUse prefix with the two date members above.
        /// StartsWith("ValidUse") matches all three.
        /// </summary>
        public const string ValidUseCount = "ValidUseCount";
        public const string RequiresVoucher = "RequiresVoucher";
        public const string AutoApply = "AutoApply";
        public const string AllowWeb = "AllowWeb";
        public const string AllowPartner = "AllowPartner";
        public const string AllowAgent = "AllowAgent";
        public const string ValidProductStartDate = "ValidProductStartDate";
        public const string ValidProductEndDate = "ValidProductEndDate";
        public const string ForwardBookingDays = "ForwardBookingDays";
        public const string TimeOfDayRange = "TimeOfDayRange";
        public const string DayWeekRange = "DayWeekRange";
        public const string MaximumPlaces = "MaximumPlaces";
        public const string MinimumPlaces = "MinimumPlaces";
        public const string MaximumDiscount = "MaximumDiscount";
        /// <summary>
        /// ProductConstraints, ItemConstraints and PluCodeRange are field names only. Any format of
        /// their contents is handled outside this class.
        /// </summary>
        public const string ProductConstraints = "ProductConstraints";
        public const string ItemConstraints = "ItemConstraints";
        /// <summary>
        /// PluCodeRange starts with the PluCode spelling used in DB_Product, not the PLUcode
        /// spelling of DB_RetailItem.
        /// </summary>
        public const string PluCodeRange = "PluCodeRange";
        public const string NxID = "NxID";
        public const string Active = "Active";
    }
    /// <summary>
    /// Fk_Promotion with a capital F matches DB_PosTransItem.Fk_Promotion, while
    /// DB_ProductAvailPromo uses fk_Promotion. Fk_Account here matches
    /// DB_PosTransPayment.Fk_Account.
    /// </summary>
    public class DB_PromotionSeries
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string Fk_Promotion = "Fk_Promotion";
        public const string ValidityDays = "ValidityDays";
        public const string Fk_Account = "Fk_Account";
        /// <summary>
        /// VoucherText and VoucherCaption share only the Voucher prefix. StartsWith("Voucher")
        /// would also match both of them together.
        /// </summary>
        public const string VoucherText = "VoucherText";
        public const string PrivateNote = "PrivateNote";
        public const string VoucherCaption = "VoucherCaption";

    }

    // V001 - new
    public class DB_Resource
    {
        /// <summary>
        /// DB_Resource declares no Fk_ or fk_ member. MaxPlaces here differs from
        /// DB_Promotion.MaximumPlaces.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey";
        public const string ResourceName = "ResourceName";
        public const string ResourceTypeE = "ResourceTypeE";
        public const string MaxPlaces = "MaxPlaces";
        public const string UseOrder = "UseOrder";
        public const string DisplayGroup = "DisplayGroup";
        public const string ResGroup = "ResGroup";
        public const string Active = "Active";
    }

    // V006
    public class DB_RetailAdjustItem
    {
        public const string PrimaryKey = "PrimaryKey";
        /// <summary>
        /// ItemID is spelled identically here, in DB_PosTransItem, DB_RetailItem and
        /// DB_RetailItemLocation.
        /// </summary>
        public const string ItemID = "ItemID";
        public const string UnitsOriginal = "UnitsOriginal";
        public const string Units = "Units";
        public const string UnitCostEx = "UnitCostEx";
        public const string ItemLocationID = "ItemLocationID";
        /// <summary>
        /// LedgerBatchID has the same text here, in DB_RetailAdjustment and in DB_PosTransItem.
        /// </summary>
        public const string LedgerBatchID = "LedgerBatchID";
        /// <summary>
        /// fk_RetailAdjustment uses a lowercase prefix, as do the fk_ links in DB_RetailAdjustment
        /// and DB_RetailGroupItem.
        /// </summary>
        public const string fk_RetailAdjustment = "fk_RetailAdjustment";
    }

    // V006
    public class DB_RetailAdjustment
    {
        public const string PrimaryKey = "PrimaryKey";
        /// <summary>
        /// fk_Location is lowercase here, while DB_PosTransaction and DB_RetailItemLocation spell
        /// it Fk_Location, so the right spelling depends on the class being addressed.
        /// </summary>
        public const string fk_Location = "fk_Location";
        public const string AdjustmentDate = "AdjustmentDate";
        public const string AdjustmentStatusE = "AdjustmentStatusE";
        public const string AdjustmentNote = "AdjustmentNote";
        public const string UserCode = "UserCode";
        public const string AdjustmentTypeE = "AdjustmentTypeE";
        /// <summary>
        /// UnitsTotal is declared only here. DB_RetailAdjustItem uses Units and UnitsOriginal,
        /// which are different strings.
        /// </summary>
        public const string UnitsTotal = "UnitsTotal";
        public const string NxID = "NxID";
        /// <summary>
        /// LastEditDateTime is spelled identically here, in DB_RetailItem and in
        /// DB_RetailItem_Admission.
        /// </summary>
        public const string LastEditDateTime = "LastEditDateTime";
        public const string fk_RetailPurchase = "fk_RetailPurchase";
        public const string LedgerBatchID = "LedgerBatchID";
    }
    // V006
    public class DB_RetailGroup
    {
        /// <summary>
        /// The member set of this class matches DB_ProductGroup's except for the sector, grouping,
        /// contact, online and usage names that only DB_ProductGroup declares.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey";
        public const string GroupCode = "GroupCode";
        public const string Name = "Name";
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
        public const string Description = "Description";
        public const string Active = "Active";
        public const string GroupTypeE = "GroupTypeE";
    }

    // V006
    public class DB_RetailGroupItem
    {
        public const string Active = "Active";
        /// <summary>
        /// fk_RetailGroup and fk_RetailItem are both lowercase, and fk_RetailItem matches
        /// DB_PosTransItem.fk_RetailItem exactly.
        /// </summary>
        public const string fk_RetailGroup = "fk_RetailGroup";
        public const string fk_RetailItem = "fk_RetailItem";
        public const string PrimaryKey = "PrimaryKey";
    }

    // V006
    public class DB_RetailItem
    {
        /// <summary>
        /// Members run alphabetically, ignoring case, from Active to VoucherTemplateID, with
        /// Fk_BusinessUnit added after that run. Lowercase fk_Contact and fk_LoyaltyProgram sit
        /// next to capitalised Fk_Membership, so each prefix must be taken from its own member.
        /// </summary>
        public const string Active = "Active";
        public const string AllowCommission = "AllowCommission";
        public const string AllowDiscount = "AllowDiscount";
        public const string AllowNoGst = "AllowNoGst";
        public const string BarCode = "BarCode";
        public const string BuildItemPLU = "BuildItemPLU";
        public const string ConcessionCount = "ConcessionCount";
        public const string CostEx = "CostEx";
        public const string CostExAvg = "CostExAvg";
        public const string DocketPrinterID = "DocketPrinterID";
        public const string ExtraInfo = "ExtraInfo";
        public const string ExtraInfoRequired = "ExtraInfoRequired";
        public const string fk_Contact = "fk_Contact";
        public const string fk_LoyaltyProgram = "fk_LoyaltyProgram";
        public const string Fk_Membership = "Fk_Membership";
        public const string gkContactCode = "gkContactCode";
        public const string GlCodePurchase = "GlCodePurchase";
        public const string GlCodeSale = "GlCodeSale";
        public const string IsAddon = "IsAddon";
        public const string ItemAttribs = "ItemAttribs";
        public const string ItemDesc = "ItemDesc";
        public const string ItemGroup = "ItemGroup";
        /// <summary>
        /// ItemID and PrimaryKey are separate constants in this class. Other classes in this file
        /// that declare ItemID use the same text.
        /// </summary>
        public const string ItemID = "ItemID";
        public const string ItemTypeE = "ItemTypeE";
        public const string LastEditDateTime = "LastEditDateTime";
        public const string ListOrder = "ListOrder";
        public const string MinUnits = "MinUnits";
        public const string OnlineDescription = "OnlineDescription";
        public const string OnlineName = "OnlineName";
        public const string OrderMultiple = "OrderMultiple";
        /// <summary>
        /// PLUcode here and in DB_RetailItem_Admission differs in case from PluCode in
        /// DB_PosTransItem, DB_Product, DB_Product_Grouping and DB_Product_Operator.
        /// </summary>
        public const string PLUcode = "PLUcode";
        public const string PostageCosts = "PostageCosts";
        public const string PriceEx = "PriceEx";
        public const string PriceInc = "PriceInc";
        public const string PriceTypeE = "PriceTypeE";
        public const string PrimaryKey = "PrimaryKey";
        public const string PrintRuleE = "PrintRuleE";
        public const string SellOnline = "SellOnline";
        public const string StoreCC = "StoreCC";
        public const string SubGroup = "SubGroup";
        public const string SupplierCode = "SupplierCode";
        public const string TaxRuleE = "TaxRuleE";
        public const string TrackingCode1 = "TrackingCode1";
        public const string TrackingCode2 = "TrackingCode2";
        public const string VoucherDescription = "VoucherDescription";
        public const string VoucherTemplateID = "VoucherTemplateID";
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
    }

    // V006
    public class DB_RetailItemLocation
    {
        /// <summary>
        /// ItemLocationID in DB_PosTransItem and DB_RetailAdjustItem is a different string from
        /// every member here, including Fk_Location and ItemID.
        /// </summary>
        public const string Fk_Location = "Fk_Location";
        public const string PrimaryKey = "PrimaryKey";
        public const string UnitsCurrent = "UnitsCurrent";
        public const string ItemID = "ItemID";
    }

    /// <summary>
    /// Every name in DB_RetailItem_Admission also appears in DB_RetailItem, except that Fk_Contact
    /// is capitalised here while DB_RetailItem has fk_Contact.
    /// </summary>
    public class DB_RetailItem_Admission
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string PLUcode = "PLUcode";
        public const string ItemDesc = "ItemDesc";
        public const string Fk_Contact = "Fk_Contact";
        public const string ItemTypeE = "ItemTypeE";
        public const string SupplierCode = "SupplierCode";
        public const string GlCodeSale = "GlCodeSale";
        public const string BuildItemPLU = "BuildItemPLU";
        public const string ItemGroup = "ItemGroup";
        public const string SubGroup = "SubGroup";
        public const string PriceTypeE = "PriceTypeE";
        public const string ExtraInfo = "ExtraInfo";
        public const string ExtraInfoRequired = "ExtraInfoRequired";
        public const string Fk_BusinessUnit = "Fk_BusinessUnit";
        public const string Fk_Membership = "Fk_Membership";
        public const string LastEditDateTime = "LastEditDateTime";
        public const string TaxRuleE = "TaxRuleE";
        public const string SellOnline = "SellOnline";
        public const string OnlineName = "OnlineName";
        public const string ListOrder = "ListOrder";
        public const string VoucherTemplateID = "VoucherTemplateID";
        public const string OnlineDescription = "OnlineDescription";
        public const string VoucherDescription = "VoucherDescription";
        public const string TrackingCode1 = "TrackingCode1";
        public const string TrackingCode2 = "TrackingCode2";
        public const string PriceEx = "PriceEx";
        public const string PriceInc = "PriceInc";
        public const string AllowDiscount = "AllowDiscount";
        /// <summary>
        /// Active is declared with this same text across the price, product, promotion, resource
        /// and retail classes of the file, and in none of the DB_PosTrans classes.
        /// </summary>
        public const string Active = "Active";
    }
}
