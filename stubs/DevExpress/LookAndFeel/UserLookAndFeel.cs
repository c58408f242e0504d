// Stand-in for DevExpress.LookAndFeel (not served here): UserLookAndFeel keeps the chosen style; plain WinForms
// controls draw in the system style whatever it says.
using System;
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        Skin
    }

    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null);

        public UserLookAndFeel(object owner)
        {
            Owner = owner;
        }

        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }

        public object Owner { get; }
        public string SkinName { get; set; } = "";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public Color SkinMaskColor { get; set; }
        public DevExpress.Utils.DefaultBoolean TouchUIMode { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public float TouchScaleFactor { get; set; } = 1f;

        public event EventHandler StyleChanged;

        /// <summary>
        /// useWindowsXPTheme is ignored here, while DevExpress's SetStyle stores it in its
        /// UseWindowsXPTheme property.
        /// </summary>
        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel)
        {
            Style = style;
            UseDefaultLookAndFeel = useDefaultLookAndFeel;
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            Style = LookAndFeelStyle.Skin;
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
