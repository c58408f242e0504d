/*
 * Opens bookings in the form on request: each public entry point first moves itself onto the UI
 * thread, then loads or builds `this._BookingSet` through `_SchedulerAPI` and redraws.
 * `EditBooking` loads an existing set and can move its bookings to another product from
 * `_Products`. `PokeNewBooking` chooses the screen for a product, creates a header, and then
 * either opens the hire grid or adds one appointment booking with pricing. The nested `Poke_*`
 * classes are the request payloads, and `HireBooking` is the row model for the hire grid.
 */
namespace WelraRix.App.Forms.Scheduler
{
    using AutoMapper;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraScheduler;
    using WelraRix.App.Forms.Shell;
    using WelraRix.Base;
    using WelraRix.Base.Extensions;
    using WelraRix.Components;
    using WelraRix.DTO.Public;
    using WelraRix.Server.Database;
    using WelraRix.Server.Database.BusinessObjects;
    using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;
    using Microsoft.Web.WebView2.Core;
    using Microsoft.Web.WebView2.WinForms;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web.UI.WebControls;
    using System.Windows.Forms;
    public partial class SchedulerBookingForm : NxForm
    {
        public SchedulerBookingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Request for `EditBooking`: a positive `Fk_Product` that differs from the primary
        /// booking's product moves the set to that product.
        /// </summary>
        public class Poke_Edit
        {
            public int? Fk_Product { get; set; }
            public int Fk_TourBooking { get; set; }
            public string UserCode { get; set; }
            public string CheckinCode { get; set; }
        }

        /// <summary>
        /// Request for `PokeNewBooking`: `FocusDate` drives the calendar and hire focus date, while
        /// `StartDateTime` and `EndDateTime` are used only for the appointment booking that gets
        /// added.
        /// </summary>
        public class Poke_New
        {
            public int Fk_Manager { get; set; }
            public int Fk_Product { get; set; }
            public int Fk_Resource { get; set; }
            public string NxID_Person { get; set; }
            public DateTime FocusDate { get; set; }
            public DateTime StartDateTime { get; set; }
            public DateTime EndDateTime { get; set; }
            public string UserCode { get; set; }
        }

        public class Poke_Refresh
        {
            public List<int> BookIDs { get; set; }
        }

        public async Task EditBooking(Poke_Edit data)
        {

            if (this.InvokeRequired)
            {
                // A caller on another thread is re-run on the UI thread; the task returned there is
                // awaited, so the caller's task completes once the edit has finished loading.
                await (Task)this.Invoke(new Func<Task>(() => EditBooking(data)));
                return;
            }

            this._userCode_Editor = data.UserCode;
            if (data.CheckinCode.IsNumeric())
            {
                // A check-in code that passes `IsNumeric` also replaces `Fk_TourBooking` with its
                // integer value.
                data.Fk_TourBooking = data.CheckinCode._Int();
            }
            // For example, `CheckinCode` "1234" loads the set by that code; a non-numeric code
            // loads it by `Fk_TourBooking` instead.
            if (data.CheckinCode._IsNumeric())
            {
                this._BookingSet = await this._SchedulerAPI.Get_BookingSet(data.CheckinCode);
            }
            else
            {
                this._BookingSet = await this._SchedulerAPI.Get_BookingSet_TourBooking(data.Fk_TourBooking);
            }

            // Handed to `RefreshCurrentBooking`, so the refresh knows whether the product was
            // switched.
            bool changedResource = false;
            if (data.Fk_Product > 0)
            {
                if (GetPrimaryBooking().Fk_Product != data.Fk_Product)
                {
                    changedResource = true;
                    // If no product matches, no booking or label changes, but `changedResource`
                    // stays true.
                    var productNew = this._Products.Where(p => p.Fk_Product == data.Fk_Product).FirstOrDefault();
                    if (productNew != null)
                    {
                        // Only bookings returned by `ActiveNotTransportBookings` are moved; any
                        // other bookings keep their product.
                        foreach (var booking in this.ActiveNotTransportBookings())
                        {
                            booking.Fk_Product = productNew.Fk_Product;
                            booking.ProdCode = productNew.Code;
                            // The end time is reset to the start time, so every moved booking has
                            // zero length when the refresh runs.
                            booking.EndDateTime = booking.StartDateTime;
                        }
                        lblProduct.Text = productNew.Name;
                    }
                }
            }
            // Runs on every edit, with false when the product was unchanged or was not greater
            // than zero.
            await this.RefreshCurrentBooking(changedResource);

        }

