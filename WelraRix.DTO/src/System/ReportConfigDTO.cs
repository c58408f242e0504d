/*
 * Holds one report configuration, linking a SysReportID and view name to an AppReportObject, with
 * ReportData as text.
 */
using WelraRix.DTO.Public;

namespace WelraRix.DTO.System
{
    public class ReportConfigDTO : BaseDTO
    {
        public int SysReportID { set; get; }

        public string AppReportObject { set; get; }

        public string ViewName { set; get; }

        public string ReportData { set; get; }
    }
}
