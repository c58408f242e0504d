/*
 * Shows a modal list of the people on one flight, grouped by their Grouping value, and lets the
 * user set each person's delivery result. The caller passes a flight key to ShowAsDialogue. The
 * Shown handler then loads the aviation settings, adds one radio-button column per result word,
 * and only after that fetches and binds the people. Each edit commits at once and is sent to the
 * server one row at a time through the shared AviationAPI. The All DNJ button sends "DNJ" for
 * everyone and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;
using WelraRix.Server.Database.Settings;

namespace WelraRix.App.Forms.Aviation
{
    /// <summary>
    /// Plain data holder that pairs a product code and a grouping label with a colour.
    /// </summary>
    public class ProdBookingColourAlloc
    {
        public string ProdCode { get; set; }
        public string Grouping { get; set; }
        public Color Color { get; set; }


    }
    public class ProductDeliveryStatusForm : WelraRix.App.Forms.Shell.NxForm
    {
        /// <summary>
        /// Holds 0 until ShowAsDialogue sets it, so the form must be opened through that method for
        /// the Shown handler to load the right flight.
        /// </summary>
        private int _Fk_Flight;
        /// <summary>
        /// Built per form instance on the session's HTTP client; every server read and write in
        /// this form goes through it.
        /// </summary>
        private readonly AviationAPI _AviationAPI = new AviationAPI(App_Session.HttpClientApi);
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl PeopleGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView PeopleGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_TourBookGuide;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colCertsRequired;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliveryStatusE;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliveryStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colOptions;
        private DevExpress.XtraGrid.Columns.GridColumn colGrouping;
        private DevExpress.XtraEditors.SimpleButton AllDnjButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        public ProductDeliveryStatusForm()
        {
            this.InitializeComponent();
            this.Shown += FlightDeliveryForm_Shown;
            this.PeopleGridView.RowCellStyle += PeopleGridView_RowCellStyle;
            this.PeopleGridView.CellValueChanged += PeopleGridView_CellValueChanged;
        }

      

        /// <summary>
        /// Fires for any edited cell, not only the result columns, and sends the whole row's
        /// current DeliveryResult to the server; nothing here waits for or checks the save before
        /// the next edit.
        /// </summary>
        private async void PeopleGridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The cast uses as, so a handle that yields no PersonFlight gives null and nothing is
            // sent.
            PersonFlight personFlight = PeopleGridView.GetRow(e.RowHandle) as PersonFlight;
            if (personFlight != null)
            {
                // The request carries only the config key and the row's current DeliveryResult,
                // which by this point holds the edited value.
                var deliveryStatus = new DeliveryStatus { Fk_FlightConfig = personFlight.Fk_FlightConfig, DeliveryResult = personFlight.DeliveryResult};
                await _AviationAPI.Put_DeliveryStatus(deliveryStatus);
            }   
        }

        private void PeopleGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Group rows have negative handles and no PersonFlight behind them, so only data rows
            // are styled.
            if (e.RowHandle >= 0)
            {
                PersonFlight personFlight = view.GetRow(e.RowHandle) as PersonFlight;
                // Non-guide rows get bold name and options so customers stand out from staff.
                if (!personFlight.IsGuide)
                {
                    if (e.Column == colPersonName || e.Column == colOptions)
                    {
                        // Derives a bold font from the cell's existing font, so its family and
                        // size are kept.
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the flight key before ShowDialog because the Shown handler reads it to load the
        /// passengers.
        /// </summary>
        public void ShowAsDialogue(int fk_Flight)
        {
            _Fk_Flight = fk_Flight;
            StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks the caller until the dialog closes, either through the Close
            // button's OK result or through All DNJ.
            ShowDialog(App.Forms.MdiParent);
        }
        private async void FlightDeliveryForm_Shown(object sender, EventArgs e)
        {
            // Result columns are added at runtime from the comma-separated DeliveryResultList
            // setting, one per entry, so the grid layout depends on that setting and is only known
            // once the dialog is shown.
            Settings_Aviation settings_Aviation = await _AviationAPI.Get_Settings();
            var words = settings_Aviation.DeliveryResultList.SplitCsv(false);
            foreach (var word in words)
            {
                // Every dynamic column binds to the same DeliveryResult field. Each radio group
                // holds a single item whose value is the word, so a cell shows as selected only
                // when DeliveryResult equals that column's word. For example, the list "OK,DNJ"
                // gives two columns, and clicking the DNJ cell sets the field to "DNJ", which
                // clears the OK cell.
                var col = new DevExpress.XtraGrid.Columns.GridColumn()
                {
                    Caption = word,
                    FieldName = "DeliveryResult",
                    Name = $"col_DeliveryStatus_{word}",
                    Visible = true,
                    Width = 80,
                    ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup()
                };
                (col.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup).Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(word, ""));
                ((DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup)col.ColumnEdit).Modified += new EventHandler(RadioGroup_Modified);

                this.PeopleGridView.Columns.Add(col);
            }

            // Columns are built before the data is bound, so the dynamic columns exist when the
            // rows first render.
            var peopleFlight = await _AviationAPI.Get_PeopleFlight(_Fk_Flight);
            // AllDnjButton_Click casts this back to List<PersonFlight> and returns early if the
            // cast fails.
            PeopleGrid.DataSource = peopleFlight;
        }

        private void RadioGroup_Modified(object sender, EventArgs e)
        {
            // Pushes the editor value into the row, which raises CellValueChanged and triggers the
            // server save for that row.
            PeopleGridView.PostEditor();  
        }

        private async void AllDnjButton_Click(object sender, EventArgs e)
        {
            // Does nothing until Shown has bound the List<PersonFlight>; the loop sends one
            // request per person, in order, awaiting each.
            var people = PeopleGrid.DataSource as List<PersonFlight>;
            if (people == null) return;
            // The using block ensures the wrapper's disposal runs even if one of the awaited
            // requests throws partway through the list.
            using (new HourGlassII())
            {
                foreach (PersonFlight personFlight in people)
                {
                    // Only the server is updated here. The bound rows keep their old
                    // DeliveryResult, but the dialog closes straight afterwards.
                    DeliveryStatus deliveryStatus = new DeliveryStatus { Fk_FlightConfig = personFlight.Fk_FlightConfig, DeliveryResult = "DNJ" };
                    await _AviationAPI.Put_DeliveryStatus(deliveryStatus);
                }
                // Setting DialogResult closes the modal dialog once every person has been sent as
                // DNJ.
                DialogResult = DialogResult.OK;
            }

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is grouped by colGrouping (GroupCount 1, sorted ascending, groups expanded
        /// automatically). btnSave carries DialogResult OK, so it closes the dialog without making
        /// a save call of its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelraRix.App.Forms.Aviation.ProductDeliveryStatusForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.AllDnjButton = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.PeopleGrid = new DevExpress.XtraGrid.GridControl();
            this.PeopleGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFk_TourBookGuide = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCertsRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliveryStatusE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliveryStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrouping = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PeopleGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PeopleGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.AllDnjButton);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.PeopleGrid);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2988, 195, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(877, 450);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // AllDnjButton
            // 
            this.AllDnjButton.Location = new System.Drawing.Point(12, 406);
            this.AllDnjButton.Name = "AllDnjButton";
            this.AllDnjButton.Size = new System.Drawing.Size(76, 32);
            this.AllDnjButton.StyleController = this.layoutControl1;
            this.AllDnjButton.TabIndex = 14;
            this.AllDnjButton.Text = "All DNJ";
            this.AllDnjButton.Click += new System.EventHandler(this.AllDnjButton_Click);
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.btnSave.Location = new System.Drawing.Point(789, 406);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 32);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Close";
            // 
            // PeopleGrid
            // 
            this.PeopleGrid.Location = new System.Drawing.Point(12, 12);
            this.PeopleGrid.MainView = this.PeopleGridView;
            this.PeopleGrid.Name = "PeopleGrid";
            this.PeopleGrid.Size = new System.Drawing.Size(853, 390);
            this.PeopleGrid.TabIndex = 4;
            this.PeopleGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.PeopleGridView});
            // 
            // PeopleGridView
            // 
            this.PeopleGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_TourBookGuide,
            this.colPersonName,
            this.colCertsRequired,
            this.colDeliveryStatusE,
            this.colDeliveryStatus,
            this.colOptions,
            this.colGrouping});
            this.PeopleGridView.GridControl = this.PeopleGrid;
            this.PeopleGridView.GroupCount = 1;
            this.PeopleGridView.Name = "PeopleGridView";
            this.PeopleGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.PeopleGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.PeopleGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.PeopleGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.PeopleGridView.OptionsView.ShowGroupPanel = false;
            this.PeopleGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.PeopleGridView.OptionsView.ShowIndicator = false;
            this.PeopleGridView.RowHeight = 25;
            this.PeopleGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGrouping, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colFk_TourBookGuide
            // 
            this.colFk_TourBookGuide.FieldName = "Fk_TourBookGuide";
            this.colFk_TourBookGuide.Name = "colFk_TourBookGuide";
            this.colFk_TourBookGuide.OptionsColumn.AllowEdit = false;
            this.colFk_TourBookGuide.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colPersonName
            // 
            this.colPersonName.Caption = "Person";
            this.colPersonName.FieldName = "PersonName";
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.OptionsColumn.AllowEdit = false;
            this.colPersonName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colPersonName.Visible = true;
            this.colPersonName.VisibleIndex = 0;
            this.colPersonName.Width = 233;
            // 
            // colCertsRequired
            // 
            this.colCertsRequired.Caption = "Certificates";
            this.colCertsRequired.FieldName = "CertsRequired";
            this.colCertsRequired.Name = "colCertsRequired";
            this.colCertsRequired.OptionsColumn.AllowEdit = false;
            this.colCertsRequired.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colCertsRequired.Visible = true;
            this.colCertsRequired.VisibleIndex = 2;
            this.colCertsRequired.Width = 383;
            // 
            // colDeliveryStatusE
            // 
            this.colDeliveryStatusE.Caption = "Delivery status";
            this.colDeliveryStatusE.FieldName = "DeliveryStatusE";
            this.colDeliveryStatusE.Name = "colDeliveryStatusE";
            this.colDeliveryStatusE.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDeliveryStatusE.Width = 394;
            // 
            // colDeliveryStatus
            // 
            this.colDeliveryStatus.FieldName = "DeliveryStatus";
            this.colDeliveryStatus.Name = "colDeliveryStatus";
            this.colDeliveryStatus.OptionsColumn.AllowEdit = false;
            this.colDeliveryStatus.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colOptions
            // 
            this.colOptions.Caption = "Options";
            this.colOptions.FieldName = "Options";
            this.colOptions.Name = "colOptions";
            this.colOptions.OptionsColumn.AllowEdit = false;
            this.colOptions.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colOptions.Visible = true;
            this.colOptions.VisibleIndex = 1;
            this.colOptions.Width = 235;
            // 
            // colGrouping
            // 
            this.colGrouping.Caption = "Group";
            this.colGrouping.FieldName = "Grouping";
            this.colGrouping.Name = "colGrouping";
            this.colGrouping.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colGrouping.Visible = true;
            this.colGrouping.VisibleIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(877, 450);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.PeopleGrid;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(857, 394);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnSave;
            this.layoutControlItem3.Location = new System.Drawing.Point(777, 394);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(80, 394);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(697, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.AllDnjButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 394);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(80, 36);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // ProductDeliveryStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(877, 450);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ProductDeliveryStatusForm.IconOptions.Icon")));
            this.Name = "ProductDeliveryStatusForm";
            this.Text = "Product delivery status";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PeopleGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PeopleGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
