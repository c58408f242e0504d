/*
 * Combines a period list and two date editors that keep each other in step. Picking a period fills
 * both dates from a DateSelection built for it. Typing a date switches the list to Between_dates.
 * The _updating flag stops the first kind of change from setting off the second.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using WelraRix.Base.Helpers;

namespace WelraRix.App.UiControls
{
    /// <summary>
    /// Picks a date range: a period (today, last week, month to date, ...) that fills the start
    /// and end dates, which can then be changed by hand.
    /// </summary>
    public class DateSelector : UserControl
    {
        private readonly DropListEx lstMethod;
        private readonly DateEdit dteStart;
        private readonly DateEdit dteEnd;
        /// <summary>
        /// True only while LstMethod_EditValueChanged writes the two dates, so their change events
        /// leave the list alone.
        /// </summary>
        private bool _updating;

        public DateSelector()
        {
            // The three controls sit side by side with 6-pixel gaps: 0–150, 156–266 and 272–382,
            // which is why the control is 382 wide.
            this.lstMethod = new DropListEx { Location = new Point(0, 0), Size = new Size(150, 22) };
            this.dteStart = new DateEdit { Location = new Point(156, 0), Size = new Size(110, 22) };
            this.dteEnd = new DateEdit { Location = new Point(272, 0), Size = new Size(110, 22) };
            this.Controls.AddRange(new Control[] { this.lstMethod, this.dteStart, this.dteEnd });
            this.Size = new Size(382, 22);

            this.lstMethod._SetFromEnum<DateSelectionMethod>();
            this.lstMethod.EditValueChanged += this.LstMethod_EditValueChanged;
            this.dteStart.EditValueChanged += this.Date_EditValueChanged;
            this.dteEnd.EditValueChanged += this.Date_EditValueChanged;
            // This is set after the handlers are hooked, so the dates are filled for Today as soon
            // as the control is built.
            this.lstMethod.EditValue = (int)DateSelectionMethod.Today;
        }

        public DateSelection DateSelection
        {
            // Always reports Between_dates with the editors' dates, time dropped, so hand edits
            // made after picking a period still count.
            get { return new DateSelection(DateSelectionMethod.Between_dates, this.dteStart.DateTime.Date, this.dteEnd.DateTime.Date); }
        }

        private void LstMethod_EditValueChanged(object sender, EventArgs e)
        {
            var method = (DateSelectionMethod)this.lstMethod._Int;
            // Picking Between_dates keeps whatever dates are showing.
            if (method == DateSelectionMethod.Between_dates)
                return;
            var selection = new DateSelection(method);
            this._updating = true;
            this.dteStart.EditValue = selection.StartDate;
            this.dteEnd.EditValue = selection.EndDate;
            this._updating = false;
        }

        private void Date_EditValueChanged(object sender, EventArgs e)
        {
            // A date typed by the user turns the list to Between_dates; dates written by the
            // period handler do not.
            if (!this._updating)
                this.lstMethod.EditValue = (int)DateSelectionMethod.Between_dates;
        }
    }
}
