using DevExpress.LookAndFeel;
using System;
using System.Windows.Forms;

namespace WelraRix.App.Content
{
    /// <summary>
    /// Base of the content panels a screen hosts: Initialise once it is placed, RefreshData to
    /// reload, DoRefreshUI when the host asks for a redraw, and ReadOnly to lock editing.
    /// </summary>
    public class ContentBase : UserControl
    {
        private bool _readOnly;

        public ContentBase()
        {
            this.LookAndFeel = new UserLookAndFeel(this);
        }

        public UserLookAndFeel LookAndFeel { get; private set; }

        public bool Initialised { get; private set; }

        public virtual void Initialise()
        {
            this.Initialised = true;
        }

        public virtual void RefreshData()
        {
        }

        internal virtual void DoRefreshUI()
        {
            this.Refresh();
        }

        internal virtual Boolean ReadOnly
        {
            get { return this._readOnly; }
            set { this._readOnly = value; }
        }
    }
}
