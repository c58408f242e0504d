/*
 * Maps one row of a retail item table for LINQ to SQL and groups item type codes into ready-made
 * lists. Each column property wraps a private field that the mapping reads and writes directly
 * through its Storage name. Public setters follow a compare-then-notify pattern: PropertyChanging
 * fires before the field changes and PropertyChanged after it, so a DataContext tracking the
 * object can keep the old state. The int columns ItemTypeE, PriceTypeE and PrintRuleE are also
 * exposed as enums through wrapper properties. These convert on each read and send writes back
 * through the int setters. Static list properties build new lists of item types on each call, some
 * as enum values and some as ints that compare directly with the raw column.
 */
using System.Collections.Generic;
using System.ComponentModel;
using static WelraRix.Server.Database._EnumExtension;

namespace WelraRix.Server.Database
{
    /// <summary>
    /// A TableAttribute with no Name maps the class to a table of the same name as the class.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute()]
    public class RetailItem : NxTableBASE, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed to every PropertyChanging
        /// handler. Handlers learn that the object is about to change but not which property, and
        /// no argument object is allocated per call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Backing fields named in each column's Storage. LINQ to SQL fills them directly when it
        /// loads a row, so loading runs none of the setters and raises no events.
        /// </summary>
        private int _ItemID;
        private int? _Fk_Contact;
        private bool _Active;
        private bool _AllowDiscount;
        private string _BarCode;
        private decimal _CostEx;
        private string _ExtraInfo;
        private string _ItemDesc;
        private string _ItemGroup;
        private int _ItemTypeE;
        private int _PLUcode;
        private decimal _PriceEx;
        private decimal _PriceInc;
        private int _PriceTypeE;
        private string _SubGroup;
        private string _SupplierCode;
        private int _PrimaryKey;
        private int _PrintRuleE;
        private bool _ExtraInfoRequired;
        private int _DocketPrinterID;
        private bool _IsAddon;
        private int _WriteTime;
        private int _MinUnits;
        private string _GlCodeSale;
        private string _GlCodePurchase;
        private string _BuildItemPLU;
        private bool _AllowCommission;
        private bool _SellOnline;
        private string _OnlineName;
        private string _OnlineDescription;
        private int _VoucherTemplateID;
        private string _VoucherDescription;

        /// <summary>
        /// The numbers are what ItemTypeE stores, so renumbering a member would make existing rows
        /// read as a different type or as no member at all. Description attributes hold display
        /// text; Surcharge and Postage have none.
        /// </summary>
        public enum eItemType
        {
            [Description("Line discount")]
            DiscountLine = 10,
            [Description("Sale discount")]
            DiscountSale = 20,
            [Description("Tax discount")]
            DiscountGST = 25,
            Surcharge = 28,
            [Description("Stock")]
            StockItem = 30,
            [Description("Build item")]
            BuildItem = 40,
            [Description("Non stock")]
            NonStockItem = 50,
            Postage = 51,
            [Description("Cash commission")]
            CashCommission = 55,
            [Description("Reservation")]
            ResProduct = 60,
            [Description("Membership")]
            Membership = 70,
            [Description("Ticket")]
            RetailTicket = 80,
            [Description("Gift voucher")]
            GiftVoucher = 90,
            [Description("Admission")]
            Admission = 100,
            [Description("Admission package")]
            AdmissionPackage = 101,
            [Description("Multi-use voucher")]
            MultiUseRetailVoucher = 110,
            [Description("Event ticket")]
            EventTicket = 200
        };

        /// <summary>
        /// Codes stored in PriceTypeE and read back through PriceType. A new object holds 0, which
        /// is Fixed.
        /// </summary>
        public enum ePriceType
        {
            Fixed = 0,
            Editable = 10,
            Prompt = 20,
            Restricted = 30
        };

        /// <summary>
        /// Codes stored in PrintRuleE and read back through PrintRules.
        /// </summary>
        public enum ePrintRules
        {
            Default = 0,
            NoPrice = 10
        };

