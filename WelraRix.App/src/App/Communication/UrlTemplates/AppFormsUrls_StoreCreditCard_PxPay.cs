using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The payment page that stores a customer's credit card.
    /// </summary>
    public class AppFormsUrls_StoreCreditCard_PxPay : UrlTemplateBase
    {
        public AppFormsUrls_StoreCreditCard_PxPay(int fk_Customer)
        {
            NameValueCol.Add("id", fk_Customer.ToString());
            AppRoute = AppRoutes.PaymentGateway_PxPay_CreditCardStore;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
