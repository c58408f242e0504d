/*
 * Loads a spreadsheet or CSV file into a raw grid, parses its rows into typed import records for
 * the selected tab, and sends those records to the server one at a time. Loading binds an
 * ExcelDataSource to the raw grid and adds an unbound "Comments" column. That column reads and
 * writes _commentsByRow, keyed by list-source row index. Clean data reads each row by reflection
 * through CleanDataGeneric and writes "ok" or "err: ..." into that column. The same comments then
 * drive row colouring, hiding of ok rows and the status text. Import sends each record through
 * ImportAPI, stores the server's reply in Result, and offers an xlsx export of the grid.
 */
using DevExpress.DataProcessing;
using DevExpress.Xpo.DB.Helpers;
using WelraRix.App.Forms.Shell;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Linq;
using WelraRix.App.Session;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.Base.Extensions;
using static WelraRix.Server.Database.BusinessObjects.ImportBO;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel.DataAnnotations;
using WelraRix.Server.Database.BusinessObjects;
using _System = System;
using DevExpress.DataAccess.Excel;
using WelraRix.Base;
using WelraRix.InternalAPI;

namespace WelraRix.App.Forms.Import
{
	using Booking = WelraRix.Server.Database.BusinessObjects.ImportBO.Booking;
	public partial class ImportDataForm : NxForm
	{
		/// <summary>
		/// First raw-grid row handle the populate loops read; handles 0 to 7 are never parsed into
		/// records.
		/// </summary>
		const int _StartRow = 8;
		/// <summary>
		/// Created once per form from the session's HTTP client and used for every Put_ call in
		/// ImportSelectedRows.
		/// </summary>
		ImportAPI _ImportAPI = new ImportAPI (App_Session.HttpClientApi);

		/// <summary>
		/// Backing store for the unbound Comments column, keyed by list-source row index rather
		/// than by row handle, so a row keeps its comment when sorting or filtering moves it.
		/// Replaced with a new dictionary on every file load.
		/// </summary>
		Dictionary<int, string> _commentsByRow = new Dictionary<int, string>();

		public ImportDataForm ()
		{
			InitializeComponent ();

			// Both the designer and this line select the contacts-and-accounts tab, so
			// RefreshForTab and Clean data start against ContactAccount.
			TabsImport.SelectedTabPage = TabAgents;

			// These handlers all look up _commentsByRow, so they must be attached before any file
			// is loaded and the Comments column is added.
			GridViewRawData.CustomUnboundColumnData += GridViewRaw_CustomUnboundColumnData;
			GridViewRawData.RowStyle += GridViewRaw_RowStyle;
			GridViewRawData.CustomRowFilter += GridViewRaw_CustomRowFilter;
			GridViewRawData.FocusedRowChanged += GridViewRawData_FocusedRowChanged;
			GridViewRawData.CustomDrawCell += GridViewRawData_CustomDrawCell;


			// One handler serves all five clean-data binding sources; each one shows the Result of
			// its current record in txtMsg.
			BsGiftVouchers.CurrentChanged += BsCleanData_CurrentChanged;
			BsContactsAccounts.CurrentChanged += BsCleanData_CurrentChanged;
			BsRetailSupplier.CurrentChanged += BsCleanData_CurrentChanged;
			BsRetailItem.CurrentChanged += BsCleanData_CurrentChanged;
			BsBookings.CurrentChanged += BsCleanData_CurrentChanged;

			// PrepareForm completes at once, and the continuation is scheduled on the UI
			// synchronization context so CheckPrepareFormTask runs on the UI thread.
			this._PrepareFormTask = PrepareForm ();
			_PrepareFormTask.ContinueWith (x => {
			  CheckPrepareFormTask ();
			}, TaskScheduler.FromCurrentSynchronizationContext ());

		}

