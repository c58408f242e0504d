/*
 * Holds what every request and response object shares: a key and ID, server and user codes, call
 * metadata, and accumulated error and warning text. Success is derived rather than stored: an
 * object counts as successful exactly when Error is null or empty, so any code that puts text in
 * Error marks the call as failed.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WelraRix.DTO.Public {
    public class BaseDTO {

        public BaseDTO() {
            Base = new BaseData();
            Base.Log = new List<string>();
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
        /// Left out of XML so the flag is recomputed from Error on the receiving side instead of
        /// travelling as its own value.
        /// </summary>
        [XmlIgnore]
        public bool Successful => String.IsNullOrEmpty(Error);
        
        [XmlIgnore]
        public bool HasErrors => !Successful;

        /// <summary>
        /// Null or empty input is ignored; otherwise the trimmed text is stored, or joined to the
        /// existing text with " | ". For example, "A" then " B " gives "A | B". Only the new part
        /// is trimmed.
        /// </summary>
        public void AppendError(string error) {

            if (String.IsNullOrEmpty(error)) return;

            if (String.IsNullOrEmpty(Error))
                Error = error.Trim();
            else
                Error = $"{Error} | {error.Trim()}";

        }

        /// <summary>
        /// Same rules as AppendError, applied to Warning.
        /// </summary>
        public void AppendWarning(string warning) {

            if (String.IsNullOrEmpty(warning)) return;

            if (String.IsNullOrEmpty(Warning))
                Warning = warning.Trim();
            else
                Warning = $"{Warning} | {warning.Trim()}";

        }

        [XmlIgnore]
        public bool HasWarning => !String.IsNullOrEmpty(Warning);

        /// <summary>
        /// The stored int is cast without a check, so a number with no named member, such as 5,
        /// comes back as an unnamed eWarningType value.
        /// </summary>
        public eWarningType WarningTypeE {
            get {
                return (eWarningType)WarningType;
            }
        }

        public enum eWarningType {
            General = 0,
            Rejection = 100,
            Overridable = 110,
            Informative = 120,
            GetCacheUpdateRequired = 130
        }

        public class BaseData {
            
            //Call
            public List<string> Log { get; set; }
            public decimal LoggedTimeOnServer { get; set; }

            //Origin
            public string ClientTimeZoneInfoID { get; set; }
            public string ClientMachineName { get; set; }
            public string TillName { get; set; }
            public string ClientAppVersion { get; set; }
            public string LogonGuid { get; set; }
            public DateTime ClientDateTime { get; set; }

            public string Exception { get; set; }

        }

    }

}
