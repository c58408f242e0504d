using WelraRix.App.Printing;
using System.Text;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Printing
{
    /// <summary>
    /// Class to set up printing a Datamax labels
    /// Label size 102x51mm
    /// Label DPL layout Datamax M-4210 is:
    /// <V1> <CR> <LF> indicates entire data block has been sent.
    /// <V1> = Version number 1.
    /// <CR> <LF> = Carriage return (0Dh) and line feed (0Ah) characters.
    /// {F} = Label format
    /// {D} = Dynamic data
    /// {E} = End of label indicator
    /// 
    /// All lines in DPL have a 3-character tag that defines what the line is used for.
    /// 
    /// ESD (Set Label Formatting) - <SOH> <ESC> <E> <M> <d> <SP> <p> <CR> <LF>
    /// 
    ///  where:
    ///
    /// <SOH> = <Hex 01>
    /// <ESC> = <Hex 1B> or <Octal 033>
    /// E     =   Sets the position of 0,0 to the bottom left corner of the 
    ///         home position, label length should be defined and the left
    ///         margin position is the physical left of the label.

    ///  M     =   Specifies measurement units - linear or metric:
    /// 
    ///         E:English (linear, 1/600th inch).
    ///	        M:Metric (millimetre).
    ///	        I:Inch (inch).
    /// 
    ///	d =	Specifies thermal or direct thermal mode.
    /// 	        D: Thermal transfer mode.
    ///	        d: Direct thermal mode.
    /// 
    ///	SP = Space 20Hex.
    ///	p =	Expected bytes to the beginning of the host-parsed label.	
    ///	CR= Carriage return 0Dh.
    ///	LF= Line feed0Ah.
    /// 
    /// D11 = Label header
    ///
    /// Label Commands examples
    ///  <STX>m<CR><LF>          Set system to metric mode (mm)
    ///  <STX>D<BS>0610691P<text><CR>><LF> ASCII formatted text line 
    ///                      <STX>D  identifies this as a formatted text line command
    ///                      <BS>    0<top x2><left x4>Pn<top x2><left x<4>>PText<CR><LF>
    ///                      0       Ordientation 0 = top-to-bottom
    ///                      Pn      specifies the type size
    ///                              P200 12.93mm height reference 
    ///                      
    /// ESD(Set Label Formatting): <SOH><ESC>dO<SPACE>p<CR><LF>
    ///   where:
    ///     <SOH> = Start of Header, 01 hex
    ///     <ESC> = Escape, 1B hex or 033
    ///     d = Specifies thermal or direct thermal mode.
    ///             D  Thermal transfer
    ///             d  Direct thermal
    /// 
    ///     O = Orientation (P-D-A-U-T)
    ///         P Portrait     
    ///  <STX>m<CR><LF>
    ///  <STX>D11<CR><LF>
    ///  <STX>L<CR><LF>
    ///  Description of text lines:
    ///  <STX> = Start of Text   02 hex  Ctrl B
    /// 
    ///  <ESC> = Escape          1B or 033 octal    
    /// 
    /// </summary>
    public class DirectPrintDPL : DirectPrint
    {
        private const string SOH = "\x01";      // Start of Heading
        private const string STX = "\x02";      // Start of Text
        private const string SetToMillimeters = STX + "m";
        private const string IgnoreImmediate = SOH + "D";   // does not interrupt a label while still printing
        private const string SetLabelFormatting = STX + "L";
        private const string LabelHeader = "D11";
        private const string LabelQuantity = "Q0001";         // print one label
        private const string EndLabel = "E";

        public DirectPrintDPL(string printerName) : base(printerName)
        { }

        /// <summary>
        /// Each line ends with Environment.NewLine, which is CR LF on Windows as DPL expects.
        /// Order: metric units, then formatting mode, then the D11 header; text lines follow it.
        /// </summary>
        public override void AppendLabelStart(StringBuilder commands)
        {
            commands.AppendLine(SetToMillimeters);
            commands.AppendLine(IgnoreImmediate);
            commands.AppendLine(SetLabelFormatting);
            commands.AppendLine(LabelHeader);
        }

        /// <summary>
        /// Q0001 prints one copy. E closes the label format, and nothing may follow it for this
        /// label.
        /// </summary>
        public override void AppendLabelEnd(StringBuilder commands)
        {
            commands.AppendLine(LabelQuantity);     
            commands.AppendLine(EndLabel);
        }

        /// <summary>
        /// Builds a DPL text line as font, 4-digit top, 4-digit left, the size field twice, then
        /// the text. For example, "1911S01", size 18, top 550, left 400 and "ABC" give
        /// "1911S0105500400P018P018ABC". Top and left must stay within 0–9999 to fit four digits.
        /// </summary>
        public override string FormatTextLine(string font, int fontSize, int top, int left, string text)
        {
            // A size of 0 leaves the size field out entirely; a size above 999 gives more than
            // three digits.
            string fontScaled = fontSize == 0 ? "" : string.Format("P{0:D3}", fontSize);        // P200 12.93mm height reference
            return string.Format("{0}{1:D4}{2:D4}{3}{3}{4}", font, top, left, fontScaled, text);
        }

    }
}
