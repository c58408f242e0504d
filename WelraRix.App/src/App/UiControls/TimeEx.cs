using DevExpress.XtraEditors;
using System;

namespace WelraRix.App.UiControls
{
    /// <summary>
    /// TimeEdit read and set as a DateTime (_DateTime) or as a time of day (TimeSpan), shown in
    /// _TimeFormat.
    /// </summary>
    public class TimeEx : TimeEdit
    {
        private readonly FocusHighlighter _highlighter;
        private string _timeFormat;

        public TimeEx()
        {
            this._highlighter = new FocusHighlighter(this);
        }

        public bool HighlightIfFocused
        {
            get { return this._highlighter.Enabled; }
            set { this._highlighter.Enabled = value; }
        }

        /// <summary>A .NET date-time format for the shown and edited time ("t", "HH:mm", ...).</summary>
        public string _TimeFormat
        {
            get { return this._timeFormat; }
            set
            {
                this._timeFormat = value;
                this.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.Properties.DisplayFormat.FormatString = value;
                this.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.Properties.EditFormat.FormatString = value;
                this.Properties.Mask.EditMask = value;
            }
        }

        public DateTime _DateTime
        {
            get { return this.EditValue is DateTime ? (DateTime)this.EditValue : this.Time; }
            set { this.EditValue = value; }
        }

        public TimeSpan TimeSpan
        {
            get { return this._DateTime.TimeOfDay; }
            set { this.EditValue = DateTime.Today.Add(value); }
        }
    }
}
