/*
 * Collects the date, time, number of places and note for a new run of a charter service, laid out
 * as a two-column table of captions and editors inside the popBase frame. ShowAsDialogue fills in
 * defaults from the service and the requested date, then shows the popup. ValidateInput keeps OK
 * from completing until at least one place is entered. The caller then reads ServicDateTime,
 * Places and Note.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;

namespace WelraRix.App.Forms.Booking
{
    using Service = WelraRix.Server.Database.Service;

    /// <summary>
    /// Asks for the date, time, places and note of a new run of a charter service.
    /// </summary>
    public class popCharterService : popBase
    {
        private readonly TableLayoutPanel _table;
        private readonly DateEdit dateService = new DateEdit();
        private readonly TimeEdit timeService = new TimeEdit();
        private readonly SpinEdit spinPlaces = new SpinEdit();
        private readonly TextEdit txtNote = new TextEdit();

        public popCharterService()
        {
            this.Text = "Charter service";
            _table = new TableLayoutPanel { ColumnCount = 2 };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow("Date", dateService, "dateService");
            AddRow("Time", timeService, "timeService");
            AddRow("Places", spinPlaces, "spinPlaces");
            AddRow("Note", txtNote, "txtNote");
            // The height is 28 per row that AddRow has added, so the four rows give 112; this must
            // run after every AddRow call.
            this.SetEditor(_table, 320, _table.RowCount * 28);
        }

        /// <summary>
        /// RowCount serves as the index of the next free row and is then increased, so rows appear
        /// in the order of the calls, each 28 high.
        /// </summary>
        private void AddRow(string caption, Control editor, string name)
        {
            editor.Name = name;
            editor.Dock = DockStyle.Fill;
            _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, _table.RowCount);
            _table.Controls.Add(editor, 1, _table.RowCount);
            _table.RowCount++;
        }

        /// <summary>The date and time of the run.</summary>
        public DateTime ServicDateTime
        {
            // Only the date part of the date editor and only the time of day of the time editor
            // are used, e.g. 5 March and 14:30 give 5 March 14:30.
            get { return dateService.DateTime.Date + timeService.Time.TimeOfDay; }
        }

        public int Places
        {
            get { return (int)spinPlaces.Value; }
        }

        public string Note
        {
            get { return txtNote.Text; }
        }

        public DialogResult ShowAsDialogue(Service service, DateTime forDate, Form owner = null)
        {
            this.SetMessage($"New run of {service.ServiceDesc} ({service.ServiceCode})");
            dateService.DateTime = forDate.Date;
            // The default is the next whole hour from now, e.g. 10:00 at 09:40; after 23:00 it
            // rolls to midnight, which ServicDateTime reads as 00:00 on the chosen date.
            timeService.Time = forDate.Date.AddHours(DateTime.Now.Hour + 1);
            spinPlaces.Value = 1;
            return this.ShowOver(owner);
        }

        protected override bool ValidateInput()
        {
            if (this.Places < 1)
            {
                this.SetMessage("Enter the number of places (1 or more).");
                return false;
            }
            return true;
        }
    }
}
