/*
 * Maps one sector row of a LINQ to SQL table named after the class, exposing each column as a
 * property whose setter reports real changes. A setter returns quietly when the new value equals
 * the old one. Otherwise it raises PropertyChanging, writes the backing field and raises
 * PropertyChanged, so a DataContext can keep the original row for its UPDATE. Rows loaded by a
 * query are filled through the Storage fields and raise no events.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
namespace WelraRix.Server.Database
{
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class ServiceSector : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static because the changing notification never carries a property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SectorID;
		
		private string _GkSectorCode;
		
		private string _SectorCode;
		
		private string _SectorName;
		
		private string _SectorNote;
		
		private string _SectorSvrCode;
		
		private int _PrimaryKey;
		
		private bool _Active;

		private System.Nullable<long> _WriteTime;

		public ServiceSector()
		{
		}
		
		/// <summary>
		/// SectorID, not PrimaryKey, is the identity key. The database picks it on insert, and
		/// AutoSync.OnInsert writes it back after submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectorID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SectorID
		{
			get
			{
				return this._SectorID;
			}
			set
			{
				if ((this._SectorID != value))
				{
					this.SendPropertyChanging();
					this._SectorID = value;
					this.SendPropertyChanged("SectorID");
				}
			}
		}
		
		/// <summary>
		/// Name makes the column gkSectorCode while the property keeps its capitalised spelling;
		/// queries on GkSectorCode are translated to that column name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="gkSectorCode", Storage="_GkSectorCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string GkSectorCode
		{
			get
			{
				return this._GkSectorCode;
			}
			set
			{
				if ((this._GkSectorCode != value))
				{
					this.SendPropertyChanging();
					this._GkSectorCode = value;
					this.SendPropertyChanged("GkSectorCode");
				}
			}
		}
		
		/// <summary>
		/// Declared NOT NULL with room for only 10 characters, much shorter than the other codes
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectorCode", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string SectorCode
		{
			get
			{
				return this._SectorCode;
			}
			set
			{
				if ((this._SectorCode != value))
				{
					this.SendPropertyChanging();
					this._SectorCode = value;
					this.SendPropertyChanged("SectorCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectorName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SectorName
		{
			get
			{
				return this._SectorName;
			}
			set
			{
				if ((this._SectorName != value))
				{
					this.SendPropertyChanging();
					this._SectorName = value;
					this.SendPropertyChanged("SectorName");
				}
			}
		}
		
		/// <summary>
		/// Required even when there is nothing to say, so an empty note must be stored as a
		/// non-null string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectorNote", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
		public string SectorNote
		{
			get
			{
				return this._SectorNote;
			}
			set
			{
				if ((this._SectorNote != value))
				{
					this.SendPropertyChanging();
					this._SectorNote = value;
					this.SendPropertyChanged("SectorNote");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectorSvrCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SectorSvrCode
		{
			get
			{
				return this._SectorSvrCode;
			}
			set
			{
				if ((this._SectorSvrCode != value))
				{
					this.SendPropertyChanging();
					this._SectorSvrCode = value;
					this.SendPropertyChanged("SectorSvrCode");
				}
			}
		}
		
		/// <summary>
		/// An ordinary required integer, neither generated nor the mapped key; new objects carry 0
		/// until set.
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
		/// Starts false on new objects, since Bit NOT NULL maps to a non-nullable bool.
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
		/// <summary>
		/// Raised before every field write so a tracker can record the old values first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Sends the changed property's name, unlike the changing event.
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
