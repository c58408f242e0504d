/*
 * Wraps an ADO.NET DataTable in a COM-visible, recordset-style cursor. An index into the table's
 * default view picks the current row, and the move, find, bookmark and typed field members all
 * read or write through that row. SetDataTable, RawData, AddField or AddFields must run before
 * members such as RowCount, EOF or FieldCount, because those members dereference mDataTable. When
 * the object is marked as a delta recordset, Delete and Update push pending changes through
 * SqlEngine.ProcessUpdates. UpdateDatabase gathers the changed rows, and BuildUpdateDateSQL turns
 * each one into an INSERT, UPDATE or DELETE keyed on the first column. The row returned by the
 * follow-up SELECT is copied back before the row's changes are accepted.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml;

namespace WelraRix.VB.Comms
{
    /// <summary>
    /// Exposes its members through the dual _SqlData interface and raises events through the
    /// __SqlData dispatch interface. ClassInterfaceType.None means COM clients see only those
    /// interfaces and no generated class interface.
    /// </summary>
    [GuidAttribute("a3b61ccc-5eb4-4670-93e1-bcc748c3027c")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("WelraRix.VB.Comms.SqlData+__SqlData")]
    [ComClass("a3b61ccc-5eb4-4670-93e1-bcc748c3027c", "54c3b244-33e4-463e-9a07-beed2a9a7746", "d40ca836-6266-416c-aad4-3070a8469407")]
    public class SqlData : SqlData._SqlData
    {
        #region COM GUIDs
        /// <summary>
        /// These strings repeat the GUIDs in the class and interface attributes, so all of them
        /// must be changed together.
        /// </summary>
        public const string ClassId = "a3b61ccc-5eb4-4670-93e1-bcc748c3027c";
        public const string InterfaceId = "54c3b244-33e4-463e-9a07-beed2a9a7746";
        public const string EventsId = "d40ca836-6266-416c-aad4-3070a8469407";
        #endregion

        #region Delegates
        public delegate void RecordChangeEventHandler(string SQL);
        /// <summary>
        /// Backing delegate for RecordChange, combined and removed by hand in the event accessors.
        /// </summary>
        private RecordChangeEventHandler RecordChangeEvent;
        #endregion

        // IMPLEMENTATION
        bool mAsDeltaRs;
        /// <summary>
        /// Cursor positions come from DefaultView, not Rows, so the view's sort and row-state
        /// filter decide which row an index points at.
        /// </summary>
        DataTable mDataTable;
        SqlEngine mDeltaEngine;

        /// <summary>
        /// Position in DefaultView: -1 means before the first row (BOF) and DefaultView.Count means
        /// past the last row (EOF). Every write to it is followed by SetCurrentRow, which keeps
        /// mCurrentRow in step.
        /// </summary>
        int mRowIdx;
        string mSortBy;
        /// <summary>
        /// Filled by Find. FindRows, FindFirst and FindNext read its Length, so Find must run
        /// before any of them.
        /// </summary>
        DataRow[] mFindRows;
        int mFindIdx;
        Common uC;
        DataView mFindView;
        /// <summary>
        /// Select list for the SELECT that follows each INSERT or UPDATE. A leading "Top n" is
        /// removed in SetDataTable.
        /// </summary>
        string mFields;
        /// <summary>
        /// Column names up to, but not including, the first WriteTime column. Only these columns
        /// are written by the generated INSERT and UPDATE statements.
        /// </summary>
        ArrayList mArrFields;
        /// <summary>
        /// Set by Delete so that the next MoveNext keeps the same index.
        /// </summary>
        bool mPrevActionDelete;
        DataRow mCurrentRow;
        /// <summary>
        /// Name of one column whose zero or DBNull value is written as SQL NULL. The name is
        /// compared case-insensitively through ToLower.
        /// </summary>
        string mZeroToNullField;

        /// <summary>
        /// mDataTable stays null here until SetDataTable, RawData, AddField or AddFields supplies a
        /// table.
        /// </summary>
        public SqlData()
        {
            uC = new Common();
            mArrFields = new ArrayList();
            mZeroToNullField = "";
        }
		
		#region Public Properties
		public event RecordChangeEventHandler RecordChange
		{
			add { RecordChangeEvent = (RecordChangeEventHandler) Delegate.Combine(RecordChangeEvent, value); }
			remove { RecordChangeEvent = (RecordChangeEventHandler) Delegate.Remove(RecordChangeEvent, value); }
		}
		
		/// <summary>
		/// Read by BuildUpdateDateSQL for both added and modified rows.
		/// </summary>
		public string ZeroToNullField {
			get { return mZeroToNullField; }
			set { mZeroToNullField = value; }
		}
		
		public int RowIdx {
			get { return mRowIdx; }
			// The value is not range-checked. An index outside the view leaves mCurrentRow null,
			// and the field accessors then throw on it.
			set {
				mRowIdx = value;
				SetCurrentRow();
			}
		}
		
		public bool SkipDeletedRow {
			// Reports true only when the filter is exactly CurrentRows.
			get { return this.mDataTable.DefaultView.RowStateFilter == DataViewRowState.CurrentRows; }
			set {
				if(value) {
					this.mDataTable.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
				} else {
					// This wider filter also lists deleted rows, which are read through their
					// original values, so toggling the property changes which index each row has.
					this.mDataTable.DefaultView.RowStateFilter = DataViewRowState.Unchanged | DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent;
				}
			}
		}
		
		
		/// <summary>
		/// Resolves mRowIdx against the default view. For example, with 3 visible rows, indexes 0
		/// to 2 give a row, while -1 or 3 give null.
		/// </summary>
		private void SetCurrentRow() {
			if((this.mRowIdx < 0)||(this.mRowIdx >= this.mDataTable.DefaultView.Count)) {
				mCurrentRow = null;
				return;
			}
			DataRowView oDRV = this.mDataTable.DefaultView[this.mRowIdx];
			mCurrentRow = oDRV.Row;
		}
		
		public void ToBOF() {
			this.BOF = true;
		}
		
		public bool BOF {
			get { return this.mRowIdx < 0; }
			// Setting false does nothing; only true moves the cursor to -1.
			set { if(value == true) { this.mRowIdx = -1;SetCurrentRow(); } }
		}
		
		public int BookMark {
			// A bookmark is the DataRow's hash code. The getter throws when there is no current
			// row.
			get { return this.mCurrentRow.GetHashCode(); }
			set {
				// Moves to EOF first, so when no visible row has the given hash, for example
				// because the view hides it, the cursor stays at EOF.
				this.EOF = true;
				for(int i = 0, loopTo = this.mDataTable.DefaultView.Count; i < loopTo; i++) {
					DataRowView oDRV = this.mDataTable.DefaultView[i];
					if(value == oDRV.Row.GetHashCode()) {
						this.mRowIdx = i;
						SetCurrentRow();
						return;
					}
				}
			}
		}
		
		public bool EOF {
			get {
				// An empty Rows collection counts as EOF regardless of the index, which also
				// covers a cursor at -1 on an empty table.
				if(this.mDataTable.Rows.Count == 0) {
					return true;
				}
				return this.mRowIdx >= this.mDataTable.DefaultView.Count;
			}
			set { 
				// Setting false does nothing; true parks the cursor at DefaultView.Count.
				if(value) { this.mRowIdx = this.mDataTable.DefaultView.Count; SetCurrentRow(); 
				}
			}
		}
		
		#endregion
		
		
        public int FieldCount()
        {
            return this.mDataTable.Columns.Count;
        }
		
        /// <summary>
        /// Numeric IDs, including numeric strings such as "2", are treated as ordinals, and
        /// anything else is treated as a column name. mArrFields is not updated here, so a renamed
        /// column no longer matches it when SQL is built.
        /// </summary>
        public string ChangeFieldName(object vNameID, string vNewName)
        {
            DataColumn oCol;
            if(Information.IsNumeric(vNameID)) {
				oCol = this.mDataTable.Columns[Conversions.ToInteger(vNameID)];
			} else {
				oCol = this.mDataTable.Columns[Conversions.ToString(vNameID)];
			}
			oCol.ColumnName = vNewName;
			return oCol.ColumnName;
        }

        /// <summary>
        /// Uses the same ordinal-or-name lookup as ChangeFieldName. An unknown name gives a null
        /// column, which throws on ColumnName.
        /// </summary>
        public string FieldName(object vNameID)
        {
            DataColumn oCol;
            if(Information.IsNumeric(vNameID)) {
				oCol = this.mDataTable.Columns[Conversions.ToInteger(vNameID)];
			} else {
				oCol = this.mDataTable.Columns[Conversions.ToString(vNameID)];
			}
            return oCol.ColumnName;
        }
		
		
        /// <summary>
        /// Returns -1 rather than throwing for an unknown name or an out-of-range ordinal: the null
        /// column or the indexer's exception is caught. AddFields relies on this -1 to find missing
        /// columns.
        /// </summary>
        public int FieldPosition(object vNameID)
        {
            int FieldPosition;
            if(Information.IsNumeric(vNameID)) {
				vNameID = Conversions.ToInteger(vNameID);
			}
			
            try {
                DataColumn oCol;
                if(vNameID is int) {
                    oCol = this.mDataTable.Columns[(int) vNameID];
                } else {
                    oCol = this.mDataTable.Columns[Conversions.ToString(vNameID)];
                }
                FieldPosition = oCol.Ordinal;
            } catch(Exception) {
                FieldPosition = -1;
            }

            return FieldPosition;
        }

        public int FieldSize(object vNameID)
        {
            DataColumn oCol;
            if(Information.IsNumeric(vNameID)) {
				oCol = this.mDataTable.Columns[Conversions.ToInteger(vNameID)];
			} else {
				oCol = this.mDataTable.Columns[Conversions.ToString(vNameID)];
			}
            // MaxLength is -1 for a column that has no length set.
            return oCol.MaxLength;
        }

        /// <summary>
        /// Compares the column's type with the type properties of the Common instance and maps each
        /// match to an integer code. A type that matches none of them gives 0.
        /// </summary>
        public int FieldType(object vNameID)
        {
            int FieldType = 0;
            DataColumn oCol;
            if(Information.IsNumeric(vNameID)) {
				oCol = this.mDataTable.Columns[Conversions.ToInteger(vNameID)];
			} else {
				oCol = this.mDataTable.Columns[Conversions.ToString(vNameID)];
			}

            if(oCol.DataType == this.uC.TypeN) {
                FieldType = 4;
            } else if(oCol.DataType == this.uC.TypeS) {
                FieldType = 10;
            } else if(oCol.DataType == this.uC.TypeD) {
                FieldType = 8;
            } else if(oCol.DataType == this.uC.TypeC) {
                FieldType = 5;
            } else if(oCol.DataType == this.uC.TypeB) {
                FieldType = 1;
            } else if(oCol.DataType == this.uC.TypeSingle) {
                FieldType = 7;
            }
            return FieldType;
        }

        public int Find(string vCriteria)
        {
            this.mPrevActionDelete = false;
			// Searches the table itself rather than the default view, ordered by mSortBy. Setting
			// the index to -1 makes the first FindNext land on the first hit.
			this.mFindRows = this.mDataTable.Select(vCriteria, this.mSortBy);
			this.mFindIdx = -1;

            return 0;
        }
		
        public int FindRows()
        {
            return this.mFindRows.Length;
        }

        /// <summary>
        /// Moves through BookMark, so a hit that the default view hides leaves the cursor at EOF
        /// while this method still returns true.
        /// </summary>
        public bool FindFirst()
        {
            this.mFindIdx = 0;
            bool FindFirst = (this.mFindIdx < this.mFindRows.Length);
            if(FindFirst) {
				this.BookMark = this.mFindRows[this.mFindIdx].GetHashCode();
			}
            return FindFirst;
        }

        /// <summary>
        /// After Find, the first call reaches hit 0. With 2 hits, successive calls return true,
        /// true, false.
        /// </summary>
        public bool FindNext()
        {
            this.mFindIdx = this.mFindIdx + 1;
            bool FindNext = (this.mFindIdx < this.mFindRows.Length);
            if(FindNext) {
				this.BookMark = this.mFindRows[this.mFindIdx].GetHashCode();
			}
            return FindNext;
        }

        /// <summary>
        /// Returns true even on an empty view, where the current row becomes null, so callers have
        /// to check EOF.
        /// </summary>
        public bool MoveFirst()
        {
            this.mRowIdx = 0;
            SetCurrentRow();
            this.mPrevActionDelete = false;
            return true;
        }
		
		public bool MoveLast() {
			// On an empty view the index becomes -1, which is BOF.
			this.mRowIdx = this.RowCount() - 1;
			SetCurrentRow();
            this.mPrevActionDelete = false;
            return true;
		}

        public bool MoveNext()
        {
            // With deleted rows hidden, the deleted row leaves the view and the next row takes its
            // index. Example: rows A, B, C sit at 0 to 2; deleting B at 1 and calling MoveNext
            // keeps index 1 and lands on C.
            if((this.mPrevActionDelete == true)&&(this.SkipDeletedRow == true)) {
                // No need to move... Current iteration has been deleted
            } else {
                mRowIdx++;
            }
			SetCurrentRow();
            this.mPrevActionDelete = false;
            return !this.EOF;
        }

        public bool MovePrevious()
        {
			// Stops at -1, after which the method returns false.
			if(this.mRowIdx >= 0) {
				this.mRowIdx = this.mRowIdx - 1;
			}
			SetCurrentRow();
            this.mPrevActionDelete = false;
            return (this.mRowIdx >= 0);
        }

        public string Name()
        {
            return this.mDataTable.TableName;
        }

        public int RowCount()
        {
            // Counts the default view, so deleted rows are not counted while SkipDeletedRow is
            // true.
            return this.mDataTable.DefaultView.Count;
        }
		
		public void AddFields(string vFieldNames) {
			// Add the fields to the mDataTable object
			NameValueCollection oNVP;
            // Creates an empty table on first use, with deleted rows hidden as in SetDataTable.
            if(Information.IsNothing(this.mDataTable)) {
                this.mDataTable = new DataTable();
				this.mDataTable.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
            }
			
			// Splits the single string into name/value pairs. Each key becomes a column unless
			// FieldPosition already finds it, and its paired value selects the column type.
			oNVP = this.uC.SplitNVP(new string[]{vFieldNames});
			int loopTo = oNVP.Count - 1;
            for(int i = 0; i <= loopTo; i++) {
                if(this.FieldPosition(oNVP.GetKey(i)) < 0) {
                    this.mDataTable.Columns.Add(oNVP.GetKey(i), this.uC.VarType(oNVP.Get(i)));
                }
            }
		}
		
        /// <summary>
        /// Returns false instead of throwing when the column cannot be added, for example when the
        /// name is a duplicate or the type lookup fails.
        /// </summary>
        public bool AddField(string vFieldName, string vFieldType)
        {
            if(Information.IsNothing(this.mDataTable)) {
                this.mDataTable = new DataTable();
				this.mDataTable.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
            }
			
            bool AddField;
			try {
	            this.mDataTable.Columns.Add(vFieldName, this.uC.VarType(vFieldType));
	            AddField = true;
			} catch(Exception) {
				AddField = false;
			}
            return AddField;
        }
		
        public int AddNew()
        {
            // Adds a row in the Added state with default values and moves to it by bookmark. Under
            // a sort the returned index need not be the last one.
            DataRow oDR = this.mDataTable.Rows.Add(new object[] {  });
            this.BookMark = oDR.GetHashCode();
            return this.mRowIdx;
        }
		

        public void Delete()
        {
            // Throws when there is no current row. In delta mode the delete is sent at once
            // through UpdateDatabase, which also sends every other pending change in the table.
            mCurrentRow.Delete();
            this.mPrevActionDelete = true;
            if(mAsDeltaRs) {
				this.UpdateDatabase();			
			}
		}
		
		
		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]

        public void Edit()
        {
			// Changes no state; it only raises VB error 9999 when the object is not a delta
			// recordset.
			if (!mAsDeltaRs)
            {
                // not in edit mode yet
                Information.Err().Raise(9999, null, "Update can only be called for DeltaRS object", null, null);
            }
		}
		
		#region Set DataTable Members
        /// <summary>
        /// The table is held by reference, not copied, so edits made through this object show in
        /// the caller's table. Deleted rows are hidden from the view from here on.
        /// </summary>
        public void SetDataTable(ref SqlEngine rDE, ref DataTable rDataTable, bool vAsDeltaRs, string vFields)
        {
            this.mDeltaEngine = rDE;
            this.mDataTable = rDataTable;
            this.mDataTable.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
			
            mAsDeltaRs = vAsDeltaRs;
			vFields = (vFields ?? "").Trim();
			// Removes a leading "Top n". For "Top 10 Id, Name", the space split gives Top, 10,
			// "Id," and Name; the first two are blanked, joined and trimmed to "Id, Name".
			if(vFields.StartsWith("Top ", StringComparison.InvariantCultureIgnoreCase)) {
				string[] sArray = vFields.Split(new char[]{' '});
				sArray[0] = "";
				sArray[1] = "";
				mFields = string.Join(" ", sArray).Trim();
			} else {
				mFields = vFields;
			}

            mArrFields.Clear();

            // Stops at the first WriteTime column, so columns after it are never written back.
            foreach(DataColumn oCol in this.mDataTable.Columns) {
                if((oCol.ColumnName.Equals("WriteTime", StringComparison.InvariantCultureIgnoreCase) == true)) {
                    break;
                }
                this.mArrFields.Add(oCol.ColumnName);
            }

            // The cursor starts on the first row, or at BOF when the table is empty.
            if(rDataTable.Rows.Count == 0) {
                this.mRowIdx = -1;
            } else {
                this.mRowIdx = 0;
            }
            SetCurrentRow();
        }
        #endregion

        public void Sort(string vSortClause)
        {
            // The index resets to 0 because every index shifts under the new order. Bookmarks
            // still work because they follow the row, not the position.
            this.mDataTable.DefaultView.Sort = vSortClause;
            this.mRowIdx = 0;
            SetCurrentRow();
        }

        public void Update()
        {
			// Outside delta mode this does nothing, and changes stay pending in the table.
			if (mAsDeltaRs)
            {
                UpdateDatabase();
            }
		}

        #region Update Database Members

			
        private string MakeAddSQL(DataTable Table, DataRow Row)
        {
            ArrayList oKeyArr = new ArrayList();
            ArrayList oValArr = new ArrayList();

            foreach(DataColumn oCol in Table.Columns) {
                oKeyArr.Add(oCol.ColumnName);
                oValArr.Add("\'" + System.Convert.ToString(Row[oCol]).Replace("'", "''") + "\'");
            }
            return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", Table.TableName, string.Join(" ,", oKeyArr.ToArray()), string.Join(" ,", oValArr.ToArray()));
        }

        /// <summary>
        /// The first column is the key. Returns an empty string for an unchanged row, or for a
        /// modified row whose writable columns are all unchanged.
        /// </summary>
        private string BuildUpdateDateSQL(DataRow rRow)
        {
            string BuildUpdateDateSQL = "";
            string sTable, sKeyFld;
            int iKVal;
			StringArray sKey = new StringArray(true);
			StringArray sVal = new StringArray(true);

            sTable = rRow.Table.TableName;
            sKeyFld = rRow.Table.Columns[0].ColumnName;

            object originalValue;

            // Added
            if((rRow.RowState == DataRowState.Added)) {
				// Every column named by ZeroToNullField is included. Other columns are included
				// only when non-null, past ordinal 0, not WriteTime and listed in mArrFields, so
				// the key is left for the database to generate.
				foreach(DataColumn oDCol in this.mDataTable.Columns) {
					if(oDCol.ColumnName.ToLower() == this.ZeroToNullField.ToLower()) {
						if((Information.IsDBNull(rRow[oDCol, DataRowVersion.Current]))) {
							sKey.Add("[" + oDCol.ColumnName + "]");
							sVal.Add("NULL");
						} else if(Operators.ConditionalCompareObjectEqual(rRow[oDCol, DataRowVersion.Current], 0, false)) {
							sKey.Add("[" + oDCol.ColumnName + "]");
							sVal.Add("NULL");
						} else {
							sKey.Add("[" + oDCol.ColumnName + "]");
							sVal.Add("\'" + this.FieldForSQL(oDCol.DataType, rRow[oDCol, DataRowVersion.Current]).Replace("'", "''") + "\'");
						}
					} else if((Information.IsDBNull(rRow[oDCol, DataRowVersion.Current]) == false) && (Conversion.Val(oDCol.Ordinal) > 0) && (oDCol.ColumnName.Equals("WriteTime", StringComparison.InvariantCultureIgnoreCase) == false) && (this.mArrFields.Contains(oDCol.ColumnName))) {
						sKey.Add("[" + oDCol.ColumnName + "]");
						sVal.Add("\'" + this.FieldForSQL(oDCol.DataType, rRow[oDCol, DataRowVersion.Current]).Replace("'", "''") + "\'");
					}
				}
                BuildUpdateDateSQL = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", sTable, sKey.Join(","), sVal.Join(","));
                /// Modified
            } else if((rRow.RowState == DataRowState.Modified)) {
                /// Always use Original Key to identify rows
                iKVal = System.Convert.ToInt32(rRow[0, DataRowVersion.Original]);
				// The key comes from the original version, so an edited key still targets the
				// stored row.
				foreach(DataColumn oDCol in this.mDataTable.Columns) {
					if((Conversion.Val(oDCol.Ordinal) > 0) && (oDCol.ColumnName.Equals("WriteTime", StringComparison.InvariantCultureIgnoreCase) == false) && (this.mArrFields.Contains(oDCol.ColumnName))) {
						originalValue = rRow[oDCol, DataRowVersion.Original];
						// Equals on the boxed values limits SET to columns whose current value
						// differs from the original. Example: table Orders, original key 7, Qty
						// changed to 5 gives UPDATE Orders SET [Qty]='5' WHERE Id=7.
						if(!rRow[oDCol, DataRowVersion.Current].Equals(originalValue)) {
							if(oDCol.ColumnName.ToLower() == this.ZeroToNullField.ToLower()) {
								if((Information.IsDBNull(rRow[oDCol, DataRowVersion.Current]))) {
									sVal.Add("[" + oDCol.ColumnName + "]=NULL");
								} else if(Operators.ConditionalCompareObjectEqual(rRow[oDCol, DataRowVersion.Current], 0, false)) {
									sVal.Add("[" + oDCol.ColumnName + "]=NULL");
								} else {
									sVal.Add("[" + oDCol.ColumnName + "]=\'" + this.FieldForSQL(oDCol.DataType, rRow[oDCol]).Replace("'", "''") + "\'");
								}
							} else if(Information.IsDBNull(rRow[oDCol, DataRowVersion.Current])) {
								sVal.Add("[" + oDCol.ColumnName + "]=NULL");
							} else {
								sVal.Add("[" + oDCol.ColumnName + "]=\'" + this.FieldForSQL(oDCol.DataType, rRow[oDCol]).Replace("'", "''") + "\'");
							}
						}
					}
				}
                // When nothing differs, the result stays empty instead of becoming an UPDATE with
                // an empty SET.
                if(!sVal.IsEmpty()) {
					BuildUpdateDateSQL = string.Format("UPDATE {0} SET {1} WHERE {2}={3}", sTable, sVal.Join(","), sKeyFld, iKVal);
                }
                /// Deleted
            } else if((rRow.RowState == DataRowState.Deleted)) {
                /// Always use Original Key to identify rows
                iKVal = System.Convert.ToInt32(rRow[0, DataRowVersion.Original]);
				BuildUpdateDateSQL = string.Format("DELETE FROM {0} WHERE {1}={2}", sTable, sKeyFld, iKVal);
            }
            return BuildUpdateDateSQL;
        }

        /// <summary>
        /// Dates are clamped between 1900-01-01 and 2050-01-01 and formatted without seconds; for
        /// example, 1850-05-01 becomes 1900/01/01 00:00. The "/" in the format is the current
        /// culture's date separator. Booleans become 1 or 0, and other values use ToString. Single
        /// quotes are doubled by the callers, not here.
        /// </summary>
        public string FieldForSQL(Type vType, object vFld)
        {
            string FieldForSQL = "";

            if(vType == this.uC.TypeD) {
                /// Date
                DateTime vDate = Conversions.ToDate(vFld);
				
                if(DateTime.Compare(vDate, DateAndTime.DateSerial(1900, 1, 1)) < 0) {
					vDate = DateAndTime.DateSerial(1900, 1, 1);
				} else if(DateTime.Compare(vDate, DateAndTime.DateSerial(2050, 1, 1)) > 0) {
					vDate = DateAndTime.DateSerial(2050, 1, 1);
				}
                FieldForSQL = vDate.ToString("yyyy/MM/dd HH:mm");
            } else if(vType == this.uC.TypeB) {
				FieldForSQL = Conversions.ToString(Interaction.IIf(Conversions.ToBoolean(vFld), "1", "0"));
            } else {
                /// All other datatypes
                FieldForSQL = vFld.ToString();
            }

            return FieldForSQL;
        }

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]

        public int UpdateDatabase()
        {
            Microsoft.VisualBasic.Collection ocolChange = new Microsoft.VisualBasic.Collection();
            int iRowCountAdded = 0;
            int iKeyVal = 0;
            int iRowCountProcessed = 0;
            string sKeyFld = this.mDataTable.Columns[0].ColumnName;
            string sQry;
            // Build a collection of DataRows that we need to inspect
            foreach(DataRow oDR in this.mDataTable.Rows) {
                if(oDR.RowState != DataRowState.Unchanged) {
                    if(oDR.RowState == DataRowState.Added) {
                        iRowCountAdded++;
                    }

                    ocolChange.Add(oDR, null, null, null);
                }
            }
			
			// Ok, we're done inspecting... Now let's look at the collection again and
			// start constructing Change Logs for updates
            foreach(DataRow oDR in ocolChange) {
                if(oDR.RowState == DataRowState.Deleted) {
                    /// Deleted rows
                    iKeyVal = System.Convert.ToInt32(oDR[0, DataRowVersion.Original]);
                    // A deleted row has no current version, so the key is read from the original
                    // version.
                    sQry = this.BuildUpdateDateSQL(oDR) + ";\r\n" + string.Format("SELECT * FROM {0} WHERE {1}={2}", this.mDataTable.TableName, sKeyFld, iKeyVal);
					Exception oExc = null;
                    DataRow oReturn = this.mDeltaEngine.ProcessUpdates(sQry, ref oExc);
                    if(Information.IsNothing(oExc)) {
                        oDR.AcceptChanges();
                        iRowCountProcessed++;
                    } else {
                        oDR.RowError = "DELETE FAILED: " + oExc.Message;
                        Information.Err().Raise(9999, null, "DELETE FAILED: " + oExc.Message, null, null);
                    }
                } else if(oDR.RowState == DataRowState.Added) {
					// Added Table
					sQry = this.BuildUpdateDateSQL(oDR) + ";\r\n" + string.Format("SELECT {3} FROM {0} WHERE {1}=Scope_Identity()", this.mDataTable.TableName, sKeyFld, iKeyVal, this.mFields);
					Exception oExc = null;
					DataRow oReturn = this.mDeltaEngine.ProcessUpdates(sQry, ref oExc);
					if(Information.IsNothing(oExc)) {
						// Copying the returned values before AcceptChanges makes the generated key
						// and any database defaults part of the accepted row.
						this.UpdateRow(oDR, oReturn);
						oDR.AcceptChanges();
						iRowCountProcessed++;
					} else {
						// Update the row with what's returned
						if(!Information.IsNothing(oReturn)) {
							this.UpdateRow(oDR, oReturn);
						}
						oDR.RowError = "ADD FAILED: " + oExc.Message;
						Information.Err().Raise(9999, null, "ADD FAILED: " + oExc.Message, null, null);
					}
                } else {
                    /// Modified Rows
                    iKeyVal = System.Convert.ToInt32(oDR[0]);
					// Here the row is selected back by its current first-column value, while the
					// UPDATE itself matches the original key.
					sQry = this.BuildUpdateDateSQL(oDR) + ";\r\n" + string.Format("SELECT {3} FROM {0} WHERE {1}={2}", this.mDataTable.TableName, sKeyFld, iKeyVal, this.mFields);
					Exception oExc = null;
					DataRow oReturn = this.mDeltaEngine.ProcessUpdates(sQry, ref oExc);
					if(Information.IsNothing(oExc)) {
						this.UpdateRow(oDR, oReturn);
						oDR.AcceptChanges();
						iRowCountProcessed++;
					} else {
						// Update the row with what's returned
						if(!Information.IsNothing(oReturn)) {
							this.UpdateRow(oDR, oReturn);
						}
						oDR.RowError = "EDIT FAILED: " + oExc.Message;
						Information.Err().Raise(9999, null, "EDIT FAILED: " + oExc.Message, null, null);
					}
                }
            }
			
            return iRowCountProcessed;
        }
		
		/// <summary>
		/// Copies values by column name and skips columns that the source row lacks.
		/// </summary>
		private void UpdateRow(DataRow rRowToBeUpdated, DataRow VSourceRow) {
			foreach(DataColumn oDC in rRowToBeUpdated.Table.Columns) {
				if(VSourceRow.Table.Columns.Contains(oDC.ColumnName) == true) {
					rRowToBeUpdated[oDC] = VSourceRow[oDC.ColumnName];
				}
			}
		}
        #endregion

        public object[] ItemArray
        {
            // Throws when there is no current row.
            get { return this.mCurrentRow.ItemArray;}
        }

        /// <summary>
        /// A numeric ID, including a numeric string, is treated as an ordinal, so a column whose
        /// name is numeric cannot be reached by name.
        /// </summary>
        public object get_Field(object vNameID)
        {
            if(Information.IsNumeric(vNameID)) {
				vNameID = Conversions.ToInteger(vNameID);
			}
			
            // A deleted row has no current version, so its original values are returned.
            if(this.mCurrentRow.RowState == DataRowState.Deleted) {
                /// Always retrieve original record in the event of a deleted row
                if(vNameID is int) {
                    return this.mCurrentRow[(int) vNameID, DataRowVersion.Original];
                }
                return this.mCurrentRow[Conversions.ToString(vNameID), DataRowVersion.Original];
            } else {
                if(vNameID is int) {
                    return this.mCurrentRow[(int) vNameID];
                }
                return this.mCurrentRow[Conversions.ToString(vNameID)];
            }
        }

        public bool get_FieldAsBoolean(object vNameID)
        {
			return Conversions.ToBoolean(this.get_Field(vNameID));
        }

        /// <summary>
        /// Uses the same ordinal-or-name resolution as get_Field. There is no deleted-row branch,
        /// so it writes to the current version.
        /// </summary>
        public void set_FieldAsBoolean(object vNameID, bool value)
        {
            if(Information.IsNumeric(vNameID)) {
				vNameID = Conversions.ToInteger(vNameID);
			}
			if(vNameID is int) {
				this.mCurrentRow[(int) vNameID] = value;
			} else {
				this.mCurrentRow[Conversions.ToString(vNameID)] = value;
			}
        }

        public DateTime get_FieldAsDate(object vNameID)
        {
			return Conversions.ToDate(this.get_Field(vNameID));
        }
		
        public void set_FieldAsDate(object vNameID, DateTime value)
        {
            if(Information.IsNumeric(vNameID)) {
				vNameID = Conversions.ToInteger(vNameID);
			}
			if(vNameID is int) {
				this.mCurrentRow[(int) vNameID] = value;
			} else {
				this.mCurrentRow[Conversions.ToString(vNameID)] = value;
			}
        }

        public int get_FieldAsLong(object vNameID)
        {
			return Conversions.ToInteger(this.get_Field(vNameID));
        }

        public void set_FieldAsLong(object vNameID, int value)
        {
            if(Information.IsNumeric(vNameID)) {
				vNameID = Conversions.ToInteger(vNameID);
			}
			if(vNameID is int) {
				this.mCurrentRow[(int) vNameID] = value;
			} else {
				this.mCurrentRow[Conversions.ToString(vNameID)] = value;
			}
        }

        /// <summary>
        /// DBNull gives an empty string, because DBNull.ToString returns "".
        /// </summary>
        public string get_FieldAsString(object vNameID)
        {
			return this.get_Field(vNameID).ToString();
        }

        /// <summary>
        /// A null string is stored as DBNull.
        /// </summary>
        public void set_FieldAsString(object vNameID, string value)
        {
			if(Information.IsNumeric(vNameID)) {
                if(value == null) {
                    this.mCurrentRow[Conversions.ToInteger(vNameID)] = DBNull.Value;
                } else {
                    this.mCurrentRow[Conversions.ToInteger(vNameID)] = value;
                }
			} else {
				if(value == null) {
					this.mCurrentRow[Conversions.ToString(vNameID)] = DBNull.Value;
				} else {
					this.mCurrentRow[Conversions.ToString(vNameID)] = value;
				}				
			}
        }

        public decimal get_FieldAsCurrency(object vNameID)
        {
			return Conversions.ToDecimal(this.get_Field(vNameID));
        }

        public void set_FieldAsCurrency(object vNameID, decimal value)
        {
			if(Information.IsNumeric(vNameID)) {
				vNameID = Conversions.ToInteger(vNameID);
			}
			if(vNameID is int) {
				this.mCurrentRow[(int) vNameID] = value;
			} else {
				this.mCurrentRow[Conversions.ToString(vNameID)] = value;
			}
		}

        public string RawData
        {
            get { 
                // Writes the schema along with the data, so the setter can rebuild the column
                // types from the same text.
                System.IO.StringWriter oSW = new System.IO.StringWriter();
                mDataTable.WriteXml(oSW, XmlWriteMode.WriteSchema);
                return oSW.ToString();
            }
            set {
                // Replaces the table with a new one read from the XML, with DTD processing
                // prohibited and no resolver. mFields, mArrFields and mDeltaEngine keep their
                // values from SetDataTable.
                this.mDataTable = new DataTable();
                System.IO.StringReader oSR = new System.IO.StringReader(value);
                XmlReaderSettings oSettings = new XmlReaderSettings();
                oSettings.DtdProcessing = DtdProcessing.Prohibit;
                oSettings.XmlResolver = null;
                mDataTable.ReadXml(XmlReader.Create(oSR, oSettings));
                this.mRowIdx = 0;
                SetCurrentRow();
            }
        }

        /// <summary>
        /// Codes are Added 1, Modified 2, Deleted 4 and 0 for anything else.
        /// </summary>
        public int RowStatus
        {
            get {
                int RowStatus = 0;
                if(mCurrentRow.RowState == DataRowState.Added) {
                    RowStatus = 1;
                } else if(mCurrentRow.RowState == DataRowState.Deleted) {
                    RowStatus = 4;
				} else if(mCurrentRow.RowState == DataRowState.Modified) {
					RowStatus = 2;
                }
                return RowStatus;
            }
            set {
                // Setting 0 accepts the current row's changes, so UpdateDatabase skips the row; an
                // accepted deleted row leaves the table. Any other value is ignored.
                if(value == 0) {
					this.mCurrentRow.AcceptChanges();
				}
            }
        }
		
		#region Deprecated
		
        private void DumpDS(DataSet rDs)
        {
            System.IO.StringWriter oWrtr = new System.IO.StringWriter();
            rDs.WriteXml(oWrtr, XmlWriteMode.WriteSchema);
        }
		#endregion

        /// <summary>
        /// The new instance gets the schema without rows, so it starts at BOF, and it shares this
        /// instance's engine, delta flag and field list.
        /// </summary>
        public SqlData Clone()
        {
            SqlData oSQD = new SqlData();
            DataTable oDT = this.mDataTable.Clone();
			oSQD.SetDataTable(ref this.mDeltaEngine, ref oDT, mAsDeltaRs, mFields);
            return oSQD;
        }
        public SqlData Copy()
        {
            SqlData oSQD = new SqlData();
            // DataTable.Copy also carries rows with their row states, so pending changes travel to
            // the new instance.
            DataTable oDT = this.mDataTable.Copy();
            oSQD.SetDataTable(ref this.mDeltaEngine, ref oDT, mAsDeltaRs, mFields);
            return oSQD;
        }
		
		#region Interop Interfaces
		/// <summary>
		/// Late-bound callers reach members by these dispatch IDs, so the numbers must stay stable.
		/// Each accessor shares its property's ID.
		/// </summary>
		[ComVisible(true)]
		[InterfaceType(ComInterfaceType.InterfaceIsDual)]
		[GuidAttribute("54c3b244-33e4-463e-9a07-beed2a9a7746")]
		public interface _SqlData
		{
				
			#region Properties
			[DispId(1)]
			string ZeroToNullField { 
				[DispId(1)]
				get;
				[DispId(1)]
				set;
			}

			[DispId(2)]
			int RowIdx { 
				[DispId(2)]
				get;
				[DispId(2)]
				set;
			}

			[DispId(3)]
			bool SkipDeletedRow { 
				[DispId(3)]
				get;
				[DispId(3)]
				set;
			}

			[DispId(5)]
			bool BOF { 
				[DispId(5)]
				get;
				[DispId(5)]
				set;
			}

			[DispId(6)]
			int BookMark { 
				[DispId(6)]
				get;
				[DispId(6)]
				set;
			}

			[DispId(7)]
			bool EOF { 
				[DispId(7)]
				get;
				[DispId(7)]
				set;
			}

			[DispId(34)]
			object[] ItemArray { 
				[DispId(34)]
				get;
			}

			/// <summary>
			/// The get and set methods of each typed field pair share one DispId, so COM presents
			/// them as one indexed property.
			/// </summary>
			[DispId(36)]
			bool get_FieldAsBoolean(object vNameID);
			[DispId(36)]
			void set_FieldAsBoolean(object vNameID, bool value);

			[DispId(37)]
			DateTime get_FieldAsDate(object vNameID);
			[DispId(37)]
			void set_FieldAsDate(object vNameID, DateTime value);

			[DispId(38)]
			int get_FieldAsLong(object vNameID);
			[DispId(38)]
			void set_FieldAsLong(object vNameID, int value);

			[DispId(39)]
			string get_FieldAsString(object vNameID);
			[DispId(39)]
			void set_FieldAsString(object vNameID, string value);

			[DispId(40)]
			decimal get_FieldAsCurrency(object vNameID);
			[DispId(40)]
			void set_FieldAsCurrency(object vNameID, decimal value);

			[DispId(41)]
			string RawData { 
				[DispId(41)]
				get;
				[DispId(41)]
				set;
			}

			[DispId(42)]
			int RowStatus { 
				[DispId(42)]
				get;
				[DispId(42)]
				set;
			}
			#endregion
			
			[DispId(4)]
			void ToBOF();
			
            [DispId(8)]
            int FieldCount();
			
            [DispId(9)]
            string ChangeFieldName(object vNameID, string vNewName);
			
            [DispId(10)]
            string FieldName(object vNameID);
			
            [DispId(11)]
            int FieldPosition(object vNameID);
			
            [DispId(12)]
            int FieldSize(object vNameID);
			
            [DispId(13)]
            int FieldType(object vNameID);
			
            [DispId(14)]
            int Find(string vCriteria);
			
            [DispId(15)]
            int FindRows();
			
            [DispId(16)]
            bool FindFirst();
			
            [DispId(17)]
            bool FindNext();
			
            [DispId(18)]
            bool MoveFirst();
			
            [DispId(19)]
            bool MoveLast();
			
            [DispId(20)]
            bool MoveNext();
			
            [DispId(21)]
            bool MovePrevious();
			
            [DispId(22)]
            string Name();
			
            [DispId(23)]
            int RowCount();
			
            [DispId(24)]
            void AddFields(string vFieldNames);
			
            [DispId(25)]
            bool AddField(string vFieldName, string vFieldType);
			
            [DispId(26)]
            int AddNew();
			
            [DispId(27)]
            void Delete();
			
            [DispId(28)]
            void Edit();
			
            [DispId(29)]
            void SetDataTable(ref SqlEngine rDE, ref DataTable rDataTable, bool vAsDeltaRs, string vFields);
			
            [DispId(30)]
            void Sort(string vSortClause);
			
            [DispId(31)]
            void Update();
			
            [DispId(32)]
            string FieldForSQL(Type vType, object vFld);
			
            [DispId(33)]
            int UpdateDatabase();
			
            [DispId(43)]
            SqlData Clone();
			
			
            [DispId(44)]
            SqlData Copy();
		}
		#endregion
		
		#region Events
		/// <summary>
		/// Dispatch interface that COM clients sink to receive RecordChange; its method is matched
		/// to the event of the same name.
		/// </summary>
		[ComVisible(true), Guid("d40ca836-6266-416c-aad4-3070a8469407"), 
		InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
		public interface __SqlData
		{
			#region Events
			[DispIdAttribute(1)]
			void RecordChange(string SQL);
			#endregion
		}
		#endregion
    }

}
