/*
 * Declares purchase status codes and three methods, each returning a new list of those codes as
 * ints. The lists choose which statuses belong to each view.
 */
using System.Collections.Generic;
using System.ComponentModel;


namespace WelraRix.Server.Database
{
    public class RetailPurchase
    {
        public enum eStatus
        {
            Invalid = 0,
            New = 10,
            [Description("Approval requested")]
            ApprovalRequested = 15,
            Approved = 16,
            Ordered = 20,
            Delivered = 30,
            Completed = 40,
            Posted = 50,
        };
        /// <summary>
        /// Instance methods that read no instance state, so each call needs an object and builds a
        /// new list. This one holds New and Completed, 10 and 40.
        /// </summary>
        public List<int> CreditStatus() { return new List<int>() { (int)eStatus.New, (int)eStatus.Completed }; }
        public List<int> PurchaseList_Short() { return new List<int>() { (int)eStatus.New, (int)eStatus.Ordered, (int)eStatus.Delivered, (int)eStatus.Completed }; }
        /// <summary>
        /// Adds ApprovalRequested (15) and Approved (16) to the short list. Neither list includes
        /// Invalid or Posted.
        /// </summary>
        public List<int> PurchaseList_Long() { return new List<int>() { (int)eStatus.New, (int)eStatus.ApprovalRequested, (int)eStatus.Approved, (int)eStatus.Ordered, (int)eStatus.Delivered, (int)eStatus.Completed }; }
    }
}