        public async Task PokeNewBooking(Poke_New data)
        {
            if (this.InvokeRequired)
            {
                // Same UI-thread hop as EditBooking; the caller's task completes once the new
                // booking is built.
                await (Task)this.Invoke(new Func<Task>(() => PokeNewBooking(data)));
                return;
            }

            // Paired with `SetFormEvents(true)` at the end, so the calendar, product list and
            // resource count are all set while form events are off.
            this.SetFormEvents(false);
            this.CalendarControl.EditValue = this._HireFocusDate = data.FocusDate;
            this._userCode_Editor = data.UserCode;
            // Exactly one product with this id is expected; the message gives the id when that
            // fails.
            var product = this._Products.Where(p => p.Fk_Product == data.Fk_Product).Single($"Could not find product fk_Product={data.Fk_Product}");
            this.SetScreenForProduct(product);
            // Must come after `SetScreenForProduct`, and before the person lookup, which writes
            // into `this._BookingSet`.
            this.CreateBookingHeader();

            if (data.NxID_Person.HasValue())
            {
                // Takes the first search match, or null when the search finds nobody.
                this._BookingSet.Person = (await this._SchedulerAPI.Get_PersonSearch(data.NxID_Person)).FirstOrDefault();
            }

            // Hire modes disable the person and edit tabs and fill the hire grid for the chosen
            // product; no booking is added here.
            if (this._ScreenMode == eScreenMode.Hire || this._ScreenMode == eScreenMode.HireGroup)
            {
                this.PersonTab.Enabled = false;
                this.EditBookingTab.Enabled = false;
                this.TabGroup.SelectedTabPage = this.HireTab;
                this.ProductList.EditValue = product.Fk_Product;
                await this.RefreshHireGrid();
            }
            else
            if (this._ScreenMode == eScreenMode.Appointment || this._ScreenMode == 0)
            {
                // Without a person who has a last name, the user is sent to the person tab and
                // editing stays disabled.
                if (this._BookingSet.Person == null || this._BookingSet.Person.LastName.Empty() == true)
                {
                    this.EditBookingTab.Enabled = false;
                    this.TabGroup.SelectedTabPage = this.PersonTab;
                }
                else
                {
                    this.PersonTab.Enabled = true;
                    this.EditBookingTab.Enabled = true;
                    this.TabGroup.SelectedTabPage = this.EditBookingTab;
                }

                //Add a booking in the product
                var bookingNew = new Booking2
                {
                    Fk_Resource = data.Fk_Resource,
                    Fk_Product = product.Fk_Product,
                    ProdCode = product.Code,
                    Fk_Manager = data.Fk_Manager,
                    StartDateTime = data.StartDateTime,
                    EndDateTime = data.EndDateTime,
                    BookStatusE = 10
                };
                this._BookingSet.Bookings.Add(bookingNew);
                // Pricing is added before `ShowBookingSet`, so the new booking is displayed with
                // its prices.
                await this.AddPricingToBookingSet(this._BookingSet, true);
                await this.ShowBookingSet();
            }
            // The transaction list is cleared for every new booking, in all screen modes.
            this._Transactions = new List<BookTransaction>();
            this.ResourceCount.EditValue = 1;
            this.SetFormEvents(true);
            lblProduct.Text = "New Booking";
            lblDateTime.Text = ".";
        }

        /// <summary>
        /// Model for HireTab Grid
        /// </summary>
        public class HireBooking
        {
            public int BookID { get; set; }
            public int BookStatusE { get; set; }
            public int Adults { get; set; }
            public int Children { get; set; }
            public string ResourceName { get; set; }
            public decimal Price { get; set; }
            public decimal ChildPrice { get; set; }
            public string BookingNxID { get; set; }
            public bool AllowChildren { get; set; }
            public string Summary { get; set; }
            public Item2 AdultItem { get; set; }
        }
    }
}
