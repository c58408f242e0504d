/*
 * Binds a dynamic form's editors to a BindingSource over a DataTable, builds that table from the
 * form model, fills default values and flags empty required fields. CollectAllControls walks the
 * control tree depth first. BindControls keeps controls prefixed "ui_" or "HeaderLabel" and reads
 * each one's Tag as a FieldDef. It binds a control only when the field's parent model ObjectName
 * matches the table name, which TempDataTable sets from ObjectName.
 */
using WelraRix.App.App_API.DynamicForms;
using WelraRix.Base.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WelraRix.App.Forms.Dynamic.Helpers
{
	class DynamicBindingHelper
	{
		public static void BindControls(Control parent, BindingSource bs)
		{
			var controls = CollectAllControls(parent);
			var dt = (DataTable)bs.DataSource;
			foreach (var ctrl in controls)
				if (ctrl.Name.StartsWith("ui_") || ctrl.Name.StartsWith("HeaderLabel"))
				{
					// CheckEdit binds Checked, LabelControl binds Text, and every other editor
					// binds EditValue.
					var ctrlType = "EditValue";
					if (ctrl is CheckEdit)
						ctrlType = "Checked";
					if (ctrl is LabelControl)
						ctrlType = "Text";
					// A prefixed control whose Tag is not a FieldDef throws here or on the next
					// line.
					var fieldDef = (DynamicFormModel.FieldDef)ctrl.Tag;
					if (((DynamicFormModel)fieldDef.ParentObject).ObjectName._Same(dt.TableName, true))
						ctrl.DataBindings.Add(new Binding(ctrlType, bs, fieldDef.FieldName, true));
				}
		}

		public static void SetDefaults(DynamicFormModel formModel, DataRow row)
		{
			foreach (var fld in formModel.Fields.Where(p => p.HasDefault))
			{
				var val = fld.DefaultValue;
				// A null default leaves the column's current value.
				if (val != null)
					row[fld.FieldName] = val;
			}
		}

		public static List<Control> CollectAllControls(Control parent)
		{
			var list = new List<Control>();
			CollectAllControls(list, parent);
			return list;
		}

		public static void CollectAllControls(List<Control> controlList, Control parent)
		{
			foreach (Control ctrl in parent.Controls)
			{
				if (ctrl.Name._HasValue())
					controlList.Add(ctrl);
				// It recurses into unnamed containers too, so the named controls inside them are
				// still found.
				CollectAllControls(controlList, ctrl);
			}
		}

		public static DataTable TempDataTable(DynamicFormModel layout)
		{
			var dt = new DataTable(layout.ObjectName);
			foreach (var fld in layout.Fields)
				dt.Columns.Add(fld.FieldName, fld.DataType);
			return dt;
		}

		public static void CheckDatatableRow(DataTable table, DataRow row, DynamicFormModel model)
		{
			foreach (DataColumn col in table.Columns)
				CheckRowValue(row, col, model);
		}

		private static void CheckRowValue(DataRow row, DataColumn col, DynamicFormModel model)
		{
			var fldName = col.ColumnName;
			// Single throws unless exactly one field definition matches the column.
			var fldDef = model.Fields.Where(p => p.FieldName._Same(fldName, true)).Single();
			if (fldDef.Required)
			{
				// DBNull gives an empty string, so a null counts as missing; an empty error text
				// clears the mark.
				if (string.IsNullOrEmpty(row[col].ToString()))
					row.SetColumnError(fldName, "Value required");
				else
					row.SetColumnError(fldName, "");
			}
		}
	}
}
