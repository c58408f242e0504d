/*
 * Maps five database tables (CacheInfo, CancelReason, OnlineServer, RetailLocation, Service) onto
 * plain entity classes for LINQ to SQL. Each row becomes one instance, and each property's Column
 * attribute names its backing field, its SQL type and any key settings. All five classes follow
 * one pattern. There is a private field per column, and a property whose setter compares the new
 * value with the stored one; only on a real change does it raise PropertyChanging, write the
 * field, then raise PropertyChanged with the property's name. A DataContext holding these objects
 * listens to those events to learn which rows need an UPDATE. The classes share no state; each has
 * its own cached changing-event args and its own pair of events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace WelraRix.Server.Database
{
	/// <summary>
	/// A TableAttribute with no Name maps this class to a table named after the class, CacheInfo.
	/// Renaming the class would change which table queries hit unless a Name is added.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class CacheInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Created once per class and passed to every PropertyChanging raise, whatever property is
		/// changing, so setters allocate nothing for it. Because the same instance serves all
		/// properties, handlers can't learn from it which property is about to change; the name
		/// only arrives with PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity column. It stays 0 on a new instance until an insert is
		/// submitted and the generated value is read back into it.
		/// </summary>
		private int _PrimaryKey;
		
		private string _DatabaseVersion;
		
		/// <summary>
		/// The column is declared NOT NULL, so this is a plain DateTime rather than a nullable one.
		/// It always holds some value, the type's default if never assigned.
		/// </summary>
		private System.DateTime _CreationDateTime;
		
		/// <summary>
		/// Nullable long pairs with a BigInt column that allows NULL. Null here is stored as NULL,
		/// and a NULL read from the table comes back as null.
		/// </summary>
		private System.Nullable<long> _TrackingKey;
		
		private string _CreationURL;

        private System.Nullable<long> _DbVerStamp;

		/// <summary>
		/// LINQ to SQL needs a parameterless constructor to materialize rows. Because each Column
		/// attribute names a Storage field, loaded values are written straight into the fields, so
		/// setters and their notifications don't run while a query fills the object.
		/// </summary>
		public CacheInfo()
		{
		}

        /// <summary>
        /// IsDbGenerated keeps this column out of the INSERT statement, and AutoSync.OnInsert makes
        /// LINQ to SQL copy the generated identity back into _PrimaryKey after SubmitChanges.
        /// IsPrimaryKey makes it the value used to match this instance to its row for updates and
        /// deletes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrimaryKey", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int PrimaryKey
        {
            get
            {
                return _PrimaryKey;
            }
            set
            {
                // The equality guard means assigning the value already held raises no events and
                // marks nothing as changed. For example, setting PrimaryKey to 7 twice notifies
                // only once.
                if ((_PrimaryKey != value))
                {
                    // The changing event fires before the field is overwritten, so a change
                    // tracker listening to it sees the object as about to be modified while the
                    // old value is still in place. Raising it after the write would lose the
                    // original value.
                    this.SendPropertyChanging();
                    this._PrimaryKey = value;
                    // The name passed is a string literal that must match the property name
                    // exactly. Renaming the property without updating this literal sends listeners
                    // a name that no longer exists.
                    this.SendPropertyChanged("PrimaryKey");
                }
            }
        }

		/// <summary>
		/// NVarChar(4000) columns map to string, and since no NOT NULL is declared, null is
		/// accepted and stored as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatabaseVersion", DbType="NVarChar(4000)")]
        public string DatabaseVersion
        {
            get
            {
                return _DatabaseVersion;
            }
            set
            {
                // String inequality uses the ordinal value comparison of the != operator, so "abc"
                // to "ABC" counts as a change. Going from text to null also counts as a change and
                // writes NULL.
                if ((_DatabaseVersion != value))
                {
                    this.SendPropertyChanging();
                    this._DatabaseVersion = value;
                    this.SendPropertyChanged("DatabaseVersion");
                }
            }
        }
		
		/// <summary>
		/// The DbType text describes the SQL column, including NOT NULL. It is what a schema
		/// generated from these attributes would use.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreationDateTime", DbType="DateTime NOT NULL")]
        public System.DateTime CreationDateTime
        {
            get
            {
                return _CreationDateTime;
            }
            set
            {
                if ((_CreationDateTime != value))
                {
                    this.SendPropertyChanging();
                    this._CreationDateTime = value;
                    this.SendPropertyChanged("CreationDateTime");
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrackingKey", DbType="BigInt")]
        public System.Nullable<long> TrackingKey
        {
            get
            {
                return _TrackingKey;
            }
            set
            {
                // Comparison of two nullable longs is lifted. Null against null is equal and
                // raises nothing; null against 5, or 5 against null, is unequal; 5 against 5 is
                // equal. So clearing a value that is already null does nothing.
                if ((_TrackingKey != value))
                {
                    this.SendPropertyChanging();
                    this._TrackingKey = value;
                    this.SendPropertyChanged("TrackingKey");
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreationURL", DbType="NVarChar(4000)")]
        public string CreationURL
        {
            get
            {
                return _CreationURL;
            }
            set
            {
                if ((_CreationURL != value))
                {
                    this.SendPropertyChanging();
                    this._CreationURL = value;
                    this.SendPropertyChanged("CreationURL");
                }
            }
        }
		
		/// <summary>
		/// Another nullable BigInt with the same change-then-notify sequence. A DataContext
		/// tracking this object includes the column in the next update only if the stored value
		/// actually differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DbVerStamp", DbType="BigInt")]
        public System.Nullable<long> DbVerStamp
        {
            get
            {
                return _DbVerStamp;
            }
            set
            {
                if ((_DbVerStamp != value))
                {
                    this.SendPropertyChanging();
                    this._DbVerStamp = value;
                    this.SendPropertyChanged("DbVerStamp");
                }
            }
        }
		
		/// <summary>
		/// Raised by SendPropertyChanging just before any column value changes. A DataContext
		/// subscribes to it to detect modified objects instead of keeping copies of every loaded
		/// row to compare.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the new value is stored, and carries the property name, so binding or other
		/// listeners can refresh just that value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual, so a subclass can intercept the pre-change notification. The null
		/// check skips the raise when nothing is subscribed, as with an object not attached to a
		/// DataContext.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a new args object is built on each call, because it has to
		/// carry the specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
}

	/// <summary>
	/// Maps to a table named CancelReason. The notification members are copied into each class
	/// rather than inherited, so any change to that pattern has to be repeated in every class.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class CancelReason : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PrimaryKey;
		
		private string _Reason;
		
		private string _Rate;
		
		/// <summary>
		/// Bit NOT NULL columns map to non-nullable bool. A new instance starts with both Direct
		/// and Active false until they are set.
		/// </summary>
		private bool _Direct;
		
		private bool _Active;
		
		private System.Nullable<long> _WriteTime;
		
		public CancelReason()
		{
		}

        /// <summary>
        /// Same identity setup as CacheInfo: the database assigns the key on insert and it is
        /// copied back afterwards. Code must not rely on this value before SubmitChanges.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrimaryKey", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int PrimaryKey
        {
            get
            {
                return _PrimaryKey;
            }
            set
            {
                if ((_PrimaryKey != value))
                {
                    this.SendPropertyChanging();
                    this._PrimaryKey = value;
                    this.SendPropertyChanged("PrimaryKey");
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reason", DbType="NVarChar(4000)")]
		public string Reason
		{
			get
			{
				return this._Reason;
			}
			set
			{
				if ((this._Reason != value))
				{
					this.SendPropertyChanging();
					this._Reason = value;
					this.SendPropertyChanged("Reason");
				}
			}
		}
		
		/// <summary>
		/// Rate is held as a string in both the class and its NVarChar column. Nothing here parses
		/// or checks its content.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="NVarChar(4000)")]
		public string Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				if ((this._Rate != value))
				{
					this.SendPropertyChanging();
					this._Rate = value;
					this.SendPropertyChanged("Rate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Direct", DbType="Bit NOT NULL")]
		public bool Direct
		{
			get
			{
				return this._Direct;
			}
			set
			{
				if ((this._Direct != value))
				{
					this.SendPropertyChanging();
					this._Direct = value;
					this.SendPropertyChanged("Direct");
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
		
		/// <summary>
		/// Identical to the CacheInfo helper. Each class keeps its own copy of this method and its
		/// own static args instance.
		/// </summary>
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

	/// <summary>
	/// Maps to a table named OnlineServer. Here the identity key is OnlineServerID, while the
	/// property called PrimaryKey is an ordinary non-key column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class OnlineServer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the database-assigned identity. This field, not _PrimaryKey, is what
		/// LINQ to SQL uses to locate the row.
		/// </summary>
		private int _OnlineServerID;
		
		private string _Description;
		
		private string _GkContactCode;
		
		private string _InternetAddress;
		
		private string _OnlineGroup;
		
		private string _Password;
		
		private int _PortNumber;
		
		private string _RemoteAccountCode;
		
		private string _SvrCode;
		
		private int _PrimaryKey;
		
		private System.Nullable<int> _RemoteInterface;
		
		private System.Nullable<long> _WriteTime;
		
		public OnlineServer()
		{
		}

        /// <summary>
        /// IsPrimaryKey on this property alone makes OnlineServerID the row identity, so updates
        /// and deletes are matched on it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OnlineServerID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int OnlineServerID
        {
            get
            {
                return _OnlineServerID;
            }
            set
            {
                if ((_OnlineServerID != value))
                {
                    this.SendPropertyChanging();
                    this._OnlineServerID = value;
                    this.SendPropertyChanged("OnlineServerID");
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(4000)")]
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
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// Name overrides the column name, so this property reads and writes a column spelled
		/// gkContactCode while the C# property keeps a leading capital. Queries on the property are
		/// translated to that column name.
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
				if ((this._GkContactCode != value))
				{
					this.SendPropertyChanging();
					this._GkContactCode = value;
					this.SendPropertyChanged("GkContactCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InternetAddress", DbType="NVarChar(4000)")]
		public string InternetAddress
		{
			get
			{
				return this._InternetAddress;
			}
			set
			{
				if ((this._InternetAddress != value))
				{
					this.SendPropertyChanging();
					this._InternetAddress = value;
					this.SendPropertyChanged("InternetAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnlineGroup", DbType="NVarChar(4000)")]
		public string OnlineGroup
		{
			get
			{
				return this._OnlineGroup;
			}
			set
			{
				if ((this._OnlineGroup != value))
				{
					this.SendPropertyChanging();
					this._OnlineGroup = value;
					this.SendPropertyChanged("OnlineGroup");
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
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL with a non-nullable int property. An unassigned port is 0 and is written as
		/// 0, never as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PortNumber", DbType="Int NOT NULL")]
		public int PortNumber
		{
			get
			{
				return this._PortNumber;
			}
			set
			{
				if ((this._PortNumber != value))
				{
					this.SendPropertyChanging();
					this._PortNumber = value;
					this.SendPropertyChanged("PortNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemoteAccountCode", DbType="NVarChar(4000)")]
		public string RemoteAccountCode
		{
			get
			{
				return this._RemoteAccountCode;
			}
			set
			{
				if ((this._RemoteAccountCode != value))
				{
					this.SendPropertyChanging();
					this._RemoteAccountCode = value;
					this.SendPropertyChanged("RemoteAccountCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SvrCode", DbType="NVarChar(4000)")]
		public string SvrCode
		{
			get
			{
				return this._SvrCode;
			}
			set
			{
				if ((this._SvrCode != value))
				{
					this.SendPropertyChanging();
					this._SvrCode = value;
					this.SendPropertyChanged("SvrCode");
				}
			}
		}
		
		/// <summary>
		/// Despite its name, this PrimaryKey is not the table key: it has no IsPrimaryKey or
		/// IsDbGenerated. The database does not fill it, it is included in inserts, and it keeps
		/// whatever the caller sets, 0 by default.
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
		/// Nullable int column, where null leaves it NULL. Any meaning of its integer values is not
		/// defined in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemoteInterface", DbType="Int")]
		public System.Nullable<int> RemoteInterface
		{
			get
			{
				return this._RemoteInterface;
			}
			set
			{
				if ((this._RemoteInterface != value))
				{
					this.SendPropertyChanging();
					this._RemoteInterface = value;
					this.SendPropertyChanged("RemoteInterface");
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

	/// <summary>
	/// Maps to a table named RetailLocation. LocationID is the generated identity, and PrimaryKey
	/// is again a plain int column set by the caller.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class RetailLocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _LocationID;
		
		private System.Nullable<int> _Fk_Contact;
		
		private string _GkContactCode;
		
		private string _LocationCode;
		
		private string _LocationDesc;
		
		private string _TillNames;
		
		private int _PrimaryKey;
		
		private bool _Active;
		
		private System.Nullable<long> _WriteTime;
		
		public RetailLocation()
		{
		}

        /// <summary>
        /// Generated on insert and read back, as with the other identity columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LocationID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                if ((_LocationID != value))
                {
                    this.SendPropertyChanging();
                    this._LocationID = value;
                    this.SendPropertyChanged("LocationID");
                }
            }
        }
		
		/// <summary>
		/// The column name is given explicitly as fk_Contact, and the nullable int lets a row hold
		/// no contact number. No association attribute is declared, so LINQ to SQL treats it as a
		/// plain value and loads no related object through it.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationDesc", DbType="NVarChar(4000)")]
		public string LocationDesc
		{
			get
			{
				return this._LocationDesc;
			}
			set
			{
				if ((this._LocationDesc != value))
				{
					this.SendPropertyChanging();
					this._LocationDesc = value;
					this.SendPropertyChanged("LocationDesc");
				}
			}
		}
		
		/// <summary>
		/// TillNames is one NVarChar column holding a single string. The class does no splitting or
		/// validation of its content.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TillNames", DbType="NVarChar(4000)")]
		public string TillNames
		{
			get
			{
				return this._TillNames;
			}
			set
			{
				if ((this._TillNames != value))
				{
					this.SendPropertyChanging();
					this._TillNames = value;
					this.SendPropertyChanged("TillNames");
				}
			}
		}
		
		/// <summary>
		/// Same as OnlineServer.PrimaryKey: a normal NOT NULL int column, neither key nor
		/// generated. New rows store 0 unless it is set before insert.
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
		/// Non-nullable Bit column. A new RetailLocation has Active false until it is set.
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
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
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

	/// <summary>
	/// Maps to a table named Service, with ServiceID as the generated identity. Most of its columns
	/// are NOT NULL ints or bits, which start at 0 or false on a new instance and are written that
	/// way if never assigned.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class Service : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ServiceID;
		
		private System.Nullable<int> _Fk_Contact;
		
		private bool _Active;
		
		private int _CloseOffset;
		
		private int _Duration;
		
		private string _ExclusiveProdCodes;
		
		private string _GkContactCode;
		
		private string _GkServiceCode;
		
		private bool _HasSectors;
		
		private string _ServiceCode;
		
		private string _ServiceDesc;
		
		private string _ServiceSvrCode;
		
		private int _ServiceTypeE;
		
		private int _PrimaryKey;
		
		private string _Grouping1;
		
		private bool _IsSecondary;
		
		private string _SpaceAllocation;
		
		private bool _CheckinRequired;
		
		private bool _ManagerRequired;
		
		private bool _ResourceRequired;
		
		private System.Nullable<long> _WriteTime;
		
		public Service()
		{
		}

        /// <summary>
        /// Identity column handled like LocationID and OnlineServerID: left out of inserts and read
        /// back afterwards.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ServiceID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ServiceID
        {
            get
            {
                return _ServiceID;
            }
            set
            {
                if ((_ServiceID != value))
                {
                    this.SendPropertyChanging();
                    this._ServiceID = value;
                    this.SendPropertyChanged("ServiceID");
                }
            }
        }
		
		/// <summary>
		/// Same explicit fk_Contact mapping as in RetailLocation: a nullable int with no
		/// association.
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
		/// CloseOffset and Duration are NOT NULL ints with no unit or range enforced here. The
		/// setters accept any int, including negatives; only the unchanged-value guard applies.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CloseOffset", DbType="Int NOT NULL")]
		public int CloseOffset
		{
			get
			{
				return this._CloseOffset;
			}
			set
			{
				if ((this._CloseOffset != value))
				{
					this.SendPropertyChanging();
					this._CloseOffset = value;
					this.SendPropertyChanged("CloseOffset");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Duration", DbType="Int NOT NULL")]
		public int Duration
		{
			get
			{
				return this._Duration;
			}
			set
			{
				if ((this._Duration != value))
				{
					this.SendPropertyChanging();
					this._Duration = value;
					this.SendPropertyChanged("Duration");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExclusiveProdCodes", DbType="NVarChar(4000)")]
		public string ExclusiveProdCodes
		{
			get
			{
				return this._ExclusiveProdCodes;
			}
			set
			{
				if ((this._ExclusiveProdCodes != value))
				{
					this.SendPropertyChanging();
					this._ExclusiveProdCodes = value;
					this.SendPropertyChanged("ExclusiveProdCodes");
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
		
		/// <summary>
		/// Another explicit lowercase column name, gkServiceCode, behind a capitalized property.
		/// </summary>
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
					this.SendPropertyChanging();
					this._GkServiceCode = value;
					this.SendPropertyChanged("GkServiceCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasSectors", DbType="Bit NOT NULL")]
		public bool HasSectors
		{
			get
			{
				return this._HasSectors;
			}
			set
			{
				if ((this._HasSectors != value))
				{
					this.SendPropertyChanging();
					this._HasSectors = value;
					this.SendPropertyChanged("HasSectors");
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
					this.SendPropertyChanging();
					this._ServiceCode = value;
					this.SendPropertyChanged("ServiceCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceDesc", DbType="NVarChar(4000)")]
		public string ServiceDesc
		{
			get
			{
				return this._ServiceDesc;
			}
			set
			{
				if ((this._ServiceDesc != value))
				{
					this.SendPropertyChanging();
					this._ServiceDesc = value;
					this.SendPropertyChanged("ServiceDesc");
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
					this.SendPropertyChanging();
					this._ServiceSvrCode = value;
					this.SendPropertyChanged("ServiceSvrCode");
				}
			}
		}
		
		/// <summary>
		/// ServiceTypeE is stored as a raw int. Nothing here converts it to an enum or limits its
		/// values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceTypeE", DbType="Int NOT NULL")]
		public int ServiceTypeE
		{
			get
			{
				return this._ServiceTypeE;
			}
			set
			{
				if ((this._ServiceTypeE != value))
				{
					this.SendPropertyChanging();
					this._ServiceTypeE = value;
					this.SendPropertyChanged("ServiceTypeE");
				}
			}
		}
		
		/// <summary>
		/// A plain NOT NULL int column, like the PrimaryKey properties of OnlineServer and
		/// RetailLocation. The row identity here is ServiceID.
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
		/// Grouping1 is a free-text NVarChar column, nullable, with no format checked by the class.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSecondary", DbType="Bit NOT NULL")]
		public bool IsSecondary
		{
			get
			{
				return this._IsSecondary;
			}
			set
			{
				if ((this._IsSecondary != value))
				{
					this.SendPropertyChanging();
					this._IsSecondary = value;
					this.SendPropertyChanged("IsSecondary");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SpaceAllocation", DbType="NVarChar(4000)")]
		public string SpaceAllocation
		{
			get
			{
				return this._SpaceAllocation;
			}
			set
			{
				if ((this._SpaceAllocation != value))
				{
					this.SendPropertyChanging();
					this._SpaceAllocation = value;
					this.SendPropertyChanged("SpaceAllocation");
				}
			}
		}
		
		/// <summary>
		/// The three requirement flags are separate Bit NOT NULL columns, each with its own
		/// notification. Setting all three to new values raises three changing/changed pairs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckinRequired", DbType="Bit NOT NULL")]
		public bool CheckinRequired
		{
			get
			{
				return this._CheckinRequired;
			}
			set
			{
				if ((this._CheckinRequired != value))
				{
					this.SendPropertyChanging();
					this._CheckinRequired = value;
					this.SendPropertyChanged("CheckinRequired");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManagerRequired", DbType="Bit NOT NULL")]
		public bool ManagerRequired
		{
			get
			{
				return this._ManagerRequired;
			}
			set
			{
				if ((this._ManagerRequired != value))
				{
					this.SendPropertyChanging();
					this._ManagerRequired = value;
					this.SendPropertyChanged("ManagerRequired");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResourceRequired", DbType="Bit NOT NULL")]
		public bool ResourceRequired
		{
			get
			{
				return this._ResourceRequired;
			}
			set
			{
				if ((this._ResourceRequired != value))
				{
					this.SendPropertyChanging();
					this._ResourceRequired = value;
					this.SendPropertyChanged("ResourceRequired");
				}
			}
		}
		
		/// <summary>
		/// Nullable BigInt column as in the other classes; null is stored as NULL.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same pre-change hook as in the other classes. Because it fires before every field write,
		/// a listener that throws here stops the assignment and the field keeps its old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fires after the write, so a handler that throws here leaves the new value already stored
		/// and the change already reported to any changing listener.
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
