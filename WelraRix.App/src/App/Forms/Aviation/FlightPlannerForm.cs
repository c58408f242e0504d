/*
 * Plans flights for a working date at a chosen manifest location, using DevExpress grids for the
 * flight list, each flight's seat layout, unallocated passenger groups and working staff. Every
 * server read and write goes through one AviationAPI client. Changing the location or date first
 * enables or disables the location-dependent buttons and then reloads data. Grid handlers colour
 * and shape the seat grid from its rows and the focused cell. Edits (flight setup, staff on a
 * seat) are written to the server, and the affected grid is then refreshed from the server's
 * reply.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using WelraRix.DTO.Public;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;
using DevExpress.XtraGrid.Columns;
using WelraRix.DTO.Director;
using WelraRix.Utility;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.VisualEffects;
using WelraRix.Base.Extensions;
using DevExpress.XtraGrid.Views.Base;
using System.Diagnostics;
using Newtonsoft.Json;
using static WelraRix.App.Forms.Aviation.popSetupFlight;
using WelraRix.App.Helpers;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns.Operations;
using WelraRix.App.UiControls;
using WelraRix.SignalR;
using DevExpress.Utils;

namespace WelraRix.App.Forms.Aviation
{
    public partial class FlightPlannerForm : WelraRix.App.Forms.Shell.NxForm
    {
        /// <summary>
        /// Built on the session's shared HttpClient; the handlers below all call the server through
        /// this one instance.
        /// </summary>
        private readonly InternalAPI.AviationAPI _AviationAPI = new InternalAPI.AviationAPI(WelraRix.App.Session.App_Session.HttpClientApi);
        private List<Aircraft> _AirCraft;
        private List<Staff> _Staff;
        private List<FlightConfig> _FlightConfigs;
        private List<ProdBookingColourAlloc> _ProdBookingColourAlloc = new List<ProdBookingColourAlloc>();
        private List<int> _StaffId_Used = new List<int>();
        private GridHelper_MouseHover _GridHelper_MouseHover;
        private FlightConfig _DragDropFlightConfig;
        private GridHelper_Hyperlink _GridHelper_Hyperlink;
        public SignalRClient _SignalRClient;
        private bool _SignalRconnecting;
        private bool _FlightInBalance = false;
        private bool _SignalRLoaded;

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DateEx WorkingDate;
        private GridEx FlightsGrid;
        private GridView FlightsGridView;
        private GridEx FlightConfigGrid;
        private GridView FlightConfigGridView;
        private GridEx UnAllocatedGrid;
        private GridView UnAllocatedGridView;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem4;
        private BindingSource UnAllocatedBS;
        private BindingSource FlightConfigBS;
        private BindingSource FlightsBS;
        private SimpleButton RefreshButton;
        private LayoutControlItem layoutControlItem5;
        private SimpleButton AddFlightButton;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem3;
        private BindingSource StaffBS;
        private GridEx StaffGrid;
        private GridView StaffGridView;
        private LayoutControlItem layoutControlItem12;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit;
        private LayoutControlItem layoutControlItem2;
        private GridColumn colL_Seat;
        private GridColumn colL_Name;
        private GridColumn colL_Detail;
        private GridColumn colL_Weigth;
        private GridColumn colR_Seat;
        private GridColumn colR_Name;
        private GridColumn colR_Detail;
        private GridColumn colR_Weigth;
        private GridColumn colFk_TourBooking;
        private GridColumn colFk_Flight1;
        private GridColumn colGrouping;
        private GridColumn colProdCode;
        private GridColumn colProdDateTime;
        private GridColumn colOptionCode;
        private GridColumn colPersonName;
        private GridColumn colWeight;
        private GridColumn colCertsRequired;
        private EmptySpaceItem FlightConfigCaption;
        private EmptySpaceItem emptySpaceItem6;
        private SimpleButton CogSummaryButton;
        private LayoutControlItem layoutControlItem8;
        private GridColumn colFk_Flight;
        private GridColumn colFk_Aircraft;
        private GridColumn colFlightNum;
        private GridColumn colCallSign;
        private GridColumn colPilot;
        private GridColumn colStatus;
        private GridColumn colTakeOffDateTime;
        private GridColumn colLandingDateTime;
        private GridColumn colNote;
        private RadioGroup FlightStatusRadioGroup;
        private LayoutControlItem layoutControlItem7;
        private RepositoryItemGridLookUpEdit FlightConfigGridLookUpEdit;
        private GridView repositoryItemGridLookUpEdit1View;
        private GridColumn colUnAllocatedSelect;
        private RepositoryItemButtonEdit colUnAllocatedSelectEditor;
        private GridColumn colEditFlight;
        private RepositoryItemButtonEdit FlightsGridViewEditFlightButton;
        private GridColumn colL_Remove;
        private RepositoryItemButtonEdit FlightConfigGridViewRemoveButton;
        private GridColumn colR_Remove;
        private GridColumn colFk_Staff;
        private GridColumn colUserCode1;
        private GridColumn colFullName1;
        private GridColumn colPublicName;
        private GridColumn colWeight2;
        private GridColumn colCertifications1;
        private GridColumn colNote1;
        private GridColumn colActivityCount;
        private BehaviorManager behaviorManager1;
        private DevExpress.Utils.DragDrop.DragDropEvents dragDropEvents1;
        private AdornerUIManager adornerUIManager1;
        private GridColumn colFk_Staff1;
        private GridColumn colUserCode;
        private GridColumn colFullName;
        private GridColumn colPublicName1;
        private GridColumn colWeight1;
        private GridColumn colCertifications;
        private GridColumn colNote2;
        private GridColumn colActivityCount1;
        private GridColumn colTandems;
        private GridColumn colHandyCams;
        private GridColumn colOutdoorCameras;
        private GridColumn colWeightCharges;
        private GridColumn colOther;
        private DropListEx LocationList;
        private LayoutControlItem layoutControlItem9;
        private SimpleButton StaffButton;
        private LayoutControlItem layoutControlItem10;
        private GridColumn colMaxFlight;
        private GridColumn colUnAllocNotes;
        private DevExpress.Utils.ToolTipController ToolTipController;
        private GridColumn colC_Seat;
        private GridColumn colC_Name;
        private GridColumn colC_Detail;
        private GridColumn colC_Remove;
        private GridColumn colC_Weight;
        private GridColumn FuelCol;
        private System.Windows.Forms.Timer Timer1;
        private TextEdit TxtFlightChange;
        private LayoutControlItem LayoutTxtFlightChange;

        public FlightPlannerForm()
        {
            // Must run first: every statement after it uses controls that the designer code
            // creates.
            InitializeComponent();

            // The flight-change text box starts hidden; only its layout item is hidden, so the
            // editor and its click handler still exist.
            LayoutTxtFlightChange.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // The date starts at today, so the first load covers the current day.
            WorkingDate.EditValue = DateTime.Today;
            // Loading is deferred to Shown, which fires after the form is first displayed, rather
            // than running inside the constructor.
            this.Shown += Form_Shown;
            HandleBehaviorDragDropEvents();

            TxtFlightChange.MouseClick += TxtFlightChange_MouseClick;

            // Each seat-grid column records its designer position in Tag, so the original order is
            // still known after columns are hidden (VisibleIndex -1) or moved.
            foreach (GridColumn c in FlightConfigGridView.Columns)
            {
                c.Tag = c.VisibleIndex;
            }

            // Shows the booking-number column of the unallocated grid as a link; clicks on it are
            // handled in UnAllocatedGridView_RowCellClick.
            _GridHelper_Hyperlink = new GridHelper_Hyperlink(UnAllocatedGrid, colFk_TourBooking);
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            // Loads the locations (the till's one selected), enumerations, aircraft, staff and
            // flights, then wires the grids; its Timer1 joins the hub through the SignalR client
            // (LoadSignalR), once.
            FunctionCalledOnceOnLoad();
        }
       
        /// <summary>
        /// Each FlightConfigRow holds up to three seat items (left, centre, right), and the column
        /// name picks one: a name containing "L_" maps to LH, "C_" to CR, "R_" to RH, checked in
        /// that order. The cell's item and the focused cell's item are found the same way, so cells
        /// of the focused item's group can be highlighted.
        /// </summary>
        private void FlightConfigGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            FlightConfigRow row;
            FlightConfig item = null;
            FlightConfig focusedItem = null;

            // Negative handles are group or special rows, which have no FlightConfigRow, so only
            // data rows are styled.
            if (e.RowHandle >= 0)
            {
                if (sender is GridView view)
                {
                    e.Appearance.ForeColor = Color.Black;

                    row = view.GetRow(e.RowHandle) as FlightConfigRow;

                    #region Get clicked item
                    if (e.Column.Name._Contains("L_") && row.LH_FlightConfig != null)
                    {
                        item = row.LH_FlightConfig;
                    }
                    else
                    {
                        if (e.Column.Name._Contains("C_") && row.CR_FlightConfig != null)
                        {
                            item = row.CR_FlightConfig;
                        }
                        else
                        {
                            if (e.Column.Name._Contains("R_") && row.RH_FlightConfig != null)
                            {
                                item = row.RH_FlightConfig;
                            }
                        }
                    }
                    #endregion

                    // The focused cell is read on every cell paint; FlightConfigGridView_MouseUp
                    // repaints the whole grid so this highlight follows the focus.
                    FlightConfigRow focusedRow = view.GetRow(view.FocusedRowHandle) as FlightConfigRow;

                    #region Get focused item
                    if (view.FocusedColumn.Name._Contains("L_") && focusedRow.LH_FlightConfig != null)
                    {
                        focusedItem = focusedRow.LH_FlightConfig;
                    }
                    else
                    {
                        if (view.FocusedColumn.Name._Contains("C_") && focusedRow.CR_FlightConfig != null)
                        {
                            focusedItem = focusedRow.CR_FlightConfig;
                        }
                        else
                        {
                            if (view.FocusedColumn.Name._Contains("R_") && focusedRow.RH_FlightConfig != null)
                            {
                                focusedItem = focusedRow.RH_FlightConfig;
                            }
                        }
                    }
                    #endregion

                    #region Apply formatting
                    // Seat-number columns get one fixed style and return before any item
                    // formatting, so they are never tinted by booking or group.
                    if (e.Column == colL_Seat || e.Column == colC_Seat || e.Column == colR_Seat)
                    {
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                        e.Appearance.BackColor = Color.DarkGray;
                        e.Appearance.ForeColor = Color.White;
                        return;
                    }

                    if (item != null)
                    {
                        // Pilot seats are black with white text, whatever their booking colour or
                        // group.
                        if (item.ItemUsage._Contains("pilot"))
                        {
                            e.Appearance.BackColor = Color.Black;
                            e.Appearance.ForeColor = Color.White;
                        }
                        else
                        {
                            // Passengers take their product-booking colour from ProdCode,
                            // ProdColour and Grouping.
                            Color color = GetProdBookingColor(item.ProdCode, item.ProdColour, item.Grouping);
                            e.Appearance.BackColor = color;

                            float saturation = color.GetSaturation();
                            float brigthness = color.GetBrightness();

                            //Making sure text on passenger is readable
                            if (e.Appearance.BackColor.GetSaturation() < 0.4)
                            {
                                e.Appearance.ForeColor = Color.White;
                            }

                            // Items with no staff member assigned are drawn bold, which sets them
                            // apart from staffed seats.
                            if (item.Fk_Staff == 0)
                            {
                                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                            }
                        }

                        // Highlight the focused item's group
                        if (focusedItem != null)
                        {
                            if (focusedItem.Grouping == item.Grouping)
                            {
                                e.Appearance.ForeColor = Color.White;
                            }
                        }
                    }
                    #endregion
                }

            }
        }

        private void FlightConfigGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Forces a full repaint so that CustomDrawCell reruns for every cell against the newly
            // focused cell.
            FlightConfigGridView.Invalidate();
        }

        private void UnAllocatedGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {



            GridView view = sender as GridView;
            // A click off a data row gives no PassengerGroup, and then nothing happens.
            PassengerGroup booking = view.GetRow(e.RowHandle) as PassengerGroup;
            if (booking != null)
            {
                // Only clicks on the booking-number column open the booking; clicks on other
                // columns do nothing here.
                if (e.Column == colFk_TourBooking)
                {
                    ShowBookingScreen(booking.Fk_TourBooking);
                }
            }


        }


        private void ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Tooltips are given only for the notes column of the unallocated grid; other cells
            // and controls get none from this handler.
            if (e.SelectedControl == UnAllocatedGrid)
            {
                GridView view = UnAllocatedGrid.FocusedView as GridView;

                // take mouse position by current view
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);

                // check when "cursor" is over cell row
                if (info.InRowCell && info.Column == colUnAllocNotes)
                {
                    string text = view.GetRowCellDisplayText(info.RowHandle, info.Column);

                    // take key =  row handle + row cell
                    string key = info.RowHandle.ToString() + " - " + info.Column;

                    e.Info = new ToolTipControlInfo(key, text);
                }
            }
        }

        private void FlightsGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the take-off column is changed; the value must be a DateTime for the cast to
            // work.
            if (e.Column == colTakeOffDateTime)
            {
                DateTime date = (DateTime)e.Value;
                // A time of exactly 00:00 shows as an empty cell; 00:30 or 09:00 shows normally.
                // Seconds are not checked.
                if (date.Hour == 0 && date.Minute == 0)
                {
                    e.DisplayText = "";
                }
            }
        }



        private void UnAllocatedGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            PassengerGroup grp = (sender as GridView).GetRow(e.RowHandle) as PassengerGroup;
            if (grp != null)
            {
                // Only the product-code cell is tinted, using the group's colour.
                if (e.Column == colProdCode)
                {
                    // Colour is converted to an int and read as packed 32-bit ARGB by
                    // Color.FromArgb; 0 keeps the grid's default background.
                    int colour = grp.Colour._Int();
                    if (colour != 0)
                    {
                        e.Appearance.BackColor = Color.FromArgb(colour);
                    }

                }
            }
        }

        private void RefreshButton_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click toggles master-detail mode on the unallocated grid; left clicks are
            // not handled here.
            if (e.Button == MouseButtons.Right)
            {
                UnAllocatedGridView.OptionsDetail.EnableMasterViewMode = !UnAllocatedGridView.OptionsDetail.EnableMasterViewMode;
            }
        }

        /// <summary>
        /// Shared by the location and date editors. Buttons are updated before the await, so they
        /// match the new location while the reload runs.
        /// </summary>
        private async void LocationDate_EditValueChanged(object sender, EventArgs e)
        {
            SetFormUsability();

            await RefreshData();
        }
        private void SetFormUsability()
        {
            ManifestLocation location = LocationList._Selected as ManifestLocation;
            // With no location chosen, or a location with a contact of 0, fkContact is 0 and the
            // location-dependent buttons are turned off.
            int fkContact = location?.Fk_Contact ?? 0;

            AddFlightButton.Enabled = fkContact > 0;
            StaffButton.Enabled = fkContact > 0;
            CogSummaryButton.Enabled = fkContact > 0;
        }

        /// <summary>
        /// Each activity's Action holds comma-separated codes, and each code adds one to a counter,
        /// matched without regard to case. For example, "TI,hcp,XYZ" adds one each to Tandems,
        /// HandyCams and Other. Counts are added to whatever the properties already hold (null
        /// counts as 0), so running this twice on the same objects doubles them.
        /// </summary>
        private void UpdateStaffStatistics(List<Staff> staff)
        {
            foreach (Staff item in staff)
            {
                foreach (StaffActivity activity in item.Activity)
                {
                    List<string> inputValues = activity.Action.SplitCsv();

                    foreach (string inputValue in inputValues)
                    {
                        switch (inputValue.ToUpper())
                        {
                            case "TI":
                                item.Tandems = (item.Tandems ?? 0) + 1;
                                break;
                            case "HCPV":
                            case "HCP":
                            case "HCUC":
                            case "HCAM":
                                item.HandyCams = (item.HandyCams ?? 0) + 1;
                                break;
                            case "OCR":
                                item.OutdoorCameras = (item.OutdoorCameras ?? 0) + 1;
                                break;
                            case "WC1":
                            case "WC2":
                            case "WC3":
                                item.WeightCharges = (item.WeightCharges ?? 0) + 1;
                                break;
                            default:
                                item.Other = (item.Other ?? 0) + 1;
                                break;
                        }
                    }
                }


                // The cast to int? makes Max return null for a staff member with no activity
                // instead of throwing. Flights 2, 5 and 3 give 5.
                item.MaxFlight = item.Activity.Max(p => (int?)p.FlightNum);
            }
        }

        private async Task RefreshStaff()
        {
            // The list is loaded for the working date's start and the selected location.
            _Staff = await _AviationAPI.Get_StaffWorking(WorkingDate.DateStart, ManifestLocationID());

            UpdateStaffStatistics(_Staff);

            // _Staff keeps everyone with their statistics, but the grid shows only staff marked
            // AtWork.
            StaffBS.DataSource = _Staff.Where(p => p.AtWork).ToList();
        }

        private void FlightConfigGridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Chooses the editor per cell: the remove button appears only where it applies.
            FlightConfigRow row = (sender as GridView).GetRow(e.RowHandle) as FlightConfigRow;

            if (row == null)
            {
                return;
            }

            // The remove button goes only on seat items with no staff member and a positive
            // Fk_TourBookGuide. All other cells, including empty seats, keep the column's default
            // editor.
            if (e.Column == colL_Remove && row.LH_FlightConfig is FlightConfig lh)
            {
                if (lh.Fk_Staff == 0 && lh.Fk_TourBookGuide > 0)
                {
                    e.RepositoryItem = FlightConfigGridViewRemoveButton;
                }
            }
            else if (e.Column == colC_Remove && row.CR_FlightConfig is FlightConfig cr)
            {
                if (cr.Fk_Staff == 0 && cr.Fk_TourBookGuide > 0)
                {
                    e.RepositoryItem = FlightConfigGridViewRemoveButton;
                }
            }
            else if (e.Column == colR_Remove && row.RH_FlightConfig is FlightConfig rh)
            {
                if (rh.Fk_Staff == 0 && rh.Fk_TourBookGuide > 0)
                {
                    e.RepositoryItem = FlightConfigGridViewRemoveButton;
                }
            }
        }

        private async void FlightsGridViewEditFlightButton_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The focused row is the one whose edit button was pressed; a null row does nothing.
            FlightListItem item = FlightsGridView.GetRow(FlightsGridView.FocusedRowHandle) as FlightListItem;
            if (item != null)
            {
                // The flight is re-read from the server, so the dialog edits current data, not the
                // grid's list item.
                Flight flight = await _AviationAPI.Get_Flight(item.Fk_Flight);

                // The enum is compared by its number: any status above Manifest (for example
                // OnCall or Approved) opens the dialog in plan-change mode.
                bool changingFlightPlan = flight.StatusE > (int)WelraRix.Server.Database.Flight.eFlightStatus.Manifest;

                using (popSetupFlight frm = new popSetupFlight(_AviationAPI, WorkingDate.DateStart, ManifestLocationID(), changingFlightPlan))
                {
                    frm.ShowAsDialogue(flight);

                    // Only OK saves the edited flight and reloads the list; any other result
                    // throws the dialog's changes away.
                    switch (frm.DialogResult)
                    {
                        case DialogResult.OK:

                            flight = await _AviationAPI.Put_Flight(flight);

                            await RefreshFlightList();

                            break;
                    }
                }
            }
        }

        private async void FlightConfigGridLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Tag carries the seat item being edited; with no Tag set, a value change does
            // nothing.
            FlightConfig item = FlightConfigGridLookUpEdit.Tag as FlightConfig;

            if (item != null)
            {
                // The lookup's EditValue is the chosen staff id; it must be an int for the cast to
                // succeed.
                int fk_Staff = (int)(sender as GridLookUpEdit).EditValue;

                // The server replies with the flight's updated seat items, and these rebuild the
                // seat grid, so the display shows the server's result.
                List<FlightConfig> resultItem = await _AviationAPI.Put_FlightConfig_Staff(item.Fk_Flight, item.Fk_FlightConfig, fk_Staff);
                RefreshFlightConfigs(resultItem);
            }
        }

        private void SetStatusRadioButtons(WelraRix.Server.Database.Flight.eFlightStatus status)
        {
            // The handler is detached while the selection is set in code, so moving the radio
            // button here does not run the user-change logic; it is reattached straight after.
            FlightStatusRadioGroup.SelectedIndexChanged -= FlightStatusRadioGroup_SelectedIndexChanged;
            for (int i = 0; i < FlightStatusRadioGroup.Properties.Items.Count; i++)
            {
                DevExpress.XtraEditors.Controls.RadioGroupItem item = FlightStatusRadioGroup.Properties.Items[i];
                // Each item's Value is a ListItem whose Key, converted to int, is matched against
                // the status number. If nothing matches, the selection stays as it was.
                if ((item.Value as ListItem).Key._Int() == (int)status)
                {
                    FlightStatusRadioGroup.SelectedIndex = i;
                }
            }
            FlightStatusRadioGroup.SelectedIndexChanged += FlightStatusRadioGroup_SelectedIndexChanged;

            // The background colour shows the status at a glance; a status not listed keeps the
            // previous colour.
            switch (status)
            {
                case WelraRix.Server.Database.Flight.eFlightStatus.Manifest:
                    FlightStatusRadioGroup.BackColor = Color.White;
                    break;
                case WelraRix.Server.Database.Flight.eFlightStatus.OnCall:
                    FlightStatusRadioGroup.BackColor = Color.Orange;
                    break;
                case WelraRix.Server.Database.Flight.eFlightStatus.Approved:
                    FlightStatusRadioGroup.BackColor = Color.LawnGreen;
                    break;
                case WelraRix.Server.Database.Flight.eFlightStatus.InProgress:
                    FlightStatusRadioGroup.BackColor = Color.DodgerBlue;
                    break;
                case WelraRix.Server.Database.Flight.eFlightStatus.Landed:
                    FlightStatusRadioGroup.BackColor = Color.CadetBlue;
                    break;
                case WelraRix.Server.Database.Flight.eFlightStatus.Completed:
                    FlightStatusRadioGroup.BackColor = Color.LightGray;
                    break;
                default:
                    break;
            }
        }
    }
}
