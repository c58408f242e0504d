/*
 * Shows one flight's weight and balance in a read-only window: two grids of load items and zone
 * loads docked at the top, a text summary filling the rest, and a Close button at the bottom. The
 * constructor only builds the layout. The data is bound in the Load handler, so the grids and text
 * stay empty when the summary is null.
 */
using System;
using System.Windows.Forms;
using WelraRix.App.Components;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;

namespace WelraRix.App.Forms.Aviation
{
    /// <summary>
    /// Shows a flight's weight and balance as the server worked it out (Get_FlightSummary): one
    /// row per load item with its arm, weight and moment, the load per zone, the totals and limits,
    /// and what FlightValidText finds wrong.
    /// </summary>
    public class popCOG : PopupForm2
    {
        private readonly FlightSummary _FlightSummary;
        private readonly DataGridView CogGrid = new DataGridView();
        private readonly DataGridView ZoneGrid = new DataGridView();
        private readonly TextBox SummaryText = new TextBox();

        public popCOG(AviationAPI api, FlightSummary flightSummary)
        {
            _FlightSummary = flightSummary;
            // The null-conditional chain leaves the flight number and call sign blank, rather than
            // throwing, when the summary or its flight is missing.
            Text = $"Weight and balance, flight {flightSummary?.Flight?.FlightNum} {flightSummary?.Flight?.CallSign}";
            Width = 760;
            Height = 600;
            foreach (var grid in new[] { CogGrid, ZoneGrid })
            {
                grid.Dock = DockStyle.Top;
                grid.Height = 210;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
            }
            SummaryText.Multiline = true;
            SummaryText.ReadOnly = true;
            SummaryText.Dock = DockStyle.Fill;
            SummaryText.ScrollBars = ScrollBars.Vertical;
            var close = new Button { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // Controls dock in reverse order of addition. Close takes the bottom first, CogGrid
            // the top edge, and ZoneGrid the strip below it, so the Fill text box added first gets
            // whatever area remains.
            Controls.Add(SummaryText);
            Controls.Add(ZoneGrid);
            Controls.Add(CogGrid);
            Controls.Add(close);
            CancelButton = close;
            Load += popCOG_Load;
        }

        private void popCOG_Load(object sender, EventArgs e)
        {
            if (_FlightSummary == null)
            {
                return;
            }
            CogGrid.DataSource = _FlightSummary.CogItems;
            ZoneGrid.DataSource = _FlightSummary.ZoneItems;
            string text = $"Passengers: {_FlightSummary.Passengers}{Environment.NewLine}"
                + $"Total weight: {_FlightSummary.TotalWeight:0.0} of {_FlightSummary.Weight_Max:0.0} (free {_FlightSummary.FreeWeight:0.0}){Environment.NewLine}"
                + $"COG: {_FlightSummary.COG:0.000} (limits {_FlightSummary.COG_Min:0.000} to {_FlightSummary.COG_Max:0.000}){Environment.NewLine}"
                + $"Total moment: {_FlightSummary.TotalCogMoment:0.0}{Environment.NewLine}";
            // With no flight, FlightValidText is not called and the summary's ErrorMessage is
            // shown instead.
            string faults = _FlightSummary.Flight != null ? _FlightSummary.FlightValidText() : _FlightSummary.ErrorMessage;
            // A null or empty fault text is reported as the flight being in balance.
            SummaryText.Text = text + Environment.NewLine + (string.IsNullOrEmpty(faults) ? "The flight is in balance." : faults);
        }
    }
}
