/*
 * Presents an ADO.NET DataTable to COM callers as a cursor-style recordset. An index into the
 * table's DefaultView selects a current DataRow, and every navigation, bookmark, find and field
 * member reads or writes through that row. The table comes from SetDataTable, from AddField or
 * AddFields, or from the RawData setter, and one of these must run before any other member. Only
 * SetDataTable attaches the NxEngine that hands out temporary keys and receives the table to save.
 * mRowIdx and mCurrentRow are shared state that SetCurrentRow keeps in step, so each member that
 * moves the index calls it afterwards. Fields are addressed either by column name or by numeric
 * ordinal.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using WelraRix.Base.Extensions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WelraRix.VB.Comms
{
    /// <summary>
    /// Registers the class for COM with ClassInterfaceType.None, so COM clients see only the
    /// explicit _NxData interface plus __NxData as the event source.
    /// </summary>
    [ComClass("12f7cf27-44c3-431f-aa3a-7231e8acc394", "0ff3acf0-4679-4a31-b0aa-ea19b8c974aa", "4dfc1e51-4a66-4f73-b977-bb62b540de53"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("WelraRix.VB.Comms.NxData+__NxData"), Guid("12f7cf27-44c3-431f-aa3a-7231e8acc394")]
    public class NxData : NxData._NxData
    {
        // Methods
        public NxData()
        {
            // The Common helper supplies the name/type splitting and type lookups that AddFields,
            // AddField and FieldType rely on.
            uC = new Common();
            mArrFields = new ArrayList();
            mZeroToNullField = "";
        }

        /// <summary>
        /// Wraps a full copy of the table, rows included, with the same engine, delta mode and
        /// field list. SetDataTable puts the new object's cursor on row 0, or on -1 if the copy is
        /// empty, so this object's position is not carried over.
        /// </summary>
        public NxData Copy()
        {
            NxData data = new NxData();
            // SetDataTable takes the engine by reference but only reads it, so passing this
            // object's field leaves the field unchanged.
            ref NxEngine engine = ref _nxEngine;
            DataTable table = this.mDataTable.Copy();
            data.SetDataTable(ref engine, ref table, mAsDeltaRs, mFields);
            return data;
        }

        /// <summary>
        /// DataTable.Clone copies only the schema, so the returned recordset has no rows and
        /// SetDataTable starts its cursor at -1 (BOF).
        /// </summary>
        public NxData Clone()
        {
            NxData data = new NxData();
            ref NxEngine engine = ref _nxEngine;
            DataTable table = this.mDataTable.Clone();
            data.SetDataTable(ref engine, ref table, mAsDeltaRs, mFields);
            return data;
        }

        private void DumpDS(DataSet rDs)
        {
            StringWriter writer = new StringWriter();
            rDs.WriteXml(writer, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Needs a current row, because at BOF or EOF mCurrentRow is null and reading RowState
        /// throws. Numeric IDs, including numeric strings such as "2", become integers so the late
        /// binder picks DataRow's ordinal indexer instead of its column-name indexer.
        /// </summary>
        public object get_Field(object vNameID)
        {
            if (Versioned.IsNumeric(vNameID))
            {
                vNameID = Conversions.ToInteger(vNameID);
            }
            // A deleted row's Current version cannot be read, so its Original version is returned.
            // This path is only reachable when SkipDeletedRow is false, or when the cursor still
            // sits on a row that was just deleted.
            if (this.mCurrentRow.RowState == DataRowState.Deleted)
            {
                object[] arguments = new object[] { vNameID, DataRowVersion.Original };
                bool[] copyBack = new bool[] { true, false };
                object originalValue = NewLateBinding.LateGet(mCurrentRow, null, "Item", arguments, null, null, copyBack);
                // The copy-back only updates the local parameter and has no effect on the caller.
                if (copyBack[0])
                {
                    vNameID = arguments[0];
                }
                return originalValue;
            }
            object[] currentArguments = new object[] { vNameID };
            bool[] currentCopyBack = new bool[] { true };
            object currentValue = NewLateBinding.LateGet(mCurrentRow, null, "Item", currentArguments, null, null, currentCopyBack);
            if (currentCopyBack[0])
            {
                vNameID = currentArguments[0];
            }
            return currentValue;
        }

        public object[] ItemArray
        {
            get
            {
                // Unlike get_Field, this applies no Original-version fallback for a deleted row.
                return mCurrentRow.ItemArray;
            }
        }

        public bool get_FieldAsBoolean(object vNameID)
        {
            return Conversions.ToBoolean(get_Field(vNameID));
        }

        public DateTime get_FieldAsDate(object vNameID)
        {
            return Conversions.ToDate(get_Field(vNameID));
        }

        public int get_FieldAsLong(object vNameID)
        {
            return Conversions.ToInteger(get_Field(vNameID));
        }

        public string get_FieldAsString(object vNameID)
        {
            // A DBNull value gives an empty string here, because DBNull.ToString returns "".
            return get_Field(vNameID).ToString();
        }

        public decimal get_FieldAsCurrency(object vNameID)
        {
            // No rounding is applied on read. Only set_FieldAsCurrency rounds.
            return Conversions.ToDecimal(get_Field(vNameID));
        }

        public string RawData
        {
            get
            {
                StringWriter writer = new StringWriter();
                // The schema is written inline so that the setter's ReadXml can rebuild the column
                // types, not just the values.
                mDataTable.WriteXml(writer, XmlWriteMode.WriteSchema);
                return writer.ToString();
            }
            set
            {
                // Replacing the table drops the DefaultView row-state filter and any sort set
                // earlier.
                mDataTable = new DataTable();
                StringReader reader = new StringReader(value);
                mDataTable.ReadXml(reader);
                // The cursor is reset to 0, and SetCurrentRow leaves the current row null if the
                // XML held no rows.
                mRowIdx = 0;
                SetCurrentRow();
            }
        }

        public int RowStatus
        {
            // Maps row state to a status code: Added gives 1, Modified gives 2, Deleted gives 4,
            // and any other state (Unchanged, Detached) gives 0.
            get
            {
                int status = 0;
                if (mCurrentRow.RowState == DataRowState.Added)
                {
                    return 1;
                }
                if (mCurrentRow.RowState == DataRowState.Deleted)
                {
                    return 4;
                }
                if (mCurrentRow.RowState == DataRowState.Modified)
                {
                    status = 2;
                }
                return status;
            }
            set
            {
                // Only 0 has an effect. AcceptChanges on the current row turns Added or Modified
                // into Unchanged and removes a Deleted row from the table for good.
                if (value == 0)
                {
                    mCurrentRow.AcceptChanges();
                }
            }
        }

        public void set_FieldAsString(object vNameID, string value)
        {
            object storedValue = value;
            // Numeric columns are those whose FieldType is 4, 5 or 7. For these, an empty or null
            // string becomes DBNull, because VB string comparison treats null and "" as equal.
            if (FieldTypeIsNumeric(vNameID))
            {
                if (Operators.CompareString(value, null, false) == 0)
                {
                    storedValue = DBNull.Value;
                }
                else if (value.Contains("E"))
                {
                    // Only the part before the first "E" is kept, so "1.5E3" is stored as "1.5"
                    // and "2.5E-3" as "2.5".
                    storedValue = value.Split(new char[] { 'E' })[0];
                }
            }
            if ((Operators.CompareString(value, null, false) == 0) && (FieldType(vNameID) == 4))
            {
                storedValue = DBNull.Value;
            }
            // A column addressed by ordinal gets storedValue directly, so the DateTime handling
            // below applies only when the column is addressed by name.
            if (Versioned.IsNumeric(vNameID))
            {
                mCurrentRow[Conversions.ToInteger(vNameID)] = storedValue;
            }
            else if (mCurrentRow.Table.Columns[Conversions.ToString(vNameID)].DataType == typeof(DateTime))
            {
                // The string "0" stores DateTimeEx.MIN_VALID_DATETIME. Any other string goes
                // through DateTimeEx.FromString.
                if (Operators.CompareString(value, "0", false) == 0)
                {
                    mCurrentRow[Conversions.ToString(vNameID)] = DateTimeEx.MIN_VALID_DATETIME;
                }
                else
                {
                    mCurrentRow[Conversions.ToString(vNameID)] = DateTimeEx.FromString(value);
                }
            }
            else
            {
                // The DataRow converts the string to the column's type when it is assigned.
                mCurrentRow[Conversions.ToString(vNameID)] = storedValue;
            }
        }

        public void set_FieldAsBoolean(object vNameID, bool value)
        {
            // Converting numeric IDs makes the late-bound Item setter use the ordinal overload, so
            // "3" means column 3 rather than a column named "3".
            if (Versioned.IsNumeric(vNameID))
            {
                vNameID = Conversions.ToInteger(vNameID);
            }
            NewLateBinding.LateSet(mCurrentRow, null, "Item", new object[] { vNameID, value }, null, null);
        }

        public void set_FieldAsDate(object vNameID, DateTime value)
        {
            if (Versioned.IsNumeric(vNameID))
            {
                vNameID = Conversions.ToInteger(vNameID);
            }
            NewLateBinding.LateSet(mCurrentRow, null, "Item", new object[] { vNameID, value }, null, null);
        }

        public void set_FieldAsLong(object vNameID, int value)
        {
            if (Versioned.IsNumeric(vNameID))
            {
                vNameID = Conversions.ToInteger(vNameID);
            }
            NewLateBinding.LateSet(mCurrentRow, null, "Item", new object[] { vNameID, value }, null, null);
        }

        public void set_FieldAsCurrency(object vNameID, decimal value)
        {
            if (Versioned.IsNumeric(vNameID))
            {
                vNameID = Conversions.ToInteger(vNameID);
            }
            // Rounds to four decimal places with Math.Round's default to-even rule, so 12.34567
            // becomes 12.3457 and 1.00005 becomes 1.0000.
            NewLateBinding.LateSet(mCurrentRow, null, "Item", new object[] { vNameID, Math.Round(value, 4) }, null, null);
        }

        public void AddFields(string vFieldNames)
        {
            // The whole string goes to SplitNVP as a single element, and the resulting pairs give
            // each column's name and type.
            string[] fieldNames = new string[] { vFieldNames };
            NameValueCollection items = uC.SplitNVP(fieldNames);
            // A table built here gets the CurrentRows filter, so it hides deleted rows just as a
            // table passed to SetDataTable does. It has no engine, though.
            if (Information.IsNothing(mDataTable))
            {
                mDataTable = new DataTable();
                mDataTable.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
            }
            int last = items.Count - 1;
            for (int i = 0; i <= last; i++)
            {
                // Names that already exist (FieldPosition is not below 0) are skipped, so repeated
                // names do not throw.
                if (FieldPosition(items.GetKey(i)) < 0)
                {
                    mDataTable.Columns.Add(items.GetKey(i), uC.VarType(items.Get(i)));
                }
            }
        }

        /// <summary>
        /// Unlike AddFields there is no duplicate check. The DuplicateNameException from
        /// Columns.Add, or any other failure, is swallowed and reported as false.
        /// </summary>
        public bool AddField(string vFieldName, string vFieldType)
        {
            if (Information.IsNothing(mDataTable))
            {
                mDataTable = new DataTable();
                mDataTable.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
            }
            try
            {
                mDataTable.Columns.Add(vFieldName, uC.VarType(vFieldType));
                return true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return false;
        }

        public int AddNew()
        {
            // Rows.Add with no arguments appends a row holding column defaults, in the Added
            // state.
            DataRow row = mDataTable.Rows.Add();
            // The key is filled only when an engine is attached and the first column's type name
            // starts with "system.int", for example System.Int32.
            if ((_nxEngine != null) && mDataTable.Columns[0].DataType.ToString().ToLower().StartsWith("system.int"))
            {
                row[0] = _nxEngine.NextTemporaryKey();
            }
            // Moves the cursor to the new row through the bookmark scan. When the view is sorted,
            // the new row's view index need not be the last one.
            BookMark = row.GetHashCode();
            // Returns the new row's view index, or the view count (EOF) if the row is not in the
            // view.
            return mRowIdx;
        }

        public void DeleteRow()
        {
            // DataRow.Delete removes an Added row outright and only marks any other row Deleted.
            // With the CurrentRows filter, the row drops out of the view in both cases.
            mCurrentRow.Delete();
            // This flag tells the next MoveNext not to advance, because the following row has slid
            // into the current index.
            mPrevActionDelete = true;
        }

        public void Delete()
        {
            mCurrentRow.Delete();
            mPrevActionDelete = true;
            // In delta mode the deletion is sent to the engine at once. Otherwise it waits for
            // Update or SaveData.
            if (mAsDeltaRs)
            {
                SaveData();
            }
        }

        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        public void Edit()
        {
            // Raises a VB error when the object is not in delta mode and does nothing otherwise.
            if (!mAsDeltaRs)
            {
                Information.Err().Raise(0x270f, null, "Update can only be called for DeltaRS object", null, null);
            }
        }
        
        public void Sort(string vSortClause)
        {
            // The sort changes the view order, so the cursor is reset to the first position.
            mDataTable.DefaultView.Sort = vSortClause;
            mRowIdx = 0;
            SetCurrentRow();
        }
        
        public void Update()
        {
            // Identical to SaveData.
            SaveData();
        }
        
        public void SaveData()
        {
            // Sends the whole table, with its row states, to the engine. _nxEngine is set only by
            // SetDataTable, so tables from AddField or RawData alone have none.
            _nxEngine.SaveData(mDataTable);
        }

        // Properties
        #region event NxData.RecordChangeEventHandler RecordChange

        public event NxData.RecordChangeEventHandler RecordChange
        {
            // Lock-free subscription: it combines against the delegate it last read, and if
            // CompareExchange shows another thread changed the field in between, it retries using
            // the value that thread stored.
            add
            {
                Delegate combine = RecordChangeEvent;
                while (true)
                {
                    Delegate previous = combine;
                    Delegate combined = Delegate.Combine(previous, value);
                    combine = Interlocked.CompareExchange(ref RecordChangeEvent, (NxData.RecordChangeEventHandler)combined, (NxData.RecordChangeEventHandler)previous);
                    if (ReferenceEquals(combine, previous))
                    {
                        return;
                    }
                }
            }
            remove
            {
                // Same retry loop as add, but using Delegate.Remove.
                Delegate remove = RecordChangeEvent;
                while (true)
                {
                    Delegate previous = remove;
                    Delegate reduced = Delegate.Remove(previous, value);
                    remove = Interlocked.CompareExchange(ref RecordChangeEvent, (NxData.RecordChangeEventHandler)reduced, (NxData.RecordChangeEventHandler)previous);
                    if (ReferenceEquals(remove, previous))
                    {
                        return;
                    }
                }
            }
        }
        #endregion

        
        /// <summary>
        /// Takes the caller's table itself rather than a copy, so later changes made through either
        /// reference are visible to both.
        /// </summary>
        public void SetDataTable(ref NxEngine rDE, ref DataTable rDataTable, bool vAsDeltaRs, string vFields)
        {
            _nxEngine = rDE;
            mDataTable = rDataTable;
            // Deleted rows are hidden from the view by default, which matches SkipDeletedRow being
            // true.
            mDataTable.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
            mAsDeltaRs = vAsDeltaRs;
            // A null field list is treated as empty.
            vFields = (vFields ?? "").Trim();
            // Removes a leading "Top N": "Top 10 Name, Code" splits on spaces into "Top", "10",
            // "Name,", "Code". The first two parts are blanked and the rest is rejoined and
            // trimmed to "Name, Code".
            if (vFields.StartsWith("Top ", StringComparison.InvariantCultureIgnoreCase))
            {
                string[] parts = vFields.Split(new char[] { ' ' });
                parts[0] = "";
                parts[1] = "";
                mFields = Strings.Join(parts, " ").Trim();
            }
            else
            {
                mFields = vFields;
            }
            mArrFields.Clear();
            // Collects column names in ordinal order up to, but not including, the first column
            // named WriteTime (case ignored). That column and everything after it are left out.
            foreach (DataColumn column in mDataTable.Columns)
            {
                if (column.ColumnName.Equals("WriteTime", StringComparison.InvariantCultureIgnoreCase))
                {
                    break;
                }
                mArrFields.Add(column.ColumnName);
            }
            // Rows.Count includes deleted rows, so a table whose rows are all deleted gets index
            // 0, and SetCurrentRow then finds no row in the view and leaves the current row null.
            if (rDataTable.Rows.Count == 0)
            {
                mRowIdx = -1;
            }
            else
            {
                mRowIdx = 0;
            }
            SetCurrentRow();
        }

        public void ToBOF()
        {
            // Same effect as setting BOF to true.
            BOF = true;
        }

        public string Name
        {
            get
            {
                return mDataTable.TableName;
            }
            set
            {
                mDataTable.TableName = value;
            }
        }

        public int RowCount()
        {
            // Counts view rows, so the result depends on the row-state filter: with SkipDeletedRow
            // true, deleted rows are not counted.
            return mDataTable.DefaultView.Count;
        }

        public string ZeroToNullField
        {
            get
            {
                return mZeroToNullField;
            }
            set
            {
                mZeroToNullField = value;
            }
        }

        public int RowIdx
        {
            get
            {
                return mRowIdx;
            }
            set
            {
                // Any value is accepted. An index outside the view leaves the current row null
                // instead of raising an error.
                mRowIdx = value;
                SetCurrentRow();
            }
        }

        public bool SkipDeletedRow
        {
            get
            {
                // Reports true only when the filter is exactly CurrentRows.
                return (mDataTable.DefaultView.RowStateFilter == DataViewRowState.CurrentRows);
            }
            set
            {
                // Changing the filter does not call SetCurrentRow, so mCurrentRow keeps the old
                // row until the next move, and the same index may then point at a different row.
                if (value)
                {
                    mDataTable.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
                }
                else
                {
                    // This filter adds deleted rows to the view, so they are counted, visited and
                    // read through get_Field's Original-version path.
                    mDataTable.DefaultView.RowStateFilter = DataViewRowState.Unchanged | DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent;
                }
            }
        }

        public bool BOF
        {
            get
            {
                // Any negative index counts as BOF, not just -1.
                return (mRowIdx < 0);
            }
            set
            {
                // Setting false is ignored.
                if (value)
                {
                    mRowIdx = -1;
                    SetCurrentRow();
                }
            }
        }

        public int BookMark
        {
            get
            {
                // Identifies the current row by DataRow.GetHashCode, the default object hash, so
                // it tracks the row instance rather than its values. It needs a current row.
                return mCurrentRow.GetHashCode();
            }
            set
            {
                // The cursor moves to EOF first, so a bookmark that matches no view row leaves the
                // cursor at EOF.
                EOF = true;
                long count = mDataTable.DefaultView.Count;
                // A linear scan in view order, where the first row whose hash matches becomes
                // current.
                for (long i = 0L; i < count; i += 1L)
                {
                    DataRowView view = mDataTable.DefaultView[(int)i];
                    if (value == view.Row.GetHashCode())
                    {
                        mRowIdx = (int)i;
                        SetCurrentRow();
                        return;
                    }
                }
            }
        }

        public bool EOF
        {
            get
            {
                // An empty table is EOF even when the index is -1.
                if (mDataTable.Rows.Count == 0)
                {
                    return true;
                }
                // Once the table has rows, EOF is reached when the index meets or passes the view
                // count, which includes a view whose rows are all filtered out.
                return (mRowIdx >= mDataTable.DefaultView.Count);
            }
            set
            {
                if (value)
                {
                    // Setting true places the index one past the last view row. Setting false is
                    // ignored.
                    mRowIdx = mDataTable.DefaultView.Count;
                    SetCurrentRow();
                }
            }
        }

        
        /// <summary>
        /// The only place that maps mRowIdx to a row. Indexes outside the range 0 to count minus 1,
        /// which include BOF at -1 and EOF at count, give a null current row.
        /// </summary>
        private void SetCurrentRow()
        {
            if (((mRowIdx < 0) | (mRowIdx >= mDataTable.DefaultView.Count)))
            {
                mCurrentRow = null;
            }
            else
            {
                mCurrentRow = mDataTable.DefaultView[mRowIdx].Row;
            }
        }

        public bool MoveFirst()
        {
            // Returns true even when the view is empty, so callers must check EOF to know whether
            // a row is current.
            mRowIdx = 0;
            SetCurrentRow();
            mPrevActionDelete = false;
            return true;
        }

        public bool MoveLast()
        {
            // On an empty view the index becomes -1, which is BOF.
            mRowIdx = this.RowCount() - 1;
            SetCurrentRow();
            mPrevActionDelete = false;
            return true;
        }

        /// <summary>
        /// Example: view rows A, B, C with the cursor on B at index 1. DeleteRow hides B, so C
        /// moves to index 1, and MoveNext keeps index 1 and lands on C.
        /// </summary>
        public bool MoveNext()
        {
            // When deleted rows stay visible (SkipDeletedRow false), nothing shifts after a
            // delete, so the index must advance as usual.
            if (!(mPrevActionDelete & SkipDeletedRow))
            {
                mRowIdx++;
            }
            SetCurrentRow();
            mPrevActionDelete = false;
            // Reports whether a row is current after the move.
            return !EOF;
        }

        public bool MovePrevious()
        {
            // The index stops at -1 and never goes below BOF.
            if (mRowIdx >= 0)
            {
                mRowIdx--;
            }
            SetCurrentRow();
            mPrevActionDelete = false;
            // Returns false once the cursor reaches BOF.
            return (mRowIdx >= 0);
        }

        public int FieldCount()
        {
            return mDataTable.Columns.Count;
        }

        public string ChangeFieldName(object vNameID, string vNewName)
        {
            DataColumn column;
            // Numeric IDs select by ordinal. Other values go through the late-bound name indexer,
            // which returns null for an unknown name, so the rename then throws.
            if (Versioned.IsNumeric(vNameID))
            {
                column = mDataTable.Columns[Conversions.ToInteger(vNameID)];
            }
            else
            {
                DataColumnCollection columns = mDataTable.Columns;
                string memberName = "Item";
                object[] arguments = new object[] { vNameID };
                bool[] copyBack = new bool[] { true };
                object result = NewLateBinding.LateGet(columns, null, memberName, arguments, null, null, copyBack);
                if (copyBack[0])
                {
                    vNameID = arguments[0];
                }
                column = (DataColumn)result;
            }
            // DataColumn throws DuplicateNameException if another column already has the new name.
            column.ColumnName = vNewName;
            // Returns the name as stored after the rename.
            return column.ColumnName;
        }

        /// <summary>
        /// The name indexer falls back to a case-insensitive match, so FieldName("code") returns
        /// "Code" when that column exists.
        /// </summary>
        public string FieldName(object vNameID)
        {
            DataColumn column;
            if (Versioned.IsNumeric(vNameID))
            {
                column = mDataTable.Columns[Conversions.ToInteger(vNameID)];
            }
            else
            {
                DataColumnCollection columns = mDataTable.Columns;
                string memberName = "Item";
                object[] arguments = new object[] { vNameID };
                bool[] copyBack = new bool[] { true };
                object result = NewLateBinding.LateGet(columns, null, memberName, arguments, null, null, copyBack);
                if (copyBack[0])
                {
                    vNameID = arguments[0];
                }
                column = (DataColumn)result;
            }
            return column.ColumnName;
        }

        /// <summary>
        /// Returns -1 for an unknown name (the indexer gives null) or for an ordinal out of range
        /// (the indexer throws and the catch handles it). An ordinal in range comes back unchanged.
        /// </summary>
        public int FieldPosition(object vNameID)
        {
            if (Versioned.IsNumeric(vNameID))
            {
                vNameID = Conversions.ToInteger(vNameID);
            }
            int position = 0;
            try
            {
                DataColumnCollection columns = mDataTable.Columns;
                string memberName = "Item";
                object[] arguments = new object[] { vNameID };
                bool[] copyBack = new bool[] { true };
                object result = NewLateBinding.LateGet(columns, null, memberName, arguments, null, null, copyBack);
                if (copyBack[0])
                {
                    vNameID = arguments[0];
                }
                DataColumn column = (DataColumn)result;
                if (column == null)
                {
                    return -1;
                }
                return column.Ordinal;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                position = -1;
                ProjectData.ClearProjectError();
            }
            return position;
        }

        public int FieldSize(object vNameID)
        {
            DataColumn column;
            if (Versioned.IsNumeric(vNameID))
            {
                column = mDataTable.Columns[Conversions.ToInteger(vNameID)];
            }
            else
            {
                column = mDataTable.Columns[Conversions.ToString(vNameID)];
            }
            // MaxLength is -1 for columns with no length limit.
            return column.MaxLength;
        }

        /// <summary>
        /// Matches the column's CLR type against Common's type properties and returns 4, 10, 8, 5,
        /// 1 or 7 for TypeN, TypeS, TypeD, TypeC, TypeB or TypeSingle, or 0 for any other type.
        /// </summary>
        public int FieldType(object vNameID)
        {
            int fieldType = 0;
            DataColumn column;
            if (Versioned.IsNumeric(vNameID))
            {
                column = mDataTable.Columns[Conversions.ToInteger(vNameID)];
            }
            else
            {
                column = mDataTable.Columns[Conversions.ToString(vNameID)];
            }
            if (column.DataType == uC.TypeN)
            {
                return 4;
            }
            if (column.DataType == uC.TypeS)
            {
                return 10;
            }
            if (column.DataType == uC.TypeD)
            {
                return 8;
            }
            if (column.DataType == uC.TypeC)
            {
                return 5;
            }
            if (column.DataType == uC.TypeB)
            {
                return 1;
            }
            if (column.DataType == uC.TypeSingle)
            {
                fieldType = 7;
            }
            return fieldType;
        }

        private bool FieldTypeIsNumeric(object vNameID)
        {
            int fieldType = this.FieldType(vNameID);
            // These three codes decide the empty-to-DBNull and "E" handling in set_FieldAsString.
            return (((fieldType == 4) | (fieldType == 5)) | (fieldType == 7));
        }

        public int Find(string vCriteria)
        {
            mPrevActionDelete = false;
            // DataTable.Select searches the whole table, not the view, using its default
            // CurrentRows states, so deleted rows are never matched whatever SkipDeletedRow says.
            // The results are ordered by mSortBy, not by the view's Sort.
            mFindRows = mDataTable.Select(vCriteria, mSortBy);
            // Starting at -1 makes the first FindNext land on match 0, just as FindFirst does.
            mFindIdx = -1;
            // Always returns 0. The number of matches comes from FindRows.
            return 0;
        }

        public int FindRows()
        {
            // Find must run first, because before that mFindRows is null.
            return mFindRows.Length;
        }

        public bool FindFirst()
        {
            mFindIdx = 0;
            bool found = mFindIdx < mFindRows.Length;
            if (found)
            {
                // Moves the cursor through the bookmark scan. The return value reports whether a
                // match exists, not where the cursor ended up.
                BookMark = mFindRows[mFindIdx].GetHashCode();
            }
            return found;
        }

        public bool FindNext()
        {
            mFindIdx++;
            bool found = mFindIdx < mFindRows.Length;
            if (found)
            {
                // Past the last match this returns false and leaves the cursor where it was.
                BookMark = mFindRows[mFindIdx].GetHashCode();
            }
            return found;
        }

        // Nested Types
        [Guid("0ff3acf0-4679-4a31-b0aa-ea19b8c974aa"), ComVisible(true)]
        public interface _NxData
        {
            #region Properties

            /// <summary>
            /// COM late-bound callers use these DispIds, and the get and set of each property share
            /// one id.
            /// </summary>
            [DispId(1)] string ZeroToNullField { [DispId(1)]get; [DispId(1)]set; }

            [DispId(2)] int RowIdx { [DispId(2)]get; [DispId(2)]set; }

            [DispId(3)] bool SkipDeletedRow { [DispId(3)]get; [DispId(3)]set; }

            //Methods
            [DispId(4)] void ToBOF();

            //Properties
            [DispId(5)] bool BOF { [DispId(5)]get; [DispId(5)]set; }

            [DispId(6)] int BookMark { [DispId(6)]get; [DispId(6)]set; }

            [DispId(7)] bool EOF { [DispId(7)]get; [DispId(7)]set; }

            //Methods
            [DispId(8)] int FieldCount();

            [DispId(9)] string ChangeFieldName(object vNameID, string vNewName);
            [DispId(10)] string FieldName(object vNameID);
            [DispId(11)] int FieldPosition(object vNameID);
            [DispId(12)] int FieldSize(object vNameID);
            [DispId(13)] int FieldType(object vNameID);
            [DispId(14)] int Find(string vCriteria);
            [DispId(15)] int FindRows();
            [DispId(0x10)] bool FindFirst();
            [DispId(0x11)] bool FindNext();
            [DispId(0x12)] bool MoveFirst();
            [DispId(0x13)] bool MoveLast();
            [DispId(20)] bool MoveNext();
            [DispId(0x15)] bool MovePrevious();

            //Properties
            [DispId(0x16)] string Name { [DispId(0x16)]get; [DispId(0x16)]set; }

            //Methods
            [DispId(0x17)] int RowCount();
            [DispId(0x18)] void AddFields(string vFieldNames);
            [DispId(0x19)] bool AddField(string vFieldName, string vFieldType);
            [DispId(0x1a)] int AddNew();
            [DispId(0x1b)] void Delete();
            [DispId(0x1c)] void DeleteRow();
            [DispId(0x1d)] void Edit();
            [DispId(0x1e)] void SetDataTable(ref NxEngine rDE, ref DataTable rDataTable, bool vAsDeltaRs, string vFields);
            [DispId(0x1f)] void Sort(string vSortClause);
            [DispId(0x20)] void Update();
            [DispId(0x21)] void SaveData();

            [DispId(0x23)] object[] ItemArray { [DispId(0x23)]get; }
            #endregion

            /// <summary>
            /// Each getter/setter pair shares a DispId, so COM sees it as a single
            /// FieldAsBoolean(vNameID) style property that can be read and written.
            /// </summary>
            [DispId(0x24)]
            bool get_FieldAsBoolean(object vNameID);
            [DispId(0x24)]
            void set_FieldAsBoolean(object vNameID, bool value);
            [DispId(0x25)]
            DateTime get_FieldAsDate(object vNameID);
            [DispId(0x25)]
            void set_FieldAsDate(object vNameID, DateTime value);
            [DispId(0x26)]
            int get_FieldAsLong(object vNameID);
            [DispId(0x26)]
            void set_FieldAsLong(object vNameID, int value);
            [DispId(0x27)]
            string get_FieldAsString(object vNameID);
            [DispId(0x27)]
            void set_FieldAsString(object vNameID, string value);
            [DispId(40)]
            decimal get_FieldAsCurrency(object vNameID);
            [DispId(40)]
            void set_FieldAsCurrency(object vNameID, decimal value);

            [DispId(0x29)]
            string RawData { [DispId(0x29)]get; [DispId(0x29)]set; }

            [DispId(0x2a)]
            int RowStatus { [DispId(0x2a)]get; [DispId(0x2a)]set; }

            /// <summary>
            /// Copy keeps the rows while Clone keeps only the schema, and both return a new object
            /// with its own cursor.
            /// </summary>
            [DispId(0x2b)]
            NxData Clone();
            [DispId(0x2c)]
            NxData Copy();
        }

        /// <summary>
        /// The dispatch interface COM clients sink to receive RecordChange, under DispId 1.
        /// </summary>
        [ComVisible(true), Guid("4dfc1e51-4a66-4f73-b977-bb62b540de53"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface __NxData
        {
            [DispId(1)]
            void RecordChange(string SQL);
        }

        #region delegate NxData.RecordChangeEventHandler();

        /// <summary>
        /// Event signature shared by the .NET event and the __NxData COM event method.
        /// </summary>
        public delegate void RecordChangeEventHandler(string SQL);
        #endregion
        


        // Fields
        public const string ClassId = "12f7cf27-44c3-431f-aa3a-7231e8acc394";
        /// <summary>
        /// These constants repeat the GUIDs given in the class and interface attributes above.
        /// </summary>
        public const string EventsId = "4dfc1e51-4a66-4f73-b977-bb62b540de53";
        public const string InterfaceId = "0ff3acf0-4679-4a31-b0aa-ea19b8c974aa";
        /// <summary>
        /// Backing delegate for RecordChange, changed only through the CompareExchange loops in the
        /// event accessors.
        /// </summary>
        private RecordChangeEventHandler RecordChangeEvent;
        /// <summary>
        /// Set by SetDataTable. It decides whether Delete saves at once and whether Edit raises an
        /// error.
        /// </summary>
        private bool mAsDeltaRs;
        private DataTable mDataTable;
        private NxEngine _nxEngine;
        /// <summary>
        /// View index of the cursor, where -1 means BOF and the view count means EOF.
        /// </summary>
        private int mRowIdx;
        private string mSortBy;
        /// <summary>
        /// Matches from the last Find, walked by FindFirst and FindNext using mFindIdx.
        /// </summary>
        private DataRow[] mFindRows;
        private int mFindIdx;
        private Common uC;
        private DataView mFindView;
        private string mFields;
        /// <summary>
        /// Column names before the first WriteTime column, rebuilt by each SetDataTable call.
        /// </summary>
        private ArrayList mArrFields;
        /// <summary>
        /// Set by Delete and DeleteRow, and cleared by every Move method and by Find.
        /// </summary>
        private bool mPrevActionDelete;
        /// <summary>
        /// Row at mRowIdx in the view, or null outside its range. It is refreshed only through
        /// SetCurrentRow.
        /// </summary>
        private DataRow mCurrentRow;
        private string mZeroToNullField;
    }
}
