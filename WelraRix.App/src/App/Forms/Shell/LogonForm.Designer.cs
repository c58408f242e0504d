namespace WelraRix.App.Forms.Shell
{
    partial class LogonForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogonForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.WebViewReleaseNotes = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.WebViewNew = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.chkLogIni = new WelraRix.App.UiControls.CheckBoxEx();
            this.btnLogging = new DevExpress.XtraEditors.SimpleButton();
            this.btnTestVersion = new DevExpress.XtraEditors.SimpleButton();
            this.btnHotFix = new DevExpress.XtraEditors.SimpleButton();
            this.btnMainRelease = new DevExpress.XtraEditors.SimpleButton();
            this.grdVersions = new DevExpress.XtraGrid.GridControl();
            this.bsUpdaterFileInfo = new System.Windows.Forms.BindingSource(this.components);
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDateTimeString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsCopyLocal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdaterFileType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMajor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRevision = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnlockCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnHelp = new DevExpress.XtraEditors.DropDownButton();
            this.dlbServers = new System.Windows.Forms.ComboBox();
            this.btnEditServers = new DevExpress.XtraEditors.SimpleButton();
            this.chkRememberMe = new DevExpress.XtraEditors.CheckEdit();
            this.txtLogonName = new DevExpress.XtraEditors.TextEdit();
            this.btnDoLogon = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.LayoutLogonName = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutRememberMe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabGroupLogon = new DevExpress.XtraLayout.TabbedControlGroup();
            this.lcgNews = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgVersions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutPassword = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WebViewReleaseNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebViewNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogIni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdVersions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUpdaterFileInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRememberMe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogonName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutLogonName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutRememberMe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabGroupLogon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgNews)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgVersions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.txtPassword);
            this.layoutControl1.Controls.Add(this.WebViewReleaseNotes);
            this.layoutControl1.Controls.Add(this.WebViewNew);
            this.layoutControl1.Controls.Add(this.chkLogIni);
            this.layoutControl1.Controls.Add(this.btnLogging);
            this.layoutControl1.Controls.Add(this.btnTestVersion);
            this.layoutControl1.Controls.Add(this.btnHotFix);
            this.layoutControl1.Controls.Add(this.btnMainRelease);
            this.layoutControl1.Controls.Add(this.grdVersions);
            this.layoutControl1.Controls.Add(this.btnHelp);
            this.layoutControl1.Controls.Add(this.dlbServers);
            this.layoutControl1.Controls.Add(this.btnEditServers);
            this.layoutControl1.Controls.Add(this.chkRememberMe);
            this.layoutControl1.Controls.Add(this.txtLogonName);
            this.layoutControl1.Controls.Add(this.btnDoLogon);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(445, 229, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(692, 455);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(557, 120);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '•';
            this.txtPassword.Size = new System.Drawing.Size(130, 20);
            this.txtPassword.TabIndex = 4;
            // 
            // WebViewReleaseNotes
            // 
            this.WebViewReleaseNotes.AllowExternalDrop = true;
            this.WebViewReleaseNotes.CreationProperties = null;
            this.WebViewReleaseNotes.DefaultBackgroundColor = System.Drawing.Color.White;
            this.WebViewReleaseNotes.Location = new System.Drawing.Point(8, 35);
            this.WebViewReleaseNotes.Name = "WebViewReleaseNotes";
            this.WebViewReleaseNotes.Size = new System.Drawing.Size(542, 386);
            this.WebViewReleaseNotes.TabIndex = 10;
            this.WebViewReleaseNotes.ZoomFactor = 1D;
            // 
            // WebViewNew
            // 
            this.WebViewNew.AllowExternalDrop = true;
            this.WebViewNew.CreationProperties = null;
            this.WebViewNew.DefaultBackgroundColor = System.Drawing.Color.White;
            this.WebViewNew.Location = new System.Drawing.Point(8, 35);
            this.WebViewNew.Name = "WebView";
            this.WebViewNew.Size = new System.Drawing.Size(542, 412);
            this.WebViewNew.TabIndex = 9;
            this.WebViewNew.ZoomFactor = 1D;
            // 
            // chkLogIni
            // 
            this.chkLogIni.HighlightIfFocused = true;
            this.chkLogIni.Location = new System.Drawing.Point(296, 425);
            this.chkLogIni.Name = "chkLogIni";
            this.chkLogIni.Properties.Caption = "Log Ini File";
            this.chkLogIni.Size = new System.Drawing.Size(74, 20);
            this.chkLogIni.StyleController = this.layoutControl1;
            this.chkLogIni.TabIndex = 8;
            // 
            // btnLogging
            // 
            this.btnLogging.Location = new System.Drawing.Point(374, 425);
            this.btnLogging.Name = "btnLogging";
            this.btnLogging.Size = new System.Drawing.Size(176, 22);
            this.btnLogging.StyleController = this.layoutControl1;
            this.btnLogging.TabIndex = 5;
            this.btnLogging.Text = "Logging";
            this.btnLogging.Click += new System.EventHandler(this.btnLogging_Click);
            // 
            // btnTestVersion
            // 
            this.btnTestVersion.Location = new System.Drawing.Point(8, 425);
            this.btnTestVersion.Name = "btnTestVersion";
            this.btnTestVersion.Size = new System.Drawing.Size(84, 22);
            this.btnTestVersion.StyleController = this.layoutControl1;
            this.btnTestVersion.TabIndex = 1;
            this.btnTestVersion.Text = "Get test release";
            this.btnTestVersion.Click += new System.EventHandler(this.btnTestVersion_Click);
            // 
            // btnHotFix
            // 
            this.btnHotFix.Location = new System.Drawing.Point(339, 425);
            this.btnHotFix.Name = "btnHotFix";
            this.btnHotFix.Size = new System.Drawing.Size(104, 22);
            this.btnHotFix.StyleController = this.layoutControl1;
            this.btnHotFix.TabIndex = 2;
            this.btnHotFix.Text = "Get hotfix release";
            this.btnHotFix.Click += new System.EventHandler(this.btnHotFix_Click);
            // 
            // btnMainRelease
            // 
            this.btnMainRelease.Location = new System.Drawing.Point(447, 425);
            this.btnMainRelease.Name = "btnMainRelease";
            this.btnMainRelease.Size = new System.Drawing.Size(103, 22);
            this.btnMainRelease.StyleController = this.layoutControl1;
            this.btnMainRelease.TabIndex = 3;
            this.btnMainRelease.Text = "Get major release";
            this.btnMainRelease.Click += new System.EventHandler(this.btnMainRelease_Click);
            // 
            // grdVersions
            // 
            this.grdVersions.DataSource = this.bsUpdaterFileInfo;
            this.grdVersions.Location = new System.Drawing.Point(8, 35);
            this.grdVersions.MainView = this.gridView3;
            this.grdVersions.Name = "grdVersions";
            this.grdVersions.Size = new System.Drawing.Size(542, 386);
            this.grdVersions.TabIndex = 4;
            this.grdVersions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            this.grdVersions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdVersions_MouseDown);
            // 
            // bsUpdaterFileInfo
            // 
            this.bsUpdaterFileInfo.DataSource = typeof(WelraRix.Installer.UpdaterFileInfo);
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDateTimeString,
            this.colSize,
            this.colFileName,
            this.colIsCopyLocal,
            this.colCurrentVersion,
            this.colFileSource,
            this.colUpdaterFileType,
            this.colMajor,
            this.colMinor,
            this.colRevision,
            this.colUnlockCode});
            this.gridView3.GridControl = this.grdVersions;
            this.gridView3.GroupCount = 1;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView3.OptionsView.ShowIndicator = false;
            this.gridView3.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colMajor, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colDateTimeString
            // 
            this.colDateTimeString.Caption = "Date time";
            this.colDateTimeString.FieldName = "DateTimeString";
            this.colDateTimeString.Name = "colDateTimeString";
            this.colDateTimeString.OptionsColumn.AllowEdit = false;
            this.colDateTimeString.OptionsColumn.ReadOnly = true;
            this.colDateTimeString.Visible = true;
            this.colDateTimeString.VisibleIndex = 4;
            this.colDateTimeString.Width = 97;
            // 
            // colSize
            // 
            this.colSize.AppearanceHeader.Options.UseTextOptions = true;
            this.colSize.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSize.Caption = "Size";
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.OptionsColumn.FixedWidth = true;
            this.colSize.OptionsColumn.ReadOnly = true;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 3;
            this.colSize.Width = 70;
            // 
            // colFileName
            // 
            this.colFileName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.colFileName.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.colFileName.AppearanceCell.Options.UseFont = true;
            this.colFileName.AppearanceCell.Options.UseForeColor = true;
            this.colFileName.Caption = "File";
            this.colFileName.FieldName = "FileName";
            this.colFileName.Name = "colFileName";
            this.colFileName.OptionsColumn.AllowEdit = false;
            this.colFileName.OptionsColumn.ReadOnly = true;
            this.colFileName.Visible = true;
            this.colFileName.VisibleIndex = 2;
            this.colFileName.Width = 101;
            // 
            // colIsCopyLocal
            // 
            this.colIsCopyLocal.AppearanceCell.Options.UseTextOptions = true;
            this.colIsCopyLocal.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsCopyLocal.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsCopyLocal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsCopyLocal.Caption = "Loc";
            this.colIsCopyLocal.FieldName = "IsCopyLocal";
            this.colIsCopyLocal.Name = "colIsCopyLocal";
            this.colIsCopyLocal.OptionsColumn.AllowEdit = false;
            this.colIsCopyLocal.OptionsColumn.FixedWidth = true;
            this.colIsCopyLocal.OptionsColumn.ReadOnly = true;
            this.colIsCopyLocal.Visible = true;
            this.colIsCopyLocal.VisibleIndex = 8;
            this.colIsCopyLocal.Width = 35;
            // 
            // colCurrentVersion
            // 
            this.colCurrentVersion.Caption = "Current";
            this.colCurrentVersion.FieldName = "CurrentVersion";
            this.colCurrentVersion.Name = "colCurrentVersion";
            this.colCurrentVersion.OptionsColumn.AllowEdit = false;
            this.colCurrentVersion.OptionsColumn.ReadOnly = true;
            this.colCurrentVersion.Width = 49;
            // 
            // colFileSource
            // 
            this.colFileSource.AppearanceCell.Options.UseTextOptions = true;
            this.colFileSource.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFileSource.AppearanceHeader.Options.UseTextOptions = true;
            this.colFileSource.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFileSource.Caption = "Source";
            this.colFileSource.FieldName = "FileSource";
            this.colFileSource.Name = "colFileSource";
            this.colFileSource.OptionsColumn.AllowEdit = false;
            this.colFileSource.OptionsColumn.FixedWidth = true;
            this.colFileSource.OptionsColumn.ReadOnly = true;
            this.colFileSource.Visible = true;
            this.colFileSource.VisibleIndex = 6;
            this.colFileSource.Width = 40;
            // 
            // colUpdaterFileType
            // 
            this.colUpdaterFileType.AppearanceCell.Options.UseTextOptions = true;
            this.colUpdaterFileType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUpdaterFileType.AppearanceHeader.Options.UseTextOptions = true;
            this.colUpdaterFileType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUpdaterFileType.Caption = "Type";
            this.colUpdaterFileType.FieldName = "UpdaterFileType";
            this.colUpdaterFileType.Name = "colUpdaterFileType";
            this.colUpdaterFileType.OptionsColumn.AllowEdit = false;
            this.colUpdaterFileType.OptionsColumn.FixedWidth = true;
            this.colUpdaterFileType.OptionsColumn.ReadOnly = true;
            this.colUpdaterFileType.Visible = true;
            this.colUpdaterFileType.VisibleIndex = 7;
            this.colUpdaterFileType.Width = 40;
            // 
            // colMajor
            // 
            this.colMajor.AppearanceCell.Options.UseTextOptions = true;
            this.colMajor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMajor.AppearanceHeader.Options.UseTextOptions = true;
            this.colMajor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMajor.Caption = "Major";
            this.colMajor.FieldName = "Major";
            this.colMajor.Name = "colMajor";
            this.colMajor.OptionsColumn.AllowEdit = false;
            this.colMajor.OptionsColumn.FixedWidth = true;
            this.colMajor.OptionsColumn.ReadOnly = true;
            this.colMajor.Width = 35;
            // 
            // colMinor
            // 
            this.colMinor.AppearanceCell.Options.UseTextOptions = true;
            this.colMinor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMinor.AppearanceHeader.Options.UseTextOptions = true;
            this.colMinor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMinor.Caption = "min";
            this.colMinor.FieldName = "Minor";
            this.colMinor.Name = "colMinor";
            this.colMinor.OptionsColumn.AllowEdit = false;
            this.colMinor.OptionsColumn.FixedWidth = true;
            this.colMinor.OptionsColumn.ReadOnly = true;
            this.colMinor.Visible = true;
            this.colMinor.VisibleIndex = 0;
            this.colMinor.Width = 35;
            // 
            // colRevision
            // 
            this.colRevision.AppearanceCell.Options.UseTextOptions = true;
            this.colRevision.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRevision.AppearanceHeader.Options.UseTextOptions = true;
            this.colRevision.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRevision.Caption = "rev";
            this.colRevision.FieldName = "Revision";
            this.colRevision.Name = "colRevision";
            this.colRevision.OptionsColumn.AllowEdit = false;
            this.colRevision.OptionsColumn.FixedWidth = true;
            this.colRevision.OptionsColumn.ReadOnly = true;
            this.colRevision.Visible = true;
            this.colRevision.VisibleIndex = 1;
            this.colRevision.Width = 35;
            // 
            // colUnlockCode
            // 
            this.colUnlockCode.Caption = "Key";
            this.colUnlockCode.FieldName = "UnlockCode";
            this.colUnlockCode.Name = "colUnlockCode";
            this.colUnlockCode.OptionsColumn.ReadOnly = true;
            this.colUnlockCode.Visible = true;
            this.colUnlockCode.VisibleIndex = 5;
            this.colUnlockCode.Width = 96;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(557, 428);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(130, 22);
            this.btnHelp.StyleController = this.layoutControl1;
            this.btnHelp.TabIndex = 7;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // dlbServers
            // 
            this.dlbServers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.dlbServers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.dlbServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlbServers.FormattingEnabled = true;
            this.dlbServers.Location = new System.Drawing.Point(557, 35);
            this.dlbServers.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.dlbServers.Name = "dlbServers";
            this.dlbServers.Size = new System.Drawing.Size(130, 21);
            this.dlbServers.TabIndex = 2;
            // 
            // btnEditServers
            // 
            this.btnEditServers.Location = new System.Drawing.Point(662, 5);
            this.btnEditServers.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditServers.Name = "btnEditServers";
            this.btnEditServers.Size = new System.Drawing.Size(25, 22);
            this.btnEditServers.StyleController = this.layoutControl1;
            this.btnEditServers.TabIndex = 1;
            this.btnEditServers.Text = "...";
            this.btnEditServers.Click += new System.EventHandler(this.btnEditServers_Click);
            // 
            // chkRememberMe
            // 
            this.chkRememberMe.Location = new System.Drawing.Point(557, 144);
            this.chkRememberMe.Name = "chkRememberMe";
            this.chkRememberMe.Properties.Caption = "Remember me";
            this.chkRememberMe.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkRememberMe.Size = new System.Drawing.Size(130, 20);
            this.chkRememberMe.StyleController = this.layoutControl1;
            this.chkRememberMe.TabIndex = 5;
            // 
            // txtLogonName
            // 
            this.txtLogonName.EditValue = "";
            this.txtLogonName.Location = new System.Drawing.Point(557, 78);
            this.txtLogonName.Name = "txtLogonName";
            this.txtLogonName.Size = new System.Drawing.Size(130, 20);
            this.txtLogonName.StyleController = this.layoutControl1;
            this.txtLogonName.TabIndex = 3;
            // 
            // btnDoLogon
            // 
            this.btnDoLogon.Location = new System.Drawing.Point(609, 176);
            this.btnDoLogon.Name = "btnDoLogon";
            this.btnDoLogon.Size = new System.Drawing.Size(78, 28);
            this.btnDoLogon.StyleController = this.layoutControl1;
            this.btnDoLogon.TabIndex = 6;
            this.btnDoLogon.Text = "Logon";
            this.btnDoLogon.Visible = false;
            this.btnDoLogon.Click += new System.EventHandler(this.btnLogon_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.LayoutLogonName,
            this.emptySpaceItem3,
            this.layoutControlItem8,
            this.LayoutRememberMe,
            this.layoutControlItem12,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.tabGroupLogon,
            this.layoutControlItem13,
            this.LayoutPassword});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(692, 455);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // LayoutLogonName
            // 
            this.LayoutLogonName.Control = this.txtLogonName;
            this.LayoutLogonName.CustomizationFormText = "Logon name";
            this.LayoutLogonName.Location = new System.Drawing.Point(552, 55);
            this.LayoutLogonName.MaxSize = new System.Drawing.Size(0, 42);
            this.LayoutLogonName.MinSize = new System.Drawing.Size(62, 42);
            this.LayoutLogonName.Name = "LayoutLogonName";
            this.LayoutLogonName.Size = new System.Drawing.Size(134, 42);
            this.LayoutLogonName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.LayoutLogonName.Text = "Logon name";
            this.LayoutLogonName.TextLocation = DevExpress.Utils.Locations.Top;
            this.LayoutLogonName.TextSize = new System.Drawing.Size(58, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(552, 163);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(52, 40);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnDoLogon;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(604, 163);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(82, 40);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(82, 40);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.layoutControlItem8.Size = new System.Drawing.Size(82, 40);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // LayoutRememberMe
            // 
            this.LayoutRememberMe.Control = this.chkRememberMe;
            this.LayoutRememberMe.CustomizationFormText = "layoutControlItem10";
            this.LayoutRememberMe.Location = new System.Drawing.Point(552, 139);
            this.LayoutRememberMe.Name = "LayoutRememberMe";
            this.LayoutRememberMe.Size = new System.Drawing.Size(134, 24);
            this.LayoutRememberMe.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutRememberMe.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btnEditServers;
            this.layoutControlItem12.CustomizationFormText = "Server";
            this.layoutControlItem12.Location = new System.Drawing.Point(552, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 6);
            this.layoutControlItem12.Size = new System.Drawing.Size(134, 30);
            this.layoutControlItem12.Text = "Server";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem12.TextToControlDistance = 10;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dlbServers;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(552, 30);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(134, 25);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(552, 203);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(134, 220);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabGroupLogon
            // 
            this.tabGroupLogon.CustomizationFormText = "tabbedControlGroup1";
            this.tabGroupLogon.Location = new System.Drawing.Point(0, 0);
            this.tabGroupLogon.Name = "tabGroupLogon";
            this.tabGroupLogon.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabGroupLogon.SelectedTabPage = this.layoutControlGroup3;
            this.tabGroupLogon.Size = new System.Drawing.Size(552, 449);
            this.tabGroupLogon.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgNews,
            this.layoutControlGroup3,
            this.lcgVersions});
            this.tabGroupLogon.Text = "Tabs";
            // 
            // lcgNews
            // 
            this.lcgNews.CustomizationFormText = "News";
            this.lcgNews.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17});
            this.lcgNews.Location = new System.Drawing.Point(0, 0);
            this.lcgNews.Name = "lcgNews";
            this.lcgNews.Size = new System.Drawing.Size(546, 416);
            this.lcgNews.Text = "News";
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.WebViewNew;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(546, 416);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Release notes";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.emptySpaceItem4,
            this.layoutControlItem11,
            this.layoutControlItem14,
            this.layoutControlItem1});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(546, 416);
            this.layoutControlGroup3.Text = "Release notes";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnTestVersion;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 390);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(88, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(88, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(88, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(88, 390);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(243, 26);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btnHotFix;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(331, 390);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(108, 26);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(108, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(108, 26);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.btnMainRelease;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(439, 390);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(107, 26);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(107, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(107, 26);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.WebViewReleaseNotes;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(546, 390);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lcgVersions
            // 
            this.lcgVersions.CustomizationFormText = "Versions";
            this.lcgVersions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.emptySpaceItem2,
            this.layoutControlItem7,
            this.layoutControlItem15});
            this.lcgVersions.Location = new System.Drawing.Point(0, 0);
            this.lcgVersions.Name = "lcgVersions";
            this.lcgVersions.Size = new System.Drawing.Size(546, 416);
            this.lcgVersions.Text = "Versions";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.grdVersions;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(546, 390);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 390);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(288, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnLogging;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(366, 390);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(180, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.chkLogIni;
            this.layoutControlItem15.Location = new System.Drawing.Point(288, 390);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(78, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.btnHelp;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(552, 423);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // LayoutPassword
            // 
            this.LayoutPassword.Control = this.txtPassword;
            this.LayoutPassword.CustomizationFormText = "Password";
            this.LayoutPassword.Location = new System.Drawing.Point(552, 97);
            this.LayoutPassword.Name = "LayoutPassword";
            this.LayoutPassword.Size = new System.Drawing.Size(134, 42);
            this.LayoutPassword.Text = "Password";
            this.LayoutPassword.TextLocation = DevExpress.Utils.Locations.Top;
            this.LayoutPassword.TextSize = new System.Drawing.Size(58, 13);
            // 
            // LogonForm
            // 
            this.AcceptButton = this.btnDoLogon;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 455);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("LogonForm.IconOptions.Icon")));
            this.MinimumSize = new System.Drawing.Size(650, 450);
            this.Name = "LogonForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LogonForm";
            this.Shown += new System.EventHandler(this.LogonForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WebViewReleaseNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebViewNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogIni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdVersions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUpdaterFileInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRememberMe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogonName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutLogonName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutRememberMe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabGroupLogon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgNews)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgVersions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutPassword)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txtLogonName;
        private DevExpress.XtraLayout.LayoutControlItem LayoutLogonName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton btnDoLogon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit chkRememberMe;
        private DevExpress.XtraLayout.LayoutControlItem LayoutRememberMe;
        private DevExpress.XtraEditors.SimpleButton btnEditServers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private System.Windows.Forms.ComboBox dlbServers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.TabbedControlGroup tabGroupLogon;
        private DevExpress.XtraLayout.LayoutControlGroup lcgNews;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.DropDownButton btnHelp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlGroup lcgVersions;
        private DevExpress.XtraGrid.GridControl grdVersions;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.BindingSource bsUpdaterFileInfo;
        private DevExpress.XtraEditors.SimpleButton btnTestVersion;
        private DevExpress.XtraEditors.SimpleButton btnHotFix;
        private DevExpress.XtraEditors.SimpleButton btnMainRelease;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraGrid.Columns.GridColumn colDateTimeString;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colFileName;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCopyLocal;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentVersion;
        private DevExpress.XtraGrid.Columns.GridColumn colFileSource;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdaterFileType;
        private DevExpress.XtraGrid.Columns.GridColumn colMajor;
        private DevExpress.XtraGrid.Columns.GridColumn colMinor;
        private DevExpress.XtraGrid.Columns.GridColumn colRevision;
        private DevExpress.XtraGrid.Columns.GridColumn colUnlockCode;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton btnLogging;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.TextBox txtPassword;
        private DevExpress.XtraLayout.LayoutControlItem LayoutPassword;
        private WelraRix.App.UiControls.CheckBoxEx chkLogIni;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private Microsoft.Web.WebView2.WinForms.WebView2 WebViewNew;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private Microsoft.Web.WebView2.WinForms.WebView2 WebViewReleaseNotes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
