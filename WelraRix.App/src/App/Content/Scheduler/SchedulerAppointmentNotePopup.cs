/*
 * Builds a two-column, five-row form of editors for one scheduler note and fills them from that
 * note. Changes are written back to the same note object only when the popup closes with OK and
 * the close is not cancelled. If the end is before the start, ValidateInput shows a warning and
 * returns false. The online group list starts with a "(none)" entry, followed by the meta's
 * groups, and that entry is selected whenever the note has no group key above 0 or its key is not
 * in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Data.Scheduler;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.Components.Classes;

namespace WelraRix.App.Content.Scheduler
{
    /// <summary>
    /// Edits a note on the scheduler board: its text, times, all-day flag and online group. The
    /// note passed in is changed only when the popup closes with OK.
    /// </summary>
    public class SchedulerAppointmentNotePopup : popBase
    {
        /// <summary>
        /// This is the caller's own object, not a copy, so an OK close changes what the caller
        /// holds, and any other close leaves it as it was.
        /// </summary>
        private readonly SchedulerNoteObj _note;
        private readonly TextBox txtNote = new TextBox() { Multiline = true, Height = 80, Dock = DockStyle.Fill };
        private readonly DateTimePicker dtStart = new DateTimePicker() { Dock = DockStyle.Fill };
        private readonly DateTimePicker dtEnd = new DateTimePicker() { Dock = DockStyle.Fill };
        private readonly CheckBox chkAllDay = new CheckBox() { Text = "All day", AutoSize = true };
        private readonly ComboBox lstOnlineGroup = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };

        public SchedulerAppointmentNotePopup(SchedulerNoteObj note, SchedulerMeta meta)
        {
            _note = note;
            this.Text = "Scheduler Note";
            var panel = new TableLayoutPanel() { ColumnCount = 2, RowCount = 5 };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (var dt in new[] { dtStart, dtEnd })
            {
                dt.Format = DateTimePickerFormat.Custom;
                // Both pickers show the day name, the date and a 12-hour time, so a note's times
                // can be edited as well as its days.
                dt.CustomFormat = "ddd d MMM yyyy  h:mm tt";
            }
            txtNote.Text = note.Note;
            dtStart.Value = note.StartDateTime;
            dtEnd.Value = note.EndDateTime;
            chkAllDay.Checked = note.AllDay;

            // The first entry is "none", so a note need not belong to an online group.
            var groups = new List<SchedulerMeta.OnlineGroup> { new SchedulerMeta.OnlineGroup() { OnlineName = "(none)" } };
            // A null meta or a null group list leaves only the "(none)" entry to choose.
            groups.AddRange(meta?.OnlineGroups ?? new List<SchedulerMeta.OnlineGroup>());
            lstOnlineGroup.DisplayMember = nameof(SchedulerMeta.OnlineGroup.OnlineName);
            lstOnlineGroup.DataSource = groups;
            // The selection is made on Load, once the bound list is in place. The PrimaryKey > 0
            // test stops a note with key 0 from matching a group whose key is also 0, so such a
            // note falls back to groups[0], "(none)".
            this.Load += (s, e) => lstOnlineGroup.SelectedItem = groups.FirstOrDefault(p => p.PrimaryKey == note.Fk_ProductOnlineGroup && p.PrimaryKey > 0) ?? groups[0];

            AddRow(panel, "Note", txtNote, 0);
            AddRow(panel, "Start", dtStart, 1);
            AddRow(panel, "End", dtEnd, 2);
            AddRow(panel, "", chkAllDay, 3);
            AddRow(panel, "Online group", lstOnlineGroup, 4);
            this.SetEditor(panel, 400, 220);
            dtStart.CalendarFont = dtEnd.CalendarFont = UiHelper.FitCalendarFont(dtStart.CalendarFont);
        }

        /// <summary>
        /// Puts a left-anchored label in column 0 and the editor in column 1 of the given row. The
        /// all-day check box gets an empty label so that it still sits in the editor column.
        /// </summary>
        private static void AddRow(TableLayoutPanel panel, string label, Control editor, int row)
        {
            panel.Controls.Add(new Label() { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            panel.Controls.Add(editor, 1, row);
        }

        protected override bool ValidateInput()
        {
            // Equal start and end times pass; only an end strictly before the start is refused.
            if (dtEnd.Value < dtStart.Value)
            {
                NxDialogExtra.Exclamation(this, "The end time must not be before the start time.", this.Text);
                return false;
            }
            return true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // A close that has been cancelled, or that ends with any result other than OK, returns
            // before touching the note.
            if (e.Cancel || this.DialogResult != DialogResult.OK)
                return;
            _note.Note = txtNote.Text;
            _note.StartDateTime = dtStart.Value;
            _note.EndDateTime = dtEnd.Value;
            _note.AllDay = chkAllDay.Checked;
            // A selection that is missing or is not an OnlineGroup stores 0; otherwise the chosen
            // entry's own key is stored, including that of "(none)".
            _note.Fk_ProductOnlineGroup = (lstOnlineGroup.SelectedItem as SchedulerMeta.OnlineGroup)?.PrimaryKey ?? 0;
            // IsDirty is set on every OK close, even when no value has changed.
            _note.IsDirty = true;
        }
    }
}
