// Stand-in for DevExpress.XtraPrinting (not served here): export options and the printing system's settings.
using DevExpress.Export;

namespace DevExpress.XtraPrinting
{
    public class XlsxExportOptions
    {
        public string SheetName { get; set; } = "Sheet";
        public bool ShowGridLines { get; set; } = true;
    }

    public class XlsxExportOptionsEx : XlsxExportOptions
    {
        public ExportType ExportType { get; set; }
    }

    public class PrintingSystemBase
    {
        public bool ShowPrintStatusDialog { get; set; } = true;
        public bool ShowMarginsWarning { get; set; } = true;
    }
}
