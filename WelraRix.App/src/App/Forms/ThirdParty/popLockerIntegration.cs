/*
 * Shows a modal list of locker groups from a locker API and allocates a locker in the picked group
 * to one person. The caller opens it through the ShowDialog overload, which stores the person and
 * identifier. The Shown event then loads the groups into BsLockers, which feeds GridLockers. A
 * click on the Select link column, or Enter on the current row, leads to DoLockerGroupSelection,
 * which sends one PersonLocker request. On failure the reason goes to the bold label and the
 * window stays open; on success the locker number is announced and the window closes.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using WelraRix.App.Components;
using WelraRix.App.Helpers;
using WelraRix.App.Properties;
using WelraRix.App.Session;
using WelraRix.App.UiControls;
using static WelraRix.Base.Extensions.StringEx;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.LockerBO;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.ThirdParty
{
    public class popLockerIntegration : PopupForm2
    {
        /// <summary>
        /// Set only by the ShowDialog overload. Its Fk_Person becomes the person key of each
        /// allocation request.
        /// </summary>
        private WelraRix.Server.Database.BusinessObjects.LockerBO.Person LockerPerson { get; set; }
        /// <summary>
        /// Sent unchanged as the Identifier of each allocation request.
        /// </summary>
        private string PersonIdentifier { get; set; }
        private int MaxFreeLockersToReturn { get; set; }
        private Color InitialBackColour { get; set; }
        private Locker SelectedLockerInfo { get; set; }
        private GroupInfo SelectedLockerGroupInfo { get; set; }
        private GridColumn _SelectColumn;
        /// <summary>
        /// Built with the session's HTTP client when the form is constructed. Both the group load
        /// and the allocation go through this one instance.
        /// </summary>
        private LockerAPI _LockerAPI = new LockerAPI(App_Session.HttpClientApi);

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private GridEx GridLockers;
        private GridView GridViewLockers;
        private LayoutControlItem layoutControlItem3;
        /// <summary>
        /// The designer binds this to the GroupInfo type so the columns exist before any data
        /// arrives. GetLockerGroups later swaps in the loaded list.
        /// </summary>
        private BindingSource BsLockers;
        private GridColumn colLockerGroupId;
        private GridColumn colLockerGroupName;
        private GridColumn colThirdPartyAuthRecordId;
        private GridColumn colNumAvailableLockers;
        private GridColumn col_ErrNum;
        private GridColumn col_Message;
        private GridColumn colHasError;
        private LabelControl lblLockerGroup;
        private LayoutControlItem layoutControlItem1;

        public popLockerIntegration()
        {
            InitializeComponent();
            Icon = Resources.ibissquare32bit;
            // The Select column is added at runtime, not in the designer. Its reference is kept so
            // the draw and hit handlers can tell it apart by identity.
            this._SelectColumn = this.GridLockers._AddHyperlinkColumn("Select", 90);
            this.GridLockers._Initialise();
            // The grid passes the row object and hit details to this handler. The handler reacts
            // only when the hit is on the Select column.
            this.GridLockers._RowColumnHit += new RowColumnHit(this.Grid__RowColumnHit);
            this.GridViewLockers.CustomDrawCell += GridViewLockers_CustomDrawCell;
            this.GridLockers.KeyPress += GridLockers_KeyPress;
            // Clears the designer's placeholder text, so the label stays blank until a load error
            // or an allocation error is reported.
            this.lblLockerGroup.Text = "";
        }

        /// <summary>
        /// Change the text of the LockerGroup.Select column. 
        /// Remove the hyperlink if no lockers are available in this group.
        /// </summary>
        private void GridViewLockers_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // GetRow gives no GroupInfo for rows that are not data rows, hence the null check
            // before reading the count.
            var groupInfo = this.GridViewLockers.GetRow(e.RowHandle) as GroupInfo;
            // Only the Select cell is blanked. A group with 0 free lockers still shows 0 under
            // Available but no link text. A group with 3 free lockers keeps its link.
            if (groupInfo != null && e.Column == this._SelectColumn && groupInfo.NumAvailableLockers == 0)
            {
                e.DisplayText = "";
            }
        }

        private async void GridLockers_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter acts on the binding source's current row, the same group a click on its Select
            // link would pick.
            if (e.KeyChar == (char)Keys.Enter)
            {
                var groupInfo = this.BsLockers.Current as GroupInfo;
                if (groupInfo != null)
                {
                    await this.DoLockerGroupSelection(groupInfo);
                }
            }
        }

        private async void Grid__RowColumnHit(object rowObj, GridHitInfo hitInfo)
        {
            var groupInfo = rowObj as GroupInfo;
            // Hits on the Locker group or Available columns, or on rows that are not GroupInfo, do
            // nothing.
            if (hitInfo.Column == this._SelectColumn && groupInfo != null)
            {
                await this.DoLockerGroupSelection(groupInfo);
            }
        }

        /// <summary>
        /// Allocate a locker from the locker group
        /// </summary>
        /// <param name="lockerGroup"></param>
        private async Task DoLockerGroupSelection(GroupInfo lockerGroup)
        {
            // Groups with no free lockers are skipped without any message. The drawn cell only
            // hides the link text, so a click or Enter on such a row still arrives here.
            if (lockerGroup.NumAvailableLockers > 0)
            {
                // LockerPerson and PersonIdentifier come from the ShowDialog overload, so they
                // must be set before any selection can run.
                var PersonLocker = new PersonLocker()
                {
                    Fk_Person = this.LockerPerson.Fk_Person,
                    LockerGroupID = lockerGroup.LockerGroupId,
                    Identifier = this.PersonIdentifier
                };
                // The reply carries either a _Message describing why no locker was given, or a
                // LockerNum for the allocated locker.
                var returned = await this._LockerAPI.Put_TakeLockerFromGroup(PersonLocker);
                // A non-empty _Message means the allocation failed. The window stays open so
                // another group can be chosen, and the reason stays in bold on the label.
                if (returned._Message.HasValue())
                {
                    // For example, a reply message of "Group full" gives "A locker could not be
                    // allocated. Message: Group full" on both the label and the dialog.
                    var msg = string.Format("A locker could not be allocated. Message: {0}", returned._Message);
                    this.SetGroupLabel(msg, true);
                    NxDialogExtra.Success(this, msg, "Locker problem");
                }
                else
                {
                    // With LockerNum 42 the text becomes "Locker  <b><size=+10>42</size></b>   has
                    // been allocated". The tags wrap only the number.
                    var msg = string.Format("Locker  <b><size=+10>{0}</size></b>   has been allocated", returned.LockerNum);
                    NxDialogExtra.Success(this, msg, "Locker allocated");
                    // The window closes only after a locker was allocated.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Opening the window through the plain ShowDialog leaves LockerPerson null, and any
        /// selection would then fail when it reads LockerPerson.Fk_Person.
        /// </summary>
        public void ShowDialog(IWin32Window owner, WelraRix.Server.Database.BusinessObjects.LockerBO.Person lockerPerson, string personIdentifier, int maxFreeLockersToReturn = 1)
        {
            this.LockerPerson = lockerPerson;
            this.MaxFreeLockersToReturn = maxFreeLockersToReturn;
            this.PersonIdentifier = personIdentifier;
            // The fields are assigned before this call because ShowDialog blocks until the window
            // closes. The Shown load and any selection run inside that call.
            this.ShowDialog(owner);
        }
        #region Handle label color
        private void SetGroupLabel(string text, bool warning)
        {
            this.lblLockerGroup.Text = text;
            if (warning)
            {
                // A new Font is built from the current one, so family and size stay and only the
                // style changes between bold and regular.
                this.lblLockerGroup.Font = new Font(this.lblLockerGroup.Font, FontStyle.Bold);
            }
            else
            {
                this.lblLockerGroup.Font = new Font(this.lblLockerGroup.Font, FontStyle.Regular);
            }
        }
        #endregion

        /// <summary>
        /// Get groups from API
        /// </summary>
        private async void LockerIntegrationForm_Shown(object sender, EventArgs e)
        {
            // Loading on Shown rather than in the constructor lets the window appear first, with
            // the hourglass, while the API call runs.
            await this.TryGetLockerGroups();
        }

        #region Screen Controls
        /// <summary>
        /// Enable/Disable screen controls
        /// </summary>
        private void EnableScreen(bool enabled, string msg = null)
        {
            // Disabling the layout root also disables the grid and label it holds, so clicks and
            // key presses on rows are blocked while loading.
            this.Root.Enabled = enabled;
        }
        #endregion
        #region Closing form
        private void LockerIntegrationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Get locker groups from API
        /// </summary>
        private async Task TryGetLockerGroups()
        {
            // The using block disposes the hourglass on both the success and the exception paths,
            // after EnableScreen has re-enabled the layout.
            using (new HourGlassII())
            {
                try
                {
                    // The layout root is disabled while loading, so no row can be picked from a
                    // list that is still loading. The catch block enables it again, so a failed
                    // load never leaves the window locked.
                    this.EnableScreen(false, "Getting locker groups...");
                    await this.GetLockerGroups();
                    this.EnableScreen(true, "");
                }
                catch (Exception ex)
                {
                    // GetBaseException shows the innermost cause rather than a wrapper's message.
                    this.SetGroupLabel(string.Format("An error occured getting the locker groups:{0}", ex.GetBaseException().Message), true);
                    this.EnableScreen(true);
                }
            }
        }

        private async Task GetLockerGroups()
        {
            // This await has no ConfigureAwait, so the method resumes on the window's UI
            // synchronization context. The DataSource assignment therefore runs on the UI thread.
            var loaded = await this._LockerAPI.Get_LockerGroups();
            // Assigning the list replaces all grid rows, and the binding source's current row
            // moves to the new list.
            this.BsLockers.DataSource = loaded;
        }

        /// <summary>
        /// The components container owns BsLockers, so disposing it also releases the binding
        /// source.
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
        /// Places the grid above the one-line label inside a borderless layout. Of the seven bound
        /// columns only Locker group and Available are visible; the others stay bound but hidden.
        /// All columns are read-only and cannot be filtered. The Shown and FormClosing handlers are
        /// also wired here, which is what starts the group load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(popLockerIntegration));
            this.layoutControl1 = new LayoutControl();
            this.lblLockerGroup = new LabelControl();
            this.GridLockers = new GridEx();
            this.BsLockers = new BindingSource(this.components);
            this.GridViewLockers = new GridView();
            this.colLockerGroupId = new GridColumn();
            this.colLockerGroupName = new GridColumn();
            this.colThirdPartyAuthRecordId = new GridColumn();
            this.colNumAvailableLockers = new GridColumn();
            this.col_ErrNum = new GridColumn();
            this.col_Message = new GridColumn();
            this.colHasError = new GridColumn();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.GridLockers)).BeginInit();
            ((ISupportInitialize)(this.BsLockers)).BeginInit();
            ((ISupportInitialize)(this.GridViewLockers)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lblLockerGroup);
            this.layoutControl1.Controls.Add(this.GridLockers);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(675, 225, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(471, 309);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lblLockerGroup
            // 
            this.lblLockerGroup.Location = new Point(12, 284);
            this.lblLockerGroup.Name = "lblLockerGroup";
            this.lblLockerGroup.Size = new Size(63, 13);
            this.lblLockerGroup.StyleController = this.layoutControl1;
            this.lblLockerGroup.TabIndex = 17;
            this.lblLockerGroup.Text = "labelControl1";
            // 
            // GridLockers
            // 
            this.GridLockers._AllowColorOverride = false;
            this.GridLockers._AllowDelete = false;
            this.GridLockers._AllowFillSelected = true;
            this.GridLockers._AllowMerge = true;
            this.GridLockers._CheckBoxSelectorFieldName = "";
            this.GridLockers._Editable = true;
            this.GridLockers._EditableWhite = true;
            this.GridLockers._HideGroupCaptionHeader = null;
            this.GridLockers._HightlightEditableColumns = false;
            this.GridLockers._IbisLayout = IbisLayouts.Select;
            this.GridLockers._IncludeGroupRowsInMultiSelect = true;
            this.GridLockers._ShowExpandButton = false;
            this.GridLockers._SummariesInGroupingRow = false;
            this.GridLockers._ViewExpanded = false;
            this.GridLockers.DataSource = this.BsLockers;
            this.GridLockers.HighlightIfFocused = false;
            this.GridLockers.Location = new Point(12, 12);
            this.GridLockers.MainView = this.GridViewLockers;
            this.GridLockers.Name = "GridLockers";
            this.GridLockers.Size = new Size(447, 268);
            this.GridLockers.TabIndex = 16;
            this.GridLockers.ViewCollection.AddRange(new BaseView[] { this.GridViewLockers });
            // 
            // BsLockers
            // 
            this.BsLockers.DataSource = typeof(GroupInfo);
            // 
            // GridViewLockers
            // 
            this.GridViewLockers.Columns.AddRange(new GridColumn[] {
                this.colLockerGroupId,
                this.colLockerGroupName,
                this.colThirdPartyAuthRecordId,
                this.colNumAvailableLockers,
                this.col_ErrNum,
                this.col_Message,
                this.colHasError});
            this.GridViewLockers.GridControl = this.GridLockers;
            this.GridViewLockers.Name = "GridViewLockers";
            this.GridViewLockers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.GridViewLockers.OptionsSelection.UseIndicatorForSelection = false;
            this.GridViewLockers.OptionsView.ShowGroupPanel = false;
            this.GridViewLockers.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            this.GridViewLockers.OptionsView.ShowIndicator = false;
            this.GridViewLockers.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            this.GridViewLockers.RowHeight = 25;
            // 
            // colLockerGroupId
            // 
            this.colLockerGroupId.FieldName = "LockerGroupId";
            this.colLockerGroupId.Name = "colLockerGroupId";
            this.colLockerGroupId.OptionsColumn.AllowEdit = false;
            this.colLockerGroupId.OptionsColumn.ReadOnly = true;
            this.colLockerGroupId.OptionsFilter.AllowFilter = false;
            // 
            // colLockerGroupName
            // 
            this.colLockerGroupName.Caption = "Locker group";
            this.colLockerGroupName.FieldName = "LockerGroupName";
            this.colLockerGroupName.Name = "colLockerGroupName";
            this.colLockerGroupName.OptionsColumn.AllowEdit = false;
            this.colLockerGroupName.OptionsColumn.ReadOnly = true;
            this.colLockerGroupName.OptionsFilter.AllowFilter = false;
            this.colLockerGroupName.Visible = true;
            this.colLockerGroupName.VisibleIndex = 0;
            this.colLockerGroupName.Width = 306;
            // 
            // colThirdPartyAuthRecordId
            // 
            this.colThirdPartyAuthRecordId.FieldName = "ThirdPartyAuthRecordId";
            this.colThirdPartyAuthRecordId.Name = "colThirdPartyAuthRecordId";
            this.colThirdPartyAuthRecordId.OptionsColumn.AllowEdit = false;
            this.colThirdPartyAuthRecordId.OptionsColumn.ReadOnly = true;
            this.colThirdPartyAuthRecordId.OptionsFilter.AllowFilter = false;
            // 
            // colNumAvailableLockers
            // 
            this.colNumAvailableLockers.AppearanceCell.Options.UseTextOptions = true;
            this.colNumAvailableLockers.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colNumAvailableLockers.AppearanceHeader.Options.UseTextOptions = true;
            this.colNumAvailableLockers.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colNumAvailableLockers.Caption = "Available";
            this.colNumAvailableLockers.FieldName = "NumAvailableLockers";
            this.colNumAvailableLockers.Name = "colNumAvailableLockers";
            this.colNumAvailableLockers.OptionsColumn.AllowEdit = false;
            this.colNumAvailableLockers.OptionsColumn.ReadOnly = true;
            this.colNumAvailableLockers.OptionsFilter.AllowFilter = false;
            this.colNumAvailableLockers.Visible = true;
            this.colNumAvailableLockers.VisibleIndex = 1;
            this.colNumAvailableLockers.Width = 98;
            // 
            // col_ErrNum
            // 
            this.col_ErrNum.FieldName = "_ErrNum";
            this.col_ErrNum.Name = "col_ErrNum";
            this.col_ErrNum.OptionsColumn.AllowEdit = false;
            this.col_ErrNum.OptionsColumn.ReadOnly = true;
            this.col_ErrNum.OptionsFilter.AllowFilter = false;
            // 
            // col_Message
            // 
            this.col_Message.FieldName = "_Message";
            this.col_Message.Name = "col_Message";
            this.col_Message.OptionsColumn.AllowEdit = false;
            this.col_Message.OptionsColumn.ReadOnly = true;
            this.col_Message.OptionsFilter.AllowFilter = false;
            // 
            // colHasError
            // 
            this.colHasError.FieldName = "HasError";
            this.colHasError.Name = "colHasError";
            this.colHasError.OptionsColumn.AllowEdit = false;
            this.colHasError.OptionsColumn.ReadOnly = true;
            this.colHasError.OptionsFilter.AllowFilter = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem3,
                this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new Size(471, 309);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.GridLockers;
            this.layoutControlItem3.Location = new Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(451, 272);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblLockerGroup;
            this.layoutControlItem1.Location = new Point(0, 272);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(451, 17);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // popLockerIntegration
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(471, 309);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((Icon)(resources.GetObject("popLockerIntegration.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.Name = "popLockerIntegration";
            this.Text = "Locker selection";
            this.FormClosing += new FormClosingEventHandler(this.LockerIntegrationForm_FormClosing);
            this.Shown += new EventHandler(this.LockerIntegrationForm_Shown);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.GridLockers)).EndInit();
            ((ISupportInitialize)(this.BsLockers)).EndInit();
            ((ISupportInitialize)(this.GridViewLockers)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
