/*
 * Holds the document and email data shapes as nested classes under a container with only an empty
 * constructor: a template record, an outgoing email, merge-field sets for membership and person
 * messages, and a list item. All are settable property bags; the only logic is ListItem.ToString
 * returning Value.
 */
using System;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class DocumentBO
    {
        public DocumentBO() { }
        /// <summary>
        /// Distinct from CheckinBO.ListItem: Key is an int here, and ToString is overridden.
        /// </summary>
        public class ListItem
        {
            public int Key { get; set; }
            public string Value { get; set; }
            public string Data1 { get; set; }
            public string Data2 { get; set; }
            public bool Disabled { get; set; }

            public override string ToString()
            {
                // Returns Value alone, so anything that calls ToString shows only the value text;
                // a null Value gives null.
                return Value;
            }
        }

        public class Doc
        {
            public int Fk_EmailTemplate { get; set; }
            public string TemplateName { get; set; }
            public string ViewName { get; set; }
            public string FromAddress { get; set; }
            public string BccAddress { get; set; }
            public string Subject { get; set; }
            public string Data { get; set; }
        }

        public class Email
        {
            public string ToAddress { get; set; }
            public string FromAddress { get; set; }
            public string BccAddress { get; set; }
            public string Subject { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Each field is set on its own. Person_FullName is not built from the first and last
        /// names, and each URL_*_Encoded field is not derived from its plain URL, so both fields of
        /// a pair have to be filled for them to agree.
        /// </summary>
        public class Membership_Merge
        {
            public int Fk_PersonMembership { get; set; }
            public int Fk_PersonMembershipPerson { get; set; }
            public string Card_Reference { get; set; }
            public DateTime? StartDate { get; set; }
            public DateTime? EndDate { get; set; }

            public string Person_FirstName { get; set; }
            public string Person_LastName { get; set; }
            public string Person_FullName { get; set; }
            public string Person_Email { get; set; }
            public string Person_FullEmail { get; set; }

            public string Membership_Code { get; set; }
            public string Membership_Name { get; set; }
            public string Membership_Desc { get; set; }

            public string InvitedBy_FullName { get; set; }
            public string InvitedBy_Email { get; set; }

            public string URL_Validation { get; set; }
            public string URL_Invitation { get; set; }

            public string URL_Validation_Encoded { get; set; }
            public string URL_Invitation_Encoded { get; set; }
        }

        /// <summary>
        /// Uses the same Person_ fields as Membership_Merge, and URL_PasswordChange and its encoded
        /// form are likewise independent of each other.
        /// </summary>
        public class Person_Merge
        {
            public string Person_FirstName { get; set; }
            public string Person_LastName { get; set; }
            public string Person_FullName { get; set; }
            public string Person_Email { get; set; }
            public string Person_FullEmail { get; set; }

            public string URL_PasswordChange { get; set; }
            public string URL_PasswordChange_Encoded { get; set; }
        }
    }
}
