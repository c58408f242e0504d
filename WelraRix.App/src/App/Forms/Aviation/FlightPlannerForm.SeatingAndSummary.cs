/*
 * Seats passenger groups on the selected flight and keeps the flight's seat grid,
 * unallocated-people list, staff grid styling and balance summary button in step with the server.
 * Changing the selected flight runs RefreshDisplayedFlight, which loads the seat configs through
 * _AviationAPI, rebuilds the grid rows in RefreshFlightConfigs, then refreshes the unallocated
 * list and the summary. AddPersonToFlight uses FindFreeSpace over the shared _FlightConfigs list,
 * saves the chosen seats through Put_FlightConfig and repeats that same refresh chain. While a
 * reload is under way, the summary button shows a grey "..." placeholder from
 * InvalidateFlightSummary until RefreshFlightSummary repaints it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using WelraRix.App.Helpers;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;
using static WelraRix.Server.Database.Flight;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;
using DevExpress.XtraScheduler.UI;
using WelraRix.App.Forms.Shell;
using WelraRix.App.UiControls;
using DevExpress.XtraReports.UI;

namespace WelraRix.App.Forms.Aviation
{
    public partial class FlightPlannerForm : NxForm
    {
        #region #Member Functions (18)
        #region #Private Member Functions (16)

        /// <summary>
        /// Seats every member of personGroup on the selected flight. It returns without saving
        /// anything when no flight is selected, when the flight is past Manifest status, when too
        /// few free seats are found, or when the guide staff dialog is cancelled.
        /// </summary>
        private async System.Threading.Tasks.Task AddPersonToFlight(PassengerGroup personGroup)
        {
            FlightListItem flightInfo = FlightsBS.Current as FlightListItem;
            if (flightInfo == null)
            {
                NxDialogExtra.Critical(this,
                    "You have not selected a flight to add the person to.", "No flight selected");
                return;
            }
            // Status is re-read from the server rather than from the list item. The check compares
            // raw enum integers, so every status ordered after Manifest is refused.
            Flight flight = await _AviationAPI.Get_Flight(flightInfo.Fk_Flight);
            if (flight.StatusE > (int)eFlightStatus.Manifest)
            {
                NxDialogExtra.Critical(this,
                    "People can only be added to a flight at status 'Manifest'", "Cannot add person");
                return;
            }

            // Staff already sitting in a seat, plus the pilot and co-pilot, are excluded from the
            // staff offered for guides. Seats with no staff (0 or less) are skipped.
            var usedStaff = _FlightConfigs.Select(p => p.Fk_Staff).Where(p => p > 0).ToList();
            usedStaff.Add(flight.Fk_Staff_Pilot);
            usedStaff.Add(flight.Fk_Staff_CoPilot);

            //how many people are on the new booking?
            int newPeopleCount = personGroup.Details.Count;

            //how many persons have loadOrder less than or equal to 2 (meaning in Left hand or Right hand col)
            int pilotCrewForbiddenLoadOrderCount = personGroup.Details.Where(p => p.LoadOrder <= 2).Count();
            // FindFreeSpace can return fewer seats than asked for when the free runs are too
            // fragmented, so the count check below is what catches a shortfall.
            var freeSpaces = this.FindFreeSpace(newPeopleCount, pilotCrewForbiddenLoadOrderCount);
            if (newPeopleCount > freeSpaces.Count)
            {
                NxDialogExtra.Critical(this,
                    $"Enough space for a group of {newPeopleCount} people could not be found", "Not enough space");
                return;
            }

            var guides = personGroup.Details.Where(p => p.IsGuide).OrderBy(p => p.LoadOrder).ToList();
            if (guides.Count > 0)
            {
                var availableStaff = _Staff.Where(p => !usedStaff.Contains(p.Fk_Staff)).ToList();
                // Only shown when the group contains guides, ordered by LoadOrder. Cancelling
                // leaves every seat unassigned but still repaints the summary.
                using (popSelectStaff frm = new popSelectStaff())
                {
                    frm.ShowAsDialogue(availableStaff, guides);
                    if (frm.DialogResult != DialogResult.OK)
                    {
                        await RefreshFlightSummary();
                        return;
                    }
                }
            }
            InvalidateFlightSummary();

            //go through the people on the booking and assign them the next free space
            int j = 0;
            // Seats from FindFreeSpace come in run order, so the lowest LoadOrder gets the first
            // seat. For example, LoadOrder 1, 2 and 5 in a free L run of rows 1–4 get L1, L2 and
            // L3. Any extra seats in the returned run are ignored.
            foreach (var dr in personGroup.Details.OrderBy(p => p.LoadOrder))
            {
                dr.Fk_FlightConfig = freeSpaces[j].Fk_FlightConfig;
                j++;
            }

            personGroup.Fk_Flight = flight.Fk_Flight;
            // The server returns the flight's updated seat list, which replaces _FlightConfigs
            // before the other lists are reloaded.
            var flightConfigs = await _AviationAPI.Put_FlightConfig(personGroup);
            RefreshFlightConfigs(flightConfigs);
            await RefreshUnAllocated();
            await RefreshFlightSummary();
        }

        /// <summary>
        /// Splits the flight's seats into runs of free seats within one lateral column (RowNum &gt;
        /// 0 only) and returns either one run big enough for requiredTotal, or a run of at least
        /// contiguousRequired topped up from other runs. The result may be shorter than
        /// requiredTotal and is never null.
        /// </summary>
        private List<FlightConfig> FindFreeSpace(int requiredTotal, int contiguousRequired)
        {
            List<FlightConfig> ret = new List<FlightConfig>();
            List<List<FlightConfig>> freeSpaces = new List<List<FlightConfig>>();
            List<FlightConfig> current = null;
            //go through the freespaces to get
            foreach (var config in this._FlightConfigs.Where(p => p.RowNum > 0).OrderBy(p => p.LateralPos).ThenBy(p => p.RowNum).ToList())
            {
                // A run starts only at a seat whose Fk_TourBooking is 0. It then grows while the
                // column (compared with _Same) stays the same and Fk_TourBooking is 0 or less.
                if (current == null && config.Fk_TourBooking == 0)
                {
                    current = new List<FlightConfig>();
                    current.Add(config);
                }
                else if (current != null)
                {
                    if (current.First().LateralPos._Same(config.LateralPos) && config.Fk_TourBooking <= 0)
                    {
                        current.Add(config);
                    }
                    else
                    {
                        // A booked seat or a change of column closes the run. Example: L rows 1–4
                        // with row 3 booked gives runs [L1,L2] and [L4].
                        freeSpaces.Add(current);
                        current = null;
                        if (config.Fk_TourBooking == 0)
                        {
                            current = new List<FlightConfig>();
                            current.Add(config);
                        }
                    }
                }
            }
            if (current != null)
            {
                freeSpaces.Add(current);
            }

            // Largest runs come first, so each FirstOrDefault below picks the biggest run that
            // qualifies.
            freeSpaces = freeSpaces.OrderByDescending(p => p.Count)
                .ToList();

            // With runs of sizes 4, 2 and 1 and requiredTotal 3, the 4-run is returned whole.
            ret = freeSpaces.Where(p => p.Count >= requiredTotal).FirstOrDefault();

            if (ret == null)
            {
                //try getting enough contiguous
                ret = freeSpaces.Where(p => p.Count >= contiguousRequired).FirstOrDefault();
                if (ret != null)
                {
                    //found at least contiguous, try finding the remainder
                    var cnt = requiredTotal - ret.Count;
                    // Example: requiredTotal 5 and contiguousRequired 2 with runs 4, 2 and 1. The
                    // 4-run is taken, cnt becomes 1, and one seat is then taken from the 2-run.
                    // The chosen run is removed so it cannot be used twice.
                    freeSpaces.Remove(ret);
                    var remainderRun = freeSpaces.Where(p => p.Count >= cnt).FirstOrDefault();
                    if (remainderRun != null)
                    {
                        //enough to fulfil in a single free space, add only the amount we need to the return
                        ret.AddRange(remainderRun.Take(cnt));
                    }
                    else
                    {
                        //not enough contiguous, take the spaces from anywhere
                        foreach (var r in freeSpaces)
                        {
                            // Takes seats from the largest remaining runs first until cnt is met.
                            // If every run is used up first, the shortfall is left for the caller
                            // to detect.
                            var takenSeats = r.Take(cnt);
                            cnt -= takenSeats.Count();
                            ret.AddRange(takenSeats);
                            if (cnt <= 0)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            // No free run exists at all, so an empty list is returned.
            if (ret == null)
            {
                ret = new List<FlightConfig>();
            }
            return ret;
        }
        /// <summary>
        /// Any change of selected flight, including one caused by AddFlightButton_Click setting
        /// Position, reloads the seating view.
        /// </summary>
        private async void FlightsBS_CurrentChanged(object sender, EventArgs e)
        {
            await RefreshDisplayedFlight();
        }

        private async System.Threading.Tasks.Task RefreshDisplayedFlight()
        {
            FlightListItem flight = FlightsBS.Current as FlightListItem;
            // Greys out the summary before any await, so figures from the previously selected
            // flight are not shown while the new one loads.
            InvalidateFlightSummary();
            if (flight == null)
            {
                // With no flight selected, the seat grid is cleared and the unallocated list and
                // summary are left unchanged.
                this._FlightConfigs = null;
                FlightConfigBS.DataSource = null;
            }
            else
            {
                // The [format-start]/[format-end] markers become size and bold tags and "---"
                // becomes four non-breaking spaces before FormatEx fills {0}–{3}. The take-off
                // time is shown in 24-hour HH:mm.
                string str =
                    "flight [format-start]{0}[format-end] --- plane [format-start]{1}[format-end] --- pilot [format-start]{2}[format-end] --- time [format-start]{3}[format-end]";
                str = str.Replace("[format-start]", "<size=+2><b>");
                str = str.Replace("[format-end]", "</b></size>");

                str = str.Replace("---", "&nbsp;&nbsp;&nbsp;&nbsp;");
                this.FlightConfigCaption.Text =
                    str.FormatEx(flight.FlightNum, flight.CallSign, flight.Pilot, flight.TakeOffDateTime.ToString("HH:mm"));
                // Seats must load first, because RefreshFlightConfigs rebuilds _StaffId_Used,
                // which the staff grid styling reads.
                var fcRows = await _AviationAPI.Get_FlightConfigs(flight.Fk_Flight);
                RefreshFlightConfigs(fcRows);
                eFlightStatus status = (eFlightStatus)flight.StatusE;
                SetStatusRadioButtons(status);
                await RefreshUnAllocated();
                await RefreshFlightSummary();
                // Redraws the staff grid after _StaffId_Used has been rebuilt, so the greyed-out
                // staff match the new flight.
                StaffGridView.RefreshData();
            }
        }

        /// <summary>
        /// Turns the flat seat list into one FlightConfigRow per RowNum with left, centre and right
        /// slots for the seat grid. It also stores the list as _FlightConfigs and resizes the
        /// columns according to whether any row has a "C" seat.
        /// </summary>
        private void RefreshFlightConfigs(List<FlightConfig> fcRows)
        {
            this._FlightConfigs = fcRows;

            bool hasMiddleSeat = false;
            List<FlightConfigRow> fcControlRows = new List<FlightConfigRow>();
            foreach (var fc in this._FlightConfigs.OrderBy(p => p.RowNum).ThenBy(p => p.LateralPos))
            {
                // Each RowNum gets at most one row object, because one is created only when none
                // exists yet. A second seat with the same LateralPos in a row overwrites the
                // first, and LateralPos values other than L, C and R are dropped.
                FlightConfigRow fccr = fcControlRows.Where(p => p.RowNum == fc.RowNum).SingleOrDefault();
                if (fccr == null)
                {
                    fccr = new FlightConfigRow() { RowNum = fc.RowNum };
                    fcControlRows.Add(fccr);
                }

                if (fc.LateralPos._Same("L"))
                {
                    fccr.LH_FlightConfig = fc;
                }
                else if (fc.LateralPos._Same("C"))
                {
                    fccr.CR_FlightConfig = fc;
                    hasMiddleSeat = true;
                }
                else if (fc.LateralPos._Same("R"))
                {
                    fccr.RH_FlightConfig = fc;
                }
            }
            // Starts an empty colour allocation list on every reload.
            this._ProdBookingColourAlloc = new List<ProdBookingColourAlloc>();
            this.FlightConfigBS.DataSource = fcControlRows;
            // Unlike usedStaff in AddPersonToFlight, this list holds only staff assigned to seats,
            // not the pilot or co-pilot.
            _StaffId_Used = fcRows.Select(p => p.Fk_Staff).Distinct().ToList();
            SizeColumnWidths(hasMiddleSeat);
        }
        /// <summary>
        /// Staff already assigned to a seat on the current flight are greyed in every column. Other
        /// staff get a bold name, but only in colPublicName1.
        /// </summary>
        private void GridViewStaff_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            Staff s = (sender as GridView).GetRow(e.RowHandle) as Staff;
            if (s != null)
            {
                if (_StaffId_Used.Contains(s.Fk_Staff))
                {
                    e.Appearance.ForeColor = Color.Gray;
                }
                else if (e.Column == colPublicName1)
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            }
        }
        /// <summary>
        /// Reloads the unallocated people, staff and flight list in sequence, then hides
        /// LayoutTxtFlightChange.
        /// </summary>
        private async System.Threading.Tasks.Task RefreshData()
        {
            await RefreshUnAllocated();
            await RefreshStaff();
            await RefreshFlightList();
            this.LayoutTxtFlightChange.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private async System.Threading.Tasks.Task RefreshUnAllocated()
        {
            // Uses Fk_Contact of the selected location, while ManifestLocationID uses Fk_Location.
            // If nothing is selected, or the selection is not a ManifestLocation, 0 is passed.
            var locationFk = (LocationList._Selected as ManifestLocation)?.Fk_Contact ?? 0;
            var manifests = await _AviationAPI.Get_People_UnAssigned(WorkingDate.DateStart, locationFk);
            this.UnAllocatedBS.DataSource = manifests;
        }

        private async void RefreshButton_Click(object sender, EventArgs e)
        {
            // The wait cursor is disposed only after the awaited refresh finishes, so it stays up
            // for the whole reload.
            using (new HourGlassII())
            {
                await RefreshData();
            }
        }

        /// <summary>
        /// Fk_Location of the selected ManifestLocation, or 0 when none is selected.
        /// </summary>
        private int ManifestLocationID()
        {
            return (LocationList._Selected as ManifestLocation)?.Fk_Location ?? 0;
        }
        private async void AddFlightButton_Click(object sender, EventArgs e)
        {
            using (Forms.Aviation.popSetupFlight frm = new popSetupFlight(this._AviationAPI, this.WorkingDate.DateStart, ManifestLocationID(), false))
            {
                var newFlight = await _AviationAPI.Get_FlightTemplate(ManifestLocationID(), WorkingDate.DateStart);
                // Minutes are rounded up to the next ten, then 30 are added. At 14:07 this gives
                // 10 + 30, so 14:40. At 14:50 it gives 80 minutes, which TimeSpan carries into
                // 15:20.
                int minRound10 = (int)Math.Ceiling(DateTime.Now.Minute / 10.0) * 10;
                TimeSpan ts = new TimeSpan(DateTime.Now.Hour, minRound10 + 30, 0);
                // Keeps the template's date and replaces only the time of day. After 23:20 the
                // rounded time passes midnight, and the template's own take-off is kept.
                if (ts.Days == 0)
                    newFlight.TakeOffDateTime = newFlight.TakeOffDateTime.Date + ts;
                frm.ShowAsDialogue(newFlight);
                if (frm.DialogResult == DialogResult.OK)
                {
                    // The object passed to the dialog is the one saved. The list is then reloaded
                    // in FlightNum order, so the new flight appears in its sorted place.
                    var savedFlight = await _AviationAPI.Put_Flight(newFlight);
                    var flightsData = await _AviationAPI.Get_Flights(ManifestLocationID(), WorkingDate.DateStart);
                    flightsData = flightsData.OrderBy(p => p.FlightNum).ToList();
                    this.FlightsBS.DataSource = flightsData;
                    // Moving the position to the saved flight fires FlightsBS_CurrentChanged,
                    // which loads its seats.
                    this.FlightsBS.Position = flightsData.FindIndex(p => p.Fk_Flight == savedFlight.Fk_Flight);
                }
            }
        }

        /// <summary>
        /// For an in-progress flight, the button becomes the entry to product delivery editing and
        /// no balance is fetched. Otherwise it shows the centre-of-gravity figures. With no flight
        /// selected, the button is left as it is.
        /// </summary>
        private async System.Threading.Tasks.Task RefreshFlightSummary()
        {
            FlightListItem flightItem = this.FlightsBS.Current as FlightListItem;

            if (flightItem != null)
            {
                if (flightItem.StatusE == (int)eFlightStatus.InProgress)
                {
                    this.CogSummaryButton.Text = "Edit product delivery/quality";
                    this.CogSummaryButton.Appearance.BackColor = Color.LightGray;
                }
                else
                {
                    var info = await _AviationAPI.Get_FlightSummary(flightItem.Fk_Flight);
                    // The flight counts as balanced only when COG lies strictly between COG_Min
                    // and COG_Max and the server gave no error. A COG equal to either limit shows
                    // salmon.
                    _FlightInBalance = info.COG > info.COG_Min && info.COG < info.COG_Max && info.ErrorMessage.Empty();
                    this.CogSummaryButton.Appearance.BackColor = this._FlightInBalance ? Color.LightGreen : Color.Salmon;
                    if (info.ErrorMessage.HasValue())
                    {
                        this.CogSummaryButton.Text = info.ErrorMessage.Replace("\r\n", "<br>");
                    }
                    else
                    {
                        // Example: COG_Min 2.1, COG 2.35, COG_Max 2.6 and FreeWeight 80 display as
                        // "2.100 > 2.350 < 2.600" with "Free weight: 80 kg" on a second line.
                        this.CogSummaryButton.Text =
                            "{0:0.000} > {1:0.000} < {2:0.000}<br>Free weight: {3} kg".FormatEx(new object[] {
                                info.COG_Min, info.COG,
                                info.COG_Max, info.FreeWeight
                            });
                    }
                }
            }
        }

        /// <summary>
        /// Grey placeholder shown while the summary is out of date, until RefreshFlightSummary
        /// repaints it.
        /// </summary>
        private void InvalidateFlightSummary()
        {
            this.CogSummaryButton.Appearance.BackColor = Color.Gray;
            this.CogSummaryButton.Text = "...";
        }

        /// <summary>
        /// Follows the same status split as RefreshFlightSummary. Balance details are fetched fresh
        /// from the server rather than reused from the button text, and nothing happens when no
        /// flight is selected.
        /// </summary>
        private async void CogSummaryButton_Click(object sender, EventArgs e)
        {
            FlightListItem flightItem = this.FlightsBS.Current as FlightListItem;

            if (flightItem != null && flightItem.StatusE == (int)eFlightStatus.InProgress)
            {
                using (ProductDeliveryStatusForm frm = new ProductDeliveryStatusForm())
                {
                    frm.ShowAsDialogue(flightItem.Fk_Flight);
                }
            }
            else if (flightItem != null)
            {
                var flightSummary = await _AviationAPI.Get_FlightSummary(flightItem.Fk_Flight);
                using (popCOG frm = new popCOG(this._AviationAPI, flightSummary))
                {
                    frm.ShowDialog();
                }
            }
        }
        #endregion #Private Member Functions
        #endregion #Member Functions
    }
}
