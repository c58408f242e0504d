/*
 * Lists today's tour codes, recalculates and loads the commission rows for the selected code, and
 * settles outstanding commission by person or by account. Load fills the tour-code list; choosing
 * a code writes it into TxtTourCode and runs ShowCommission, which asks the server to calculate
 * and then fetches the rows into CommissionRecords and BsCommission. Moving through commission
 * rows sets Fk_Person and Fk_Account and the Settlement button caption. Settlement sends one
 * request for the current party, while Settle all sends one per grouped party after confirmation.
 */
#region DevExpress STs

using System;
using System
    .Collections
    .Generic;
using System
    .Linq;
using System.Threading.Tasks;
using System
    .Windows
    .Forms;

using WelraRix.App.Components;
using WelraRix.Base.Extensions;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.BookingBO;
using static WelraRix.Server.Database.BusinessObjects.PosBO;
using static WelraRix.Server.Database.BusinessObjects.SaleBO;

#endregion

namespace WelraRix.App.Forms.Pos
{
    public partial class popTourCommission : PopupForm2
    {
        /// <summary>
        /// All three API clients share the session's HTTP client.
        /// </summary>
        private readonly PosAPI _PosAPI = new PosAPI(Session.App_Session.HttpClientApi);
        private readonly SaleAPI _SaleAPI = new SaleAPI(Session.App_Session.HttpClientApi);
        private readonly BookingAPI _BookingAPI = new BookingAPI(Session.App_Session.HttpClientApi);

        /// <summary>
        /// Last list fetched by ShowCommission; the current-row handler and GenerateSettlement both
        /// filter this list rather than the server's current state.
        /// </summary>
        public List<TourCommission> CommissionRecords { get; set; }
        public int Fk_Person { get; set; }
        public int Fk_Account { get; set; }
        /// <summary>
        /// Holds the id returned by the last settlement call; a value above zero lets
        /// BtnSettlement_Click set DialogResult to OK.
        /// </summary>
        public int Fk_PosTransaction { get; set; }

        decimal SettlementAmountStart;

        public popTourCommission()
        {
            InitializeComponent();
            gridEx1._Initialise();
            gridEx1._EditableWhite = false;
        }


        private async void popTourCommission_Load(object sender, EventArgs e)
        {
            // The handler is attached after the list is assigned, so the first row's commission is
            // loaded once, by the explicit call below.
            BsTourCodes.DataSource = await _BookingAPI.Get_TourCodes(DateTime.Today);
            BsTourCodes.CurrentChanged += BsTourCodes_CurrentChanged;
            await ShowForSelectedTourCode();
        }



        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            // TxtTourCode is disabled and filled only from the selected tour-code row, so it is
            // empty only when no row has filled it.
            if (this.TxtTourCode.Text.Empty())
            {
                MessageBox.Show("Please enter a Tour Code");
                this.TxtTourCode.Focus();
                return;
            }
            await ShowCommission();
        }

        private async Task ShowCommission()
        {
            try
            {
                // Calculation runs before the fetch so the rows returned reflect it; both calls
                // use today's date and the trimmed code.
                await _PosAPI.Method_CalculateTourCommissions(DateTime.Today, this.TxtTourCode.Text.Trim());
                CommissionRecords = await _PosAPI.Get_TourCommissions(DateTime.Today, this.TxtTourCode.Text.Trim());
                BsCommission.DataSource = CommissionRecords;
                LblAlert.Text = "";
            }
            catch (Exception ex)
            {
                // The grid is emptied but CommissionRecords keeps its previous list.
                BsCommission.DataSource = null;
                LblAlert.Text = ex.Message;
            }
        }

        private void BsCommission_CurrentChanged(object sender, EventArgs e)
        {
            var row = this.BsCommission.Current as WelraRix.Server.Database.BusinessObjects.PosBO.TourCommission;
            if (row != null)
            {
                // Missing ids become 0, and 0 means "none" in the settlement logic that follows.
                Fk_Person = row.Fk_Person ?? 0;
                Fk_Account = row.Fk_Account ?? 0;
                List<WelraRix.Server.Database.BusinessObjects.PosBO.TourCommission> toSettle = null;
                // A row counts as outstanding while its settlement item is null or zero. If a row
                // has both a person and an account, the person's rows are used, as in the settlement.
                if (Fk_Person != 0) toSettle = CommissionRecords.Where(p => p.Fk_Person == row.Fk_Person && p.Fk_PosTransItem_Settlement.NullOrZero()).ToList();
                else if (Fk_Account != 0) toSettle = CommissionRecords.Where(p => p.Fk_Person.NullOrZero() && p.Fk_Account == row.Fk_Account && p.Fk_PosTransItem_Settlement.NullOrZero()).ToList();
                // Example: person 5 has unsettled rows of 10 and 15 and one settled row, giving
                // "Settle 'Name' for $25.00". This sums Amount, whereas Settle all sums Unsettled.
                if (toSettle != null && toSettle.Count > 0)
                {
                    var amount = toSettle.Sum(p => p.Amount);
                    BtnSettlement.Text = string.Format("Settle '{0}' for {1:$0.00}", row.Name, amount);
                    BtnSettlement.Enabled = true;
                    return;
                }
                // Reached when neither id is set or nothing is outstanding; a null current row
                // leaves the button as it was.
                BtnSettlement.Text = "";
                BtnSettlement.Enabled = false;
            }
        }

