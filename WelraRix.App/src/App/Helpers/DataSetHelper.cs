using WelraRix.App.App_API.DynamicForms;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using static WelraRix.Server.Database.BusinessObjects.DynamicFormsBO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;

namespace WelraRix.App.Helpers {
	class DataSetHelper {
		/// <summary>
		/// Lists one line per column whose original and current values differ. A null view gives an
		/// empty string. The row needs an original version, which added rows do not have.
		/// </summary>
		public static string DataChangesSummary(DataRowView drv) {
			var s = new StringBuilder();
			if (drv != null) {
				var row = drv.Row;
				foreach (DataColumn col in row.Table.Columns) {
					var original = row[col, DataRowVersion.Original];
					var current = row[col];
					if (!original.Equals(current))
						s.AppendLine($"{col.ColumnName} \t {original} => {current}");
				}
			}
			return s.ToString();
		}

		/// <summary>
		/// Yields one PatchData per changed field, taken from Modified rows only; added and deleted
		/// rows are skipped. The key column must hold an int, or the cast throws.
		/// </summary>
		public static List<PatchData> GetDataTableChanges(DataTable dataTable, string keyFieldName) {
			List<PatchData> data = new List<PatchData>();
			foreach (DataRow row in dataTable.Rows) {
				if (row.RowState == DataRowState.Modified) {
					int keyValue = (int)row[keyFieldName];
					foreach (DataColumn col in dataTable.Columns) {
						string colName = col.ColumnName;
						//ignore the PrimaryKey, NxID and NxGuid columns
						if (!colName._Same("PrimaryKey", true) && !colName._Same("NxID", true) && !colName._Same("NxGuid", true)) {
							var original = row[col, DataRowVersion.Original];
							var current = row[col];
							// DBNull is treated as an empty string on both sides, so a change
							// between null and "" is not reported.
							if (original == DBNull.Value) original = "";
							if (current == DBNull.Value) current = "";
							if (!current.Equals(original)) {
								var change = new PatchData {
									TableName = StringEx.FirstWithValue(col.Namespace, dataTable.TableName),
									PrimaryKey = keyValue,
									FieldName = colName,
									OldValue = StringEx.ToString(original),
									NewValue = StringEx.ToString(current)
								};
								// The table name comes from the column namespace when set,
								// otherwise from the table. A "Table." prefix is stripped from the
								// field name.
								change.FieldName = change.FieldName._Replace(change.TableName + ".", "");
								data.Add(change);
							}
						}
					}
				}
			}
			return data;
		}

		//This takes an existing data table - maybe one retrieved from the server as a "list" and tries to turn it into a datatable that is bound to the Meta Definition
		//In other-words ... the exising Should match the new one expect the new one will be dynamic because it was created from our DynamicForms
		public static DataTable UpdateDatatableFromDynamicFormModel(DataTable dataTable, DynamicFormModel metaDef) {
			DataTable newTable = new DataTable(metaDef.ObjectName);
			//Create the columns first
			foreach (DynamicFormModel.FieldDef def in metaDef.Fields.Where(p => !p.Attributes._Contains("X")).OrderBy(p => p.ListOrder)) {
				var dataColumn = new DataColumn(def.FieldName, def.DataType);
				if (def.DataType == typeof(string)) dataColumn.MaxLength = def.Length;
				dataColumn.Namespace = def.NameSpace;
				newTable.Columns.Add(dataColumn);
			}

			//Can import them now the columns are created
			foreach (DataRow row in dataTable.Rows) {
				newTable.ImportRow(row);
			}

			//Dont see the imports
			newTable.AcceptChanges();
			return newTable;
		}

		//This takes an existing list of items ... which is just a List of some BO and tries to turn it into a datatable that is bound to the Meta Definition

		public static DataTable ListToDataTable<T>(List<T> items, DynamicFormModel metaDef) {
			//This is a "dynamically" created DataTable that will be bound to the DataModelDefinition
			DataTable newTable = new DataTable(metaDef.ObjectName);
			//We have to use Reflection here so we will know which fields and what order they are in
			PropertyInfo[] itemProperties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

			//For Reflection we need to Map the FieldName to the Property Name as they may not be the same
			var propertyMap = new Dictionary<string, PropertyInfo>();

			// Only public instance properties whose names match a field, ignoring case, become
			// columns. They come in property order, not ListOrder, and a field with no matching
			// property gets no column.
			foreach (var prop in itemProperties) {
				//Use the meta data definition to create the Column and the matching Mapping
				var f = metaDef.Fields.Where(p => p.FieldName._Same(prop.Name, true)).FirstOrDefault();
				if (f != null) {
					var dataColumn = new DataColumn(f.FieldName, f.DataType);
					if (f.DataType == typeof(string)) dataColumn.MaxLength = f.Length;
					dataColumn.Namespace = f.NameSpace;
					newTable.Columns.Add(dataColumn);
					propertyMap.Add(f.FieldName, prop);
				}
			}

			//And we can Add them now the Table and Map is created
			foreach (var itm in items) {
				var row = newTable.NewRow();

				foreach (var m in propertyMap) {
					var itemProp = m.Value;
					row[m.Key] = itemProp.GetValue(itm, null);
				}
				newTable.Rows.Add(row);
			}

			// Rows start Unchanged, so only later edits count as changes.
			newTable.AcceptChanges();
			return newTable;
		}
	}
}