		/// <summary>
		/// Draws raw rows with handles 0 to 3 as one wide cell. Column 0 paints its own value
		/// across the widths of columns 1 to 10, and those ten columns skip their own drawing.
		/// </summary>
		private void GridViewRawData_CustomDrawCell (object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			if (e.RowHandle < 0 || e.RowHandle > 3)
				return; // always output the first 4 rows in the merged A-K cell

			// Marking these cells handled with no drawing leaves the area free for column 0's
			// widened text.
			if (e.Column.VisibleIndex > 0 && e.Column.VisibleIndex <= 10) {
				e.Handled = true;
				return;
			}

			// Example: if columns 0 to 10 are each 87 wide, the bounds grow from 87 to 957 before
			// the background and text are drawn.
			if (e.Column.VisibleIndex == 0) {
				Rectangle bounds = e.Bounds;
				// VisibleColumns[i] is null past the last visible column, so a sheet with fewer
				// than 11 columns widens column 0 across those it has.
				for (int i = 1; i <= 10; i++) {
					var column = view.VisibleColumns[i];
					if (column != null)
						bounds.Width += column.VisibleWidth;
				}
				e.Cache.FillRectangle (e.Appearance.GetBackBrush (e.Cache), bounds);
				string text = Convert.ToString (e.CellValue);
				e.Appearance.DrawString (e.Cache, text, bounds);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Shows the focused raw row's source index and its comment in txtMsg. For row index 12
		/// commented "ok" the text is "Row:12   ok".
		/// </summary>
		private void GridViewRawData_FocusedRowChanged (object sender, FocusedRowChangedEventArgs e)
		{
			int idx = e.FocusedRowHandle;
			if (idx >= 0) {
				DevExpress.DataAccess.Native.Excel.ViewRow row = (GridViewRawData.GetRow (idx) as DevExpress.DataAccess.Native.Excel.ViewRow);
				string comment = "";
				// A missing key sets comment to null, and concatenating null adds nothing, so
				// uncommented rows show only the row number.
				_commentsByRow.TryGetValue (row.Index, out comment);
				this.txtMsg.Text = string.Format ("Row:{0}   ", row.Index) + comment;
			}
		}

		/// <summary>
		/// Called when the current record changes on any clean grid; a null Current, as with an
		/// empty list, leaves txtMsg unchanged.
		/// </summary>
		private void BsCleanData_CurrentChanged (object sender, _System.EventArgs e)
		{
			var data = (sender as BindingSource).Current as WelraRix.Server.Database.BusinessObjects.ImportBO.Base;
			if (data == null)
				return;

			this.txtMsg.Text = data.Result;
		}

		/// <summary>
		/// Hides raw rows whose comment starts with "ok", so after cleaning only rows that failed
		/// or were not processed remain in view.
		/// </summary>
		private void GridViewRaw_CustomRowFilter (object sender, RowFilterEventArgs e)
		{
			int rowIndex = e.ListSourceRow;
			string comment = "";
			_commentsByRow.TryGetValue (rowIndex, out comment);
			if (comment._StartsWith ("ok")) {

				e.Visible = false;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Has no body, so the task it returns is already complete when the constructor attaches
		/// its continuation.
		/// </summary>
		async Task PrepareForm ()
		{
		}

		/// <summary>
		/// Colours a raw row by its comment: "ok" rows get one background and any other non-empty
		/// comment gets another. Rows without a comment keep the default look.
		/// </summary>
		private void GridViewRaw_RowStyle (object sender, RowStyleEventArgs e)
		{
			if (e.RowHandle < 0)
				return;
			// Converts the visual handle to the same list-source index that the unbound column and
			// the filter use as the dictionary key.
			int rowIndex = GridViewRawData.GetDataSourceRowIndex (e.RowHandle);
			if (rowIndex < 0)
				return;

			string comment = "";
			if (!_commentsByRow.TryGetValue (rowIndex, out comment))
				return;

			// HighPriority makes this background take precedence over the view's other row
			// appearances.
			if (comment._StartsWith ("ok")) {
				e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml ("#ccffe6");
				e.HighPriority = true;
			} else if (comment.HasValue ()) {
				e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml ("#ffcccc");
				e.HighPriority = true;
			}
		}

		/// <summary>
		///  Load the file to be cleaned and show in the top grid
		/// </summary>
		private void BtnLoadFile_Click (object sender, EventArgs e)
		{
			// Clearing the data, filter, sort, columns and comments happens before the dialog
			// opens, so cancelling the dialog still leaves the raw grid empty.
			BsRawData.DataSource = null;

			GridViewRawData.ClearColumnsFilter ();
			GridViewRawData.SortInfo.Clear ();
			GridViewRawData.Columns.Clear ();
			GridRawData.RefreshDataSource ();
			// A new dictionary drops every comment from the previous file, since its row indices
			// would not match the new one.
			_commentsByRow = new Dictionary<int, string> ();

			using (OpenFileDialog ofd = new OpenFileDialog ()) {
				ofd.Title = "Select Excel or CSV file";
				ofd.Filter = "Excel Files (*.xlsx;*.xls)|*.xlsx;*.xls|CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
				ofd.Multiselect = false;
				ofd.CheckFileExists = true;

				// Any result other than OK returns before a source is created or bound.
				if (ofd.ShowDialog () != DialogResult.OK)
					return;


				BsRawData.DataSource = null;

				ExcelDataSource excelDataSource = new ExcelDataSource ();
				excelDataSource.FileName = ofd.FileName;
				// A CSV file is read with CSV options; from a workbook only a worksheet named "Sheet1" is
				// read. The first row is used as headers, and hidden and empty rows are kept so that row
				// indices stay aligned with the sheet. A file that cannot be read leaves the grid empty.
				if (string.Equals (System.IO.Path.GetExtension (ofd.FileName), ".csv", StringComparison.OrdinalIgnoreCase)) {
					var csvOptions = new CsvSourceOptions ();
					csvOptions.UseFirstRowAsHeader = true;
					csvOptions.SkipEmptyRows = false;
					excelDataSource.SourceOptions = csvOptions;
				} else {
					var worksheetSettings = new ExcelWorksheetSettings ("Sheet1");
					var sourceOptions = new ExcelSourceOptions (worksheetSettings);
					sourceOptions.UseFirstRowAsHeader = true;
					sourceOptions.SkipHiddenRows = false;
					sourceOptions.SkipEmptyRows = false;
					excelDataSource.SourceOptions = sourceOptions;
				}
				try {
					// Fill reads the whole file here; a read failure shows the message and returns
					// with the grid unbound.
					excelDataSource.Fill ();
				} catch (Exception ex) {
					MessageBox.Show ("The file could not be loaded:\r\n\r\n" + ex.Message);
					return;
				}

				BsRawData.DataSource = excelDataSource;

				// Add a new column named "Comments" at the end
				var col = GridViewRawData.Columns.AddField ("Comments");
				// Its FieldName is "Comments", which is the name
				// GridViewRaw_CustomUnboundColumnData and the populate methods look for.
				col.Caption = "Comments";
				// An unbound string type makes the grid fetch and store this column's values
				// through CustomUnboundColumnData instead of the Excel source.
				col.UnboundType = DevExpress.Data.UnboundColumnType.String;
				col.Visible = true;
				// Setting the index to the column count places the column after every sheet
				// column.
				col.VisibleIndex = GridViewRawData.Columns.Count; // last
				col.OptionsColumn.AllowEdit = true;
				col.OptionsColumn.AllowFocus = true;
			}

			GridViewRawData.OptionsBehavior.Editable = true;
			GridViewRawData.OptionsBehavior.ReadOnly = false;

			RefreshForTab ();
		}

		/// <summary>
		/// Checks the loaded columns against the record type of the selected tab; the message box
		/// is the only effect it has here.
		/// </summary>
		void RefreshForTab ()
		{
			if (TabsImport.SelectedTabPage == TabGiftVouchers) {
				ColumnNameCheckOK (GridViewRawData, typeof (GiftVoucher));
				return;
			}

			if (TabsImport.SelectedTabPage == TabAgents) {
				ColumnNameCheckOK (GridViewRawData, typeof (ContactAccount));
				return;
			}

			if (TabsImport.SelectedTabPage == TabRetailSuppliers) {
				ColumnNameCheckOK (GridViewRawData, typeof (RetailSupplier));
				return;
			}

			if (TabsImport.SelectedTabPage == TabRetailItems) {
				ColumnNameCheckOK (GridViewRawData, typeof (RetailItem));
				return;
			}

			if (TabsImport.SelectedTabPage == TabBookings) {
				ColumnNameCheckOK (GridViewRawData, typeof (Booking));
				return;
			}
		}

		/// <summary>
		/// Walks every public instance property of the record type except UpdateExisting and
		/// Result, and collects, one per line, each name with no raw column whose FieldName matches
		/// it under _SameTim. Shows them all in one message box, and returns true only when none
		/// are missing.
		/// </summary>
		bool ColumnNameCheckOK (GridView view, Type type)
		{
			string err = "";
			var props = type.GetProperties (BindingFlags.Public | BindingFlags.Instance);
			foreach (var prop in props) {
				var name = prop.Name;
				if (IgnoreColumn (name))
					continue;
				// Matching is by property name against the column FieldName, so sheet headers must
				// carry the record's property names.
				var col = view.Columns.Where (p => p.FieldName._SameTim (prop.Name)).FirstOrDefault ();
				if (col == null) {
					err = err._AppendNewLine (prop.Name);
				}
			}
			if (err.HasValue ()) {
				MessageBox.Show ("Data cannot be imported. No matching columns for:\r\n\r\n" + err);
			}
			return err.Empty ();
		}
		/// <summary>
		/// UpdateExisting and Result are set by the import step, not read from the sheet, so both
		/// column checks and cleaning skip them.
		/// </summary>
		bool IgnoreColumn (string colName)
		{
			return colName._SameTim ("UpdateExisting") ||
					   colName._SameTim ("Result");

		}

		/// <summary>
		///  Process the top grid to fill the "clean" grid
		/// </summary>
		private void BtnCleanData_Click (object sender, EventArgs e)
		{
			if (TabsImport.SelectedTabPage == TabGiftVouchers) {
				PopulateGiftVoucherGrid ();
				return;
			}

			if (TabsImport.SelectedTabPage == TabAgents) {
				PopulateContactAccountGrid ();
				return;
			}

			if (TabsImport.SelectedTabPage == TabRetailSuppliers) {
				PopulateRetailSupplierGrid ();
				return;
			}

			if (TabsImport.SelectedTabPage == TabRetailItems) {
				PopulateRetailItemGrid ();
				return;
			}
			if (TabsImport.SelectedTabPage == TabBookings) {
				PopulateBookingGrid ();
				return;
			}
		}

		/// <summary>
		/// Parses raw rows from _StartRow on into Booking records; rows whose first cell has no
		/// value are skipped and get no comment.
		/// </summary>
		private void PopulateBookingGrid ()
		{

			List<Booking> results = new List<Booking> ();


			// Large Xlsx - and "Comments" column
			var view = this.GridViewRawData;
			var commentsCol = view.Columns.Where (p => p.FieldName._SameTim ("comments")).FirstOrDefault ();
			for (int rowHandle = _StartRow; rowHandle < GridViewRawData.RowCount; rowHandle++) {
				// Column 0 is read whatever its header, so an empty first cell marks a row as
				// blank.
				var firstCellValue = GridViewRawData.GetRowCellValue (rowHandle, GridViewRawData.Columns [0])?.ToString ();
				if (firstCellValue.HasValue () == false)
					continue;

				var data = new Booking ();
				// CleanDataGeneric writes the "err: ..." comment itself on failure, so only the
				// success case writes a comment here.
				if (CleanDataGeneric (rowHandle, data)) {
					// all parse correctly no match violations
					GridViewRawData.SetRowCellValue (rowHandle, commentsCol, "ok");
					results.Add (data);
				}
			}

			// The list replaces the previous clean data for this tab; cleaning again rebuilds it
			// from scratch.
			BsBookings.DataSource = results;
			// RefreshData re-runs the row filter and row style, so rows just marked "ok" leave the
			// raw grid's view.
			GridViewRawData.RefreshData ();
		}

		private void PopulateGiftVoucherGrid ()
		{

			List<GiftVoucher> results = new List<GiftVoucher> ();


			// Large Xlsx - and "Comments" column
			var view = this.GridViewRawData;
			var commentsCol = view.Columns.Where (p => p.FieldName._SameTim ("comments")).FirstOrDefault ();
			for (int rowHandle = _StartRow; rowHandle < GridViewRawData.RowCount; rowHandle++) {
				var firstCellValue = GridViewRawData.GetRowCellValue (rowHandle, GridViewRawData.Columns [0])?.ToString ();
				if (firstCellValue._HasValue () == false)
					continue;

				var data = new GiftVoucher ();
				if (CleanDataGeneric (rowHandle, data)) {
					// all parse correctly no match violations
					if (data.RetailPlu == 0 && data.RetailItemName.Empty ()) {
						GridViewRawData.SetRowCellValue (rowHandle, commentsCol, "Either field 'IBIS Item Name' or 'IBIS PLU Code' must be supplied");
					} else if (data.ExpiryDate.GetValueOrDefault (_System.DateTime.MinValue) < _System.DateTime.Today) {
						GridViewRawData.SetRowCellValue (rowHandle, commentsCol, "Invalid expiry date");
					} else {
						GridViewRawData.SetRowCellValue (rowHandle, commentsCol, "ok");
						results.Add (data);
					}
				}
			}

			BsGiftVouchers.DataSource = results;
			GridViewRawData.RefreshData ();
		}

		private void PopulateRetailItemGrid ()
		{

			List<RetailItem> results = new List<RetailItem> ();


			// Large Xlsx - and "Comments" column
			var view = this.GridViewRawData;
			var commentsCol = view.Columns.Where (p => p.FieldName._SameTim ("comments")).FirstOrDefault ();
			// Unlike the booking and gift voucher loops, this one has no blank-first-cell skip, so
			// every row from _StartRow is run through CleanDataGeneric.
			for (int rowHandle = _StartRow; rowHandle < GridViewRawData.RowCount; rowHandle++) {

				var data = new RetailItem ();
				if (CleanDataGeneric (rowHandle, data)) {
					// all parse correctly no match violations
					GridViewRawData.SetRowCellValue (rowHandle, commentsCol, "ok");
					results.Add (data);
				}
			}

			BsRetailItem.DataSource = results;
			GridViewRawData.RefreshData ();
		}

		private void PopulateRetailSupplierGrid ()
		{

			List<RetailSupplier> results = new List<RetailSupplier> ();


			// Large Xlsx - and "Comments" column
			var view = this.GridViewRawData;
			var commentsCol = view.Columns.Where (p => p.FieldName._SameTim ("comments")).FirstOrDefault ();
			for (int rowHandle = _StartRow; rowHandle < GridViewRawData.RowCount; rowHandle++) {
				var data = new RetailSupplier ();
				if (CleanDataGeneric (rowHandle, data)) {
					// all parse correctly no match violations
					GridViewRawData.SetRowCellValue (rowHandle, commentsCol, "ok");
					results.Add (data);
				}
			}

			BsRetailSupplier.DataSource = results;
			GridViewRawData.RefreshData ();
		}

		private void PopulateContactAccountGrid ()
		{

			List<ContactAccount> agents = new List<ContactAccount> ();


			// Large Xlsx - and "Comments" column
			var view = this.GridViewRawData;
			var commentsCol = view.Columns.Where (p => p.FieldName._SameTim ("comments")).FirstOrDefault ();
			for (int rowHandle = _StartRow; rowHandle < GridViewRawData.RowCount; rowHandle++) {
				var data = new ContactAccount ();
				if (CleanDataGeneric (rowHandle, data)) {
					// all parse correctly no match violations
					GridViewRawData.SetRowCellValue (rowHandle, commentsCol, "ok");
					agents.Add (data);
				}
			}

			BsContactsAccounts.DataSource = agents;
			GridViewRawData.RefreshData ();
		}

		/// <summary>
		/// Fills targetObj's public properties from the same-named raw columns of one row and
		/// checks the Required, StringLength and Range attributes. Every field's failure is
		/// collected into one "err: ..." comment on the row, and the method returns false if any
		/// field failed.
		/// </summary>
		private bool CleanDataGeneric (int rowHandle, object targetObj)
		{
			var view = this.GridViewRawData;
			var commentsCol = view.Columns.Where (p => p.FieldName._SameTim ("comments")).FirstOrDefault ();

			var props = targetObj.GetType ().GetProperties (BindingFlags.Public | BindingFlags.Instance);
			string errMsg = "";
			var resultFieldName = "Result";
			// Result is excluded here and again by IgnoreColumn, so neither it nor UpdateExisting
			// is ever parsed.
			foreach (var prop in props.Where (p => !p.Name._Same (resultFieldName, true))) {
				if (IgnoreColumn (prop.Name))
					continue;
				var col = view.Columns.Where (p => p.FieldName._SameTim (prop.Name)).FirstOrDefault ();
				// This throw is outside the per-field try, so a missing column ends the whole
				// cleaning call instead of becoming a row comment.
				if (col == null) {
					throw new Exception (string.Format ("Could not find a column for field '{0}'", prop.Name));
				}
				var value = GridViewRawData.GetRowCellValue (rowHandle, col)?.ToString ();
				var required = prop.GetCustomAttribute<RequiredAttribute> ();
				var stringLength = prop.GetCustomAttribute<StringLengthAttribute> ();
				var range = prop.GetCustomAttribute<RangeAttribute> ();
				try {
					// An empty date cell leaves the property at its default; a non-empty one is
					// parsed with DateTime.Parse under the current culture.
					if (prop.PropertyType == typeof (DateTime) || prop.PropertyType == typeof (DateTime?)) {
						if (value.HasValue ()) {
							var parseDt = DateTime.Parse (value);
							prop.SetValue (targetObj, parseDt);
						}
					} else if (prop.PropertyType == typeof (bool)) {
						// Boolean.Parse accepts only "true" or "false" in any letter case; other
						// text or a null cell throws, and the field is reported as an error.
						var parseBool = Boolean.Parse (value);
						prop.SetValue (targetObj, parseBool);
					} else if (prop.PropertyType == typeof (int)) {
						// With Range(1, 10), a value of 0 throws the minimum message and 11 throws
						// the maximum message; both are caught below and added to errMsg.
						var parseInt = Int32.Parse (StringEx.FirstWithValue (value, "0"));
						if (range != null) {
							if (parseInt < (int)range.Minimum) {
								throw new Exception (string.Format ("Value of field {0} is less than minimum of {1}. Parsed value:{2}", prop.Name, range.Minimum, parseInt));
							}
							if (parseInt > (int)range.Maximum) {
								throw new Exception (string.Format ("Value of field {0} is greater than minimum of {1}. Parsed value:{2}", prop.Name, range.Maximum, parseInt));
							}
						}
						 prop.SetValue (targetObj, parseInt);
					} else if (prop.PropertyType == typeof(decimal)) {
						var parseDecimal = decimal.Parse (value);
						if (range != null) {
							if (parseDecimal < (int)range.Minimum) {
								throw new Exception (string.Format ("Value of field {0} is less than minimum of {1}. Parsed value:{2}", prop.Name, range.Minimum, parseDecimal));
							}
							if (parseDecimal > (int)range.Maximum) {
								throw new Exception (string.Format ("Value of field {0} is greater than minimum of {1}. Parsed value:{2}", prop.Name, range.Maximum, parseDecimal));
							}
						}
						prop.SetValue (targetObj, parseDecimal);
					}
					else if (prop.PropertyType == typeof (string)) {
						// Required is checked only on string properties; other types rely on their
						// parse step to reject bad input.
						if (required != null && value.Empty ()) {
							throw new Exception (string.Format ("Field {0} is empty. A value is required", prop.Name));
						}
						if (stringLength != null && value._Length () < stringLength.MinimumLength) {
							throw new Exception (string.Format ("Field {0} has a minimum lenght of {1}", prop.Name, stringLength.MinimumLength));
						}
						if (stringLength != null && value._Length () > stringLength.MaximumLength) {
							throw new Exception (string.Format ("Field {0} has a maximum lenght of {1}", prop.Name, stringLength.MaximumLength));
						}
						prop.SetValue (targetObj, value);
					} else {
						prop.SetValue (targetObj, value);
					}

				} catch (Exception ex) {
					// Each failure adds "'column/value' message", with " | " passed as the
					// separator, so one row can report several fields.
					errMsg = StringEx.Append (errMsg, " | ", string.Format ("'{0}/{1}' {2}", col.Name, value, ex.Message));
				}
			}
			if (errMsg.HasValue ()) {
				GridViewRawData.SetRowCellValue (rowHandle, commentsCol, string.Format ("err: {0}", errMsg));
				return false;
			}
			return true;

		}

		/// <summary>
		///  Whenever the user edits our unbound column, store the value in a list - and tell the grid to re-get the values later when needed
		/// </summary>
		private void GridViewRaw_CustomUnboundColumnData (object sender, CustomColumnDataEventArgs e)
		{
			// Only process our own column. 
			if (e.Column.FieldName != "Comments")
				return;

			// The list-source index is the key shared with RowStyle, CustomRowFilter and
			// FocusedRowChanged.
			int rowIndex = e.ListSourceRowIndex;

			if (e.IsGetData) {
				string comment = "";
				_commentsByRow.TryGetValue (rowIndex, out comment);
				e.Value = comment;
			}

			if (e.IsSetData) {
				// Called when user edits the cell and changes it
				_commentsByRow[rowIndex] = e.Value?.ToString ();
			}
		}

		/// <summary>
		/// Acts as a start/stop toggle. The first click runs the import, and a click while it is
		/// awaiting sets _DoImport to false, which ImportSelectedRows checks after each row.
		/// </summary>
		private async void BtnImport_Click (object sender, EventArgs e)
		{
			// Because the handler awaits on the UI thread, a second click can run while the first
			// is still importing.
			if (!_DoImport) {
				_DoImport = true;
				GridView view = null;
				if (TabsImport.SelectedTabPage == TabGiftVouchers) {
					view = GridViewGiftVoucher;
				} else if (TabsImport.SelectedTabPage == TabAgents) {
					view = GridViewContactsAccounts;
				} else if (TabsImport.SelectedTabPage == TabRetailSuppliers) {
					view = GridViewRetailSuppliers;
				} else if (TabsImport.SelectedTabPage == TabRetailItems) {
					view = GridViewRetailItems;
				} else if (TabsImport.SelectedTabPage == TabBookings) {
					view = GridViewBookings;
				}
				BtnImport.ImageOptions.Image = Properties.Resources.Stop16;
				await ImportSelectedRows (view);
				BtnImport.ImageOptions.Image = Properties.Resources.tick;
				_DoImport = false;
			} else {
				BtnImport.ImageOptions.Image = Properties.Resources.tick;
				_DoImport = false;
			}

		}

		/// <summary>
		/// True while an import loop is running; cleared either by a stop click or when the loop
		/// finishes.
		/// </summary>
		bool _DoImport = false;

		/// <summary>
		/// Sends the chosen rows of the given clean grid to the server one at a time, stores each
		/// reply or error text in the record's Result, and then offers an xlsx export.
		/// </summary>
		async Task ImportSelectedRows (GridView gridView)
		{
			var className = "";
			// With "Selected only" checked, only the view's selected rows are sent; otherwise
			// every data row, from 0 to DataRowCount - 1.
			var rowHandles = ChkSelectedOnly.Checked ?
		  gridView.GetSelectedRows ().ToList () :
		  System.Linq.Enumerable.Range (0, gridView.DataRowCount).ToList ();

			// Clearing every chosen row's Result first keeps replies from a previous run from
			// mixing with this one.
			foreach (var rh in rowHandles) {
				(gridView.GetRow (rh) as WelraRix.Server.Database.BusinessObjects.ImportBO.Base).Result = "";
				gridView.RefreshRow (rh);

			}
			
			foreach (var rowHandle in rowHandles) {
				var obj = gridView.GetRow (rowHandle);
				var iBase = obj as WelraRix.Server.Database.BusinessObjects.ImportBO.Base;
				if (obj != null) {
					// The checkbox is read per row, so changing it during a run affects the rows
					// sent after the change.
					iBase.UpdateExisting = chkUpdateExisting.Checked;
					try {
						if (obj is ContactAccount) {
							iBase.Result = await _ImportAPI.Put_ContactAccount ((obj as ContactAccount));
						}
						if (obj is RetailSupplier) {
							iBase.Result = await _ImportAPI.Put_RetailSupplier ((obj as RetailSupplier));
						}
						if (obj is RetailItem) {
							iBase.Result = await _ImportAPI.Put_RetailItem ((obj as RetailItem));
						}
						if (obj is GiftVoucher) {
							iBase.Result = await _ImportAPI.Put_GiftVoucher ((obj as GiftVoucher));
						}
						if (obj is Booking) {
							iBase.Result = await _ImportAPI.Put_Booking ((obj as Booking));
						}
					} catch (Exception ex) {
						// Errors mentioning "already exists" are marked ">> " so they stand apart
						// from other failures, which are marked "Ex: ".
						if (ex.Message._Contains ("already exists")) {
							iBase.Result = ">> " + ex.Message;
						} else {
							iBase.Result = "Ex: " + ex.Message;
						}
					}
				}
				// Holds the type name of the last processed row, used to name the export file, for
				// example "Import GiftVoucher ….xlsx".
				className = obj.GetType ().Name;
				gridView.RefreshRow (rowHandle);
				// Checked after the row is sent and refreshed, so a stop request still lets the
				// row in progress finish.
				if (!_DoImport) {
					break;
				}

			}
			// The export is offered whenever at least one row was processed, including after a
			// stop.
			if (className.HasValue ()) {
				ExportGridToXlsx (gridView.GridControl, className);
			}
		}

		void ExportGridToXlsx (DevExpress.XtraGrid.GridControl gridControl, string className)
		{
			// The suggested file name combines the record class name with the current time
			// formatted by _ToFileFormat.
			using (var sfd = new SaveFileDialog { Filter = "Excel files (*.xlsx)|*.xlsx", FileName = string.Format ("Import {0} {1}.xlsx", className, DateTime.Now._ToFileFormat ()) }) {
				if (sfd.ShowDialog () == DialogResult.OK) {
					// WYSIWYG export writes the grid as displayed, so the Result column is
					// included.
					DevExpress.XtraPrinting.XlsxExportOptionsEx xlsxExportOptions = new DevExpress.XtraPrinting.XlsxExportOptionsEx () { ExportType = DevExpress.Export.ExportType.WYSIWYG };
					gridControl.ExportToXlsx (sfd.FileName, xlsxExportOptions);
				}
			}
		}

		/// <summary>
		/// Attached to the gift voucher grid's Click event but has an empty body.
		/// </summary>
		private void GridGiftVoucher_Click (object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Has an empty body; ChkSelectedOnly is only read when ImportSelectedRows chooses its
		/// rows.
		/// </summary>
		private void checkBoxEx1_CheckedChanged (object sender, EventArgs e)
		{

		}
	}
}
