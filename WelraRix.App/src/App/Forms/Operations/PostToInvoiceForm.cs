/*
 * A popup that shows the server-calculated invoice postings for one tour booking, lets the user
 * adjust the debtor and commission lines, and posts them back. Another form sends a LoadBooking
 * command with the booking key through ExecuteMethod. LoadBooking then asks the server for
 * postings, optionally for another account or commission rate. It fills the header, debtor and
 * commission lines, applies the sale type and fills the financial-detail grid from a second call.
 * Changing the account, sale type, amounts or ticks re-derives the ticks, amounts and total, and
 * the editor handlers are detached whenever code writes to those controls. Apply sends the header
 * and the ticked lines to the server and closes with OK.
 */
using WelraRix.App.Components;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.DTO.Application;
using WelraRix.Server.Database;
using static WelraRix.Server.Database.BusinessObjects.ManageBookingBO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Operations
{
    public class PostToInvoiceForm : PopupForm2
    {
               
        #region Private fields
        /// <summary>
        /// Booking key sent with every server request from this form. It is set only by
        /// ExecuteMethod and stays at the int default of 0 until then.
        /// </summary>
        private int Pk_TourBooking;
        /// <summary>
        /// Latest response from the postings request. SetValueToSaleType and Apply read its
        /// postings, account code and debtor record count, so it is null until the first
        /// LoadBooking call has returned.
        /// </summary>
        private BookAccountDTO _BookAccountDTO;
        private GridHelper_EditableColumns _GridHelper_EditableColumns;
      
     
        /// <summary>
        /// Client for the internal booking API, built from the session's HTTP client when the form
        /// is created. It is used only to fetch the grid rows in LoadBooking.
        /// </summary>
        private WelraRix.InternalAPI.ManageBookingAPI _ManageBookingAPI = new WelraRix.InternalAPI.ManageBookingAPI(App_Session.HttpClientApi);
        #endregion
        #region Ctor
        /// <summary>
        /// Builds and fills the static lookups but loads no booking data. Nothing is fetched until
        /// ExecuteMethod receives the LoadBooking command.
        /// </summary>
        public PostToInvoiceForm()
        {
            // Initialise
            InitializeComponent();
            // Stylise form
            
            DynamicGridHelper.Stylise(gridTourBookDetail);
            // Populate
            PopulateControls();
            // Set events
            SetEvents(true);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Every handler is removed before any is added, so calling this repeatedly never attaches
        /// a handler twice, and passing false leaves all six detached.
        /// </summary>
        private void SetEvents(bool wire = true)
        {            
            // Removing a delegate that is not attached does nothing in .NET, so the first call,
            // made before any handler was added, runs without effect.
            dlbAccount.EditValueChanged -= new System.EventHandler(this.dlbAccount_EditValueChanged);
            chkDebit.EditValueChanged -= new System.EventHandler(this.chkDebit_EditValueChanged);
            chkCommission.EditValueChanged -= new System.EventHandler(this.chkCommission_EditValueChanged);
            numDebit.EditValueChanged -= new System.EventHandler(this.num_EditValueChanged);
            numCommission.EditValueChanged -= new System.EventHandler(this.num_EditValueChanged);
            dlbSaleType.EditValueChanged -= new System.EventHandler(this.dlbSaleType_EditValueChanged);
            if (wire)
            {
                dlbAccount.EditValueChanged += new System.EventHandler(this.dlbAccount_EditValueChanged);
                chkDebit.EditValueChanged += new System.EventHandler(this.chkDebit_EditValueChanged);
                chkCommission.EditValueChanged += new System.EventHandler(this.chkCommission_EditValueChanged);
                numDebit.EditValueChanged += new System.EventHandler(this.num_EditValueChanged);
                numCommission.EditValueChanged += new System.EventHandler(this.num_EditValueChanged);
                dlbSaleType.EditValueChanged += new System.EventHandler(this.dlbSaleType_EditValueChanged);
            }
        }

        /// <summary>
        /// Handlers are detached while the sale type is applied, because it sets the check boxes
        /// and amounts in code, and those changes would otherwise each fire a recalculation. The
        /// commission check in SetDebitAndOrCredit reads the commission amount already on screen,
        /// before SetValueToSaleType writes the new one.
        /// </summary>
        private void dlbSaleType_EditValueChanged(object sender, EventArgs e)
        {
            SetEvents(false);
            SetDebitAndOrCredit(SaleType);
            // SetValueToSaleType ends by recalculating the total, so the total matches the new
            // amounts even though the amount handlers are detached at this point.
            SetValueToSaleType(SaleType);
            SetEvents(true);
        }
        #endregion
        #region Implementation
        /// <summary>
        /// Required for receiving commands from other forms
        /// </summary>
        public async void ExecuteMethod(System.Windows.Forms.Form sender, string targetForm, string paramData, object data)
        {
            // Data must be the booking key as an int. Other values fail the cast before anything
            // loads.
            if (paramData._Same("LoadBooking", true))
            {
                Pk_TourBooking = (int)data;
                // Empty overrides let the server use the booking's own account and rate. firstLoad
                // true makes the load also select that account in the account lookup.
                await LoadBooking("", "", true);
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Shared by both amount boxes, so editing either the debit or the commission amount
        /// refreshes the total straight away.
        /// </summary>
        private void num_EditValueChanged(object sender, EventArgs e)
        {
            // Re-calculate balance
            ReCalculateBalance();
        }

        private void chkCommission_EditValueChanged(object sender, EventArgs e)
        {
            // The commission amount and its description are editable only while the commission
            // line is ticked.
            numCommission.Enabled = txtCommission.Enabled = chkCommission.Checked;
            // Unticking removes the commission from the total but keeps its amount on screen, so
            // ticking it again restores the previous total.
            ReCalculateBalance();
        }

        /// <summary>
        /// Same pattern as the commission tick: the debit box and debtor description follow the
        /// tick, then the total is rebuilt.
        /// </summary>
        private void chkDebit_EditValueChanged(object sender, EventArgs e)
        {
            // On off
            numDebit.Enabled = txtDebtor.Enabled = chkDebit.Checked;
            // Recalc
            ReCalculateBalance();
        }

        /// <summary>
        /// The total is the sum of the ticked lines only. For example, a debit of 500 and a
        /// commission of -75 give 425, while with commission unticked the total is 500.
        /// </summary>
        private void ReCalculateBalance()
        {
            decimal total = 0m;
            // Debit
            if (this.chkDebit.Checked)
                total += this.numDebit.Value;
            // Commission
            if (this.chkCommission.Checked)
                total += this.numCommission.Value;
            // Only the display is updated here. Apply posts the individual amounts, not this
            // total.
            numTotal.EditValue = total;
        }

        /// <summary>
        /// Ticks or clears the debit and commission lines for the sale type. Types not listed keep
        /// their current ticks. A zero commission amount always clears the commission tick,
        /// whatever the sale type. Each amount box and its description are enabled only while their
        /// line is ticked.
        /// </summary>
        private void SetDebitAndOrCredit(TourBooking.eSaleType saleType)
        {
            switch (saleType)
            {

                    
                // AgentAll and Deposit tick both lines, while Referral unticks the debit and ticks
                // the commission.
                case TourBooking.eSaleType.AgentAll:
                    chkDebit.Checked = true;
                    chkCommission.Checked = true;
                    break;
                case TourBooking.eSaleType.Deposit:
                    chkDebit.Checked = true;
                    chkCommission.Checked = true;
                    break;
                case TourBooking.eSaleType.Referral:
                    chkDebit.Checked = false;
                    chkCommission.Checked = true;
                    break;

            }
            // Runs after the switch, so it overrides the case above. For example, AgentAll with a
            // commission of 0 ends with only the debit ticked.
            if(numCommission.Value == 0m)
            {
                chkCommission.Checked = false;
            }
            // Enabling is set from the final ticks, because the editor handlers that would
            // normally do this are detached by every caller.
            numCommission.Enabled = txtCommission.Enabled = chkCommission.Checked;
            numDebit.Enabled = txtDebtor.Enabled = chkDebit.Checked;
        }

        /// <summary>
        /// The commission from the account list is sent as the rate override, and firstLoad is
        /// false, so the lookup keeps the account the user just chose.
        /// </summary>
        private async void dlbAccount_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared or non-account selection is ignored. Otherwise the booking is recalculated
            // with that account's code and commission.
            Account account = this.dlbAccount._Selected as Account;
            if (account != null)
                await LoadBooking(account.AccountCode, account.Commission, false);
        }

        private void Form_SavePosition(object sender, EventArgs e)
        {
            App.Session.SaveFormPosition(this, true);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Booking credit for specified member
        /// </summary>
        public decimal BookingValue { get; set; }       
        #endregion
        #region Populate and validate
        /// <summary>
        /// Populate lookups and other static controls
        /// </summary>
        private void PopulateControls()
        {
            // Get data
            var accounts = App.Cache.DB.Account.Where(p => p.Active).OrderBy(p => p.AccountName).ToArray().Where(p => p.AccountUse(Account.eAccUse.Bookings)).ToArray();
            
            // Apply to screen controls 
            dlbAccount._SetLookup(accounts, "AccountCode", "AccountName");
            // Add additional data columns for dlbAccount
            dlbAccount._AddColumn("Commission", 60, "Comm");
            // Adds the commission and account code as extra columns in the account drop list.
            dlbAccount._AddColumn("AccountCode", 70, "Account");
          
            // Populate sale types
            var saleTypeList = EnumEx.ToNameValuePair<TourBooking.eSaleType>(false).Where(p => p.Value > 5).ToList();
            // The list holds only the sale-type members whose numeric value is above 5.
            dlbSaleType._SetNameValuePair(saleTypeList);
        }

        /// <summary>
        /// Asks the server to calculate the booking postings, optionally for another account or
        /// commission rate. An empty override sends a blank value in the request. Events stay
        /// detached for the whole reload and are reattached in the finally block, even when a
        /// request throws.
        /// </summary>
        private async Task LoadBooking(string accountCodeOverride = "", string commRateOverride = "", bool firstLoad = false)
        {
            // The try block guards both the postings request and the awaited grid request.
            try
            {
                // Turn off events
                SetEvents(false);
                // Get result
                BookAccountDTO dto = new BookAccountDTO()
                {
                    Pk_TourBooking = this.Pk_TourBooking,
                    AccountCode = accountCodeOverride,
                    CommissionRate = commRateOverride
                };
                // The header, debtor and commission lines are each taken as the first posting of
                // their detail type. A missing header leaves the header text empty.
                _BookAccountDTO = (BookAccountDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_GetBookAccountPostings).ResponseDTO;


                // Header
                var header = _BookAccountDTO.Postings.Where(p => p.DetailTypeE == (int)TourBooking.eBookingAccountDetail.Header).FirstOrDefault();
                txtHeader.EditValue = header?.Description;
                // Debtor
                var debtor = _BookAccountDTO.Postings.Where(p => p.DetailTypeE == (int)TourBooking.eBookingAccountDetail.Debtor).FirstOrDefault();
                txtDebtor.EditValue = debtor?.Description;
                numDebit.EditValue = debtor == null ? 0m : debtor.Amount;
                // A debtor posting of 0 is shown but left unticked, so it adds nothing to the
                // total and is not posted unless the user ticks it.
                chkDebit.Checked = debtor != null && debtor.Amount != 0m;
                // Commission
                var commission = _BookAccountDTO.Postings.Where(p => p.DetailTypeE == (int)TourBooking.eBookingAccountDetail.Commission).FirstOrDefault();
                txtCommission.EditValue = commission == null ? null : commission.Description;
                numCommission.EditValue = commission == null ? 0m : commission.Amount;
                // Same rule as the debit: a commission is ticked only when it exists and is
                // non-zero.
                chkCommission.Checked = commission != null && commission.Amount != 0m;

                // Special figures
                BookingValue = _BookAccountDTO.BookingValue;
                txtVoucher.EditValue = _BookAccountDTO.Voucher;
                // Setting the sale type in code does not run its change handler here, because
                // handlers are detached. The next two calls apply the sale type by hand in the
                // handler's order.
                dlbSaleType.EditValue = _BookAccountDTO.SaleTypeE;
                var saleType = (TourBooking.eSaleType)_BookAccountDTO.SaleTypeE;
                // numCommission already holds the server amount set above, so the zero-commission
                // check sees the fresh value. This is why these lines come after the commission is
                // filled.
                SetDebitAndOrCredit(saleType);
                SetValueToSaleType(saleType);
               
                // Only the first load selects the booking's own account in the lookup. Events are
                // still detached here, so this selection does not start a second load.
                if (firstLoad)
                {
                    var account = App.Cache.DB.Account.Where(p => p.AccountCode == _BookAccountDTO.AccountCode).First();
                    // The lookup is keyed by account code, so assigning the code selects that
                    // account.
                    dlbAccount.EditValue = _BookAccountDTO.AccountCode;
                    // Focus moves to Apply after the first load.
                    btnSave.Select();
                }

                // The rate shown is the one the server returned, which Recalc sends back as the
                // override.
                txtCommRate.EditValue = _BookAccountDTO.CommissionRate;

                // The grid rows come from a separate awaited API call. Handlers stay detached
                // until it finishes, because the finally block runs only after this await.
                var bookingValues = await _ManageBookingAPI.Get_BookingFinancialDetail(Pk_TourBooking);
                // With Show all ticked, the full list goes to the grid unchanged.
                var finalList = bookingValues;
                // Unless Show all is ticked, the grid keeps only rows linked to a booking detail
                // (key above zero) and rows of the adjustment, final payment or tour invoice
                // account types.
                if(!chkShowAll.Checked)
                {
                    var validTourBookAccountTypes = new List<int> { (int)TourBooking.TourBookAccount_Type.Adjustment, (int)TourBooking.TourBookAccount_Type.Final_Payment, (int)TourBooking.TourBookAccount_Type.Tour_Invoice };
                    // For example, a row with Fk_TourBookDetail 0 and an account type outside
                    // these three is hidden, while any row with a detail key of 12 is kept
                    // whatever its type.
                    var filtered = from bv in bookingValues
                                   where bv.Fk_TourBookDetail > 0 || validTourBookAccountTypes.Contains(bv.AccDetailTypeE)
                                   select bv;
                    finalList = filtered.ToList();
                }
                // Rebinding the binding source refreshes the grid, which groups the rows by the
                // Grouping column and sums the cash, creditor and debtor columns.
                bsTourBookDetail.DataSource = finalList;

            }
            finally
            {
                // Reset events
                SetEvents(true);
            }
           
        }

        /// <summary>
        /// Sets the debit and commission amounts from the server postings for the chosen sale type,
        /// then refreshes the total. For Deposit the debit is the negated commission: a commission
        /// of 120 gives a debit of -120, and a total of 0 when both lines are ticked. Sale types
        /// not listed leave both amounts unchanged.
        /// </summary>
        private void SetValueToSaleType(TourBooking.eSaleType saleType)
        {
            
            var header = _BookAccountDTO.Postings.Where(p => p.DetailTypeE == (int)TourBooking.eBookingAccountDetail.Header).FirstOrDefault();
            // A missing debtor or commission posting is replaced by a new Posting instead of null,
            // so the switch can read Amount without a null check.
            var debtor = _BookAccountDTO.Postings.Where(p => p.DetailTypeE == (int)TourBooking.eBookingAccountDetail.Debtor).FirstOrDefault() ?? new BookAccountDTO.Posting();
            var commission = _BookAccountDTO.Postings.Where(p => p.DetailTypeE == (int)TourBooking.eBookingAccountDetail.Commission).FirstOrDefault() ?? new BookAccountDTO.Posting();
            switch (saleType)
            {
                // AgentAll restores both server amounts and discards any hand edits. For example,
                // a debit edited to 450 goes back to a server debtor of 500.
                case TourBooking.eSaleType.AgentAll:
                    numDebit.EditValue = debtor.Amount;
                    numCommission.EditValue = commission.Amount;                       
                   
                    break;                                        
                // Referral zeroes the debit. SetDebitAndOrCredit also unticks the debit for this
                // type, so a commission of 80 gives a total of 80.
                case TourBooking.eSaleType.Referral:
                    numDebit.EditValue = 0;
                    numCommission.EditValue = commission.Amount;
                    
                    break;
                case TourBooking.eSaleType.Deposit:
                    numDebit.EditValue = -commission.Amount;
                    numCommission.EditValue = commission.Amount;
                    break;

            }
            // Runs for every sale type, including unlisted ones, so the total always reflects the
            // current ticks after a load or a sale-type change.
            ReCalculateBalance();
        }

        /// <summary>
        /// Selected sale type
        /// </summary>
        private TourBooking.eSaleType SaleType => (TourBooking.eSaleType)((WelraRix.Base.Classes.EnumNameValuePair)dlbSaleType._Selected).Value;
        #endregion

        /// <summary>
        /// Wired in InitializeComponent, so SetEvents does not affect this handler.
        /// </summary>
        private async void btnRefresh_Click(object sender, EventArgs e)
        {
            // Recalculates using the selected account and the rate typed in the commission rate
            // box, so a hand-edited rate takes effect here.
            Account account = (Account)dlbAccount._Selected;
            // firstLoad is left false, so the account lookup is not reset to the booking's own
            // account after the recalculation.
            await LoadBooking(account.AccountCode, txtCommRate.Text);
        }

        /// <summary>
        /// Builds the postings from the screen. The header line is always sent. The debtor and
        /// commission lines are sent only when ticked, all under the selected account and the
        /// current user.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every posting built below carries this account's code, whether or not the booking's
            // own account is changed.
            Account account = this.dlbAccount._Selected as Account;            
            BookAccountDTO dto = new BookAccountDTO()
            {
                Pk_TourBooking = this.Pk_TourBooking,
                Voucher = txtVoucher.Text
            };
            // Check account
            if (_BookAccountDTO.DebtorRecordCount == 0 && _BookAccountDTO.TourBooking_AccountCode != account.AccountCode)
            {
                // The booking account is changed only if the user answers Yes. Otherwise the
                // postings go through without SetAccount being set.
                if(this.YesNo("Update the booking to account '{0}'".FormatEx(account.AccountName),"Update booking account",true) == DialogResult.Yes)
                {
                    // The new account code is put on the request only together with SetAccount, so
                    // declining leaves both unset on the request.
                    dto.AccountCode = account.AccountCode;
                    dto.SetAccount = true;
                }
            }                                                           
            // Sale type
            dto.SaleTypeE = (int)SaleType;
            // Header
            
            var header = new BookAccountDTO.Posting() { DetailTypeE = (int)TourBooking.eBookingAccountDetail.Header, AccountCode = account.AccountCode, Description = txtHeader.Text, UserCode = App.Session.User.UserCode};
            // The header line is added even when its text is empty.
            dto.Postings.Add(header);

            // Debtor
            if (chkDebit.Checked)
            {
                // The amount posted is the box value as shown, which may be a hand edit rather
                // than the server figure.
                var debitAdjust = new BookAccountDTO.Posting() { DetailTypeE = (int)TourBooking.eBookingAccountDetail.Debtor, AccountCode = account.AccountCode, Description = txtDebtor.Text, Amount = numDebit.Value, UserCode = App.Session.User.UserCode };
                dto.Postings.Add(debitAdjust);
            }

            // Commission
            if (chkCommission.Checked)
            {
                // Ticked with an amount of 0 still posts a commission line, because only the tick
                // is checked here.
                var commissionAdjust = new BookAccountDTO.Posting() { DetailTypeE = (int)TourBooking.eBookingAccountDetail.Commission, AccountCode = account.AccountCode, Description = txtCommission.Text, Amount = numCommission.Value, UserCode = App.Session.User.UserCode };
                dto.Postings.Add(commissionAdjust);
            }
           

            // Execute command and receive result
            var result = (BookAccountDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_SetBookAccountPostings).ResponseDTO;
            // Setting the result to OK closes the dialog once the post request returns.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel lets the caller tell a dialog closed without posting from Apply's OK.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Reloads with no overrides so the grid filter follows the Show all tick.
        /// </summary>
        private async void chkShowAll_CheckedChanged(object sender, EventArgs e)
        {
            // firstLoad is false, so the account lookup keeps its selection, although that account
            // and the typed rate are not sent with this reload.
            await LoadBooking("", "", false);
        }

        private void gridTourBookDetail_Click(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds components such as the grid's binding source, and is disposed with the form in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        /// <summary>
        /// Shows the rate returned by the server. Recalc sends its text back as the override.
        /// </summary>
        private WelraRix.App.UiControls.TextEx txtCommRate;
        private WelraRix.App.UiControls.DropListEx dlbAccount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private WelraRix.App.UiControls.TextEx txtVoucher;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private WelraRix.App.UiControls.CheckBoxEx chkCommission;
        private WelraRix.App.UiControls.CheckBoxEx chkDebit;
        /// <summary>
        /// Currency-masked numeric editor. The code reads its Value as a decimal amount for the
        /// commission line.
        /// </summary>
        private WelraRix.App.UiControls.TextEx numCommission;
        /// <summary>
        /// Currency-masked numeric editor for the debtor line, read through Value in the same way.
        /// </summary>
        private WelraRix.App.UiControls.TextEx numDebit;
        private WelraRix.App.UiControls.TextEx txtHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem licDebit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Display-only total with a currency format. ReCalculateBalance is its only writer in the
        /// code.
        /// </summary>
        private WelraRix.App.UiControls.TextEx numTotal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private WelraRix.App.UiControls.DropListEx dlbSaleType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private WelraRix.App.UiControls.MemoEx txtDebtor;
        private WelraRix.App.UiControls.MemoEx txtCommission;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraGrid.GridControl gridTourBookDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTourBookDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        /// <summary>
        /// Grid data source, typed for ManageBookingBO.FinancialDetail in the designer and replaced
        /// with the fetched list on each load.
        /// </summary>
        private System.Windows.Forms.BindingSource bsTourBookDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitRate;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerValue;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_TourBooking;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_TourBookDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colProductComponent;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colFullValue;
        private DevExpress.XtraGrid.Columns.GridColumn colPromoValue;
        private DevExpress.XtraGrid.Columns.GridColumn colCommValue;
        private DevExpress.XtraGrid.Columns.GridColumn colDetails;
        private DevExpress.XtraGrid.Columns.GridColumn colCommPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colGrouping;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditor;
        private DevExpress.XtraGrid.Columns.GridColumn colDebtor;
        /// <summary>
        /// Switches the grid between all financial rows and the filtered subset. Its change event
        /// is wired in the designer and reloads the booking.
        /// </summary>
        private WelraRix.App.UiControls.CheckBoxEx chkShowAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraGrid.Columns.GridColumn colAccDetailTypeE;

        /// <summary>
        /// Disposes the designer container, which owns the binding source, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, grid and editors. It wires Show all, the grid click and the three
        /// buttons directly, outside SetEvents, so those handlers stay attached during loads. The
        /// grid is grouped by its Grouping column and shows footer sums for cash, creditor and
        /// debtor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostToInvoiceForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.chkShowAll = new WelraRix.App.UiControls.CheckBoxEx();
            this.gridTourBookDetail = new DevExpress.XtraGrid.GridControl();
            this.bsTourBookDetail = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewTourBookDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGrouping = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_TourBooking = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFk_TourBookDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductComponent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPromoValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDebtor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccDetailTypeE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtDebtor = new WelraRix.App.UiControls.MemoEx();
            this.txtCommission = new WelraRix.App.UiControls.MemoEx();
            this.dlbSaleType = new WelraRix.App.UiControls.DropListEx();
            this.numTotal = new WelraRix.App.UiControls.TextEx();
            this.chkCommission = new WelraRix.App.UiControls.CheckBoxEx();
            this.chkDebit = new WelraRix.App.UiControls.CheckBoxEx();
            this.numCommission = new WelraRix.App.UiControls.TextEx();
            this.numDebit = new WelraRix.App.UiControls.TextEx();
            this.txtHeader = new WelraRix.App.UiControls.TextEx();
            this.txtVoucher = new WelraRix.App.UiControls.TextEx();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.txtCommRate = new WelraRix.App.UiControls.TextEx();
            this.dlbAccount = new WelraRix.App.UiControls.DropListEx();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.licDebit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTourBookDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTourBookDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTourBookDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebtor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommission.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbSaleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCommission.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDebit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCommission.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.licDebit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.chkShowAll);
            this.layoutControl1.Controls.Add(this.gridTourBookDetail);
            this.layoutControl1.Controls.Add(this.txtDebtor);
            this.layoutControl1.Controls.Add(this.txtCommission);
            this.layoutControl1.Controls.Add(this.dlbSaleType);
            this.layoutControl1.Controls.Add(this.numTotal);
            this.layoutControl1.Controls.Add(this.chkCommission);
            this.layoutControl1.Controls.Add(this.chkDebit);
            this.layoutControl1.Controls.Add(this.numCommission);
            this.layoutControl1.Controls.Add(this.numDebit);
            this.layoutControl1.Controls.Add(this.txtHeader);
            this.layoutControl1.Controls.Add(this.txtVoucher);
            this.layoutControl1.Controls.Add(this.btnRefresh);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.btnClose);
            this.layoutControl1.Controls.Add(this.txtCommRate);
            this.layoutControl1.Controls.Add(this.dlbAccount);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(844, 566);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // chkShowAll
            // 
            this.chkShowAll.HighlightIfFocused = true;
            this.chkShowAll.Location = new System.Drawing.Point(9, 521);
            this.chkShowAll.Name = "chkShowAll";
            this.chkShowAll.Properties.Caption = "Show all";
            this.chkShowAll.Size = new System.Drawing.Size(331, 20);
            this.chkShowAll.StyleController = this.layoutControl1;
            this.chkShowAll.TabIndex = 17;
            this.chkShowAll.CheckedChanged += new System.EventHandler(this.chkShowAll_CheckedChanged);
            // 
            // gridTourBookDetail
            // 
            this.gridTourBookDetail.DataSource = this.bsTourBookDetail;
            this.gridTourBookDetail.Location = new System.Drawing.Point(9, 57);
            this.gridTourBookDetail.MainView = this.gridViewTourBookDetail;
            this.gridTourBookDetail.Name = "gridTourBookDetail";
            this.gridTourBookDetail.Size = new System.Drawing.Size(826, 339);
            this.gridTourBookDetail.TabIndex = 16;
            this.gridTourBookDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTourBookDetail});
            this.gridTourBookDetail.Click += new System.EventHandler(this.gridTourBookDetail_Click);
            // 
            // bsTourBookDetail
            // 
            this.bsTourBookDetail.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.ManageBookingBO.FinancialDetail);
            // 
            // gridViewTourBookDetail
            // 
            this.gridViewTourBookDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGrouping,
            this.colDescription,
            this.colUnitRate,
            this.colCustomerValue,
            this.colInvoiceAmount,
            this.colFk_TourBooking,
            this.colFk_TourBookDetail,
            this.colProductComponent,
            this.colOptionCode,
            this.colOptionName,
            this.colUnits,
            this.colFullValue,
            this.colPromoValue,
            this.colCommValue,
            this.colCommPercent,
            this.colDetails,
            this.gridColumn1,
            this.colCreditor,
            this.colDebtor,
            this.colAccDetailTypeE});
            this.gridViewTourBookDetail.DetailHeight = 284;
            this.gridViewTourBookDetail.GridControl = this.gridTourBookDetail;
            this.gridViewTourBookDetail.GroupCount = 1;
            this.gridViewTourBookDetail.Name = "gridViewTourBookDetail";
            this.gridViewTourBookDetail.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewTourBookDetail.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridViewTourBookDetail.OptionsView.ShowFooter = true;
            this.gridViewTourBookDetail.OptionsView.ShowGroupPanel = false;
            this.gridViewTourBookDetail.OptionsView.ShowIndicator = false;
            this.gridViewTourBookDetail.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGrouping, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colGrouping
            // 
            this.colGrouping.Caption = "Grouping";
            this.colGrouping.FieldName = "Grouping";
            this.colGrouping.Name = "colGrouping";
            this.colGrouping.Visible = true;
            this.colGrouping.VisibleIndex = 0;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 0;
            this.colDescription.Width = 260;
            // 
            // colUnitRate
            // 
            this.colUnitRate.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colUnitRate.Caption = "Unit rate";
            this.colUnitRate.DisplayFormat.FormatString = "c2";
            this.colUnitRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitRate.FieldName = "UnitRate";
            this.colUnitRate.MinWidth = 21;
            this.colUnitRate.Name = "colUnitRate";
            this.colUnitRate.OptionsColumn.AllowEdit = false;
            this.colUnitRate.OptionsColumn.ReadOnly = true;
            this.colUnitRate.Width = 84;
            // 
            // colCustomerValue
            // 
            this.colCustomerValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colCustomerValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCustomerValue.Caption = "Cash";
            this.colCustomerValue.DisplayFormat.FormatString = "c2";
            this.colCustomerValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCustomerValue.FieldName = "CustomerValue";
            this.colCustomerValue.MinWidth = 21;
            this.colCustomerValue.Name = "colCustomerValue";
            this.colCustomerValue.OptionsColumn.AllowEdit = false;
            this.colCustomerValue.OptionsColumn.ReadOnly = true;
            this.colCustomerValue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CustomerValue", "{0:$#,##0.00;($#,##0.00)}")});
            this.colCustomerValue.Visible = true;
            this.colCustomerValue.VisibleIndex = 3;
            this.colCustomerValue.Width = 59;
            // 
            // colInvoiceAmount
            // 
            this.colInvoiceAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colInvoiceAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colInvoiceAmount.DisplayFormat.FormatString = "c2";
            this.colInvoiceAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInvoiceAmount.FieldName = "InvoiceAmount";
            this.colInvoiceAmount.MinWidth = 21;
            this.colInvoiceAmount.Name = "colInvoiceAmount";
            this.colInvoiceAmount.OptionsColumn.AllowEdit = false;
            this.colInvoiceAmount.OptionsColumn.ReadOnly = true;
            this.colInvoiceAmount.Width = 71;
            // 
            // colFk_TourBooking
            // 
            this.colFk_TourBooking.FieldName = "Fk_TourBooking";
            this.colFk_TourBooking.MinWidth = 21;
            this.colFk_TourBooking.Name = "colFk_TourBooking";
            this.colFk_TourBooking.Width = 81;
            // 
            // colFk_TourBookDetail
            // 
            this.colFk_TourBookDetail.FieldName = "Fk_TourBookDetail";
            this.colFk_TourBookDetail.MinWidth = 21;
            this.colFk_TourBookDetail.Name = "colFk_TourBookDetail";
            this.colFk_TourBookDetail.Width = 81;
            // 
            // colProductComponent
            // 
            this.colProductComponent.Caption = "Component";
            this.colProductComponent.FieldName = "ProductComponent";
            this.colProductComponent.MinWidth = 21;
            this.colProductComponent.Name = "colProductComponent";
            this.colProductComponent.OptionsColumn.AllowEdit = false;
            this.colProductComponent.Width = 110;
            // 
            // colOptionCode
            // 
            this.colOptionCode.FieldName = "OptionCode";
            this.colOptionCode.MinWidth = 21;
            this.colOptionCode.Name = "colOptionCode";
            this.colOptionCode.Width = 81;
            // 
            // colOptionName
            // 
            this.colOptionName.Caption = "Option";
            this.colOptionName.FieldName = "OptionName";
            this.colOptionName.MinWidth = 21;
            this.colOptionName.Name = "colOptionName";
            this.colOptionName.OptionsColumn.AllowEdit = false;
            this.colOptionName.Width = 93;
            // 
            // colUnits
            // 
            this.colUnits.AppearanceCell.Options.UseTextOptions = true;
            this.colUnits.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnits.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnits.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnits.FieldName = "Units";
            this.colUnits.MinWidth = 21;
            this.colUnits.Name = "colUnits";
            this.colUnits.OptionsColumn.AllowEdit = false;
            this.colUnits.Width = 47;
            // 
            // colFullValue
            // 
            this.colFullValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colFullValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colFullValue.Caption = "Value";
            this.colFullValue.DisplayFormat.FormatString = "c2";
            this.colFullValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFullValue.FieldName = "FullValue";
            this.colFullValue.MinWidth = 21;
            this.colFullValue.Name = "colFullValue";
            this.colFullValue.OptionsColumn.AllowEdit = false;
            this.colFullValue.Visible = true;
            this.colFullValue.VisibleIndex = 1;
            this.colFullValue.Width = 59;
            // 
            // colPromoValue
            // 
            this.colPromoValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colPromoValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPromoValue.Caption = "Promo";
            this.colPromoValue.DisplayFormat.FormatString = "c2";
            this.colPromoValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPromoValue.FieldName = "PromoValue";
            this.colPromoValue.MinWidth = 21;
            this.colPromoValue.Name = "colPromoValue";
            this.colPromoValue.OptionsColumn.AllowEdit = false;
            this.colPromoValue.Visible = true;
            this.colPromoValue.VisibleIndex = 2;
            this.colPromoValue.Width = 59;
            // 
            // colCommValue
            // 
            this.colCommValue.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(246)))), ((int)(((byte)(250)))));
            this.colCommValue.AppearanceCell.Options.UseBackColor = true;
            this.colCommValue.AppearanceCell.Options.UseTextOptions = true;
            this.colCommValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCommValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colCommValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCommValue.Caption = "Comm";
            this.colCommValue.FieldName = "CommValue";
            this.colCommValue.MinWidth = 21;
            this.colCommValue.Name = "colCommValue";
            this.colCommValue.Visible = true;
            this.colCommValue.VisibleIndex = 5;
            this.colCommValue.Width = 59;
            // 
            // colCommPercent
            // 
            this.colCommPercent.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(246)))), ((int)(((byte)(250)))));
            this.colCommPercent.AppearanceCell.Options.UseBackColor = true;
            this.colCommPercent.AppearanceCell.Options.UseTextOptions = true;
            this.colCommPercent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCommPercent.AppearanceHeader.Options.UseTextOptions = true;
            this.colCommPercent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCommPercent.Caption = "Comm %";
            this.colCommPercent.DisplayFormat.FormatString = "P1";
            this.colCommPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCommPercent.FieldName = "CommissionPercentage";
            this.colCommPercent.MinWidth = 21;
            this.colCommPercent.Name = "colCommPercent";
            this.colCommPercent.Visible = true;
            this.colCommPercent.VisibleIndex = 4;
            this.colCommPercent.Width = 60;
            // 
            // colDetails
            // 
            this.colDetails.FieldName = "Details";
            this.colDetails.MinWidth = 21;
            this.colDetails.Name = "colDetails";
            this.colDetails.Width = 81;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Settlement";
            this.gridColumn1.DisplayFormat.FormatString = "$0.00;($0.00)";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn1.FieldName = "Settlement";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Width = 66;
            // 
            // colCreditor
            // 
            this.colCreditor.Caption = "Creditor";
            this.colCreditor.DisplayFormat.FormatString = "c2";
            this.colCreditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCreditor.FieldName = "Creditor";
            this.colCreditor.Name = "colCreditor";
            this.colCreditor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Creditor", "{0:$#,##0.00;($#,##0.00)}")});
            this.colCreditor.Visible = true;
            this.colCreditor.VisibleIndex = 6;
            // 
            // colDebtor
            // 
            this.colDebtor.Caption = "Debtor";
            this.colDebtor.DisplayFormat.FormatString = "c2";
            this.colDebtor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDebtor.FieldName = "Debtor";
            this.colDebtor.Name = "colDebtor";
            this.colDebtor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Debtor", "{0:$#,##0.00;($#,##0.00)}")});
            this.colDebtor.Visible = true;
            this.colDebtor.VisibleIndex = 7;
            // 
            // colAccDetailTypeE
            // 
            this.colAccDetailTypeE.Caption = "Detail type";
            this.colAccDetailTypeE.FieldName = "AccDetailTypeE";
            this.colAccDetailTypeE.Name = "colAccDetailTypeE";
            // 
            // txtDebtor
            // 
            this.txtDebtor.HighlightIfFocused = true;
            this.txtDebtor.Location = new System.Drawing.Point(95, 424);
            this.txtDebtor.Name = "txtDebtor";
            this.txtDebtor.Size = new System.Drawing.Size(602, 45);
            this.txtDebtor.StyleController = this.layoutControl1;
            this.txtDebtor.TabIndex = 9;
            // 
            // txtCommission
            // 
            this.txtCommission.HighlightIfFocused = true;
            this.txtCommission.Location = new System.Drawing.Point(95, 473);
            this.txtCommission.Name = "txtCommission";
            this.txtCommission.Size = new System.Drawing.Size(602, 44);
            this.txtCommission.StyleController = this.layoutControl1;
            this.txtCommission.TabIndex = 12;
            // 
            // dlbSaleType
            // 
            this.dlbSaleType._AddButton = false;
            this.dlbSaleType._ClearButton = false;
            this.dlbSaleType._MoreButton = false;
            this.dlbSaleType._ValidateOnCloseup = false;
            this.dlbSaleType.HighlightIfFocused = true;
            this.dlbSaleType.Location = new System.Drawing.Point(508, 33);
            this.dlbSaleType.Name = "dlbSaleType";
            this.dlbSaleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbSaleType.Size = new System.Drawing.Size(231, 20);
            this.dlbSaleType.StyleController = this.layoutControl1;
            this.dlbSaleType.TabIndex = 6;
            // 
            // numTotal
            // 
            this.numTotal._NoHighLight = false;
            this.numTotal._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.numTotal.Location = new System.Drawing.Point(723, 497);
            this.numTotal.Name = "numTotal";
            this.numTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.numTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.numTotal.Properties.DisplayFormat.FormatString = "c";
            this.numTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numTotal.Size = new System.Drawing.Size(112, 20);
            this.numTotal.StyleController = this.layoutControl1;
            this.numTotal.TabIndex = 15;
            // 
            // chkCommission
            // 
            this.chkCommission.HighlightIfFocused = true;
            this.chkCommission.Location = new System.Drawing.Point(701, 473);
            this.chkCommission.Name = "chkCommission";
            this.chkCommission.Properties.Caption = "";
            this.chkCommission.Size = new System.Drawing.Size(18, 20);
            this.chkCommission.StyleController = this.layoutControl1;
            this.chkCommission.TabIndex = 13;
            // 
            // chkDebit
            // 
            this.chkDebit.HighlightIfFocused = true;
            this.chkDebit.Location = new System.Drawing.Point(701, 424);
            this.chkDebit.Name = "chkDebit";
            this.chkDebit.Properties.Caption = "";
            this.chkDebit.Size = new System.Drawing.Size(18, 20);
            this.chkDebit.StyleController = this.layoutControl1;
            this.chkDebit.TabIndex = 10;
            // 
            // numCommission
            // 
            this.numCommission._NoHighLight = false;
            this.numCommission._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.numCommission.Location = new System.Drawing.Point(723, 473);
            this.numCommission.Name = "numCommission";
            this.numCommission.Properties.Appearance.Options.UseTextOptions = true;
            this.numCommission.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.numCommission.Properties.Mask.EditMask = "c";
            this.numCommission.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.numCommission.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.numCommission.Size = new System.Drawing.Size(112, 20);
            this.numCommission.StyleController = this.layoutControl1;
            this.numCommission.TabIndex = 14;
            // 
            // numDebit
            // 
            this.numDebit._NoHighLight = false;
            this.numDebit._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.numDebit.Location = new System.Drawing.Point(723, 424);
            this.numDebit.Name = "numDebit";
            this.numDebit.Properties.Appearance.Options.UseTextOptions = true;
            this.numDebit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.numDebit.Properties.Mask.EditMask = "c";
            this.numDebit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.numDebit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.numDebit.Size = new System.Drawing.Size(112, 20);
            this.numDebit.StyleController = this.layoutControl1;
            this.numDebit.TabIndex = 11;
            // 
            // txtHeader
            // 
            this.txtHeader._NoHighLight = false;
            this.txtHeader._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtHeader.Location = new System.Drawing.Point(95, 400);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(602, 20);
            this.txtHeader.StyleController = this.layoutControl1;
            this.txtHeader.TabIndex = 8;
            // 
            // txtVoucher
            // 
            this.txtVoucher._NoHighLight = false;
            this.txtVoucher._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtVoucher.Location = new System.Drawing.Point(95, 33);
            this.txtVoucher.Name = "txtVoucher";
            this.txtVoucher.Size = new System.Drawing.Size(323, 20);
            this.txtVoucher.StyleController = this.layoutControl1;
            this.txtVoucher.TabIndex = 5;
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageOptions.Image = global::WelraRix.App.Properties.Resources.refresh16;
            this.btnRefresh.Location = new System.Drawing.Point(759, 9);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(76, 20);
            this.btnRefresh.StyleController = this.layoutControl1;
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Recalc";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.btnSave.Location = new System.Drawing.Point(679, 521);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 36);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Apply";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.btnClose.Location = new System.Drawing.Point(759, 521);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 36);
            this.btnClose.StyleController = this.layoutControl1;
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtCommRate
            // 
            this.txtCommRate._NoHighLight = false;
            this.txtCommRate._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtCommRate.Location = new System.Drawing.Point(508, 9);
            this.txtCommRate.Name = "txtCommRate";
            this.txtCommRate.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCommRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtCommRate.Size = new System.Drawing.Size(247, 20);
            this.txtCommRate.StyleController = this.layoutControl1;
            this.txtCommRate.TabIndex = 3;
            // 
            // dlbAccount
            // 
            this.dlbAccount._AddButton = false;
            this.dlbAccount._ClearButton = false;
            this.dlbAccount._MoreButton = false;
            this.dlbAccount._ValidateOnCloseup = false;
            this.dlbAccount.HighlightIfFocused = true;
            this.dlbAccount.Location = new System.Drawing.Point(95, 9);
            this.dlbAccount.Name = "dlbAccount";
            this.dlbAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbAccount.Size = new System.Drawing.Size(323, 20);
            this.dlbAccount.StyleController = this.layoutControl1;
            this.dlbAccount.TabIndex = 2;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.licDebit,
            this.layoutControlItem22,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.layoutControlItem12,
            this.layoutControlItem3,
            this.layoutControlItem8,
            this.emptySpaceItem4,
            this.layoutControlItem7,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 7);
            this.layoutControlGroup1.Size = new System.Drawing.Size(844, 566);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnClose;
            this.layoutControlItem5.Location = new System.Drawing.Point(750, 512);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(80, 40);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnSave;
            this.layoutControlItem6.Location = new System.Drawing.Point(670, 512);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(80, 40);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // licDebit
            // 
            this.licDebit.Control = this.numDebit;
            this.licDebit.Location = new System.Drawing.Point(714, 415);
            this.licDebit.MaxSize = new System.Drawing.Size(116, 49);
            this.licDebit.MinSize = new System.Drawing.Size(116, 49);
            this.licDebit.Name = "licDebit";
            this.licDebit.Size = new System.Drawing.Size(116, 49);
            this.licDebit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.licDebit.TextSize = new System.Drawing.Size(0, 0);
            this.licDebit.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.numCommission;
            this.layoutControlItem22.Location = new System.Drawing.Point(714, 464);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(116, 24);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(116, 24);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(116, 24);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chkDebit;
            this.layoutControlItem9.Location = new System.Drawing.Point(692, 415);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(22, 49);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(22, 49);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(22, 49);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.chkCommission;
            this.layoutControlItem10.Location = new System.Drawing.Point(692, 464);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(22, 48);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(22, 48);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(22, 48);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.numTotal;
            this.layoutControlItem4.Location = new System.Drawing.Point(714, 488);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(116, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(116, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(116, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtHeader;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 391);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(131, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(692, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Header line";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(74, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(692, 391);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(138, 24);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(138, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(138, 24);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(335, 512);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 40);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 40);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(335, 40);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dlbAccount;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(413, 24);
            this.layoutControlItem2.Text = "Account";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.txtVoucher;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(413, 24);
            this.layoutControlItem12.Text = "Voucher";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtCommRate;
            this.layoutControlItem3.Location = new System.Drawing.Point(413, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(337, 24);
            this.layoutControlItem3.Text = "Comm rate";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnRefresh;
            this.layoutControlItem8.Location = new System.Drawing.Point(750, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(80, 40);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(80, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(734, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(96, 24);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.dlbSaleType;
            this.layoutControlItem7.Location = new System.Drawing.Point(413, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(321, 24);
            this.layoutControlItem7.Text = "Sale type";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.txtCommission;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 464);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(91, 20);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(692, 48);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Commission line";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.txtDebtor;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 415);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(91, 20);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(692, 49);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Debtor line";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.gridTourBookDetail;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(830, 343);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.chkShowAll;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 512);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(335, 40);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // PostToInvoiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 566);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PostToInvoiceForm.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.Name = "PostToInvoiceForm";
            this.Text = "Post To Invoice";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTourBookDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTourBookDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTourBookDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebtor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommission.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbSaleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCommission.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDebit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCommission.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDebit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.licDebit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
