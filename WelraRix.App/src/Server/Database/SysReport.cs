/*
 * Lists report templates by numeric code, each with a display Description, and splits reports into
 * customer and operational kinds with eReportType. eTemplate members carry explicit numbers that
 * skip 2. eReportType has none, so Customer is 0 and Operational is 1 by declaration order;
 * reordering those two members would change their values.
 */
using System.ComponentModel;

namespace WelraRix.Server.Database
{
    public class SysReport
    {
        /// <summary>
        /// These are fixed codes, not positions. Code 2 is not used, and codes 1 and 3 through 16
        /// are assigned.
        /// </summary>
        public enum eTemplate
        {
            [Description("Agent voucher")]
            AgentVoucherReport = 1,
            [Description("SOLRINIA Pass")]
            SOLRINIAPassReport = 3,
            [Description("SOLRINIA Video")]
            SOLRINIAVideoReport = 4,
            [Description("Booking voucher")]
            BookingVoucherReport = 5,
            [Description("Event ticket")]
            EventTicketReport = 6,
            [Description("Gate ticket")]
            GateTicketReport = 7,
            [Description("Gift voucher")]
            GiftVoucherReport = 8,
            [Description("Invoice")]
            InvoiceReport = 9,
            [Description("Membership Email")]
            MembershipEmail = 10,
            [Description("Promotion voucher")]
            PromotionVoucherReport = 11,
            [Description("Retail purchase and credit")]
            RetailPurchaseCreditReport = 12,
            [Description("Retail voucher")]
            RetailVoucherReport = 13,
            [Description("Stock label")]
            StockLabel = 14,
            [Description("Stock take")]
            StockTakeReport = 15,
            [Description("Signed Agreement")]
            SignedAgreementReport = 16
        }

        /// <summary>
        /// Who a report is for: customers (boarding passes sent to them) or the operation (manifests).
        /// </summary>
        public enum eReportType
        {
            Customer,
            Operational
        }

    }
}
