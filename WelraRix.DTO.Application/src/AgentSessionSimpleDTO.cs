/*
 * A lighter session summary derived from BaseDTO. It holds a list of per-transaction session items
 * plus a list of request GUIDs and a request start and end date.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application {
	public class AgentSessionSimpleDTO : BaseDTO {
		#region Members

		public List<SessionItem> SessionItems { get; set; }
        public List<string> RequestGUIDs { get; set; }

        public DateTime RequestDateStart { get; set; }
		public DateTime RequestDateEnd { get; set; }

		#endregion

		/// <summary>
		/// Both lists start empty, not null. The two DateTimes stay at DateTime.MinValue until set.
		/// </summary>
		public AgentSessionSimpleDTO() {
			SessionItems = new List<SessionItem>();
            RequestGUIDs = new List<string>();
		}

		#region Inner class

		public class SessionItem {
			public string TransactionGUID { get; set; }
			public string SupplierReference { get; set; }
			public string FirstName { get; set; }
			public string LastName { get; set; }
			public DateTime StartDate { get; set; }
			public int Nights { get; set; }
			public string BookingSummary {get;set;}
		}

		#endregion
	}
}
