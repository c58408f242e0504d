/*
 * Popup that lists locker groups in a grid with a Select hyperlink column. On load it fetches the
 * groups through LockerAPI, sorts them by name, binds them to the BindingSource behind the grid,
 * and only then starts listening for row clicks.
 */
using WelraRix.App.Session;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.ThirdParty
{
    public class popChooseLocker : Components.PopupForm2
    {
        DevExpress.XtraGrid.Columns.GridColumn _SelectColumn = null;
        public popChooseLocker()
        {
            InitializeComponent();

            // This must follow InitializeComponent, because the grid has to exist. The returned
            // column is kept so the click handler can recognise hits on it.
            _SelectColumn = GridLockerGroups._AddHyperlinkColumn("Select", 100);
        }

        /// <summary>
        /// Built when the form is constructed, using App_Session.HttpClientApi as it stands at that
        /// moment.
        /// </summary>
        InternalAPI.LockerAPI _LockerAPI = new InternalAPI.LockerAPI(App_Session.HttpClientApi);
        /// <summary>
        /// The click handler is attached only after the data is bound, so clicks made while the
        /// request is pending are not handled.
        /// </summary>
        private async void popChooseLocker_Load(object sender, EventArgs e)
        {
            var response = await _LockerAPI.Get_LockerGroups();

            BsLockerGroups.DataSource = response.OrderBy(p => p.LockerGroupName).ToList();

            GridLockerGroups._RowColumnHit += GridLockerGroups__RowColumnHit;
        }

        private void GridLockerGroups__RowColumnHit(object rowObj, DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo)
        {
            if (hitInfo.Column == _SelectColumn)
            {
                _ = BsLockerGroups.Current;
            }
        }


        #region Windows Form Designer generated code

        /**
        * Required designer variable.
        */
        private System.ComponentModel.IContainer components = null;

        /**
        * Clean up any resources being used.
        */
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /**
         * Required method for Designer support - do not modify
         * the contents of this method with the code editor.
         */
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(popChooseLocker));
            this.GridLockerGroups = new WelraRix.App.UiControls.GridEx();
            this.BsLockerGroups = new System.Windows.Forms.BindingSource(this.components);
            this.GridViewLockerGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLockerGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLockerGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThirdPartyAuthRecordId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumAvailableLockers = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_ErrNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_Message = new DevExpress.XtraGrid.Columns.GridColumn();            
            this.colHasError = new DevExpress.XtraGrid.Columns.GridColumn();            
            ((System.ComponentModel.ISupportInitialize)(this.GridLockerGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsLockerGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewLockerGroups)).BeginInit();
            this.SuspendLayout();
            // 
            // GridLockerGroups
            // 
            this.GridLockerGroups._AllowColorOverride = false;
            this.GridLockerGroups._AllowDelete = false;
            this.GridLockerGroups._AllowFillSelected = false;
            this.GridLockerGroups._AllowMerge = false;
            this.GridLockerGroups._CheckBoxSelectorFieldName = "";
            this.GridLockerGroups._Editable = true;
            this.GridLockerGroups._EditableWhite = true;
            this.GridLockerGroups._HideGroupCaptionHeader = null;
            this.GridLockerGroups._HightlightEditableColumns = false;
            this.GridLockerGroups._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.GridLockerGroups._IncludeGroupRowsInMultiSelect = true;
            this.GridLockerGroups._ShowExpandButton = false;
            this.GridLockerGroups._SummariesInGroupingRow = false;
            this.GridLockerGroups._ViewExpanded = false;
            this.GridLockerGroups.DataSource = this.BsLockerGroups;
            this.GridLockerGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLockerGroups.HighlightIfFocused = false;
            this.GridLockerGroups.Location = new System.Drawing.Point(7, 7);
            this.GridLockerGroups.MainView = this.GridViewLockerGroups;
            this.GridLockerGroups.Name = "GridLockerGroups";
            this.GridLockerGroups.Size = new System.Drawing.Size(487, 377);
            this.GridLockerGroups.TabIndex = 0;
            this.GridLockerGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewLockerGroups});
            // 
            // BsLockerGroups
            // 
            this.BsLockerGroups.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.LockerBO.GroupInfo);
            // 
            // GridViewLockerGroups
            // 
            this.GridViewLockerGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLockerGroupId,
            this.colLockerGroupName,
            this.colThirdPartyAuthRecordId,
            this.colNumAvailableLockers,
            this.col_ErrNum,
            this.col_Message,
            this.colHasError,            
            });
            this.GridViewLockerGroups.GridControl = this.GridLockerGroups;
            this.GridViewLockerGroups.Name = "GridViewLockerGroups";
            this.GridViewLockerGroups.OptionsView.ShowGroupPanel = false;
            this.GridViewLockerGroups.OptionsView.ShowIndicator = false;
            this.GridViewLockerGroups.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.GridViewLockerGroups.RowHeight = 30;
            // 
            // colLockerGroupId
            // 
            this.colLockerGroupId.FieldName = "LockerGroupId";
            this.colLockerGroupId.Name = "colLockerGroupId";
            // 
            // colLockerGroupName
            // 
            this.colLockerGroupName.Caption = "Locker group";
            this.colLockerGroupName.FieldName = "LockerGroupName";
            this.colLockerGroupName.Name = "colLockerGroupName";
            this.colLockerGroupName.Visible = true;
            this.colLockerGroupName.VisibleIndex = 0;
            this.colLockerGroupName.Width = 242;
            // 
            // colThirdPartyAuthRecordId
            // 
            this.colThirdPartyAuthRecordId.FieldName = "ThirdPartyAuthRecordId";
            this.colThirdPartyAuthRecordId.Name = "colThirdPartyAuthRecordId";
            // 
            // colNumAvailableLockers
            // 
            this.colNumAvailableLockers.AppearanceCell.Options.UseTextOptions = true;
            this.colNumAvailableLockers.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNumAvailableLockers.AppearanceHeader.Options.UseTextOptions = true;
            this.colNumAvailableLockers.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNumAvailableLockers.Caption = "Available";
            this.colNumAvailableLockers.FieldName = "NumAvailableLockers";
            this.colNumAvailableLockers.Name = "colNumAvailableLockers";            
            this.colNumAvailableLockers.Visible = true;
            this.colNumAvailableLockers.VisibleIndex = 1;
            this.colNumAvailableLockers.Width = 50;
            // 
            // col_ErrNum
            // 
            this.col_ErrNum.FieldName = "_ErrNum";
            this.col_ErrNum.Name = "col_ErrNum";
            // 
            // col_Message
            // 
            this.col_Message.FieldName = "_Message";
            this.col_Message.Name = "col_Message";
            // 
            // colHasError
            // 
            this.colHasError.FieldName = "HasError";
            this.colHasError.Name = "colHasError";
            this.colHasError.OptionsColumn.ReadOnly = true;
            // 
            // popChooseLocker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 391);
            this.Controls.Add(this.GridLockerGroups);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("popChooseLocker.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.Name = "popChooseLocker";
            this.Padding = new System.Windows.Forms.Padding(7);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Choose locker";
            this.Load += new System.EventHandler(this.popChooseLocker_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridLockerGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsLockerGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewLockerGroups)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// In the designer setup, only the group name and available-count columns are visible. The
        /// others are bound but hidden.
        /// </summary>
        private UiControls.GridEx GridLockerGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewLockerGroups;
        private System.Windows.Forms.BindingSource BsLockerGroups;
        private DevExpress.XtraGrid.Columns.GridColumn colLockerGroupId;
        private DevExpress.XtraGrid.Columns.GridColumn colLockerGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colThirdPartyAuthRecordId;
        private DevExpress.XtraGrid.Columns.GridColumn colNumAvailableLockers;
        private DevExpress.XtraGrid.Columns.GridColumn col_ErrNum;
        private DevExpress.XtraGrid.Columns.GridColumn col_Message;
        private DevExpress.XtraGrid.Columns.GridColumn colHasError;
    }
}
