/*
 * Shows a server-rendered till report as read-only monospaced text in a resizable dialog with only
 * OK visible. The report is downloaded inside the constructor, so creating the dialog waits for
 * the download. A failed download puts the error message in the text box instead of throwing.
 */
using WelraRix.App.Communication.UrlTemplates;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Shows a till report the server renders (X-off, Z-off, sales reports), as plain text.
    /// </summary>
    public class popXOff : popPosDialog
    {
        private readonly TextBox txtReport;

        public popXOff(UrlTemplateBase report) : base("Till report")
        {
            Size = new Size(640, 640);
            FormBorderStyle = FormBorderStyle.Sizable;
            btnCancel.Visible = false;
            txtReport = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both };
            txtReport.ReadOnly = true;
            txtReport.Font = new Font(FontFamily.GenericMonospace, 10f);
            AddField(null, txtReport, 520);
            // Puts the caret at the start with no text selected when the dialog opens.
            Shown += (s, e) => txtReport.Select(0, 0);
            try
            {
                txtReport.Text = DownloadPageText(report.ToString());
            }
            catch (Exception ex)
            {
                txtReport.Text = "The report could not be loaded: " + ex.GetBaseException().Message;
            }
        }

        public string ReportText
        {
            get { return txtReport.Text; }
        }
    }
}
