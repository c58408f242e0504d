using DevExpress.XtraVerticalGrid.Rows;

namespace WelraRix.App.Forms.Aviation
{
    partial class popPerson
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(popPerson));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.DetailVGrid = new DevExpress.XtraVerticalGrid.VGridControl();
            this.row = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.PersonVGrid = new DevExpress.XtraVerticalGrid.VGridControl();
            this.PersonBS = new System.Windows.Forms.BindingSource(this.components);
            this.rowFirstName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowLastName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowGender = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowEmail = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowPhoneMobile = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowDateOfBirth = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowMedicalSummary = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowFullEmail = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowWeight = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowHeight = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowEmailStatusE = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowMedicalNote = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowDateTimeAdded = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowDateTimeLastEdit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowFk_Person = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowNxID = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.TabGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailVGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonVGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.DetailVGrid);
            this.layoutControl1.Controls.Add(this.PersonVGrid);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 450);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // DetailVGrid
            // 
            this.DetailVGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.DetailVGrid.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.DetailVGrid.Location = new System.Drawing.Point(24, 51);
            this.DetailVGrid.Name = "DetailVGrid";
            this.DetailVGrid.OptionsView.MinRowAutoHeight = 25;
            this.DetailVGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.row,
            this.row1,
            this.row2});
            this.DetailVGrid.Size = new System.Drawing.Size(752, 375);
            this.DetailVGrid.TabIndex = 6;
            // 
            // row
            // 
            this.row.Name = "row";
            // 
            // row1
            // 
            this.row1.Name = "row1";
            this.row1.Properties.Caption = "XYZ";
            // 
            // row2
            // 
            this.row2.Name = "row2";
            this.row2.Properties.Caption = "ABCD";
            // 
            // PersonVGrid
            // 
            this.PersonVGrid.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.PersonVGrid.DataSource = this.PersonBS;
            this.PersonVGrid.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.PersonVGrid.Location = new System.Drawing.Point(24, 51);
            this.PersonVGrid.Name = "PersonVGrid";
            this.PersonVGrid.OptionsBehavior.Editable = false;
            this.PersonVGrid.OptionsView.MinRowAutoHeight = 25;
            this.PersonVGrid.RecordWidth = 144;
            this.PersonVGrid.RowHeaderWidth = 56;
            this.PersonVGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowFirstName,
            this.rowLastName,
            this.rowGender,
            this.rowEmail,
            this.rowPhoneMobile,
            this.rowDateOfBirth,
            this.rowMedicalSummary,
            this.rowFullEmail,
            this.rowWeight,
            this.rowHeight,
            this.rowEmailStatusE,
            this.rowMedicalNote,
            this.rowDateTimeAdded,
            this.rowDateTimeLastEdit,
            this.rowFk_Person,
            this.rowNxID});
            this.PersonVGrid.Size = new System.Drawing.Size(752, 375);
            this.PersonVGrid.TabIndex = 4;
            this.PersonVGrid.Click += new System.EventHandler(this.PersonVGrid_Click);
            // 
            // PersonBS
            // 
            this.PersonBS.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PersonBO.Person);
            // 
            // rowFirstName
            // 
            this.rowFirstName.AppearanceCell.Options.UseTextOptions = true;
            this.rowFirstName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowFirstName.Name = "rowFirstName";
            this.rowFirstName.Properties.Caption = "First Name";
            this.rowFirstName.Properties.FieldName = "FirstName";
            // 
            // rowLastName
            // 
            this.rowLastName.AppearanceCell.Options.UseTextOptions = true;
            this.rowLastName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowLastName.Name = "rowLastName";
            this.rowLastName.Properties.Caption = "Last Name";
            this.rowLastName.Properties.FieldName = "LastName";
            // 
            // rowGender
            // 
            this.rowGender.AppearanceCell.Options.UseTextOptions = true;
            this.rowGender.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowGender.Name = "rowGender";
            this.rowGender.Properties.Caption = "Gender";
            this.rowGender.Properties.FieldName = "Gender";
            // 
            // rowEmail
            // 
            this.rowEmail.AppearanceCell.Options.UseTextOptions = true;
            this.rowEmail.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowEmail.Name = "rowEmail";
            this.rowEmail.Properties.Caption = "Email";
            this.rowEmail.Properties.FieldName = "Email";
            // 
            // rowPhoneMobile
            // 
            this.rowPhoneMobile.AppearanceCell.Options.UseTextOptions = true;
            this.rowPhoneMobile.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowPhoneMobile.Name = "rowPhoneMobile";
            this.rowPhoneMobile.Properties.Caption = "Phone Mobile";
            this.rowPhoneMobile.Properties.FieldName = "PhoneMobile";
            // 
            // rowDateOfBirth
            // 
            this.rowDateOfBirth.AppearanceCell.Options.UseTextOptions = true;
            this.rowDateOfBirth.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowDateOfBirth.Name = "rowDateOfBirth";
            this.rowDateOfBirth.Properties.Caption = "Date Of Birth";
            this.rowDateOfBirth.Properties.FieldName = "DateOfBirth";
            this.rowDateOfBirth.Properties.Format.FormatString = "d MMM yyyy";
            this.rowDateOfBirth.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // rowMedicalSummary
            // 
            this.rowMedicalSummary.AppearanceCell.Options.UseTextOptions = true;
            this.rowMedicalSummary.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowMedicalSummary.Name = "rowMedicalSummary";
            this.rowMedicalSummary.Properties.Caption = "Medical Summary";
            this.rowMedicalSummary.Properties.FieldName = "MedicalSummary";
            // 
            // rowFullEmail
            // 
            this.rowFullEmail.AppearanceCell.Options.UseTextOptions = true;
            this.rowFullEmail.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowFullEmail.Name = "rowFullEmail";
            this.rowFullEmail.Properties.Caption = "Full Email";
            this.rowFullEmail.Properties.FieldName = "FullEmail";
            // 
            // rowWeight
            // 
            this.rowWeight.AppearanceCell.Options.UseTextOptions = true;
            this.rowWeight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowWeight.Name = "rowWeight";
            this.rowWeight.Properties.Caption = "Weight";
            this.rowWeight.Properties.FieldName = "Weight";
            // 
            // rowHeight
            // 
            this.rowHeight.AppearanceCell.Options.UseTextOptions = true;
            this.rowHeight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowHeight.Name = "rowHeight";
            this.rowHeight.Properties.Caption = "Height";
            this.rowHeight.Properties.FieldName = "Height";
            // 
            // rowEmailStatusE
            // 
            this.rowEmailStatusE.AppearanceCell.Options.UseTextOptions = true;
            this.rowEmailStatusE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowEmailStatusE.Name = "rowEmailStatusE";
            this.rowEmailStatusE.Properties.Caption = "Email Status E";
            this.rowEmailStatusE.Properties.FieldName = "EmailStatusE";
            // 
            // rowMedicalNote
            // 
            this.rowMedicalNote.AppearanceCell.Options.UseTextOptions = true;
            this.rowMedicalNote.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowMedicalNote.Name = "rowMedicalNote";
            this.rowMedicalNote.Properties.Caption = "Medical Note";
            this.rowMedicalNote.Properties.FieldName = "MedicalNote";
            // 
            // rowDateTimeAdded
            // 
            this.rowDateTimeAdded.AppearanceCell.Options.UseTextOptions = true;
            this.rowDateTimeAdded.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowDateTimeAdded.Name = "rowDateTimeAdded";
            this.rowDateTimeAdded.Properties.Caption = "Date Time Added";
            this.rowDateTimeAdded.Properties.FieldName = "DateTimeAdded";
            this.rowDateTimeAdded.Properties.Format.FormatString = "ddd d MMM yyyy";
            this.rowDateTimeAdded.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // rowDateTimeLastEdit
            // 
            this.rowDateTimeLastEdit.AppearanceCell.Options.UseTextOptions = true;
            this.rowDateTimeLastEdit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowDateTimeLastEdit.Name = "rowDateTimeLastEdit";
            this.rowDateTimeLastEdit.Properties.Caption = "Date Time Last Edit";
            this.rowDateTimeLastEdit.Properties.FieldName = "DateTimeLastEdit";
            this.rowDateTimeLastEdit.Properties.Format.FormatString = "ddd d MMM yyyy";
            this.rowDateTimeLastEdit.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // rowFk_Person
            // 
            this.rowFk_Person.AppearanceCell.Options.UseTextOptions = true;
            this.rowFk_Person.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowFk_Person.Name = "rowFk_Person";
            this.rowFk_Person.Properties.Caption = "Fk_Person";
            this.rowFk_Person.Properties.FieldName = "Fk_Person";
            // 
            // rowNxID
            // 
            this.rowNxID.AppearanceCell.Options.UseTextOptions = true;
            this.rowNxID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowNxID.Name = "rowNxID";
            this.rowNxID.Properties.Caption = "Nx ID";
            this.rowNxID.Properties.FieldName = "NxID";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabGroup});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(800, 450);
            this.Root.TextVisible = false;
            // 
            // TabGroup
            // 
            this.TabGroup.Location = new System.Drawing.Point(0, 0);
            this.TabGroup.Name = "TabGroup";
            this.TabGroup.SelectedTabPage = this.layoutControlGroup2;
            this.TabGroup.Size = new System.Drawing.Size(780, 430);
            this.TabGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2});
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(756, 379);
            this.layoutControlGroup2.Text = "Details";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.DetailVGrid;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(756, 379);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(756, 379);
            this.layoutControlGroup1.Text = "Person";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.PersonVGrid;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(756, 379);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // popPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("popPerson.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.Name = "popPerson";
            this.Text = "Person";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DetailVGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonVGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraVerticalGrid.VGridControl PersonVGrid;
        private System.Windows.Forms.BindingSource PersonBS;
        private EditorRow rowFk_Person;
        private EditorRow rowNxID;
        private EditorRow rowDateOfBirth;
        private EditorRow rowMedicalSummary;
        private EditorRow rowFirstName;
        private EditorRow rowLastName;
        private EditorRow rowEmail;
        private EditorRow rowFullEmail;
        private EditorRow rowGender;
        private EditorRow rowWeight;
        private EditorRow rowHeight;
        private EditorRow rowEmailStatusE;
        private EditorRow rowDateTimeAdded;
        private EditorRow rowDateTimeLastEdit;
        private EditorRow rowMedicalNote;
        private EditorRow rowPhoneMobile;
        private DevExpress.XtraLayout.TabbedControlGroup TabGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraVerticalGrid.VGridControl DetailVGrid;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
