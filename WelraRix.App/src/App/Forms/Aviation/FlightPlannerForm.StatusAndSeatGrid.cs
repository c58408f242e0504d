/*
 * Handles flight status changes and the seat grid of the flight planner form. A change on the
 * status radio group takes one of three paths. Moving forward to On call first validates the
 * flight. Moving forward to In progress opens a setup dialog that re-times the flight. Any other
 * choice sets the status directly, and Completed then opens the product delivery dialog. The seat
 * grid shows left, centre and right seat configs per row; clicking a staffed seat opens a staff
 * picker, and the remove button deletes a seat or its whole group, both only while the flight is
 * at Manifest. The handlers share FlightsBS.Current, _FlightConfigs, _Staff and
 * _ProdBookingColourAlloc, and after each change they reload the affected lists from the API.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout.Customization;
using DevExpress.Utils.DragDrop;
using static WelraRix.Server.Database.Flight;
using WelraRix.Server.Database.Settings;
using DevExpress.XtraReports.UI;


namespace WelraRix.App.Forms.Aviation
{
    public partial class FlightPlannerForm : NxForm
    {
        private async void FlightStatusRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // this shouldn't ever happen but it's here anyway to safeguard against it

            if (FlightStatusRadioGroup.Properties.Items.Count < 1)
            {
                return;
            }

            // this shouldn't generate errors unless the radio button's void somehow

            var statusIndex = Math.Max(FlightStatusRadioGroup.SelectedIndex, 0);

            // A SelectedIndex of -1 (nothing selected) is clamped to 0, so the first item is used
            // rather than indexing out of range.
            var item = FlightStatusRadioGroup.Properties.Items[statusIndex];

            var flightRow = FlightsBS.Current as FlightListItem;

            if (item != null && flightRow != null)
            {
                var listItem = item.Value as ListItem;

                // The item's Value is cast to ListItem, and its Key is converted to int and read
                // as an eFlightStatus value.
                var newStatus = (eFlightStatus)listItem.Key._Int();

                // Compares the numeric enum value with the row's stored StatusE, so the checks
                // only run when moving to a higher status; moving back to OnCall from a later
                // status skips validation and falls to the plain set below.
                var isProgressingForward = (int)newStatus > flightRow.StatusE;
                
                // validate flight when trying to set a flight to "On call"
                if (newStatus == eFlightStatus.OnCall && isProgressingForward)
                {
                    var flightSummary = await _AviationAPI.Get_FlightSummary(flightRow.Fk_Flight);

                    // FlightValidText returns null for a valid flight, otherwise the reasons it is
                    // invalid; only null allows the status to be posted.
                    var invalidText = flightSummary.FlightValidText();

                    // set status
                    if (invalidText == null)
                    {
                        await _AviationAPI.Post_SetFlightStatus(flightRow.Fk_Flight, (int)newStatus);

                        // refresh status list

                        await RefreshFlightList();
                    }
                    // else display text of flight validation failures
                    else
                    {
                        NxDialogExtra.Critical(
                            this,
                            $"The status could not be changed because of the following reason(s):{Environment.NewLine}{Environment.NewLine}{invalidText}",
                            "Status could not be changed");
                        // The status is not posted here, and the form's data is reloaded after the
                        // rejected change.
                        await RefreshData();
                    }
                }
                else if (newStatus == eFlightStatus.InProgress && isProgressingForward)
                {
                    await _AviationAPI.Get_FlightStatus(flightRow.Fk_Flight);

                    var settings = await _AviationAPI.Get_Settings();
                    
                    var flight = await _AviationAPI.Get_Flight(flightRow.Fk_Flight);

                    using (var frm = new popSetupFlight(_AviationAPI, WorkingDate.DateStart, this.ManifestLocationID(), true))
                    {
                        // Take-off is reset using the current time, and landing is derived from
                        // it. For example, a take-off of 10:15 with settings.FlightDuration of 30
                        // gives a landing of 10:45.
                        flight.TakeOffDateTime = flight.TakeOffDateTime.CombineDateTime(DateTime.Now);

                        flight.LandingDateTime = flight.TakeOffDateTime.AddMinutes(settings.FlightDuration);

                        // The dialog is given the adjusted flight object; the flight is only saved
                        // with Put_Flight when it closes with OK.
                        frm.ShowAsDialogue(flight);

                        if (frm.DialogResult == DialogResult.OK)
                        {
                            flight = await _AviationAPI.Put_Flight(flight);

                            // The returned flight's StatusE shows whether the server accepted the
                            // change; any value other than InProgress is reported as a failure.
                            var statusResult = await _AviationAPI.Post_SetFlightStatus(flight.Fk_Flight, (int)eFlightStatus.InProgress);

                            // if an error occurred then display it

                            if (statusResult.StatusE != (int)eFlightStatus.InProgress)
                            {
                                NxDialogExtra.Critical(this, $"The flight status could not be set to '{eFlightStatus.InProgress.GetDescription()}'", "Could not set status");
                            }

                            await RefreshFlightList();
                        }
                    }

                    // The summary and data refresh run whether the dialog was accepted or
                    // cancelled.
                    await RefreshFlightSummary();

                    await RefreshData();
                }
                // otherwise, just progess/regress the status
                else
                {
                    await _AviationAPI.Post_SetFlightStatus(flightRow.Fk_Flight, (int)newStatus);

                    // refresh status list

                    await RefreshFlightList();
                    // flightRow was captured before the list refresh, so the delivery dialog still
                    // gets the flight whose status was just set to Completed.
                    if (newStatus == eFlightStatus.Completed)
                    {
                        using var frm = new ProductDeliveryStatusForm();

                        frm.ShowAsDialogue(flightRow.Fk_Flight);
                    }
                }               
            }
        }

        /// <summary>
        /// Loads the flights for this form's manifest location and the start of the working date,
        /// sorted by FlightNum before binding.
        /// </summary>
        async Task RefreshFlightList()
        {
            var flights = await _AviationAPI.Get_Flights(
                this.ManifestLocationID(),
                WorkingDate.DateStart);

            FlightsBS.DataSource = flights.OrderBy(p => p.FlightNum).ToList();

            // Mono raises no CurrentChanged when the list is replaced by an empty one, so the
            // previous day's seat plan is cleared here.
            if (FlightsBS.Count == 0)
                await RefreshDisplayedFlight();
        }

        /// <summary>
        /// Formats each registered view other than the main StaffGridView, all of which are treated
        /// as GridView: headers hidden, all columns read-only.
        /// </summary>
        private void StaffGrid_ViewRegistered(object sender, ViewOperationEventArgs e)
        {
            if (e.View != StaffGridView)
            {
                var cardView = e.View as GridView;

                cardView.OptionsView.ShowColumnHeaders = false;

                cardView.DetailVerticalIndent = 2;

                foreach (GridColumn gridColumn in cardView.Columns)
                {
                    gridColumn.OptionsColumn.AllowEdit = false;

                    if (gridColumn.FieldName._Contains("DateTime"))
                    {
                        // "hh" is a 12-hour hour, so 14:30 displays as 02:30.
                        gridColumn.DisplayFormat.FormatString = $"hh:mm";

                        gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    }
                }
            }
        }

        /// <summary>
        /// Hit-tests the click to find the seat under the mouse; clicks outside a FlightConfigRow,
        /// outside the three name columns, or on an empty seat do nothing.
        /// </summary>
        async void FlightConfigGridView_MouseDown(object sender, MouseEventArgs e)
        {
            var view = sender as GridView;

            var info = view.CalcHitInfo(e.Location);

            var flightConfigRow = view.GetRow(info.RowHandle) as FlightConfigRow;

            if (flightConfigRow == null)
                return;

            if (info.Column == colL_Name || info.Column == colC_Name || info.Column == colR_Name)
            {
                Server.Database.BusinessObjects.AviationBO.FlightConfig flightConfig = null;

                if (info.Column == colL_Name)
                {
                    flightConfig = flightConfigRow.LH_FlightConfig;
                }

                if (info.Column == colR_Name)
                {
                    flightConfig = flightConfigRow.RH_FlightConfig;
                }

                if (info.Column == colC_Name)
                {
                    flightConfig = flightConfigRow.CR_FlightConfig;
                }

                // don't do anything on empty

                if (flightConfig == null)
                {
                    return;
                }

                // open staff popup card view

                if (flightConfig.Fk_Staff > 0)
                {
                    // The flight is fetched again so that the removal check uses the server's
                    // current status, not the list row.
                    var flight = await _AviationAPI.Get_Flight(flightConfig.Fk_Flight);

                    // CanRemove shows its own error dialog, so a plain return is enough here.
                    if (!CanRemove(flight.StatusE))
                        return;

                    // build a list of staff already chosen

                    var usedStaff = _FlightConfigs
                        .Select(p => p.Fk_Staff)
                        .Where(p => p > 0)
                        .ToList();

                    // remove pilots

                    usedStaff.Add(flight.Fk_Staff_Pilot);

                    // Remove takes out only one occurrence of the seat's current staff ID, which
                    // makes that person pickable again for this seat.
                    usedStaff.Add(flight.Fk_Staff_CoPilot);

                    // remove the staff we want to change

                    usedStaff.Remove(flightConfig.Fk_Staff);

                    // on select takeout the staff, put in this seat, and put the other staff return

                    var pax = new Server.Database.BusinessObjects.AviationBO.PersonDetail
                    {
                        Fk_FlightConfig = flightConfig.Fk_FlightConfig,
                        Fk_Staff = flightConfig.Fk_Staff,
                        PersonName = flightConfig.PersonName,
                        LoadOrder = flightConfig.ListOrder,
                        CertsRequired = flightConfig.Certifications,
                    };

                    // remove flight staff from list

                    var usableStaff = _Staff
                        .Where(p => !usedStaff.Contains(p.Fk_Staff))
                        .ToList();

                    using (var frm = new popSelectStaff())
                    {
                        // The picker gets the eligible staff and the seat's details in pax; after
                        // OK, pax.Fk_Staff is the staff ID posted below.
                        frm.ShowAsDialogue(usableStaff, new List<Server.Database.BusinessObjects.AviationBO.PersonDetail> { pax });

                        if (frm.DialogResult == DialogResult.OK)
                        {
                            // The summary is invalidated before the API call, and then rebuilt
                            // from the configs the server returns.
                            InvalidateFlightSummary();

                            var configs = await _AviationAPI.Put_FlightConfig_Staff(flightConfig.Fk_Flight, pax.Fk_FlightConfig, pax.Fk_Staff);

                            RefreshFlightConfigs(configs);

                            await RefreshFlightSummary();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only for Manifest status; for any other status it shows the error dialog
        /// and returns false.
        /// </summary>
        bool CanRemove(int flightStatusE)
        {
            var allowedToRemove = false;

            // Only Manifest allows removal. Every other status blocks removal and shows a
            // dialog.
            if (flightStatusE == (int)eFlightStatus.Manifest)
            {
                allowedToRemove = true;
            }

            if (allowedToRemove == false)
                NxDialogExtra.Critical(this,
                    "People can only be removed from a flight of status 'Manifest'", "Cannot remove person from flight");
            
            return allowedToRemove;
        }

        /// <summary>
        /// For a staffed seat, swaps in a lookup editor listing unused staff who hold every
        /// certification the seat needs. Each CSV entry narrows the list, so a seat needing "A,B"
        /// excludes staff certified only for A.
        /// </summary>
        private void FlightConfigGridView_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            var view = sender as GridView;

            var flightConfigRow = view.GetRow(e.RowHandle) as FlightConfigRow;

            if (flightConfigRow == null)
                return;

            Server.Database.BusinessObjects.AviationBO.FlightConfig flightConfig = null;

            if (e.Column == colL_Name)
            {
                flightConfig = flightConfigRow.LH_FlightConfig;
            }

            if (e.Column == colR_Name)
            {
                flightConfig = flightConfigRow.RH_FlightConfig;
            }

            if (e.Column == colC_Name)
            {
                flightConfig = flightConfigRow.CR_FlightConfig;
            }

            // don't do anything on empty

            if (flightConfig == null)
                return;

            // open staff popup card view

            if (flightConfig.Fk_Staff > 0)
            {
                var staffWithCerts = (StaffBS.DataSource as List<Server.Database.BusinessObjects.AviationBO.Staff>)
                    .Where(p => !_StaffId_Used.Contains(p.Fk_Staff))
                .OrderBy(p => p.PublicName)
                .ToList();

                foreach (var cert in flightConfig.Certifications.SplitCsv())
                    staffWithCerts = staffWithCerts
                        .Where(p => p.Certifications.InCsvList(cert))
                        .ToList();

                // Tag keeps the seat config the lookup was built for, so code handling the lookup
                // can find it.
                FlightConfigGridLookUpEdit.Tag = flightConfig;

                FlightConfigGridLookUpEdit.DataSource = staffWithCerts;

                FlightConfigGridLookUpEdit.ValueMember = "Fk_Staff";

                e.RepositoryItem = FlightConfigGridLookUpEdit;

            }

        }

        /// <summary>
        /// Cancels the in-cell editor for any FlightConfigRow, so seat staff are changed through
        /// the mouse-down picker instead.
        /// </summary>
        private void FlightConfigGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            var view = sender as GridView;

            var flightConfigRow = view.GetRow(view.FocusedRowHandle) as FlightConfigRow;

            if (flightConfigRow == null)
                return;

            // don't allow edit

            e.Cancel = true;
        }

        private void FlightConfigGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
        }

        /// <summary>
        /// Returns a cached colour for a grouping, or allocates a new one from the product's
        /// colour. An empty grouping gives white, and a product colour that converts to 0 gives
        /// light blue without caching.
        /// </summary>
        Color GetProdBookingColor(string prodCode, string prodColor, string grouping)
        {
            if (grouping.Empty())
                return Color.White;

            var item = _ProdBookingColourAlloc.Where(p => p.Grouping == grouping).FirstOrDefault();

            if (item != null)
                return item.Color;

            var iColor = prodColor._Int();

            if (iColor == 0)
                return Color.LightBlue;

            var sameProductAllocs = _ProdBookingColourAlloc.Where(p => p.ProdCode._Same(prodCode, true)).ToList();

            var hsb = new Helpers.ColourHSB(iColor);

            // Each earlier allocation for the same product lowers saturation and brightness by 5.
            // The first grouping gets 90, the second 85 and the third 80, so groups of one product
            // stay distinguishable.
            hsb.Saturation = 90 - 5 * sameProductAllocs.Count;
            hsb.Brightness = 90 - 5 * sameProductAllocs.Count;

            // Caching by grouping means later calls for the same group return this colour without
            // adding another allocation.
            _ProdBookingColourAlloc.Add(
                new ProdBookingColourAlloc { ProdCode = prodCode, Color = hsb.Colour, Grouping = grouping });

            return hsb.Colour;
        }

        /// <summary>
        /// Removes the person in the focused seat, together with everyone in their group, and then
        /// reloads the seat, unallocated, summary and staff lists.
        /// </summary>
        async void FlightConfigGridViewRemoveButton_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var flightRow = FlightsBS.Current as FlightListItem;

            // dont remove someone - guard:

            if (!CanRemove(flightRow.StatusE))
                return;

            // The hourglass is disposed when the block ends, including on the early return below.
            using (new Helpers.HourGlassII())
            {

                var view = (GridView)FlightConfigGrid.DefaultView;

                var rowInfo = view.GetRow(view.FocusedRowHandle) as FlightConfigRow;

                var column = view.FocusedColumn;

                if (rowInfo == null)
                    return;

                InvalidateFlightSummary();

                // The seat is picked by substring of the focused column's name, with "L_" checked
                // before "C_" and "R_". When the seat has a Grouping, every config sharing it is
                // deleted together; otherwise only this seat is.
                Server.Database.BusinessObjects.AviationBO.FlightConfig flightConfig = null;

                if (column.Name._Contains("L_"))
                {
                    flightConfig = rowInfo.LH_FlightConfig;
                }
                else if (column.Name._Contains("C_"))
                {
                    flightConfig = rowInfo.CR_FlightConfig;
                }
                else if (column.Name._Contains("R_"))
                {
                    flightConfig = rowInfo.RH_FlightConfig;
                }

                // ask for a list of flight passengers that are part of the same group

                var idList = flightConfig.Grouping.Empty()
                    ? new List<int> { flightConfig.Fk_FlightConfig }
                    : FlightConfigIDsForGroupName(flightConfig.Grouping);

                // pass the ids off therefore api gets deletion

                var flightConfigs = await _AviationAPI.Delete_FlightConfig(flightConfig.Fk_Flight, idList);

                // remove selected seat

                RefreshFlightConfigs(flightConfigs);

                // refresh lists with newly freed staff

                await RefreshUnAllocated();

                // Each refresh runs after the delete call, so the unallocated and staff lists show
                // the people just freed.
                await RefreshFlightSummary();

                await RefreshStaff();
            }

        }

        /// <summary>
        /// Collects the Fk_FlightConfig of every loaded config whose Grouping matches by _SameTim
        /// with false.
        /// </summary>
        List<int> FlightConfigIDsForGroupName(string groupName)
        {
            return _FlightConfigs
                .Where(p => p.Grouping._SameTim(groupName, false))
                .Select(p => p.Fk_FlightConfig)
                .ToList();
        }

        /// <summary>
        /// Adds the focused unallocated passenger group to the flight, then refreshes staff;
        /// nothing happens when no row is focused.
        /// </summary>
        private async void ColUnAllocatedSelectEditor_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var passengerGroup = UnAllocatedGridView.GetRow(UnAllocatedGridView.FocusedRowHandle) as Server.Database.BusinessObjects.AviationBO.PassengerGroup;

            if (passengerGroup != null)
            {
                await AddPersonToFlight(passengerGroup);

                await RefreshStaff();
            }
        }
    }
}
