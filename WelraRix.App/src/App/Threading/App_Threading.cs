using System;
using System.Threading;
using System.Threading.Tasks;
using WelraRix.App.Communication.UrlTemplates;
using WelraRix.DTO.Application;
using WelraRix.DTO.Public;

namespace WelraRix.App.Threading
{
    /// <summary>
    /// Runs work off the UI thread: the work on a pool thread, then its completion back on the
    /// thread that started it (the UI thread's context, where there is one).
    /// </summary>
    public class App_Threading
    {
        /// <summary>
        /// Runs work(task) on a pool thread, then done(task) on the calling thread's context. An
        /// exception of the work goes into the task's Error.
        /// </summary>
        public void DoAsyncTask(object requestObject, DoAsyncTask work, DoAsyncTask done)
        {
            var asyncTask = new AsyncTask() { RequestObject = requestObject };
            Run(asyncTask, () => work(asyncTask), done, null);
        }

        /// <summary>
        /// Sends the DTO in the background; done gets the HttpRequest as ResponseObject. setUiState
        /// is called with false before and true after.
        /// </summary>
        public void DoAppRequestAsync(BaseDTO dto, AppRoutes route, DoAsyncTask done = null, Action<bool> setUiState = null)
        {
            var asyncTask = new AsyncTask() { RequestObject = dto };
            setUiState?.Invoke(false);
            Run(asyncTask, () => asyncTask.ResponseObject = App.Communication.DoAppRequest(dto, route, true), done, setUiState);
        }

        /// <summary>
        /// Fetches the page the template names in the background; done gets its text as
        /// ResponseObject and extraInfo back as ExtraInfo.
        /// </summary>
        public void DoAppUriRequestAsync(UrlTemplateBase url, DoAsyncTask done, string extraInfo)
        {
            var asyncTask = new AsyncTask() { RequestObject = url, ExtraInfo = extraInfo };
            Run(asyncTask, () => asyncTask.ResponseObject = App.Communication.DoReportRequest(url), done, null);
        }

        private static void Run(AsyncTask asyncTask, Action work, DoAsyncTask done, Action<bool> setUiState)
        {
            var context = SynchronizationContext.Current;
            Task.Run(() =>
            {
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    asyncTask.Error = ex.GetBaseException().Message;
                }
            }).ContinueWith(t =>
            {
                SendOrPostCallback complete = state =>
                {
                    try
                    {
                        done?.Invoke(asyncTask);
                    }
                    finally
                    {
                        setUiState?.Invoke(true);
                    }
                };
                if (context != null)
                {
                    context.Post(complete, null);
                }
                else
                {
                    complete(null);
                }
            });
        }
    }
}
