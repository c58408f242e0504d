/*
 * Prints POS entry vouchers and tickets on the machine's voucher printer. PrintTickets and
 * ReprintTickets first call PrintThermalTickets, which may prompt the user and sends thermal
 * vouchers and event tickets as server reports. It then tells the caller whether to go on, and
 * only the gate-ticket layout goes on to the standard path. That path either sends labels straight
 * to the printer through a DPL DirectPrint and the layout factory, or fills GateTicketReport data
 * and prints the report, as Pos_UseDirectVoucherPrinting decides.
 */
using WelraRix.App.Data.POS;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.DTO.Application;
using WelraRix.Server.Database;
using static WelraRix.App.Reports.GateTicketReport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SettingsMachine = WelraRix.App.Session.SettingsMachine;

namespace WelraRix.App.Printing {
    public class VoucherPrintingHelper {
        /// <summary>
        /// One label to print. ID is the transaction item key. ItemCount stays 0 for per-item
        /// tickets, and Summary is set only on the first ticket of a run.
        /// </summary>
        private class PrintingInfo {
            public int ID { get; set; }
            public string Description { get; set; }
            public int ItemCount { get; set; }
            public string Summary { get; set; }
        }

        /// <summary>
        /// Returns without printing when no voucher printer is set, and throws for the thermal
        /// voucher layout. Otherwise it makes the same direct-or-report choice as PrintTickets.
        /// </summary>
        public void PrintVoucherDuplicate(string voucherID, DateTime untilDateEnding, string description) {
            string printerName = App.Session.SettingsMachine.VoucherPrinter;
            if (!printerName._HasValue()) return;
            if (App.Session.SettingsMachine.Pos_VoucherLayoutType == SettingsMachine.VoucherLayoutType.ThermalVoucher) throw new Exception("Not implemented");
            if (App.Session.SettingsMachine.Pos_UseDirectVoucherPrinting) {
                DirectPrint directPrint = new DirectPrintDPL(printerName);
                var voucherPrinter = DirectPrintVoucherFactory.Instantiate(App.Session.SettingsMachine.Pos_VoucherLayoutType, directPrint);
                voucherPrinter.AddVoucherDuplicate(voucherID, untilDateEnding, description);
                voucherPrinter.PrintTickets();
            } else {
                var reportData = new ReportData();
                reportData.AddVoucherDuplicate(voucherID, untilDateEnding, description);
                using (var report = new global::WelraRix.App.Reports.GateTicketReport()) {
                    report.PrintEx(printerName, reportData, "default", null);
                }
            }
        }

        /// <summary>
        /// A true result tells the caller to stop. That happens when no printer is set, when the
        /// user declines, or after a thermal voucher print. The result is false only for the
        /// gate-ticket layout when printing goes ahead.
        /// </summary>
        private bool PrintThermalTickets(PosTransactionObj transaction, bool isDuplicate, bool groupTicket) {
            string printerName = App.Session.SettingsMachine.VoucherPrinter;
            if (!printerName._HasValue()) return true;
            bool printTickets = true;
            if (App.Session.SettingsMachine.PromptToPrintThermalTicket) {
                var form = (global::WelraRix.App.Forms.Pos.PosForm)App.Forms.MdiParent.GetFormObj("welrarix.nxPos");
                var result = form.YesNo("Do you want to print the entry ticket(s) now ? ", "Print Entry Tickets ?", true, null, null, MessageBoxIcon.Question);
                if (result == DialogResult.No) printTickets = false;
            }
            bool standardPrintContinue = true;
            if (printTickets) {
                switch (App.Session.SettingsMachine.Pos_VoucherLayoutType) {
                    case SettingsMachine.VoucherLayoutType.GateTicket:
                        standardPrintContinue = false;
                        break;
                    case SettingsMachine.VoucherLayoutType.ThermalVoucher:
                        PrintThermalVoucher(transaction, isDuplicate, !groupTicket);
                        break;

                    default:
                        throw new Exception($"Voucher layout type {App.Session.SettingsMachine.Pos_VoucherLayoutType} is not handled.");
                }
            }
            // Event tickets print whenever the transaction has one, even if the user declined
            // above. groupTicket is inverted into the report's single-ticket flag.
            if (transaction.Items.Any(p => p.ItemType == RetailItem.eItemType.EventTicket)) {
                PrintThermalEventTickets(transaction, isDuplicate, !groupTicket);
            }
            return standardPrintContinue;
        }

