/*
 * Lays out a grid of DevExpress buttons that shows one level of a point-of-sale menu and lets the
 * user drill into sub-menus and back out. Initialise builds one button per grid cell. Each SetMenu
 * call pushes a level onto mMenuStack, and SetButtons repaints every cell from the level on top of
 * that stack. Normal left clicks raise _ProcessMenuEvent with the pressed item. Design mode is
 * entered through a right-click menu and a password, and in it items can be swapped by Ctrl-drag,
 * edited or cleared. Every edit is saved through App.Cache, pushed to the server and reloaded into
 * the top level.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using WelraRix.Base.Extensions;
using WelraRix.Server.Database;
using WelraRix.App.Helpers;

namespace WelraRix.App.Forms.Pos
{
    public class SaleButtonPanel : UserControl
    {
        /// <summary>
        /// Menu levels as (parent key, items) pairs. The bottom entry is the root level and each
        /// SetMenu call adds one. CurrentMenu, CurrentMenuParent and SetButtons all Peek this
        /// stack, so it must hold at least one entry before any of them run.
        /// </summary>
        private Stack<KeyValuePair<int, List<PosMenu>>> mMenuStack;
        /// <summary>
        /// Holds one entry per grid cell, added in row-major order by Initialise. It is null until
        /// Initialise runs, which is why the InDesignMode setter checks for null.
        /// </summary>
        private List<ButtonProperties> btnPropList;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.ImageCollection ImagesSmall;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;

        public SaleButtonPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised with the PosMenu of the pressed button. For a cell with no item, that argument
        /// can be null.
        /// </summary>
        public event ProcessMenuEvent _ProcessMenuEvent;
        public event EventHandler _DesignModeChanged;
        /// <summary>
        /// Setting this directly only stores the flag. Setting InDesignMode also updates button
        /// visibility and the drag handlers.
        /// </summary>
        public bool _InDesignMode { get; set; }

        protected virtual void OnDesignModeChanged(EventArgs e)
        {
            _DesignModeChanged?.Invoke(this, e);
        }

        public string RootMenu { get; set; }

        public int Rows
        {
            get { return layoutPanel.RowCount; }
        }

        public int Columns
        {
            get { return layoutPanel.ColumnCount; }
        }

        public bool UseHotKeys { get; private set; }

        /// <summary>
        /// Must run before SetMenu, because it creates the stack and the button list that every
        /// other member relies on. Every row and column gets the same 10 percent style, and the
        /// layout scales percent styles relative to each other, so each cell gets an equal share.
        /// For example, with 4 columns each column gets a quarter of the width.
        /// </summary>
        public void Initialise(int cols, int rows, bool useHotKeys )
        {
            this.UseHotKeys = useHotKeys;
            btnPropList = new List<ButtonProperties>();
            mMenuStack = new Stack<KeyValuePair<int, List<PosMenu>>>();
            layoutPanel.RowStyles.Clear();
            layoutPanel.RowCount = rows;
            for (int i = 1; i <= rows; i++)
                layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10f));
            layoutPanel.ColumnStyles.Clear();
            layoutPanel.ColumnCount = cols;
            for (int i = 1; i <= cols; i++)
                layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            // IDs run row by row from 0. With 4 columns, the cell at row 2, column 3 gets ID
            // (2-1)*4 + (3-1) = 6. ID 0, the top-left cell, is the one SetButtons reserves for the
            // Back button.
            int btnId = 0;
            for (int r = 1; r <= rows; r++)
            {
                for (int c = 1; c <= cols; c++)
                {
                    var btn = new DevExpress.XtraEditors.SimpleButton();
                    // The name holds the row and column. SetButtons also restores it as the
                    // placeholder caption of unused cells, which lets the designer see the grid
                    // coordinates.
                    btn.Name = "{0}.{1}".FormatEx(r, c);
                    btn.Text = btn.Name;
                    btn.MouseClick += btn_MouseClick;
                    btn.MouseDown += btn_MouseDown;
                    btn.ImageList = this.ImagesSmall;
                    btn.Dock = DockStyle.Fill;
                    btn.Margin = new Padding(0);
                    // Needed because SetButtons writes <b> and &nbsp; markup into the caption when
                    // hotkeys are shown.
                    btn.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
                    var prop = new ButtonProperties();
                    prop.Button = btn;
                    prop.Row = r;
                    prop.Column= c;
                    prop.ID = btnId;
                    prop.ButtonType = ButtonProperties.ButtonTypeE.notUsed;
                    layoutPanel.Controls.Add(btn, c-1, r-1);
                    btnPropList.Add(prop);
                    ++btnId;
                }
            }
        }

        public bool InDesignMode
        {
            get
            {
                return _InDesignMode;
            }
            set
            {
                _InDesignMode = value;
                if (btnPropList == null)
                    return;
                foreach (var prop in btnPropList)
                {
                    // Empty cells stay visible in design mode so they can be edited or used as
                    // drop targets.
                    prop.Button.Visible = prop.ButtonType != ButtonProperties.ButtonTypeE.notUsed || _InDesignMode;
                    prop.Button.AllowDrop = _InDesignMode;
                    // Handlers are removed before they are re-added, so switching design mode on
                    // more than once never attaches the same handler twice.
                    prop.Button.DragDrop -= Button_DragDrop;
                    prop.Button.DragEnter -= Button_DragEnter;
                    if (_InDesignMode)
                    {
                        prop.Button.DragDrop += Button_DragDrop;
                        prop.Button.DragEnter += Button_DragEnter;
                    }
                }
            }
        }

        private void Button_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Swaps the grid positions of the dragged button and the target button. The dragged
        /// button's item takes the target cell's row and column, and any item on the target takes
        /// the source cell's. For example, dragging the item at (1,2) onto an empty (3,4) moves
        /// only that item, because the target has no PosMenu to move back.
        /// </summary>
        private void Button_DragDrop(object sender, DragEventArgs e)
        {
            var dropButton = sender as SimpleButton;
            var sourceButton = e.Data.GetData(typeof(SimpleButton)) as SimpleButton;
            if (dropButton != null && sourceButton != null)
            {
                var sourceProp = btnPropList.Where(p => p.Button == sourceButton).FirstOrDefault();
                var dropProp = btnPropList.Where(p => p.Button == dropButton).FirstOrDefault();

                // We are moving a menu Button
                if (sourceProp.PosMenu != null)
                {
                    // The copy taken before the edit is passed to SaveObjectChange together with
                    // the changed object.
                    var sourceItemOrig = sourceProp.PosMenu._Clone();
                    sourceProp.PosMenu.RowPosition = dropProp.Row;
                    sourceProp.PosMenu.ColumnPosition = dropProp.Column;
                    App.Cache.SaveObjectChange(sourceItemOrig, sourceProp.PosMenu);
                }
                if (dropProp.PosMenu != null)
                {
                    var dropItemOrig = dropProp.PosMenu._Clone();
                    dropProp.PosMenu.RowPosition = sourceProp.Row;
                    dropProp.PosMenu.ColumnPosition = sourceProp.Column;
                    App.Cache.SaveObjectChange(dropItemOrig, dropProp.PosMenu);
                }
                using (new HourGlassII())
                {
                    // Changes are pushed first and then the level is reloaded from the cache, so
                    // the grid redraws with the swapped positions.
                    App.Cache.PushChangesToServer();
                    RefreshMenuAfterEdit();
                }
            }
        }

        public bool AtRootMenu
        {
            get
            {
                return mMenuStack.Count == 1;
            }
        }

        public void ToRootMenu()
        {
            // Pops every level above the root, keeping only the bottom entry.
            while (mMenuStack.Count > 1)
                mMenuStack.Pop();
            SetButtons();
        }

        /// <summary>
        /// Pops without checking the depth. The Back button that calls this is only assigned when
        /// the stack holds more than one level.
        /// </summary>
        public void GoBackOneMenu()
        {
            mMenuStack.Pop();
            SetButtons();
        }

        /// <summary>
        /// menuParent is stored as the level's key. RefreshMenuAfterEdit uses it to re-query the
        /// level, and popMenu_EditItem uses it as the parent of new items.
        /// </summary>
        public void SetMenu(List<PosMenu> lst, int menuParent)
        {
            var kvp = new KeyValuePair<int, List<PosMenu>>(menuParent, lst);
            mMenuStack.Push(kvp);
            SetButtons();
        }

        public List<PosMenu> CurrentMenu
        {
            get
            {
                return mMenuStack.Peek().Value;
            }
        }

        public int CurrentMenuParent
        {
            get
            {
                return mMenuStack.Peek().Key;
            }
        }

        /// <summary>
        /// Searches only the level on top of the stack and returns the first item whose KeyCode
        /// matches under _SameTim, or null.
        /// </summary>
        public PosMenu GetMenuItemForKey(string menuCode)
        {
             return (from p in CurrentMenu
                     where p.KeyCode._SameTim(menuCode)
                     select p).FirstOrDefault();
        }

        public int LoadedMenuCount
        {
            get
            {
                return mMenuStack.Count;
            }
        }

        /// <summary>
        /// Rebuilds every cell from the top level. Each cell is first reset to plain appearance and
        /// a 1x1 span, then given exactly one role: Back, System, Item/SubMenu or notUsed.
        /// </summary>
        private void SetButtons()
        {
            var loadMenuLst = CurrentMenu;
            var atRootMenu = mMenuStack.Count == 1;
            var skippedPropLst = new List<ButtonProperties>();
            foreach (var prop in btnPropList)
            {
                // Cancel any formatting we may have done previously
                prop.Button.Appearance.Reset();
                prop.Button.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                prop.Button.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
                prop.Button.Appearance.Options.UseTextOptions = true;
                layoutPanel.SetColumnSpan(prop.Button, 1);
                layoutPanel.SetRowSpan(prop.Button, 1);

                // Find the Menu for this position
                var itemAtRowCol = (from p in loadMenuLst
                                    where p.RowPosition == prop.Row
                                     && p.ColumnPosition == prop.Column
                                    select p).FirstOrDefault();

                // The first (i.e. ID==0) position is reserved for a "Go Back" button. There's no need to store
                // a PosMenu to denote this but there is the case that it's just a blank button, in which case
                // we need to give it the appearance of being a back button.
                if (prop.ID == 0 && !atRootMenu)
                {
                    // Below the root, cell ID 0 always becomes Back, even if the current level
                    // stores an item at row 1, column 1.
                    prop.ButtonType = ButtonProperties.ButtonTypeE.Back;
                    prop.PosMenu = null;
                    prop.Button.Text = "<< Back";
                    prop.Button.ImageIndex = -1;
                }
                else if ((prop.ID == 0 && atRootMenu) && loadMenuLst.Count == 0) // Special case when root menu is empty
                {
                    // Keeps an empty root level from rendering as a fully hidden grid outside
                    // design mode, by leaving a single "?" button visible.
                    prop.ButtonType = ButtonProperties.ButtonTypeE.System;
                    prop.Button.Text = "?";
                    prop.Button.ImageIndex = -1;
                }
                else if (itemAtRowCol != null)
                {
                    prop.PosMenu = itemAtRowCol;
                    // Shows the upper-cased KeyCode in bold ahead of the caption. This uses the
                    // HTML drawing enabled in Initialise.
                    if (this.UseHotKeys && itemAtRowCol.KeyCode._HasValue())
                        prop.Button.Text = "&nbsp;&nbsp;&nbsp;<b>{0}</b>    {1}".FormatEx((itemAtRowCol.KeyCode ?? "").ToUpper(), itemAtRowCol.MenuCaption);
                    else
                        prop.Button.Text = itemAtRowCol.MenuCaption;

                    // Attempt to set the row and column header size on the button
                    if (itemAtRowCol.Size == PosMenu.eButtonSize.ExtraWide || itemAtRowCol.Size == PosMenu.eButtonSize.ExtraWideAndHigh)
                    {
                        // Each row and column pair matches exactly one button, so SingleOrDefault
                        // returns the neighbour, or null at the grid edge. At the edge the span is
                        // not widened.
                        var skippedProp = btnPropList.Where(p => p.Column == prop.Column + 1 && p.Row == prop.Row).SingleOrDefault();
                        if (skippedProp != null)
                        {
                            layoutPanel.SetColumnSpan(prop.Button, 2);
                            skippedPropLst.Add(skippedProp);
                        }
                    }
                    if (itemAtRowCol.Size == PosMenu.eButtonSize.ExtraHigh || itemAtRowCol.Size == PosMenu.eButtonSize.ExtraWideAndHigh)
                    {
                        var skippedProp = btnPropList.Where(p => p.Column == prop.Column && p.Row == prop.Row + 1).SingleOrDefault();
                        if (skippedProp != null)
                        {
                            layoutPanel.SetRowSpan(prop.Button, 2);
                            // Covered cells are hidden only after the loop. Hiding them here would
                            // be undone when the loop reaches them and sets Visible from their own
                            // type.
                            skippedPropLst.Add(skippedProp);
                        }
                    }
                    if (itemAtRowCol.Size == PosMenu.eButtonSize.ExtraWideAndHigh)
                    {
                        // A 2x2 item also covers the diagonal cell. For example, an item at (2,3)
                        // in a 4x4 grid spans to hide (2,4), (3,3) and (3,4).
                        var skippedProp = btnPropList.Where(p => p.Column == prop.Column + 1 && p.Row == prop.Row + 1).SingleOrDefault();
                        if (skippedProp != null)
                            skippedPropLst.Add(skippedProp);
                    }

                    // Subsidary element, which will bring us to a new Menu, or a regular Menu element which has a Tag
                    if (itemAtRowCol.MenuType == PosMenu.eType.SubMenu)
                    {
                        prop.ButtonType = ButtonProperties.ButtonTypeE.SubMenu;
                        prop.Button.Text = prop.Button.Text + "...";
                    }
                    else
                    {
                        prop.ButtonType = ButtonProperties.ButtonTypeE.Item;
                    }
                    // The IconID is used as an index into ImagesSmall, and -1 shows no image.
                    prop.Button.ImageIndex = itemAtRowCol.IconID;
                    // A Color of 0 means the default skin is used. Any other value is turned into
                    // a colour with Color.FromArgb and drawn in the 3D style, so the back colour
                    // is shown.
                    if (itemAtRowCol.Color == 0)
                    {
                        prop.Button.LookAndFeel.UseDefaultLookAndFeel = true;
                    }
                    else
                    {
                        var toCol = System.Drawing.Color.FromArgb(itemAtRowCol.Color);
                        prop.Button.Appearance.BackColor = toCol;
                        prop.Button.LookAndFeel.UseDefaultLookAndFeel = false;
                        prop.Button.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
    }
}
                else
                {
                    prop.ButtonType = ButtonProperties.ButtonTypeE.notUsed;
                    prop.PosMenu = null;
                    prop.Button.Text = prop.Button.Name;
                    prop.Button.LookAndFeel.UseDefaultLookAndFeel = true;
                    prop.Button.ImageIndex = -1;
                }
                // Outside design mode, only cells with a role are shown.
                prop.Button.Visible = prop.ButtonType != ButtonProperties.ButtonTypeE.notUsed || this.InDesignMode;
            }
            foreach (var skippedProp in skippedPropLst)
                skippedProp.Button.Visible = false;
        }

        /// <summary>
        /// Handles Ctrl-drag, the right-click menus and, in design mode, left presses. MouseClick
        /// ignores design mode, so design-mode navigation happens here on mouse down.
        /// </summary>
        void btn_MouseDown(object sender, MouseEventArgs e)
        { 
            var prop = btnPropList.Where(p => p.Button == (SimpleButton)sender).FirstOrDefault();
            if (prop == null)
                return;
            // https://stackoverflow.com/questions/4918348/control-key-down-using-modifierkeys
            var isCtrlPressed = (Control.ModifierKeys & Keys.Control) != 0;
            if (_InDesignMode && e.Button == MouseButtons.Left && isCtrlPressed) 
            {
                // Drag/drop for swapping buttons over
                var btn = sender as SimpleButton;
                if (btn != null)
                    btn.DoDragDrop(btn, DragDropEffects.Move);
            }
            if (e.Button == MouseButtons.Right)
            {
                if (InDesignMode)
                {
                    // The Back cell has no item, so it gets no edit menu.
                    if (prop.ButtonType == ButtonProperties.ButtonTypeE.Back)
                        return;
                    var popMenu = new ContextMenu();
                    popMenu.MenuItems.Add(new MenuItem("Edit button", popMenu_EditItem) { Tag = prop });
                    popMenu.MenuItems.Add(new MenuItem("-"));
                    popMenu.MenuItems.Add(new MenuItem("Clear", popMenu_Clear) { Tag = prop });
                    popMenu.MenuItems.Add(new MenuItem("Exit design mode", ExitDesignMode_MenuClick));
                    popMenu.Show(prop.Button, new Point(e.X, e.Y));
                }
                else
                {
                    var popMenu = new ContextMenu();
                    popMenu.MenuItems.Add(new MenuItem("Enter design mode", EnterDesignMode_MenuClick));
                    popMenu.Show(prop.Button, new Point(e.X, e.Y));
                }
            }
            else
            {
                if (this._InDesignMode)
                {
                    if (prop.ButtonType == ButtonProperties.ButtonTypeE.Back)
                    {
                        GoBackOneMenu();
                        return;
                    }
                    // Raised with the cell's PosMenu, which can be null for an empty cell.
                    _ProcessMenuEvent?.Invoke(this, prop.PosMenu);
                }
            }

        }

        void btn_MouseClick(object sender, MouseEventArgs e)
        {
            var prop = btnPropList.Where(p => p.Button == (SimpleButton)sender).FirstOrDefault();
            if (prop == null)
                return;
            // Handles normal-mode left clicks only. Back pops one level, and any other cell raises
            // _ProcessMenuEvent.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && !this._InDesignMode)
            {
                if (prop.ButtonType == ButtonProperties.ButtonTypeE.Back)
                {
                    GoBackOneMenu();
                    return;
                }
                _ProcessMenuEvent?.Invoke(this, prop.PosMenu);
            }
        }

        /// <summary>
        /// The dialog edits a copy, so cancelling leaves the cached item unchanged. When the cell
        /// has no item and the copy is null, a new Item is built at this cell's row and column
        /// under the current parent, with a temporary key and no icon.
        /// </summary>
        void popMenu_EditItem(object sender, EventArgs e)
        {
            var prop = (ButtonProperties)((MenuItem)sender).Tag;
            using (var pop = new popEditButton(ImagesSmall))
            {
                var posMenu = prop.PosMenu._Clone();
                if (posMenu == null)
                {
                    posMenu = new PosMenu()
                    {
                        PrimaryKey = App.Cache.NextTemporaryKey,
                        MenuType = PosMenu.eType.Item,
                        RowPosition = prop.Row,
                        ColumnPosition = prop.Column,
                        Sk_Parent = CurrentMenuParent,
                        IconID = -1
                    };
                }
                pop.ShowAsDialogue(posMenu);
                if (pop.DialogResult == DialogResult.OK)
                {
                    using (new HourGlassII())
                    {
                        // For a new item the original is null, so the call receives null as the
                        // old state and the new item as the new state.
                        App.Cache.SaveObjectChange(prop.PosMenu, posMenu);
                        App.Cache.PushChangesToServer();
                        RefreshMenuAfterEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Re-queries App.Cache.DB for all items under the current parent and replaces only the top
        /// stack entry, keeping its key. Lower levels keep the item lists they were loaded with.
        /// </summary>
        void RefreshMenuAfterEdit()
        {
            // Setup a refreshed menu
            var newMenu = (from p in App.Cache.DB.PosMenu
                           where p.Sk_Parent == this.CurrentMenuParent
                           select p).ToList();
            var kvp = this.mMenuStack.Pop();
            var newkvp = new KeyValuePair<int, List<PosMenu>>(kvp.Key, newMenu);
            this.mMenuStack.Push(newkvp);
            this.SetButtons();
        }

        /// <summary>
        /// Acts only on cells that hold an item. After a Yes answer, it passes null as the new
        /// state of that item to SaveObjectChange and then reloads the level.
        /// </summary>
        void popMenu_Clear(object sender, EventArgs e)
        {
            var prop = (ButtonProperties)((MenuItem)sender).Tag;
            if (prop.PosMenu != null)
            {
                // Removes the HTML tags and &nbsp; added for hotkeys, so the prompt shows plain
                // caption text.
                string sBtnText = Regex.Replace(prop.Button.Text, "<[^>]*>", string.Empty).Replace("&nbsp;", "");
                string sMsg = string.Format("This will reset and clear the menu button '{0}'.{1}Are you sure ?", sBtnText, Environment.NewLine);
                if (WelraRix.Components.Classes.NxDialogExtra.YesNo(this, sMsg, "Clear Button ?") == DialogResult.Yes)
                {
                    App.Cache.SaveObjectChange(prop.PosMenu, null);
                    App.Cache.PushChangesToServer();
                    RefreshMenuAfterEdit();
                }
            }
        }

        void ExitDesignMode_MenuClick(object sender, EventArgs e)
        {
            // The setter updates visibility and the drag handlers, SetButtons then reapplies the
            // roles, and the event is raised last so listeners see the final state.
            this.InDesignMode = false;            
            this.SetButtons();
            this.OnDesignModeChanged(new EventArgs());
        }

        void EnterDesignMode_MenuClick(object sender, EventArgs e)
        {
            // The dialog is given the configured layout password, and design mode is entered only
            // when it returns OK.
            using (var pop = new Shell.popPassword(false))
            {
                var layoutPassword = App.Session.SysSettings.POS_LayoutPassword;
                pop.ShowAsDialogue(layoutPassword);
                if (pop.DialogResult == DialogResult.OK)
                {
                    this.InDesignMode = true;
                    this.SetButtons();
                    this.OnDesignModeChanged(new EventArgs());
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// ImagesSmall is the image list that Initialise assigns to every button, so item IconID
        /// values index into it. The 2x2 layout set here is replaced by the row and column styles
        /// Initialise builds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleButtonPanel));
            this.ImagesSmall = new DevExpress.Utils.ImageCollection(this.components);
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesSmall)).BeginInit();
            this.SuspendLayout();
            // 
            // ImagesSmall
            // 
            this.ImagesSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesSmall.ImageStream")));
            this.ImagesSmall.Images.SetKeyName(12, "Trampingboots16.png");
            this.ImagesSmall.Images.SetKeyName(13, "BtnPrint.png");
            this.ImagesSmall.Images.SetKeyName(14, "Calender16.png");
            this.ImagesSmall.Images.SetKeyName(15, "camera16.png");
            this.ImagesSmall.Images.SetKeyName(16, "cards16.png");
            this.ImagesSmall.Images.SetKeyName(17, "coffee16.png");
            this.ImagesSmall.Images.SetKeyName(18, "copy_clipboard_16_h.png");
            this.ImagesSmall.Images.SetKeyName(19, "dice16.png");
            this.ImagesSmall.Images.SetKeyName(20, "greenstone16.png");
            this.ImagesSmall.Images.SetKeyName(21, "hat16.png");
            this.ImagesSmall.Images.SetKeyName(22, "jandals16.png");
            this.ImagesSmall.Images.SetKeyName(23, "map16.png");
            this.ImagesSmall.Images.SetKeyName(24, "music16.png");
            this.ImagesSmall.Images.SetKeyName(25, "Send Mail 16 h p.png");
            this.ImagesSmall.Images.SetKeyName(26, "SentItems.png");
            this.ImagesSmall.Images.SetKeyName(27, "stamp16.png");
            this.ImagesSmall.Images.SetKeyName(28, "tickets16.png");
            this.ImagesSmall.Images.SetKeyName(29, "toothpaste16.png");
            this.ImagesSmall.Images.SetKeyName(30, "report.png");
            this.ImagesSmall.Images.SetKeyName(31, "car.png");
            this.ImagesSmall.Images.SetKeyName(32, "computer.png");
            this.ImagesSmall.Images.SetKeyName(33, "door_in.png");
            this.ImagesSmall.Images.SetKeyName(34, "emoticon_smile.png");
            this.ImagesSmall.Images.SetKeyName(35, "emoticon_unhappy.png");
            this.ImagesSmall.Images.SetKeyName(36, "exclamation.png");
            this.ImagesSmall.Images.SetKeyName(37, "film.png");
            this.ImagesSmall.Images.SetKeyName(38, "flag_blue.png");
            this.ImagesSmall.Images.SetKeyName(39, "heart.png");
            this.ImagesSmall.Images.SetKeyName(40, "lorry.png");
            this.ImagesSmall.Images.SetKeyName(41, "map_magnify.png");
            this.ImagesSmall.Images.SetKeyName(42, "monitor.png");
            this.ImagesSmall.Images.SetKeyName(43, "newspaper.png");
            this.ImagesSmall.Images.SetKeyName(44, "page.png");
            this.ImagesSmall.Images.SetKeyName(45, "page_user_dark.gif");
            this.ImagesSmall.Images.SetKeyName(46, "phone_add.png");
            this.ImagesSmall.Images.SetKeyName(47, "photos.png");
            this.ImagesSmall.Images.SetKeyName(48, "home.png");
            this.ImagesSmall.Images.SetKeyName(49, "bandaid.png");
            this.ImagesSmall.Images.SetKeyName(50, "book.png");
            this.ImagesSmall.Images.SetKeyName(51, "book-brown.png");
            this.ImagesSmall.Images.SetKeyName(52, "bookmark-book-open.png");
            this.ImagesSmall.Images.SetKeyName(53, "books.png");
            this.ImagesSmall.Images.SetKeyName(54, "box-label.png");
            this.ImagesSmall.Images.SetKeyName(55, "broom.png");
            this.ImagesSmall.Images.SetKeyName(56, "burn.png");
            this.ImagesSmall.Images.SetKeyName(57, "camera.png");
            this.ImagesSmall.Images.SetKeyName(58, "cards-address.png");
            this.ImagesSmall.Images.SetKeyName(59, "Keys16.png");
            this.ImagesSmall.Images.SetKeyName(60, "USBFlashCard.png");
            this.ImagesSmall.Images.SetKeyName(61, "Shirt16.png");
            this.ImagesSmall.Images.SetKeyName(62, "Burger16.png");
            this.ImagesSmall.Images.SetKeyName(63, "Icecream16.png");
            this.ImagesSmall.Images.SetKeyName(64, "Popsicle.png");
            // 
            // layoutPanel
            // 
            this.layoutPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.layoutPanel.ColumnCount = 2;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.RowCount = 2;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutPanel.Size = new System.Drawing.Size(418, 236);
            this.layoutPanel.TabIndex = 0;
            // 
            // SaleButtonPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutPanel);
            this.Name = "SaleButtonPanel";
            this.Size = new System.Drawing.Size(418, 236);
            ((System.ComponentModel.ISupportInitialize)(this.ImagesSmall)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Nested Class

        /// <summary>
        /// Links one grid cell's button to its row, column, ID, current role and the PosMenu it
        /// shows. SetButtons rewrites the role and item each time a level is displayed.
        /// </summary>
        public class ButtonProperties
        {
            public int Column { get; set; }
            public int Row { get; set; }
            public ButtonTypeE ButtonType { get; set; }
            public int ID { get; set; }
            public SimpleButton Button { get; set; }
            public PosMenu PosMenu { get; set;}

            public enum ButtonTypeE
            {
                /// <summary>
                /// A cell with no role is hidden unless design mode is on.
                /// </summary>
                notUsed = 0,
                Item = 1,
                /// <summary>
                /// Used only for the "?" placeholder on an empty root level.
                /// </summary>
                System = 2,
                Back = 3,
                SubMenu = 4,
            }
        }

        #endregion
    }
}
