/*
 * Lets async code write await dispatcher.SwitchToUi() to carry on running on that dispatcher's
 * thread.
 */
using System;
using System.Windows.Threading;
using System.Runtime.CompilerServices;

namespace WelraRix.App.Helpers {
    public static class DispatcherExtensions
    {
        public static SwitchToUiAwaitable SwitchToUi(this Dispatcher dispatcher)
        {
            return new SwitchToUiAwaitable(dispatcher);
        }

        public struct SwitchToUiAwaitable : INotifyCompletion
        {
            private readonly Dispatcher _dispatcher;

            public SwitchToUiAwaitable(Dispatcher dispatcher)
            {
                _dispatcher = dispatcher;
            }

            public SwitchToUiAwaitable GetAwaiter()
            {
                return this;
            }

            public void GetResult() { }

            /// <summary>
            /// On the dispatcher's thread the await finishes at once. Otherwise OnCompleted queues
            /// the rest of the method there with BeginInvoke.
            /// </summary>
            public bool IsCompleted => _dispatcher.CheckAccess();

            public void OnCompleted(Action continuation)
            {
                _dispatcher.BeginInvoke(continuation);
            }
        }
    }

}
