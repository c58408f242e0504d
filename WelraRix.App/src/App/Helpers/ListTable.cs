/*
 * Exposes a List<T> as a DataTable whose columns mirror T's browsable, writable properties, so
 * edits made through the table are written back onto the objects. The constructor first collects
 * the properties, then builds the schema, loads one row per item and only then subscribes to table
 * events, so loading never triggers the write-back handlers. Each row carries its object in a
 * hidden column. The first edit to a row stores a snapshot in a second hidden column. Rows created
 * through the table get a fresh T and are appended to the source list once added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Helpers
{
    public sealed class ListTable<T> where T : class, new()
    {
        public DataTable DataTable { get; }
        private readonly Dictionary<string, PropertyDescriptor> _dictColNameProp;
        private readonly List<T> _source;

        private const string ObjColName = "__object";
        private const string OrigColName = "__original";

        public ListTable(List<T> source)
        {
            var props = TypeDescriptor.GetProperties(typeof(T))
                .Cast<PropertyDescriptor>()
                .Where(p => p.IsBrowsable && !p.IsReadOnly)
                .ToArray();

            // Keyed by property name with ordinal comparison; the same names are used as column
            // names, which is how the change handler finds the property for an edited column.
            _dictColNameProp = props.ToDictionary(p => p.Name, p => p, StringComparer.Ordinal);
            // The list is kept by reference so rows added to the table can be appended to it.
            _source = source;
            DataTable = BuildSchema();
            LoadData(source);
            WireEvents();
        }

        private DataTable BuildSchema()
        {
            var dt = new DataTable(typeof(T).Name);

            foreach (var pd in _dictColNameProp.Values)
            {
                var info = GetColumnType(pd.PropertyType);
                var col = new DataColumn(pd.Name, info.ColType)
                {
                    AllowDBNull = info.AllowNull
                };
                dt.Columns.Add(col);
            }

            // Hidden columns hold the bound object and its first-edit snapshot; the change handler
            // ignores hidden columns, which also keeps its own write to the snapshot column from
            // re-entering it.
            var objCol = new DataColumn(ObjColName, typeof(T)) { AllowDBNull = true, Caption = ObjColName };
            objCol.ColumnMapping = MappingType.Hidden;
            dt.Columns.Add(objCol);

            var origCol = new DataColumn(OrigColName, typeof(T)) { AllowDBNull = true, Caption = OrigColName };
            origCol.ColumnMapping = MappingType.Hidden;
            dt.Columns.Add(origCol);

            return dt;
        }

        /// <summary>
        /// Maps a property type to a column type, for example int? gives int with nulls allowed,
        /// string gives string with nulls allowed, and int gives int with nulls refused.
        /// </summary>
        private static ColumnTypeInfo GetColumnType(Type t)
        {
            Type underlying = Nullable.GetUnderlyingType(t);
            if (underlying != null)
                return new ColumnTypeInfo(underlying, allowNull: true);
            if (!t.IsValueType)
                return new ColumnTypeInfo(t, allowNull: true);
            return new ColumnTypeInfo(t, allowNull: false);
        }

        private void LoadData(List<T> source)
        {
            foreach (var item in source)
            {
                var row = DataTable.NewRow();
                foreach (var pd in _dictColNameProp.Values)
                {
                    // Null property values become DBNull, the table's representation of a missing
                    // value.
                    var val = pd.GetValue(item) ?? DBNull.Value;
                    row[pd.Name] = val;
                }
                row[ObjColName] = item;
                DataTable.Rows.Add(row);
            }
            // Marks every loaded row Unchanged so only later edits show as modified.
            DataTable.AcceptChanges();
        }

        private void WireEvents()
        {
            DataTable.ColumnChanging += Table_ColumnChanging;
            DataTable.ColumnChanged += Table_ColumnChanged;
            DataTable.RowChanging += Table_RowChanging;
            DataTable.RowChanged += Table_RowChanged;
            DataTable.RowDeleting += Table_RowDeleting;
            DataTable.TableNewRow += Table_TableNewRow;
        }

        /// <summary>
        /// Runs for each NewRow call after wiring; seeds the row with a new T's defaults and binds
        /// that instance.
        /// </summary>
        private void Table_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            var record = new T();
            foreach (var pd in _dictColNameProp.Values)
                e.Row[pd.Name] = pd.GetValue(record) ?? DBNull.Value;
            e.Row[ObjColName] = record;
        }

        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add)
            {
                // Only Add actions are handled; Contains stops an object already in the list from
                // being appended twice.
                T obj = e.Row[ObjColName] as T;
                if (obj != null && !_source.Contains(obj))
                    _source.Add(obj);
            }
        }

        private void Table_RowChanging(object sender, DataRowChangeEventArgs e)
        {
            
        }

        private void Table_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
        }

        private void Table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            
        }

        private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnMapping == MappingType.Hidden) return;

            if (!(e.Row[ObjColName] is T item)) return;

            // Set only while the snapshot column is still empty, so it keeps the state from before
            // the first edit and later edits leave it unchanged.
            if (!(e.Row[OrigColName] is T))
                e.Row[OrigColName] = item._Clone();

            if (!_dictColNameProp.TryGetValue(e.Column.ColumnName, out var pd)) return;

            // DBNull is turned back into null before being assigned to the property.
            var newVal = e.Row.IsNull(e.Column) ? null : e.Row[e.Column];

            newVal = ConvertIfNeeded(newVal, pd.PropertyType);

            pd.SetValue(item, newVal);
        }

        /// <summary>
        /// Coerces a cell value to the property type, unwrapping Nullable first; for example a long
        /// 5 headed for an int? property becomes int 5 through Convert.ChangeType, while values
        /// that are not IConvertible are returned unchanged.
        /// </summary>
        private static object ConvertIfNeeded(object value, Type targetType)
        {
            if (value == null) return null;

            var underlyingType = Nullable.GetUnderlyingType(targetType) ?? targetType;

            if (underlyingType.IsInstanceOfType(value)) return value;

            if (value is IConvertible)
            {
                return Convert.ChangeType(value, underlyingType);
            }
            return value;
        }
    }
    /// <summary>
    /// Pairs a column's storage type with whether it accepts DBNull; a null type is rejected.
    /// </summary>
    public sealed class ColumnTypeInfo
    {
        public Type ColType { get; }
        public bool AllowNull { get; }

        public ColumnTypeInfo(Type colType, bool allowNull)
        {
            if (colType == null) throw new ArgumentNullException(nameof(colType));
            ColType = colType;
            AllowNull = allowNull;
        }
    }
}
