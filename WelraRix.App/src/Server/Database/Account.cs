/*
 * Maps one row of the Account table to an object for LINQ to SQL, and nests the enums of coded
 * values that go with it. Each mapped property keeps a private backing field. Its setter does
 * nothing when the value is unchanged; otherwise it raises PropertyChanging, stores the value,
 * then raises PropertyChanged with the property name, which is how the data context learns of
 * edits before they are submitted. eAccUse is a bit mask that AccountUse tests and sets on
 * AccountUseE, and PublicAccountTypes gives a shared list of client account type codes. Warning
 * 1591, for public members without XML comments, is off for the whole file.
 */
#pragma warning disable 1591

namespace WelraRix.Server.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
    using WelraRix.Base.Extensions;

    /// <summary>
    /// The TableAttribute carries no Name, so LINQ to SQL maps the class to a table named Account.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute()]
	public class Account : NxTableBASE, INotifyPropertyChanging, INotifyPropertyChanged
	{
        /// <summary>
        /// Numbered in steps of ten from 10 to 50, the same numbers eClientAccountType uses, so
        /// Debtor and Agent_All both stand for 10 and Cash and Direct both for 40; the Description
        /// text, not the member name, carries those client-side labels.
        /// </summary>
        public enum eType
        {
            Undefined = 0,
            /// <summary>
            /// AR
            /// </summary>
            [Description("Agent All")]
            Debtor = 10,
            /// <summary>
            /// AP
            /// </summary>
            [Description("Referral")]
            Creditor = 20,
            /// <summary>
            /// DP
            /// </summary>
            [Description("Deposit")]
            Deposit = 30,
            /// <summary>
            /// WP
            /// </summary>
            [Description("Direct")]
            Cash = 40,
            [Description("Internal charge")]
            Internal = 50,
        }

        /// <summary>
        /// Unknown (5) is a separate code from Undefined (0), so zero and Unknown are distinct
        /// values; AgentAll through Direct reuse the 10 to 40 codes of eType and
        /// eClientAccountType.
        /// </summary>
        public enum eDefaultSaleType
        {
            Undefined = 0,
            Unknown = 5,
            /// <summary>
            /// AgentWp (permitted)
            /// </summary>
            [Description("Agent (All)")]
            AgentAll = 10,
            /// <summary>
            /// AgentAp (permitted)
            /// </summary>
            Referral = 20,
            /// <summary>
            /// AgentDp (permitted)
            /// </summary>
            Deposit = 30,
            /// <summary>
            /// Agent on board cash sales
            /// </summary>
            Direct = 40,
        }

        /// <summary>
        /// Bit mask
        /// </summary>
        [Flags]
        public enum eAccUse
		{
			/// <summary>
			/// Each member is a single bit: Bookings 1, GuideEscort 4, PosAccount 8, Driver 16, and
			/// the value 2 has no member. A stored AccountUseE of 13 therefore means Bookings,
			/// GuideEscort and PosAccount together (1 + 4 + 8).
			/// </summary>
			Bookings = 1,
            /// <summary>
            /// Reconciliation
            /// </summary>
            [Description("Guide")]
			GuideEscort = 1 << 2,
			/// <summary>
			/// (aka EftPos)
			/// </summary>
			[Description("POS")]
			PosAccount = 1 << 3,
			Driver = 1 << 4,
		}

		/// <summary>
		/// Answers by passing the flag's integer value and the stored AccountUseE to _HasBits; the
		/// cast is needed because AccountUseE is held as a plain int for its Int NOT NULL column.
		/// </summary>
		public bool AccountUse (eAccUse enumValue)
		{
			return AccountUseE._HasBits((int) enumValue);
		}

		/// <summary>
		/// Writes AccountUseE with the result of _SetBits for this flag and asTrue, then reads the
		/// flag back through the one-argument overload, so the return value comes from the stored
		/// mask rather than echoing asTrue. The write goes through the AccountUseE setter, so
		/// change events fire only if the mask actually changed.
		/// </summary>
		public bool AccountUse (eAccUse enumValue, bool asTrue)
		{
			AccountUseE = AccountUseE._SetBits ((int) enumValue, asTrue);
			return AccountUse (enumValue);
		}
		
        /// <summary>
        /// Holds only the five client-facing codes with no zero member; PublicAccountTypes takes
        /// three of them.
        /// </summary>
        public enum eClientAccountType
        {
            [Description("Agent All")]
			Agent_All = 10,
            Referral = 20,
            Deposit = 30,
			Direct = 40,
            [Description("Internal Charge")]
			Internal = 50,
		}

		/// <summary>
		/// Codes step by ten from Inactive at 0 to Website at 40; they are plain values, not bits.
		/// </summary>
		public enum eOnlinePolicy
		{
			Inactive = 0,
			Internal = 10,
			Partner = 20,
			Agent = 30,
		Website = 40,
		}

        /// <summary>
        /// Each Date variant is its base style plus five (10 to 15, 20 to 25), PrintSingleLineBCI
        /// takes 26 beside them, and Default is 0.
        /// </summary>
        public enum eInvoiceStyle
        {
            Default = 0,
            PrintMultiLine = 10,
            PrintMultiLineDate = 15,
            PrintSingleLine = 20,
            PrintSingleLineDate = 25,
            PrintSingleLineBCI = 26,
            Invoice = 30,
            Remittance = 40
        }

        /// <summary>
        /// Not a [Flags] enum, so AgentRead (10) and AgentSave (11) cannot be combined into one
        /// value; each member is a distinct code.
        /// </summary>
        public enum eApiPermission
        {
            [Description("None")]
            None = 0,
            /// <summary>
            /// Read/Export
            /// </summary>
            [Description("Agent Read")]
            AgentRead = 10,
            /// <summary>
            /// Write/Import
            /// </summary>
            [Description("Agent Save")]
            AgentSave = 11,
            [Description("Own Website")]
            OwnWebsite = 20,
            [Description("Finance")]
            Finance = 30,
            [Description("Reporting")]
            Reporting = 40
        }

		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so no arguments object is built per edit, and handlers are not told which
		/// property is about to change.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// The backing fields are the Storage targets named in each ColumnAttribute, so LINQ to SQL
		/// reads and writes them directly when loading rows, bypassing the setters and their
		/// events.
		/// </summary>
		private int _AccountID;
		
		private System.Nullable<int> _Fk_Contact;
		
		private string _AccountCode;
		
		private string _AccountGroup;
		
		private string _AccountName;
		
		private int _AccountTypeE;
		
		private int _AccountUseE;
		
		private bool _Active;
		
		private System.Nullable<decimal> _BalanceInc;
		
		private string _BankAccountName;
		
		private string _BankAccountNumber;
		
		private string _BankBranch;
		
		private string _BankName;
		
		private string _Commission;
		
		private int _DefaultSaleTypeE;
		
		private string _ExportAccountCode;
		
		private string _ExportGlCode;
		
		private string _GkContactCode;
		
		private string _GkContactCodeOwner;
		
		private string _GSTcode;
		
		private bool _IsOperator;
		
		private System.DateTime _LastUpdated;
		
		private string _Notetxt;
		
		private string _OnlinePassword;
		
		private int _OnlinePolicyE;
		
		private int _PayMethodE;
		
		private string _PriceGroup;
		
		private string _RetailCommission;
		
		private int _PrimaryKey;
		
		private string _IbisSystemCode;
		
		private string _AccountManager;
		
		private string _ReportGroup1;
		
		private string _EmailAddress;
		
		private System.Nullable<long> _WriteTime;

		public Account()
		{
		}

		/// <summary>
		/// The database assigns this identity value on insert, and AutoSync.OnInsert makes LINQ to
		/// SQL copy it back into the object afterwards, so a new Account reads 0 here until it has
		/// been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AccountID
		{
			get
			{
				return this._AccountID;
			}
			set
			{
				// An equal value raises no events and leaves the entity unmarked, so assigning the
				// same value is not treated as an edit.
				if ((this._AccountID != value))
				{
					// PropertyChanging has to come before the field changes, because LINQ to SQL
					// takes its copy of the original values when it hears it; raised after the
					// write, the new value would be recorded as the original and the update lost.
					this.SendPropertyChanging();
					this._AccountID = value;
					this.SendPropertyChanged("AccountID");
				}
			}
		}
		
		/// <summary>
		/// Name maps this to the fk_Contact column. Nullable&lt;int&gt; comparison treats null and
		/// any number as different, so setting null over 5 still raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="fk_Contact", Storage="_Fk_Contact", DbType="Int")]
		public System.Nullable<int> Fk_Contact
		{
			get
			{
				return this._Fk_Contact;
			}
			set
			{
				if ((this._Fk_Contact != value))
				{
					this.SendPropertyChanging();
					this._Fk_Contact = value;
					this.SendPropertyChanged("Fk_Contact");
				}
			}
		}
		
		/// <summary>
		/// String != compares contents, so assigning an equal string held in a different instance
		/// raises no events, while null and an empty string count as different.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountCode", DbType="NVarChar(4000)")]
		public string AccountCode
		{
			get
			{
				return this._AccountCode;
			}
			set
			{
				if ((this._AccountCode != value))
				{
					this.SendPropertyChanging();
					this._AccountCode = value;
					this.SendPropertyChanged("AccountCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountGroup", DbType="NVarChar(4000)")]
		public string AccountGroup
		{
			get
			{
				return this._AccountGroup;
			}
			set
			{
				if ((this._AccountGroup != value))
				{
					this.SendPropertyChanging();
					this._AccountGroup = value;
					this.SendPropertyChanged("AccountGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountName", DbType="NVarChar(4000)")]
		public string AccountName
		{
			get
			{
				return this._AccountName;
			}
			set
			{
				if ((this._AccountName != value))
				{
					this.SendPropertyChanging();
					this._AccountName = value;
					this.SendPropertyChanged("AccountName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountTypeE", DbType="Int NOT NULL")]
		public int AccountTypeE
		{
			get
			{
				return this._AccountTypeE;
			}
			set
			{
				if ((this._AccountTypeE != value))
				{
					this.SendPropertyChanging();
					this._AccountTypeE = value;
					this.SendPropertyChanged("AccountTypeE");
				}
			}
		}
		
		/// <summary>
		/// The eAccUse bit mask is stored here as a plain int; AccountUse reads and writes it, and
		/// every write made through AccountUse passes through this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountUseE", DbType="Int NOT NULL")]
		public int AccountUseE
		{
			get
			{
				return this._AccountUseE;
			}
			set
			{
				if ((this._AccountUseE != value))
				{
					this.SendPropertyChanging();
					this._AccountUseE = value;
					this.SendPropertyChanged("AccountUseE");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
				}
			}
		}
		
		/// <summary>
		/// Decimal(14,4) allows ten digits before the point and four after, so 1234567890.1234 fits
		/// but a value with a longer whole part does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceInc", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> BalanceInc
		{
			get
			{
				return this._BalanceInc;
			}
			set
			{
				if ((this._BalanceInc != value))
				{
					this.SendPropertyChanging();
					this._BalanceInc = value;
					this.SendPropertyChanged("BalanceInc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAccountName", DbType="NVarChar(4000)")]
		public string BankAccountName
		{
			get
			{
				return this._BankAccountName;
			}
			set
			{
				if ((this._BankAccountName != value))
				{
					this.SendPropertyChanging();
					this._BankAccountName = value;
					this.SendPropertyChanged("BankAccountName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAccountNumber", DbType="NVarChar(4000)")]
		public string BankAccountNumber
		{
			get
			{
				return this._BankAccountNumber;
			}
			set
			{
				if ((this._BankAccountNumber != value))
				{
					this.SendPropertyChanging();
					this._BankAccountNumber = value;
					this.SendPropertyChanged("BankAccountNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankBranch", DbType="NVarChar(4000)")]
		public string BankBranch
		{
			get
			{
				return this._BankBranch;
			}
			set
			{
				if ((this._BankBranch != value))
				{
					this.SendPropertyChanging();
					this._BankBranch = value;
					this.SendPropertyChanged("BankBranch");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankName", DbType="NVarChar(4000)")]
		public string BankName
		{
			get
			{
				return this._BankName;
			}
			set
			{
				if ((this._BankName != value))
				{
					this.SendPropertyChanging();
					this._BankName = value;
					this.SendPropertyChanged("BankName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commission", DbType="NVarChar(4000)")]
		public string Commission
		{
			get
			{
				return this._Commission;
			}
			set
			{
				if ((this._Commission != value))
				{
					this.SendPropertyChanging();
					this._Commission = value;
					this.SendPropertyChanged("Commission");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSaleTypeE", DbType="Int NOT NULL")]
		public int DefaultSaleTypeE
		{
			get
			{
				return this._DefaultSaleTypeE;
			}
			set
			{
				if ((this._DefaultSaleTypeE != value))
				{
					this.SendPropertyChanging();
					this._DefaultSaleTypeE = value;
					this.SendPropertyChanged("DefaultSaleTypeE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExportAccountCode", DbType="NVarChar(4000)")]
		public string ExportAccountCode
		{
			get
			{
				return this._ExportAccountCode;
			}
			set
			{
				if ((this._ExportAccountCode != value))
				{
					this.SendPropertyChanging();
					this._ExportAccountCode = value;
					this.SendPropertyChanged("ExportAccountCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExportGlCode", DbType="NVarChar(4000)")]
		public string ExportGlCode
		{
			get
			{
				return this._ExportGlCode;
			}
			set
			{
				if ((this._ExportGlCode != value))
				{
					this.SendPropertyChanging();
					this._ExportGlCode = value;
					this.SendPropertyChanged("ExportGlCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkContactCode", Storage="_GkContactCode", DbType="NVarChar(4000)")]
		public string GkContactCode
		{
			get
			{
				return this._GkContactCode;
			}
			set
			{
				if ((this._GkContactCode != value))
				{
					this.SendPropertyChanging();
					this._GkContactCode = value;
					this.SendPropertyChanged("GkContactCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GkContactCodeOwner", DbType="NVarChar(4000)")]
		public string GkContactCodeOwner
		{
			get
			{
				return this._GkContactCodeOwner;
			}
			set
			{
				if ((this._GkContactCodeOwner != value))
				{
					this.SendPropertyChanging();
					this._GkContactCodeOwner = value;
					this.SendPropertyChanged("GkContactCodeOwner");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GSTcode", DbType="NVarChar(4000)")]
		public string GSTcode
		{
			get
			{
				return this._GSTcode;
			}
			set
			{
				if ((this._GSTcode != value))
				{
					this.SendPropertyChanging();
					this._GSTcode = value;
					this.SendPropertyChanged("GSTcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOperator", DbType="Bit NOT NULL")]
		public bool IsOperator
		{
			get
			{
				return this._IsOperator;
			}
			set
			{
				if ((this._IsOperator != value))
				{
					this.SendPropertyChanging();
					this._IsOperator = value;
					this.SendPropertyChanged("IsOperator");
				}
			}
		}
		
		/// <summary>
		/// A non-nullable DateTime mapped to a NOT NULL DateTime column. The default DateTime value
		/// (year 1) lies before the earliest date that column type holds, so it must be set before
		/// the row is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastUpdated", DbType="DateTime NOT NULL")]
		public System.DateTime LastUpdated
		{
			get
			{
				return this._LastUpdated;
			}
			set
			{
				if ((this._LastUpdated != value))
				{
					this.SendPropertyChanging();
					this._LastUpdated = value;
					this.SendPropertyChanged("LastUpdated");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this NText column out of the optimistic concurrency check in
		/// UPDATE statements, since NText values cannot be compared in a WHERE clause;
		/// CanBeNull=false matches the NOT NULL column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notetxt", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Notetxt
		{
			get
			{
				return this._Notetxt;
			}
			set
			{
				if ((this._Notetxt != value))
				{
					this.SendPropertyChanging();
					this._Notetxt = value;
					this.SendPropertyChanged("Notetxt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnlinePassword", DbType="NVarChar(4000)")]
		public string OnlinePassword
		{
			get
			{
				return this._OnlinePassword;
			}
			set
			{
				if ((this._OnlinePassword != value))
				{
					this.SendPropertyChanging();
					this._OnlinePassword = value;
					this.SendPropertyChanged("OnlinePassword");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnlinePolicyE", DbType="Int NOT NULL")]
		public int OnlinePolicyE
		{
			get
			{
				return this._OnlinePolicyE;
			}
			set
			{
				if ((this._OnlinePolicyE != value))
				{
					this.SendPropertyChanging();
					this._OnlinePolicyE = value;
					this.SendPropertyChanged("OnlinePolicyE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayMethodE", DbType="Int NOT NULL")]
		public int PayMethodE
		{
			get
			{
				return this._PayMethodE;
			}
			set
			{
				if ((this._PayMethodE != value))
				{
					this.SendPropertyChanging();
					this._PayMethodE = value;
					this.SendPropertyChanged("PayMethodE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceGroup", DbType="NVarChar(4000)")]
		public string PriceGroup
		{
			get
			{
				return this._PriceGroup;
			}
			set
			{
				if ((this._PriceGroup != value))
				{
					this.SendPropertyChanging();
					this._PriceGroup = value;
					this.SendPropertyChanged("PriceGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetailCommission", DbType="NVarChar(4000)")]
		public string RetailCommission
		{
			get
			{
				return this._RetailCommission;
			}
			set
			{
				if ((this._RetailCommission != value))
				{
					this.SendPropertyChanging();
					this._RetailCommission = value;
					this.SendPropertyChanged("RetailCommission");
				}
			}
		}
		
		/// <summary>
		/// Despite its name this is an ordinary Int NOT NULL column; AccountID is the mapped
		/// primary key.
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
				if ((this._PrimaryKey != value))
				{
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._IbisSystemCode = value;
					this.SendPropertyChanged("IbisSystemCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountManager", DbType="NVarChar(4000)")]
		public string AccountManager
		{
			get
			{
				return this._AccountManager;
			}
			set
			{
				if ((this._AccountManager != value))
				{
					this.SendPropertyChanging();
					this._AccountManager = value;
					this.SendPropertyChanged("AccountManager");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportGroup1", DbType="NVarChar(4000)")]
		public string ReportGroup1
		{
			get
			{
				return this._ReportGroup1;
			}
			set
			{
				if ((this._ReportGroup1 != value))
				{
					this.SendPropertyChanging();
					this._ReportGroup1 = value;
					this.SendPropertyChanged("ReportGroup1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAddress", DbType="NVarChar(4000)")]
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
					this.SendPropertyChanging();
					this._EmailAddress = value;
					this.SendPropertyChanged("EmailAddress");
				}
			}
		}
		
		/// <summary>
		/// A nullable BigInt column with no IsVersion flag, so LINQ to SQL treats it as an ordinary
		/// value rather than a row version.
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
				if ((this._WriteTime != value))
				{
					this.SendPropertyChanging();
					this._WriteTime = value;
					this.SendPropertyChanged("WriteTime");
				}
			}
		}
		
		/// <summary>
		/// The LINQ to SQL change tracker subscribes to these when the entity is attached, and
		/// every setter raises them in a fixed order: changing, then changed.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises nothing when no handler is attached; it is virtual, so a derived class can change
		/// what is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new arguments object on each call carrying the property name, unlike the shared
		/// empty one used for PropertyChanging.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        #region Preferred Account Types for Consistent Usage
        /// <summary>
        /// Holds the eClientAccountType codes 30, 20 and 40, in that order, as ints; Agent_All (10)
        /// and Internal (50) are left out. The initializer runs once for the type, and the private
        /// setter means only this class can replace the list.
        /// </summary>
        public static List<int> PublicAccountTypes { get; private set; }
            = new List<int>()
            {
                (int)Account.eClientAccountType.Deposit,
                (int)Account.eClientAccountType.Referral,
                (int)Account.eClientAccountType.Direct
            };
        #endregion
    }
}
#pragma warning restore 1591
