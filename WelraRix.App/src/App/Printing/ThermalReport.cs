/*
 * Fetches an HTML report from a URL and prints it as plain text on a thermal printer. It either
 * waits for the response or queues a request whose callback converts and prints it. Each call that
 * passes the printer-name check adds a cache log entry with the URL and the seconds taken.
 */
using System;
using HtmlAgilityPack;
using WelraRix.App.Cache;
using WelraRix.App.Communication;
using WelraRix.App.Communication.UrlTemplates;
using WelraRix.App.Exceptions;
using WelraRix.App.Helpers;
using WelraRix.App.Threading;
using WelraRix.Base.Extensions;
using WelraRix.Utility;

namespace WelraRix.App.Printing
{
    public class ThermalReport
    {
        public static bool Print(UrlTemplateBase url, bool async, string printerName)
        {
            bool returnValue = false;
            string html = null;

            CacheLogItem logItem = new CacheLogItem("ThermalReport.Print");

            // Don't bother if there is no printer name provided
            if (!printerName._HasValue())
            {
                // Returns before logging, so calls without a printer leave no log entry.
                return false;
            }

            if (url != null)
            {
                if (async)
                {
                    App.Threading.DoAppUriRequestAsync(url, PrintReportAsync, printerName);
                    // html stays null on this path, so the conversion below is skipped; true here
                    // only means the request was queued.
                    returnValue = true;
                }
                else
                {
                    html = App.Communication.DoReportRequest(url);
                }
            }


            if (html != null)
            {
                var converter = new HtmlToThermalReport(html);

                TextPrinter.PrintText(printerName, converter.ToString());
                returnValue = true;
            }

            // With a null url nothing is printed and false is returned, but the entry is still
            // logged without Data.
            if (url != null)
            {
                logItem.Data = url.ToString();
            }

            logItem.SecondsTaken = (decimal)(DateTime.Now - logItem.StartTime).TotalSeconds;
            App.Cache.AddLogItem(logItem);

            return returnValue;
        }

        private static void PrintReportAsync(AsyncTask asyncTask)
        {
            // A missing response is raised as a server error carrying the task's Error text; an
            // empty body string is ignored instead.
            if (asyncTask.ResponseObject == null)
            {
                throw new NxServerException($"A response has not been received from the server when trying to create the report.{Environment.NewLine}{asyncTask.Error}");
            }

            string html = asyncTask.ResponseObject.ToString();

            if (string.IsNullOrEmpty(html))
            {
                return;
            }

            HtmlToThermalReport hc = new HtmlToThermalReport();
            HtmlNode node = hc.GetBodyNodeFromHtmlString(html);

            // A response with no body node is reported with the raw HTML appended.
            if (node == null)
            {
                throw new NxServerException($"An error occurred creating the report and it has not been printed.{Environment.NewLine}{asyncTask.Error}{Environment.NewLine}{html}");
            }

            hc.HtmlBodyNodeToThermalReport(node);

            TextPrinter.PrintText(asyncTask.ExtraInfo, hc.ToString());
        }
    }
}
