using System;
using System.Drawing;
using WelraRix.App.Data.Reports;

namespace WelraRix.App.Reports
{
    /// <summary>
    /// The certificate of a check-in: the customer, the activity and its count, signed by the
    /// resource manager. Its layout is the system report saved for it.
    /// </summary>
    public class CheckinCertificateReport : ReportEx
    {
        public class ReportData : IReportData
        {
            public string CustomerName { get; set; }
            public string ResourceManager { get; set; }
            public string VoucherPromotion { get; set; }
            public int Weight { get; set; }
            public DateTime ProductDateTime { get; set; }
            public int ActivityCount { get; set; }
            public int CheckinNumber { get; set; }
            public string ProductName { get; set; }
            public string ComponentNames { get; set; }
            public Image SignatureImage { get; set; }
        }
    }
}
