#pragma warning disable 1591

namespace WelraRix.Server.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class ItemValidity : NxTableBASE, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PrimaryKey;
		private int _Fk_RetailItem;
		private string _ValidPeriod;
		private string _ValidTimesMonday;
		private string _ValidTimesTuesday;
		private string _ValidTimesWednesday;
		private string _ValidTimesThursday;
		private string _ValidTimesFriday;
		private string _ValidTimesSaturday;
		private string _ValidTimesSunday;
		private string _ValidTimesDay1;
		private string _ValidTimesDay2;
		private string _ValidTimesDay3;
		private System.Nullable<int> _ResuseWaitMin;
		private string _UsePeriod;
		private System.Nullable<long> _WriteTime;
		
		public ItemValidity()
		{
		}
		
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
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="fk_RetailItem", Storage="_Fk_RetailItem", DbType="Int NOT NULL")]
		public int Fk_RetailItem
		{
			get
			{
				return this._Fk_RetailItem;
			}
			set
			{
				if ((this._Fk_RetailItem != value))
				{
					this.SendPropertyChanging();
					this._Fk_RetailItem = value;
					this.SendPropertyChanged("Fk_RetailItem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidPeriod", DbType="NVarChar(4000)")]
		public string ValidPeriod
		{
			get
			{
				return this._ValidPeriod;
			}
			set
			{
				if ((this._ValidPeriod != value))
				{
					this.SendPropertyChanging();
					this._ValidPeriod = value;
					this.SendPropertyChanged("ValidPeriod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidTimesMonday", DbType="NVarChar(4000)")]
		public string ValidTimesMonday
		{
			get
			{
				return this._ValidTimesMonday;
			}
			set
			{
				if ((this._ValidTimesMonday != value))
				{
					this.SendPropertyChanging();
					this._ValidTimesMonday = value;
					this.SendPropertyChanged("ValidTimesMonday");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidTimesTuesday", DbType="NVarChar(4000)")]
		public string ValidTimesTuesday
		{
			get
			{
				return this._ValidTimesTuesday;
			}
			set
			{
				if ((this._ValidTimesTuesday != value))
				{
					this.SendPropertyChanging();
					this._ValidTimesTuesday = value;
					this.SendPropertyChanged("ValidTimesTuesday");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidTimesWednesday", DbType="NVarChar(4000)")]
		public string ValidTimesWednesday
		{
			get
			{
				return this._ValidTimesWednesday;
			}
			set
			{
				if ((this._ValidTimesWednesday != value))
				{
					this.SendPropertyChanging();
					this._ValidTimesWednesday = value;
					this.SendPropertyChanged("ValidTimesWednesday");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidTimesThursday", DbType="NVarChar(4000)")]
		public string ValidTimesThursday
		{
			get
			{
				return this._ValidTimesThursday;
			}
			set
			{
				if ((this._ValidTimesThursday != value))
				{
					this.SendPropertyChanging();
					this._ValidTimesThursday = value;
					this.SendPropertyChanged("ValidTimesThursday");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidTimesFriday", DbType="NVarChar(4000)")]
		public string ValidTimesFriday
		{
			get
			{
				return this._ValidTimesFriday;
			}
			set
			{
				if ((this._ValidTimesFriday != value))
				{
					this.SendPropertyChanging();
					this._ValidTimesFriday = value;
					this.SendPropertyChanged("ValidTimesFriday");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidTimesSaturday", DbType="NVarChar(4000)")]
		public string ValidTimesSaturday
		{
			get
			{
				return this._ValidTimesSaturday;
			}
			set
			{
				if ((this._ValidTimesSaturday != value))
				{
					this.SendPropertyChanging();
					this._ValidTimesSaturday = value;
					this.SendPropertyChanged("ValidTimesSaturday");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidTimesSunday", DbType="NVarChar(4000)")]
		public string ValidTimesSunday
		{
			get
			{
				return this._ValidTimesSunday;
			}
			set
			{
				if ((this._ValidTimesSunday != value))
				{
					this.SendPropertyChanging();
					this._ValidTimesSunday = value;
					this.SendPropertyChanged("ValidTimesSunday");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidTimesDay1", DbType="NVarChar(4000)")]
		public string ValidTimesDay1
		{
			get
			{
				return this._ValidTimesDay1;
			}
			set
			{
				if ((this._ValidTimesDay1 != value))
				{
					this.SendPropertyChanging();
					this._ValidTimesDay1 = value;
					this.SendPropertyChanged("ValidTimesDay1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidTimesDay2", DbType="NVarChar(4000)")]
		public string ValidTimesDay2
		{
			get
			{
				return this._ValidTimesDay2;
			}
			set
			{
				if ((this._ValidTimesDay2 != value))
				{
					this.SendPropertyChanging();
					this._ValidTimesDay2 = value;
					this.SendPropertyChanged("ValidTimesDay2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidTimesDay3", DbType="NVarChar(4000)")]
		public string ValidTimesDay3
		{
			get
			{
				return this._ValidTimesDay3;
			}
			set
			{
				if ((this._ValidTimesDay3 != value))
				{
					this.SendPropertyChanging();
					this._ValidTimesDay3 = value;
					this.SendPropertyChanged("ValidTimesDay3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResuseWaitMin", DbType="Int")]
		public System.Nullable<int> ResuseWaitMin
		{
			get
			{
				return this._ResuseWaitMin;
			}
			set
			{
				if ((this._ResuseWaitMin != value))
				{
					this.SendPropertyChanging();
					this._ResuseWaitMin = value;
					this.SendPropertyChanged("ResuseWaitMin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsePeriod", DbType="NVarChar(4000)")]
		public string UsePeriod
		{
			get
			{
				return this._UsePeriod;
			}
			set
			{
				if ((this._UsePeriod != value))
				{
					this.SendPropertyChanging();
					this._UsePeriod = value;
					this.SendPropertyChanged("UsePeriod");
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
					this.SendPropertyChanging();
					this._WriteTime = value;
					this.SendPropertyChanged("WriteTime");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class Location : NxTableBASE, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PrimaryKey;
		private int _Fk_Contact;
		private System.Nullable<int> _Fk_RetailLocation;
		private string _LocationName;
		private System.Nullable<int> _PosRootMenu;
		private bool _PromoReceiptActive;
		private string _PromoReceiptHtml;
		private string _OnlineName;
		private string _RolesCSV;
		private string _LocationCode;
		private string _Grouping1;
		private System.Nullable<long> _WriteTime;
		
		public Location()
		{
		}
		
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
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="fk_Contact", Storage="_Fk_Contact", DbType="Int NOT NULL")]
		public int Fk_Contact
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="fk_RetailLocation", Storage="_Fk_RetailLocation", DbType="Int")]
		public System.Nullable<int> Fk_RetailLocation
		{
			get
			{
				return this._Fk_RetailLocation;
			}
			set
			{
				if ((this._Fk_RetailLocation != value))
				{
					this.SendPropertyChanging();
					this._Fk_RetailLocation = value;
					this.SendPropertyChanged("Fk_RetailLocation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationName", DbType="NVarChar(4000)")]
		public string LocationName
		{
			get
			{
				return this._LocationName;
			}
			set
			{
				if ((this._LocationName != value))
				{
					this.SendPropertyChanging();
					this._LocationName = value;
					this.SendPropertyChanged("LocationName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosRootMenu", DbType="Int")]
		public System.Nullable<int> PosRootMenu
		{
			get
			{
				return this._PosRootMenu;
			}
			set
			{
				if ((this._PosRootMenu != value))
				{
					this.SendPropertyChanging();
					this._PosRootMenu = value;
					this.SendPropertyChanged("PosRootMenu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoReceiptActive", DbType="Bit NOT NULL")]
		public bool PromoReceiptActive
		{
			get
			{
				return this._PromoReceiptActive;
			}
			set
			{
				if ((this._PromoReceiptActive != value))
				{
					this.SendPropertyChanging();
					this._PromoReceiptActive = value;
					this.SendPropertyChanged("PromoReceiptActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoReceiptHtml", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string PromoReceiptHtml
		{
			get
			{
				return this._PromoReceiptHtml;
			}
			set
			{
				if ((this._PromoReceiptHtml != value))
				{
					this.SendPropertyChanging();
					this._PromoReceiptHtml = value;
					this.SendPropertyChanged("PromoReceiptHtml");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnlineName", DbType="NVarChar(4000)")]
		public string OnlineName
		{
			get
			{
				return this._OnlineName;
			}
			set
			{
				if ((this._OnlineName != value))
				{
					this.SendPropertyChanging();
					this._OnlineName = value;
					this.SendPropertyChanged("OnlineName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RolesCSV", DbType="NVarChar(4000)")]
		public string RolesCSV
		{
			get
			{
				return this._RolesCSV;
			}
			set
			{
				if ((this._RolesCSV != value))
				{
					this.SendPropertyChanging();
					this._RolesCSV = value;
					this.SendPropertyChanged("RolesCSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationCode", DbType="NVarChar(4000)")]
		public string LocationCode
		{
			get
			{
				return this._LocationCode;
			}
			set
			{
				if ((this._LocationCode != value))
				{
					this.SendPropertyChanging();
					this._LocationCode = value;
					this.SendPropertyChanged("LocationCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Grouping1", DbType="NVarChar(4000)")]
		public string Grouping1
		{
			get
			{
				return this._Grouping1;
			}
			set
			{
				if ((this._Grouping1 != value))
				{
					this.SendPropertyChanging();
					this._Grouping1 = value;
					this.SendPropertyChanged("Grouping1");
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
					this.SendPropertyChanging();
					this._WriteTime = value;
					this.SendPropertyChanged("WriteTime");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class OperatingCalendar : NxTableBASE, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PrimaryKey;
		private System.DateTime _CalendarDate;
		private System.Nullable<int> _ItemValidityDayID;
		private string _OperatingNotes;
		private System.Nullable<long> _WriteTime;

		public string Month
		{
			get
			{
				return $"{CalendarDate:yyyy/MM} {CalendarDate:MMMM}";
			}
		}
		
		public OperatingCalendar()
		{
		}
		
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
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalendarDate", DbType="DateTime NOT NULL")]
		public System.DateTime CalendarDate
		{
			get
			{
				return this._CalendarDate;
			}
			set
			{
				if ((this._CalendarDate != value))
				{
					this.SendPropertyChanging();
					this._CalendarDate = value;
					this.SendPropertyChanged("CalendarDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemValidityDayID", DbType="Int")]
		public System.Nullable<int> ItemValidityDayID
		{
			get
			{
				return this._ItemValidityDayID;
			}
			set
			{
				if ((this._ItemValidityDayID != value))
				{
					this.SendPropertyChanging();
					this._ItemValidityDayID = value;
					this.SendPropertyChanged("ItemValidityDayID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperatingNotes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string OperatingNotes
		{
			get
			{
				return this._OperatingNotes;
			}
			set
			{
				if ((this._OperatingNotes != value))
				{
					this.SendPropertyChanging();
					this._OperatingNotes = value;
					this.SendPropertyChanged("OperatingNotes");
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
					this.SendPropertyChanging();
					this._WriteTime = value;
					this.SendPropertyChanged("WriteTime");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class PriceSeason : NxTableBASE, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PriceSeasonID;
		private System.Nullable<int> _Fk_Contact;
		private System.Nullable<int> _Fk_Product;
		private string _GkContactCode;
		private string _GkSeasonCode;
		private int _PriceCodeID;
		private string _PriceSeasonSvrCode;
		private string _SeasonCode;
		private System.DateTime _SeasonEnd;
		private string _SeasonNote;
		private System.DateTime _SeasonStart;
		private string _PriceCode;
		private string _GkProdCode;
		private int _PrimaryKey;
		private System.Nullable<long> _WriteTime;
		
		public PriceSeason()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceSeasonID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._PriceSeasonID = value;
					this.SendPropertyChanged("PriceSeasonID");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="fk_Product", Storage="_Fk_Product", DbType="Int")]
		public System.Nullable<int> Fk_Product
		{
			get
			{
				return this._Fk_Product;
			}
			set
			{
				if ((this._Fk_Product != value))
				{
					this.SendPropertyChanging();
					this._Fk_Product = value;
					this.SendPropertyChanged("Fk_Product");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkSeasonCode", Storage="_GkSeasonCode", DbType="NVarChar(4000)")]
		public string GkSeasonCode
		{
			get
			{
				return this._GkSeasonCode;
			}
			set
			{
				if ((this._GkSeasonCode != value))
				{
					this.SendPropertyChanging();
					this._GkSeasonCode = value;
					this.SendPropertyChanged("GkSeasonCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceCodeID", DbType="Int NOT NULL")]
		public int PriceCodeID
		{
			get
			{
				return this._PriceCodeID;
			}
			set
			{
				if ((this._PriceCodeID != value))
				{
					this.SendPropertyChanging();
					this._PriceCodeID = value;
					this.SendPropertyChanged("PriceCodeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceSeasonSvrCode", DbType="NVarChar(4000)")]
		public string PriceSeasonSvrCode
		{
			get
			{
				return this._PriceSeasonSvrCode;
			}
			set
			{
				if ((this._PriceSeasonSvrCode != value))
				{
					this.SendPropertyChanging();
					this._PriceSeasonSvrCode = value;
					this.SendPropertyChanged("PriceSeasonSvrCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeasonCode", DbType="NVarChar(4000)")]
		public string SeasonCode
		{
			get
			{
				return this._SeasonCode;
			}
			set
			{
				if ((this._SeasonCode != value))
				{
					this.SendPropertyChanging();
					this._SeasonCode = value;
					this.SendPropertyChanged("SeasonCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeasonEnd", DbType="DateTime NOT NULL")]
		public System.DateTime SeasonEnd
		{
			get
			{
				return this._SeasonEnd;
			}
			set
			{
				if ((this._SeasonEnd != value))
				{
					this.SendPropertyChanging();
					this._SeasonEnd = value;
					this.SendPropertyChanged("SeasonEnd");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeasonNote", DbType="NVarChar(4000)")]
		public string SeasonNote
		{
			get
			{
				return this._SeasonNote;
			}
			set
			{
				if ((this._SeasonNote != value))
				{
					this.SendPropertyChanging();
					this._SeasonNote = value;
					this.SendPropertyChanged("SeasonNote");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeasonStart", DbType="DateTime NOT NULL")]
		public System.DateTime SeasonStart
		{
			get
			{
				return this._SeasonStart;
			}
			set
			{
				if ((this._SeasonStart != value))
				{
					this.SendPropertyChanging();
					this._SeasonStart = value;
					this.SendPropertyChanged("SeasonStart");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceCode", DbType="NVarChar(4000)")]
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
					this.SendPropertyChanging();
					this._PriceCode = value;
					this.SendPropertyChanged("PriceCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkProdCode", Storage="_GkProdCode", DbType="NVarChar(4000)")]
		public string GkProdCode
		{
			get
			{
				return this._GkProdCode;
			}
			set
			{
				if ((this._GkProdCode != value))
				{
					this.SendPropertyChanging();
					this._GkProdCode = value;
					this.SendPropertyChanged("GkProdCode");
				}
			}
		}
		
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	public class NxTableBASE
	{
		public bool _Edited { get; set; }
		public bool _DeleteMe { get; set; }
		public object _Original { get; set; }
	}
}
#pragma warning restore 1591
