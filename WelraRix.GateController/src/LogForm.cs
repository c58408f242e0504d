/*
 * Shows a log window owned by the form passed in, placed at a fixed spot and kept out of the
 * taskbar; callers add lines one at a time through ShowData.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WelraRix.GateController.GUI
{
    /// <summary> The window that shows the log lines while the gate starts up. </summary>
    public class LogForm : Form
    {
        private TextBox txtLog;

        public LogForm(Form owner)
        {
            // As an owned form, it stays in front of its owner and is minimized and closed along
            // with it.
            this.Owner = owner;
            this.txtLog = new TextBox();
            this.txtLog.Dock = DockStyle.Fill;
            this.txtLog.Multiline = true;
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = ScrollBars.Both;
            // With wrapping off and both scroll bars on, each log line stays on a single row.
            this.txtLog.WordWrap = false;
            this.txtLog.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.Controls.Add(this.txtLog);
            this.ClientSize = new Size(900, 400);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(20, 20);
            this.Text = "Gate controller log";
        }

        public void ShowData(string line)
        {
            // ShowData works on the control directly, so it must be called on the UI thread.
            txtLog.AppendText(line + "\r\n");
        }
    }
}
