/*
 * Property bag carrying booking, customer, date-range and resource parameters together with a
 * DataSet. It adds nothing to AppBaseDTO beyond these properties. DateTime and Int32 are named
 * without a prefix, so they resolve through the using of System rather than through
 * WelraRix.DTO.System.
 */
using System;
using System.Data;
using WelraRix.DTO.Director;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
	public class LegacyTempCacheDTO : AppBaseDTO
	{
		#region Constructor

		public LegacyTempCacheDTO() : base()
		{
		}

		#endregion

		#region Property Definitions

		public Int32 BookNum { get; set; }

		public Int32 PosTransNum { get; set; }

		public Int32 CustomerID { get; set; }

		public string GkCustomerCode { get; set; }

		public Boolean HeaderAndBookingOnly { get; set; }

		public Boolean BookingsBySaleDate { get; set; }

		public DateTime InvoiceUntilDate { get; set; }

		public String AccountCode { get; set; }

		/// <summary>
		/// This resolves through the using of System.Data, not through WelraRix.DTO.System.
		/// </summary>
		public DataSet DataSet { get; set; }

		/// <summary>
		/// Nothing here sets LoadDateTime or LastReadDateTime, so both read DateTime.MinValue until
		/// a caller assigns them.
		/// </summary>
		public DateTime LoadDateTime { get; set; }
		public DateTime LastReadDateTime { get; set; }

		public String gkContactCode { get; set; }

		public DateTime Date { get; set; }

		public Int32 Days { get; set; }

		public string gkProdCode { get; set; }

		public bool InternalOnly { get; set; }

		public string gkSectorCodeStart { get; set; }
		public string gkSectorCodeEnd { get; set; }

		public DateTime StartDateTime { get; set; }

		public DateTime EndDateTime { get; set; }

		public Int32 NumResources { get; set; }

		public Boolean ShowByService { get; set; }

		public string DisplayGroup { get; set; }

		#endregion
	}
}
