/*
 * Lets the user pick a customer to charge a sale to and checks that the charge is allowed. Typing,
 * the Refresh button or a pre-filled search arms a 200 ms timer whose tick fetches up to 20
 * matching people. Making a row current stores the person and enables OK when the person has a
 * stored card or when the balance after the charge stays within the system debt limit. Opening the
 * transactions tab loads that person's non-void settlements, and picking one shows its receipt in
 * the embedded browser. Callers open the form through ShowAsDialogue and read Amount, Fk_Person
 * and PersonName after it closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using WelraRix.App.Communication.UrlTemplates;
using WelraRix.App.Components;
using WelraRix.App.Helpers;
using WelraRix.App.Properties;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.PersonBO;
using static WelraRix.Server.Database.BusinessObjects.PosBO;

namespace WelraRix.App.Forms.Pos
{
    public partial class popChargePerson : PopupForm2
    {
        PersonAPI _PersonAPI = new PersonAPI(App_Session.HttpClientApi);
        PosAPI _PosAPI = new PosAPI(App_Session.HttpClientApi);
        /// <summary>
        /// Reads the editor when called, so it returns whatever the user left in it, not the amount
        /// passed to ShowAsDialogue.
        /// </summary>
        public decimal Amount => this.ChargeAmount.Value;
        /// <summary>
        /// Set only when a person row becomes current; while it is still 0, IsValid rejects an OK
        /// close.
        /// </summary>
        public int Fk_Person { get; set; }
        public string PersonName { get; set; }
        DXErrorProvider ErrorProvider = new DXErrorProvider();

        public popChargePerson()
        {
            this.InitializeComponent();
            this.TextSearch.KeyPress += this.TextSearch_KeyPress;
            this.timerSearch.Tick += this.TimerSearch_Tick;
            this.PersonBS.CurrentChanged += this.PersonBS_CurrentChanged;
            this.TransactionsBS.CurrentChanged += this.TransactionsBS_CurrentChanged;
            this.PersonSearchGrid._Initialise();
            this.PersonSearchGrid._EditableWhite = false;
            this.PersonSearchGrid.MakeFocusedRowHighlighted(this.CustomersGridView);
            this.TabControl.SelectedTabPage = this.SearchTab;
            this.TabControl.SelectedPageChanged += this.TabControl_SelectedPageChanged;
            this.ChargeAmount._SetStyle = UiControls.TextEx.StyleE.Currency;

            this.Activated += this.PopChargePerson_Activated;
            this.Load += this.PopChargePerson_Load;
            this.lblPayStatus.Text = "";
            this.TextSearch.AddClearButton();
        }

        void PopChargePerson_Activated(object sender, EventArgs e)
        {
            this.TextSearch.Focus();
        }
        async void TabControl_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {
            // The list reloads on every switch to this tab, so it always follows the person who is
            // current at that moment.
            if (this.TabControl.SelectedTabPage == this.TransactionsTab)
            {
                var transactions = await this._PosAPI.Get_PersonSettlement(this.Fk_Person, includeVoids: false);
                // Newest transaction first, so the first row's Balance is taken as the current
                // balance; an empty list shows $0.00.
                transactions = transactions.OrderByDescending(p => p.FK_PosTransaction).ToList();
                var balance = transactions.FirstOrDefault()?.Balance ?? 0;
                this.BalanceText.Text = balance.ToString("$0.00");
                this.TransactionsBS.DataSource = transactions;

            }
        }

        public void ShowAsDialogue(decimal amount, string searchText)
        {
            this.ChargeAmount.EditValue = amount;
            this.TextSearch.EditValue = searchText;
            if(searchText._HasValue())
            {
                // With search text already given, the timer fires soon after the dialog opens and
                // fills the grid without a key press. ShowDialog then blocks until the form
                // closes.
                this.timerSearch.Interval = 200;
                this.timerSearch.Enabled = true;
            }
            this.TextSearch.Focus();
            this.ShowDialog(App.Forms.MdiParent);
        }

        private void TextSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.timerSearch.Interval = 200;
            this.timerSearch.Enabled = true;
        }

        private async void TimerSearch_Tick(object sender, EventArgs e)
        {
            // The timer is turned off first so that one arming gives one search.
            this.timerSearch.Enabled = false;
            this.PersonBS.DataSource = await this._PersonAPI.Get_SearchCC(this.TextSearch.Text, 20);
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            this.timerSearch.Interval = 200;
            this.timerSearch.Enabled = true;
        }

        private void PersonBS_CurrentChanged(object sender, EventArgs e)
        {
            bool enabled = false;
            if(this.PersonBS.Current is Search current)
            {
                this.Fk_Person = current.Fk_Person;
                this.PersonName = current.FullName;
                this.TransactionsTab.Text = $"Transactions for {this.PersonName}";

                // Worked example: balance 10.00 and charge 25.00 give -15.00. With
                // POS_MaxPersonDebt of 50 the floor is -50, so OK is enabled. This is only worked
                // out when the current person changes, so editing the amount later does not
                // recheck it.
                var resultingBalance = current.Balance - this.ChargeAmount.Value;
                // A note containing "OK:" counts as a stored card and enables OK whatever the
                // balance.
                var hasCreditCard = current.Note._Contains("OK:");
                var balanceOk = resultingBalance >= -App.Session.SysSettings.POS_MaxPersonDebt;
                enabled = hasCreditCard || balanceOk;

                if(hasCreditCard)
                {
                    this.lblPayStatus.Text = "Customer has a stored Credit Card";
                }
                else if(balanceOk)
                {
                    this.lblPayStatus.Text = $"Resulting balance of {resultingBalance:$0.00} is above minimum of {App.Session.SysSettings.POS_MaxPersonDebt:$0.00}";
                }
                else
                {
                    this.lblPayStatus.Text = "Settlement not possible for this customer";
                }
            }
            // With no current person, enabled stays false and OK is disabled.
            this.BtnOK.Enabled = enabled;
            this.lblPayStatus.ForeColor = enabled ? Color.Black : Color.Red;
        }

        private void TransactionsBS_CurrentChanged(object sender, EventArgs e)
        {
            // The receipt is looked up by the transaction number of the selected settlement row.
            if(this.TransactionsBS.Current is PersonSettlement current)
            {
                using (new HourGlassII())
                {
                    var reportUrl = new ReportsUrl_SaleReceipt(current.FK_PosTransaction, "", "");
                    this.nxWebBrowser.NavigateToUrl(reportUrl);
                }
            }
        }

        bool IsValid()
        {
            bool result = true;
            this.ErrorProvider.ClearErrors();
            StringBuilder sb = new StringBuilder();
            // Both messages are attached to the charge amount editor, since no editor exists for
            // the person.
            if (Fk_Person == 0)
            {
                sb.AppendLine("You have not selected a Person.");
            }
            if ( ChargeAmount.Value > 9999999.99M)
            {
                sb.AppendLine("The charge amount you have entered is invalid.");
            }
            if (sb.Length > 0)
            {
                this.ErrorProvider.SetError(this.ChargeAmount, sb.ToString());
                result = false;
            }
            return result;
        }

        private void popChargePerson_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is checked; Close returns Cancel and always closes.
            if (this.DialogResult == DialogResult.OK && !this.IsValid())
            {
                e.Cancel = true;
            }
        }

        private async void PopChargePerson_Load(object sender, EventArgs e)
        {
            // The browser is set up on load so that later receipt navigation has a ready control.
            await this.nxWebBrowser.InitializeAsync();
        }
    }
}
