/*
 * Shows today's bookings for one chosen service as a grid with one row per time slot and one
 * column per place; each occupied cell holds the tour booking id. The constructor starts
 * PrepareForm, which loads the service list and saved defaults, connects SignalR, then wires the
 * change handlers and enables the timer. RefreshForm fetches the booking services into
 * _bookingServices, PivotData turns them into a DataTable and the pax totals, and the cell-style
 * and tooltip handlers look bookings up again in that same list. A SignalR booking change turns
 * the Refresh button green and enables the one-second timer, whose tick runs a single refresh;
 * RefreshForm disables the timer again.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.Components.GUI;
using WelraRix.InternalAPI;
using WelraRix.SignalR;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using ServiceBO = WelraRix.Server.Database.BusinessObjects.ServiceBO;

namespace WelraRix.App.Forms.Dynamic
{
    public partial class OperationalStatusForm : NxForm
    {
        /// <summary>
        /// BookStatusE value the form treats as checked in: such places are painted light green and
        /// counted in the checked-in pax total.
        /// </summary>
        private const int BookStatusChecked = 15;
        /// <summary>
        /// Compared with the result of LocateByValue; when equal, the search is still running and
        /// its row handle arrives later through OnRowSearchComplete.
        /// </summary>
        private const int OperationInProgressRowHandle = -2147483638;

        public DynamicFormModel _DynamicFormModel;
        private DynamicEventHelper _DynamicEventHelper;
        private DXErrorProvider _ErrorProvider = new DXErrorProvider();
        private BindingSource _BindingSource1 = new BindingSource();
        public ServiceAPI _ServiceAPI = new ServiceAPI(App_Session.HttpClientApi);
        public DynamicFormAPI _DynamicFormAPI = new DynamicFormAPI();
        /// <summary>
        /// Last list fetched by RefreshForm; null until the first refresh, and read by PivotData,
        /// the cell-style handler and the tooltip handler.
        /// </summary>
        private List<ServiceBO.BookService> _bookingServices;
        public SignalRClient SignalRClient;
        /// <summary>
        /// Set while a hub connection is being opened so ConnectSignalR does not start a second
        /// one; reset in its finally block.
        /// </summary>
        private bool _SignalRconnecting;
        private static bool _SignalRLoaded;
        private GridHelper_Hyperlink _GridHelper_Hyperlink;

        public OperationalStatusForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // prepare the form 
            this.FormClosed += OperationalStatusForm_FormClosed;
            SaveDefaults += OperationalStatusForm_SaveDefaults;
            gridViewServiceAvail.RowCellClick += GridViewServiceAvail_RowCellClick;

            // The continuation is scheduled on the UI synchronization context, so
            // CheckPrepareFormTask runs on the UI thread whether PrepareForm succeeded or failed.
            _PrepareFormTask = PrepareForm();
            _PrepareFormTask.ContinueWith((x) =>
            {
                //handle result here
                CheckPrepareFormTask();

            }, TaskScheduler.FromCurrentSynchronizationContext());

            // The timer stays off until PrepareForm finishes; each enable means one refresh about
            // a second later.
            TimerSignalR.Interval = 1000;
            TimerSignalR.Enabled = false;

            LblPax.Text = "";
        }

        #region Private methods

        /// <summary>
        ///   Initialisation actions when the form is opened 
        /// </summary>
        private async Task PrepareForm()
        {
            // prepare service needing field id select 
            await GetServices();

            // Any exception inside ConnectSignalR makes this false, and the window title then says
            // it could not connect.
            bool SignalRconnected = await ConnectSignalR();

            this.Text += SignalRconnected ? "  - Connected" : "  - Could not connect";

            // These handlers are wired only after GetServices has set EditValue and Checked, so
            // those assignments do not each trigger a refresh; the first grid load comes from the
            // timer enabled below, one second later.
            listServices.EditValueChanged += ListServices_EditValueChanged;
            gridViewServiceAvail.RowCellStyle += GridView_RowCellStyle;
            ChkCondensedView.CheckedChanged += ChkCondensedView_CheckedChanged;
            TimerSignalR.Enabled = true;
        }

        private void OperationalStatusForm_SaveDefaults(object sender, EventArgs e)
        {
            // Loads the stored defaults and overwrites both fields with the current selection and
            // checkbox state before saving.
            var opDef = App.Session.LoadSetting(new Defaults());
            var itm = listServices._Selected as ServiceBO.Service;
            opDef.SelectedServiceID = itm.Fk_Service;
            opDef.Condensed = ChkCondensedView.Checked;
            App.Session.SaveFormDefaults(opDef);
        }

        private void OperationalStatusForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The connection is closed only if it is still open; any exception is swallowed so
                // the form can finish closing.
                if (SignalRClient != null && SignalRClient.Connected)
                {
                    SignalRClient.CloseConnection();
                    SignalRClient = null;
                }
            }
            catch (Exception)
            {
                // just catch the exception
            }
        }

        /// <summary>
        /// Place cells hold int booking ids; TimeSlot cells hold strings, so the as int? cast gives
        /// 0 and clicks on them are ignored.
        /// </summary>
        private async void GridViewServiceAvail_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // do not use _Selected - might be confused by multiple grids 
            var tourbookingID = e.CellValue as int? ?? 0;
            if (tourbookingID > 0)
            {
                // A system setting chooses between poking the itinerary form and opening the
                // booking screen with the id passed as Array_TourBookID.
                if (App.Session.SettingsIbis.System_UseItineraryScreen)
                {
                    var poke = new WelraRix.App.Forms.Itinerary.ItineraryForm.Poke_EditBooking { Fk_TourBooking = tourbookingID };
                    await App.Forms.PokeFormAsync(ParentForm, eNxForms.Itinerary, poke, null, true);
                }
                else
                {
                    string screenKey = "ibistour.booking";
                    App.Forms.MdiParent.ShowForm(screenKey);
                    FormEx bookingForm = new FormEx() { ScreenKey = screenKey };
                    App.Forms.MdiParent.Execute(bookingForm, screenKey, "Array_TourBookID", tourbookingID);
                }
            }
        }

        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Supplies a hint only when no other tooltip info is set and the mouse is over this
            // grid.
            if (e.Info == null && e.SelectedControl == gridServiceAvail)
            {
                var view = gridServiceAvail.FocusedView as GridView;
                var gridHit = view.CalcHitInfo(e.ControlMousePosition);
                if (gridHit.InRowCell)
                {
                    // Only place cells parse as an integer; a time such as "9:00" fails TryParse,
                    // so the TimeSlot column gets no hint.
                    if (int.TryParse(view.GetRowCellDisplayText(gridHit.RowHandle, gridHit.Column), out int tourbookingID))
                    {
                        var bookingService = _bookingServices.Where(p => p.Fk_TourBooking == tourbookingID).FirstOrDefault();

                        // Row handle plus column makes the key unique per cell, so the tooltip
                        // changes as the mouse moves between cells.
                        string hintKey = $"{gridHit.RowHandle} - {gridHit.Column}";
                        string hint = String.Format("{0} - {1}", bookingService.BookName, bookingService.ProductName);
                        e.Info = new ToolTipControlInfo(hintKey, hint);
                    }
                }
            }
        }

        private async Task GetServices()
        {
            // Services are sorted by Name and shown by FullName, with Fk_Service as the edit
            // value.
            var list = await _ServiceAPI.Get_Services(true);
            list = list.OrderBy(p => p.Name).ToList();

            listServices._SetLookup(list, "Fk_Service", "FullName");

            var opDef = App.Session.LoadSetting(new Defaults());
            // The saved service is reused only if it is still in the list; otherwise the first
            // service is selected.
            if (opDef.SelectedServiceID != 0 && list.Any(p => p.Fk_Service == opDef.SelectedServiceID))
                listServices.EditValue = opDef.SelectedServiceID;
            else
                listServices.EditValue = list.First().Fk_Service; // default to first service if no default 
            ChkCondensedView.Checked = opDef.Condensed;
        }
        private async void ListServices_EditValueChanged(object sender, EventArgs e)
        {
            await RefreshForm();
        }

        private async Task RefreshForm()
        {
            var srvc = listServices._Selected as ServiceBO.Service;
            // Bookings are always fetched for DateTime.Today.
            _bookingServices = await _ServiceAPI.Get_BookingServices(srvc.Fk_Service, DateTime.Today);

            var dt = PivotData(_bookingServices);
            gridServiceAvail.DataSource = dt;
            // PopulateColumns rebuilds the columns from the new table on every refresh, so the
            // settings in the loop below are reapplied each time.
            gridViewServiceAvail.PopulateColumns();

            gridViewServiceAvail.BestFitColumns();
            gridViewServiceAvail.OptionsHint.ShowCellHints = true;
            foreach (GridColumn c in gridViewServiceAvail.Columns)
            {
                if (c.FieldName._Same("TimeSlot", true))
                {
                    c.AppearanceCell.BackColor = Color.WhiteSmoke;
                    c.OptionsColumn.AllowEdit = false;
                    c.OptionsColumn.ReadOnly = true;

                    c.DisplayFormat.FormatType = FormatType.DateTime;
                    c.Width = 70;
                    c.OptionsColumn.FixedWidth = true;

                }
                else
                {
                    c.OptionsColumn.AllowEdit = false;
                    c.OptionsColumn.ReadOnly = true;
                    // A helper is created for each place column; the field keeps only the last
                    // one.
                    _GridHelper_Hyperlink = new GridHelper_Hyperlink(gridServiceAvail, c);
                }
            }

            // locate and focus the row closest to current time 
            var currTime = DateTime.Now;
            // Truncates to the whole hour, e.g. 14:37 becomes "14:00", matching the H:mm text in
            // TimeSlot; a row is found only if a slot starts exactly on that hour.
            var currTimeFull = new DateTime(currTime.Year, currTime.Month, currTime.Day, currTime.Hour, 0, 0, 0);
            var rowHandle = gridViewServiceAvail.LocateByValue("TimeSlot", currTimeFull.ToString("H:mm"), new DevExpress.Data.OperationCompleted(OnRowSearchComplete));
            if (rowHandle != OperationInProgressRowHandle)
                gridViewServiceAvail.TopRowIndex = rowHandle;

            // Clears the green marker set by a SignalR booking change.
            btnRefresh.Appearance.BackColor = Color.Empty;

            // Stops any pending timer tick so a change already covered by this refresh does not
            // trigger another one.
            TimerSignalR.Enabled = false;
        }
        private void OnRowSearchComplete(object rh)
        {
            int rowHandle = (int)rh;
            if (gridViewServiceAvail.IsValidRowHandle(rowHandle))
            {
                FocusRow(gridViewServiceAvail, rowHandle);
            }

        }

        private void FocusRow(GridView view, int rowHandle)
        {
            view.FocusedRowHandle = rowHandle;
        }

        private DataTable PivotData(List<ServiceBO.BookService> bookingServiceData)
        {
            var table = new DataTable("gridData");

            var dc = new DataColumn("TimeSlot", typeof(string));
            dc.Caption = "Time";
            table.Columns.Add(dc);

            // Column count is the larger of the service's place limit and the busiest slot's
            // booked places, e.g. limit 6 but 4+3 pax at 10:00 gives 7 columns "1" to "7". With no
            // data both Max calls return null, so the count is 0.
            var maxServicePlaces = bookingServiceData.Max(p => p.ServiceMaxPlaces) ?? 0;
            var maxPaxPerSlot = bookingServiceData.GroupBy(p => p.ServiceDateTime).Max(p => p.Sum(q => q.BookPlaces)) ?? 0;
            int colCount = Math.Max(maxServicePlaces, maxPaxPerSlot);        // this count can sometimes be less than service max places; eg where bookings are in full.

            for (int i = 1; i <= colCount; i++)
            {
                var colName = i.ToString();
                dc = new DataColumn(colName, typeof(int));
                dc.Caption = colName;
                table.Columns.Add(dc);
            }
            // Ensure a minimum of 4 columns for grid! (the minimum forced number will be empty) 
            while (table.Columns.Count < 4)
            {
                dc = new DataColumn();
                dc.Caption = "";
                table.Columns.Add(dc);
            }

            List<DateTime> slotTimes = null;
            // Condensed view keeps only times that have at least one booking (Fk_TourBooking > 0);
            // otherwise every distinct time returned gets a row.
            if (ChkCondensedView.Checked)
            {
                slotTimes = (from tb in bookingServiceData
                                     where tb.Fk_TourBooking > 0
                                     select tb.ServiceDateTime).Distinct().ToList();
            }
            else
            {
                slotTimes = (from tb in bookingServiceData
                                     select tb.ServiceDateTime).Distinct().ToList();
            }
            slotTimes.Sort();
            foreach (var slotTime in slotTimes)
            {
                var dr = table.Rows.Add();
                dr["TimeSlot"] = slotTime.ToString("H:mm");
            }

            // for all tours 
            // main tour group loop stores data values 
            var totalPax = 0;
            var checkedInPax = 0;
            // Only real bookings are placed, grouped by their slot time and matched to the row by
            // the same H:mm text.
            foreach (var slotBookings in from tb in bookingServiceData
                              where tb.Fk_TourBooking > 0
                              group tb by tb.ServiceDateTime)
            {
                var findRow = slotBookings.Key.ToString("H:mm");
                var row = table.Select($"TimeSlot = '{findRow}'").FirstOrDefault();
                if (row != null)
                {
                    // Starts at 1 because column 0 is TimeSlot.
                    int placeCount = 1;
                    foreach (var booking in (from tb in slotBookings
                                       orderby tb.Fk_TourBooking
                                       select tb).ToList())
                    {
                        // Each booked place fills the next column with the booking id, bookings
                        // ordered by id; e.g. booking 12 with 2 places then booking 15 with 1 fill
                        // columns 1, 2 and 3 with 12, 12, 15. A null BookPlaces fills nothing.
                        for (int paxNo = 1; paxNo <= booking.BookPlaces; paxNo++)
                        {
                            var dataColumn = table.Columns[placeCount];
                            row[dataColumn] = booking.Fk_TourBooking;
                            placeCount += 1;
                            if (booking.BookStatusE == BookStatusChecked)
                                checkedInPax += 1;
                        }

                        // Null BookPlaces adds 0 to the total, matching the zero cells filled
                        // above.
                        totalPax += booking.BookPlaces ?? 0;
                    }
                }
            }
            // Updates the pax label as a side effect of building the table.
            LblPax.Text = $"{checkedInPax} of {totalPax} checked in";
            return table;
        }



        /// <summary>
        ///   Change colours in Grid cells as necessary 
        /// </summary>
        private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var view = sender as GridView;
            // Columns created by PopulateColumns are named "col" plus the field name, so this
            // skips the time column.
            if (e.Column.Name != "colTimeSlot")
            {
                var tourbookingID = e.CellValue as int? ?? 0;
                if (tourbookingID > 0)
                {
                    // The colour comes from the first fetched entry carrying that booking id.
                    var status = _bookingServices.Where(p => p.Fk_TourBooking == tourbookingID).FirstOrDefault().BookStatusE;
                    if (status == BookStatusChecked)
                        e.Appearance.BackColor = Color.LightGreen;
                    else
                        e.Appearance.BackColor = Color.LightCoral;
                }
            }
        }

        #endregion



        private async void btnRefresh_Click(object sender, EventArgs e)
        {
            await RefreshForm();
        }

        private async Task<bool> ConnectSignalR()
        {
            // connect to the SignalR subscriptions if a connection is not already in progress 
            try
            {
                // If an attempt is already running, no new client is created and the current
                // client's Connected state is returned.
                if (!_SignalRconnecting)
                {
                    SignalRClient = new SignalRClient();
                    // Removing before adding keeps the handler from being attached twice to this
                    // client.
                    SignalRClient.BookingChanged -= SignalRClient_BookingChanged;
                    SignalRClient.BookingChanged += SignalRClient_BookingChanged;

                    _SignalRconnecting = true;
                    await SignalRClient.ConnectToHubAsync(App.Session.NxConnectionURL, App.Session.IbisServerCode);
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                _SignalRconnecting = false;
            }
            return SignalRClient.Connected;
        }

        private void SignalRClient_BookingChanged(object sender, SignalRClient.BookingEventArgs e)
        {
            // The event may arrive off the UI thread, so the handler re-invokes itself on the UI
            // thread before touching the button.
            if (btnRefresh.InvokeRequired)
            {
                Invoke(new Action(() => { SignalRClient_BookingChanged(sender, e); }));
            }
            else
            {
                btnRefresh.Appearance.BackColor = Color.LightGreen;
            }
            // If the timer is already enabled this changes nothing, so several changes within the
            // interval lead to one refresh.
            TimerSignalR.Enabled = true;
        }

        private async void TimerSignalR_Tick(object sender, EventArgs e)
        {
            // Disabled before awaiting so the timer cannot tick again while the refresh is
            // running.
            TimerSignalR.Enabled = false;
            await this.RefreshForm();
        }

        private async void ChkCondensedView_CheckedChanged(object sender, EventArgs e)
        {
            await RefreshForm();
        }

        #region Nested types

        /// <summary>
        /// Per-form settings stored through LoadSetting and SaveFormDefaults; a SelectedServiceID
        /// of 0 means no saved service.
        /// </summary>
        public class Defaults
        {
            public int SelectedServiceID { get; set; }
            public bool Condensed { get; set; }
        }

        #endregion
    }
}
