using System.Collections.Specialized;
using System.Web;
using WelraRix.App.Helpers;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// A page the server builds (report, payment form): the app or Director route it is served
    /// from and its query values. ToString gives the full address.
    /// </summary>
    public abstract class UrlTemplateBase
    {
        public NameValueCollection NameValueCol { get; } = HttpUtility.ParseQueryString(string.Empty);
        public AppRoutes AppRoute { get; set; }
        public DirectorRoutes DirectorRoute { get; set; }

        /// <summary>
        /// The route under the server's (or the Director's) address, "_" in the route name made
        /// "/", then the query values and the session's cookie data.
        /// </summary>
        public override string ToString()
        {
            UrlBuilder urlbuilder;
            if (AppRoute != 0)
            {
                urlbuilder = new UrlBuilder(App.Session.NxConnectionURL);
                urlbuilder.AddPath(AppRoute.ToString().Replace("_", "/"));
            }
            else
            {
                urlbuilder = new UrlBuilder(App.Root.Settings.DirectorURL);
                urlbuilder.AddPath(DirectorRoute.ToString().Replace("_", "/"));
            }
            urlbuilder.AddQueryParam(NameValueCol);
            urlbuilder.AddQueryParam(App.Session.CookieData);
            return urlbuilder.Url;
        }
    }
}
