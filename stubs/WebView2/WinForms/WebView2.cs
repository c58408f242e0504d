// Stand-in for Microsoft.Web.WebView2.WinForms.WebView2, the Edge WebView2 control, whose runtime is
// Windows-only. It shows a page as plain text in a read-only text box: HTML sent with
// NavigateToString is shown as its text; a Source on this machine over http(s) is fetched and its
// text shown; any other Source is shown as its address.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        private static readonly HttpClient Http = new HttpClient() { Timeout = TimeSpan.FromSeconds(30) };

        private readonly TextBox _page;
        private CoreWebView2 _coreWebView2;
        private Uri _source;
        private double _zoomFactor = 1d;
        private int _navigation;
        private readonly object _pendingLock = new object();
        private string _pendingText;
        private int _pendingNavigation;

        public WebView2()
        {
            _page = new TextBox()
            {
                AutoSize = false,
                Multiline = true,
                ReadOnly = true,
                WordWrap = true,
                ScrollBars = ScrollBars.Vertical,
                BorderStyle = BorderStyle.None,
                BackColor = Color.White
            };
            Controls.Add(_page);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            lock (_pendingLock)
            {
                if (_pendingText != null && _pendingNavigation == _navigation) ShowText(_pendingText);
                _pendingText = null;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Mono's layout leaves a docked multi-line text box one line high, so the page is
            // sized to the control here.
            _page.Bounds = ClientRectangle;
        }

        public bool AllowExternalDrop { get; set; } = true;

        public CoreWebView2CreationProperties CreationProperties { get; set; }

        public Color DefaultBackgroundColor
        {
            get { return _page.BackColor; }
            set { _page.BackColor = value; }
        }

        public double ZoomFactor
        {
            get { return _zoomFactor; }
            set
            {
                if (value <= 0) throw new ArgumentOutOfRangeException(nameof(value));
                _zoomFactor = value;
                // Zoom only scales the text box's font, where WebView2 scales the whole page: 1.5
                // on an 8.25 pt font gives 12.375 pt.
                _page.Font = new Font(Font.FontFamily, (float)(Font.Size * value));
            }
        }

        /// <summary>
        /// Null until EnsureCoreWebView2Async has run, as with the real control.
        /// </summary>
        [Browsable(false)]
        public CoreWebView2 CoreWebView2
        {
            get { return _coreWebView2; }
        }

        /// <summary>
        /// Setting it starts the navigation.
        /// </summary>
        public Uri Source
        {
            get { return _source; }
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(value));
                _source = value;
                EnsureCore();
                Navigate(value);
            }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            // Returns a finished task at once and ignores environment, where WebView2 starts its
            // browser process asynchronously.
            EnsureCore();
            return Task.FromResult(0);
        }

        public void NavigateToString(string htmlContent)
        {
            EnsureCore();
            _navigation++;
            // The text shows at once and no navigation events are raised, unlike WebView2, which
            // raises NavigationCompleted.
            ShowText(HtmlText.ToPlainText(htmlContent));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The text the page shows now; CoreWebView2.ShowPrintUI prints it.
        /// </summary>
        internal string PageText
        {
            get { return _page.Text; }
        }

        private void EnsureCore()
        {
            if (_coreWebView2 == null) _coreWebView2 = new CoreWebView2(this);
        }

        private void Navigate(Uri uri)
        {
            int navigation = ++_navigation;
            if (!IsOnThisMachine(uri))
            {
                // An address off this machine is not loaded: the text box shows the address
                // itself, where WebView2 would load the page.
                ShowText(uri.OriginalString);
                return;
            }

            ShowText("Loading " + uri.OriginalString + " ...");
            Task.Run(() => Fetch(uri)).ContinueWith(t =>
            {
                string text = t.IsFaulted ? uri.OriginalString + Environment.NewLine + Environment.NewLine + t.Exception.GetBaseException().Message : t.Result;
                lock (_pendingLock)
                {
                    // A later navigation has replaced this page.
                    if (IsDisposed || navigation != _navigation) return;
                    if (!IsHandleCreated)
                    {
                        // Shown once the control is on screen.
                        _pendingText = text;
                        _pendingNavigation = navigation;
                        return;
                    }
                }
                BeginInvoke((MethodInvoker)delegate
                {
                    if (navigation == _navigation) ShowText(text);
                });
            });
        }

        private static async Task<string> Fetch(Uri uri)
        {
            using (var response = await Http.GetAsync(uri).ConfigureAwait(false))
            {
                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                var mediaType = response.Content.Headers.ContentType?.MediaType ?? "";
                string text = mediaType.Contains("html") || body.TrimStart().StartsWith("<") ? HtmlText.ToPlainText(body) : body;
                if (!response.IsSuccessStatusCode)
                {
                    // A failed request shows its status first, such as 404 Not Found, then a blank
                    // line and the body's text, where WebView2 shows the server's page.
                    text = string.Format("{0} {1}{2}{2}{3}", (int)response.StatusCode, response.ReasonPhrase, Environment.NewLine, text);
                }
                return text;
            }
        }

        private static bool IsOnThisMachine(Uri uri)
        {
            if (!uri.IsAbsoluteUri || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)) return false;
            if (uri.IsLoopback) return true;
            string host = uri.Host;
            if (string.Equals(host, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase)) return true;
            IPAddress address;
            if (IPAddress.TryParse(host, out address))
            {
                try
                {
                    foreach (var local in Dns.GetHostAddresses(Dns.GetHostName()))
                    {
                        if (local.Equals(address)) return true;
                    }
                }
                catch (SocketException)
                {
                }
            }
            return false;
        }

        private void ShowText(string text)
        {
            _page.Text = (text ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
            _page.SelectionStart = 0;
            _page.SelectionLength = 0;
        }
    }
}
