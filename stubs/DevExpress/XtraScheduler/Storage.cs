// Stand-in for DevExpress.XtraScheduler (not served here): the scheduler's data storages, which turn the rows
// of a bound data source into appointments and resources through field-name mappings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public interface IPersistentObject
    {
        object RowHandle { get; }
        object GetRow(ISchedulerStorageBase storage);
        object GetSourceObject(ISchedulerStorageBase storage);
    }

    public interface ISchedulerStorageBase
    {
    }

    internal static class RowField
    {
        public static object Get(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field))
            {
                return null;
            }
            var pd = TypeDescriptor.GetProperties(row).Find(field, true);
            return pd == null ? null : pd.GetValue(row);
        }

        public static void Set(object row, string field, object value)
        {
            if (row == null || string.IsNullOrEmpty(field))
            {
                return;
            }
            var pd = TypeDescriptor.GetProperties(row).Find(field, true);
            if (pd == null || pd.IsReadOnly)
            {
                return;
            }
            var target = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            if (value != null && !target.IsInstanceOfType(value) && value is IConvertible)
            {
                value = Convert.ChangeType(value, target);
            }
            pd.SetValue(row, value);
        }

        public static IEnumerable<object> Rows(object dataSource)
        {
            if (dataSource == null)
            {
                return new object[0];
            }
            var list = ListBindingHelper.GetList(dataSource) as IEnumerable;
            return list == null ? new object[0] : list.Cast<object>().ToList();
        }

        public static DateTime ToDate(object v)
        {
            return v == null || v is DBNull ? DateTime.MinValue : Convert.ToDateTime(v);
        }

        public static string ToText(object v)
        {
            return v == null || v is DBNull ? null : v.ToString();
        }
    }

    public class PersistentObjectCollection : IEnumerable
    {
        protected readonly List<IPersistentObject> Items = new List<IPersistentObject>();

        public int Count { get { return Items.Count; } }
        public IPersistentObject this[int index] { get { return Items[index]; } }
        public void Add(IPersistentObject item) { Items.Add(item); }
        IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class Appointment : IPersistentObject
    {
        private DateTime _start;
        private DateTime _end;
        private object _resourceId;
        private string _subject;
        private string _description;
        private string _location;
        private object _labelKey;
        private object _statusKey;
        internal AppointmentDataStorage Owner;

        public Appointment() : this(AppointmentType.Normal) { }
        public Appointment(AppointmentType type) { Type = type; _resourceId = EmptyResourceId; }

        public static readonly object EmptyResourceId = null;

        public object Id { get; internal set; }
        public AppointmentType Type { get; }
        public object RowHandle { get; internal set; }
        public bool AllDay { get; set; }

        public DateTime Start
        {
            get { return _start; }
            set { var d = _end - _start; _start = value; _end = value + (d < TimeSpan.Zero ? TimeSpan.Zero : d); Write(m => m.Start, value); Write(m => m.End, _end); }
        }

        public DateTime End
        {
            get { return _end; }
            set { _end = value < _start ? _start : value; Write(m => m.End, _end); }
        }

        public TimeSpan Duration
        {
            get { return _end - _start; }
            set { End = _start + value; }
        }

        public object ResourceId
        {
            get { return _resourceId; }
            set { _resourceId = value; Write(m => m.ResourceId, value); }
        }

        public string Subject { get { return _subject; } set { _subject = value; Write(m => m.Subject, value); } }
        public string Description { get { return _description; } set { _description = value; Write(m => m.Description, value); } }
        public string Location { get { return _location; } set { _location = value; Write(m => m.Location, value); } }
        public object LabelKey { get { return _labelKey; } set { _labelKey = value; Write(m => m.Label, value); } }
        public object StatusKey { get { return _statusKey; } set { _statusKey = value; Write(m => m.Status, value); } }

        public object GetRow(ISchedulerStorageBase storage) { return RowHandle; }
        public object GetSourceObject(ISchedulerStorageBase storage) { return RowHandle; }

        /// <summary>
        /// Load ignores the Type mapping, so every row becomes a Normal appointment, whereas the
        /// library reads the appointment's kind (normal, pattern, occurrence or exception) from
        /// that field.
        /// </summary>
        internal void Load(object row, AppointmentMappingInfo m)
        {
            RowHandle = row;
            Id = RowField.Get(row, m.AppointmentId);
            _start = RowField.ToDate(RowField.Get(row, m.Start));
            _end = RowField.ToDate(RowField.Get(row, m.End));
            if (_end < _start)
            {
                _end = _start;
            }
            _resourceId = RowField.Get(row, m.ResourceId);
            _subject = RowField.ToText(RowField.Get(row, m.Subject));
            _description = RowField.ToText(RowField.Get(row, m.Description));
            _location = RowField.ToText(RowField.Get(row, m.Location));
            _labelKey = RowField.Get(row, m.Label);
            _statusKey = RowField.Get(row, m.Status);
            var allDay = RowField.Get(row, m.AllDay);
            AllDay = allDay is bool b && b;
        }

        internal void Save(AppointmentMappingInfo m)
        {
            RowField.Set(RowHandle, m.Start, _start);
            RowField.Set(RowHandle, m.End, _end);
            RowField.Set(RowHandle, m.ResourceId, _resourceId);
            RowField.Set(RowHandle, m.Subject, _subject);
            RowField.Set(RowHandle, m.Description, _description);
            RowField.Set(RowHandle, m.Location, _location);
            RowField.Set(RowHandle, m.Label, _labelKey);
            RowField.Set(RowHandle, m.Status, _statusKey);
            RowField.Set(RowHandle, m.AllDay, AllDay);
        }

        /// <summary>
        /// The property setters call this and write straight into the bound row, raising neither
        /// AppointmentChanging nor AppointmentsChanged, whereas the library raises both when an
        /// appointment property changes and lets a handler cancel the change.
        /// </summary>
        private void Write(Func<AppointmentMappingInfo, string> field, object value)
        {
            if (RowHandle != null && Owner != null)
            {
                RowField.Set(RowHandle, field(Owner.Mappings), value);
            }
        }
    }

    public class SchedulerResource : IPersistentObject
    {
        public static readonly SchedulerResource Empty = new SchedulerResource();

        public object Id { get; internal set; }
        public string Caption { get; internal set; }
        public Color Color { get; internal set; }
        public object RowHandle { get; internal set; }

        public object GetRow(ISchedulerStorageBase storage) { return RowHandle; }
        public object GetSourceObject(ISchedulerStorageBase storage) { return RowHandle; }
    }

    public class AppointmentBaseCollection : PersistentObjectCollection, IEnumerable<Appointment>
    {
        public AppointmentBaseCollection() { }
        public AppointmentBaseCollection(IEnumerable<Appointment> items) { Items.AddRange(items); }

        public new Appointment this[int index] { get { return (Appointment)Items[index]; } }
        public void Add(Appointment apt) { Items.Add(apt); }
        public bool Remove(Appointment apt) { return Items.Remove(apt); }
        public bool Contains(Appointment apt) { return Items.Contains(apt); }
        public void Clear() { Items.Clear(); }
        public void RemoveAll(Predicate<Appointment> match) { Items.RemoveAll(i => match((Appointment)i)); }
        public IEnumerator<Appointment> GetEnumerator() { return Items.Cast<Appointment>().GetEnumerator(); }
    }

    public class AppointmentMappingInfo
    {
        public string AppointmentId { get; set; }
        public string Start { get; set; }
        public string End { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string ResourceId { get; set; }
        public string AllDay { get; set; }
        public string Label { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
    }

    public class ResourceMappingInfo
    {
        public string Id { get; set; }
        public string Caption { get; set; }
        public string Color { get; set; }
    }

    public interface IAppointmentStatus
    {
        AppointmentStatusType Type { get; set; }
        Brush Brush { get; }
    }

    public class AppointmentStatus : IAppointmentStatus
    {
        public string DisplayName { get; set; }
        public AppointmentStatusType Type { get; set; }
        public Brush Brush { get; private set; }
        public void SetBrush(Brush brush) { Brush = brush; }
    }

    public static class AppointmentStatusExtension
    {
        public static void SetBrush(this IAppointmentStatus status, Brush brush)
        {
            if (status is AppointmentStatus s)
            {
                s.SetBrush(brush);
            }
        }
    }

    public class AppointmentStatusCollection : List<AppointmentStatus>
    {
        public AppointmentStatus CreateNewStatus(string displayName) { return new AppointmentStatus { DisplayName = displayName }; }
    }

    public class AppointmentDataStorage : IEnumerable<Appointment>
    {
        private object _dataSource;
        internal readonly List<Appointment> Items = new List<Appointment>();
        internal SchedulerDataStorage Storage;

        public AppointmentMappingInfo Mappings { get; } = new AppointmentMappingInfo();
        /// <summary>
        /// Statuses starts empty here, whereas the library's appointment storage comes with its
        /// standard statuses, such as Free, Busy and Out of Office.
        /// </summary>
        public AppointmentStatusCollection Statuses { get; } = new AppointmentStatusCollection();
        /// <summary>
        /// AutoReload is only stored: the list is read again only when DataSource is set, whereas
        /// the library with AutoReload on reloads when the bound list reports a change.
        /// </summary>
        public bool AutoReload { get; set; }
        public int Count { get { return Items.Count; } }
        public Appointment this[int index] { get { return Items[index]; } }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Reload(); }
        }

        internal void Reload()
        {
            Items.Clear();
            foreach (var row in RowField.Rows(_dataSource))
            {
                var apt = new Appointment { Owner = this };
                apt.Load(row, Mappings);
                Items.Add(apt);
            }
            Storage?.OnDataChanged();
        }

        public void Add(Appointment apt)
        {
            apt.Owner = this;
            // A new appointment becomes a new row of the bound list, of the list's item type.
            if (apt.RowHandle == null && ListBindingHelper.GetList(_dataSource) is IList list && !list.IsFixedSize)
            {
                apt.RowHandle = Activator.CreateInstance(ListBindingHelper.GetListItemType(_dataSource));
                apt.Save(Mappings);
                list.Add(apt.RowHandle);
            }
            Items.Add(apt);
            Storage?.OnInserted(apt);
        }

        /// <summary>
        /// Only the in-memory item is removed and its row stays in the bound data source, whereas
        /// the library also deletes the appointment's row from it.
        /// </summary>
        public bool Remove(Appointment apt)
        {
            if (Storage != null && !Storage.OnDeleting(apt))
            {
                return false;
            }
            var done = Items.Remove(apt);
            if (done)
            {
                Storage?.OnDeleted(apt);
            }
            return done;
        }

        public Appointment GetAppointmentById(object id)
        {
            return Items.FirstOrDefault(a => a.Id != null && (Equals(a.Id, id) || string.Equals(Convert.ToString(a.Id), Convert.ToString(id))));
        }

        public IEnumerator<Appointment> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class AppointmentStorage : AppointmentDataStorage
    {
    }

    public class ResourceDataStorage : IEnumerable<SchedulerResource>
    {
        private object _dataSource;
        internal readonly List<SchedulerResource> Items = new List<SchedulerResource>();
        internal SchedulerDataStorage Storage;

        public ResourceMappingInfo Mappings { get; } = new ResourceMappingInfo();
        /// <summary>
        /// Reload below ignores ColorSaving, taking a Color as it is and an int as ARGB, whereas
        /// the library decodes a stored color according to ColorSaving.
        /// </summary>
        public DXColorSavingType ColorSaving { get; set; }
        public bool AutoReload { get; set; }
        public int Count { get { return Items.Count; } }
        public SchedulerResource this[int index] { get { return Items[index]; } }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Reload(); }
        }

        internal void Reload()
        {
            Items.Clear();
            foreach (var row in RowField.Rows(_dataSource))
            {
                var color = RowField.Get(row, Mappings.Color);
                Items.Add(new SchedulerResource
                {
                    RowHandle = row,
                    Id = RowField.Get(row, Mappings.Id),
                    Caption = RowField.ToText(RowField.Get(row, Mappings.Caption)),
                    Color = color is Color c ? c : color is int argb ? Color.FromArgb(argb) : Color.Empty
                });
            }
            Storage?.OnDataChanged();
        }

        public SchedulerResource GetResourceById(object id)
        {
            return Items.FirstOrDefault(r => Equals(r.Id, id) || string.Equals(Convert.ToString(r.Id), Convert.ToString(id))) ?? SchedulerResource.Empty;
        }

        public IEnumerator<SchedulerResource> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ResourceStorage : ResourceDataStorage
    {
    }

    public class AppointmentDependencyDataStorage
    {
        public bool AutoReload { get; set; }
    }

    public class SchedulerDataStorage : Component, ISchedulerStorageBase, ISupportInitialize
    {
        public SchedulerDataStorage() : this(null) { }

        public SchedulerDataStorage(IContainer container) : this(container, new AppointmentDataStorage(), new ResourceDataStorage()) { }

        protected SchedulerDataStorage(IContainer container, AppointmentDataStorage appointments, ResourceDataStorage resources)
        {
            container?.Add(this);
            Appointments = appointments;
            Resources = resources;
            appointments.Storage = this;
            resources.Storage = this;
        }

        public AppointmentDataStorage Appointments { get; }
        public ResourceDataStorage Resources { get; }
        public AppointmentDependencyDataStorage AppointmentDependencies { get; } = new AppointmentDependencyDataStorage();

        public event PersistentObjectsEventHandler AppointmentsChanged;
        public event PersistentObjectsEventHandler AppointmentsInserted;
        public event PersistentObjectsEventHandler AppointmentsDeleted;
        public event PersistentObjectCancelEventHandler AppointmentChanging;
        public event PersistentObjectCancelEventHandler AppointmentDeleting;

        internal event EventHandler DataChanged;

        public Appointment CreateAppointment(AppointmentType type) { return new Appointment(type) { Owner = Appointments }; }

        public void BeginInit() { }
        public void EndInit() { }

        internal void OnDataChanged() { DataChanged?.Invoke(this, EventArgs.Empty); }

        internal bool OnChanging(Appointment apt)
        {
            var e = new PersistentObjectCancelEventArgs(apt);
            AppointmentChanging?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void OnChanged(Appointment apt)
        {
            AppointmentsChanged?.Invoke(this, new PersistentObjectsEventArgs(new AppointmentBaseCollection { apt }));
            OnDataChanged();
        }

        internal void OnInserted(Appointment apt)
        {
            AppointmentsInserted?.Invoke(this, new PersistentObjectsEventArgs(new AppointmentBaseCollection { apt }));
            OnDataChanged();
        }

        internal bool OnDeleting(Appointment apt)
        {
            var e = new PersistentObjectCancelEventArgs(apt);
            AppointmentDeleting?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void OnDeleted(Appointment apt)
        {
            AppointmentsDeleted?.Invoke(this, new PersistentObjectsEventArgs(new AppointmentBaseCollection { apt }));
            OnDataChanged();
        }
    }

    public class SchedulerStorage : SchedulerDataStorage
    {
        public SchedulerStorage() : this(null) { }
        public SchedulerStorage(IContainer container) : base(container, new AppointmentStorage(), new ResourceStorage()) { }

        public new AppointmentStorage Appointments { get { return (AppointmentStorage)base.Appointments; } }
        public new ResourceStorage Resources { get { return (ResourceStorage)base.Resources; } }
    }

    public class SchedulerDragData
    {
        public SchedulerDragData(AppointmentBaseCollection appointments, int primaryAppointmentIndex)
        {
            Appointments = appointments;
            PrimaryAppointment = appointments.Count > primaryAppointmentIndex ? appointments[primaryAppointmentIndex] : null;
        }

        public AppointmentBaseCollection Appointments { get; }
        public Appointment PrimaryAppointment { get; }
    }
}
