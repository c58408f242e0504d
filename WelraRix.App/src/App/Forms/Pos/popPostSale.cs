/*
 * Shows the docket lines about to print, one "units x description" line each. It collects up to
 * three buzzer numbers and the sale's note, which starts with the note passed in.
 */
using WelraRix.App.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Before the kitchen dockets print: the lines going to the dockets, the buzzer numbers and the
    /// sale's note.
    /// </summary>
    public class popPostSale : popPosDialog
    {
        private TextBox txtBuzzer1;
        private TextBox txtBuzzer2;
        private TextBox txtBuzzer3;
        private TextBox txtNote;

        public popPostSale() : base("Dockets")
        {
        }

        public string Buzzer1Text { get; private set; }
        public string Buzzer2Text { get; private set; }
        public string Buzzer3Text { get; private set; }
        public string Note { get; private set; }

        public DialogResult ShowAsDialogue(List<DocketPrintingHelper.DocketData> dockets, string note)
        {
            // E.g. two lines give "2 x Burger" and "1 x Chips" on separate lines of one wrapping
            // label.
            AddLabel(string.Join("\n", dockets.Select(p => $"{p.Units} x {p.ItemDescription}")));
            txtBuzzer1 = AddText("Buzzer 1");
            txtBuzzer2 = AddText("Buzzer 2");
            txtBuzzer3 = AddText("Buzzer 3");
            txtNote = AddText("Note", note, true);
            return ShowDialog(App.Forms.MdiParent);
        }

        protected override bool ValidateInput()
        {
            // Values are copied as typed, blanks included, and OK is never refused.
            Buzzer1Text = txtBuzzer1.Text;
            Buzzer2Text = txtBuzzer2.Text;
            Buzzer3Text = txtBuzzer3.Text;
            Note = txtNote.Text;
            return true;
        }
    }
}
