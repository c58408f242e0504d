namespace WelraRix.App.Forms.Operations
{
	partial class CheckinManagerForm2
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
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.grdServiceRes = new WelraRix.App.UiControls.GridEx();
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colServiceResAvailID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colResourceID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colManager = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCheckinNum = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colActivityCount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdResAvailNote = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colServiceName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDeliveredDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.treeUnlinked = new DevExpress.XtraTreeList.TreeList();
			this.treeColName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeColNote = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.btnCreateService = new System.Windows.Forms.Button();
			this.dteWorkingDate = new WelraRix.App.UiControls.DateEx();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdServiceRes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treeUnlinked)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteWorkingDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteWorkingDate.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 10;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableLayoutPanel1.Controls.Add(this.btnRefresh, 9, 0);
			this.tableLayoutPanel1.Controls.Add(this.grdServiceRes, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.treeUnlinked, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnCreateService, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.dteWorkingDate, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1026, 544);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnRefresh.Location = new System.Drawing.Point(934, 8);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(84, 24);
			this.btnRefresh.TabIndex = 2;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// grdServiceRes
			// 
			this.grdServiceRes._AllowDelete = false;
			this.grdServiceRes._AllowFillSelected = true;
			this.grdServiceRes._AllowMerge = true;
			this.grdServiceRes._Editable = true;
			this.grdServiceRes._EditableWhite = true;
			this.grdServiceRes._HideGroupCaptionHeader = null;
			this.grdServiceRes._HightlightEditableColumns = false;
			this.grdServiceRes._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
			this.grdServiceRes._IncludeGroupRowsInMultiSelect = true;
			this.grdServiceRes._ShowExpandButton = false;
			this.grdServiceRes._SummariesInGroupingRow = false;
			this.grdServiceRes._ViewExpanded = false;
			this.grdServiceRes.AllowDrop = true;
			this.tableLayoutPanel1.SetColumnSpan(this.grdServiceRes, 7);
			this.grdServiceRes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdServiceRes.HighlightIfFocused = false;
			this.grdServiceRes.Location = new System.Drawing.Point(288, 38);
			this.grdServiceRes.MainView = this.gridView2;
			this.grdServiceRes.Name = "grdServiceRes";
			this.grdServiceRes.Size = new System.Drawing.Size(730, 458);
			this.grdServiceRes.TabIndex = 1;
			this.grdServiceRes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
			// 
			// gridView2
			// 
			this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colServiceResAvailID,
            this.colResourceID,
            this.colManager,
            this.colTime,
            this.colCheckinNum,
            this.colActivityCount,
            this.colStatus,
            this.grdResAvailNote,
            this.colServiceName,
            this.colDeliveredDateTime});
			this.gridView2.GridControl = this.grdServiceRes;
			this.gridView2.GroupCount = 1;
			this.gridView2.Name = "gridView2";
			this.gridView2.OptionsBehavior.AutoExpandAllGroups = true;
			this.gridView2.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colStatus, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// colServiceResAvailID
			// 
			this.colServiceResAvailID.Caption = "ResAvailID";
			this.colServiceResAvailID.FieldName = "ServiceResAvailID";
			this.colServiceResAvailID.Name = "colServiceResAvailID";
			this.colServiceResAvailID.Width = 81;
			// 
			// colResourceID
			// 
			this.colResourceID.Caption = "Resource";
			this.colResourceID.FieldName = "ServiceResourceID";
			this.colResourceID.Name = "colResourceID";
			this.colResourceID.Visible = true;
			this.colResourceID.VisibleIndex = 4;
			this.colResourceID.Width = 86;
			// 
			// colManager
			// 
			this.colManager.Caption = "Manager";
			this.colManager.FieldName = "ResourceManager";
			this.colManager.Name = "colManager";
			this.colManager.Visible = true;
			this.colManager.VisibleIndex = 5;
			this.colManager.Width = 105;
			// 
			// colTime
			// 
			this.colTime.AppearanceCell.Options.UseTextOptions = true;
			this.colTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colTime.Caption = "Checkin time";
			this.colTime.DisplayFormat.FormatString = "t";
			this.colTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colTime.FieldName = "StartDateTime";
			this.colTime.Name = "colTime";
			this.colTime.Visible = true;
			this.colTime.VisibleIndex = 3;
			this.colTime.Width = 85;
			// 
			// colCheckinNum
			// 
			this.colCheckinNum.AppearanceCell.Options.UseTextOptions = true;
			this.colCheckinNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCheckinNum.Caption = "Checkin #";
			this.colCheckinNum.FieldName = "CheckinNum";
			this.colCheckinNum.Name = "colCheckinNum";
			this.colCheckinNum.Visible = true;
			this.colCheckinNum.VisibleIndex = 0;
			this.colCheckinNum.Width = 65;
			// 
			// colActivityCount
			// 
			this.colActivityCount.AppearanceCell.Options.UseTextOptions = true;
			this.colActivityCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colActivityCount.Caption = " ";
			this.colActivityCount.FieldName = "ActivityCount";
			this.colActivityCount.Name = "colActivityCount";
			this.colActivityCount.Visible = true;
			this.colActivityCount.VisibleIndex = 7;
			this.colActivityCount.Width = 66;
			// 
			// colStatus
			// 
			this.colStatus.Caption = "Status";
			this.colStatus.FieldName = "DeliveryCaption";
			this.colStatus.Name = "colStatus";
			// 
			// grdResAvailNote
			// 
			this.grdResAvailNote.Caption = "Ref";
			this.grdResAvailNote.FieldName = "Note";
			this.grdResAvailNote.Name = "grdResAvailNote";
			this.grdResAvailNote.Visible = true;
			this.grdResAvailNote.VisibleIndex = 2;
			this.grdResAvailNote.Width = 103;
			// 
			// colServiceName
			// 
			this.colServiceName.Caption = "Service";
			this.colServiceName.FieldName = "ServiceName";
			this.colServiceName.Name = "colServiceName";
			this.colServiceName.Visible = true;
			this.colServiceName.VisibleIndex = 1;
			this.colServiceName.Width = 104;
			// 
			// colDeliveredDateTime
			// 
			this.colDeliveredDateTime.AppearanceCell.Options.UseTextOptions = true;
			this.colDeliveredDateTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colDeliveredDateTime.Caption = "Delivered time";
			this.colDeliveredDateTime.DisplayFormat.FormatString = "t";
			this.colDeliveredDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colDeliveredDateTime.FieldName = "DeliveredDateTime";
			this.colDeliveredDateTime.Name = "colDeliveredDateTime";
			this.colDeliveredDateTime.Visible = true;
			this.colDeliveredDateTime.VisibleIndex = 6;
			this.colDeliveredDateTime.Width = 98;
			// 
			// treeUnlinked
			// 
			this.treeUnlinked.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColName,
            this.treeColNote});
			this.tableLayoutPanel1.SetColumnSpan(this.treeUnlinked, 3);
			this.treeUnlinked.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeUnlinked.Location = new System.Drawing.Point(8, 38);
			this.treeUnlinked.Name = "treeUnlinked";
			this.treeUnlinked.OptionsBehavior.Editable = false;
			this.treeUnlinked.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
			this.treeUnlinked.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
			this.treeUnlinked.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
			this.treeUnlinked.OptionsView.ShowColumns = false;
			this.treeUnlinked.OptionsView.ShowHorzLines = false;
			this.treeUnlinked.OptionsView.ShowIndicator = false;
			this.treeUnlinked.OptionsView.ShowPreview = true;
			this.treeUnlinked.OptionsView.ShowRoot = false;
			this.treeUnlinked.Padding = new System.Windows.Forms.Padding(5);
			this.treeUnlinked.Size = new System.Drawing.Size(274, 458);
			this.treeUnlinked.TabIndex = 5;
			// 
			// treeColName
			// 
			this.treeColName.Caption = "treeListColumn1";
			this.treeColName.FieldName = "Name";
			this.treeColName.MinWidth = 34;
			this.treeColName.Name = "treeColName";
			this.treeColName.Visible = true;
			this.treeColName.VisibleIndex = 0;
			// 
			// treeColNote
			// 
			this.treeColNote.Caption = "treeListColumn1";
			this.treeColNote.FieldName = "treeListColumn1";
			this.treeColNote.Name = "treeColNote";
			this.treeColNote.Visible = true;
			this.treeColNote.VisibleIndex = 1;
			// 
			// btnCreateService
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.btnCreateService, 2);
			this.btnCreateService.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnCreateService.Location = new System.Drawing.Point(288, 502);
			this.btnCreateService.Name = "btnCreateService";
			this.btnCreateService.Size = new System.Drawing.Size(174, 34);
			this.btnCreateService.TabIndex = 3;
			this.btnCreateService.Text = "Add to queue";
			this.btnCreateService.UseVisualStyleBackColor = true;
			this.btnCreateService.Click += new System.EventHandler(this.btnCreateService_Click);
			// 
			// dteWorkingDate
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.dteWorkingDate, 2);
			this.dteWorkingDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dteWorkingDate.EditValue = null;
			this.dteWorkingDate.HighlightIfFocused = true;
			this.dteWorkingDate.Location = new System.Drawing.Point(108, 8);
			this.dteWorkingDate.Name = "dteWorkingDate";
			this.dteWorkingDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteWorkingDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dteWorkingDate.Properties.DisplayFormat.FormatString = "ddd  d MMM yyyy";
			this.dteWorkingDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dteWorkingDate.SetInvalidAndNullToToday = false;
			this.dteWorkingDate.Size = new System.Drawing.Size(174, 20);
			this.dteWorkingDate.TabIndex = 6;
			// 
			// labelControl1
			// 
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl1.Location = new System.Drawing.Point(8, 8);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(94, 24);
			this.labelControl1.TabIndex = 7;
			this.labelControl1.Text = "Date";
			// 
			// CheckinManagerForm2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1026, 544);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "CheckinManagerForm2";
			this.Text = "CheckinManagerForm2";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdServiceRes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treeUnlinked)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteWorkingDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteWorkingDate.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private WelraRix.App.UiControls.GridEx grdServiceRes;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button btnCreateService;
		private DevExpress.XtraGrid.Columns.GridColumn colServiceResAvailID;
		private DevExpress.XtraGrid.Columns.GridColumn colResourceID;
		private DevExpress.XtraGrid.Columns.GridColumn colManager;
		private DevExpress.XtraGrid.Columns.GridColumn colTime;
		private DevExpress.XtraGrid.Columns.GridColumn colStatus;
		private DevExpress.XtraGrid.Columns.GridColumn colCheckinNum;
		private DevExpress.XtraGrid.Columns.GridColumn colActivityCount;
		private DevExpress.XtraGrid.Columns.GridColumn grdResAvailNote;
		private DevExpress.XtraTreeList.TreeList treeUnlinked;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeColName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeColNote;
		private WelraRix.App.UiControls.DateEx dteWorkingDate;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraGrid.Columns.GridColumn colServiceName;
		private DevExpress.XtraGrid.Columns.GridColumn colDeliveredDateTime;
	}
}
