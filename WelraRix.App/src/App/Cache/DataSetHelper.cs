/*
 * Turns the pending row changes of a cached DataTable into ClientDataChange DTOs to send to the
 * server. GenerateChangeDTOs first picks the sendable columns through IsValidDataColumn. It then
 * walks each changed row and fills a DTO with the insert, delete or update helper according to row
 * state. A Modified row whose negative key is in InsertedKeys goes as an insert. Column 0 is
 * treated as the integer primary key throughout, and each row that yields a DTO is accepted at
 * once, so the table marks what has been handed over.
 */
using WelraRix.Base.Extensions;
using WelraRix.DTO.System;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace WelraRix.App.Cache
{
    class DatasetHelper
    {
        /// <summary>
        /// Returns DTOs in row order; rows that produce none stay pending. InsertedKeys is only
        /// read for Modified rows with a negative key, and must not be null then.
        /// </summary>
        public List<DatabaseChangeDTO.ClientDataChange> GenerateChangeDTOs(DataTable dt, HashSet<int> InsertedKeys)
        {
            List<DatabaseChangeDTO.ClientDataChange> changeDtos = new List<DatabaseChangeDTO.ClientDataChange>();            

            // Identify valid DataColumns - used to construct DTO
            List<DataColumn> validDataColumns = new List<DataColumn>();
            // Columns are filtered once per table and every DTO uses the same list, so a column
            // left out here is never sent for any row.
            foreach (DataColumn dataCol in dt.Columns)
            {
                if (IsValidDataColumn(dataCol))
                {
                    validDataColumns.Add(dataCol);
                }
            }
            
            // The changed rows are copied to a list first because AcceptChanges below alters row
            // state and removes deleted rows from the table, which would upset a live enumeration.
            var dtChanges = dt.AsEnumerable().Where(dr1 => dr1.RowState != DataRowState.Unchanged).ToList();    
            foreach (var dr in dtChanges)
            {
                DatabaseChangeDTO.ClientDataChange change = new DatabaseChangeDTO.ClientDataChange();
                // The name loses any semicolons and is then cut by TextBefore("_") before being
                // sent.
                change.TableName = dt.TableName.Replace(";", "").TextBefore("_");
                // The key column's name comes from column 0, the same column IsValidDataColumn
                // leaves out of the field lists.
                change.PrimaryKeyFieldName = dt.Columns[0].ColumnName;
                // Invalid marks a DTO no helper filled; the insert and delete helpers always set
                // an action, so only an update can leave it Invalid.
                change.Action = DTO.System.AppBaseDTO.DbAction.Invalid;

                switch (dr.RowState)
                {
                    case DataRowState.Added:
                        SetInsertClientDataChange(dr, validDataColumns, change);
                        break;
                    case DataRowState.Deleted:
                        SetDeleteClientDataChange(dr, validDataColumns, change);
                        break;
                    case DataRowState.Modified:
                        // Example: key -7 listed in InsertedKeys goes as an Insert with TempKey
                        // -7; key -7 not listed, or key 120, goes as an Update.
                        int pkInt = Convert.ToInt32(dr[0]);
                        if (pkInt < 0 && InsertedKeys.Contains(pkInt)) // row was Inserted; sending offline ID to server
                        {
                            SetInsertClientDataChange(dr, validDataColumns, change);
                        }
                        else // actual Update
                        {
                            SetUpdateClientDataChange(dr, validDataColumns, change);
                        }
                        break;
                }
                // Modified rows whose compared values all match keep Action Invalid, are not sent and
                // stay Modified.
                if (change.Action != DTO.System.AppBaseDTO.DbAction.Invalid)
                {
                    changeDtos.Add(change);
                    // AcceptChanges makes Added and Modified rows Unchanged and removes Deleted
                    // ones, so the next call does not send them again.
                    dr.AcceptChanges();
                }
            }
            return changeDtos;
        }

        /// <summary>
        /// Sends the current value of each valid column that is not DBNull; null fields are left
        /// out, so FieldNames and NewValues stay the same length and in step.
        /// </summary>
        private void SetInsertClientDataChange(DataRow dr, List<DataColumn> validDataColumns, DatabaseChangeDTO.ClientDataChange change)
        {
            change.Action = DTO.System.AppBaseDTO.DbAction.Insert;
            change.PrimaryKey = Convert.ToInt32(dr[0]);
            // The row's temporary key goes as TempKey too, so the reply pairs the server's key with it.
            if (change.PrimaryKey < 0) change.TempKey = change.PrimaryKey;
            foreach (DataColumn dataCol in validDataColumns)
            {
                object val = dr[dataCol];
                if (val is System.DBNull)
                {
                    val = null;
                }
                if (val != null)
                {
                    change.FieldNames.Add(dataCol.ColumnName);
                    change.NewValues.Add(val);

                    // Each field is also written to the console, with NULL for those left out.
                    Console.WriteLine("{0} = {1}", dataCol.ColumnName, val.ToString());
                }
                else
                {
                    Console.WriteLine("{0} = {1}", dataCol.ColumnName, "NULL");
                }
            }
        }
        /// <summary>
        /// A deleted row's current values cannot be read, so the key and fields come from the
        /// Original version; only non-null original values go, as OldValues.
        /// </summary>
        private void SetDeleteClientDataChange(DataRow dr, List<DataColumn> validDataColumns, DatabaseChangeDTO.ClientDataChange change)
        {
            change.Action = DTO.System.AppBaseDTO.DbAction.Delete;
            change.PrimaryKey = Convert.ToInt32(dr[0, DataRowVersion.Original]);
            foreach (DataColumn dataCol in validDataColumns)
            {
                object valOld = dr[dataCol, DataRowVersion.Original];
                if (valOld is System.DBNull)
                {
                    valOld = null;
                }
                if (valOld != null)
                {
                    change.FieldNames.Add(dataCol.ColumnName);
                    change.OldValues.Add(valOld);
                }
            }
        }
        private void SetUpdateClientDataChange(DataRow dr, List<DataColumn> validDataColumns, DatabaseChangeDTO.ClientDataChange change)
        {
            // Action is set to Update only when at least one field differs, so an unchanged row
            // stays Invalid.
            change.PrimaryKey = Convert.ToInt32(dr[0]); // PK always first column

            // Each valid column compares its Original and current value; a changed field adds its
            // name and both values, keeping FieldNames, OldValues and NewValues in step.
            foreach (DataColumn dataCol in validDataColumns)
            {
                object valOld = dr[dataCol, DataRowVersion.Original];
                object valNew = dr[dataCol];

                if (valOld is System.DBNull)
                {
                    valOld = null;
                }
                if (valNew is System.DBNull)
                {
                    valNew = null;
                }

                try
                {
                    Boolean isDataChanged = false;

                    // Example: null to 5 and 5 to null both count as changed, because
                    // 5.Equals(null) is false; 5 to 5 does not, as boxed values compare by value.
                    if(valOld == null && valNew == null)
                    {
                        isDataChanged = false;
                    }
                    else if (valOld == null && valNew != null)
                    {
                        isDataChanged = true;
                    }
                    else
                    {
                        isDataChanged = !(valOld.Equals(valNew));
                    }

                    if (isDataChanged)
                    {
                        change.Action = DTO.System.AppBaseDTO.DbAction.Update;
                        change.FieldNames.Add(dataCol.ColumnName);
                        change.OldValues.Add(valOld);
                        change.NewValues.Add(valNew);
                    }
                }
                catch(Exception)
                {
                }
            }                   
        }
        
        private string PrimaryKeyFieldName(DataTable dt)
        {
            return dt.Columns[0].ColumnName;
        }
        /// <summary>
        /// Leaves out column 0; the WriteTime, LastChangeTime and LastUserID columns in any case;
        /// byte[] columns; and names with an underscore unless they start with fk_, pk_ or sk_ in
        /// any case. Example: Fk_Customer and Name are kept, Sort_Order is not.
        /// </summary>
        private Boolean IsValidDataColumn(DataColumn col)
        {
            if (col.Ordinal == 0)
            {
                return false;
            }

            // LOCAL: 
            if (col.ColumnName.Equals("WriteTime", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (col.ColumnName.Equals("LastChangeTime", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (col.ColumnName.Equals("LastUserID", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            // SERVER:
            if (col.ColumnName.Equals("WriteTime", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (col.DataType.Equals(typeof(Byte[])))
            {
                return false;
            }
            if (col.ColumnName.Contains("_"))
            {
                if(col.ColumnName.ToLower().StartsWith("fk_"))
                {
                    return true;
                }
                else if(col.ColumnName.ToLower().StartsWith("pk_"))
                {
                    return true;
                }
                else if(col.ColumnName.ToLower().StartsWith("sk_"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
    }
}
