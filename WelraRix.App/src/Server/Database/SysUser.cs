/*
 * Maps one row of a user table to an object that LINQ to SQL can read, track and write back;
 * TableAttribute gives no name, so the table name defaults to the class name. Each column property
 * stores into the private field named in its Storage setting. On a real change, every setter runs
 * the same sequence: an optional partial Changing hook with the new value, a PropertyChanging
 * event, the assignment, a PropertyChanged event naming the property, then an optional partial
 * Changed hook. The two event raisers at the end of the class are shared by every setter, and the
 * changing event always reuses one static argument object. The role is held in RoleE as a plain
 * int and read against eRole.
 */
using System.ComponentModel;

namespace WelraRix.Server.Database
{

    [global::System.Data.Linq.Mapping.TableAttribute()]
    public partial class SysUser : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Fixed text kept on the class; any code that compares a name against it depends on these
        /// exact characters, including the leading underscore.
        /// </summary>
        public const string DEFAULT_USER_NANE = "_DEFAULT_USER";

        /// <summary>
        /// Role codes stored through RoleE as ints, with Description giving the display text of
        /// each. A stored int outside these three values, such as 50, is not a member, and _ToEnum
        /// in _EnumExtension turns it into the fallback it is given.
        /// </summary>
        public enum eRole
        {
            [Description("Unknown")] Unknown = 0,
            [Description("Front desk")] FrontDesk = 10,
            [Description("Manager")] Manager = 100
        }

        /// <summary>
        /// Backing field for SysUserID. LINQ to SQL fills the fields named by Storage directly when
        /// it loads a row, so the setters, hooks and events do not run on load, and renaming a
        /// field without changing its Storage string breaks the mapping.
        /// </summary>
        private int _SysUserID;

        /// <summary>
        /// Nullable so that a NULL in the fk_Account column can be held; null here stands for that
        /// NULL.
        /// </summary>
        private global::System.Nullable<int> _Fk_Account;

        private int _SysProfileID;

        private bool _Active;

        private bool _Connecting;

        private string _FullName;

        private System.DateTime _LastLogon;

        private string _LogonName;

        private string _PublicName;

        private int _SecurityLevel;

        private string _UserCode;

        private int _UserNumber;

        private string _Password;

        private int _PrimaryKey;

        private string _EmailAddress;

        private string _HomePage;

        private global::System.Nullable<int> _Fk_Location;

        /// <summary>
        /// Holds an eRole code as an int; the setter accepts any int, so values outside eRole can
        /// be stored here.
        /// </summary>
        private int _RoleE;

        private global::System.Nullable<System.DateTime> _StartDate;

        private global::System.Nullable<System.DateTime> _EndDate;

        private bool _IsProductManager;

        /// <summary>
        /// Nullable long mapped to a BigInt column; it is an ordinary column, not marked as a
        /// version or timestamp for conflict checks.
        /// </summary>
        private global::System.Nullable<long> _WriteTime;

