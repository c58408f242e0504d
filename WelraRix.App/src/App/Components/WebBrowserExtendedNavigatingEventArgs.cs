/*
 * Declares a Windows Forms handler type for legacy browser navigation-error events.
 */
using System.Windows.Forms;

namespace WelraRix.App.Components
{
    [System.ComponentModel.ToolboxItem(true)]
    public delegate void WebBrowserLegacyNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);
}
