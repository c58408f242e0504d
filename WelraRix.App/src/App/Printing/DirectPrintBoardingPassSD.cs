/*
 * Prints each queued boarding pass as its own label. For every pass it wraps three text lines
 * (option, booker name, product) between the DirectPrint's label start and end commands. It sends
 * that string to the printer as a separate raw job.
 */
using System.Text;
using WelraRix.App.Helpers;
using WelraRix.Utility;
using static WelraRix.App.Printing.DirectPrintBoardingPass;

namespace WelraRix.App.Printing
{
    /// <summary>
    /// Class to set up 4210 Label printer for printing boarding passes using DPL
    /// 
    /// Triumvirate 18dot/0.15inch height font
    /// </summary>
    public class DirectPrintBoardingPassSD : DirectPrintBoardingPass
    {
        private const string DataMaxTriumvirateFont = "1911S01";

        /// <summary>
        /// All three fields use one size. With DirectPrintDPL a non-zero size is written as a
        /// three-digit P field, so 18 becomes P018.
        /// </summary>
        private const int FontSize_BookName = 18;
        private const int FontSize_OptionName = 18;
        private const int FontSize_ProductName = 18;

        public DirectPrintBoardingPassSD(DirectPrint directPrint) : base(directPrint)
        {
        }

        public override bool PrintPasses()
        {
            foreach (PassData boarding in this.Passes)
            {
                RawPrinterHelper.SendStringToPrinter(this.DirectPrint.PrinterName, FormatPassesDataForDPL(boarding));
            }

            // Returns true once every pass has been handed to SendStringToPrinter, and also when
            // the list is empty.
            return true;
            
        }

        private string FormatPassesDataForDPL(PassData boardingPass)
        {
            var commands = new StringBuilder();
            // The label start commands must come first, before any text line is added to the same
            // command string.
            this.DirectPrint.AppendLabelStart(commands);

            // DirectPrintDPL zero-pads top and left to four digits, so 550 is sent as 0550. The
            // option line sits at 550/550, while name and product share left 400 at tops 650 and
            // 800.
            commands.AppendLine(this.DirectPrint.FormatTextLine(
                                                DataMaxTriumvirateFont, 
                                                FontSize_OptionName, 
                                                550, 
                                                550, 
                                                boardingPass.OptionName));

            commands.AppendLine(this.DirectPrint.FormatTextLine(
                                                DataMaxTriumvirateFont, 
                                                FontSize_BookName, 
                                                650, 
                                                400, 
                                                boardingPass.BookName));
            commands.AppendLine(this.DirectPrint.FormatTextLine(
                                                DataMaxTriumvirateFont, 
                                                FontSize_ProductName, 
                                                800, 
                                                400, 
                                                boardingPass.ProductName));
            this.DirectPrint.AppendLabelEnd(commands);

            return commands.ToString();
        }
    }
}
