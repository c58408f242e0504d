/*
 * Supplies a settings list of report view names, keeping only reports whose template matches the
 * StockLabel template, fetched through the report API on the app's shared HTTP client.
 */
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using WelraRix.InternalAPI;
using WelraRix.Server.Database;
using static WelraRix.Server.Database.BusinessObjects.ReportBO;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelraRix.App.Session
{
    public class StockLabelViewList : Base.Settings.SettingListBASE
    {
        private ReportAPI _ReportAPI = new ReportAPI(App_Session.HttpClientApi);

        protected override List<string> GetSettingList()
        {
            // Blocks until the async fetch finishes; Task.Run runs it on a thread-pool thread so
            // its awaits don't need the caller's context, and GetResult rethrows the fetch's own
            // exception.
            return Task.Run(() => GetStockLabelReportViewsAsync()).GetAwaiter().GetResult();
        }

        private async Task<List<string>> GetStockLabelReportViewsAsync()
        {
            // The whole list is fetched and narrowed here to StockLabel templates; it may come
            // back empty.
            List<ReportSummary> reportList = await _ReportAPI.Get_ReportList();
            string templateName = SysReport.eTemplate.StockLabel.ToString();
            return reportList.Where(p => p.TemplateName._Same(templateName)).Select(p => p.ViewName).ToList();
        }
    }
}
