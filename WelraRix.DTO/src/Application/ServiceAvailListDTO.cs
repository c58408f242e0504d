/*
 * Holds service availability inputs, namely a date range, service and operator IDs and a check-in
 * flag, plus a Services list. The empty constructor leaves Services null. Each Service also
 * carries its own CheckinRequired flag.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
	public class ServiceAvailListDTO : Public.BaseDTO
	{
		#region constructors
		public ServiceAvailListDTO()
		{

		}

		#endregion

		#region Property Definitions

		public DateTime StartDateTime { get; set; }

		public DateTime EndDateTime { get; set; }

		public int Pk_Service { get; set; }

		public int OperatorID { get; set; }

		public bool CheckinRequired { get; set; }

		public List<Service> Services { get; set; }

		#endregion

		#region Inner Classes

		public class Service
		{
			public int Pk_Service { get; set; }

			public int Pk_ServiceAvail { get; set; }

			public string ServiceCode { get; set; }

			public string ServiceName { get; set; }

			public DateTime ServiceDateTime { get; set; }

			public int BookingCount { get; set; }

			/// <summary>
			/// MaxPlaces and TakenPlaces are stored separately and no field holds the remainder;
			/// for example, 20 max and 14 taken leave 6.
			/// </summary>
			public int MaxPlaces { get; set; }

			public int TakenPlaces { get; set; }

			public bool CheckinRequired { get; set; }
		}

		#endregion
	}
}
