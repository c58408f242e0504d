/*
 * Books a hire slot through a three-tab popup. ShowAsDialogue loads booking metadata and the
 * lookup lists. RefreshGrid then fills a seven-day grid of times by days, where each cell stores
 * "units|departureCode". Clicking a cell calls NewBooking, which replaces _bookingData and moves
 * to the Person tab. Picking or clearing a customer there moves to the Details tab, and Save fills
 * _bookingData from the fields and items and sends it with Put_Booking. ShowAsDialogue must run
 * before any slot click, because NewBooking and PrepareOptionGrid read _bookingMeta.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WelraRix.App.App_API.Activity;
using WelraRix.App.App_API.Scheduler;
using WelraRix.App.Components;
using WelraRix.App.Helpers;
using WelraRix.App.UiControls;
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.Base.Helpers;
using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Departure = WelraRix.Server.Database.BusinessObjects.ActivityBO.Departure;
using Product = WelraRix.Server.Database.BusinessObjects.SchedulerBO.Product;
using BookingMeta = WelraRix.Server.Database.BusinessObjects.BookingBO.BookingMeta;
using Account = WelraRix.Server.Database.BusinessObjects.BookingBO.Account;
using eSaleType = WelraRix.Server.Database.TourBooking.eSaleType;
using eBookStatus = WelraRix.Server.Database.TourBooking.eStatus;

namespace WelraRix.App.Forms.Scheduler
{
    using Customer = WelraRix.Server.Database.BusinessObjects.SchedulerBO.Customer;
    public partial class popHire : PopupForm2
    {
        /// <summary>
        /// Stays null until ShowAsDialogue awaits Get_Booking_Meta, and LoadLists and NewBooking
        /// dereference it.
        /// </summary>
        private BookingMeta _bookingMeta = null;
        /// <summary>
        /// The booking being built. NewBooking replaces it, SetSelectedPerson and
        /// btnNewCustomer_Click change its customer link, and SaveBooking swaps it for the copy the
        /// server returns.
        /// </summary>
        private BookingDataset _bookingData = new BookingDataset();

        public Server.Database.BusinessObjects.PersonBO.Search SelectedPerson { get; set; }

        private SchedulerAPI _SchedulerAPI = new SchedulerAPI();
        private ActivityAPI _ActivityAPI = new ActivityAPI();
        /// <summary>
        /// Sent as the UserCode on every save.
        /// </summary>
        private string _userCode_Editor = "tmp";

        public popHire()
        {
            InitializeComponent();

            //default on date selection
            this.TabGroup.SelectedTabPage = this.DateSelectionTab;

            // These handlers are attached here in code, while the designer wires the buttons and
            // the spin editor.
            this.DeparturesGridView.CustomColumnDisplayText += DeparturesGridView_CustomColumnDisplayText;
            this.DeparturesGridView.RowCellStyle += DeparturesGridView_RowCellStyle;
            this.DeparturesGridView.RowCellClick += DeparturesGridView_RowCellClick;
            this.Shown += PopHire_Shown;

            this.SearchText.KeyPress += SearchText_KeyPress;
            this.timerSearch.Tick += TimerSearch_Tick;
            CustomersGridView.MouseDown += CustomersGridView_MouseDown;
        }

        /// <summary>
        /// The first grid load happens here and not in ShowAsDialogue, so it runs once the product
        /// and date are already set.
        /// </summary>
        private async void PopHire_Shown(object sender, EventArgs e)
        {
            //we can debug when this is slow in the call, if we call in the shown event
            await this.RefreshGrid();
        }

        public async Task ShowAsDialogue(DateTime displayDate, int fk_Product)
        {
            // The date is set before the change handler is attached, so this first assignment does
            // not start a refresh of its own.
            this.CalendarControl.EditValue = displayDate;
            this.CalendarControl.EditValueChanged += CalendarControl_EditValueChanged;

            //we can debug when this is slow in the call, if we call in the shown event
            this._bookingMeta = await this._SchedulerAPI.Get_Booking_Meta();

            //lists
            await LoadLists(fk_Product);

            // Attached only after LoadLists has set ProductList.EditValue, so loading the initial
            // product does not start an extra refresh; PopHire_Shown does the first one.
            this.ProductList.EditValueChanged += ProductList_EditValueChanged;
            this.ShowAsDialogue();
        }

        private async void ProductList_EditValueChanged(object sender, EventArgs e)
        {
            await this.RefreshGrid();

        }

        /// <summary>
        /// Reads _bookingMeta, so it must be awaited after Get_Booking_Meta.
        /// </summary>
        private async Task LoadLists(int fk_Product)
        {
            this.lstSaleType._SetFromEnum<eSaleType>();
            this.AccountList._SetLookup(_bookingMeta.Accounts, nameof(Account.Fk_Account), nameof(Account.Name));
            // The region and extra-info lists use Name as both value and display. Their EditValue
            // is therefore the plain name, which is what SetSelectedPerson assigns and what
            // SaveBooking reads back through Text.
            this.lstMarketingRegion._SetLookup(_bookingMeta.MarketingRegions, nameof(MetaData.Name), nameof(MetaData.Name));
            this.lstExtraInfo._SetLookup(_bookingMeta.ExtraInfo, nameof(MetaData.Name), nameof(MetaData.Name));

            var products = await this._SchedulerAPI.Get_Products_Hire();
            this.ProductList._SetLookup(products, nameof(Server.Database.BusinessObjects.SchedulerBO.Product.Fk_Product), nameof(Server.Database.BusinessObjects.SchedulerBO.Product.Name));
            // Selecting the product here happens before ProductList_EditValueChanged is attached,
            // so no refresh fires yet.
            this.ProductList.EditValue = fk_Product;
        }

        private async void CalendarControl_EditValueChanged(object sender, EventArgs e)
        {
            await this.RefreshGrid();

        }

        /// <summary>
        /// Only day columns d0 to d6 start with "d". This excludes the "time" column, and empty
        /// cells are skipped by the null check.
        /// </summary>
        private async void DeparturesGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName._StartsWith("d") && e.CellValue != null)
            {
                var text = e.CellValue.ToString();
                // The cell holds "units|code", for example "3|CODE"; only the code after the bar
                // is used to build the key.
                var departureCode = text.TextAfter("|");
                var key = new DepartureKeyHelper(departureCode);
                // A slot that has already started asks for confirmation, and any answer other than
                // Yes leaves the current booking data untouched.
                if (key.ProductDateTime < DateTime.Now
                    && MessageBox.Show("This is a historic booking do you want to continue ?", "Historic Booking", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                // NewBooking starts _bookingData afresh for the slot, keeping the customer picked on
                // the Person tab, before or after the slot. The Person and Details tabs write into it.
                await this.NewBooking(key);
                // NewBooking has already set a descriptive title, and this line replaces it with
                // the raw departure code.
                this.Text = departureCode;

                //* Open Person Tab ready for input *//
                this.TabGroup.SelectedTabPage = this.PersonTab;
            }
        }

        /// <summary>
        /// Colours each slot against the Pools count. For example, with ResourceCount at 2, a cell
        /// "1|X" is drawn grey and "2|X" or "5|X" gets a light green background.
        /// </summary>
        private void DeparturesGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column == this.colTime)
            {
                e.Appearance.BackColor = Color.LightGray;
            }
            if (e.CellValue != null)
            {
                var text = e.CellValue.ToString();
                if (text.Contains("|"))
                {
                    int units = text.TextBefore("|")._Int();
                    // ResourceCount is limited to 1–99 by its editor properties, so the comparison
                    // is always against at least one unit.
                    if (units < (int)ResourceCount.Value)
                    {
                        e.Appearance.ForeColor = Color.Gray;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.LightGreen;
                    }
                }
            }
        }

        /// <summary>
        /// The bound value keeps the "units|code" form so the click and style handlers can read the
        /// code. Only the part before the bar is displayed.
        /// </summary>
        private void DeparturesGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            e.DisplayText = e.DisplayText.TextBefore("|");
        }

        private async void RefreshButton_Click(object sender, EventArgs e)
        {
            await this.RefreshGrid();

        }

        /// <summary>
        /// Loads seven days of hire availability from the calendar date for the selected product
        /// and rebuilds the departures table. It returns without changing the grid when no product
        /// is selected.
        /// </summary>
        private async Task RefreshGrid()
        {
            //get the selected product
            var product = this.ProductList._Selected as Product;
            if (product == null)
            {
                //no selected product, what to do ?
                return;
            }

            // The time of day is dropped so the window and the day offsets in DataToTable count
            // from midnight.
            var startDate = ((DateTime)this.CalendarControl.EditValue).Date;

            var data = await _SchedulerAPI.Get_HireAvailability(product.Code, startDate, startDate.AddDays(7));
            // With Transport ticked, a slot is kept only if a transport departure exists at the
            // same date and time, up to 59 seconds apart. All other slots are dropped before the
            // table is built.
            if (TransportCheckbox.Checked)
            {
                var departures = await _ActivityAPI.Get_AvailabilityProduct("transport", startDate, startDate.AddDays(7));
                data = data.Where(p => departures.Any(d => DateTimeEx.SameDateTime(p.StartDateTime, d.ProdDateTime))).ToList();
            }
            this.DeparturesGrid.DataSource = this.DataToTable(data, startDate);


            // Column captions follow the start date. For example, d0 shows the start day and d3
            // shows the day three days later, formatted like "Wed 5 Jun".
            foreach (var d in this.DeparturesGridView.Columns.Where(p => p.FieldName.StartsWith("d")).ToList())
            {
                var dayOffset = d.FieldName.TextAfter("d")._Int();
                d.Caption = startDate.AddDays(dayOffset).ToString("ddd d MMM");
            }
        }

        /// <summary>
        /// Builds one row per distinct "HH:mm" start time and one column per day offset. For
        /// example, a slot on the second day after startDate at 09:30 with 3 units and code X lands
        /// in row "09:30", column d2, as "3|X".
        /// </summary>
        private DataTable DataToTable(List<HireAvailability> data, DateTime startDate)
        {
            var dt = new DataTable("gridData");

            var timeColumn = new DataColumn("time", typeof(string));
            dt.Columns.Add(timeColumn);
            dt.Columns.Add("d0", typeof(string));
            dt.Columns.Add("d1", typeof(string));
            dt.Columns.Add("d2", typeof(string));
            dt.Columns.Add("d3", typeof(string));
            dt.Columns.Add("d4", typeof(string));
            dt.Columns.Add("d5", typeof(string));
            dt.Columns.Add("d6", typeof(string));

            // Null or empty availability still returns the full eight-column schema, so the bound
            // grid keeps its columns.
            if (data == null || data.Count == 0)
            {
                return dt;
            }


            foreach (var line in data)
            {
                //create or modify the row for the time
                var timeText = line.StartDateTime.ToString("HH:mm");
                // Looks up an existing row for this time so that slots at the same time on
                // different days share one row.
                var row = dt.Select($"{timeColumn.ColumnName} LIKE '%{timeText}%'").FirstOrDefault();
                if (row == null)
                {
                    row = dt.Rows.Add();
                    row[timeColumn] = timeText;
                }
                // The offset picks the column by name, so it has to fall between 0 and 6 for one
                // of d0 to d6 to exist.
                int dayOffset = (line.StartDateTime.Date - startDate).Days;
                var cell = dt.Columns[$"d{ dayOffset}"];
                // When two slots share a day and a time, the later one in the list overwrites the
                // cell.
                row[cell] = $"{line.Units}|{line.DepartureCode}";
            }

            return dt;
        }

        /// <summary>
        /// Only re-evaluates display and styling, so the colours in RowCellStyle follow the new
        /// count without fetching data again.
        /// </summary>
        private void PoolsCount_EditValueChanged(object sender, EventArgs e)
        {
            this.DeparturesGridView.RefreshData();
        }

        //customer search
        private void CustomersGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // A click outside a data row gives no Customer from GetRow, so nothing is selected.
            var hitInfo = CustomersGridView.CalcHitInfo(e.Location);
            var person = CustomersGridView.GetRow(hitInfo.RowHandle) as Customer;
            if (person != null)
            {
                SetSelectedPerson(person);
                this.TabGroup.SelectedTabPage = this.BookingTab;
            }
        }

        /// <summary>
        /// Fills the customer fields from the chosen record and links it by NxID. It locks the
        /// customer group, so SaveBooking sends no Customer object for an existing person.
        /// </summary>
        private void SetSelectedPerson(Customer customer)
        {
            TxtFirstName.EditValue = customer.FirstName;
            TxtLastName.EditValue = customer.LastName;
            TxtPhone.EditValue = customer.PhoneNumber;
            TxtEmail.EditValue = customer.EmailAddress;
            this.txtCustomerNote.EditValue = customer.Note;
            this.lstMarketingRegion.EditValue = customer.MarketingRegion;

            this.CustomerEnabled = false;
            _bookingData.Booking.NxID_Customer = customer.NxID;
        }

        /// <summary>
        /// The enabled state of the customer group doubles as the new-versus-existing flag that
        /// SaveBooking checks.
        /// </summary>
        private bool CustomerEnabled
        {
            get
            {
                return CustomerGroup.Enabled;
            }
            set
            {
                this.CustomerGroup.Enabled = value;
                this.lblCustomer.Text = value ? "New Customer" : "Existing Customer";
            }
        }


        /// <summary>
        /// Each key press sets the timer to fire 200 ms later, so the search runs after a pause in
        /// typing rather than on every key.
        /// </summary>
        private void SearchText_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.timerSearch.Interval = 200;
            this.timerSearch.Enabled = true;
        }

        private async void TimerSearch_Tick(object sender, EventArgs e)
        {
            // The timer is switched off before the await, so one pause gives one search and not a
            // repeat every 200 ms.
            this.timerSearch.Enabled = false;
            await DoPersonSearch(this.SearchText.Text);
        }

        private async Task DoPersonSearch(string txt)
        {
            var grid = this.CustomersGrid;
            grid.DataSource = await this._SchedulerAPI.Get_PersonSearch(txt);
        }


        ///****  Saving ****///
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            // Any exception from SaveBooking, including the zero-ID check, ends the handler before
            // the message and the OK result are set.
            int newId = await this.SaveBooking();
            MessageBox.Show($"Saved with ID:{newId}");

            this.DialogResult = DialogResult.OK;
        }

        //all done via api
        private async Task<int> SaveBooking()
        {
            // The selected account is read once and used both for the booking's account and for
            // the pricing lookup.
            var account = this.AccountList._Selected as Account;

            // New customers are sent as a full Customer object. Existing ones are sent only as the
            // NxID_Customer set in SetSelectedPerson, with Customer set to null.
            if (this.CustomerEnabled)
            {
                this._bookingData.Customer.FirstName = this.TxtFirstName.Text;
                this._bookingData.Customer.LastName = this.TxtLastName.Text;
                this._bookingData.Customer.PhoneNumber = this.TxtPhone.Text;
                this._bookingData.Customer.EmailAddress = this.TxtEmail.Text;
                this._bookingData.Customer.MarketingRegion = this.lstMarketingRegion.Text;
                this._bookingData.Customer.Note = this.txtCustomerNote.Text;
            }
            else
            {
                this._bookingData.Customer = null;
            }

            //Booking
            this._bookingData.Booking.Fk_Account = account.Fk_Account;
            // Trim removes the joining space when either name is empty. For example, an empty
            // first name with last name "Lee" gives "Lee".
            this._bookingData.Booking.BookName = ($"{this.TxtFirstName.Text} {this.TxtLastName.Text}").Trim();
            this._bookingData.Booking.VoucherRef = this.txtVoucher.Text;
            this._bookingData.Booking.PublicNote = this.txtNotes.Text;
            this._bookingData.Booking.ExtraInfo = this.lstExtraInfo.Text;
            this._bookingData.Booking.SaleTypeE = this.lstSaleType._Int;
            this._bookingData.Booking.BookStatusE = 10;

            //Set items
            if (OptionsGridContainer.Visible)
            {
                //pricing
                var options = ((List<Options>)OptionsGrid.DataSource).First();
                var product = ProductList._Selected as Product;
                var pricingItems = await _SchedulerAPI.Get_Pricing(product.Code, _bookingData.Booking.StartDateTime, account.Fk_Account);
                // A pricing option whose name starts with the adult count and contains "adult"
                // counts as one unit. For example, with Adults 2, an option named "2 adults" gets
                // Units 1. Otherwise the option starting with "adult" gets Units 2.
                var adults = pricingItems.Where(p => p.OptionName.StartsWith(options.Adults.ToString()) && p.OptionName._Contains("adult")).FirstOrDefault();
                if (adults != null)
                {
                    adults.Units = 1;
                }
                else
                {
                    adults = pricingItems.Where(p => p.OptionName._StartsWith("adult")).FirstOrDefault();
                    adults.Units = options.Adults;
                }
                _bookingData.Items.Add(adults);

                //Child pricing
                var children = pricingItems.Where(p => p.OptionName.StartsWith(options.Children.ToString()) && p.OptionName._Contains("child")).FirstOrDefault();
                if (children != null)
                {
                    children.Units = 1;
                }
                else
                {
                    children = pricingItems.Where(p => p.OptionName._StartsWith("child")).FirstOrDefault();
                    if (children != null)
                    {
                        children.Units = options.Children;
                    }
                }
                if (children != null)
                {
                    _bookingData.Items.Add(children);
                }
            }
            else
            {
                // Hire-group path: rows left at zero units are dropped. Each remaining row becomes
                // a new item with a fresh NxID tied to this booking, and the editable price and
                // units are taken from the grid.
                var list = (List<BookingItem>)HireGroupGrid.DataSource;
                this._bookingData.Items = list
                    .Where(p => p.Units != 0)
                    .Select(itm => new BookingItem
                    {
                        NxID = App.NewNxID(),
                        NxID_Booking = this._bookingData.Booking.NxID,
                        OptionCode = itm.OptionCode,
                        OptionName = itm.OptionName,
                        Units = itm.Units,
                        UnitPriceInc = itm.UnitPriceInc,
                        IsPriceEditable = itm.IsPriceEditable
                    })
                    .ToList();
            }

            //save
            this._bookingData.UserCode = _userCode_Editor;
            // The server's returned dataset replaces the local one, so the returned booking ID is
            // what SaveBooking reports.
            var bd = await _SchedulerAPI.Put_Booking(_bookingData);
            if (bd.Booking.Fk_Booking == 0) { throw new Exception("Booking returned with ID=0"); }
            this._bookingData = bd;

            return this._bookingData.Booking.Fk_Booking;
        }


        private void ResourceCount_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Keeps the count within the editor's MinValue and MaxValue, which are 1 and 99.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                this.ResourceCount.Value = Math.Min(this.ResourceCount.Properties.MaxValue, this.ResourceCount.Value + 1); ;
            }
            else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Minus)
            {
                this.ResourceCount.Value = Math.Max(this.ResourceCount.Properties.MinValue, this.ResourceCount.Value - 1); ;
            }
        }

        /// <summary>
        /// Starts a fresh booking for the clicked slot, using the default account. Any earlier
        /// unsaved booking data is discarded, except the customer picked on the Person tab.
        /// </summary>
        private async Task NewBooking(DepartureKeyHelper depKey)
        {
            var nxID_Customer = this._bookingData.Booking.NxID_Customer;
            this._bookingData = new BookingDataset();
            this._bookingData.Booking = new SchedulerBooking
            {
                NxID = App.NewNxID(),
                NxID_Customer = nxID_Customer,
                Status = eBookStatus.Active
            };


            // The booking uses the product currently selected in the list.
            this._bookingData.Booking.Fk_Product = (int)this.ProductList.EditValue;
            this._bookingData.Booking.StartDateTime = depKey.ProductDateTime;
            // The server ends a new booking at its start plus the product's length.
            this._bookingData.Booking.EndDateTime = depKey.ProductDateTime.AddMinutes(50);

            //account
            this._bookingData.Booking.Fk_Account = this._bookingMeta.Defaults.Fk_Account;
            // The sale type is derived only when the default account is found in the metadata;
            // otherwise SaleType keeps its initial value.
            var account = this._bookingMeta.Accounts.Where(p => p.Fk_Account == this._bookingMeta.Defaults.Fk_Account).SingleOrDefault();
            if (account != null)
            {
                this._bookingData.Booking.SaleType = SaleTypeFromAccountType(account.AccountSaleType);
            }
            // Pushes the defaults into the Details tab lists so that SaveBooking, which reads
            // those controls, starts from them.
            this.AccountList.EditValue = this._bookingData.Booking.Fk_Account;
            this.lstSaleType.EditValue = ((int)this._bookingData.Booking.SaleType);

            //Title
            this.Text = $"{this.ProductList.Text} at {depKey.ProductDateTime:ddd d MMM yyyy} {depKey.ProductDateTime:hh:mm}  {this.ResourceCount.EditValue}";

            // Chooses between the hire-group pricing grid and the per-resource adults and children
            // grid for this slot.
            await this.PrepareOptionGrid(depKey);
        }

        private async Task PrepareOptionGrid(DepartureKeyHelper depKey)
        {
            var products = await _SchedulerAPI.Get_Products_Hire();
            // Products are fetched again and matched on the code taken from the departure key.
            var product = products.Where(p => p.Code._Same(depKey.ProdCode)).FirstOrDefault();
            if (product.KeyWords._StartsWith("HireGroup:"))
            {
                HireGroupHelper.ParseHireGroup(product.KeyWords, product.Code);
                // Pricing uses the default account, while SaveBooking prices the other path with
                // whichever account is selected at save time.
                var pricing = await _SchedulerAPI.Get_Pricing(depKey.ProdCode, depKey.ProductDateTime, _bookingMeta.Defaults.Fk_Account);
                this.HireGroupGrid.DataSource = pricing;
                // Exactly one of the two grids is visible. SaveBooking checks OptionsGridContainer
                // to decide which path builds the items.
                this.OptionsGridContainer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.PricingGridContainer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                List<Options> data = new List<Options>();
                // One Options row is made per pool, each with 1 adult and 0 children. For example,
                // a count of 3 gives Resource 1, Resource 2 and Resource 3.
                var resourceCount = this.ResourceCount.EditValue.ToString()._Int();
                for (int i = 1; i <= resourceCount; i++)
                {
                    var o = new Options
                    {
                        ResourceName = $"Resource {i}",
                        Adults = 1,
                        Children = 0
                    };
                    data.Add(o);

                }
                this.OptionsGrid.DataSource = data;
                this.OptionsGridContainer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.PricingGridContainer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Row type for OptionsGrid; its property names match the FieldName values of the bound
        /// columns.
        /// </summary>
        public class Options
        {
            public string ResourceName { get; set; }
            public int Adults { get; set; }
            public int Children { get; set; }
        }

        /// <summary>
        /// Clears the customer link and fields and unlocks the customer group. SaveBooking then
        /// builds a new Customer from whatever is typed on the Details tab.
        /// </summary>
        private void btnNewCustomer_Click(object sender, EventArgs e)
        {
            this._bookingData.Booking.NxID_Person = "";
            this._bookingData.Booking.NxID_Customer = "";
            TxtFirstName.EditValue = "";
            TxtLastName.EditValue = "";
            TxtPhone.EditValue = "";
            TxtEmail.EditValue = "";
            this.txtCustomerNote.EditValue = "";

            this.CustomerEnabled = true;
            this.TabGroup.SelectedTabPage = this.BookingTab;
        }
    }
}
