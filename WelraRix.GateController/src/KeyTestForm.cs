/*
 * Echoes every key event the form receives into a read-only monospaced box, with one line for each
 * KeyDown and one for each KeyPress, so a keyboard's or scanner's keystrokes can be read back.
 * KeyPreview lets the form's handlers see the keys even while the box holds focus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WelraRix.GateController.GUI
{
    /// <summary>
    /// Shows each key that the keyboard or scanner sends, with its code, so a scanner's set-up
    /// (its prefix, suffix and Enter) can be checked. Escape closes it.
    /// </summary>
    public class KeyTestForm : Form
    {
        private TextBox txtKeys;

        public KeyTestForm()
        {
            this.txtKeys = new TextBox();
            this.txtKeys.Dock = DockStyle.Fill;
            this.txtKeys.Multiline = true;
            this.txtKeys.ReadOnly = true;
            this.txtKeys.ScrollBars = ScrollBars.Vertical;
            this.txtKeys.Font = new Font(FontFamily.GenericMonospace, 10F);
            this.txtKeys.Text = "Press keys or scan a card; Escape closes this window.\r\n";
            this.Controls.Add(this.txtKeys);
            this.ClientSize = new Size(600, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Key test";
            // Without this, keys would go only to the focused text box, and neither handler below
            // would fire.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.KeyTestForm_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.KeyTestForm_KeyPress);
        }

        private void KeyTestForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns before logging, so it never appears in the list.
                Close();
                return;
            }
            // A shifted A, for example, gives "KeyDown  A (code 65) + Shift"; the suffix stays
            // empty when no modifier is held.
            txtKeys.AppendText(string.Format("KeyDown  {0} (code {1}){2}\r\n", e.KeyCode, e.KeyValue, e.Modifiers == Keys.None ? "" : " + " + e.Modifiers));
        }

        private void KeyTestForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Enter (13) or Tab (9) are shown only by their number, not
            // quoted.
            string shown = char.IsControl(e.KeyChar) ? "" : "'" + e.KeyChar + "' ";
            txtKeys.AppendText(string.Format("KeyPress {0}(char {1})\r\n", shown, (int)e.KeyChar));
        }
    }
}
