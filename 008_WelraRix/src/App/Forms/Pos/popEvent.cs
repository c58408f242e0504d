using WelraRix.Server.Database;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Tickets for an event: the event's name and the units of each event ticket item.
    /// </summary>
    public class popEvent : popPosDialog
    {
        public class EventSelection
        {
            public int Pk_RetailItem { get; set; }
            public int Pk_EventItem { get; set; }
            public string Description { get; set; }
            public int? Units { get; set; }
            public decimal? UnitListPriceEx { get; set; }
        }

        private TextBox txtEvent;
        private DataGridView gridItems;
        private List<EventSelection> _rows;

        public popEvent() : base("Event tickets")
        {
        }

        public string EventDescription { get; private set; }
        public List<EventSelection> UserSelection { get; private set; }

        public DialogResult ShowAsDialogue()
        {
            _rows = App.Cache.DB.RetailItem.Where(p => p.Active && p.ItemTypeE == (int)RetailItem.eItemType.EventTicket).ToList()
                .Select(p => new EventSelection { Pk_RetailItem = p.PrimaryKey, Description = p.ItemDesc, Units = 0, UnitListPriceEx = p.PriceEx }).ToList();
            txtEvent = AddText("Event");
            gridItems = AddField(null, new DataGridView { DataSource = _rows, AllowUserToAddRows = false, RowHeadersVisible = false }, 180);
            return ShowDialog(App.Forms.MdiParent);
        }

        protected override bool ValidateInput()
        {
            gridItems.EndEdit();
            EventDescription = txtEvent.Text.Trim();
            UserSelection = _rows.Where(p => p.Units > 0).ToList();
            return true;
        }
    }
}
