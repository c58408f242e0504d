/*
 * Drives a person screen for searching people, editing the selected person and their memberships,
 * viewing their sale transactions and starting bookings, receipts, POS sales and emails. Changes
 * of the current item on the person search and membership binding sources drive the right-hand
 * panels: each first calls SavePersonData or SaveMembershipData with true (the Save button passes
 * false), then loads the new record through the API wrappers. Form preparation starts as a task in
 * the constructor and is checked on the UI thread when it ends. Most button handlers read the
 * current item of a binding source and return early when there is none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSpellChecker;
using HtmlAgilityPack;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Communication;
using WelraRix.App.Communication.UrlTemplates;
using WelraRix.App.Components;
using WelraRix.App.Forms.Booking;
using WelraRix.App.Forms.Dynamic;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Forms.Pos;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Printing;
using WelraRix.App.Session;
using WelraRix.App.UiControls;
using WelraRix.Base;
using WelraRix.Components.Classes;
using WelraRix.Definitions;
using WelraRix.InternalAPI;
using WelraRix.Server.Database.BusinessObjects;
using static WelraRix.Server.Database.BusinessObjects.MembershipBO;
using static WelraRix.Server.Database.BusinessObjects.PersonBO;
using static WelraRix.Server.Database.BusinessObjects.PosBO;
using static WelraRix.Server.Database.BusinessObjects.RetailBO;
using WelraRix.Utility;
using Newtonsoft.Json;

namespace WelraRix.App.Forms.Person
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Layout;
    using WelraRix.App.Communication.UrlTemplates;
    using WelraRix.App.Components;
    using WelraRix.App.Forms.Booking;
    using WelraRix.App.Forms.Dynamic;
    using WelraRix.App.Forms.Dynamic.Helpers;
    using WelraRix.App.Forms.Pos;
    using WelraRix.App.Forms.Shell;
    using WelraRix.App.Helpers;
    using WelraRix.App.Session;
    using WelraRix.App.UiControls;
    using WelraRix.Components.Classes;
    using WelraRix.Definitions;
    using WelraRix.InternalAPI;
    using WelraRix.Server.Database.BusinessObjects;
    using static WelraRix.Server.Database.BusinessObjects.MembershipBO;
    using static WelraRix.Server.Database.BusinessObjects.PersonBO;
    using WelraRix.Utility;
    using Newtonsoft.Json;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraGrid;
    using PersonSearch = WelraRix.Server.Database.BusinessObjects.PersonBO.Search;
    using MembershipSearch = WelraRix.Server.Database.BusinessObjects.MembershipBO.Search;
    using Membership = WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership;

    public partial class PersonForm : NxForm
    {
        private DynamicEventHelper _DynamicEventHelper;
        private DynamicFormSplitter _DynamicFormSplitter;
        private GridHelper_Hyperlink _GridHelper_Hyperlink;
        /// <summary>
        /// The API wrappers are built from the same App_Session.HttpClientApi, so their calls go
        /// through one shared client.
        /// </summary>
        private DocumentAPI _DocumentAPI = new DocumentAPI(App_Session.HttpClientApi);
        private PosAPI _PosAPI = new PosAPI(App_Session.HttpClientApi);
        private MembershipAPI _MembershipAPI = new MembershipAPI(App_Session.HttpClientApi);
        private PersonAPI _PersonAPI = new PersonAPI(App_Session.HttpClientApi);

        private DynamicFormAPI _DynamicFormAPI = new DynamicFormAPI();
        private DynamicFormModel _PersonDFM;
        /// <summary>
        /// Passed to Get_TableData each time the current membership changes, to fetch that
        /// membership's editable row.
        /// </summary>
        private DynamicFormModel _PersonMembershipDFM;

        private GridHelper_SaveState _GridHelper_SaveState;
        private DXErrorProvider _ErrorProvider = new DXErrorProvider();
        /// <summary>
        /// Cleared whenever a different top-level membership becomes current; while set, the
        /// registration email button sends an invite for this child instead of a registration for
        /// the current membership.
        /// </summary>
        private SearchChild _CurrentMembershipSearchChild;
        private List<Membership> _Memberships;
        private CallBackForm _CallBackForm;
        private List<PersonDetail> _PersonAlerts;

        /// <summary>
        /// Its current item is read as a PersonSettlement by the receipt preview, reprint and
        /// open-in-POS handlers.
        /// </summary>
        private BindingSource bsTransactions;

        public PersonForm() : base()
        {
            InitializeComponent();
            // Every grid gets the same dynamic-grid styling, so the four grids look alike.
            DynamicGridHelper.Stylise(GridPersonSearch, false);
            DynamicGridHelper.Stylise(gridTransactions, false);
            DynamicGridHelper.Stylise(gridMemberships, false);
            DynamicGridHelper.Stylise(gridRetailItem, false);


            // make sure the header is hidden whenever our PersonCtrl is. This hides the main header with the close button, title and maximise.
            PersonCtrl.HideHeader();
            // Makes the embedded person control check for alerts on the person it shows.
            PersonCtrl._CheckPersonAlerts = true;

            // Lets several memberships have their detail rows open at once instead of collapsing
            // the previously expanded one.
            gridviewMemberships.OptionsDetail.AllowOnlyOneMasterRowExpanded = false;

            this._DynamicFormSplitter = new DynamicFormSplitter(this.layoutParent, this.DetailPanel, this.layoutControlItem1);
            tabsLHS.SelectedTabPage = CustomerSearchTab;
            TransactionsTab.Enabled = true;
            tabsRHS.SelectedTabPage = PersonTab;
            // These handlers are attached only after the starting tabs are chosen, so setting
            // SelectedTabPage above does not fire tabsLHS_SelectedPageChanged.
            tabsLHS.SelectedPageChanged += tabsLHS_SelectedPageChanged;
            bsPersonSearch.CurrentChanged += bsPersonSearch_CurrentChanged;
            bsTransactions.CurrentChanged += bsTransactions_CurrentChanged;

            // The membership grid reuses the person grid's cell-drawing handler.
            VGridMembership.CustomDrawRowValueCell += VGridPerson_CustomDrawRowValueCell;
            VGridMembership.EditorKeyUp += Vgrid_KeyUp;

            txtSearch.KeyPress += txtSearch_KeyPress;
            txtSearch.KeyUp += txtSearch_KeyUp;
            txtCardSearch.KeyUp += txtCardSearch_KeyUp;

            // Makes the memberships column of the search grid render and act as a link.
            _GridHelper_Hyperlink = new GridHelper_Hyperlink(GridPersonSearch, colMemberships);

            gridviewPersonSearch.RowCellClick += gridviewPersonSearch_RowCellClick;

            // capture the 'no' button from the search text box. 
            txtCardSearch.ButtonClick += (sender, e) =>
            {
                if (e.Button.Kind == ButtonPredefines.Delete)
                {
                    ((TextEdit)sender).EditValue = null;
                }
            };
            // capture the 'no' button from the search text box. 
            txtSearch.ButtonClick += (sender, e) =>
            {
                if (e.Button.Kind == ButtonPredefines.Delete)
                {
                    ((TextEdit)sender).EditValue = null;
                }
            };

            // Adds an "Add" link column to the retail item grid; clicks are handled by the row
            // click handler.
            gridRetailItem._AddHyperlinkColumn("Add");
            RetailItemGridView.RowClick += gridviewRetailItem_RowClick;

            // Memberships.
            gridviewMemberships.MasterRowExpanded += gridviewMemberships_MasterRowExpanded;
            gridviewMemberships.RowClick += gridviewMemberships_RowClick;
            GridColumn useThisColumn = GridViewHelper.AddHyperlinkColumn(gridviewMemberships, "Use this");
            GridColumn addColumn = GridViewHelper.AddHyperlinkColumn(gridviewMemberships, "Add");
            // Setting MinWidth and MaxWidth to the same value fixes the column width: 80 for "Use
            // this", 50 for "Add".
            useThisColumn.MinWidth = useThisColumn.MaxWidth = 80;
            useThisColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            addColumn.MinWidth = addColumn.MaxWidth = 50;
            bsMemberships.CurrentChanged += bsMemberships_CurrentChanged;

            // The image timer starts off and, once enabled, ticks every 200 ms.
            timerShowImage.Enabled = false;
            timerShowImage.Interval = 200;

            // have to do it here as the style from Designer get applies on form load
            this.LayoutSearchResult.Visibility = LayoutVisibility.Never;
            this.LayoutMembershipError.Visibility = LayoutVisibility.Never;

            // PrepareForm is not awaited here; the continuation runs CheckPrepareFormTask on the
            // UI thread through the current synchronization context once the task ends, whether it
            // completed or faulted.
            this._PrepareFormTask = this.PrepareForm();
            this._PrepareFormTask.ContinueWith(x => CheckPrepareFormTask(), TaskScheduler.FromCurrentSynchronizationContext());
            // Given the Fk_Person field name; btnSave_Click calls SaveViewState on it before
            // saving and re-running the search.
            _GridHelper_SaveState = new GridHelper_SaveState(gridviewPersonSearch, "Fk_Person");
            // The new itinerary button stays only when the system setting enables the itinerary
            // screen.
            if (!App.Session.SettingsIbis.System_UseItineraryScreen)
            {
                LayoutBtnNewItinerary.Visibility = LayoutVisibility.Never;
            }
            this.Load += PersonForm_Load;
        }

        private async void bsMemberships_CurrentChanged(object sender, EventArgs e)
        {
            var mem = bsMemberships.Current as MembershipSearch;
            // The membership tab and the registration email button are usable only while a
            // membership row is current.
            MembershipTab.Enabled = mem != null;
            BtnRegistrationEmailLayout.Enabled = mem != null;

            if(mem != null)
            {
                // Pending edits to the membership shown are offered for saving before it is replaced.
                this.bsPersonMembership.EndEdit();
                await this.SaveMembershipData(true);
                // The filter is built from the membership key, e.g. Fk_PersonMembership 42 gives
                // "PrimaryKey=42", and the returned table replaces the data source of the
                // membership editor.
                DataTable dt = await _DynamicFormAPI.Get_TableData(_PersonMembershipDFM, $"PrimaryKey={mem.Fk_PersonMembership}");
                bsPersonMembership.DataSource = dt;
                _CurrentMembershipSearchChild = null;
            }

            // The header is refreshed whether or not a membership is current.
            await UpdateHeaderLabel();
        }

        private async void bsPersonSearch_CurrentChanged(object sender, EventArgs e)
        {
            var person = bsPersonSearch.Current as PersonSearch;
            BtnResetPasswordEmailLayout.Enabled = person != null;
            // With no person selected both detail tabs are disabled; the transactions tab keeps
            // its state.
            if (person == null)
            {
                PersonTab.Enabled = false;
                MembershipTab.Enabled = false;
                return;
            }
            
            PersonTab.Enabled = true;
            MembershipTab.Enabled = true;
            // The previous person's and membership's edits are saved, in that order, before the
            // new person's details are loaded.
            await this.SavePersonData(true);
            await this.SaveMembershipData(true);
            TransactionsTab.Enabled = true;
            await this.ShowPersonDetails(person.Fk_Person);

            // If the membership tab was showing, the view switches back to the person tab for the
            // newly selected person.
            if (tabsRHS.SelectedTabPage == MembershipTab)
            {
                tabsRHS.SelectedTabPage = PersonTab;
            }
            await UpdateHeaderLabel();
        }

        private void bsTransactions_CurrentChanged(object sender, EventArgs e)
        {
            var trans = bsTransactions.Current as PersonSettlement;
            if (trans != null)
            {
                // The hourglass is disposed when the using block ends, right after navigation is
                // started.
                using (_ = new HourGlassII())
                {
                    // The receipt preview uses empty header and footer text, unlike the reprint,
                    // which adds a footer.
                    ReportsUrl_SaleReceipt urlBase = new ReportsUrl_SaleReceipt(trans.FK_PosTransaction, "", "");

                    this.nxWebBrowser.NavigateToUrl(urlBase);
                }
            }
        }

        #region Event handlers

        private async void BtnInviteEmail_Click(object sender, EventArgs e)
        {
        }

        private async void btnNewBooking_Click(object sender, EventArgs e)
        {
            // Current is cast directly, so a null selection passes the cast and is caught by the
            // check below.
            var person = (PersonSearch)bsPersonSearch.Current;
            if (person == null) return;

            await this.SavePersonData(true);
            await this.SaveMembershipData(true);
            // The booking is made against the customer linked to the person, not the person record
            // itself.
            var customerforperson = await _PersonAPI.Get_CustomerForPerson(person.Fk_Person);

            // When the customer has alerts the user must confirm with Yes, otherwise no booking
            // form is opened.
            if (customerforperson.HasAlerts)
            {
                var dialogResult = NxDialogExtra.YesNo(this, "This person has alerts. Continue with booking?", "Person alerts", true, null, null, MessageBoxIcon.Warning);
                if (dialogResult != DialogResult.Yes) return;
            }

            var po = new DeparturesForm.Poke_AddBookingToCustomer();
            po.GkCustomerCode = customerforperson.GkCustomerCode;
            po.Pk_Customer = customerforperson.Fk_Customer;
            

            // Passes the customer's code and key to the departures form so it can add a booking
            // for that customer.
            App.Forms.PokeForm(this, eNxForms.Departures, po, true, true);
        }

        private async void BtnValidateMembership_Click(object sender, EventArgs e)
        {
            int? result;
            var pm = bsMemberships.Current as MembershipSearch;
            if (pm == null) return;

            // Asks the server to check the current person membership by its key.
            result = await this._MembershipAPI.Post_Check_PersonMembership(pm.Fk_PersonMembership);
        }

        private async void BtnResetPasswordEmail_Click(object sender, EventArgs e)
        {
            int? docId;

            // Works from the person shown in the embedded control rather than the search
            // selection; a key of zero or less means no person is loaded.
            if (PersonCtrl.Fk_Person > 0)
            {
                string name = PersonCtrl.FullName;
                if (NxDialog.YesNo(this, string.Format("Send reset password email to {0}", name), "Reset password", true) == DialogResult.Yes)
                {
                    docId = await this._DocumentAPI.Post_EmailResetPassword(PersonCtrl.Fk_Person, "");
                }
            }
        }

        private void btnReceipt_Click(object sender, EventArgs e)
        {
            PersonSettlement saleBalance = bsTransactions.Current as PersonSettlement;
            if (saleBalance == null) return;

            // The footer marks the slip as a reprint with the local time it was printed.
            string reprintMessage = $"REPRINTED on {DateTime.Now.ToString()}";

            // Sent to the receipt printer set for this machine.
            ThermalReport.Print(new ReportsUrl_SaleReceipt(saleBalance.FK_PosTransaction, header: "", footer: reprintMessage), true, App.Session.SettingsMachine.ReceiptPrinter);
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Grid view state is captured first, then pending membership edits are committed, both
            // saves run, and the search timer re-runs the search.
            _GridHelper_SaveState.SaveViewState();
            this.bsPersonMembership.EndEdit();
            
            await this.SavePersonData(false);
            await this.SaveMembershipData(false);
            RunSearchTimer();
        }

        private void btnToPos_Click(object sender, EventArgs e)
        {
            var sale = bsTransactions.Current as PersonSettlement;
            if (sale == null) return;

            // Opens the current transaction's sale in the POS form.
            var po = new PosForm.Poke_OpenSale();
            po.PK_PosTransaction = sale.FK_PosTransaction;
            App.Forms.PokeForm(this, eNxForms.NxPos, po, null, true);

        }

        private async void BtnRegistrationEmail_Click(object sender, EventArgs e)
        {
            Membership mem;
            string message;

            // A selected child row takes priority: its membership is fetched by person-membership
            // key and an invite goes to the child's person. Otherwise the current top-level
            // membership is fetched by membership key and a registration email is sent. Both paths
            // send only after the user answers Yes.
            if (_CurrentMembershipSearchChild != null)
            {
                mem = await _MembershipAPI.Get_Membership_PersonMembership(_CurrentMembershipSearchChild.Fk_PersonMembership);
                message = $"Send Registration email to '{_CurrentMembershipSearchChild.PersonFullName}' for membership '{mem.Name}'";
                if (NxDialogExtra.YesNo(this, message, "Send message", true, null, null, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int? docId = await this._DocumentAPI.Post_EmailMembershipInvite(_CurrentMembershipSearchChild.Fk_PersonMembershipPerson, "");
                }
            }
            else
            {
                var membership = bsMemberships.Current as MembershipSearch;
                if (membership == null) return;

                mem = await _MembershipAPI.Get_Membership(membership.Fk_Membership);

                message = $"Send Registration email to '{membership.PersonFullName}' for membership '{mem.Name}'";
                if (NxDialogExtra.YesNo(this, message, "Send message", true, null, null, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int? docId = await this._DocumentAPI.Post_EmailMembershipRegistration(membership.Fk_PersonMembership, "");
                }
            }
        }

        #endregion // Event handlers
    }
}
