// Stand-in for Microsoft.Web.WebView2.Core.CoreWebView2 (the Windows-only WebView2 runtime). Its
// print UI prints the text the control shows: like the other printer stand-ins, one file per job
// in the folder named by WELRARIX_PRINT_DIR (the temp folder when unset).
using System;
using System.IO;
using System.Text;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        private readonly Microsoft.Web.WebView2.WinForms.WebView2 _owner;

        internal CoreWebView2(Microsoft.Web.WebView2.WinForms.WebView2 owner)
        {
            _owner = owner;
        }

        public void ShowPrintUI()
        {
            string folder = Environment.GetEnvironmentVariable("WELRARIX_PRINT_DIR");
            if (string.IsNullOrWhiteSpace(folder)) folder = Path.GetTempPath();
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, string.Format("webview2-{0:yyyyMMdd-HHmmss-fff}-{1}.txt", DateTime.Now, Guid.NewGuid().ToString("N").Substring(0, 6)));
            File.WriteAllText(file, _owner.PageText, new UTF8Encoding(false));
        }
    }
}
