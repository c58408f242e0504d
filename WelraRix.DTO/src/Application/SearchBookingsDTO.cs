/*
 * Holds booking search inputs, namely a date range and a NameLike string, and a Bookings list that
 * the constructor creates empty. Nothing here checks that StartDate comes before EndDate.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
	public class SearchBookingsDTO : AppBaseDTO
	{
		#region constructors
		public SearchBookingsDTO()
		{
			Bookings = new List<Booking>();
		}
		#endregion

		#region Property Definitions

		public DateTime StartDate { get; set; }

		public DateTime EndDate { get; set; }

		public string NameLike { get; set; }

		public List<Booking> Bookings { get; set; }

		#endregion

		#region Inner Classes

		public class Booking
		{
			public int ID { get; set; }

			public string FirstName { get; set; }

			public string LastName { get; set; }

			public DateTime ProductDateTime { get; set; }

			public string ProductName { get; set; }

			public decimal BalanceInc { get; set; }
		}

		#endregion
	}
}
