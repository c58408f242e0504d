/*
 * Edits the at-work flags and notes of the staff for one date and manifest location. The list is
 * fetched once the window is shown and bound to a grid that edits the Staff objects in place. Save
 * sends the whole list back, with every row stamped with the location, and closes with OK only
 * when the call succeeds. Otherwise an error is shown and the window stays open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Components;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;

namespace WelraRix.App.Forms.Aviation
{
    /// <summary>
    /// Sets who is at work at a manifest location on a day: lists the staff from
    /// Get_StaffWorking, the user ticks AtWork, and Save sends the list (Put_StaffWorking) and
    /// closes with DialogResult.OK.
    /// </summary>
    public class popStaffWorking : PopupForm2
    {
        private readonly AviationAPI _AviationAPI;
        private readonly DateTime _WorkingDate;
        private readonly int _ManifestLocationID;
        private readonly DataGridView StaffGrid = new DataGridView();
        private readonly Button SaveButton = new Button { Text = "Save" };
        private readonly Button CancelBtn = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        /// <summary>
        /// This starts empty, so a Save pressed before the fetch returns sends an empty list.
        /// </summary>
        private List<Staff> _Staff = new List<Staff>();

        public popStaffWorking(AviationAPI api, DateTime workingDate, int manifestLocationID)
        {
            _AviationAPI = api;
            _WorkingDate = workingDate;
            _ManifestLocationID = manifestLocationID;
            Text = $"Staff at work {workingDate:d}";
            Width = 620;
            Height = 480;
            StaffGrid.Dock = DockStyle.Fill;
            StaffGrid.AutoGenerateColumns = false;
            StaffGrid.AllowUserToAddRows = false;
            StaffGrid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = nameof(Staff.AtWork), HeaderText = "At work", Width = 60 });
            StaffGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(Staff.FullName), HeaderText = "Name", ReadOnly = true, Width = 200 });
            StaffGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(Staff.Certifications), HeaderText = "Certifications", ReadOnly = true, Width = 150 });
            StaffGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(Staff.WorkNote), HeaderText = "Note", Width = 150 });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(CancelBtn);
            buttons.Controls.Add(SaveButton);
            Controls.Add(StaffGrid);
            Controls.Add(buttons);
            CancelButton = CancelBtn;
            SaveButton.Click += SaveButton_Click;
            // Fetching on Shown rather than in the constructor lets the window appear before the
            // server replies.
            Shown += popStaffWorking_Shown;
        }

        private async void popStaffWorking_Shown(object sender, EventArgs e)
        {
            // The fetched list replaces _Staff and is sorted by name before binding, so the grid
            // rows and the list that is saved are the same objects.
            _Staff = (await _AviationAPI.Get_StaffWorking(_WorkingDate, _ManifestLocationID)).OrderBy(p => p.FullName).ToList();
            StaffGrid.DataSource = new BindingSource { DataSource = _Staff };
        }

        private async void SaveButton_Click(object sender, EventArgs e)
        {
            // This commits a tick or note still being edited, so it is included in the objects
            // sent.
            StaffGrid.EndEdit();
            try
            {
                // Every row, ticked or not, is given this form's location before the whole list is
                // sent.
                _Staff.ForEach(p => p.Fk_Location = _ManifestLocationID);
                await _AviationAPI.Put_StaffWorking(_Staff);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // GetBaseException gives the innermost error's message. DialogResult stays unset,
                // so the user can try again.
                NxDialogExtra.Critical(this, ex.GetBaseException().Message, "Staff not saved");
            }
        }
    }
}
