using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Forms.Shell;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.DTO.System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace WelraRix.App.Forms.Dynamic.Helpers
{
	/// <summary>
	/// Handles the common buttons, the active filter and the close check for one dynamic form bound
	/// to one BindingSource.
	/// </summary>
	public class DynamicEventHelper
	{
		private DynamicFormModel _DynamicFormModel;
		private BindingSource _BindingSource;
		private Form _ParentForm;
		public event EventHandler NewRecordAdded;
		public object NewRecordParams { get; set; }
		private App_API.DynamicForms.DynamicFormAPI _DynamicFormAPI = new App_API.DynamicForms.DynamicFormAPI();

		public DynamicEventHelper(Form form, DynamicFormModel model, BindingSource bs)
		{
			_ParentForm = form;
			_DynamicFormModel = model;
			_BindingSource = bs;
		}

		public DynamicFormModel FormModel => _DynamicFormModel;

		public App_API.DynamicForms.DynamicFormAPI DynamicFormAPI => _DynamicFormAPI;

		public async void ChkActive_EditValueChanged(object sender, EventArgs e)
		{
			// EndEdit first so the value being typed counts as a pending change before GetChanges
			// is checked.
			_BindingSource.EndEdit();
			var chkActiveOnly = sender as CheckEdit;
			DataTable dt = (DataTable)_BindingSource.DataSource;
			if (dt != null)
			{
				if (dt.GetChanges() != null)
				{
					if (NxDialogExtra.YesNo(_ParentForm, "Abandon changes", _ParentForm.Text, true) == DialogResult.No)
					{
						// The handler is detached while the checkbox is flipped back, so setting
						// EditValue does not re-enter this method and ask again.
						chkActiveOnly.EditValueChanged -= ChkActive_EditValueChanged;
						chkActiveOnly.EditValue = !chkActiveOnly.Checked;
						chkActiveOnly.EditValueChanged += ChkActive_EditValueChanged;
						return;
					}
					dt.RejectChanges();
					dt.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
				}

				// The table is fetched again, the active rows only or all of them, which replaces the
				// DataSource; the previous table and its handlers are no longer bound. The position
				// goes to the first row first, as in DoSave, so that a shorter table holds it.
				this._BindingSource.Position = 0;
				this._BindingSource.DataSource = await _DynamicFormAPI.Get_TableData(_DynamicFormModel, chkActiveOnly.Checked ? "Active = 1" : "");
				ShowHideActiveColumn(!chkActiveOnly.Checked);
			}
		}

		public void ShowHideActiveColumn(bool visible)
		{
			foreach (var ctrl in DynamicFormHelper.AllControlsOnForm(_ParentForm))
			{
				if (ctrl is GridControl grid && grid.DefaultView is GridView)
				{
					GridView gvw = (GridView)grid.DefaultView;
					var showColumn = gvw.Columns.Where(p => p.FieldName._Same("Active", true)).FirstOrDefault();
					if (showColumn != null)
						showColumn.Visible = visible;
				}
			}
		}

		public void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			DataTable_ColumnChanged(sender, e, this._DynamicFormModel);
		}

		public void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e, DynamicFormModel model)
		{
			var fldName = e.Column.ColumnName;
			var fldDef = model.Fields.Where(p => p.FieldName._Same(fldName, true)).Single();
			if (fldDef.DataType == typeof(string))
			{
				// A DBNull proposal becomes null, so clearing a required text field flags it as
				// well.
				var newValue = e.ProposedValue is DBNull ? null : (string)e.ProposedValue;
				if (fldDef.Required && string.IsNullOrEmpty(newValue))
					e.Row.SetColumnError(fldName, "Value required");
				else
					e.Row.SetColumnError(fldName, "");
			}

			// ResetCurrentItem makes bound editors show the new column error straight away.
			if (this._BindingSource != null)
				_BindingSource.ResetCurrentItem();
		}

		private void _ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{ e.Cancel = !TestClosingOK(); }

		public void CloseButton_Click(object sender, EventArgs e)
		{
			if (TestClosingOK())
				_ParentForm.Close();
		}

		private bool TestClosingOK()
		{
			DataTable dt = _BindingSource.DataSource as DataTable;
			if (dt != null)
			{
				CheckRowStatus(dt);
				// The view is narrowed to pending rows only so that its Count reports unsaved
				// changes; it shows every row again when the screen stays open. The position goes to
				// the first row first, as in DoSave.
				_BindingSource.Position = 0;
				dt.DefaultView.RowStateFilter = DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent;
				if (dt.DefaultView.Count > 0)
				{
					string msg = "Your changes will be lost!";

					if (NxDialogExtra.YesNo(null, msg, "Close screen?") == DialogResult.No)
					{
						dt.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// A Modified row whose values all compare equal to the original as text is accepted, so
		/// edits that were typed and then undone do not count as changes.
		/// </summary>
		private void CheckRowStatus(DataTable dt)
		{
			// This method now just memorializes the rows as beeing correct, 
			// so that when the system tests to see is there are unSaved changes, 
			// the test will return OK.
			foreach (DataRow dr in dt.Rows)
				if (dr.RowState == DataRowState.Modified)
				{
					bool changed = false;
					foreach (DataColumn dc in dt.Columns)
					{
						// Comparison is on string forms, so values that print the same are treated
						// as unchanged.
						changed = !StringEx.ToString(dr[dc])._SameTim(StringEx.ToString(dr[dc, DataRowVersion.Original]));
						if (changed)
							break;
					}
					if (!changed)
						dr.AcceptChanges();
				}
		}

		public void RefreshButton_Click(object sender, EventArgs e)
		{
			_BindingSource.EndEdit();
			DataTable dt = (DataTable)_BindingSource.DataSource;
			if (dt != null)
			{
				if (dt.GetChanges() == null)
					return;
				if (NxDialogExtra.YesNo(_ParentForm, "Abandon changes", _ParentForm.Text, true) == DialogResult.No)
					return;
				dt.RejectChanges();
				dt.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
				// The bound editors read the rows again, so they show the values put back.
				_BindingSource.ResetBindings(false);
			}
		}

		public async void SaveButton_Click(object sender, EventArgs e)
		{
			_BindingSource.EndEdit();
			await DoSave(_BindingSource);
		}

		public async Task DoSave(BindingSource bs, bool showDialogues = true)
		{
			// Position and RowFilter are saved first because the filters are changed below and
			// then restored.
			var pos = bs.Position;
			DataTable dt = bs.DataSource as DataTable;
			if (dt == null)
				return;

			var filter = dt.DefaultView.RowFilter;
			// The row filter is cleared so that pending rows hidden by it are still counted and
			// saved.
			dt.DefaultView.RowFilter = "";

			// The position goes to the first row, which the view of pending rows holds (Mono's
			// bound editors read the current row before the position follows a narrower view).
			bs.Position = 0;
			dt.DefaultView.RowStateFilter = DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent;

			if (dt.DefaultView.Count == 0)
			{
				RevertToCurrentFilter(dt, filter);
				return;
			}

			var result = DialogResult.Yes;
			if (showDialogues)
				using (var frm = new ConfirmSaveForm())
					result = frm.ShowDialog(_ParentForm);

			// Retry (Edit) cancels the save; the filters and the position are restored for editing.
			if (result == DialogResult.Retry)
			{
				RevertToCurrentFilter(dt, filter);
				bs.Position = pos;
				return;
			}

			if (result == DialogResult.Yes)
			{
				App.Cache.SaveDataTableChanges(dt);
				// The server reply is merged into the same table before the saved filter and
				// position are put back.
				var databaseChangeDTO = App.Cache.PushChangesToServer2();
				await UpdateFromServerResponse(dt, databaseChangeDTO);

				RevertToCurrentFilter(dt, filter);
				bs.Position = pos;
				bs.ResetCurrentItem();
				ScrollGrid();
			}
			else
			{
				// Choosing not to save throws away every pending change.
				dt.RejectChanges();
				RevertToCurrentFilter(dt, filter);
			}
		}

		private void RevertToCurrentFilter(DataTable dt, string currentFilter)
		{
			dt.DefaultView.RowFilter = currentFilter;
			dt.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
		}

		public void AddButton_Click(object sender, EventArgs e)
		{
			// Returns true if the NewRecordForm added a row
			if (AddRecord(_BindingSource, _DynamicFormModel))
				NewRecordAdded?.Invoke(this, EventArgs.Empty);
		}

		public bool AddRecord(BindingSource bs, DynamicFormModel dfm)
		{
			var rowAdded = false;
			DataTable dt = bs.DataSource as DataTable;
			if (dt == null)
				return rowAdded;

			using (var frm = new NewRecordForm())
			{
				frm.ShowAsDialogue(_ParentForm, this, dt, NewRecordParams);
				if (frm.NewRow != null)
				{
					// The new row's table index is used as the binding position, which assumes the
					// view order matches the table order.
					bs.Position = dt.Rows.IndexOf(frm.NewRow);
					rowAdded = true;
				}
				bs.ResetCurrentItem();
				ScrollGrid();
			}
			return rowAdded;
		}

		private void ScrollGrid()
		{
			foreach (var ctrl in DynamicFormHelper.AllControlsOnForm(_ParentForm))
				if (ctrl is GridControl)
				{
					GridControl gridControl = (GridControl)ctrl;
					if (gridControl.DataSource == this._BindingSource)
					{
						GridView gvw = gridControl.DefaultView as GridView;
						// Focus follows the current binding position; only grids bound to this
						// helper's BindingSource are moved.
						gvw.FocusedRowHandle = this._BindingSource.IndexOf(_BindingSource.Current);
						gvw.SelectRow(gvw.FocusedRowHandle);
					}
				}
		}

		public void RegisterCommonControls()
		{
			var formControls = DynamicFormHelper.AllControlsOnForm(_ParentForm);

			// Can't use the Event helper directly because we don't know what control names to expect.
			RegisterControl(formControls, "CloseButton", new System.EventHandler(CloseButton_Click));
			RegisterControl(formControls, "SaveButton", new System.EventHandler(SaveButton_Click));
			RegisterControl(formControls, "AddButton", new System.EventHandler(AddButton_Click));
			RegisterControl(formControls, "RefreshButton", new System.EventHandler(RefreshButton_Click));
			if (formControls.Where(p=>p.Name._SameTim("ActiveCheckBox")||p.Name._SameTim("chkActive")).FirstOrDefault() is CheckEdit chkActiveOnly)
			{
				// The box starts checked before the handler is attached, so the initial set does
				// not trigger a reload.
				chkActiveOnly.Checked = true;
				chkActiveOnly.EditValueChanged += ChkActive_EditValueChanged;
			}
			_ParentForm.FormClosing += _ParentForm_FormClosing;
		}

		private void RegisterControl(List<Control> formControls, string name, EventHandler evnt)
		{ if (formControls.Where(p => p.Name._SameTim(name)).FirstOrDefault() is SimpleButton button) button.Click += evnt; }

		public void ConfigureGridMasterDetail(GridControl grid)
		{
		}

		public async Task UpdateFromServerResponse(DataTable dt, DatabaseChangeDTO DatabaseChangeDTO)
		{
			// Nothing is fetched when the server reports no changed keys.
			var keys = DatabaseChangeDTO.ClientChanges.Select(p => p.PrimaryKey).ToList();
			if (keys.Count == 0)
				return;
			// All changed keys are fetched again in one query so the local rows match what the
			// server stored.
			string filter = $"PrimaryKey IN({IntEx._JoinCSV(keys)})";
			var updatedData = await _DynamicFormAPI.Get_TableData(_DynamicFormModel, filter);
			foreach (var change in DatabaseChangeDTO.ClientChanges)
			{
				int key = change.PrimaryKey;
				var r_new = updatedData.Select($"PrimaryKey={key}").FirstOrDefault();
				// A new row is still under its temporary key (TempKey) until it takes the server's.
				var r_old = dt.Select($"PrimaryKey={(change.TempKey < 0 ? change.TempKey : key)}").FirstOrDefault();
				// A key that the server did not return is removed locally as not saved.
				if (r_new == null && r_old != null)
				{ 
					// Wasn't saved, delete the row.
					dt.Rows.Remove(r_old);
				}
				if (r_new != null)
				{
					if (r_old == null)
					{
						r_old = dt.NewRow();
						r_old["PrimaryKey"] = r_new["PrimaryKey"];
						CopyRowValues(dt, r_new, r_old);
						dt.Rows.Add(r_old);
						// AcceptChanges marks the merged rows as unchanged so they are not sent
						// again.
						r_old.AcceptChanges();
					}
					else
					{
						r_old["PrimaryKey"] = r_new["PrimaryKey"];
						CopyRowValues(dt, r_new, r_old);
						r_old.AcceptChanges();
					}
				}
			}

			// Add messages for any errors
			foreach (var change in DatabaseChangeDTO.ClientChanges.Where(p => p.TableName._Same(dt.TableName, true)))
			{
				// A negative TempKey is the local key of a new row, so error messages are matched
				// to that row.
				var key = change.TempKey < 0 ? change.TempKey : change.PrimaryKey;
				var row = dt.Select($"PrimaryKey={key}").FirstOrDefault();
				if (row != null)
				{
					for (int i = 0; i < change.FieldNames.Count; i++)
						row.RowError = row.RowError._Append(change.Message);
					// Rows left without an error are accepted, so only rows that failed stay
					// pending.
					if (string.IsNullOrEmpty(row.RowError))
						row.AcceptChanges();
				}
			}
		}

		private void CopyRowValues(DataTable dt, DataRow source, DataRow destination)
		{
			// PrimaryKey is skipped, so a row that already exists keeps its own key, and so is a
			// field flagged "V", which the server does not send, so it keeps the value the form gave it.
			foreach (var fld in _DynamicFormModel.Fields.Where(p => !p.FieldName._Same("PrimaryKey", true) && !p.FlagText._Contains("V")))
			{
				if (dt.Columns.Contains(fld.FieldName))
				{
					destination[fld.FieldName] = source[fld.FieldName];
				}
			}
		}
	}
}
