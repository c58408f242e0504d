/*
 * Prints gift vouchers in two ways. PrintGiftVoucher fetches voucher details for a sale item
 * through an app request and prints them with a receipt report. The async PrintGiftVoucher2
 * fetches a ready-made PDF as Base64 text through GiftVoucherAPI and prints it through a
 * DevExpress PDF viewer. The two methods share no state and can be called independently.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using WelraRix.App;
using WelraRix.App.Data.POS;
using WelraRix.App.Reports;
using WelraRix.DTO.Public;
using WelraRix.DTO.Application;
using System.Drawing.Printing;
using WelraRix.InternalAPI;
using DevExpress.XtraPdfViewer;
using System.IO;
using WelraRix.Server.Database.BusinessObjects;
using WelraRix.App.Session;

namespace WelraRix.App.Helpers
{
    class GiftVoucherHelper
    {
        /// <summary>
        /// Print a gift voucher onto a receipt printer
        /// </summary>
        /// <param name="posTransItemID"></param>
        /// <param name="printer"></param>
        public static void PrintGiftVoucher(int posTransItemID, string printer)
        {
            var send = (GiftVoucherDTO)App.Communication.PopulateAppDTO(new GiftVoucherDTO());
            send.PosTransItemID = posTransItemID;
            var reply = (GiftVoucherDTO)App.Communication.DoAppRequest(send, AppRoutes.Application_GetGiftVoucher, true, true, 0).ResponseDTO;

            var data = new GiftVoucherReport.ReportData();
            data.VoucherForName = reply.VoucherForName;
            // The reference is prefixed with a slash, so a reference of X12 prints as "/X12".
            data.VoucherID = "/" + reply.VoucherReference;
            data.ExpiryDate = reply.ExpiryDate;
            data.PurchaseDate = reply.PurchaseDate;
            data.ItemName = reply.ItemName;
            data.ItemDescription = reply.ItemDescription;
            data.VoucherDescription = reply.VoucherDescription;
            data.PurchaserName = reply.PurchaserName;
            data.VoucherMessage = reply.VoucherMessage;
            data.VoucherFromCaption = reply.VoucherFromCaption;
            data.VoucherToCaption = reply.VoucherToCaption;
            data.VoucherValue = reply.VoucherValue;

            // The "default" layout is used unless the system setting selects email templates and
            // the voucher has a template; in that case the template id becomes the report name, so
            // id 7 gives "7".
            var reportname = "default";

            if (App.Session.SysSettings.POS_PrintGiftVoucher == WelraRix.Server.Database.Settings.SettingsSystem.GiftVoucherPrinting.EmailTemplate &&
                reply.VoucherTemplateID > 0)
            {
                reportname = reply.VoucherTemplateID.ToString();
            }

            var report = new GiftVoucherReport();
            report.PrintEx(printer, data, reportname);
        }


        /// <summary>
        /// Print a gift voucher PDF onto a printer
        /// </summary>
        /// <param name="giftVoucherID"></param>
        /// <param name="printer"></param>
        /// <param name="viewName"></param>
        /// <param name="posTransItemID"></param>
        /// <param name="fromPOS"></param>
        public static async Task PrintGiftVoucher2(int giftVoucherID, string printer, string viewName = "", int posTransItemID = 0, bool fromPOS = false)
        {
            var giftVoucherAPI = new GiftVoucherAPI(App_Session.HttpClientApi);
            //get pdf as stringified bytes
            int inputGiftVoucherID = giftVoucherID;
            // A positive sale item key overrides giftVoucherID: the voucher id is read from that
            // item's voucher record, and the argument is ignored.
            if (posTransItemID > 0)
            {
                //if a posTransItemID is passed use that to get the 'GiftVoucherID' instead of the argument it was passed
                var voucher = await giftVoucherAPI.Get_ForPosTransItem(posTransItemID);
                inputGiftVoucherID = voucher.Fk_GiftVoucher;
            }
            var pdfByteString = await giftVoucherAPI.Get_Pdf_Base64(inputGiftVoucherID, viewName, fromPOS);

            //serialise to byte array & convert to memory stream
            using (var viewer = new PdfViewer())
            {
                // Convert.FromBase64String throws a FormatException if the returned text is not
                // valid Base64.
                var memoryStream = new MemoryStream(Convert.FromBase64String(pdfByteString));
                // Detaching after load lets the memory stream be closed on the next lines while
                // the loaded document stays usable for printing.
                viewer.DetachStreamAfterLoadComplete = true;
                viewer.LoadDocument(memoryStream);
                memoryStream.Close();

                var printerSettings = new PrinterSettings();
                printerSettings.PrinterName = printer;
                var setting = new DevExpress.Pdf.PdfPrinterSettings(printerSettings);
                setting.PageOrientation = DevExpress.Pdf.PdfPrintPageOrientation.Auto;
                // Custom scaling at 100 prints the PDF at its own size instead of fitting it to
                // the page, and the orientation is chosen automatically.
                setting.ScaleMode = DevExpress.Pdf.PdfPrintScaleMode.CustomScale;
                setting.Scale = 100;
                viewer.Print(setting);
            }
        }
    }
}
