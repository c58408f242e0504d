// Stand-in for DevExpress.XtraTab.Buttons (not served here): the custom buttons of a tab control's header.
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab.Buttons
{
    public class CustomHeaderButton
    {
        public CustomHeaderButton()
        {
        }

        public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, EditorButtonImageOptions imageOptions,
            AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip)
        {
            Kind = kind;
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            ImageOptions = imageOptions;
            Appearance = appearance;
            ToolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
        }

        /// <summary>
        /// Kind, ImageOptions, Appearance, ToolTip and SuperTip are only stored: the tab control
        /// stub shows each button as plain caption text, while DevExpress draws the glyph that Kind
        /// names and shows the tooltips.
        /// </summary>
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public EditorButtonImageOptions ImageOptions { get; set; }
        public AppearanceObject Appearance { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public class CustomHeaderButtonCollection : IEnumerable<CustomHeaderButton>
    {
        private readonly List<CustomHeaderButton> buttons = new List<CustomHeaderButton>();
        private readonly XtraTabControl owner;

        internal CustomHeaderButtonCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public int Count { get { return buttons.Count; } }

        public CustomHeaderButton this[int index] { get { return buttons[index]; } }

        public void Add(CustomHeaderButton button)
        {
            buttons.Add(button);
            owner.OnHeaderButtonsChanged();
        }

        public void AddRange(CustomHeaderButton[] newButtons)
        {
            buttons.AddRange(newButtons);
            owner.OnHeaderButtonsChanged();
        }

        public IEnumerator<CustomHeaderButton> GetEnumerator()
        {
            return buttons.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
