/*
 * Holds a booking key, a promotion key and code, and a list of promotions. Each promotion carries
 * its validity, an auto-apply flag, result text and a tax-inclusive amount. The constructor is
 * empty and leaves Promotions null.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
	public class PromotionDTO : AppBaseDTO
	{
		#region constructors
		public PromotionDTO()
		{
			
		}

		#endregion

		#region Property Definitions

		public int Pk_TourBooking { get; set; }

		public int Pk_Promotion { get; set; }

		public string PromoCode { get; set; }


		public List<Promotion> Promotions { get; set; }

		#endregion

		#region Inner Classes

		public class Promotion
		{
			public int Pk_Promotion { get; set; }

			public string PromoCode { get; set; }

			public string Name { get; set; }

			public string Description { get; set; }

			/// <summary>
			/// IsValid and AutoApply are independent flags; no rule here ties them.
			/// </summary>
			public bool IsValid { get; set; }

			public bool AutoApply { get; set; }

			public string CalcResult { get; set; }

			public string Summary { get; set; }

			public decimal AmountIncTax { get; set; }
		}

		#endregion
	}
}
