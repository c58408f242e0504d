using System;
using WelraRix.DTO.Director;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
	public class LegacyAvailDetailDTO : AppBaseDTO
	{
		///<summary>Represents a fully hydrated DTO representing standard avail
		///information for procedures like Pax_AvailListDetails, which used to
		///return ADO.NET DataSets.
		///</summary>

		public LegacyAvailDetailDTO() : base()
		{
			
		}

		#region Property Definitions

		public String DepartureCode { get; set; }
       
		public String gkSectorCodeStart { get; set; }

		public String gkSectorCodeEnd { get; set; }

		/// <summary>
		/// The global:: prefix is needed because System here would resolve to WelraRix.DTO.System.
		/// </summary>
		public global::System.Data.DataSet Dataset { get; set; }

		#endregion
	}
}
