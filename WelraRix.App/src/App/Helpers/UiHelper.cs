using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Helpers
{
    /// <summary>
    /// Small editor helpers shared by the screens.
    /// </summary>
    public static class UiHelper
    {
        private const string ClearButtonTag = "clear";

        /// <summary>
        /// Adds a clear button to the editor; pressing it sets the editor's value to clearValue.
        /// </summary>
        public static void AddClearButton(this ButtonEdit edit, object clearValue = null)
        {
            if (edit.Properties.Buttons.Cast<EditorButton>().Any(p => ClearButtonTag.Equals(p.Tag)))
                return;

            var button = new EditorButton(ButtonPredefines.Delete);
            button.Tag = ClearButtonTag;
            button.ToolTip = "Clear";
            edit.Properties.Buttons.Add(button);
            edit.ButtonClick += (sender, e) =>
            {
                if (ClearButtonTag.Equals(e.Button.Tag))
                    edit.EditValue = clearValue;
            };
        }

        /// <summary>
        /// Sizes a look-up's drop-down to its rows (up to 20) and to the width of its columns.
        /// </summary>
        public static void SizeListBox(RepositoryItemLookUpEdit lookUp)
        {
            IList rows = lookUp.DataSource as IList;
            int count = rows != null ? rows.Count : 0;
            lookUp.DropDownRows = System.Math.Max(1, System.Math.Min(count, 20));
            int width = lookUp.Columns.Cast<LookUpColumnInfo>().Where(p => p.Visible).Sum(p => p.Width);
            if (width > 0)
                lookUp.PopupWidth = width + 20;
        }

        /// <summary>
        /// The largest size of the font, in quarter steps, whose line fits a date picker's calendar
        /// day: Mono's MonthCalendar makes its day cells Font.Height tall and leaves out a day's text
        /// whose line is taller.
        /// </summary>
        public static Font FitCalendarFont(Font font)
        {
            using (var bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                while (font.Size > 6 && graphics.MeasureString("28", font).Height > font.Height)
                {
                    font = new Font(font.FontFamily, font.Size - 0.25f, font.Style, font.Unit);
                }
            }
            return font;
        }

        /// <summary>
        /// Gives a label the size of its text wrapped at the width: Mono sizes an autosized label to
        /// one line within its maximum width, cutting a longer text off.
        /// </summary>
        public static void SizeToWrappedLines(Control label, int width)
        {
            label.AutoSize = false;
            label.Size = label.GetPreferredSize(new Size(width, 0));
        }
    }
}
