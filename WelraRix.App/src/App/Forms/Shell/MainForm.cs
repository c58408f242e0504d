using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WelraRix.App.App_API.AppConfig;
using WelraRix.App.Components;
using WelraRix.App.Forms.Shell.Menu;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.DTO.Application;
using WelraRix.VbForms;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// The main window: the MDI shell the screens open in. Its menu holds the screens the server's
    /// config gives the user (hidden where the user has no permission), under their tab, group and
    /// sub-menu. A screen is opened by its key, module.progcode[.menuData]: "welrarix" screens
    /// from the table in MainForm.Screens.cs, "app" and "web" keys by the shell itself, and the
    /// legacy modules (ibistour, ibisagent, ...) through the session's VB6 forms controller.
    /// ApplicationMode tells the logon window, when this closes, whether the user logged off or
    /// exits.
    /// </summary>
    public partial class MainForm : XtraForm
    {
        private const string Module_WelraRix = "welrarix";
        private const string Module_App = "app";
        private const string Module_Web = "web";
        private const string HiddenGroupCaption = "hidden";

        private readonly NxMenuHelper _menuHelper;
        private readonly Dictionary<string, DynamicMenuItem> _dynamicMenuItems = new Dictionary<string, DynamicMenuItem>(StringComparer.OrdinalIgnoreCase);
        private readonly MenuStrip mnuMain;
        private readonly ToolStripMenuItem mnuApp;
        private readonly ToolStripMenuItem mnuWindows;
        private readonly RibbonStatusBar statusBar;
        private string _currentUserCode;
        private bool _useHotKeys;

        public MainForm()
        {
            this.SuspendLayout();
            this.IsMdiContainer = true;
            // Mono paints a screen's title bar itself, again only as the screen is moved, sized or activated: a screen
            // whose Text changes while open (the operational status board's "Connected") has its title bar painted then.
            this.Controls.OfType<MdiClient>().Single().ControlAdded += (s, e) => { e.Control.TextChanged -= PaintTitleBar; e.Control.TextChanged += PaintTitleBar; };
            this.Text = "WelraRix";
            this.Icon = WelraRix.App.Properties.Resources.ibissquare32bit;
            this.ClientSize = new Size(1024, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPreview = true;

            this._menuHelper = new NxMenuHelper(this.MenuButton_ItemClick);

            this.mnuMain = new MenuStrip { Name = "mnuMain" };
            this.mnuApp = new ToolStripMenuItem("&WelraRix");
            this.mnuMain.Items.Add(this.mnuApp);
            this.mnuWindows = new ToolStripMenuItem("W&indows");
            this.mnuMain.Items.Add(this.mnuWindows);
            this.mnuMain.MdiWindowListItem = this.mnuWindows;
            this.MainMenuStrip = this.mnuMain;

            this.statusBar = new RibbonStatusBar { Name = "statusBar" };

            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.mnuMain);

            this._menuHelper.AddLinkToStatusBar(this.statusBar, this.AddAppMenuButton("app.requestlog", "Server requests").BarButtonItem);
            this.AddAppMenuButton("app.releasenotes", "Release notes");
            this.mnuApp.DropDownItems.Add(new ToolStripSeparator());
            this.mnuApp.DropDownItems.Add(new ToolStripMenuItem("&Log off", null, (s, e) => this.DoClose(true)));
            this.mnuApp.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, (s, e) => this.DoClose(false)));

            this.Load += this.MainForm_Load;
            this.KeyDown += this.MainForm_KeyDown;
            this.FormClosing += this.MainForm_FormClosing;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Running while open; LoggingOff or Exiting once it closes.
        /// </summary>
        public AppMode ApplicationMode { get; private set; } = AppMode.Running;

        private static Controller LegacyFormsController
        {
            get { return App.Session.LegacyFormsController; }
        }

        #region Start

        private async void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = string.Format("WelraRix - {0} - {1}", App.CurrentIbisServerCode, App.Session.UserSessionData.FullName);
            LegacyFormsController.MdiParentForm = this;
            try
            {
                this._useHotKeys = App.Session.SettingsUser.UseHotKeys;
                if (App.Session.SettingsUser.MaximiseAtStartup)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                await this.BuildMenuAsync();
                this.ShowStartupScreen();
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, "The menu could not be loaded.\r\n\r\n" + ex.GetBaseException().Message, "Menu");
            }
        }

        /// <summary>
        /// The menu of the server's config for this user: each item under its tab, group and
        /// sub-menu, shown where the user may read it. The hot key and menu ID come from the
        /// logon's own list of the user's menu items.
        /// </summary>
        private async System.Threading.Tasks.Task BuildMenuAsync()
        {
            var menuItems = await new AppConfigAPI().Get_MenuForLogin();
            var logonItems = App.Session.LogonDTO.MenuItems ?? new List<LogonDTO.MenuItem>();
            foreach (var item in menuItems.Where(p => p.AppKey._HasValue()))
            {
                if (!IsValidKey(item.AppKey))
                {
                    Trace.TraceWarning("Menu item with an invalid key left out: " + item.AppKey);
                    continue;
                }
                var logonItem = logonItems.FirstOrDefault(p => NxMenuButtonHelper.CreateKeyForNxMenuButton(p.Module ?? "", p.MenuCode ?? "", p.MenuData ?? "")._Same(item.AppKey));
                var nxMenuButton = this._menuHelper.AddMenuButton(item.AppKey, item.Caption, item.Tab, item.Group, item.SubMenu,
                    logonItem?.MenuID ?? 0, logonItem?.HotKey, item.Read);
                this._dynamicMenuItems[item.AppKey] = new DynamicMenuItem
                {
                    ProgCode = item.ProgCode,
                    Tab = item.Tab,
                    Group = item.Group,
                    Caption = item.Caption,
                    SubMenu = item.SubMenu,
                    Explanation = item.Explanation,
                    HelpURL = item.HelpURL,
                    SmallIcon = item.SmallIcon,
                    LargeIcon = item.LargeIcon
                };
                this.AddToMenu(nxMenuButton, item.Caption, item.Tab, item.Group, item.SubMenu, this.LoadImage(item.SmallIcon), item.Explanation);
            }

            // A tab, group or sub-menu without a button the user may use is not shown.
            foreach (ToolStripMenuItem page in this.mnuMain.Items.OfType<ToolStripMenuItem>().Where(p => p != this.mnuApp && p != this.mnuWindows))
            {
                HideEmptyMenus(page);
            }
        }

        private static bool HideEmptyMenus(ToolStripMenuItem menu)
        {
            if (!(menu.Tag is NxMenuButton))
            {
                bool any = false;
                foreach (ToolStripMenuItem child in menu.DropDownItems.OfType<ToolStripMenuItem>())
                {
                    any |= HideEmptyMenus(child);
                }
                menu.Available = any;
            }
            return menu.Available;
        }

        private NxMenuButton AddAppMenuButton(string key, string caption)
        {
            var nxMenuButton = this._menuHelper.AddMenuButton(key, caption, this.mnuApp.Text, HiddenGroupCaption, "", 0, null, true);
            this.mnuApp.DropDownItems.Add(this.CreateMenuItem(nxMenuButton, caption, null, null));
            return nxMenuButton;
        }

        private void AddToMenu(NxMenuButton nxMenuButton, string caption, string pageCaption, string groupCaption, string subItemCaption, Image image, string explanation)
        {
            ToolStripMenuItem parent = GetSubMenu(this.mnuMain.Items, pageCaption._HasValue() ? pageCaption : "Menu", this.mnuMain.Items.IndexOf(this.mnuWindows));
            if (groupCaption._HasValue() && !groupCaption._Same(HiddenGroupCaption))
            {
                parent = GetSubMenu(parent.DropDownItems, groupCaption, -1);
            }
            if (subItemCaption._HasValue())
            {
                parent = GetSubMenu(parent.DropDownItems, subItemCaption, -1);
            }
            parent.DropDownItems.Add(this.CreateMenuItem(nxMenuButton, caption, image, explanation));
        }

        private ToolStripMenuItem CreateMenuItem(NxMenuButton nxMenuButton, string caption, Image image, string explanation)
        {
            return new ToolStripMenuItem(caption, image, (s, e) => nxMenuButton.BarButtonItem.PerformClick())
            {
                Tag = nxMenuButton,
                Name = nxMenuButton.Key,
                ToolTipText = explanation,
                ShortcutKeyDisplayString = nxMenuButton.HotKey,
                Available = nxMenuButton.Available
            };
        }

        private static ToolStripMenuItem GetSubMenu(ToolStripItemCollection items, string caption, int insertAt)
        {
            var menu = items.OfType<ToolStripMenuItem>().FirstOrDefault(p => !(p.Tag is NxMenuButton) && p.Text._Same(caption));
            if (menu == null)
            {
                menu = new ToolStripMenuItem(caption);
                if (insertAt >= 0)
                {
                    items.Insert(insertAt, menu);
                }
                else
                {
                    items.Add(menu);
                }
            }
            return menu;
        }

        /// <summary>
        /// The user's startup screen, as the base form (maximised) when the user asks for that.
        /// </summary>
        private void ShowStartupScreen()
        {
            string startupScreen = App.Session.SettingsUser.StartupScreen;
            if (startupScreen._NullOrEmpty())
            {
                return;
            }
            Form form = this.ShowForm(null, startupScreen, true, false);
            if (form != null && App.Session.SettingsUser.StartupScreenAsBaseForm)
            {
                form.WindowState = FormWindowState.Maximized;
            }
        }

        #endregion

        #region Menu and hot keys

        private void MenuButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            string key = Convert.ToString(e.Item.Tag);
            try
            {
                this.ShowForm(null, key, true, false);
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, ex.GetBaseException().Message, e.Item.Caption);
            }
        }

        /// <summary>
        /// With hot keys on, a key pressed with its modifiers (e.g. "Ctrl+F5") opens the menu
        /// button that has it as its hot key.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Menu || !this._useHotKeys)
            {
                return;
            }
            string hotKey = new KeysConverter().ConvertToInvariantString(e.KeyData);
            NxMenuButton nxMenuButton = this._menuHelper.GetHotKeyMenuButton(hotKey);
            if (nxMenuButton != null && nxMenuButton.Available)
            {
                e.Handled = true;
                nxMenuButton.BarButtonItem.PerformClick();
            }
        }

        #endregion

        #region Screens

        public Form ShowForm(string key)
        {
            return this.ShowForm(null, key, true, false);
        }

        public Form ShowForm(string key, bool showAsMdiChild, bool newInstance = false)
        {
            return this.ShowForm(null, key, showAsMdiChild, newInstance);
        }

        public Form ShowForm(Form sender, string key, bool showAsMdiChild)
        {
            return this.ShowForm(sender, key, showAsMdiChild, false);
        }

        /// <summary>
        /// Opens the screen of the key, or brings it to the front when it is open already (unless
        /// a new instance is asked for). Returns the screen, or null when none was opened: a key
        /// whose screen is not in this version is told to the user. A badly formed key throws
        /// ArgumentException.
        /// </summary>
        public Form ShowForm(Form sender, string key, bool showAsMdiChild, bool newInstance)
        {
            string module, progCode, menuData;
            SplitKey(key, out module, out progCode, out menuData);
            switch (module)
            {
                case Module_App:
                    return this.ShowAppScreen(key, progCode);
                case Module_Web:
                    this.ShowWebPage(key.Substring(Module_Web.Length + 1));
                    return null;
                case Module_WelraRix:
                    return this.ShowNxScreen(key, progCode, showAsMdiChild, newInstance);
                default:
                    return this.ShowLegacyScreen(key, progCode, showAsMdiChild, newInstance);
            }
        }

        private Form ShowNxScreen(string key, string progCode, bool showAsMdiChild, bool newInstance)
        {
            string screenKey = ScreenKeyOf(key);
            if (!newInstance)
            {
                Form openForm = this.GetFormObj(screenKey);
                if (openForm != null)
                {
                    return BringForward(openForm);
                }
            }

            Screen screen;
            if (!Screens.TryGetValue(progCode.Replace('_', ':'), out screen))
            {
                this.ShowNotAvailable(key);
                return null;
            }

            Form form;
            NxForm.MenuItemOpening = this.GetDynamicMenuItem(key);
            try
            {
                form = screen.Create();
            }
            finally
            {
                NxForm.MenuItemOpening = null;
            }
            if (form is NxForm nxForm)
            {
                nxForm.ScreenKey = screenKey;
                nxForm.NxFormEnum = screen.NxFormEnum;
            }
            else if (form is FormEx formEx)
            {
                formEx.ScreenKey = screenKey;
                formEx.NxFormEnum = (int)screen.NxFormEnum;
            }
            return this.ShowScreen(form, showAsMdiChild);
        }

        private DynamicMenuItem GetDynamicMenuItem(string key)
        {
            DynamicMenuItem dynamicMenuItem;
            if (!this._dynamicMenuItems.TryGetValue(key, out dynamicMenuItem))
            {
                dynamicMenuItem = this._dynamicMenuItems.Where(p => ScreenKeyOf(p.Key) == ScreenKeyOf(key)).Select(p => p.Value).FirstOrDefault();
            }
            return dynamicMenuItem ?? new DynamicMenuItem { ProgCode = key };
        }

        private Form ShowScreen(Form form, bool showAsMdiChild)
        {
            if (showAsMdiChild)
            {
                form.MdiParent = this;
                // A screen larger than the window's free area opens maximised, so all of it can be reached.
                var area = this.Controls.OfType<MdiClient>().Single().ClientSize;
                if (form.Width > area.Width || form.Height > area.Height)
                {
                    form.WindowState = FormWindowState.Maximized;
                }
                form.Show();
            }
            else
            {
                form.Show(this);
            }
            return BringForward(form);
        }

        private static Form BringForward(Form form)
        {
            if (form.WindowState == FormWindowState.Minimized)
            {
                // Mono restores a minimised screen at its icon's bounds (at none where it was maximised), though the screen
                // still holds its bounds from before: it gets them back, maximised where they covered the window's free area.
                Rectangle bounds = form.Bounds;
                bool maximised = form.IsMdiChild && bounds.Contains(form.Parent.ClientRectangle);
                form.WindowState = maximised ? FormWindowState.Maximized : FormWindowState.Normal;
                if (!maximised)
                {
                    form.Bounds = bounds;
                }
            }
            form.Activate();
            form.BringToFront();
            return form;
        }

        private static void PaintTitleBar(object sender, EventArgs e)
        {
            var screen = (Form)sender;
            if (screen.IsHandleCreated && screen.Visible)
            {
                var ncPaint = Message.Create(screen.Handle, 0x85 /* WM_NCPAINT */, IntPtr.Zero, IntPtr.Zero);
                screen.WindowTarget.OnMessage(ref ncPaint);
            }
        }

        private Form ShowAppScreen(string key, string progCode)
        {
            switch (progCode.ToLower())
            {
                case "requestlog":
                    var requestLog = new HttpRequestLogForm();
                    requestLog.Show(this);
                    // Mono leaves an owned window open when its owner closes: the log goes with its user.
                    this.FormClosed += (s, e) => requestLog.Close();
                    return requestLog;
                case "releasenotes":
                    return this.ShowWebPage(App.Root.Constants.ReleaseNotesURL);
                default:
                    this.ShowNotAvailable(key);
                    return null;
            }
        }

        /// <summary>
        /// A VB6 screen, opened by the session's forms controller (a multi-screen key such as
        /// ibissys.maintenance gets a numbered key for each screen); the controller then runs the
        /// menu's execute step, except for the screens that must not run it.
        /// </summary>
        private Form ShowLegacyScreen(string key, string progCode, bool showAsMdiChild, bool newInstance)
        {
            string screenKey = this._menuHelper.NewMultiScreenKey(key.ToLower());
            if (!newInstance && screenKey == key.ToLower())
            {
                Form openForm = this.GetFormObj(screenKey);
                if (openForm != null)
                {
                    return BringForward(openForm);
                }
            }

            NxMenuButton nxMenuButton = this._menuHelper.GetMenuButton(key);
            int sysMenuID = nxMenuButton?.SysMenuID ?? 0;
            FormEx form;
            try
            {
                form = LegacyFormsController.ShowForm(screenKey, progCode, sysMenuID, showAsMdiChild);
            }
            catch (NotImplementedException)
            {
                // The controller has told the user which screen it could not open.
                return null;
            }
            if (form == null)
            {
                return null;
            }
            form.ScreenKey = screenKey;
            if (this._menuHelper.CanRunExecuteForScreen(key))
            {
                LegacyFormsController.FormExecute(form, sysMenuID);
            }
            return BringForward(form);
        }

        private void ShowNotAvailable(string key)
        {
            NxDialogExtra.Exclamation(this, string.Format("The screen {0} is not available in this version of WelraRix.", key), "Screen not available");
        }

        /// <summary>
        /// Shows the page in a window of the shell. A path without a host is a page of the
        /// server connected to.
        /// </summary>
        public Form ShowWebPage(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                uri = new Uri(new Uri(App.Session.Settings.NxConnectionURLResolved.TrimEnd('/') + "/"), url.TrimStart('/'));
            }
            var form = new XtraForm { Text = uri.ToString(), Size = new Size(900, 600) };
            var browser = new NxWebBrowser { Dock = DockStyle.Fill };
            form.Controls.Add(browser);
            browser.Source = uri;
            return this.ShowScreen(form, true);
        }

        /// <summary>
        /// Hands data to the open screen of the key: a new screen's ExecuteMethod, or for a VB6
        /// screen its controller (the last one opened of a multi-screen key). Nothing happens, and
        /// null is returned, when the screen is not open.
        /// </summary>
        public object Execute(FormEx sender, string key, string paramType, object data)
        {
            string module, progCode, menuData;
            SplitKey(key, out module, out progCode, out menuData);
            bool isLegacy = module != Module_WelraRix && module != Module_App && module != Module_Web;
            Form target = this.GetFormObj(isLegacy ? this._menuHelper.LastMultiScreenKey(key.ToLower()) : key);
            if (target == null)
            {
                return null;
            }
            if (isLegacy && target is FormEx legacyForm)
            {
                LegacyFormsController.FormExecute(legacyForm, sender?.ScreenKey, paramType, ref data);
                return data;
            }
            if (target is NxForm nxForm)
            {
                return nxForm.ExecuteMethod(sender, key, paramType, data);
            }
            if (target is FormEx formEx)
            {
                return formEx.ExecuteMethod(sender, key, paramType, data);
            }
            return null;
        }

        /// <summary>
        /// Tells the VB6 screens, the listeners of these notifications, that something happened
        /// (e.g. "ProductsChanged" with the product code); nothing is sent when none is open.
        /// </summary>
        public void NotifyListener(Form sender, string key, object data)
        {
            var legacyForms = this.FormExList().Where(p => IsLegacyKey(p.ScreenKey)).ToList();
            if (legacyForms.Count == 0)
            {
                return;
            }
            string sourceScreen = (sender as FormEx)?.ScreenKey ?? (sender as NxForm)?.ScreenKey ?? "";
            LegacyFormsController.NotifyListener(sender as FormEx, key, sourceScreen, ref data);
        }

        /// <summary>
        /// Waits, keeping the window responsive, until the screen of the key is open and shown, or
        /// the seconds have passed. True when it is shown.
        /// </summary>
        public bool WaitForFormToShow(string key, int seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                Form form = this.GetFormObj(key);
                bool shown = (form is FormEx formEx && formEx.IsShown) || (form is NxForm nxForm && nxForm.ShownDateTime != DateTime.MaxValue);
                if (shown || DateTime.Now >= until)
                {
                    return shown;
                }
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The open screen of the key (its spelling and case aside), or null.
        /// </summary>
        public Form GetFormObj(string key)
        {
            string screenKey = ScreenKeyOf(key);
            return this.NxFormList().Where(p => ScreenKeyOf(p.ScreenKey) == screenKey).Cast<Form>()
                .Concat(this.FormExList().Where(p => ScreenKeyOf(p.ScreenKey) == screenKey))
                .FirstOrDefault(p => !p.IsDisposed);
        }

        /// <summary>
        /// The open screens based on FormEx, in the shell or owned by it.
        /// </summary>
        public IEnumerable<FormEx> FormExList()
        {
            return this.MdiChildren.Concat(this.OwnedForms).OfType<FormEx>().Where(p => !p.IsDisposed).ToList();
        }

        /// <summary>
        /// The open screens based on NxForm, in the shell or owned by it.
        /// </summary>
        public IEnumerable<NxForm> NxFormList()
        {
            return this.MdiChildren.Concat(this.OwnedForms).OfType<NxForm>().Where(p => !p.IsDisposed).ToList();
        }

        /// <summary>
        /// The icon of the name a menu item gives (e.g. "AccountList_32px"), or null for none:
        /// also when the icons' resources are not in the build, which leaves the menu without
        /// pictures.
        /// </summary>
        public Image LoadImage(string icon)
        {
            if (icon._NullOrEmpty())
            {
                return null;
            }
            try
            {
                return WelraRix.Icons.Resources.GetImage(icon);
            }
            catch (System.Resources.MissingManifestResourceException)
            {
                return null;
            }
        }

        private static void SplitKey(string key, out string module, out string progCode, out string menuData)
        {
            if (key._NullOrEmpty() || !NxMenuButton.ValidateKey(key))
            {
                throw new ArgumentException(string.Format("The key ({0}) is not a valid format.", key));
            }
            string[] keyItems = key.Split('.');
            module = keyItems[0].ToLower();
            progCode = keyItems[1];
            menuData = keyItems.Length > 2 ? keyItems[2] : "";
        }

        private static bool IsValidKey(string key)
        {
            try
            {
                return NxMenuButton.ValidateKey(key);
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private static bool IsLegacyKey(string key)
        {
            if (key._NullOrEmpty())
            {
                return false;
            }
            string module = key.Split('.')[0].ToLower();
            return module != Module_WelraRix && module != Module_App && module != Module_Web;
        }

        /// <summary>
        /// The key as screens are known by: lower case, with '_' read as ':' in a new screen's name,
        /// so "WelraRix.Scheduler_Appointment" and "welrarix.scheduler:appointment" are the same.
        /// </summary>
        private static string ScreenKeyOf(string key)
        {
            if (key == null)
            {
                return null;
            }
            key = key.ToLower();
            return key.StartsWith(Module_WelraRix + ".") ? key.Replace('_', ':') : key;
        }

        #endregion

        #region Current user

        /// <summary>
        /// The till's current tour code, kept for the sales that follow.
        /// </summary>
        public string CurrentTourCode { get; set; }

        /// <summary>
        /// The user code sales are made for: the one set for the till (e.g. from a booking), else
        /// the logged-on user. useTourCode is set where sales are credited to the tour code
        /// (CurrentTourCode) as well; the user is the same either way.
        /// </summary>
        public string GetCurrentUser(bool useTourCode)
        {
            return this._currentUserCode._HasValue() ? this._currentUserCode : App.CurrentUserCode;
        }

        public void SetCurrentUser(string userCode)
        {
            this._currentUserCode = userCode;
        }

        public void ClearCurrentUser()
        {
            this._currentUserCode = null;
        }

        #endregion

        #region Close

        /// <summary>
        /// Closes the window: logging off returns to the logon window, otherwise the program exits.
        /// </summary>
        public void DoClose(bool logOff)
        {
            this.ApplicationMode = logOff ? AppMode.LoggingOff : AppMode.Exiting;
            this.Close();
        }

        /// <summary>
        /// Closed any other way, the program exits. A screen that refuses to close keeps the
        /// window open, running.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.Cancel)
            {
                this.ApplicationMode = AppMode.Running;
                return;
            }
            if (this.ApplicationMode == AppMode.Running)
            {
                this.ApplicationMode = AppMode.Exiting;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._menuHelper.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
