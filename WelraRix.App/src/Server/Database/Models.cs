/*
 * Maps several database tables to LINQ to SQL entity classes, and declares enumerations and a
 * settings attribute used alongside them. Each entity keeps one private field per column and
 * exposes it through a property whose ColumnAttribute gives the SQL type. Every setter runs the
 * same sequence: return if the value is unchanged, call the Changing hook, raise PropertyChanging,
 * store the value, raise PropertyChanged with the property name, then call the Changed hook. A
 * DataContext listens to these events to learn which entities need writing. Enum-typed wrapper
 * properties convert to and from int columns, so only the int is persisted. Warning 1591 (missing
 * XML documentation on public members) is switched off for the whole file and restored at its end.
 */
#pragma warning disable 1591

namespace WelraRix.Server.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using WelraRix.Base.Extensions;

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class LoyaltyProgram : NxTableBASE, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// The enum numbers are what LoyaltyTypeE stores in the database, so changing a number
		/// changes how existing rows read. The Description attributes hold display text that can be
		/// read back through DescriptionAttribute, so renaming a member does not change that text.
		/// </summary>
		public enum eLoyaltyType
		{
			[Description("Multi use")]
			MultiUse = 0,
			[Description("Date based")]
			DateBased = 1,
        };

		/// <summary>
		/// A single shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so setters allocate nothing for that event. Listeners learn only that this entity
		/// is about to change, not which property.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The database fills _PrimaryKey on insert (see the PrimaryKey mapping). A new instance
		/// holds 0 until the row has been submitted.
		/// </summary>
		private int _PrimaryKey;
		
		private string _Name;
		
		private string _Description;
		
		/// <summary>
		/// The four PLU code fields are nullable, so null means no code is set, which is distinct
		/// from a code of 0.
		/// </summary>
		private System.Nullable<int> _DiscountPluCode;
		
		private System.Nullable<int> _IssuePluCode;
		
		private System.Nullable<int> _RenewalPluCode;
		
		private System.Nullable<int> _RedeemPluCode;
		
		/// <summary>
		/// Null leaves the life span unset. No range check is applied here, so zero or negative day
		/// counts are stored exactly as given.
		/// </summary>
		private System.Nullable<int> _LifeSpanDays;
		
		private int _ListOrder;
		
		/// <summary>
		/// Non-nullable, so a new instance holds DateTime.MinValue. That lies below the lower bound
		/// of the SQL Server DateTime type, so it must be assigned before the row is inserted.
		/// </summary>
		private System.DateTime _LastChangeTime;
		
		private System.Nullable<int> _LastUserID;
		
		private bool _Active;
		
		/// <summary>
		/// Raw int behind the LoyaltyType wrapper; this is the value that is persisted.
		/// </summary>
		private int _LoyaltyTypeE;
		
		private string _PromoCodes;
		
		private string _MembershipCode;
		
		private System.Nullable<long> _WriteTime;
		
    /// <summary>
    /// Has no ColumnAttribute, so LINQ to SQL does not map it. The setter goes through
    /// LoyaltyTypeE, so change events and hooks fire under the name LoyaltyTypeE, never
    /// LoyaltyType; for example, setting DateBased stores 1. The getter converts with
    /// _CastToEnumErr from WelraRix.Base.Extensions, so stored numbers other than 0 and 1 are
    /// handled however that extension handles them.
    /// </summary>
    public eLoyaltyType LoyaltyType
    {
	    get
	    {
		    return LoyaltyTypeE._CastToEnumErr<eLoyaltyType>();
	    }
	    set
	    {
		    this.LoyaltyTypeE = (int)value;
	    }
    }
		#region Extensibility Method Definitions
    /// <summary>
    /// Each setter calls its Changing hook with the incoming value before the change and its
    /// Changed hook after it. The language drops calls to a partial method that has no body
    /// anywhere in the class, so unimplemented hooks cost nothing.
    /// </summary>
    partial void OnCreated();
    partial void OnPrimaryKeyChanging(int value);
    partial void OnPrimaryKeyChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnDiscountPluCodeChanging(System.Nullable<int> value);
    partial void OnDiscountPluCodeChanged();
    partial void OnIssuePluCodeChanging(System.Nullable<int> value);
    partial void OnIssuePluCodeChanged();
    partial void OnRenewalPluCodeChanging(System.Nullable<int> value);
    partial void OnRenewalPluCodeChanged();
    partial void OnRedeemPluCodeChanging(System.Nullable<int> value);
    partial void OnRedeemPluCodeChanged();
    partial void OnLifeSpanDaysChanging(System.Nullable<int> value);
    partial void OnLifeSpanDaysChanged();
    partial void OnListOrderChanging(int value);
    partial void OnListOrderChanged();
    partial void OnLastChangeTimeChanging(System.DateTime value);
    partial void OnLastChangeTimeChanged();
    partial void OnLastUserIDChanging(System.Nullable<int> value);
    partial void OnLastUserIDChanged();
    partial void OnActiveChanging(bool value);
    partial void OnActiveChanged();
    partial void OnLoyaltyTypeEChanging(int value);
    partial void OnLoyaltyTypeEChanged();
    partial void OnPromoCodesChanging(string value);
    partial void OnPromoCodesChanged();
    partial void OnMembershipCodeChanging(string value);
    partial void OnMembershipCodeChanged();
    partial void OnWriteTimeChanging(System.Nullable<long> value);
    partial void OnWriteTimeChanged();
		#endregion
		
		/// <summary>
		/// Only OnCreated runs here. Fields it does not set start at their type defaults: null
		/// strings and nullables, 0 for numbers, false for bools.
		/// </summary>
		public LoyaltyProgram()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated with IDENTITY means the database assigns the key and LINQ to SQL leaves
		/// this column out of the INSERT. AutoSync.OnInsert then copies the generated value back
		/// into _PrimaryKey after SubmitChanges, so a value set by hand before insert is not
		/// written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryKey", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PrimaryKey
		{
			get
			{
				return this._PrimaryKey;
			}
			set
			{
				// The inequality check makes assigning the current value a no-op: no hooks run, no
				// events fire, and a tracking DataContext sees no change. The order inside
				// matters. PropertyChanging fires while the old value is still in the field, so a
				// tracker can snapshot it. PropertyChanged fires only after the store.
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
		/// The column is NOT NULL and CanBeNull is false, so Name must be a non-null string of at
		/// most 50 characters when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// For strings, != compares text rather than references, so assigning an equal copy
				// is a no-op. Null and the empty string count as different values.
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps Description out of the optimistic-concurrency WHERE clause on
		/// update and delete. SQL Server cannot compare NText values with =, so this column could
		/// not take part in that check anyway.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPluCode", DbType="Int")]
		public System.Nullable<int> DiscountPluCode
		{
			get
			{
				return this._DiscountPluCode;
			}
			set
			{
				// Nullable != is lifted. Null against 5 is unequal, but null against null is
				// equal, so clearing an already-null code raises nothing.
				if ((this._DiscountPluCode != value))
				{
					this.OnDiscountPluCodeChanging(value);
					this.SendPropertyChanging();
					this._DiscountPluCode = value;
					this.SendPropertyChanged("DiscountPluCode");
					this.OnDiscountPluCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IssuePluCode", DbType="Int")]
		public System.Nullable<int> IssuePluCode
		{
			get
			{
				return this._IssuePluCode;
			}
			set
			{
				if ((this._IssuePluCode != value))
				{
					this.OnIssuePluCodeChanging(value);
					this.SendPropertyChanging();
					this._IssuePluCode = value;
					this.SendPropertyChanged("IssuePluCode");
					this.OnIssuePluCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RenewalPluCode", DbType="Int")]
		public System.Nullable<int> RenewalPluCode
		{
			get
			{
				return this._RenewalPluCode;
			}
			set
			{
				if ((this._RenewalPluCode != value))
				{
					this.OnRenewalPluCodeChanging(value);
					this.SendPropertyChanging();
					this._RenewalPluCode = value;
					this.SendPropertyChanged("RenewalPluCode");
					this.OnRenewalPluCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedeemPluCode", DbType="Int")]
		public System.Nullable<int> RedeemPluCode
		{
			get
			{
				return this._RedeemPluCode;
			}
			set
			{
				if ((this._RedeemPluCode != value))
				{
					this.OnRedeemPluCodeChanging(value);
					this.SendPropertyChanging();
					this._RedeemPluCode = value;
					this.SendPropertyChanged("RedeemPluCode");
					this.OnRedeemPluCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LifeSpanDays", DbType="Int")]
		public System.Nullable<int> LifeSpanDays
		{
			get
			{
				return this._LifeSpanDays;
			}
			set
			{
				if ((this._LifeSpanDays != value))
				{
					this.OnLifeSpanDaysChanging(value);
					this.SendPropertyChanging();
					this._LifeSpanDays = value;
					this.SendPropertyChanged("LifeSpanDays");
					this.OnLifeSpanDaysChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain int on a NOT NULL column, so a new instance writes 0 unless set. Nothing in this
		/// class keeps ListOrder values unique or contiguous.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListOrder", DbType="Int NOT NULL")]
		public int ListOrder
		{
			get
			{
				return this._ListOrder;
			}
			set
			{
				if ((this._ListOrder != value))
				{
					this.OnListOrderChanging(value);
					this.SendPropertyChanging();
					this._ListOrder = value;
					this.SendPropertyChanged("ListOrder");
					this.OnListOrderChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter stores only what it is given. No property in this class stamps LastChangeTime
		/// or LastUserID when other columns change, so callers set both themselves.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastChangeTime", DbType="DateTime NOT NULL")]
		public System.DateTime LastChangeTime
		{
			get
			{
				return this._LastChangeTime;
			}
			set
			{
				if ((this._LastChangeTime != value))
				{
					this.OnLastChangeTimeChanging(value);
					this.SendPropertyChanging();
					this._LastChangeTime = value;
					this.SendPropertyChanged("LastChangeTime");
					this.OnLastChangeTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastUserID", DbType="Int")]
		public System.Nullable<int> LastUserID
		{
			get
			{
				return this._LastUserID;
			}
			set
			{
				if ((this._LastUserID != value))
				{
					this.OnLastUserIDChanging(value);
					this.SendPropertyChanging();
					this._LastUserID = value;
					this.SendPropertyChanged("LastUserID");
					this.OnLastUserIDChanged();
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
					this.OnActiveChanging(value);
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
					this.OnActiveChanged();
				}
			}
		}

		/// <summary>
		/// Uses the short Column alias of ColumnAttribute, which maps exactly like the fully
		/// qualified form used elsewhere. This int is what the database keeps, and the LoyaltyType
		/// wrapper routes through this setter.
		/// </summary>
		[Column(Storage="_LoyaltyTypeE", DbType="Int NOT NULL")]
		public int LoyaltyTypeE
		{
			get
			{
				return this._LoyaltyTypeE;
			}
			set
			{
				if ((this._LoyaltyTypeE != value))
				{
					this.OnLoyaltyTypeEChanging(value);
					this.SendPropertyChanging();
					this._LoyaltyTypeE = value;
					this.SendPropertyChanged("LoyaltyTypeE");
					this.OnLoyaltyTypeEChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable text limited to 40 characters. The class keeps it as one string and does not
		/// split or validate it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoCodes", DbType="NVarChar(40)")]
		public string PromoCodes
		{
			get
			{
				return this._PromoCodes;
			}
			set
			{
				if ((this._PromoCodes != value))
				{
					this.OnPromoCodesChanging(value);
					this.SendPropertyChanging();
					this._PromoCodes = value;
					this.SendPropertyChanged("PromoCodes");
					this.OnPromoCodesChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable, and must fit in 10 characters when written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MembershipCode", DbType="NVarChar(10)")]
		public string MembershipCode
		{
			get
			{
				return this._MembershipCode;
			}
			set
			{
				if ((this._MembershipCode != value))
				{
					this.OnMembershipCodeChanging(value);
					this.SendPropertyChanging();
					this._MembershipCode = value;
					this.SendPropertyChanged("MembershipCode");
					this.OnMembershipCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable BigInt. Nothing in this class assigns it, so it changes only when set by a
		/// caller or loaded from a row.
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
					this.OnWriteTimeChanging(value);
					this.SendPropertyChanging();
					this._WriteTime = value;
					this.SendPropertyChanged("WriteTime");
					this.OnWriteTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// A DataContext tracking this entity subscribes here to learn it is about to change. With
		/// no subscriber, for example on a detached instance, SendPropertyChanging does nothing.
		/// </summary>
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Checks for subscribers first, because invoking an event with no handlers throws. It
		/// always passes the shared empty-name arguments. It is virtual, so a subclass can
		/// intercept every change notice.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh arguments carrying the property name on each call. Unlike the Changing
		/// event, listeners such as data binding can therefore tell which property moved.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class PriceSeasonOption : NxTableBASE, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared empty-name arguments pattern; each entity class has its own static copy.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// _PriceSeasonOptionID is the database-generated identity and the mapped primary key. The
		/// _PrimaryKey field further down is an ordinary required int column.
		/// </summary>
		private int _PriceSeasonOptionID;
		
		/// <summary>
		/// Required int. No association attribute links it to another entity here, so any relation
		/// to a season row is expressed in queries.
		/// </summary>
		private int _PriceSeasonID;
		
		private System.Nullable<int> _Fk_PriceCode;
		
		private string _CodeAs;
		
		private string _CodeOptionAs;
		
		private string _GkPriceCode;
		
		private int _OptionAttribs;
		
		private string _OptionCode;
		
		private int _OrderNum;
		
		private int _PlacesPU;
		
		private string _SectorCodeFrom;
		
		private string _SectorCodeTo;
		
		private decimal _UnitCostEx;
		
		private decimal _UnitCostInc;
		
		private decimal _UnitPriceEx;
		
		private decimal _UnitPriceInc;
		
		private int _PrimaryKey;
		
		private System.Nullable<long> _WriteTime;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Hook pairs mirror the properties one to one. Code in another part of this partial class can
    /// implement, for example, OnUnitPriceExChanging to react before a price is stored.
    /// </summary>
    partial void OnCreated();
    partial void OnPriceSeasonOptionIDChanging(int value);
    partial void OnPriceSeasonOptionIDChanged();
    partial void OnPriceSeasonIDChanging(int value);
    partial void OnPriceSeasonIDChanged();
    partial void OnFk_PriceCodeChanging(System.Nullable<int> value);
    partial void OnFk_PriceCodeChanged();
    partial void OnCodeAsChanging(string value);
    partial void OnCodeAsChanged();
    partial void OnCodeOptionAsChanging(string value);
    partial void OnCodeOptionAsChanged();
    partial void OnGkPriceCodeChanging(string value);
    partial void OnGkPriceCodeChanged();
    partial void OnOptionAttribsChanging(int value);
    partial void OnOptionAttribsChanged();
    partial void OnOptionCodeChanging(string value);
    partial void OnOptionCodeChanged();
    partial void OnOrderNumChanging(int value);
    partial void OnOrderNumChanged();
    partial void OnPlacesPUChanging(int value);
    partial void OnPlacesPUChanged();
    partial void OnSectorCodeFromChanging(string value);
    partial void OnSectorCodeFromChanged();
    partial void OnSectorCodeToChanging(string value);
    partial void OnSectorCodeToChanged();
    partial void OnUnitCostExChanging(decimal value);
    partial void OnUnitCostExChanged();
    partial void OnUnitCostIncChanging(decimal value);
    partial void OnUnitCostIncChanged();
    partial void OnUnitPriceExChanging(decimal value);
    partial void OnUnitPriceExChanged();
    partial void OnUnitPriceIncChanging(decimal value);
    partial void OnUnitPriceIncChanged();
    partial void OnPrimaryKeyChanging(int value);
    partial void OnPrimaryKeyChanged();
    partial void OnWriteTimeChanging(System.Nullable<long> value);
    partial void OnWriteTimeChanged();
    #endregion
		
		public PriceSeasonOption()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Identity key: the database assigns it on insert, AutoSync copies it back, and LINQ to
		/// SQL uses it to identify this entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceSeasonOptionID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PriceSeasonOptionID
		{
			get
			{
				return this._PriceSeasonOptionID;
			}
			set
			{
				if ((this._PriceSeasonOptionID != value))
				{
					this.OnPriceSeasonOptionIDChanging(value);
					this.SendPropertyChanging();
					this._PriceSeasonOptionID = value;
					this.SendPropertyChanged("PriceSeasonOptionID");
					this.OnPriceSeasonOptionIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceSeasonID", DbType="Int NOT NULL")]
		public int PriceSeasonID
		{
			get
			{
				return this._PriceSeasonID;
			}
			set
			{
				if ((this._PriceSeasonID != value))
				{
					this.OnPriceSeasonIDChanging(value);
					this.SendPropertyChanging();
					this._PriceSeasonID = value;
					this.SendPropertyChanged("PriceSeasonID");
					this.OnPriceSeasonIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Name maps the property to the column spelled fk_PriceCode. Without it, the property name
		/// Fk_PriceCode would be used as the column name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="fk_PriceCode", Storage="_Fk_PriceCode", DbType="Int")]
		public System.Nullable<int> Fk_PriceCode
		{
			get
			{
				return this._Fk_PriceCode;
			}
			set
			{
				if ((this._Fk_PriceCode != value))
				{
					this.OnFk_PriceCodeChanging(value);
					this.SendPropertyChanging();
					this._Fk_PriceCode = value;
					this.SendPropertyChanged("Fk_PriceCode");
					this.OnFk_PriceCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// CodeAs and CodeOptionAs are both required and limited to 50 characters, so an empty
		/// string, not null, stands for no value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeAs", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CodeAs
		{
			get
			{
				return this._CodeAs;
			}
			set
			{
				if ((this._CodeAs != value))
				{
					this.OnCodeAsChanging(value);
					this.SendPropertyChanging();
					this._CodeAs = value;
					this.SendPropertyChanged("CodeAs");
					this.OnCodeAsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeOptionAs", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CodeOptionAs
		{
			get
			{
				return this._CodeOptionAs;
			}
			set
			{
				if ((this._CodeOptionAs != value))
				{
					this.OnCodeOptionAsChanging(value);
					this.SendPropertyChanging();
					this._CodeOptionAs = value;
					this.SendPropertyChanged("CodeOptionAs");
					this.OnCodeOptionAsChanged();
				}
			}
		}
		
		/// <summary>
		/// Name maps to the column spelled gkPriceCode. The string is required and limited to 50
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkPriceCode", Storage="_GkPriceCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string GkPriceCode
		{
			get
			{
				return this._GkPriceCode;
			}
			set
			{
				if ((this._GkPriceCode != value))
				{
					this.OnGkPriceCodeChanging(value);
					this.SendPropertyChanging();
					this._GkPriceCode = value;
					this.SendPropertyChanged("GkPriceCode");
					this.OnGkPriceCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Required int with no enum attached in this class. Its value is stored and compared only
		/// as a number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionAttribs", DbType="Int NOT NULL")]
		public int OptionAttribs
		{
			get
			{
				return this._OptionAttribs;
			}
			set
			{
				if ((this._OptionAttribs != value))
				{
					this.OnOptionAttribsChanging(value);
					this.SendPropertyChanging();
					this._OptionAttribs = value;
					this.SendPropertyChanged("OptionAttribs");
					this.OnOptionAttribsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string OptionCode
		{
			get
			{
				return this._OptionCode;
			}
			set
			{
				if ((this._OptionCode != value))
				{
					this.OnOptionCodeChanging(value);
					this.SendPropertyChanging();
					this._OptionCode = value;
					this.SendPropertyChanged("OptionCode");
					this.OnOptionCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNum", DbType="Int NOT NULL")]
		public int OrderNum
		{
			get
			{
				return this._OrderNum;
			}
			set
			{
				if ((this._OrderNum != value))
				{
					this.OnOrderNumChanging(value);
					this.SendPropertyChanging();
					this._OrderNum = value;
					this.SendPropertyChanged("OrderNum");
					this.OnOrderNumChanged();
				}
			}
		}
		
		/// <summary>
		/// Required int; a new instance writes 0 unless set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlacesPU", DbType="Int NOT NULL")]
		public int PlacesPU
		{
			get
			{
				return this._PlacesPU;
			}
			set
			{
				if ((this._PlacesPU != value))
				{
					this.OnPlacesPUChanging(value);
					this.SendPropertyChanging();
					this._PlacesPU = value;
					this.SendPropertyChanged("PlacesPU");
					this.OnPlacesPUChanged();
				}
			}
		}
		
		/// <summary>
		/// SectorCodeFrom and SectorCodeTo are independent required strings. Nothing here checks
		/// that they differ or are in any order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectorCodeFrom", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SectorCodeFrom
		{
			get
			{
				return this._SectorCodeFrom;
			}
			set
			{
				if ((this._SectorCodeFrom != value))
				{
					this.OnSectorCodeFromChanging(value);
					this.SendPropertyChanging();
					this._SectorCodeFrom = value;
					this.SendPropertyChanged("SectorCodeFrom");
					this.OnSectorCodeFromChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectorCodeTo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SectorCodeTo
		{
			get
			{
				return this._SectorCodeTo;
			}
			set
			{
				if ((this._SectorCodeTo != value))
				{
					this.OnSectorCodeToChanging(value);
					this.SendPropertyChanging();
					this._SectorCodeTo = value;
					this.SendPropertyChanged("SectorCodeTo");
					this.OnSectorCodeToChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL Server money keeps four decimal places, so extra fractional digits in the decimal
		/// are rounded on write. The Ex and Inc costs and prices are four separate columns, and
		/// nothing here derives one from another. For example, setting UnitPriceEx to 100 leaves
		/// UnitPriceInc unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCostEx", DbType="Money NOT NULL")]
		public decimal UnitCostEx
		{
			get
			{
				return this._UnitCostEx;
			}
			set
			{
				if ((this._UnitCostEx != value))
				{
					this.OnUnitCostExChanging(value);
					this.SendPropertyChanging();
					this._UnitCostEx = value;
					this.SendPropertyChanged("UnitCostEx");
					this.OnUnitCostExChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCostInc", DbType="Money NOT NULL")]
		public decimal UnitCostInc
		{
			get
			{
				return this._UnitCostInc;
			}
			set
			{
				if ((this._UnitCostInc != value))
				{
					this.OnUnitCostIncChanging(value);
					this.SendPropertyChanging();
					this._UnitCostInc = value;
					this.SendPropertyChanged("UnitCostInc");
					this.OnUnitCostIncChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPriceEx", DbType="Money NOT NULL")]
		public decimal UnitPriceEx
		{
			get
			{
				return this._UnitPriceEx;
			}
			set
			{
				if ((this._UnitPriceEx != value))
				{
					this.OnUnitPriceExChanging(value);
					this.SendPropertyChanging();
					this._UnitPriceEx = value;
					this.SendPropertyChanged("UnitPriceEx");
					this.OnUnitPriceExChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPriceInc", DbType="Money NOT NULL")]
		public decimal UnitPriceInc
		{
			get
			{
				return this._UnitPriceInc;
			}
			set
			{
				if ((this._UnitPriceInc != value))
				{
					this.OnUnitPriceIncChanging(value);
					this.SendPropertyChanging();
					this._UnitPriceInc = value;
					this.SendPropertyChanged("UnitPriceInc");
					this.OnUnitPriceIncChanged();
				}
			}
		}
		
		/// <summary>
		/// Despite its name, this is not the mapped key: it has neither IsPrimaryKey nor
		/// IsDbGenerated. It is therefore written as given (0 by default), while identity tracking
		/// uses PriceSeasonOptionID.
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
					this.OnPrimaryKeyChanging(value);
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
					this.OnPrimaryKeyChanged();
				}
			}
		}
		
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
					this.OnWriteTimeChanging(value);
					this.SendPropertyChanging();
					this._WriteTime = value;
					this.SendPropertyChanged("WriteTime");
					this.OnWriteTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Only a tracking DataContext or other listener attached to this instance receives these
		/// events. A detached option raises into nothing.
		/// </summary>
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Null check guards against raising with no handlers. Every property shares the same
		/// empty-name arguments here.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Passes the exact property name string given by each setter. Renaming a property without
		/// updating that string would send a name that no longer exists.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
    /// <summary>
    /// Holds only nested enums and an empty constructor, with no fields. Creating an instance gives
    /// access to nothing beyond the types themselves.
    /// </summary>
    public class SharedEnumerations
    {
        /// <summary>
        /// Values are explicit, so they stay fixed if members are reordered. Casting an undeclared
        /// int such as 15 still yields an eAccountType value, just one with no name.
        /// </summary>
        public enum eAccountType
        {
            Undefined = 0,
            Debtor = 10,
            Creditor = 20,
            Deposit = 30,
            Cash = 40,
            Internal = 50,
        }

        /// <summary>
        /// Undefined is 0, so an eGender field that was never assigned reads as Undefined.
        /// </summary>
        public enum eGender
        {
            Undefined = 0,
            Male = 1,
            Female = 2,
        }

        /// <summary>
        /// Inactive is 0, so an unset eOnlinePolicy reads as Inactive rather than any granting
        /// level.
        /// </summary>
        public enum eOnlinePolicy
        {
            Inactive = 0,
            Internal = 10,
            AgentTrusted = 20,
            AgentGeneral = 30,
            FITWeb = 40,
        }


        /// <summary>
        /// Unknown (5) is distinct from Undefined (0). A default-initialised field holds Undefined,
        /// while Unknown must be assigned explicitly.
        /// </summary>
        public enum eSaleType
        {
            Undefined = 0,
            Unknown = 5,
            AgentAll = 10,
            Referral = 20,
            Deposit = 30,
            Direct = 40,
        }

        /// <summary>
        /// Does nothing; the class has no state to set up.
        /// </summary>
        public SharedEnumerations()
        {

        }
    }
    [global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class SysList : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
        /// <summary>
        /// DO NOT GUESS AT NUMBERS MOST NUMBERS ARE STORED NOT ENUMS
        /// Look up the number in the screen that uses it or the initial SysListData
        /// </summary>
        public enum SysListID
		{
			Age = 1,
			Weight = 2,
			Height = 3,
			Language = 4,
			Medical = 5,
			ServiceDeliveryStatus = 6,
			/// <summary>
			/// Numbering jumps from 6 to 11, so 7 through 10 have no names. Casting one of them
			/// gives an unnamed SysListID value.
			/// </summary>
			Question_1 = 11,
			Question_2 = 12,
			Question_3 = 13,
			Gender = 14,
		};

		/// <summary>
		/// Unlike LoyaltyProgram and PriceSeasonOption, SysList does not derive from NxTableBASE.
		/// It carries only its own members and this change-notification plumbing.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		private int _PrimaryKey;
		
		/// <summary>
		/// Raw int behind ListID_E; the database stores this number, never the enum.
		/// </summary>
		private int _ListID;
		
		private string _ListText;
		
		private string _Description;
		
		private bool _DetailRequired;
		
		/// <summary>
		/// Nullable, so null is distinct from a stored 0.
		/// </summary>
		private System.Nullable<int> _ListValue;
		
		private string _ReportAs;
		
		private System.Nullable<long> _WriteTime;
		
    /// <summary>
    /// Has no ColumnAttribute, so it is not mapped. The setter routes through ListID, so events
    /// fire as ListID; for example, setting Gender stores 14. The getter uses _CastToEnum, a
    /// different extension from the _CastToEnumErr used by LoyaltyType, so unnamed numbers are
    /// handled by that extension's rules.
    /// </summary>
    public SysListID ListID_E
    {
		get
		{
			return this.ListID._CastToEnum<SysListID>();
		}
		set
		{
			this.ListID = (int) value;
		}
    }
		#region Extensibility Method Definitions
    /// <summary>
    /// Same hook pattern as the other entities, one Changing/Changed pair per mapped property plus
    /// OnCreated.
    /// </summary>
    partial void OnCreated();
    partial void OnPrimaryKeyChanging(int value);
    partial void OnPrimaryKeyChanged();
    partial void OnListIDChanging(int value);
    partial void OnListIDChanged();
    partial void OnListTextChanging(string value);
    partial void OnListTextChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnDetailRequiredChanging(bool value);
    partial void OnDetailRequiredChanged();
    partial void OnListValueChanging(System.Nullable<int> value);
    partial void OnListValueChanged();
    partial void OnReportAsChanging(string value);
    partial void OnReportAsChanged();
    partial void OnWriteTimeChanging(System.Nullable<long> value);
    partial void OnWriteTimeChanged();
		#endregion
		
		public SysList()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Identity key generated by the database and read back after insert; 0 on a new, unsaved
		/// row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryKey", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListID", DbType="Int NOT NULL")]
		public int ListID
		{
			get
			{
				return this._ListID;
			}
			set
			{
				if ((this._ListID != value))
				{
					this.OnListIDChanging(value);
					this.SendPropertyChanging();
					this._ListID = value;
					this.SendPropertyChanged("ListID");
					this.OnListIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListText", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ListText
		{
			get
			{
				return this._ListText;
			}
			set
			{
				if ((this._ListText != value))
				{
					this.OnListTextChanging(value);
					this.SendPropertyChanging();
					this._ListText = value;
					this.SendPropertyChanged("ListText");
					this.OnListTextChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(1000) rather than NText and with no UpdateCheck setting. It therefore keeps the
		/// default, Always, and takes part in concurrency checks on update and delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(1000)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL mapped to bool, so a new row writes false unless set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailRequired", DbType="Bit NOT NULL")]
		public bool DetailRequired
		{
			get
			{
				return this._DetailRequired;
			}
			set
			{
				if ((this._DetailRequired != value))
				{
					this.OnDetailRequiredChanging(value);
					this.SendPropertyChanging();
					this._DetailRequired = value;
					this.SendPropertyChanged("DetailRequired");
					this.OnDetailRequiredChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListValue", DbType="Int")]
		public System.Nullable<int> ListValue
		{
			get
			{
				return this._ListValue;
			}
			set
			{
				if ((this._ListValue != value))
				{
					this.OnListValueChanging(value);
					this.SendPropertyChanging();
					this._ListValue = value;
					this.SendPropertyChanged("ListValue");
					this.OnListValueChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable and limited to 50 characters. It is stored independently of ListText, and
		/// nothing here falls back from one to the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportAs", DbType="NVarChar(50)")]
		public string ReportAs
		{
			get
			{
				return this._ReportAs;
			}
			set
			{
				if ((this._ReportAs != value))
				{
					this.OnReportAsChanging(value);
					this.SendPropertyChanging();
					this._ReportAs = value;
					this.SendPropertyChanged("ReportAs");
					this.OnReportAsChanged();
				}
			}
		}
		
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
					this.OnWriteTimeChanging(value);
					this.SendPropertyChanging();
					this._WriteTime = value;
					this.SendPropertyChanged("WriteTime");
					this.OnWriteTimeChanged();
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises only when a listener is attached, always with the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments each time so the property name reaches PropertyChanged listeners.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	/// <summary>
	/// An attribute that describes one setting by description, declared type and default. No
	/// constructor sets Name or Value, so both stay null unless given as named arguments or
	/// assigned later. It has no AttributeUsage, so the defaults apply: any target, one instance
	/// per target, inherited.
	/// </summary>
	public class NxSetting : System.Attribute
	{
		/// <summary>
		/// String is 0, so a SettingType left unset reads as String.
		/// </summary>
		public enum eType
		{
			String =0,
			Integer=1,
			Boolean=2
		}
		public string Name { get; set; }
		public string Description { get; set; }
		public eType SettingType { get; set; }
		/// <summary>
		/// Typed object so it can hold a string, a boxed int or a boxed bool, depending on which
		/// constructor ran.
		/// </summary>
		public object DefaultValue { get; set; }
		/// <summary>
		/// Always a string whatever SettingType says. Converting it to int or bool is left to the
		/// code that reads it.
		/// </summary>
		public string Value { get; set; }

		/// <summary>
		/// Leaves every property at its default: null strings, a null DefaultValue, and SettingType
		/// String.
		/// </summary>
		public NxSetting()
		{

		}
		/// <summary>
		/// SettingType is taken from dataType as given and is not checked against the default's
		/// type. For example, ("x", eType.Integer, "5") stores the string "5" under type Integer.
		/// </summary>
		public NxSetting(string description, eType dataType, string dfault)
		{
			Description = description;
			this.SettingType = dataType;
			DefaultValue = dfault;
		}

		/// <summary>
		/// Same as the string overload but boxes a bool default. The three-argument overloads
		/// differ only in the default's type, so the third argument's type picks the overload.
		/// </summary>
		public NxSetting(string description, eType dataType, bool dfault)
		{
			Description = description;
			this.SettingType = dataType;
			DefaultValue = dfault;
		}
		/// <summary>
		/// Boxes an int default, again with dataType taken as given.
		/// </summary>
		public NxSetting(string description, eType dataType, int dfault)
		{
			Description = description;
			this.SettingType = dataType;
			DefaultValue = dfault;
		}

		/// <summary>
		/// Chains to the three-argument string overload with eType.String. For example, ("Title",
		/// "None") yields SettingType String and DefaultValue "None".
		/// </summary>
		public NxSetting(string description, string dfault): this(description, eType.String, dfault)
		{

		}
		/// <summary>
		/// The explicit base() call is the same Attribute constructor that runs implicitly. The
		/// type is fixed to Integer, so ("Retries", 3) yields Integer with a boxed 3.
		/// </summary>
		public NxSetting(string description, int dfault): base()
		{
			Description = description;
			this.SettingType = eType.Integer;
			DefaultValue = dfault;
		}
		/// <summary>
		/// Fixes the type to Boolean, so ("Enabled", true) yields Boolean with a boxed true.
		/// </summary>
		public NxSetting(string description, bool dfault): base()
		{
			Description = description;
			this.SettingType = eType.Boolean;
			DefaultValue = dfault;
		}
	}
    [global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class ProductAccPrice : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Per-class shared empty-name arguments for PropertyChanging, used by every setter here.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// _ProdAccPriceCodeID is the generated identity and the mapped key. _PrimaryKey below is a
		/// plain required int column.
		/// </summary>
		private int _ProdAccPriceCodeID;
		
		/// <summary>
		/// Required int. No association attribute ties it to another entity in this class.
		/// </summary>
		private int _ProdCompID;
		
		private System.Nullable<int> _Fk_PriceCode;
		
		private string _AccountCode;
		
		private string _GkPriceCode;
		
		private string _PriceCode;
		
		private string _PriceGroup;
		
		private string _ProdAccPriceNote;
		
		private int _PrimaryKey;
		
		private System.Nullable<long> _WriteTime;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// One Changing/Changed hook pair per mapped property, with the same call order as in the other
    /// entities.
    /// </summary>
    partial void OnCreated();
    partial void OnProdAccPriceCodeIDChanging(int value);
    partial void OnProdAccPriceCodeIDChanged();
    partial void OnProdCompIDChanging(int value);
    partial void OnProdCompIDChanged();
    partial void OnFk_PriceCodeChanging(System.Nullable<int> value);
    partial void OnFk_PriceCodeChanged();
    partial void OnAccountCodeChanging(string value);
    partial void OnAccountCodeChanged();
    partial void OnGkPriceCodeChanging(string value);
    partial void OnGkPriceCodeChanged();
    partial void OnPriceCodeChanging(string value);
    partial void OnPriceCodeChanged();
    partial void OnPriceGroupChanging(string value);
    partial void OnPriceGroupChanged();
    partial void OnProdAccPriceNoteChanging(string value);
    partial void OnProdAccPriceNoteChanged();
    partial void OnPrimaryKeyChanging(int value);
    partial void OnPrimaryKeyChanged();
    partial void OnWriteTimeChanging(System.Nullable<long> value);
    partial void OnWriteTimeChanged();
    #endregion
		
		public ProductAccPrice()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this key on insert, and it is copied back afterwards. Values set
		/// earlier are not written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdAccPriceCodeID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProdAccPriceCodeID
		{
			get
			{
				return this._ProdAccPriceCodeID;
			}
			set
			{
				if ((this._ProdAccPriceCodeID != value))
				{
					this.OnProdAccPriceCodeIDChanging(value);
					this.SendPropertyChanging();
					this._ProdAccPriceCodeID = value;
					this.SendPropertyChanged("ProdAccPriceCodeID");
					this.OnProdAccPriceCodeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdCompID", DbType="Int NOT NULL")]
		public int ProdCompID
		{
			get
			{
				return this._ProdCompID;
			}
			set
			{
				if ((this._ProdCompID != value))
				{
					this.OnProdCompIDChanging(value);
					this.SendPropertyChanging();
					this._ProdCompID = value;
					this.SendPropertyChanged("ProdCompID");
					this.OnProdCompIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Maps to the column spelled fk_PriceCode. Null is allowed, so a row may have no linked
		/// price code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="fk_PriceCode", Storage="_Fk_PriceCode", DbType="Int")]
		public System.Nullable<int> Fk_PriceCode
		{
			get
			{
				return this._Fk_PriceCode;
			}
			set
			{
				if ((this._Fk_PriceCode != value))
				{
					this.OnFk_PriceCodeChanging(value);
					this.SendPropertyChanging();
					this._Fk_PriceCode = value;
					this.SendPropertyChanged("Fk_PriceCode");
					this.OnFk_PriceCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Required and limited to 50 characters, so an empty string, not null, stands for no
		/// account.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnAccountCodeChanging(value);
					this.SendPropertyChanging();
					this._AccountCode = value;
					this.SendPropertyChanged("AccountCode");
					this.OnAccountCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Maps to the column spelled gkPriceCode; required and limited to 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkPriceCode", Storage="_GkPriceCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string GkPriceCode
		{
			get
			{
				return this._GkPriceCode;
			}
			set
			{
				if ((this._GkPriceCode != value))
				{
					this.OnGkPriceCodeChanging(value);
					this.SendPropertyChanging();
					this._GkPriceCode = value;
					this.SendPropertyChanged("GkPriceCode");
					this.OnGkPriceCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string PriceCode
		{
			get
			{
				return this._PriceCode;
			}
			set
			{
				if ((this._PriceCode != value))
				{
					this.OnPriceCodeChanging(value);
					this.SendPropertyChanging();
					this._PriceCode = value;
					this.SendPropertyChanged("PriceCode");
					this.OnPriceCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Limited to 20 characters, shorter than the 50 allowed for the code columns beside it,
		/// and required.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceGroup", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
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
					this.OnPriceGroupChanging(value);
					this.SendPropertyChanging();
					this._PriceGroup = value;
					this.SendPropertyChanged("PriceGroup");
					this.OnPriceGroupChanged();
				}
			}
		}
		
		/// <summary>
		/// Required, so a row with no note must carry an empty string rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdAccPriceNote", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ProdAccPriceNote
		{
			get
			{
				return this._ProdAccPriceNote;
			}
			set
			{
				if ((this._ProdAccPriceNote != value))
				{
					this.OnProdAccPriceNoteChanging(value);
					this.SendPropertyChanging();
					this._ProdAccPriceNote = value;
					this.SendPropertyChanged("ProdAccPriceNote");
					this.OnProdAccPriceNoteChanged();
				}
			}
		}
		
		/// <summary>
		/// Not the mapped key: it is written as given and defaults to 0. LINQ to SQL identifies
		/// rows by ProdAccPriceCodeID.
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
					this.OnPrimaryKeyChanging(value);
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
					this.OnPrimaryKeyChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable BigInt that this class never assigns itself.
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
					this.OnWriteTimeChanging(value);
					this.SendPropertyChanging();
					this._WriteTime = value;
					this.SendPropertyChanged("WriteTime");
					this.OnWriteTimeChanged();
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises only when a listener is attached, and never says which property is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates named arguments per call, so listeners can react to individual properties of
		/// this price row.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
}
#pragma warning restore 1591
