/*
 * Holds a list of transaction GUID checks, each pairing a GUID with a created flag and a booking
 * ID. The constructor starts the list empty so entries can be added at once.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
	public class OnlineTransactionCheckDTO : AppBaseDTO
	{
		#region constructors

		public OnlineTransactionCheckDTO() : base()
		{
			TransactionChecks = new List<TransactionGUIDCheck>();
		}

		#endregion

		public List<TransactionGUIDCheck> TransactionChecks { get; set; }

		#region Inner Classes

		public class TransactionGUIDCheck
		{
			public string TransactionGUID { get; set; }

			public bool CreatedOK { get; set; }

			public int BookingID { get; set; }
		}

		#endregion
	}
}
