/*
 * Holds booking search inputs (an agent account code, an operator ID, a product code string and a
 * start and end time) together with a Bookings list of booking rows. It contains no logic, so how
 * the inputs are applied is decided by whatever code uses it.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application {
	public class BookingSearchDTO : BaseDTO {
		#region Members

        public string AccountCodeAgent { get; set; }
        public int OperatorID { get; set; }
        public string ProdCodes { get; set; }

		public DateTime StartDateTime { get; set; }
		public DateTime EndDateTime { get; set; }

        public List<Booking> Bookings { get; set; }

		#endregion

        /// <summary>
        /// This constructor leaves Bookings null, so a caller reading the list must assign it or
        /// null-check it first.
        /// </summary>
        public BookingSearchDTO() {
        }

		#region Inner class

        public class Booking {
            public int Pk_TourBooking { get; set; }
            public string ProdCode { get; set; }
            public string ProductName { get; set; }
            public DateTime ProductDateTime { get; set; }
            public int ProductTypeE { get; set; }
            public string AccountCode { get; set; }
            public string Voucher { get; set; }
            public int SaleTypeE { get; set; }
            public int BookStatusE { get; set; }
            public string BookingName { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string Pickup { get; set; }
            public string Dropoff { get; set; }
            public string OperatorNote { get; set; }
            public int Places { get; set; }
            public int Attention { get; set; }
            public string BookingSummary { get; set; }

            /// <summary>
            /// AmountInc and BalanceInc are stored independently, and nothing here derives one from
            /// the other.
            /// </summary>
            public decimal AmountInc { get; set; }
            public decimal BalanceInc { get; set; }
        }

		#endregion
	}
}
