/*
 * Dialog for entering a new customer. Its editors are bound through one BindingSource to a
 * CustomerObj supplied by the caller, so typed values are written back onto that object rather
 * than returned separately. The two-argument constructor builds the controls, fills the
 * marketing-region drop list from the CustomerMeta, and then attaches the object. Add closes the
 * dialog with DialogResult.OK only when a last name is present. Cancel closes it through the
 * DialogResult set on the button itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using WelraRix.Base.Extensions;
using WelraRix.App.Data.Customer;
using WelraRix.Components.Classes;
using System.Collections.Generic;

namespace WelraRix.App.Forms.Customer
{
    public class popAddCustomer : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Every editor binds through this source. The designer sets its DataSource to the
        /// CustomerObj type so bindings can be declared without an instance; the two-argument
        /// constructor replaces that with the real object.
        /// </summary>
        private BindingSource bsCustomer;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        /// <summary>
        /// This editor and those declared through ClientAppVersionTextEdit, except the visible
        /// contact fields, are bound but placed in the layout's HiddenItems, so the user never sees
        /// or edits them.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit IDSpinEdit;
        private DevExpress.XtraEditors.TextEdit FirstNameTextEdit;
        private DevExpress.XtraEditors.TextEdit LastNameTextEdit;
        private DevExpress.XtraEditors.TextEdit EmailTextEdit;
        private DevExpress.XtraEditors.TextEdit NoteTextEdit;
        private DevExpress.XtraEditors.CheckEdit ActiveCheckEdit;
        private DevExpress.XtraEditors.TextEdit ReferenceTextEdit;
        private DevExpress.XtraEditors.TextEdit PhoneTextEdit;
        private DevExpress.XtraEditors.MemoEdit PostalAddressMemoEdit;
        private DevExpress.XtraEditors.DateEdit LastChangeTimeDateEdit;
        private DevExpress.XtraEditors.SpinEdit CRUDactionSpinEdit;
        private DevExpress.XtraEditors.TextEdit IbisServerNameTextEdit;
        private DevExpress.XtraEditors.TextEdit SessionTokenTextEdit;
        private DevExpress.XtraEditors.TextEdit UserCodeTextEdit;
        private DevExpress.XtraEditors.SpinEdit ClientTrackingKeySpinEdit;
        private DevExpress.XtraEditors.SpinEdit ServerTrackingKeySpinEdit;
        private DevExpress.XtraEditors.SpinEdit ErrorNumberSpinEdit;
        private DevExpress.XtraEditors.TextEdit ErrorMsgTextEdit;
        private DevExpress.XtraEditors.CheckEdit SuccessfulCheckEdit;
        private DevExpress.XtraEditors.SpinEdit LoggedTimeOnServerSpinEdit;
        private DevExpress.XtraEditors.TextEdit ClientTimeZoneInfoIDTextEdit;
        private DevExpress.XtraEditors.DateEdit ClientDateTimeDateEdit;
        private DevExpress.XtraEditors.TextEdit ClientMachineNameTextEdit;
        private DevExpress.XtraEditors.TextEdit ClientAppVersionTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForID;
        private DevExpress.XtraLayout.LayoutControlItem ItemForNote;
        private DevExpress.XtraLayout.LayoutControlItem ItemForActive;
        private DevExpress.XtraLayout.LayoutControlItem ItemForLastChangeTime;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCRUDaction;
        private DevExpress.XtraLayout.LayoutControlItem ItemForIbisServerName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForSessionToken;
        private DevExpress.XtraLayout.LayoutControlItem ItemForUserCode;
        private DevExpress.XtraLayout.LayoutControlItem ItemForClientTrackingKey;
        private DevExpress.XtraLayout.LayoutControlItem ItemForServerTrackingKey;
        private DevExpress.XtraLayout.LayoutControlItem ItemForErrorNumber;
        private DevExpress.XtraLayout.LayoutControlItem ItemForErrorMsg;
        private DevExpress.XtraLayout.LayoutControlItem ItemForSuccessful;
        private DevExpress.XtraLayout.LayoutControlItem ItemForLoggedTimeOnServer;
        private DevExpress.XtraLayout.LayoutControlItem ItemForClientTimeZoneInfoID;
        private DevExpress.XtraLayout.LayoutControlItem ItemForClientDateTime;
        private DevExpress.XtraLayout.LayoutControlItem ItemForClientMachineName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForClientAppVersion;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Holds the visible rows: name, email, phone, company, reference, marketing region, postal
        /// address, and the button row.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForFirstName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForLastName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForEmail;
        private DevExpress.XtraLayout.LayoutControlItem ItemForReference;
        private DevExpress.XtraLayout.LayoutControlItem ItemForPhone;
        private DevExpress.XtraLayout.LayoutControlItem ItemForPostalAddress;
        /// <summary>
        /// Runs btnAdd_Click rather than carrying a DialogResult, so the last-name check can keep
        /// the dialog open.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        /// <summary>
        /// Has DialogResult.Cancel set in the designer, so it closes the dialog with no validation.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Edits the bound Company property.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Its EditValue is bound to MarketingRegion; its items are supplied only by the
        /// two-argument constructor.
        /// </summary>
        private UiControls.DropListEx dlbMarketing;
        /// <summary>
        /// Sets the window icon but never attaches a customer instance or fills the marketing list.
        /// </summary>
        public popAddCustomer()
        {
            InitializeComponent();
            this.Icon = WelraRix.App.Properties.Resources.ibissquare32bit;
        }

        public popAddCustomer(CustomerObj customerObj, CustomerMeta metaData)
        {
            // Must come first, because it creates dlbMarketing and bsCustomer, which the next two
            // lines use.
            InitializeComponent();
            // The list is filled before the object is attached, so the bound MarketingRegion value
            // arrives at an editor that already holds its items.
            this.dlbMarketing._SetLookup(metaData.MarketingRegions.ToArray(), "Name", "Name", "");
            // Attaching the instance pushes its current values into every bound editor.
            this.bsCustomer.DataSource = customerObj;
        }

        /// <summary>
        /// Sets DialogResult only after validation passes. If a modal dialog's DialogResult is left
        /// unset, the dialog stays open.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Reads the editor's Text rather than the bound property, because the binding may not
            // yet have copied the typed value back to the object.
            if (this.LastNameTextEdit.Text._NullOrEmpty())
            {
                string msg = "Please enter at least the Customer's Last Name.";
                NxDialogExtra.Exclamation(this, msg, "Minumum Details Not Entered");
                // Returns the cursor to the missing field so the user can type it straight away.
                this.LastNameTextEdit.Focus();
                return;
            }
            // Assigning OK closes a dialog that was shown modally and reports success to whoever
            // opened it.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds container-owned parts such as bsCustomer. It is disposed only on an
            // explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            btnAdd = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.IDSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            FirstNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            LastNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            EmailTextEdit = new DevExpress.XtraEditors.TextEdit();
            NoteTextEdit = new DevExpress.XtraEditors.TextEdit();
            ActiveCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ReferenceTextEdit = new DevExpress.XtraEditors.TextEdit();
            PhoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            PostalAddressMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            LastChangeTimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            CRUDactionSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            IbisServerNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            SessionTokenTextEdit = new DevExpress.XtraEditors.TextEdit();
            UserCodeTextEdit = new DevExpress.XtraEditors.TextEdit();
            ClientTrackingKeySpinEdit = new DevExpress.XtraEditors.SpinEdit();
            ServerTrackingKeySpinEdit = new DevExpress.XtraEditors.SpinEdit();
            ErrorNumberSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            ErrorMsgTextEdit = new DevExpress.XtraEditors.TextEdit();
            SuccessfulCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            LoggedTimeOnServerSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            ClientTimeZoneInfoIDTextEdit = new DevExpress.XtraEditors.TextEdit();
            ClientDateTimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            ClientMachineNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            ClientAppVersionTextEdit = new DevExpress.XtraEditors.TextEdit();
            ItemForID = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForNote = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForActive = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForLastChangeTime = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForCRUDaction = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForIbisServerName = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForSessionToken = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForUserCode = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForClientTrackingKey = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForServerTrackingKey = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForErrorNumber = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForErrorMsg = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForSuccessful = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForLoggedTimeOnServer = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForClientTimeZoneInfoID = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForClientDateTime = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForClientMachineName = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForClientAppVersion = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            ItemForFirstName = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForLastName = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForEmail = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForPostalAddress = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ItemForPhone = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForReference = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            bsCustomer = new System.Windows.Forms.BindingSource(components);
            dlbMarketing = new WelraRix.App.UiControls.DropListEx();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(dataLayoutControl1)).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IDSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(FirstNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LastNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EmailTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(NoteTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ActiveCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ReferenceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PhoneTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PostalAddressMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LastChangeTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LastChangeTimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CRUDactionSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(IbisServerNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SessionTokenTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(UserCodeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ClientTrackingKeySpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ServerTrackingKeySpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ErrorNumberSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ErrorMsgTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SuccessfulCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LoggedTimeOnServerSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ClientTimeZoneInfoIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ClientDateTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ClientDateTimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ClientMachineNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ClientAppVersionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForLastChangeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForCRUDaction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForIbisServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForSessionToken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForUserCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForClientTrackingKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForServerTrackingKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForErrorNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForErrorMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForSuccessful)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForLoggedTimeOnServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForClientTimeZoneInfoID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForClientDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForClientMachineName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForClientAppVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForPostalAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bsCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dlbMarketing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            base.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            dataLayoutControl1.Controls.Add(this.textEdit1);
            dataLayoutControl1.Controls.Add(dlbMarketing);
            dataLayoutControl1.Controls.Add(btnAdd);
            dataLayoutControl1.Controls.Add(btnCancel);
            dataLayoutControl1.Controls.Add(this.IDSpinEdit);
            dataLayoutControl1.Controls.Add(FirstNameTextEdit);
            dataLayoutControl1.Controls.Add(LastNameTextEdit);
            dataLayoutControl1.Controls.Add(EmailTextEdit);
            dataLayoutControl1.Controls.Add(NoteTextEdit);
            dataLayoutControl1.Controls.Add(ActiveCheckEdit);
            dataLayoutControl1.Controls.Add(ReferenceTextEdit);
            dataLayoutControl1.Controls.Add(PhoneTextEdit);
            dataLayoutControl1.Controls.Add(PostalAddressMemoEdit);
            dataLayoutControl1.Controls.Add(LastChangeTimeDateEdit);
            dataLayoutControl1.Controls.Add(CRUDactionSpinEdit);
            dataLayoutControl1.Controls.Add(IbisServerNameTextEdit);
            dataLayoutControl1.Controls.Add(SessionTokenTextEdit);
            dataLayoutControl1.Controls.Add(UserCodeTextEdit);
            dataLayoutControl1.Controls.Add(ClientTrackingKeySpinEdit);
            dataLayoutControl1.Controls.Add(ServerTrackingKeySpinEdit);
            dataLayoutControl1.Controls.Add(ErrorNumberSpinEdit);
            dataLayoutControl1.Controls.Add(ErrorMsgTextEdit);
            dataLayoutControl1.Controls.Add(SuccessfulCheckEdit);
            dataLayoutControl1.Controls.Add(LoggedTimeOnServerSpinEdit);
            dataLayoutControl1.Controls.Add(ClientTimeZoneInfoIDTextEdit);
            dataLayoutControl1.Controls.Add(ClientDateTimeDateEdit);
            dataLayoutControl1.Controls.Add(ClientMachineNameTextEdit);
            dataLayoutControl1.Controls.Add(ClientAppVersionTextEdit);
            dataLayoutControl1.DataSource = bsCustomer;
            dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { ItemForID, ItemForNote, ItemForActive, ItemForLastChangeTime, ItemForCRUDaction, ItemForIbisServerName, ItemForSessionToken, ItemForUserCode, ItemForClientTrackingKey, ItemForServerTrackingKey, ItemForErrorNumber, ItemForErrorMsg, ItemForSuccessful, ItemForLoggedTimeOnServer, ItemForClientTimeZoneInfoID, ItemForClientDateTime, ItemForClientMachineName, ItemForClientAppVersion });
            dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.Root = layoutControlGroup1;
            dataLayoutControl1.Size = new System.Drawing.Size(375, 362);
            dataLayoutControl1.TabIndex = 0;
            dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Company", true));
            this.textEdit1.Location = new System.Drawing.Point(98, 135);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(262, 20);
            this.textEdit1.StyleController = dataLayoutControl1;
            this.textEdit1.TabIndex = 33;
            // 
            // btnAdd
            // 
            btnAdd.ImageOptions.Image = WelraRix.App.Properties.Resources.tick;
            btnAdd.Location = new System.Drawing.Point(199, 315);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(80, 35);
            btnAdd.StyleController = dataLayoutControl1;
            btnAdd.TabIndex = 30;
            btnAdd.Text = "Add";
            btnAdd.Click += new System.EventHandler(btnAdd_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.ImageOptions.Image = WelraRix.App.Properties.Resources.cross;
            btnCancel.Location = new System.Drawing.Point(283, 315);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 35);
            btnCancel.StyleController = dataLayoutControl1;
            btnCancel.TabIndex = 29;
            btnCancel.Text = "Cancel";
            // 
            // IDSpinEdit
            // 
            this.IDSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "ID", true));
            this.IDSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.IDSpinEdit.Location = new System.Drawing.Point(0, 0);
            this.IDSpinEdit.Name = "IDSpinEdit";
            this.IDSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.IDSpinEdit.Size = new System.Drawing.Size(0, 20);
            this.IDSpinEdit.StyleController = dataLayoutControl1;
            this.IDSpinEdit.TabIndex = 4;
            // 
            // FirstNameTextEdit
            // 
            FirstNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "FirstName", true));
            FirstNameTextEdit.Location = new System.Drawing.Point(98, 15);
            FirstNameTextEdit.Name = "FirstNameTextEdit";
            FirstNameTextEdit.Size = new System.Drawing.Size(262, 20);
            FirstNameTextEdit.StyleController = dataLayoutControl1;
            FirstNameTextEdit.TabIndex = 5;
            // 
            // LastNameTextEdit
            // 
            LastNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "LastName", true));
            LastNameTextEdit.Location = new System.Drawing.Point(98, 45);
            LastNameTextEdit.Name = "LastNameTextEdit";
            LastNameTextEdit.Size = new System.Drawing.Size(262, 20);
            LastNameTextEdit.StyleController = dataLayoutControl1;
            LastNameTextEdit.TabIndex = 6;
            // 
            // EmailTextEdit
            // 
            EmailTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "Email", true));
            EmailTextEdit.Location = new System.Drawing.Point(98, 75);
            EmailTextEdit.Name = "EmailTextEdit";
            EmailTextEdit.Size = new System.Drawing.Size(262, 20);
            EmailTextEdit.StyleController = dataLayoutControl1;
            EmailTextEdit.TabIndex = 7;
            // 
            // NoteTextEdit
            // 
            NoteTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "Note", true));
            NoteTextEdit.Location = new System.Drawing.Point(0, 0);
            NoteTextEdit.Name = "NoteTextEdit";
            NoteTextEdit.Size = new System.Drawing.Size(0, 20);
            NoteTextEdit.StyleController = dataLayoutControl1;
            NoteTextEdit.TabIndex = 9;
            // 
            // ActiveCheckEdit
            // 
            ActiveCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "Active", true));
            ActiveCheckEdit.Location = new System.Drawing.Point(0, 0);
            ActiveCheckEdit.Name = "ActiveCheckEdit";
            ActiveCheckEdit.Properties.Caption = "Active";
            ActiveCheckEdit.Size = new System.Drawing.Size(0, 19);
            ActiveCheckEdit.StyleController = dataLayoutControl1;
            ActiveCheckEdit.TabIndex = 10;
            // 
            // ReferenceTextEdit
            // 
            ReferenceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "Reference", true));
            ReferenceTextEdit.Location = new System.Drawing.Point(98, 165);
            ReferenceTextEdit.Name = "ReferenceTextEdit";
            ReferenceTextEdit.Size = new System.Drawing.Size(262, 20);
            ReferenceTextEdit.StyleController = dataLayoutControl1;
            ReferenceTextEdit.TabIndex = 11;
            // 
            // PhoneTextEdit
            // 
            PhoneTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "Phone", true));
            PhoneTextEdit.Location = new System.Drawing.Point(98, 105);
            PhoneTextEdit.Name = "PhoneTextEdit";
            PhoneTextEdit.Size = new System.Drawing.Size(262, 20);
            PhoneTextEdit.StyleController = dataLayoutControl1;
            PhoneTextEdit.TabIndex = 12;
            // 
            // PostalAddressMemoEdit
            // 
            PostalAddressMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "PostalAddress", true));
            PostalAddressMemoEdit.Location = new System.Drawing.Point(98, 225);
            PostalAddressMemoEdit.Name = "PostalAddressMemoEdit";
            PostalAddressMemoEdit.Size = new System.Drawing.Size(262, 83);
            PostalAddressMemoEdit.StyleController = dataLayoutControl1;
            PostalAddressMemoEdit.TabIndex = 13;
            // 
            // LastChangeTimeDateEdit
            // 
            LastChangeTimeDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "LastChangeTime", true));
            LastChangeTimeDateEdit.EditValue = null;
            LastChangeTimeDateEdit.Location = new System.Drawing.Point(0, 0);
            LastChangeTimeDateEdit.Name = "LastChangeTimeDateEdit";
            LastChangeTimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            LastChangeTimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            LastChangeTimeDateEdit.Size = new System.Drawing.Size(0, 20);
            LastChangeTimeDateEdit.StyleController = dataLayoutControl1;
            LastChangeTimeDateEdit.TabIndex = 14;
            // 
            // CRUDactionSpinEdit
            // 
            CRUDactionSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "CRUDaction", true));
            CRUDactionSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CRUDactionSpinEdit.Location = new System.Drawing.Point(0, 0);
            CRUDactionSpinEdit.Name = "CRUDactionSpinEdit";
            CRUDactionSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            CRUDactionSpinEdit.Size = new System.Drawing.Size(0, 20);
            CRUDactionSpinEdit.StyleController = dataLayoutControl1;
            CRUDactionSpinEdit.TabIndex = 15;
            // 
            // IbisServerNameTextEdit
            // 
            IbisServerNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "IbisServerName", true));
            IbisServerNameTextEdit.Location = new System.Drawing.Point(0, 0);
            IbisServerNameTextEdit.Name = "IbisServerNameTextEdit";
            IbisServerNameTextEdit.Size = new System.Drawing.Size(0, 20);
            IbisServerNameTextEdit.StyleController = dataLayoutControl1;
            IbisServerNameTextEdit.TabIndex = 16;
            // 
            // SessionTokenTextEdit
            // 
            SessionTokenTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "SessionToken", true));
            SessionTokenTextEdit.Location = new System.Drawing.Point(0, 0);
            SessionTokenTextEdit.Name = "SessionTokenTextEdit";
            SessionTokenTextEdit.Size = new System.Drawing.Size(0, 20);
            SessionTokenTextEdit.StyleController = dataLayoutControl1;
            SessionTokenTextEdit.TabIndex = 17;
            // 
            // UserCodeTextEdit
            // 
            UserCodeTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "UserCode", true));
            UserCodeTextEdit.Location = new System.Drawing.Point(0, 0);
            UserCodeTextEdit.Name = "UserCodeTextEdit";
            UserCodeTextEdit.Size = new System.Drawing.Size(0, 20);
            UserCodeTextEdit.StyleController = dataLayoutControl1;
            UserCodeTextEdit.TabIndex = 18;
            // 
            // ClientTrackingKeySpinEdit
            // 
            ClientTrackingKeySpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "ClientTrackingKey", true));
            ClientTrackingKeySpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            ClientTrackingKeySpinEdit.Location = new System.Drawing.Point(0, 0);
            ClientTrackingKeySpinEdit.Name = "ClientTrackingKeySpinEdit";
            ClientTrackingKeySpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ClientTrackingKeySpinEdit.Size = new System.Drawing.Size(0, 20);
            ClientTrackingKeySpinEdit.StyleController = dataLayoutControl1;
            ClientTrackingKeySpinEdit.TabIndex = 19;
            // 
            // ServerTrackingKeySpinEdit
            // 
            ServerTrackingKeySpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "ServerTrackingKey", true));
            ServerTrackingKeySpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            ServerTrackingKeySpinEdit.Location = new System.Drawing.Point(0, 0);
            ServerTrackingKeySpinEdit.Name = "ServerTrackingKeySpinEdit";
            ServerTrackingKeySpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ServerTrackingKeySpinEdit.Size = new System.Drawing.Size(0, 20);
            ServerTrackingKeySpinEdit.StyleController = dataLayoutControl1;
            ServerTrackingKeySpinEdit.TabIndex = 20;
            // 
            // ErrorNumberSpinEdit
            // 
            ErrorNumberSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "ErrorNumber", true));
            ErrorNumberSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            ErrorNumberSpinEdit.Location = new System.Drawing.Point(0, 0);
            ErrorNumberSpinEdit.Name = "ErrorNumberSpinEdit";
            ErrorNumberSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ErrorNumberSpinEdit.Size = new System.Drawing.Size(0, 20);
            ErrorNumberSpinEdit.StyleController = dataLayoutControl1;
            ErrorNumberSpinEdit.TabIndex = 21;
            // 
            // ErrorMsgTextEdit
            // 
            ErrorMsgTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "ErrorMsg", true));
            ErrorMsgTextEdit.Location = new System.Drawing.Point(0, 0);
            ErrorMsgTextEdit.Name = "ErrorMsgTextEdit";
            ErrorMsgTextEdit.Size = new System.Drawing.Size(0, 20);
            ErrorMsgTextEdit.StyleController = dataLayoutControl1;
            ErrorMsgTextEdit.TabIndex = 22;
            // 
            // SuccessfulCheckEdit
            // 
            SuccessfulCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "Successful", true));
            SuccessfulCheckEdit.Location = new System.Drawing.Point(0, 0);
            SuccessfulCheckEdit.Name = "SuccessfulCheckEdit";
            SuccessfulCheckEdit.Properties.Caption = "Successful";
            SuccessfulCheckEdit.Size = new System.Drawing.Size(0, 19);
            SuccessfulCheckEdit.StyleController = dataLayoutControl1;
            SuccessfulCheckEdit.TabIndex = 23;
            // 
            // LoggedTimeOnServerSpinEdit
            // 
            LoggedTimeOnServerSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "LoggedTimeOnServer", true));
            LoggedTimeOnServerSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            LoggedTimeOnServerSpinEdit.Location = new System.Drawing.Point(0, 0);
            LoggedTimeOnServerSpinEdit.Name = "LoggedTimeOnServerSpinEdit";
            LoggedTimeOnServerSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            LoggedTimeOnServerSpinEdit.Size = new System.Drawing.Size(0, 20);
            LoggedTimeOnServerSpinEdit.StyleController = dataLayoutControl1;
            LoggedTimeOnServerSpinEdit.TabIndex = 24;
            // 
            // ClientTimeZoneInfoIDTextEdit
            // 
            ClientTimeZoneInfoIDTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "ClientTimeZoneInfoID", true));
            ClientTimeZoneInfoIDTextEdit.Location = new System.Drawing.Point(0, 0);
            ClientTimeZoneInfoIDTextEdit.Name = "ClientTimeZoneInfoIDTextEdit";
            ClientTimeZoneInfoIDTextEdit.Size = new System.Drawing.Size(0, 20);
            ClientTimeZoneInfoIDTextEdit.StyleController = dataLayoutControl1;
            ClientTimeZoneInfoIDTextEdit.TabIndex = 25;
            // 
            // ClientDateTimeDateEdit
            // 
            ClientDateTimeDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "ClientDateTime", true));
            ClientDateTimeDateEdit.EditValue = null;
            ClientDateTimeDateEdit.Location = new System.Drawing.Point(0, 0);
            ClientDateTimeDateEdit.Name = "ClientDateTimeDateEdit";
            ClientDateTimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ClientDateTimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ClientDateTimeDateEdit.Size = new System.Drawing.Size(0, 20);
            ClientDateTimeDateEdit.StyleController = dataLayoutControl1;
            ClientDateTimeDateEdit.TabIndex = 26;
            // 
            // ClientMachineNameTextEdit
            // 
            ClientMachineNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "ClientMachineName", true));
            ClientMachineNameTextEdit.Location = new System.Drawing.Point(0, 0);
            ClientMachineNameTextEdit.Name = "ClientMachineNameTextEdit";
            ClientMachineNameTextEdit.Size = new System.Drawing.Size(0, 20);
            ClientMachineNameTextEdit.StyleController = dataLayoutControl1;
            ClientMachineNameTextEdit.TabIndex = 27;
            // 
            // ClientAppVersionTextEdit
            // 
            ClientAppVersionTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "ClientAppVersion", true));
            ClientAppVersionTextEdit.Location = new System.Drawing.Point(0, 0);
            ClientAppVersionTextEdit.Name = "ClientAppVersionTextEdit";
            ClientAppVersionTextEdit.Size = new System.Drawing.Size(0, 20);
            ClientAppVersionTextEdit.StyleController = dataLayoutControl1;
            ClientAppVersionTextEdit.TabIndex = 28;
            // 
            // ItemForID
            // 
            ItemForID.Control = this.IDSpinEdit;
            ItemForID.CustomizationFormText = "ID";
            ItemForID.Location = new System.Drawing.Point(0, 0);
            ItemForID.Name = "ItemForID";
            ItemForID.Size = new System.Drawing.Size(0, 0);
            ItemForID.Text = "ID";
            ItemForID.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForNote
            // 
            ItemForNote.Control = NoteTextEdit;
            ItemForNote.CustomizationFormText = "Note";
            ItemForNote.Location = new System.Drawing.Point(0, 0);
            ItemForNote.Name = "ItemForNote";
            ItemForNote.Size = new System.Drawing.Size(0, 0);
            ItemForNote.Text = "Note";
            ItemForNote.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForActive
            // 
            ItemForActive.Control = ActiveCheckEdit;
            ItemForActive.CustomizationFormText = "Active";
            ItemForActive.Location = new System.Drawing.Point(0, 0);
            ItemForActive.Name = "ItemForActive";
            ItemForActive.Size = new System.Drawing.Size(0, 0);
            ItemForActive.Text = "Active";
            ItemForActive.TextSize = new System.Drawing.Size(0, 0);
            ItemForActive.TextVisible = false;
            // 
            // ItemForLastChangeTime
            // 
            ItemForLastChangeTime.Control = LastChangeTimeDateEdit;
            ItemForLastChangeTime.CustomizationFormText = "Last Change Time";
            ItemForLastChangeTime.Location = new System.Drawing.Point(0, 0);
            ItemForLastChangeTime.Name = "ItemForLastChangeTime";
            ItemForLastChangeTime.Size = new System.Drawing.Size(0, 0);
            ItemForLastChangeTime.Text = "Last Change Time";
            ItemForLastChangeTime.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForCRUDaction
            // 
            ItemForCRUDaction.Control = CRUDactionSpinEdit;
            ItemForCRUDaction.CustomizationFormText = "CRU Daction";
            ItemForCRUDaction.Location = new System.Drawing.Point(0, 0);
            ItemForCRUDaction.Name = "ItemForCRUDaction";
            ItemForCRUDaction.Size = new System.Drawing.Size(0, 0);
            ItemForCRUDaction.Text = "CRU Daction";
            ItemForCRUDaction.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForIbisServerName
            // 
            ItemForIbisServerName.Control = IbisServerNameTextEdit;
            ItemForIbisServerName.CustomizationFormText = "Ibis Server Name";
            ItemForIbisServerName.Location = new System.Drawing.Point(0, 0);
            ItemForIbisServerName.Name = "ItemForIbisServerName";
            ItemForIbisServerName.Size = new System.Drawing.Size(0, 0);
            ItemForIbisServerName.Text = "Ibis Server Name";
            ItemForIbisServerName.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForSessionToken
            // 
            ItemForSessionToken.Control = SessionTokenTextEdit;
            ItemForSessionToken.CustomizationFormText = "Session Token";
            ItemForSessionToken.Location = new System.Drawing.Point(0, 0);
            ItemForSessionToken.Name = "ItemForSessionToken";
            ItemForSessionToken.Size = new System.Drawing.Size(0, 0);
            ItemForSessionToken.Text = "Session Token";
            ItemForSessionToken.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForUserCode
            // 
            ItemForUserCode.Control = UserCodeTextEdit;
            ItemForUserCode.CustomizationFormText = "User Code";
            ItemForUserCode.Location = new System.Drawing.Point(0, 0);
            ItemForUserCode.Name = "ItemForUserCode";
            ItemForUserCode.Size = new System.Drawing.Size(0, 0);
            ItemForUserCode.Text = "User Code";
            ItemForUserCode.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForClientTrackingKey
            // 
            ItemForClientTrackingKey.Control = ClientTrackingKeySpinEdit;
            ItemForClientTrackingKey.CustomizationFormText = "Client Tracking Key";
            ItemForClientTrackingKey.Location = new System.Drawing.Point(0, 0);
            ItemForClientTrackingKey.Name = "ItemForClientTrackingKey";
            ItemForClientTrackingKey.Size = new System.Drawing.Size(0, 0);
            ItemForClientTrackingKey.Text = "Client Tracking Key";
            ItemForClientTrackingKey.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForServerTrackingKey
            // 
            ItemForServerTrackingKey.Control = ServerTrackingKeySpinEdit;
            ItemForServerTrackingKey.CustomizationFormText = "Server Tracking Key";
            ItemForServerTrackingKey.Location = new System.Drawing.Point(0, 0);
            ItemForServerTrackingKey.Name = "ItemForServerTrackingKey";
            ItemForServerTrackingKey.Size = new System.Drawing.Size(0, 0);
            ItemForServerTrackingKey.Text = "Server Tracking Key";
            ItemForServerTrackingKey.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForErrorNumber
            // 
            ItemForErrorNumber.Control = ErrorNumberSpinEdit;
            ItemForErrorNumber.CustomizationFormText = "Error Number";
            ItemForErrorNumber.Location = new System.Drawing.Point(0, 0);
            ItemForErrorNumber.Name = "ItemForErrorNumber";
            ItemForErrorNumber.Size = new System.Drawing.Size(0, 0);
            ItemForErrorNumber.Text = "Error Number";
            ItemForErrorNumber.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForErrorMsg
            // 
            ItemForErrorMsg.Control = ErrorMsgTextEdit;
            ItemForErrorMsg.CustomizationFormText = "Error Msg";
            ItemForErrorMsg.Location = new System.Drawing.Point(0, 0);
            ItemForErrorMsg.Name = "ItemForErrorMsg";
            ItemForErrorMsg.Size = new System.Drawing.Size(0, 0);
            ItemForErrorMsg.Text = "Error Msg";
            ItemForErrorMsg.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForSuccessful
            // 
            ItemForSuccessful.Control = SuccessfulCheckEdit;
            ItemForSuccessful.CustomizationFormText = "Successful";
            ItemForSuccessful.Location = new System.Drawing.Point(0, 0);
            ItemForSuccessful.Name = "ItemForSuccessful";
            ItemForSuccessful.Size = new System.Drawing.Size(0, 0);
            ItemForSuccessful.Text = "Successful";
            ItemForSuccessful.TextSize = new System.Drawing.Size(0, 0);
            ItemForSuccessful.TextVisible = false;
            // 
            // ItemForLoggedTimeOnServer
            // 
            ItemForLoggedTimeOnServer.Control = LoggedTimeOnServerSpinEdit;
            ItemForLoggedTimeOnServer.CustomizationFormText = "Logged Time On Server";
            ItemForLoggedTimeOnServer.Location = new System.Drawing.Point(0, 0);
            ItemForLoggedTimeOnServer.Name = "ItemForLoggedTimeOnServer";
            ItemForLoggedTimeOnServer.Size = new System.Drawing.Size(0, 0);
            ItemForLoggedTimeOnServer.Text = "Logged Time On Server";
            ItemForLoggedTimeOnServer.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForClientTimeZoneInfoID
            // 
            ItemForClientTimeZoneInfoID.Control = ClientTimeZoneInfoIDTextEdit;
            ItemForClientTimeZoneInfoID.CustomizationFormText = "Client Time Zone Info ID";
            ItemForClientTimeZoneInfoID.Location = new System.Drawing.Point(0, 0);
            ItemForClientTimeZoneInfoID.Name = "ItemForClientTimeZoneInfoID";
            ItemForClientTimeZoneInfoID.Size = new System.Drawing.Size(0, 0);
            ItemForClientTimeZoneInfoID.Text = "Client Time Zone Info ID";
            ItemForClientTimeZoneInfoID.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForClientDateTime
            // 
            ItemForClientDateTime.Control = ClientDateTimeDateEdit;
            ItemForClientDateTime.CustomizationFormText = "Client Date Time";
            ItemForClientDateTime.Location = new System.Drawing.Point(0, 0);
            ItemForClientDateTime.Name = "ItemForClientDateTime";
            ItemForClientDateTime.Size = new System.Drawing.Size(0, 0);
            ItemForClientDateTime.Text = "Client Date Time";
            ItemForClientDateTime.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForClientMachineName
            // 
            ItemForClientMachineName.Control = ClientMachineNameTextEdit;
            ItemForClientMachineName.CustomizationFormText = "Client Machine Name";
            ItemForClientMachineName.Location = new System.Drawing.Point(0, 0);
            ItemForClientMachineName.Name = "ItemForClientMachineName";
            ItemForClientMachineName.Size = new System.Drawing.Size(0, 0);
            ItemForClientMachineName.Text = "Client Machine Name";
            ItemForClientMachineName.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ItemForClientAppVersion
            // 
            ItemForClientAppVersion.Control = ClientAppVersionTextEdit;
            ItemForClientAppVersion.CustomizationFormText = "Client App Version";
            ItemForClientAppVersion.Location = new System.Drawing.Point(0, 0);
            ItemForClientAppVersion.Name = "ItemForClientAppVersion";
            ItemForClientAppVersion.Size = new System.Drawing.Size(0, 0);
            ItemForClientAppVersion.Text = "Client App Version";
            ItemForClientAppVersion.TextSize = new System.Drawing.Size(50, 20);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup2 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(375, 362);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.AllowDrawBackground = false;
            layoutControlGroup2.CustomizationFormText = "autoGeneratedGroup0";
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { ItemForFirstName, ItemForLastName, ItemForEmail, ItemForPostalAddress, layoutControlItem1, layoutControlItem2, emptySpaceItem1, this.layoutControlItem3, ItemForPhone, ItemForReference, this.layoutControlItem4 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "autoGeneratedGroup0";
            layoutControlGroup2.Size = new System.Drawing.Size(355, 342);
            // 
            // ItemForFirstName
            // 
            ItemForFirstName.Control = FirstNameTextEdit;
            ItemForFirstName.CustomizationFormText = "First Name";
            ItemForFirstName.Location = new System.Drawing.Point(0, 0);
            ItemForFirstName.Name = "ItemForFirstName";
            ItemForFirstName.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            ItemForFirstName.Size = new System.Drawing.Size(355, 30);
            ItemForFirstName.Text = "First Name";
            ItemForFirstName.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForLastName
            // 
            ItemForLastName.Control = LastNameTextEdit;
            ItemForLastName.CustomizationFormText = "Last Name";
            ItemForLastName.Location = new System.Drawing.Point(0, 30);
            ItemForLastName.Name = "ItemForLastName";
            ItemForLastName.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            ItemForLastName.Size = new System.Drawing.Size(355, 30);
            ItemForLastName.Text = "Last Name";
            ItemForLastName.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForEmail
            // 
            ItemForEmail.Control = EmailTextEdit;
            ItemForEmail.CustomizationFormText = "Email";
            ItemForEmail.Location = new System.Drawing.Point(0, 60);
            ItemForEmail.Name = "ItemForEmail";
            ItemForEmail.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            ItemForEmail.Size = new System.Drawing.Size(355, 30);
            ItemForEmail.Text = "Email";
            ItemForEmail.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForPostalAddress
            // 
            ItemForPostalAddress.Control = PostalAddressMemoEdit;
            ItemForPostalAddress.CustomizationFormText = "Postal address";
            ItemForPostalAddress.Location = new System.Drawing.Point(0, 210);
            ItemForPostalAddress.Name = "ItemForPostalAddress";
            ItemForPostalAddress.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            ItemForPostalAddress.Size = new System.Drawing.Size(355, 93);
            ItemForPostalAddress.Text = "Postal address";
            ItemForPostalAddress.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = btnCancel;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(271, 303);
            layoutControlItem1.MaxSize = new System.Drawing.Size(84, 39);
            layoutControlItem1.MinSize = new System.Drawing.Size(84, 39);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(84, 39);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = btnAdd;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(187, 303);
            layoutControlItem2.MaxSize = new System.Drawing.Size(84, 39);
            layoutControlItem2.MinSize = new System.Drawing.Size(84, 39);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(84, 39);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 303);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(187, 39);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ItemForPhone
            // 
            ItemForPhone.Control = PhoneTextEdit;
            ItemForPhone.CustomizationFormText = "Phone";
            ItemForPhone.Location = new System.Drawing.Point(0, 90);
            ItemForPhone.Name = "ItemForPhone";
            ItemForPhone.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            ItemForPhone.Size = new System.Drawing.Size(355, 30);
            ItemForPhone.Text = "Phone";
            ItemForPhone.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForReference
            // 
            ItemForReference.Control = ReferenceTextEdit;
            ItemForReference.CustomizationFormText = "Reference";
            ItemForReference.Location = new System.Drawing.Point(0, 150);
            ItemForReference.Name = "ItemForReference";
            ItemForReference.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            ItemForReference.Size = new System.Drawing.Size(355, 30);
            ItemForReference.Text = "Reference";
            ItemForReference.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit1;
            this.layoutControlItem4.CustomizationFormText = "Company";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem4.Size = new System.Drawing.Size(355, 30);
            this.layoutControlItem4.Text = "Company";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.CustomizationFormText = "Marketing";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(228, 30);
            this.layoutControlItem21.Text = "Marketing";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(51, 13);
            // 
            // bsCustomer
            // 
            bsCustomer.DataSource = typeof(CustomerObj);
            // 
            // dlbMarketing
            // 
            dlbMarketing._AddButton = false;
            dlbMarketing._ClearButton = false;
            dlbMarketing._MoreButton = false;
            dlbMarketing._ValidateOnCloseup = false;
            dlbMarketing.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsCustomer, "MarketingRegion", true));
            dlbMarketing.HighlightIfFocused = true;
            dlbMarketing.Location = new System.Drawing.Point(98, 195);
            dlbMarketing.Name = "dlbMarketing";
            dlbMarketing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dlbMarketing.Size = new System.Drawing.Size(262, 20);
            dlbMarketing.StyleController = dataLayoutControl1;
            dlbMarketing.TabIndex = 32;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = dlbMarketing;
            this.layoutControlItem3.CustomizationFormText = "Marketing region";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 180);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem3.Size = new System.Drawing.Size(355, 30);
            this.layoutControlItem3.Text = "Marketing region";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(80, 13);
            // 
            // popAddCustomer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(375, 362);
            Controls.Add(dataLayoutControl1);
            Name = "popAddCustomer";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Add new customer";
            ((System.ComponentModel.ISupportInitialize)(dataLayoutControl1)).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IDSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(FirstNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LastNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(EmailTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(NoteTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ActiveCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ReferenceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PhoneTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PostalAddressMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LastChangeTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LastChangeTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CRUDactionSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(IbisServerNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SessionTokenTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(UserCodeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ClientTrackingKeySpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ServerTrackingKeySpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ErrorNumberSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ErrorMsgTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SuccessfulCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LoggedTimeOnServerSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ClientTimeZoneInfoIDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ClientDateTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ClientDateTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ClientMachineNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ClientAppVersionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForLastChangeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForCRUDaction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForIbisServerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForSessionToken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForUserCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForClientTrackingKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForServerTrackingKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForErrorNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForErrorMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForSuccessful)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForLoggedTimeOnServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForClientTimeZoneInfoID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForClientDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForClientMachineName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForClientAppVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForPostalAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bsCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dlbMarketing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            base.ResumeLayout(false);

        }
        #endregion
    }
}
