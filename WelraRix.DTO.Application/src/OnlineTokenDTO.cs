/*
 * Groups what is needed to deal with an online provider for one tour booking. That covers the
 * provider code, URL, parameter strings, and both remote and legacy account credentials, together
 * with a SourceDataObj snapshot of the transaction and customer. It derives from Public.BaseDTO
 * and has no constructor, so SourceData stays null until a caller assigns one.
 */
using System;

namespace WelraRix.DTO.Application
{
    public class OnlineTokenDTO : Public.BaseDTO
    {
        public int TourBookID { get; set; }
        public string OnlineProviderCode { get; set; }
        public string TillName { get; set; }

        public string TransactionGUID { get; set; }
        public string RemoteAccount { get; set; }
        public string RemotePassword { get; set; }
        public string LegacyAccount { get; set; }
        public string LegacyPassword { get; set; }

        public string ProviderUrl { get; set; }
        public string AgentParameters { get; set; }
        public string SecurityParameters { get; set; }
        public SourceDataObj SourceData { get; set; }

        /// <summary>
        /// SourceDataObj repeats TourBookID and TransactionGUID from the outer object. The two
        /// copies are separate properties and nothing keeps them equal.
        /// </summary>
        public class SourceDataObj
        {
            public string ReturnValue { get; set; }
            public int OnlineTransactionID { get; set; }
            public int TourBookID { get; set; }
            public string TransactionGUID { get; set; }
            public string OnlineReference { get; set; }

            public int OnlineServerID { get; set; }
            public string OnlineCode { get; set; }
            public string IbisProdCode { get; set; }
            public string ServerCode { get; set; }

            public string FirstName { get; set; }
            public string LastName { get; set; }
            public DateTime ProductDate { get; set; }
            public DateTime StartTime { get; set; }
            public DateTime EndDate { get; set; }

            public string GkCustomerCode { get; set; }
            public string CustEmail { get; set; }
            public string CustPhone { get; set; }
            public string ProdiCode { get; set; }
            
            public int TicketStatus { get; set; }
        }

    }
}
