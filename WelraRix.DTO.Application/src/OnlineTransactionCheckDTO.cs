/*
 * Holds a batch of transaction GUIDs, each with a created flag and booking ID, in a list the
 * constructor creates empty so it can be filled without a null check.
 */
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    public class OnlineTransactionCheckDTO : System.AppBaseDTO
    {
        public OnlineTransactionCheckDTO()
        {
            TransactionChecks = new List<TransactionGUIDCheck>();
        }

        public List<TransactionGUIDCheck> TransactionChecks { get; set; }

        public class TransactionGUIDCheck
        {
            public string TransactionGUID { get; set; }
            public bool CreatedOK { get; set; }
            public int BookingID { get; set; }
        }
    }
}
