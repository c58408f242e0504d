// Stand-in for DevExpress.Utils.Menu (not served here): DX menu items shown through a WinForms ContextMenuStrip.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.Utils.Menu
{
    public enum MenuViewType
    {
        Menu,
        Toolbar,
        RibbonMiniToolbar
    }

    public interface IDXMenuManager
    {
    }

    public class SkinMenuManager : IDXMenuManager
    {
        public SkinMenuManager(UserLookAndFeel lookAndFeel)
        {
            LookAndFeel = lookAndFeel;
        }

        public UserLookAndFeel LookAndFeel { get; }
    }

    public static class MenuManagerHelper
    {
        public static IDXMenuManager GetMenuManager(UserLookAndFeel lookAndFeel)
        {
            return new SkinMenuManager(lookAndFeel);
        }

        public static IDXMenuManager GetMenuManager(UserLookAndFeel lookAndFeel, IDXMenuManager menuManager)
        {
            return menuManager ?? new SkinMenuManager(lookAndFeel);
        }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
        public void AddRange(DXMenuItem[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }

    public class DXMenuItem
    {
        public DXMenuItem()
            : this("")
        {
        }

        public DXMenuItem(string caption)
        {
            Caption = caption;
        }

        public DXMenuItem(string caption, EventHandler click)
            : this(caption)
        {
            if (click != null)
            {
                Click += click;
            }
        }

        public DXMenuItem(string caption, EventHandler click, Image image)
            : this(caption, click)
        {
            Image = image;
        }

        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public Image Image { get; set; }
        public Keys Shortcut { get; set; }

        public event EventHandler Click;

        public void GenerateClickEvent()
        {
            OnClick();
        }

        protected internal virtual void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal virtual ToolStripItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image);
            item.Enabled = Enabled;
            item.ShortcutKeys = Shortcut;
            item.Click += (s, e) => OnClick();
            return item;
        }

        internal static void Fill(ToolStripItemCollection target, DXMenuItemCollection items)
        {
            foreach (var dx in items)
            {
                if (!dx.Visible)
                {
                    continue;
                }
                if (dx.Caption == "-")
                {
                    target.Add(new ToolStripSeparator());
                    continue;
                }
                if (dx.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                target.Add(dx.CreateToolStripItem());
            }
        }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        private bool isChecked;

        public DXMenuCheckItem()
        {
        }

        public DXMenuCheckItem(string caption)
            : base(caption)
        {
        }

        public DXMenuCheckItem(string caption, bool check)
            : base(caption)
        {
            isChecked = check;
        }

        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged)
            : base(caption, null, image)
        {
            isChecked = check;
            if (checkedChanged != null)
            {
                CheckedChanged += checkedChanged;
            }
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    CheckedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler CheckedChanged;

        protected internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateToolStripItem();
            item.Checked = isChecked;
            return item;
        }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem()
        {
        }

        public DXSubMenuItem(string caption)
            : base(caption)
        {
        }

        public DXSubMenuItem(string caption, EventHandler beforePopup)
            : base(caption)
        {
            if (beforePopup != null)
            {
                BeforePopup += beforePopup;
            }
        }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        public event EventHandler BeforePopup;

        internal void OnBeforePopup()
        {
            BeforePopup?.Invoke(this, EventArgs.Empty);
        }

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image);
            item.Enabled = Enabled;
            item.Click += (s, e) => OnClick();
            item.DropDownOpening += (s, e) => OnBeforePopup();
            Fill(item.DropDownItems, Items);
            return item;
        }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu()
        {
        }

        public DXPopupMenu(EventHandler beforePopup)
            : base("", beforePopup)
        {
        }

        /// <summary>
        /// This stub only stores MenuViewType, and CreateContextMenu always builds a plain WinForms
        /// ContextMenuStrip. DevExpress can instead show the same items as a toolbar or a ribbon
        /// mini toolbar.
        /// </summary>
        public MenuViewType MenuViewType { get; set; }

        public event EventHandler CloseUp;

        public ContextMenuStrip CreateContextMenu()
        {
            var strip = new ContextMenuStrip();
            Fill(strip.Items, Items);
            strip.Closed += (s, e) =>
            {
                CloseUp?.Invoke(this, EventArgs.Empty);
                strip.BeginInvoke(new Action(strip.Dispose));
            };
            return strip;
        }

        public void ShowPopup(Control control, Point pos)
        {
            OnBeforePopup();
            if (control == null || Items.Count == 0)
            {
                return;
            }
            CreateContextMenu().Show(control, pos);
        }

        /// <summary>
        /// The manager argument is ignored here, so the menu always appears as a WinForms
        /// ContextMenuStrip. DevExpress shows the popup through the given menu manager, such as a
        /// bar manager, which decides how it is drawn.
        /// </summary>
        public void Show(IDXMenuManager manager, Control control, Point pos)
        {
            ShowPopup(control, pos);
        }

        public void ShowPopup(Point screenPos)
        {
            OnBeforePopup();
            if (Items.Count > 0)
            {
                CreateContextMenu().Show(screenPos);
            }
        }
    }
}
