// Stand-in for Microsoft.Web.WebView2.Core.CoreWebView2Environment (the Windows-only WebView2
// runtime): callers only pass null for the default environment.
namespace Microsoft.Web.WebView2.Core
{
    public sealed class CoreWebView2Environment
    {
        private CoreWebView2Environment()
        {
        }
    }
}