        public enum eTaxRule
        {
            Tax0 = 0,
            Tax1 = 10,
            Tax2 = 20,
            Tax3 = 30
        };

        /// <summary>
        /// Every list getter in this class builds a new list on each call. A caller may add to or
        /// remove from the result without changing what the next caller gets.
        /// </summary>
        public static List<eItemType> ItemTypes_DontCombine
        {
            get
            {
                return new List<eItemType>()
                {  eItemType.MultiUseRetailVoucher
                ,   eItemType.GiftVoucher
                ,   eItemType.ResProduct
                ,   eItemType.Membership };
            }
        }
        public static List<eItemType> ItemTypes_Voucher
        {
            get
            {
                return new List<eItemType>()
                {  eItemType.Admission
                ,   eItemType.MultiUseRetailVoucher };
            }
        }
        /// <summary>
        /// An int list, so it can be matched directly against ItemTypeE values without converting
        /// through ItemType. It holds 70 and 110.
        /// </summary>
        public static List<int> ItemTypes_Membership
        {
            get
            {
                return new List<int>()
                {  (int)eItemType.Membership
                ,   (int)eItemType.MultiUseRetailVoucher };
            }
        }

        /// <summary>
        /// An enum list, so it is tested against ItemType rather than the raw ItemTypeE column.
        /// </summary>
        public static List<eItemType> ItemTypes_PrintTicket
        {
            get
            {
                return new List<eItemType>()
                {  eItemType.Admission
                ,   eItemType.RetailTicket
                ,   eItemType.EventTicket };
            }
        }

        public static List<eItemType> ItemTypes_Discount
        {
            get
            {
                return new List<eItemType>()
                {  eItemType.DiscountLine
                ,   eItemType.DiscountSale
                ,   eItemType.DiscountGST };
            }
        }
        /// <summary>
        /// An int list of six codes: 40, 90, 50, 30, 100 and 101. It is a narrower set than the
        /// enum list ItemTypes_Retail_Enum.
        /// </summary>
        public static List<int> ItemTypes_Retail
        {
            get
            {
                return new List<int>()
                {  (int)eItemType.BuildItem
                ,   (int)eItemType.GiftVoucher
                ,   (int)eItemType.NonStockItem
                ,   (int)eItemType.StockItem
                ,   (int)eItemType.Admission
                ,   (int)eItemType.AdmissionPackage };
            }
        }
        /// <summary>
        /// Holds eleven of the seventeen eItemType members. It leaves out the three discount types,
        /// Postage, CashCommission and Membership.
        /// </summary>
        public static List<eItemType> ItemTypes_Retail_Enum
        {
            get
            {
                return new List<eItemType>()
                {  eItemType.BuildItem
                ,   eItemType.AdmissionPackage
                ,   eItemType.GiftVoucher
                ,   eItemType.MultiUseRetailVoucher
                ,   eItemType.NonStockItem
                ,   eItemType.ResProduct
                ,   eItemType.RetailTicket
                ,   eItemType.Admission
                ,   eItemType.StockItem
                ,   eItemType.Surcharge
                ,   eItemType.EventTicket
                };
            }
        }
        /// <summary>
        /// Six types. Unlike ItemTypes_PrintTicket, it includes AdmissionPackage,
        /// MultiUseRetailVoucher and Membership.
        /// </summary>
        public static List<eItemType> ItemTypes_GateScan
        {
            get
            {
                return new List<eItemType>()
                {  eItemType.AdmissionPackage
                ,   eItemType.MultiUseRetailVoucher
                ,   eItemType.RetailTicket
                ,   eItemType.Admission
                ,   eItemType.EventTicket
                ,   eItemType.Membership };
            }
        }
        /// <summary>
        /// This depends on ItemTypes_Retail returning a new list, so removing BuildItem here leaves
        /// later ItemTypes_Retail results untouched. The result holds 90, 50, 30, 100 and 101.
        /// </summary>
        public static List<int> ItemTypes_Retail_NoBuildItem
        {
            get
            {
                List<int> _Output = ItemTypes_Retail;
                _Output.Remove((int)eItemType.BuildItem);
                return _Output;
            }
        }
        /// <summary>
        /// An int list for direct comparison with ItemTypeE. It names more types than the enum list
        /// ItemTypes_Voucher, which holds only Admission and MultiUseRetailVoucher.
        /// </summary>
        public static List<int> ItemTypeE_Voucher
        {
            get
            {
                return new List<int>()
                {  (int)eItemType.GiftVoucher
                ,   (int)eItemType.MultiUseRetailVoucher
                ,   (int)eItemType.Admission
                ,   (int)eItemType.EventTicket
                ,   (int)eItemType.GiftVoucher };
            }

        }

