/*
 * Lets the user confirm or narrow a copy of scheduler availability before it is made. The
 * constructor copies the caller's model into two date pickers and seven weekday boxes, all ticked.
 * ShowAsDialogue shows the popup and writes the edited values back into the same model object only
 * when the result is OK. ValidateInput accepts OK only for an ordered date range with at least one
 * weekday ticked.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.Components.Classes;
using static WelraRix.Server.Database.BusinessObjects.SchedulerSetupBO;

namespace WelraRix.App.Forms.Scheduler
{
    /// <summary>
    /// Confirms a copy of scheduler availability: the dates it is copied onto and the weekdays in
    /// that span that get a copy. Model holds the edited copy request after OK.
    /// </summary>
    public class popCopySchedulerAvailability : popBase
    {
        private readonly DateTimePicker dtFrom = new DateTimePicker();
        private readonly DateTimePicker dtTo = new DateTimePicker();
        /// <summary>
        /// One box per weekday, with Monday at index 0. The order must match DayNames and the
        /// CopyMonday…CopySunday assignments in ShowAsDialogue.
        /// </summary>
        private readonly CheckBox[] chkDays = new CheckBox[7];
        private static readonly string[] DayNames = { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" };

        /// <summary>
        /// This is the caller's own object, so the edits on OK are visible to the caller through
        /// its reference.
        /// </summary>
        public CopyAvailability Model { get; }

        public popCopySchedulerAvailability(CopyAvailability model, string copyForText)
        {
            Model = model;
            this.Text = "Copy Availability";
            // The caller's text marks names and dates in bold with <b> tags; the label shows it
            // as plain text.
            this.SetMessage(Regex.Replace(copyForText ?? "", "</?b>", ""));

            var panel = new TableLayoutPanel() { ColumnCount = 2, RowCount = 3 };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            dtFrom.Format = dtTo.Format = DateTimePickerFormat.Custom;
            dtFrom.CustomFormat = dtTo.CustomFormat = "ddd d MMM yyyy";
            dtFrom.Value = model.DestinationStartDate.Date;
            // An end date before the start is shown as the start date. For example, a start of 10
            // Mar with an end of 5 Mar opens as 10 Mar to 10 Mar.
            dtTo.Value = model.DestinationEndDate < model.DestinationStartDate ? model.DestinationStartDate.Date : model.DestinationEndDate.Date;
            panel.Controls.Add(new Label() { Text = "Copy to from", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            panel.Controls.Add(dtFrom, 1, 0);
            panel.Controls.Add(new Label() { Text = "Copy to until", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            panel.Controls.Add(dtTo, 1, 1);
            var days = new FlowLayoutPanel() { Dock = DockStyle.Fill };
            // Every weekday starts ticked, so OK without changes copies onto all seven days.
            for (int i = 0; i < 7; i++)
            {
                chkDays[i] = new CheckBox() { Text = DayNames[i], Checked = true, AutoSize = true };
                days.Controls.Add(chkDays[i]);
            }
            panel.Controls.Add(new Label() { Text = "Weekdays", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            panel.Controls.Add(days, 1, 2);
            this.SetEditor(panel, 420, 130);
            dtFrom.CalendarFont = dtTo.CalendarFont = UiHelper.FitCalendarFont(dtFrom.CalendarFont);
        }

        public DialogResult ShowAsDialogue()
        {
            // On Cancel or any other result the model keeps the values it came in with.
            var result = this.ShowOver(null);
            if (result == DialogResult.OK)
            {
                // Only the date part is stored, so any time of day on the pickers is dropped.
                Model.DestinationStartDate = dtFrom.Value.Date;
                Model.DestinationEndDate = dtTo.Value.Date;
                Model.CopyMonday = chkDays[0].Checked;
                Model.CopyTuesday = chkDays[1].Checked;
                Model.CopyWednesday = chkDays[2].Checked;
                Model.CopyThursday = chkDays[3].Checked;
                Model.CopyFriday = chkDays[4].Checked;
                Model.CopySaturday = chkDays[5].Checked;
                Model.CopySunday = chkDays[6].Checked;
            }
            return result;
        }

        protected override bool ValidateInput()
        {
            // The dates are compared without their time parts, so a range of one day (same from
            // and until) is accepted.
            if (dtTo.Value.Date < dtFrom.Value.Date)
            {
                NxDialogExtra.Exclamation(this, "The last day must not be before the first day.", this.Text);
                return false;
            }
            // One ticked weekday is enough to accept the input.
            foreach (var chk in chkDays)
            {
                if (chk.Checked)
                    return true;
            }
            NxDialogExtra.Exclamation(this, "Please tick at least one weekday to copy onto.", this.Text);
            return false;
        }
    }
}
