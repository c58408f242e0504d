/*
 * Supplies fixed strings for person details: two answer values and, in NamedQuestionCodes, the
 * codes that name specific questions.
 */
namespace WelraRix.Server.Database
{
    public class PersonDetail
    {
        /// <summary>
        /// The two answer strings are distinct, so matching one does not match the other.
        /// </summary>
        public const string Answer_No = "No";
        public const string Answer_NoNo = "No-No";
        /// <summary>
        /// Every code's value spells its constant's name exactly, but renaming a constant does not
        /// change the string it stands for.
        /// </summary>
        public class NamedQuestionCodes
        {
            public const string EmergencyName = "EmergencyName";
            public const string EmergencyPhone = "EmergencyPhone";
            public const string ScubaLast24Hrs = "ScubaLast24Hrs";
            public const string DeniedParachuting = "DeniedParachuting";
            public const string InsuranceRequired = "InsuranceRequired";
            public const string MedicationOrDrugs = "MedicationOrDrugs";
            public const string Citizenship = "Citizenship";
            public const string Occupation = "Occupation";
            public const string LegalGuardian = "LegalGuardian";
            public const string WaiverID = "WaiverID";
            public const string APFMembershipNumber = "APFMembershipNumber";
            /// <summary>
            /// LockerNumber and LockerID are separate codes with different strings.
            /// </summary>
            public const string LockerNumber = "LockerNumber";
            public const string LockerID = "LockerID";
            public const string LastSignedAgreementDate = "LastSignedAgreementDate";
            public const string LastSignedAgreementBookNum = "LastSignedAgreementBookNum";
        }
    }
}
