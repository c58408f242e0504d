using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WelraRix.GateController.GUI;

namespace WelraRix.Tests.GateController
{
    /// <summary>
    /// Runs the gate's forms in a test: on a thread of their own with a message loop pumped by the
    /// test, on the X display that DISPLAY names (an Xvfb started here when none is set).
    /// </summary>
    internal static class GateUi
    {
        static GateUi()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")) || Environment.OSVersion.Platform != PlatformID.Unix)
                return;
            int display = Enumerable.Range(50, 40).First(n => !File.Exists("/tmp/.X" + n + "-lock"));
            // The shell ends the Xvfb when this test process has gone.
            string watch = string.Format("Xvfb :{0} -screen 0 1280x1024x24 -nolisten tcp & x=$!; while kill -0 {1} 2>/dev/null; do sleep 1; done; kill $x", display, Process.GetCurrentProcess().Id);
            Process.Start(new ProcessStartInfo("sh", "-c \"" + watch + "\"") { UseShellExecute = false });
            Environment.SetEnvironmentVariable("DISPLAY", ":" + display);
            for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + display); i++)
                Thread.Sleep(50);
        }

        /// <summary> Starts the Xvfb when DISPLAY names none (the static constructor does it). </summary>
        public static void EnsureDisplay()
        {
        }

        /// <summary> Runs the body on a new UI thread and rethrows what it threw. </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception(error.Message, error);
        }

        public static void PumpUntil(Func<bool> done, int timeoutMilliseconds = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > timeoutMilliseconds)
                    throw new TimeoutException("The gate did not get there in time");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static string Text(Form form, string controlName)
        {
            return form.Controls.Find(controlName, true).Single().Text;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary> The named date pickers' calendars draw their days: Mono's MonthCalendar leaves out a day whose line is taller than its font's height. </summary>
        public static void AssertCalendarsDrawTheirDays(Form form, params string[] pickers)
        {
            foreach (string name in pickers)
            {
                var picker = Field<DateTimePicker>(form, name);
                using (var graphics = picker.CreateGraphics())
                {
                    float line = graphics.MeasureString("28", picker.CalendarFont).Height;
                    Xunit.Assert.True(line <= picker.CalendarFont.Height, $"{name}: a day's line is {line} high in a cell {picker.CalendarFont.Height} high");
                }
            }
        }

        /// <summary> Types the text into the scan box and ends it with Enter, as the scanner does. </summary>
        public static void Type(GateControllerForm form, string text)
        {
            var box = Field<TextBox>(form, "txtScanData");
            box.Text = text;
            var handler = typeof(GateControllerForm).GetMethod("txtScanData_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                handler.Invoke(form, new object[] { box, new KeyPressEventArgs('\r') });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary> Runs the job with the print stand-ins writing to a new folder (WELRARIX_PRINT_DIR), which it is handed. </summary>
        public static void PrintingTo(string name, Action<string> job)
        {
            string folder = Path.Combine(Path.GetTempPath(), name + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("WELRARIX_PRINT_DIR", folder);
            try
            {
                job(folder);
            }
            finally
            {
                Environment.SetEnvironmentVariable("WELRARIX_PRINT_DIR", null);
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        /// <summary> Once a window of type T opens (a dialog that the next step shows; one <paramref name="which"/> holds for, where it is given), acts on the newest. </summary>
        public static void WhenShown<T>(Action<T> act, Func<T, bool> which = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var shown = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (which == null || which(f)));
                if (shown == null)
                    return;
                timer.Stop();
                act(shown);
            };
            timer.Start();
        }

        public static void Click(Form form, string caption)
        {
            FindAll(form).OfType<Button>().Single(b => b.Text == caption).PerformClick();
        }

        /// <summary> A key pressed in the control the way Mono sends it: the control's pre-processing, then its window procedure. </summary>
        public static void PressKey(Control control, Keys key)
        {
            var down = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            if (control.PreProcessControlMessage(ref down) != PreProcessControlState.MessageProcessed)
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { down });
        }

        public static T Find<T>(Control parent) where T : Control
        {
            return FindAll(parent).OfType<T>().First();
        }

        private static System.Collections.Generic.IEnumerable<Control> FindAll(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var child in FindAll(c))
                    yield return child;
            }
        }
    }
}
