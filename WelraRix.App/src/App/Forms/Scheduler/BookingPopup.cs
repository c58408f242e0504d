/*
 * Runs a modal dialog for creating or editing one scheduler booking. The caller constructs it,
 * awaits EditBooking or NewBooking to load a BookingDataset from SchedulerAPI into the controls,
 * then shows it with ShowAsDialogue. The form's shared state is the _bookingData field and the
 * List<BookingItem> bound to gridPricing: LoadPricing merges server prices into that list,
 * RefreshBalance totals it against the booking's transactions, and SaveBooking copies control
 * values back, posts the dataset and replaces _bookingData with the server's copy. A
 * customer-search tab picks an existing customer, and a Functions drop-down runs follow-up actions
 * that mostly reload and redraw the booking. Most control events are wired only at the end of
 * loading, through SetFormEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.Communication.UrlTemplates;
using WelraRix.App.App_API;
using WelraRix.App.App_API.General;
using WelraRix.App.App_API.Scheduler;
using WelraRix.App.Forms;
using WelraRix.App.Forms.Booking;
using static WelraRix.App.Forms.Booking.DeparturesForm;
using WelraRix.App.Forms.Customer;
using WelraRix.App.Forms.Pos;
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.DTO.System;
using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;
using BookingMeta = WelraRix.Server.Database.BusinessObjects.BookingBO.BookingMeta;
using Account = WelraRix.Server.Database.BusinessObjects.BookingBO.Account;
using eSaleType = WelraRix.Server.Database.TourBooking.eSaleType;
using eBookStatus = WelraRix.Server.Database.TourBooking.eStatus;

namespace WelraRix.App.Forms.Scheduler {
    using Membership = WelraRix.Server.Database.BusinessObjects.SchedulerBO.Membership;
    /// <summary>
    /// Both load methods must be awaited before the dialog is shown. Nearly every handler
    /// dereferences _bookingData and _product, which stay null until one of them runs.
    /// </summary>
    public class BookingPopup : WelraRix.Components.GUI.FormEx {

        /// <summary>
        /// Actions offered by the Functions drop-down. CreateFunctionsMenu stores each value in its
        /// menu item's Tag, and FunctionsMenu_Click switches on that Tag. A new value needs a
        /// matching case there, or clicking it does nothing.
        /// </summary>
        public enum eFunctionsMenu {
            [System.ComponentModel.Description("Apply promotion")]
            ApplyPromotion,
            [System.ComponentModel.Description("Send confirmation email")]
            SendEmail,
            [System.ComponentModel.Description("Cancel")]
            Cancel,
            [System.ComponentModel.Description("Post to invoice")]
            PostToInvoice,
            [System.ComponentModel.Description("Clear/reverse invoice postings")]
            ClearPostings,
            [System.ComponentModel.Description("Credit card store")]
            CreditCardStore,
            [System.ComponentModel.Description("Add reservation to this customer")]
            AddReservation
        }


        #region Private vars
        /// <summary>
        /// Lookup lists (accounts, marketing regions, extra info) and default account fetched once
        /// per load. LoadLists binds from it, and NewBooking and LstAccount_EditValueChanged search
        /// its Accounts.
        /// </summary>
        private BookingMeta _bookingMeta = null;
        /// <summary>
        /// The booking being edited, with its customer, items and transactions. It is replaced
        /// wholesale after a save, cancel, posting, promotion or postings clear, and
        /// ShowBookingDataset must be called afterwards to put the new copy on screen.
        /// </summary>
        private BookingDataset _bookingData = null;
        private SchedulerAPI _SchedulerApi = new SchedulerAPI();
        private GeneralAPI _apiGeneral = new GeneralAPI();

        /// <summary>
        /// Product supplied by the caller. LoadPricing reads its Code and ShowBookingDataset reads
        /// its Name, so it must be set before either runs.
        /// </summary>
        private Product _product = null;
        /// <summary>
        /// Resource and manager are used only to add their names to the date/time caption. Either
        /// may be null when no match is found, and then the name is left off.
        /// </summary>
        private Resource _resource = null;
        private Manager _manager = null;
        /// <summary>
        /// Passed to the server as the dataset's UserCode on every save.
        /// </summary>
        private string _userCode_Editor = "";
        #endregion

        #region **** CONSTRUCTION ****

        /// <summary>
        /// Only the editor-display, key-up and menu handlers are attached here. The account,
        /// customer-grid, search and Functions-button handlers wait for SetFormEvents(true), so
        /// filling the controls during loading does not trigger them.
        /// </summary>
        public BookingPopup() {
            InitializeComponent();
            this.Shown += BookingPopup_Shown;

            CustomerEnabled = true;

            // Both drop-downs are filled from enum values. ShowBookingDataset later selects
            // entries by the integer SaleTypeE and BookStatusE, and SaveBooking reads them back
            // through _Int.
            lstSaleType._SetFromEnum<eSaleType>(true);
            StatusDropList._SetFromEnum<eBookStatus>(true);

            CustomerLayoutControlItem.Text = "Customer{/}note"._FormatEx();
            BookNoteLayoutControlItem.Text = "Booking{/}note"._FormatEx();

            gridPricing.KeyUp += GridPricing_KeyUp;

            CreateFunctionsMenu();
            gridViewItems.ShowingEditor += GridViewItems_ShowingEditor;
        }

        /// <summary>
        /// Blocks in-grid editing of the price cell on any BookingItem whose IsPriceEditable is
        /// false. Units and the other editable columns stay open on every row.
        /// </summary>
        private void GridViewItems_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) {
            var v = sender as GridView;
            if (v.FocusedColumn.FieldName == "UnitPriceInc") {
                int rh = v.FocusedRowHandle;
                var row = v.GetRow(rh) as BookingItem;
                if (!row.IsPriceEditable) {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Recomputes the balance after every key release in the pricing grid, so the label follows
        /// typed unit or price changes without waiting for a save.
        /// </summary>
        private void GridPricing_KeyUp(object sender, KeyEventArgs e) {
            RefreshBalance();
        }

        /// <summary>
        /// When true, the customer fields are editable and SaveBooking sends them as the booking's
        /// Customer. When false, SaveBooking sends a null Customer and the booking points only at
        /// NxID_Customer set by SetSelectedPerson. The label text reflects the mode.
        /// </summary>
        private bool CustomerEnabled {
            get { return layoutGroup_Customer.Enabled; }
            set {
                layoutGroup_Customer.Enabled = value;
                lblCustomer.Text = (value ? "New Customer" : "Existing Customer");
            }
        }

        #endregion

        #region **** PUBLIC METHODS ****

        public string _nxID_Person { get; private set; }

        /// <summary>
        /// Reads from the current _bookingData, so after a successful save it returns the id the
        /// server assigned.
        /// </summary>
        public int BookID { get { return _bookingData.Booking.Fk_Booking; } }

        /// <summary>
        /// Opens the form modally, centred on App.Forms.MdiParent. Control returns to the caller
        /// when a handler sets DialogResult or the form is closed.
        /// </summary>
        public void ShowAsDialogue() {
            StartPosition = FormStartPosition.CenterParent;
            ShowDialog(App.Forms.MdiParent);
        }

        /// <summary>
        /// Loads an existing booking for editing, forcing its product to the one passed in. If the
        /// stored product differs, productChanged makes LoadPricing overwrite price and places on
        /// existing rows instead of keeping the saved ones. The order matters: LoadLists binds the
        /// lookups before ShowBookingDataset selects values in them, ShowBookingDataset binds the
        /// item list before LoadPricing casts and merges into it, and events are wired last.
        /// </summary>
        public async Task EditBooking(int fk_Booking, Product product, string userCode) {
            _product = product;
            _userCode_Editor = userCode;

            // Load things
            _bookingMeta = await _SchedulerApi.Get_Booking_Meta();
            // Product, manager and resource are resolved after this fetch because the manager and
            // resource lookups match on the booking's stored Fk_SysUser and Fk_Resource.
            _bookingData = await _SchedulerApi.Get_Booking_Dataset(fk_Booking);
            bool productChanged = _bookingData.Booking.Fk_Product != product.Fk_Product;
            _bookingData.Booking.Fk_Product = product.Fk_Product;
            var managers = await _SchedulerApi.Get_Managers();
            var resources = await _SchedulerApi.Get_Resources();
            _manager = managers.Where(p => p.Fk_SysUser == _bookingData.Booking.Fk_SysUser).FirstOrDefault();
            _resource = resources.Where(p => p.Fk_Resource == _bookingData.Booking.Fk_Resource).FirstOrDefault();

            // Show it
            LoadLists();
            ShowBookingDataset();
            await LoadPricing(_bookingData.Booking.Fk_Account, productChanged);
            CustomerEnabled = false;
            tabbedControlGroup.SelectedTabPage = tabEditBooking;
            SetFormEvents(true);

            // History is fetched separately and is not reloaded by the later refresh actions.
            this.gridHistory.DataSource = await _apiGeneral.Get_BookingHistory(fk_Booking);


            RefreshBalance();
        }

        /// <summary>
        /// Builds a fresh booking with a new NxID and Active status from the slot data, defaulting
        /// its account to the meta default. If that default account is found in the account list,
        /// the sale type is derived from the account's type. A null manager or resource leaves the
        /// matching foreign key at its default.
        /// </summary>
        public async Task NewBooking(NewBookingData newBookingData, string nxPersonID, string userCode) {
            _product = newBookingData.Product;
            _userCode_Editor = userCode;

            // Load things
            _bookingMeta = await _SchedulerApi.Get_Booking_Meta();
            _bookingData = new BookingDataset();
            _bookingData.Booking = new SchedulerBooking() { NxID = App.NewNxID(), Status = eBookStatus.Active };

            _bookingData.Booking.Fk_Product = _product.Fk_Product;
            _bookingData.Booking.StartDateTime = newBookingData.StartDateTime;
            _bookingData.Booking.EndDateTime = newBookingData.EndDateTime;
            _resource = newBookingData.Resource;

            _manager = newBookingData.Manager;
            if (newBookingData.Manager != null) {
                _bookingData.Booking.Fk_SysUser = newBookingData.Manager.Fk_SysUser;
            }
            if (newBookingData.Resource != null) {
                _bookingData.Booking.Fk_Resource = newBookingData.Resource.Fk_Resource;
            }

            _bookingData.Booking.Fk_Account = _bookingMeta.Defaults.Fk_Account;
            var account = _bookingMeta.Accounts.Where(p => p.Fk_Account == _bookingMeta.Defaults.Fk_Account).SingleOrDefault();
            if (account != null) {
                _bookingData.Booking.SaleType = SaleTypeFromAccountType(account.AccountSaleType);
            }

            // Show it
            LoadLists();
            ShowBookingDataset();
            await LoadPricing(_bookingData.Booking.Fk_Account);

            // If we have an current person, see if it's an existing customer
            bool personSet = false;
            // A person id with exactly one search match selects that customer and jumps straight
            // to the booking tab. Zero or several matches leave the results in the search grid,
            // and the search tab is shown.
            if (nxPersonID.HasValue()) {
                var people = await _SchedulerApi.Get_PersonSearch(nxPersonID);
                if (people.Count == 1) {
                    SetSelectedPerson(people[0]);
                    tabbedControlGroup.SelectedTabPage = tabEditBooking;
                    personSet = true;
                } else {
                    CustomersGrid.DataSource = people;
                }
            }

            if (!personSet) {
                tabbedControlGroup.SelectedTabPage = tabCustomerSearch;
                txtSearch.Focus();
            }

            SetFormEvents(true);
            RefreshBalance();
        }

        /// <summary>
        /// NewBooking also focuses the search box, and this repeats the focus once the form is
        /// visible, but only while the search tab is still selected.
        /// </summary>
        private void BookingPopup_Shown(object sender, EventArgs e) {
            // If we're in customer search mode, give focus to the search box
            if (tabbedControlGroup.SelectedTabPage == tabCustomerSearch) {
                txtSearch.Focus();
            }
        }
        #endregion

        #region **** PRIVATE METHODS ****

        /// <summary>
        /// Needs passing validation and at least one active cancel reason from the cache, listed
        /// alphabetically. With no reasons, nothing is cancelled. The booking is replaced by the
        /// server's copy only when the reason form returns an id above zero, which closing it
        /// without a choice does not.
        /// </summary>
        private async Task CancelBooking() {
            if (!dxValidationProvider1.Validate()) return;
            int bookID = _bookingData.Booking.Fk_Booking;
            var reasons = App.Cache.DB.CancelReason.Where(p => p.Active).OrderBy(p => p.Reason).ToList();
            if (reasons.Count > 0) {
                using (var frm = new WelraRix.App.Forms.Booking.popCancellationReason(reasons)) {
                    frm.ShowAsDialogue();
                    if (frm.Pk_CancelReason > 0) {
                        _bookingData = await _SchedulerApi.Put_BookingCancelled(bookID, frm.Pk_CancelReason);
                        ShowBookingDataset();
                    }
                }
            }

            RefreshBalance();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            // In BookingPopup when the user clicks on Close button
            this.DialogResult = DialogResult.Cancel; // This will close the modal with the DialogResult as Cancel
        }

        /// <summary>
        /// Toggles between editing the customer fields and keeping them locked. No data is changed
        /// until SaveBooking runs.
        /// </summary>
        private void btnEditCustomer_Click(object sender, EventArgs e) {
            CustomerEnabled = !CustomerEnabled;
        }

        /// <summary>
        /// Clears both person and customer ids as well as the visible fields. The next save then
        /// sends the typed details as a Customer with no existing ids.
        /// </summary>
        private void btnNewCustomer_Click(object sender, EventArgs e) {
            _bookingData.Booking.NxID_Person = "";
            _bookingData.Booking.NxID_Customer = "";
            this.TxtFirstName.EditValue = "";
            this.TxtLastName.EditValue = "";
            this.TxtPhone.EditValue = "";
            this.TxtEmail.EditValue = "";
            this.txtCustomerNote.EditValue = "";
            CustomerEnabled = true;
            tabbedControlGroup.SelectedTabPage = tabEditBooking;
        }

        /// <summary>
        /// Closes with OK only when SaveBooking returns a positive id. A zero return, meaning the
        /// user declined the no-cleaning retry, keeps the form open. An ApiException opens
        /// TimeManagerResourcePopup on the booking and then rebuilds the caption, so a manager or
        /// resource changed there shows up. Other exceptions only show a message. The ApiException
        /// catch must stay above the general one.
        /// </summary>
        private async void btnSaveClose_Click(object sender, EventArgs e) {
            if (!dxValidationProvider1.Validate()) {
                return;
            }

            try {
                var id = await SaveBooking();
                if (id > 0) {
                    this.DialogResult = DialogResult.OK;
                }
            } catch (ApiException ax) {
                using (var frm = new TimeManagerResourcePopup(_bookingData.Booking)) {
                    frm.Caption = "Problem saving booking: " + ax.Message;
                    frm.ShowAsDialogue();
                }
                await UpdateFormCaption();

            } catch (Exception ex) {
                NxDialogExtra.Critical(this, "Problem saving booking: " + ex.Message, "Problem saving booking");
            }
 
        }

        /// <summary>
        /// Re-resolves manager and resource from the booking's current keys against fresh lists,
        /// then rewrites only the date/time label. The format shows the long start date, start time
        /// and end time, followed by any manager and resource names, each preceded by six spaces.
        /// </summary>
        public async Task UpdateFormCaption() {
            var managers = await _SchedulerApi.Get_Managers();
            var resources = await _SchedulerApi.Get_Resources();
            _manager = managers.Where(p => p.Fk_SysUser == _bookingData.Booking.Fk_SysUser).FirstOrDefault();
            _resource = resources.Where(p => p.Fk_Resource == _bookingData.Booking.Fk_Resource).FirstOrDefault();
            string txtDateTime = "{0:dddd d MMMM yyyy} {0:t} -> {1:t}"._FormatEx(_bookingData.Booking.StartDateTime, _bookingData.Booking.EndDateTime);
            if (_manager != null) {
                txtDateTime += "      " + _manager.Name;
            }
            if (_resource != null) {
                txtDateTime += "      " + _resource.Name;
            }

            lblDateTime.Text = txtDateTime;
        }


        /// <summary>
        /// Saves without closing. The returned id is not used; the refreshed grid and balance come
        /// from SaveBooking itself.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e) {
            if (!dxValidationProvider1.Validate()) {
                return;
            }

            try {
                var id = await SaveBooking();
            } catch (Exception ex) {
                NxDialogExtra.Critical(this, "Problem saving booking: " + ex.Message, "Problem saving booking");
            }
        }

        private async Task DoPersonSearch(string txt) {
            CustomersGrid.DataSource = await _SchedulerApi.Get_PersonSearch(txt);
        }

        /// <summary>
        /// Fired as the hover in GridViewCustomers_MouseMove moves focus. It rebuilds the detail
        /// grid with one category row plus four value rows for each membership of the focused
        /// customer, so two memberships give ten rows. Clearing first also removes the placeholder
        /// row added by the designer.
        /// </summary>
        private async void CustomersGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            var row = CustomersGridView.GetFocusedRow();
            var person = row as WelraRix.Server.Database.BusinessObjects.SchedulerBO.Customer;
            if (person != null) {
                List<Membership> items = await _SchedulerApi.Get_Memberships(person.Fk_Customer);
                DetailVGrid.Rows.Clear();
                foreach (var m in items) {
                    DevExpress.XtraVerticalGrid.Rows.CategoryRow loyaltyRow = new DevExpress.XtraVerticalGrid.Rows.CategoryRow(m.LoyaltyName);
                    loyaltyRow.OptionsRow.AllowFocus = false;
                    DetailVGrid.Rows.Add(loyaltyRow);
                    DetailVGrid.Rows.Add(CreateRow("Card number", m.CardNumber));
                    DetailVGrid.Rows.Add(CreateRow("Issue date", m.IssueDate, true));
                    DetailVGrid.Rows.Add(CreateRow("Expiry date", m.ExpiryDate, true));
                    DetailVGrid.Rows.Add(CreateRow("Last changed", m.LastChanged, true));
                }
            }
        }

        /// <summary>
        /// Builds one caption/value row. Only when asDate is true is the value shown as a date, in
        /// the pattern ddd d MMM yyyy.
        /// </summary>
        private DevExpress.XtraVerticalGrid.Rows.EditorRow CreateRow(string caption, object value, bool asDate = false) {
            var row = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            row.Properties.Caption = caption;
            row.Properties.Value = value;
            if (asDate == true) {
                row.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
                row.Properties.Format.FormatString = "ddd d MMM yyyy";
            }
            return row;
        }
        /// <summary>
        /// A click picks a customer only when it lands inside a first-name cell, the column drawn
        /// underlined. It uses the focused row rather than the hit row; MouseMove keeps the two the
        /// same by moving focus under the cursor.
        /// </summary>
        private void GridViewCustomers_MouseDown(object sender, MouseEventArgs e) {
            var v = sender as GridView;
            var hitInfo = v.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            var person = CustomersGridView.GetFocusedRow() as WelraRix.Server.Database.BusinessObjects.SchedulerBO.Customer;
            if (person != null) {
                if (hitInfo.Column == colFirstName && hitInfo.InRowCell) {
                    SetSelectedPerson(person);
                    tabbedControlGroup.SelectedTabPage = tabEditBooking;
                }
            }
        }

        /// <summary>
        /// Copies the chosen customer into the locked customer fields and links the booking through
        /// NxID_Customer. NxID_Person is left as it was.
        /// </summary>
        private void SetSelectedPerson(WelraRix.Server.Database.BusinessObjects.SchedulerBO.Customer customer) {
            TxtFirstName.EditValue = customer.FirstName;
            TxtLastName.EditValue = customer.LastName;
            TxtPhone.EditValue = customer.PhoneNumber;
            TxtEmail.EditValue = customer.EmailAddress;
            txtCustomerNote.EditValue = customer.Note;
            lstMarketingRegion.EditValue = customer.MarketingRegion;
            this.CustomerEnabled = false;
            _bookingData.Booking.NxID_Customer = customer.NxID;
        }
        

        /// <summary>
        /// Hover-tracking: focusing the row under the cursor makes the membership panel follow the
        /// mouse.
        /// </summary>
        private void GridViewCustomers_MouseMove(object sender, MouseEventArgs e) {
            GridView v = sender as GridView;
            var hitInfo = v.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            if (hitInfo.InRowCell) {
                v.FocusedRowHandle = hitInfo.RowHandle;
            }
        }

        /// <summary>
        /// AccountList is keyed by Fk_Account with a "[Default]" entry. The two others are keyed by
        /// Name, matching the text that SaveBooking stores.
        /// </summary>
        private void LoadLists() {
            AccountList._SetLookup(_bookingMeta.Accounts, "Fk_Account", "Name", "[Default]");
            lstMarketingRegion._SetLookup(_bookingMeta.MarketingRegions, "Name", "Name");
            lstExtraInfo._SetLookup(_bookingMeta.ExtraInfo, "Name", "Name");
        }

        /// <summary>
        /// Merges the server price list into the grid's existing rows by OptionCode. Matched rows
        /// always take the new description, and take price and places only when productChanged is
        /// true, so units the user entered are never touched. Unmatched options are appended. If no
        /// row then has units, the lowest-ListOrder row with places gets one unit. Example: rows
        /// A(ListOrder 2, places 1) and B(ListOrder 1, places 0), all zero units, gives A Units =
        /// 1.
        /// </summary>
        private async Task LoadPricing(int fk_Account, bool productChanged = false) {
            // Reload the pricing in case it has changed for the promo template chosen.
            var items = await _SchedulerApi.Get_Pricing(_product.Code, _bookingData.Booking.StartDateTime, fk_Account);

            // Stick it in the grid
            var gridItems = (List<BookingItem>)gridPricing.DataSource;
            
            foreach (var itm in items.OrderBy(p => p.ListOrder)) {
                var row = gridItems.Where(p => p.OptionCode._Same(itm.OptionCode)).FirstOrDefault();
                if (row != null) {
                    row.Description = itm.Description;
                    // Update changes to the promotion (eg discounted price and decreased places)
                    // but not the one the user may have increased the units manually.
                    if (productChanged) {
                        row.UnitPriceInc = itm.UnitPriceInc;
                        row.PlacesPerUnit = itm.PlacesPerUnit;
                    }
                } else {
                    gridItems.Add(itm);
                }
            }

            // Ensure at least one has a quantity
            if (!gridItems.Any(p => p.Units > 0)) {
                var placesItem = gridItems.Where(p => p.PlacesPerUnit > 0).OrderBy(p => p.ListOrder).FirstOrDefault();
                if (placesItem != null) {
                    placesItem.Units = 1;
                }
            }

            gridPricing.RefreshDataSource();
        }

        /// <summary>
        /// Wired only after loading, so it runs on user changes and on later ShowBookingDataset
        /// calls that set a different account. An account id not in the meta list is ignored.
        /// Otherwise sale type is reset from the account type and prices are reloaded with
        /// overwrite on, replacing prices on existing rows.
        /// </summary>
        private async void LstAccount_EditValueChanged(object sender, EventArgs e) {
            var account = _bookingMeta.Accounts.Where(p => p.Fk_Account == AccountList._Int).SingleOrDefault();
            if (account == null) return;
            this.lstSaleType.EditValue = (int)SaleTypeFromAccountType(account.AccountSaleType);
            // Reload the pricing in case it has changed for the agent chosen.
            await LoadPricing(account.Fk_Account, true);
        }

        /// <summary>
        /// Writes the form into _bookingData, posts it and adopts the server's copy. It returns 0
        /// when the first post fails and the retry is refused or returns null. It throws when a
        /// booking comes back with id 0, including when the user refuses the retry after such a
        /// reply. An exception from the retry post reaches the caller's catch. Each caller
        /// validates first, which keeps AccountList non-blank for the account read below.
        /// </summary>
        private async Task<int> SaveBooking() {
            var account = AccountList._Selected as Account;

            // Update the dataset
            if (CustomerEnabled) {
                _bookingData.Customer.FirstName = TxtFirstName.Text;
                _bookingData.Customer.LastName = TxtLastName.Text;
                _bookingData.Customer.PhoneNumber = TxtPhone.Text;
                _bookingData.Customer.EmailAddress = TxtEmail.Text;
                _bookingData.Customer.MarketingRegion = lstMarketingRegion.Text;
                _bookingData.Customer.Note = txtCustomerNote.Text;
            } else {
                _bookingData.Customer = null;
            }

            _bookingData.Booking.Fk_Account = account.Fk_Account;
            // The name is rebuilt from the text boxes even in locked mode, where they hold the
            // selected customer's names. With one name blank, Trim drops the space, so "" and
            // "Smith" give "Smith".
            _bookingData.Booking.BookName = (TxtFirstName.Text + " " + TxtLastName.Text).Trim();
            _bookingData.Booking.VoucherRef = txtVoucher.Text;
            _bookingData.Booking.PublicNote = txtNotes.Text;
            _bookingData.Booking.ExtraInfo = lstExtraInfo.Text;
            _bookingData.Booking.SaleTypeE = this.lstSaleType._Int;
            _bookingData.Booking.BookStatusE = this.StatusDropList._Int;

            List<BookingItem> items = (List<BookingItem>)gridPricing.DataSource;
            // Only rows with non-zero units are sent, negative units included. Each becomes a new
            // BookingItem with a fresh NxID linked through the booking's NxID, so item ids differ
            // on every save.
            _bookingData.Items = items
                .Where(p => p.Units != 0)
                .Select(itm => new BookingItem() {
                    NxID = App.NewNxID(),
                    NxID_Booking = _bookingData.Booking.NxID,
                    OptionCode = itm.OptionCode,
                    OptionName = itm.OptionName,
                    Units = itm.Units,
                    UnitPriceInc = itm.UnitPriceInc,
                    IsPriceEditable = itm.IsPriceEditable
                }).ToList();

            _bookingData.UserCode = _userCode_Editor;

            BookingDataset savedBooking = null;
            // Any exception from this first post is swallowed, leaving savedBooking null so the
            // flow falls through to the retry prompt below.
            try {
                savedBooking = await _SchedulerApi.Put_Booking(_bookingData);
            } catch (System.Exception ) {
                
            }


            // See what the user wants to do
            if (savedBooking == null || savedBooking.Booking.Fk_Booking == 0) {
                var answer = NxDialog.YesNo(this, "Booking could not be saved. Try again with no cleaning time ?", "Problem saving booking");
                if (answer == DialogResult.Yes) {
                    // NoCleaning stays set on _bookingData for any later save from this form.
                    _bookingData.Booking.NoCleaning = true;
                    savedBooking = await _SchedulerApi.Put_Booking(_bookingData);
                }
            }

            if (savedBooking == null) {
                return 0;
            }

            if (savedBooking.Booking.Fk_Booking == 0) {
                throw new Exception("Booking returned with ID=0");
            }

            // Refresh pricing grid with returned items.
            _bookingData = savedBooking;
            // Setting null first forces the grid to rebind to the returned item list, which
            // replaces the list the user edited.
            gridPricing.DataSource = null;
            gridPricing.DataSource = _bookingData.Items;

            RefreshBalance();

            return _bookingData.Booking.Fk_Booking;

        }

        /// <summary>
        /// Pushes _bookingData into every control and rebinds the pricing grid to its Items,
        /// replacing the grid's list. Needs _bookingData.Customer and _product to be non-null. The
        /// header shows "B#" and the id once the booking has a positive id, otherwise "New
        /// Booking". Transactions with a zero amount are hidden from the grid; they add nothing to
        /// the balance either.
        /// </summary>
        private void ShowBookingDataset() {
            TxtFirstName.Text = _bookingData.Customer.FirstName;
            TxtLastName.Text = _bookingData.Customer.LastName;
            TxtPhone.Text = _bookingData.Customer.PhoneNumber;
            TxtEmail.Text = _bookingData.Customer.EmailAddress;
            this.lstMarketingRegion.EditValue = _bookingData.Customer.MarketingRegion;
            txtCustomerNote.EditValue = _bookingData.Customer.Note;
            txtVoucher.Text = _bookingData.Booking.VoucherRef;
            txtNotes.Text = _bookingData.Booking.PublicNote;
            lstExtraInfo.EditValue = _bookingData.Booking.ExtraInfo;
            AccountList.EditValue = _bookingData.Booking.Fk_Account;
            this.lstSaleType.EditValue = _bookingData.Booking.SaleTypeE;
            this.StatusDropList.EditValue = _bookingData.Booking.BookStatusE;

            gridPricing.DataSource = _bookingData.Items;

            // Label
            string txtDetails = _bookingData.Booking.Fk_Booking <= 0 ? "New Booking" : string.Format("B#{0}", _bookingData.Booking.Fk_Booking);
            lblProduct.Text = "{0}   {1}"._FormatEx(txtDetails, _product.Name);
            string txtDateTime = "{0:dddd d MMMM yyyy} {0:t} -> {1:t}"._FormatEx(_bookingData.Booking.StartDateTime, _bookingData.Booking.EndDateTime);
            if (_manager != null) {
                txtDateTime += "      " + _manager.Name;
            }
            if (_resource != null) {
                txtDateTime += "      " + _resource.Name;
            }
            lblDateTime.Text = txtDateTime;
            gridTransactions.DataSource = _bookingData.Transactions.Where(p => p.Amount != 0).ToList();
        }

        /// <summary>
        /// Runs only once per arming because it disables the timer before searching with the
        /// current search text.
        /// </summary>
        private async void TimerSearch_Tick(object sender, EventArgs e) {
            timerSearch.Enabled = false;
            await DoPersonSearch(txtSearch.Text);
        }

        private void TxtLastName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            using (var popup = new ManageCustomersForm(false, ManageCustomersForm.ManageCustomerUse.Other)) {
                popup.ShowAsDialogue(_bookingData.Customer.Fk_Customer, null);
            }
        }

        /// <summary>
        /// Arms the 200 ms search timer on each key press, so typing produces searches from the
        /// timer rather than directly from each key.
        /// </summary>
        private void TxtSearch_KeyPress(object sender, KeyPressEventArgs e) {
            timerSearch.Interval = 200;
            timerSearch.Enabled = true;
        }

        /// <summary>
        /// Wire up form event handlers to avoid errors when clearing properties.
        /// </summary>
        private void SetFormEvents(bool wireUp) {
            // EditBooking and NewBooking call this with true after loading. Each true call adds
            // the handlers again, and false removes one copy of each.
            if (wireUp) {
                AccountList.EditValueChanged += LstAccount_EditValueChanged;
                CustomersGridView.MouseDown += GridViewCustomers_MouseDown;
                CustomersGridView.MouseMove += GridViewCustomers_MouseMove;
                CustomersGridView.FocusedRowChanged += CustomersGridView_FocusedRowChanged;
                TxtLastName.ButtonClick += TxtLastName_ButtonClick;
                txtSearch.KeyPress += TxtSearch_KeyPress;
                timerSearch.Tick += TimerSearch_Tick;
                FunctionsButton.Click += FunctionsButton_Click;
            } else {
                AccountList.EditValueChanged -= LstAccount_EditValueChanged;
                CustomersGridView.MouseDown -= GridViewCustomers_MouseDown;
                CustomersGridView.MouseMove -= GridViewCustomers_MouseMove;
                CustomersGridView.FocusedRowChanged -= CustomersGridView_FocusedRowChanged;
                TxtLastName.ButtonClick -= TxtLastName_ButtonClick;
                txtSearch.KeyPress -= TxtSearch_KeyPress;
                timerSearch.Tick -= TimerSearch_Tick;
                FunctionsButton.Click -= FunctionsButton_Click;
            }
        }
        #endregion

        /// <summary>
        /// Set before saving, and not reset when the save fails or the form stays open.
        /// </summary>
        public bool ToPosOnClose { get; set; }

        private async void btnToPos_Click(object sender, EventArgs e) {
            if (!dxValidationProvider1.Validate()) {
                return;
            }

            this.ToPosOnClose = true;
            try {
                var id = await SaveBooking();
                if (id > 0) {
                    this.DialogResult = DialogResult.OK;
                }
            } catch (Exception ex) {
                NxDialogExtra.Critical(this, "Problem saving booking: " + ex.Message, "Problem saving booking");
            }

        }

        #region FUNCTIONS MENU


        /// <summary>
        /// Balance is the sum of LineTotal over every grid row plus the sum of all transaction
        /// amounts, formatted as currency for the current culture. Example: lines of 100 and 50
        /// with transactions of -120 give 30. Grid rows with zero units are counted here even
        /// though SaveBooking leaves them out.
        /// </summary>
        private void RefreshBalance() {
            var lines = (List<BookingItem>)gridPricing.DataSource;
            decimal costs = lines.Sum(p => p.LineTotal);
            decimal settlements = _bookingData.Transactions.Sum(p => p.Amount);
            BalanceLabel.Text = (costs + settlements).ToString("c");
        }

        /// <summary>
        /// Builds one menu item per enum value, with the dictionary value as its caption and the
        /// enum key in Tag. All items share the FunctionsMenu_Click handler.
        /// </summary>
        private void CreateFunctionsMenu() {
            var menu = new DevExpress.Utils.Menu.DXPopupMenu();
            foreach (var kv in EnumEx.ToDictionary<eFunctionsMenu>()) {
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(kv.Value, FunctionsMenu_Click) { Tag = kv.Key });
            }
            FunctionsButton.DropDownControl = menu;

        }

        /// <summary>
        /// Drops the menu down from the button's lower-left corner, using the default
        /// look-and-feel's menu manager.
        /// </summary>
        private void FunctionsButton_Click(object sender, EventArgs e) {
            FunctionsButton.DropDownControl.Show(
                DevExpress.Utils.Menu.MenuManagerHelper.GetMenuManager(DevExpress.LookAndFeel.UserLookAndFeel.Default),
                FunctionsButton,
                new System.Drawing.Point(0, FunctionsButton.Height)
            );
        }

        /// <summary>
        /// Recovers the chosen action from the item's Tag. Every case except AddReservation and
        /// CreditCardStore is awaited, so each action finishes before the handler returns.
        /// </summary>
        private async void FunctionsMenu_Click(object sender, EventArgs e) {
            var menuItem = sender as DevExpress.Utils.Menu.DXMenuItem;
            switch ((eFunctionsMenu)menuItem.Tag) {
                case eFunctionsMenu.ApplyPromotion:
                    await ApplyPromotion();
                    break;
                case eFunctionsMenu.Cancel:
                    await CancelBooking();
                    break;
                case eFunctionsMenu.ClearPostings:
                    await ClearPostings();
                    break;
                case eFunctionsMenu.CreditCardStore:
                    OpenCreditCardStore();
                    break;
                case eFunctionsMenu.PostToInvoice:
                    await PostToInvoice();
                    break;
                case eFunctionsMenu.SendEmail:
                    await SendEmail();
                    break;
                case eFunctionsMenu.AddReservation:
                    AddReservation();
                    break;
            }
        }

        /// <summary>
        /// Needs a saved customer id above zero. It hands that id to the departures form and then
        /// closes this form without setting a DialogResult.
        /// </summary>
        private void AddReservation() {
            // Must have a booking/customer
            if (_bookingData == null || _bookingData.Customer.Fk_Customer <= 0) {
                NxDialogExtra.Critical(this, "The booking must be saved before you can add a reservaiton", "Save Booking First");
                return;
            }

            // Show add reservation
            var poke = new Poke_AddBookingToCustomer();
            poke.Pk_Customer = _bookingData.Customer.Fk_Customer;
            App.Forms.PokeForm(this, eNxForms.Departures, poke, true, true);
            this.Close();
               

        }
        /// <summary>
        /// Sends the clear-postings request for this booking id, then reloads the dataset from the
        /// server and redraws it.
        /// </summary>
        private async Task ClearPostings() {
            int bookID = _bookingData.Booking.Fk_Booking;

            var dto = new AppBaseDTO();
            dto.ID = bookID;
            App.Communication.DoAppRequest(dto, WelraRix.DTO.Application.AppRoutes.Application_ClearBookAccPosting);

            _bookingData = await _SchedulerApi.Get_Booking_Dataset(bookID);
            ShowBookingDataset();
            RefreshBalance();
        }

        /// <summary>
        /// The invoice form is loaded with this booking id. The booking is reloaded and redrawn
        /// only when that form returns OK.
        /// </summary>
        private async Task PostToInvoice() {
            int bookID = _bookingData.Booking.Fk_Booking;
            using (var frm = new WelraRix.App.Forms.Operations.PostToInvoiceForm()) {
                frm.ExecuteMethod(this, "welrarix.posttoaccount", "LoadBooking", bookID);
                frm.ShowAsDialogue();
                if (frm.DialogResult == DialogResult.OK) {
                    _bookingData = await _SchedulerApi.Get_Booking_Dataset(bookID);
                    ShowBookingDataset();
                    RefreshBalance();
                }
            }
        }

        /// <summary>
        /// Sends a confirmation only to an address that passes IsEmailAddress, and only after
        /// validating and saving, so the email reflects the latest edits and a new booking has an
        /// id. A save returning 0 sends nothing. A blank or malformed address unlocks the customer
        /// fields and shows a matching message.
        /// </summary>
        private async Task SendEmail() {
            var emailAddress = this.TxtEmail.Text;

            if (emailAddress.IsEmailAddress()) {
                if (!dxValidationProvider1.Validate()) return;
                int bookID;
                try {
                    bookID = await SaveBooking();
                } catch (Exception ex) {
                    NxDialogExtra.Critical(this, "Problem saving booking: " + ex.Message, "Problem saving booking");
                    return;
                }
                if (bookID > 0) {
                    await _SchedulerApi.Post_Email_SendBookingConfirmation(bookID);
                    NxDialogExtra.Info(this, string.Format("An email has been sent to '{0}'.", emailAddress), "Email sent");
                }
            } else {
                this.CustomerEnabled = true;
                if (emailAddress._NullOrEmpty()) {
                    NxDialogExtra.Critical(this, "The email address for this booking has not been set.", "Missing Email Address");
                } else {
                    NxDialogExtra.Critical(this, string.Format("The email address ({0}) for this booking has an invalid format, so an email cannot be sent.", emailAddress), "Invalid Email Address");
                }
            }
        }

        /// <summary>
        /// After the promotions call for this booking id, the booking is reloaded and redrawn so
        /// any promotion the server applied shows in the grid and balance.
        /// </summary>
        private async Task ApplyPromotion() {
            int bookID = _bookingData.Booking.Fk_Booking;
            using (var frm = new PromotionsForm()) {
                frm.LoadPromosForBooking(bookID, true);
                _bookingData = await _SchedulerApi.Get_Booking_Dataset(bookID);
                ShowBookingDataset();
                RefreshBalance(); 
            }
        }
        /// <summary>
        /// Like AddReservation, it needs a saved customer id above zero. That id builds the
        /// card-store form, which is shown in the payment popup.
        /// </summary>
        private void OpenCreditCardStore() {
            // Must have a booking/customer
            if (_bookingData == null || _bookingData.Customer.Fk_Customer <= 0) {
                NxDialogExtra.Critical(this, "The booking must be saved before the credit card store can be opened", "Save Booking First");
                return;
            }

            // Show Store Credit Pxpay form
            var formPxPayStore = new AppFormsUrls_StoreCreditCard_PxPay(_bookingData.Customer.Fk_Customer);
            using (var popup = new popPxPay()) {
                popup.ShowForm(formPxPayStore);
            }

        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer component container, which holds the search timer and validation
        /// provider, before the base form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three tabs (customer search, booking edit, history) inside one layout control. It
        /// adds validation rules: AccountList and TxtLastName must not be blank, and TxtEmail gets
        /// a condition rule with "@" as its value. ValidateHiddenControls is false, so controls on
        /// a tab that is not showing are not validated.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.DetailVGrid = new DevExpress.XtraVerticalGrid.VGridControl();
            this.row = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.FunctionsButton = new DevExpress.XtraEditors.DropDownButton();
            this.StatusDropList = new WelraRix.App.UiControls.DropListEx();
            this.BalanceLabel = new DevExpress.XtraEditors.LabelControl();
            this.btnToPos = new DevExpress.XtraEditors.SimpleButton();
            this.txtCustomerNote = new WelraRix.App.UiControls.MemoEx();
            this.gridHistory = new WelraRix.App.UiControls.GridEx();
            this.gridViewHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHistoryDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistoryTxt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridTransactions = new WelraRix.App.UiControls.GridEx();
            this.gridViewSettlement = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTransDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColTransNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransRowType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransAccountCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lstSaleType = new WelraRix.App.UiControls.DropListEx();
            this.lstExtraInfo = new WelraRix.App.UiControls.DropListEx();
            this.lstMarketingRegion = new WelraRix.App.UiControls.DropListEx();
            this.btnNewCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.lblBooking = new DevExpress.XtraEditors.LabelControl();
            this.btnEditCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.AccountList = new WelraRix.App.UiControls.DropListEx();
            this.txtSearch = new WelraRix.App.UiControls.TextEx();
            this.CustomersGrid = new DevExpress.XtraGrid.GridControl();
            this.CustomersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtEmail = new WelraRix.App.UiControls.TextEx();
            this.TxtPhone = new WelraRix.App.UiControls.TextEx();
            this.TxtLastName = new WelraRix.App.UiControls.TextEx();
            this.gridPricing = new WelraRix.App.UiControls.GridEx();
            this.gridViewItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOptionCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPriceInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtVoucher = new WelraRix.App.UiControls.TextEx();
            this.btnSaveClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.txtNotes = new WelraRix.App.UiControls.MemoEx();
            this.TxtFirstName = new WelraRix.App.UiControls.TextEx();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lblProduct = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lblDateTime = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabbedControlGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.tabCustomerSearch = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabEditBooking = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroup_Customer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CustomerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroupBooking = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.BookNoteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.timerSearch = new System.Windows.Forms.Timer(this.components);
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailVGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusDropList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSettlement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSaleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstExtraInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMarketingRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccountList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPricing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCustomerSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabEditBooking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup_Customer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupBooking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookNoteLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.DetailVGrid);
            this.layoutControl1.Controls.Add(this.FunctionsButton);
            this.layoutControl1.Controls.Add(this.StatusDropList);
            this.layoutControl1.Controls.Add(this.BalanceLabel);
            this.layoutControl1.Controls.Add(this.btnToPos);
            this.layoutControl1.Controls.Add(this.txtCustomerNote);
            this.layoutControl1.Controls.Add(this.gridHistory);
            this.layoutControl1.Controls.Add(this.gridTransactions);
            this.layoutControl1.Controls.Add(this.lstSaleType);
            this.layoutControl1.Controls.Add(this.lstExtraInfo);
            this.layoutControl1.Controls.Add(this.lstMarketingRegion);
            this.layoutControl1.Controls.Add(this.btnNewCustomer);
            this.layoutControl1.Controls.Add(this.lblBooking);
            this.layoutControl1.Controls.Add(this.btnEditCustomer);
            this.layoutControl1.Controls.Add(this.lblCustomer);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.AccountList);
            this.layoutControl1.Controls.Add(this.txtSearch);
            this.layoutControl1.Controls.Add(this.CustomersGrid);
            this.layoutControl1.Controls.Add(this.TxtEmail);
            this.layoutControl1.Controls.Add(this.TxtPhone);
            this.layoutControl1.Controls.Add(this.TxtLastName);
            this.layoutControl1.Controls.Add(this.gridPricing);
            this.layoutControl1.Controls.Add(this.txtVoucher);
            this.layoutControl1.Controls.Add(this.btnSaveClose);
            this.layoutControl1.Controls.Add(this.btnClose);
            this.layoutControl1.Controls.Add(this.txtNotes);
            this.layoutControl1.Controls.Add(this.TxtFirstName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(917, 537);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // DetailVGrid
            // 
            this.DetailVGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.DetailVGrid.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.DetailVGrid.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.DetailVGrid.Location = new System.Drawing.Point(679, 125);
            this.DetailVGrid.Name = "DetailVGrid";
            this.DetailVGrid.OptionsView.LevelIndent = 1;
            this.DetailVGrid.OptionsView.MinRowAutoHeight = 22;
            this.DetailVGrid.OptionsView.ShowRootLevelIndent = false;
            this.DetailVGrid.RecordWidth = 96;
            this.DetailVGrid.RowHeaderWidth = 104;
            this.DetailVGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.row});
            this.DetailVGrid.Size = new System.Drawing.Size(219, 353);
            this.DetailVGrid.TabIndex = 39;
            // 
            // row
            // 
            this.row.Name = "row";
            this.row.Properties.Caption = "row";
            // 
            // FunctionsButton
            // 
            this.FunctionsButton.Location = new System.Drawing.Point(19, 482);
            this.FunctionsButton.Name = "FunctionsButton";
            this.FunctionsButton.Size = new System.Drawing.Size(106, 36);
            this.FunctionsButton.StyleController = this.layoutControl1;
            this.FunctionsButton.TabIndex = 38;
            this.FunctionsButton.Text = "Functions";
            // 
            // StatusDropList
            // 
            this.StatusDropList._AddButton = false;
            this.StatusDropList._ClearButton = false;
            this.StatusDropList._MoreButton = false;
            this.StatusDropList._ValidateOnCloseup = false;
            this.StatusDropList.HighlightIfFocused = true;
            this.StatusDropList.Location = new System.Drawing.Point(756, 23);
            this.StatusDropList.Name = "StatusDropList";
            this.StatusDropList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StatusDropList.Size = new System.Drawing.Size(154, 20);
            this.StatusDropList.StyleController = this.layoutControl1;
            this.StatusDropList.TabIndex = 37;
            // 
            // BalanceLabel
            // 
            this.BalanceLabel.Appearance.Options.UseTextOptions = true;
            this.BalanceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.BalanceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.BalanceLabel.Location = new System.Drawing.Point(755, 457);
            this.BalanceLabel.Name = "BalanceLabel";
            this.BalanceLabel.Padding = new System.Windows.Forms.Padding(5);
            this.BalanceLabel.Size = new System.Drawing.Size(143, 21);
            this.BalanceLabel.StyleController = this.layoutControl1;
            this.BalanceLabel.TabIndex = 36;
            this.BalanceLabel.Text = "$0.00";
            // 
            // btnToPos
            // 
            this.btnToPos.Location = new System.Drawing.Point(343, 482);
            this.btnToPos.Name = "btnToPos";
            this.btnToPos.Size = new System.Drawing.Size(86, 36);
            this.btnToPos.StyleController = this.layoutControl1;
            this.btnToPos.TabIndex = 35;
            this.btnToPos.Text = "To POS";
            this.btnToPos.Click += new System.EventHandler(this.btnToPos_Click);
            // 
            // txtCustomerNote
            // 
            this.txtCustomerNote.HighlightIfFocused = true;
            this.txtCustomerNote.Location = new System.Drawing.Point(72, 247);
            this.txtCustomerNote.Name = "txtCustomerNote";
            this.txtCustomerNote.Size = new System.Drawing.Size(267, 49);
            this.txtCustomerNote.StyleController = this.layoutControl1;
            this.txtCustomerNote.TabIndex = 34;
            // 
            // gridHistory
            // 
            this.gridHistory._AllowColorOverride = false;
            this.gridHistory._AllowDelete = false;
            this.gridHistory._AllowFillSelected = false;
            this.gridHistory._AllowMerge = false;
            this.gridHistory._CheckBoxSelectorFieldName = "";
            this.gridHistory._Editable = true;
            this.gridHistory._EditableWhite = true;
            this.gridHistory._HideGroupCaptionHeader = null;
            this.gridHistory._HightlightEditableColumns = false;
            this.gridHistory._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridHistory._IncludeGroupRowsInMultiSelect = true;
            this.gridHistory._ShowExpandButton = false;
            this.gridHistory._SummariesInGroupingRow = false;
            this.gridHistory._ViewExpanded = false;
            this.gridHistory.HighlightIfFocused = false;
            this.gridHistory.Location = new System.Drawing.Point(19, 101);
            this.gridHistory.MainView = this.gridViewHistory;
            this.gridHistory.Name = "gridHistory";
            this.gridHistory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridHistory.Size = new System.Drawing.Size(879, 417);
            this.gridHistory.TabIndex = 33;
            this.gridHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHistory});
            // 
            // gridViewHistory
            // 
            this.gridViewHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHistoryDateTime,
            this.colHistoryTxt});
            this.gridViewHistory.GridControl = this.gridHistory;
            this.gridViewHistory.GroupPanelText = "Drag column here for grouping";
            this.gridViewHistory.Name = "gridViewHistory";
            this.gridViewHistory.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewHistory.OptionsSelection.MultiSelect = true;
            this.gridViewHistory.OptionsView.RowAutoHeight = true;
            this.gridViewHistory.OptionsView.ShowColumnHeaders = false;
            this.gridViewHistory.OptionsView.ShowDetailButtons = false;
            this.gridViewHistory.OptionsView.ShowGroupedColumns = true;
            this.gridViewHistory.OptionsView.ShowGroupPanel = false;
            this.gridViewHistory.OptionsView.ShowIndicator = false;
            this.gridViewHistory.RowHeight = 40;
            this.gridViewHistory.ViewCaptionHeight = 20;
            // 
            // colHistoryDateTime
            // 
            this.colHistoryDateTime.Caption = "gridColumn2";
            this.colHistoryDateTime.DisplayFormat.FormatString = "g";
            this.colHistoryDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colHistoryDateTime.FieldName = "DateTime";
            this.colHistoryDateTime.Name = "colHistoryDateTime";
            this.colHistoryDateTime.OptionsColumn.AllowEdit = false;
            this.colHistoryDateTime.Visible = true;
            this.colHistoryDateTime.VisibleIndex = 0;
            this.colHistoryDateTime.Width = 120;
            // 
            // colHistoryTxt
            // 
            this.colHistoryTxt.Caption = "gridColumn1";
            this.colHistoryTxt.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colHistoryTxt.FieldName = "HistoryTxt";
            this.colHistoryTxt.Name = "colHistoryTxt";
            this.colHistoryTxt.OptionsColumn.AllowEdit = false;
            this.colHistoryTxt.Visible = true;
            this.colHistoryTxt.VisibleIndex = 1;
            this.colHistoryTxt.Width = 730;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridTransactions
            // 
            this.gridTransactions._AllowColorOverride = false;
            this.gridTransactions._AllowDelete = false;
            this.gridTransactions._AllowFillSelected = false;
            this.gridTransactions._AllowMerge = false;
            this.gridTransactions._CheckBoxSelectorFieldName = "";
            this.gridTransactions._Editable = true;
            this.gridTransactions._EditableWhite = true;
            this.gridTransactions._HideGroupCaptionHeader = null;
            this.gridTransactions._HightlightEditableColumns = false;
            this.gridTransactions._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridTransactions._IncludeGroupRowsInMultiSelect = true;
            this.gridTransactions._ShowExpandButton = false;
            this.gridTransactions._SummariesInGroupingRow = false;
            this.gridTransactions._ViewExpanded = false;
            this.gridTransactions.HighlightIfFocused = false;
            this.gridTransactions.Location = new System.Drawing.Point(343, 292);
            this.gridTransactions.MainView = this.gridViewSettlement;
            this.gridTransactions.Name = "gridTransactions";
            this.gridTransactions.Size = new System.Drawing.Size(555, 161);
            this.gridTransactions.TabIndex = 32;
            this.gridTransactions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSettlement});
            // 
            // gridViewSettlement
            // 
            this.gridViewSettlement.ColumnPanelRowHeight = 30;
            this.gridViewSettlement.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTransDateTime,
            this.ColTransNote,
            this.colTransAmount,
            this.colTransRowType,
            this.colTransAccountCode});
            this.gridViewSettlement.GridControl = this.gridTransactions;
            this.gridViewSettlement.Name = "gridViewSettlement";
            this.gridViewSettlement.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSettlement.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewSettlement.OptionsView.ShowGroupPanel = false;
            this.gridViewSettlement.OptionsView.ShowIndicator = false;
            this.gridViewSettlement.RowHeight = 25;
            // 
            // colTransDateTime
            // 
            this.colTransDateTime.Caption = "Date time";
            this.colTransDateTime.DisplayFormat.FormatString = "d MMM yyyy h:mm tt";
            this.colTransDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTransDateTime.FieldName = "TransDateTime";
            this.colTransDateTime.Name = "colTransDateTime";
            this.colTransDateTime.OptionsColumn.AllowEdit = false;
            this.colTransDateTime.OptionsColumn.ReadOnly = true;
            this.colTransDateTime.Visible = true;
            this.colTransDateTime.VisibleIndex = 1;
            this.colTransDateTime.Width = 110;
            // 
            // ColTransNote
            // 
            this.ColTransNote.Caption = "Note";
            this.ColTransNote.FieldName = "Note";
            this.ColTransNote.Name = "ColTransNote";
            this.ColTransNote.OptionsColumn.AllowEdit = false;
            this.ColTransNote.OptionsColumn.ReadOnly = true;
            this.ColTransNote.Visible = true;
            this.ColTransNote.VisibleIndex = 3;
            this.ColTransNote.Width = 201;
            // 
            // colTransAmount
            // 
            this.colTransAmount.Caption = "Amount";
            this.colTransAmount.DisplayFormat.FormatString = "c";
            this.colTransAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTransAmount.FieldName = "Amount";
            this.colTransAmount.Name = "colTransAmount";
            this.colTransAmount.OptionsColumn.AllowEdit = false;
            this.colTransAmount.OptionsColumn.ReadOnly = true;
            this.colTransAmount.Visible = true;
            this.colTransAmount.VisibleIndex = 4;
            this.colTransAmount.Width = 63;
            // 
            // colTransRowType
            // 
            this.colTransRowType.Caption = " ";
            this.colTransRowType.FieldName = "RowType";
            this.colTransRowType.Name = "colTransRowType";
            this.colTransRowType.OptionsColumn.AllowEdit = false;
            this.colTransRowType.OptionsColumn.ReadOnly = true;
            this.colTransRowType.Visible = true;
            this.colTransRowType.VisibleIndex = 0;
            this.colTransRowType.Width = 57;
            // 
            // colTransAccountCode
            // 
            this.colTransAccountCode.Caption = "Account";
            this.colTransAccountCode.FieldName = "AccountCode";
            this.colTransAccountCode.Name = "colTransAccountCode";
            this.colTransAccountCode.OptionsColumn.AllowEdit = false;
            this.colTransAccountCode.OptionsColumn.ReadOnly = true;
            this.colTransAccountCode.Visible = true;
            this.colTransAccountCode.VisibleIndex = 2;
            this.colTransAccountCode.Width = 62;
            // 
            // lstSaleType
            // 
            this.lstSaleType._AddButton = false;
            this.lstSaleType._ClearButton = false;
            this.lstSaleType._MoreButton = false;
            this.lstSaleType._ValidateOnCloseup = false;
            this.lstSaleType.HighlightIfFocused = true;
            this.lstSaleType.Location = new System.Drawing.Point(72, 350);
            this.lstSaleType.Name = "lstSaleType";
            this.lstSaleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSaleType.Size = new System.Drawing.Size(267, 20);
            this.lstSaleType.StyleController = this.layoutControl1;
            this.lstSaleType.TabIndex = 31;
            // 
            // lstExtraInfo
            // 
            this.lstExtraInfo._AddButton = false;
            this.lstExtraInfo._ClearButton = false;
            this.lstExtraInfo._MoreButton = false;
            this.lstExtraInfo._ValidateOnCloseup = false;
            this.lstExtraInfo.HighlightIfFocused = true;
            this.lstExtraInfo.Location = new System.Drawing.Point(72, 398);
            this.lstExtraInfo.Name = "lstExtraInfo";
            this.lstExtraInfo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstExtraInfo.Size = new System.Drawing.Size(267, 20);
            this.lstExtraInfo.StyleController = this.layoutControl1;
            this.lstExtraInfo.TabIndex = 30;
            // 
            // lstMarketingRegion
            // 
            this.lstMarketingRegion._AddButton = false;
            this.lstMarketingRegion._ClearButton = false;
            this.lstMarketingRegion._MoreButton = false;
            this.lstMarketingRegion._ValidateOnCloseup = false;
            this.lstMarketingRegion.HighlightIfFocused = true;
            this.lstMarketingRegion.Location = new System.Drawing.Point(72, 223);
            this.lstMarketingRegion.Name = "lstMarketingRegion";
            this.lstMarketingRegion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstMarketingRegion.Size = new System.Drawing.Size(267, 20);
            this.lstMarketingRegion.StyleController = this.layoutControl1;
            this.lstMarketingRegion.TabIndex = 29;
            // 
            // btnNewCustomer
            // 
            this.btnNewCustomer.Location = new System.Drawing.Point(812, 482);
            this.btnNewCustomer.Name = "btnNewCustomer";
            this.btnNewCustomer.Size = new System.Drawing.Size(86, 36);
            this.btnNewCustomer.StyleController = this.layoutControl1;
            this.btnNewCustomer.TabIndex = 28;
            this.btnNewCustomer.Text = "New customer";
            this.btnNewCustomer.Click += new System.EventHandler(this.btnNewCustomer_Click);
            // 
            // lblBooking
            // 
            this.lblBooking.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBooking.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblBooking.Appearance.Options.UseFont = true;
            this.lblBooking.Appearance.Options.UseForeColor = true;
            this.lblBooking.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBooking.LineVisible = true;
            this.lblBooking.Location = new System.Drawing.Point(19, 300);
            this.lblBooking.Name = "lblBooking";
            this.lblBooking.Size = new System.Drawing.Size(320, 22);
            this.lblBooking.StyleController = this.layoutControl1;
            this.lblBooking.TabIndex = 27;
            this.lblBooking.Text = "Booking";
            // 
            // btnEditCustomer
            // 
            this.btnEditCustomer.Location = new System.Drawing.Point(303, 101);
            this.btnEditCustomer.Name = "btnEditCustomer";
            this.btnEditCustomer.Size = new System.Drawing.Size(36, 22);
            this.btnEditCustomer.StyleController = this.layoutControl1;
            this.btnEditCustomer.TabIndex = 26;
            this.btnEditCustomer.Text = "Edit";
            this.btnEditCustomer.Click += new System.EventHandler(this.btnEditCustomer_Click);
            // 
            // lblCustomer
            // 
            this.lblCustomer.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCustomer.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblCustomer.Appearance.Options.UseFont = true;
            this.lblCustomer.Appearance.Options.UseForeColor = true;
            this.lblCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCustomer.IndentBetweenImageAndText = 5;
            this.lblCustomer.LineVisible = true;
            this.lblCustomer.Location = new System.Drawing.Point(19, 101);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(280, 22);
            this.lblCustomer.StyleController = this.layoutControl1;
            this.lblCustomer.TabIndex = 25;
            this.lblCustomer.Text = "Customer";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(632, 482);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(86, 36);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // AccountList
            // 
            this.AccountList._AddButton = false;
            this.AccountList._ClearButton = false;
            this.AccountList._MoreButton = false;
            this.AccountList._ValidateOnCloseup = false;
            this.AccountList.HighlightIfFocused = true;
            this.AccountList.Location = new System.Drawing.Point(72, 326);
            this.AccountList.Name = "AccountList";
            this.AccountList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AccountList.Size = new System.Drawing.Size(267, 20);
            this.AccountList.StyleController = this.layoutControl1;
            this.AccountList.TabIndex = 21;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "This value is not valid";
            this.dxValidationProvider1.SetValidationRule(this.AccountList, conditionValidationRule1);
            // 
            // txtSearch
            // 
            this.txtSearch._NoHighLight = false;
            this.txtSearch._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtSearch.Location = new System.Drawing.Point(72, 101);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(826, 20);
            this.txtSearch.StyleController = this.layoutControl1;
            this.txtSearch.TabIndex = 15;
            // 
            // CustomersGrid
            // 
            this.CustomersGrid.Location = new System.Drawing.Point(19, 125);
            this.CustomersGrid.MainView = this.CustomersGridView;
            this.CustomersGrid.Name = "CustomersGrid";
            this.CustomersGrid.Size = new System.Drawing.Size(656, 353);
            this.CustomersGrid.TabIndex = 16;
            this.CustomersGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.CustomersGridView});
            // 
            // CustomersGridView
            // 
            this.CustomersGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.CustomersGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.CustomersGridView.ColumnPanelRowHeight = 30;
            this.CustomersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFirstName,
            this.colLastName,
            this.colPhone,
            this.colEmail});
            this.CustomersGridView.GridControl = this.CustomersGrid;
            this.CustomersGridView.Name = "CustomersGridView";
            this.CustomersGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.CustomersGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.CustomersGridView.OptionsBehavior.Editable = false;
            this.CustomersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.CustomersGridView.OptionsView.ShowGroupPanel = false;
            this.CustomersGridView.OptionsView.ShowIndicator = false;
            this.CustomersGridView.RowHeight = 25;
            // 
            // colFirstName
            // 
            this.colFirstName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.colFirstName.AppearanceCell.Options.UseFont = true;
            this.colFirstName.Caption = "First name";
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.Visible = true;
            this.colFirstName.VisibleIndex = 0;
            // 
            // colLastName
            // 
            this.colLastName.Caption = "Last name";
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            this.colLastName.Visible = true;
            this.colLastName.VisibleIndex = 1;
            // 
            // colPhone
            // 
            this.colPhone.Caption = "Phone";
            this.colPhone.FieldName = "PhoneNumber";
            this.colPhone.Name = "colPhone";
            this.colPhone.Visible = true;
            this.colPhone.VisibleIndex = 2;
            // 
            // colEmail
            // 
            this.colEmail.Caption = "Email";
            this.colEmail.FieldName = "EmailAddress";
            this.colEmail.Name = "colEmail";
            this.colEmail.Visible = true;
            this.colEmail.VisibleIndex = 3;
            // 
            // TxtEmail
            // 
            this.TxtEmail._NoHighLight = false;
            this.TxtEmail._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtEmail.Location = new System.Drawing.Point(72, 199);
            this.TxtEmail.Name = "TxtEmail";
            this.TxtEmail.Size = new System.Drawing.Size(267, 20);
            this.TxtEmail.StyleController = this.layoutControl1;
            this.TxtEmail.TabIndex = 20;
            conditionValidationRule2.ErrorText = "";
            conditionValidationRule2.Value1 = "@";
            this.dxValidationProvider1.SetValidationRule(this.TxtEmail, conditionValidationRule2);
            // 
            // TxtPhone
            // 
            this.TxtPhone._NoHighLight = false;
            this.TxtPhone._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtPhone.Location = new System.Drawing.Point(72, 175);
            this.TxtPhone.Name = "TxtPhone";
            this.TxtPhone.Size = new System.Drawing.Size(267, 20);
            this.TxtPhone.StyleController = this.layoutControl1;
            this.TxtPhone.TabIndex = 19;
            // 
            // TxtLastName
            // 
            this.TxtLastName._NoHighLight = false;
            this.TxtLastName._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtLastName.Location = new System.Drawing.Point(72, 151);
            this.TxtLastName.Name = "TxtLastName";
            this.TxtLastName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtLastName.Size = new System.Drawing.Size(267, 20);
            this.TxtLastName.StyleController = this.layoutControl1;
            this.TxtLastName.TabIndex = 18;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "Value required";
            this.dxValidationProvider1.SetValidationRule(this.TxtLastName, conditionValidationRule3);
            // 
            // gridPricing
            // 
            this.gridPricing._AllowColorOverride = false;
            this.gridPricing._AllowDelete = false;
            this.gridPricing._AllowFillSelected = false;
            this.gridPricing._AllowMerge = false;
            this.gridPricing._CheckBoxSelectorFieldName = "";
            this.gridPricing._Editable = true;
            this.gridPricing._EditableWhite = true;
            this.gridPricing._HideGroupCaptionHeader = null;
            this.gridPricing._HightlightEditableColumns = false;
            this.gridPricing._IbisLayout = WelraRix.App.UiControls.IbisLayouts.Select;
            this.gridPricing._IncludeGroupRowsInMultiSelect = true;
            this.gridPricing._ShowExpandButton = false;
            this.gridPricing._SummariesInGroupingRow = false;
            this.gridPricing._ViewExpanded = false;
            this.gridPricing.HighlightIfFocused = false;
            this.gridPricing.Location = new System.Drawing.Point(343, 101);
            this.gridPricing.MainView = this.gridViewItems;
            this.gridPricing.Name = "gridPricing";
            this.gridPricing.Size = new System.Drawing.Size(555, 187);
            this.gridPricing.TabIndex = 13;
            this.gridPricing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewItems});
            // 
            // gridViewItems
            // 
            this.gridViewItems.ColumnPanelRowHeight = 30;
            this.gridViewItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOptionCode,
            this.colOptionName,
            this.colUnitPriceInc,
            this.colUnits,
            this.colLineTotal});
            this.gridViewItems.GridControl = this.gridPricing;
            this.gridViewItems.Name = "gridViewItems";
            this.gridViewItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewItems.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewItems.OptionsView.ShowGroupPanel = false;
            this.gridViewItems.OptionsView.ShowIndicator = false;
            this.gridViewItems.PreviewFieldName = "Description";
            this.gridViewItems.RowHeight = 25;
            // 
            // colOptionCode
            // 
            this.colOptionCode.Caption = "Code";
            this.colOptionCode.FieldName = "OptionCode";
            this.colOptionCode.Name = "colOptionCode";
            this.colOptionCode.OptionsColumn.AllowEdit = false;
            this.colOptionCode.Width = 81;
            // 
            // colOptionName
            // 
            this.colOptionName.Caption = "Item";
            this.colOptionName.FieldName = "OptionName";
            this.colOptionName.Name = "colOptionName";
            this.colOptionName.OptionsColumn.AllowEdit = false;
            this.colOptionName.Visible = true;
            this.colOptionName.VisibleIndex = 0;
            this.colOptionName.Width = 210;
            // 
            // colUnitPriceInc
            // 
            this.colUnitPriceInc.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitPriceInc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitPriceInc.Caption = "Price";
            this.colUnitPriceInc.DisplayFormat.FormatString = "$0.00";
            this.colUnitPriceInc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPriceInc.FieldName = "UnitPriceInc";
            this.colUnitPriceInc.Name = "colUnitPriceInc";
            this.colUnitPriceInc.Visible = true;
            this.colUnitPriceInc.VisibleIndex = 1;
            this.colUnitPriceInc.Width = 86;
            // 
            // colUnits
            // 
            this.colUnits.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnits.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnits.Caption = "Units";
            this.colUnits.FieldName = "Units";
            this.colUnits.Name = "colUnits";
            this.colUnits.Visible = true;
            this.colUnits.VisibleIndex = 2;
            this.colUnits.Width = 63;
            // 
            // colLineTotal
            // 
            this.colLineTotal.AppearanceHeader.Options.UseTextOptions = true;
            this.colLineTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLineTotal.Caption = "Total";
            this.colLineTotal.DisplayFormat.FormatString = "$0.00";
            this.colLineTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLineTotal.FieldName = "LineTotal";
            this.colLineTotal.Name = "colLineTotal";
            this.colLineTotal.OptionsColumn.AllowEdit = false;
            this.colLineTotal.Visible = true;
            this.colLineTotal.VisibleIndex = 3;
            this.colLineTotal.Width = 68;
            // 
            // txtVoucher
            // 
            this.txtVoucher._NoHighLight = false;
            this.txtVoucher._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtVoucher.Location = new System.Drawing.Point(72, 374);
            this.txtVoucher.Name = "txtVoucher";
            this.txtVoucher.Size = new System.Drawing.Size(267, 20);
            this.txtVoucher.StyleController = this.layoutControl1;
            this.txtVoucher.TabIndex = 10;
            // 
            // btnSaveClose
            // 
            this.btnSaveClose.Location = new System.Drawing.Point(722, 482);
            this.btnSaveClose.Name = "btnSaveClose";
            this.btnSaveClose.Size = new System.Drawing.Size(86, 36);
            this.btnSaveClose.StyleController = this.layoutControl1;
            this.btnSaveClose.TabIndex = 9;
            this.btnSaveClose.Text = "Save + close";
            this.btnSaveClose.Click += new System.EventHandler(this.btnSaveClose_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(812, 482);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 36);
            this.btnClose.StyleController = this.layoutControl1;
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtNotes
            // 
            this.txtNotes.HighlightIfFocused = true;
            this.txtNotes.Location = new System.Drawing.Point(72, 422);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(267, 56);
            this.txtNotes.StyleController = this.layoutControl1;
            this.txtNotes.TabIndex = 6;
            // 
            // TxtFirstName
            // 
            this.TxtFirstName._NoHighLight = false;
            this.TxtFirstName._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtFirstName.Location = new System.Drawing.Point(72, 127);
            this.TxtFirstName.Name = "TxtFirstName";
            this.TxtFirstName.Size = new System.Drawing.Size(267, 20);
            this.TxtFirstName.StyleController = this.layoutControl1;
            this.TxtFirstName.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lblProduct,
            this.lblDateTime,
            this.tabbedControlGroup,
            this.layoutControlItem25});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(917, 537);
            this.Root.TextVisible = false;
            // 
            // lblProduct
            // 
            this.lblProduct.AllowHotTrack = false;
            this.lblProduct.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblProduct.AppearanceItemCaption.Options.UseFont = true;
            this.lblProduct.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lblProduct.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblProduct.Location = new System.Drawing.Point(0, 0);
            this.lblProduct.MaxSize = new System.Drawing.Size(0, 30);
            this.lblProduct.MinSize = new System.Drawing.Size(10, 30);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(749, 30);
            this.lblProduct.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblProduct.Text = "Product name";
            this.lblProduct.TextSize = new System.Drawing.Size(50, 0);
            this.lblProduct.TextVisible = true;
            // 
            // lblDateTime
            // 
            this.lblDateTime.AllowHotTrack = false;
            this.lblDateTime.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lblDateTime.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDateTime.Location = new System.Drawing.Point(0, 30);
            this.lblDateTime.MaxSize = new System.Drawing.Size(0, 25);
            this.lblDateTime.MinSize = new System.Drawing.Size(10, 25);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.lblDateTime.Size = new System.Drawing.Size(749, 25);
            this.lblDateTime.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblDateTime.Text = "23 December 2019   9am -> 10am";
            this.lblDateTime.TextSize = new System.Drawing.Size(50, 0);
            this.lblDateTime.TextVisible = true;
            // 
            // tabbedControlGroup
            // 
            this.tabbedControlGroup.Location = new System.Drawing.Point(0, 55);
            this.tabbedControlGroup.Name = "tabbedControlGroup";
            this.tabbedControlGroup.SelectedTabPage = this.tabCustomerSearch;
            this.tabbedControlGroup.Size = new System.Drawing.Size(907, 472);
            this.tabbedControlGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabCustomerSearch,
            this.tabEditBooking,
            this.layoutControlGroup1});
            // 
            // tabCustomerSearch
            // 
            this.tabCustomerSearch.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlItem11,
            this.layoutControlItem9,
            this.layoutControlItem19,
            this.layoutControlItem16});
            this.tabCustomerSearch.Location = new System.Drawing.Point(0, 0);
            this.tabCustomerSearch.Name = "tabCustomerSearch";
            this.tabCustomerSearch.Size = new System.Drawing.Size(883, 421);
            this.tabCustomerSearch.Text = "New booking / customer search";
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 381);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(793, 40);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.CustomersGrid;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(660, 357);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.txtSearch;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(883, 24);
            this.layoutControlItem9.Text = "Search";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.btnNewCustomer;
            this.layoutControlItem19.Location = new System.Drawing.Point(793, 381);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.DetailVGrid;
            this.layoutControlItem16.Location = new System.Drawing.Point(660, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(223, 357);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // tabEditBooking
            // 
            this.tabEditBooking.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutGroup_Customer,
            this.layoutGroupBooking,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.emptySpaceItem1,
            this.layoutControlItem6,
            this.layoutControlItem15,
            this.layoutControlItem22,
            this.layoutControlItem3,
            this.emptySpaceItem3,
            this.layoutControlItem24,
            this.emptySpaceItem4,
            this.layoutControlItem26});
            this.tabEditBooking.Location = new System.Drawing.Point(0, 0);
            this.tabEditBooking.Name = "tabEditBooking";
            this.tabEditBooking.Size = new System.Drawing.Size(883, 421);
            this.tabEditBooking.Text = "Edit booking";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.gridPricing;
            this.layoutControlItem10.Location = new System.Drawing.Point(324, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(559, 191);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutGroup_Customer
            // 
            this.layoutGroup_Customer.GroupBordersVisible = false;
            this.layoutGroup_Customer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem14,
            this.layoutControlItem8,
            this.layoutControlItem12,
            this.CustomerLayoutControlItem,
            this.layoutControlItem4});
            this.layoutGroup_Customer.Location = new System.Drawing.Point(0, 26);
            this.layoutGroup_Customer.Name = "layoutGroup_Customer";
            this.layoutGroup_Customer.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutGroup_Customer.Size = new System.Drawing.Size(324, 173);
            this.layoutGroup_Customer.Text = "Customer";
            this.layoutGroup_Customer.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.TxtFirstName;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem1.Text = "First name";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.TxtLastName;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem14.Text = "Last name";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.TxtPhone;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem8.Text = "Phone";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.TxtEmail;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem12.Text = "Email";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(50, 13);
            // 
            // CustomerLayoutControlItem
            // 
            this.CustomerLayoutControlItem.Control = this.txtCustomerNote;
            this.CustomerLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.CustomerLayoutControlItem.Name = "CustomerLayoutControlItem";
            this.CustomerLayoutControlItem.Size = new System.Drawing.Size(324, 53);
            this.CustomerLayoutControlItem.Text = "Note";
            this.CustomerLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.CustomerLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lstMarketingRegion;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem4.Text = "Country";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutGroupBooking
            // 
            this.layoutGroupBooking.GroupBordersVisible = false;
            this.layoutGroupBooking.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlItem7,
            this.BookNoteLayoutControlItem,
            this.layoutControlItem20,
            this.layoutControlItem21});
            this.layoutGroupBooking.Location = new System.Drawing.Point(0, 225);
            this.layoutGroupBooking.Name = "layoutGroupBooking";
            this.layoutGroupBooking.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutGroupBooking.Size = new System.Drawing.Size(324, 156);
            this.layoutGroupBooking.Text = "Booking";
            this.layoutGroupBooking.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.AccountList;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem13.Text = "Agent";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtVoucher;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem7.Text = "Voucher";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(50, 13);
            // 
            // BookNoteLayoutControlItem
            // 
            this.BookNoteLayoutControlItem.Control = this.txtNotes;
            this.BookNoteLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.BookNoteLayoutControlItem.Name = "BookNoteLayoutControlItem";
            this.BookNoteLayoutControlItem.Size = new System.Drawing.Size(324, 60);
            this.BookNoteLayoutControlItem.Text = "Notes";
            this.BookNoteLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.BookNoteLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.lstExtraInfo;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem20.Text = "Extra info";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.lstSaleType;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem21.Text = "Sale type";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.lblCustomer;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(14, 26);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(284, 26);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.btnEditCustomer;
            this.layoutControlItem18.Location = new System.Drawing.Point(284, 0);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(40, 26);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(40, 26);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(40, 26);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblBooking;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 199);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(14, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(324, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnClose;
            this.layoutControlItem5.Location = new System.Drawing.Point(793, 381);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(414, 381);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(199, 40);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnSaveClose;
            this.layoutControlItem6.Location = new System.Drawing.Point(703, 381);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.btnSave;
            this.layoutControlItem15.Location = new System.Drawing.Point(613, 381);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.gridTransactions;
            this.layoutControlItem22.Location = new System.Drawing.Point(324, 191);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(559, 165);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnToPos;
            this.layoutControlItem3.Location = new System.Drawing.Point(324, 381);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(90, 40);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(110, 381);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(214, 40);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.BalanceLabel;
            this.layoutControlItem24.Location = new System.Drawing.Point(683, 356);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(200, 25);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(200, 25);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(200, 25);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.Text = "Balance";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(50, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(324, 356);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(359, 25);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.FunctionsButton;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 381);
            this.layoutControlItem26.MaxSize = new System.Drawing.Size(110, 40);
            this.layoutControlItem26.MinSize = new System.Drawing.Size(110, 40);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(110, 40);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(883, 421);
            this.layoutControlGroup1.Text = "History";
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.gridHistory;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(883, 421);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.StatusDropList;
            this.layoutControlItem25.Location = new System.Drawing.Point(749, 0);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(158, 55);
            this.layoutControlItem25.Text = "Status";
            this.layoutControlItem25.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(50, 13);
            // 
            // dxValidationProvider1
            // 
            this.dxValidationProvider1.ValidateHiddenControls = false;
            this.dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // BookingPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 537);
            this.Controls.Add(this.layoutControl1);
            this.Name = "BookingPopup";
            this.Text = "Booking";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DetailVGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusDropList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSettlement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSaleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstExtraInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMarketingRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccountList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPricing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCustomerSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabEditBooking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup_Customer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupBooking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookNoteLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private WelraRix.App.UiControls.TextEx TxtFirstName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private WelraRix.App.UiControls.MemoEx txtNotes;
        private DevExpress.XtraEditors.SimpleButton btnSaveClose;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private WelraRix.App.UiControls.TextEx txtVoucher;
        /// <summary>
        /// Its DataSource is the List&lt;BookingItem&gt; shared by LoadPricing, RefreshBalance,
        /// SaveBooking and GridViewItems_ShowingEditor; each casts it to that type.
        /// </summary>
        private WelraRix.App.UiControls.GridEx gridPricing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewItems;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPriceInc;
        private DevExpress.XtraGrid.Columns.GridColumn colUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colLineTotal;
        /// <summary>
        /// Layout empty-space items used as header labels through their Text, set by
        /// ShowBookingDataset and UpdateFormCaption.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem lblProduct;
        private DevExpress.XtraLayout.EmptySpaceItem lblDateTime;
        private WelraRix.App.UiControls.TextEx txtSearch;
        /// <summary>
        /// Drives the debounced customer search between TxtSearch_KeyPress and TimerSearch_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timerSearch;
        private WelraRix.App.UiControls.TextEx TxtLastName;
        private WelraRix.App.UiControls.TextEx TxtEmail;
        private WelraRix.App.UiControls.TextEx TxtPhone;
        private DevExpress.XtraGrid.GridControl CustomersGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView CustomersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        /// <summary>
        /// SelectedTabPage decides which tab is shown at load time and whether BookingPopup_Shown
        /// refocuses the search box.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup tabCustomerSearch;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup tabEditBooking;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem BookNoteLayoutControlItem;
        /// <summary>
        /// Keyed by Fk_Account. SaveBooking reads its selected Account and
        /// LstAccount_EditValueChanged reads its integer value.
        /// </summary>
        private WelraRix.App.UiControls.DropListEx AccountList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        /// <summary>
        /// Its Enabled state is the CustomerEnabled flag that decides whether SaveBooking sends
        /// customer details.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroup_Customer;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupBooking;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton btnEditCustomer;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.LabelControl lblBooking;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton btnNewCustomer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private WelraRix.App.UiControls.DropListEx lstExtraInfo;
        private WelraRix.App.UiControls.DropListEx lstMarketingRegion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private WelraRix.App.UiControls.DropListEx lstSaleType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private WelraRix.App.UiControls.GridEx gridTransactions;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSettlement;
        private DevExpress.XtraGrid.Columns.GridColumn colTransDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn ColTransNote;
        private DevExpress.XtraGrid.Columns.GridColumn colTransAmount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraGrid.Columns.GridColumn colTransRowType;
        private DevExpress.XtraGrid.Columns.GridColumn colTransAccountCode;
        private WelraRix.App.UiControls.GridEx gridHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHistory;
        private DevExpress.XtraGrid.Columns.GridColumn colHistoryDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colHistoryTxt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private WelraRix.App.UiControls.MemoEx txtCustomerNote;
        private DevExpress.XtraLayout.LayoutControlItem CustomerLayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton btnToPos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private WelraRix.App.UiControls.DropListEx StatusDropList;
        /// <summary>
        /// Shows the designer's "$0.00" text until the first RefreshBalance call.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl BalanceLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        /// <summary>
        /// Checked by every save path and by CancelBooking before they do anything.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        /// <summary>
        /// Its drop-down is the menu built in CreateFunctionsMenu, opened by FunctionsButton_Click
        /// once SetFormEvents has wired it.
        /// </summary>
        private DevExpress.XtraEditors.DropDownButton FunctionsButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraVerticalGrid.VGridControl DetailVGrid;
        /// <summary>
        /// Placeholder row from the designer. It is removed by the first Rows.Clear in
        /// CustomersGridView_FocusedRowChanged.
        /// </summary>
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;

        #endregion
    }
}
