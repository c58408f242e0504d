/*
 * Drives the availability, booking search and check-in tabs of the departures form. It builds the
 * product lookup, loads departures and charter rows into the availability grid, runs booking
 * searches with a status filter, and fills the check-in service list and its bookings. The
 * operator picked in dlbOperators filters the product list, availability and check-in, and
 * dateAvail sets the start date for every tab. Opening or creating a booking goes either to the
 * itinerary form or to the legacy "ibistour.booking" MDI form, depending on
 * System_UseItineraryScreen. AddToCustomerObj is applied to the next legacy booking only and then
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Extensions;
using System.IO;
using System.Data.Linq;
using DevExpress.XtraGrid.Columns;
using WelraRix.Utility;
using DevExpress.XtraEditors;
using WelraRix.App.Data.Booking;
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.Server.Database;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;
using WelraRix.DTO.System;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WelraRix.App.Data;
using WelraRix.Components.Classes;
using WelraRix.App.Helpers;

namespace WelraRix.App.Forms.Booking
{
    public partial class DeparturesForm : WelraRix.Components.GUI.FormEx
    {
        /// <summary>
        /// Builds the product lookup as (key, text) pairs: a header with an empty key, then one
        /// entry per product group keyed by a CSV of its product codes, then every product keyed by
        /// its own code. For example, products A and B in group "Tours" and C in no group give the
        /// header, ("A,B", "Tours"), the "All products" separator, then A, B and C by name.
        /// </summary>
        private List<KeyValuePair<string, string>> ProductList()
        {
            var lst = new List<KeyValuePair<string, string>>();

            lst.Add(new KeyValuePair<string, string>("", "  --- Product groups---  "));
            List<Product> prodList = null;
            // With no operator chosen, products are those whose account's GkContactCode equals the
            // company code from settings; with an operator, products are matched on that
            // operator's GkContactCode. Only active products are kept in both cases.
            if (this.dlbOperators._Selected == null)
            {
                var db = App.Cache.DB;
                {
                    string companyCode = App.Session.SettingsIbis.Company_CompanyCode;
                    prodList = db.Product
                        .Join(db.Account, prod => prod.Fk_Account, acc => acc.PrimaryKey, (prod, acc) => new { prod, acc })
                        .Where(h => h.acc.GkContactCode == companyCode && h.prod.Active)
                        .Select(prod => prod.prod)
                        .ToList();
                }
            }
            else
            {
                Contact operatorSelected = this.dlbOperators._Selected as Contact;
                string gkContactCode = operatorSelected.GkContactCode;
                prodList = App.Cache.DB.Product.Where(p => p.GkContactCode == gkContactCode && p.Active).ToList();
            }


            //product codes and titles
            foreach (IGrouping<string, Server.Database.Product> grp in from p in prodList group p by p.GroupType2)
            {
                string tagDescription = grp.Key;
                // Products whose GroupType2 fails _HasValue get no group entry and appear only in
                // the all-products section below.
                if (tagDescription._HasValue())
                { //we've got a group
                    string csv = string.Join(",", (from p in grp select p.ProdCode).ToArray());
                    lst.Add(new KeyValuePair<string, string>(csv, tagDescription));
                }
            }

            // The sort runs on display text and includes the header entry as well as the group
            // entries.
            lst = (from x in lst orderby x.Value select x).ToList();


            // The header is always present, so a count above one means at least one group was
            // added; without groups the separator is left out.
            if (lst.Count > 1)
                lst.Add(new KeyValuePair<string, string>("", "  --- All products ---  "));


            //now add all the products
            foreach (Server.Database.Product p in prodList.OrderBy(p => p.ProdName))
            {
                lst.Add(new KeyValuePair<string, string>(p.ProdCode, p.ProdName));
            }

            return lst;
        }

        /// <summary>
        /// Only a click in the Book ID column opens the booking; clicks elsewhere in the search
        /// grid do nothing here.
        /// </summary>
        private async void grdSearch__RowColumnHit(object rowObj, GridHitInfo hitInfo)
        {
            BookingSummaryObj booking = rowObj as BookingSummaryObj;
            if (booking != null)
            {
                if (hitInfo.Column == this.colSearchBookID)
                {
                    await ShowBookingScreen(booking.Pk_TourBooking, booking.ProductType);
                }
            }
        }

        /// <summary>
        /// Any cell click shows the departure's note, but only a click in the available places
        /// column starts a booking.
        /// </summary>
        private void gridEx__RowColumnHit(object rowObj, GridHitInfo hitInfo)
        {
            DepartureObj departure = rowObj as DepartureObj;
            if (departure != null)
            {
                this.lblBuildNote.Text = departure.Note; 
                if (hitInfo.Column == this.colAvailPlaces)
                {
                    CreateBooking(departure);
                }
            }
        }


        /// <summary>
        /// Picks the departure code, confirms past departures, then opens the itinerary screen or
        /// the legacy booking form. The "now" used for the past check is the departure's
        /// LocalDateTime when it has one, otherwise the current time.
        /// </summary>
        private void CreateBooking(DepartureObj departure)
        {
            var dt = departure.LocalDateTime.GetValueOrDefault(DateTime.Now);

            // A charter row has no departure of its own, so a service is created for the product
            // on the date chosen in dateAvail, not on a date taken from the row.
            if (departure.IsCharter)
            {
                //create a related departure for this date
                string newDepartureCode = this.CreateServiceForProduct(departure.ProductCode, this.dateAvail.DateStart);
                if (!newDepartureCode._HasValue()) return; //cancel
                // The row object is changed in place, so the screen opened below receives the
                // newly created departure code.
                departure.DepartureCode = newDepartureCode;
            }
            else
            {
                //check if departure is in the past
                if (departure.ProductDateTime <= dt)
                {
                    if (NxDialogExtra.YesNo(this, "The selected trip has already departed , do you want to continue ?", "Trip has departed") == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            if (App.Session.SettingsIbis.System_UseItineraryScreen)
            {
                //show itinerary screen 
                WelraRix.App.Forms.Itinerary.ItineraryForm.Poke_Departure pObj = new WelraRix.App.Forms.Itinerary.ItineraryForm.Poke_Departure();
                pObj.DepartureKey = departure.DepartureCode;
                App.Forms.PokeForm(this, eNxForms.Itinerary, pObj, null, true, true);
            }
            else
            {
                //show legacy screen
                this.MakeLegacyBooking(departure);
            }
        }



        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.TriggerDelayedRefresh();
        }

        /// <summary>
        /// Loads departures for the selected days into the availability grid. A selected product
        /// entry wins: its key is a group CSV, a single code, or empty for the header rows.
        /// Otherwise an operator's active product codes are joined into a CSV, leaving out charters
        /// unless they are shown. With neither selected, prods stays null.
        /// </summary>
        private void RefreshAvailability()
        {
            string prods = null;
            if (this.dlbAvailProduct._Selected != null)
            {
                prods = ((KeyValuePair<string, string>)this.dlbAvailProduct._Selected).Key;
            }
            else if (this.dlbOperators._Selected != null)
            {
                Contact operatorObj = (Contact)this.dlbOperators._Selected;
                IQueryable<Product> query = App.Cache.DB.Product.Where(p => p.Fk_Contact == operatorObj.PrimaryKey && p.Active);
                if (!this.chkShowCharters.Checked)
                {
                    query = query.Where(p => p.ProdTypeE != (int)Product.eType.Charter);
                }
                prods = StringEx.Join(query.Select(p => p.ProdCode).ToList(), ",", false);
            }


            string sectorFrom = null;
            if (this.dlbSectorFrom._Selected != null)
            {
                sectorFrom = ((KeyValuePair<string, string>)this.dlbSectorFrom._Selected).Key;
            }

            string sectorTo = null;
            if (this.dlbSectorTo._Selected != null)
            {
                sectorTo = ((KeyValuePair<string, string>)this.dlbSectorTo._Selected).Key;
            }

            // The last argument asks the controller to leave charters out whenever the
            // show-charters box is unchecked.
            var departures = this.BookingController.GetAvailability(
                dateAvail.DateStart, (int)txtAvailDays.Value, prods, sectorFrom, sectorTo, !this.chkShowCharters.Checked);


            // Active charter products, for the selected operator if there is one, are appended as
            // dateless rows with PickupDateTime set to DateTime.MaxValue. Clicking them goes
            // through the charter branch of CreateBooking.
            if (this.chkShowCharters.Checked)
            {
                var serviceQuery = App.Cache.DB.Product.Where(p => p.ProdTypeE == (int)Product.eType.Charter && p.Active);
                var operatorObj = (Contact)this.dlbOperators._Selected;
                if (operatorObj != null)
                {
                    serviceQuery = serviceQuery.Where(p => p.GkContactCode == operatorObj.GkContactCode); 
                }
                foreach (Product p in serviceQuery)
                {
                    departures.Add(new DepartureObj
                    {
                        PickupDateTime = DateTime.MaxValue,
                        ProductName = p.ProdName,
                        ProductCode = p.ProdCode,
                        IsCharter = true,
                        Note = p.ProdDescription
                    });
                }
            }

            // The local time column is shown, at position 4, only when at least one departure
            // carries a local time.
            if (departures.Any(p => p.LocalDateTime != null))
            {
                this.colLocalDateTime.Visible = true;
                this.colLocalDateTime.VisibleIndex = 4;
            }
            else
            {
                this.colLocalDateTime.Visible = false;
            }


            // Clearing the grid's sort lets the order of the data source show: date, then time,
            // then product code, then taken places.
            this.gridViewAvail.SortInfo.ClearSorting();
            this.gridAvail.DataSource = departures.OrderBy(d => d.ProdDate).ThenBy(d => d.ProductDateTime).ThenBy(d => d.ProductCode).ThenBy(d => d.TakenPlaces);
            this.ScrollToCurrentDepartureTime(departures);
        }




        /// <summary>
        /// Scrolls to the first departure at or after the current time, searched in the list's own
        /// order. That order is the controller's result plus any appended charters, not the sorted
        /// grid order.
        /// </summary>
        private void ScrollToCurrentDepartureTime(List<DepartureObj> departures)
        {
            DepartureObj nextService = departures.Where(p => p.ProductDateTime >= DateTime.Now).FirstOrDefault();
            if (nextService != null)
                this.gridAvail.ScrollToRowValue(this.gridViewAvail, "ProductDateTime", nextService.ProductDateTime);
        }
        private void ScrollToCurrentSearchTime(List<BookingSummaryObj> data)
        {
            BookingSummaryObj nextService = data.Where(p => p.ProductDateTime >= DateTime.Now).FirstOrDefault();
            if (nextService != null)
                this.grdSearch.ScrollToRowValue(this.gridViewSearch, "ProductDateTime", nextService.ProductDateTime);
        }


        private void calendar_Click(object sender, EventArgs e)
        {
            this.RefreshAvailability();
        }


        /// <summary>
        /// Searches bookings for the date range, agent, product codes and operator, then applies at
        /// most one status filter. The boxes are checked in the order active, cancelled, attention,
        /// outstanding, and the first checked one wins. Finally it binds the rows, shows the place
        /// total and starts TimerGetSummaries.
        /// </summary>
        private async Task DoSearch()
        {
            string agentKey = this.dlbAgentSearch.EditValue as string;
            string prodCodes = this.dlbProductSearch.EditValue as string;
            DateTime start = this.dateAvail.DateStart;

            List<BookingSummaryObj> data = BookingController.BookingSearch(start, (int)txtAvailDays.Value, agentKey, prodCodes, GetSelectedOperatorID());
            if (chkActive.Checked)
            {
                data = data.Where(p => TourBooking.BookStatusE_Active.Contains(p.BookStatusE)).ToList();
            }
            else if (chkCancelled.Checked)
            {
                data = data.Where(p => !TourBooking.BookStatusE_Active.Contains(p.BookStatusE)).ToList();
            }
            else if (chkAttention.Checked)
            {
                data = data.Where(p => p.Attention > 0).ToList();
            }
            else if (chkOutstanding.Checked)
            {
                data = data.Where(p => p.BalanceInc != 0).ToList();
            }

            // The total sums Places over the rows left after the status filter, not over the whole
            // search result.
            this.lblPlaces.Text = StringEx.FormatEx("Total places: {0}", new object[] { data.Sum(p => p.Places) });

            this.bsSearch.DataSource = data;
            this.ScrollToCurrentSearchTime(data);

            // The timer is armed at 100 ms, so its tick runs after the new rows are bound.
            TimerGetSummaries.Interval = 100;
            TimerGetSummaries.Enabled = true;
        }


        private void tabbedControl_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            this.CheckServiceAvailAndRefresh();
        }


        /// <summary>
        /// On the check-in tab the days field is hidden, and the service list is reloaded only when
        /// the date or operator differs from the last load. LastDateSelected and
        /// LastOperatorIDSelected remember that last combination. On every call and on any tab, a
        /// delayed refresh is triggered afterwards.
        /// </summary>
        private void CheckServiceAvailAndRefresh()
        {
            if (this.tabbedControl.SelectedTabPage == this.tabCheckin)
            {
                this.layoutControlItemAvailDays.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // only reload the list if something changed
                int pkOperator = this.GetSelectedOperatorID();
                if (this.dateAvail.DateStart != this.LastDateSelected || this.LastOperatorIDSelected != pkOperator)
                {
                    this.LastDateSelected = this.dateAvail.DateStart;
                    this.LastOperatorIDSelected = pkOperator;
                    this.GetServiceAvail(pkOperator);
                }
            }
            else
            {
                this.layoutControlItemAvailDays.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            this.TriggerDelayedRefresh();
        }


        /// <summary>
        /// Reloads the check-in service lookup for the date and operator; an operatorID of 0 means
        /// no operator is selected. It then tries to reselect pkServiceAvail. If that assignment
        /// throws, the selection is cleared instead. The label reports how many services were
        /// returned.
        /// </summary>
        private void GetServiceAvail(int operatorID, int? pkServiceAvail = null)
        {
            var list = this.BookingController.GetServiceAvailList(dateAvail.DateStart, false, true, operatorID); 
            dlbCheckinService._SetLookup(list, "---    Select a Service    ---");

            try
            {
                dlbCheckinService.EditValue = pkServiceAvail;
            }
            catch (Exception)
            {
                dlbCheckinService.EditValue = null;
            }

            this.lblServicesFound.Text = string.Format("{0} Services found with customers to check-in", list.Count);
        }

        /// <summary>
        /// Passes the key of the currently selected service through the reload, so the same service
        /// stays selected when it is still in the new list.
        /// </summary>
        private void RefreshServiceAvail()
        {
            int? pkServiceAvail = null;

            int pkOperator = this.GetSelectedOperatorID();

            if (this.dlbCheckinService._Selected != null)
            {
                pkServiceAvail = ((KeyValuePair<int, string>)this.dlbCheckinService._Selected).Key;
            }
            this.GetServiceAvail(pkOperator, pkServiceAvail);
        }

        /// <summary>
        /// Returns 0 when no operator is selected; GetServiceAvail and BookingSearch receive that
        /// value.
        /// </summary>
        private int GetSelectedOperatorID()
        {
            Contact obj = (Contact)this.dlbOperators._Selected;
            if (obj == null)
                return 0;
            else
                return obj.ContactID;
        }


        /// <summary>
        /// Clears the check-in grid, reloads the service list while keeping the current selection,
        /// then loads bookings only if a service is still selected. autoPostDebtors is passed on
        /// unchanged to GetCheckinList.
        /// </summary>
        private void RefreshCheckin(bool autoPostDebtors = false)
        {
            // The hourglass lasts only for the using block and ends when the block exits,
            // including on an exception.
            using (new WelraRix.App.Helpers.HourGlassII())
            {
                this.bsCheckin.Clear();

                this.RefreshServiceAvail();

                if (this.dlbCheckinService._Selected != null)
                {
                    int selectedServiceID = ((KeyValuePair<int, string>)this.dlbCheckinService._Selected).Key;

                    var bookingSummaryList = this.BookingController.GetCheckinList(selectedServiceID, autoPostDebtors);

                    // Remaining counts the places of the taken ones still to check in (status
                    // Active); a cancelled booking's places are neither.
                    int? remainingPlaces = bookingSummaryList.Where(p => p.Status == TourBooking.eStatus.Active).Sum(p => p.Places);
                    // For example, a 3-place booking with Status Active and a 2-place booking
                    // whose BookStatusE is in the active set but whose Status is not Active give
                    // "3 remaining of 5".
                    int? takenPlaces = bookingSummaryList.Where(p => TourBooking.BookStatusE_Active.Contains(p.BookStatusE)).Sum(p => p.Places);
                    this.lblCheckinSummary.Text = StringEx.FormatEx("{0} remaining of {1}", new object[] { remainingPlaces, takenPlaces });

                    this.bsCheckin.DataSource = bookingSummaryList;
                }
            }
        }




        /// <summary>
        /// Opens an existing booking along one of three routes: the itinerary form when that
        /// setting is on; otherwise the scheduler in appointment mode for appointment products;
        /// otherwise the legacy form.
        /// </summary>
        private async Task ShowBookingScreen(int pk_TourBooking, WelraRix.Server.Database.Product.eType productType)
        {
            if (App.Session.SettingsIbis.System_UseItineraryScreen)
            {
                //show new booking screen
                WelraRix.App.Forms.Itinerary.ItineraryForm.Poke_EditBooking pObj = new WelraRix.App.Forms.Itinerary.ItineraryForm.Poke_EditBooking();
                pObj.Fk_TourBooking = pk_TourBooking;
                App.Forms.PokeForm(this, eNxForms.Itinerary, pObj, null, true, true);
            }
            else
            {
                if (productType == Product.eType.Appointment)
                {
                    //show new Cabin screen, Appointment mode
                    WelraRix.App.Forms.Scheduler.SchedulerForm.Poke_Open pObj = new WelraRix.App.Forms.Scheduler.SchedulerForm.Poke_Open();
                    pObj.Fk_TourBooking = pk_TourBooking;
                    pObj.ScreenMode = WelraRix.App.Forms.Scheduler.SchedulerForm.eScreenMode.Appointment;
                    await App.Forms.PokeFormAsync(this, eNxForms.Scheduler_Appointment, pObj, null, true, true);
                }
                else
                {
                    //show legacy screen
                    string callbackForm = null;
                    // The legacy form name is CallBackScreen when it holds non-whitespace text,
                    // otherwise "ibistour.booking". The form is shown before the booking key is
                    // sent to it through "Array_TourBookID".
                    if (!string.IsNullOrWhiteSpace(this.CallBackScreen))
                    {
                        callbackForm = this.CallBackScreen;  //use this poke parameter
                    }
                    else
                    {
                        callbackForm = "ibistour.booking";
                    }
                    object[] pokeArray = new object[] { pk_TourBooking };
                    App.Forms.MdiParent.ShowForm(callbackForm, true, false);
                    App.Forms.MdiParent.Execute(this, callbackForm, "Array_TourBookID", pokeArray);
                }
            }
        }




        /// <summary>
        /// Collects the booking key of each selected search row into one poke object and opens the
        /// POS form with all of them.
        /// </summary>
        private void btnToPos_Click(object sender, EventArgs e)
        {
            var pObj = new WelraRix.App.Forms.Pos.PosForm.Poke_Bookings();
            foreach (int i in this.gridViewSearch.GetSelectedRows())
            {
                var booking = this.gridViewSearch.GetRow(i) as BookingSummaryObj;
                pObj.PK_TourBookings.Add(booking.Pk_TourBooking);
            }

            App.Forms.PokeForm(this, eNxForms.NxPos, pObj, null, true, true);
        }

        /// <summary>
        /// Rows that need attention are drawn in orange-red. Every other cell is set back to black,
        /// because appearance settings can otherwise carry over between cells.
        /// </summary>
        private void gridViewSearch_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            var row = this.gridViewSearch.GetRow(e.RowHandle) as BookingSummaryObj;
            if (row != null && row.Attention > 0)
            {
                e.Appearance.ForeColor = System.Drawing.Color.OrangeRed;
            }
            else
            {
                e.Appearance.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Shows the summary text of the current check-in row, or an empty label when no row is
        /// current.
        /// </summary>
        private void bsCheckin_CurrentChanged(object sender, EventArgs e)
        {
            BookingSummaryObj obj = this.bsCheckin.Current as BookingSummaryObj;
            this.lblBookingSummary.Text = obj == null ? "" : obj.BookingSummary;
        }

        private void chkActive_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves the start date back one day and refreshes after a 500 ms delay rather than at
        /// once.
        /// </summary>
        private void btnAvailBack_Click(object sender, EventArgs e)
        {
            this.dateAvail.EditValue = dateAvail.DateStart.AddDays(-1);
            TriggerDelayedRefresh(delayMS: 500);
        }

        /// <summary>
        /// Moves the start date forward one day, with the same 500 ms delayed refresh as the back
        /// button.
        /// </summary>
        private void btnAvailForward_Click(object sender, EventArgs e)
        {
            this.dateAvail.EditValue = dateAvail.DateStart.AddDays(1);
            TriggerDelayedRefresh(delayMS: 500);
        }

        /// <summary>
        /// Requests legacy availability detail for the departure, with both sector codes empty. It
        /// writes the first returned table to XML with its schema, opens the legacy booking form
        /// and sends the XML through "NewBooking". If a customer is pending, it is set by id when
        /// Pk_Customer is positive and by customer code otherwise.
        /// </summary>
        private void MakeLegacyBooking(DepartureObj departure)
        {
            LegacyAvailDetailDTO dto = new LegacyAvailDetailDTO();
            // PopulateAppDTO fills the request's common application fields from the cache before
            // the departure-specific values are set.
            App.Cache.PopulateAppDTO(dto);
            dto.DepartureCode = departure.DepartureCode;
            dto.gkSectorCodeStart = "";
            dto.gkSectorCodeEnd = "";
            dto = (LegacyAvailDetailDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_GetLegacyAvailDetail).ResponseDTO;

            StringWriter stringWriter = new StringWriter();
            var tblBooking = dto.Dataset.Tables[0];
            tblBooking.WriteXml(stringWriter, System.Data.XmlWriteMode.WriteSchema);
            string xml = stringWriter.ToString();

            var formname = "ibistour.booking";
            App.Forms.MdiParent.ShowForm(formname, true, false);
            App.Forms.MdiParent.Execute(this, formname, "NewBooking", xml);
            if (AddToCustomerObj != null)
            {
                if (AddToCustomerObj.Pk_Customer > 0)
                {
                    object[] pokeArray = new object[] { AddToCustomerObj.Pk_Customer };
                    App.Forms.MdiParent.Execute(this, formname, "SetCustomerCodeById", pokeArray);
                }
                else
                {
                    object[] pokeArray = new object[] { AddToCustomerObj.GkCustomerCode };
                    App.Forms.MdiParent.Execute(this, formname, "SetCustomerCode", pokeArray);
                }
            }
            // Clearing the pending customer here means it is attached to this one legacy booking
            // only.
            AddToCustomerObj = null;
        }


    }
}
