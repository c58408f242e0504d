/*
 * Lists check-in work for one working date. It holds service resource availability entries, each
 * with delivery status, counts and times, and booked persons that carry a ServiceResAvailID of the
 * same name. It derives from AppBaseDTO, has no logic, and its constructor starts both lists
 * empty.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application {
	public class CheckinListDTO : AppBaseDTO {
		#region Members

		public DateTime WorkingDate { get; set; }

		public List<ServiceResourceAvail> ServiceResourceAvailList { get; set; }
		public List<BookPerson> BookPersonList { get; set; }

		#endregion

		public CheckinListDTO() {
			BookPersonList = new List<BookPerson>();
			ServiceResourceAvailList = new List<ServiceResourceAvail>();
		}

		#region Inner class

		/// <summary>
		/// This is a separate type from CheckinDTO.BookPerson and
		/// CheckinServiceResourceDTO.BookPerson even though they share member names. Values must be
		/// copied member by member between them.
		/// </summary>
		public class BookPerson {
			public int TourBookPersonID { get; set; }
			public int TourBookID { get; set; }
			public string ProdComp { get; set; }
			public int ServiceResAvailID { get; set; }
			public int CustomerMemberID { get; set; }
			public string PersonName { get; set; }
			public string OptionCode { get; set; }
			public string OptionDetail { get; set; }
			public string BookPersonRef { get; set; }
			public string ResManager { get; set; }
			public string ResName { get; set; }
			public int BookPersonNum { get; set; }
			public string Note { get; set; }
			public bool Selected { get; set; }
			public bool IsActive { get; set; }
            public string Departure { get; set; }
		}

		public class ServiceResourceAvail {
			public int ServiceResAvailID { get; set; }
			public int ServiceResourceID { get; set; }
			public int DeliveryStatus { get; set; }
			public string DeliveryCaption { get; set; }
			public string ResourceManager { get; set; }
			public DateTime StartDateTime { get; set; }
			public string Note { get; set; }
			public string ResourceConfig { get; set; }
			public int ActivityCount { get; set; }
			public int CheckinNum { get; set; }
			public int ResAvailNum { get; set; }
            /// <summary>
            /// Unlike StartDateTime, this is nullable, so an entry with no delivery time can hold
            /// null.
            /// </summary>
            public DateTime? DeliveredDateTime { get; set; }
            public string ServiceName { get; set; }
        }

		#endregion
	}
}
