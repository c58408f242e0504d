/*
 * Extends the WinForms WebBrowser control to reach server routes, either with a plain GET or by
 * POSTing a DTO serialized to XML. NavigateAppToPath, NavigateAppDTO and NavigateDirectorDTO add
 * the auth query pair. NavigateToUrl takes its query only from the template. The DTO methods all
 * go through the private NavigateTo, which serializes the object, encodes the body through
 * App.Communication, sets a Content-Type header and posts UTF-8 bytes. Unlike the WebView2
 * control, no session cookie data is put on any URL here.
 */
using WelraRix.App.Communication;
using WelraRix.App.Communication.UrlTemplates;
using WelraRix.App.Helpers;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;
using WelraRix.Utility;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using static WelraRix.App.Communication.App_Communication;

namespace WelraRix.App.Components
{
    public class NxWebBrowser_Legacy : WebBrowser
    {
        public NxWebBrowser_Legacy()
        {
            // Both handlers are attached once in the constructor and do nothing but read the
            // Document property.
            Navigating += NxWebBrowser_Legacy_Navigating;
            Navigated += NxWebBrowser_Legacy_Navigated;
        }

        private void NxWebBrowser_Legacy_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            _ = Document;
        }

        private void NxWebBrowser_Legacy_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            _ = Document;
        }

        public void NavigateAppToPath(string controller, string action)
        {
            string urlpath = controller;
            if (!string.IsNullOrEmpty(action)) urlpath = urlpath + "/" + action;
            var urlbuilder = new UrlBuilder(App.Session.NxConnectionURL);
            urlbuilder.AddPath(urlpath);
            urlbuilder.AddQueryParam(App.Communication.IbisAuth_Name, App.Communication.IbisAuth_Value);
            var uri = new Uri(urlbuilder.Url);

            Navigate(uri);
        }

        public void NavigateAppDTO(object dto, AppRoutes route)
        {
            // Route enum names map to paths by turning underscores into slashes, so a member named
            // A_B posts to ".../A/B".
            var urlpath = route.ToString().Replace("_", "/");
            var urlbuilder = new UrlBuilder(App.Session.NxConnectionURL);
            urlbuilder.AddPath(urlpath);
            urlbuilder.AddQueryParam(App.Communication.IbisAuth_Name, App.Communication.IbisAuth_Value);
            var uri = new Uri(urlbuilder.Url);

            // App routes are always posted as XML, with the DTO as the request body.
            NavigateTo(dto, uri, HttpRequestContentTypeE.ApplicationXml);
        }

        public void NavigateDirectorDTO(object dto, DirectorRoutes route)
        {
            var urlpath = route.ToString().Replace("_", "/");
            // Same as NavigateAppDTO except the base address comes from the director URL in the
            // root settings.
            var urlbuilder = new UrlBuilder(App.Root.Settings.DirectorURL);
            urlbuilder.AddPath(urlpath);
            urlbuilder.AddQueryParam(App.Communication.IbisAuth_Name, App.Communication.IbisAuth_Value);
            var uri = new Uri(urlbuilder.Url);

            NavigateTo(dto, uri, HttpRequestContentTypeE.ApplicationXml);
        }

        /// <summary>
        /// Lets the caller supply the full address and content type; no auth pair is added here.
        /// </summary>
        public void NavigateCustomDTO(object dto, UriBuilder uri, HttpRequestContentTypeE contentTypeE)
        {
            NavigateTo(dto, uri.Uri, contentTypeE);
        }

        public void NavigateToUrl(UrlTemplateBase url)
        {
            UrlBuilder urlbuilder = null;
            // AppRoute takes precedence over DirectorRoute when both are set.
            if (url.AppRoute != 0)
            {
                urlbuilder = new UrlBuilder(App.Session.NxConnectionURL);
                var urlpath = url.AppRoute.ToString().Replace("_", "/");
                urlbuilder.AddPath(urlpath);
            }
            else if (url.DirectorRoute != 0)
            {
                urlbuilder = new UrlBuilder(App.Root.Settings.DirectorURL);
                var urlpath = url.DirectorRoute.ToString().Replace("_", "/");
                urlbuilder.AddPath(urlpath);
            }

            urlbuilder.AddQueryParam(url.NameValueCol);
            var uri = new Uri(urlbuilder.Url);

            Navigate(uri);
        }

        private void NavigateTo(object dto, Uri uri, HttpRequestContentTypeE contentTypeE)
        {
            // A null dto leaves the content empty, yet it is still encoded and posted, so the
            // request is a POST with an empty body.
            string content = "";
            if (dto != null)
            {
                using (var writer = new StringWriter())
                {
                    var serializer = new XmlSerializer(dto.GetType());
                    serializer.Serialize(writer, dto);
                    content = writer.ToString();
                }
            }

            // The body is encoded for the chosen content type before it is turned into UTF-8
            // bytes.
            content = App.Communication.EncodePostContent(contentTypeE, content);
            // The header is passed as a single "Content-Type: value" line, resolved through
            // App.Communication rather than the enum description.
            string headers = string.Format("Content-Type: {0}", App.Communication.ResolveRequestContentType(contentTypeE));
            byte[] postData = Encoding.UTF8.GetBytes(content);
            // The null target frame keeps navigation inside this control, and supplying postData
            // makes the request a POST.
            Navigate(uri, null, postData, headers);
        }

        public void NavigateTo(Uri uri)
        {
            Navigate(uri);
        }

        public void NavigateTo(Uri uri, string content, HttpRequestContentTypeE contentTypeE)
        {
            // This overload differs from the private one: the header comes from the enum's
            // description, and the content is posted as given without EncodePostContent.
            string headers = "Content-Type: " + EnumEx.GetDescription(contentTypeE);
            byte[] postData = Encoding.UTF8.GetBytes(content);
            Navigate(uri, null, postData, headers);
        }

        public void DisplayHtml(string html)
        {
            // The control first goes to a blank page, and the existing document is then cleared
            // when present, before DocumentText replaces the content.
            Navigate("about:blank");
            if (Document != null)
            {
                Document.Write(string.Empty);
            }
            DocumentText = html;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
