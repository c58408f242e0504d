/*
 * Data types and enums for the text-message client calls: templates, single messages with their
 * send status, recipient rows for bulk sends and the envelope that carries them, and booking
 * values. ParameterName_MergeText gives the placeholder text for the MergeText field. The booking
 * class adds read-only date and time strings formatted from its DateTime fields. The enums are
 * carried inside these objects as JSON, and eTemplateType also travels by name in a query string,
 * so their names and numbers must stay stable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WelraRix.App.App_API.TextMessage
{
    public class TextMessageBO
    {
        /// <summary>
        /// The triple braces yield a literal brace around the name, so this property returns
        /// "{MergeText}".
        /// </summary>
        public static string ParameterName_MergeText => $"{{{nameof(TextMessageDataBase.MergeText)}}}";

        /// <summary>
        /// Numbers are fixed, with 3 unused and 99 for not yet sent; Description gives readable
        /// text for each status except Other.
        /// </summary>
        public enum eMessageStatus
        {
            [Description("Failed to send")]
            Failed = 0,
            [Description("Sent. Waiting confirmation")]
            Pending = 1,
            [Description("Delivered")]
            Delivered = 2,
            [Description("Undelivered")]
            Undelivered = 4,
            Other = 5,
            [Description("Not sent yet")]
            NotSentYet = 99
        }

        /// <summary>
        /// NotSpecified is 0, so an envelope that never sets CommunicationType carries it.
        /// </summary>
        public enum eCommunicationType
        {
            NotSpecified = 0,
            Booking = 1
        }

        /// <summary>
        /// Sent by name in the template query; NotSpecified, 0, is also the value of an unset
        /// field.
        /// </summary>
        public enum eTemplateType
        {
            [Description("<Not selected>")]
            NotSpecified = 0,
            [Description("Booking confirmation")]
            BookingConfirmation = 1
        }

        /// <summary>
        /// One recipient row for a bulk send; a new row's TextMessageStatus is Failed, the enum's
        /// 0, until something sets it.
        /// </summary>
        public class CommunicationDetail
        {

            public int UniqueID { get; set; }
            public bool Selected { get; set; }
            public int ID { get; set; }
            public string GroupName { get; set; }
            public string PersonName { get; set; }
            public string ExtraInfo { get; set; }
            public string PhoneNumber { get; set; }
            public eMessageStatus TextMessageStatus { get; set; }
            public string SendResultDetails { get; set; }
        }

        /// <summary>
        /// Body of the bulk-send PUT: one template, merge text and communication type apply to
        /// every row in Details.
        /// </summary>
        public class CommunicationDetails
        {
            public List<CommunicationDetail> Details { get; set; }
            public eCommunicationType CommunicationType { get; set; }
            public int TemplateID { get; set; }
            public string AdHocMergeText { get; set; }
        }

        public class TextMessageTemplate
        {
            public int Pk_TextMessageTemplate { get; set; }
            public eTemplateType TemplateTypeE { get; set; }    
            public string TemplateName { get; set; }
            public string TemplateFormat { get; set; }
            public bool Active { get; set; }
        }

        /// <summary>
        /// MergeText is the field that the "{MergeText}" placeholder from ParameterName_MergeText
        /// names.
        /// </summary>
        public class TextMessageDataBase
        {
            public string MergeText { get; set; }
        }

        public class TextMessageDataBooking : TextMessageDataBase
        {
            public int BookingID { get; set; }
            public string BookingNxID { get; set; }            
            public string BookingName { get; set; }
            public string OperatorName { get; set; }
            public string OnlineProductName { get; set; }
            public string ProductName { get; set; }
            public string PickupName { get; set; }
            public DateTime PickupDateTime { get; set; }
            public DateTime ProductDateTime { get; set; }
            public string PhoneNumber { get; set; } 

            /// <summary>
            /// Read-only text forms of the DateTime fields in the current culture: ddd dd MMM yyyy
            /// gives short day name, two-digit day, short month and four-digit year, and hh:mm tt
            /// is 12-hour time, so 14:05 shows as 02:05 PM in an English culture.
            /// </summary>
            public string PickupDate
            {
                get { return $"{PickupDateTime:ddd dd MMM yyyy}";}
            }
            public string PickupTime
            {
                get { return $"{PickupDateTime:hh:mm tt}"; }
            }
            public string ProductDate
            {
                get { return $"{ProductDateTime:ddd dd MMM yyyy}"; }
            }
            public string ProductTime
            {
                get { return $"{ProductDateTime:hh:mm tt}"; }
            }
        }
        
        /// <summary>
        /// One message with its numbers, status and optional booking link; Fk_TourBooking is
        /// nullable, unlike the other keys.
        /// </summary>
        public class TextMessageDetail
        {
            public int Pk_TextMessageTemplate { get; set; }
            public string TemplateName { get; set; }
            public string Text { get; set; }                  // if passed to the api: this would be the uploaded text
            public string PhoneNumber { get; set; }
            public string InternationalPhoneNumber { get; set; }
            public string SendResultDetails { get; set; }
            /// <summary>
            /// On a new instance this is Failed, the enum's 0, until it is set.
            /// </summary>
            public eMessageStatus MessageStatus { get; set; }
            public DateTime StatusDateTime { get; set; }
            public string Reference { get; set; }
            public string MessageID { get; set; }
            public int? Fk_TourBooking { get; set; }
            public string TourBookingNxID { get; set; }
            public int NumberOfSegments { get; set; }
        }
    }
}
