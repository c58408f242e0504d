/*
 * Identifies bookings by one of four ID kinds, chosen by BookingIDType. It also carries
 * point-of-sale item lines plus a customer key and a person key.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application {
	public class BookingForPos2DTO : BaseDTO {

		/// <summary>
		/// This constructor leaves PosItems null and BookingIDType at TourBookID, which is the
		/// enum's zero value.
		/// </summary>
		public BookingForPos2DTO() {
		}

		/// <summary>
		/// This constructor creates PosItems empty but leaves BookingNxGuids and BookingIDs null.
		/// </summary>
		public BookingForPos2DTO(eBookingIDType idType) {
			BookingIDType = idType;
			PosItems = new List<PosItem>();
		}

		#region Members

		public eBookingIDType BookingIDType { get; set; }
		public List<string> BookingNxGuids { get; set; }
		public List<int> BookingIDs { get; set; }
		public List<PosItem> PosItems { get; set; }
		public int Pk_Customer { get; set; }
		public int Fk_Person { get; set; }

		public enum eBookingIDType {
			TourBookID,
			TourBookNxGuid,
			TourContactID,
			TourBookPersonID
		}
		#endregion

		#region Inner class

		public class PosItem {
			public int Pk_TourBooking { get; set; }
			public int PluCode { get; set; }
			public string ItemDescription { get; set; }
			public int Units { get; set; }
			public decimal AmountToPOSInc { get; set; }
			public DateTime ProductDateTime { get; set; }
			public string TourBooking_nxID { get; set; }
		}

		#endregion
	}
}
