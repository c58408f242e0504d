// Stand-in for DevExpress.XtraPdfViewer (not served here, and no PDF renderer is): PdfViewer keeps the loaded
// document's bytes and shows its size; printing writes the document to a file named after the printer in the
// temp folder's WelraRix-print directory, as a spooler would receive it.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Pdf;

namespace DevExpress.XtraPdfViewer
{
    public enum PdfNavigationPaneVisibility
    {
        Default,
        Hidden,
        Visible,
        Collapsed,
        Expanded
    }

    public class PdfViewer : Control
    {
        private byte[] document;

        public PdfViewer()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = SystemColors.AppWorkspace;
        }

        public bool DetachStreamAfterLoadComplete { get; set; }
        /// <summary>
        /// Only stored: no navigation pane is drawn, where the real viewer shows one beside the
        /// pages.
        /// </summary>
        public PdfNavigationPaneVisibility NavigationPaneInitialVisibility { get; set; }
        public string DocumentFilePath { get; private set; }
        public bool IsDocumentOpened { get { return document != null; } }

        public void LoadDocument(Stream stream)
        {
            using (var ms = new MemoryStream())
            {
                // The stream is copied whole into memory whatever DetachStreamAfterLoadComplete is
                // set to. The real viewer keeps reading from the stream unless that property is
                // true.
                stream.CopyTo(ms);
                document = ms.ToArray();
            }
            DocumentFilePath = null;
            Invalidate();
        }

        public void LoadDocument(string path)
        {
            document = File.ReadAllBytes(path);
            DocumentFilePath = path;
            Invalidate();
        }

        public void CloseDocument()
        {
            document = null;
            Invalidate();
        }

        public void Print()
        {
            Print(new PdfPrinterSettings(new PrinterSettings()));
        }

        public void Print(PdfPrinterSettings settings)
        {
            if (document == null)
            {
                return;
            }
            string printer = settings.Settings.PrinterName ?? "default";
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                printer = printer.Replace(c, '_');
            }
            string dir = Path.Combine(Path.GetTempPath(), "WelraRix-print");
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, printer + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".pdf"), document);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = document == null ? "" : "PDF document, " + document.Length.ToString("N0") + " bytes";
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
