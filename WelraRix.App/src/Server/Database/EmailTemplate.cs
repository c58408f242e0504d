namespace WelraRix.Server.Database
{
    /// <summary>
    ///  Class EmailTemplate
    /// </summary>
    public class EmailTemplate
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmailTemplate"/> class.
        /// </summary>
        public EmailTemplate()
        {
        }

        /// <summary>
        /// Identifies an e mail template for ECommerce
        /// </summary>
        public enum eEmailTemplates
        {
            /// <summary>
            /// The values are implicit and run 0 to 19 in declaration order, so InvoiceBatchEmail
            /// is 19. Inserting or reordering members changes the number of every later member.
            /// </summary>
            SaleReceiptEmail,
            GiftVoucherEmail,
            BookingConfirmationEmail,
            BookingConfirmationAgentEmail,
            CustomerValidationEmail,
            MembershipEmail,
            ItineraryEmail,
            BookingThankyouEmail,
            BookPersonThankyouEmail,
            ProformaInvoiceEmail,
            EventTicketEmail,
            OrderConfirmationEmail,
            InvoiceEmail,
            ReminderEmail,
            AgentVouchersEmail,
            MembershipValidation,
            MembershipPersonInvite,
            PersonPasswordReset,
            DailyLedgerJournalEmail,
            InvoiceBatchEmail
        }

        /// <summary>
        /// An enumeration of the document templates used to generate the attachments in email or print forms.
        /// </summary>
        public enum eDocTemplateNames
        {
            /// <summary>The Person DocTemplate</summary>
            Person,
            /// <summary>The Booking DocTemplate</summary>
            Booking,
            /// <summary>The Itinerary/vouchers DocTemplate</summary>
            Itinerary,
            /// <summary>The Membership DocTemplta</summary>
            Membership
        }

        /// <summary>
        /// An enum defining the system used to process the DocTemplate to XHTML -
        /// the RichTxtDOC system or MVC Razor HTML system
        /// </summary>
        public enum eProcessingSystem
        {
            /// <summary>
            /// MvcHtml is 0, so an unset eProcessingSystem reads as MvcHtml.
            /// </summary>
            MvcHtml,
            RichTextDoc
        }
    }
}
