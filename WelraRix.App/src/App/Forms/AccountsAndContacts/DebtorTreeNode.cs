/*
 * Holds one node of a debtor tree, tied to its parent through ParentID and typed by NodeType, with
 * amounts from which a pending balance and commission ratio are computed on each read.
 */
using System.Collections.Generic;
using static WelraRix.Server.Database.BusinessObjects.InvoicingBO;

namespace WelraRix.App.Forms.AccountsAndContacts
{
    public class DebtorTreeNode
    {
        public string ID { get; set; }
        public string ParentID { get; set; }
        public string Caption { get; set; }
        public string Details { get; set; }
        public string VoucherRef { get; set; }
        public string Preview { get; set; }
        public bool? CheckedState { get; set; }
        public eNodeType NodeType { get; set; }

        /* Following members added to better represent account-summary data */
        public decimal? DebtorAmount { get; set; }
        /// <summary>
        /// Pending and PercentComm use lifted decimal operators, so a null amount makes them null,
        /// and PercentComm is also null when DebtorAmount is zero. Example: 200 and 30 give Pending
        /// 170 and PercentComm 0.15.
        /// </summary>
        public decimal? Commission { get; set; }
        public string AccountName { get; set; }
        public int Fk_Account { get; set; }
        public int Fk_TourBooking { get; set; }
        public int Fk_PosTransaction { get; set; }
        /* And then we have some that can be calculated */
        public decimal? Pending => DebtorAmount - Commission;
        //Stored as decimal between 0 and 1
        public decimal? PercentComm => DebtorAmount == 0 ? null : Commission / DebtorAmount;

        public List<InvoiceItem> Items { get; set; }

        public enum eNodeType
        { 
            AccountGroup,
            Account,
            Booking, 
        }
    }
}
