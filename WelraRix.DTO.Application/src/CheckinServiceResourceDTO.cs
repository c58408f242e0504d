/*
 * Describes one service resource availability entry at check-in. It holds status, resource and
 * product details, counts, and a list of booked persons, which the constructor creates empty.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application {
	public class CheckinServiceResourceDTO : AppBaseDTO {
		#region Members

		public int ServiceResAvailID { get; set; }
		public int ServiceResourceID { get; set; }
		public int DeliveryStatus { get; set; }
		/// <summary>
		/// This sits beside DeliveryStatus as a second int, and nothing in this class relates the
		/// two values.
		/// </summary>
		public int lst_DeliveryStatus { get; set; }

		public string ResourceManager { get; set; }
		public DateTime StartDateTime { get; set; }
		public string ResourceConfig { get; set; }
		public string PersonName { get; set; }
		public string VoucherPromotion { get; set; }
		public string ProductName { get; set; }
		public string ComponentNames { get; set; }
		public int Weight { get; set; }
		public DateTime ProductDateTime { get; set; }
		public int ActivityCount { get; set; }
		public int CheckinNum { get; set; }

		public List<BookPerson> BookPersonList { get; set; }

		#endregion

		public CheckinServiceResourceDTO() {
			BookPersonList = new List<BookPerson>();
		}

		#region Inner class

		public class BookPerson {
			public int TourBookPersonID { get; set; }
			/// <summary>
			/// Here the member is named TourBookingID, whereas CheckinListDTO.BookPerson uses
			/// TourBookID, so mapping between the two must pair these names by hand.
			/// </summary>
			public int TourBookingID { get; set; }
			public string ProdComp { get; set; }
			public int ServiceResAvailID { get; set; }
			public int CustomerMemberID { get; set; }
			public string PersonName { get; set; }
			public string OptionCode { get; set; }
			public string OptionDetail { get; set; }
			public string Note { get; set; }
			public bool Selected { get; set; }
		}
		#endregion
	}
}
