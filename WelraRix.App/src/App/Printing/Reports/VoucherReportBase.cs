using WelraRix.Utility;
using System;
using System.Collections.Generic;
using System.Text;

namespace WelraRix.App.Reports
{
    /// <summary>
    /// The printed vouchers and tickets of the till, laid out as plain text lines and sent to the
    /// named printer (the receipt and voucher printers are text printers).
    /// </summary>
    public abstract class VoucherReportBase : IDisposable
    {
        /// <summary>
        /// The text of the last report printed.
        /// </summary>
        public string LastPrintedText { get; private set; }

        protected void PrintLines(string printerName, IEnumerable<string> lines)
        {
            var text = new StringBuilder();
            foreach (var line in lines)
            {
                if (line != null) text.AppendLine(line);
            }
            LastPrintedText = text.ToString();
            TextPrinter.PrintText(printerName, LastPrintedText);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A gift voucher as bought at the till: who it is for and from, its value and expiry.
    /// </summary>
    public class GiftVoucherReport : VoucherReportBase
    {
        public class ReportData
        {
            public string VoucherForName { get; set; }
            public string VoucherID { get; set; }
            public DateTime ExpiryDate { get; set; }
            public DateTime PurchaseDate { get; set; }
            public string ItemName { get; set; }
            public string ItemDescription { get; set; }
            public string VoucherDescription { get; set; }
            public string PurchaserName { get; set; }
            public string VoucherMessage { get; set; }
            public string VoucherFromCaption { get; set; }
            public string VoucherToCaption { get; set; }
            public decimal VoucherValue { get; set; }
        }

        /// <summary>
        /// reportName names the layout ("default", or a server template id); the text layout is the
        /// same for each.
        /// </summary>
        public void PrintEx(string printerName, ReportData data, string reportName)
        {
            PrintLines(printerName, new[]
            {
                "GIFT VOUCHER",
                data.ItemName,
                data.ItemDescription,
                "",
                $"{data.VoucherToCaption ?? "To"}: {data.VoucherForName}",
                $"{data.VoucherFromCaption ?? "From"}: {data.PurchaserName}",
                data.VoucherMessage,
                data.VoucherDescription,
                $"Value: {data.VoucherValue:$0.00}",
                $"Voucher: {data.VoucherID}",
                $"Bought: {data.PurchaseDate:d MMM yyyy}   Expires: {data.ExpiryDate:d MMM yyyy}"
            });
        }
    }

    /// <summary>
    /// A super sale voucher (a gift voucher closed and reissued for a sale).
    /// </summary>
    public class SuperSaleVoucherReport : VoucherReportBase
    {
        public class ReportData
        {
            public string VoucherForName { get; set; }
            public string VoucherID { get; set; }
            public DateTime ExpiryDate { get; set; }
            public string ItemName { get; set; }
        }

        public void PrintEx(string printerName, ReportData data)
        {
            PrintLines(printerName, new[]
            {
                "SUPER SALE VOUCHER",
                data.ItemName,
                $"For: {data.VoucherForName}",
                $"Voucher: {data.VoucherID}",
                $"Expires: {data.ExpiryDate:d MMM yyyy}"
            });
        }
    }

    /// <summary>
    /// Entry tickets and voucher duplicates, one ticket a line added, each with the code the gate
    /// scans ("pti=" and the item id).
    /// </summary>
    public class GateTicketReport : VoucherReportBase
    {
        public class ReportData
        {
            public class Ticket
            {
                public string Code { get; set; }
                public string Description { get; set; }
                public int? GroupCount { get; set; }
                public int? PrintCount { get; set; }
                public DateTime? UntilDateEnding { get; set; }
                public string Summary { get; set; }
            }

            public List<Ticket> Tickets { get; } = new List<Ticket>();

            public void AddPosTransItem(int pk_PosTransItem, string description, int? groupCount = null, int? printCount = null, DateTime? untilDateEnding = null, string summary = "")
            {
                Tickets.Add(new Ticket { Code = "pti=" + pk_PosTransItem, Description = description, GroupCount = groupCount, PrintCount = printCount, UntilDateEnding = untilDateEnding, Summary = summary });
            }

            public void AddVoucherDuplicate(string voucherID, DateTime untilDateEnding, string description)
            {
                Tickets.Add(new Ticket { Code = voucherID, Description = description + " (DUPLICATE)", UntilDateEnding = untilDateEnding });
            }
        }

        public void PrintEx(string printerName, ReportData data, string reportName, object parameters)
        {
            var lines = new List<string>();
            foreach (var ticket in data.Tickets)
            {
                lines.Add("TICKET " + ticket.Code);
                lines.Add(ticket.Description);
                if (ticket.GroupCount > 1) lines.Add($"Admits: {ticket.GroupCount}");
                if (ticket.PrintCount.HasValue) lines.Add($"Reprint: {ticket.PrintCount}");
                if (ticket.UntilDateEnding.HasValue) lines.Add($"Valid until: {ticket.UntilDateEnding:d MMM yyyy}");
                if (!string.IsNullOrEmpty(ticket.Summary)) lines.Add(ticket.Summary);
                lines.Add("");
            }
            PrintLines(printerName, lines);
        }
    }
}
