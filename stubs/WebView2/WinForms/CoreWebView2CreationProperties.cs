// Stand-in for Microsoft.Web.WebView2.WinForms.CoreWebView2CreationProperties (WebView2 control,
// Windows-only runtime): the designer only assigns it null, so it holds nothing.
namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties
    {
    }
}
