/*
 * Holds the details of one logged-on session as settable properties, plus one read-only flag
 * computed from LogonName on each read.
 */
namespace WelraRix.Data {
    public class UserSessionData {
        public string ServerCode { get; set; }
        public string CompanyName { get; set; }
        public string LogonName { get; set; }
        public string FullName { get; set; }
        public string UserCode { get; set; }
        public int LogonID { get; set; }
        public int UserID { get; set; }
        public string UserPIN { get; set; }
        public int ProfileID { get; set; }
        public string ProfileName { get; set; }
        public string LogonMessage { get; set; }
        public string LogonGuid { get; set; }
        public bool IsSecondaryServer { get; set; }
        public bool IsPrimaryServer { get; set; }
        public int TaxCodeEnum { get; set; }
        public bool IsGeneric { get; set; }
        public bool IsIbis
        {
            // LogonName is lowercased before comparing, so "IBIS" or "Ibis" also give true;
            // parameterless ToLower uses the current culture, and a null LogonName throws
            // NullReferenceException.
            get { return LogonName.ToLower() == "ibis"; }
        }
    }
}
