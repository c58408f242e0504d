/*
 * Maps one row of a product note table for LINQ to SQL, in the same shape as ProductComponent:
 * private Storage fields, and setters that compare, call a Changing hook, raise PropertyChanging,
 * store, raise PropertyChanged and call a Changed hook. Two enums name note kinds: a full set, and
 * a narrower set without Disclaimer. The row is identified by the database-generated ProdNoteID.
 * ProdNoteTxt is the only column mapped as never null and as excluded from update checks.
 */
namespace WelraRix.Server.Database {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.ComponentModel;


	[global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class ProductNote: NxTableBASE, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared for all PropertyChanging events, so listeners get an empty
		/// property name and cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		/// <summary>
		/// The members are listed out of numeric order. By value they run Read 0, ReadPrint 10,
		/// Print 20, Disclaimer 100, so any ordering or comparison such as value &gt;= ReadPrint
		/// goes by those numbers, not by the listing order.
		/// </summary>
		public enum eNoteType
		{
			/// <summary>
			/// Appear on booking reminders and itineraries.
			/// </summary>
			Read = 0,
            /// <summary>
            /// Available in MRes for printing, but not automatically printed.
            /// </summary>
			Print = 20,
            /// <summary>
            /// Appear on booking reminders and itineraries, and available in MRes for printing.
            /// </summary>
            ReadPrint = 10,
            /// <summary>
            /// Appear on booking reminders and itineraries, available in MRes for printing, and included in disclaimers and the Terms and Conditions which need to be agreed to before being able to book with us.
            /// </summary>
			Disclaimer = 100,
		}
		
		/// <summary>
		/// The names and numbers match the first three members of eNoteType, so casting between the
		/// two enums keeps the meaning of 0, 10 and 20. Casting 100 gives an eNoteTypeForCompany
		/// value that has no named member.
		/// </summary>
		public enum eNoteTypeForCompany
		{
			/// <summary>
			/// Appear on booking reminders and itineraries.
			/// </summary>
			Read = 0,
            /// <summary>
            /// Available in MRes for printing, but not automatically printed.
            /// </summary>
            Print = 20,
            /// <summary>
            /// Appear on booking reminders and itineraries, and available in MRes for printing.
            /// </summary>
            ReadPrint = 10,
		}
		
		private int _ProdNoteID;
		
		/// <summary>
		/// This is nullable, unlike the NOT NULL ProductID on ProductComponent, so a note row may
		/// be linked to no product.
		/// </summary>
		private System.Nullable<int> _ProductID;
		
		private System.Nullable<int> _Fk_Contact;
		
		private string _GkContactCode;
		
		private string _NoteiCode;
		
		private int _NoteOrder;
		
		private string _ProdNoteCaption;
		
		/// <summary>
		/// This is a NOT NULL int. The class stores whatever number it is given and does not
		/// convert it to or check it against either enum.
		/// </summary>
		private int _ProdNoteE;
		
		private string _ProdNoteTxt;
		
		private int _PrimaryKey;
		
		private System.Nullable<long> _WriteTime;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Hook names follow the column spellings fk_Contact and gkContactCode, not the property names.
    /// </summary>
    partial void OnCreated();
    partial void OnProdNoteIDChanging(int value);
    partial void OnProdNoteIDChanged();
    partial void OnProductIDChanging(System.Nullable<int> value);
    partial void OnProductIDChanged();
    partial void Onfk_ContactChanging(System.Nullable<int> value);
    partial void Onfk_ContactChanged();
    partial void OngkContactCodeChanging(string value);
    partial void OngkContactCodeChanged();
    partial void OnNoteiCodeChanging(string value);
    partial void OnNoteiCodeChanged();
    partial void OnNoteOrderChanging(int value);
    partial void OnNoteOrderChanged();
    partial void OnProdNoteCaptionChanging(string value);
    partial void OnProdNoteCaptionChanged();
    partial void OnProdNoteEChanging(int value);
    partial void OnProdNoteEChanged();
    partial void OnProdNoteTxtChanging(string value);
    partial void OnProdNoteTxtChanged();
    partial void OnPrimaryKeyChanging(int value);
    partial void OnPrimaryKeyChanged();
    partial void OnWriteTimeChanging(System.Nullable<long> value);
    partial void OnWriteTimeChanged();
    #endregion
		
		/// <summary>
		/// Only the OnCreated hook runs here, so NoteOrder, ProdNoteE and PrimaryKey start at 0 and
		/// ProdNoteTxt starts at null.
		/// </summary>
		public ProductNote()
		{
			OnCreated();
		}
		
		/// <summary>
		/// This is the identity key: the database generates it on insert, and AutoSync.OnInsert
		/// copies it back here. It reads 0 until the new note has been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdNoteID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProdNoteID
		{
			get
			{
				return this._ProdNoteID;
			}
			set
			{
				if ((this._ProdNoteID != value))
				{
					this.OnProdNoteIDChanging(value);
					this.SendPropertyChanging();
					this._ProdNoteID = value;
					this.SendPropertyChanged("ProdNoteID");
					this.OnProdNoteIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductID", DbType="Int")]
		public System.Nullable<int> ProductID
		{
			get
			{
				return this._ProductID;
			}
			set
			{
				// The comparison is lifted over Nullable<int>. Changing 3 to null, or null to 3,
				// raises both events; null to null does nothing.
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
					this.Onfk_ContactChanging(value);
					this.SendPropertyChanging();
					this._Fk_Contact = value;
					this.SendPropertyChanged("Fk_Contact");
					this.Onfk_ContactChanged();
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
					this.OngkContactCodeChanging(value);
					this.SendPropertyChanging();
					this._GkContactCode = value;
					this.SendPropertyChanged("GkContactCode");
					this.OngkContactCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoteiCode", DbType="NVarChar(4000)")]
		public string NoteiCode
		{
			get
			{
				return this._NoteiCode;
			}
			set
			{
				if ((this._NoteiCode != value))
				{
					this.OnNoteiCodeChanging(value);
					this.SendPropertyChanging();
					this._NoteiCode = value;
					this.SendPropertyChanged("NoteiCode");
					this.OnNoteiCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoteOrder", DbType="Int NOT NULL")]
		public int NoteOrder
		{
			get
			{
				return this._NoteOrder;
			}
			set
			{
				if ((this._NoteOrder != value))
				{
					this.OnNoteOrderChanging(value);
					this.SendPropertyChanging();
					this._NoteOrder = value;
					this.SendPropertyChanged("NoteOrder");
					this.OnNoteOrderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdNoteCaption", DbType="NVarChar(4000)")]
		public string ProdNoteCaption
		{
			get
			{
				return this._ProdNoteCaption;
			}
			set
			{
				if ((this._ProdNoteCaption != value))
				{
					this.OnProdNoteCaptionChanging(value);
					this.SendPropertyChanging();
					this._ProdNoteCaption = value;
					this.SendPropertyChanged("ProdNoteCaption");
					this.OnProdNoteCaptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdNoteE", DbType="Int NOT NULL")]
		public int ProdNoteE
		{
			get
			{
				return this._ProdNoteE;
			}
			set
			{
				if ((this._ProdNoteE != value))
				{
					this.OnProdNoteEChanging(value);
					this.SendPropertyChanging();
					this._ProdNoteE = value;
					this.SendPropertyChanged("ProdNoteE");
					this.OnProdNoteEChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false declares the column as never null, but the setter accepts null without
		/// checking; a null would only be refused by the NOT NULL column when changes are
		/// submitted. UpdateCheck.Never leaves this text out of the original-value check LINQ to
		/// SQL uses on update, so a concurrent edit that touches only this text is not detected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdNoteTxt", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ProdNoteTxt
		{
			get
			{
				return this._ProdNoteTxt;
			}
			set
			{
				if ((this._ProdNoteTxt != value))
				{
					this.OnProdNoteTxtChanging(value);
					this.SendPropertyChanging();
					this._ProdNoteTxt = value;
					this.SendPropertyChanged("ProdNoteTxt");
					this.OnProdNoteTxtChanged();
				}
			}
		}
		
		/// <summary>
		/// This is a plain Int NOT NULL column. The entity key is ProdNoteID, not this property.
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
				// The field starts as null, so assigning any number on a fresh note counts as a
				// change.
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
		/// These events fire only through the Send methods below, which do nothing when there are
		/// no subscribers.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This is virtual so a subclass can alter how notification is sent. Each setter calls it
		/// before writing its field, so that change tracking sees the old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fresh args are built per call because each setter passes its own property name.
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
