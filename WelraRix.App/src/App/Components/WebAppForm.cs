/*
 * Shows an HTML string the caller passes in, in a WebView2 control that fills the window. The
 * string is kept in a field until the form loads, because the page can only be loaded once the
 * browser core exists.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Web.WebView2.WinForms;

namespace WelraRix.App.Components
{
    /// <summary>
    /// A window showing an HTML page the program has built (a summary, a calculation).
    /// </summary>
    public class WebAppForm : XtraForm
    {
        private readonly WebView2 _WebView;
        private readonly string _Html;

        public WebAppForm(string html)
        {
            _Html = html;
            this.Height = 600;
            this.ShowInTaskbar = false;
            _WebView = new WebView2 { Dock = DockStyle.Fill, Name = "webView" };
            this.Controls.Add(_WebView);
            this.Load += this.WebAppForm_Load;
        }

        private async void WebAppForm_Load(object sender, EventArgs e)
        {
            // NavigateToString needs the CoreWebView2 that this call creates, so the page is
            // loaded only after the await completes.
            await _WebView.EnsureCoreWebView2Async();
            _WebView.NavigateToString(_Html);
        }
    }
}