        /// <summary>
        /// Hook pairs, one pair per column: Changing receives the incoming value before the field
        /// is written, and Changed runs after both events. If no part of the class gives one a
        /// body, the language drops its calls, so an unused hook costs nothing.
        /// </summary>
        partial void OnSysUserIDChanging(int value);
        partial void OnSysUserIDChanged();
        partial void OnFk_AccountChanging(global::System.Nullable<int> value);
        partial void OnFk_AccountChanged();
        partial void OnSysProfileIDChanging(int value);
        partial void OnSysProfileIDChanged();
        partial void OnActiveChanging(bool value);
        partial void OnActiveChanged();
        partial void OnConnectingChanging(bool value);
        partial void OnConnectingChanged();
        partial void OnFullNameChanging(string value);
        partial void OnFullNameChanged();
        partial void OnLastLogonChanging(System.DateTime value);
        partial void OnLastLogonChanged();
        partial void OnLogonNameChanging(string value);
        partial void OnLogonNameChanged();
        partial void OnPublicNameChanging(string value);
        partial void OnPublicNameChanged();
        partial void OnSecurityLevelChanging(int value);
        partial void OnSecurityLevelChanged();
        partial void OnUserCodeChanging(string value);
        partial void OnUserCodeChanged();
        partial void OnUserNumberChanging(int value);
        partial void OnUserNumberChanged();
        partial void OnPasswordChanging(string value);
        partial void OnPasswordChanged();
        partial void OnPrimaryKeyChanging(int value);
        partial void OnPrimaryKeyChanged();
        partial void OnEmailAddressChanging(string value);
        partial void OnEmailAddressChanged();
        partial void OnHomePageChanging(string value);
        partial void OnHomePageChanged();
        partial void OnFk_LocationChanging(global::System.Nullable<int> value);
        partial void OnFk_LocationChanged();
        partial void OnRoleEChanging(int value);
        partial void OnRoleEChanged();
        partial void OnStartDateChanging(global::System.Nullable<System.DateTime> value);
        partial void OnStartDateChanged();
        partial void OnEndDateChanging(global::System.Nullable<System.DateTime> value);
        partial void OnEndDateChanged();
        partial void OnIsProductManagerChanging(bool value);
        partial void OnIsProductManagerChanged();
        partial void OnWriteTimeChanging(global::System.Nullable<long> value);
        partial void OnWriteTimeChanged();

        /// <summary>
        /// Leaves every field at its default: 0 for ints, false for bools, null for strings and
        /// nullables, and DateTime.MinValue for LastLogon.
        /// </summary>
        public SysUser()
        {
        }

        /// <summary>
        /// Primary key, generated by the database as an IDENTITY column. AutoSync.OnInsert makes
        /// LINQ to SQL read the new value back into _SysUserID after an insert, so a new object
        /// shows 0 until changes are submitted, and the value is not meant to be set by hand.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SysUserID", AutoSync = global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int SysUserID
        {
            get
            {
                return this._SysUserID;
            }
            set
            {
                // Assigning the value already held does nothing: no hook runs and no event fires,
                // so the change tracker does not see the object as modified.
                if ((this._SysUserID != value))
                {
                    this.OnSysUserIDChanging(value);
                    // PropertyChanging has to fire before the field is written: a listener such as
                    // the LINQ to SQL change tracker copies the original values at this point, and
                    // raising it after the assignment would record the new value as the original.
                    this.SendPropertyChanging();
                    this._SysUserID = value;
                    // Passes the property name, not the field name, so bindings on SysUserID
                    // refresh.
                    this.SendPropertyChanged("SysUserID");
                    this.OnSysUserIDChanged();
                }
            }
        }

        /// <summary>
        /// Name gives the lower-case column fk_Account. The != below compares nullables: null
        /// against null counts as equal, so clearing an already empty value raises nothing, while
        /// null to 5 or 5 to null both count as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "fk_Account", Storage = "_Fk_Account", DbType = "Int")]
        public global::System.Nullable<int> Fk_Account
        {
            get
            {
                return this._Fk_Account;
            }
            set
            {
                if ((this._Fk_Account != value))
                {
                    this.OnFk_AccountChanging(value);
                    this.SendPropertyChanging();
                    this._Fk_Account = value;
                    this.SendPropertyChanged("Fk_Account");
                    this.OnFk_AccountChanged();
                }
            }
        }

