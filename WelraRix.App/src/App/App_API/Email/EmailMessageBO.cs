/*
 * Defines the data shapes that email requests use: one communication record per recipient, a
 * send-status enum, a template-name enum, and the set of templates that count as booking
 * templates. Each enum value carries a Description attribute with readable text for display.
 */
using System.Collections.Generic;

namespace WelraRix.App.App_API.Email
{
    public class EmailMessageBO
    {
        /// <summary>
        /// One row per recipient. It holds the contact details, the current send status and the
        /// text of the send result.
        /// </summary>
        public class CommunicationDetail
        {
            public int UniqueID { get; set; }
            /// <summary>
            /// A settable selection flag kept alongside the data.
            /// </summary>
            public bool Selected { get; set; }
            public int ID { get; set; }
            public string GroupName { get; set; }
            public string PersonName { get; set; }
            public string EmailAddress { get; set; }
            public string PhoneNumber { get; set; }
            public string ExtraInfo { get; set; }
            /// <summary>
            /// Defaults to Failed, because Failed is the zero value.
            /// </summary>
            public eMessageStatus MessageStatus { get; set; }
            public string SendResultDetails { get; set; }
        }

        /// <summary>
        /// The numbers are explicit and have gaps: there is no 3, and NotSentYet is 99. Anything
        /// that carries these values as numbers depends on them, so don't renumber them.
        /// </summary>
        public enum eMessageStatus
        {
            [System.ComponentModel.Description("Failed")]
            Failed = 0,

            [System.ComponentModel.Description("Scheduled to be sent")]
            Pending = 1,

            [System.ComponentModel.Description("Sent successfully")]
            SentOK = 2,

            [System.ComponentModel.Description("Send failed")]
            SentFailed = 4,

            [System.ComponentModel.Description("Result unknown")]
            UnknowResult = 5,

            [System.ComponentModel.Description("Not sent yet")]
            NotSentYet = 99,

        }

        /// <summary>
        /// The numbers run from 0 to 12 with no gaps, and the zero default is AgentVouchersEmail.
        /// </summary>
        public enum eTemplateName
        {
            [System.ComponentModel.Description("Agent Vouchers")]
            AgentVouchersEmail = 0,
            [System.ComponentModel.Description("Booking Confirmation")]
            BookingConfirmationEmail = 1,
            [System.ComponentModel.Description("Booking Thank you")]
            BookingThankyouEmail = 2,
            [System.ComponentModel.Description("Book Person Thank you")]
            BookPersonThankyouEmail = 3,
            [System.ComponentModel.Description("Customer Validation")]
            CustomerValidationEmail = 4,
            [System.ComponentModel.Description("Gift Voucher")]
            GiftVoucherEmail = 5,
            [System.ComponentModel.Description("Invoice")]
            InvoiceEmail = 6,
            [System.ComponentModel.Description("Itinerary")]
            ItineraryEmail = 7,
            [System.ComponentModel.Description("Membership")]
            MembershipEmail = 8,
            [System.ComponentModel.Description("Order Confirmation")]
            OrderConfirmationEmail = 9,
            [System.ComponentModel.Description("Proforma Invoice")]
            ProformaInvoiceEmail = 10,
            [System.ComponentModel.Description("Sale Receipt")]
            SaleReceiptEmail = 11,
            [System.ComponentModel.Description("Stock Sale")]
            StockSaleEmail = 12,
        }

        /// <summary>
        /// Each read builds a new list, so a caller can change it without affecting other callers.
        /// At present it holds only BookingConfirmationEmail.
        /// </summary>
        public static List<eTemplateName> BookingTemplateTypes => new List<eTemplateName>()
        {
            eTemplateName.BookingConfirmationEmail
        };
    }
}
