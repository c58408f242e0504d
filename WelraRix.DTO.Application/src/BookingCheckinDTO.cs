/*
 * Gathers check-in data: a list of booking rows and one CheckinClass holding contact, voucher,
 * status and origin values for a single booking. It has no logic. Its constructor sets nothing, so
 * Bookings and CheckinData stay null until a caller assigns them.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application {
	public class BookingCheckinDTO : BaseDTO {
		#region Members

		public int Pk_ServiceAvail { get; set; }
		/// <summary>
		/// This value is separate from CheckinData.Pk_TourBooking and from each Booking's
		/// Pk_TourBooking, and nothing here keeps them equal.
		/// </summary>
		public int Pk_TourBooking { get; set; }
		public bool AutoPostDebtors { get; set; }

		public List<Booking> Bookings { get; set; }

		public CheckinClass CheckinData { get; set; }

		#endregion

		public BookingCheckinDTO() {
		}

		#region Inner class

		public class Booking {
			public int Pk_TourBooking { get; set; }
			public string ProductName { get; set; }
			public DateTime ProductDateTime { get; set; }
			public string AccountCode { get; set; }
			public string Voucher { get; set; }
			public int SaleTypeE { get; set; }
			public int ProductTypeE { get; set; }
			public int BookStatusE { get; set; }
			public string BookingName { get; set; }
			public string Email { get; set; }
			public string Phone { get; set; }
			public string Pickup { get; set; }
			public string OperatorNote { get; set; }
			public decimal BalanceInc { get; set; }
			public int Places { get; set; }
			public string BookingSummary { get; set; }

			public string CountryOrigin { get; set; }
			public int lst_MarketingQuestion1 { get; set; }
			public int lst_MarketingQuestion2 { get; set; }
		}

		public class CheckinClass {
			public int Pk_TourBooking { get; set; }

			public string FirstName { get; set; }
			public string LastName { get; set; }
			public string Email { get; set; }
			public string Phone { get; set; }

			public string Voucher { get; set; }

			/// <summary>
			/// Unlike Booking.BookStatusE, this is nullable, so a status can be left unset instead
			/// of being sent as 0.
			/// </summary>
			public int? BookStatusE { get; set; }

			public string CountryOrigin { get; set; }
			public string ExtraInfo { get; set; }
			public string CustomerType { get; set; }
		}
		#endregion
	}
}
