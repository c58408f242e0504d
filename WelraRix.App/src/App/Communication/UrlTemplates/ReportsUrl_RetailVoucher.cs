using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The vouchers of a sale, marked as duplicates on a reprint, one to a ticket or grouped.
    /// </summary>
    public class ReportsUrl_RetailVoucher : UrlTemplateBase
    {
        public ReportsUrl_RetailVoucher(int pk_PosTransaction, bool isDuplicate, bool singleTicket)
        {
            NameValueCol.Add("id", pk_PosTransaction.ToString());
            NameValueCol.Add("duplicate", isDuplicate.ToString());
            NameValueCol.Add("single", singleTicket.ToString());
            AppRoute = AppRoutes.Receipt_RetailVoucher;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
