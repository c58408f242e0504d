/*
 * Edits the start, end, manager and resource of a booking in a dialog. The constructor lays out
 * labelled editors in a two-column table and fills the time pickers from the booking. Load then
 * fetches managers and resources asynchronously, after which each list selects the booking's
 * current entry. ShowAsDialogue copies the picked values onto the booking only when the result is
 * OK. ValidateInput rejects an end time that is not later than the start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.App_API.Scheduler;
using WelraRix.App.Forms.Shell;
using WelraRix.Components.Classes;
using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;

namespace WelraRix.App.Forms.Scheduler
{
    /// <summary>
    /// Lets the user move a booking that could not be saved: its start and end time, manager and
    /// resource. Caption says why it is shown. On OK the values are written back to the booking;
    /// on Cancel the booking is left as it was.
    /// </summary>
    public class TimeManagerResourcePopup : popBase
    {
        /// <summary>
        /// This is the caller's own booking object, and ShowAsDialogue writes to it directly, so
        /// the caller sees the changes without copying anything back.
        /// </summary>
        private readonly SchedulerBooking _booking;
        private readonly SchedulerAPI _SchedulerAPI = new SchedulerAPI();
        private readonly DateTimePicker dtStart = new DateTimePicker();
        private readonly DateTimePicker dtEnd = new DateTimePicker();
        private readonly ComboBox lstManager = new ComboBox();
        private readonly ComboBox lstResource = new ComboBox();

        public string Caption
        {
            get { return this.lblMessage.Text; }
            set { this.SetMessage(value); }
        }

        public TimeManagerResourcePopup(SchedulerBooking booking)
        {
            _booking = booking;
            this.Text = "Time, Manager and Resource";

            // The first column is a fixed 90 pixels for the labels, and the second column takes
            // all the remaining width for the editors.
            var panel = new TableLayoutPanel() { ColumnCount = 2, RowCount = 4 };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (var dt in new[] { dtStart, dtEnd })
            {
                dt.Format = DateTimePickerFormat.Custom;
                dt.CustomFormat = "ddd d MMM yyyy  h:mm tt";
                dt.Dock = DockStyle.Fill;
            }
            dtStart.Value = booking.StartDateTime;
            dtEnd.Value = booking.EndDateTime;
            // DropDownList blocks typed text, so only entries from the loaded lists can be chosen.
            lstManager.DropDownStyle = lstResource.DropDownStyle = ComboBoxStyle.DropDownList;
            lstManager.Dock = lstResource.Dock = DockStyle.Fill;
            lstManager.DisplayMember = nameof(Manager.Name);
            lstResource.DisplayMember = nameof(Resource.Name);
            AddRow(panel, "Start", dtStart, 0);
            AddRow(panel, "End", dtEnd, 1);
            AddRow(panel, "Manager", lstManager, 2);
            AddRow(panel, "Resource", lstResource, 3);
            this.SetEditor(panel, 380, 130);
            this.Load += TimeManagerResourcePopup_Load;
        }

        private static void AddRow(TableLayoutPanel panel, string label, Control editor, int row)
        {
            panel.Controls.Add(new Label() { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            panel.Controls.Add(editor, 1, row);
        }

        private async void TimeManagerResourcePopup_Load(object sender, EventArgs e)
        {
            // The first entry of each list is "none", so a booking may have no manager or no
            // resource.
            var managers = new List<Manager> { new Manager() { Name = "(none)" } };
            // A null result from the API is treated as an empty list, so each picker still holds
            // at least the "(none)" entry.
            managers.AddRange(await _SchedulerAPI.Get_Managers() ?? new List<Manager>());
            var resources = new List<Resource> { new Resource() { Name = "(none)" } };
            resources.AddRange(await _SchedulerAPI.Get_Resources() ?? new List<Resource>());
            lstManager.DataSource = managers;
            lstResource.DataSource = resources;
            // When no entry has the booking's key, the "(none)" entry at index 0 is selected.
            lstManager.SelectedItem = managers.FirstOrDefault(p => p.Fk_SysUser == _booking.Fk_SysUser) ?? managers[0];
            lstResource.SelectedItem = resources.FirstOrDefault(p => p.Fk_Resource == _booking.Fk_Resource) ?? resources[0];
        }

        public DialogResult ShowAsDialogue()
        {
            var result = this.ShowOver(null);
            if (result == DialogResult.OK)
            {
                _booking.StartDateTime = dtStart.Value;
                _booking.EndDateTime = dtEnd.Value;
                // The "(none)" entry is itself a Manager, so its own key is stored. The fallback
                // of 0 applies only when nothing is selected.
                _booking.Fk_SysUser = (lstManager.SelectedItem as Manager)?.Fk_SysUser ?? 0;
                _booking.Fk_Resource = (lstResource.SelectedItem as Resource)?.Fk_Resource ?? 0;
            }
            return result;
        }

        protected override bool ValidateInput()
        {
            // An end time equal to the start time also fails this check, so the booking must have
            // a positive length.
            if (dtEnd.Value > dtStart.Value)
                return true;
            NxDialogExtra.Exclamation(this, "The end time must be after the start time.", this.Text);
            return false;
        }
    }
}
