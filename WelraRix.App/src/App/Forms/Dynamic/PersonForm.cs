/*
 * Searches people, shows one person's answers to the configured questions in an editable vertical
 * grid, and lists that person's POS settlement transactions. The constructor starts PrepareForm
 * without awaiting it. PrepareForm fetches the table layout, formats the search grid and panel,
 * loads a first result set, and builds the question rows and the DataTable behind DetailVGrid.
 * Typing in SearchText arms a timer whose tick reloads the search grid. When the current search
 * row changes, pending detail edits are offered for saving, then the person is fetched and written
 * into the single-row details table. That table's columns come from PrepareVerticalGrid, and its
 * fk_Person extended property is what SavePersonDetails reads back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.App_API.Person;
using WelraRix.App.App_API.Pos;

using static WelraRix.App.Forms.Booking.DeparturesForm;
using WelraRix.App.Forms.Dynamic.Helpers;
using static WelraRix.App.Forms.Pos.PosForm;
using WelraRix.App.Forms.Shell;

using WelraRix.App.Printing;

using WelraRix.Base.Extensions;

using WelraRix.Components.Classes;
using static WelraRix.Server.Database.BusinessObjects.PersonBO;
using static WelraRix.Server.Database.BusinessObjects.PosBO;

namespace WelraRix.App.Forms.Dynamic
{
	using Person = WelraRix.Server.Database.BusinessObjects.PersonBO.Person;
	using Customer = WelraRix.Server.Database.BusinessObjects.PersonBO.Customer;
	public partial class PersonForm : NxForm
	{
		/// <summary>
		/// Set by PrepareForm once the layout request completes; every later preparation step and
		/// each search pass it to the API.
		/// </summary>
		private DynamicFormModel _DynamicFormModel;
		private DynamicFormAPI _DynamicFormAPI = new DynamicFormAPI();
		private PosAPI _PosAPI = new PosAPI();
		private DynamicEventHelper _DynamicEventHelper;
		/// <summary>
		/// Built once in the constructor from the outer layout, the right-hand detail panel and the
		/// search grid's layout item.
		/// </summary>
		private readonly DynamicFormSplitter _DynamicFormSplitter;
		private readonly DXErrorProvider _ErrorProvider = new DXErrorProvider();
		/// <summary>
		/// Backs the search grid and, once PrepareForm assigns data, the error provider and the
		/// bound panel controls; its CurrentChanged drives person loading.
		/// </summary>
		private readonly BindingSource _BindingSource1 = new BindingSource();
		/// <summary>
		/// The constructor stores this task without awaiting it, so preparation keeps running after
		/// the constructor returns.
		/// </summary>
		private Task _PrepareFormTask;
		private readonly PersonAPI _PersonAPI = new PersonAPI();
		/// <summary>
		/// Person loaded for the current search row; null while nothing is loaded, so cell
		/// colouring and the transactions tab skip their work.
		/// </summary>
		private Person _Person;

		public PersonForm()
		{
			// Must run first, because every following line uses the designer-created controls.
			InitializeComponent();
			DynamicGridHelper.Stylise(this.grid);

			// SearchGrid (Left)
			this.grid.DataSource = _BindingSource1;

			// Splitter (Right)
			_DynamicFormSplitter = new DynamicFormSplitter(this.layoutParent, this.DetailPanel, this.layoutControlItem1);

			// PrepareForm runs up to its first await and then returns here; its remaining steps
			// resume on the UI thread.
			_PrepareFormTask = PrepareForm();
			this.CustomersTabGroup.SelectedTabPage = CustomerSearchTab;

			TransactionsTab.Enabled = true;

			this.TabGroup.SelectedTabPage = this.PersonTab;
			// When the layout request completes asynchronously, these handlers are attached before
			// PrepareForm assigns data, so that first data load reaches
			// _BindingSource1_CurrentChanged.
			this._BindingSource1.CurrentChanged += this._BindingSource1_CurrentChanged;
			TransactionsBS.CurrentChanged += this.TransactionsBS_CurrentChanged;
			DetailVGrid.CustomDrawRowValueCell += this.DetailsVGrid_CustomDrawRowValueCell;
			this.SearchText.KeyPress += this.SearchText_KeyPress;
			this.CustomersTabGroup.SelectedPageChanged += this.CustomersTabGroup_SelectedPageChanged;
		}
		/// <summary>
		/// The layout comes first because sizing, formatting, the event helper and the data query
		/// all need the model. Data is bound before the error provider and control bindings, which
		/// use it. The vertical grid is built last.
		/// </summary>
		private async Task PrepareForm()
		{
			this._DynamicFormModel = await this._DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.Person).ConfigureAwait(true);

			DynamicFormHelper.SizeForm(_DynamicFormModel, this);
			DynamicGridHelper.FormatGrid(this.grid, _DynamicFormModel);
			DynamicPanelHelper.FormatPanel(this.layoutParent, PersonTab, _DynamicFormModel, this);
			this._DynamicEventHelper = new DynamicEventHelper(this, this._DynamicFormModel, this._BindingSource1);
			_DynamicEventHelper.ConfigureGridMasterDetail(this.grid);
			_DynamicEventHelper.RegisterCommonControls();

			var view = this.grid.DefaultView;

			// The first load uses "a" as its search text.
			DataTable dt = await this._DynamicFormAPI.Get_TableData(_DynamicFormModel, "a");
			this._BindingSource1.DataSource = dt;
			this._ErrorProvider.ContainerControl = this;
			this._ErrorProvider.DataSource = this._BindingSource1;
			DynamicBindingHelper.BindControls(this, this._BindingSource1);

			await DynamicGridHelper.LoadLists(_DynamicFormModel, gridView1, _DynamicFormAPI).ConfigureAwait(true);
			await DynamicPanelHelper.LoadLists(layoutParent, _DynamicFormModel, _DynamicFormAPI).ConfigureAwait(true);
			
			// Until this completes, DetailVGrid has no DataTable, so DisplayPerson returns without
			// showing anything.
			await this.PrepareVerticalGrid().ConfigureAwait(true);
		}

		#region Searching

		/// <summary>
		/// Every key press re-arms the 200 ms timer, and the tick disables it again, so one search
		/// runs per arming.
		/// </summary>
		private void SearchText_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.timerSearch.Interval = 200;
			this.timerSearch.Enabled = true;
		}
		private async void timerSearch_Tick(object sender, EventArgs e)
		{
			// The transactions tab stays disabled until a person is loaded again for the new
			// results.
			this.timerSearch.Enabled = false;
			this.TransactionsTab.Enabled = false;
			if(SearchText.Text == null)
			{
				this._BindingSource1.DataSource = null;
				return;
			}

			// Single quotes are removed and angle brackets become square brackets, so "O'Brien
			// <x>" is sent as "OBrien [x]".
			DataTable dt = await this._DynamicFormAPI.Get_TableData(this._DynamicFormModel, this.SearchText.Text._Replace("'", "")._Replace("<", "[")._Replace(">", "]")).ConfigureAwait(true);
			// Marks the loaded rows as unchanged, so they do not count as pending edits.
			dt.AcceptChanges();
			this._BindingSource1.DataSource = dt;
		}
		#endregion

		/// <summary>
		/// Only the first row of the details table is examined. A cell is tinted LightSalmon when
		/// the person's detail with the same code has Alert set. Otherwise it is tinted PaleGreen
		/// when the current value differs from the value accepted by DisplayPerson.
		/// </summary>
		private void DetailsVGrid_CustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
		{
			VGridControl gridControl = e.Row.Grid as VGridControl;
			string field = e.Row.Properties.FieldName;
			DataTable dt = gridControl.DataSource as DataTable;

			if(dt != null && dt.Rows.Count > 0 && this._Person != null && this._Person.PersonDetails != null)
			{
				DataRow dr = dt.Rows[0];
				object originalValue = dr[field, DataRowVersion.Original];
				object currentValue = dr[field];

				PersonDetail detail = this._Person.PersonDetails.Where(p => p.Code._Same(field, true)).FirstOrDefault();

				if(detail != null && detail.Alert)
				{
					e.Appearance.BackColor = System.Drawing.Color.LightSalmon;
				}
				else
				{
					if(!originalValue.Equals(currentValue))
					{
						e.Appearance.BackColor = System.Drawing.Color.PaleGreen;
					}
				}
			}
		}

		/// <summary>
		/// _Person is cleared first, so cell colouring and the transactions tab never use the
		/// previous person. Pending edits are offered for saving before any new load replaces the
		/// details table.
		/// </summary>
		private async void _BindingSource1_CurrentChanged(object sender, EventArgs e)
		{
			_Person = null;
			DataRowView drv = (DataRowView) ((BindingSource) sender).Current;
			if(drv == null || drv.Row.RowState == DataRowState.Deleted)
				return;

			await this.CheckSaveDetails();

			// Rows not yet stored (no key, or the negative temporary key of a new row) get no detail load.
			if(drv.Row["PrimaryKey"] == DBNull.Value || (int) drv.Row["PrimaryKey"] < 0)
				return;

			int Pk_Person = (int) drv.Row["PrimaryKey"];

			// Only after a successful load is the transactions tab re-enabled and the details
			// table refilled.
			this._Person = await this._PersonAPI.Get_Person(Pk_Person);

			this.TransactionsTab.Enabled = true;
			this.DisplayPerson(_Person);
		}

		#region Transactions
		/// <summary>
		/// Settlements load only when this tab is selected with a person loaded. They are sorted
		/// newest key first and the first item's Balance is shown. For keys 10, 12 and 11 the
		/// balance comes from 12; an empty list shows $0.00.
		/// </summary>
		private async void CustomersTabGroup_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
		{
			if(this.CustomersTabGroup.SelectedTabPage == this.TransactionsTab && this._Person != null)
			{
				var transactions = await this._PosAPI.Get_PersonSettlement(_Person.Fk_Person).ConfigureAwait(true);
				transactions = transactions.OrderByDescending(p => p.FK_PosTransaction).ToList();
				decimal balance = transactions.FirstOrDefault()?.Balance ?? 0;
				this.BalanceText.Text = balance.ToString("$0.00");
				TransactionsBS.DataSource = transactions;
			}

		}
		/// <summary>
		/// Previews the current transaction's sale receipt in the embedded browser; the receipt
		/// button passes a footer in the third argument, left empty here.
		/// </summary>
		private void TransactionsBS_CurrentChanged(object sender, EventArgs e)
		{
			PersonSettlement transaction = TransactionsBS.Current as PersonSettlement;
			if(transaction != null)
			{
				WelraRix.App.Communication.UrlTemplates.ReportsUrl_SaleReceipt saleReportUrl = new WelraRix.App.Communication.UrlTemplates.ReportsUrl_SaleReceipt(transaction.FK_PosTransaction, "", "");
				this.nxWebBrowser.NavigateToUrl(saleReportUrl);
			}

		}
		#endregion

		#region Details

		/// <summary>
		/// Clears the table and builds one row from the person's details. A detail is kept only if
		/// a column with its code exists, and its string value is converted to that column's type.
		/// When PersonDetails is null the table stays empty, so the save methods later return
		/// early.
		/// </summary>
		private void DisplayPerson(Person person)
		{
			DataTable dt = this.DetailVGrid.DataSource as DataTable;
			if(dt == null)
				return;
			dt.Rows.Clear();
			if(person.PersonDetails != null)
			{

				DataRow row = dt.NewRow();
				foreach(PersonDetail detail in person.PersonDetails)
				{
					if(dt.Columns.Contains(detail.Code))
					{
						DataColumn col = dt.Columns[detail.Code];
						if(col.DataType == typeof(bool))
						{
							row[detail.Code] = detail.Value.ToBool();
						}
						else if(col.DataType == typeof(DateTime))
						{
							row[detail.Code] = detail.Value.ToDateTimeDB();
						}
						else
						{
							row[detail.Code] = detail.Value;
						}
					}
				}

				dt.Rows.Add(row);
				dt.ExtendedProperties.Clear();
				// SavePersonDetails casts this value back to int to know which person to update.
				dt.ExtendedProperties.Add("fk_Person", person.Fk_Person);

			}
			// Sets every value as the original, so later edits mark the row Modified and tint
			// cells PaleGreen.
			dt.AcceptChanges();
			this.DetailVGrid.DataSource = dt;
		}
		/// <summary>
		/// Sends only the columns whose value differs from the accepted original. Dates go as ISO
		/// date-only text, booleans as "Yes" or "No", and other values via ToString. Ticking a
		/// yes-no box that was unticked therefore sends "Yes". The returned person is then
		/// redisplayed, which resets the accepted state.
		/// </summary>
		private async Task SavePersonDetails()
		{
			DataTable dt = this.DetailVGrid.DataSource as DataTable;
			if(dt == null || dt.Rows.Count < 1)
				return;

			int fk_Person = (int) dt.ExtendedProperties["fk_Person"];
			DataRow row = dt.Rows[0];
			List<PersonDetail> details = new List<PersonDetail>();
			foreach(DataColumn col in dt.Columns)
			{
				object originalValue = row[col, DataRowVersion.Original];
				object currentValue = row[col];
				if(!(originalValue.Equals(currentValue)))
				{


					string value = currentValue.ToString();
					if(col.DataType == typeof(DateTime) && currentValue != DBNull.Value)
						value = ((DateTime) currentValue)._ToIsoFormatDateOnly();
					else if(col.DataType == typeof(bool) && currentValue != DBNull.Value)
						value = ((bool) currentValue) ? "Yes" : "No";

					details.Add(new PersonDetail { Code = col.ColumnName, Value = value });
				}
			}
			Person person = await this._PersonAPI.Put_Details(fk_Person, details).ConfigureAwait(true);
			this.DisplayPerson(person);
		}
		/// <summary>
		/// Asks only when the first row is Modified. Answering No leaves the edits in the table
		/// until DisplayPerson replaces them.
		/// </summary>
		private async Task CheckSaveDetails()
		{
			DataTable dt = this.DetailVGrid.DataSource as DataTable;
			if(dt == null || dt.Rows.Count < 1)
				return;

			if(dt.Rows[0].RowState == DataRowState.Modified)
			{
			if(NxDialogExtra.YesNo(this, "Do you want to save the changes to details now ?", "Save changes ?", true, null, null, MessageBoxIcon.Question) == DialogResult.Yes)
					await this.SavePersonDetails().ConfigureAwait(true);
			}
		}

		#region DataInfo
		/// <summary>
		/// Takes active questions whose code does not start with "[", ordered by Grouping then
		/// Caption. A category row is inserted whenever the grouping changes. Each question becomes
		/// a row bound to its Code and a column of the type SetEditor returns. The resulting table
		/// has no rows until DisplayPerson fills it.
		/// </summary>
		private async Task PrepareVerticalGrid()
		{

			List<PersonQuestion> questions = await this._PersonAPI.Get_Questions().ConfigureAwait(true);
			this.DetailVGrid.Rows.Clear();
			string grp = null;
			DataTable dt = new DataTable("details");
			foreach(PersonQuestion question in questions.Where(p => p.Active).Where(p => !p.Code.StartsWith("[")).OrderBy(p => p.Grouping).ThenBy(p => p.Caption))
			{

				if(!grp._SameTim(question.Grouping))
				{
					CategoryRow Cat = new CategoryRow(question.Grouping);
					Cat.OptionsRow.AllowFocus = false;
					grp = question.Grouping;
					this.DetailVGrid.Rows.Add(Cat);
				}

				EditorRow row = new EditorRow();
				row.Name = $"rowDetail{question.Code}";
				row.Properties.Caption = StringEx.FirstWithValue(question.Caption, question.Question);
				row.Properties.FieldName = question.Code;
				row.Tag = question;
				row.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
				// The row is editable only when the question's Filter passes _Contains with "app".
				row.Enabled = question.Filter._Contains("app");

				this.DetailVGrid.Rows.Add(row);

				// Awaited per question, so list fetches for lookup rows run one after another.
				Type dataType = await this.SetEditor(row, question).ConfigureAwait(true);
				dt.Columns.Add(question.Code, dataType);
			}
			this.DetailVGrid.DataSource = dt;

		}
		/// <summary>
		/// Answers are split around the colon into a type word and a suffix. Empty Answers, and any
		/// type word other than list, int, date or yes-no, give a plain text editor over a string
		/// column.
		/// </summary>
		private async Task<Type> SetEditor(EditorRow row, PersonQuestion question)
		{
			if(question.Answers._NullOrEmpty())
				return typeof(string);

			string dataType = question.Answers.TextBefore(":");
			string suffix = question.Answers.TextAfter(":");

			switch(dataType.ToLower())
			{
				case "list":
					// Lookup
					RepositoryItemLookUpEdit riLookup = new RepositoryItemLookUpEdit();
					grid.RepositoryItems.Add(riLookup);
					riLookup.AutoHeight = false;
					riLookup.Name = "ri" + question.Code;
					// The chained assignment sets dataType to "" as well, so the null text and the
					// prompt are both empty.
					riLookup.NullText = dataType = "";
					riLookup.NullValuePrompt = dataType;
					if(suffix._StartsWith("[db."))
					{
						// This is assuming it's a lookup for PersonDetail ...
						string controller = "PersonDetail";
						string variant = "";
						// For a suffix "[db.Colours]" this gives "Colours" and the request
						// "PersonDetail/listFor/Colours?variant=".
						string groupCode = suffix.TextBetween(".", "]");

						string url = $"{controller}/listFor/{groupCode}?variant={variant}";

						List<ListItemModel> listItems = await this._DynamicFormAPI.Get_List(url).ConfigureAwait(true);
						riLookup.DataSource = listItems;
						// Value is both stored and shown, so the details column holds the same
						// text the user picks.
						riLookup.ValueMember = "Value";
						riLookup.DisplayMember = "Value";
						riLookup.ShowHeader = false;
						riLookup.ShowFooter = false;
						riLookup.ShowLines = true;
						riLookup.Columns.Add(new LookUpColumnInfo { FieldName = "Value" });
					}
					else
					{
						riLookup.DataSource = StringEx.Split(suffix, '|');
					}
					row.Properties.RowEdit = riLookup;
					return typeof(string);
				case "int":
					RepositoryItemCalcEdit riCalc = new RepositoryItemCalcEdit();
					riCalc.EditMask = "n2";
					riCalc.Precision = 0;
					grid.RepositoryItems.Add(riCalc);
					riCalc.AutoHeight = false;
					riCalc.Name = "ri" + question.Code;
					row.Properties.RowEdit = riCalc;
					return typeof(int);
				case "date":
					RepositoryItemDateEdit rddEdit = new RepositoryItemDateEdit();
					rddEdit.Name = "ri" + question.Code;
					// The chained assignment gives the edit format, the display format and the row
					// format the same pattern.
					rddEdit.EditFormat.FormatString = rddEdit.DisplayFormat.FormatString = row.Properties.Format.FormatString = dataType = "ddd d MMM yyyy";
					rddEdit.EditFormat.FormatType = rddEdit.DisplayFormat.FormatType = row.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;

					row.Properties.RowEdit = rddEdit;
					return typeof(DateTime);
				case "yes-no":
					// YesNo uses a check box
					RepositoryItemCheckEdit yesnoEdit = new RepositoryItemCheckEdit();
					yesnoEdit.AutoHeight = false;
					yesnoEdit.Name = "ri" + question.Code;
					row.Properties.RowEdit = yesnoEdit;
					return typeof(bool);
				case "yes-no-confirm":
				case "yes-detail-no":
				case "text":
				default:
					// Must be a text string
					RepositoryItemTextEdit rtEdit = new RepositoryItemTextEdit();
					rtEdit.AutoHeight = false;
					rtEdit.Name = "ri" + question.Code;
					row.Properties.RowEdit = rtEdit;
					return typeof(string);
			}
		}

		/// <summary>
		/// Pending detail edits are offered for saving before the customer is fetched. Rows without
		/// a stored key start no booking. If the customer has alerts and the user does not confirm,
		/// the Details tab is shown instead, where alert cells are tinted.
		/// </summary>
		private async void NewBookingButton_Click(object sender, EventArgs e)
		{
			DataRowView drv = (DataRowView) this._BindingSource1.Current;
			if(drv == null)
				return;

			await this.CheckSaveDetails().ConfigureAwait(true);
			if(drv.Row["PrimaryKey"] == DBNull.Value || (int) drv.Row["PrimaryKey"] < 0)
				return;
			int pk_Customer = (int) drv.Row["PrimaryKey"];
			Customer customer = await this._PersonAPI.Get_Customer(pk_Customer).ConfigureAwait(true);

			if(customer.HasAlerts && NxDialogExtra.YesNo(this, "This person has alerts. Continue with booking?", "Person alerts", true, null, null, MessageBoxIcon.Exclamation) != DialogResult.Yes)
			{
				this.TabGroup.SelectedTabPage = this.DetailsTab;
				return;
			}

			Poke_AddBookingToCustomer param = new Poke_AddBookingToCustomer();
			param.GkCustomerCode = customer.GkCustomerCode;
			param.Pk_Customer = customer.Fk_Customer;
			App.Forms.PokeForm(this, eNxForms.Departures, param, true, true, false);
		}

		/// <summary>
		/// Hands the current transaction's key to the POS form.
		/// </summary>
		private void btnToPos_Click(object sender, EventArgs e)
		{
			PersonSettlement transaction = TransactionsBS.Current as PersonSettlement;
			if(transaction == null)
				return;

			Poke_OpenSale param = new Poke_OpenSale
				{
					PK_PosTransaction = transaction.FK_PosTransaction
				};
			App.Forms.PokeForm(this, eNxForms.NxPos, param, null, true, false);
		}

		/// <summary>
		/// Reprints the receipt on this machine's receipt printer, with a footer stamped with the
		/// current local time.
		/// </summary>
		private void btnReceipt_Click(object sender, EventArgs e)
		{
			PersonSettlement transaction = TransactionsBS.Current as PersonSettlement;
			if(transaction == null)
				return;

			string footer = $"REPRINTED on {DateTime.Now.ToString()}";
			ThermalReport.Print(new WelraRix.App.Communication.UrlTemplates.ReportsUrl_SaleReceipt(transaction.FK_PosTransaction, "", footer), true, App.Session.SettingsMachine.ReceiptPrinter);
		}


		#endregion
		#endregion
	}
}
