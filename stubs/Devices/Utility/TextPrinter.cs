// Stand-in for WelraRix.Utility.TextPrinter, the receipt (ESC/POS thermal) printer helper the
// client calls (not in the tree). A job is written as the text the printer would print, one file per
// job in the print folder (see PrintJobFolder); opening the cash drawer on the printer's drawer port
// is a line in the cash drawer log there.
using System.IO;
using System.Text;

namespace WelraRix.Utility
{
    public static class TextPrinter
    {
        public static void PrintText(string printerName, string text)
        {
            string printed = EscPosText.ToPrintedText(text ?? "", printerName);
            File.WriteAllText(PrintJobFolder.NewJobFile(printerName, ".txt"), printed, new UTF8Encoding(false));
        }

        /// <summary>
        /// The drawer is 1 or 2, the printer's two drawer ports.
        /// </summary>
        public static void OpenCashDrawer(string printerName, int drawer)
        {
            PrintJobFolder.LogDrawerOpened(printerName, "drawer " + drawer);
        }
    }
}
