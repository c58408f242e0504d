// Part of the stand-in for the WelraRix.Eftpos provider library (not in the tree): the card
// terminal's screen. It shows the amount to the operator, takes a cash-out amount when the terminal
// offers one, and closes with Yes for Accept or No for Decline.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelraRix.Eftpos.Base
{
    internal class OperatorTerminalForm : Form
    {
        private readonly NumericUpDown _cashout;

        /// <param name="note">A line under the action, or null.</param>
        public OperatorTerminalForm(string terminal, string actionText, string note, decimal amount, decimal surcharge, bool askCashout, string currency)
        {
            Text = terminal;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 270 + (askCashout ? 36 : 0) + (note == null ? 0 : 24));
            // A refund is shown as the amount going back to the card.
            string money = string.IsNullOrWhiteSpace(currency) ? "{0:0.00}" : currency + " {0:0.00}";

            int top = 12;
            AddLabel(terminal, Font, ref top);
            AddLabel(actionText, new Font(Font.FontFamily, 12f, FontStyle.Bold), ref top);
            if (note != null) AddLabel(note, Font, ref top);
            AddLabel("Amount:  " + string.Format(money, Math.Abs(amount)), Font, ref top);
            if (surcharge != decimal.Zero) AddLabel("Surcharge:  " + string.Format(money, Math.Abs(surcharge)), Font, ref top);
            AddLabel("Total:  " + string.Format(money, Math.Abs(amount + surcharge)), new Font(Font.FontFamily, 14f, FontStyle.Bold), ref top);

            if (askCashout)
            {
                var label = new Label() { Text = "Cash out:", AutoSize = true, Location = new Point(16, top + 4) };
                _cashout = new NumericUpDown()
                {
                    DecimalPlaces = 2,
                    Minimum = 0,
                    Maximum = 100000,
                    Increment = 10,
                    Location = new Point(110, top),
                    Width = 120,
                    Name = "Cashout"
                };
                Controls.Add(label);
                Controls.Add(_cashout);
                top += 36;
            }

            var accept = new Button() { Text = "Accept", DialogResult = DialogResult.Yes, Size = new Size(110, 34), Location = new Point(ClientSize.Width - 250, ClientSize.Height - 50), Name = "Accept" };
            var decline = new Button() { Text = "Decline", DialogResult = DialogResult.No, Size = new Size(110, 34), Location = new Point(ClientSize.Width - 128, ClientSize.Height - 50), Name = "Decline" };
            Controls.Add(accept);
            Controls.Add(decline);
            CancelButton = decline;
        }

        public decimal Cashout
        {
            get { return _cashout == null ? decimal.Zero : _cashout.Value; }
        }

        private void AddLabel(string text, Font font, ref int top)
        {
            // Long lines wrap within the dialog's width.
            int width = ClientSize.Width - 32;
            int height = TextRenderer.MeasureText(text, font, new Size(width, 0), TextFormatFlags.WordBreak).Height;
            var label = new Label() { Text = text, Font = font, AutoSize = false, Size = new Size(width, height + 4), Location = new Point(16, top) };
            Controls.Add(label);
            top += height + 10;
        }
    }
}
