/*
 * Links an online booking's supplier to a local contact by writing the supplied system code onto
 * that contact. ShowAsDialogue stores the code, fills the contact grid from the app cache,
 * pre-fills name, phone and email from the booking's company, then blocks as a modal dialog. The
 * user either clicks the Link cell on an existing row or creates a new company from the text
 * fields. Both paths snapshot the contact, set the code, save the before/after pair, push to the
 * server, set IsLinked and hide the form. Callers read IsLinked once the dialog returns.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using WelraRix.App.UiControls;
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.Components.GUI;
using WelraRix.Components.Classes;
using WelraRix.DTO.Public;
using WelraRix.Server.Database;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using WelraRix.App.Helpers;

namespace WelraRix.App.Forms.OnlineBooking
{
    /// <summary>
    /// Form to link a booking to a supplier code
    /// </summary>
    public class LinkSupplierForm : FormEx
    {
        /// <summary>
        /// The hyperlink column is added at runtime rather than in the designer, and row clicks are
        /// matched against it to decide whether to link.
        /// </summary>
        private GridColumn colLink;
        private AgentBookingDTO _DTO;
        /// <summary>
        /// Set by ShowAsDialogue and read by both link paths, so it must be assigned before the
        /// dialog is shown.
        /// </summary>
        private string _IbisSystemCode;

        private IContainer components;
        private LayoutControl layoutControl1;
        private GridEx gridEx1;
        private BindingSource bsContacts;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private GridColumn colContactGroup;
        private GridColumn colContactName;
        private GridColumn colContactNames;
        private GridColumn colEmail;
        private GridColumn colPhone1;
        private GridColumn colWebsite;
        private GridColumn colPrimaryKey;
        private GridColumn colIbisSystemCode;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private CheckBoxEx chkLinked;
        private CheckBoxEx chkInactive;
        private DevExpress.XtraEditors.SimpleButton btnCreateNewContact;
        private TextEx txtEmail;
        private TextEx txtPhone;
        private TextEx txtContactName;
        private DevExpress.XtraEditors.LabelControl txtLoyalityProgram;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private MemoEx txtNote;
        private LayoutControlItem layoutControlItem9;

        /// <summary>
        /// Whether the supplier has been linked
        /// </summary>
        public bool IsLinked { get; set; }

        /// <summary>
        /// Initialise
        /// </summary>
        public LinkSupplierForm()
        {
            InitializeComponent();

            this.colLink = gridEx1._AddHyperlinkColumn("Link");
            // The hyperlink column is added and the click handler wired before _Initialise is
            // called on the grid.
            gridEx1._RowColumnHit += GridEx1__RowColumnHit;
            gridEx1._Initialise();
        }

        /// <summary>
        /// Ignores clicks outside the Link column and rows that are not a Contact.
        /// </summary>
        private void GridEx1__RowColumnHit(object rowObj, GridHitInfo hitInfo)
        {
            var contact = rowObj as Contact;

            if (hitInfo.Column == this.colLink && contact != null)
            {
                // The clone taken before any edit is the "before" half that SaveObjectChange
                // compares against the edited contact.
                contact._Original = contact._Clone();

                this.SetContactOnlineDetails(contact);

                App.Cache.SaveObjectChange(contact._Original, contact);
                App.Cache.PushChangesToServer();

                this.IsLinked = true;
                // Hiding a modal form ends ShowDialog, which returns control to the caller.
                this.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the grid from the cached contacts. With both boxes unchecked, only active
        /// contacts with a null or empty code are listed. Each checked box drops its filter.
        /// </summary>
        private void LoadGrid()
        {
            var query = App.Cache.DB.Contact.AsQueryable();

            if (!this.chkInactive.Checked)
                query = query.Where(p => p.Active == true);

            if (!this.chkLinked.Checked)
                query = query.Where(p => p.IbisSystemCode == "" | p.IbisSystemCode == null);

            // Materialised to a list so the binding source holds a fixed snapshot until the next
            // reload.
            this.bsContacts.DataSource = query.ToList();
        }


        /// <summary>
        /// Show as modal dialogue
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="ibisSystemCode"></param>
        public void ShowAsDialogue(AgentBookingDTO dto, string ibisSystemCode)
        {
            this._DTO = dto;
            this._IbisSystemCode = ibisSystemCode;

            this.LoadGrid();

            // Dereferences dto.Company, so the booking must carry a company.
            this.txtContactName.EditValue = dto.Company.Name;
            this.txtPhone.EditValue = dto.Company.Phone;
            this.txtEmail.EditValue = dto.Company.EmailAddress;
            this.txtNote.EditValue = "From OnlineEx";
            // Blocks until a link path hides the form or the user closes it.
            this.ShowDialog(App.Forms.MdiParent);
        }

        private void chkInactive_CheckedChanged(object sender, EventArgs e)
        {
            this.LoadGrid();
        }

        private void chkLinked_CheckedChanged(object sender, EventArgs e)
        {
            this.LoadGrid();
        }

        private void btnCreateNewContact_Click(object sender, EventArgs e)
        {
            // A blank name shows an error and creates nothing.
            if (!this.txtContactName.Text._HasValue())
            {
                NxDialogExtra.Critical(this, "A Company name must be supplied", "Missing Data");
                return;
            }

            // Creates the company and returns its key. It is then re-read from the cache, where
            // Single throws unless exactly one contact matches.
            var newPk = AddEntityHelper.AddCompany(this.txtContactName.Text);

            var contact = App.Cache.DB.Contact
                .Where(p => p.PrimaryKey == newPk)
                .Single();

            contact._Original = contact._Clone();

            this.SetContactOnlineDetails(contact);

            // These are assigned after the snapshot so they are saved as part of the same change.
            contact.Phone1 = this.txtPhone.Text;
            contact.Email = this.txtEmail.Text;
            contact.ContactNote = this.txtNote.Text;

            App.Cache.SaveObjectChange(contact._Original, contact);
            App.Cache.PushChangesToServer();

            this.IsLinked = true;
            this.Visible = false;
        }

        /// <summary>
        /// This is the one place the system code is written, and it is shared by both link paths.
        /// </summary>
        private void SetContactOnlineDetails(Contact contact)
        {
            contact.IbisSystemCode = this._IbisSystemCode;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl1 = new LayoutControl();
            this.txtNote = new MemoEx();
            this.chkLinked = new CheckBoxEx();
            this.chkInactive = new CheckBoxEx();
            this.btnCreateNewContact = new DevExpress.XtraEditors.SimpleButton();
            this.txtEmail = new TextEx();
            this.txtPhone = new TextEx();
            this.txtContactName = new TextEx();
            this.txtLoyalityProgram = new DevExpress.XtraEditors.LabelControl();
            this.gridEx1 = new GridEx();
            this.bsContacts = new BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colContactGroup = new GridColumn();
            this.colContactName = new GridColumn();
            this.colContactNames = new GridColumn();
            this.colEmail = new GridColumn();
            this.colPhone1 = new GridColumn();
            this.colWebsite = new GridColumn();
            this.colPrimaryKey = new GridColumn();
            this.colIbisSystemCode = new GridColumn();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.txtNote.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkLinked.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkInactive.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtContactName.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridEx1)).BeginInit();
            ((ISupportInitialize)(this.bsContacts)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.txtNote);
            this.layoutControl1.Controls.Add(this.chkLinked);
            this.layoutControl1.Controls.Add(this.chkInactive);
            this.layoutControl1.Controls.Add(this.btnCreateNewContact);
            this.layoutControl1.Controls.Add(this.txtEmail);
            this.layoutControl1.Controls.Add(this.txtPhone);
            this.layoutControl1.Controls.Add(this.txtContactName);
            this.layoutControl1.Controls.Add(this.txtLoyalityProgram);
            this.layoutControl1.Controls.Add(this.gridEx1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(908, 550);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // txtNote
            // 
            this.txtNote.HighlightIfFocused = true;
            this.txtNote.Location = new Point(272, 63);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new Size(369, 52);
            this.txtNote.StyleController = this.layoutControl1;
            this.txtNote.TabIndex = 66;
            // 
            // chkLinked
            // 
            this.chkLinked.HighlightIfFocused = true;
            this.chkLinked.Location = new Point(645, 93);
            this.chkLinked.Name = "chkLinked";
            this.chkLinked.Properties.Caption = "Show linked";
            this.chkLinked.Size = new Size(87, 19);
            this.chkLinked.StyleController = this.layoutControl1;
            this.chkLinked.TabIndex = 65;
            this.chkLinked.CheckedChanged += new EventHandler(this.chkLinked_CheckedChanged);
            // 
            // chkInactive
            // 
            this.chkInactive.HighlightIfFocused = true;
            this.chkInactive.Location = new Point(736, 93);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Properties.Caption = "Show inactive";
            this.chkInactive.Size = new Size(87, 19);
            this.chkInactive.StyleController = this.layoutControl1;
            this.chkInactive.TabIndex = 64;
            this.chkInactive.CheckedChanged += new EventHandler(this.chkInactive_CheckedChanged);
            // 
            // btnCreateNewContact
            // 
            this.btnCreateNewContact.Location = new Point(827, 93);
            this.btnCreateNewContact.Name = "btnCreateNewContact";
            this.btnCreateNewContact.Size = new Size(69, 22);
            this.btnCreateNewContact.StyleController = this.layoutControl1;
            this.btnCreateNewContact.TabIndex = 63;
            this.btnCreateNewContact.Text = "New contact";
            this.btnCreateNewContact.Click += new EventHandler(this.btnCreateNewContact_Click);
            // 
            // txtEmail
            // 
            this.txtEmail._NoHighLight = false;
            this.txtEmail._SetStyle = TextEx.StyleE.Select_Style;
            this.txtEmail.Location = new Point(82, 95);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(186, 20);
            this.txtEmail.StyleController = this.layoutControl1;
            this.txtEmail.TabIndex = 62;
            // 
            // txtPhone
            // 
            this.txtPhone._NoHighLight = false;
            this.txtPhone._SetStyle = TextEx.StyleE.Select_Style;
            this.txtPhone.Location = new Point(82, 71);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(186, 20);
            this.txtPhone.StyleController = this.layoutControl1;
            this.txtPhone.TabIndex = 61;
            // 
            // txtContactName
            // 
            this.txtContactName._NoHighLight = false;
            this.txtContactName._SetStyle = TextEx.StyleE.Select_Style;
            this.txtContactName.Location = new Point(82, 47);
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new Size(186, 20);
            this.txtContactName.StyleController = this.layoutControl1;
            this.txtContactName.TabIndex = 60;
            // 
            // txtLoyalityProgram
            // 
            this.txtLoyalityProgram.Appearance.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            this.txtLoyalityProgram.Appearance.Options.UseFont = true;
            this.txtLoyalityProgram.Appearance.Options.UseTextOptions = true;
            this.txtLoyalityProgram.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtLoyalityProgram.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtLoyalityProgram.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.txtLoyalityProgram.LineVisible = true;
            this.txtLoyalityProgram.Location = new Point(12, 12);
            this.txtLoyalityProgram.Margin = new Padding(1);
            this.txtLoyalityProgram.Name = "txtLoyalityProgram";
            this.txtLoyalityProgram.Padding = new Padding(5);
            this.txtLoyalityProgram.Size = new Size(884, 31);
            this.txtLoyalityProgram.StyleController = this.layoutControl1;
            this.txtLoyalityProgram.TabIndex = 59;
            this.txtLoyalityProgram.Text = "Add this online operator to your system";
            // 
            // gridEx1
            // 
            this.gridEx1._AllowDelete = false;
            this.gridEx1._AllowFillSelected = true;
            this.gridEx1._AllowMerge = true;
            this.gridEx1._Editable = true;
            this.gridEx1._EditableWhite = true;
            this.gridEx1._HideGroupCaptionHeader = null;
            this.gridEx1._HightlightEditableColumns = false;
            this.gridEx1._IbisLayout = IbisLayouts.Select;
            this.gridEx1._ShowExpandButton = false;
            this.gridEx1._SummariesInGroupingRow = false;
            this.gridEx1._ViewExpanded = false;
            this.gridEx1.DataSource = this.bsContacts;
            this.gridEx1.HighlightIfFocused = false;
            this.gridEx1.Location = new Point(12, 119);
            this.gridEx1.MainView = this.gridView1;
            this.gridEx1.Name = "gridEx1";
            this.gridEx1.Size = new Size(884, 419);
            this.gridEx1.TabIndex = 4;
            this.gridEx1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // bsContacts
            // 
            this.bsContacts.DataSource = typeof(Contact);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.colContactGroup,
            this.colContactName,
            this.colContactNames,
            this.colEmail,
            this.colPhone1,
            this.colWebsite,
            this.colPrimaryKey,
            this.colIbisSystemCode});
            this.gridView1.CustomizationFormBounds = new Rectangle(1012, 532, 208, 169);
            this.gridView1.GridControl = this.gridEx1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsFilter.AllowAutoFilterConditionChange = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colContactGroup
            // 
            this.colContactGroup.Caption = "Group";
            this.colContactGroup.FieldName = "ContactGroup";
            this.colContactGroup.Name = "colContactGroup";
            // 
            // colContactName
            // 
            this.colContactName.Caption = "Name";
            this.colContactName.FieldName = "ContactName";
            this.colContactName.Name = "colContactName";
            this.colContactName.Visible = true;
            this.colContactName.VisibleIndex = 0;
            // 
            // colContactNames
            // 
            this.colContactNames.Caption = "Staff";
            this.colContactNames.FieldName = "ContactNames";
            this.colContactNames.Name = "colContactNames";
            // 
            // colEmail
            // 
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            this.colEmail.Visible = true;
            this.colEmail.VisibleIndex = 1;
            // 
            // colPhone1
            // 
            this.colPhone1.Caption = "Phone";
            this.colPhone1.FieldName = "Phone1";
            this.colPhone1.Name = "colPhone1";
            this.colPhone1.Visible = true;
            this.colPhone1.VisibleIndex = 2;
            // 
            // colWebsite
            // 
            this.colWebsite.FieldName = "Website";
            this.colWebsite.Name = "colWebsite";
            this.colWebsite.Visible = true;
            this.colWebsite.VisibleIndex = 3;
            // 
            // colPrimaryKey
            // 
            this.colPrimaryKey.FieldName = "PrimaryKey";
            this.colPrimaryKey.Name = "colPrimaryKey";
            // 
            // colIbisSystemCode
            // 
            this.colIbisSystemCode.FieldName = "IbisSystemCode";
            this.colIbisSystemCode.Name = "colIbisSystemCode";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem2,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(908, 550);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridEx1;
            this.layoutControlItem1.Location = new Point(0, 107);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(888, 423);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtLoyalityProgram;
            this.layoutControlItem3.Location = new Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(888, 35);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtContactName;
            this.layoutControlItem2.Location = new Point(0, 35);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(260, 24);
            this.layoutControlItem2.Text = "Supplier name";
            this.layoutControlItem2.TextSize = new Size(67, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txtPhone;
            this.layoutControlItem4.Location = new Point(0, 59);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(260, 24);
            this.layoutControlItem4.Text = "Phone";
            this.layoutControlItem4.TextSize = new Size(67, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtEmail;
            this.layoutControlItem5.Location = new Point(0, 83);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(260, 24);
            this.layoutControlItem5.Text = "Email";
            this.layoutControlItem5.TextSize = new Size(67, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnCreateNewContact;
            this.layoutControlItem6.Location = new Point(815, 81);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(73, 26);
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(633, 35);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(255, 46);
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.chkInactive;
            this.layoutControlItem7.Location = new Point(724, 81);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(91, 26);
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.chkLinked;
            this.layoutControlItem8.Location = new Point(633, 81);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(91, 26);
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.txtNote;
            this.layoutControlItem9.Location = new Point(260, 35);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(373, 72);
            this.layoutControlItem9.Text = "Notes";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new Size(67, 13);
            // 
            // LinkSupplierForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(908, 550);
            this.Controls.Add(this.layoutControl1);
            this.Name = "LinkSupplierForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add / Link online supplier";
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.txtNote.Properties)).EndInit();
            ((ISupportInitialize)(this.chkLinked.Properties)).EndInit();
            ((ISupportInitialize)(this.chkInactive.Properties)).EndInit();
            ((ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((ISupportInitialize)(this.txtContactName.Properties)).EndInit();
            ((ISupportInitialize)(this.gridEx1)).EndInit();
            ((ISupportInitialize)(this.bsContacts)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
