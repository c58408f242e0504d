using DevExpress.XtraEditors;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Forms.Shell.Menu;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Base of the client's screens. The shell finds an open screen by NxFormEnum or ScreenKey and
    /// hands it data through Poke/PokeAsync or ExecuteMethod. A screen that loads asynchronously
    /// keeps the loading task in _PrepareFormTask and calls CheckPrepareFormTask when it ends.
    /// </summary>
    public class NxForm : XtraForm
    {
        /// <summary>
        /// The task that loads the screen's lists and layout after the constructor.
        /// </summary>
        protected Task _PrepareFormTask;

        /// <summary>
        /// The menu item of the screen that the shell is making on this thread: a screen's load can
        /// end within its constructor (when the server has answered before it is awaited) and
        /// reads the menu item there.
        /// </summary>
        [ThreadStatic]
        internal static DynamicMenuItem MenuItemOpening;

        public NxForm()
        {
            this.InitialisedDateTime = DateTime.Now;
            this.DynamicMenuItem = MenuItemOpening;
            this.Shown += (s, e) => this.ShownDateTime = DateTime.Now;
        }

        public eNxForms NxFormEnum { get; set; }
        public string ScreenKey { get; set; }
        public DynamicMenuItem DynamicMenuItem { get; set; }
        public DateTime InitialisedDateTime { get; private set; }
        public DateTime ShownDateTime { get; private set; } = DateTime.MaxValue;

        /// <summary>
        /// Data sent to this screen by another one (sender); the screen decides what it means.
        /// </summary>
        public virtual void Poke(Form sender, object data, object result)
        {
        }

        public virtual Task PokeAsync(Form sender, object data, object result)
        {
            this.Poke(sender, data, result);
            return Task.FromResult(0);
        }

        public virtual object ExecuteMethod(FormEx sender, string targetForm, string paramData, object data)
        {
            return null;
        }

        /// <summary>
        /// Binds the screen's editors to the fields of bs that they are named after.
        /// </summary>
        public void BindControls(BindingSource bs)
        {
            DynamicBindingHelper.BindControls(this, bs);
        }

        /// <summary>
        /// Called when _PrepareFormTask has ended: a load that failed is told to the user, since
        /// the screen then lacks its lists or data.
        /// </summary>
        protected void CheckPrepareFormTask()
        {
            Task task = this._PrepareFormTask;
            if (task == null || !task.IsFaulted || this.IsDisposed)
                return;

            Exception ex = task.Exception.GetBaseException();
            NxDialogExtra.Critical(this, "The screen could not be loaded completely.\r\n\r\n" + ex.Message, this.Text);
        }

        #region Remember size and position / defaults (system menu)

        public event EventHandler SavePosition;
        public event EventHandler SaveDefaults;

        const int SYSMENU_POSITION_ID = 1, SYSMENU_Defaults_ID = 2;
        const int WM_SYSCOMMAND = 0x112, MF_STRING = 0x0, MF_SEPARATOR = 0x800;

        private static bool HasSystemMenu
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                if (m.WParam == (IntPtr)SYSMENU_POSITION_ID && this.SavePosition != null)
                    this.SavePosition(this, EventArgs.Empty);
                if (m.WParam == (IntPtr)SYSMENU_Defaults_ID && this.SaveDefaults != null)
                    this.SaveDefaults(this, EventArgs.Empty);
            }
            base.WndProc(ref m);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The entries are added once, for the handlers attached by then; Windows only.
            if (!HasSystemMenu || (this.SaveDefaults == null && this.SavePosition == null))
                return;
            IntPtr hSysMenu = GetSystemMenu(this.Handle, false);
            AppendMenu(hSysMenu, MF_SEPARATOR, 0, string.Empty);
            if (this.SavePosition != null)
                AppendMenu(hSysMenu, MF_STRING, SYSMENU_POSITION_ID, "&Remember size and position");
            if (this.SaveDefaults != null)
                AppendMenu(hSysMenu, MF_STRING, SYSMENU_Defaults_ID, "&Save defaults");
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool AppendMenu(IntPtr hMenu, int uFlags, int uIDNewItem, string lpNewItem);

        #endregion
    }
}
