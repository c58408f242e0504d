/*
 * Holds a list of marketing regions, each an int ID with a name, which the constructor creates
 * empty.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application {
	public class CustomerMetaDTO : AppBaseDTO {
		#region Members

		public List<MarketingRegion> MarketingRegions { get; set; }

		#endregion

		public CustomerMetaDTO() {
			MarketingRegions = new List<MarketingRegion>();
		}

		#region Inner class

		public class MarketingRegion {
			public int ID { get; set; }
			public string Name { get; set; }
		}

		#endregion
	}
}
