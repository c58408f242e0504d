// Part of the printer and cash drawer stand-ins (the device helpers the client calls are not in the
// tree): the folder a printed job is written to, one file per job, and the cash drawer log beside it.
// The folder is WELRARIX_PRINT_DIR, or the temp folder when that is unset.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace WelraRix.Utility
{
    internal static class PrintJobFolder
    {
        private static readonly object DrawerLogLock = new object();
        private static int _jobNumber;

        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("WELRARIX_PRINT_DIR");
                if (string.IsNullOrWhiteSpace(folder)) folder = Path.GetTempPath();
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// A new file for one job, named after the printer, the time and a running number.
        /// </summary>
        public static string NewJobFile(string printerName, string extension)
        {
            string printer = string.IsNullOrWhiteSpace(printerName) ? "printer" : printerName;
            foreach (char c in Path.GetInvalidFileNameChars()) printer = printer.Replace(c, '_');
            printer = printer.Replace('\\', '_').Replace('/', '_').Replace(' ', '_');
            int number = Interlocked.Increment(ref _jobNumber);
            return Path.Combine(Folder, string.Format("{0}-{1:yyyyMMdd-HHmmss-fff}-{2}{3}", printer, DateTime.Now, number, extension));
        }

        /// <summary>
        /// One line a drawer opening in cashdrawer.log.
        /// </summary>
        public static void LogDrawerOpened(string device, string detail)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}\topened{3}", DateTime.Now, device, detail, Environment.NewLine);
            lock (DrawerLogLock)
            {
                File.AppendAllText(Path.Combine(Folder, "cashdrawer.log"), line, new UTF8Encoding(false));
            }
        }
    }
}
