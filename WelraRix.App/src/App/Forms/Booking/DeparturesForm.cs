/*
 * A booking window with three tabs: availability, search and check-in. The constructor sets up the
 * three grids and subscribes every filter control, so that a change to any filter starts a refresh
 * or a new search. The first activation fills the operator and agent look-ups and restores the
 * saved defaults. Clicks in the grids open the booking screen, send bookings to the point-of-sale
 * form, or run check-in through a popup and the booking controller. Other forms talk to this one
 * through ExecuteMethod, Poke and FormDataChanged, which switch tabs or refresh the tab that is
 * showing.
 */
using System.Linq;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Forms.Booking
{
    public partial class DeparturesForm : WelraRix.Components.GUI.FormEx
    {
        #region Fields
        /// <summary>
        /// Set on the first Activated event so that the look-up loading and the restoring of
        /// defaults run only once.
        /// </summary>
        private bool _FormActivated;
        private System.Timers.Timer RefreshTimer;
        /// <summary>
        /// Reads the session's HttpClientApi when the form is constructed, not when the API is
        /// first used.
        /// </summary>
        private WelraRix.InternalAPI.BookingAPI _BookingAPI = new WelraRix.InternalAPI.BookingAPI(WelraRix.App.Session.App_Session.HttpClientApi);
        /// <summary>
        /// Matched by Fk_TourBooking against search rows when group captions are drawn; while it is
        /// empty, no child row matches and no group caption gets totals.
        /// </summary>
        System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.BookingBO.BookingSummary> _BookingSummaries = new System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.BookingBO.BookingSummary>();
        /// <summary>
        /// Used by the check-in menu actions to load check-in data and write status changes.
        /// </summary>
        private WelraRix.App.Data.Booking.BookingController BookingController = new WelraRix.App.Data.Booking.BookingController();

        #endregion

        #region Constructors
        public DeparturesForm()
        {
            // Must run first, because every control set up below is created here.
            InitializeComponent();

            // Setting this before the initial value means an invalid or cleared date falls back to
            // today; DateRefresh then reruns the availability check.
            dateAvail.SetInvalidAndNullToToday = true;
            dateAvail.EditValue = System.DateTime.Today;
            dateAvail.DateRefresh += new System.EventHandler(this.DateAvail_DateRefresh);
            txtAvailDays.EditValue = 1;

            LastOperatorIDSelected = -1;
            // SavePosition and SaveDefaults are raised by the FormEx base and are routed to the
            // two save handlers below.
            SavePosition += new System.EventHandler(this.Form_SavePosition);
            SaveDefaults += new System.EventHandler(this.DeparturesForm_SaveDefaults);

            this.lblBuildNote.Text = null;
            this.lblCheckinSummary.Text = null;

            this.tabbedControl.SelectedTabPage = this.tabAvailability;

            //Grid setups
            //
            //availability
            gridAvail._RowColumnHit += new WelraRix.App.UiControls.RowColumnHit(gridEx__RowColumnHit);
            gridAvail._Initialise();
            gridAvail._EditableWhite = false;
            // The places column is styled as a hyperlink so that it reads as clickable.
            gridAvail._SetColTextHyperlink(colAvailPlaces);
            gridAvail.MakeFocusedRowHighlighted(gridViewAvail, true);
            gridViewAvail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewAvail_CustomDrawCell);
            gridViewAvail.DoubleClick += new System.EventHandler(this.GridViewAvail_DoubleClick);

            //Search
            grdSearch._RowColumnHit += new WelraRix.App.UiControls.RowColumnHit(this.grdSearch__RowColumnHit);
            grdSearch._Initialise();
            grdSearch._EditableWhite = false;
            grdSearch.MakeFocusedRowHighlighted(gridViewSearch, true);
            grdSearch._SetColTextHyperlink(colSearchBookID);
            grdSearch._IncludeGroupRowsInMultiSelect = false;
            gridViewSearch.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewSearch_FocusedRowChanged);
            // Creates a bold copy of the current group-row font, keeping its family and size.
            gridViewSearch.Appearance.GroupRow.Font = new System.Drawing.Font(gridViewSearch.Appearance.GroupRow.Font.FontFamily, gridViewSearch.Appearance.GroupRow.Font.Size, System.Drawing.FontStyle.Bold);
            gridViewSearch.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewSearch_CustomColumnSort);
            gridViewSearch.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewSearch_CustomDrawCell);
            gridViewSearch.DoubleClick += new System.EventHandler(this.GridViewSearch_DoubleClick);
            // Lets GrdSearch__RowGroupCaption add option totals to each group header.
            grdSearch._RowGroupCaption += new WelraRix.App.UiControls.RowCaption(GrdSearch__RowGroupCaption);

            //Checkin
            grdCheckin._RowColumnHit += new WelraRix.App.UiControls.RowColumnHit(this.grdCheckin__RowColumnHit);
            grdCheckin._Initialise();
            grdCheckin._EditableWhite = false;
            // These two hyperlink columns are the ones grdCheckin__RowColumnHit handles directly;
            // a click in any other column opens the context menu.
            grdCheckin._SetColTextHyperlink(colCheckinBalanceInc);
            grdCheckin._SetColTextHyperlink(colCheckinBookID);

            this.tabbedControl.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControl_SelectedPageChanged);


            //controls
            WelraRix.App.Helpers.UiHelper.AddClearButton(this.dlbOperators);
            WelraRix.App.Helpers.UiHelper.AddClearButton(this.dlbProductSearch);
            WelraRix.App.Helpers.UiHelper.AddClearButton(this.dlbAgentSearch);
            WelraRix.App.Helpers.UiHelper.AddClearButton(this.dlbAvailProduct);
            WelraRix.App.Helpers.UiHelper.AddClearButton(this.dlbSectorFrom);
            WelraRix.App.Helpers.UiHelper.AddClearButton(this.dlbSectorTo);
            WelraRix.App.Helpers.UiHelper.AddClearButton(this.dlbAgentSearch);
            WelraRix.App.Helpers.UiHelper.AddClearButton(this.dlbCheckinService);
            // The filters and the search buttons are wired here; the designer attaches none of them.
            this.dlbOperators.EditValueChanged += new System.EventHandler(this.dlbOperators_EditValueChanged);
            // The operator box gets its own handler because the product lists depend on it; all of
            // these other editors share Controls_EditValueChanged.
            foreach (var edit in new DevExpress.XtraEditors.BaseEdit[] { this.dlbAvailProduct, this.dlbSectorFrom, this.dlbSectorTo, this.txtAvailDays, this.chkShowCharters, this.dlbProductSearch, this.dlbAgentSearch, this.dlbCheckinService })
                edit.EditValueChanged += new System.EventHandler(this.Controls_EditValueChanged);
            // All five status check boxes rerun the search through the same handler.
            foreach (var chk in new[] { this.chkAll, this.chkActive, this.chkCancelled, this.chkAttention, this.chkOutstanding })
                chk.CheckedChanged += new System.EventHandler(this.chkSearch_CheckedChanged);
            this.chkGroupByProduct.CheckStateChanged += new System.EventHandler(this.chkGroupByProduct_CheckStateChanged);
            // The Activated handler guards itself with _FormActivated, so repeated activations are
            // cheap.
            this.Activated += new System.EventHandler(this.AvailabilityForm_Activated);


        }

        /// <summary>
        /// Adds totals to a search group header by walking all of the group's child rows and
        /// summing the option counts from each matching summary. For example, two bookings with
        /// options {Adult:2} and {Adult:1, Child:1} produce "3x Adult, 1x Child". When the group is
        /// on the departure column, the text starts with the PlacesAvail of the first summary
        /// found.
        /// </summary>
        void GrdSearch__RowGroupCaption(int rowNum, ref string caption, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            // Any exception is swallowed, and the caption keeps the text it was passed.
            try
            {
                var childRows = new System.Collections.Generic.List<int>();
                WelraRix.App.Helpers.GridViewHelper.GetChildRows(gridViewSearch, e.RowHandle, childRows);
                var groupLevel = gridViewSearch.GetRowLevel(e.RowHandle);
                // GroupedColumns is indexed by group level, so the row's level picks the column
                // this header groups by.
                var currentGroupedColumn = this.gridViewSearch.GroupedColumns[groupLevel];
                var isRootLevel = false;
                WelraRix.Server.Database.BusinessObjects.BookingBO.BookingSummary retainedSum = null;
                //dependent data has to be picked up from (every) service bo
                var optionSumDict = new System.Collections.Generic.Dictionary<string, int>();
                foreach (var rowHandle in childRows)
                {
                    var bkObj = gridViewSearch.GetRow(rowHandle) as WelraRix.App.Data.Booking.BookingSummaryObj;
                    var bookSum = _BookingSummaries.Where(p => p.Fk_TourBooking == bkObj.Pk_TourBooking).FirstOrDefault();
                    // One child row with no summary flags the whole group, and its totals are
                    // skipped; the loop still goes on to the remaining rows.
                    if (bookSum == null)
                    {
                       isRootLevel = true;
                       continue;
                    }
                    
                    MergeSumDictionary(bookSum.Options, optionSumDict);
                    // Only the first matched summary is kept, and its availability stands for the
                    // whole departure group.
                    if (retainedSum == null)
                    {
                        retainedSum = bookSum;
                    }

                }
                if (!isRootLevel)
                {
                    // The leading spaces separate the totals from the caption text.
                    var totalsText = "               ";
                    if (currentGroupedColumn == colSearchDeparture)
                    {
                        totalsText += $"Avail: {retainedSum.PlacesAvail}   ";
                    }
                    totalsText += string.Join(", ", optionSumDict.Select(p => $"{p.Value}x {p.Key}").ToList());
                    caption += totalsText;
                }
            }
            catch
            {
                //just quash this
            }
        }

        /// <summary>
        /// Adds each source count onto the update dictionary, with a missing key counting as 0; the
        /// source is not changed. For example, update {Adult:2} merged with source {Adult:1,
        /// Child:1} becomes {Adult:3, Child:1}.
        /// </summary>
        private void MergeSumDictionary(System.Collections.Generic.Dictionary<string, int> source, System.Collections.Generic.Dictionary<string, int> update)
        {
            foreach (var kp in source)
            {
                var existingValue = update.ValueOrDefault(kp.Key, 0);
                update[kp.Key] = kp.Value + existingValue;
            }
        }



        void DateAvail_DateRefresh(object sender, System.EventArgs e)
        {
            // The date picker's refresh event reruns the same availability check as an operator
            // change.
            CheckServiceAvailAndRefresh();
        }

        #endregion

        #region Events
        private void GridViewAvail_DoubleClick(object sender, System.EventArgs e)
        {
            // A null result, meaning no departure row was hit, is ignored.
            var availObj = gridAvail.GetRowObjectClickedOn<WelraRix.App.Data.Booking.DepartureObj>();
            if (availObj != null)
            {
                CreateBooking(availObj);
            }
        }

        /// <summary>
        /// This is async void, so the UI thread stays free while the booking screen opens.
        /// </summary>
        private async void GridViewSearch_DoubleClick(object sender, System.EventArgs e)
        {
            var bookingObj = grdSearch.GetRowObjectClickedOn<WelraRix.App.Data.Booking.BookingSummaryObj>();
            if (bookingObj != null)
            {
                await ShowBookingScreen(bookingObj.Pk_TourBooking, bookingObj.ProductType);
            }
        }

        private void GridViewSearch_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var rowHandle = e.FocusedRowHandle;
            // Group rows carry no booking, so the summary label is cleared.
            if (gridViewSearch.IsGroupRow(rowHandle))
            {
                lblBookingSummarySearch.Text = "";
                return;
            }
            var bookingObj = gridViewSearch.GetRow(rowHandle) as WelraRix.App.Data.Booking.BookingSummaryObj;
            lblBookingSummarySearch.Text = bookingObj == null ? "" : bookingObj.BookingSummary;
        }

        /// <summary>
        /// The selected tab is stored by its caption text, and AvailabilityForm_Activated restores
        /// it by matching that text.
        /// </summary>
        private void DeparturesForm_SaveDefaults(object sender, System.EventArgs e)
        {
            var defaults = new DeparturesForm.Defaults();
            defaults.ContactCode = this.dlbOperators.EditValue as string;
            defaults.ProdCode = this.dlbAvailProduct.EditValue as string;
            defaults.ShowCharters = chkShowCharters.Checked;
            defaults.SelectedTab = this.tabbedControl.SelectedTabPage.Text;
            App.Session.SaveFormDefaults(defaults);
        }

        private void Form_SavePosition(object sender, System.EventArgs e)
        {
            App.Session.SaveFormPosition(this, true);
        }

        /// <summary>
        /// The first of "search", "avail" or "checkin" found in paramData wins, and only the first
        /// two trigger a refresh. "SetCallback" is checked on its own, so it can go with a tab
        /// switch; it records the sender's ScreenKey. The call always ends in the base
        /// implementation.
        /// </summary>
        public override object ExecuteMethod(WelraRix.Components.GUI.FormEx sender, string targetForm, string paramData, object data)
        {
            if (paramData._Contains("search"))
            {
                this.tabbedControl.SelectedTabPage = this.tabSearch;
                // The 500 ms delay gives the tab switch time to finish before the refresh starts.
                TriggerDelayedRefresh(500);

            }
            else if (paramData._Contains("avail"))
            {
                this.tabbedControl.SelectedTabPage = this.tabAvailability;
                TriggerDelayedRefresh(500);

            }
            else if (paramData._Contains("checkin"))
            {
                this.tabbedControl.SelectedTabPage = this.tabCheckin;
            }
            if (paramData._Same("SetCallback"))
            {
                CallBackScreen = sender.ScreenKey;
            }
            return base.ExecuteMethod(sender, targetForm, paramData, data);
        }

        /// <summary>
        /// Support for the router to push info back to this screen when invoked
        /// </summary>
        /// <param name="data"></param>
        public override void Poke(System.Windows.Forms.Form sender, object data, object result)
        {
            // After a point-of-sale save, only the visible tab is refreshed, and only when its
            // bound list holds one of the affected bookings.
            if (data is Poke_PosSaved posSaved)
            {

                if (this.tabbedControl.SelectedTabPage == this.tabSearch)
                {
                    var currentBindSource = bsSearch.DataSource as System.Collections.Generic.List<WelraRix.App.Data.Booking.BookingSummaryObj>;
                    if (currentBindSource != null)
                    {
                        // For example, with affected IDs {12, 40} and rows for bookings 7 and 40,
                        // the search is run again; with rows for 7 and 9 alone, nothing happens.
                        var any = currentBindSource.Any(p => posSaved.Pk_TourBooking_effected.Contains(p.Pk_TourBooking));
                        if (any)
                        {
                            DoSearch();
                        }
                    }
                }
                else if (this.tabbedControl.SelectedTabPage == this.tabCheckin)
                {
                    var currentBindSource = bsCheckin.DataSource as System.Collections.Generic.List<WelraRix.App.Data.Booking.BookingSummaryObj>;
                    if (currentBindSource != null)
                    {
                        var any = currentBindSource.Any(p => posSaved.Pk_TourBooking_effected.Contains(p.Pk_TourBooking));
                        if (any)
                        {
                            RefreshCheckin(false);
                        }
                    }

                }
                // Focus is taken only when the poke asks for it.
                if (posSaved.TakeFocus)
                {
                    base.Focus();
                }
            }
            if (data is Poke_AddBookingToCustomer addToCustomer)
            {
                // Only the customer key and code are copied into a new object, which is kept for
                // later use.
                AddToCustomerObj = new Poke_AddBookingToCustomer();
                AddToCustomerObj.Pk_Customer = addToCustomer.Pk_Customer;
                AddToCustomerObj.GkCustomerCode = addToCustomer.GkCustomerCode;
            }
            if (data is Poke_SetDate)
            {
                var existingPoke = (Poke_SetDate)data;
                // Setting the picker's date moves availability to the date that was sent.
                dateAvail.DateTime = existingPoke.WorkingDate;
            }
        }

        public override void FormDataChanged(System.Windows.Forms.Form sender, object data, System.Collections.Generic.List<ChangeResult> changeResults)
        {
            // Reacts only to completed point-of-sale transactions; every message is still passed
            // on to the base class.
            if (data is WelraRix.App.Forms.Pos.PosForm.FormDataChange_PosTransactionCompleted posData)
            {
                // The form focuses itself only when the transaction names this form as its focus
                // target.
                if (posData.FocusForm == (eNxForms)this.NxFormEnum)
                {
                    this.Focus();
                }

                if (this.tabbedControl.SelectedTabPage != this.tabAvailability)
                {
                    //too busy for proper refresh, due to many messages concurrently
                    TriggerDelayedRefresh(500);
                }
            }
            base.FormDataChanged(sender, data, changeResults);
        }
        #endregion


        #region Private Methods
        /// <summary>
        /// A click on the booking ID opens the booking; a click on the balance sends the booking to
        /// point of sale; a click anywhere else shows a menu built from the booking's status and
        /// balance.
        /// </summary>
        private async void grdCheckin__RowColumnHit(object rowObj, DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo)
        {
            var booking = rowObj as WelraRix.App.Data.Booking.BookingSummaryObj;
            if (booking == null)
            {
                return;
            }

            if (hitInfo.Column == this.colCheckinBookID)
            {
                await ShowBookingScreen(booking.Pk_TourBooking, booking.ProductType);
            }
            else if (hitInfo.Column == this.colCheckinBalanceInc)
            {
                var pos = new WelraRix.App.Forms.Pos.PosForm.Poke_Bookings();
                pos.PK_TourBookings.Add(booking.Pk_TourBooking);
                // The returned task is discarded, so this handler does not wait for the
                // point-of-sale form.
                _ = App.Forms.PokeForm(this, eNxForms.NxPos, pos, null, true, true);
            }
            else
            {
                //show menu
                var ddm = new DevExpress.Utils.Menu.DXPopupMenu();
                // An active booking can be checked in only when its balance is zero, and a
                // checked-in booking can be made active again. For example, an active booking with
                // a balance of 50 gets only "Take to Point of Sale".
                if (booking.Status == WelraRix.Server.Database.TourBooking.eStatus.Active && booking.BalanceInc == 0)
                {
                    ddm.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Checkin", this.MenuDoCheckin_Click) { Tag = booking.Pk_TourBooking });
                }
                else if (booking.Status == WelraRix.Server.Database.TourBooking.eStatus.CheckedIn)
                {
                    ddm.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Make Active (not checked in)", this.MenuReverseCheckin_Click) { Tag = booking.Pk_TourBooking });
                }
                if (booking.BalanceInc != 0)
                {
                    ddm.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Take to Point of Sale", this.MenuToPOS_Click) { Tag = booking.Pk_TourBooking });
                }

                ddm.MenuViewType = DevExpress.Utils.Menu.MenuViewType.Menu;
                // The menu opens at the click point, relative to the check-in grid.
                ddm.Show(new DevExpress.Utils.Menu.SkinMenuManager(DevExpress.LookAndFeel.UserLookAndFeel.Default), this.grdCheckin, hitInfo.HitPoint);
            }

        }

        private void MenuToPOS_Click(object sender, System.EventArgs e)
        {
            // The Tag was set to the booking's Pk_TourBooking when the menu item was built.
            var pkTourBooking = (int)(sender as DevExpress.Utils.Menu.DXMenuItem).Tag;
            var pos = new WelraRix.App.Forms.Pos.PosForm.Poke_Bookings();
            pos.PK_TourBookings.Add(pkTourBooking);
            _ = App.Forms.PokeForm(this, eNxForms.NxPos, pos, null, true, true);

        }

        private void MenuReverseCheckin_Click(object sender, System.EventArgs e)
        {
            var pkTourBooking = (int)(sender as DevExpress.Utils.Menu.DXMenuItem).Tag;
            var obj = new WelraRix.DTO.Application.BookingCheckinDTO.CheckinClass();
            obj.Pk_TourBooking = pkTourBooking;
            // Reversing check-in sets the status back to Active and leaves the other check-in
            // fields unset; the list is then reloaded.
            obj.BookStatusE = (int)WelraRix.Server.Database.TourBooking.eStatus.Active;
            BookingController.UpdateBooking(obj);
            RefreshCheckin(false);
        }

        /// <summary>
        /// Abort opens the booking screen as an Activity instead. OK copies the popup's values into
        /// the loaded check-in data, marks the booking CheckedIn, saves it and reloads the list.
        /// Any other result changes nothing.
        /// </summary>
        private async void MenuDoCheckin_Click(object sender, System.EventArgs e)
        {
            var pkTourBooking = (int)(sender as DevExpress.Utils.Menu.DXMenuItem).Tag;
            using (var frm = new WelraRix.App.Forms.Booking.popCheckin())
            {
                // Existing check-in data is loaded first, so the popup opens with the current
                // values.
                var checkinData = BookingController.GetBookingCheckin(pkTourBooking);
                frm.ShowAsDialogue(checkinData);


                if (frm.DialogResult == System.Windows.Forms.DialogResult.Abort)
                {
                    await ShowBookingScreen(pkTourBooking, WelraRix.Server.Database.Product.eType.Activity);
                    return;
                }

                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    frm.CollectData(checkinData);
                    checkinData.BookStatusE = (int)WelraRix.Server.Database.TourBooking.eStatus.CheckedIn;
                    BookingController.UpdateBooking(checkinData);
                    RefreshCheckin(false);
                }
            }

        }

        private void PrintBoardingPasses(WelraRix.App.Data.Booking.BookingObj booking)
        {
            var boardingPrinter = new WelraRix.App.Printing.BoardingPassPrintingHelper();
            // Printing is handed entirely to BoardingPassPrintingHelper.
            boardingPrinter.PrintPasses(booking);
        }

        private void chkGroupByProduct_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Group index 1 adds a product grouping level; -1 removes it.
            colProductCheckin.GroupIndex = chkGroupByProduct.Checked == true ? 1 : -1;
        }
        #endregion

        #region Availability
        private System.DateTime LastDateSelected { get; set; }
        private int LastOperatorIDSelected { get; set; }
        /// <summary>
        /// Set by ExecuteMethod when a sender passes "SetCallback".
        /// </summary>
        private string CallBackScreen { get;  set; }
        /// <summary>
        /// Filled by Poke when a Poke_AddBookingToCustomer arrives.
        /// </summary>
        private Poke_AddBookingToCustomer AddToCustomerObj { get; set; }

        /// <summary>
        /// The first activation fills the operator and agent look-ups from the cache and puts back
        /// the saved defaults (operator, product, charters, tab); later activations change nothing.
        /// </summary>
        private void AvailabilityForm_Activated(object sender, System.EventArgs e)
        {
            if (_FormActivated)
                return;
            _FormActivated = true;

            // Operators are the active contacts whose code belongs to an active operator account,
            // sorted by contact name.
            var operatorCodes = App.Cache.DB.Account.Where(p => p.IsOperator && p.Active).Select(p => p.GkContactCode).ToList();
            var operators = App.Cache.DB.Contact.Where(p => p.Active).ToList().Where(p => operatorCodes.Contains(p.GkContactCode)).OrderBy(p => p.ContactName).ToList();
            this.dlbOperators._SetLookup(operators, "GkContactCode", "ContactName", "---    All Operators    ---");
            // Agents are the active accounts of Debtor type, sorted by account name.
            var agents = App.Cache.DB.Account.Where(p => p.Active && p.AccountTypeE == (int)WelraRix.Server.Database.Account.eType.Debtor).OrderBy(p => p.AccountName).ToList();
            this.dlbAgentSearch._SetLookup(agents, "AccountCode", "AccountName", "---    All Agents    ---");

            var defaults = App.Session.LoadSetting(new DeparturesForm.Defaults());
            this.dlbOperators.EditValue = defaults.ContactCode;
            // The product look-ups are rebuilt for the restored operator before the saved product
            // is set, so that value applies to the new list.
            SetProductLists();
            this.dlbAvailProduct.EditValue = defaults.ProdCode;
            this.chkShowCharters.Checked = defaults.ShowCharters;
            // If no tab caption matches the saved text, the current tab stays selected.
            var tab = new[] { this.tabAvailability, this.tabSearch, this.tabCheckin }.FirstOrDefault(p => p.Text == defaults.SelectedTab);
            if (tab != null)
            {
                this.tabbedControl.SelectedTabPage = tab;
            }
        }

        private void dlbOperators_EditValueChanged(object sender, System.EventArgs e)
        {
            // The product lists depend on the operator, so they are rebuilt before availability is
            // refreshed.
            SetProductLists();
            CheckServiceAvailAndRefresh();
        }
        private void SetProductLists()
        {
            var products = ProductList();
            // Trimming dashes and spaces turns the operator's default text "---    All Operators
            // ---" into "All Operators", which gives "---    All Products for All Operators
            // ---".
            var defOption = $"---    All Products for {this.dlbOperators.Text.Trim(new char[] { '-', ' ' })}    ---";
            this.dlbAvailProduct._SetLookup(products, defOption);
            this.dlbProductSearch._SetLookup(products, defOption);
        }

        private async void chkSearch_CheckedChanged(object sender, System.EventArgs e)
        {
            // Any status check box change reruns the search.
            await DoSearch();
        }
        #endregion
        #region Search
        #endregion

        #region Helper classes
        #endregion

    }
}
