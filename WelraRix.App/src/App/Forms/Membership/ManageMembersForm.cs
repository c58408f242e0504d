/*
 * A WinForms screen for searching people's memberships, loading the results into a grid and
 * sending emails or a mail merge for chosen rows. PrepareForm loads the lookup lists, wires the
 * filter events and then starts SearchTimer. Each filter edit re-arms that timer, and its tick
 * runs RefreshData. RefreshData queries MembershipAPI, binds the rows to SearchBS and rebuilds the
 * summary label. The bulk actions read the grid's Selected checkbox values from the bound list,
 * while the single-row email buttons act on the focused row in SearchBS.Current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Forms.Person;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Properties;
using WelraRix.App.UiControls;
using WelraRix.Server.Database.BusinessObjects;
using WelraRix.InternalAPI;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.App.Forms.Document;

namespace WelraRix.App.Forms.Membership
{
	public class ManageMembersForm : NxForm
	{
		/// <summary>
		/// The three API clients share App_Session.HttpClientApi and live as long as the form.
		/// </summary>
		MembershipAPI _MembershipAPI = new MembershipAPI(App_Session.HttpClientApi);
		DocumentAPI _DocumentAPI = new DocumentAPI(App_Session.HttpClientApi);
		PersonAPI _PersonAPI = new PersonAPI(App_Session.HttpClientApi);
		private IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private TextEx SearchText;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private SimpleButton RefreshButton;
		private DropListEx MembershipList;
		private GridEx SearchGrid;
		private GridView SearchGridView;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private BindingSource SearchBS;
		private DevExpress.XtraGrid.Columns.GridColumn colFk_Membership;
		private DevExpress.XtraGrid.Columns.GridColumn colFk_Person;
		private DevExpress.XtraGrid.Columns.GridColumn colFk_PersonMembership;
		private DevExpress.XtraGrid.Columns.GridColumn colFk_PersonMembershipPerson;
		private DevExpress.XtraGrid.Columns.GridColumn colPersonFullName;
		private DevExpress.XtraGrid.Columns.GridColumn colEmailAddress;
		private DevExpress.XtraGrid.Columns.GridColumn ColStatus;
		private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
		private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
		private DevExpress.XtraGrid.Columns.GridColumn colValidated;
		private Timer SearchTimer;
		private DevExpress.XtraGrid.Columns.GridColumn colPax;
		private SimpleButton MailMergeBtn;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DropListEx ListStatus;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraGrid.Columns.GridColumn ColPhone;
		private DevExpress.XtraGrid.Columns.GridColumn ColScanSummary;
		private LabelControl LabelSummary;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem;
		private DropDownButton ButtonSendEmail;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		/// <summary>
		/// Sentinel status keys that exist only in the filter list built by PrepareForm;
		/// RefreshData passes whichever is chosen straight on as the status argument of
		/// Get_Search_Owners.
		/// </summary>
		int _StatusActive = 100;
		int _StatusAll = -100;
		/// <summary>
		/// Bumped by every RefreshData call so that a reply from an older search can be recognised
		/// and dropped.
		/// </summary>
		int _RefreshVersion = 0;

		public ManageMembersForm()
		{
			// InitializeComponent must run first because PrepareForm and the line below use
			// controls it creates.
			InitializeComponent();
			// Clears the designer placeholder text so the label stays empty until the first search
			// completes.
			LabelSummary.Text = "";

			// PrepareForm runs from the constructor; its continuation is marshalled back to the UI
			// thread so CheckPrepareFormTask can touch controls.
			_PrepareFormTask = PrepareForm();
			_PrepareFormTask.ContinueWith((x) => CheckPrepareFormTask(), TaskScheduler.FromCurrentSynchronizationContext());
		}

		async Task PrepareForm()
		{
			// The timer is held off while lookups load; the designer also sets the 200 ms
			// interval.
			SearchTimer.Enabled = false;
			SearchTimer.Interval = 200;
			SearchGrid._SetColTextHyperlink(colPersonFullName);
			SearchGridView.RowClick += SearchGridView_RowClick;
			SearchGridView.PopupMenuShowing += SearchGridView_PopupMenuShowing;


			// Loaded once per form; the Status pairs feed the grid's Status column, and a clone of
			// them feeds the filter list below.
			var enumerations = await _MembershipAPI.Get_Enumerations();
			SearchGrid._SetDropList(ColStatus, enumerations.Status, "Key", "Value");

			UiHelper.AddClearButton(SearchText);
			// The status filter opens preset to _StatusActive, so the clear button resets to that
			// key rather than to null.
			UiHelper.AddClearButton(MembershipList);
			UiHelper.AddClearButton(ListStatus, _StatusActive);
			// The grid column lookup and the filter list must differ: the grid shows only real
			// statuses, the filter adds the two sentinel keys.
			var statusList = enumerations.Status._Clone<List<MembershipBO.ListItem>>();
			// _StatusActive is put first with a blank caption so the default selection shows
			// empty; the list is a clone so these extra keys never reach the grid's Status column.
			statusList.Insert(0, new MembershipBO.ListItem() { Key = _StatusActive, Value = "" });
			// _StatusAll is appended as an explicit "ALL" choice, separate from the default active
			// filter.
			statusList.Add(new MembershipBO.ListItem() { Key = _StatusAll, Value = "ALL" });

			// The same membership pairs serve both the filter list and the grid's Membership
			// column, so both show the same captions.
			var memberships = await _MembershipAPI.Get_List_Membership();
			MembershipList._SetLookup(memberships, "Key", "Value");
			ListStatus._SetLookup(statusList, "Key", "Value");
			SearchGrid._SetDropList(colFk_Membership, memberships, "Key", "Value");

			// The default is set before the EditValueChanged handlers are attached, so it does not
			// arm the timer itself.
			ListStatus.EditValue = _StatusActive;
			// Filter changes only re-arm the timer; the search runs once on its tick, so typing
			// and quick list changes collapse into one refresh.
			MembershipList.EditValueChanged += delegate { SearchTimer.Enabled = true; };
			ListStatus.EditValueChanged += delegate { SearchTimer.Enabled = true; };
			SearchText.KeyUp += delegate { SearchTimer.Enabled = true; };
			await ConfigureSendEmailMenu();
			// The timer is enabled last so the first search runs only after lookups and the email
			// menu are loaded; enabling it earlier would refresh before the lists have their
			// default values.
			SearchTimer.Enabled = true;
		}
		/// <summary>
		/// Adds the shared header menu items to column-header menus only; other grid menus pass
		/// through unchanged.
		/// </summary>
		private void SearchGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			var menu = e.Menu as GridViewColumnMenu;
			if (menu != null)
			{
				DynamicGridHelper.AppendHeaderMenu(SearchGridView, menu, false);
			}
		}

		/// <summary>
		/// Hit testing uses the click coordinates, so the column under the pointer decides the
		/// action, not the focused cell.
		/// </summary>
		private async void SearchGridView_RowClick(object sender, RowClickEventArgs e)
		{
			var gridView = sender as GridView;
			GridHitInfo hitInfo = gridView.CalcHitInfo(e.X, e.Y);
			// GetRow returns null for a header or empty-area hit, so only a click on a data row in
			// the Name cell opens the person.
			var row = gridView.GetRow(hitInfo.RowHandle) as MembershipBO.PersonMembershipEx;
			if (row != null)
			{
				if (hitInfo.Column == colPersonFullName)
				{
					var poke = new PersonForm.Poke_Search()
					{
						Fk_PersonMembership = row.Fk_PersonMembership,
						EmailAddress = row.EmailAddress,
						Fk_Person = row.Fk_Person,
					};
					await App.Forms.PokeFormAsync(this, eNxForms.Person, poke, null, true);
				}
			}
		}


		/// <summary>
		/// The existing list is empty, so the dialog excludes no people; the dialog is disposed
		/// only after its result has been read.
		/// </summary>
		private async Task<int> FindPerson()
		{
			var existing = new List<int>();
			using (var AddPersonForm = new Person.AddPersonForm("Select"))
			{
				int personID = 0;
				await AddPersonForm.ShowAsDialogue(existing);
				// Zero is returned when the dialog is cancelled.
				if (AddPersonForm.DialogResult == DialogResult.OK)
				{
					personID = AddPersonForm.Fk_Person;
				}
				return personID;
			}
		}

		private async void RefreshButton_Click(object sender, EventArgs e)
		{
			await RefreshData();
		}
		/// <summary>
		/// Acts on the focused row only and sends by person key, unlike the renewal and validation
		/// emails, which use the membership key.
		/// </summary>
		private async void NewPasswordEmailBtn_Click(object sender, EventArgs e)
		{
			var row = SearchBS.Current as MembershipBO.PersonMembershipEx;
			if (row == null) { return; }
			var taskId = await _DocumentAPI.Post_EmailResetPassword(row.Fk_Person);
			MessageBox.Show($"Email sent. Task ID={taskId}");
		}
		private async void InviteEmaiBtn_Click(object sender, EventArgs e)
		{
			var row = SearchBS.Current as MembershipBO.PersonMembershipEx;
			if (row == null) { return; }
		}
		private async void RenewalEmailBtn_Click(object sender, EventArgs e)
		{
			var row = SearchBS.Current as MembershipBO.PersonMembershipEx;
			if (row == null) { return; }
			var taskId = await _DocumentAPI.Post_EmailMembershipReminder(row.Fk_PersonMembership);
			MessageBox.Show($"Email sent. Task ID={taskId}");
		}
		private async void ValidationEmailBtn_Click(object sender, EventArgs e)
		{
			var row = SearchBS.Current as MembershipBO.PersonMembershipEx;
			if (row == null) { return; }
			var taskId = await _DocumentAPI.Post_EmailMembershipRegistration(row.Fk_PersonMembership);
			MessageBox.Show($"Email sent. Task ID={taskId}");
		}

		/// <summary>
		/// The query uses DataTable.Select filter syntax, for example "Fk_Person = 12".
		/// </summary>
		bool NavigateToRow(BindingSource BS, string query)
		{
			var dt = BS.DataSource as System.Data.DataTable;
			var rows = dt.Select(query);
			// Returns false with the position unchanged when no row matches the query.
			if (rows.Length == 0) { return false; }
			// Position is taken from the DataTable's row order, so it matches the binding only
			// while the source is unsorted and unfiltered.
			BS.Position = dt.Rows.IndexOf(rows[0]);
			return true;
		}

		private async void SearchTimer_Tick(object sender, EventArgs e)
		{
			// The timer is switched off before awaiting so a slow search is not started again by
			// the next tick.
			SearchTimer.Enabled = false;
			await RefreshData();
		}

		/// <summary>
		/// Opens the document editor with the ticked membership keys; if no rows are ticked, the
		/// list passed is empty.
		/// </summary>
		private async void MailMergeBtn_Click(object sender, EventArgs e)
		{
			// Only rows ticked through the Selected checkbox column are passed to the mail merge.
			var dataList = SearchBS.DataSource as List<MembershipBO.PersonMembershipEx>;
			if (dataList == null) { return; }
			var poke = new DocEditorForm.Poke_Membership()
			{
				Fk_PersonMemberships = dataList.Where(p => p.Selected).Select(p => p.Fk_PersonMembership).ToList(),
			};
			await App.Forms.PokeFormAsync(this, eNxForms.DocEditor, poke, null, true);
		}

		/// <summary>
		/// Reads the two filter lists and the search text, runs the server search, then binds the
		/// rows and writes the counts to the summary label.
		/// </summary>
		async Task RefreshData()
		{
			// Zero is passed when no membership is picked.
			int fk_Membership = 0;
			// With nothing chosen in the status list, the search still uses _StatusActive,
			// matching the list's default.
			int status = _StatusActive;
			var membership = MembershipList._Selected as MembershipBO.ListItem;
			if (membership != null)
			{
				fk_Membership = membership.Key;
			}
			var statusItem = ListStatus._Selected as MembershipBO.ListItem;
			if (statusItem != null)
			{
				status = statusItem.Key;
			}
			// Worked case: search A takes version 1 and search B takes 2; when A's reply arrives,
			// _RefreshVersion is 2, so A's data is thrown away and B's is kept.
			var version = ++_RefreshVersion;
			// The search text is sent as typed, including an empty string when the box is clear.
			var data = await _MembershipAPI.Get_Search_Owners(fk_Membership, status, SearchText.Text);
			// Only the most recently started search updates the grid and summary.
			if (version != _RefreshVersion) { return; }
			SearchBS.DataSource = data;
			// Counts are grouped on the returned rows, so they reflect the current filter; for
			// example two Active rows and one Lapsed give "Active=2, Lapsed=1".
			var statusGroup = string.Join(", ", data.GroupBy(p => p.Status).ToList().Select(p => $"{p.Key}={p.Count()}").ToList());
			// Grouped the same way by MembershipName; for example, two rows of one membership and
			// one of another give two entries.
			var membershipGroup = string.Join(", ", data.GroupBy(p => p.MembershipName).ToList().Select(p => $"{p.Key}={p.Count()}").ToList());
			// The newline splits the summary over two lines of the fixed-height label.
			LabelSummary.Text = $"Total: {data.Count}     Status: {statusGroup} \nMemberships: {membershipGroup}";
		}

		/// <summary>
		/// Rebuilds the Send email drop-down from the "Membership" view names; a template added
		/// later appears only after this runs again.
		/// </summary>
		async Task ConfigureSendEmailMenu()
		{
			var keyValues = await _DocumentAPI.Get_ViewNames("Membership");
			var menu = new DXPopupMenu();
			// Disabled templates are left out of the menu; each item carries the template key in
			// Tag, which SendEmailMenu_Click casts back to int.
			foreach (var item in keyValues.Where(p => !p.Disabled))
			{
				menu.Items.Add(
					new DXMenuItem(item.Value, new EventHandler(this.SendEmailMenu_Click))
					{
						Tag = item.Key
					});
			}
			ButtonSendEmail.DropDownControl = menu;
		}

		/// <summary>
		/// Sends the chosen template to every ticked row after a Yes/No confirmation.
		/// </summary>
		private async void SendEmailMenu_Click(object sender, EventArgs e)
		{
			var menu = (DXMenuItem)sender;
			var fk_EmailTemplate = (int)menu.Tag;
			// SearchBS.DataSource is a list only once a search has completed; before that nothing is sent.
			var membershipEx = SearchBS.DataSource as List<MembershipBO.PersonMembershipEx>;
			if (membershipEx == null) { return; }
			var fk_PersonMemberships = membershipEx.Where(p => p.Selected)
				.Select(p => p.Fk_PersonMembership).ToList();

			// The count is of ticked rows and can be zero, in which case confirming sends nothing.
			var response = MessageBox.Show(this, $"Send emails to {fk_PersonMemberships.Count} people?",
				"Send emails", MessageBoxButtons.YesNo);
			if (response != DialogResult.Yes)
			{
				// Abort
				return;
			}
			// The HourGlassII object spans the whole send loop and is disposed when the loop ends
			// or an exception leaves it.
			using (var cursor = new HourGlassII())
			{
				// Emails are posted one at a time and awaited in turn; if one call throws, the
				// rest are not sent.
				foreach (var fk_PersonMembership in fk_PersonMemberships)
				{
					await _DocumentAPI.Post_PersonMembershipGeneral(fk_PersonMembership, fk_EmailTemplate);
				}
			}
		}

		private void ButtonSendEmail_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// components holds SearchBS and SearchTimer, so disposing it also stops and releases the
		/// timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The grid is bound to SearchBS, whose row type is PersonMembershipEx.
		/// CheckBoxRowSelect with selector field "Selected" writes the ticks into each row's
		/// Selected property, and the mail merge and email sending read that property. Cell editing
		/// is turned off in the view.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageMembersForm));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.ButtonSendEmail = new DevExpress.XtraEditors.DropDownButton();
			this.LabelSummary = new DevExpress.XtraEditors.LabelControl();
			this.ListStatus = new WelraRix.App.UiControls.DropListEx();
			this.MailMergeBtn = new DevExpress.XtraEditors.SimpleButton();
			this.RefreshButton = new DevExpress.XtraEditors.SimpleButton();
			this.MembershipList = new WelraRix.App.UiControls.DropListEx();
			this.SearchGrid = new WelraRix.App.UiControls.GridEx();
			this.SearchBS = new System.Windows.Forms.BindingSource(this.components);
			this.SearchGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colFk_Membership = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFk_Person = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFk_PersonMembership = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFk_PersonMembershipPerson = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPersonFullName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colEmailAddress = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValidated = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPax = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColPhone = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColScanSummary = new DevExpress.XtraGrid.Columns.GridColumn();
			this.SearchText = new WelraRix.App.UiControls.TextEx();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.SearchTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ListStatus.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MembershipList.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchBS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.ButtonSendEmail);
			this.layoutControl1.Controls.Add(this.LabelSummary);
			this.layoutControl1.Controls.Add(this.ListStatus);
			this.layoutControl1.Controls.Add(this.MailMergeBtn);
			this.layoutControl1.Controls.Add(this.RefreshButton);
			this.layoutControl1.Controls.Add(this.MembershipList);
			this.layoutControl1.Controls.Add(this.SearchGrid);
			this.layoutControl1.Controls.Add(this.SearchText);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2905, 328, 650, 400);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(1158, 493);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// ButtonSendEmail
			// 
			this.ButtonSendEmail.Location = new System.Drawing.Point(9, 460);
			this.ButtonSendEmail.Name = "ButtonSendEmail";
			this.ButtonSendEmail.Size = new System.Drawing.Size(96, 31);
			this.ButtonSendEmail.StyleController = this.layoutControl1;
			this.ButtonSendEmail.TabIndex = 75;
			this.ButtonSendEmail.Text = "Send email";
			this.ButtonSendEmail.Click += new System.EventHandler(this.ButtonSendEmail_Click);
			// 
			// LabelSummary
			// 
			this.LabelSummary.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.LabelSummary.Location = new System.Drawing.Point(117, 462);
			this.LabelSummary.Name = "LabelSummary";
			this.LabelSummary.Size = new System.Drawing.Size(924, 26);
			this.LabelSummary.StyleController = this.layoutControl1;
			this.LabelSummary.TabIndex = 74;
			this.LabelSummary.Text = "labelControl1\r\nsfsfd";
			// 
			// ListStatus
			// 
			this.ListStatus._AddButton = false;
			this.ListStatus._ClearButton = false;
			this.ListStatus._MoreButton = false;
			this.ListStatus._ValidateOnCloseup = false;
			this.ListStatus.HighlightIfFocused = true;
			this.ListStatus.Location = new System.Drawing.Point(380, 12);
			this.ListStatus.Name = "ListStatus";
			this.ListStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ListStatus.Size = new System.Drawing.Size(182, 20);
			this.ListStatus.StyleController = this.layoutControl1;
			this.ListStatus.TabIndex = 73;
			// 
			// MailMergeBtn
			// 
			this.MailMergeBtn.Location = new System.Drawing.Point(1053, 460);
			this.MailMergeBtn.Name = "MailMergeBtn";
			this.MailMergeBtn.Size = new System.Drawing.Size(96, 31);
			this.MailMergeBtn.StyleController = this.layoutControl1;
			this.MailMergeBtn.TabIndex = 72;
			this.MailMergeBtn.Text = "Mail merge";
			this.MailMergeBtn.Click += new System.EventHandler(this.MailMergeBtn_Click);
			// 
			// RefreshButton
			// 
			this.RefreshButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh16;
			this.RefreshButton.Location = new System.Drawing.Point(1084, 9);
			this.RefreshButton.Name = "RefreshButton";
			this.RefreshButton.Size = new System.Drawing.Size(65, 28);
			this.RefreshButton.StyleController = this.layoutControl1;
			this.RefreshButton.TabIndex = 23;
			this.RefreshButton.Text = "Refresh";
			this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
			// 
			// MembershipList
			// 
			this.MembershipList._AddButton = false;
			this.MembershipList._ClearButton = false;
			this.MembershipList._MoreButton = false;
			this.MembershipList._ValidateOnCloseup = false;
			this.MembershipList.HighlightIfFocused = true;
			this.MembershipList.Location = new System.Drawing.Point(79, 12);
			this.MembershipList.Name = "MembershipList";
			this.MembershipList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.MembershipList.Size = new System.Drawing.Size(235, 20);
			this.MembershipList.StyleController = this.layoutControl1;
			this.MembershipList.TabIndex = 19;
			// 
			// SearchGrid
			// 
			this.SearchGrid._AllowColorOverride = false;
			this.SearchGrid._AllowDelete = false;
			this.SearchGrid._AllowFillSelected = false;
			this.SearchGrid._AllowMerge = false;
			this.SearchGrid._CheckBoxSelectorFieldName = "Selected";
			this.SearchGrid._Editable = true;
			this.SearchGrid._EditableWhite = true;
			this.SearchGrid._HideGroupCaptionHeader = null;
			this.SearchGrid._HightlightEditableColumns = false;
			this.SearchGrid._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
			this.SearchGrid._IncludeGroupRowsInMultiSelect = true;
			this.SearchGrid._ShowExpandButton = false;
			this.SearchGrid._SummariesInGroupingRow = false;
			this.SearchGrid._ViewExpanded = false;
			this.SearchGrid.DataSource = this.SearchBS;
			this.SearchGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.SearchGrid.HighlightIfFocused = false;
			this.SearchGrid.Location = new System.Drawing.Point(9, 41);
			this.SearchGrid.MainView = this.SearchGridView;
			this.SearchGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.SearchGrid.Name = "SearchGrid";
			this.SearchGrid.Size = new System.Drawing.Size(1140, 415);
			this.SearchGrid.TabIndex = 18;
			this.SearchGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.SearchGridView});
			// 
			// SearchBS
			// 
			this.SearchBS.DataSource = typeof(MembershipBO.PersonMembershipEx);
			// 
			// SearchGridView
			// 
			this.SearchGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.SearchGridView.Appearance.FocusedRow.Options.UseBackColor = true;
			this.SearchGridView.ColumnPanelRowHeight = 30;
			this.SearchGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colFk_Membership,
			this.colFk_Person,
			this.colFk_PersonMembership,
			this.colFk_PersonMembershipPerson,
			this.colPersonFullName,
			this.colEmailAddress,
			this.ColStatus,
			this.colStartDate,
			this.colEndDate,
			this.colValidated,
			this.colPax,
			this.ColPhone,
			this.ColScanSummary});
			this.SearchGridView.DetailHeight = 438;
			this.SearchGridView.GridControl = this.SearchGrid;
			this.SearchGridView.Name = "SearchGridView";
			this.SearchGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.SearchGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.SearchGridView.OptionsBehavior.Editable = false;
			this.SearchGridView.OptionsDetail.ShowDetailTabs = false;
			this.SearchGridView.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.False;
			this.SearchGridView.OptionsSelection.CheckBoxSelectorField = "Selected";
			this.SearchGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.SearchGridView.OptionsSelection.MultiSelect = true;
			this.SearchGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
			this.SearchGridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
			this.SearchGridView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
			this.SearchGridView.OptionsView.ShowGroupPanel = false;
			this.SearchGridView.OptionsView.ShowIndicator = false;
			this.SearchGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.SearchGridView.RowHeight = 25;
			// 
			// colFk_Membership
			// 
			this.colFk_Membership.Caption = "Membership";
			this.colFk_Membership.FieldName = "Fk_Membership";
			this.colFk_Membership.MinWidth = 21;
			this.colFk_Membership.Name = "colFk_Membership";
			this.colFk_Membership.Visible = true;
			this.colFk_Membership.VisibleIndex = 1;
			this.colFk_Membership.Width = 142;
			// 
			// colFk_Person
			// 
			this.colFk_Person.FieldName = "Fk_Person";
			this.colFk_Person.MinWidth = 21;
			this.colFk_Person.Name = "colFk_Person";
			this.colFk_Person.Width = 81;
			// 
			// colFk_PersonMembership
			// 
			this.colFk_PersonMembership.AppearanceCell.Options.UseTextOptions = true;
			this.colFk_PersonMembership.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colFk_PersonMembership.AppearanceHeader.Options.UseTextOptions = true;
			this.colFk_PersonMembership.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colFk_PersonMembership.Caption = "#";
			this.colFk_PersonMembership.FieldName = "Fk_PersonMembership";
			this.colFk_PersonMembership.MinWidth = 21;
			this.colFk_PersonMembership.Name = "colFk_PersonMembership";
			this.colFk_PersonMembership.Width = 66;
			// 
			// colFk_PersonMembershipPerson
			// 
			this.colFk_PersonMembershipPerson.FieldName = "Fk_PersonMembershipPerson";
			this.colFk_PersonMembershipPerson.MinWidth = 21;
			this.colFk_PersonMembershipPerson.Name = "colFk_PersonMembershipPerson";
			this.colFk_PersonMembershipPerson.Width = 81;
			// 
			// colPersonFullName
			// 
			this.colPersonFullName.Caption = "Name";
			this.colPersonFullName.FieldName = "FullName";
			this.colPersonFullName.MinWidth = 21;
			this.colPersonFullName.Name = "colPersonFullName";
			this.colPersonFullName.Visible = true;
			this.colPersonFullName.VisibleIndex = 3;
			this.colPersonFullName.Width = 147;
			// 
			// colEmailAddress
			// 
			this.colEmailAddress.Caption = "Email";
			this.colEmailAddress.FieldName = "EmailAddress";
			this.colEmailAddress.MinWidth = 21;
			this.colEmailAddress.Name = "colEmailAddress";
			this.colEmailAddress.Visible = true;
			this.colEmailAddress.VisibleIndex = 6;
			this.colEmailAddress.Width = 145;
			// 
			// ColStatus
			// 
			this.ColStatus.Caption = "Status";
			this.ColStatus.FieldName = "StatusE";
			this.ColStatus.MinWidth = 21;
			this.ColStatus.Name = "ColStatus";
			this.ColStatus.Visible = true;
			this.ColStatus.VisibleIndex = 2;
			this.ColStatus.Width = 99;
			// 
			// colStartDate
			// 
			this.colStartDate.Caption = "Start date";
			this.colStartDate.DisplayFormat.FormatString = "ddd d MMM yyyy";
			this.colStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colStartDate.FieldName = "StartDate";
			this.colStartDate.MaxWidth = 110;
			this.colStartDate.MinWidth = 110;
			this.colStartDate.Name = "colStartDate";
			this.colStartDate.Visible = true;
			this.colStartDate.VisibleIndex = 8;
			this.colStartDate.Width = 110;
			// 
			// colEndDate
			// 
			this.colEndDate.Caption = "Expires";
			this.colEndDate.DisplayFormat.FormatString = "ddd d MMM yyyy";
			this.colEndDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colEndDate.FieldName = "EndDate";
			this.colEndDate.MaxWidth = 110;
			this.colEndDate.MinWidth = 110;
			this.colEndDate.Name = "colEndDate";
			this.colEndDate.Visible = true;
			this.colEndDate.VisibleIndex = 9;
			this.colEndDate.Width = 110;
			// 
			// colValidated
			// 
			this.colValidated.FieldName = "Validated";
			this.colValidated.MinWidth = 21;
			this.colValidated.Name = "colValidated";
			this.colValidated.Width = 81;
			// 
			// colPax
			// 
			this.colPax.AppearanceCell.Options.UseTextOptions = true;
			this.colPax.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colPax.AppearanceHeader.Options.UseTextOptions = true;
			this.colPax.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colPax.Caption = "Pax";
			this.colPax.FieldName = "Pax";
			this.colPax.Name = "colPax";
			this.colPax.Visible = true;
			this.colPax.VisibleIndex = 4;
			this.colPax.Width = 51;
			// 
			// ColPhone
			// 
			this.ColPhone.Caption = "Phone";
			this.ColPhone.FieldName = "PhoneMobile";
			this.ColPhone.Name = "ColPhone";
			this.ColPhone.Visible = true;
			this.ColPhone.VisibleIndex = 7;
			this.ColPhone.Width = 131;
			// 
			// ColScanSummary
			// 
			this.ColScanSummary.Caption = "Scan summary";
			this.ColScanSummary.FieldName = "ScanSummary";
			this.ColScanSummary.Name = "ColScanSummary";
			this.ColScanSummary.Visible = true;
			this.ColScanSummary.VisibleIndex = 5;
			this.ColScanSummary.Width = 122;
			// 
			// SearchText
			// 
			this.SearchText._NoHighLight = false;
			this.SearchText._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
			this.SearchText.Location = new System.Drawing.Point(629, 12);
			this.SearchText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.SearchText.Name = "SearchText";
			this.SearchText.Size = new System.Drawing.Size(204, 20);
			this.SearchText.StyleController = this.layoutControl1;
			this.SearchText.TabIndex = 17;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem2,
			this.layoutControlItem7,
			this.layoutControlItem3,
			this.layoutControlItem5,
			this.layoutControlItem6,
			this.emptySpaceItem2,
			this.layoutControlItem,
			this.layoutControlItem4});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 0);
			this.Root.Size = new System.Drawing.Size(1158, 493);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.SearchText;
			this.layoutControlItem1.Location = new System.Drawing.Point(557, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(13, 2, 5, 2);
			this.layoutControlItem1.Size = new System.Drawing.Size(271, 32);
			this.layoutControlItem1.Text = "Search";
			this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(51, 13);
			this.layoutControlItem1.TextToControlDistance = 1;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.SearchGrid;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 32);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(1144, 419);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.RefreshButton;
			this.layoutControlItem7.Location = new System.Drawing.Point(1075, 0);
			this.layoutControlItem7.MaxSize = new System.Drawing.Size(69, 32);
			this.layoutControlItem7.MinSize = new System.Drawing.Size(69, 32);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(69, 32);
			this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.MembershipList;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(168, 24);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
			this.layoutControlItem3.Size = new System.Drawing.Size(309, 32);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.Text = "Membership";
			this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(69, 13);
			this.layoutControlItem3.TextToControlDistance = 1;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.MailMergeBtn;
			this.layoutControlItem5.Location = new System.Drawing.Point(1044, 451);
			this.layoutControlItem5.MaxSize = new System.Drawing.Size(100, 35);
			this.layoutControlItem5.MinSize = new System.Drawing.Size(100, 35);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(100, 35);
			this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.ListStatus;
			this.layoutControlItem6.Location = new System.Drawing.Point(309, 0);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(13, 2, 5, 2);
			this.layoutControlItem6.Size = new System.Drawing.Size(248, 32);
			this.layoutControlItem6.Text = "Status";
			this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem6.TextSize = new System.Drawing.Size(50, 20);
			this.layoutControlItem6.TextToControlDistance = 1;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point(828, 0);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(247, 32);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem
			// 
			this.layoutControlItem.Control = this.LabelSummary;
			this.layoutControlItem.Location = new System.Drawing.Point(100, 451);
			this.layoutControlItem.Name = "layoutControlItem";
			this.layoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 4, 2);
			this.layoutControlItem.Size = new System.Drawing.Size(944, 35);
			this.layoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.ButtonSendEmail;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 451);
			this.layoutControlItem4.MaxSize = new System.Drawing.Size(100, 35);
			this.layoutControlItem4.MinSize = new System.Drawing.Size(100, 35);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(100, 35);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// SearchTimer
			// 
			this.SearchTimer.Interval = 200;
			this.SearchTimer.Tick += new System.EventHandler(this.SearchTimer_Tick);
			// 
			// ManageMembersForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1158, 500);
			this.Controls.Add(this.layoutControl1);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ManageMembersForm.IconOptions.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "ManageMembersForm";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
			this.Text = "ManageMembersForm";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ListStatus.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MembershipList.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchBS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
