/*
 * Maps one resource row of a LINQ to SQL table named after the class to a change-notifying object.
 * Each setter ignores an assignment equal to the current value. Otherwise it raises
 * PropertyChanging, writes the backing field and raises PropertyChanged with its name, the order a
 * DataContext needs to keep original values for updates. ResourceID is the database-generated key.
 * PrimaryKey, ServiceID and the two nullable fk columns are plain integers the code never links to
 * other entities, so keeping them consistent is up to callers.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
namespace WelraRix.Server.Database
{
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class ServiceResource : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args, since the changing notification does not say which property is
		/// changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ResourceID;
		
		private System.Nullable<int> _Fk_Product;
		
		private System.Nullable<int> _Fk_Service;
		
		private int _ServiceID;
		
		private bool _Active;
		
		private string _DisplayGroup;
		
		private string _GkProdCode;
		
		private bool _IsResManager;
		
		private string _ResGroup;
		
		private string _ResName;
		
		private string _ResNoteTxt;
		
		private int _UseOrder;
		
		private int _PrimaryKey;
		
		private string _ClosingTime;
		
		private string _OpeningTime;
		
		private string _Certifications;
		
		private System.Nullable<int> _Weight;
		
		private string _Attributes;

		private System.Nullable<long> _WriteTime;

		public ServiceResource()
		{
		}
		
		/// <summary>
		/// Left out of inserts and refreshed from the database afterwards through
		/// AutoSync.OnInsert. The value is written into the field named by Storage, so that refresh
		/// raises no change events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResourceID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ResourceID
		{
			get
			{
				return this._ResourceID;
			}
			set
			{
				if ((this._ResourceID != value))
				{
					this.SendPropertyChanging();
					this._ResourceID = value;
					this.SendPropertyChanged("ResourceID");
				}
			}
		}
		
		/// <summary>
		/// Name maps the property to the column spelled fk_Product. Null means the row has no value
		/// here, and the setter's nullable comparison treats null to null as no change.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="fk_Service", Storage="_Fk_Service", DbType="Int")]
		public System.Nullable<int> Fk_Service
		{
			get
			{
				return this._Fk_Service;
			}
			set
			{
				if ((this._Fk_Service != value))
				{
					this.SendPropertyChanging();
					this._Fk_Service = value;
					this.SendPropertyChanged("Fk_Service");
				}
			}
		}
		
		/// <summary>
		/// Unlike Fk_Service, this column is non-nullable, so a new object carries 0 until
		/// assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceID", DbType="Int NOT NULL")]
		public int ServiceID
		{
			get
			{
				return this._ServiceID;
			}
			set
			{
				if ((this._ServiceID != value))
				{
					this.SendPropertyChanging();
					this._ServiceID = value;
					this.SendPropertyChanged("ServiceID");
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
		/// This and the other NOT NULL string columns default to null on a new object; each must be
		/// assigned before the row can satisfy its declaration.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string DisplayGroup
		{
			get
			{
				return this._DisplayGroup;
			}
			set
			{
				if ((this._DisplayGroup != value))
				{
					this.SendPropertyChanging();
					this._DisplayGroup = value;
					this.SendPropertyChanged("DisplayGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GkProdCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Like Active, a Bit NOT NULL column that starts false on new objects.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsResManager", DbType="Bit NOT NULL")]
		public bool IsResManager
		{
			get
			{
				return this._IsResManager;
			}
			set
			{
				if ((this._IsResManager != value))
				{
					this.SendPropertyChanging();
					this._IsResManager = value;
					this.SendPropertyChanged("IsResManager");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ResGroup
		{
			get
			{
				return this._ResGroup;
			}
			set
			{
				if ((this._ResGroup != value))
				{
					this.SendPropertyChanging();
					this._ResGroup = value;
					this.SendPropertyChanged("ResGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ResName
		{
			get
			{
				return this._ResName;
			}
			set
			{
				if ((this._ResName != value))
				{
					this.SendPropertyChanging();
					this._ResName = value;
					this.SendPropertyChanged("ResName");
				}
			}
		}
		
		/// <summary>
		/// Declared non-nullable, so an absent note must be stored as some non-null string rather
		/// than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResNoteTxt", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ResNoteTxt
		{
			get
			{
				return this._ResNoteTxt;
			}
			set
			{
				if ((this._ResNoteTxt != value))
				{
					this.SendPropertyChanging();
					this._ResNoteTxt = value;
					this.SendPropertyChanged("ResNoteTxt");
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain int; this type itself does nothing to order or deduplicate resources
		/// by it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseOrder", DbType="Int NOT NULL")]
		public int UseOrder
		{
			get
			{
				return this._UseOrder;
			}
			set
			{
				if ((this._UseOrder != value))
				{
					this.SendPropertyChanging();
					this._UseOrder = value;
					this.SendPropertyChanged("UseOrder");
				}
			}
		}
		
		/// <summary>
		/// A separate required integer, not the mapped key. The database does not generate it, so
		/// callers set it.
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
		
		/// <summary>
		/// Kept as text of at most 10 characters rather than a time type; this class neither parses
		/// nor checks its format.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClosingTime", DbType="NVarChar(10)")]
		public string ClosingTime
		{
			get
			{
				return this._ClosingTime;
			}
			set
			{
				if ((this._ClosingTime != value))
				{
					this.SendPropertyChanging();
					this._ClosingTime = value;
					this.SendPropertyChanged("ClosingTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeningTime", DbType="NVarChar(10)")]
		public string OpeningTime
		{
			get
			{
				return this._OpeningTime;
			}
			set
			{
				if ((this._OpeningTime != value))
				{
					this.SendPropertyChanging();
					this._OpeningTime = value;
					this.SendPropertyChanged("OpeningTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Certifications", DbType="NVarChar(100)")]
		public string Certifications
		{
			get
			{
				return this._Certifications;
			}
			set
			{
				if ((this._Certifications != value))
				{
					this.SendPropertyChanging();
					this._Certifications = value;
					this.SendPropertyChanged("Certifications");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a missing weight stays distinct from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Weight", DbType="Int")]
		public System.Nullable<int> Weight
		{
			get
			{
				return this._Weight;
			}
			set
			{
				if ((this._Weight != value))
				{
					this.SendPropertyChanging();
					this._Weight = value;
					this.SendPropertyChanged("Weight");
				}
			}
		}
		
		/// <summary>
		/// Free text of at most 500 characters; no structure is enforced here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attributes", DbType="NVarChar(500)")]
		public string Attributes
		{
			get
			{
				return this._Attributes;
			}
			set
			{
				if ((this._Attributes != value))
				{
					this.SendPropertyChanging();
					this._Attributes = value;
					this.SendPropertyChanged("Attributes");
				}
			}
		}
		
		/// <summary>
		/// A 64-bit nullable column where null means no value was stored; setting the same value
		/// again raises no events.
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
		/// A DataContext tracking this object subscribes here, and its handler runs before any
		/// field changes.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Virtual, so a subclass can change how every setter notifies; with no subscriber it does
		/// nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new args per call because the property name differs with each setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
