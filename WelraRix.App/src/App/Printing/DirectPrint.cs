/*
 * Base for printer command dialects. A subclass writes the label start and end commands into a
 * shared StringBuilder and formats single text lines. Layouts call these in start, lines, end
 * order and send the text to PrinterName.
 */
using System.Text;

namespace WelraRix.App.Printing
{

    abstract public class DirectPrint
    {
        public abstract void AppendLabelStart(StringBuilder commands);
        public abstract void AppendLabelEnd(StringBuilder commands);

        public abstract string FormatTextLine(string fonttype, int fontSize, int top, int left, string text);

        protected DirectPrint(string printerName)
        {
            this.PrinterName = printerName;
        }
        /// <summary>
        /// Name of the printer driver installed in the OS
        /// </summary>
        public string PrinterName { get; private set; }

    }
}