        /// <summary>
        /// Not a mapped column. The getter converts ItemTypeE with _ToEnumErr on every read. The
        /// setter writes through ItemTypeE's setter, so the change events are named "ItemTypeE"
        /// rather than "ItemType", and setting the type it already has raises nothing.
        /// </summary>
        public eItemType ItemType
        {
            get
            {
                return ItemTypeE._ToEnumErr<eItemType>();
            }
            set
            {
                ItemTypeE = (int)value;
            }
        }

        /// <summary>
        /// Same pattern as ItemType, but the conversion uses _ToEnum rather than _ToEnumErr.
        /// Setting Prompt stores 20 and raises events named "PriceTypeE".
        /// </summary>
        public ePriceType PriceType
        {
            get
            {
                return (PriceTypeE)._ToEnum<ePriceType>();
            }
            set
            {
                PriceTypeE = (int)value;
            }
        }

        /// <summary>
        /// Writes go through PrintRuleE, so setting NoPrice stores 10 and raises events named
        /// "PrintRuleE".
        /// </summary>
        public ePrintRules PrintRules
        {
            get
            {
                return (PrintRuleE)._ToEnum<ePrintRules>();
            }
            set
            {
                PrintRuleE = (int)value;
            }
        }

        /// <summary>
        /// LINQ to SQL builds entities with a parameterless constructor when it reads rows. Until
        /// something is assigned, fields keep their defaults: 0, false or null.
        /// </summary>
        public RetailItem()
        {}

        /// <summary>
        /// Identity primary key. The database assigns the value on insert, and AutoSync.OnInsert
        /// copies it back into _ItemID after SubmitChanges. Until then a new item reads 0 unless it
        /// is set by hand.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemID", AutoSync = global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ItemID
        {
            get { return this._ItemID; }
            set
            {
                // An equal value returns early with no events, so assigning the current value
                // never marks the object as changed. Otherwise Changing fires before the write so
                // a tracker can snapshot the old value, and Changed fires after it with the
                // property name.
                if (this._ItemID != value)
                {
                    this.SendPropertyChanging();
                    this._ItemID = value;
                    this.SendPropertyChanged("ItemID");
                }
            }
        }

        /// <summary>
        /// Nullable column. The != on int? treats null as different from every number, so a change
        /// from null to 5, or from 5 back to null, raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Fk_Contact", DbType = "Int")]
        public int? Fk_Contact
        {
            get { return this._Fk_Contact; }
            set
            {
                if (this._Fk_Contact != value)
                {
                    this.SendPropertyChanging();
                    this._Fk_Contact = value;
                    this.SendPropertyChanged("Fk_Contact");
                }
            }
        }

