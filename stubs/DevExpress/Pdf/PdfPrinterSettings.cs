// Stand-in for DevExpress.Pdf (not served here): the print settings a PDF viewer prints with.
using System.Drawing.Printing;

namespace DevExpress.Pdf
{
    public enum PdfPrintPageOrientation
    {
        Auto,
        Portrait,
        Landscape
    }

    public enum PdfPrintScaleMode
    {
        Fit,
        ActualSize,
        CustomScale
    }

    public class PdfPrinterSettings
    {
        public PdfPrinterSettings()
            : this(new PrinterSettings())
        {
        }

        public PdfPrinterSettings(PrinterSettings settings)
        {
            Settings = settings;
        }

        public PrinterSettings Settings { get; }
        public PdfPrintPageOrientation PageOrientation { get; set; }
        public PdfPrintScaleMode ScaleMode { get; set; }
        public float Scale { get; set; } = 100f;
    }
}
