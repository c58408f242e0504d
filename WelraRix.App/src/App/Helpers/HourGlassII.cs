/*
 * Shows the wait cursor for the whole application while an instance is alive, so a using block
 * turns it on at construction and off at Dispose. The state lives in the static Enabled property,
 * so disposing any instance clears it even while another instance is still live.
 */
using WelraRix.Base.Extensions;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// This class is to help with setting the hourglass on the form.
/// </summary>
namespace WelraRix.App.Helpers
{

    public class HourGlassII : IDisposable
    {
        const int WM_SETCURSOR = 0x20;
        const int HTCLIENT = 1;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        public HourGlassII()
        {
            Enabled = true;
        }
        public void Dispose()
        {
            Enabled = false;
        }
        public static bool Enabled
        {
            get { return Application.UseWaitCursor; }
            set
            {
                // The active form is read before the flag changes. When no form is active, the MDI
                // child from App is used instead.
                Form f = Form.ActiveForm;
                Application.UseWaitCursor = value;
                if (f == null) f = App.ActiveMdiChild();
                if (f != null)
                {
                    // Off the UI thread, the cursor refresh is queued through BeginInvoke.
                    if (f.InvokeRequired)
                        f.BeginInvoke((MethodInvoker)delegate () { SetCursor(f); });
                    else
                        SetCursor(f);
                }
            }
        }

        static void SetCursor(Form f)
        {
            try
            {
                if (f != null && f.Handle != IntPtr.Zero)
                    SendMessage(f.Handle, WM_SETCURSOR, f.Handle, new IntPtr(HTCLIENT));
            }
            catch (Exception)
            {
            }
        }
    }
}
