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
	public partial class PosMenus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _PosMenuID;

		private string _GraphicFile;

		private string _KeyCode;

		private string _MenuCaption;

		private string _MenuCode;

		private string _MenuParent;

		private int _MenuSecurityE;

		private int _MenuTypeE;

		private int _Position;

		private int _PrimaryKey;

		private System.Nullable<long> _WriteTime;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnPosMenuIDChanging(int value);
		partial void OnPosMenuIDChanged();
		partial void OnGraphicFileChanging(string value);
		partial void OnGraphicFileChanged();
		partial void OnKeyCodeChanging(string value);
		partial void OnKeyCodeChanged();
		partial void OnMenuCaptionChanging(string value);
		partial void OnMenuCaptionChanged();
		partial void OnMenuCodeChanging(string value);
		partial void OnMenuCodeChanged();
		partial void OnMenuParentChanging(string value);
		partial void OnMenuParentChanged();
		partial void OnMenuSecurityEChanging(int value);
		partial void OnMenuSecurityEChanged();
		partial void OnMenuTypeEChanging(int value);
		partial void OnMenuTypeEChanged();
		partial void OnPositionChanging(int value);
		partial void OnPositionChanged();
		partial void OnPrimaryKeyChanging(int value);
		partial void OnPrimaryKeyChanged();
		partial void OnWriteTimeChanging(System.Nullable<long> value);
		partial void OnWriteTimeChanged();
		#endregion

		public PosMenus()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosMenuID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PosMenuID
		{
			get
			{
				return this._PosMenuID;
			}
			set
			{
				if ((this._PosMenuID != value))
				{
					this.OnPosMenuIDChanging(value);
					this.SendPropertyChanging();
					this._PosMenuID = value;
					this.SendPropertyChanged("PosMenuID");
					this.OnPosMenuIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GraphicFile", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string GraphicFile
		{
			get
			{
				return this._GraphicFile;
			}
			set
			{
				if ((this._GraphicFile != value))
				{
					this.OnGraphicFileChanging(value);
					this.SendPropertyChanging();
					this._GraphicFile = value;
					this.SendPropertyChanged("GraphicFile");
					this.OnGraphicFileChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KeyCode", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string KeyCode
		{
			get
			{
				return this._KeyCode;
			}
			set
			{
				if ((this._KeyCode != value))
				{
					this.OnKeyCodeChanging(value);
					this.SendPropertyChanging();
					this._KeyCode = value;
					this.SendPropertyChanged("KeyCode");
					this.OnKeyCodeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuCaption", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string MenuCaption
		{
			get
			{
				return this._MenuCaption;
			}
			set
			{
				if ((this._MenuCaption != value))
				{
					this.OnMenuCaptionChanging(value);
					this.SendPropertyChanging();
					this._MenuCaption = value;
					this.SendPropertyChanged("MenuCaption");
					this.OnMenuCaptionChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string MenuCode
		{
			get
			{
				return this._MenuCode;
			}
			set
			{
				if ((this._MenuCode != value))
				{
					this.OnMenuCodeChanging(value);
					this.SendPropertyChanging();
					this._MenuCode = value;
					this.SendPropertyChanged("MenuCode");
					this.OnMenuCodeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuParent", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string MenuParent
		{
			get
			{
				return this._MenuParent;
			}
			set
			{
				if ((this._MenuParent != value))
				{
					this.OnMenuParentChanging(value);
					this.SendPropertyChanging();
					this._MenuParent = value;
					this.SendPropertyChanged("MenuParent");
					this.OnMenuParentChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuSecurityE", DbType="Int NOT NULL")]
		public int MenuSecurityE
		{
			get
			{
				return this._MenuSecurityE;
			}
			set
			{
				if ((this._MenuSecurityE != value))
				{
					this.OnMenuSecurityEChanging(value);
					this.SendPropertyChanging();
					this._MenuSecurityE = value;
					this.SendPropertyChanged("MenuSecurityE");
					this.OnMenuSecurityEChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuTypeE", DbType="Int NOT NULL")]
		public int MenuTypeE
		{
			get
			{
				return this._MenuTypeE;
			}
			set
			{
				if ((this._MenuTypeE != value))
				{
					this.OnMenuTypeEChanging(value);
					this.SendPropertyChanging();
					this._MenuTypeE = value;
					this.SendPropertyChanged("MenuTypeE");
					this.OnMenuTypeEChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Position", DbType="Int NOT NULL")]
		public int Position
		{
			get
			{
				return this._Position;
			}
			set
			{
				if ((this._Position != value))
				{
					this.OnPositionChanging(value);
					this.SendPropertyChanging();
					this._Position = value;
					this.SendPropertyChanged("Position");
					this.OnPositionChanged();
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
	public partial class ProdPrice : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ProdPriceID;

		private int _ProdID;

		private bool _AllowComm;

		private bool _IsAddon;

		private int _ListOrder;

		private string _OptDesc;

		private string _OptName;

		private System.DateTime _SeasonStart;

		private decimal _SellPrice;

		private int _PrimaryKey;

		private System.Nullable<long> _WriteTime;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnProdPriceIDChanging(int value);
		partial void OnProdPriceIDChanged();
		partial void OnProdIDChanging(int value);
		partial void OnProdIDChanged();
		partial void OnAllowCommChanging(bool value);
		partial void OnAllowCommChanged();
		partial void OnIsAddonChanging(bool value);
		partial void OnIsAddonChanged();
		partial void OnListOrderChanging(int value);
		partial void OnListOrderChanged();
		partial void OnOptDescChanging(string value);
		partial void OnOptDescChanged();
		partial void OnOptNameChanging(string value);
		partial void OnOptNameChanged();
		partial void OnSeasonStartChanging(System.DateTime value);
		partial void OnSeasonStartChanged();
		partial void OnSellPriceChanging(decimal value);
		partial void OnSellPriceChanged();
		partial void OnPrimaryKeyChanging(int value);
		partial void OnPrimaryKeyChanged();
		partial void OnWriteTimeChanging(System.Nullable<long> value);
		partial void OnWriteTimeChanged();
		#endregion

		public ProdPrice()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdPriceID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProdPriceID
		{
			get
			{
				return this._ProdPriceID;
			}
			set
			{
				if ((this._ProdPriceID != value))
				{
					this.OnProdPriceIDChanging(value);
					this.SendPropertyChanging();
					this._ProdPriceID = value;
					this.SendPropertyChanged("ProdPriceID");
					this.OnProdPriceIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdID", DbType="Int NOT NULL")]
		public int ProdID
		{
			get
			{
				return this._ProdID;
			}
			set
			{
				if ((this._ProdID != value))
				{
					this.OnProdIDChanging(value);
					this.SendPropertyChanging();
					this._ProdID = value;
					this.SendPropertyChanged("ProdID");
					this.OnProdIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowComm", DbType="Bit NOT NULL")]
		public bool AllowComm
		{
			get
			{
				return this._AllowComm;
			}
			set
			{
				if ((this._AllowComm != value))
				{
					this.OnAllowCommChanging(value);
					this.SendPropertyChanging();
					this._AllowComm = value;
					this.SendPropertyChanged("AllowComm");
					this.OnAllowCommChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAddon", DbType="Bit NOT NULL")]
		public bool IsAddon
		{
			get
			{
				return this._IsAddon;
			}
			set
			{
				if ((this._IsAddon != value))
				{
					this.OnIsAddonChanging(value);
					this.SendPropertyChanging();
					this._IsAddon = value;
					this.SendPropertyChanged("IsAddon");
					this.OnIsAddonChanged();
				}
			}
		}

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptDesc", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string OptDesc
		{
			get
			{
				return this._OptDesc;
			}
			set
			{
				if ((this._OptDesc != value))
				{
					this.OnOptDescChanging(value);
					this.SendPropertyChanging();
					this._OptDesc = value;
					this.SendPropertyChanged("OptDesc");
					this.OnOptDescChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string OptName
		{
			get
			{
				return this._OptName;
			}
			set
			{
				if ((this._OptName != value))
				{
					this.OnOptNameChanging(value);
					this.SendPropertyChanging();
					this._OptName = value;
					this.SendPropertyChanged("OptName");
					this.OnOptNameChanged();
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
					this.OnSeasonStartChanging(value);
					this.SendPropertyChanging();
					this._SeasonStart = value;
					this.SendPropertyChanged("SeasonStart");
					this.OnSeasonStartChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellPrice", DbType="Money NOT NULL")]
		public decimal SellPrice
		{
			get
			{
				return this._SellPrice;
			}
			set
			{
				if ((this._SellPrice != value))
				{
					this.OnSellPriceChanging(value);
					this.SendPropertyChanging();
					this._SellPrice = value;
					this.SendPropertyChanged("SellPrice");
					this.OnSellPriceChanged();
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
	public partial class ServiceTransit : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ServiceTransitID;

		private string _ServiceTransitCode;

		private string _ServiceTransitDesc;

		private int _PrimaryKey;

		private System.Nullable<long> _WriteTime;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnServiceTransitIDChanging(int value);
		partial void OnServiceTransitIDChanged();
		partial void OnServiceTransitCodeChanging(string value);
		partial void OnServiceTransitCodeChanged();
		partial void OnServiceTransitDescChanging(string value);
		partial void OnServiceTransitDescChanged();
		partial void OnPrimaryKeyChanging(int value);
		partial void OnPrimaryKeyChanged();
		partial void OnWriteTimeChanging(System.Nullable<long> value);
		partial void OnWriteTimeChanged();
		#endregion

		public ServiceTransit()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceTransitID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ServiceTransitID
		{
			get
			{
				return this._ServiceTransitID;
			}
			set
			{
				if ((this._ServiceTransitID != value))
				{
					this.OnServiceTransitIDChanging(value);
					this.SendPropertyChanging();
					this._ServiceTransitID = value;
					this.SendPropertyChanged("ServiceTransitID");
					this.OnServiceTransitIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceTransitCode", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string ServiceTransitCode
		{
			get
			{
				return this._ServiceTransitCode;
			}
			set
			{
				if ((this._ServiceTransitCode != value))
				{
					this.OnServiceTransitCodeChanging(value);
					this.SendPropertyChanging();
					this._ServiceTransitCode = value;
					this.SendPropertyChanged("ServiceTransitCode");
					this.OnServiceTransitCodeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceTransitDesc", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ServiceTransitDesc
		{
			get
			{
				return this._ServiceTransitDesc;
			}
			set
			{
				if ((this._ServiceTransitDesc != value))
				{
					this.OnServiceTransitDescChanging(value);
					this.SendPropertyChanging();
					this._ServiceTransitDesc = value;
					this.SendPropertyChanged("ServiceTransitDesc");
					this.OnServiceTransitDescChanged();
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
	public partial class ServiceTransitSequence : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ServiceTransitSequenceID;

		private int _ServiceTransitID;

		private string _ServiceCode;

		private int _ServiceTransitNumber;

		private int _PrimaryKey;

		private System.Nullable<long> _WriteTime;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnServiceTransitSequenceIDChanging(int value);
		partial void OnServiceTransitSequenceIDChanged();
		partial void OnServiceTransitIDChanging(int value);
		partial void OnServiceTransitIDChanged();
		partial void OnServiceCodeChanging(string value);
		partial void OnServiceCodeChanged();
		partial void OnServiceTransitNumberChanging(int value);
		partial void OnServiceTransitNumberChanged();
		partial void OnPrimaryKeyChanging(int value);
		partial void OnPrimaryKeyChanged();
		partial void OnWriteTimeChanging(System.Nullable<long> value);
		partial void OnWriteTimeChanged();
		#endregion

		public ServiceTransitSequence()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceTransitSequenceID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ServiceTransitSequenceID
		{
			get
			{
				return this._ServiceTransitSequenceID;
			}
			set
			{
				if ((this._ServiceTransitSequenceID != value))
				{
					this.OnServiceTransitSequenceIDChanging(value);
					this.SendPropertyChanging();
					this._ServiceTransitSequenceID = value;
					this.SendPropertyChanged("ServiceTransitSequenceID");
					this.OnServiceTransitSequenceIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceTransitID", DbType="Int NOT NULL")]
		public int ServiceTransitID
		{
			get
			{
				return this._ServiceTransitID;
			}
			set
			{
				if ((this._ServiceTransitID != value))
				{
					this.OnServiceTransitIDChanging(value);
					this.SendPropertyChanging();
					this._ServiceTransitID = value;
					this.SendPropertyChanged("ServiceTransitID");
					this.OnServiceTransitIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceTransitNumber", DbType="Int NOT NULL")]
		public int ServiceTransitNumber
		{
			get
			{
				return this._ServiceTransitNumber;
			}
			set
			{
				if ((this._ServiceTransitNumber != value))
				{
					this.OnServiceTransitNumberChanging(value);
					this.SendPropertyChanging();
					this._ServiceTransitNumber = value;
					this.SendPropertyChanged("ServiceTransitNumber");
					this.OnServiceTransitNumberChanged();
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
}
#pragma warning restore 1591
