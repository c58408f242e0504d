/*
 * Holds, per class, string constants that name parts of the database schema, so callers can write
 * DB_Person.Email instead of typing the text "Email". Each constant holds its own identifier as
 * its value, except DB_Contact._TableName, which holds "Contact". The classes share no state, call
 * nothing and have no instance members, so no call order applies. The same column text recurs
 * across classes, and the prefix casing varies (Fk_ against fk_), so callers must rely on the
 * exact string a class gives, not on a naming pattern. Because these are const, other assemblies
 * that use them keep the old text until they are rebuilt.
 */
namespace WelraRix.Server {

  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Checkin {
    /// <summary>
    /// Constants here run in case-insensitive alphabetical order of their text. Order has no effect
    /// on any value, so a new name can go anywhere. All three references in this class use the
    /// capital Fk_ prefix.
    /// </summary>
    public const string CompletedDateTime = "CompletedDateTime"; 
    public const string Fk_Person = "Fk_Person"; 
    public const string Fk_SignedAgreement = "Fk_SignedAgreement"; 
    public const string Fk_TourBooking = "Fk_TourBooking"; 
    /// <summary>
    /// NxID has identical text in several classes, among them DB_Customer, DB_Event, DB_Flight and
    /// DB_Person. They are separate members with equal strings, so DB_Checkin.NxID ==
    /// DB_Person.NxID is true.
    /// </summary>
    public const string NxID = "NxID"; 
    public const string OptionCode = "OptionCode"; 
    public const string PrimaryKey = "PrimaryKey"; 
    public const string StartedDateTime = "StartedDateTime"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_CommunicationTask {
    public const string CompletedDateTime = "CompletedDateTime"; 
    public const string Fk_EmailTemplate = "Fk_EmailTemplate"; 
    /// <summary>
    /// "Fk_Person" is a prefix of both "Fk_PersonMembership" and "Fk_PersonMembershipPerson", so a
    /// StartsWith("Fk_Person") test in this class matches three names, not one.
    /// </summary>
    public const string Fk_Person = "Fk_Person"; 
    public const string Fk_PersonMembership = "Fk_PersonMembership"; 
    public const string Fk_PersonMembershipPerson = "Fk_PersonMembershipPerson"; 
    public const string Fk_PosTransaction = "Fk_PosTransaction"; 
    public const string Fk_TourBooking = "Fk_TourBooking"; 
    /// <summary>
    /// Four names in this class end in DateTime: CompletedDateTime, LastTriedDateTime,
    /// RegisteredDateTime and SendDateTime. A suffix search for "DateTime" returns all four.
    /// </summary>
    public const string LastTriedDateTime = "LastTriedDateTime"; 
    public const string ParamString = "ParamString"; 
    public const string PrimaryKey = "PrimaryKey"; 
    public const string RegisteredDateTime = "RegisteredDateTime"; 
    public const string Result = "Result"; 
    public const string SendDateTime = "SendDateTime"; 
    public const string ServerVersion = "ServerVersion"; 
    public const string Signature = "Signature"; 
    public const string TryCount = "TryCount"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Contact {
    /// <summary>
    /// Of all the classes here, only DB_Contact carries a table name. Its value equals the class
    /// name without the DB_ prefix. The leading underscore sets it apart from the column constants,
    /// none of which begin with one.
    /// </summary>
    public const string _TableName = "Contact"; 
    /// <summary>
    /// Unlike the sorted classes, this one puts PrimaryKey first after the table name. Order still
    /// carries no meaning for the values.
    /// </summary>
    public const string PrimaryKey = "PrimaryKey"; 
    public const string ContactCode = "ContactCode"; 
    /// <summary>
    /// ContactName and ContactNames further down differ by one trailing letter. Picking the wrong
    /// one still compiles; only the text passed to the query changes.
    /// </summary>
    public const string ContactName = "ContactName"; 
    public const string Phone1 = "Phone1"; 
    public const string Phone2 = "Phone2"; 
    public const string Mobile = "Mobile"; 
    public const string Email = "Email"; 
    public const string Website = "Website"; 
    public const string Active = "Active"; 
    /// <summary>
    /// The address names run Addr1, Addr1b, Addr2, Addr3, Addr4. A loop that builds "Addr" + i for
    /// i from 1 to 4 yields four of the five and leaves out Addr1b.
    /// </summary>
    public const string Addr1 = "Addr1"; 
    public const string Addr1b = "Addr1b"; 
    public const string Addr2 = "Addr2"; 
    public const string Addr3 = "Addr3"; 
    public const string Addr4 = "Addr4"; 
    public const string Country = "Country"; 
    public const string ContactNames = "ContactNames"; 
    public const string ContactGroup = "ContactGroup"; 
    public const string ContactNote = "ContactNote"; 
    public const string RetailTypeE = "RetailTypeE"; 
    public const string TimeZone = "TimeZone"; 
    public const string Brand = "Brand"; 
    public const string OnlineRegion = "OnlineRegion"; 
    public const string OnlineName = "OnlineName"; 
    public const string IbisSystemCode = "IbisSystemCode"; 
    public const string Internal = "Internal"; 
    public const string OperatorTypeE = "OperatorTypeE"; 
    public const string LastEditDateTime = "LastEditDateTime"; 
    /// <summary>
    /// TrackingCode1 and TrackingCode2 have the same text in DB_FinanceCode. There they sit beside
    /// Tracking1Override and Tracking2Override, whose text drops the word Code.
    /// </summary>
    public const string TrackingCode1 = "TrackingCode1"; 
    public const string TrackingCode2 = "TrackingCode2"; 
    public const string NotTaxRegistered = "NotTaxRegistered"; 
    public const string ExportReference = "ExportReference"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_CreditCardStore {
    /// <summary>
    /// Like DB_Customer, DB_CustomerLoyalty, DB_CustomerMember, DB_GeneralLedgerSplit,
    /// DB_ManagerProduct and DB_MutexLock, this class declares no PrimaryKey constant. The four
    /// names below are the whole class.
    /// </summary>
    public const string Fk_Person = "Fk_Person"; 
    public const string Fk_BusinessUnit = "Fk_BusinessUnit"; 
    public const string Gateway = "Gateway"; 
    public const string GatewayAccount = "GatewayAccount"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Customer {
    /// <summary>
    /// DB_Customer and DB_CustomerMember declare the same three names with the same text, so
    /// DB_Customer.UpdatePerson == DB_CustomerMember.UpdatePerson. They remain separate members,
    /// and either can change without the other.
    /// </summary>
    public const string Fk_Person = "Fk_Person"; 
    public const string NxID = "NxID"; 
    public const string UpdatePerson = "UpdatePerson"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_CustomerLoyalty {
    /// <summary>
    /// The single name here, Fk_PersonMembership, has a mirror in
    /// DB_PersonMembership.Fk_CustomerLoyalty. The two texts differ, so each class's constant
    /// serves only its own side.
    /// </summary>
    public const string Fk_PersonMembership = "Fk_PersonMembership"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_CustomerMember {
    public const string Fk_Person = "Fk_Person"; 
    public const string NxID = "NxID"; 
    public const string UpdatePerson = "UpdatePerson"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Device {
    /// <summary>
    /// DeviceName here shares its text with DB_ItemUsage.DeviceName. Fk_Location uses the capital
    /// prefix, whereas DB_ItemUsage spells its location name fk_Location.
    /// </summary>
    public const string PrimaryKey = "PrimaryKey"; 
    public const string DeviceName = "DeviceName"; 
    public const string Fk_Location = "Fk_Location"; 
    public const string DeviceTypeE = "DeviceTypeE"; 
    public const string Active = "Active"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_EmailSendLog {
    /// <summary>
    /// Every reference name in this class uses the lowercase fk_ prefix.
    /// DB_EmailSendLog.fk_TourBooking is "fk_TourBooking" while DB_Checkin.Fk_TourBooking is
    /// "Fk_TourBooking", so == gives false, and only an ordinal ignore-case comparison treats them
    /// as equal.
    /// </summary>
    public const string BodyHtml = "BodyHtml"; 
    public const string BodyText = "BodyText"; 
    public const string EmailGuid = "EmailGuid"; 
    public const string fk_Contact = "fk_Contact"; 
    public const string fk_Customer = "fk_Customer"; 
    public const string fk_EmailTemplate = "fk_EmailTemplate"; 
    public const string fk_TourBooking = "fk_TourBooking"; 
    public const string FromAddress = "FromAddress"; 
    public const string PrimaryKey = "PrimaryKey"; 
    public const string SendDateTime = "SendDateTime"; 
    public const string SendResult = "SendResult"; 
    public const string SmtpHost = "SmtpHost"; 
    public const string Subject = "Subject"; 
    /// <summary>
    /// Subject and SubjectKey share a prefix, so StartsWith("Subject") matches both. The same holds
    /// for BodyHtml and BodyText under "Body".
    /// </summary>
    public const string SubjectKey = "SubjectKey"; 
    public const string ToAddress = "ToAddress"; 
    public const string UserCode = "UserCode"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_EmailTemplate {
    /// <summary>
    /// FromAddress and Subject have the same text as the like-named constants in DB_EmailSendLog.
    /// BccAddress exists only here, and ToAddress only in the log class.
    /// </summary>
    public const string Active = "Active"; 
    public const string BccAddress = "BccAddress"; 
    public const string EditDateTime = "EditDateTime"; 
    public const string FromAddress = "FromAddress"; 
    /// <summary>
    /// HtmlTemplate and TextTemplate put the format word first, while DB_EmailSendLog's BodyHtml
    /// and BodyText put it last. A name built from one class's pattern will not match the other
    /// class.
    /// </summary>
    public const string HtmlTemplate = "HtmlTemplate"; 
    public const string PrimaryKey = "PrimaryKey"; 
    public const string ProcessingSystemE = "ProcessingSystemE"; 
    public const string Size = "Size"; 
    public const string Subject = "Subject"; 
    public const string TemplateName = "TemplateName"; 
    public const string TextTemplate = "TextTemplate"; 
    public const string ViewName = "ViewName"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Event {
    public const string PrimaryKey = "PrimaryKey"; 
    /// <summary>
    /// Code and Name here have the same text as in DB_Membership, DB_Package, DB_PackageGroup and
    /// DB_PackageOption. Only the class qualifier tells them apart in source.
    /// </summary>
    public const string Code = "Code"; 
    public const string Name = "Name"; 
    public const string EventDateTime = "EventDateTime"; 
    public const string Description = "Description"; 
    public const string LatLong = "LatLong"; 
    public const string MaxAvail = "MaxAvail"; 
    public const string SpaceTaken = "SpaceTaken"; 
    public const string CloseDateTime = "CloseDateTime"; 
    public const string Password = "Password"; 
    public const string HeldUnits = "HeldUnits"; 
    public const string NxID = "NxID"; 
    public const string Active = "Active"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_EventItem {
    public const string PrimaryKey = "PrimaryKey"; 
    /// <summary>
    /// Both references use the lowercase prefix, whereas DB_PackageComponent spells them Fk_Event
    /// and Fk_RetailItem. The text must come from the class that matches the table being queried.
    /// </summary>
    public const string fk_Event = "fk_Event"; 
    public const string fk_RetailItem = "fk_RetailItem"; 
    public const string CheckinRuleE = "CheckinRuleE"; 
    public const string PriceEx = "PriceEx"; 
    public const string PriceInc = "PriceInc"; 
    public const string Active = "Active"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_EventSpaceLock {
    /// <summary>
    /// Units here is a bare name that also appears in DB_PackageComponentOption and
    /// DB_PackageOption. A search for "Units" across classes also hits AdultUnits, ChildUnits,
    /// RetailUnits and DB_Event.HeldUnits.
    /// </summary>
    public const string AddedDateTime = "AddedDateTime"; 
    public const string ExpiresDateTime = "ExpiresDateTime"; 
    public const string fk_Event = "fk_Event"; 
    /// <summary>
    /// LockNxID ends in NxID, so a suffix match on "NxID" catches it along with the plain NxID
    /// names and DB_ItineraryPackage.PackageInstanceNxID.
    /// </summary>
    public const string LockNxID = "LockNxID"; 
    public const string LockSource = "LockSource"; 
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Units = "Units"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_ExportScript {
    /// <summary>
    /// LastChangedBy/LastChangedOn and LastRunBy/LastRunOn form two By/On pairs by suffix. They are
    /// four independent texts, and nothing here keeps a pair together.
    /// </summary>
    public const string ExportName = "ExportName"; 
    public const string ExportScriptData = "ExportScriptData"; 
    public const string LastChangedBy = "LastChangedBy"; 
    public const string LastChangedOn = "LastChangedOn"; 
    public const string LastRunBy = "LastRunBy"; 
    public const string LastRunOn = "LastRunOn"; 
    public const string PrimaryKey = "PrimaryKey"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_FileStore {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Name = "Name"; 
    public const string Format = "Format"; 
    /// <summary>
    /// DataSize and FileSize differ only in their first word. A Contains("Size") search in this
    /// class returns both.
    /// </summary>
    public const string DataSize = "DataSize"; 
    public const string EditDateTime = "EditDateTime"; 
    public const string FileSize = "FileSize"; 
    public const string Height = "Height"; 
    public const string Width = "Width"; 
    public const string Data = "Data"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_FinanceCode {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string LineTypeE = "LineTypeE"; 
    public const string Name = "Name"; 
    public const string Description = "Description"; 
    /// <summary>
    /// GLCode and GLCodeOverride share a prefix. The tracking overrides are named Tracking1Override
    /// and Tracking2Override, so "TrackingCode1" + "Override" does not give a name that exists
    /// here.
    /// </summary>
    public const string GLCode = "GLCode"; 
    public const string GLCodeOverride = "GLCodeOverride"; 
    public const string TrackingCode1 = "TrackingCode1"; 
    public const string Tracking1Override = "Tracking1Override"; 
    public const string TrackingCode2 = "TrackingCode2"; 
    public const string Tracking2Override = "Tracking2Override"; 
    public const string TaxDesc = "TaxDesc"; 
    /// <summary>
    /// Fk_BusinessUnit has this exact capitalised text in DB_CreditCardStore,
    /// DB_GeneralLedgerSplit, DB_Invoice, DB_Location, DB_Machine and DB_Package as well.
    /// </summary>
    public const string Fk_BusinessUnit = "Fk_BusinessUnit"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Flight {
    /// <summary>
    /// The first ten names run in alphabetical order, and those from fk_Aircraft on do not.
    /// Declaration order does not affect values.
    /// </summary>
    public const string CallSign = "CallSign"; 
    /// <summary>
    /// Within this one class, Fk_Location_Manifest uses the capital prefix and fk_Aircraft the
    /// lowercase one, so prefix casing cannot be inferred even class by class. The extra underscore
    /// means splitting on "_" yields three parts here.
    /// </summary>
    public const string Fk_Location_Manifest = "Fk_Location_Manifest"; 
    public const string FuelWeight = "FuelWeight"; 
    public const string GroundControlOfficer = "GroundControlOfficer"; 
    public const string LandingLocation = "LandingLocation"; 
    public const string NxID = "NxID"; 
    public const string ParachuteLocation = "ParachuteLocation"; 
    public const string PrimaryKey = "PrimaryKey"; 
    /// <summary>
    /// The word is spelled TakeOff in TakeOffDate and TakeOffDateTime but Takeoff in
    /// TakeoffLocation and TakeoffCog. "TakeOffLocation" would not equal TakeoffLocation under
    /// ordinal comparison, and StartsWith("TakeOffDate") matches two names.
    /// </summary>
    public const string TakeOffDate = "TakeOffDate"; 
    public const string TakeoffLocation = "TakeoffLocation"; 
    public const string fk_Aircraft = "fk_Aircraft"; 
    public const string FlightNum = "FlightNum"; 
    public const string Pilot = "Pilot"; 
    public const string CoPilot = "CoPilot"; 
    public const string SafetyOfficer = "SafetyOfficer"; 
    public const string LoadingOfficer = "LoadingOfficer"; 
    public const string StatusE = "StatusE"; 
    public const string TakeoffCog = "TakeoffCog"; 
    public const string People = "People"; 
    public const string LandingDateTime = "LandingDateTime"; 
    public const string TakeOffDateTime = "TakeOffDateTime"; 
    public const string MaxAltitude = "MaxAltitude"; 
    public const string FlightPlan = "FlightPlan"; 
    public const string HeadManifester = "HeadManifester"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_FlightConfig {
    /// <summary>
    /// References here mix fk_Staff, fk_Flight and fk_AircraftConfig with a capitalised
    /// Fk_TourBookGuide.
    /// </summary>
    public const string BookPersonRef = "BookPersonRef"; 
    public const string Certificates = "Certificates"; 
    public const string DeliveryResult = "DeliveryResult"; 
    public const string fk_Staff = "fk_Staff"; 
    public const string Fk_TourBookGuide = "Fk_TourBookGuide"; 
    /// <summary>
    /// GearWeight and PersonWeight here, FuelWeight in DB_Flight and Weight in DB_Person all end in
    /// Weight. Only DB_Person uses the bare word.
    /// </summary>
    public const string GearWeight = "GearWeight"; 
    public const string ItemUsageE = "ItemUsageE"; 
    public const string PersonWeight = "PersonWeight"; 
    public const string PrimaryKey = "PrimaryKey"; 
    public const string fk_Flight = "fk_Flight"; 
    public const string fk_AircraftConfig = "fk_AircraftConfig"; 
    public const string PersonName = "PersonName"; 
    public const string Grouping = "Grouping"; 
    public const string CogMoment = "CogMoment"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_FlightStaff {
    /// <summary>
    /// Fk_Flight here is capitalised, while DB_FlightSummary and DB_FlightConfig spell it
    /// fk_Flight. "fk_Flight" == "Fk_Flight" is false, so each class's constant must be used for
    /// its own table.
    /// </summary>
    public const string Fk_Flight = "Fk_Flight"; 
    public const string Fk_Staff = "Fk_Staff"; 
    public const string PrimaryKey = "PrimaryKey"; 
    public const string RoleE = "RoleE"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_FlightSummary {
    /// <summary>
    /// The same sorted layout as DB_FlightStaff above, but with the lowercase fk_Flight. StatusE
    /// has this exact text in DB_Flight as well.
    /// </summary>
    public const string fk_Flight = "fk_Flight"; 
    public const string InsertedDateTime = "InsertedDateTime"; 
    public const string PrimaryKey = "PrimaryKey"; 
    public const string StatusE = "StatusE"; 
    public const string Summary = "Summary"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_GeneralLedgerSplit {
    /// <summary>
    /// The three references all use the capital prefix. Fk_RetailItem matches
    /// DB_ItemUseRule.Fk_RetailItem but not DB_ItemUsage.fk_RetailItem.
    /// </summary>
    public const string Fk_PersonSettlement = "Fk_PersonSettlement"; 
    public const string Fk_BusinessUnit = "Fk_BusinessUnit"; 
    public const string Fk_RetailItem = "Fk_RetailItem"; 
    public const string TaxRate = "TaxRate"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_GiftVoucher {
    public const string PrimaryKey = "PrimaryKey"; 
    /// <summary>
    /// Fk_PosTransItem_Issue adds a suffix after a second underscore, the same shape as
    /// DB_PosCommission.Fk_PosTransItem_Settlement. Splitting on "_" gives three parts for these,
    /// not two.
    /// </summary>
    public const string Fk_PosTransItem_Issue = "Fk_PosTransItem_Issue"; 
    public const string VoucherReference = "VoucherReference"; 
    public const string ExpiryDate = "ExpiryDate"; 
    /// <summary>
    /// FromCaption, Message and DeliveryMethod have identical text in DB_PosItemDetail, but the
    /// recipient names differ: RecipientFirstName here against ForFirstName there. Copying between
    /// the two needs an explicit mapping for those.
    /// </summary>
    public const string RecipientFirstName = "RecipientFirstName"; 
    public const string RecipientLastName = "RecipientLastName"; 
    public const string RecipientCaption = "RecipientCaption"; 
    public const string FromCaption = "FromCaption"; 
    public const string Message = "Message"; 
    public const string DeliveryMethod = "DeliveryMethod"; 
    public const string DeliveryAddress = "DeliveryAddress"; 
    public const string CloseBalance = "CloseBalance"; 
    public const string CloseDate = "CloseDate"; 
    public const string Migrated = "Migrated"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Invoice {
    public const string EmailSendDateTime = "EmailSendDateTime"; 
    public const string InvoiceTypeE = "InvoiceTypeE"; 
    public const string PrimaryKey = "PrimaryKey"; 
    /// <summary>
    /// fk_Account is lowercase here but Fk_Account in DB_ItineraryPackage and DB_PosCommission,
    /// while this class's own Fk_BusinessUnit is capitalised.
    /// </summary>
    public const string fk_Account = "fk_Account"; 
    public const string BatchID = "BatchID"; 
    public const string CreatedDateTime = "CreatedDateTime"; 
    public const string InvoiceDate = "InvoiceDate"; 
    public const string DueDate = "DueDate"; 
    public const string ExportedDateTime = "ExportedDateTime"; 
    /// <summary>
    /// ExportRef here and ExportReference in DB_Contact are different texts, so neither constant
    /// can stand in for the other.
    /// </summary>
    public const string ExportRef = "ExportRef"; 
    public const string Note = "Note"; 
    public const string Fk_BusinessUnit = "Fk_BusinessUnit"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_ItemUsage {
    /// <summary>
    /// Sorting here ignores case: fk_Location and fk_PosTransItem fall by their letters among
    /// Fk_PersonMembership, not grouped by the capital.
    /// </summary>
    public const string DbProcessTime = "DbProcessTime"; 
    public const string DeviceName = "DeviceName"; 
    public const string ErrorMsg = "ErrorMsg"; 
    public const string fk_Location = "fk_Location"; 
    public const string Fk_PersonMembership = "Fk_PersonMembership"; 
    public const string fk_PosTransItem = "fk_PosTransItem"; 
    public const string fk_RetailItem = "fk_RetailItem"; 
    public const string GateCount = "GateCount"; 
    public const string PrimaryKey = "PrimaryKey"; 
    public const string ScanData = "ScanData"; 
    public const string ScanDateTime = "ScanDateTime"; 
    public const string ScanErrorE = "ScanErrorE"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_ItemUseRule {
    /// <summary>
    /// Both references use the capital prefix, matching DB_ItemValidity.Fk_RetailItem letter for
    /// letter.
    /// </summary>
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Fk_Location = "Fk_Location"; 
    public const string UsageGroup = "UsageGroup"; 
    public const string AllowedUsage = "AllowedUsage"; 
    public const string Fk_RetailItem = "Fk_RetailItem"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_ItemValidity {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Fk_RetailItem = "Fk_RetailItem"; 
    public const string ValidPeriod = "ValidPeriod"; 
    public const string UsePeriod = "UsePeriod"; 
    /// <summary>
    /// The ten ValidTimes names are the seven weekdays plus Day1 to Day3. "ValidTimes" +
    /// DayOfWeek.Monday gives "ValidTimesMonday", but DayOfWeek runs from Sunday (0) to Saturday
    /// (6), so enum index order does not match the declaration order here.
    /// </summary>
    public const string ValidTimesMonday = "ValidTimesMonday"; 
    public const string ValidTimesTuesday = "ValidTimesTuesday"; 
    public const string ValidTimesWednesday = "ValidTimesWednesday"; 
    public const string ValidTimesThursday = "ValidTimesThursday"; 
    public const string ValidTimesFriday = "ValidTimesFriday"; 
    public const string ValidTimesSaturday = "ValidTimesSaturday"; 
    public const string ValidTimesSunday = "ValidTimesSunday"; 
    public const string ValidTimesDay1 = "ValidTimesDay1"; 
    public const string ValidTimesDay2 = "ValidTimesDay2"; 
    public const string ValidTimesDay3 = "ValidTimesDay3"; 
    public const string ResuseWaitMin = "ResuseWaitMin"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Itinerary {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string CreatedDateTime = "CreatedDateTime"; 
    public const string CustomerBalance = "CustomerBalance"; 
    public const string Fk_Person = "Fk_Person"; 
    public const string Note = "Note"; 
    public const string NxID = "NxID"; 
    /// <summary>
    /// StatusE has the same text in DB_Flight, DB_FlightSummary, DB_PersonMembership and
    /// DB_PersonMembershipPerson.
    /// </summary>
    public const string StatusE = "StatusE"; 
    public const string ValueIncCommAndTax = "ValueIncCommAndTax"; 
    public const string AgentEmail = "AgentEmail"; 
    public const string Name = "Name"; 
    public const string StartDateTime = "StartDateTime"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_ItineraryComponent {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Fk_Itinerary = "Fk_Itinerary"; 
    public const string Fk_ItineraryPackage = "Fk_ItineraryPackage"; 
    public const string NxID = "NxID"; 
    /// <summary>
    /// In expressions inside this class, the simple name DateTime means this string constant, so
    /// System.DateTime would need its full name there. Callers outside the class write
    /// DB_ItineraryComponent.DateTime.
    /// </summary>
    public const string DateTime = "DateTime"; 
    public const string Fk_PackageComponent = "Fk_PackageComponent"; 
    public const string Fk_TourBooking = "Fk_TourBooking"; 
    /// <summary>
    /// PackageCompSeries abbreviates the word where Fk_PackageComponent does not, so a search for
    /// "PackageComponent" misses it.
    /// </summary>
    public const string PackageCompSeries = "PackageCompSeries"; 
    public const string Summary = "Summary"; 
    public const string Fk_RetailItem = "Fk_RetailItem"; 
    public const string RetailUnits = "RetailUnits"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_ItineraryPackage {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string PackageStatusE = "PackageStatusE"; 
    public const string PackageInstanceNxID = "PackageInstanceNxID"; 
    /// <summary>
    /// Package_JSON uses an underscore and upper-case JSON, while DB_Log_Api names its column Json.
    /// The texts differ in case and compare unequal under ordinal rules.
    /// </summary>
    public const string Package_JSON = "Package_JSON"; 
    public const string Fk_Person = "Fk_Person"; 
    public const string Fk_Package = "Fk_Package"; 
    public const string Fk_Account = "Fk_Account"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_ItineraryPerson {
    public const string PrimaryKey = "PrimaryKey"; 
    /// <summary>
    /// Fk_Itinerary matches DB_ItineraryComponent.Fk_Itinerary letter for letter, and Fk_Person
    /// matches the capitalised form used across the other classes.
    /// </summary>
    public const string Fk_Itinerary = "Fk_Itinerary"; 
    public const string Fk_Person = "Fk_Person"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Location {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string LocationCode = "LocationCode"; 
    public const string LocationName = "LocationName"; 
    public const string Fk_Contact = "Fk_Contact"; 
    public const string Grouping1 = "Grouping1"; 
    public const string PosRootMenu = "PosRootMenu"; 
    public const string PromoReceiptActive = "PromoReceiptActive"; 
    public const string PromoReceiptHtml = "PromoReceiptHtml"; 
    public const string RolesCSV = "RolesCSV"; 
    public const string ExportCode = "ExportCode"; 
    public const string Active = "Active"; 
    public const string Fk_RetailLocation = "Fk_RetailLocation"; 
    /// <summary>
    /// OnlineName has the same text in DB_Contact, DB_Package and DB_PackageOption.
    /// </summary>
    public const string OnlineName = "OnlineName"; 
    public const string Fk_BusinessUnit = "Fk_BusinessUnit"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Log_Api {
    public const string ApiVersion = "ApiVersion"; 
    /// <summary>
    /// Fk_PosTransaction and Fk_TourBooking match the capitalised names in DB_CommunicationTask and
    /// DB_PosCommission, not DB_EmailSendLog.fk_TourBooking.
    /// </summary>
    public const string Fk_PosTransaction = "Fk_PosTransaction"; 
    public const string Fk_TourBooking = "Fk_TourBooking"; 
    public const string Json = "Json"; 
    public const string NxID = "NxID"; 
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Source = "Source"; 
    public const string Summary = "Summary"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Log_Finance {
    public const string ConnectionInfo = "ConnectionInfo"; 
    public const string Data = "Data"; 
    /// <summary>
    /// The same name-clash rule as DB_ItineraryComponent.DateTime holds here: in expressions within
    /// this class, DateTime means this string.
    /// </summary>
    public const string DateTime = "DateTime"; 
    public const string Function = "Function"; 
    public const string PrimaryKey = "PrimaryKey"; 
    public const string ServerInfo = "ServerInfo"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_LoyaltyProgram {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Name = "Name"; 
    public const string MembershipCode = "MembershipCode"; 
    public const string LoyaltyTypeE = "LoyaltyTypeE"; 
    public const string LifeSpanDays = "LifeSpanDays"; 
    /// <summary>
    /// IssuePluCode and DiscountPluCode write Plu in mixed case, while DB_Membership has
    /// DiscountPLU in capitals. The two discount names share no text beyond "Discount".
    /// </summary>
    public const string IssuePluCode = "IssuePluCode"; 
    public const string LastChangeTime = "LastChangeTime"; 
    public const string LastUserID = "LastUserID"; 
    public const string DiscountPluCode = "DiscountPluCode"; 
    /// <summary>
    /// PromoCodes has identical text in DB_Membership, and ListOrder in DB_PersonQuestion.
    /// </summary>
    public const string PromoCodes = "PromoCodes"; 
    public const string Description = "Description"; 
    public const string ListOrder = "ListOrder"; 
    public const string Active = "Active"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Machine {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string ComputerName = "ComputerName"; 
    public const string LastConnection = "LastConnection"; 
    public const string NetworkDomain = "NetworkDomain"; 
    public const string Notes = "Notes"; 
    public const string UniqueName = "UniqueName"; 
    public const string ClientVersion = "ClientVersion"; 
    public const string Fk_BusinessUnit = "Fk_BusinessUnit"; 
    /// <summary>
    /// Fk_BusinessUnit_Override starts with Fk_BusinessUnit, so StartsWith("Fk_BusinessUnit")
    /// matches two names in this class.
    /// </summary>
    public const string Fk_BusinessUnit_Override = "Fk_BusinessUnit_Override"; 
    public const string IpAddress = "IpAddress"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_ManagerProduct {
    /// <summary>
    /// There is no PrimaryKey constant here. The two references, Fk_Product and Fk_SysUser, both
    /// use the capital prefix.
    /// </summary>
    public const string Active = "Active"; 
    public const string Fk_Product = "Fk_Product"; 
    public const string Fk_SysUser = "Fk_SysUser"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Membership {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Code = "Code"; 
    public const string Name = "Name"; 
    public const string BehaviourE = "BehaviourE"; 
    public const string GroupTypeE = "GroupTypeE"; 
    public const string LifeSpan = "LifeSpan"; 
    public const string StartRuleE = "StartRuleE"; 
    /// <summary>
    /// Adults and Children have the same text in DB_Package. ChildAge here has no counterpart
    /// there.
    /// </summary>
    public const string Adults = "Adults"; 
    public const string CardHolderE = "CardHolderE"; 
    public const string Children = "Children"; 
    public const string ChildAge = "ChildAge"; 
    public const string AutoValidate = "AutoValidate"; 
    public const string QuestionsOwner = "QuestionsOwner"; 
    public const string QuestionsUser = "QuestionsUser"; 
    public const string PromoCodes = "PromoCodes"; 
    public const string StartDate = "StartDate"; 
    public const string EndDate = "EndDate"; 
    public const string DiscountPLU = "DiscountPLU"; 
    /// <summary>
    /// The three template names share the prefix Fk_EmailTemplate_ and differ only in the suffix
    /// after it. None of them equals DB_CommunicationTask.Fk_EmailTemplate, though that text is a
    /// prefix of all three.
    /// </summary>
    public const string Fk_EmailTemplate_Registration = "Fk_EmailTemplate_Registration"; 
    public const string Fk_EmailTemplate_Reminder = "Fk_EmailTemplate_Reminder"; 
    public const string Fk_EmailTemplate_Invite = "Fk_EmailTemplate_Invite"; 
    public const string Description = "Description"; 
    public const string ReportGroup1 = "ReportGroup1"; 
    public const string ReportGroup2 = "ReportGroup2"; 
    public const string Active = "Active"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_MutexLock {
    /// <summary>
    /// The single name here is DeleteDateTime. The class declares no key or other column constant.
    /// </summary>
    public const string DeleteDateTime = "DeleteDateTime"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Package {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Code = "Code"; 
    public const string Name = "Name"; 
    public const string Fk_Promotion = "Fk_Promotion"; 
    public const string Adults = "Adults"; 
    public const string Children = "Children"; 
    public const string OnlineName = "OnlineName"; 
    public const string Fk_BusinessUnit = "Fk_BusinessUnit"; 
    public const string OnlineGroup = "OnlineGroup"; 
    public const string SellMethodE = "SellMethodE"; 
    public const string AllowAgentE = "AllowAgentE"; 
    public const string OnlineDescShort = "OnlineDescShort"; 
    public const string OnlineDesc = "OnlineDesc"; 
    /// <summary>
    /// RestrictToMemberships contains "Memberships", as does DB_Person.Memberships, so a
    /// Contains("Membership") search across classes also hits Fk_Membership, Fk_PersonMembership
    /// and others.
    /// </summary>
    public const string RestrictToMemberships = "RestrictToMemberships"; 
    public const string MaxCommission = "MaxCommission"; 
    /// <summary>
    /// MaxDuration here and Duration in DB_PackageComponent are separate texts. An
    /// EndsWith("Duration") search finds both.
    /// </summary>
    public const string MaxDuration = "MaxDuration"; 
    public const string UseStartDate = "UseStartDate"; 
    public const string TimeOfDayRange = "TimeOfDayRange"; 
    public const string DayWeekRange = "DayWeekRange"; 
    public const string ExcludedDates = "ExcludedDates"; 
    public const string InternalNote = "InternalNote"; 
    public const string MaxPlaces = "MaxPlaces"; 
    public const string AllowMultiple = "AllowMultiple"; 
    public const string Active = "Active"; 
    public const string CutoffTime = "CutoffTime"; 
    public const string PackageTypeE = "PackageTypeE"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PackageComponent {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Fk_Package = "Fk_Package"; 
    public const string Name = "Name"; 
    public const string Fk_Product = "Fk_Product"; 
    public const string Fk_RetailItem = "Fk_RetailItem"; 
    public const string Fk_Event = "Fk_Event"; 
    public const string GroupE = "GroupE"; 
    public const string Duration = "Duration"; 
    public const string MinWaitBefore = "MinWaitBefore"; 
    public const string MaxWaitBefore = "MaxWaitBefore"; 
    /// <summary>
    /// The Adult and Child names run in parallel over OptionCode, Price, Cost and Units, so "Adult"
    /// + suffix and "Child" + suffix both give valid names for those four suffixes. RetailUnits and
    /// RetailPrice have the same shape but no OptionCode or Cost partner.
    /// </summary>
    public const string AdultOptionCode = "AdultOptionCode"; 
    public const string AdultPrice = "AdultPrice"; 
    public const string AdultCost = "AdultCost"; 
    public const string AdultUnits = "AdultUnits"; 
    public const string DisplayE = "DisplayE"; 
    public const string ChildOptionCode = "ChildOptionCode"; 
    public const string ChildPrice = "ChildPrice"; 
    public const string ChildCost = "ChildCost"; 
    public const string ChildUnits = "ChildUnits"; 
    public const string RetailUnits = "RetailUnits"; 
    public const string RetailPrice = "RetailPrice"; 
    public const string TimeSelectE = "TimeSelectE"; 
    public const string FixedTimes = "FixedTimes"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PackageComponentOption {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Fk_PackageComponent = "Fk_PackageComponent"; 
    public const string Fk_PackageOption = "Fk_PackageOption"; 
    public const string RemoteCode = "RemoteCode"; 
    /// <summary>
    /// UnitPrice and Units sit side by side here. DB_PackageOption.Units has the same "Units" text.
    /// </summary>
    public const string UnitPrice = "UnitPrice"; 
    public const string Units = "Units"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PackageGroup {
    public const string PrimaryKey = "PrimaryKey"; 
    /// <summary>
    /// Code, Name, Description and Active repeat text found in other classes. Only the
    /// DB_PackageGroup qualifier makes them specific.
    /// </summary>
    public const string Code = "Code"; 
    public const string Name = "Name"; 
    public const string Description = "Description"; 
    public const string Active = "Active"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PackageGroupPackage {
    /// <summary>
    /// Both references are lowercase fk_, whereas DB_PackageComponent and DB_PackageOption spell
    /// the package reference Fk_Package.
    /// </summary>
    public const string fk_Package = "fk_Package"; 
    public const string fk_PackageGroup = "fk_PackageGroup"; 
    public const string PrimaryKey = "PrimaryKey"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PackageOption {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Fk_Package = "Fk_Package"; 
    public const string Code = "Code"; 
    public const string Name = "Name"; 
    public const string OnlineDesc = "OnlineDesc"; 
    public const string OnlineName = "OnlineName"; 
    public const string Units = "Units"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_Person {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string NxID = "NxID"; 
    public const string FirstName = "FirstName"; 
    /// <summary>
    /// FirstName, LastName and FullName, like Email and FullEmail, are unrelated strings. Nothing
    /// in these constants ties a Full name to its parts.
    /// </summary>
    public const string LastName = "LastName"; 
    public const string Email = "Email"; 
    public const string PhoneMobile = "PhoneMobile"; 
    public const string Gender = "Gender"; 
    public const string DateOfBirth = "DateOfBirth"; 
    public const string Weight = "Weight"; 
    public const string EmailStatusE = "EmailStatusE"; 
    public const string Password = "Password"; 
    public const string MarketingRegion = "MarketingRegion"; 
    public const string ValidationCode = "ValidationCode"; 
    public const string MedicalSummary = "MedicalSummary"; 
    public const string MedicalNote = "MedicalNote"; 
    public const string PrivateNote = "PrivateNote"; 
    public const string Identifier = "Identifier"; 
    public const string Memberships = "Memberships"; 
    /// <summary>
    /// PhysicalAddress and Fk_Address are two distinct names. A Contains("Address") search returns
    /// both.
    /// </summary>
    public const string PhysicalAddress = "PhysicalAddress"; 
    public const string PhotoRef = "PhotoRef"; 
    public const string DateTimeAdded = "DateTimeAdded"; 
    public const string DateTimeLastEdit = "DateTimeLastEdit"; 
    public const string Fk_Address = "Fk_Address"; 
    public const string AgeAt = "AgeAt"; 
    public const string ExtraInfo = "ExtraInfo"; 
    public const string ThankyouSendDate = "ThankyouSendDate"; 
    public const string Balance = "Balance"; 
    public const string FullName = "FullName"; 
    public const string Active = "Active"; 
    public const string FullEmail = "FullEmail"; 
    public const string MergeCheckRequired = "MergeCheckRequired"; 
    /// <summary>
    /// RoleE has the same text as DB_FlightStaff.RoleE.
    /// </summary>
    public const string RoleE = "RoleE"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PersonDetail {
    /// <summary>
    /// Sorted alphabetically. Alert here and AlertRule in DB_PersonQuestion differ by a suffix, so
    /// StartsWith("Alert") across both classes matches both.
    /// </summary>
    public const string Alert = "Alert"; 
    public const string Code = "Code"; 
    public const string Fk_Person = "Fk_Person"; 
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Value = "Value"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PersonMembership {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Fk_Membership = "Fk_Membership"; 
    public const string Fk_Person = "Fk_Person"; 
    public const string CreatedDateTime = "CreatedDateTime"; 
    public const string StartDate = "StartDate"; 
    public const string EndDate = "EndDate"; 
    public const string StatusE = "StatusE"; 
    public const string CardRef = "CardRef"; 
    public const string UseSummary = "UseSummary"; 
    public const string NxID = "NxID"; 
    public const string ValidationResult = "ValidationResult"; 
    /// <summary>
    /// Fk_CustomerLoyalty is the mirror name of DB_CustomerLoyalty.Fk_PersonMembership. CardRef and
    /// StatusE have the same text in DB_PersonMembershipPerson.
    /// </summary>
    public const string Fk_CustomerLoyalty = "Fk_CustomerLoyalty"; 
    public const string Validated = "Validated"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PersonMembershipPerson {
    public const string PrimaryKey = "PrimaryKey"; 
    /// <summary>
    /// Fk_PersonMembership has this exact text in DB_CustomerLoyalty, DB_CommunicationTask and
    /// DB_ItemUsage as well.
    /// </summary>
    public const string Fk_PersonMembership = "Fk_PersonMembership"; 
    public const string Fk_Person = "Fk_Person"; 
    public const string CardRef = "CardRef"; 
    public const string StatusE = "StatusE"; 
    public const string IsChild = "IsChild"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PersonMerge {
    /// <summary>
    /// Both person references add a suffix after Fk_Person_. Neither equals plain Fk_Person, but
    /// both start with it, so StartsWith("Fk_Person") matches both.
    /// </summary>
    public const string Fk_Person_Secondary = "Fk_Person_Secondary"; 
    public const string Fk_Person_Winner = "Fk_Person_Winner"; 
    public const string Notes = "Notes"; 
    public const string PrimaryKey = "PrimaryKey"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PersonQuestion {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Code = "Code"; 
    public const string Caption = "Caption"; 
    public const string Question = "Question"; 
    public const string Hint = "Hint"; 
    public const string Answers = "Answers"; 
    public const string AlertRule = "AlertRule"; 
    public const string ListOrder = "ListOrder"; 
    /// <summary>
    /// Grouping has the same text in DB_FlightConfig, and ListOrder in DB_LoyaltyProgram.
    /// </summary>
    public const string Grouping = "Grouping"; 
    public const string Filter = "Filter"; 
    public const string Operations = "Operations"; 
    public const string Marketing = "Marketing"; 
    public const string Active = "Active"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PersonSettlement {
    public const string Amount = "Amount"; 
    public const string Balance = "Balance"; 
    public const string Fk_Person = "Fk_Person"; 
    public const string Fk_PosTransPayment = "Fk_PosTransPayment"; 
    public const string InsertedDateTime = "InsertedDateTime"; 
    public const string PrimaryKey = "PrimaryKey"; 
    /// <summary>
    /// Sk_ZeroSettlement starts with a capital Sk_, while DB_PosMenu.sk_Parent is lowercase.
    /// Balance shares its text with DB_Person.Balance.
    /// </summary>
    public const string Sk_ZeroSettlement = "Sk_ZeroSettlement"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PosCommission {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string Fk_PosTransaction = "Fk_PosTransaction"; 
    public const string Fk_TourBooking = "Fk_TourBooking"; 
    public const string Fk_Account = "Fk_Account"; 
    public const string Fk_Person = "Fk_Person"; 
    /// <summary>
    /// Fk_PosTransItem_Settlement and DB_GiftVoucher.Fk_PosTransItem_Issue differ only after the
    /// last underscore.
    /// </summary>
    public const string Fk_PosTransItem_Settlement = "Fk_PosTransItem_Settlement"; 
    public const string Note = "Note"; 
    public const string Amount = "Amount"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PosItemDetail {
    public const string DeliveryMethod = "DeliveryMethod"; 
    /// <summary>
    /// Fk_PosTransItem here is capitalised, while DB_ItemUsage writes fk_PosTransItem.
    /// </summary>
    public const string Fk_PosTransItem = "Fk_PosTransItem"; 
    public const string ForCaption = "ForCaption"; 
    public const string ForFirstName = "ForFirstName"; 
    public const string ForLastName = "ForLastName"; 
    public const string FromCaption = "FromCaption"; 
    public const string ItemDescription = "ItemDescription"; 
    public const string ItemName = "ItemName"; 
    public const string Message = "Message"; 
    public const string PrimaryKey = "PrimaryKey"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PosMenu {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string MenuRoot = "MenuRoot"; 
    public const string MenuCode = "MenuCode"; 
    /// <summary>
    /// MenuParent and sk_Parent both end in Parent, so an EndsWith("Parent") search returns both.
    /// </summary>
    public const string MenuParent = "MenuParent"; 
    public const string MenuCaption = "MenuCaption"; 
    public const string MenuTypeE = "MenuTypeE"; 
    /// <summary>
    /// RowPosition and ColumnPosition share the Position suffix. They are separate texts, with no
    /// grid size encoded in either.
    /// </summary>
    public const string RowPosition = "RowPosition"; 
    public const string ColumnPosition = "ColumnPosition"; 
    public const string SizeE = "SizeE"; 
    public const string IconID = "IconID"; 
    public const string Color = "Color"; 
    public const string Modifier = "Modifier"; 
    public const string Password = "Password"; 
    public const string KeyCode = "KeyCode"; 
    public const string sk_Parent = "sk_Parent"; 
  }
  
  /// <summary> Auto-generated class to access the schema of the database. </summary>
  public class DB_PosPayType {
    public const string PrimaryKey = "PrimaryKey"; 
    public const string PayCode = "PayCode"; 
    public const string PayBehaviourE = "PayBehaviourE"; 
    public const string Surcharge = "Surcharge"; 
    public const string ReportGroup = "ReportGroup"; 
    /// <summary>
    /// FinanceCode here is only the text of a column name. The string has no link in code to the
    /// class DB_FinanceCode.
    /// </summary>
    public const string FinanceCode = "FinanceCode"; 
    public const string ExchangeRate = "ExchangeRate"; 
    /// <summary>
    /// DisplayOrder here differs from the ListOrder used by DB_LoyaltyProgram and
    /// DB_PersonQuestion, so a search for "ListOrder" misses it.
    /// </summary>
    public const string DisplayOrder = "DisplayOrder"; 
    public const string OpenCashDraw = "OpenCashDraw"; 
    /// <summary>
    /// Active has the same text in thirteen other classes in this file, such as DB_Contact and
    /// DB_Person.
    /// </summary>
    public const string Active = "Active"; 
  }
}
