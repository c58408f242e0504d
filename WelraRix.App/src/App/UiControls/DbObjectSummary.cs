/*
 * Shows a server-fetched text summary of one record in a wrapping label. ShowSummary numbers each
 * request and shows an answer only if no later request has started. The size and padding overrides
 * keep the label wrapped inside the padded client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelraRix.App.App_API.DynamicForms;

namespace WelraRix.App.UiControls
{
    /// <summary>
    /// Panel that shows the server's text summary of one record (who made and changed it, ...).
    /// </summary>
    public class DbObjectSummary : UserControl
    {
        private readonly Label _summaryLabel;
        private readonly DynamicFormAPI _api = new DynamicFormAPI();
        /// <summary>
        /// Counts calls to ShowSummary; an answer is shown only if its number is still the latest.
        /// </summary>
        private int _requestNo;

        public DbObjectSummary()
        {
            this._summaryLabel = new Label();
            this._summaryLabel.AutoSize = true;
            // A height of 0 leaves the height unlimited, so long text wraps onto more lines.
            this._summaryLabel.MaximumSize = new Size(this.Width, 0);
            this._summaryLabel.Location = new Point(this.Padding.Left, this.Padding.Top);
            this.Controls.Add(this._summaryLabel);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The null check covers size changes that arrive before the constructor has made the
            // label. Math.Max keeps the width at least 1, because a width of 0 would mean no limit
            // and stop the wrapping.
            if (this._summaryLabel != null)
                this._summaryLabel.MaximumSize = new Size(Math.Max(1, this.ClientSize.Width - this.Padding.Horizontal), 0);
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            this._summaryLabel.Location = new Point(this.Padding.Left, this.Padding.Top);
        }

        /// <summary>
        /// Fetches and shows the summary of the record objectName/primaryKey; only the latest
        /// request's answer is shown.
        /// </summary>
        public async void ShowSummary(string objectName, int primaryKey)
        {
            // With calls A then B, B takes number 2, so A's later answer (number 1) is dropped.
            int requestNo = ++this._requestNo;
            this._summaryLabel.Text = string.Empty;
            string summary;
            try
            {
                summary = await this._api.Get_ObjectSummary(objectName, primaryKey);
            }
            catch (Exception ex)
            {
                // A failure's message is shown in the label in place of the summary.
                summary = ex.Message;
            }
            // The control may have been disposed while the call was awaited.
            if (requestNo == this._requestNo && !this.IsDisposed)
                this._summaryLabel.Text = summary ?? string.Empty;
        }
    }
}
