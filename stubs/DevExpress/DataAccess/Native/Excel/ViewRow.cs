// Stand-in for DevExpress.DataAccess.Native.Excel (not served here): the rows an ExcelDataSource reads, with a
// property per worksheet column so that bindings and grids can read them by name.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.DataAccess.Native.Excel
{
    public class ViewRow : ICustomTypeDescriptor
    {
        private readonly ViewRowList owner;
        private readonly object[] values;

        internal ViewRow(ViewRowList owner, int index, object[] values)
        {
            this.owner = owner;
            Index = index;
            this.values = values;
        }

        public int Index { get; }

        public object this[int column]
        {
            get { return values[column]; }
            set { values[column] = value; }
        }

        public object this[string column]
        {
            get { return values[owner.IndexOf(column)]; }
            set { values[owner.IndexOf(column)] = value; }
        }

        public AttributeCollection GetAttributes() { return AttributeCollection.Empty; }
        public string GetClassName() { return nameof(ViewRow); }
        public string GetComponentName() { return null; }
        public TypeConverter GetConverter() { return null; }
        public EventDescriptor GetDefaultEvent() { return null; }
        public PropertyDescriptor GetDefaultProperty() { return null; }
        public object GetEditor(Type editorBaseType) { return null; }
        public EventDescriptorCollection GetEvents() { return EventDescriptorCollection.Empty; }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
        public PropertyDescriptorCollection GetProperties() { return owner.GetItemProperties(null); }
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return owner.GetItemProperties(null); }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
    }

    public class ViewRowList : List<ViewRow>, ITypedList
    {
        private readonly string[] names;
        private readonly PropertyDescriptorCollection properties;

        internal ViewRowList(string[] names, Type[] types)
        {
            this.names = names;
            var list = new PropertyDescriptor[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                list[i] = new ColumnDescriptor(names[i], i, types[i]);
            }
            properties = new PropertyDescriptorCollection(list);
        }

        internal int IndexOf(string name)
        {
            int i = Array.FindIndex(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
            {
                throw new ArgumentException("No column named '" + name + "'.", nameof(name));
            }
            return i;
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return properties;
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return "";
        }

        private class ColumnDescriptor : PropertyDescriptor
        {
            private readonly int column;
            private readonly Type type;

            public ColumnDescriptor(string name, int column, Type type)
                : base(name, null)
            {
                this.column = column;
                this.type = type;
            }

            public override Type ComponentType { get { return typeof(ViewRow); } }
            public override bool IsReadOnly { get { return false; } }
            public override Type PropertyType { get { return type; } }
            public override bool CanResetValue(object component) { return false; }
            public override object GetValue(object component) { return ((ViewRow)component)[column]; }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { ((ViewRow)component)[column] = value; OnValueChanged(component, EventArgs.Empty); }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }
}
