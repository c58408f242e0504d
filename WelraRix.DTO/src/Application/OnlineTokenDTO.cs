/*
 * Carries provider, account and parameter strings for an online token. SourceData nests
 * transaction, provider and customer values. Nothing here creates SourceData, so it stays null
 * until assigned.
 */
using System;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
	/// <summary>
	/// Derives from Public.BaseDTO directly, not from AppBaseDTO, so it lacks the user, tracking
	/// and ServerDataChanges members AppBaseDTO adds.
	/// </summary>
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

		#region Inner Classes

		public class SourceDataObj
		{
			public string ReturnValue { get; set; }

			#region Transaction table values
			public int OnlineTransactionID { get; set; }

			/// <summary>
			/// TourBookID and TransactionGUID appear both here and on the outer class; nothing
			/// links the two copies.
			/// </summary>
			public int TourBookID { get; set; }


			public string TransactionGUID { get; set; }

			public string OnlineReference { get; set; }

			public int OnlineServerID { get; set; }

			#endregion
			#region OnlineProvider values

			public string OnlineCode { get; set; }

			public string IbisProdCode { get; set; }

			public string ServerCode { get; set; }

			#endregion

			#region Customer values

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
			#endregion
		}

		#endregion
	}
}
