/*
 * Maps one row of a name/value settings table for LINQ to SQL. It uses the same field-backed,
 * compare-then-notify properties as RetailItem. Each setter does nothing when the value is
 * unchanged; otherwise it raises PropertyChanging with a shared empty-named argument, writes the
 * field, then raises PropertyChanged with the property's name. PropertyID is a database-generated
 * identity key that is copied back after insert. PropertyValue is stored as NText and left out of
 * update concurrency checks, and WriteTime is nullable. The nested ZOffMethod enum holds two
 * codes, Till (0) and User (1).
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace WelraRix.Server.Database
{
    /// <summary>
    /// Unlike RetailItem, this class has no base class, only the two notification interfaces.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute()]
    public class SysSettings : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance is reused for every changing event, so handlers cannot tell which
        /// property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _PropertyID;
        private string _PropertyName;
        private string _PropertyValue;
        private int _PrimaryKey;
        private long? _WriteTime;

        public SysSettings()
        {}

        public enum ZOffMethod
        {
            Till = 0,
            User = 1,
        };

        /// <summary>
        /// AutoSync.OnInsert copies the identity value assigned by the database back into
        /// _PropertyID after an insert is submitted. Until then a new setting reads 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PropertyID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int PropertyID
        {
            get { return this._PropertyID; }
            set
            {
                // An equal value returns without events, so the object is not marked as changed.
                // Changing fires before the write and Changed after it.
                if (this._PropertyID != value)
                {
                    this.SendPropertyChanging();
                    this._PropertyID = value;
                    this.SendPropertyChanged("PropertyID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PropertyName", DbType = "NVarChar(4000)")]
        public string PropertyName
        {
            get { return this._PropertyName; }
            set
            {
                if (this._PropertyName != value)
                {
                    this.SendPropertyChanging();
                    this._PropertyName = value;
                    this.SendPropertyChanged("PropertyName");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves this column out of the WHERE clause that LINQ to SQL builds for
        /// updates, since SQL Server cannot compare NText values with "=". A new object holds null
        /// here until a value is set, even though the mapping declares the column non-null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PropertyValue", DbType = "NText NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string PropertyValue
        {
            get { return this._PropertyValue; }
            set
            {
                if (this._PropertyValue != value)
                {
                    this.SendPropertyChanging();
                    this._PropertyValue = value;
                    this.SendPropertyChanged("PropertyValue");
                }
            }
        }

        /// <summary>
        /// A plain Int NOT NULL column, separate from the identity key PropertyID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrimaryKey", DbType = "Int NOT NULL")]
        public int PrimaryKey
        {
            get { return this._PrimaryKey; }
            set
            {
                if (this._PrimaryKey != value)
                {
                    this.SendPropertyChanging();
                    this._PrimaryKey = value;
                    this.SendPropertyChanged("PrimaryKey");
                }
            }
        }

        /// <summary>
        /// Nullable BigInt. The long? comparison treats null and 0 as different values, so a change
        /// between them raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WriteTime", DbType = "BigInt")]
        public long? WriteTime
        {
            get { return this._WriteTime; }
            set
            {
                if (this._WriteTime != value)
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
        /// The null test skips the call when nothing is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new arguments carrying the property name on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
