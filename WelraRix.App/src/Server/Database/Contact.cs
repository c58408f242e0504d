/*
 * Maps the Contact table for LINQ to SQL and adds one helper that joins two codes into a dotted
 * string. Each column is a private field named by its ColumnAttribute's Storage, and a property
 * wraps it with a setter that notifies listeners around the write. When a setter gets a different
 * value, it calls the partial Changing hook, raises PropertyChanging, writes the field, raises
 * PropertyChanged with the property's name and then calls the partial Changed hook. Any code
 * subscribed to the two events therefore sees every effective change made through the properties.
 * Rows read from the database fill the fields through Storage rather than through the setters, so
 * loading a row raises no events.
 */
namespace WelraRix.Server.Database
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Net.NetworkInformation;
	using WelraRix.Base;
	using WelraRix.Base.Extensions;

    [Table(Name="Contact")]
    public partial class Contact : NxTableBASE, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance is raised for every property, so PropertyChanging handlers are given
        /// an empty property name and cannot tell which column is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        /// <summary>
        /// Every backing field here is named in a ColumnAttribute's Storage, so LINQ to SQL writes
        /// it directly when it materialises a row, and no setter, hook or event runs during a load.
        /// Code in this class that writes one of these fields directly also skips the change
        /// notification that the setters give.
        /// </summary>
        private int _ContactID;
        /// <summary>
        /// Nullable, so a NULL in the Int column reads back as null rather than 0. HasValue false
        /// means the contact has no address key.
        /// </summary>
        private System.Nullable<int> _Fk_Address;
        private bool _Active;
        private string _Addr1;
        private string _Addr2;
        private string _Addr3;
        private string _Addr4;
        private string _CompanyName;
        /// <summary>
        /// ContactCode, ContactSvrCode and GkContactCode are three separate string columns, and
        /// nothing in this class keeps them in step with each other.
        /// </summary>
        private string _ContactCode;
        private string _ContactGroup;
        private string _ContactName;
        /// <summary>
        /// Despite the similar names, ContactName and ContactNames are separate columns, and
        /// setting one leaves the other unchanged.
        /// </summary>
        private string _ContactNames;
        private string _ContactNote;
        private string _ContactSvrCode;
        /// <summary>
        /// Email is stored as given. No setter trims, lower-cases or validates it, so two spellings
        /// that differ only in letter case count as different values and raise a change.
        /// </summary>
        private string _Email;
        private string _Fax;
        private string _FirstName;
        private string _GkContactCode;
        private string _GstNum;
        private bool _IsCompany;
        private string _LastName;
        private string _ListingManager;
        private string _Mobile;
        private bool _Online;
        /// <summary>
        /// A plain int with no enum conversion in this class, so whatever number is assigned is the
        /// number the column stores.
        /// </summary>
        private int _OperatorTypeE;
        private string _Password;
        /// <summary>
        /// Phone1, Phone2, Mobile and Fax are independent text columns, and their setters apply no
        /// format check.
        /// </summary>
        private string _Phone1;
        private string _Phone2;
        private int _RetailTypeE;
        private string _SaleType;
        private string _Website;
        private int _PrimaryKey;
        private bool _NotTaxRegistered;
        private string _IbisSystemCode;
        /// <summary>
        /// _CompanyICode and _IbisSystemCode are plain string columns. Nothing in this class
        /// derives either one from other fields.
        /// </summary>
        private string _CompanyICode;
        /// <summary>
        /// Nullable long, so a row whose WriteTime column is NULL keeps HasValue false instead of
        /// reading as 0.
        /// </summary>
        private System.Nullable<long> _WriteTime;
        /// <summary>
        /// Stored as an int in RetailTypeE, so these numbers are persisted. The gaps of 10 leave
        /// room for new members without renumbering stored rows. The Description text is what is
        /// shown to users.
        /// </summary>
        public enum eRetailType
        {
            [Description("Not Specified")]
            None = 0,
            /// <summary>
            /// The Description text Stock differs from the member name NonConsignment, so a lookup
            /// by display text and a lookup by name give different strings for the stored value 10.
            /// </summary>
            [Description("Stock")]
            NonConsignment = 10,
            /// <summary>
            /// Stored as 20. Casting a stored int such as 15 to eRetailType gives a value that
            /// matches no member, because C# enums accept any value of their underlying type.
            /// </summary>
            [Description("Consignment")]
            Consignment = 20,
        }
        /// <summary>
        /// Joins the two codes with a dot. For example, "ABC" and "42" give "ABC.42". Neither part
        /// is checked, so a part that itself contains a dot gives a code that cannot be split back
        /// unambiguously.
        /// </summary>
        public static string GenerateIbisSystemCode(string onlineExSystemCode, string remoteOperatorContectCode)
        {
            // The system code fills {0} and the contact code fills {1}, so swapping the arguments
            // swaps the two halves around the dot.
            return "{0}.{1}".FormatEx(onlineExSystemCode, remoteOperatorContectCode);
        }
        /// <summary>
        /// Parameterless constructor used when rows are materialised. Bit and Int NOT NULL columns
        /// start as false and 0, and every string starts as null, including ContactNote.
        /// </summary>
        public Contact()
        {
        }

        #region Extensibility Method Definitions
        /// <summary>
        /// The Changing hooks receive the incoming value while the field still holds the old one.
        /// An implementation in another part of this partial class can compare the two, or throw to
        /// stop the assignment before any event is raised or the field is written.
        /// </summary>
        partial void OnContactIDChanging(int value);
        /// <summary>
        /// The Changed hooks take no argument and run last, after the PropertyChanged listeners, so
        /// they read the new value from the field or the property.
        /// </summary>
        partial void OnContactIDChanged();
        /// <summary>
        /// Hook parameter types match the field types, so nullable columns pass null through to
        /// their Changing hook.
        /// </summary>
        partial void OnFk_AddressChanging(System.Nullable<int> value);
        /// <summary>
        /// A Changed hook cannot see the previous value. A hook that needs it must keep it from the
        /// matching Changing call.
        /// </summary>
        partial void OnFk_AddressChanged();
        partial void OnActiveChanging(bool value);
        partial void OnActiveChanged();
        partial void OnAddr1Changing(string value);
        partial void OnAddr1Changed();
        partial void OnAddr2Changing(string value);
        partial void OnAddr2Changed();
        partial void OnAddr3Changing(string value);
        partial void OnAddr3Changed();
        partial void OnAddr4Changing(string value);
        partial void OnAddr4Changed();
        partial void OnCompanyNameChanging(string value);
        partial void OnCompanyNameChanged();
        partial void OnContactCodeChanging(string value);
        partial void OnContactCodeChanged();
        partial void OnContactGroupChanging(string value);
        partial void OnContactGroupChanged();
        partial void OnContactNameChanging(string value);
        partial void OnContactNameChanged();
        partial void OnContactNamesChanging(string value);
        partial void OnContactNamesChanged();
        partial void OnContactNoteChanging(string value);
        partial void OnContactNoteChanged();
        partial void OnContactSvrCodeChanging(string value);
        partial void OnContactSvrCodeChanged();
        partial void OnEmailChanging(string value);
        partial void OnEmailChanged();
        partial void OnFaxChanging(string value);
        partial void OnFaxChanged();
        partial void OnFirstNameChanging(string value);
        partial void OnFirstNameChanged();
        partial void OnGkContactCodeChanging(string value);
        partial void OnGkContactCodeChanged();
        partial void OnGstNumChanging(string value);
        partial void OnGstNumChanged();
        partial void OnIsCompanyChanging(bool value);
        partial void OnIsCompanyChanged();
        partial void OnLastNameChanging(string value);
        partial void OnLastNameChanged();
        partial void OnListingManagerChanging(string value);
        partial void OnListingManagerChanged();
        partial void OnMobileChanging(string value);
        partial void OnMobileChanged();
        partial void OnOnlineChanging(bool value);
        partial void OnOnlineChanged();
        partial void OnOperatorTypeEChanging(int value);
        partial void OnOperatorTypeEChanged();
        partial void OnPasswordChanging(string value);
        partial void OnPasswordChanged();
        partial void OnPhone1Changing(string value);
        partial void OnPhone1Changed();
        partial void OnPhone2Changing(string value);
        partial void OnPhone2Changed();
        partial void OnRetailTypeEChanging(int value);
        partial void OnRetailTypeEChanged();
        partial void OnSaleTypeChanging(string value);
        partial void OnSaleTypeChanged();
        partial void OnWebsiteChanging(string value);
        partial void OnWebsiteChanged();
        partial void OnPrimaryKeyChanging(int value);
        partial void OnPrimaryKeyChanged();
        partial void OnNotTaxRegisteredChanging(bool value);
        partial void OnNotTaxRegisteredChanged();
        partial void OnIbisSystemCodeChanging(string value);
        partial void OnIbisSystemCodeChanged();
        partial void OnCompanyICodeChanging(string value);
        partial void OnCompanyICodeChanged();
        partial void OnWriteTimeChanging(System.Nullable<long> value);
        partial void OnWriteTimeChanged();
        #endregion

        /// <summary>
        /// The database assigns the identity value. Because of AutoSync.OnInsert, it is read back
        /// into this property after the insert, so a value set on a new row before the insert is
        /// replaced.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ContactID
        {
            get
            {
                // Getters return the field with no lazy loading or conversion, so reading a
                // property never raises events or touches the database.
                return this._ContactID;
            }
            set
            {
                // The setter pattern is the same for every column. Assigning an equal value
                // returns early, so no event fires and the row is not marked as changed. The
                // partial On…Changing hook and SendPropertyChanging run before the field is
                // written, so listeners still see the old value. SendPropertyChanged and
                // On…Changed run after. Without an implementing body, the partial hooks do
                // nothing.
                if ((this._ContactID != value))
                {
                    this.OnContactIDChanging(value);
                    // Raised before the write so that a tracker which copies the entity on this
                    // event copies the unchanged row. If it were moved after the field write, such
                    // a tracker would record the new value as the original.
                    this.SendPropertyChanging();
                    this._ContactID = value;
                    // The name is a string literal that must match the property name. Renaming the
                    // property without editing it leaves listeners receiving the old name.
                    this.SendPropertyChanged("ContactID");
                    this.OnContactIDChanged();
                }
            }
        }

        /// <summary>
        /// Nullable Int column, so a contact may have no address key. Null-to-null and
        /// value-to-same-value assignments raise nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fk_Address", DbType="Int")]
        public System.Nullable<int> Fk_Address
        {
            get
            {
                return this._Fk_Address;
            }
            set
            {
                // Lifted != on int? treats null and 5 as different, so clearing an address key
                // from 5 to null raises both events.
                if ((this._Fk_Address != value))
                {
                    this.OnFk_AddressChanging(value);
                    this.SendPropertyChanging();
                    this._Fk_Address = value;
                    this.SendPropertyChanged("Fk_Address");
                    this.OnFk_AddressChanged();
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL, so a new contact starts inactive (false) until it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit NOT NULL")]
        public bool Active
        {
            get
            {
                return this._Active;
            }
            set
            {
                if ((this._Active != value))
                {
                    this.OnActiveChanging(value);
                    this.SendPropertyChanging();
                    this._Active = value;
                    this.SendPropertyChanged("Active");
                    this.OnActiveChanged();
                }
            }
        }

        /// <summary>
        /// The NVarChar(4000) columns here accept null, and null is distinct from an empty string
        /// for the change check. Replacing null with "" counts as a change and raises events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Addr1", DbType="NVarChar(4000)")]
        public string Addr1
        {
            get
            {
                return this._Addr1;
            }
            set
            {
                // String != compares characters, not references. Assigning a different instance
                // that holds the same text raises nothing, while changing only letter case, as
                // from abc to ABC, counts as a change.
                if ((this._Addr1 != value))
                {
                    this.OnAddr1Changing(value);
                    this.SendPropertyChanging();
                    this._Addr1 = value;
                    this.SendPropertyChanged("Addr1");
                    this.OnAddr1Changed();
                }
            }
        }

        /// <summary>
        /// Addr1 to Addr4 are four independent NVarChar(4000) columns. This class neither fills
        /// them in order nor moves text between them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Addr2", DbType="NVarChar(4000)")]
        public string Addr2
        {
            get
            {
                return this._Addr2;
            }
            set
            {
                if ((this._Addr2 != value))
                {
                    this.OnAddr2Changing(value);
                    this.SendPropertyChanging();
                    this._Addr2 = value;
                    this.SendPropertyChanged("Addr2");
                    this.OnAddr2Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Addr3", DbType="NVarChar(4000)")]
        public string Addr3
        {
            get
            {
                return this._Addr3;
            }
            set
            {
                if ((this._Addr3 != value))
                {
                    this.OnAddr3Changing(value);
                    this.SendPropertyChanging();
                    this._Addr3 = value;
                    this.SendPropertyChanged("Addr3");
                    this.OnAddr3Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Addr4", DbType="NVarChar(4000)")]
        public string Addr4
        {
            get
            {
                return this._Addr4;
            }
            set
            {
                if ((this._Addr4 != value))
                {
                    this.OnAddr4Changing(value);
                    this.SendPropertyChanging();
                    this._Addr4 = value;
                    this.SendPropertyChanged("Addr4");
                    this.OnAddr4Changed();
                }
            }
        }

        /// <summary>
        /// CompanyName is kept separately from IsCompany. Setting a company name does not change
        /// IsCompany, and setting IsCompany does not touch CompanyName.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyName", DbType="NVarChar(4000)")]
        public string CompanyName
        {
            get
            {
                return this._CompanyName;
            }
            set
            {
                if ((this._CompanyName != value))
                {
                    this.OnCompanyNameChanging(value);
                    this.SendPropertyChanging();
                    this._CompanyName = value;
                    this.SendPropertyChanged("CompanyName");
                    this.OnCompanyNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactCode", DbType="NVarChar(4000)")]
        public string ContactCode
        {
            get
            {
                return this._ContactCode;
            }
            set
            {
                if ((this._ContactCode != value))
                {
                    this.OnContactCodeChanging(value);
                    this.SendPropertyChanging();
                    this._ContactCode = value;
                    this.SendPropertyChanged("ContactCode");
                    this.OnContactCodeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactGroup", DbType="NVarChar(4000)")]
        public string ContactGroup
        {
            get
            {
                return this._ContactGroup;
            }
            set
            {
                if ((this._ContactGroup != value))
                {
                    this.OnContactGroupChanging(value);
                    this.SendPropertyChanging();
                    this._ContactGroup = value;
                    this.SendPropertyChanged("ContactGroup");
                    this.OnContactGroupChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactName", DbType="NVarChar(4000)")]
        public string ContactName
        {
            get
            {
                return this._ContactName;
            }
            set
            {
                if ((this._ContactName != value))
                {
                    this.OnContactNameChanging(value);
                    this.SendPropertyChanging();
                    this._ContactName = value;
                    this.SendPropertyChanged("ContactName");
                    this.OnContactNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactNames", DbType="NVarChar(4000)")]
        public string ContactNames
        {
            get
            {
                return this._ContactNames;
            }
            set
            {
                if ((this._ContactNames != value))
                {
                    this.OnContactNamesChanging(value);
                    this.SendPropertyChanging();
                    this._ContactNames = value;
                    this.SendPropertyChanged("ContactNames");
                    this.OnContactNamesChanged();
                }
            }
        }

        /// <summary>
        /// The only column that cannot be null. A new Contact has null here and must be given a
        /// value, even an empty string, before it is inserted. UpdateCheck.Never keeps it out of
        /// the concurrency check, because SQL Server cannot compare NText values for equality.
        /// Every other column uses the default check and is compared when an update is submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactNote", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string ContactNote
        {
            get
            {
                return this._ContactNote;
            }
            set
            {
                // The same character-by-character text check applies here as for the NVarChar
                // columns, so the NText type makes no difference to when events fire.
                if ((this._ContactNote != value))
                {
                    this.OnContactNoteChanging(value);
                    this.SendPropertyChanging();
                    this._ContactNote = value;
                    this.SendPropertyChanged("ContactNote");
                    this.OnContactNoteChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactSvrCode", DbType="NVarChar(4000)")]
        public string ContactSvrCode
        {
            get
            {
                return this._ContactSvrCode;
            }
            set
            {
                if ((this._ContactSvrCode != value))
                {
                    this.OnContactSvrCodeChanging(value);
                    this.SendPropertyChanging();
                    this._ContactSvrCode = value;
                    this.SendPropertyChanged("ContactSvrCode");
                    this.OnContactSvrCodeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(4000)")]
        public string Email
        {
            get
            {
                return this._Email;
            }
            set
            {
                if ((this._Email != value))
                {
                    this.OnEmailChanging(value);
                    this.SendPropertyChanging();
                    this._Email = value;
                    this.SendPropertyChanged("Email");
                    this.OnEmailChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="NVarChar(4000)")]
        public string Fax
        {
            get
            {
                return this._Fax;
            }
            set
            {
                if ((this._Fax != value))
                {
                    this.OnFaxChanging(value);
                    this.SendPropertyChanging();
                    this._Fax = value;
                    this.SendPropertyChanged("Fax");
                    this.OnFaxChanged();
                }
            }
        }

        /// <summary>
        /// FirstName, LastName and ContactName are separate columns. Setting a first or last name
        /// does not rebuild ContactName in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstName", DbType="NVarChar(4000)")]
        public string FirstName
        {
            get
            {
                return this._FirstName;
            }
            set
            {
                if ((this._FirstName != value))
                {
                    this.OnFirstNameChanging(value);
                    this.SendPropertyChanging();
                    this._FirstName = value;
                    this.SendPropertyChanged("FirstName");
                    this.OnFirstNameChanged();
                }
            }
        }

        /// <summary>
        /// The database column is named gkContactCode, and Name maps it to the differently cased
        /// property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkContactCode", Storage="_GkContactCode", DbType="NVarChar(4000)")]
        public string GkContactCode
        {
            get
            {
                return this._GkContactCode;
            }
            set
            {
                // The notification below uses the property name GkContactCode, not the column name
                // gkContactCode, so a listener that matches on the column name will not match.
                if ((this._GkContactCode != value))
                {
                    this.OnGkContactCodeChanging(value);
                    this.SendPropertyChanging();
                    this._GkContactCode = value;
                    this.SendPropertyChanged("GkContactCode");
                    this.OnGkContactCodeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GstNum", DbType="NVarChar(4000)")]
        public string GstNum
        {
            get
            {
                return this._GstNum;
            }
            set
            {
                if ((this._GstNum != value))
                {
                    this.OnGstNumChanging(value);
                    this.SendPropertyChanging();
                    this._GstNum = value;
                    this.SendPropertyChanged("GstNum");
                    this.OnGstNumChanged();
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL, so a new contact starts as not a company.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCompany", DbType="Bit NOT NULL")]
        public bool IsCompany
        {
            get
            {
                return this._IsCompany;
            }
            set
            {
                if ((this._IsCompany != value))
                {
                    this.OnIsCompanyChanging(value);
                    this.SendPropertyChanging();
                    this._IsCompany = value;
                    this.SendPropertyChanged("IsCompany");
                    this.OnIsCompanyChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastName", DbType="NVarChar(4000)")]
        public string LastName
        {
            get
            {
                return this._LastName;
            }
            set
            {
                if ((this._LastName != value))
                {
                    this.OnLastNameChanging(value);
                    this.SendPropertyChanging();
                    this._LastName = value;
                    this.SendPropertyChanged("LastName");
                    this.OnLastNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListingManager", DbType="NVarChar(4000)")]
        public string ListingManager
        {
            get
            {
                return this._ListingManager;
            }
            set
            {
                if ((this._ListingManager != value))
                {
                    this.OnListingManagerChanging(value);
                    this.SendPropertyChanging();
                    this._ListingManager = value;
                    this.SendPropertyChanged("ListingManager");
                    this.OnListingManagerChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mobile", DbType="NVarChar(4000)")]
        public string Mobile
        {
            get
            {
                return this._Mobile;
            }
            set
            {
                if ((this._Mobile != value))
                {
                    this.OnMobileChanging(value);
                    this.SendPropertyChanging();
                    this._Mobile = value;
                    this.SendPropertyChanged("Mobile");
                    this.OnMobileChanged();
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL, so a new contact starts with Online false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Online", DbType="Bit NOT NULL")]
        public bool Online
        {
            get
            {
                return this._Online;
            }
            set
            {
                if ((this._Online != value))
                {
                    this.OnOnlineChanging(value);
                    this.SendPropertyChanging();
                    this._Online = value;
                    this.SendPropertyChanged("Online");
                    this.OnOnlineChanged();
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, so an unset value is stored as 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperatorTypeE", DbType="Int NOT NULL")]
        public int OperatorTypeE
        {
            get
            {
                return this._OperatorTypeE;
            }
            set
            {
                // Any int passes, including negative numbers. The only filter is the equality
                // check, which skips unchanged values.
                if ((this._OperatorTypeE != value))
                {
                    this.OnOperatorTypeEChanging(value);
                    this.SendPropertyChanging();
                    this._OperatorTypeE = value;
                    this.SendPropertyChanged("OperatorTypeE");
                    this.OnOperatorTypeEChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(4000)")]
        public string Password
        {
            get
            {
                return this._Password;
            }
            set
            {
                if ((this._Password != value))
                {
                    this.OnPasswordChanging(value);
                    this.SendPropertyChanging();
                    this._Password = value;
                    this.SendPropertyChanged("Password");
                    this.OnPasswordChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone1", DbType="NVarChar(4000)")]
        public string Phone1
        {
            get
            {
                return this._Phone1;
            }
            set
            {
                if ((this._Phone1 != value))
                {
                    this.OnPhone1Changing(value);
                    this.SendPropertyChanging();
                    this._Phone1 = value;
                    this.SendPropertyChanged("Phone1");
                    this.OnPhone1Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone2", DbType="NVarChar(4000)")]
        public string Phone2
        {
            get
            {
                return this._Phone2;
            }
            set
            {
                if ((this._Phone2 != value))
                {
                    this.OnPhone2Changing(value);
                    this.SendPropertyChanging();
                    this._Phone2 = value;
                    this.SendPropertyChanged("Phone2");
                    this.OnPhone2Changed();
                }
            }
        }

        /// <summary>
        /// Holds an eRetailType value as a plain int. 0 is eRetailType.None, which is what a new
        /// contact stores. Nothing here rejects integers that are not enum members.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetailTypeE", DbType="Int NOT NULL")]
        public int RetailTypeE
        {
            get
            {
                return this._RetailTypeE;
            }
            set
            {
                // For example, moving from 0 to 20, the Consignment value, raises PropertyChanging
                // and then PropertyChanged with RetailTypeE, while assigning 20 again returns
                // without either.
                if ((this._RetailTypeE != value))
                {
                    this.OnRetailTypeEChanging(value);
                    this.SendPropertyChanging();
                    this._RetailTypeE = value;
                    this.SendPropertyChanged("RetailTypeE");
                    this.OnRetailTypeEChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleType", DbType="NVarChar(4000)")]
        public string SaleType
        {
            get
            {
                return this._SaleType;
            }
            set
            {
                if ((this._SaleType != value))
                {
                    this.OnSaleTypeChanging(value);
                    this.SendPropertyChanging();
                    this._SaleType = value;
                    this.SendPropertyChanged("SaleType");
                    this.OnSaleTypeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Website", DbType="NVarChar(4000)")]
        public string Website
        {
            get
            {
                return this._Website;
            }
            set
            {
                if ((this._Website != value))
                {
                    this.OnWebsiteChanging(value);
                    this.SendPropertyChanging();
                    this._Website = value;
                    this.SendPropertyChanged("Website");
                    this.OnWebsiteChanged();
                }
            }
        }

        /// <summary>
        /// An ordinary Int NOT NULL column, separate from the identity key ContactID. It is not
        /// generated, so it stays 0 unless it is assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryKey", DbType="Int NOT NULL")]
        public int PrimaryKey
        {
            get
            {
                return this._PrimaryKey;
            }
            set
            {
                // PrimaryKey has none of the identity options that ContactID has. A value assigned
                // here is sent to the database as written and is not replaced after an insert.
                if ((this._PrimaryKey != value))
                {
                    this.OnPrimaryKeyChanging(value);
                    this.SendPropertyChanging();
                    this._PrimaryKey = value;
                    this.SendPropertyChanged("PrimaryKey");
                    this.OnPrimaryKeyChanged();
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL, so a new contact starts as tax registered (false here).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotTaxRegistered", DbType="Bit NOT NULL")]
        public bool NotTaxRegistered
        {
            get
            {
                return this._NotTaxRegistered;
            }
            set
            {
                if ((this._NotTaxRegistered != value))
                {
                    this.OnNotTaxRegisteredChanging(value);
                    this.SendPropertyChanging();
                    this._NotTaxRegistered = value;
                    this.SendPropertyChanged("NotTaxRegistered");
                    this.OnNotTaxRegisteredChanged();
                }
            }
        }

        /// <summary>
        /// The setter does not call GenerateIbisSystemCode. A combined code has to be built by the
        /// caller and assigned here, and assigning it raises the usual events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IbisSystemCode", DbType="NVarChar(4000)")]
        public string IbisSystemCode
        {
            get
            {
                return this._IbisSystemCode;
            }
            set
            {
                if ((this._IbisSystemCode != value))
                {
                    this.OnIbisSystemCodeChanging(value);
                    this.SendPropertyChanging();
                    this._IbisSystemCode = value;
                    this.SendPropertyChanged("IbisSystemCode");
                    this.OnIbisSystemCodeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyICode", DbType="NVarChar(4000)")]
        public string CompanyICode
        {
            get
            {
                return this._CompanyICode;
            }
            set
            {
                if ((this._CompanyICode != value))
                {
                    this.OnCompanyICodeChanging(value);
                    this.SendPropertyChanging();
                    this._CompanyICode = value;
                    this.SendPropertyChanged("CompanyICode");
                    this.OnCompanyICodeChanged();
                }
            }
        }

        /// <summary>
        /// Nullable BigInt. A new contact leaves it null unless it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WriteTime", DbType="BigInt")]
        public System.Nullable<long> WriteTime
        {
            get
            {
                return this._WriteTime;
            }
            set
            {
                // Changing WriteTime from null to 0 counts as a change, because 0 and null differ
                // for long?.
                if ((this._WriteTime != value))
                {
                    this.OnWriteTimeChanging(value);
                    this.SendPropertyChanging();
                    this._WriteTime = value;
                    this.SendPropertyChanged("WriteTime");
                    this.OnWriteTimeChanged();
                }
            }
        }
        /// <summary>
        /// LINQ to SQL subscribes to this event to learn that an entity is about to change before
        /// its field is overwritten.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised after each field write with the property name, for binding and other listeners.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual so a derived class can alter or suppress the notification. The null check avoids
        /// raising the event when nobody has subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers, a setter still writes the field and runs both partial hooks.
            // Only the event is skipped.
            if ((this.PropertyChanging != null))
            {
                // The sender is this row, and it is the only way a listener can tell which Contact
                // is about to change, because the args carry no property name.
                this.PropertyChanging(this, Contact.emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike SendPropertyChanging, this allocates new event args on each call so that the
        /// property name is carried.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // When no one has subscribed, the property name is still passed in, but no args object
            // is created.
            if ((this.PropertyChanged != null))
            {
                // Each call creates new args that carry the name passed by the setter, such as
                // Email, so listeners can tell which column changed.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
