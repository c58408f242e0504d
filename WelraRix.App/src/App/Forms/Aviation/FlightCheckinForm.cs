/*
 * Drives a pre-flight check-in screen. The left panel lists bookings for a chosen location, date,
 * selection filter and name search. The centre shows the selected booking's travellers, its
 * add-ons, a manifest list built from them, and its history. Changes to the search box, location,
 * date, selection or refresh button only enable SearchTimer; its tick reloads the list through
 * RefreshBookingList. Selecting a booking fires BookingsBS_CurrentChanged, which loads _Booking
 * and then fills the three binding sources, the person lookups, the manifest and the history, in
 * that order. Save writes travellers and add-ons first, then optionally the manifest, and rebinds
 * everything from the returned booking.
 */
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using WelraRix.App.Forms.Itinerary;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.App.Properties;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using WelraRix.Server.Database;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;
using static WelraRix.Server.Database.BusinessObjects.BookingBO;
using static WelraRix.Server.Database.BusinessObjects.CheckinBO;
using static WelraRix.Server.Database.BusinessObjects.ReservationBO;
using WelraRix.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.App.Forms.Person;
using WelraRix.App.UiControls;
using CheckinBO = WelraRix.Server.Database.BusinessObjects.CheckinBO;

namespace WelraRix.App.Forms.Aviation
{
    using Booking = WelraRix.Server.Database.BusinessObjects.AviationBO.Booking;
    using BookingPerson = WelraRix.Server.Database.BusinessObjects.AviationBO.BookingPerson;
    using ManifestLocation = WelraRix.Server.Database.BusinessObjects.AviationBO.ManifestLocation;
    using ListItem = WelraRix.Server.Database.BusinessObjects.AviationBO.ListItem;
    public partial class FlightCheckinForm : NxForm
    {
        /// <summary>
        /// All four API clients share the session's HttpClientApi.
        /// </summary>
        AviationAPI _AviationAPI = new AviationAPI(App_Session.HttpClientApi);
        CheckinAPI _CheckinAPI = new CheckinAPI(App_Session.HttpClientApi);
        BookingAPI _BookingAPI = new BookingAPI(App_Session.HttpClientApi);
        ReservationAPI _reservationAPI = new ReservationAPI(App_Session.HttpClientApi);

        /// <summary>
        /// Filled by AllPersonsList for the current booking and read by
        /// UpdateBookingPersonFromPersonAsync to copy a signed-agreement id, so the lookup list
        /// must be rebuilt for a booking before people are assigned.
        /// </summary>
        private List<PersonCheckin> _checkedInPeople = new List<PersonCheckin>();
        /// <summary>
        /// Last booking loaded from the server; null until a booking row is selected, and
        /// dereferenced by RefreshDisplay, Save, AllPersonsList, DuplicateButton_Click and
        /// SplitButton_Click.
        /// </summary>
        private Booking _Booking;
        GridHelper_Hyperlink _GridHelper_Hyperlink;
        GridHelper_SaveState _GridHelper_SaveState;
        Defaults _FormDefaults = new Defaults();

        public FlightCheckinForm()
        {
            InitializeComponent();

            // Changing the current booking row is the single entry point for loading a booking's
            // detail.
            BookingsBS.CurrentChanged += BookingsBS_CurrentChanged;
            this.Shown += Form_Shown;
            BookingsGridView.RowCellStyle += BookingsGridView_RowCellStyle;
            // Renders the booking id column as a link; the click itself is handled in
            // BookingsGridView_RowCellClick.
            _GridHelper_Hyperlink = new GridHelper_Hyperlink(BookingsGrid, colFk_TourBooking);

            // The People tab is selected before the page-changed handler is attached, so no
            // history request is made during construction.
            TabsCentre.SelectedTabPage = TabPeople;
            TabsCentre.SelectedPageChanged += TabsCentre_SelectedPageChanged;

            //Panel defaults
            SaveDefaults += CheckinForm_SaveFormPosition;
            SaveDefaults += CheckinForm_SaveFormDefaults;
            RefreshButton.MouseUp += RefreshButton_MouseUp;

            // Keyed on Fk_TourBooking so group expansion and focus can be saved before a list
            // reload and reapplied afterwards by matching ids.
            _GridHelper_SaveState = new GridHelper_SaveState(BookingsGridView, "Fk_TourBooking");
            BookPersonPlacesBS.CurrentChanged += BookPersonPlacesBS_CurrentChanged;
            PersonGrid._Initialise();
        }

        private void CheckinForm_SaveFormDefaults(object sender, EventArgs e)
        {
            App.Session.SaveFormDefaults(_FormDefaults);
        }

        private void CheckinForm_SaveFormPosition(object sender, EventArgs e)
        {
            App.Session.SaveFormPosition(this);
        }