        private async void BtnSettlement_Click(object sender, EventArgs e)
        {
            // Uses the ids captured from the current commission row.
            await GenerateSettlement(this.Fk_Person, this.Fk_Account);
            if (Fk_PosTransaction > 0) DialogResult = DialogResult.OK; ;
        }









        private async void BsTourCodes_CurrentChanged(object sender, EventArgs e)
        {
            await ShowForSelectedTourCode();
        }

        private async Task ShowForSelectedTourCode()
        {
            var row = this.BsTourCodes.Current as BookHeader;
            if (row != null)
            {
                this.TxtTourCode.Text = row.TourCode;
                // Spaces indent RetailCommission inside the caption area beside the tour code.
                this.EmptySpaceItemCaption.Text = "     " + row.RetailCommission;
                await ShowCommission();
            }
        }

        private async Task GenerateSettlement(int fk_Person, int fk_Account)
        {
            // If both ids are 0, no party or commission ids are set, yet the request is still
            // sent.
            var settle = new CommissionSettlement();
            settle.Fk_BusinessUnit = App.Session.BusinessUnit.Fk_BusinessUnit;
            settle.UserCode = App.Session.User.UserCode;
            settle.TillName = App.Session.SettingsMachine.TillName;
            if (fk_Person != 0)
            {
                settle.Fk_Person = fk_Person;
                settle.Fk_PosCommissions = CommissionRecords.Where(p => p.Fk_Person == fk_Person && p.Fk_PosTransItem_Settlement.NullOrZero()).Select(p => p.Fk_PosCommission).ToList();
            }
            else if (fk_Account != 0)
            {
                settle.Fk_Account = fk_Account;
                settle.Fk_PosCommissions = CommissionRecords.Where(p => p.Fk_Person.NullOrZero() && p.Fk_Account == fk_Account && p.Fk_PosTransItem_Settlement.NullOrZero()).Select(p => p.Fk_PosCommission).ToList();
            }
            using (new WelraRix.App.Helpers.HourGlassII())
            {
                var result = await _SaleAPI.Put_CommissionSettlement(settle);
                // The result is kept as the transaction id that BtnSettlement_Click checks.
                Fk_PosTransaction = result;
            }
        }

        private async void BtnSettleAll_Click(object sender, EventArgs e)
        {
            var data = BsCommission.DataSource as List<TourCommission>;
            if (data == null) return;

            var toSettle = new List<ToSettle>();
            // Rows are grouped by person here and by account below. A row carrying both ids
            // is grouped by its person only.
            foreach (var grp in data.Where(p => !p.Fk_Person.NullOrZero() && p.Fk_PosTransItem_Settlement.NullOrZero()).GroupBy(p => p.Fk_Person))
            {
                // One entry per person; Amount sums Unsettled with null counted as 0, and Name
                // comes from the group's first row.
                var item = new ToSettle()
                {
                    Fk_Person = grp.Key ?? 0,
                    Amount = grp.Sum(p => p.Unsettled??0),
                    Name = grp.First().Name,
                    Count = grp.Count()
                };
                toSettle.Add(item);
            }
            // Account groups take only rows without a person, so no row is settled twice.
            foreach (var grp in data.Where(p => p.Fk_Person.NullOrZero() && !p.Fk_Account.NullOrZero() && p.Fk_PosTransItem_Settlement.NullOrZero()).GroupBy(p => p.Fk_Account))
            {
                var item = new ToSettle()
                {
                    Fk_Account = grp.Key ?? 0,
                    Amount = grp.Sum(p => p.Unsettled??0),
                    Name = grp.First().Name,
                    Count = grp.Count()
                };
                toSettle.Add(item);
            }
            // The confirmation lists each group sorted by name with its amount and row count.
            var msg = string.Format("Settle the following {0}\r\n", (toSettle.Count())._ChoosePlural("person/account", ""));
            foreach (var item in toSettle.OrderBy(p=>p.Name))
            {
                msg += string.Format("\r\n{0} for {1:$0.00} ({2} sales)", item.Name, item.Amount, item.Count);
            }
            var result = WelraRix.Components.Classes.NxDialog.YesNo(this, msg, "Settle multiple parties", true);
            using (new WelraRix.App.Helpers.HourGlassII())
            {
                // Example: person 5 owed $25 over two sales and account 9 owed $8 over one; Yes
                // sends two settlement calls one after another.
                if (result== DialogResult.Yes)
                {
                    foreach (var item in toSettle)
                    {
                        await GenerateSettlement(item.Fk_Person, item.Fk_Account);
                    }
                    // Reset so a later single settlement starts from no transaction, then the grid
                    // is recalculated and reloaded to drop the settled rows.
                    Fk_PosTransaction = 0;
                    await ShowForSelectedTourCode();
                }
            }
        }

        /// <summary>
        /// One party to settle: Settle all fills exactly one of Fk_Person or Fk_Account, leaving
        /// the other 0, which picks the branch in GenerateSettlement.
        /// </summary>
        class ToSettle
        {
            public int Fk_Person { get; set; }
            public int Fk_Account { get; set; }
            public string Name { get;  set; }
            public int Count { get; set; }
            public decimal Amount { get; set; }
        }
    }
}
