/*
 * Lets the user pick one of this machine's installed printers, starting from the saved voucher
 * printer when one is set. ShowAsDialogue builds the combo and shows the dialog, and ValidateInput
 * stores the trimmed choice in SelectedPrinter.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Picks one of this machine's printers.
    /// </summary>
    public class popSelectPrinter : popPosDialog
    {
        private ComboBox cboPrinter;

        public popSelectPrinter(string caption) : base(caption)
        {
        }

        public string SelectedPrinter { get; private set; }

        public DialogResult ShowAsDialogue()
        {
            var printers = PrinterSettings.InstalledPrinters.Cast<string>().ToList();
            cboPrinter = AddCombo("Printer", printers, null, true);
            if (App.Root.Settings.VoucherPrinter != null) cboPrinter.Text = App.Root.Settings.VoucherPrinter;
            return ShowDialog(App.Forms.MdiParent);
        }

        protected override bool ValidateInput()
        {
            SelectedPrinter = cboPrinter.Text.Trim();
            // Text of only whitespace trims to empty and fails validation.
            return SelectedPrinter.Length > 0;
        }
    }
}
