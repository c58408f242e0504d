using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The ticket of one component of a booking, in full or as a summary.
    /// </summary>
    public class ReportsUrl_TicketComponent : UrlTemplateBase
    {
        public ReportsUrl_TicketComponent(int pk, bool summary)
        {
            NameValueCol.Add("id", pk.ToString());
            NameValueCol.Add("summary", summary.ToString());
            AppRoute = AppRoutes.Receipt_TicketComponent;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
