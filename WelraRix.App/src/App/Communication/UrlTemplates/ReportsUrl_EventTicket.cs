using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The event tickets of a sale, marked as duplicates on a reprint, one to a ticket or grouped.
    /// </summary>
    public class ReportsUrl_EventTicket : UrlTemplateBase
    {
        public ReportsUrl_EventTicket(int pk_PosTransaction, bool isDuplicate, bool singleTicket)
        {
            NameValueCol.Add("id", pk_PosTransaction.ToString());
            NameValueCol.Add("duplicate", isDuplicate.ToString());
            NameValueCol.Add("single", singleTicket.ToString());
            AppRoute = AppRoutes.Receipt_EventTicket;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
