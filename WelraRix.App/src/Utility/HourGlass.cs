using System;
using System.Windows.Forms;

namespace WelraRix.Utility
{
    /// <summary>
    /// The application's wait cursor: Enabled = true shows it on every form until set false.
    /// </summary>
    public static class HourGlass
    {
        public static Boolean Enabled
        {
            get { return Application.UseWaitCursor; }
            set
            {
                if (Application.UseWaitCursor == value)
                {
                    return;
                }
                Application.UseWaitCursor = value;
                Cursor.Current = value ? Cursors.WaitCursor : Cursors.Default;
            }
        }
    }
}
