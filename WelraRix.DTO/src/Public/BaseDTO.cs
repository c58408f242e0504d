/*
 * Base type for transfer objects, giving each an error and warning channel, a key and ID, server
 * and user codes, and a BaseData block of client and logging details. Success is derived rather
 * than stored: it holds exactly when Error is null or empty, and AppendError builds Error up.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WelraRix.DTO.Public
{
    public class BaseDTO
    {
        public BaseDTO()
        {
            // Base and its Log are created here, so derived DTOs and callers can add log lines
            // without a null check.
            Base = new BaseData();
            Base.Log = new List<string>();
        }

        public enum eWarningType
        {
            General = 0,
            Rejection = 100,
            Overridable = 110,
            Informative = 120,
            GetCacheUpdateRequired = 130
        }

        public string Key { get; set; }
        public int ID { get; set; }
        public BaseData Base { get; set; }
        public string Error { get; set; }
        public string Warning { get; set; }
        public int WarningType { get; set; }
        public string IbisServerCode { get; set; }
        public string UserCode { get; set; }

        /// <summary>
        /// Marked XmlIgnore because it is computed from Error; XML serialization skips it, and the
        /// receiver gets the same value from the deserialized Error.
        /// </summary>
        [XmlIgnore]
        public bool Successful
        {
            get
            {
                return string.IsNullOrEmpty(Error);
            }
        }

        [XmlIgnore]
        public bool HasErrors
        {
            get
            {
                return !Successful;
            }
        }

        /// <summary>
        /// Null or empty input is ignored; otherwise the trimmed text is added, joined to earlier
        /// errors with " | ". Example: from no error, " late " then "full" gives "late | full".
        /// </summary>
        public void AppendError(string error)
        {
            if (string.IsNullOrEmpty(error))
                return;

            if (string.IsNullOrEmpty(Error))
            {
                Error = error.Trim();
            }
            else
            {
                Error = Error + " | " + error.Trim();
            }
        }

        /// <summary>
        /// Works like AppendError but on Warning, so HasWarning turns true after the first
        /// non-empty call.
        /// </summary>
        public void AppendWarning(string warning)
        {
            if (string.IsNullOrEmpty(warning))
                return;

            if (string.IsNullOrEmpty(Warning))
            {
                Warning = warning.Trim();
            }
            else
            {
                Warning = Warning + " | " + warning.Trim();
            }
        }


        [XmlIgnore]
        public bool HasWarning
        { 
            get 
            {
                return !string.IsNullOrEmpty(Warning);
            } 
        }

        public class BaseData
        {
            public List<string> Log { get; set; }
            public decimal LoggedTimeOnServer { get; set; }
            public string ClientTimeZoneInfoID { get; set; }
            public string ClientMachineName { get; set; }
            public string TillName { get; set; }
            public string ClientAppVersion { get; set; }
            public string LogonGuid { get; set; }

            public System.DateTime ClientDateTime { get; set; }
            public string Exception { get; set; }
        }
    }
}
