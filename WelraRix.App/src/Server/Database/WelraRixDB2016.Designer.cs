using System;
using System.Collections.Generic;

namespace WelraRix.Server.Database {

[System.Data.Linq.Mapping.TableAttribute]
public class PosMenu : NxTableBASE, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
    
    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    
    private int _PrimaryKey;
    
    private string _MenuRoot;
    
    private string _MenuCode;
    
    private string _MenuParent;
    
    private string _MenuCaption;
    
    private int _MenuTypeE;
    
    private int _RowPosition;
    
    private int _ColumnPosition;
    
    private int _SizeE;
    
    private int _IconID;
    
    private int _Color;
    
    private string _Modifier;
    
    private string _Password;
    
    private string _KeyCode;
    
    private System.Nullable<int> _Sk_Parent;
    
    private System.Nullable<long> _WriteTime;
    
    public enum eButtonSize : int {
        
        Normal = 0,
        
        [System.ComponentModel.Description("Extra wide")]
        ExtraWide = 1,
        
        [System.ComponentModel.Description("Extra high")]
        ExtraHigh = 2,
        
        [System.ComponentModel.Description("Extra wide and high")]
        ExtraWideAndHigh = 3,
    }
    
    public enum eType : int {
        
        Item = 10,
        
        Payment = 20,
        
        SubMenu = 30,
        
        System = 40,
    }
    
    public PosMenu.eType MenuType {
        get {
            return _EnumExtension._ToEnumErr<PosMenu.eType>(this.MenuTypeE);
        }
        set {
            this.MenuTypeE = ((int)(value));
        }
    }
    
    public PosMenu.eButtonSize Size {
        get {
            return _EnumExtension._ToEnumErr<PosMenu.eButtonSize>(this.SizeE);
        }
        set {
            this.SizeE = ((int)(value));
        }
    }
    
