/*
 * Maps one row of a LINQ to SQL table named after the class to an object whose setters report
 * every real change. Each property setter compares the incoming value with its backing field. Only
 * when they differ does it raise PropertyChanging, store the value, then raise PropertyChanged
 * with the property name. A DataContext tracking the object relies on that order to record the old
 * state before the write. Rows it loads are filled through the Storage fields, so loading raises
 * no events.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
namespace WelraRix.Server.Database
{
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class ProductOnlineGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every instance shares this one object because the changing notification never names a
		/// property; a listener learns only that something on this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PrimaryKey;
		
		private string _OnlineName;
		
		private string _InternalName;
		
		private bool _Active;
		
		private string _Fk_Product_Keys;
		
		private string _Note;
		
		private string _Duration;

		private System.Nullable<long> _WriteTime;

		public ProductOnlineGroup()
		{
		}
		
		/// <summary>
		/// The database assigns this value on insert, and AutoSync.OnInsert copies it back after
		/// submit, so a value set before inserting is not what ends up in the row. A new object
		/// reads 0 until then.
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
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
				}
			}
		}
		
		/// <summary>
		/// Declared non-nullable and at most 100 characters, but the setter checks neither, so it
		/// accepts null or longer text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnlineName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InternalName", DbType="NVarChar(100)")]
		public string InternalName
		{
			get
			{
				return this._InternalName;
			}
			set
			{
				if ((this._InternalName != value))
				{
					this.SendPropertyChanging();
					this._InternalName = value;
					this.SendPropertyChanged("InternalName");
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
		/// A plain string column of at most 1000 characters; no association to another entity is
		/// declared here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fk_Product_Keys", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
		public string Fk_Product_Keys
		{
			get
			{
				return this._Fk_Product_Keys;
			}
			set
			{
				if ((this._Fk_Product_Keys != value))
				{
					this.SendPropertyChanging();
					this._Fk_Product_Keys = value;
					this.SendPropertyChanged("Fk_Product_Keys");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(1000)")]
		public string Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				if ((this._Note != value))
				{
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Duration", DbType="NVarChar(10)")]
		public string Duration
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
		
		/// <summary>
		/// The nullable comparison treats null and null as equal, so assigning null over null
		/// raises no events, while going from null to 5 raises both.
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
		/// Runs before the field is written so a tracker can capture the old values; with no
		/// subscriber it does nothing.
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
}
