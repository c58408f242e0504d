using WelraRix.App.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelraRix.App.Forms.Booking
{
    /// <summary>
    /// The form for showing departures, availability, search results and check-in.
    /// </summary>
    /// <seealso cref="WelraRix.Components.GUI.FormEx" />
    public partial class DeparturesForm : WelraRix.Components.GUI.FormEx
    {
        /// <summary>
        /// Refreshes only the tab that is currently open, while a busy cursor is shown.
        /// </summary>
        private async Task RefreshSelectedTab()
        {
            // The busy cursor stays up until this method finishes, including the awaited search,
            // because the overlay is only disposed when the method exits.
            using var overlay = new HourGlassII();
            {
                // The tab controls may only be read and refreshed on the UI thread, so a call from
                // another thread is passed to the form's thread and runs this method again there.
                // An error there is shown as the form thread's errors are, not thrown back to the
                // calling thread, where nothing would catch it.
                if (InvokeRequired)
                    await (Task)Invoke(new Func<Task>(async () =>
                    {
                        try
                        {
                            await RefreshSelectedTab();
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.Application.OnThreadException(ex);
                        }
                    }));
                else
                {
                    // Tabs are compared by reference. If the open tab is none of the three below,
                    // nothing is refreshed.
                    if (ReferenceEquals(tabbedControl.SelectedTabPage, tabAvailability))
                    {
                        RefreshAvailability();
                    }
                    else if (ReferenceEquals(tabbedControl.SelectedTabPage, tabSearch))
                    {
                        // Only the search tab is awaited, so only it keeps the busy cursor up
                        // while asynchronous work finishes.
                        await DoSearch();
                    }
                    else if (ReferenceEquals(tabbedControl.SelectedTabPage, tabCheckin))
                    {
                        // Passes false to the check-in refresh.
                        RefreshCheckin(false);
                    }
                }
            }
        }

        /// <summary>
        /// Settings the form starts from: contact, product, whether charters are shown, and which
        /// tab is selected.
        /// </summary>
        public class Defaults
        {
            /// <summary>
            /// Gets or sets the contact code.
            /// </summary>
            /// <value>
            /// The contact code.
            /// </value>
            public string ContactCode { get; set; }
            /// <summary>
            /// Gets or sets the product code.
            /// </summary>
            /// <value>
            /// The product code.
            /// </value>
            public string ProdCode { get; set; }
            /// <summary>
            /// Gets or sets a value indicating whether to show charters.
            /// </summary>
            /// <value>
            ///   <c>true</c> if [show charters]; otherwise, <c>false</c>.
            /// </value>
            public bool ShowCharters { get; set; }
            /// <summary>
            /// Gets or sets the selected tab.
            /// </summary>
            /// <value>
            /// The selected tab.
            /// </value>
            public string SelectedTab { get; set; }
        }

        /// <summary>
        /// Message sent after payments are saved. It lists the tour bookings affected and says
        /// whether the form should take focus.
        /// </summary>
        public class Poke_PosSaved
        {
            /// <summary>
            /// Gets or sets the Pk_TourBooking_effected.
            /// </summary>
            /// <value>
            /// The Pk_TourBooking_effected.
            /// </value>
            public List<int> Pk_TourBooking_effected { get; set; }
            /// <summary>
            /// Gets or sets a value indicating whether [take focus].
            /// </summary>
            /// <value>
            ///   <c>true</c> if [take focus]; otherwise, <c>false</c>.
            /// </value>
            public bool TakeFocus { get; set; }
        }

        /// <summary>
        /// Message to add a booking to the given customer.
        /// </summary>
        public class Poke_AddBookingToCustomer
        {
            /// <summary>
            /// Gets or sets the Pk_Customer.
            /// </summary>
            /// <value>
            /// The Pk_Customer.
            /// </value>
            public int Pk_Customer { get; set; }
            /// <summary>
            /// Gets or sets the GkCustomerCode.
            /// </summary>
            /// <value>
            /// The GkCustomerCode.
            /// </value>
            public string GkCustomerCode { get; set; }
        }

        /// <summary>
        /// Message that changes the form's working date.
        /// </summary>
        public class Poke_SetDate
        {
            /// <summary>
            /// Gets or sets the WorkingDate.
            /// </summary>
            /// <value>
            /// The WorkingDate.
            /// </value>
            public DateTime WorkingDate { get; set; }
        }
    }
}
