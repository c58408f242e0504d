/*
 * Maps rows of the Device table for LINQ to SQL, with one property per column backed by a private
 * field that the Column attribute names as its Storage. Every mapped setter does nothing when the
 * new value equals the current one. Otherwise it runs in a fixed order: a partial Changing hook,
 * PropertyChanging, the field write, PropertyChanged with the property name, then a partial
 * Changed hook. LINQ to SQL listens for PropertyChanging, raised before the write, to mark the
 * entity as modified, so writing a field directly skips change tracking. DeviceType is an unmapped
 * enum view over the integer DeviceTypeE column.
 */
namespace WelraRix.Server.Database
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Net.NetworkInformation;
    using System.Data.SqlClient;
    using System.Security.Policy;
    using WelraRix.Base;
    using System.Reflection.Emit;

    [Table(Name = "Device")]
    public partial class Device : NxTableBASE, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is reused by every SendPropertyChanging
        /// call, so listeners cannot tell from it which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        /// <summary>
        /// LINQ to SQL fills these Storage fields directly when it loads a row, so loading raises
        /// no change events and runs no hooks.
        /// </summary>
        private int _PrimaryKey;
        private System.Nullable<int> _Fk_Location;
        private string _DeviceName;
        private System.Nullable<int> _DeviceTypeE;
        private string _NetworkDomain;
        private System.Nullable<long> _WriteTime;
        /// <summary>
        /// The numbers are what DeviceTypeE stores, so renumbering a member changes the meaning of
        /// rows already saved.
        /// </summary>
        public enum eDeviceType
        {
            [Obsolete("This device type is not supported. FB: 20644.")]
            Unknown = 0,
            Till = 1,
            Gate = 2,
            [Description("Eftpos Terminal")]
            EftposTerminal = 3,
        }
        /// <summary>
        /// The value is generated by the IDENTITY column and read back into _PrimaryKey after an
        /// insert because of AutoSync.OnInsert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrimaryKey", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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

        /// <summary>
        /// Name maps the property to the fk_Location column. The comparison in the setter is
        /// null-aware, so assigning null over null raises nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "fk_Location", Storage = "_Fk_Location", DbType = "Int")]
        public System.Nullable<int> Fk_Location
        {
            get
            {
                return this._Fk_Location;
            }
            set
            {
                if ((this._Fk_Location != value))
                {
                    this.OnFk_LocationChanging(value);
                    this.SendPropertyChanging();
                    this._Fk_Location = value;
                    this.SendPropertyChanged("Fk_Location");
                    this.OnFk_LocationChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeviceName", DbType = "NVarChar(4000)")]
        public string DeviceName
        {
            get
            {
                return this._DeviceName;
            }
            set
            {
                // String != compares contents, so assigning an equal but separate string raises no
                // events.
                if ((this._DeviceName != value))
                {
                    this.OnDeviceNameChanging(value);
                    this.SendPropertyChanging();
                    this._DeviceName = value;
                    this.SendPropertyChanged("DeviceName");
                    this.OnDeviceNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeviceTypeE", DbType = "Int")]
        public System.Nullable<int> DeviceTypeE
        {
            get
            {
                return this._DeviceTypeE;
            }
            set
            {
                if ((this._DeviceTypeE != value))
                {
                    this.OnDeviceTypeEChanging(value);
                    this.SendPropertyChanging();
                    this._DeviceTypeE = value;
                    this.SendPropertyChanged("DeviceTypeE");
                    this.OnDeviceTypeEChanged();
                }
            }
        }

        /// <summary>
        /// Not a mapped column. Reads and writes go through DeviceTypeE, so change events carry the
        /// name "DeviceTypeE".
        /// </summary>
        public Device.eDeviceType DeviceType
        {
            // A null column value becomes 0 before conversion. 0 is the Unknown member.
            get { return this.DeviceTypeE.GetValueOrDefault()._ToEnumErr<eDeviceType>(); }
            // For example, assigning Gate stores 2 through the DeviceTypeE setter.
            set { this.DeviceTypeE = (int)value; }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NetworkDomain", DbType = "NVarChar(4000)")]
        public string NetworkDomain
        {
            get
            {
                return this._NetworkDomain;
            }
            set
            {
                if ((this._NetworkDomain != value))
                {
                    this.OnNetworkDomainChanging(value);
                    this.SendPropertyChanging();
                    this._NetworkDomain = value;
                    this.SendPropertyChanged("NetworkDomain");
                    this.OnNetworkDomainChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WriteTime", DbType = "BigInt")]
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

        /// <summary>
        /// All fields start at their defaults: 0 for the key and null for the nullable and string
        /// columns.
        /// </summary>
        public Device()
        {
        }

        #region Extensibility Method Definitions
        /// <summary>
        /// Under C# partial method rules, a call to one of these hooks with no implementing part is
        /// dropped, along with the evaluation of its arguments.
        /// </summary>
        partial void OnPrimaryKeyChanging(int value);
        partial void OnPrimaryKeyChanged();
        partial void OnFk_LocationChanging(System.Nullable<int> value);
        partial void OnFk_LocationChanged();
        partial void OnDeviceNameChanging(string value);
        partial void OnDeviceNameChanged();
        partial void OnDeviceTypeEChanging(System.Nullable<int> value);
        partial void OnDeviceTypeEChanged();
        partial void OnNetworkDomainChanging(string value);
        partial void OnNetworkDomainChanged();
        partial void OnWriteTimeChanging(System.Nullable<long> value);
        partial void OnWriteTimeChanged();
        #endregion
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // With no subscribers, nothing is raised.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, Device.emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new args object is built on each call, carrying the changed property's name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
