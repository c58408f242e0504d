using System;
using WelraRix.App.Data.Reports;

namespace WelraRix.App.Reports
{
    /// <summary>
    /// The photo and video slip printed for a guest at check-in, with the booking's operator note.
    /// Its layout is the system report saved for it.
    /// </summary>
    public class SOLRINIAVideoReport : ReportEx
    {
        public class ReportData : IReportData
        {
            public string CustomerName { get; set; }
            public string Country { get; set; }
            public int UniqueID { get; set; }
            public int BookingID { get; set; }
            public string ProductName { get; set; }
            public DateTime ProductDate { get; set; }
            public DateTime ProductTime { get; set; }
            public string Gender { get; set; }
            public int Age { get; set; }
            public int WeightKg { get; set; }
            public string BookingSequenceNum { get; set; }
            public string OptionSummary { get; set; }
            public string BookNote { get; set; }
        }
    }
}
