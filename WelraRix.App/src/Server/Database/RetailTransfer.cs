/*
 * Declares transfer status codes and one method that returns New and Completed as ints (10 and
 * 40), leaving out Invalid and Posted.
 */
using System.Collections.Generic;

namespace WelraRix.Server.Database
{
    public class RetailTransfer
    {
        public enum eStatus
        {
            Invalid = 0,
                New = 10,
            Completed = 40,
            Posted = 50,
        };
        public List<int> TransferList_Short() { return new List<int>() { (int)eStatus.New, (int)eStatus.Completed }; }
    }
}