        public void PrintTickets(PosTransactionObj transaction, bool groupTicket) {
            if (PrintThermalTickets(transaction, false, groupTicket)) return;
            // Reads the first item, so the transaction must have at least one. That item's print
            // rule decides for the whole voucher whether prices are left out.
            bool noPrice = transaction.Items[0].RetailItem.PrintRules == RetailItem.ePrintRules.NoPrice;
            //
            string summary = "GST# {0}  ID:{2}\r\n{1:d/MM/yyyy} {1:t}".FormatEx(App.Session.SysSettings.Company_GSTNum, DateTime.Now, transaction.Pk_PosTransaction) + "\r\n";
            summary += transaction.SummaryForVoucher(noPrice).JoinAsLinesNoBlanks();
            // Only voucher-type items with positive units get a ticket, so zero or negative lines
            // print nothing. Grouping by PLU code gives one grouped ticket per product.
            var groupedTickets = transaction.Items.Where(p => RetailItem.ItemTypes_Voucher.Contains(p.ItemType) & p.Units > 0).GroupBy(p => p.PluCode);
            List<PrintingInfo> tickets = new List<PrintingInfo>();
            if (groupTicket) {
                foreach (var grp in groupedTickets) {
                    var firstItem = grp.First();
                    var cnt = grp.Sum(p => p.Units);
                    // The title is the description before '(' cut to 20 characters, then the
                    // transaction key with the summed units in brackets. For example, three units
                    // end the title with "(3)".
                    var ticketTitle = "{0} {2}({1})".FormatEx(firstItem.Description.TextBefore("(")._Left(20), cnt, transaction.Pk_PosTransaction);
                    tickets.Add(new PrintingInfo { ID = firstItem.Pk_PosTransItem, Description = ticketTitle, ItemCount = cnt, Summary = summary });
                    // Clearing summary after the first ticket means only the first label carries
                    // the header and summary text.
                    summary = null;
                }
            } else {
                foreach (var item in transaction.Items.Where(p => RetailItem.ItemTypes_Voucher.Contains(p.ItemType) & p.Units > 0)) {
                    // The per-item title is the shortened description, a dash and the transaction
                    // item key.
                    var ticketTitle = "{0} - {2}".FormatEx(item.Description.TextBefore("(")._Left(20), transaction.Pk_PosTransaction, item.Pk_PosTransItem);
                    tickets.Add(new PrintingInfo { ID = item.Pk_PosTransItem, Description = ticketTitle, Summary = summary });
                    summary = null;
                }
            }
            var printerName = App.Session.SettingsMachine.VoucherPrinter;
            // Direct printing sends the labels to the printer in the layout the factory picks.
            // Otherwise GateTicketReport prints them as a report.
            if (App.Session.SettingsMachine.Pos_UseDirectVoucherPrinting) {
                DirectPrint directPrint = new DirectPrintDPL(printerName);
                var voucherPrinter = DirectPrintVoucherFactory.Instantiate(App.Session.SettingsMachine.Pos_VoucherLayoutType, directPrint);
                foreach (var ticketInfo in tickets) {
                    voucherPrinter.AddPosTransItem(ticketInfo.ID, ticketInfo.Description, ticketInfo.ItemCount, null, null, ticketInfo.Summary);
                }
                voucherPrinter.PrintTickets();
            } else {
                var reportData = new ReportData();
                var report = new global::WelraRix.App.Reports.GateTicketReport();
                foreach (var ticketInfo in tickets) {
                    reportData.AddPosTransItem(ticketInfo.ID, ticketInfo.Description, ticketInfo.ItemCount, null, null, ticketInfo.Summary);
                }
                report.PrintEx(printerName, reportData, "default", null);
            }
        }

        public void ReprintTickets(PosTransactionObj transaction) {
            // Reprints pass isDuplicate true and groupTicket false, so the thermal reports get the
            // single-ticket flag.
            if (PrintThermalTickets(transaction, true, false)) return;
            var printerName = App.Session.SettingsMachine.VoucherPrinter;
            if (App.Session.SettingsMachine.Pos_UseDirectVoucherPrinting) {
                DirectPrint directPrint = new DirectPrintDPL(printerName);
                var voucherPrinter = DirectPrintVoucherFactory.Instantiate(App.Session.SettingsMachine.Pos_VoucherLayoutType, directPrint);
                foreach (var itm in transaction.Items) {
                    if (RetailItem.ItemTypes_Voucher.Contains(itm.ItemType)) {
                        // Every voucher-type item is reprinted whatever its units. Each is titled
                        // by its key, with no item count and the transaction's PrintCount in the
                        // fourth argument.
                        voucherPrinter.AddPosTransItem(itm.Pk_PosTransItem, "PosTransID {0}".FormatEx(itm.Pk_PosTransItem), null, transaction.PrintCount, null, "");
                    }
                }
                voucherPrinter.PrintTickets();
            } else {
                var reportData = new ReportData();
                foreach (var itm in transaction.Items) {
                    if (RetailItem.ItemTypes_Voucher.Contains(itm.ItemType)) {
                        reportData.AddPosTransItem(itm.Pk_PosTransItem, "PosTransID {0}".FormatEx(itm.Pk_PosTransItem), null, transaction.PrintCount, null, "");
                    }
                }
                var report = new global::WelraRix.App.Reports.GateTicketReport();
                report.PrintEx(printerName, reportData, "default", null);
            }
        }

        /// <summary>
        /// Builds the retail voucher report URL for the transaction and has ThermalReport print it
        /// asynchronously. PrintThermalTickets checks the printer name before calling this.
        /// </summary>
        public void PrintThermalVoucher(PosTransactionObj transaction, bool isDuplicate, bool singleTicket) {
            string printerName = App.Session.SettingsMachine.VoucherPrinter;
            var urlMaker = new Communication.UrlTemplates.ReportsUrl_RetailVoucher(transaction.Pk_PosTransaction, isDuplicate, singleTicket) {
            };
            ThermalReport.Print(urlMaker, 
            async: true, 
            printerName: printerName
                );
            
        }

        //Prints thermal event tickets for the eTicket version of the voucher
        public void PrintThermalEventTickets(PosTransactionObj transaction, bool isDuplicate, bool singleTicket) {
            // Same flow as PrintThermalVoucher, using the event-ticket report URL.
            string printerName = App.Session.SettingsMachine.VoucherPrinter;
            var urlMaker = new Communication.UrlTemplates.ReportsUrl_EventTicket(transaction.Pk_PosTransaction, isDuplicate, singleTicket);
            ThermalReport.Print(urlMaker,
            async: true,
            printerName: printerName
               );
        }
    }
}
