/*
 * Lists the bookings on a set of service runs and can pass them to the emailer screen. The
 * constructor builds the list and an Email button, which is visible only when asked for. On Load
 * the form fetches the bookings for all the runs in one server call, sorts them and fills the
 * list. The Email button sends the distinct booking keys of the loaded bookings to the emailer and
 * text form, set up for booking confirmations.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.App_API.Email;
using WelraRix.App.App_API.TextMessage;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Session;
using WelraRix.InternalAPI;
using WelraRix.Server.Database;
using WelraRix.Server.Database.BusinessObjects;

namespace WelraRix.App.Forms.Service
{
    /// <summary>
    /// The bookings on the chosen service runs: the operational manifest, or for the customer
    /// report with email the list the boarding passes go to, sent through the emailer screen.
    /// </summary>
    public class ServiceAvailReportForm : XtraForm
    {
        private readonly ServiceAPI _ServiceAPI = new ServiceAPI(App_Session.HttpClientApi);
        /// <summary>
        /// The run keys passed in. They are sent to the server as one comma-separated string.
        /// </summary>
        private readonly List<int> _Fk_ServiceAvails;
        private readonly ListView lstBookings;
        private readonly Button btnEmail;
        /// <summary>
        /// Starts empty so that the Email handler has a list to read even before Load has filled
        /// it.
        /// </summary>
        private List<ServiceBO.Booking> _Bookings = new List<ServiceBO.Booking>();

        public ServiceAvailReportForm(List<int> fk_ServiceAvails, bool email, SysReport.eReportType reportType, string caption)
        {
            _Fk_ServiceAvails = fk_ServiceAvails;
            this.ReportType = reportType;
            this.Text = caption;
            this.Size = new System.Drawing.Size(760, 460);
            lstBookings = new ListView { Name = "lstBookings", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            foreach (var columnHeader in new[] { "Departs", "Product", "Booking" })
            {
                // The Departs column is 110 wide; Product and Booking are 280 each.
                lstBookings.Columns.Add(columnHeader, columnHeader == "Departs" ? 110 : 280);
            }
            btnEmail = new Button { Name = "btnEmail", Text = "Email...", Dock = DockStyle.Bottom, Visible = email };
            btnEmail.Click += BtnEmail_Click;
            this.Controls.Add(lstBookings);
            this.Controls.Add(btnEmail);
            this.Load += ServiceAvailReportForm_Load;
        }

        public SysReport.eReportType ReportType { get; private set; }

        private async void ServiceAvailReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                // For example, runs [12, 15] are requested as "12,15".
                _Bookings = await _ServiceAPI.Get_Bookings(string.Join(",", _Fk_ServiceAvails));
            }
            catch (Exception ex)
            {
                // On a failed fetch the error is shown and the list is left empty.
                XtraMessageBox.Show(this, ex.Message, this.Text);
                return;
            }
            foreach (var booking in _Bookings.OrderBy(p => p.StartDateTime).ThenBy(p => p.BookName))
            {
                // TrimEnd drops the trailing space when BookName is empty. For example, booking 42
                // with no name shows as "42".
                lstBookings.Items.Add(new ListViewItem(new[] { booking.StartDateTime.ToString("d MMM HH:mm"), booking.ProductName, $"{booking.Fk_Booking} {booking.BookName}".TrimEnd() }));
            }
            // Email is available only when at least one booking was loaded.
            btnEmail.Enabled = _Bookings.Count > 0;
        }

        private void BtnEmail_Click(object sender, EventArgs e)
        {
            // A booking that appears on several of the runs is sent once. For example, booking 42
            // on two runs yields a single 42.
            var pk_TourBookings = _Bookings.Select(p => p.Fk_Booking).Distinct().ToList();
            App.Forms.PokeForm(this, eNxForms.EmailerAndText, new EmailerAndTextForm.Poke_Bookings(pk_TourBookings, TextMessageBO.eTemplateType.BookingConfirmation, EmailMessageBO.eTemplateName.BookingConfirmationEmail), null, true, true);
        }
    }
}
