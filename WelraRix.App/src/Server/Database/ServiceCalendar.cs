/*
 * Maps one calendar row of a LINQ to SQL table named after the class, with the same
 * change-notification pattern as the other entities. A setter raises PropertyChanging, writes its
 * field and raises PropertyChanged, but only when the value really differs. ServiceCalendarID is
 * the database-generated key, while PrimaryKey is an ordinary required integer that callers must
 * fill themselves.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
namespace WelraRix.Server.Database
{
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class ServiceCalendar : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance serves all objects, since the changing event carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ServiceCalendarID;
		
		private int _DayTypeID;
		
		private int _CalDay;
		
		private string _CalendarNote;
		
		private bool _DayBuilt;
		
		private int _PrimaryKey;

		private System.Nullable<long> _WriteTime;

		public ServiceCalendar()
		{
		}
		
		/// <summary>
		/// Inserts leave this column to the database. After submit, AutoSync.OnInsert writes the
		/// new identity back into the field named by Storage, bypassing the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceCalendarID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ServiceCalendarID
		{
			get
			{
				return this._ServiceCalendarID;
			}
			set
			{
				if ((this._ServiceCalendarID != value))
				{
					this.SendPropertyChanging();
					this._ServiceCalendarID = value;
					this.SendPropertyChanged("ServiceCalendarID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DayTypeID", DbType="Int NOT NULL")]
		public int DayTypeID
		{
			get
			{
				return this._DayTypeID;
			}
			set
			{
				if ((this._DayTypeID != value))
				{
					this.SendPropertyChanging();
					this._DayTypeID = value;
					this.SendPropertyChanged("DayTypeID");
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain int; nothing here limits its range or ties it to a date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalDay", DbType="Int NOT NULL")]
		public int CalDay
		{
			get
			{
				return this._CalDay;
			}
			set
			{
				if ((this._CalDay != value))
				{
					this.SendPropertyChanging();
					this._CalDay = value;
					this.SendPropertyChanged("CalDay");
				}
			}
		}
		
		/// <summary>
		/// Declared non-nullable with room for 255 characters. A new object holds null here until
		/// assigned, which the NOT NULL declaration does not allow.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalendarNote", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string CalendarNote
		{
			get
			{
				return this._CalendarNote;
			}
			set
			{
				if ((this._CalendarNote != value))
				{
					this.SendPropertyChanging();
					this._CalendarNote = value;
					this.SendPropertyChanged("CalendarNote");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DayBuilt", DbType="Bit NOT NULL")]
		public bool DayBuilt
		{
			get
			{
				return this._DayBuilt;
			}
			set
			{
				if ((this._DayBuilt != value))
				{
					this.SendPropertyChanging();
					this._DayBuilt = value;
					this.SendPropertyChanged("DayBuilt");
				}
			}
		}
		
		/// <summary>
		/// Not the mapped key and not database-generated, so an object whose value was never
		/// assigned is inserted with 0.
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
		/// Called by every setter before the write so change tracking sees the original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh event args naming the property for each change.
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
