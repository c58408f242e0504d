/*
 * Shows the logged changes to service runs for one date, newest first, in a read-only list.
 * ShowAsDialog fetches the history from the server and waits for it, fills the six columns, and
 * then shows the form modally.
 */
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Session;
using WelraRix.InternalAPI;
using WelraRix.Server.Database;

namespace WelraRix.App.Forms.Service
{
    /// <summary>
    /// The logged changes to the services of a day: when, who, which service and what was done.
    /// </summary>
    public class popHistory : XtraForm
    {
        private readonly ServiceAPI _ServiceAPI = new ServiceAPI(App_Session.HttpClientApi);
        private readonly ListView lstHistory;

        public popHistory()
        {
            this.Text = "Service history";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Size = new System.Drawing.Size(760, 420);
            lstHistory = new ListView { Name = "lstHistory", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            foreach (var caption in new[] { "Logged", "User", "Service", "Departs", "Action", "Detail" })
            {
                // Detail is 260 wide; every other column is 95.
                lstHistory.Columns.Add(caption, caption == "Detail" ? 260 : 95);
            }
            this.Controls.Add(lstHistory);
        }

        public DialogResult ShowAsDialog(DateTime date)
        {
            this.Text = $"Service history for {date:ddd d MMM yyyy}";
            // The fetch runs on a pool thread while the caller waits. A failure here is raised
            // before the form is shown.
            var history = System.Threading.Tasks.Task.Run(() => _ServiceAPI.Get_History(date)).GetAwaiter().GetResult();
            // The newest log entries come first.
            foreach (var item in history.OrderByDescending(p => p.LogDateTime))
            {
                lstHistory.Items.Add(new ListViewItem(new[]
                {
                    item.LogDateTime.ToString("d MMM HH:mm"),
                    item.UserCode,
                    item.ServiceCode,
                    item.ServiceDateTime.ToString("HH:mm"),
                    ((Log_ServiceAvail.eLogAction)item.LogActionE).ToString(),
                    item.Detail
                }));
            }
            // The form active at that moment becomes the owner. When no form is active, ActiveForm
            // is null and the dialog has no owner.
            return this.ShowDialog(Form.ActiveForm);
        }
    }
}
