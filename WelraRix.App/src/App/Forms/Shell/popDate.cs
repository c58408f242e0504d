using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Asks for a date on a calendar. A validator given to ShowAsDialogue may refuse the picked
    /// date (it tells the user why); the popup then stays open.
    /// </summary>
    public class popDate : popBase
    {
        private readonly CalendarControl calDate;
        private Func<DateTime, bool> _validator;

        public popDate()
        {
            this.Text = "Select date";
            this.calDate = new CalendarControl();
            this.calDate.Name = "calDate";
            this.calDate.DoubleClick += (s, e) => this.btnOK.PerformClick();
            this.SetEditor(this.calDate, 240, 170);
        }

        /// <summary>The picked date (no time of day).</summary>
        public DateTime SelectedDate
        {
            get { return this.calDate.DateTime.Date; }
        }

        public DialogResult ShowAsDialogue(DateTime? date = null, string caption = "Select date", Func<DateTime, bool> validator = null, Form owner = null)
        {
            this.Text = caption ?? "Select date";
            this._validator = validator;
            this.calDate.DateTime = (date ?? DateTime.Today).Date;
            return this.ShowOver(owner);
        }

        protected override bool ValidateInput()
        {
            return this._validator == null || this._validator(this.SelectedDate);
        }
    }
}
