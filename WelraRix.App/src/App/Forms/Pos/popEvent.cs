/*
 * Lets the operator pick an active event and enter how many units of each of its tickets to sell.
 * On load the active events and the event-item layout are fetched. Choosing an event fetches its
 * active price rows, matches each to an active retail item in the local cache and lists it with
 * zero units. On OK the rows with units above zero become UserSelection, and the event's name
 * becomes EventDescription.
 */
using WelraRix.App.App_API.DynamicForms;
using WelraRix.Server.Database;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Tickets for an event: one of the active events (Products > Events) and the units of each
    /// ticket priced for it on that screen's Pricing tab, at its price there.
    /// </summary>
    public class popEvent : popPosDialog
    {
        /// <summary>
        /// One ticket line: the retail item, the event-item price row it came from, its list price
        /// ex tax and the units the operator types, which start at 0.
        /// </summary>
        public class EventSelection
        {
            public int Pk_RetailItem { get; set; }
            public int Pk_EventItem { get; set; }
            public string Description { get; set; }
            public int? Units { get; set; }
            public decimal? UnitListPriceEx { get; set; }
        }

        private ComboBox cboEvent;
        private DataGridView gridItems;
        private readonly BindingList<EventSelection> _rows = new BindingList<EventSelection>();
        private readonly DynamicFormAPI _API = new DynamicFormAPI();
        private DynamicFormModel _EventItemLayout;
        /// <summary>
        /// Counts the ticket loads started, so a slow load can tell that a newer one has overtaken
        /// it.
        /// </summary>
        private int _TicketLoads;

        public popEvent() : base("Event tickets")
        {
        }

        public string EventDescription { get; private set; }
        public List<EventSelection> UserSelection { get; private set; }

        public DialogResult ShowAsDialogue()
        {
            cboEvent = AddField("Event", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" });
            gridItems = AddField(null, new DataGridView { AutoGenerateColumns = false, DataSource = _rows, AllowUserToAddRows = false, RowHeadersVisible = false }, 180);
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(EventSelection.Description), HeaderText = "Ticket", ReadOnly = true, Width = 200 });
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(EventSelection.UnitListPriceEx), HeaderText = "Price ex tax", ReadOnly = true, DefaultCellStyle = { Format = "c" } });
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(EventSelection.Units), HeaderText = "Units" });
            // Events are fetched once the form loads, so the dialog appears before the server
            // answers.
            Load += async (s, e) => await LoadEvents();
            return ShowDialog(App.Forms.MdiParent);
        }

        private async Task LoadEvents()
        {
            var events = await _API.Get_TableData(await _API.Get_TableLayout(DynamicFormAPI.TableNames.Event), $"{"Active"}=1");
            _EventItemLayout = await _API.Get_TableLayout(DynamicFormAPI.TableNames.EventItem);
            // The handler is attached before DataSource is set, so binding the events selects the
            // first one and loads its tickets at once.
            cboEvent.SelectedIndexChanged += async (s, e) => await LoadTickets(cboEvent.SelectedItem as DataRowView);
            cboEvent.DataSource = events.DefaultView;
        }

        /// <summary>
        /// The tickets priced for the event, each at its price for it.
        /// </summary>
        private async Task LoadTickets(DataRowView selectedEvent)
        {
            // Only the load of the event picked last fills the list.
            int load = ++_TicketLoads;
            var prices = selectedEvent == null ? new DataTable() : await _API.Get_TableData(_EventItemLayout, $"{"fk_Event"}={selectedEvent["PrimaryKey"]} AND {"Active"}=1");
            // E.g. picking event A starts load 1, then picking event B starts load 2; when A's
            // data comes back late, 1 differs from 2 and A's rows are dropped.
            if (load != _TicketLoads)
                return;
            _rows.Clear();
            foreach (DataRow price in prices.Rows)
            {
                var item = App.Cache.DB.RetailItem.Where(p => p.PrimaryKey == (int)price["fk_RetailItem"] && p.Active).FirstOrDefault();
                // Price rows whose retail item is missing or inactive in the cache, or that have
                // no PriceEx, are left out.
                if (item != null && price["PriceEx"] != System.DBNull.Value)
                    _rows.Add(new EventSelection { Pk_RetailItem = item.PrimaryKey, Pk_EventItem = (int)price["PrimaryKey"], Description = item.ItemDesc, Units = 0, UnitListPriceEx = (decimal)price["PriceEx"] });
            }
        }

        protected override bool ValidateInput()
        {
            // Commits a units cell still being edited; otherwise the last number typed would not
            // reach its row.
            gridItems.EndEdit();
            EventDescription = (cboEvent.SelectedItem as DataRowView)?["Name"] as string;
            // Rows left at 0, or whose units cell was cleared to null, are not selected.
            UserSelection = _rows.Where(p => p.Units > 0).ToList();
            return true;
        }
    }
}
