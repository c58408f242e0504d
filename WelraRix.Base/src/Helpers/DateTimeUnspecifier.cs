/*
 * Walks an object's public properties by reflection and sets the Kind of each DateTime it reaches
 * to Unspecified, keeping the clock value. Class-typed property values and class items of IList
 * properties are walked recursively, and DateTime items of lists are replaced in place. DataSet
 * and DataTable properties go to ConvertDataTable, which changes the DateTimeMode of their
 * DateTime columns rather than the cell values.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Data;


namespace WelraRix.Base.Helpers
{
    public class DateTimeUnspecifier
    {

        /// <summary>
        /// Recursively converts all DateTime items to specify kind unspecified.
        /// </summary>
        /// <param name="obj"></param>
        public void ConvertDateTime(object obj)
        {
            if (obj == null) return;

            Type type = obj.GetType();
            // Strings hold no DateTime values, so the walk stops at them here, as it does for
            // nested string values and list items below.
            if (type.Equals(typeof(string))) return;

            foreach (PropertyInfo prop in type.GetProperties())
            {
                // Indexers are skipped because GetValue with a null index list cannot read them.
                if (prop.GetIndexParameters().Length > 0) continue;
                object subObject = prop.GetValue(obj, null);

                if (subObject != null)
                {
                    if (subObject is string) continue;
                    if (subObject is System.Collections.IList)
                    {
                        var asList = (IList)subObject;
                        for (int i = 0; i < asList.Count; i++)
                        {
                            var anItem = asList[i];
                            if (anItem == null) continue;
                            if (anItem.GetType().Equals(typeof(string))) continue;

                            if (anItem.GetType().IsClass)
                            {
                                ConvertDateTime(anItem);
                            }
                            else if (anItem.GetType().Equals(typeof(DateTime)))
                            {
                                // DateTime is a value type, so the changed copy must be written
                                // back through the list indexer; a Utc 10:00 item becomes 10:00
                                // with Kind Unspecified.
                                asList[i] = DateTime.SpecifyKind((DateTime)anItem, DateTimeKind.Unspecified);
                            }
                        }
                    }
                    else if (subObject is System.Data.DataSet)
                    {
                        foreach (System.Data.DataTable dt in ((System.Data.DataSet)subObject).Tables)
                        {
                            ConvertDataTable(dt);
                        }
                    }
                    else if (subObject is System.Data.DataTable)
                    {
                        var dt = (System.Data.DataTable)subObject;
                        ConvertDataTable(dt);
                    }
                    else if (prop.PropertyType == typeof(DateTime))
                    {
                        prop.SetValue(obj, DateTime.SpecifyKind((DateTime)subObject, DateTimeKind.Unspecified), null);
                    }
                    else if (subObject.GetType().IsClass)
                    {
                        // Class values recurse, as class items of a list do.
                        ConvertDateTime(subObject);
                    }
                }
            }
        }

        /// <summary>
        /// just turn off the dateTimeMode for all columns in the datatable
        /// </summary>
        /// <param name="dt"></param>
        public void ConvertDataTable(System.Data.DataTable dt)
        {
            List<DataColumn> lRemoveColumns = new List<DataColumn>();
            foreach (System.Data.DataColumn dc in dt.Columns)
            {
                if (dc.DataType.Equals(typeof(DateTime)))
                {
                    // Only the column's DateTimeMode is set; no row value is read or assigned in
                    // this loop.
                    dc.DateTimeMode = DataSetDateTime.Unspecified;
                    lRemoveColumns.Add(dc);
                }
            }
        }
    }
}
