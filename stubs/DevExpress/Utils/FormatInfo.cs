// Stand-in for DevExpress.Utils (not served here): FormatInfo (a format string applied to a value), KeyShortcut,
// ImageOptions, hyperlink and mouse event args.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public event EventHandler Changed;

        private FormatType formatType;
        private string formatString = "";
        private IFormatProvider format;

        public FormatType FormatType { get { return formatType; } set { formatType = value; OnChanged(); } }
        public string FormatString { get { return formatString; } set { formatString = value ?? ""; OnChanged(); } }
        public IFormatProvider Format { get { return format; } set { format = value; OnChanged(); } }

        public bool IsEmpty { get { return formatType == FormatType.None && formatString.Length == 0; } }

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
            {
                return "";
            }
            if (formatType == FormatType.None || formatString.Length == 0)
            {
                return Convert.ToString(value);
            }
            if (formatType == FormatType.Numeric && !(value is IFormattable) && value is string)
            {
                decimal d;
                if (decimal.TryParse((string)value, out d))
                {
                    value = d;
                }
            }
            try
            {
                if (formatString.Contains("{"))
                {
                    return string.Format(format, formatString, value);
                }
                var f = value as IFormattable;
                return f != null ? f.ToString(formatString, format) : Convert.ToString(value);
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
        }

        public void Assign(FormatInfo source)
        {
            if (source != null)
            {
                formatType = source.formatType;
                formatString = source.formatString;
                format = source.format;
                OnChanged();
            }
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut()
        {
        }

        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; set; }
    }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public ContentAlignment Alignment { get; set; }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public HyperlinkClickEventArgs(string link, string text)
        {
            Link = link;
            Text = text;
        }

        public string Link { get; set; }
        public string Text { get; set; }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
        }

        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            var dx = e as DXMouseEventArgs;
            return dx ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }
}