        /// <summary>
        /// A Bit NOT NULL column mapped to bool. A new item starts false until it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Active", DbType = "Bit NOT NULL")]
        public bool Active
        {
            get { return this._Active; }
            set
            {
                if (this._Active != value)
                {
                    this.SendPropertyChanging();
                    this._Active = value;
                    this.SendPropertyChanged("Active");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllowDiscount", DbType = "Bit NOT NULL")]
        public bool AllowDiscount
        {
            get { return this._AllowDiscount; }
            set
            {
                if (this._AllowDiscount != value)
                {
                    this.SendPropertyChanging();
                    this._AllowDiscount = value;
                    this.SendPropertyChanged("AllowDiscount");
                }
            }
        }

        /// <summary>
        /// Nullable NVarChar(4000). String != compares content, so an equal string from another
        /// source raises no events, while null and "" count as different values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BarCode", DbType = "NVarChar(4000)")]
        public string BarCode
        {
            get { return this._BarCode; }
            set
            {
                if (this._BarCode != value)
                {
                    this.SendPropertyChanging();
                    this._BarCode = value;
                    this.SendPropertyChanged("BarCode");
                }
            }
        }

        /// <summary>
        /// Decimal(14,4) holds up to ten digits before the point and four after it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CostEx", DbType = "Decimal(14,4) NOT NULL")]
        public decimal CostEx
        {
            get { return this._CostEx; }
            set
            {
                if (this._CostEx != value)
                {
                    this.SendPropertyChanging();
                    this._CostEx = value;
                    this.SendPropertyChanged("CostEx");
                }
            }
        }

        /// <summary>
        /// Nullable text of the same NVarChar(4000) type as the other descriptive strings.
        /// ExtraInfoRequired is a separate flag, and this setter does not consult it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ExtraInfo", DbType = "NVarChar(4000)")]
        public string ExtraInfo
        {
            get { return this._ExtraInfo; }
            set
            {
                if (this._ExtraInfo != value)
                {
                    this.SendPropertyChanging();
                    this._ExtraInfo = value;
                    this.SendPropertyChanged("ExtraInfo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemDesc", DbType = "NVarChar(4000)")]
        public string ItemDesc
        {
            get { return this._ItemDesc; }
            set
            {
                if (this._ItemDesc != value)
                {
                    this.SendPropertyChanging();
                    this._ItemDesc = value;
                    this.SendPropertyChanged("ItemDesc");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemGroup", DbType = "NVarChar(4000)")]
        public string ItemGroup
        {
            get { return this._ItemGroup; }
            set
            {
                if (this._ItemGroup != value)
                {
                    this.SendPropertyChanging();
                    this._ItemGroup = value;
                    this.SendPropertyChanged("ItemGroup");
                }
            }
        }

        /// <summary>
        /// Raw code behind ItemType. The setter accepts any int; the code is matched to eItemType
        /// only when ItemType is read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemTypeE", DbType = "Int NOT NULL")]
        public int ItemTypeE
        {
            get { return this._ItemTypeE; }
            set
            {
                if (this._ItemTypeE != value)
                {
                    this.SendPropertyChanging();
                    this._ItemTypeE = value;
                    this.SendPropertyChanged("ItemTypeE");
                }
            }
        }

        /// <summary>
        /// Stored as Int NOT NULL, while BuildItemPLU is stored as text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PLUcode", DbType = "Int NOT NULL")]
        public int PLUcode
        {
            get { return this._PLUcode; }
            set
            {
                if (this._PLUcode != value)
                {
                    this.SendPropertyChanging();
                    this._PLUcode = value;
                    this.SendPropertyChanged("PLUcode");
                }
            }
        }

        /// <summary>
        /// Uses the same four decimal places as CostEx.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PriceEx", DbType = "Decimal(14,4) NOT NULL")]
        public decimal PriceEx
        {
            get { return this._PriceEx; }
            set
            {
                if (this._PriceEx != value)
                {
                    this.SendPropertyChanging();
                    this._PriceEx = value;
                    this.SendPropertyChanged("PriceEx");
                }
            }
        }

        /// <summary>
        /// Decimal(14,2) keeps two decimal places, unlike PriceEx's four. A value such as 12.3456
        /// held in memory cannot come back from the database with all four places.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PriceInc", DbType = "Decimal(14,2) NOT NULL")]
        public decimal PriceInc
        {
            get { return this._PriceInc; }
            set
            {
                if (this._PriceInc != value)
                {
                    this.SendPropertyChanging();
                    this._PriceInc = value;
                    this.SendPropertyChanged("PriceInc");
                }
            }
        }

        /// <summary>
        /// Raw ePriceType code; for example, 20 reads back as Prompt.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PriceTypeE", DbType = "Int NOT NULL")]
        public int PriceTypeE
        {
            get { return this._PriceTypeE; }
            set
            {
                if (this._PriceTypeE != value)
                {
                    this.SendPropertyChanging();
                    this._PriceTypeE = value;
                    this.SendPropertyChanged("PriceTypeE");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SubGroup", DbType = "NVarChar(4000)")]
        public string SubGroup
        {
            get { return this._SubGroup; }
            set
            {
                if (this._SubGroup != value)
                {
                    this.SendPropertyChanging();
                    this._SubGroup = value;
                    this.SendPropertyChanged("SubGroup");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierCode", DbType = "NVarChar(4000)")]
        public string SupplierCode
        {
            get { return this._SupplierCode; }
            set
            {
                if (this._SupplierCode != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierCode = value;
                    this.SendPropertyChanged("SupplierCode");
                }
            }
        }

        /// <summary>
        /// A plain Int NOT NULL column. The mapped key is ItemID, which carries IsPrimaryKey; this
        /// property does not.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrimaryKey", DbType = "Int NOT NULL")]
        public int PrimaryKey
        {
            get { return this._PrimaryKey; }
            set
            {
                if (this._PrimaryKey != value)
                {
                    this.SendPropertyChanging();
                    this._PrimaryKey = value;
                    this.SendPropertyChanged("PrimaryKey");
                }
            }
        }

        /// <summary>
        /// 0 reads as Default and 10 as NoPrice. A new object starts at 0, which is Default.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintRuleE", DbType = "Int NOT NULL")]
        public int PrintRuleE
        {
            get { return this._PrintRuleE; }
            set
            {
                if (this._PrintRuleE != value)
                {
                    this.SendPropertyChanging();
                    this._PrintRuleE = value;
                    this.SendPropertyChanged("PrintRuleE");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ExtraInfoRequired", DbType = "Bit NOT NULL")]
        public bool ExtraInfoRequired
        {
            get { return this._ExtraInfoRequired; }
            set
            {
                if (this._ExtraInfoRequired != value)
                {
                    this.SendPropertyChanging();
                    this._ExtraInfoRequired = value;
                    this.SendPropertyChanged("ExtraInfoRequired");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DocketPrinterID", DbType = "Int NOT NULL")]
        public int DocketPrinterID
        {
            get { return this._DocketPrinterID; }
            set
            {
                if (this._DocketPrinterID != value)
                {
                    this.SendPropertyChanging();
                    this._DocketPrinterID = value;
                    this.SendPropertyChanged("DocketPrinterID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsAddon", DbType = "Bit NOT NULL")]
        public bool IsAddon
        {
            get { return this._IsAddon; }
            set
            {
                if (this._IsAddon != value)
                {
                    this.SendPropertyChanging();
                    this._IsAddon = value;
                    this.SendPropertyChanged("IsAddon");
                }
            }
        }

        /// <summary>
        /// Int here, while SysSettings maps its WriteTime as a nullable BigInt.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WriteTime", DbType = "Int NOT NULL")]
        public int WriteTime
        {
            get { return this._WriteTime; }
            set
            {
                if (this._WriteTime != value)
                {
                    this.SendPropertyChanging();
                    this._WriteTime = value;
                    this.SendPropertyChanged("WriteTime");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MinUnits", DbType = "Int NOT NULL")]
        public int MinUnits
        {
            get { return this._MinUnits; }
            set
            {
                if (this._MinUnits != value)
                {
                    this.SendPropertyChanging();
                    this._MinUnits = value;
                    this.SendPropertyChanged("MinUnits");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GlCodeSale", DbType = "NVarChar(4000)")]
        public string GlCodeSale
        {
            get { return this._GlCodeSale; }
            set
            {
                if (this._GlCodeSale != value)
                {
                    this.SendPropertyChanging();
                    this._GlCodeSale = value;
                    this.SendPropertyChanged("GlCodeSale");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GlCodePurchase", DbType = "NVarChar(4000)")]
        public string GlCodePurchase
        {
            get { return this._GlCodePurchase; }
            set
            {
                if (this._GlCodePurchase != value)
                {
                    this.SendPropertyChanging();
                    this._GlCodePurchase = value;
                    this.SendPropertyChanged("GlCodePurchase");
                }
            }
        }

        /// <summary>
        /// Text column (NVarChar), unlike the integer PLUcode.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BuildItemPLU", DbType = "NVarChar(4000)")]
        public string BuildItemPLU
        {
            get { return this._BuildItemPLU; }
            set
            {
                if (this._BuildItemPLU != value)
                {
                    this.SendPropertyChanging();
                    this._BuildItemPLU = value;
                    this.SendPropertyChanged("BuildItemPLU");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllowCommission", DbType = "Bit NOT NULL")]
        public bool AllowCommission
        {
            get { return this._AllowCommission; }
            set
            {
                if (this._AllowCommission != value)
                {
                    this.SendPropertyChanging();
                    this._AllowCommission = value;
                    this.SendPropertyChanged("AllowCommission");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SellOnline", DbType = "Bit NOT NULL")]
        public bool SellOnline
        {
            get { return this._SellOnline; }
            set
            {
                if (this._SellOnline != value)
                {
                    this.SendPropertyChanging();
                    this._SellOnline = value;
                    this.SendPropertyChanged("SellOnline");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OnlineName", DbType = "NVarChar(4000)")]
        public string OnlineName
        {
            get { return this._OnlineName; }
            set
            {
                if (this._OnlineName != value)
                {
                    this.SendPropertyChanging();
                    this._OnlineName = value;
                    this.SendPropertyChanged("OnlineName");
                }
            }
        }

        /// <summary>
        /// NText is not capped at 4000 characters the way the NVarChar(4000) columns are.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OnlineDescription", DbType = "NText")]
        public string OnlineDescription
        {
            get { return this._OnlineDescription; }
            set
            {
                if (this._OnlineDescription != value)
                {
                    this.SendPropertyChanging();
                    this._OnlineDescription = value;
                    this.SendPropertyChanged("OnlineDescription");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VoucherTemplateID", DbType = "Int NOT NULL")]
        public int VoucherTemplateID
        {
            get { return this._VoucherTemplateID; }
            set
            {
                if (this._VoucherTemplateID != value)
                {
                    this.SendPropertyChanging();
                    this._VoucherTemplateID = value;
                    this.SendPropertyChanged("VoucherTemplateID");
                }
            }
        }

        /// <summary>
        /// NText, like OnlineDescription, so its length is not limited to 4000 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VoucherDescription", DbType = "NText")]
        public string VoucherDescription
        {
            get { return this._VoucherDescription; }
            set
            {
                if (this._VoucherDescription != value)
                {
                    this.SendPropertyChanging();
                    this._VoucherDescription = value;
                    this.SendPropertyChanged("VoucherDescription");
                }
            }
        }

        /// <summary>
        /// Raised with the shared empty-named arguments before any column field changes. LINQ to
        /// SQL change tracking listens to this event on entities that implement
        /// INotifyPropertyChanging.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a field changes and carries the property's name, for example "PriceInc".
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can add work before each change. The null test skips the call
        /// when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new arguments on each call because, unlike the changing event, this event
        /// carries the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
