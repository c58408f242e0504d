using DevExpress.XtraEditors;

namespace WelraRix.App.Forms.Dynamic.Helpers
{
    /// <summary>
    /// The two editors of one datetime field: the date part and the time part.
    /// </summary>
    public class DateTimePair
    {
        public DateTimePair(DateEdit dateEdit, TextEdit timeEdit)
        {
            DateEdit = dateEdit;
            TimeEdit = timeEdit;
        }

        public DateEdit DateEdit { get; private set; }
        public TextEdit TimeEdit { get; private set; }
    }
}
