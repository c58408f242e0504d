using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelraRix.App.UiControls
{
    /// <summary>
    /// Gives an editor the highlight colour while it has the focus and puts its own colour back
    /// when it leaves (the HighlightIfFocused option of the Ex editors).
    /// </summary>
    internal class FocusHighlighter
    {
        internal static readonly Color HighlightColor = Color.FromArgb(255, 255, 192);

        private readonly Control _control;
        private Color _normalColor;
        private bool _highlighted;

        internal FocusHighlighter(Control control)
        {
            this._control = control;
            control.Enter += this.Control_Enter;
            control.Leave += this.Control_Leave;
        }

        internal bool Enabled { get; set; }

        // An editor shows its value in the box it hosts, so that box is the one coloured.
        private Control Target
        {
            get { return this._control.Controls.Count > 0 ? this._control.Controls[0] : this._control; }
        }

        private void Control_Enter(object sender, EventArgs e)
        {
            if (!this.Enabled || this._highlighted)
                return;
            this._normalColor = this.Target.BackColor;
            this.Target.BackColor = HighlightColor;
            this._highlighted = true;
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            if (!this._highlighted)
                return;
            this.Target.BackColor = this._normalColor;
            this._highlighted = false;
        }
    }
}
