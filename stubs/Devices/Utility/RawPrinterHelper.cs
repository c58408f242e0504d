// Stand-in for WelraRix.Utility.RawPrinterHelper, which sends a raw job (DPL for the ticket and
// boarding-pass printers) straight to a Windows print queue (not in the tree). The job's bytes are
// written as they would go to the printer, one .prn file per job in the print folder (see
// PrintJobFolder).
using System.IO;
using System.Text;

namespace WelraRix.Utility
{
    public static class RawPrinterHelper
    {
        public static bool SendStringToPrinter(string printerName, string data)
        {
            // The queue takes the string as single-byte (ANSI) characters.
            File.WriteAllBytes(PrintJobFolder.NewJobFile(printerName, ".prn"), Encoding.GetEncoding("iso-8859-1").GetBytes(data ?? ""));
            return true;
        }
    }
}
