namespace WelraRix.App.Forms.Operations
{
    partial class CreateServiceResAvailForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblServiceCount = new System.Windows.Forms.Label();
            this.grdTourBookPerson = new WelraRix.App.UiControls.GridEx();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProdComp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dlbResManager = new WelraRix.App.UiControls.DropListEx();
            this.txtResourceConfig = new WelraRix.App.UiControls.TextEx();
            this.dlbResource = new WelraRix.App.UiControls.DropListEx();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblCheckin = new System.Windows.Forms.Label();
            this.btnBoardingPass = new System.Windows.Forms.Button();
            this.btnPhotoVideo = new System.Windows.Forms.Button();
            this.btnCertificate = new System.Windows.Forms.Button();
            this.dlbCertificatePrinter = new WelraRix.App.UiControls.DropListEx();
            this.label1 = new System.Windows.Forms.Label();
            this.dlbStatus = new WelraRix.App.UiControls.DropListEx();
            this.chkAllowEdit = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTourBookPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbResManager.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResourceConfig.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbResource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbCertificatePrinter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.Controls.Add(this.lblServiceCount, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.grdTourBookPerson, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.dlbResManager, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtResourceConfig, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.dlbResource, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblCheckin, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnBoardingPass, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnPhotoVideo, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnCertificate, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.dlbCertificatePrinter, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.dlbStatus, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.chkAllowEdit, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(7);
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(627, 419);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblServiceCount
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lblServiceCount, 2);
            this.lblServiceCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServiceCount.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblServiceCount.Location = new System.Drawing.Point(280, 217);
            this.lblServiceCount.Name = "lblServiceCount";
            this.lblServiceCount.Size = new System.Drawing.Size(247, 30);
            this.lblServiceCount.TabIndex = 30;
            this.lblServiceCount.Text = "label2";
            this.lblServiceCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grdTourBookPerson
            // 
            this.grdTourBookPerson._AllowDelete = false;
            this.grdTourBookPerson._AllowFillSelected = true;
            this.grdTourBookPerson._AllowMerge = true;
            this.grdTourBookPerson._Editable = true;
            this.grdTourBookPerson._EditableWhite = true;
            this.grdTourBookPerson._HideGroupCaptionHeader = null;
            this.grdTourBookPerson._HightlightEditableColumns = false;
            this.grdTourBookPerson._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.grdTourBookPerson._IncludeGroupRowsInMultiSelect = true;
            this.grdTourBookPerson._ShowExpandButton = false;
            this.grdTourBookPerson._SummariesInGroupingRow = false;
            this.grdTourBookPerson._ViewExpanded = false;
            this.tableLayoutPanel1.SetColumnSpan(this.grdTourBookPerson, 6);
            this.grdTourBookPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTourBookPerson.HighlightIfFocused = false;
            this.grdTourBookPerson.Location = new System.Drawing.Point(10, 10);
            this.grdTourBookPerson.MainView = this.gridView1;
            this.grdTourBookPerson.Name = "grdTourBookPerson";
            this.grdTourBookPerson.Size = new System.Drawing.Size(607, 204);
            this.grdTourBookPerson.TabIndex = 21;
            this.grdTourBookPerson.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProdComp,
            this.colName,
            this.colOption,
            this.colOptionDetail,
            this.colNote});
            this.gridView1.GridControl = this.grdTourBookPerson;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colProdComp
            // 
            this.colProdComp.Caption = "Component";
            this.colProdComp.FieldName = "ProdComp";
            this.colProdComp.Name = "colProdComp";
            this.colProdComp.OptionsColumn.AllowEdit = false;
            this.colProdComp.Visible = true;
            this.colProdComp.VisibleIndex = 0;
            this.colProdComp.Width = 79;
            // 
            // colName
            // 
            this.colName.Caption = "Customer";
            this.colName.FieldName = "PersonName";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 101;
            // 
            // colOption
            // 
            this.colOption.Caption = "Option";
            this.colOption.FieldName = "OptionCode";
            this.colOption.Name = "colOption";
            this.colOption.OptionsColumn.AllowEdit = false;
            this.colOption.Visible = true;
            this.colOption.VisibleIndex = 2;
            this.colOption.Width = 101;
            // 
            // colOptionDetail
            // 
            this.colOptionDetail.Caption = "Detail";
            this.colOptionDetail.FieldName = "OptionDetail";
            this.colOptionDetail.Name = "colOptionDetail";
            this.colOptionDetail.OptionsColumn.AllowEdit = false;
            this.colOptionDetail.Visible = true;
            this.colOptionDetail.VisibleIndex = 3;
            this.colOptionDetail.Width = 101;
            // 
            // colNote
            // 
            this.colNote.Caption = "Note";
            this.colNote.Name = "colNote";
            this.colNote.OptionsColumn.AllowEdit = false;
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 4;
            this.colNote.Width = 107;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label5, 2);
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(100, 307);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(6);
            this.label5.Size = new System.Drawing.Size(174, 30);
            this.label5.TabIndex = 16;
            this.label5.Text = "Manager";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label4, 2);
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(100, 277);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(6);
            this.label4.Size = new System.Drawing.Size(174, 30);
            this.label4.TabIndex = 15;
            this.label4.Text = "Configuration";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label3, 2);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(100, 247);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(6);
            this.label3.Size = new System.Drawing.Size(174, 30);
            this.label3.TabIndex = 14;
            this.label3.Text = "Resource";
            // 
            // dlbResManager
            // 
            this.dlbResManager._AddButton = false;
            this.dlbResManager._ClearButton = false;
            this.dlbResManager._MoreButton = false;
            this.dlbResManager._ValidateOnCloseup = false;
            this.tableLayoutPanel1.SetColumnSpan(this.dlbResManager, 2);
            this.dlbResManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlbResManager.HighlightIfFocused = true;
            this.dlbResManager.Location = new System.Drawing.Point(280, 310);
            this.dlbResManager.Name = "dlbResManager";
            this.dlbResManager.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbResManager.Size = new System.Drawing.Size(247, 20);
            this.dlbResManager.TabIndex = 18;
            // 
            // txtResourceConfig
            // 
            this.txtResourceConfig._NoHighLight = false;
            this.txtResourceConfig._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.tableLayoutPanel1.SetColumnSpan(this.txtResourceConfig, 2);
            this.txtResourceConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResourceConfig.Enabled = false;
            this.txtResourceConfig.Location = new System.Drawing.Point(280, 280);
            this.txtResourceConfig.Name = "txtResourceConfig";
            this.txtResourceConfig.Size = new System.Drawing.Size(247, 20);
            this.txtResourceConfig.TabIndex = 19;
            // 
            // dlbResource
            // 
            this.dlbResource._AddButton = false;
            this.dlbResource._ClearButton = false;
            this.dlbResource._MoreButton = false;
            this.dlbResource._ValidateOnCloseup = false;
            this.tableLayoutPanel1.SetColumnSpan(this.dlbResource, 2);
            this.dlbResource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlbResource.Enabled = false;
            this.dlbResource.HighlightIfFocused = true;
            this.dlbResource.Location = new System.Drawing.Point(280, 250);
            this.dlbResource.Name = "dlbResource";
            this.dlbResource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbResource.Size = new System.Drawing.Size(247, 20);
            this.dlbResource.TabIndex = 17;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Location = new System.Drawing.Point(443, 380);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 29);
            this.btnOK.TabIndex = 27;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Location = new System.Drawing.Point(533, 380);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 29);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblCheckin
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lblCheckin, 2);
            this.lblCheckin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCheckin.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCheckin.Location = new System.Drawing.Point(100, 217);
            this.lblCheckin.Name = "lblCheckin";
            this.lblCheckin.Size = new System.Drawing.Size(174, 30);
            this.lblCheckin.TabIndex = 29;
            this.lblCheckin.Text = "label1";
            this.lblCheckin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBoardingPass
            // 
            this.btnBoardingPass.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnBoardingPass.Location = new System.Drawing.Point(10, 385);
            this.btnBoardingPass.Name = "btnBoardingPass";
            this.btnBoardingPass.Size = new System.Drawing.Size(84, 24);
            this.btnBoardingPass.TabIndex = 23;
            this.btnBoardingPass.Text = "Boarding pass";
            this.btnBoardingPass.UseVisualStyleBackColor = true;
            this.btnBoardingPass.Click += new System.EventHandler(this.btnBoardingPass_Click);
            // 
            // btnPhotoVideo
            // 
            this.btnPhotoVideo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnPhotoVideo.Location = new System.Drawing.Point(100, 385);
            this.btnPhotoVideo.Name = "btnPhotoVideo";
            this.btnPhotoVideo.Size = new System.Drawing.Size(84, 24);
            this.btnPhotoVideo.TabIndex = 24;
            this.btnPhotoVideo.Text = "Media ticket";
            this.btnPhotoVideo.UseVisualStyleBackColor = true;
            this.btnPhotoVideo.Click += new System.EventHandler(this.btnPhotoVideo_Click);
            // 
            // btnCertificate
            // 
            this.btnCertificate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnCertificate.Location = new System.Drawing.Point(190, 385);
            this.btnCertificate.Name = "btnCertificate";
            this.btnCertificate.Size = new System.Drawing.Size(84, 24);
            this.btnCertificate.TabIndex = 25;
            this.btnCertificate.Text = "Certificate";
            this.btnCertificate.UseVisualStyleBackColor = true;
            this.btnCertificate.Click += new System.EventHandler(this.btnCertificate_Click);
            // 
            // dlbCertificatePrinter
            // 
            this.dlbCertificatePrinter._AddButton = false;
            this.dlbCertificatePrinter._ClearButton = false;
            this.dlbCertificatePrinter._MoreButton = false;
            this.dlbCertificatePrinter._ValidateOnCloseup = false;
            this.dlbCertificatePrinter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dlbCertificatePrinter.HighlightIfFocused = true;
            this.dlbCertificatePrinter.Location = new System.Drawing.Point(280, 389);
            this.dlbCertificatePrinter.Name = "dlbCertificatePrinter";
            this.dlbCertificatePrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbCertificatePrinter.Size = new System.Drawing.Size(157, 20);
            this.dlbCertificatePrinter.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(100, 337);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(6);
            this.label1.Size = new System.Drawing.Size(174, 30);
            this.label1.TabIndex = 31;
            this.label1.Text = "Status";
            // 
            // dlbStatus
            // 
            this.dlbStatus._AddButton = false;
            this.dlbStatus._ClearButton = false;
            this.dlbStatus._MoreButton = false;
            this.dlbStatus._ValidateOnCloseup = false;
            this.tableLayoutPanel1.SetColumnSpan(this.dlbStatus, 2);
            this.dlbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlbStatus.HighlightIfFocused = true;
            this.dlbStatus.Location = new System.Drawing.Point(280, 340);
            this.dlbStatus.Name = "dlbStatus";
            this.dlbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbStatus.Size = new System.Drawing.Size(247, 20);
            this.dlbStatus.TabIndex = 32;
            // 
            // chkAllowEdit
            // 
            this.chkAllowEdit.Location = new System.Drawing.Point(10, 250);
            this.chkAllowEdit.Name = "chkAllowEdit";
            this.chkAllowEdit.Properties.Caption = "Edit";
            this.chkAllowEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkAllowEdit.Size = new System.Drawing.Size(43, 20);
            this.chkAllowEdit.TabIndex = 33;
            this.chkAllowEdit.CheckedChanged += new System.EventHandler(this.chkAllowEdit_CheckedChanged);
            // 
            // CreateServiceResAvailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 419);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CreateServiceResAvailForm";
            this.Text = "Check-in record";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTourBookPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbResManager.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResourceConfig.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbResource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbCertificatePrinter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private WelraRix.App.UiControls.TextEx txtResourceConfig;
        private System.Windows.Forms.Label label5;
        private WelraRix.App.UiControls.DropListEx dlbResManager;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private WelraRix.App.UiControls.DropListEx dlbResource;
        private WelraRix.App.UiControls.GridEx grdTourBookPerson;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colProdComp;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colOption;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private System.Windows.Forms.Button btnBoardingPass;
        private System.Windows.Forms.Button btnPhotoVideo;
        private System.Windows.Forms.Button btnCertificate;
        private WelraRix.App.UiControls.DropListEx dlbCertificatePrinter;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblCheckin;
        private System.Windows.Forms.Label lblServiceCount;
        private System.Windows.Forms.Label label1;
        private WelraRix.App.UiControls.DropListEx dlbStatus;
        private DevExpress.XtraEditors.CheckEdit chkAllowEdit;
    }
}