    public PosMenu() {
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryKey", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
    public int PrimaryKey {
        get {
            return this._PrimaryKey;
        }
        set {
            if ((this._PrimaryKey != value)) {
                this.SendPropertyChanging();
                this._PrimaryKey = value;
                this.SendPropertyChanged("PrimaryKey");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuRoot", DbType="NVarChar(4000)")]
    public string MenuRoot {
        get {
            return this._MenuRoot;
        }
        set {
            if ((this._MenuRoot != value)) {
                this.SendPropertyChanging();
                this._MenuRoot = value;
                this.SendPropertyChanged("MenuRoot");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuCode", DbType="NVarChar(4000)")]
    public string MenuCode {
        get {
            return this._MenuCode;
        }
        set {
            if ((this._MenuCode != value)) {
                this.SendPropertyChanging();
                this._MenuCode = value;
                this.SendPropertyChanged("MenuCode");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuParent", DbType="NVarChar(4000)")]
    public string MenuParent {
        get {
            return this._MenuParent;
        }
        set {
            if ((this._MenuParent != value)) {
                this.SendPropertyChanging();
                this._MenuParent = value;
                this.SendPropertyChanged("MenuParent");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuCaption", DbType="NVarChar(4000)")]
    public string MenuCaption {
        get {
            return this._MenuCaption;
        }
        set {
            if ((this._MenuCaption != value)) {
                this.SendPropertyChanging();
                this._MenuCaption = value;
                this.SendPropertyChanged("MenuCaption");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuTypeE", DbType="Int NOT NULL")]
    public int MenuTypeE {
        get {
            return this._MenuTypeE;
        }
        set {
            if ((this._MenuTypeE != value)) {
                this.SendPropertyChanging();
                this._MenuTypeE = value;
                this.SendPropertyChanged("MenuTypeE");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowPosition", DbType="Int NOT NULL")]
    public int RowPosition {
        get {
            return this._RowPosition;
        }
        set {
            if ((this._RowPosition != value)) {
                this.SendPropertyChanging();
                this._RowPosition = value;
                this.SendPropertyChanged("RowPosition");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColumnPosition", DbType="Int NOT NULL")]
    public int ColumnPosition {
        get {
            return this._ColumnPosition;
        }
        set {
            if ((this._ColumnPosition != value)) {
                this.SendPropertyChanging();
                this._ColumnPosition = value;
                this.SendPropertyChanged("ColumnPosition");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeE", DbType="Int NOT NULL")]
    public int SizeE {
        get {
            return this._SizeE;
        }
        set {
            if ((this._SizeE != value)) {
                this.SendPropertyChanging();
                this._SizeE = value;
                this.SendPropertyChanged("SizeE");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IconID", DbType="Int NOT NULL")]
    public int IconID {
        get {
            return this._IconID;
        }
        set {
            if ((this._IconID != value)) {
                this.SendPropertyChanging();
                this._IconID = value;
                this.SendPropertyChanged("IconID");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Color", DbType="Int NOT NULL")]
    public int Color {
        get {
            return this._Color;
        }
        set {
            if ((this._Color != value)) {
                this.SendPropertyChanging();
                this._Color = value;
                this.SendPropertyChanged("Color");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Modifier", DbType="NVarChar(4000)")]
    public string Modifier {
        get {
            return this._Modifier;
        }
        set {
            if ((this._Modifier != value)) {
                this.SendPropertyChanging();
                this._Modifier = value;
                this.SendPropertyChanged("Modifier");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(4000)")]
    public string Password {
        get {
            return this._Password;
        }
        set {
            if ((this._Password != value)) {
                this.SendPropertyChanging();
                this._Password = value;
                this.SendPropertyChanged("Password");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KeyCode", DbType="NVarChar(4000)")]
    public string KeyCode {
        get {
            return this._KeyCode;
        }
        set {
            if ((this._KeyCode != value)) {
                this.SendPropertyChanging();
                this._KeyCode = value;
                this.SendPropertyChanged("KeyCode");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Name="sk_Parent", Storage="_Sk_Parent", DbType="Int")]
    public System.Nullable<int> Sk_Parent {
        get {
            return this._Sk_Parent;
        }
        set {
            if ((this._Sk_Parent != value)) {
                this.SendPropertyChanging();
                this._Sk_Parent = value;
                this.SendPropertyChanged("Sk_Parent");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WriteTime", DbType="BigInt")]
    public System.Nullable<long> WriteTime {
        get {
            return this._WriteTime;
        }
        set {
            if ((this._WriteTime != value)) {
                this.SendPropertyChanging();
                this._WriteTime = value;
                this.SendPropertyChanged("WriteTime");
            }
        }
    }
    
    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
    protected virtual void SendPropertyChanging() {
        if ((this.PropertyChanging != null)) {
            this.PropertyChanging(this, emptyChangingEventArgs);
        }
    }
    
    protected virtual void SendPropertyChanged(String propertyName) {
        if ((this.PropertyChanged != null)) {
            this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

[global::System.Data.Linq.Mapping.TableAttribute]
public class PosPayType : NxTableBASE, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
    
    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    
    private int _PaymentTypeID;
    
    private bool _Active;
    
    private int _DisplayOrder;
    
    private int _EditOrder;
    
    private System.Nullable<decimal> _ExchangeRate;
    
    private System.Nullable<decimal> _ExSellRate;
    
    private bool _OpenCashDraw;
    
    private string _MenuCode;
    
    private int _PayBehaviourE;
    
    private string _PayCode;
    
    private string _ReportGroup;
    
    private int _PrimaryKey;
    
    private string _Surcharge;
    
    private System.Nullable<long> _WriteTime;
    
    public enum eBehaviour : int {
        
        Undefined = 0,
        
        Account = 10,
        
        Person = 15,
        
        Cash = 20,
        
        Cheque = 30,
        
        [System.ComponentModel.Description("Credit Card")]
        CreditCard = 40,
        
        Eftpos = 50,
        
        [System.ComponentModel.Description("Eftpos (Online)")]
        EftposOnline = 55,
        
        [System.ComponentModel.Description("Forex (Cash)")]
        ForexCash = 60,
        
        [System.ComponentModel.Description("Forex (Cheque)")]
        ForexCheque = 70,
        
        [System.ComponentModel.Description("Eftpos (QR Display)")]
        EftposQRDisplay = 80,
        
        [System.ComponentModel.Description("Eftpos (QR Scan)")]
        EftposQRScan = 90,
    }
    
    public static readonly System.Collections.Generic.IList<int> EftposBehaviours = new System.Collections.ObjectModel.ReadOnlyCollection<int>(new List<int>() { (int)(PosPayType.eBehaviour.Eftpos), (int)(PosPayType.eBehaviour.EftposOnline),});
    
    public PosPayType.eBehaviour Behaviour {
        get {
            return _EnumExtension._ToEnumErr<PosPayType.eBehaviour>(this.PayBehaviourE);
        }
        set {
            this.PayBehaviourE = ((int)(value));
        }
    }
    
    public decimal ForexRequired {
        get;
        set;
    }
    
    public PosPayType() {
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentTypeID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
    public int PaymentTypeID {
        get {
            return this._PaymentTypeID;
        }
        set {
            if ((this._PaymentTypeID != value)) {
                this.SendPropertyChanging();
                this._PaymentTypeID = value;
                this.SendPropertyChanged("PaymentTypeID");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit NOT NULL")]
    public bool Active {
        get {
            return this._Active;
        }
        set {
            if ((this._Active != value)) {
                this.SendPropertyChanging();
                this._Active = value;
                this.SendPropertyChanged("Active");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayOrder", DbType="Int NOT NULL")]
    public int DisplayOrder {
        get {
            return this._DisplayOrder;
        }
        set {
            if ((this._DisplayOrder != value)) {
                this.SendPropertyChanging();
                this._DisplayOrder = value;
                this.SendPropertyChanged("DisplayOrder");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditOrder", DbType="Int NOT NULL")]
    public int EditOrder {
        get {
            return this._EditOrder;
        }
        set {
            if ((this._EditOrder != value)) {
                this.SendPropertyChanging();
                this._EditOrder = value;
                this.SendPropertyChanged("EditOrder");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExchangeRate", DbType="Decimal(14,4)")]
    public System.Nullable<decimal> ExchangeRate {
        get {
            return this._ExchangeRate;
        }
        set {
            if ((this._ExchangeRate != value)) {
                this.SendPropertyChanging();
                this._ExchangeRate = value;
                this.SendPropertyChanged("ExchangeRate");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExSellRate", DbType="Decimal(14,4)")]
    public System.Nullable<decimal> ExSellRate {
        get {
            return this._ExSellRate;
        }
        set {
            if ((this._ExSellRate != value)) {
                this.SendPropertyChanging();
                this._ExSellRate = value;
                this.SendPropertyChanged("ExSellRate");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpenCashDraw", DbType="Bit NOT NULL")]
    public bool OpenCashDraw {
        get {
            return this._OpenCashDraw;
        }
        set {
            if ((this._OpenCashDraw != value)) {
                this.SendPropertyChanging();
                this._OpenCashDraw = value;
                this.SendPropertyChanged("OpenCashDraw");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuCode", DbType="NVarChar(4000)")]
    public string MenuCode {
        get {
            return this._MenuCode;
        }
        set {
            if ((this._MenuCode != value)) {
                this.SendPropertyChanging();
                this._MenuCode = value;
                this.SendPropertyChanged("MenuCode");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayBehaviourE", DbType="Int NOT NULL")]
    public int PayBehaviourE {
        get {
            return this._PayBehaviourE;
        }
        set {
            if ((this._PayBehaviourE != value)) {
                this.SendPropertyChanging();
                this._PayBehaviourE = value;
                this.SendPropertyChanged("PayBehaviourE");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayCode", DbType="NVarChar(4000)")]
    public string PayCode {
        get {
            return this._PayCode;
        }
        set {
            if ((this._PayCode != value)) {
                this.SendPropertyChanging();
                this._PayCode = value;
                this.SendPropertyChanged("PayCode");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportGroup", DbType="NVarChar(4000)")]
    public string ReportGroup {
        get {
            return this._ReportGroup;
        }
        set {
            if ((this._ReportGroup != value)) {
                this.SendPropertyChanging();
                this._ReportGroup = value;
                this.SendPropertyChanged("ReportGroup");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryKey", DbType="Int NOT NULL")]
    public int PrimaryKey {
        get {
            return this._PrimaryKey;
        }
        set {
            if ((this._PrimaryKey != value)) {
                this.SendPropertyChanging();
                this._PrimaryKey = value;
                this.SendPropertyChanged("PrimaryKey");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Surcharge", DbType="NVarChar(4000)")]
    public string Surcharge {
        get {
            return this._Surcharge;
        }
        set {
            if ((this._Surcharge != value)) {
                this.SendPropertyChanging();
                this._Surcharge = value;
                this.SendPropertyChanged("Surcharge");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WriteTime", DbType="BigInt")]
    public System.Nullable<long> WriteTime {
        get {
            return this._WriteTime;
        }
        set {
            if ((this._WriteTime != value)) {
                this.SendPropertyChanging();
                this._WriteTime = value;
                this.SendPropertyChanged("WriteTime");
            }
        }
    }
    
    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
    protected virtual void SendPropertyChanging() {
        if ((this.PropertyChanging != null)) {
            this.PropertyChanging(this, emptyChangingEventArgs);
        }
    }
    
    protected virtual void SendPropertyChanged(String propertyName) {
        if ((this.PropertyChanged != null)) {
            this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

public class PosTransaction {
    
    public enum eStatus : int {
        
        [System.ComponentModel.Description("Invalid")]
        Invalid = 0,
        
        [System.ComponentModel.Description("New")]
        New = 10,
        
        [System.ComponentModel.Description("Adding Items")]
        AddingItems = 20,
        
        [System.ComponentModel.Description("On Hold")]
        Hold = 30,
        
        [System.ComponentModel.Description("Adding Payments")]
        AddingPayments = 40,
        
        [System.ComponentModel.Description("Completed")]
        Completed = 50,
        
        [System.ComponentModel.Description("Z off")]
        Zoff = 60,
        
        [System.ComponentModel.Description("Posted")]
        Posted = 70,
    }
    
    public enum eTransactionType : int {
        
        Invalid = 0,
        
        New = 5,
        
        Sale = 10,
        
        NoSale = 20,
        
        Zoff = 30,
        
        Exchange = 40,
        
        Refund = 50,
        
        TenderExchange = 60,
    }
    
    public static System.Collections.Generic.List<int> TransTypeE_Sale {
        get {
            return new List<int>() {
                    (int)PosTransaction.eTransactionType.Sale,
                    (int)PosTransaction.eTransactionType.Exchange,
                    (int)PosTransaction.eTransactionType.Refund};
        }
    }
    
    public static System.Collections.Generic.List<int> TransTypeE_ValidForEvent {
        get {
            return new List<int>() {
                    (int)PosTransaction.eTransactionType.Sale,
                    (int)PosTransaction.eTransactionType.Exchange};
        }
    }
    
    public static System.Collections.Generic.List<PosTransaction.eStatus> Status_Completed {
        get {
            return new List<PosTransaction.eStatus>() {
                    PosTransaction.eStatus.Completed,
                    PosTransaction.eStatus.Posted,
                    PosTransaction.eStatus.Zoff};
        }
    }
    
    public static System.Collections.Generic.List<PosTransaction.eTransactionType> TransactionType_Reversable {
        get {
            return new List<PosTransaction.eTransactionType>() {
                    PosTransaction.eTransactionType.Sale,
                    PosTransaction.eTransactionType.Refund};
        }
    }
    
    public static System.Collections.Generic.List<PosTransaction.eTransactionType> TransactionType_ContainsStock {
        get {
            return new List<PosTransaction.eTransactionType>() {
                    PosTransaction.eTransactionType.Sale,
                    PosTransaction.eTransactionType.Refund,
                    PosTransaction.eTransactionType.Exchange};
        }
    }
}

public class PosTransItem {
    
    public enum eItemType : int {
        
        DiscountLine = 10,
        
        DiscountSale = 20,
        
        DiscountGST = 25,
        
        Surcharge = 28,
        
        StockItem = 30,
        
        BuildItem = 40,
        
        NonStockItem = 50,
        
        Postage = 51,
        
        ResProduct = 60,
        
        Membership_Loyalty = 70,
        
        RetailTicket = 80,
        
        GiftVoucher = 90,
        
        Admission = 100,
        
        AdmissionPackage = 101,
        
        MultiUseRetailVoucher = 110,
        
        EventTicket = 200,
        
        CashCommission = 55,
    }
}

[global::System.Data.Linq.Mapping.TableAttribute]
public class PriceCode : NxTableBASE, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
    
    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    
    private int _PriceCodeID;
    
    private System.Nullable<int> _Fk_Contact;
    
    private System.Nullable<int> _Fk_Product;
    
    private string _CodeType;
    
    private bool _Commissionable;
    
    private string _CostAccount;
    
    private string _CurrencyCode;
    
    private int _CustomOptionPolicyE;
    
    private bool _Discountable;
    
    private string _GkContactCode;
    
    private string _GkPriceCode;
    
    private string _GkProdCode;
    
    private bool _GstZeroRated;
    
    private System.DateTime _LastUpdated;
    
    private int _OnlinePolicyE;
    
    private string _PriceCode1;
    
    private string _PriceCodeDesc;
    
    private string _PriceSvrCode;
    
    private string _ReportGroup;
    
    private int _PrimaryKey;
    
    private string _MaxCommission;
    
    private System.Nullable<long> _WriteTime;
    
    public enum eCustomOptionPolicy : int {
        
        Inactive = 0,
    }
    
    public enum eOnlinePolicy : int {
        
        Inactive = 0,
        
        Internal = 10,
        
        AgentTrusted = 20,
        
        AgentGeneral = 30,
        
        FITWeb = 40,
    }
    
    public PriceCode() {
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceCodeID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
    public int PriceCodeID {
        get {
            return this._PriceCodeID;
        }
        set {
            if ((this._PriceCodeID != value)) {
                this.SendPropertyChanging();
                this._PriceCodeID = value;
                this.SendPropertyChanged("PriceCodeID");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Name="fk_Contact", Storage="_Fk_Contact", DbType="Int")]
    public System.Nullable<int> Fk_Contact {
        get {
            return this._Fk_Contact;
        }
        set {
            if ((this._Fk_Contact != value)) {
                this.SendPropertyChanging();
                this._Fk_Contact = value;
                this.SendPropertyChanged("Fk_Contact");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Name="fk_Product", Storage="_Fk_Product", DbType="Int")]
    public System.Nullable<int> Fk_Product {
        get {
            return this._Fk_Product;
        }
        set {
            if ((this._Fk_Product != value)) {
                this.SendPropertyChanging();
                this._Fk_Product = value;
                this.SendPropertyChanged("Fk_Product");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeType", DbType="NVarChar(4000)")]
    public string CodeType {
        get {
            return this._CodeType;
        }
        set {
            if ((this._CodeType != value)) {
                this.SendPropertyChanging();
                this._CodeType = value;
                this.SendPropertyChanged("CodeType");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commissionable", DbType="Bit NOT NULL")]
    public bool Commissionable {
        get {
            return this._Commissionable;
        }
        set {
            if ((this._Commissionable != value)) {
                this.SendPropertyChanging();
                this._Commissionable = value;
                this.SendPropertyChanged("Commissionable");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostAccount", DbType="NVarChar(4000)")]
    public string CostAccount {
        get {
            return this._CostAccount;
        }
        set {
            if ((this._CostAccount != value)) {
                this.SendPropertyChanging();
                this._CostAccount = value;
                this.SendPropertyChanged("CostAccount");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyCode", DbType="NVarChar(4000)")]
    public string CurrencyCode {
        get {
            return this._CurrencyCode;
        }
        set {
            if ((this._CurrencyCode != value)) {
                this.SendPropertyChanging();
                this._CurrencyCode = value;
                this.SendPropertyChanged("CurrencyCode");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomOptionPolicyE", DbType="Int NOT NULL")]
    public int CustomOptionPolicyE {
        get {
            return this._CustomOptionPolicyE;
        }
        set {
            if ((this._CustomOptionPolicyE != value)) {
                this.SendPropertyChanging();
                this._CustomOptionPolicyE = value;
                this.SendPropertyChanged("CustomOptionPolicyE");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discountable", DbType="Bit NOT NULL")]
    public bool Discountable {
        get {
            return this._Discountable;
        }
        set {
            if ((this._Discountable != value)) {
                this.SendPropertyChanging();
                this._Discountable = value;
                this.SendPropertyChanged("Discountable");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkContactCode", Storage="_GkContactCode", DbType="NVarChar(4000)")]
    public string GkContactCode {
        get {
            return this._GkContactCode;
        }
        set {
            if ((this._GkContactCode != value)) {
                this.SendPropertyChanging();
                this._GkContactCode = value;
                this.SendPropertyChanged("GkContactCode");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkPriceCode", Storage="_GkPriceCode", DbType="NVarChar(4000)")]
    public string GkPriceCode {
        get {
            return this._GkPriceCode;
        }
        set {
            if ((this._GkPriceCode != value)) {
                this.SendPropertyChanging();
                this._GkPriceCode = value;
                this.SendPropertyChanged("GkPriceCode");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkProdCode", Storage="_GkProdCode", DbType="NVarChar(4000)")]
    public string GkProdCode {
        get {
            return this._GkProdCode;
        }
        set {
            if ((this._GkProdCode != value)) {
                this.SendPropertyChanging();
                this._GkProdCode = value;
                this.SendPropertyChanged("GkProdCode");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GstZeroRated", DbType="Bit NOT NULL")]
    public bool GstZeroRated {
        get {
            return this._GstZeroRated;
        }
        set {
            if ((this._GstZeroRated != value)) {
                this.SendPropertyChanging();
                this._GstZeroRated = value;
                this.SendPropertyChanged("GstZeroRated");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastUpdated", DbType="DateTime NOT NULL")]
    public System.DateTime LastUpdated {
        get {
            return this._LastUpdated;
        }
        set {
            if ((this._LastUpdated != value)) {
                this.SendPropertyChanging();
                this._LastUpdated = value;
                this.SendPropertyChanged("LastUpdated");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnlinePolicyE", DbType="Int NOT NULL")]
    public int OnlinePolicyE {
        get {
            return this._OnlinePolicyE;
        }
        set {
            if ((this._OnlinePolicyE != value)) {
                this.SendPropertyChanging();
                this._OnlinePolicyE = value;
                this.SendPropertyChanged("OnlinePolicyE");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Name="PriceCode", Storage="_PriceCode1", DbType="NVarChar(4000)")]
    public string PriceCode1 {
        get {
            return this._PriceCode1;
        }
        set {
            if ((this._PriceCode1 != value)) {
                this.SendPropertyChanging();
                this._PriceCode1 = value;
                this.SendPropertyChanged("PriceCode1");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceCodeDesc", DbType="NVarChar(4000)")]
    public string PriceCodeDesc {
        get {
            return this._PriceCodeDesc;
        }
        set {
            if ((this._PriceCodeDesc != value)) {
                this.SendPropertyChanging();
                this._PriceCodeDesc = value;
                this.SendPropertyChanged("PriceCodeDesc");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceSvrCode", DbType="NVarChar(4000)")]
    public string PriceSvrCode {
        get {
            return this._PriceSvrCode;
        }
        set {
            if ((this._PriceSvrCode != value)) {
                this.SendPropertyChanging();
                this._PriceSvrCode = value;
                this.SendPropertyChanged("PriceSvrCode");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportGroup", DbType="NVarChar(4000)")]
    public string ReportGroup {
        get {
            return this._ReportGroup;
        }
        set {
            if ((this._ReportGroup != value)) {
                this.SendPropertyChanging();
                this._ReportGroup = value;
                this.SendPropertyChanged("ReportGroup");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryKey", DbType="Int NOT NULL")]
    public int PrimaryKey {
        get {
            return this._PrimaryKey;
        }
        set {
            if ((this._PrimaryKey != value)) {
                this.SendPropertyChanging();
                this._PrimaryKey = value;
                this.SendPropertyChanged("PrimaryKey");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxCommission", DbType="NVarChar(4000)")]
    public string MaxCommission {
        get {
            return this._MaxCommission;
        }
        set {
            if ((this._MaxCommission != value)) {
                this.SendPropertyChanging();
                this._MaxCommission = value;
                this.SendPropertyChanged("MaxCommission");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WriteTime", DbType="BigInt")]
    public System.Nullable<long> WriteTime {
        get {
            return this._WriteTime;
        }
        set {
            if ((this._WriteTime != value)) {
                this.SendPropertyChanging();
                this._WriteTime = value;
                this.SendPropertyChanged("WriteTime");
            }
        }
    }
    
    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
    protected virtual void SendPropertyChanging() {
        if ((this.PropertyChanging != null)) {
            this.PropertyChanging(this, emptyChangingEventArgs);
        }
    }
    
    protected virtual void SendPropertyChanged(String propertyName) {
        if ((this.PropertyChanged != null)) {
            this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

public class PriceOption {
    
    public enum eOptionType : int {
        
        Unknown = 0,
        
        Person = 10,
        
        [System.ComponentModel.Description("Addon person")]
        AddonPerson = 12,
        
        Addon = 15,
        
        Retail = 20,
        
        Daily = 30,
        
        Discount = 100,
    }
    
    public enum eOnlinePolicy : int {
        
        Inactive = 0,
        
        Internal = 10,
        
        AgentTrusted = 20,
        
        AgentGeneral = 30,
        
        FITWeb = 40,
    }
    
    public enum eEditPolicy : int {
        
        [System.ComponentModel.Description("No Edit")]
        NoEdit = 0,
        
        Internal = 10,
    }
    
    public static System.Collections.Generic.List<int> OptionTypeE_Addon {
        get {
            return new List<int>() {
                    (int)PriceOption.eOptionType.Addon,
                    (int)PriceOption.eOptionType.AddonPerson};
        }
    }
    
    public static System.Collections.Generic.List<int> OptionTypeE_Person {
        get {
            return new List<int>() {
                    (int)PriceOption.eOptionType.Person,
                    (int)PriceOption.eOptionType.AddonPerson};
        }
    }
}

}
