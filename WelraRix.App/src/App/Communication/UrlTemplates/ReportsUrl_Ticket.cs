using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The ticket of a booking, in full or as a summary.
    /// </summary>
    public class ReportsUrl_Ticket : UrlTemplateBase
    {
        public ReportsUrl_Ticket(int pk, bool summary)
        {
            NameValueCol.Add("id", pk.ToString());
            NameValueCol.Add("summary", summary.ToString());
            AppRoute = AppRoutes.Receipt_Ticket;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
