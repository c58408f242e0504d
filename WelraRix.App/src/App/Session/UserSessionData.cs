/*
 * Property bag for the logged-on user's session: server role flags, company, user and profile
 * identities, and logon details.
 */
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;

namespace WelraRix.App.Session
{
    public class UserSessionData
    {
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

        public bool IsGeneric {  get; set; }

        /// <summary>
        /// Compares LogonName case-insensitively by lowercasing it, so reading this with a null
        /// LogonName throws.
        /// </summary>
        public bool IsIbis
        {
            get { return LogonName.ToLower() == "ibis"; }
        }            
    }
}
