using System;
using DevExpress.XtraEditors;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Helpers
{
    /// <summary>
    /// Lets a plain text editor edit the time of day of a date: the editor shows the time as HH:mm,
    /// and DateTime gives that day with the time the user typed (parsed by _ToTimeSpan).
    /// </summary>
    public class TimeEditHelper
    {
        private readonly TextEdit _TextEdit;
        private readonly DateTime _Original;
        private readonly DateTime _Day;

        /// <param name="dayIfUnset">The day used when dateTime holds no date yet (e.g. a landing
        /// time not yet set takes the take-off's day).</param>
        public TimeEditHelper(TextEdit textEdit, DateTime dateTime, DateTime? dayIfUnset = null)
        {
            _TextEdit = textEdit;
            _Original = dateTime;
            _Day = dateTime == DateTime.MinValue && dayIfUnset.HasValue ? dayIfUnset.Value.Date : dateTime.Date;
            _TextEdit.EditValue = dateTime == DateTime.MinValue ? "" : dateTime.ToString("HH:mm");
        }

        /// <summary>
        /// The day with the typed time; the original value while the editor is empty.
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                string text = _TextEdit.Text;
                if (!text._HasValue())
                {
                    return _Original;
                }
                return _Day.Add(text._ToTimeSpan());
            }
        }
    }
}
