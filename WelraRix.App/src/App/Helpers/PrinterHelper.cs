/*
 * Checks through System.Printing, before an Eftpos transaction, that a receipt printer's queue
 * exists and is ready. A name containing '\\' is split into a print server and a queue name. That
 * server's queues are then searched for an exact FullName match, and the queue's status flags are
 * tested in turn. Every failure except a null name shows a critical dialog on the MDI parent and
 * returns false, and any exception is caught and reported the same way.
 */
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using System;
using System.Linq;
using System.Printing;
using System.Windows.Forms;

namespace WelraRix.App.Helpers
{
    class PrinterHelper
    {
        internal bool IsPrinterAvailable(string printerName)
        {
            // check that the printer exists and is online. This is a failsafe for OOS, out of paper, offline etc
            try
            {
                // An empty server means the local print server is used.
                var server = "";

                if(printerName == null)
                {
                    return false;
                }

                //if printer name contains double slash at the beginning use custom print server
                if(printerName.Contains(@"\\"))
                {
                    // For example, '\\SRV01\Receipt' gives 'Receipt' as the last part; removing it
                    // and trimming the trailing backslash leaves '\\SRV01' as the server.
                    var name = printerName.Split('\\').Last();
                    server = printerName.Replace(name, "").TrimEnd('\\');
                }

                PrintServer ps;
                if(!string.IsNullOrEmpty(server))
                {
                    ps = new PrintServer(server);
                }
                else
                {
                    ps = new PrintServer();
                }

                // The server, the queue collection and the found queue are all disposed when the
                // check returns.
                using(ps)
                {
                    using(var queues = ps.GetPrintQueues())
                    {
                        // The comparison is an exact, case-sensitive string match between FullName
                        // and printerName as given.
                        using(var q = queues.Where(p => p.FullName == printerName).FirstOrDefault())
                        {
                            if(q == null)
                            {
                                //queue not found
                                string msg = string.Format("The print queue for '{0}' could not be found.{1}Eftpos transactions cannot be completed until this is fixed.", printerName, Environment.NewLine);
                                NxDialogExtra.Critical(App.Forms.MdiParent, msg, "Receipt printer queue not found");
                                return false;
                            }
                            // The checks run in order, so a queue that is both offline and out of
                            // paper reports offline. The out-of-paper dialog reuses the
                            // unavailable/offline title.
                            if(q.IsNotAvailable || q.IsOffline || q.IsDoorOpened || q.IsInError)
                            {
                                string msg = string.Format("The printer '{0}' exists but cannot be printed to because it is unavailable or offline.{1}Eftpos transactions cannot be completed until this is fixed.", printerName, Environment.NewLine);
                                NxDialogExtra.Critical(App.Forms.MdiParent, msg, "Receipt printer unavailable/offline");
                                return false;
                            }
                            if(q.IsOutOfPaper)
                            {
                                string msg = string.Format("The printer '{0}' exists but cannot be printed to it is out of paper.{1}Eftpos transactions cannot be completed until this is fixed.", printerName, Environment.NewLine);
                                NxDialogExtra.Critical(App.Forms.MdiParent, msg, "Receipt printer unavailable/offline");
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }
            } catch(Exception ex)
            {
                // Any exception is reported with its base exception's message and yields false.
                string msg = string.Format("The printer '{0}' exists but there was an unexpected error accessing it.{1}Eftpos transactions cannot be completed until this is fixed.{2}{3}", printerName, Environment.NewLine, Environment.NewLine, ex.GetBaseException().Message);
                NxDialogExtra.Critical(App.Forms.MdiParent, msg, "Receipt printer error");
                return false;
            }            
        }
    }
}
