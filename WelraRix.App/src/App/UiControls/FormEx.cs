/*
 * Base window class that records when it was created and shown, and refuses to close while
 * disabled. It lets subscribers cancel maximise and minimise by swallowing the system command in
 * WndProc. HideMe changes visibility, records the state in IsMinimised and raises _FormHiding. If
 * SavePosition or SaveDefaults has a handler when the window handle is created, matching
 * system-menu entries are added, and choosing one raises that event. The virtual ExecuteMethod,
 * ExecuteMethodReturn, FormDataChanged and Poke do nothing here and are meant for derived forms to
 * override.
 */
using DevExpress.XtraEditors.Frames;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WelraRix.App.UiControls;

namespace WelraRix.Components.GUI
{
    public class FormEx : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        public FormEx()
        {
            this.InitialisedDateTime = DateTime.Now;
            this.FormClosing += FormEx_FormClosing;
            this.ResizeEnd += new EventHandler(FormEx_ResizeEnd);
            this.Shown += FormEx_Shown;

            this.Icon = WelraRix.App.Properties.Resources.ibissquare32bit;

            this.InitializeComponent();
        }

        public event _FormStateChange _FormMaximising;
        public event _FormStateChange _FormMinimising;
        public event _FormHidingEventHandler _FormHiding;


        public Size NormalSize { get; set; }
        public Point NormalLocation { get; set; }

        public bool IsMaximised { get; set; }
        public bool IsMinimised { get; set; }
        public bool IsDisabled { get; set; }

        public bool IsShown;

        public DateTime InitialisedDateTime { get; set; }

        public string ScreenKey { get; set; }
        public int NxFormEnum { get; set; }

        public string LoadData { get; set; }
        /// <summary>
        /// Stays at MaxValue until the Shown event fires, so until then it compares as later than
        /// any real time.
        /// </summary>
        public DateTime ShownDateTime = DateTime.MaxValue;

        private void FormEx_Shown(object sender, EventArgs e)
        {
            this.IsShown = true;
            this.ShownDateTime = DateTime.Now;
        }


        /// <summary>
        /// The default returns null. Derived forms override it to answer calls from another form.
        /// </summary>
        public virtual object ExecuteMethod(FormEx sender, string targetForm, string paramData, object data)
        {
            return null;
        }
        /// <summary>
        /// The reply to an ExecuteMethod this form sent: the form that ran it and what it returned.
        /// </summary>
        public virtual void ExecuteMethodReturn(System.Windows.Forms.Form sender, object data)
        {
        }
        void FormEx_ResizeEnd(object sender, EventArgs e)
        {
            IsMaximised = false;
        }

        /// <summary>
        /// While IsDisabled is set through EnableMe(false), every close request is cancelled,
        /// including one from the title bar. EnableMe(true) allows closing again.
        /// </summary>
        void FormEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.IsDisabled)
                e.Cancel = true;
        }


        public virtual void FormDataChanged(System.Windows.Forms.Form sender, object data, List<ChangeResult> changeResults)
        {
        }
        public virtual void Poke(System.Windows.Forms.Form sender, object data, object result)
        {
        }

        public virtual void EnableMe(bool enable)
        {
            IsDisabled = !enable;
        }
        /// <summary>
        /// Visibility changes before OnFormHiding runs, so _FormHiding handlers see the form
        /// already hidden or shown.
        /// </summary>
        public virtual void HideMe(bool hide)
        {
            this.Visible = !hide;

            OnFormHiding(new FormHidingEventArgs(hide));

        }
        /// <summary>
        /// Pairs a recipient form with whether it acted and what it returned. Lists of these are
        /// passed to FormDataChanged.
        /// </summary>
        public class ChangeResult
        {
            public FormEx? RecipientForm { get; set; }
            public bool Actioned { get; set; }
            public object? Result { get; set; }
        }

        protected void OnFormHiding(FormHidingEventArgs e)
        {
            // Hiding is recorded as minimised: IsMinimised follows the Hidden flag before
            // subscribers are called.
            this.IsMinimised = e.Hidden;

            if (this._FormHiding != null)
                this._FormHiding(this, e);
        }

        #region OK can delete this if not useful to you, otherwise click the icon in the titlebar to save your location
        public event EventHandler SavePosition;
        public event EventHandler SaveDefaults;

        /// <summary>
        /// IDs of the menu items appended in OnHandleCreated, which WndProc compares against the
        /// WM_SYSCOMMAND wParam.
        /// </summary>
        const int SYSMENU_POSITION_ID = 1, SYSMENU_Defaults_ID = 2;

        protected override void WndProc(ref Message m)
        {
            bool cancelled = false;

            if (m.Msg == WM_SYSCOMMAND)
            {
                /// <see cref="https://msdn.microsoft.com/en-us/library/windows/desktop/ms646360(v=vs.85).aspx"/>
                int command = m.WParam.ToInt32() & 0xfff0;
                // Windows uses the low four bits of the wParam internally, hence the 0xfff0 mask.
                // A request arriving as 0xF032 still matches SC_MAXIMIZE (0xF030).
                if (command == SC_MAXIMIZE)
                {
                    // A handler may set cancelled to true. In that case base.WndProc is skipped
                    // and the window neither maximises nor minimises.
                    if (this._FormMaximising != null)
                        this._FormMaximising(this, out cancelled);
                }
                else
                    if (command == SC_MINIMIZE)
                    if (this._FormMinimising != null)
                        this._FormMinimising(this, out cancelled);
            }

            if (m.Msg == WM_SYSCOMMAND)
            {
                // The custom menu IDs are compared against the unmasked wParam.
                if (m.WParam == (IntPtr)SYSMENU_POSITION_ID) SavePosition(this, null);
                if (m.WParam == (IntPtr)SYSMENU_Defaults_ID) SaveDefaults(this, null);
            }
            if (!cancelled)
                base.WndProc(ref m);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;  // user32's system menu is Windows-only
            // Handlers must be subscribed before the window handle is created, because subscribing
            // later adds no menu entries.
            if (SaveDefaults == null && SavePosition == null)
                return;  // Don't change anything if there is no event handler.
            // Passing false returns the window's modifiable copy of the system menu. A separator
            // goes first, then one item per subscribed event.
            IntPtr hSysMenu = GetSystemMenu(this.Handle, false);
            AppendMenu(hSysMenu, MF_SEPARATOR, 0, string.Empty);
            if (SavePosition != null)
                AppendMenu(hSysMenu, MF_STRING, SYSMENU_POSITION_ID, "&Remember size and position");

            if (SaveDefaults != null)
                AppendMenu(hSysMenu, MF_STRING, SYSMENU_Defaults_ID, "&Save defaults");
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool AppendMenu(IntPtr hMenu, int uFlags, int uIDNewItem, string lpNewItem);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool InsertMenu(IntPtr hMenu, int uPosition, int uFlags, int uIDNewItem, string lpNewItem);

        const int WM_SYSCOMMAND = 0x112, MF_STRING = 0x0, MF_SEPARATOR = 0x800;
        const int SC_MINIMIZE = 0xF020, SC_MAXIMIZE = 0xF030;
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // FormEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "FormEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormEx";
            this.ResumeLayout(false);
        }
    }

    public class FormHidingEventArgs
    {
        private readonly bool _hidden;

        public FormHidingEventArgs(bool hidden)
        {
            this._hidden = hidden;
        }

        public bool Hidden
        {
            get { return this._hidden; }
        }
    }
}
