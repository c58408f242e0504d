// Stand-in for DevExpress.Utils (not served here): appearance objects (font, colours, text options) that the
// controls read when they paint or apply their look; setting a value switches its Use* option on.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        private bool useFont, useForeColor, useBackColor, useBorderColor, useTextOptions, useImage;

        internal event EventHandler Changed;

        public bool UseFont { get { return useFont; } set { useFont = value; OnChanged(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; OnChanged(); } }
        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; OnChanged(); } }
        public bool UseBorderColor { get { return useBorderColor; } set { useBorderColor = value; OnChanged(); } }
        public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; OnChanged(); } }
        public bool UseImage { get { return useImage; } set { useImage = value; OnChanged(); } }

        internal void Reset()
        {
            useFont = useForeColor = useBackColor = useBorderColor = useTextOptions = useImage = false;
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class AppearanceOptionsEx : AppearanceOptions
    {
    }

    public class TextOptions
    {
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        private WordWrap wordWrap;
        private HKeyPrefix hotkeyPrefix;

        internal event EventHandler Changed;

        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; OnChanged(); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; OnChanged(); } }
        public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; OnChanged(); } }
        public HKeyPrefix HotkeyPrefix { get { return hotkeyPrefix; } set { hotkeyPrefix = value; OnChanged(); } }

        public StringFormat GetStringFormat()
        {
            var sf = new StringFormat();
            sf.Alignment = ToStringAlignment(hAlignment);
            sf.LineAlignment = vAlignment == VertAlignment.Top ? StringAlignment.Near
                : (vAlignment == VertAlignment.Bottom || vAlignment == VertAlignment.Far) ? StringAlignment.Far : StringAlignment.Center;
            if (wordWrap == WordWrap.NoWrap)
            {
                sf.FormatFlags |= StringFormatFlags.NoWrap;
                sf.Trimming = StringTrimming.EllipsisCharacter;
            }
            sf.HotkeyPrefix = hotkeyPrefix == HKeyPrefix.Show ? System.Drawing.Text.HotkeyPrefix.Show : System.Drawing.Text.HotkeyPrefix.None;
            return sf;
        }

        public ContentAlignment GetContentAlignment()
        {
            int col = hAlignment == HorzAlignment.Center ? 1 : hAlignment == HorzAlignment.Far ? 2 : 0;
            int row = vAlignment == VertAlignment.Top ? 0 : (vAlignment == VertAlignment.Bottom || vAlignment == VertAlignment.Far) ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }

        internal static StringAlignment ToStringAlignment(HorzAlignment h)
        {
            return h == HorzAlignment.Center ? StringAlignment.Center : h == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
        }

        internal void Reset()
        {
            hAlignment = HorzAlignment.Default;
            vAlignment = VertAlignment.Default;
            wordWrap = WordWrap.Default;
            hotkeyPrefix = HKeyPrefix.Default;
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class AppearanceObject
    {
        private readonly AppearanceOptions options;
        private readonly TextOptions textOptions = new TextOptions();
        private Font font;
        private Color foreColor = Color.Empty, backColor = Color.Empty, backColor2 = Color.Empty, borderColor = Color.Empty;
        private Image image;

        public event EventHandler Changed;

        public AppearanceObject()
        {
            options = CreateOptions();
            options.Changed += (s, e) => OnChanged();
            // A horizontal alignment set switches UseTextOptions on, as a colour set switches its option on.
            textOptions.Changed += (s, e) =>
            {
                if (textOptions.HAlignment != HorzAlignment.Default && !options.UseTextOptions)
                {
                    options.UseTextOptions = true;
                }
                else
                {
                    OnChanged();
                }
            };
        }

        protected virtual AppearanceOptions CreateOptions()
        {
            return new AppearanceOptions();
        }

        public AppearanceOptions Options { get { return options; } }

        public TextOptions TextOptions { get { return textOptions; } }

        public Font Font
        {
            // With no font set this gives the WinForms Control.DefaultFont, whereas DevExpress
            // falls back to its static AppearanceObject.DefaultFont, which a program can set.
            get { return font ?? System.Windows.Forms.Control.DefaultFont; }
            set { font = value; options.UseFont = value != null; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; options.UseForeColor = !value.IsEmpty; }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; options.UseBackColor = !value.IsEmpty; }
        }

        public Color BackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; OnChanged(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; options.UseBorderColor = !value.IsEmpty; }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; options.UseImage = value != null; }
        }

        public void Reset()
        {
            font = null;
            foreColor = backColor = backColor2 = borderColor = Color.Empty;
            image = null;
            textOptions.Reset();
            options.Reset();
        }

        public void Assign(AppearanceObject source)
        {
            if (source == null)
            {
                return;
            }
            font = source.font;
            foreColor = source.foreColor;
            backColor = source.backColor;
            backColor2 = source.backColor2;
            borderColor = source.borderColor;
            image = source.image;
            textOptions.HAlignment = source.textOptions.HAlignment;
            textOptions.VAlignment = source.textOptions.VAlignment;
            textOptions.WordWrap = source.textOptions.WordWrap;
            textOptions.HotkeyPrefix = source.textOptions.HotkeyPrefix;
            options.UseFont = source.options.UseFont;
            options.UseForeColor = source.options.UseForeColor;
            options.UseBackColor = source.options.UseBackColor;
            options.UseBorderColor = source.options.UseBorderColor;
            options.UseTextOptions = source.options.UseTextOptions;
            options.UseImage = source.options.UseImage;
        }

        public Brush GetBackBrush(GraphicsCache cache)
        {
            Color c = options.UseBackColor && !backColor.IsEmpty ? backColor : SystemColors.Window;
            return cache != null ? cache.GetSolidBrush(c) : new SolidBrush(c);
        }

        public Brush GetForeBrush(GraphicsCache cache)
        {
            Color c = options.UseForeColor && !foreColor.IsEmpty ? foreColor : SystemColors.WindowText;
            return cache != null ? cache.GetSolidBrush(c) : new SolidBrush(c);
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var sf = textOptions.GetStringFormat())
            {
                cache.DrawString(text, Font, GetForeBrush(cache), bounds, sf);
            }
        }

        // Puts the values switched on here onto a plain control.
        public void ApplyTo(System.Windows.Forms.Control control)
        {
            if (control == null)
            {
                return;
            }
            if (options.UseFont && font != null)
            {
                control.Font = font;
            }
            if (options.UseForeColor && !foreColor.IsEmpty)
            {
                control.ForeColor = foreColor;
            }
            if (options.UseBackColor && !backColor.IsEmpty)
            {
                control.BackColor = backColor;
            }
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class AppearanceObjectEx : AppearanceObject
    {
        protected override AppearanceOptions CreateOptions()
        {
            return new AppearanceOptionsEx();
        }

        public new AppearanceOptionsEx Options { get { return (AppearanceOptionsEx)base.Options; } }
    }

    [Serializable]
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
