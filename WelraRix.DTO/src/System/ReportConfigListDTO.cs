/*
 * Groups report configurations by AppReportObject: each ReportConfig holds one AppReportObject
 * with its list of SysReportID and view name pairs. AppReportObjects is a separate flat list of
 * strings.
 */
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.System
{
    public class ReportConfigListDTO : BaseDTO
    {
        public List<ReportConfig> ReportConfigs { set; get; }

        public List<string> AppReportObjects { set; get; }

        /// <summary>
        /// Both lists start empty, and each ReportConfig starts its own empty DataList, so none of
        /// the three is null after construction.
        /// </summary>
        public ReportConfigListDTO()
        {
            ReportConfigs = new List<ReportConfig>();
            AppReportObjects = new List<string>();
        }

        public class ReportConfig
        {
            public string AppReportObject { set; get; }

            public List<SysReportData> DataList { set; get; }

            public ReportConfig()
            {
                DataList = new List<SysReportData>();
            }

            public class SysReportData
            {
                public int SysReportID { set; get; }
                public string ViewName { set; get; }
            }

        }

    }
}
