/*
 * Turns a booking into boarding-pass labels. It builds a DPL command writer for the configured
 * voucher printer and picks a layout through DirectPrintBoardingPassFactory. It then queues passes
 * from the booked items and prints them all with one call.
 */
using WelraRix.App.Data.Booking;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Printing
{
    public class BoardingPassPrintingHelper
    {
        /// <summary>
        /// The printer must be in proper commands because we are doing a stream conversion and passing commands
        /// </summary>
        public void PrintPasses(BookingObj booking)
        {
            // Without a voucher printer setting, nothing is built or sent.
            if (!App.Session.SettingsMachine.VoucherPrinter._HasValue())
            {
                return;
            }

            DirectPrint directPrint = new DirectPrintDPL(App.Session.SettingsMachine.VoucherPrinter);
            var printBoardingPass = WelraRix.App.Printing.DirectPrintBoardingPassFactory.Instantiate(App.Session.SysSettings.Printing_BoardingPassLayoutType, directPrint);

            foreach (var item in booking.Items)
            {
                // Each item adds one pass, not one per unit: an item with Units 3 still adds a
                // single pass, and items with 0 units are skipped.
                if (item.Units > 0)
                {
                    printBoardingPass.AddPassData(booking.FirstName + " " + booking.LastName, booking.ProductName, item.Name);
                }
            }

            printBoardingPass.PrintPasses();

        }
    }
}
