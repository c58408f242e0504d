// Stand-in for DevExpress.XtraReports.UI (not served here, and no report engine is): XtraReport keeps its page
// settings, bands and the layout it was given (LoadLayout/SaveLayout round-trip it), and prints a plain page
// listing its data source's fields to a file in the print folder, or previews it through System.Drawing.Printing.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit
    {
        HundredthsOfAnInch,
        TenthsOfAMillimeter,
        Pixels
    }

    public class Band : Component
    {
        public string Name { get; set; }
        public float Dpi { get; set; } = 100f;
        public float HeightF { get; set; }
    }

    public class TopMarginBand : Band
    {
    }

    public class DetailBand : Band
    {
    }

    public class BottomMarginBand : Band
    {
    }

    public class BandCollection : Collection<Band>
    {
        public void AddRange(Band[] bands)
        {
            foreach (var b in bands)
            {
                Add(b);
            }
        }
    }

    public class XtraReport : Component, ISupportInitialize
    {
        private byte[] layout;

        public string Name { get; set; }
        public BandCollection Bands { get; } = new BandCollection();
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public float Dpi { get; set; } = 100f;
        public Font Font { get; set; } = new Font("Tahoma", 9.75f);
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public int PageHeight { get; set; } = 1100;
        public int PageWidth { get; set; } = 850;
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public bool Landscape { get; set; }
        public bool ShowPrintMarginsWarning { get; set; } = true;
        public float SnapGridSize { get; set; }
        public ReportUnit ReportUnit { get; set; }
        public string Version { get; set; }
        public string DisplayName { get; set; }
        public PrintingSystemBase PrintingSystem { get; } = new PrintingSystemBase();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Only the bytes are kept and the root's Name attribute read. No bands or settings are
        /// rebuilt from the layout, unlike the real report, which restores itself from it.
        /// </summary>
        public void LoadLayout(Stream stream)
        {
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                layout = ms.ToArray();
            }
            ReadName();
        }

        public void LoadLayout(string fileName)
        {
            using (var fs = File.OpenRead(fileName))
            {
                LoadLayout(fs);
            }
        }

        public void LoadLayoutFromXml(Stream stream)
        {
            LoadLayout(stream);
        }

        public void SaveLayout(Stream stream)
        {
            // A loaded layout is written back byte for byte, so settings changed after loading are
            // lost. The real report serializes its current state.
            byte[] bytes = layout ?? DescribeLayout();
            stream.Write(bytes, 0, bytes.Length);
        }

        public void SaveLayout(string fileName)
        {
            using (var fs = File.Create(fileName))
            {
                SaveLayout(fs);
            }
        }

        public void SaveLayoutToXml(Stream stream)
        {
            SaveLayout(stream);
        }

        public void SaveLayoutToXml(string fileName)
        {
            SaveLayout(fileName);
        }

        // An XML description of this report's settings, written when no layout was loaded.
        private byte[] DescribeLayout()
        {
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { Indent = true }))
            {
                w.WriteStartElement("XtraReportsLayout");
                w.WriteAttributeString("Name", Name ?? GetType().Name);
                w.WriteAttributeString("PageWidth", PageWidth.ToString());
                w.WriteAttributeString("PageHeight", PageHeight.ToString());
                w.WriteAttributeString("PaperKind", PaperKind.ToString());
                w.WriteAttributeString("ReportUnit", ReportUnit.ToString());
                w.WriteAttributeString("Version", Version ?? "");
                foreach (var b in Bands)
                {
                    w.WriteStartElement(b.GetType().Name);
                    w.WriteAttributeString("Name", b.Name ?? "");
                    w.WriteAttributeString("HeightF", b.HeightF.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            return Encoding.UTF8.GetBytes(sb.ToString());
        }

        private void ReadName()
        {
            try
            {
                var doc = new XmlDocument();
                doc.Load(new MemoryStream(layout));
                string name = doc.DocumentElement?.GetAttribute("Name");
                if (!string.IsNullOrEmpty(name) && string.IsNullOrEmpty(Name))
                {
                    Name = name;
                }
            }
            catch (XmlException)
            {
            }
        }

        public void Print()
        {
            Print(null);
        }

        // No print system is had here: like the other printer stand-ins, the printed page is a text file in
        // the print folder (WELRARIX_PRINT_DIR, the temp folder when unset), named after the printer.
        public void Print(string printerName)
        {
            string folder = Environment.GetEnvironmentVariable("WELRARIX_PRINT_DIR");
            if (string.IsNullOrWhiteSpace(folder))
            {
                folder = Path.GetTempPath();
            }
            Directory.CreateDirectory(folder);
            string printer = string.IsNullOrWhiteSpace(printerName) ? "printer" : printerName;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                printer = printer.Replace(c, '_');
            }
            string file = Path.Combine(folder, string.Format("{0}-{1:yyyyMMdd-HHmmss-fff}-{2}.txt", printer.Replace(' ', '_'), DateTime.Now, Guid.NewGuid().ToString("N").Substring(0, 6)));
            File.WriteAllLines(file, Lines(), new UTF8Encoding(false));
        }

        public void ShowPreviewDialog()
        {
            using (var doc = CreateDocument())
            using (var dlg = new PrintPreviewDialog { Document = doc, Width = 900, Height = 700 })
            {
                dlg.ShowDialog();
            }
        }

        // The page: the report's name and, for each row of its data source, the row's fields.
        private System.Collections.Generic.List<string> Lines()
        {
            var lines = new System.Collections.Generic.List<string>();
            lines.Add(string.IsNullOrEmpty(DisplayName) ? (Name ?? GetType().Name) : DisplayName);
            lines.Add("");
            foreach (object row in GetRows())
            {
                foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(row))
                {
                    object v;
                    try
                    {
                        v = pd.GetValue(row);
                    }
                    catch (System.Reflection.TargetInvocationException ex)
                    {
                        v = ex.GetBaseException().Message;
                    }
                    if (v is IEnumerable && !(v is string))
                    {
                        lines.Add(pd.Name + ":");
                        foreach (var item in (IEnumerable)v)
                        {
                            lines.Add("    " + item);
                        }
                    }
                    else
                    {
                        lines.Add(pd.Name + ": " + v);
                    }
                }
                lines.Add("");
            }
            return lines;
        }

        // A document printing the report's page.
        internal PrintDocument CreateDocument()
        {
            var lines = Lines();
            int next = 0;
            var doc = new PrintDocument { DocumentName = Name ?? GetType().Name };
            // Only Landscape reaches the print document. PaperKind, Margins, PageWidth and
            // PageHeight are ignored, so the page takes the printer's defaults, where the real
            // report lays its pages out by them.
            doc.DefaultPageSettings.Landscape = Landscape;
            doc.BeginPrint += (s, e) => next = 0;
            doc.PrintPage += (s, e) =>
            {
                float y = e.MarginBounds.Top;
                float lineHeight = Font.GetHeight(e.Graphics);
                while (next < lines.Count && y + lineHeight <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lines[next], Font, Brushes.Black, e.MarginBounds.Left, y);
                    y += lineHeight;
                    next++;
                }
                e.HasMorePages = next < lines.Count;
            };
            return doc;
        }

        private IEnumerable GetRows()
        {
            object source = DataSource;
            var listSource = source as IListSource;
            if (listSource != null)
            {
                return listSource.GetList();
            }
            if (source is IEnumerable && !(source is string))
            {
                return (IEnumerable)source;
            }
            return source == null ? new object[0] : new[] { source };
        }
    }

    public class ReportPrintTool : IDisposable
    {
        public ReportPrintTool(XtraReport report)
        {
            Report = report;
        }

        public XtraReport Report { get; }

        public void ShowPreviewDialog()
        {
            Report.ShowPreviewDialog();
        }

        public void ShowPreviewDialog(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel)
        {
            // The look and feel is ignored here. The real tool applies it to the preview window.
            Report.ShowPreviewDialog();
        }

        public void Print()
        {
            Report.Print();
        }

        public void Print(string printerName)
        {
            Report.Print(printerName);
        }

        public void Dispose()
        {
        }
    }
}
