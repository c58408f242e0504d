/*
 * Maps one database row of a saved grid layout to an object through LINQ to SQL attributes: the
 * numeric key, grid name, layout XML text, last edit time and user code, and a nullable write
 * time. Every property setter follows the same pattern: it compares the new value with the stored
 * field, and only when they differ it raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property's name. A change-tracking data context can rely on this order
 * to see an entity before it is modified.
 */
namespace WelraRix.Server.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// With no Name given, LINQ to SQL maps this class to a table of the same name.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class SysClientGridLayout : INotifyPropertyChanging, INotifyPropertyChanged
	{
        private int _PrimaryKey;
        private string _GridName;
        private string _XmlLayout;
        private System.DateTime _LastEditDateTime;
        private string _LastEditUserCode;
        private System.Nullable<long> _Writetime;

        public SysClientGridLayout()
        {
        }
		
		/// <summary>
		/// The database assigns this identity value, and AutoSync.OnInsert reads it back into the
		/// object after an insert.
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
				// Assigning an equal value raises no events, so the entity is not reported as
				// changed.
				if ((this._PrimaryKey != value))
				{
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GridName", DbType="NVarChar(4000)")]
		public string GridName
		{
			get
			{
				return this._GridName;
			}
			set
			{
				if ((this._GridName != value))
				{
					this.SendPropertyChanging();
					this._GridName = value;
					this.SendPropertyChanged("GridName");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this large NText column out of the optimistic concurrency
		/// comparison on update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XmlLayout", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string XmlLayout
		{
			get
			{
				return this._XmlLayout;
			}
			set
			{
				if ((this._XmlLayout != value))
				{
					this.SendPropertyChanging();
					this._XmlLayout = value;
					this.SendPropertyChanged("XmlLayout");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastEditDateTime", DbType="DateTime NOT NULL")]
		public System.DateTime LastEditDateTime
		{
			get
			{
				return this._LastEditDateTime;
			}
			set
			{
				if ((this._LastEditDateTime != value))
				{
					this.SendPropertyChanging();
					this._LastEditDateTime = value;
					this.SendPropertyChanged("LastEditDateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastEditUserCode", DbType="NVarChar(4000)")]
		public string LastEditUserCode
		{
			get
			{
				return this._LastEditUserCode;
			}
			set
			{
				if ((this._LastEditUserCode != value))
				{
					this.SendPropertyChanging();
					this._LastEditUserCode = value;
					this.SendPropertyChanged("LastEditUserCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Writetime", DbType="BigInt")]
		public System.Nullable<long> Writetime
		{
			get
			{
				return this._Writetime;
			}
			set
			{
				// Nullable comparison: null versus 5 counts as a change, and null versus null does
				// not.
				if ((this._Writetime != value))
				{
					this.SendPropertyChanging();
					this._Writetime = value;
					this.SendPropertyChanged("Writetime");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before the field is overwritten, so listeners still see the old value.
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
        /// <summary>
        /// One shared instance with an empty property name serves every property, so a
        /// PropertyChanging listener cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
