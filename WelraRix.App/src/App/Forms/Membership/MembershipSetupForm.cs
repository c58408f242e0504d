/*
 * Shows one membership plan, loaded by its person-membership ID, with its members split into an
 * adults grid and a children grid. Staff add people through a picker dialog and remove them
 * through a Remove hyperlink column. PokeAsync and the Refresh button both go through
 * LoadPersonMembership, which stores the plan and person-membership records in two fields, sets
 * the captions and hides the children section when the plan allows no children. After each add or
 * remove request, the form reloads the whole dataset with RefreshGrids, which rebinds both lists
 * and enables each add button only while its count is under the plan maximum. The add and remove
 * handlers read those two fields, so they rely on a load having succeeded first.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.App_API.Membership;
using WelraRix.App.App_API.Person;
using WelraRix.App.Forms.Person;
using WelraRix.App.Forms.Shell;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using MembershipBO = WelraRix.Server.Database.BusinessObjects.MembershipBO;
using PersonBO = WelraRix.Server.Database.BusinessObjects.PersonBO;
using DynamicFormsBO = WelraRix.Server.Database.BusinessObjects.DynamicFormsBO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Membership
{
    /// <summary>
    /// This form shows one customer's membership plan and lets staff add or remove adult and child
    /// members within the plan's limits.
    /// </summary>
    public class MembershipSetupForm : Shell.NxForm
    {
        /// <summary>
        /// Each form instance creates its own API clients for membership and person calls.
        /// </summary>
        private MembershipAPI    _MembershipAPI  = new MembershipAPI();
        private PersonAPI        _PersonAPI      = new PersonAPI();
        
        /// <summary>
        /// Set by LoadPersonMembership, this supplies the limits Adults, Children and ChildAge that
        /// RefreshGrids and the child add read.
        /// </summary>
        private MembershipBO.Membership       _Membership;
        /// <summary>
        /// Holds the Fk_PersonMembership that adds and reloads target, and stays null until the
        /// first successful load.
        /// </summary>
        private MembershipBO.PersonMembership _PersonMembership;

        /// <summary>
        /// Kept so the shared RowClick handler can tell a click on a Remove link from a click
        /// elsewhere in the row.
        /// </summary>
        private GridColumn _ColRemoveAdult;
        private GridColumn _ColRemoveChild;
       
        public MembershipSetupForm()
        {
            // This must run first, because the grids and views used below are created inside it.
            InitializeComponent();

            // The returned column is stored in the field for hit tests and kept in a local for
            // sizing.
            GridColumn colRemoveAdult = _ColRemoveAdult = GridAdults._AddHyperlinkColumn("Remove");
            GridColumn colRemoveChild = _ColRemoveChild = GridChildren._AddHyperlinkColumn("Remove");

            // This chained assignment sets both Remove columns to a width of 60.
            colRemoveAdult.Width = 
            colRemoveChild.Width = 60;
            
            // Both views share one handler. Since each Remove column belongs to one grid,
            // comparing against both fields covers either grid.
            GridViewAdults.RowClick += GridView_RowClick;
            GridViewChildren.RowClick += GridView_RowClick;
        }

        private async void GridView_RowClick(object sender, RowClickEventArgs e)
        {
            var view = sender as GridView;
            // CalcHitInfo turns the mouse position into a row handle and a column, which are
            // tested below.
            var hitInfo = view.CalcHitInfo(e.X, e.Y);
            // The cast yields null when the click does not resolve to a data row, and then nothing
            // is deleted.
            var row  = view.GetRow(hitInfo.RowHandle) as MembershipBO.PersonMembershipPerson;

            if (row != null && (hitInfo.Column == _ColRemoveAdult || hitInfo.Column == _ColRemoveChild))
            {
                // The link is identified by the person key and the person-membership key taken
                // from the row, not by the row's Fk_PersonMembershipPerson.
                await _MembershipAPI.Delete_Relationship(row.Fk_Person, row.Fk_PersonMembership);
                
                // The grids are reloaded from the server after the delete, rather than by removing
                // the row locally, so the limits and buttons are recalculated.
                await RefreshGrids();
            }
        }
        
        /// <summary>
        /// Adds the picked person as an adult. Unlike the child path, there is no date-of-birth or
        /// age check.
        /// </summary>
        private async void BtnAddAdult_Click(object sender, EventArgs e)
        {
            using (AddPersonForm AddPersonForm = new AddPersonForm())
            {
                // DialogResult is read as soon as this returns, so the picker's outcome must be
                // settled by then.
                AddPersonForm.ShowAsDialogue();

                if (AddPersonForm.DialogResult == DialogResult.OK)
                {
                    // The false flag adds the person as an adult. Line 122 passes true for a
                    // child.
                    await _MembershipAPI.Put_Relationship(AddPersonForm.Fk_Person, _PersonMembership.Fk_PersonMembership, false );

                    // This is skipped when the picker is cancelled, so the grids are reloaded only
                    // after a write was sent.
                    await RefreshGrids();
                }
            }
        }
        
        /// <summary>
        /// Adds a picked person as a child. It fetches the person, asks for a birth date if none is
        /// stored and saves it, then writes the link only if the age is within ChildAge.
        /// </summary>
        private async void BtnAddChild_Click(object sender, EventArgs e)
        {
            using (AddPersonForm AddPersonForm = new AddPersonForm())
            {
                AddPersonForm.ShowAsDialogue();

                if (AddPersonForm.DialogResult == DialogResult.OK)
                {
                    // The full record is fetched because the picker supplies only Fk_Person, and
                    // the age check needs DateOfBirth and Age.
                    PersonBO.Person person = await _PersonAPI.Get_Person(AddPersonForm.Fk_Person);

                    if (person.DateOfBirth == null)
                    {
                        using (popDateOfBirth popDOB = new popDateOfBirth())
                        {
                            popDOB.ShowAsDialogue();

                            // Cancelling the date dialog drops the whole add. Nothing is patched
                            // and no relationship is written.
                            if (popDOB.DialogResult != DialogResult.OK)
                                return;

                            // OldValue is taken from the still-empty date before line 108 assigns
                            // the new one. Moving the assignment earlier would make OldValue equal
                            // NewValue.
                            PersonBO.PatchData patch = new PersonBO.PatchData
                            {
                                PrimaryKey = person.Fk_Person,
                                FieldName = "DateOfBirth",
                                TableName = "Person",
                                OldValue = person.DateOfBirth._ToIsoFormat(),
                                NewValue = popDOB.Date._ToIsoFormat()
                            };

                            // The local person object takes the entered date so the age check
                            // below works on the same object the patch describes.
                            person.DateOfBirth = popDOB.Date;

                            // The date is saved before the age check, so it stays stored even when
                            // the child is then refused as too old.
                            await _PersonAPI.Put_Patch(new List<PersonBO.PatchData> { patch });
                        }
                    }

                    // The child is refused only when Age is strictly greater than ChildAge. For
                    // example, with ChildAge 12, age 12 is accepted and age 13 is refused.
                    if (person.Age > _Membership.ChildAge)
                    {
                        // The message carries strong tags for the dialog to show the two ages in
                        // bold.
                        string msg = $"{person.FullName} not added because their age of <strong> {person.Age} </strong> is greater that the child cutoff age of <strong> {_Membership.ChildAge}</strong>";

                        NxDialogExtra.Exclamation(this, msg, "Child too old");
                    }
                    else
                    {
                        // Passing true writes the link as a child, which RefreshGrids later sorts
                        // into the children grid through IsChild.
                        await _MembershipAPI.Put_Relationship(person.Fk_Person, _PersonMembership.Fk_PersonMembership, true);
                    }

                    // This refresh runs whether or not the child was added, so the grids and
                    // button states are reloaded in both cases.
                    await RefreshGrids();
                }
            }
        }
        
        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            // This reloads whatever ID is in the box. PokeAsync fills the box, so Refresh normally
            // repeats the last load.
            await LoadPersonMembership(TxtMembershipID.Text._Int());
        }
        
        /// <summary>
        /// Loads one person-membership and sets up the captions, section visibility, grids and
        /// status drop lists. A null dataset leaves the fields and labels from any earlier load in
        /// place.
        /// </summary>
        private async Task LoadPersonMembership(int fk_PersonMembership)
        {
            MembershipBO.Dataset      dataset = await _MembershipAPI.Get_Dataset_PersonMembership(fk_PersonMembership);
            
            if (dataset != null)
            {
                // Single requires exactly one membership and one person membership in the dataset.
                // It throws if either list is empty or holds more than one entry.
                _Membership       = dataset.Memberships      .Single();
                _PersonMembership = dataset.PersonMemberships.Single();
                
                // The caption joins the plan name and code, and the blurb shows the plan
                // description.
                LblCaption.Text = $"{_Membership.Name}  ({_Membership.Code})";
                LblBlurb  .Text = _Membership.Description;
                
                // With a zero child allowance the children group is hidden and the adults list is
                // captioned as People.
                if (_Membership.Children > 0)
                {
                    lblAdults  .Text = $"Adults  (max: {_Membership.Adults})";
                    // The children caption shows both the maximum count and ChildAge.
                    lblChildren.Text = $"Children  (max: {_Membership.Children}    age below:{_Membership.ChildAge})";
                    
                    layoutGroupChildren.Visibility = LayoutVisibility.Always;
                }
                else
                {
                    lblAdults.Text = $"People  (max:{_Membership.Adults})";
                    
                    layoutGroupChildren.Visibility = LayoutVisibility.Never;
                }

                // This call must follow the two assignments above, because RefreshGrids reads
                // _Membership.Adults and _Membership.Children for the button limits.
                RefreshGrids(dataset);
            }

            // Status lookups are loaded even when the dataset came back null, so the drop lists
            // are set up either way.
            MembershipBO.Enumerations enumerations = await _MembershipAPI.Get_Enumerations();
            
            // Both status columns bind StatusE and display the Value matching each Key from the
            // same enumeration list.
            GridAdults  ._SetDropList(colStatusE , enumerations.Status, "Key", "Value");
            GridChildren._SetDropList(colStatusE1, enumerations.Status, "Key", "Value");
        }
        
        /// <summary>
        /// This depends on _PersonMembership having been set by an earlier LoadPersonMembership. It
        /// must not be called before a dataset has loaded.
        /// </summary>
        private async Task RefreshGrids()
        {
            // A fresh dataset is fetched for the current key, so the grids show server state
            // rather than local edits.
            var ds = await _MembershipAPI.Get_Dataset_PersonMembership(_PersonMembership.Fk_PersonMembership);

            RefreshGrids(ds);
        }
        
        /// <summary>
        /// Rebinds both grids from a dataset that must not be null, and resets the add buttons and
        /// name lookups from it.
        /// </summary>
        private void RefreshGrids(MembershipBO.Dataset ds)
        {
            // Each list is filtered from the one dataset by IsChild, so every row lands in exactly
            // one of the two grids.
            List<MembershipBO.PersonMembershipPerson> adults =
                ds.PersonMembershipPersons.Where(p => !p.IsChild).ToList();

            List<MembershipBO.PersonMembershipPerson> children =
                ds.PersonMembershipPersons.Where(p => p.IsChild).ToList();

            // Replacing each DataSource with a new list drops every row shown before.
            bsAdults  .DataSource = adults;
            bsChildren.DataSource = children;

            // An add button is disabled once its count reaches the plan maximum. With Adults 2 and
            // two adults listed, Add adult is disabled. With Children 0, Add child is never
            // enabled.
            BtnAddAdult.Enabled = adults  .Count < _Membership.Adults;
            // With Children 3 and one child listed, 1 < 3, so Add child stays enabled.
            BtnAddChild.Enabled = children.Count < _Membership.Children;

            // The name columns bind Fk_Person and show a name looked up from ds.Persons. The
            // children grid shows ChildFullName instead of FullName.
            GridAdults  ._SetDropList(ColAdultPerson, ds.Persons, "Fk_Person", "FullName");
            GridChildren._SetDropList(ColChildPerson, ds.Persons, "Fk_Person", "ChildFullName");
        }
        
        /// <summary>
        /// Message object passed to PokeAsync to tell the form which person-membership to open.
        /// </summary>
        public class Poke_PersonMembership
        {
            public int Fk_PersonMembership { get; set; }
        }

        /// <summary>
        /// Only Poke_PersonMembership data is handled. Any other data is ignored and the form stays
        /// as it was.
        /// </summary>
        public override async Task PokeAsync(Form sender, object data, object result)
        {
            if (data is Poke_PersonMembership poke_PersonMembership)
            {
                // The ID box is set before loading so that a later Refresh targets the same
                // membership.
                TxtMembershipID.EditValue = poke_PersonMembership.Fk_PersonMembership;

                await LoadPersonMembership(poke_PersonMembership.Fk_PersonMembership);
            }
        }

        #region Designer

        /// <summary>
        /// The designer container owns the two binding sources and is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from top to bottom: a header row with the ID box and Refresh, the
        /// caption and blurb, the adults section, the children group and the Close button. BtnClose
        /// is given DialogResult Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MembershipSetupForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.TxtMembershipID = new DevExpress.XtraEditors.TextEdit();
            this.LblBlurb = new DevExpress.XtraEditors.LabelControl();
            this.LblCaption = new DevExpress.XtraEditors.LabelControl();
            this.BtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.BtnAddChild = new DevExpress.XtraEditors.SimpleButton();
            this.BtnAddAdult = new DevExpress.XtraEditors.SimpleButton();
            this.lblChildren = new DevExpress.XtraEditors.LabelControl();
            this.lblAdults = new DevExpress.XtraEditors.LabelControl();
            this.GridChildren = new WelraRix.App.UiControls.GridEx();
            this.bsChildren = new System.Windows.Forms.BindingSource(this.components);
            this.GridViewChildren = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_PersonMembershipPerson1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PersonMembership1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColChildPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCardRef1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusE1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridAdults = new WelraRix.App.UiControls.GridEx();
            this.bsAdults = new System.Windows.Forms.BindingSource(this.components);
            this.GridViewAdults = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_PersonMembershipPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_PersonMembership = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColAdultPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCardRef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutGroupChildren = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMembershipID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridChildren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsChildren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewChildren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridAdults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAdults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewAdults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupChildren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.BtnRefresh);
            this.layoutControl1.Controls.Add(this.TxtMembershipID);
            this.layoutControl1.Controls.Add(this.LblBlurb);
            this.layoutControl1.Controls.Add(this.LblCaption);
            this.layoutControl1.Controls.Add(this.BtnClose);
            this.layoutControl1.Controls.Add(this.BtnAddChild);
            this.layoutControl1.Controls.Add(this.BtnAddAdult);
            this.layoutControl1.Controls.Add(this.lblChildren);
            this.layoutControl1.Controls.Add(this.lblAdults);
            this.layoutControl1.Controls.Add(this.GridChildren);
            this.layoutControl1.Controls.Add(this.GridAdults);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(494, 443);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(440, 9);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(45, 22);
            this.BtnRefresh.StyleController = this.layoutControl1;
            this.BtnRefresh.TabIndex = 55;
            this.BtnRefresh.Text = "Refresh";
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // TxtMembershipID
            // 
            this.TxtMembershipID.Location = new System.Drawing.Point(386, 9);
            this.TxtMembershipID.Name = "TxtMembershipID";
            this.TxtMembershipID.Size = new System.Drawing.Size(50, 20);
            this.TxtMembershipID.StyleController = this.layoutControl1;
            this.TxtMembershipID.TabIndex = 54;
            // 
            // LblBlurb
            // 
            this.LblBlurb.Location = new System.Drawing.Point(9, 58);
            this.LblBlurb.Name = "LblBlurb";
            this.LblBlurb.Size = new System.Drawing.Size(63, 13);
            this.LblBlurb.StyleController = this.layoutControl1;
            this.LblBlurb.TabIndex = 53;
            this.LblBlurb.Text = "labelControl4";
            // 
            // LblCaption
            // 
            this.LblCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.LblCaption.Appearance.Options.UseFont = true;
            this.LblCaption.Appearance.Options.UseTextOptions = true;
            this.LblCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.LblCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LblCaption.Location = new System.Drawing.Point(9, 35);
            this.LblCaption.Name = "LblCaption";
            this.LblCaption.Size = new System.Drawing.Size(476, 19);
            this.LblCaption.StyleController = this.layoutControl1;
            this.LblCaption.TabIndex = 52;
            this.LblCaption.Text = "labelControl3";
            // 
            // BtnClose
            // 
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.BtnClose.Location = new System.Drawing.Point(409, 409);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(76, 32);
            this.BtnClose.StyleController = this.layoutControl1;
            this.BtnClose.TabIndex = 51;
            this.BtnClose.Text = "Close";
            // 
            // BtnAddChild
            // 
            this.BtnAddChild.ImageOptions.Image = global::WelraRix.App.Properties.Resources.users;
            this.BtnAddChild.Location = new System.Drawing.Point(389, 266);
            this.BtnAddChild.Name = "BtnAddChild";
            this.BtnAddChild.Size = new System.Drawing.Size(96, 22);
            this.BtnAddChild.StyleController = this.layoutControl1;
            this.BtnAddChild.TabIndex = 10;
            this.BtnAddChild.Text = "Add child";
            this.BtnAddChild.Click += new System.EventHandler(this.BtnAddChild_Click);
            // 
            // BtnAddAdult
            // 
            this.BtnAddAdult.ImageOptions.Image = global::WelraRix.App.Properties.Resources.users;
            this.BtnAddAdult.Location = new System.Drawing.Point(393, 93);
            this.BtnAddAdult.Name = "BtnAddAdult";
            this.BtnAddAdult.Size = new System.Drawing.Size(92, 22);
            this.BtnAddAdult.StyleController = this.layoutControl1;
            this.BtnAddAdult.TabIndex = 9;
            this.BtnAddAdult.Text = "Add adult";
            this.BtnAddAdult.Click += new System.EventHandler(this.BtnAddAdult_Click);
            // 
            // lblChildren
            // 
            this.lblChildren.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblChildren.Appearance.Options.UseFont = true;
            this.lblChildren.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblChildren.Location = new System.Drawing.Point(9, 266);
            this.lblChildren.Name = "lblChildren";
            this.lblChildren.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            this.lblChildren.Size = new System.Drawing.Size(376, 18);
            this.lblChildren.StyleController = this.layoutControl1;
            this.lblChildren.TabIndex = 8;
            this.lblChildren.Text = "Children";
            // 
            // lblAdults
            // 
            this.lblAdults.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAdults.Appearance.Options.UseFont = true;
            this.lblAdults.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAdults.Location = new System.Drawing.Point(9, 93);
            this.lblAdults.Name = "lblAdults";
            this.lblAdults.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            this.lblAdults.Size = new System.Drawing.Size(380, 18);
            this.lblAdults.StyleController = this.layoutControl1;
            this.lblAdults.TabIndex = 7;
            this.lblAdults.Text = "Adults";
            // 
            // GridChildren
            // 
            this.GridChildren._AllowColorOverride = false;
            this.GridChildren._AllowDelete = false;
            this.GridChildren._AllowFillSelected = false;
            this.GridChildren._AllowMerge = false;
            this.GridChildren._CheckBoxSelectorFieldName = "";
            this.GridChildren._Editable = true;
            this.GridChildren._EditableWhite = true;
            this.GridChildren._HideGroupCaptionHeader = null;
            this.GridChildren._HightlightEditableColumns = false;
            this.GridChildren._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.GridChildren._IncludeGroupRowsInMultiSelect = true;
            this.GridChildren._ShowExpandButton = false;
            this.GridChildren._SummariesInGroupingRow = false;
            this.GridChildren._ViewExpanded = false;
            this.GridChildren.DataSource = this.bsChildren;
            this.GridChildren.HighlightIfFocused = false;
            this.GridChildren.Location = new System.Drawing.Point(9, 292);
            this.GridChildren.MainView = this.GridViewChildren;
            this.GridChildren.Name = "GridChildren";
            this.GridChildren.Size = new System.Drawing.Size(476, 113);
            this.GridChildren.TabIndex = 5;
            this.GridChildren.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewChildren});
            // 
            // bsChildren
            // 
            this.bsChildren.DataSource = typeof(MembershipBO.PersonMembershipPerson);
            // 
            // GridViewChildren
            // 
            this.GridViewChildren.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_PersonMembershipPerson1,
            this.colFk_PersonMembership1,
            this.ColChildPerson,
            this.colCardRef1,
            this.colStatusE1});
            this.GridViewChildren.GridControl = this.GridChildren;
            this.GridViewChildren.Name = "GridViewChildren";
            this.GridViewChildren.OptionsView.ShowGroupPanel = false;
            this.GridViewChildren.OptionsView.ShowIndicator = false;
            // 
            // colFk_PersonMembershipPerson1
            // 
            this.colFk_PersonMembershipPerson1.FieldName = "Fk_PersonMembershipPerson";
            this.colFk_PersonMembershipPerson1.Name = "colFk_PersonMembershipPerson1";
            // 
            // colFk_PersonMembership1
            // 
            this.colFk_PersonMembership1.FieldName = "Fk_PersonMembership";
            this.colFk_PersonMembership1.Name = "colFk_PersonMembership1";
            // 
            // ColChildPerson
            // 
            this.ColChildPerson.Caption = "Name";
            this.ColChildPerson.FieldName = "Fk_Person";
            this.ColChildPerson.MaxWidth = 110;
            this.ColChildPerson.Name = "ColChildPerson";
            this.ColChildPerson.Visible = true;
            this.ColChildPerson.VisibleIndex = 0;
            this.ColChildPerson.Width = 110;
            // 
            // colCardRef1
            // 
            this.colCardRef1.Caption = "Card ref";
            this.colCardRef1.FieldName = "CardRef";
            this.colCardRef1.Name = "colCardRef1";
            this.colCardRef1.Visible = true;
            this.colCardRef1.VisibleIndex = 1;
            this.colCardRef1.Width = 174;
            // 
            // colStatusE1
            // 
            this.colStatusE1.Caption = "Status";
            this.colStatusE1.FieldName = "StatusE";
            this.colStatusE1.Name = "colStatusE1";
            this.colStatusE1.Visible = true;
            this.colStatusE1.VisibleIndex = 2;
            this.colStatusE1.Width = 176;
            // 
            // GridAdults
            // 
            this.GridAdults._AllowColorOverride = false;
            this.GridAdults._AllowDelete = false;
            this.GridAdults._AllowFillSelected = false;
            this.GridAdults._AllowMerge = false;
            this.GridAdults._CheckBoxSelectorFieldName = "";
            this.GridAdults._Editable = true;
            this.GridAdults._EditableWhite = true;
            this.GridAdults._HideGroupCaptionHeader = null;
            this.GridAdults._HightlightEditableColumns = false;
            this.GridAdults._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.GridAdults._IncludeGroupRowsInMultiSelect = true;
            this.GridAdults._ShowExpandButton = false;
            this.GridAdults._SummariesInGroupingRow = false;
            this.GridAdults._ViewExpanded = false;
            this.GridAdults.DataSource = this.bsAdults;
            this.GridAdults.HighlightIfFocused = false;
            this.GridAdults.Location = new System.Drawing.Point(9, 119);
            this.GridAdults.MainView = this.GridViewAdults;
            this.GridAdults.Name = "GridAdults";
            this.GridAdults.Size = new System.Drawing.Size(476, 143);
            this.GridAdults.TabIndex = 4;
            this.GridAdults.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewAdults});
            // 
            // bsAdults
            // 
            this.bsAdults.DataSource = typeof(MembershipBO.PersonMembershipPerson);
            // 
            // GridViewAdults
            // 
            this.GridViewAdults.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_PersonMembershipPerson,
            this.colFk_PersonMembership,
            this.ColAdultPerson,
            this.colCardRef,
            this.colStatusE});
            this.GridViewAdults.GridControl = this.GridAdults;
            this.GridViewAdults.Name = "GridViewAdults";
            this.GridViewAdults.OptionsView.ShowGroupPanel = false;
            this.GridViewAdults.OptionsView.ShowIndicator = false;
            // 
            // colFk_PersonMembershipPerson
            // 
            this.colFk_PersonMembershipPerson.FieldName = "Fk_PersonMembershipPerson";
            this.colFk_PersonMembershipPerson.Name = "colFk_PersonMembershipPerson";
            // 
            // colFk_PersonMembership
            // 
            this.colFk_PersonMembership.FieldName = "Fk_PersonMembership";
            this.colFk_PersonMembership.Name = "colFk_PersonMembership";
            // 
            // ColAdultPerson
            // 
            this.ColAdultPerson.Caption = "Name";
            this.ColAdultPerson.FieldName = "Fk_Person";
            this.ColAdultPerson.MinWidth = 110;
            this.ColAdultPerson.Name = "ColAdultPerson";
            this.ColAdultPerson.Visible = true;
            this.ColAdultPerson.VisibleIndex = 0;
            this.ColAdultPerson.Width = 128;
            // 
            // colCardRef
            // 
            this.colCardRef.Caption = "Card ref";
            this.colCardRef.FieldName = "CardRef";
            this.colCardRef.Name = "colCardRef";
            this.colCardRef.Visible = true;
            this.colCardRef.VisibleIndex = 1;
            this.colCardRef.Width = 172;
            // 
            // colStatusE
            // 
            this.colStatusE.Caption = "Status";
            this.colStatusE.FieldName = "StatusE";
            this.colStatusE.Name = "colStatusE";
            this.colStatusE.Visible = true;
            this.colStatusE.VisibleIndex = 2;
            this.colStatusE.Width = 174;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem7,
            this.emptySpaceItem1,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem9,
            this.emptySpaceItem2,
            this.layoutGroupChildren});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 0);
            this.Root.Size = new System.Drawing.Size(494, 443);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.GridAdults;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 110);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(480, 147);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lblAdults;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(384, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.BtnAddAdult;
            this.layoutControlItem3.Location = new System.Drawing.Point(384, 84);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(96, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.BtnClose;
            this.layoutControlItem7.Location = new System.Drawing.Point(400, 400);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 400);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(400, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.LblBlurb;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 49);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 20);
            this.layoutControlItem10.Size = new System.Drawing.Size(480, 35);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.TxtMembershipID;
            this.layoutControlItem11.Location = new System.Drawing.Point(303, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(128, 26);
            this.layoutControlItem11.Text = "Membership ID";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.BtnRefresh;
            this.layoutControlItem12.Location = new System.Drawing.Point(431, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(49, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.LblCaption;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(480, 23);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(303, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutGroupChildren
            // 
            this.layoutGroupChildren.GroupBordersVisible = false;
            this.layoutGroupChildren.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutGroupChildren.Location = new System.Drawing.Point(0, 257);
            this.layoutGroupChildren.Name = "layoutGroupChildren";
            this.layoutGroupChildren.Size = new System.Drawing.Size(480, 143);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.GridChildren;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(480, 117);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblChildren;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(380, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.BtnAddChild;
            this.layoutControlItem6.Location = new System.Drawing.Point(380, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // MembershipSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 450);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MembershipSetupForm.IconOptions.Icon")));
            this.Name = "MembershipSetupForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.Text = "Membership setup";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtMembershipID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridChildren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsChildren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewChildren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridAdults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAdults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewAdults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupChildren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton BtnAddChild;
        private DevExpress.XtraEditors.SimpleButton BtnAddAdult;
        private DevExpress.XtraEditors.LabelControl lblChildren;
        private DevExpress.XtraEditors.LabelControl lblAdults;
        private WelraRix.App.UiControls.GridEx GridChildren;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewChildren;
        private WelraRix.App.UiControls.GridEx GridAdults;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewAdults;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton BtnClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LabelControl LblBlurb;
        private DevExpress.XtraEditors.LabelControl LblCaption;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Besides showing the ID, this is read back by Refresh as the ID to load.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit TxtMembershipID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton BtnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        /// <summary>
        /// Typed as PersonMembershipPerson at design time. RefreshGrids replaces its data with the
        /// filtered adult list.
        /// </summary>
        private System.Windows.Forms.BindingSource bsAdults;
        /// <summary>
        /// Typed the same way, this takes the filtered child list from RefreshGrids.
        /// </summary>
        private System.Windows.Forms.BindingSource bsChildren;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PersonMembershipPerson1;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PersonMembership1;
        /// <summary>
        /// This binds Fk_Person, and RefreshGrids turns it into a lookup that shows ChildFullName.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn ColChildPerson;
        private DevExpress.XtraGrid.Columns.GridColumn colCardRef1;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusE1;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PersonMembershipPerson;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_PersonMembership;
        /// <summary>
        /// This binds Fk_Person, and RefreshGrids turns it into a lookup that shows FullName.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn ColAdultPerson;
        private DevExpress.XtraGrid.Columns.GridColumn colCardRef;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusE;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Holds the children label, Add child button and children grid, so LoadPersonMembership
        /// can hide them as one unit.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupChildren;

        #endregion
    }
}
