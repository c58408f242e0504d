/*
 * Builds a URL string in place: the constructor ensures a scheme, AddPath appends slash-separated
 * segments, and the AddQueryParam overloads append name=value pairs. The _addingParams flag
 * records that "?" has been written, and after that AddPath throws. Callers must add every path
 * segment before any parameter, then read Url.
 */
using System;
using System.Runtime.Versioning;
using System.Web;
using WelraRix.App.Helpers;
using Newtonsoft.Json.Linq;

namespace WelraRix.App.Helpers
{
    public class UrlBuilder
    {
        private bool _addingParams = false;
        public string Url { get; set; }

        public UrlBuilder(string urlBase)
        {
            // check for presence of protocol
            bool httpPrefixPresent = urlBase.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase);
            bool httpsPrefixPresent = urlBase.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase);

            if (urlBase.StartsWith("//"))
            {
                this.Url = "http:" + urlBase;
            }
            else if (!httpPrefixPresent & !httpsPrefixPresent)
            {
                this.Url = "http://" + urlBase;
            }
            else
                this.Url = urlBase;
        }

        public void AddPath(string controller)
        {
            if (_addingParams)
                throw new Exception("Can't add controller values once parameters have been added - will build an invalue URL");

            // don't append empty strings
            if (string.IsNullOrEmpty(controller))
                return;
            //strip off any leading forward slashes
            if (controller.StartsWith("/"))
                controller = controller.Substring(1);
            //append a trailing slash if needed
            if (!this.Url.EndsWith("/"))
                this.Url += "/";
            //append our controller
            this.Url += controller;
        }

        public void AddQueryParam(string name, string value)
        {
            if (!_addingParams)
            {
                this.Url += "?";
                _addingParams = true;
            }
            else if (!this.Url.EndsWith("&"))
            {
                this.Url += "&";
            }

            // Only the value is URL-encoded; the name is appended as given.
            this.Url += name + "=" + HttpUtility.UrlEncode(value);
        }

        /// <summary>
        /// Appends the collection's entries in URL-encoded query form; with
        /// an empty collection the URL may end in a bare "?" or "&amp;".
        /// </summary>
        public void AddQueryParam(System.Collections.Specialized.NameValueCollection nvc)
        {
            if (!_addingParams)
            {
                this.Url += "?";
                _addingParams = true;
            }
            else if (!this.Url.EndsWith("&"))
            {
                this.Url += "&";
            }

            // The empty parsed collection's ToString joins its entries as encoded name=value pairs
            // separated by "&".
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add(nvc);
            this.Url += query.ToString();
        }
    }
}
