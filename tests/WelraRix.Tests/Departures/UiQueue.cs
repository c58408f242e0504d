extern alias welrarixapp;
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using WelraRix.Tests.GateController;

namespace WelraRix.Tests.Departures
{
    /// <summary>
    /// Runs a screen on the test's UI thread with its own synchronisation context, which runs what
    /// the screen's continuations post to it when the test pumps: Mono posts every WinForms
    /// continuation to the first UI thread of the process, which another test may have ended.
    /// </summary>
    internal class UiQueue : SynchronizationContext
    {
        private readonly ConcurrentQueue<Tuple<SendOrPostCallback, object>> _Posted = new ConcurrentQueue<Tuple<SendOrPostCallback, object>>();

        public override void Post(SendOrPostCallback d, object state)
        {
            _Posted.Enqueue(Tuple.Create(d, state));
        }

        /// <summary> How many of the posted callbacks have run. </summary>
        public int Ran { get; private set; }

        public bool RunPosted()
        {
            Tuple<SendOrPostCallback, object> item;
            while (_Posted.TryDequeue(out item))
            {
                item.Item1(item.Item2);
                Ran++;
            }
            return true;
        }

        /// <summary> Runs body on a new UI thread with a UiQueue as its context. </summary>
        public static void Run(Action<UiQueue> body)
        {
            GateUi.EnsureDisplay();
            GateUi.Run(() =>
            {
                var context = new UiQueue();
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(context);
                try
                {
                    body(context);
                }
                finally
                {
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                }
            });
        }

        /// <summary> Runs steps with the client's main window shown and its forms made, as after logon. </summary>
        public static void OnMainWindow(Action<welrarixapp::WelraRix.App.Forms.Shell.MainForm, UiQueue> steps)
        {
            Run(context =>
            {
                using (var main = new welrarixapp::WelraRix.App.Forms.Shell.MainForm())
                {
                    welrarixapp::WelraRix.App.App.CreateForms(main);
                    main.Show();
                    steps(main, context);
                }
            });
        }

        /// <summary> Opens the form made by create, pumps until done holds, then reads it. </summary>
        public static void Show<T>(Func<T> create, Func<T, bool> done, Action<T> read) where T : Form
        {
            Run(context =>
            {
                using (var form = create())
                {
                    form.Show();
                    GateUi.PumpUntil(() => context.RunPosted() && done(form));
                    read(form);
                }
            });
        }
    }
}
