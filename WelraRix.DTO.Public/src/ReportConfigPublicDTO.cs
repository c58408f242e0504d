/*
 * Carries a report's configuration: its IDs, view name, report data text and a version signature.
 */
namespace WelraRix.DTO.Public {
    public class ReportConfigPublicDTO : BaseDTO {

        public int SysReportID { get; set; }
        public string AppReportObject { get; set; }
        public string ViewName { get; set; }
        public string ReportData { get; set; }
        public string VersionSignature { get; set; }

    }

}
