/*
 * Holds the printable content of a ticket. That covers header and caption text, agent, customer,
 * product, operator and sale details, print flags, and two item lists. Dates, times and nights are
 * strings, so they are taken as already formatted text and never parsed here. The constructor
 * creates Items and SettlementItems empty, which lets ItemTotal return 0 on a new object instead
 * of failing.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelraRix.DTO.Application
{
    public class TicketDTO : System.AppBaseDTO
    {
        public TicketDTO()
        {
            Items = new List<Item>();
            SettlementItems = new List<Item>();
        }

        public int TicketID { get; set; }

        public string Header1 { get; set; }
        public string Header2 { get; set; }
        public string Caption { get; set; }
        public string Agent_CompanyName { get; set; }
        public string Agent_Address { get; set; }
        public string Agent_Phone { get; set; }
        public string Agent_Email { get; set; }
        public string Agent_Web { get; set; }
        public string Agent_GstNum { get; set; }
        public string Agent_Reference { get; set; }
        public string ServedBy { get; set; }
        public string CreatedBy { get; set; }
        public bool Reprint { get; set; }
        public bool Duplicate { get; set; }
        public bool PrintAmounts { get; set; }
        public bool PrintDiscountLines { get; set; }

        public string Customer_Name { get; set; }
        public string Customer_Phone { get; set; }
        public string Customer_Email { get; set; }
        public string PublicNote { get; set; }
        public string Product_Name { get; set; }
        public string Service_Name { get; set; }
        public string Product_Date { get; set; }
        public string Product_DateEnd { get; set; }
        public string Product_Time { get; set; }
        public string Pickup { get; set; }
        public string Pickup_Time { get; set; }
        public string Dropoff { get; set; }
        public string DateIn { get; set; }
        public string DateOut { get; set; }
        public string Nights { get; set; }
        public string ValidUntil { get; set; }
        /// <summary>
        /// OverwriteOperator_Name is a flag stored beside Operator_Name, and nothing in this class
        /// reads it.
        /// </summary>
        public bool OverwriteOperator_Name { get; set; }
        public string Operator_Name { get; set; }
        public string Operator_Phone { get; set; }
        public string Operator_Address { get; set; }
        public string InvoicesTo { get; set; }
        public string ExtraInfo { get; set; }
        public string SaleDateTime { get; set; }
        public string SaleDate { get; set; }
        public string Footer { get; set; }
        public string Disclaimer { get; set; }

        public List<Item> Items { get; set; }
        public List<Item> SettlementItems { get; set; }

        /// <summary>
        /// Recomputed on every read by summing each item's stored LineTotal. For example, lines of
        /// 12.50 and 7.25 give 19.75, and an empty list gives 0. SettlementItems are not included,
        /// and PriceInc and Units are not used. If Items has been set to null, the Linq Sum call
        /// throws ArgumentNullException.
        /// </summary>
        public decimal ItemTotal
        {
            get
            {
                return Items.Sum(p => p.LineTotal);
            }
        }

        /// <summary>
        /// ItemTotal adds a line's LineTotal whatever DescriptionOnly holds. Nights here is an int,
        /// unlike the ticket's string Nights.
        /// </summary>
        public class Item
        {
            public int ID { get; set; }
            public string Description { get; set; }
            public int PluCode { get; set; }
            public decimal PriceInc { get; set; }
            public int Units { get; set; }
            public decimal LineTotal { get; set; }
            public bool DescriptionOnly { get; set; }
            public int Nights { get; set; }
        }
    }
}
