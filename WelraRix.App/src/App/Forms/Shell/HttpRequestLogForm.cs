using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelraRix.App.Communication;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Lists the server requests the client makes (path, server, network and wait seconds, bytes
    /// sent and received), newest last, refreshed every two seconds while it is open. The requests
    /// it has shown are handed back to the request log when it closes, so the Director's
    /// performance record still counts them.
    /// </summary>
    public class HttpRequestLogForm : XtraForm
    {
        private readonly BindingList<App_Communication.ApiRequestLogItem> _items = new BindingList<App_Communication.ApiRequestLogItem>();
        private readonly DataGridView grdRequests;
        private readonly Timer _refreshTimer;

        public HttpRequestLogForm()
        {
            this.SuspendLayout();
            this.Text = "Server requests";
            this.Icon = WelraRix.App.Properties.Resources.ibissquare32bit;
            this.ClientSize = new Size(760, 420);
            this.StartPosition = FormStartPosition.CenterScreen;

            this.grdRequests = new DataGridView();
            this.grdRequests.Dock = DockStyle.Fill;
            this.grdRequests.ReadOnly = true;
            this.grdRequests.AllowUserToAddRows = false;
            this.grdRequests.AllowUserToDeleteRows = false;
            this.grdRequests.RowHeadersVisible = false;
            this.grdRequests.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdRequests.DataSource = this._items;
            this.grdRequests.DataBindingComplete += (s, e) =>
            {
                DataGridViewColumn pathColumn = this.grdRequests.Columns["Path"];
                if (pathColumn != null)
                    pathColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            };
            this.Controls.Add(this.grdRequests);

            this._refreshTimer = new Timer { Interval = 2000 };
            this._refreshTimer.Tick += (s, e) => this.RefreshLog();
            this.Shown += (s, e) => { this.RefreshLog(); this._refreshTimer.Start(); };
            this.FormClosed += (s, e) => { this._refreshTimer.Stop(); this.HandBack(); };
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds the requests logged since the last refresh.
        /// </summary>
        private void RefreshLog()
        {
            foreach (var item in App.Communication.TakeRequestLog())
            {
                this._items.Add(item);
            }
        }

        /// <summary>
        /// Empties the list, giving its requests back to the request log.
        /// </summary>
        private void HandBack()
        {
            foreach (var item in this._items)
            {
                App.Communication.LogApiRequest(item.Path, item.ServerSeconds, item.NetworkSeconds, item.WaitSeconds, item.SendBytes, item.ReceiveBytes);
            }
            this._items.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._refreshTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
