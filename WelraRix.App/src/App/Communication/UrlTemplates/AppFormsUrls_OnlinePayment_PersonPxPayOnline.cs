using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The payment page of a person's online payment of a sale.
    /// </summary>
    public class AppFormsUrls_OnlinePayment_PersonPxPayOnline : UrlTemplateBase
    {
        public AppFormsUrls_OnlinePayment_PersonPxPayOnline(string posTransPayOnline_NxID)
        {
            NameValueCol.Add("id", posTransPayOnline_NxID);
            AppRoute = AppRoutes.PaymentGateway_PersonPxPayOnline_DoPayment;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
