using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The receipt of a sale, with text above and below it.
    /// </summary>
    public class ReportsUrl_SaleReceipt : UrlTemplateBase
    {
        public ReportsUrl_SaleReceipt(int fk_PosTransaction, string header = "", string footer = "")
        {
            NameValueCol.Add("id", fk_PosTransaction.ToString());
            NameValueCol.Add("header", header ?? "");
            NameValueCol.Add("footer", footer ?? "");
            AppRoute = AppRoutes.Receipt_SaleReceipt;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
