/*
 * Lists the type codes of booking account lines and named groups of them. Each group getter builds
 * a new int list on every read, so callers can filter int columns with it and change the result
 * freely.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace WelraRix.Server.Database
{

    public class TourBookAccount
    {

        /// <summary>
        /// The codes are spaced apart, and some, such as 65 and 75, sit between others. Stored rows
        /// hold these ints, so existing values must stay as they are.
        /// </summary>
        public enum eType
        {
            Header = 10,
            Debtor = 20,
            Creditor = 30,
            Journal = 40,
            Note = 50,
            Payment = 60,
            [Description("Web payment")] WebPayment = 65,
            Pos = 70,
            PayTicket = 75,
            [Description("Commission")] CostOfSaleComm = 80,
            Transfer = 90,
            [Description("Cost of Sale")] CostOfSale = 110
        }

        public static List<int> Type_CustomerSettlement
        {
            get => new List<int> { (int)eType.WebPayment, (int)eType.Pos, (int)eType.PayTicket };
        }

        public static List<int> Type_Invoicing
        {
            get => new List<int> { (int)eType.Header, (int)eType.Debtor, (int)eType.Creditor, (int)eType.CostOfSaleComm };
        }

        public static List<int> Type_SetInvoiceNum
        {
            get => new List<int> { (int)eType.Header, (int)eType.Debtor, (int)eType.Creditor };
        }

        public static List<int> Type_DaySummary_Debtor
        {
            get => new List<int> { (int)eType.Debtor, (int)eType.Creditor, (int)eType.CostOfSale };
        }

        public static List<int> Type_DaySummary_Cash
        {
            get => new List<int> { (int)eType.WebPayment, (int)eType.Pos, (int)eType.PayTicket, (int)eType.Transfer };
        }

    }

}
