/*
 * Carries an online agent booking, with its regions split into indata and outdata. The constructor
 * creates empty Items and Payments lists and fresh RemoteCompany and RemoteProduct objects. A
 * caller can therefore fill their members without null checks. The enums declare explicit values,
 * so reordering their members keeps each number fixed.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
public class OnlineAgentBookingDTO : AppBaseDTO
	{
		public OnlineAgentBookingDTO() : base()
		{
			Items = new List<Item>();
			Payments = new List<Payment>();
			RemoteCompany = new Company();
			RemoteProduct = new Product();
		}

		#region Indata Properties

		public string OnlineProvider { get; set; }

		public string SystemCode { get; set; }

		public Company RemoteCompany { get; set; }

		public Product RemoteProduct { get; set; }

		public List<Item> Items { get; set; }

		public List<Payment> Payments { get; set; }

		public string TransactionGuid { get; set; }

		#endregion Indata Properties

		#region Receiving and Resulting Outdata Properties

		public string RemoteBookingID { get; set; }

		public string RemoteBookingNxGUID { get; set; }

		public int Status { get; set; }

		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string Email { get; set; }

		public string Phone { get; set; }

		public string WhereFrom { get; set; }
		
		/// <summary>
		/// ProductDateTime and PickupDateTime read DateTime.MinValue when not set.
		/// </summary>
		public DateTime ProductDateTime { get; set; }

		public string PickupLocation { get; set; }

		public DateTime PickupDateTime { get; set; }

		public int NumberOfNights { get; set; }

		public string Note { get; set; }
		
		public string TermsAndConditions { get; set; }

		public string ExtraInfo { get; set; }

		public string GkCustomerCode { get; set; }

		public string ResultXML { get; set; }

		#endregion

		#region Enums

		/// <summary>
		/// Active is 0, the value any int defaults to.
		/// </summary>
		public enum ResStatus
		{
			Active = 0,
			CancelledNoFee = 1,
			CancelledWithFee = 2
		}

		/// <summary>
		/// Numbering starts at 1, so an int left at its default of 0 matches no member once cast.
		/// </summary>
		public enum ProductType
		{
			Activity = 1,
			OpenDated = 2,
			Accommodation = 3,
			Transport = 4
		}

		#endregion

		#region Inner Classes

		public class Company
		{
			public string ID { get; set; }

			public string Name { get; set; }

			public string Phone { get; set; }

			public string EmailAddress { get; set; }
		}
		public class Product
		{
			public string ID { get; set; }

			public string Name { get; set; }

			public string Description { get; set; }

			public int Type { get; set; }
		}

		public class Item
		{
			public string ID { get; set; }

			public string Name { get; set; }

			public string Description { get; set; }

			/// <summary>
			/// FaceValue, Commission and AgentToCharge are stored separately; nothing here derives
			/// one from the others.
			/// </summary>
			public int Units { get; set; }

			public decimal FaceValue { get; set; }

			public decimal Commission { get; set; }

			public decimal AgentToCharge { get; set; }

			/// <summary>
			/// Just an int; nothing here sorts Items by it.
			/// </summary>
			public int ListOrder { get; set; }
		}

		public class Payment
		{
			public string ID { get; set; }

			public string PaymentType { get; set; }

			public decimal Amount { get; set; }

			public string Details { get; set; }
		}

		#endregion
	}
}
