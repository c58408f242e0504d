/*
 * Prints or previews an agent voucher for one ticket. The object overload unpacks a five-slot
 * array laid out in NxCustomPrintData order, turns the requested function into a printer name and
 * passes it on to the string overload. That overload fetches the ticket from the server and copies
 * it into AgentVoucherReport data through AutoMapper. It then builds the option and settlement
 * texts and prints under a file name made from the customer name and ticket ID.
 */
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using System;
using System.Linq;
using System.Windows.Forms;
using static WelraRix.App.Reports.AgentVoucherReport;

namespace WelraRix.App.Helpers {
    public class CustomTicketHelper {
        public enum ReportFunction {
            Print,
            Edit,
            Preview
        }

        private enum NxCustomPrintFunction {
            CustomEdit = 0,
            CustomPrint = 1,
            CustomView = 2
        }

        private enum NxCustomPrintData {
            ErrorNum = 0,
            TourBookID = 1,
            PrintFunction = 2,
            CustomPrinterName = 3,
            IsDuplicate = 4,
        }

        /// <summary>
        /// AutoMapper.Mapper.Map in PrintOrShow relies on the maps registered here, so this must
        /// run once before any voucher is printed.
        /// </summary>
        public static void CreateObjectMappings() {
            AutoMapper.Mapper.CreateMap<TicketDTO, WelraRix.App.Reports.AgentVoucherReport.ReportData>();
            AutoMapper.Mapper.CreateMap<TicketDTO.Item, ReportData.Item>();
        }

        public void PrintOrShow(object vb6Data) {
            var printerName = "";
            var ticketID = 0;
            var customReportFunction = NxCustomPrintFunction.CustomPrint;
            bool isDuplicate = false;


            // The expected length is the member count of NxCustomPrintData, which is five, so a
            // new array slot needs a new member there.
            int ArraySize = Enum.GetNames(typeof(NxCustomPrintData)).Length;

            if (vb6Data is System.Array) {
                Object[] PassedData = (Object[])vb6Data;
                if (PassedData.Length == ArraySize) {
                    // These casts unbox the array slots, so each slot must hold exactly an int or
                    // bool, or an InvalidCastException is thrown.
                    ticketID = (int)PassedData[(int)NxCustomPrintData.TourBookID];
                    customReportFunction = (NxCustomPrintFunction)PassedData[(int)NxCustomPrintData.PrintFunction];

                    switch (customReportFunction) {
                        case NxCustomPrintFunction.CustomPrint:
                            printerName = Convert.ToString(PassedData[(int)NxCustomPrintData.CustomPrinterName]);
                            break;
                        case NxCustomPrintFunction.CustomView:
                            printerName = ">> Preview";
                            break;
                        // CustomEdit and any undefined function value land here and throw.
                        default:
                            throw new Exception($"NxCustomPrintFunction {customReportFunction} is not implemented");
                    }

                    isDuplicate = (bool)PassedData[(int)NxCustomPrintData.IsDuplicate];
                }
                else throw new Exception($"Expected {ArraySize} parameters but passed {PassedData.Length}");
            }
            else throw new Exception("Object passed from Vb6 is not an array");

            PrintOrShow(printerName, ticketID, isDuplicate);
        }

        public void PrintOrShow(string printerName, int ticketID, bool isDuplicate) {
            var app = App.Communication;
            // The DTO is populated by the communication layer first, then replaced by the server's
            // response, which carries the ticket used in the mapping below.
            TicketDTO dto = (TicketDTO)app.PopulateAppDTO(new TicketDTO());

            dto.TicketID = ticketID;
            dto.Duplicate = isDuplicate;

            //Make the request to the server
            dto = (TicketDTO)app.DoAppRequest(dto, AppRoutes._10095_GetTicket).ResponseDTO;

            WelraRix.App.Reports.AgentVoucherReport.ReportData myData = new ReportData();
            AutoMapper.Mapper.Map(dto, myData);

            WelraRix.App.Reports.AgentVoucherReport rpt = new WelraRix.App.Reports.AgentVoucherReport();
            myData.CreateOptionsText();
            myData.CreateSettlementItemsText();



            // For example, customer "A B Travel" with ticket 42 gives "AgentVoucher_ABTravel_42".
            string filename = $"AgentVoucher_{myData.Customer_Name._RemoveAllWhiteSpace()}_{myData.TicketID}";

            rpt.PrintEx(printerName, myData, "default", filename);
        }
    }
}
