using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The Z-off (till close) report of the sale that closed the till.
    /// </summary>
    public class ReportsUrl_Zoff : UrlTemplateBase
    {
        public ReportsUrl_Zoff(int pk_PosTransaction)
        {
            NameValueCol.Add("id", pk_PosTransaction.ToString());
            AppRoute = AppRoutes.Receipt_Zoff;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
