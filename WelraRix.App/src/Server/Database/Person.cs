using System;
using System.ComponentModel;

namespace WelraRix.Server.Database
{
 /// <summary>
    /// Individual who is assigned to a booking - will be a customer or associate of a booking
    /// </summary>
    public class Person

    {
        /// <summary>
        /// In eEmailStatus, NotAsked is 0, so an unset status reads as NotAsked. Only NoEmails is
        /// negative.
        /// </summary>
        public Person()
        {
        }

        /// <summary>
        /// An enum defining the email status for the individual
        /// </summary>
        public enum eEmailStatus
        {
            /// <summary>Customer asked for no emails from us</summary>
            [Description("No emails")]
            NoEmails = -1,
            /// <summary>We have not asked customer to receive emails from us</summary>
            [Description("Not asked")]
            NotAsked = 0,
            /// <summary>Send emails</summary>
            [Description("Send emails")]
            SendEmails = 1
        }
        /// <summary>
        /// An Enum enum defining the person's role in the booking
        /// </summary>
        public enum eRole
        {
            /// <summary>
            /// Customer is 0, so an unset role reads as Customer.
            /// </summary>
            Customer,
            Associate
        }
        /// <summary>
        /// Case-sensitive marker text stored as a medical condition. Equality with this string is
        /// ordinal unless a comparer is given.
        /// </summary>
        public const string MedicalCondition_None = "NONE";
        /// <summary>
        /// 1 January 1901. Each instance holds its own copy.
        /// </summary>
        private DateTime _MinDateOfBirth = new DateTime(1901, 1, 1);
    }
}
