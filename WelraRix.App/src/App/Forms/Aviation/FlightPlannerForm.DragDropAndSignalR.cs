/*
 * Lets users drag seat assignments within the flight configuration grid, moving either a whole
 * group or a single guide to another seat through the aviation API, and shows pilot change notices
 * pushed over SignalR. BeginDragDrop stores the dragged seat's config in _DragDropFlightConfig,
 * and Behavior_DragDrop reads that field to choose a group or guide move, then refreshes the
 * summary. Timer1_Tick starts the SignalR connection, and the received-message handler marshals
 * onto the UI thread before showing a clickable refresh prompt. Column sizing, the staff dialog
 * and opening a booking screen are also handled here.
 */
using DevExpress.Utils;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WelraRix.App;
using WelraRix.App.App_API;
using WelraRix.App.Forms.Aviation;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;
using WelraRix.SignalR;
using WelraRix.VbForms;
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace WelraRix.App.Forms.Aviation
{
    public partial class FlightPlannerForm : NxForm
    {
        /// <summary>
        /// Each call adds another subscription to the grid's drag behaviour, so it must run once,
        /// or every drag would be handled several times.
        /// </summary>
        public void HandleBehaviorDragDropEvents()
        {
            DragDropBehavior dragDropBehavior1 = this.behaviorManager1.GetBehavior<DragDropBehavior>(this.FlightConfigGridView);
            dragDropBehavior1.DragDrop += new DragDropEventHandler(Behavior_DragDrop);
            dragDropBehavior1.DragOver += new DragOverEventHandler(Behavior_DragOver);
            dragDropBehavior1.BeginDragDrop += GridControlBehavior_BeginDragDrop;
        }

        private void GridControlBehavior_BeginDragDrop(object sender, BeginDragDropEventArgs e)
        {
            // Cleared first so that a cancelled drag never leaves the previous drag's config for
            // Behavior_DragDrop to act on.
            _DragDropFlightConfig = null;
            var flightListItem = FlightsBS.Current as FlightListItem;
            // Flights with a status beyond Manifest cannot have their seating changed by dragging.
            if (flightListItem.StatusE > (int)WelraRix.Server.Database.Flight.eFlightStatus.Manifest)
            {
                e.Cancel = true;
                return;
            }
            GridColumn focusedColumn = ((DevExpress.XtraGrid.Views.Grid.GridView)this.FlightConfigGridView).FocusedColumn;
            FlightConfigRow focusedSeat = this.FlightConfigGridView.GetRow(this.FlightConfigGridView.FocusedRowHandle) as FlightConfigRow;
            GridColumn startCol = null;
            GridColumn endCol = null;
            // The side (left, centre or right) is picked by a name match on the focused column,
            // and it decides which of the row's three configs is dragged and which columns bound
            // the preview.
            if (focusedSeat != null && focusedColumn.Name._Contains("L_"))
            {
                _DragDropFlightConfig = focusedSeat.LH_FlightConfig;
                startCol = colL_Seat;
                endCol = colL_Weigth;
            }
            else if (focusedSeat != null && focusedColumn.Name._Contains("C_"))
            {
                _DragDropFlightConfig = focusedSeat.CR_FlightConfig;
                startCol = colC_Seat;
                endCol = colC_Weight;
            }
            else if (focusedSeat != null && focusedColumn.Name._Contains("R_"))
            {
                _DragDropFlightConfig = focusedSeat.RH_FlightConfig;
                startCol = colR_Seat;
                endCol = colR_Weigth;
            }

            if (_DragDropFlightConfig == null || startCol == null || endCol == null)
            {
                e.Cancel = true;
                return;
            }
            // A seat whose Fk_TourBookGuide is 0 cannot be dragged, but the preview is still
            // cropped below.
            e.Cancel = _DragDropFlightConfig.Fk_TourBookGuide == 0;

            GridViewInfo gridViewInfo = (this.FlightConfigGridView.GetViewInfo() as GridViewInfo);

            // Example: if the side's seat column starts at x 120 and its weight column ends at x
            // 420, the width is 300, and pixels 120 to 420 of the full-row preview are copied to 0
            // to 300 of the new bitmap.
            int startOfStartColumn = gridViewInfo.ColumnsInfo[startCol.VisibleIndex].Bounds.Left;
            int endOfEndColumn = gridViewInfo.ColumnsInfo[endCol.VisibleIndex].Bounds.Right;
            int height = e.PreviewImage.Height;
            int width = endOfEndColumn - startOfStartColumn;
            var bitmap = new Bitmap(width, height);

            using (var g = Graphics.FromImage(bitmap))
            {
                var source = new Rectangle(startOfStartColumn, 0, width, e.PreviewImage.Height);
                var destination = new Rectangle(0, 0, width, e.PreviewImage.Height);
                g.DrawImage(e.PreviewImage, destination, source, GraphicsUnit.Pixel);
            }

            // The original preview is disposed because the cropped bitmap replaces it and nothing
            // else holds it.
            e.PreviewImage.Dispose();
            e.PreviewImage = bitmap;
        }

        private void Behavior_DragOver(object sender, DragOverEventArgs e)
        {
            // The grid computes the insert position and indicator; those are copied across, Move
            // is forced as the action, and Handled stops default processing from overriding them.
            DragOverGridEventArgs dragOverArgs = DragOverGridEventArgs.GetDragOverGridEventArgs(e);
            e.InsertType = dragOverArgs.InsertType;
            e.InsertIndicatorLocation = dragOverArgs.InsertIndicatorLocation;
            e.Action = DragDropActions.Move;
            Cursor.Current = dragOverArgs.Cursor;
            dragOverArgs.Handled = true;
        }

        private async void Behavior_DragDrop(object sender, DragDropEventArgs e)
        {
            // Only process if dropping within the grid
            GridView targetView = e.Target as GridView;
            GridView sourceView = e.Source as GridView;
            // Drops from another view or with no action are ignored, since the move logic reads
            // only rows of this grid.
            if (e.Action == DragDropActions.None || targetView != sourceView)
            {
                return;
            }

            // Cursor.Position is in screen coordinates, so it is converted to grid client
            // coordinates before the hit test.
            Point cursorPoint = targetView.GridControl.PointToClient(System.Windows.Forms.Cursor.Position);


            GridHitInfo hitInfo = targetView.CalcHitInfo(cursorPoint);
            FlightConfigRow targetRow = targetView.GetRow(hitInfo.RowHandle) as FlightConfigRow;
            if (targetRow == null || hitInfo.Column == null)
            {
                return;
            }
            if (hitInfo.Column.Name._Contains("L_"))
            {
                // A ListOrder below 3, for example 1 or 2, moves the whole grouping to the target
                // seat; 3 or above moves only that guide's config.
                if (_DragDropFlightConfig.ListOrder < 3)
                {
                    await this.MoveFlightConfigGroup(_DragDropFlightConfig.Grouping, targetRow.LH_FlightConfig);
                }
                else
                {
                    await this.MoveFlightConfigGuide(_DragDropFlightConfig.Fk_FlightConfig, targetRow.LH_FlightConfig);
                }
            }
            else if (hitInfo.Column.Name._Contains("C_"))
            {
                if (_DragDropFlightConfig.ListOrder < 3)
                {
                    await this.MoveFlightConfigGroup(_DragDropFlightConfig.Grouping, targetRow.CR_FlightConfig);
                }
                else
                {
                    await this.MoveFlightConfigGuide(_DragDropFlightConfig.Fk_FlightConfig, targetRow.CR_FlightConfig);
                }
            }
            else if (hitInfo.Column.Name._Contains("R_"))
            {
                if (_DragDropFlightConfig.ListOrder < 3)
                {
                    await this.MoveFlightConfigGroup(_DragDropFlightConfig.Grouping, targetRow.RH_FlightConfig);
                }
                else
                {
                    await this.MoveFlightConfigGuide(_DragDropFlightConfig.Fk_FlightConfig, targetRow.RH_FlightConfig);
                }
            }
            // Also runs when the drop column matches no side, so the summary is refreshed even
            // though nothing was moved.
            await this.RefreshFlightSummary();
        }

        /// <summary>
        /// Does nothing for an empty target. Only ApiException is caught and shown; any other
        /// exception escapes to the async void caller.
        /// </summary>
        private async Task MoveFlightConfigGuide(int fk_FlightConfig, FlightConfig targetFlightConfig)
        {
            if (targetFlightConfig != null)
            {
                try
                {
                    // Called before the request, so it happens whether or not the post succeeds.
                    this.InvalidateFlightSummary();
                    var moveConfig = new MoveFlightGuide
                    {
                        Fk_Flight = targetFlightConfig.Fk_Flight,
                        Fk_FlightConfig_Source = fk_FlightConfig,
                        Fk_FlightConfig_Target = targetFlightConfig.Fk_FlightConfig
                    };
                    var result = await _AviationAPI.Post_MoveFlightGuide(moveConfig);
                    // The API result is passed straight to RefreshFlightConfigs, so the grid
                    // reflects what the server returned rather than a local edit.
                    RefreshFlightConfigs(result);
                }
                catch (ApiException ex)
                {
                    NxDialogExtra.Critical(this, $"The move was not successful due to the following issue:{Environment.NewLine}{ex.GetBaseException().Message}", "Could not move");
                }
            }
        }

        /// <summary>
        /// Same flow as MoveFlightConfigGuide, but sends the group name together with the target
        /// config key.
        /// </summary>
        private async Task MoveFlightConfigGroup(string groupName, FlightConfig targetFlightConfig)
        {
            if (targetFlightConfig == null)
            {
                return;
            }
            try
            {
                this.InvalidateFlightSummary();
                var moveConfig = new MoveFlightConfig()
                {
                    Fk_Flight = targetFlightConfig.Fk_Flight,
                    Fk_FlightConfig = targetFlightConfig.Fk_FlightConfig,
                    Grouping = groupName
                };
                var result = await _AviationAPI.Post_MoveFlightConfig(moveConfig);
                RefreshFlightConfigs(result);
            }
            catch (ApiException ex)
            {
                NxDialogExtra.Critical(this, $"The move was not successful due to the following issue:{Environment.NewLine}{ex.GetBaseException().Message}", "Could not move");
            }
        }

        private async void StaffButton_Click(object sender, EventArgs e)
        {
            using (var frm = new popStaffWorking(_AviationAPI, WorkingDate.DateStart, this.ManifestLocationID()))
            {
                frm.ShowAsDialogue();
                // Staff are reloaded only when the dialog is confirmed with OK.
                if (frm.DialogResult == DialogResult.OK)
                {
                    await RefreshStaff();
                }
            }
        }

        private void SizeColumnWidths(bool hasCentreColumn)
        {
            //restore column visibility
            foreach (GridColumn col in this.FlightConfigGridView.Columns)
            {
                // Each column's Tag must hold its home index as an int, or this cast throws.
                // Restoring it makes centre columns hidden by an earlier call visible again before
                // visibility is applied below.
                col.VisibleIndex = (int)col.Tag;
            }

            colC_Weight.Visible = colC_Remove.Visible = colC_Name.Visible = colC_Detail.Visible = colC_Seat.Visible = hasCentreColumn;
            int sumApplied = FlightConfigGridView.Columns.Sum(p => p.MaxWidth);
            // Example: a view 1240 wide, with maximum widths summing to 400, leaves 800. With a
            // centre column each of the six Name and Detail columns gets 800 / 6 = 133; without
            // one, each of the four gets 800 / 4 = 200.
            int availableSpace = FlightConfigGridView.ViewRect.Width - sumApplied - 40;
            if (hasCentreColumn)
            {
                colL_Detail.Width = colR_Detail.Width = colC_Detail.Width = availableSpace / 6;
                colL_Name.Width = colR_Name.Width = colC_Name.Width = availableSpace / 6;
            }
            else
            {
                colL_Detail.Width = colR_Detail.Width = (availableSpace / 4);
                colL_Name.Width = colR_Name.Width = (availableSpace / 4);
            }
        }

        private void ShowBookingScreen(int pk_TourBooking)
        {
            string screenKey = "ibistour.booking";
            object[] args = { pk_TourBooking };
            App.Forms.MdiParent.ShowForm(screenKey, true, false);
            FormEx parentForm = new FormEx() { ScreenKey = "dummy" };
            // The booking id goes in an object array under the Array_TourBookID action, after the
            // screen has been opened by its key.
            App.Forms.MdiParent.Execute(parentForm, screenKey, "Array_TourBookID", args);
        }

        private async Task LoadSignalR()
        {
            // Once connected this returns at once, so repeated calls do not create another client.
            if (_SignalRLoaded)
            {
                return;
            }
            this._SignalRLoaded = await ConnectSignalR();
            if (!this._SignalRLoaded)
            {
                // A failed connection is shown to the user only by this suffix on the form title.
                this.Text = this.Text + "  load signalR failed";
            }
        }

        private async Task<bool> ConnectSignalR()
        {
            try
            {
                // While an attempt is in progress a second call skips straight to reading
                // Connected on the client being connected, instead of creating a new one.
                if (!_SignalRconnecting)
                {
                    this._SignalRClient = new SignalRClient();
                    this._SignalRClient.ReceivedShowMessage -= _SignalRClient_ReceivedShowMessage;
                    // Removing before adding keeps the handler from being attached twice to the
                    // same client.
                    this._SignalRClient.ReceivedShowMessage += _SignalRClient_ReceivedShowMessage;
                    this._SignalRconnecting = true;

                    var result = await this._SignalRClient.ConnectToHubAsync(App.Session.NxConnectionURL, App.Session.IbisServerCode);
                }
            }
            catch (Exception)
            {
                //Failed to connect
                return false;
            }
            finally
            {
                // Runs on both the exception path and the normal path, so a failed attempt still
                // allows a later one.
                this._SignalRconnecting = false;
            }
            return _SignalRClient.Connected;

        }

        private void _SignalRClient_ReceivedShowMessage(object sender, SignalRClient.MesageEventArgs e)
        {
            // Messages may arrive off the UI thread; the handler then re-invokes itself on the UI
            // thread and returns.
            if (TxtFlightChange.InvokeRequired)
            {
                Invoke(new Action(() => _SignalRClient_ReceivedShowMessage(sender, e)));
                return;
            }
            // Only messages containing Pilot are shown; others are dropped without any change to
            // the form.
            if (e.MessageBody._Contains("Pilot"))
            {
                TxtFlightChange.Text = e.MessageBody + "      Click to refresh";
                LayoutTxtFlightChange.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        private async void TxtFlightChange_MouseClick(object sender, MouseEventArgs e)
        {
            // The hourglass stays shown until the awaited refresh completes.
            using (new HourGlassII())
            {
                await RefreshData();
            }
        }

        private async void Timer1_Tick(object sender, EventArgs e)
        {
            // The timer stays enabled while the connection attempt is awaited, so further ticks
            // can arrive; the connecting flag in ConnectSignalR stops them from creating a second
            // client.
            if (!_SignalRLoaded)
            {
                await this.LoadSignalR();
            }
            // Disabled after the first completed attempt, so the timer drives at most one round of
            // connection attempts per enable.
            this.Timer1.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is disposed here before the base form's
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
