using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The payment page that stores a person's credit card.
    /// </summary>
    public class AppFormsUrls_StoreCreditCard_PersonPxPay : UrlTemplateBase
    {
        public AppFormsUrls_StoreCreditCard_PersonPxPay(int fk_Person)
        {
            NameValueCol.Add("id", fk_Person.ToString());
            AppRoute = AppRoutes.PaymentGateway_PersonPxPay_CreditCardStore;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
