/*
 * Wraps the WebView2 control so callers can point it at routes under either the session's
 * connection URL or the settings' director URL. Each address is built with UrlBuilder, and the
 * session cookie data is appended as query parameters. Navigation happens by assigning Source.
 * Print and ShowPrintDialog both open the WebView2 print UI, which needs CoreWebView2 to exist, so
 * InitializeAsync must have completed first.
 */
using WelraRix.App.Communication;
using WelraRix.App.Communication.UrlTemplates;
using WelraRix.App.Helpers;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;
using WelraRix.Utility;
using Microsoft.Web.WebView2.Core;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using static WelraRix.App.Communication.App_Communication;

namespace WelraRix.App.Components
{
    public class NxWebBrowser : Microsoft.Web.WebView2.WinForms.WebView2
    {
        public NxWebBrowser() : base()
        {
        }

        public void NavigateAppToPath(string controller, string action)
        {
            string urlpath = controller;
            // A null or empty action leaves only the controller, so ("Booking", null) gives
            // "Booking" and ("Booking", "Edit") gives "Booking/Edit".
            if (!string.IsNullOrEmpty(action)) urlpath = urlpath + "/" + action;
            var urlbuilder = new UrlBuilder(App.Session.NxConnectionURL);
            urlbuilder.AddPath(urlpath);
            // The auth name/value pair goes on the query string first, followed by every cookie
            // value the session holds.
            urlbuilder.AddQueryParam(App.Communication.IbisAuth_Name, App.Communication.IbisAuth_Value);
            urlbuilder.AddQueryParam(App.Session.CookieData);
            var uri = new Uri(urlbuilder.Url);

            // Assigning Source is what starts the navigation; nothing is awaited here.
            Source = uri;
        }
        public void NavigateToUrl(UrlTemplateBase url)
        {
            UrlBuilder urlbuilder = null;
            // AppRoute is checked before DirectorRoute, so when both are non-zero the app
            // connection URL wins; in either case underscores in the enum name become path
            // separators, e.g. X_Y becomes X/Y.
            if(url.AppRoute != 0)
            {
                urlbuilder = new UrlBuilder(App.Session.NxConnectionURL);
                var urlpath = url.AppRoute.ToString().Replace("_", "/");
                urlbuilder.AddPath(urlpath);
            }
            else if(url.DirectorRoute != 0)
            {
                urlbuilder = new UrlBuilder(App.Root.Settings.DirectorURL);
                var urlpath = url.DirectorRoute.ToString().Replace("_", "/");
                urlbuilder.AddPath(urlpath);
            }

            // Unlike NavigateAppToPath, no auth pair is added; the template's own name/value
            // collection and the cookie data form the query.
            urlbuilder.AddQueryParam(url.NameValueCol);
            urlbuilder.AddQueryParam(App.Session.CookieData);
           var uri = new Uri(urlbuilder.Url);

            Source = uri;
        }

        public void DisplayHtml(string html)
        {
            NavigateToString(html);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        public void Print()
        {
            CoreWebView2.ShowPrintUI();
        }

        public void ShowPrintDialog()
        {
            CoreWebView2.ShowPrintUI();
        }

        public async Task InitializeAsync()
        {
            // Passing null creates the control's runtime with the default environment.
            await EnsureCoreWebView2Async(null);
        }
    }
}
