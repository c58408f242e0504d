/*
 * Sets the query value date to the chosen day and picks the day-sales receipt route, with
 * DirectorRoute left at Not_Set.
 */
using System;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

namespace WelraRix.App.Communication.UrlTemplates
{
    /// <summary>
    /// The sales report of a day.
    /// </summary>
    public class ReportsUrl_DaySales : UrlTemplateBase
    {
        public ReportsUrl_DaySales(DateTime forDate)
        {
            // Only year, month and day are written, so any time of day in forDate is dropped.
            NameValueCol.Add("date", forDate.ToString("yyyy-MM-dd"));
            AppRoute = AppRoutes.Receipt_DaySales;
            DirectorRoute = DirectorRoutes.Not_Set;
        }
    }
}
