/*
 * Holds a list of tour booking IDs, which starts empty, and one transaction date and time.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application {
	public class BalanceBookingCostsDTO : AppBaseDTO {
		public BalanceBookingCostsDTO() {
			TourBookIDs = new List<int>();
		}

		public List<int> TourBookIDs { get; set; }
		public DateTime TransDateTime { get; set; }
	}
}
