/*
 * Holds one stored setting row with integer keys and string values, all settable and carrying no
 * logic.
 */
namespace WelraRix.Data {
    public class SettingsReport {
        public int PrimaryKey { get; set; }
        public int Fk_BusinessGroup { get; set; }
        public string ScreenName { get; set; }
        public string ReportName { get; set; }
        public string Value { get; set; }
        public string MetaData { get; set; }
    }
}
