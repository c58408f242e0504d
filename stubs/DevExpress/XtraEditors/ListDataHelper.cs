// Stand-in for DevExpress.XtraEditors (not served here): reads rows and fields of a data source (a list, a
// BindingSource, a DataTable) for the lookup and list editors.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    internal static class ListDataHelper
    {
        public static IList GetList(object dataSource)
        {
            if (dataSource == null)
            {
                return null;
            }
            object list = ListBindingHelper.GetList(dataSource);
            var il = list as IList;
            if (il != null)
            {
                return il;
            }
            var en = list as IEnumerable;
            if (en != null)
            {
                var al = new ArrayList();
                foreach (var o in en)
                {
                    al.Add(o);
                }
                return al;
            }
            return null;
        }

        public static object GetFieldValue(object dataSource, object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field))
            {
                return row;
            }
            return GetFieldValue(FindProperty(dataSource, row, field), row);
        }

        public static object GetFieldValue(PropertyDescriptor pd, object row)
        {
            if (pd == null || row == null)
            {
                return null;
            }
            object v = pd.GetValue(row);
            return v is DBNull ? null : v;
        }

        // The descriptor of a field of the source's rows; null when the rows have no such field.
        public static PropertyDescriptor FindProperty(object dataSource, object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field))
            {
                return null;
            }
            PropertyDescriptor pd = null;
            try
            {
                pd = ListBindingHelper.GetListItemProperties(dataSource ?? row).Find(field, true);
            }
            catch (ArgumentException)
            {
            }
            if (pd == null || !pd.ComponentType.IsInstanceOfType(row) && !(row is ICustomTypeDescriptor))
            {
                pd = TypeDescriptor.GetProperties(row).Find(field, true);
            }
            return pd;
        }

        // The row whose key field equals the value, comparing numbers by value whatever their type.
        public static object FindRow(object dataSource, string keyField, object key, out int index)
        {
            index = -1;
            IList list = GetList(dataSource);
            if (list == null || key == null)
            {
                return null;
            }
            PropertyDescriptor pd = null;
            bool whole = string.IsNullOrEmpty(keyField);
            for (int i = 0; i < list.Count; i++)
            {
                object row = list[i];
                if (row == null)
                {
                    continue;
                }
                if (!whole && (pd == null || !pd.ComponentType.IsInstanceOfType(row) && !(row is ICustomTypeDescriptor)))
                {
                    pd = FindProperty(dataSource, row, keyField);
                }
                object value = whole ? row : pd == null ? null : GetFieldValue(pd, row);
                if (ValuesEqual(value, key))
                {
                    index = i;
                    return row;
                }
            }
            return null;
        }

        public static bool ValuesEqual(object a, object b)
        {
            if (a is DBNull)
            {
                a = null;
            }
            if (b is DBNull)
            {
                b = null;
            }
            if (Equals(a, b))
            {
                return true;
            }
            if (a == null || b == null)
            {
                return false;
            }
            if (IsNumber(a) && IsNumber(b))
            {
                try
                {
                    return Convert.ToDecimal(a) == Convert.ToDecimal(b);
                }
                catch (OverflowException)
                {
                    return false;
                }
            }
            if (a.GetType().IsEnum || b.GetType().IsEnum)
            {
                try
                {
                    return Convert.ToInt64(a) == Convert.ToInt64(b);
                }
                catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
                {
                    return string.Equals(a.ToString(), b.ToString(), StringComparison.Ordinal);
                }
            }
            return false;
        }

        private static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float || v is uint || v is ulong || v is ushort || v is sbyte;
        }
    }
}
