/*
 * Sets the query value id to the service's ID and picks the boarding-pass receipt route, with
 * DirectorRoute left at Not_Set.
 */
using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The boarding passes of a service.
    /// </summary>
    public class ReportsUrl_BoardingPassByService : UrlTemplateBase
    {
        public ReportsUrl_BoardingPassByService(int serviceResAvailID)
        {
            NameValueCol.Add("id", serviceResAvailID.ToString());
            AppRoute = AppRoutes.Receipt_BoardingPassByService;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
