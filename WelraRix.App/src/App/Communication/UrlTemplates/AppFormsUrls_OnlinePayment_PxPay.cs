/*
 * Builds the URL for the payment gateway's online payment route. It passes the online payment id
 * as the "id" get variable and sets no director route.
 */
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{

    /// <summary>
    /// The AppToAppDTO object to serialize
    /// </summary>
    public class AppFormsUrls_OnlinePayment_PxPay : UrlTemplateBase
    {
        public AppFormsUrls_OnlinePayment_PxPay(string posOnlinePayment_NxID)
        {
            //Build Get Variables
            NameValueCol.Add("id", posOnlinePayment_NxID);
            AppRoute = AppRoutes.PaymentGateway_PayOnline_DoPayment;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
