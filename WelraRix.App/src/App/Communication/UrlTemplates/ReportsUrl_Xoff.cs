using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The X-off report of a till: its takings since the last Z-off, without closing it.
    /// </summary>
    public class ReportsUrl_Xoff : UrlTemplateBase
    {
        public ReportsUrl_Xoff(string tillName)
        {
            NameValueCol.Add("tillName", tillName ?? "");
            AppRoute = AppRoutes.Receipt_Xoff;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
