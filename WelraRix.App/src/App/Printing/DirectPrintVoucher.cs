/*
 * Collects ticket records for a layout subclass to print; each record holds a QR payload, a
 * description and an optional summary. POS items and voucher duplicates build different
 * query-style payloads, and the factory maps a configured layout type to the subclass that prints
 * them.
 */
using System;
using System.Collections.Generic;
using WelraRix.Base.Extensions;
using WelraRix.Base.Helpers;
using WelraRix.App.Session;

namespace WelraRix.App.Printing
{
    public abstract class DirectPrintVoucher
    {
        /// <summary>
        /// List of QRCodes
        /// </summary>
        protected List<TicketData> Tickets { get; set; }

        protected DirectPrint DirectPrint { get; private set; }

        public DirectPrintVoucher(DirectPrint directPrint)
        {
            Tickets = new List<TicketData>();
            this.DirectPrint = directPrint;
        }

        /// <summary>
        /// Starts from the pti key and appends g only when groupCount is above 1, pc only when
        /// printCount is positive, and x only when an end date is given. A null count fails both
        /// comparisons. The whole payload, keys included, is then upper-cased. The WCCL layout
        /// throws at print time for payloads over 40 characters.
        /// </summary>
        public void AddPosTransItem(int Pk_PosTransItem, string description, int? groupCount = null, int? printCount = null, DateTime? untilDateEnding = null, string summary = "")
        {
            var qrData = "pti={0}".FormatEx(Pk_PosTransItem);

            if (groupCount > 1)
            {
                qrData += "&g={0}".FormatEx(groupCount);
            }

            if (printCount > 0)
            {
                qrData += "&pc={0}".FormatEx(printCount);
            }

            if (untilDateEnding != null)
            {
                var ifd = ((DateTime)untilDateEnding)._ToIsoFormatDateOnly();
                qrData += "&x={0}".FormatEx(ifd);
            }
               
            Tickets.Add(new TicketData { 
                QRCode = qrData.ToUpper(), 
                Description = description,
                Summary = summary
            });
        }

        public void AddVoucherDuplicate(string voucherID, DateTime untilDateEnding, string description)
        {
            var qrData = new VoucherScanData(voucherID).VoucherCode;

            // Throws before anything is queued when no voucher code is obtained.
            if (qrData.Empty())
            {
                throw new Exception("No voucher information supplied");
            }

            var ifd = untilDateEnding._ToIsoFormatDateOnly();
            // Duplicates carry only v and x keys, are not upper-cased and leave Summary unset.
            qrData = "v={0}&x={1}".FormatEx(qrData, ifd);

            this.Tickets.Add(new TicketData
            {
                QRCode = qrData,
                Description = description
            });
        }

        public abstract bool PrintTickets();

        public class TicketData
        {
            public string Description { get; set; }
            public string QRCode { get; set; }
            public string Summary { get; set; }
        }
    }

    public static class DirectPrintVoucherFactory 
    {
        /// <summary>
        /// Only GateTicket has a layout; any other value throws with the type in the message.
        /// </summary>
        public static DirectPrintVoucher Instantiate(SettingsMachine.VoucherLayoutType voucherLayoutType, DirectPrint directPrint)
        {
            if (voucherLayoutType == SettingsMachine.VoucherLayoutType.GateTicket)
            {
                return new DirectPrintVoucherWCCL(directPrint);
            }

            throw new Exception($"Voucher layout type {voucherLayoutType} has no layout code defined");
        }
    }
}
