/*
 * Maps one row of a product component table for LINQ to SQL. Each column has a private field and a
 * public property over it. Every setter runs the same steps: return early if the value is
 * unchanged, call the property's Changing hook, raise PropertyChanging, store the value, raise
 * PropertyChanged with the property name, then call the Changed hook. LINQ to SQL fills rows
 * straight into the Storage fields named in each ColumnAttribute, so loading from the database
 * raises none of these events; only assignments made through the properties do. The row is
 * identified by ProdCompID, which the database generates.
 */
namespace WelraRix.Server.Database {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.ComponentModel;


	[global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class ProductComponent : NxTableBASE, INotifyPropertyChanging, INotifyPropertyChanged
	{
	
		/// <summary>
		/// One instance is shared by every object and every setter. PropertyChanging is raised with
		/// an empty property name, so a listener learns only that something on this object is about
		/// to change, not which property. No args object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		/// <summary>
		/// These are plain lowercase strings. Comparing against them with == or a default
		/// string.Equals is case-sensitive, so "Pickup" would not match.
		/// </summary>
		public const string ProdComp_Pickup = "pickup";
		
		public const string ProdComp_Dropoff = "dropoff";
		
		/// <summary>
		/// No member has the value 0, so default(eType), or an eType field that was never assigned,
		/// holds 0 and matches none of NotSet, Primary or NotPrimary. Code that needs a known
		/// starting value must assign NotSet (-1) explicitly.
		/// </summary>
		public enum eType
		{
			NotSet = -1,
			Primary = 1,
			NotPrimary = 2,
		}
		
		/// <summary>
		/// These are backing fields. Through the Storage names in each ColumnAttribute, LINQ to SQL
		/// reads and writes them directly when it materialises or updates a row, without going
		/// through the property setters.
		/// </summary>
		private int _ProdCompID;
		
		private int _ProductID;
		
		/// <summary>
		/// This is nullable to match the nullable Int column, and null means the row holds no value
		/// there.
		/// </summary>
		private System.Nullable<int> _Fk_PriceCode;
		
		private System.Nullable<int> _Fk_Service;
		
		private int _CompAttribs;
		
		private int _CompColour;
		
		private string _ComponentName;
		
		private int _CompPluCode;
		
		private string _DropoffLocCaption;
		
		private string _GkPriceCode;
		
		private string _GkSectorCodeEnd;
		
		private string _GkSectorCodeStart;
		
		private string _GkServiceCode;
		
		private string _OperatorNote;
		
		private string _PickupLocCaption;
		
		private bool _Primary;
		
		private int _Priority;
		
		private string _ProdComp;
		
		private bool _Required;
		
		private string _ServiceCode;
		
		private string _ServiceSvrCode;
		
		private int _ServiceUnits;
		
		private int _TimeOffset;
		
		private int _TimeSensitivity;
		
		private string _VoucherNote;
		
		/// <summary>
		/// This is a column named PrimaryKey, stored like any other int field; the attribute on its
		/// property does not make it the entity key.
		/// </summary>
		private int _PrimaryKey;
		
		private string _RevenueSplit;
		
		/// <summary>
		/// This is nullable to match the BigInt column that allows nulls.
		/// </summary>
		private System.Nullable<long> _WriteTime;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These are partial hooks called from the constructor and from each setter. A partial method
    /// that is only declared and given no body has no effect, and neither do calls to it. Changing
    /// hooks receive the incoming value before the field is written; Changed hooks run after
    /// PropertyChanged has been raised.
    /// </summary>
    partial void OnCreated();
    partial void OnProdCompIDChanging(int value);
    partial void OnProdCompIDChanged();
    partial void OnProductIDChanging(int value);
    partial void OnProductIDChanged();
    /// <summary>
    /// Hook names follow the database column spellings (fk_PriceCode, gkPriceCode) rather than the
    /// property names, so an implementing body must use these exact names.
    /// </summary>
    partial void Onfk_PriceCodeChanging(System.Nullable<int> value);
    partial void Onfk_PriceCodeChanged();
    partial void Onfk_ServiceChanging(System.Nullable<int> value);
    partial void Onfk_ServiceChanged();
    partial void OnCompAttribsChanging(int value);
    partial void OnCompAttribsChanged();
    partial void OnCompColourChanging(int value);
    partial void OnCompColourChanged();
    partial void OnComponentNameChanging(string value);
    partial void OnComponentNameChanged();
    partial void OnCompPluCodeChanging(int value);
    partial void OnCompPluCodeChanged();
    partial void OnDropoffLocCaptionChanging(string value);
    partial void OnDropoffLocCaptionChanged();
    partial void OngkPriceCodeChanging(string value);
    partial void OngkPriceCodeChanged();
    partial void OngkSectorCodeEndChanging(string value);
    partial void OngkSectorCodeEndChanged();
    partial void OngkSectorCodeStartChanging(string value);
    partial void OngkSectorCodeStartChanged();
    partial void OngkServiceCodeChanging(string value);
    partial void OngkServiceCodeChanged();
    partial void OnOperatorNoteChanging(string value);
    partial void OnOperatorNoteChanged();
    partial void OnPickupLocCaptionChanging(string value);
    partial void OnPickupLocCaptionChanged();
    partial void OnPrimaryChanging(bool value);
    partial void OnPrimaryChanged();
    partial void OnPriorityChanging(int value);
    partial void OnPriorityChanged();
    partial void OnProdCompChanging(string value);
    partial void OnProdCompChanged();
    partial void OnRequiredChanging(bool value);
    partial void OnRequiredChanged();
    partial void OnServiceCodeChanging(string value);
    partial void OnServiceCodeChanged();
    partial void OnServiceSvrCodeChanging(string value);
    partial void OnServiceSvrCodeChanged();
    partial void OnServiceUnitsChanging(int value);
    partial void OnServiceUnitsChanged();
    partial void OnTimeOffsetChanging(int value);
    partial void OnTimeOffsetChanged();
    partial void OnTimeSensitivityChanging(int value);
    partial void OnTimeSensitivityChanged();
    partial void OnVoucherNoteChanging(string value);
    partial void OnVoucherNoteChanged();
    partial void OnPrimaryKeyChanging(int value);
    partial void OnPrimaryKeyChanged();
    partial void OnRevenueSplitChanging(string value);
    partial void OnRevenueSplitChanged();
    partial void OnWriteTimeChanging(System.Nullable<long> value);
    partial void OnWriteTimeChanged();
    #endregion
		
		/// <summary>
		/// Only the OnCreated hook runs here. Every field keeps its type default, so NOT NULL ints
		/// start at 0, bools at false and strings at null until assigned.
		/// </summary>
		public ProductComponent()
		{
			OnCreated();
		}
		
		/// <summary>
		/// This is the identity key. The database assigns the number on insert, and
		/// AutoSync.OnInsert makes LINQ to SQL copy the generated value back into this property
		/// afterwards. A new object therefore reads 0 here until it has been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdCompID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProdCompID
		{
			get
			{
				return this._ProdCompID;
			}
			set
			{
				// Assigning the current value again skips both hooks and both events, so LINQ to
				// SQL is not told that the entity is changing.
				if ((this._ProdCompID != value))
				{
					this.OnProdCompIDChanging(value);
					// This must run before the field is written. LINQ to SQL listens to
					// PropertyChanging to learn that an entity is about to be modified and to keep
					// its original values. If it were raised after the assignment, the kept values
					// would already hold the new one and the update could be missed.
					this.SendPropertyChanging();
					this._ProdCompID = value;
					// The event reports the property name, not the column name; the two differ for
					// the fk and gk columns.
					this.SendPropertyChanged("ProdCompID");
					this.OnProdCompIDChanged();
				}
			}
		}
		
		/// <summary>
		/// This is a NOT NULL int with no association declared in its attribute. A new object holds
		/// 0 here until it is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductID", DbType="Int NOT NULL")]
		public int ProductID
		{
			get
			{
				return this._ProductID;
			}
			set
			{
				if ((this._ProductID != value))
				{
					this.OnProductIDChanging(value);
					this.SendPropertyChanging();
					this._ProductID = value;
					this.SendPropertyChanged("ProductID");
					this.OnProductIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Name maps the property to the fk_PriceCode column, while the property itself is spelled
		/// with a capital F.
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
				// The comparison is lifted over Nullable<int>. 5 against 5 and null against null
				// count as equal, while 5 against null counts as different, so clearing the value
				// to null does raise both events.
				if ((this._Fk_PriceCode != value))
				{
					this.Onfk_PriceCodeChanging(value);
					this.SendPropertyChanging();
					this._Fk_PriceCode = value;
					this.SendPropertyChanged("Fk_PriceCode");
					this.Onfk_PriceCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="fk_Service", Storage="_Fk_Service", DbType="Int")]
		public System.Nullable<int> Fk_Service
		{
			get
			{
				return this._Fk_Service;
			}
			set
			{
				// This works the same way as Fk_PriceCode: moving from 7 to null, or from null to
				// 7, passes the check and raises the events.
				if ((this._Fk_Service != value))
				{
					this.Onfk_ServiceChanging(value);
					this.SendPropertyChanging();
					this._Fk_Service = value;
					this.SendPropertyChanged("Fk_Service");
					this.Onfk_ServiceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompAttribs", DbType="Int NOT NULL")]
		public int CompAttribs
		{
			get
			{
				return this._CompAttribs;
			}
			set
			{
				if ((this._CompAttribs != value))
				{
					this.OnCompAttribsChanging(value);
					this.SendPropertyChanging();
					this._CompAttribs = value;
					this.SendPropertyChanged("CompAttribs");
					this.OnCompAttribsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompColour", DbType="Int NOT NULL")]
		public int CompColour
		{
			get
			{
				return this._CompColour;
			}
			set
			{
				if ((this._CompColour != value))
				{
					this.OnCompColourChanging(value);
					this.SendPropertyChanging();
					this._CompColour = value;
					this.SendPropertyChanged("CompColour");
					this.OnCompColourChanged();
				}
			}
		}
		
		/// <summary>
		/// Strings compare by value with !=, so assigning an equal string that is a different
		/// instance does nothing. Null and an empty string count as different, so replacing null
		/// with "" does raise the events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComponentName", DbType="NVarChar(4000)")]
		public string ComponentName
		{
			get
			{
				return this._ComponentName;
			}
			set
			{
				if ((this._ComponentName != value))
				{
					this.OnComponentNameChanging(value);
					this.SendPropertyChanging();
					this._ComponentName = value;
					this.SendPropertyChanged("ComponentName");
					this.OnComponentNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompPluCode", DbType="Int NOT NULL")]
		public int CompPluCode
		{
			get
			{
				return this._CompPluCode;
			}
			set
			{
				if ((this._CompPluCode != value))
				{
					this.OnCompPluCodeChanging(value);
					this.SendPropertyChanging();
					this._CompPluCode = value;
					this.SendPropertyChanged("CompPluCode");
					this.OnCompPluCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DropoffLocCaption", DbType="NVarChar(4000)")]
		public string DropoffLocCaption
		{
			get
			{
				return this._DropoffLocCaption;
			}
			set
			{
				if ((this._DropoffLocCaption != value))
				{
					this.OnDropoffLocCaptionChanging(value);
					this.SendPropertyChanging();
					this._DropoffLocCaption = value;
					this.SendPropertyChanged("DropoffLocCaption");
					this.OnDropoffLocCaptionChanged();
				}
			}
		}
		
		/// <summary>
		/// Name maps to the lowercase-g gkPriceCode column, and the hook pair keeps that lowercase
		/// spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkPriceCode", Storage="_GkPriceCode", DbType="NVarChar(4000)")]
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
					this.OngkPriceCodeChanging(value);
					this.SendPropertyChanging();
					this._GkPriceCode = value;
					this.SendPropertyChanged("GkPriceCode");
					this.OngkPriceCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkSectorCodeEnd", Storage="_GkSectorCodeEnd", DbType="NVarChar(4000)")]
		public string GkSectorCodeEnd
		{
			get
			{
				return this._GkSectorCodeEnd;
			}
			set
			{
				if ((this._GkSectorCodeEnd != value))
				{
					this.OngkSectorCodeEndChanging(value);
					this.SendPropertyChanging();
					this._GkSectorCodeEnd = value;
					this.SendPropertyChanged("GkSectorCodeEnd");
					this.OngkSectorCodeEndChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkSectorCodeStart", Storage="_GkSectorCodeStart", DbType="NVarChar(4000)")]
		public string GkSectorCodeStart
		{
			get
			{
				return this._GkSectorCodeStart;
			}
			set
			{
				if ((this._GkSectorCodeStart != value))
				{
					this.OngkSectorCodeStartChanging(value);
					this.SendPropertyChanging();
					this._GkSectorCodeStart = value;
					this.SendPropertyChanged("GkSectorCodeStart");
					this.OngkSectorCodeStartChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkServiceCode", Storage="_GkServiceCode", DbType="NVarChar(4000)")]
		public string GkServiceCode
		{
			get
			{
				return this._GkServiceCode;
			}
			set
			{
				if ((this._GkServiceCode != value))
				{
					this.OngkServiceCodeChanging(value);
					this.SendPropertyChanging();
					this._GkServiceCode = value;
					this.SendPropertyChanged("GkServiceCode");
					this.OngkServiceCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperatorNote", DbType="NVarChar(4000)")]
		public string OperatorNote
		{
			get
			{
				return this._OperatorNote;
			}
			set
			{
				if ((this._OperatorNote != value))
				{
					this.OnOperatorNoteChanging(value);
					this.SendPropertyChanging();
					this._OperatorNote = value;
					this.SendPropertyChanged("OperatorNote");
					this.OnOperatorNoteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PickupLocCaption", DbType="NVarChar(4000)")]
		public string PickupLocCaption
		{
			get
			{
				return this._PickupLocCaption;
			}
			set
			{
				if ((this._PickupLocCaption != value))
				{
					this.OnPickupLocCaptionChanging(value);
					this.SendPropertyChanging();
					this._PickupLocCaption = value;
					this.SendPropertyChanged("PickupLocCaption");
					this.OnPickupLocCaptionChanged();
				}
			}
		}
		
		/// <summary>
		/// This Bit NOT NULL column maps to bool and is held apart from the eType enum declared
		/// above. The setter neither reads nor sets any eType value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Primary", DbType="Bit NOT NULL")]
		public bool Primary
		{
			get
			{
				return this._Primary;
			}
			set
			{
				if ((this._Primary != value))
				{
					this.OnPrimaryChanging(value);
					this.SendPropertyChanging();
					this._Primary = value;
					this.SendPropertyChanged("Primary");
					this.OnPrimaryChanged();
				}
			}
		}
		
		/// <summary>
		/// This is a NOT NULL int with no range check. Negative numbers and zero are stored as
		/// given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Priority", DbType="Int NOT NULL")]
		public int Priority
		{
			get
			{
				return this._Priority;
			}
			set
			{
				if ((this._Priority != value))
				{
					this.OnPriorityChanging(value);
					this.SendPropertyChanging();
					this._Priority = value;
					this.SendPropertyChanged("Priority");
					this.OnPriorityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdComp", DbType="NVarChar(4000)")]
		public string ProdComp
		{
			get
			{
				return this._ProdComp;
			}
			set
			{
				if ((this._ProdComp != value))
				{
					this.OnProdCompChanging(value);
					this.SendPropertyChanging();
					this._ProdComp = value;
					this.SendPropertyChanged("ProdComp");
					this.OnProdCompChanged();
				}
			}
		}
		
		/// <summary>
		/// This is a Bit NOT NULL column, false on a new object until it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Required", DbType="Bit NOT NULL")]
		public bool Required
		{
			get
			{
				return this._Required;
			}
			set
			{
				if ((this._Required != value))
				{
					this.OnRequiredChanging(value);
					this.SendPropertyChanging();
					this._Required = value;
					this.SendPropertyChanged("Required");
					this.OnRequiredChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceCode", DbType="NVarChar(4000)")]
		public string ServiceCode
		{
			get
			{
				return this._ServiceCode;
			}
			set
			{
				if ((this._ServiceCode != value))
				{
					this.OnServiceCodeChanging(value);
					this.SendPropertyChanging();
					this._ServiceCode = value;
					this.SendPropertyChanged("ServiceCode");
					this.OnServiceCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceSvrCode", DbType="NVarChar(4000)")]
		public string ServiceSvrCode
		{
			get
			{
				return this._ServiceSvrCode;
			}
			set
			{
				if ((this._ServiceSvrCode != value))
				{
					this.OnServiceSvrCodeChanging(value);
					this.SendPropertyChanging();
					this._ServiceSvrCode = value;
					this.SendPropertyChanged("ServiceSvrCode");
					this.OnServiceSvrCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceUnits", DbType="Int NOT NULL")]
		public int ServiceUnits
		{
			get
			{
				return this._ServiceUnits;
			}
			set
			{
				if ((this._ServiceUnits != value))
				{
					this.OnServiceUnitsChanging(value);
					this.SendPropertyChanging();
					this._ServiceUnits = value;
					this.SendPropertyChanged("ServiceUnits");
					this.OnServiceUnitsChanged();
				}
			}
		}
		
		/// <summary>
		/// This is a NOT NULL int. The setter accepts any value, negative ones included, without
		/// checking.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeOffset", DbType="Int NOT NULL")]
		public int TimeOffset
		{
			get
			{
				return this._TimeOffset;
			}
			set
			{
				if ((this._TimeOffset != value))
				{
					this.OnTimeOffsetChanging(value);
					this.SendPropertyChanging();
					this._TimeOffset = value;
					this.SendPropertyChanged("TimeOffset");
					this.OnTimeOffsetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeSensitivity", DbType="Int NOT NULL")]
		public int TimeSensitivity
		{
			get
			{
				return this._TimeSensitivity;
			}
			set
			{
				if ((this._TimeSensitivity != value))
				{
					this.OnTimeSensitivityChanging(value);
					this.SendPropertyChanging();
					this._TimeSensitivity = value;
					this.SendPropertyChanged("TimeSensitivity");
					this.OnTimeSensitivityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherNote", DbType="NVarChar(4000)")]
		public string VoucherNote
		{
			get
			{
				return this._VoucherNote;
			}
			set
			{
				if ((this._VoucherNote != value))
				{
					this.OnVoucherNoteChanging(value);
					this.SendPropertyChanging();
					this._VoucherNote = value;
					this.SendPropertyChanged("VoucherNote");
					this.OnVoucherNoteChanged();
				}
			}
		}
		
		/// <summary>
		/// Despite its name, this is an ordinary Int NOT NULL column. It is not marked
		/// IsPrimaryKey, so LINQ to SQL identifies the row by ProdCompID and treats this value as
		/// plain data.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RevenueSplit", DbType="NVarChar(4000)")]
		public string RevenueSplit
		{
			get
			{
				return this._RevenueSplit;
			}
			set
			{
				if ((this._RevenueSplit != value))
				{
					this.OnRevenueSplitChanging(value);
					this.SendPropertyChanging();
					this._RevenueSplit = value;
					this.SendPropertyChanged("RevenueSplit");
					this.OnRevenueSplitChanged();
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
				// On a fresh object the field is null, so the first assignment of any number
				// counts as a change and raises both events.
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
		/// These events are raised only through the two Send methods below. Both methods check for
		/// subscribers first, so with none attached the setters change fields without notifying
		/// anyone.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This is virtual, so a derived class can change how the notification is sent. Every
		/// setter calls it after its Changing hook and before writing the field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is allocated on each call because the property name differs per
		/// setter, unlike the single shared args used for PropertyChanging.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

    }
}
