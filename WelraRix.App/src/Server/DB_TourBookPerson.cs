/*
 * Declares thirty-four string constants, each valued with its own identifier. After PrimaryKey
 * they run roughly alphabetically, ignoring case. Some names are shared with other classes, such
 * as BookPersonRef with DB_TourBookGuide, ResManager with DB_ServiceResAvail and ResName with
 * DB_ServiceResource. Each class still declares its own copy, so editing one value leaves the
 * others unchanged.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_TourBookPerson
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string AccountCode = "AccountCode";
        public const string Age = "Age";
        public const string BookPersonID = "BookPersonID";
        public const string BookPersonNum = "BookPersonNum";
        public const string BookPersonRef = "BookPersonRef";
        public const string CertsRequired = "CertsRequired";
        public const string CheckinCode = "CheckinCode";
        public const string Commission = "Commission";
        public const string EmailCount = "EmailCount";
        /// <summary>
        /// Lower-case fk_ here and in two of the names below, while Fk_Person keeps a capital F.
        /// Each constant must be used with its own case, since the strings differ.
        /// </summary>
        public const string fk_CustomerMember = "fk_CustomerMember";
        public const string Fk_Person = "Fk_Person";
        public const string fk_ServiceResAvail = "fk_ServiceResAvail";
        public const string fk_SignedAgreement = "fk_SignedAgreement";
        public const string NxID = "NxID";
        public const string OptionCode = "OptionCode";
        public const string OptionDetail = "OptionDetail";
        public const string Paid = "Paid";
        public const string PersonName = "PersonName";
        public const string Places = "Places";
        public const string ProdComp = "ProdComp";
        public const string PromDisc = "PromDisc";
        public const string ResAvailID = "ResAvailID";
        public const string ResEndDateTime = "ResEndDateTime";
        public const string ResManager = "ResManager";
        public const string ResName = "ResName";
        public const string ResNote = "ResNote";
        public const string ResStartDateTime = "ResStartDateTime";
        /// <summary>
        /// RFIDUniqueID is written in this exact case. Any name built by hand instead of taken from
        /// this constant has to match it letter for letter.
        /// </summary>
        public const string RFIDUniqueID = "RFIDUniqueID";
        public const string RoleE = "RoleE";
        public const string TourBookID = "TourBookID";
        public const string TransactionLog = "TransactionLog";
        public const string ValueInc = "ValueInc";
        public const string Weight = "Weight";
    }
}
