/*
 * Carries the check-in details of one tour booking: booking and customer fields, physical and
 * language data, the resource assignment, and five lists for customer members, booked persons,
 * service resource availability entries, tandem partners and add-ons. It derives from AppBaseDTO
 * and has no logic. The constructor creates every list empty so callers can add entries without
 * null checks. Entries in different lists share only matching ID values, and no code here checks
 * them.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application {
	public class CheckinDTO : AppBaseDTO {
		#region Members

		public List<CustomerMember> CustomerMembers { get; set; }
		public List<BookPerson> BookPersonList { get; set; }
		public List<ServiceResourceAvail> ServiceResourceAvailList { get; set; }

		public int TourBookID { get; set; }
		public int TourBookServiceID { get; set; }
		public string CustomerName { get; set; }
		public string ProductName { get; set; }
		public string VoucherPromotion { get; set; }
		public string CountryOrigin { get; set; }
		public string EmailAddress { get; set; }
		public int lst_MarketingQuestion1 { get; set; }
		public int lst_MarketingQuestion2 { get; set; }

		public int Height { get; set; }
		public int Weight { get; set; }
		public int Gender { get; set; }
		public string AgeRange { get; set; }
		public string Language { get; set; }
		public string Medical { get; set; }

		public int CheckinNum { get; set; }
		public int ActivityCount { get; set; }

		public int ResourceID { get; set; }
		public string ResourceConfig { get; set; }
		public string ResourceManager { get; set; }

		public string TandemWith { get; set; }
		public int DeliveryStatus { get; set; }
		/// <summary>
		/// This uses the nested int-and-string KeyValuePair class declared below, not the generic
		/// struct from System.Collections.Generic.
		/// </summary>
		public List<KeyValuePair> TandemPartners { get; set; }
		public List<AddonItem> Addons { get; set; }

		#endregion

		public CheckinDTO() {
			Addons = new List<AddonItem>();
			TandemPartners = new List<KeyValuePair>();
			BookPersonList = new List<BookPerson>();
			ServiceResourceAvailList = new List<ServiceResourceAvail>();
			CustomerMembers = new List<CustomerMember>();
		}

		#region Inner class

		public class CustomerMember {
			public int ID { get; set; }
			public string Name { get; set; }
            public int Gender { get; set; }
			public int lst_Medical { get; set; }
            public int lst_Weight { get; set; }
			public int lst_Height { get; set; }
			public int lst_Age { get; set; }

			public string Notes { get; set; }
		}

		public class BookPerson {
			public int TourBookPersonID { get; set; }
			public string ProdComp { get; set; }
			/// <summary>
			/// This has the same name as ServiceResourceAvail.ServiceResAvailID, just as
			/// CustomerMemberID matches CustomerMember.ID. Any link between them is by value only
			/// and is not checked in this class.
			/// </summary>
			public int ServiceResAvailID { get; set; }
			public int CustomerMemberID { get; set; }
			public string PersonName { get; set; }
			public string OptionCode { get; set; }
			public string OptionDetail { get; set; }
			public int PlacesPerUnit { get; set; }
			public string OptionDetailList { get; set; }
		}
		public class KeyValuePair {
			public int Key { get; set; }
			public string Value { get; set; }
		}

		public class AddonItem {
			/// <summary>
			/// Named id in lower case, unlike the other ID members in this class.
			/// </summary>
			public int id { get; set; }
			public int BookDetailID { get; set; }
			public string AddonCaption { get; set; }
			public string AddOnSelection { get; set; }
			public string AddOnList { get; set; }
		}

		public class ServiceResourceAvail {
			public int ServiceResAvailID { get; set; }
			public int ServiceResourceID { get; set; }
			public int CompletionStatus { get; set; }
			public string ResourceManager { get; set; }
		}
		#endregion
	}
}
