using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The sales report of a day by user.
    /// </summary>
    public class ReportsUrl_UserSales : UrlTemplateBase
    {
        public ReportsUrl_UserSales(DateTime forDate)
        {
            NameValueCol.Add("date", forDate.ToString("yyyy-MM-dd"));
            AppRoute = AppRoutes.Receipt_UserSales;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
