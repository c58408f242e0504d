/*
 * Sets the query value date to the chosen day and picks the tour-sales receipt route, with
 * DirectorRoute left at Not_Set.
 */
using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The tour sales report of a day.
    /// </summary>
    public class ReportsUrl_TourSales : UrlTemplateBase
    {
        public ReportsUrl_TourSales(DateTime forDate)
        {
            // Only year, month and day are written; any time of day in forDate is dropped.
            NameValueCol.Add("date", forDate.ToString("yyyy-MM-dd"));
            AppRoute = AppRoutes.Receipt_TourSales;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
