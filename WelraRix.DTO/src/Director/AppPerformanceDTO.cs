/*
 * Collects performance figures per host and method. Each Item holds averages and extremes for
 * client, network and server time, throughput and bytes, plus a count and a response log. The
 * constructor starts Items empty. DeploymentVersion sits once on the outer object for all items.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Director
{
	public class AppPerformanceDTO : BaseDTO
	{
		#region constructors
		public AppPerformanceDTO()
		{
			Items = new List<Item>();
		}

		#endregion

		#region Property Definitions

		public List<Item> Items { get; set; }

		public String DeploymentVersion { get; set; }
		#endregion

		#region Inner Classes

		public class Item
		{
			#region properties

			public String Host { get; set; }

			public String Method { get; set; }

			public Decimal ClientTimeAvg { get; set; }

			public Decimal ClientTimeMax { get; set; }

			public Decimal NetworkTimeAvg { get; set; }

			public Decimal NetworkTimeMax { get; set; }

			public Decimal ServerTimeAvg { get; set; }

			public Decimal ServerTimeMax { get; set; }

			public Decimal MegaBitsPerSecAvg { get; set; }

			/// <summary>
			/// Throughput keeps a minimum where the other pairs keep a maximum.
			/// </summary>
			public Decimal MegaBitsPerSecMin { get; set; }

			public Int32 BytesAvg { get; set; }

			public Int32 BytesMax { get; set; }

			public Int32 Count { get; set; }

			public String ResponseLog { get; set; }

			#endregion
		}
		#endregion
	}
}
