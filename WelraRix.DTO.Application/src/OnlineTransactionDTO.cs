/*
 * Records one online transaction against a tour booking, with its references, server and user
 * codes, GUID, version, calling URL, state XML and result. It has no constructor, so strings start
 * as null and numbers as 0.
 */
using System;

namespace WelraRix.DTO.Application
{
    public class OnlineTransactionDTO : System.AppBaseDTO
    {
        public int TourBookID { get; set; }
        public string OnlineReference { get; set; }
        public int OnlineServerID { get; set; }
        public string AgentServerCode { get; set; }
        public string AgentUserCode { get; set; }
        public string OperatorServerCode { get; set; }
        public string TransactionGUID { get; set; }
        public int Version { get; set; }

        public string CallingURL { get; set; }
        public string StateXml { get; set; }
        public string Result { get; set; }
    }
}
