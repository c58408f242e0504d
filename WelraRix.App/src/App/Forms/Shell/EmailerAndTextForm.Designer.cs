namespace WelraRix.App.Forms.Shell
{
    partial class EmailerAndTextForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailerAndTextForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lblNumberOfMessages = new DevExpress.XtraEditors.LabelControl();
            this.dlbSMSTemplateType = new WelraRix.App.UiControls.DropListEx();
            this.grdSMSRecipients = new WelraRix.App.UiControls.GridEx();
            this.bsSMSRecipients = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewSMSMessage = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdEmailRecipients = new WelraRix.App.UiControls.GridEx();
            this.bsEmailRecipients = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewEmail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.memoExSmsText = new WelraRix.App.UiControls.MemoEx();
            this.btnPrint = new DevExpress.XtraEditors.DropDownButton();
            this.txtEmailNote = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxEmailTemplates = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxSmsTemplates = new DevExpress.XtraEditors.ListBoxControl();
            this.btnSendSmsText = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose1 = new DevExpress.XtraEditors.SimpleButton();
            this.memoExMergeTextSms = new WelraRix.App.UiControls.MemoEx();
            this.memoExMergeTextEmail = new WelraRix.App.UiControls.MemoEx();
            this.dlbEmailTemplateType = new WelraRix.App.UiControls.DropListEx();
            this.btnRefreshEmail = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupEmails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem7 = new DevExpress.XtraLayout.SplitterItem();
            this.c1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlGroupSms = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTextPreview = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem3 = new DevExpress.XtraLayout.SplitterItem();
            this.c = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem4 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem5 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem6 = new DevExpress.XtraLayout.SplitterItem();
            this.nxWebBrowser = new WelraRix.App.Components.NxWebBrowser();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlbSMSTemplateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSMSRecipients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSMSRecipients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSMSMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmailRecipients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmailRecipients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExSmsText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxEmailTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxSmsTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExMergeTextSms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExMergeTextEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbEmailTemplateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEmails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTextPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nxWebBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.nxWebBrowser);
            this.layoutControl1.Controls.Add(this.lblNumberOfMessages);
            this.layoutControl1.Controls.Add(this.dlbSMSTemplateType);
            this.layoutControl1.Controls.Add(this.grdSMSRecipients);
            this.layoutControl1.Controls.Add(this.grdEmailRecipients);
            this.layoutControl1.Controls.Add(this.memoExSmsText);
            this.layoutControl1.Controls.Add(this.btnPrint);
            this.layoutControl1.Controls.Add(this.txtEmailNote);
            this.layoutControl1.Controls.Add(this.btnClose);
            this.layoutControl1.Controls.Add(this.btnSend);
            this.layoutControl1.Controls.Add(this.listBoxEmailTemplates);
            this.layoutControl1.Controls.Add(this.listBoxSmsTemplates);
            this.layoutControl1.Controls.Add(this.btnSendSmsText);
            this.layoutControl1.Controls.Add(this.btnClose1);
            this.layoutControl1.Controls.Add(this.memoExMergeTextSms);
            this.layoutControl1.Controls.Add(this.memoExMergeTextEmail);
            this.layoutControl1.Controls.Add(this.dlbEmailTemplateType);
            this.layoutControl1.Controls.Add(this.btnRefreshEmail);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1501, 144, 846, 437);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1174, 555);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lblNumberOfMessages
            // 
            this.lblNumberOfMessages.Location = new System.Drawing.Point(814, 402);
            this.lblNumberOfMessages.Name = "lblNumberOfMessages";
            this.lblNumberOfMessages.Size = new System.Drawing.Size(339, 99);
            this.lblNumberOfMessages.StyleController = this.layoutControl1;
            this.lblNumberOfMessages.TabIndex = 20;
            // 
            // dlbSMSTemplateType
            // 
            this.dlbSMSTemplateType._AddButton = false;
            this.dlbSMSTemplateType._ClearButton = false;
            this.dlbSMSTemplateType._MoreButton = false;
            this.dlbSMSTemplateType._ValidateOnCloseup = false;
            this.dlbSMSTemplateType.HighlightIfFocused = true;
            this.dlbSMSTemplateType.Location = new System.Drawing.Point(111, 263);
            this.dlbSMSTemplateType.Name = "dlbSMSTemplateType";
            this.dlbSMSTemplateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbSMSTemplateType.Size = new System.Drawing.Size(320, 20);
            this.dlbSMSTemplateType.StyleController = this.layoutControl1;
            this.dlbSMSTemplateType.TabIndex = 19;
            this.dlbSMSTemplateType.EditValueChanged += new System.EventHandler(this.dlbSMSTemplateType_EditValueChanged);
            // 
            // grdSMSRecipients
            // 
            this.grdSMSRecipients._AllowColorOverride = false;
            this.grdSMSRecipients._AllowDelete = false;
            this.grdSMSRecipients._AllowFillSelected = false;
            this.grdSMSRecipients._AllowMerge = false;
            this.grdSMSRecipients._CheckBoxSelectorFieldName = "";
            this.grdSMSRecipients._Editable = true;
            this.grdSMSRecipients._EditableWhite = true;
            this.grdSMSRecipients._HideGroupCaptionHeader = null;
            this.grdSMSRecipients._HightlightEditableColumns = false;
            this.grdSMSRecipients._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.grdSMSRecipients._IncludeGroupRowsInMultiSelect = true;
            this.grdSMSRecipients._ShowExpandButton = false;
            this.grdSMSRecipients._SummariesInGroupingRow = false;
            this.grdSMSRecipients._ViewExpanded = false;
            this.grdSMSRecipients.DataSource = this.bsSMSRecipients;
            this.grdSMSRecipients.HighlightIfFocused = false;
            this.grdSMSRecipients.Location = new System.Drawing.Point(21, 48);
            this.grdSMSRecipients.MainView = this.gridViewSMSMessage;
            this.grdSMSRecipients.Name = "grdSMSRecipients";
            this.grdSMSRecipients.Size = new System.Drawing.Size(1132, 201);
            this.grdSMSRecipients.TabIndex = 17;
            this.grdSMSRecipients.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSMSMessage});
            // 
            // gridViewSMSMessage
            // 
            this.gridViewSMSMessage.GridControl = this.grdSMSRecipients;
            this.gridViewSMSMessage.Name = "gridViewSMSMessage";
            this.gridViewSMSMessage.OptionsSelection.MultiSelect = true;
            this.gridViewSMSMessage.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridViewSMSMessage.OptionsSelection.ResetSelectionClickOutsideCheckboxSelector = true;
            this.gridViewSMSMessage.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewSMSMessage.OptionsView.ShowIndicator = false;
            // 
            // grdEmailRecipients
            // 
            this.grdEmailRecipients._AllowColorOverride = false;
            this.grdEmailRecipients._AllowDelete = false;
            this.grdEmailRecipients._AllowFillSelected = false;
            this.grdEmailRecipients._AllowMerge = false;
            this.grdEmailRecipients._CheckBoxSelectorFieldName = "";
            this.grdEmailRecipients._Editable = true;
            this.grdEmailRecipients._EditableWhite = true;
            this.grdEmailRecipients._HideGroupCaptionHeader = null;
            this.grdEmailRecipients._HightlightEditableColumns = false;
            this.grdEmailRecipients._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.grdEmailRecipients._IncludeGroupRowsInMultiSelect = true;
            this.grdEmailRecipients._ShowExpandButton = false;
            this.grdEmailRecipients._SummariesInGroupingRow = false;
            this.grdEmailRecipients._ViewExpanded = false;
            this.grdEmailRecipients.DataSource = this.bsEmailRecipients;
            this.grdEmailRecipients.HighlightIfFocused = false;
            this.grdEmailRecipients.Location = new System.Drawing.Point(21, 48);
            this.grdEmailRecipients.MainView = this.gridViewEmail;
            this.grdEmailRecipients.Name = "grdEmailRecipients";
            this.grdEmailRecipients.Size = new System.Drawing.Size(1132, 164);
            this.grdEmailRecipients.TabIndex = 16;
            this.grdEmailRecipients.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEmail});
            // 
            // gridViewEmail
            // 
            this.gridViewEmail.GridControl = this.grdEmailRecipients;
            this.gridViewEmail.Name = "gridViewEmail";
            this.gridViewEmail.OptionsSelection.MultiSelect = true;
            this.gridViewEmail.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridViewEmail.OptionsSelection.ResetSelectionClickOutsideCheckboxSelector = true;
            this.gridViewEmail.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewEmail.OptionsView.ShowIndicator = false;
            // 
            // memoExSmsText
            // 
            this.memoExSmsText.HighlightIfFocused = true;
            this.memoExSmsText.Location = new System.Drawing.Point(814, 280);
            this.memoExSmsText.Name = "memoExSmsText";
            this.memoExSmsText.Properties.ReadOnly = true;
            this.memoExSmsText.Properties.UseReadOnlyAppearance = false;
            this.memoExSmsText.Size = new System.Drawing.Size(339, 118);
            this.memoExSmsText.StyleController = this.layoutControl1;
            this.memoExSmsText.TabIndex = 15;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(917, 505);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(76, 36);
            this.btnPrint.StyleController = this.layoutControl1;
            this.btnPrint.TabIndex = 13;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // txtEmailNote
            // 
            this.txtEmailNote.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.txtEmailNote.Appearance.Options.UseFont = true;
            this.txtEmailNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtEmailNote.Location = new System.Drawing.Point(102, 509);
            this.txtEmailNote.Margin = new System.Windows.Forms.Padding(2);
            this.txtEmailNote.Name = "txtEmailNote";
            this.txtEmailNote.Size = new System.Drawing.Size(810, 18);
            this.txtEmailNote.StyleController = this.layoutControl1;
            this.txtEmailNote.TabIndex = 10;
            this.txtEmailNote.Text = "labelControl1";
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.Location = new System.Drawing.Point(1077, 505);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 36);
            this.btnClose.StyleController = this.layoutControl1;
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSend
            // 
            this.btnSend.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSend.ImageOptions.Image")));
            this.btnSend.Location = new System.Drawing.Point(997, 505);
            this.btnSend.Margin = new System.Windows.Forms.Padding(2);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(76, 36);
            this.btnSend.StyleController = this.layoutControl1;
            this.btnSend.TabIndex = 8;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // listBoxEmailTemplates
            // 
            this.listBoxEmailTemplates.Location = new System.Drawing.Point(21, 284);
            this.listBoxEmailTemplates.Margin = new System.Windows.Forms.Padding(2);
            this.listBoxEmailTemplates.Name = "listBoxEmailTemplates";
            this.listBoxEmailTemplates.Size = new System.Drawing.Size(275, 141);
            this.listBoxEmailTemplates.StyleController = this.layoutControl1;
            this.listBoxEmailTemplates.TabIndex = 5;
            this.listBoxEmailTemplates.SelectedIndexChanged += new System.EventHandler(this.listBoxEmailTemplates_SelectedIndexChanged);
            // 
            // listBoxSmsTemplates
            // 
            this.listBoxSmsTemplates.Location = new System.Drawing.Point(21, 304);
            this.listBoxSmsTemplates.Margin = new System.Windows.Forms.Padding(2);
            this.listBoxSmsTemplates.Name = "listBoxSmsTemplates";
            this.listBoxSmsTemplates.Size = new System.Drawing.Size(410, 197);
            this.listBoxSmsTemplates.StyleController = this.layoutControl1;
            this.listBoxSmsTemplates.TabIndex = 5;
            this.listBoxSmsTemplates.SelectedIndexChanged += new System.EventHandler(this.listBoxSmsTemplates_SelectedIndexChanged);
            // 
            // btnSendSmsText
            // 
            this.btnSendSmsText.ImageOptions.Image = global::WelraRix.App.Properties.Resources.sendsms_16px;
            this.btnSendSmsText.Location = new System.Drawing.Point(997, 505);
            this.btnSendSmsText.Margin = new System.Windows.Forms.Padding(2);
            this.btnSendSmsText.Name = "btnSendSmsText";
            this.btnSendSmsText.Size = new System.Drawing.Size(76, 36);
            this.btnSendSmsText.StyleController = this.layoutControl1;
            this.btnSendSmsText.TabIndex = 8;
            this.btnSendSmsText.Text = "Send";
            this.btnSendSmsText.Click += new System.EventHandler(this.btnSendSmsText_Click);
            // 
            // btnClose1
            // 
            this.btnClose1.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.btnClose1.Location = new System.Drawing.Point(1077, 505);
            this.btnClose1.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.Size = new System.Drawing.Size(76, 36);
            this.btnClose1.StyleController = this.layoutControl1;
            this.btnClose1.TabIndex = 9;
            this.btnClose1.Text = "Close";
            this.btnClose1.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // memoExMergeTextSms
            // 
            this.memoExMergeTextSms.HighlightIfFocused = true;
            this.memoExMergeTextSms.Location = new System.Drawing.Point(445, 280);
            this.memoExMergeTextSms.Name = "memoExMergeTextSms";
            this.memoExMergeTextSms.Size = new System.Drawing.Size(355, 221);
            this.memoExMergeTextSms.StyleController = this.layoutControl1;
            this.memoExMergeTextSms.TabIndex = 15;
            // 
            // memoExMergeTextEmail
            // 
            this.memoExMergeTextEmail.HighlightIfFocused = true;
            this.memoExMergeTextEmail.Location = new System.Drawing.Point(21, 456);
            this.memoExMergeTextEmail.Name = "memoExMergeTextEmail";
            this.memoExMergeTextEmail.Size = new System.Drawing.Size(275, 45);
            this.memoExMergeTextEmail.StyleController = this.layoutControl1;
            this.memoExMergeTextEmail.TabIndex = 15;
            // 
            // dlbEmailTemplateType
            // 
            this.dlbEmailTemplateType._AddButton = false;
            this.dlbEmailTemplateType._ClearButton = false;
            this.dlbEmailTemplateType._MoreButton = false;
            this.dlbEmailTemplateType._ValidateOnCloseup = false;
            this.dlbEmailTemplateType.HighlightIfFocused = true;
            this.dlbEmailTemplateType.Location = new System.Drawing.Point(21, 243);
            this.dlbEmailTemplateType.Name = "dlbEmailTemplateType";
            this.dlbEmailTemplateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbEmailTemplateType.Size = new System.Drawing.Size(275, 20);
            this.dlbEmailTemplateType.StyleController = this.layoutControl1;
            this.dlbEmailTemplateType.TabIndex = 19;
            this.dlbEmailTemplateType.EditValueChanged += new System.EventHandler(this.dlbEmailTemplateType_EditValueChanged);
            // 
            // btnRefreshEmail
            // 
            this.btnRefreshEmail.Location = new System.Drawing.Point(21, 505);
            this.btnRefreshEmail.Margin = new System.Windows.Forms.Padding(2);
            this.btnRefreshEmail.Name = "btnRefreshEmail";
            this.btnRefreshEmail.Size = new System.Drawing.Size(76, 36);
            this.btnRefreshEmail.StyleController = this.layoutControl1;
            this.btnRefreshEmail.TabIndex = 9;
            this.btnRefreshEmail.Text = "Refresh";
            this.btnRefreshEmail.Click += new System.EventHandler(this.btnRefreshEmail_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 4;
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1174, 555);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup
            // 
            this.tabbedControlGroup.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup.Name = "tabbedControlGroup";
            this.tabbedControlGroup.SelectedTabPage = this.layoutControlGroupEmails;
            this.tabbedControlGroup.Size = new System.Drawing.Size(1160, 548);
            this.tabbedControlGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupSms,
            this.layoutControlGroupEmails});
            this.tabbedControlGroup.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControlGroup_SelectedPageChanged);
            // 
            // layoutControlGroupEmails
            // 
            this.layoutControlGroupEmails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem8,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.splitterItem2,
            this.splitterItem7,
            this.c1,
            this.layoutControlItem10,
            this.layoutControlItem14,
            this.splitterItem1,
            this.layoutControlItem1});
            this.layoutControlGroupEmails.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupEmails.Name = "layoutControlGroupEmails";
            this.layoutControlGroupEmails.Size = new System.Drawing.Size(1136, 497);
            this.layoutControlGroupEmails.Text = "Emails";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.listBoxEmailTemplates;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 219);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(97, 21);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(279, 162);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Templates";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnPrint;
            this.layoutControlItem8.Location = new System.Drawing.Point(896, 457);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(80, 40);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnSend;
            this.layoutControlItem5.Location = new System.Drawing.Point(976, 457);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(80, 40);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnClose;
            this.layoutControlItem6.Location = new System.Drawing.Point(1056, 457);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(80, 40);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtEmailNote;
            this.layoutControlItem3.Location = new System.Drawing.Point(80, 457);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 6, 3);
            this.layoutControlItem3.Size = new System.Drawing.Size(816, 40);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.grdEmailRecipients;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1136, 168);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.Location = new System.Drawing.Point(0, 168);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(1136, 10);
            // 
            // splitterItem7
            // 
            this.splitterItem7.AllowHotTrack = true;
            this.splitterItem7.Location = new System.Drawing.Point(279, 178);
            this.splitterItem7.Name = "splitterItem7";
            this.splitterItem7.Size = new System.Drawing.Size(10, 279);
            // 
            // c1
            // 
            this.c1.Control = this.dlbEmailTemplateType;
            this.c1.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.c1.CustomizationFormText = "Template type";
            this.c1.Location = new System.Drawing.Point(0, 178);
            this.c1.Name = "c1";
            this.c1.Size = new System.Drawing.Size(279, 41);
            this.c1.Text = "Template type";
            this.c1.TextLocation = DevExpress.Utils.Locations.Top;
            this.c1.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.memoExMergeTextEmail;
            this.layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem10.CustomizationFormText = "Email Merge Text";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 391);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(90, 37);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(279, 66);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Merge Text";
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.btnRefreshEmail;
            this.layoutControlItem14.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 457);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(80, 40);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "layoutControlItem6";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 381);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(279, 10);
            // 
            // layoutControlGroupSms
            // 
            this.layoutControlGroupSms.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItemTextPreview,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.emptySpaceItem1,
            this.layoutControlItem9,
            this.splitterItem3,
            this.c,
            this.layoutControlItem15,
            this.layoutControlItem13,
            this.splitterItem4,
            this.splitterItem5,
            this.splitterItem6});
            this.layoutControlGroupSms.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupSms.Name = "layoutControlGroupSms";
            this.layoutControlGroupSms.Size = new System.Drawing.Size(1136, 497);
            this.layoutControlGroupSms.Text = "Text Messages";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.listBoxSmsTemplates;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem7.CustomizationFormText = "Templates";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 239);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(97, 21);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(414, 218);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Templates";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItemTextPreview
            // 
            this.layoutControlItemTextPreview.Control = this.memoExSmsText;
            this.layoutControlItemTextPreview.Location = new System.Drawing.Point(793, 215);
            this.layoutControlItemTextPreview.Name = "layoutControlItemTextPreview";
            this.layoutControlItemTextPreview.Size = new System.Drawing.Size(343, 139);
            this.layoutControlItemTextPreview.Text = "SMS Text Preview";
            this.layoutControlItemTextPreview.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemTextPreview.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btnClose1;
            this.layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem12.Location = new System.Drawing.Point(1056, 457);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(80, 40);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "layoutControlItem6";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btnSendSmsText;
            this.layoutControlItem11.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem11.Location = new System.Drawing.Point(976, 457);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(80, 40);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "layoutControlItem5";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 457);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(976, 30);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.grdSMSRecipients;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(1136, 205);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // splitterItem3
            // 
            this.splitterItem3.AllowHotTrack = true;
            this.splitterItem3.Location = new System.Drawing.Point(0, 205);
            this.splitterItem3.Name = "splitterItem3";
            this.splitterItem3.Size = new System.Drawing.Size(1136, 10);
            // 
            // c
            // 
            this.c.Control = this.dlbSMSTemplateType;
            this.c.Location = new System.Drawing.Point(0, 215);
            this.c.Name = "c";
            this.c.Size = new System.Drawing.Size(414, 24);
            this.c.Text = "Template type";
            this.c.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.memoExMergeTextSms;
            this.layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem15.CustomizationFormText = "SMS Text Preview";
            this.layoutControlItem15.Location = new System.Drawing.Point(424, 215);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(359, 242);
            this.layoutControlItem15.Text = "Merge Text";
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.lblNumberOfMessages;
            this.layoutControlItem13.Location = new System.Drawing.Point(793, 354);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(67, 17);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(343, 103);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            this.layoutControlItem13.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // splitterItem4
            // 
            this.splitterItem4.AllowHotTrack = true;
            this.splitterItem4.Location = new System.Drawing.Point(0, 487);
            this.splitterItem4.Name = "splitterItem4";
            this.splitterItem4.Size = new System.Drawing.Size(976, 10);
            // 
            // splitterItem5
            // 
            this.splitterItem5.AllowHotTrack = true;
            this.splitterItem5.Location = new System.Drawing.Point(783, 215);
            this.splitterItem5.Name = "splitterItem5";
            this.splitterItem5.Size = new System.Drawing.Size(10, 242);
            // 
            // splitterItem6
            // 
            this.splitterItem6.AllowHotTrack = true;
            this.splitterItem6.Location = new System.Drawing.Point(414, 215);
            this.splitterItem6.Name = "splitterItem6";
            this.splitterItem6.Size = new System.Drawing.Size(10, 242);
            // 
            // nxWebBrowser
            // 
            this.nxWebBrowser.AllowExternalDrop = true;
            this.nxWebBrowser.CreationProperties = null;
            this.nxWebBrowser.DefaultBackgroundColor = System.Drawing.Color.White;
            this.nxWebBrowser.Location = new System.Drawing.Point(310, 226);
            this.nxWebBrowser.Name = "nxWebBrowser";
            this.nxWebBrowser.Size = new System.Drawing.Size(843, 275);
            this.nxWebBrowser.TabIndex = 22;
            this.nxWebBrowser.ZoomFactor = 1D;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.nxWebBrowser;
            this.layoutControlItem1.Location = new System.Drawing.Point(289, 178);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(847, 279);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // EmailerAndTextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1174, 562);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EmailerAndTextForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(784, 400);
            this.Name = "EmailerAndTextForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Emailer and Text Messenger";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlbSMSTemplateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSMSRecipients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSMSRecipients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSMSMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmailRecipients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmailRecipients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExSmsText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxEmailTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxSmsTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExMergeTextSms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExMergeTextEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbEmailTemplateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEmails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTextPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nxWebBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public class SendSMSSelection
        {
            public int ID { get; set; }
            public string Description { get; set; }
            public string PersonName { get; set; }
            public string PhoneNumber { get; set; }
            public bool Checked { get; set; }
            public string SendResult { get; set; }
        }

        public class SendEmailSelection
        {
            public int ID { get; set; }
            public string Description { get; set; }
            public string PersonName { get; set; }
            public string EmailAddress { get; set; }
            public bool Checked { get; set; }
            public string SendResult { get; set; }
        }
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ListBoxControl listBoxEmailTemplates;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnSend;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.LabelControl txtEmailNote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.DropDownButton btnPrint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEmails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.ListBoxControl listBoxSmsTemplates;
        private UiControls.MemoEx memoExSmsText;
        private DevExpress.XtraEditors.SimpleButton btnSendSmsText;
        private DevExpress.XtraEditors.SimpleButton btnClose1;
        private UiControls.GridEx grdEmailRecipients;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEmail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private UiControls.GridEx grdSMSRecipients;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSMSMessage;
        private System.Windows.Forms.BindingSource bsSMSRecipients;
        private System.Windows.Forms.BindingSource bsEmailRecipients;
        private UiControls.DropListEx dlbSMSTemplateType;
        private DevExpress.XtraEditors.LabelControl lblNumberOfMessages;
        private UiControls.MemoEx memoExMergeTextSms;
        private UiControls.MemoEx memoExMergeTextEmail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.SplitterItem splitterItem7;
        private UiControls.DropListEx dlbEmailTemplateType;
        private DevExpress.XtraLayout.LayoutControlItem c1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSms;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTextPreview;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
        private DevExpress.XtraLayout.LayoutControlItem c;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.SplitterItem splitterItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem5;
        private DevExpress.XtraLayout.SplitterItem splitterItem6;
        private DevExpress.XtraEditors.SimpleButton btnRefreshEmail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private WelraRix.App.Components.NxWebBrowser nxWebBrowser;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
