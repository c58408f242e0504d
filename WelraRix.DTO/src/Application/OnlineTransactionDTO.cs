/*
 * Plain property bag over AppBaseDTO for one online transaction. Its only constructor is the
 * implicit one, which runs AppBaseDTO's constructor and so starts with an empty ServerDataChanges
 * list.
 */
using System;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
	public class OnlineTransactionDTO : AppBaseDTO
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
