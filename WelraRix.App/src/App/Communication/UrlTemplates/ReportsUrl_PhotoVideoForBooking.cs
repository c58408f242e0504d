using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The photo and video sheet of a service's bookings.
    /// </summary>
    public class ReportsUrl_PhotoVideoForBooking : UrlTemplateBase
    {
        public ReportsUrl_PhotoVideoForBooking(int serviceResAvailID)
        {
            NameValueCol.Add("id", serviceResAvailID.ToString());
            AppRoute = AppRoutes.Receipt_PhotoVideoForBooking;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
