/*
 * Merges a departure's metadata into a booking and drives the pickup and dropoff widgets on the
 * itinerary form. InflateBooking fetches the metadata through _BookingAPI and reconciles the
 * booking's items in a mark-and-sweep pass: matched items keep their quantities, new ones are
 * added, unmarked ones are dropped, and price differences are collected for one warning dialog. It
 * then fills the dates, calls ManageCustomPickup, binds the lookups and finally sets
 * _BookingInEditMode. The two EditValueChanged handlers return early until that flag is set. The
 * ellipsis button adds or renames a single custom pickup, which is tagged by LatLong "custom".
 */
using WelraRix.Base.Extensions;
using WelraRix.Base.Helpers;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using static WelraRix.Server.Database.BusinessObjects.BookingBO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Itinerary
{
    using Booking = WelraRix.Server.Database.BusinessObjects.BookingBO.Booking;
    public partial class ItineraryForm : Shell.NxForm
    {
        public ItineraryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Populates booking form widgets with departure details and booking items - 
        /// however already-existing items retain qty and other edits.
        /// </summary>
        async Task<DepartureMeta> InflateBooking(Booking booking = null)
        {
            // The method returns the metadata on success. It returns null when no booking is
            // passed and BsBooking holds none, or when any step throws, in which case a message
            // box shows the error.
            try
            {
                DepartureMeta meta;
                // This stays null unless a price difference is found, and the null check at the
                // end decides whether the warning appears. Appending to a null string with += is
                // valid in C# and simply starts the text.
                string PriceChange = null;
                if (booking == null)
                {
                    booking = BsBooking.DataSource as Booking;
                    if (booking == null)
                        return null;
                }

                DepartureKeyHelper keyHelper = new DepartureKeyHelper(booking.DepartureCode);

                // With no selected account, a null price group is passed to the API.
                var acc = ListAccount._Selected as Account;

                meta = await _BookingAPI.Get_DepartureMeta(booking.DepartureCode,
                    booking.Fk_TourBooking,
                    acc?.PriceGroup);

                //set product is on booking...
                booking.Fk_Product = meta.Fk_Product;

                // The production, start, pickup and dropoff defaults are overwritten only when
                // Fk_TourBooking is 0 and the departure is not TenFour. A TenFour booking keeps
                // its own production date, which stays editable further down.
                if (booking.Fk_TourBooking == 0 && keyHelper.Type != DepartureKeyHelper.DepartureType.TenFour)
                {
                    booking.ProdDateTime = meta.ProdDateTime;
                    booking.StartDateTime = meta.ProdDateTime;
                    booking.PickupLocation = meta.DefaultPickup;
                    booking.DropoffLocation = meta.DefaultDropoff;
                }

                //now mark all existing items for removal...
                #region Check for price changes
                PriceChange = null;
                // This is the mark step: every item is unmarked here, and matched or added items
                // are re-marked, so the RemoveAll below deletes whatever the metadata no longer
                // lists. Only the first booking item matching a code is re-marked, so any
                // duplicates of it are removed.
                booking.Items.ForEach(p => p._Edited = false);
                // Non-addon transport permit items must match on Fk_Manager plus code, and
                // non-addon transport line items on Fk_Resource plus code. Every other item
                // matches on code alone.
                foreach (var bkItem in meta.BookItems)
                {
                    BookItem existingItem = null;
                    //for transport permits, match either resource or manager code...
                    if (keyHelper.Type == DepartureKeyHelper.DepartureType.TransportPermit && bkItem.IsAddon == false)
                        existingItem = booking.Items.Where(p => p.Fk_Manager == bkItem.Fk_Manager && p.Code._Same(bkItem.Code, true)).FirstOrDefault();
                    //for transport lines, match either resource or manager code...
                    else if (keyHelper.Type == DepartureKeyHelper.DepartureType.TransportLine && bkItem.IsAddon == false)
                        existingItem = booking.Items.Where(p => p.Fk_Resource == bkItem.Fk_Resource && p.Code._Same(bkItem.Code, true)).FirstOrDefault();
                    else
                        existingItem = booking.Items.Where(p => p.Code._Same(bkItem.Code, true)).FirstOrDefault();

                    //Not there, so save as new...
                    if (existingItem == null)
                    {
                        // New items are marked so that the sweep keeps them.
                        bkItem._Edited = true;
                        booking.Items.Add(bkItem);
                    }
                    else
                    {
                        //has a price change..
                        if (existingItem.Units > 0 && existingItem.UnitPriceInc != bkItem.UnitPriceInc)
                        {
                            PriceChange += $"'{bkItem.Name}' ({bkItem.Code}) " +
                                $"{existingItem.UnitPriceInc:$0.00} => {bkItem.UnitPriceInc:$0.00} \n";
                            //will force back to departure price on save if make payment is clicked..
                            existingItem.IsPriceEditable = true;
                            existingItem.PlacesPerUnit = bkItem.PlacesPerUnit;
                        }
                        else
                        {
                            // Items with no units, or with an unchanged price, take every value
                            // from the metadata.
                            existingItem.IsPriceEditable = bkItem.IsPriceEditable;
                            existingItem.UnitPriceInc = bkItem.UnitPriceInc;
                            existingItem.PlacesPerUnit = bkItem.PlacesPerUnit;
                            existingItem.MaxAvail = bkItem.MaxAvail;
                        }
                        existingItem._Edited = true;
                    }
                }

                // Special cases for promo, cancel & transport options: these are kept
                // whenever they carry a line total

                var bkiPromotion = booking.Items.Where(p => p.Code._Same(OptionCode_Promotion, true)).FirstOrDefault();
                // The promotion, cancel and transport items survive the sweep when they carry a
                // non-zero line total, even if they matched nothing above. With a zero total and
                // no match, they are removed.
                if (bkiPromotion != null && bkiPromotion.LineTotal != 0)
                    bkiPromotion._Edited = true;
                var bkiCancel = booking.Items.Where(p => p.Code._Same(OptionCode_Cancel, true)).FirstOrDefault();
                if (bkiCancel != null && bkiCancel.LineTotal != 0)
                    bkiCancel._Edited = true;

                var bkiTransport = booking.Items.Where(p => p.Code._Same(OptionCode_Transport, true)).FirstOrDefault();
                if (bkiTransport != null && bkiTransport.LineTotal != 0)
                    bkiTransport._Edited = true;

                //get rid of items no longer needed...
                booking.Items.RemoveAll(p => p._Edited == false);
                #endregion

                // The service dates come from the metadata on every call.
                booking.PriceGroup = meta.PriceGroup;
                booking.PickupServiceDateTime = meta.PickupServiceDateTime;
                booking.DropoffServiceDateTime = meta.DropoffServiceDateTime;

                // The pickup and dropoff times are initialised only when PickupDateTime is earlier
                // than DateTimeEx.MinDateTime. They start from the service dates and are then
                // replaced by the time of the pickup or dropoff whose Name equals the booking's
                // location. For dropoffs, the PickupDatetime field is used.
                if (booking.PickupDateTime < DateTimeEx.MinDateTime)
                {
                    booking.PickupDateTime = meta.PickupServiceDateTime;
                    booking.DropoffDateTime = meta.DropoffServiceDateTime;
                    //set a non-default pickup time...
                    var p = meta.Pickups.Where(x => x.Name == booking.PickupLocation).FirstOrDefault();
                    if (p != null)
                        booking.PickupDateTime = p.PickupDatetime;
                    //set a non-default dropoff time...
                    var d = meta.Dropoffs.Where(x => x.Name == booking.DropoffLocation).FirstOrDefault();
                    if (d != null)
                        booking.DropoffDateTime = d.PickupDatetime;
                }

                // This runs before the lists are bound because it may append a custom pickup to
                // meta.Pickups.
                ManageCustomPickup(booking, meta);

                #region bind pickup/dropoff lists

                //List pickups & dropoffs...
                ListPickups._SetLookup(meta.Pickups, "Name", "Name", "Time");
                // Both lookups use Name as their value, so the EditValue is the location name,
                // which is what the custom-pickup handler assigns. Any change events raised while
                // binding are ignored, because the edit-mode flag is still false.
                ListDropoffs._SetLookup(meta.Dropoffs, "Name", "Name", "Time");

                ListPickups._AddColumn("Time", 50);
                ListDropoffs._AddColumn("Time", 50);
                ListPickups.Properties.ShowHeader = false;
                ListDropoffs.Properties.ShowHeader = false;

                //make prod. date & time editable if T4 departure...
                LayoutProdDate.Enabled = keyHelper.Type == DepartureKeyHelper.DepartureType.TenFour;
                LayoutProdTime.Enabled = keyHelper.Type == DepartureKeyHelper.DepartureType.TenFour;

                // Detail is parsed as a query string, and only positive ids act on it. For a
                // transport line, the first item with that resource, ordered by ManagerName then
                // ListOrder, gets one unit. For a permit, the first item with that manager,
                // ordered by ManagerName then ResourceName, gets one unit.
                if (keyHelper.Detail._HasValue())
                {
                    var nv = HttpUtility.ParseQueryString(keyHelper.Detail);
                    int fk_Resource = nv["Fk_Resource"]._Int();
                    int fk_Manager = nv["Fk_Manager"]._Int();
                    if (keyHelper.Type == DepartureKeyHelper.DepartureType.TransportLine && fk_Resource > 0)
                    {
                        var bkItem = booking.Items.Where(p => p.Fk_Resource == fk_Resource).OrderBy(p => p.ManagerName).ThenBy(p => p.ListOrder).ToList().FirstOrDefault();
                        if (bkItem != null)
                            bkItem.Units = 1;
                    }
                    else if (keyHelper.Type == DepartureKeyHelper.DepartureType.TransportPermit && fk_Manager > 0)
                    {
                        foreach (var bki in booking.Items.OrderBy(p => p.ManagerName).ThenBy(p => p.ResourceName))
                        {
                            if (bki.Fk_Manager == fk_Manager)
                            {
                                bki.Units = 1;
                                break;
                            }
                        }
                    }
                }
                #endregion

                if (PriceChange != null)
                {
                    var priceChangeMessage = "The pricing for this product has changed. Please check the following price changes:\n\n"
                        + PriceChange;
                    NxDialog.Exclamation(this, priceChangeMessage, "Price changes");
                }
                // From here on, pickup and dropoff selections write their times into the bound
                // booking.
                _BookingInEditMode = true;
                return meta;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error loading booking: " + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Allow user to type custom address & custom dep time or hide custom pickups
        /// depending on context
        /// </summary>
        private void ManageCustomPickup(Booking booking, DepartureMeta meta)
        {
            bool isCustom = false;
            //if there was a custom pickup, then include it in the list...
            if (booking != null && booking.PickupLocation._HasValue())
            {
                // A booking pickup that no metadata entry matches under _SameTim is added as an
                // entry tagged "custom", so the lookup can still display the saved location.
                var existing = meta.Pickups.Where(p => p.Name._SameTim(booking.PickupLocation, false)).FirstOrDefault();
                if (existing == null)
                {
                    existing = new PickupDropoff();
                    meta.Pickups.Add(existing);
                    existing.Name = booking.PickupLocation;
                    existing.LatLong = "custom";
                }
            }

            var deptHelper = new DepartureKeyHelper(booking.DepartureCode);

            // The ellipsis button is shown for TenFour departures, or when any pickup is flagged
            // IsCustom.
            isCustom = deptHelper.Type == DepartureKeyHelper.DepartureType.TenFour
                || meta.Pickups.Any(p => p.IsCustom);
            ListPickups.Properties.Buttons.Where(p => p.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis).FirstOrDefault().Visible = isCustom;

            //if this is a T4 departure, allow user to type a custom place..
            layoutPickup.Visibility = LayoutPickupTime.Visibility =
                booking.DropoffLocation._HasValue() || meta.Pickups.Any() || deptHelper.Type == DepartureKeyHelper.DepartureType.TenFour
                       ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                       : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // The dropoff rows are shown when the booking already has a dropoff location or the
            // metadata lists any dropoffs.
            layoutDropoff.Visibility = layoutDropoffTime.Visibility =
                booking.DropoffLocation._HasValue() || meta.Dropoffs.Any()
                       ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                       : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // The pickup time can be typed only for TenFour departures or when custom pickups are
            // allowed.
            LayoutPickupTime.Enabled = deptHelper.Type == DepartureKeyHelper.DepartureType.TenFour || isCustom;

        }

        /// <summary>
        /// Show dialog to allow custom departure
        /// </summary>
        private void ListPickups_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                // The handler does nothing unless the lookup is bound to a List<PickupDropoff>.
                if (!(ListPickups.Properties.DataSource is List<PickupDropoff> pickups))
                    return;
                // At most one custom entry is used. The dialog is prefilled with its name, so
                // entering a new name renames that entry instead of adding a second. A cancelled
                // dialog or a blank text changes nothing.
                var pickup = pickups.Where(p => p.LatLong._Same("custom", true)).FirstOrDefault();
                InputBoxResult addr = InputBox.Show("Enter name of custom pickup", "Set custom pickup", pickup?.Name);
                if (addr.OK && StringEx.HasValue(addr.Text))
                {
                    if (pickup == null)
                    {
                        // The object returned by Add2 is used as the new entry.
                        pickup = pickups.Add2(new PickupDropoff { LatLong = "custom" });
                    }

                    pickup.Name = addr.Text.Trim();
                    ListPickups.Properties.DataSource = pickups;
                    // Selecting the entry by its trimmed name fires ListPickups_EditValueChanged.
                    // Once the booking is in edit mode, that copies the entry's time onto the
                    // booking.
                    ListPickups.EditValue = pickup.Name;
                }
            }
        }

        private void ListPickups_EditValueChanged(object sender, EventArgs e)
        {
            // Changes raised before InflateBooking has finished are ignored.
            if (!_BookingInEditMode)
                return;

            var selPickup = ListPickups._Selected as PickupDropoff;
            var booking = BsBooking.DataSource as Booking;
            if (selPickup != null && booking != null)
            {
                TimePickup.EditValue = selPickup.PickupDatetime;
                // The booking's pickup moment is built with CombineDateTime from
                // PickupServiceDateTime and the selected entry's PickupDatetime. The time editor
                // shows the entry's time.
                booking.PickupDateTime = booking.PickupServiceDateTime.CombineDateTime(selPickup.PickupDatetime);
            }
        }

        private void ListDropoffs_EditValueChanged(object sender, EventArgs e)
        {
            if (!_BookingInEditMode)
                return;
            var sel = ListDropoffs._Selected as PickupDropoff;
            var booking = BsBooking.DataSource as Booking;
            if (sel != null && booking != null)
            {
                TimeDropoff.EditValue = sel.PickupDatetime;
                // The dropoff mirrors the pickup handler, using DropoffServiceDateTime and the
                // selected dropoff's PickupDatetime field.
                booking.DropoffDateTime = booking.DropoffServiceDateTime.CombineDateTime(sel.PickupDatetime);
            }
        }
    }
}