        /// <summary>
        /// A right click opens a checkable menu of ePanelRefreshState with the stored value ticked.
        /// Any other button queues a list reload through the timer instead of reloading directly.
        /// </summary>
        private void RefreshButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var pop = MenuHelper.EnumCheckBoxMenu<ePanelRefreshState>(Menu_Click, (int)_FormDefaults.LeftPanelOpenState);
                pop.ShowPopup(RefreshButton, new Point(0, RefreshButton.Height));
            }
            else
                SearchTimer.Enabled = true; //Just a click so refresh
        }

        private void Menu_Click(object sender, EventArgs e)
        {
            // The menu items carry the enum value in Tag. The choice is saved at once, but
            // RefreshBookingList applies it only on its first load. Nothing in this form sets
            // Initialised back to false, so the choice takes effect on the next open of the form.
            var state = (ePanelRefreshState)((DevExpress.Utils.Menu.DXMenuItem)sender).Tag;
            _FormDefaults.LeftPanelOpenState = state;
            App.Session.SaveFormDefaults(_FormDefaults);
        }

        /// <summary>
        /// Left or Right panel open state for refresh annd change pax
        /// </summary>
        [System.ComponentModel.Description("Search panel default display")]
        public enum ePanelRefreshState
        {
            [System.ComponentModel.Description("Open all checkin times")]
            OpenAll = 0,
            [System.ComponentModel.Description("Collapse all")]
            CloseAll = 1
        }

        /// <summary>
        /// // Form specific settings for Save/Open of settings
        /// </summary>
        public class Defaults
        {
            /// <summary>
            /// Read by RefreshBookingList to expand or collapse the booking groups the first time
            /// the list is filled.
            /// </summary>
            public ePanelRefreshState LeftPanelOpenState { get; set; }
        }


        private async void BookPersonPlacesBS_CurrentChanged(object sender, EventArgs e)
        {
            var bookPerson = BookPersonPlacesBS.Current as BookingPerson;
            // The agreement button needs a linked person; rows whose Fk_Person is zero or below
            // leave it disabled.
            ViewAgreementButton.Enabled = bookPerson != null && bookPerson.Fk_Person > 0;
            if (bookPerson != null)
                await PersonCtrl.LoadPerson(bookPerson.Fk_Person);
        }


        private async void Form_Shown(object sender, EventArgs e)
        {
            // Locations are sorted by contact name before they fill the drop list, with Fk_Contact
            // as the value and LocationName as the text.
            var manifestLocations = (await _AviationAPI.Get_ManifestLocations()).OrderBy(p => p.ContactName).ToList();
            LocationList._SetLookup(manifestLocations, "Fk_Contact", "LocationName");

            // The machine's till name must match a cached Device. Without one, the whole layout is
            // disabled and the method returns before any edit handlers are attached, so the form
            // stays inert.
            var device = App.Cache.DB.Device.Where(p => p.DeviceName == App.Session.SettingsMachine.TillName).FirstOrDefault();
            if (device == null)
            {
                string msg = $"This computer needs to be set up in POS as a valid till to use this screen.{Environment.NewLine}The till name set '{App.Session.SettingsMachine.TillName}' could not be found in the Device list.";
                NxDialogExtra.Critical(this, msg, "Invalid till name");
                LayoutControlRoot.Enabled = false;
                return;
            }
            // The default location is the manifest location whose Fk_Location equals the device's.
            // If none matches, the list is left empty and the search sends location 0.
            var manifestLocation = manifestLocations.Where(p => p.Fk_Location == device.Fk_Location).FirstOrDefault();
            if (manifestLocation != null)
                LocationList.EditValue = manifestLocation.Fk_Contact;

            var enums = await _AviationAPI.Get_Enumerations();
            BookingSelectionRadioGroup.Properties.Items.Clear();
            // The radio items are rebuilt from the server enumeration. Each item's Value holds the
            // ListItem itself, whose Key RefreshBookingList later turns into the selection code.
            enums.BookingSelection.ForEach(p =>
            {
                var radio = new RadioGroupItem
                {
                    Value = p,
                    Description = p.Value
                };
                BookingSelectionRadioGroup.Properties.Items.Add(radio);
            });
            WorkingDate.DateTime = DateTime.Today;

            // Queues the first booking search. The location and date were set before their change
            // handlers are attached below, so setting them did not queue extra searches.
            SearchTimer.Enabled = true;
            GridViewAddons.HiddenEditor += GridView_HiddenEditor;
            PersonGridView.HiddenEditor += GridView_HiddenEditor;
            WorkingDate.EditValueChanged += LocationDate_EditValueChanged;
            LocationList.EditValueChanged += LocationDate_EditValueChanged;

            PersonGridView.CellValueChanged += PersonGridView_CellValueChanged;
            PersonGridView.CustomRowCellEdit += PersonGridView_CustomRowCellEdit;
            GridViewAddons.CellValueChanged += GridViewAddons_CellValueChanged;
            ToolTipController.GetActiveObjectInfo += ToolTipController_GetActiveObjectInfo;
            BookingsGridView.RowCellClick += BookingsGridView_RowCellClick;
            ColAlertTrue.ButtonClick += ColAlert_ButtonClick;

            await PersonCtrl.Initialise();
            _FormDefaults = App.Session.LoadSetting<Defaults>(new Defaults());

            SearchTimer.Interval = 200;
            UiHelper.AddClearButton(TxtSearch);
            UiHelper.AddClearButton(LocationList);
        }


        /// <summary>
        /// Booking rows are BookingSummary objects. Only a click on the id column opens the full
        /// booking screen; clicks elsewhere fall through to normal focus handling.
        /// </summary>
        private void BookingsGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Click screen link
            var booking = (sender as GridView).GetRow(e.RowHandle) as CheckinBO.BookingSummary;
            if (booking != null && e.Column == colFk_TourBooking)
            {
                ShowBookingScreen(booking.Fk_TourBooking);
                return;
            }
        }

        private void ColAlert_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only ColAlertTrue has this handler, so only the icon shown for rows with an alert
            // toggles the side panel's alert view.
            PersonCtrl.ToggleAlertVisibility(!PersonCtrl.ShowingAlertsOnly);
        }

        private void PersonGridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            var bookPerson = (sender as GridView).GetRow(e.RowHandle) as BookingPerson;
            if (bookPerson == null)
                return;

            // The alert column picks its editor per row. Unlinked rows (Fk_Person <= 0) get no
            // editor; linked rows get the alert or no-alert button according to bookPerson.Alert.
            if (e.Column == colAlert)
            {
                if (bookPerson.Fk_Person <= 0)
                {
                    e.RepositoryItem = null;
                    return;
                }

                if (bookPerson.Alert)
                    e.RepositoryItem = ColAlertTrue;
                else
                    e.RepositoryItem = ColAlertFalse;
                return;
            }
        }

        private void ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl == PersonGrid)
            {
                var view = PersonGrid.FocusedView as GridView;
                // Hit-testing the mouse position finds the cell under the pointer, so a tooltip
                // appears only over medical-note cells.
                GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);
                if (info.InRowCell && info.Column == colMedical)
                {
                    string note = "Medical note: " + view.GetRowCellDisplayText(info.RowHandle, info.Column);
                    // The id combines row handle and column so the controller treats each cell as
                    // a separate object and refreshes the tip when the pointer moves to another
                    // row.
                    string theId = info.RowHandle.ToString() + " - " + info.Column.ToString();
                    e.Info = new ToolTipControlInfo(theId, note);
                }
            }
            // The same lookup is done for guide-note cells in the manifest grid.
            if (e.SelectedControl == BookGuideGrid)
            {
                var view = BookGuideGrid.FocusedView as GridView;
                GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);
                if (info.InRowCell && info.Column == colGuideNote)
                {
                    string note = "Guide note: " + view.GetRowCellDisplayText(info.RowHandle, info.Column);
                    string theId = info.RowHandle.ToString() + " - " + info.Column.ToString();
                    e.Info = new ToolTipControlInfo(theId, note);
                }
            }
        }

        private void GridViewAddons_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var view = sender as GridView;
            var bookAddon = view.GetRow(e.RowHandle) as BookingPerson;
            if (bookAddon == null)
                return;

            // When an add-on row is given a person, it takes the name of the traveller row with
            // the same Fk_Person. If no traveller matches, the old name stays. RefreshGuideList
            // groups rows by that name, so this name decides which traveller the add-on joins.
            if (e.Column == colFk_Person2)
            {
                var found = (BookPersonPlacesBS.DataSource as List<BookingPerson>).Where(p => p.Fk_Person == bookAddon.Fk_Person).FirstOrDefault();
                if (found != null)
                    bookAddon.PersonName = found.PersonName;
                view.RefreshData();
            }
        }

        private async void PersonGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            bool refreshGrids = false;
            var view = sender as GridView;
            var bookPerson = view.GetRow(e.RowHandle) as BookingPerson;
            if (bookPerson == null)
                return;

            // A new person on a traveller row pulls that person's contact, medical, weight and age
            // details from the server before the view redraws.
            if (e.Column == colFk_Person1)
            {
                await UpdateBookingPersonFromPersonAsync(bookPerson.Fk_Person, bookPerson);
                view.RefreshData();
            }
            

            // Note, medical and weight feed the manifest rows, so the manifest is rebuilt. Both
            // dependent grids are then rebound so they show the rebuilt values.
            if (e.Column == colNote || e.Column == colMedical || e.Column == colWeight)
            {
                RefreshGuideList();
                refreshGrids = true;
            }

            if (refreshGrids)
            {
                BookGuideBS.ResetBindings(false);
                BookPersonAddonBS.ResetBindings(false);
            }
        }


        private void BookingsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                var booking = (sender as GridView).GetRow(e.RowHandle) as CheckinBO.BookingSummary;
                if (booking != null)
                {
                    if (e.Column == colFk_TourBooking)
                    {
                        // Green means manifest records already exist. Orange means every traveller
                        // has a weight recorded, with the weight count equal to the person count.
                        // Otherwise the default colour is kept. Only the id cell is coloured.
                        if (booking.TourBookGuideCount > 0)
                            e.Appearance.BackColor = Color.LightGreen;
                        else if (booking.TourBookPersonCount > 0)
                            if (booking.TourBookPersonCount == booking.PersonWeightCount)
                                e.Appearance.BackColor = Color.Orange;
                    }
                }
            }
        }

        private async void LocationDate_EditValueChanged(object sender, EventArgs e)
        {
            // Location and date changes reuse the timer, so a change of either reloads the list on
            // the next tick instead of straight away.
            SearchTimer.Enabled = true;
        }

        /// <summary>
        /// Runs whenever a cell editor closes in the traveller or add-on grid. It refreshes the
        /// add-on name choices, then clears the manifest if any traveller weight is zero or below,
        /// or rebuilds it otherwise. RefreshGuideList alone would leave a stale manifest in place
        /// in that case.
        /// </summary>
        private void GridView_HiddenEditor(object sender, EventArgs e)
        {
            UpdateAddonNameCombo();
            if ((BookPersonPlacesBS.DataSource as List<BookingPerson>).Any(p=>p.Weight <= 0))
                BookGuideBS.Clear();
            else
                RefreshGuideList();

        }

        private async void BookingsBS_CurrentChanged(object sender, EventArgs e)
        {
            var booking = BookingsBS.Current as CheckinBO.BookingSummary;
            if (booking != null)
            {
                using (new HourGlassII())
                {
                    // The server-side expansion runs before the fetch, so the booking read next
                    // already contains its expanded person rows.
                    await _CheckinAPI.Method_ExpandTourBookPerson(booking.Fk_TourBooking);
                    _Booking = await _AviationAPI.Get_Booking(booking.Fk_TourBooking);

                    //Decorate BookPersonRef with "TBP"
                    foreach (var p in _Booking.BookingPersons.Where(p=>p.Places > 0)) 
                    {
                        // References take the form "TBP." plus the row id, e.g. Fk_TourBookPerson
                        // 512 gives "TBP.512". Manifest rows are later matched on this reference.
                        p.BookPersonRef = "TBP." + p.Fk_TourBookPerson.ToString();
                        if (p.Medical._SameTim("none"))
                            p.MedicalSummary = null; //If set to "none" in medical check in form, clear it.

                    }

                    // Resets the side person panel to id 0 so it no longer shows a person from the
                    // previous booking.
                    await PersonCtrl.LoadPerson(0);

                    RefreshDisplay();

                    // This must run before any person is picked on a row, because it also
                    // refreshes _checkedInPeople for this booking.
                    await UpdatePersonNameDropList(); //Will have date selection, so contains only valid people for history

                    RefreshGuideList();
                    await RefreshHistory();
                }
            }
        }

        private async void TabsCentre_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {
            // RefreshHistory does nothing unless the History tab is now the one showing, so
            // switching back to People costs no request.
            await RefreshHistory();
        }

        /// <summary>
        /// Form history grid refresh (only if visible)
        /// </summary>
        /// <returns></returns>
        private async Task RefreshHistory()
        {
            // History is fetched only while its tab is visible and a booking is current. It is
            // reloaded on each call, not cached.
            var booking = BookingsBS.Current as CheckinBO.BookingSummary;
            if (TabsCentre.SelectedTabPage == TabHistory && booking != null)
                GridHistory.DataSource = await _BookingAPI.Get_History(booking.Fk_TourBooking);
        }

        private void RefreshDisplay()
        {
            // Each call builds new lists from _Booking, so edits held in the previous lists are
            // dropped. Rows with Places above zero are travellers. Rows with zero Places and some
            // CertsRequired are add-ons. Any other row is bound to neither grid and so is not part
            // of what Save sends back.
            BookPersonPlacesBS.DataSource = _Booking.BookingPersons.Where(p => p.Places > 0).ToList();
            BookPersonAddonBS.DataSource = _Booking.BookingPersons.Where(p => p.Places == 0 && p.CertsRequired._HasValue()).ToList();
            BookGuideBS.DataSource = _Booking.BookingGuide.OrderBy(p => p.GroupName).ThenBy(p => p.ListOrder).ToList();
            UpdateAddonNameCombo();
            // Splitting needs at least two travellers, since one group must stay on the original
            // booking.
            SplitButton.Enabled = _Booking.BookingPersons.Where(p => p.Places > 0).Count() > 1;
            btnSave.Enabled = true;

            CheckAddOnSinglePerson();
        }

        private void CheckAddOnSinglePerson()
        {
            var people = BookPersonPlacesBS.DataSource as List<BookingPerson>;
            // With exactly one traveller every add-on is assigned to that traveller, so the
            // manifest can group them together without user input. With no traveller list or more
            // than one traveller, nothing changes.
            if (people?.Count == 1)
            {
                var person = people.Single();
                var add = BookPersonAddonBS.DataSource as List<BookingPerson>;
                foreach (var item in add)
                {
                    item.Fk_Person = person.Fk_Person;
                    item.BookPersonRef = person.BookPersonRef;
                    item.PersonName = person.PersonName;
                }
                BookPersonAddonBS.ResetBindings(false);
            }
        }

        private void RefreshGuideList()
        {
            var people = BookPersonPlacesBS.DataSource as List<BookingPerson>;
            var addons = BookPersonAddonBS.DataSource as List<BookingPerson>;
            var all = people.Concat(addons).ToList();
            // Both checks return without touching the current manifest. Every row needs a name,
            // because rows are grouped by name, and every traveller needs a weight above zero.
            if (all.Any(p=>p.PersonName.Empty()))
                return; //Nothing saved yet - can't add guides
            if (people.Any(p => p.Weight <= 0))
                return; //Weight not provided - can't add guides

            people.ForEach(p => p.BookPersonRef = "TBP." + p.Fk_TourBookPerson.ToString());

            // An add-on takes the reference of the traveller with the same name, so its manifest
            // rows match the traveller's on later merges. An add-on with no matching traveller
            // keeps its own reference.
            foreach (var addon in addons)
            {
                var found = people.Where(p => p.PersonName == addon.PersonName).FirstOrDefault();
                if (found != null)
                    addon.BookPersonRef = found.BookPersonRef;
            }

            var bookGuide = new List<BookingGuide>();

            //Group by person name
            foreach (var group in all.GroupBy(p => p.PersonName))
            {
                string guide1 = null;
                string guide2 = null;
                string guide3 = null;
                string extras = null;
                // groupName and bookingPersonRef come from the first row in the group's original
                // order, which may be an add-on. Because add-ons were just given their traveller's
                // reference, either row usually yields the same value.
                string groupName = group.First().PersonName;
                string bookingPersonRef = group.First().BookPersonRef;
                string options = "";
                var optionList = new List<string>();

                BookingGuide bk = null;
                //Just TourBookPerson
                foreach (var tbp in group.OrderBy(p => p.Places).ToList())
                {
                    // Each row's CertsRequired is parsed into a case-insensitive key map. G1, G2
                    // and G3 collect certificates per guide, and E1 and E2 collect extras for the
                    // traveller.
                    var certs = new Dictionary<string, string>(StringEx.ParseCsvToDictionaryStringSting(tbp.CertsRequired, false), StringComparer.OrdinalIgnoreCase);
                    guide1 = StringEx.Append(guide1, ",", certs.ValueOrDefault("G1", ""));
                    guide2 = StringEx.Append(guide2, ",", certs.ValueOrDefault("G2", ""));
                    guide3 = StringEx.Append(guide3, ",", certs.ValueOrDefault("G3", ""));
                    extras = StringEx.Append(extras, ",", certs.ValueOrDefault("E1", ""));
                    extras = StringEx.Append(extras, ",", certs.ValueOrDefault("E2", ""));

                    if (!optionList.Any(p=>p._SameTim(tbp.OptionCode)))
                        optionList.Add(tbp.OptionCode);

                    // Rows are walked in ascending Places order, so add-ons (Places 0) come before
                    // the traveller. The traveller's CertsRequired therefore already includes the
                    // add-ons' E1 and E2 extras when it is captured here.
                    if (tbp.Places > 0)
                    {
                        // options is never changed and stays empty, so the note is just the row's
                        // Note, MedicalSummary and MedicalNote joined with line breaks.
                        string note = StringEx.Append(options, Environment.NewLine, tbp.Note, tbp.MedicalSummary, tbp.MedicalNote);
                        // Traveller rows use ListOrder 2, while the guide rows below use 1, 3 and
                        // 4. Sorting by ListOrder therefore puts Guide 1 above the traveller and
                        // Guides 2 and 3 below.
                        bk = new BookingGuide
                        {
                            GroupName = groupName,
                            BookPersonRef = bookingPersonRef,
                            PersonName = group.Key,
                            ListOrder = 2,
                            DeliveryStatusE = 1,
                            PersonWeight = tbp.Weight,
                            Note = note,
                            IsGuide = false,
                            CertsRequired = extras
                        };
                        bookGuide.Add(bk);
                    }

                }
                if (bk != null) //Apply all options to last traveller only so shows in agent screen only once
                    bk.Options = StringEx.ToCSV(optionList);

                // A guide row is added only when at least one row in the group supplied a
                // certificate for that guide slot.
                if (StringEx.HasValue(guide1))
                    bookGuide.Add(new BookingGuide
                    {
                        GroupName = groupName,
                        BookPersonRef = bookingPersonRef,
                        PersonName = "Guide 1",
                        CertsRequired = guide1,
                        ListOrder = 1,
                        DeliveryStatusE = 1,
                        IsGuide = true
                    });
                if (StringEx.HasValue(guide2))
                    bookGuide.Add(new BookingGuide
                    {
                        GroupName = groupName,
                        BookPersonRef = bookingPersonRef,
                        PersonName = "Guide 2",
                        CertsRequired = guide2,
                        ListOrder = 3,
                        DeliveryStatusE = 1,
                        IsGuide = true
                    });
                if (StringEx.HasValue(guide3))
                    bookGuide.Add(new BookingGuide
                    {
                        GroupName = groupName,
                        BookPersonRef = bookingPersonRef,
                        PersonName = "Guide 3",
                        CertsRequired = guide3,
                        ListOrder = 4,
                        DeliveryStatusE = 1,
                        IsGuide = true
                    });
            }

            //Get existing lines
            var existing = BookGuideBS.DataSource as List<BookingGuide>;
            if (existing == null)
                existing = new List<BookingGuide>();

            //Apply any concurrent DB changes but EXCLUDE any deleted records
            var combined = new List<BookingGuide>();
            foreach(var item in bookGuide)
            {
                // Existing rows are matched by reference and ListOrder. A matched row keeps its
                // own other fields, such as delivery status, and takes the rebuilt certificates,
                // note, weight and options. Rebuilt rows with no match are added new. Existing
                // rows with no rebuilt counterpart are dropped.
                var found = existing.Where(p => p.BookPersonRef._SameTim(item.BookPersonRef) && p.ListOrder == item.ListOrder).FirstOrDefault();
                if (found == null)
                    combined.Add(item);
                else
                {
                    found.CertsRequired = item.CertsRequired;
                    found.Note = item.Note;
                    found.PersonWeight = item.PersonWeight;
                    found.Options = item.Options;
                    combined.Add(found);
                }
            }

            // The final list is sorted by group and then ListOrder, the same order RefreshDisplay
            // uses.
            BookGuideBS.DataSource = combined.OrderBy(p => p.GroupName).ThenBy(p => p.ListOrder).ToList();
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            await Save();
        }

        private bool IsDataValid()
        {
            WeightSettingHelper h = new WeightSettingHelper();
            bool ok = true;

            // The configured weight range is checked first. If it is invalid, no traveller weight
            // is checked and the save is refused with the setting's message.
            if (h.IsRangeValid(out string msg))
            {
                foreach (var item in BookPersonPlacesBS.DataSource as List<BookingPerson>)
                {
                    // Only traveller rows are checked, and only those with a PersonWeight value;
                    // an empty weight passes. The loop stops at the first out-of-range weight. The
                    // manifest rebuild tests the separate Weight property instead.
                    if (item.PersonWeight.HasValue)
                    {
                        if (!h.IsIntInRange(item.PersonWeight.Value))
                        {
                            ok = false;
                            break;
                        }
                    }
                }
                if (!ok)
                {
                    var content = $"One or more weights entered in the \"People\" tab are not in the valid range of {h.WeightRange}.{Environment.NewLine}{Environment.NewLine}<b>No changes have been saved.</b>";
                    NxDialogExtra.Critical(this, content, "Invalid weight(s)");
                }
            }
            else
            {
                string content = $"{msg}.{Environment.NewLine}{Environment.NewLine}<b>No changes have been saved.</b>";
                NxDialogExtra.Critical(this, content, "Invalid Setting");
                ok = false;
            }

            return ok;
        }

        private async Task<bool> Save()
        {
            if (!IsDataValid())
                return false;

            using (new HourGlassII())
            {
                // The side panel's person is saved before the booking, so changes made there are
                // written first.
                await PersonCtrl.SaveCurrent(false);

                var bookingUI = new Booking { 
                    Fk_TourBooking = _Booking.Fk_TourBooking, 
                    BookingPersons = BookPersonPlacesBS.DataSource as List<BookingPerson> };
                // AddRange extends the same list object the traveller binding source holds, so
                // that list briefly contains add-ons as well. RefreshDisplay at the end replaces
                // it with a fresh split.
                bookingUI.BookingPersons.AddRange(BookPersonAddonBS.DataSource as List<BookingPerson>);

                var booking = await _AviationAPI.Put_TourBookPerson(bookingUI);

                // The booking status check runs after the person rows are written, so it sees the
                // saved state.
                await _CheckinAPI.Method_CheckBookingStatus(_Booking.Fk_TourBooking);

                if ((BookGuideBS.DataSource as List<BookingGuide>).Count > 0)
                {
                    // Manifest rows are written only when some exist and the user agrees.
                    // Answering No still returns true, and the manifest shown afterwards is the
                    // server's, so unsaved rebuilt rows are lost.
                    if (NxDialogExtra.YesNo(this, "Save Manifest records?", "Prepare flight", true, null, null, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        var bookingGuide = new Booking { 
                            Fk_TourBooking = _Booking.Fk_TourBooking, 
                            BookingGuide = BookGuideBS.DataSource as List<BookingGuide> };
                        booking = await _AviationAPI.Put_TourBookGuide(bookingGuide);
                    }
                }
                // _Booking becomes whichever booking the last write returned, and every grid is
                // rebound from it.
                _Booking = booking;
                RefreshDisplay();
                return true;
            }
        }


        private async void BuildCheckinButton_Click(object sender, EventArgs e)
        {
            using (new HourGlassII())
            {
                var booking = BookingsBS.Current as CheckinBO.BookingSummary;
                if (booking != null)
                {
                    // Resets the check-in on the server, then reloads, redisplays and rebuilds the
                    // manifest from the reset booking. Nothing is saved first, so unsaved edits on
                    // screen are discarded.
                    await _AviationAPI.Post_ResetCheckin(booking.Fk_TourBooking);
                    _Booking = await _AviationAPI.Get_Booking(booking.Fk_TourBooking);
                    RefreshDisplay();
                    RefreshGuideList();
                }
            }
        }

        private void UpdateAddonNameCombo()
        {
            var list = BookPersonPlacesBS.DataSource as List<BookingPerson>;
            if (list == null)
                return;

            // The add-on name editor is created once and registered with the add-on grid. Later
            // calls only replace its list of traveller names.
            var listBox = colPersonName2.ColumnEdit as RepositoryItemLookUpEdit;
            if (listBox == null)
            {
                listBox = new RepositoryItemLookUpEdit();
                AddonGrid.RepositoryItems.Add(listBox);
                listBox.Name = "colPersonNameEditor";
                colPersonName2.ColumnEdit = listBox;
                listBox.NullText = listBox.NullValuePrompt = ""; //No prompt string
            }
            var data = list.Select(p => p.PersonName).ToList();
            listBox.DataSource = data;
        }

        private async void BookingSelectionRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchTimer.Enabled = true;
        }

        private async Task RefreshBookingList(string nameLike)
        {
            // The current expansion and focus are saved before anything else, including the early
            // return below, so the next successful reload can restore them.
            if (_GridHelper_SaveState.Initialised)
                _GridHelper_SaveState.SaveViewState();

            if (BookingSelectionRadioGroup.Properties.Items.Count < 1)
                return;
            // With no radio item chosen (index -1) the first item is used.
            int selectedIndex = Math.Max(BookingSelectionRadioGroup.SelectedIndex, 0);
            var radio = BookingSelectionRadioGroup.Properties.Items[selectedIndex];
            if (radio != null)
            {
                // With no location selected, the search is sent with location 0.
                int locationContactID = (LocationList._Selected as ManifestLocation)?.Fk_Contact ?? 0;

                var enumSelection = radio.Value as ListItem;
                var bookings = await _CheckinAPI.Get_Bookings(WorkingDate.DateTime.Date, enumSelection.Key._Int(), locationContactID, nameLike);
                BookingsBS.DataSource = bookings.OrderBy(p => p.ProdDateTime).ThenBy(p => p.Fk_TourBooking).ToList();
            }
            // The first fill applies the stored open/closed default. Every later fill restores the
            // view state saved at the top of this method.
            if (!_GridHelper_SaveState.Initialised)
            {
                if (_FormDefaults.LeftPanelOpenState == ePanelRefreshState.OpenAll)
                {
                    BookingsGridView.ExpandAllGroups();
                }
                else if (_FormDefaults.LeftPanelOpenState == ePanelRefreshState.CloseAll)
                {
                    BookingsGridView.CollapseAllGroups();
                }
                _GridHelper_SaveState.Initialised = true;
            }
            else
                _GridHelper_SaveState.RestoreViewState();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A system setting chooses between the itinerary form, which receives the booking id
        /// through a poke object, and the older booking screen, which is opened by key and passed
        /// the id as an array parameter.
        /// </summary>
        private void ShowBookingScreen(int pk_TourBooking)
        {
            //Decide which booking screen to show
            if (App.Session.SettingsIbis.System_UseItineraryScreen)
            {
                //Itinerary screen
                var pokeEditBooking = new ItineraryForm.Poke_EditBooking
                {
                    Fk_TourBooking = pk_TourBooking
                };
                App.Forms.PokeForm(this, eNxForms.Itinerary, pokeEditBooking, null, openIfRequired: true);
            }
            else
            {
                string screenKey = "ibistour.booking";
                object[] param = { pk_TourBooking };
                App.Forms.MdiParent.ShowForm(screenKey, true);
                WelraRix.Components.GUI.FormEx frm = new WelraRix.Components.GUI.FormEx { ScreenKey = screenKey };
                App.Forms.MdiParent.Execute(frm, screenKey, "Array_TourBookID", param);
            }
        }



        private async void DuplicateButton_Click(object sender, EventArgs e)
        {
            // A loaded booking is required. Its changes are saved first, and duplication runs only
            // if that save passes validation. Errors from either call are shown as the innermost
            // exception's message.
            if (_Booking == null || _Booking.Fk_TourBooking == 0)
            {
                NxDialogExtra.Critical(this, "A booking must be selected", "No Booking Selectd");
                return;
            }
            try
            {
                bool ok = await Save(); //Save changes
                if (ok)
                {
                    var booking = await _AviationAPI.Post_BookingDuplicate(_Booking.Fk_TourBooking);
                    NxDialogExtra.Info(this, $"New booking created. BookID:{booking.Fk_TourBooking}", "New booking");

                    // Queues a list reload so the new booking can appear in the left panel.
                    SearchTimer.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, ex.GetBaseException().Message, "Unexpected error");
            }

        }

        private async void SplitButton_Click(object sender, EventArgs e)
        {
            bool ok = await Save(); //Save changes
            if (!ok)
                return;

            // The lists are read after Save because Save rebinds both sources. These are the fresh
            // lists the split dialog marks through each row's Selected flag.
            var leftBPsDs = BookPersonPlacesBS.DataSource as List<BookingPerson>;
            var rightBPsDs = BookPersonAddonBS.DataSource as List<BookingPerson>;
            using (var frm = new popSplitBooking())
            {
                frm.ShowAsDialogue(leftBPsDs);
                if (frm.DialogResult != DialogResult.OK)
                    return;
            }

            using (new HourGlassII())
            {
                var split = new SplitByPerson()
                {
                    Fk_TourBooking = _Booking.Fk_TourBooking,
                    Fk_TourBookPersons = new List<int>()
                };

                // Each selected traveller is sent with every add-on that has the same Fk_Person.
                // E.g. travellers 101 (person 7) and 102 (person 8) plus add-on 201 (person 7):
                // selecting 101 sends 101 and 201.
                foreach (var tbp in leftBPsDs.Where(p => p.Selected))
                {
                    split.Fk_TourBookPersons.Add(tbp.Fk_TourBookPerson);
                    //Is there an addon for this person?
                    foreach (var addon in rightBPsDs.Where(p => p.Fk_Person == tbp.Fk_Person))
                    {
                        split.Fk_TourBookPersons.Add(addon.Fk_TourBookPerson);
                    }
                }

                await _reservationAPI.Post_SplitBookingByPerson(split);
                SearchTimer.Enabled = true;
            }
        }




        private async Task UpdatePersonNameDropList()
        {
            // The traveller person editor is built once, with a plus button that opens the person
            // search. Later calls only refresh its data.
            var left = colFk_Person1.ColumnEdit as RepositoryItemLookUpEdit;
            if (left == null)
            {
                left = new RepositoryItemLookUpEdit();
                PersonGrid.RepositoryItems.Add(left);
                left.Name = "colPersonNameEditor2";
                colFk_Person1.ColumnEdit = left;
                left.NullText = left.NullValuePrompt = ""; //No prompt string
                left.ValueMember = "Fk_Person";
                left.DisplayMember = "FullName";
                left.ShowHeader = false;
                left.Columns.Add(new LookUpColumnInfo("FullName", "", 200));
                left.Columns.Add(new LookUpColumnInfo("PhoneMobile", "", 200));
                left.Columns.Add(new LookUpColumnInfo("EmailAddress", "", 200));
                var button = new EditorButton(ButtonPredefines.Plus) { IsLeft = true };
                button.Click += PersonSearchButton_Click;
                left.Buttons.Add(button);
                left.CloseUp += ListBox_CloseUp;
                left.Validating += ListBox_Validating; //As event 'handler' forces line to be dirty when no combo is changed  
            }
            var data = await AllPersonsList(); //Regathers any concurrent user inserts after first call
            // A blank entry is put first and a remove entry last, both with Fk_Person 0. Choosing
            // either sets the row to 0, which UpdateBookingPersonFromPersonAsync turns into
            // cleared person fields.
            data.Insert(0, new Server.Database.BusinessObjects.CheckinBO.Person { Fk_Person = 0, LastName = "" });
            data.Add(new Server.Database.BusinessObjects.CheckinBO.Person { Fk_Person = 0, LastName = "---- REMOVE ----" });
            left.DataSource = data;
            UiHelper.SizeListBox(left);


            var right = colFk_Person2.ColumnEdit as RepositoryItemLookUpEdit;
            if (right == null)
            {
                right = new RepositoryItemLookUpEdit();
                AddonGrid.RepositoryItems.Add(right);
                right.Name = "colPersonNameEditor";
                right.ValueMember = "Fk_Person";
                right.DisplayMember = "FullName";
                right.ShowHeader = false;
                right.ShowFooter = false;
                colFk_Person2.ColumnEdit = right;
                right.NullText = right.NullValuePrompt = ""; //No prompt string
                right.Columns.Add(new LookUpColumnInfo("FullName", "", 200));
            }
            // The add-on person editor shares the same data list, so add-ons can be given any
            // person known to the booking.
            right.DataSource = data;
            UiHelper.SizeListBox(right);
        }



        private void ListBox_Validating(object sender, CancelEventArgs e)
        {

        }

        private void ListBox_CloseUp(object sender, CloseUpEventArgs e)
        {

        }

        public async Task<List<Server.Database.BusinessObjects.CheckinBO.Person>> AllPersonsList()
        {
            // Refreshes _checkedInPeople as a side effect. The ids are the booking's people united
            // with those already checked in, so duplicates are removed. An unlinked row adds id 0,
            // which still counts towards a non-empty request.
            _checkedInPeople = await _CheckinAPI.Get_Booking_PersonsCheckedin(_Booking.Fk_TourBooking);
            var ids = _Booking.BookingPersons
                .Select(p => p.Fk_Person).ToList()
                .Union(_checkedInPeople.Select(p => p.Fk_Person)).ToList();

            if (ids.Count > 0)
            {
                return await _CheckinAPI.Get_Persons(ids._JoinCSV());
            }

            // An empty list is returned only when there are no ids at all.
            return new List<Server.Database.BusinessObjects.CheckinBO.Person>();
        }

        /// <summary>
        /// Select additional person if not already in grid
        /// </summary>
        private async void PersonSearchButton_Click(object sender, EventArgs e)
        {
            // The chosen person is applied to the focused traveller row. The lookup is then
            // rebuilt so the new person's name can be displayed in that row.
            using (var frm = new AddPersonForm("Select", ""))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(App.Forms.MdiParent);
                if (frm.DialogResult == DialogResult.OK)
                {
                    var gv = (GridView)PersonGrid.DefaultView;

                    var person = gv.GetRow(gv.FocusedRowHandle) as BookingPerson;
                    await UpdateBookingPersonFromPersonAsync(frm.Fk_Person, person);
                    await UpdatePersonNameDropList();
                    gv.RefreshData(); //Fills checkin status  
                }
            }
        }

        private async Task UpdateBookingPersonFromPersonAsync(int fk_Person, BookingPerson bookingPerson)
        {
            Server.Database.BusinessObjects.CheckinBO.Person person = new Server.Database.BusinessObjects.CheckinBO.Person();
            // For id 0 an empty Person is used, so the name trims to empty, the weight becomes 0
            // and the contact and medical fields are cleared.
            if (fk_Person > 0)
                person = await _CheckinAPI.Get_Person(fk_Person.ToString());

            bookingPerson.PersonName = (person.FirstName + " " + person.LastName).Trim();
            bookingPerson.EmailAddress = person.EmailAddress;
            bookingPerson.PhoneNumber = person.PhoneMobile;
            bookingPerson.MedicalNote = person.MedicalNote;
            bookingPerson.MedicalSummary = person.MedicalSummary;
            bookingPerson.Weight = person.Weight ?? 0;
            bookingPerson.Fk_Person = fk_Person;

            // Matches are made only against _checkedInPeople as last loaded by AllPersonsList. A
            // person not in it gets a null signed agreement.
            var checkin = _checkedInPeople.Where(p => p.Fk_Person == fk_Person).FirstOrDefault();

            bookingPerson.Fk_SignedAgreement = checkin?.Fk_SignedAgreement;
            


            // With no birth date and no recent recorded age, Age is left at its previous value.
            if (person.DateOfBirth != null)
                bookingPerson.Age = person.DateOfBirth.Value.Age(); //Savy knowledge - calc age from dob
            else if (person.AgeAt._Contains("|"))
            {
                //No DOB so is entered age value is recent enough to be considered valid
                var recordedDate = person.AgeAt.AgeAt_RecordedDate();
                if (recordedDate.GetValueOrDefault(DateTime.MinValue).MonthsGap(DateTime.Now) <= 1)
                    bookingPerson.Age = person.AgeAt.AgeAt_Age(); //Last recorded age (understanding that the age is a year out from truth)
            }

        }

        private void TxtSearch_EditValueChanged(object sender, EventArgs e)
        {
            SearchTimer.Enabled = true;
        }

        private async void SearchTimer_Tick(object sender, EventArgs e)
        {
            // The timer is switched off before reloading, so each burst of changes causes one
            // reload on the next tick. Enabling it again while it is still running adds no extra
            // reload.
            SearchTimer.Enabled = false;
            using (new HourGlassII())
            {
                await RefreshBookingList(TxtSearch.Text);
            }
        }

        private async void ViewAgreementButton_Click(object sender, EventArgs e)
        {
            // Uses the person currently loaded in the side panel, not the focused grid row;
            // nothing happens when no person is loaded.
            if (PersonCtrl.Fk_Person > 0)
            {
                var poke = new SignedAgreementForm.Poke_Person
                {
                    Fk_Person = PersonCtrl.Fk_Person,
                    Name = PersonCtrl.FullName
                };
                await App.Forms.PokeFormAsync(this,
                    eNxForms.SignedAgreement, poke,
                    null, openIfRequired: true);
            }
        }
    }
}