        /// <summary>
        /// Mapped to the column sysProfileID and NOT NULL, so the int cannot stand for a missing
        /// profile; a new object holds 0 unless it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "sysProfileID", Storage = "_SysProfileID", DbType = "Int NOT NULL")]
        public int SysProfileID
        {
            get
            {
                return this._SysProfileID;
            }
            set
            {
                if ((this._SysProfileID != value))
                {
                    this.OnSysProfileIDChanging(value);
                    this.SendPropertyChanging();
                    this._SysProfileID = value;
                    this.SendPropertyChanged("SysProfileID");
                    this.OnSysProfileIDChanged();
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps to bool; a new object holds false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Active", DbType = "Bit NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Connecting", DbType = "Bit NOT NULL")]
        public bool Connecting
        {
            get
            {
                return this._Connecting;
            }
            set
            {
                if ((this._Connecting != value))
                {
                    this.OnConnectingChanging(value);
                    this.SendPropertyChanging();
                    this._Connecting = value;
                    this.SendPropertyChanged("Connecting");
                    this.OnConnectingChanged();
                }
            }
        }

        /// <summary>
        /// Strings compare by value: setting "" over null, or null over "", counts as a change and
        /// raises both events, while a different string with the same characters does not.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FullName", DbType = "NVarChar(4000)")]
        public string FullName
        {
            get
            {
                return this._FullName;
            }
            set
            {
                if ((this._FullName != value))
                {
                    this.OnFullNameChanging(value);
                    this.SendPropertyChanging();
                    this._FullName = value;
                    this.SendPropertyChanged("FullName");
                    this.OnFullNameChanged();
                }
            }
        }

        /// <summary>
        /// The column is DateTime NOT NULL, whose SQL Server range begins in the year 1753, so the
        /// field's default DateTime.MinValue cannot be stored; LastLogon has to be set before a new
        /// user is inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastLogon", DbType = "DateTime NOT NULL")]
        public System.DateTime LastLogon
        {
            get
            {
                return this._LastLogon;
            }
            set
            {
                if ((this._LastLogon != value))
                {
                    this.OnLastLogonChanging(value);
                    this.SendPropertyChanging();
                    this._LastLogon = value;
                    this.SendPropertyChanged("LastLogon");
                    this.OnLastLogonChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LogonName", DbType = "NVarChar(4000)")]
        public string LogonName
        {
            get
            {
                return this._LogonName;
            }
            set
            {
                if ((this._LogonName != value))
                {
                    this.OnLogonNameChanging(value);
                    this.SendPropertyChanging();
                    this._LogonName = value;
                    this.SendPropertyChanged("LogonName");
                    this.OnLogonNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PublicName", DbType = "NVarChar(4000)")]
        public string PublicName
        {
            get
            {
                return this._PublicName;
            }
            set
            {
                if ((this._PublicName != value))
                {
                    this.OnPublicNameChanging(value);
                    this.SendPropertyChanging();
                    this._PublicName = value;
                    this.SendPropertyChanged("PublicName");
                    this.OnPublicNameChanged();
                }
            }
        }

        /// <summary>
        /// Any int is accepted; no range is checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SecurityLevel", DbType = "Int NOT NULL")]
        public int SecurityLevel
        {
            get
            {
                return this._SecurityLevel;
            }
            set
            {
                if ((this._SecurityLevel != value))
                {
                    this.OnSecurityLevelChanging(value);
                    this.SendPropertyChanging();
                    this._SecurityLevel = value;
                    this.SendPropertyChanged("SecurityLevel");
                    this.OnSecurityLevelChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserCode", DbType = "NVarChar(4000)")]
        public string UserCode
        {
            get
            {
                return this._UserCode;
            }
            set
            {
                if ((this._UserCode != value))
                {
                    this.OnUserCodeChanging(value);
                    this.SendPropertyChanging();
                    this._UserCode = value;
                    this.SendPropertyChanged("UserCode");
                    this.OnUserCodeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserNumber", DbType = "Int NOT NULL")]
        public int UserNumber
        {
            get
            {
                return this._UserNumber;
            }
            set
            {
                if ((this._UserNumber != value))
                {
                    this.OnUserNumberChanging(value);
                    this.SendPropertyChanging();
                    this._UserNumber = value;
                    this.SendPropertyChanged("UserNumber");
                    this.OnUserNumberChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Password", DbType = "NVarChar(4000)")]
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

        /// <summary>
        /// Despite its name, this is an ordinary NOT NULL int column; the mapped primary key is
        /// SysUserID, which carries IsPrimaryKey.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrimaryKey", DbType = "Int NOT NULL")]
        public int PrimaryKey
        {
            get
            {
                return this._PrimaryKey;
            }
            set
            {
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EmailAddress", DbType = "NVarChar(4000)")]
        public string EmailAddress
        {
            get
            {
                return this._EmailAddress;
            }
            set
            {
                if ((this._EmailAddress != value))
                {
                    this.OnEmailAddressChanging(value);
                    this.SendPropertyChanging();
                    this._EmailAddress = value;
                    this.SendPropertyChanged("EmailAddress");
                    this.OnEmailAddressChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_HomePage", DbType = "NVarChar(4000)")]
        public string HomePage
        {
            get
            {
                return this._HomePage;
            }
            set
            {
                if ((this._HomePage != value))
                {
                    this.OnHomePageChanging(value);
                    this.SendPropertyChanging();
                    this._HomePage = value;
                    this.SendPropertyChanged("HomePage");
                    this.OnHomePageChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "fk_Location", Storage = "_Fk_Location", DbType = "Int")]
        public global::System.Nullable<int> Fk_Location
        {
            get
            {
                return this._Fk_Location;
            }
            set
            {
                if ((this._Fk_Location != value))
                {
                    this.OnFk_LocationChanging(value);
                    this.SendPropertyChanging();
                    this._Fk_Location = value;
                    this.SendPropertyChanged("Fk_Location");
                    this.OnFk_LocationChanged();
                }
            }
        }

        /// <summary>
        /// Holds the int form of eRole. Example: writing (int)eRole.Manager stores 100, and reading
        /// 100 back with _ToEnum&lt;eRole&gt; gives Manager, while reading 7 gives the fallback.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RoleE", DbType = "Int NOT NULL")]
        public int RoleE
        {
            get
            {
                return this._RoleE;
            }
            set
            {
                if ((this._RoleE != value))
                {
                    this.OnRoleEChanging(value);
                    this.SendPropertyChanging();
                    this._RoleE = value;
                    this.SendPropertyChanged("RoleE");
                    this.OnRoleEChanged();
                }
            }
        }

        /// <summary>
        /// Nullable DateTime column. StartDate and EndDate are set independently, and nothing in
        /// this class keeps one before the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StartDate", DbType = "DateTime")]
        public global::System.Nullable<System.DateTime> StartDate
        {
            get
            {
                return this._StartDate;
            }
            set
            {
                if ((this._StartDate != value))
                {
                    this.OnStartDateChanging(value);
                    this.SendPropertyChanging();
                    this._StartDate = value;
                    this.SendPropertyChanged("StartDate");
                    this.OnStartDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EndDate", DbType = "DateTime")]
        public global::System.Nullable<System.DateTime> EndDate
        {
            get
            {
                return this._EndDate;
            }
            set
            {
                if ((this._EndDate != value))
                {
                    this.OnEndDateChanging(value);
                    this.SendPropertyChanging();
                    this._EndDate = value;
                    this.SendPropertyChanged("EndDate");
                    this.OnEndDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsProductManager", DbType = "Bit NOT NULL")]
        public bool IsProductManager
        {
            get
            {
                return this._IsProductManager;
            }
            set
            {
                if ((this._IsProductManager != value))
                {
                    this.OnIsProductManagerChanging(value);
                    this.SendPropertyChanging();
                    this._IsProductManager = value;
                    this.SendPropertyChanged("IsProductManager");
                    this.OnIsProductManagerChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WriteTime", DbType = "BigInt")]
        public global::System.Nullable<long> WriteTime
        {
            get
            {
                return this._WriteTime;
            }
            set
            {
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
        /// Raised through SendPropertyChanging before each real change; LINQ to SQL subscribes to
        /// it through INotifyPropertyChanging.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised through SendPropertyChanged after each real change, carrying the property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// With no subscriber it does nothing. It always passes the shared argument with an empty
        /// name, so listeners learn that this object is about to change but not which property.
        /// Virtual so that a derived class can extend or replace the notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates new arguments on every call because each one carries its own property name;
        /// with no subscriber nothing is allocated.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Created once and shared by every SysUser instance, which works because its property name
        /// never varies.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    }
}
