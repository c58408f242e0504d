using System;
using System.Text;
using WelraRix.Base.Extensions;
using WelraRix.Utility;
using WelraRix.Base.Helpers;

namespace WelraRix.App.Printing
{
    /// <summary>
    /// Used to print tickets/vouchers on thermal printers
    /// </summary>
    public class DirectPrintVoucherWCCL : DirectPrintVoucher
    {
        private const string CR = "\x0D";
        private const string DataMax8ptFont = "1911A08";
        private const string QRDummyCommand = "000";
        /// <summary>
        /// The QR data has no length field; two CRs end it, so QR data must contain no CR.
        /// </summary>
        private const string QRRecordTerminator = CR + CR;
        private const string TransparentFormat = "A2";
        private const string BarCodeSet = "W1";

        // QRCode printing properties 
        // Layout Example 1024x1824
        //       QRCode    Description
        //      _........._________________
        //     |1         ||3              |
        //     |          ||               |
        //     |          ||               |
        //     |          ||               |
        //     |__________||_______________|
        //    2           || Summary        |
        //                ||                |
        //                ||                |
        //                ||                |
        //                ||4               |
        //                ||_______________|
        //
        //  1 - QRPositionRow = 0
        //  2 - QRPositionColumn = 120
        //  3 - SummaryTop = 560
        //  4 - DescriptionTop = 350
        //  5 - SummaryLeft = 50
        //  6 - FieldMaxChar.QRData = 40     Number of char in data     
        // set in constructor
        private string Rotation { get; set; }
        private string FormattingMode { get; set; }
        private string HorizMulti { get; set; }
        private string VertMulti { get; set; }
        private int QRPositionRow { get; set; }
        private int QRPositionColumn { get; set; }
        private int SummaryTop { get; set; }
        private int SummaryLeft { get; set; }
        private int DescriptionTop { get; set; }
        private int LineHeight { get; set; }
        private int QRCodeMaxDataSize { get; set; }
        private bool PadQRCodeToMax { get; set; }

        /// <summary>
        /// LineHeight is subtracted per summary line. With SummaryTop 560 and DescriptionTop 350,
        /// summary lines print at 560, 530 … 380, so up to 7 lines fit before reaching the
        /// description row.
        /// </summary>
        public DirectPrintVoucherWCCL(DirectPrint directPrint) : base(directPrint)
        {
            Rotation = "1";
            FormattingMode = "d";
            HorizMulti = "I";
            VertMulti = HorizMulti;
            QRPositionRow = 0;
            QRPositionColumn = 120;
            SummaryTop= 560;
            SummaryLeft = 50;
            LineHeight = 30;
            DescriptionTop = 350;
            QRCodeMaxDataSize = 40;
            PadQRCodeToMax = true;
        }

        /// <summary>
        /// Takes list to be printed, converts items to printable codes.
        /// </summary>
        public override bool PrintTickets()
        {
            // One raw job per ticket, so a ticket that throws stops the loop after the earlier
            // tickets have been sent. Always returns true.
            foreach (var ticket in this.Tickets)
            {
                RawPrinterHelper.SendStringToPrinter(this.DirectPrint.PrinterName, FormatTicketDataForDPL(ticket));
            }

            return true;
        }

        // <STX> = Start of Text   02 hex  Ctrl B
        //  <STX>m<CR><LF>
        //  <STX>D11<CR><LF>
        //  <STX>L<CR><LF>

        //   STX<
        //   rotation c
        //   barcode set W
        //   formatting mode d
        //   module width H
        //   bar height V
        //   dummy command 000
        //   data row start position 0000
        //   data column start position 0000
        //   data <CR><CR>
        //
        // 1 PDF417 Codeset A Always Alphanumeric
        // 4 PDF417 Codeset B Always Binary
        // 6 PDF417 Codeset Byte Compacted Alphanumeric
        // 7 PDF417 Codeset AUTO
        // 8 UPS MaxiCode 
        // 9 Aztec Code 
        // W DataMax Proprietary Codeset W

        private string FormatTicketDataForDPL(TicketData data)
        {
            // <STX>dW//  </STX> Fx    QR Code       data
            // <STX>      start text
            // d          rotation
            // W          bar code set Datamax Trimm.
            // /          formatting mode   /raw   N:numeric M:Microcode A:Alphanum B:Binary 
            // //         module width , bar height
            // Fx         dummy command
            // QR Code    data
            // <CR><CR>   terminate record(text)

            var commands = new StringBuilder();
            this.DirectPrint.AppendLabelStart(commands);

            // Checked before anything is sent for this ticket, so an overlong code prints nothing
            // for it.
            if (data.QRCode.Length > this.QRCodeMaxDataSize)
            {
                throw new Exception(string.Format("QRCode data '{0}' is longer than max length {1}", data.QRCode.Length, this.QRCodeMaxDataSize));
            }

            string QRCode;
            if (PadQRCodeToMax)
            {
                // For example, "PTI=123" (7 chars) gets 33 trailing spaces, and those spaces are
                // encoded in the QR code.
                QRCode = data.QRCode.PadRight(this.QRCodeMaxDataSize);         // so the lines are constant
            }
            else
            {
                QRCode = data.QRCode;
            }

            // With these settings, this line reads "1W1dII00000000120" + the 40-char data + CR CR,
            // followed by the CR LF from AppendLine.
            string qrcommand = Rotation + 
                                BarCodeSet + 
                                FormattingMode + 
                                HorizMulti +
                                VertMulti + 
                                QRDummyCommand + 
                                this.QRPositionRow.ToString("D4") +
                                this.QRPositionColumn.ToString("D4") + 
                                QRCode +
                                QRRecordTerminator;

            commands.AppendLine(qrcommand);

            // Should be transparent to underlying QR code
            commands.AppendLine(TransparentFormat);

            // Splits only on Environment.NewLine, so a lone LF stays inside a line. Blank lines
            // still use up a row. A summary that is only whitespace prints no lines.
            if (!string.IsNullOrWhiteSpace(data.Summary))
            {
                string[] lines = data.Summary.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
                var top = this.SummaryTop;
                foreach (var line in lines)
                {
                    // Size 0 leaves out the size field for the 8pt font.
                    commands.AppendLine(DirectPrint.FormatTextLine(DataMax8ptFont, 0, top, this.SummaryLeft, line));
                    top = top - LineHeight;
                }
            }

            commands.AppendLine(this.DirectPrint.FormatTextLine(DataMax8ptFont,0, DescriptionTop, this.SummaryLeft, data.Description));

            this.DirectPrint.AppendLabelEnd(commands);

            return commands.ToString();
        }

    }
}
