// Stand-in for DevExpress.XtraEditors.Controls (not served here): EditorButton, its collection, and the button
// event args; a ButtonEdit shows each visible button as a small WinForms Button.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Ellipsis,
        Combo,
        DropDown,
        Close,
        Delete,
        OK,
        Plus,
        Minus,
        Redo,
        Undo,
        Down,
        Up,
        Left,
        Right,
        SpinDown,
        SpinUp,
        SpinLeft,
        SpinRight,
        Search,
        Clear
    }

    public class EditorButtonImageOptions : ImageOptions
    {
        public Size SvgImageSize { get; set; }
        public ImageLocation Location { get; set; }
    }

    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public EditorButton(ButtonPredefines kind, string caption)
            : this(kind)
        {
            Caption = caption;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, string toolTip, object tag)
            : this(kind, caption)
        {
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions();
            Shortcut = shortcut;
            ToolTip = toolTip;
            Tag = tag;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
            ToolTipAnchor toolTipAnchor)
            : this(kind, caption, width, enabled, visible, isLeft, imageOptions, shortcut, toolTip, tag)
        {
            // Only appearance and superTip are kept here; the hovered, pressed and disabled
            // appearances and the tooltip anchor are dropped, while DevExpress keeps each for its
            // button state.
            Appearance.Assign(appearance);
            SuperTip = superTip;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
            bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, new EditorButtonImageOptions { Image = image, Location = imageLocation }, shortcut, toolTip, tag)
        {
            Appearance.Assign(appearance);
            SuperTip = superTip;
        }

        private bool visible = true;
        private bool enabled = true;
        private string caption = "";

        internal event EventHandler Changed;

        /// <summary>
        /// Setting Kind, Width, IsLeft, Shortcut, ToolTip or Tag raises no Changed, unlike Caption,
        /// Enabled, Visible and Image, so the shown button does not follow them; in DevExpress
        /// those changes update the editor.
        /// </summary>
        public ButtonPredefines Kind { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
        public int Width { get; set; } = -1;
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; OnChanged(); } }
        public KeyShortcut Shortcut { get; set; }
        public SerializableAppearanceObject Appearance { get; } = new SerializableAppearanceObject();
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public object Tag { get; set; }
        public int Index { get; internal set; }

        public event EventHandler Click;

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        // The text a plain button shows for this kind of button.
        internal string DisplayCaption
        {
            get
            {
                if (!string.IsNullOrEmpty(caption))
                {
                    return caption;
                }
                switch (Kind)
                {
                    case ButtonPredefines.Ellipsis: return "...";
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.DropDown:
                    case ButtonPredefines.Down:
                    case ButtonPredefines.SpinDown: return "\u25BE";
                    case ButtonPredefines.Up:
                    case ButtonPredefines.SpinUp: return "\u25B4";
                    case ButtonPredefines.Left:
                    case ButtonPredefines.SpinLeft: return "<";
                    case ButtonPredefines.Right:
                    case ButtonPredefines.SpinRight: return ">";
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Clear: return "\u00D7";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Search: return "?";
                    default: return "";
                }
            }
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var b in buttons)
            {
                Add(b);
            }
        }

        public EditorButton this[string caption]
        {
            get
            {
                foreach (var b in this)
                {
                    if (b.Caption == caption)
                    {
                        return b;
                    }
                }
                return null;
            }
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            Renumber();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Renumber();
        }

        protected override void SetItem(int index, EditorButton item)
        {
            base.SetItem(index, item);
            Renumber();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Renumber();
        }

        private void Renumber()
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].Index = i;
            }
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
