using WelraRix.App.App_API.DynamicForms;
using WelraRix.Base.Extensions;

using System;
using System.Data;
using System.Linq;

namespace WelraRix.App.Forms.Dynamic.Helpers
{
    public class DynamicDataTableHelper
    {
        /// <summary>
        /// Returns a child table from the dynamic model's Objects collection. Used for
        /// the detail grids on dynamic forms. Columns are only added for the
        /// DynamicFormModel.FieldDefs that have the "C" atribute set and can thus be
        /// lisrted by the TGui-based grid controller.
        /// 
        /// Additionally, a hidden primary key column is also added.
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static DataTable ChildDataTableFromDynamicModed(DynamicFormModel model)
        {
            var table = new DataTable(model.ObjectName);
            
            // Only fields with C in Attributes become columns, in ListOrder. With none, the table
            // holds only PrimaryKey. Duplicate FieldNames make Add throw.
            var lstColumns = model.Fields
                .Where(p => p.FlagText._Contains("C"))
                .OrderBy(p => p.ListOrder);
            foreach (var column in lstColumns)
            {
                var dataColumn = new DataColumn(column.FieldName, column.DataType);
                // Only string columns get MaxLength from the field's Length.
                if (column.DataType == typeof(string))
                {
                    dataColumn.MaxLength = column.Length;
                }

                table.Columns.Add(dataColumn);
            }
            // A field already named PrimaryKey keeps its own type rather than causing a
            // duplicate-name error.
            if (!table.Columns.Contains("PrimaryKey"))
            {
                // This is a plain column; it is not set as the table's primary key.
                var primaryKeyColumn = new DataColumn("PrimaryKey", typeof(Int32));
                table.Columns.Add(primaryKeyColumn);
            }
            
            return table;
        }

    }
}
