/*
 * Drives the gate by hand through the owning GateControllerForm: typed scan data goes to
 * ProcessScan after trimming, and the gate buttons call its GateControlHelper. While the form is
 * open, it listens to the helper's GateStatusChange and lists each message with a timestamp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelraRix.GateController.Helpers;

namespace WelraRix.GateController.GUI
{
    /// <summary>
    /// Tries the gate by hand: sends typed scan data as a scan, and opens, closes or toggles the
    /// gate; the gate's status messages are listed below.
    /// </summary>
    public class TestForm : Form
    {
        private readonly GateControllerForm GateForm;
        private TextBox txtScan;
        private TextBox txtStatus;

        public TestForm(GateControllerForm gateForm)
        {
            GateForm = gateForm;
            InitializeComponent();
            GateForm.GateControlHelper.GateStatusChange += GateControlHelper_GateStatusChange;
            // Unsubscribing on close stops the helper from keeping this form alive and calling
            // into it.
            this.FormClosed += (s, e) => GateForm.GateControlHelper.GateStatusChange -= GateControlHelper_GateStatusChange;
        }

        private void InitializeComponent()
        {
            var pnlTop = new FlowLayoutPanel();
            this.txtScan = new TextBox();
            this.txtStatus = new TextBox();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 70;
            this.txtScan.Width = 200;
            pnlTop.Controls.Add(new Label { Text = "Scan data:", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            pnlTop.Controls.Add(this.txtScan);
            AddButton(pnlTop, "Send scan", (s, e) => GateForm.ProcessScan(txtScan.Text.Trim()));
            pnlTop.SetFlowBreak(pnlTop.Controls[pnlTop.Controls.Count - 1], true);
            AddButton(pnlTop, "Open gate", (s, e) => GateForm.GateControlHelper.OpenGate());
            AddButton(pnlTop, "Close gate", (s, e) => GateForm.GateControlHelper.CloseGate());
            AddButton(pnlTop, "Open and close", (s, e) => GateForm.GateControlHelper.OpenCloseGate(GateForm.AppSettings.OpenAndCloseDelayMilliseconds));
            AddButton(pnlTop, "Toggle gate", (s, e) => GateForm.GateControlHelper.ToggleGateState());
            AddButton(pnlTop, "Close", (s, e) => Close());
            this.txtStatus.Dock = DockStyle.Fill;
            this.txtStatus.Multiline = true;
            this.txtStatus.ReadOnly = true;
            this.txtStatus.ScrollBars = ScrollBars.Vertical;
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(pnlTop);
            this.AcceptButton = (Button)pnlTop.Controls[2];
            this.CancelButton = (Button)pnlTop.Controls[pnlTop.Controls.Count - 1];
            this.ClientSize = new Size(520, 260);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Gate test";
        }

        private void AddButton(Control parent, string caption, EventHandler click)
        {
            var btn = new Button { Text = caption, AutoSize = true };
            btn.Click += click;
            parent.Controls.Add(btn);
        }

        private void GateControlHelper_GateStatusChange(object sender, GateControlHelper.GateEventArgs e)
        {
            // BeginInvoke puts the append on the UI thread and needs a created handle, so messages
            // that arrive before the handle exists or after disposal are dropped.
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new Action(() => txtStatus.AppendText(DateTime.Now.ToString("HH:mm:ss.fff") + "  " + e.Message + "\r\n")));
        }
    }
}
